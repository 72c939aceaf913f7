#!/usr/bin/env python3
"""Stand-in for the product's cloud sign-in service, on loopback.

Usage: login_server.py PORT [DATA_FILE]  (DATA_FILE: members.json beside this file)

It answers POST /ews_app_login_v2/application with the form fields that the program sends:
  method=getProductInfo  the names of the product whose productId is sent;
  method=login           a card listed in DATA_FILE signs in with a new token; any other is refused.
DATA_FILE is read on each request, so cards can be added while it runs.
"""
import json
import secrets
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from pathlib import Path
from urllib.parse import parse_qs

PORT = int(sys.argv[1])
DATA = Path(sys.argv[2]) if len(sys.argv) > 2 else Path(__file__).with_name("members.json")
REFUSED = {"EN": "This card is not registered.", "ZH_TW": "此卡未登記。", "ZH_CN": "此卡未登记。"}


def answer(form):
    data = json.loads(DATA.read_text(encoding="utf-8"))
    product = data["products"].get(form.get("productId", ""))
    if product is None:
        return {"status": False, "errorMessage": "Unknown product."}
    if form.get("method") == "getProductInfo":
        return {"status": True, "fetch_assoc": product}
    if form.get("method") == "login":
        member = data["members"].get(form.get("rfid", "").upper())
        if member is None:
            return {"status": False, "errorMessage": REFUSED.get(form.get("lang"), REFUSED["EN"])}
        return {"status": True, "fetch_assoc": {**member, "token": secrets.token_hex(16)}}
    return {"status": False, "errorMessage": "Unknown method."}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        if self.path != "/ews_app_login_v2/application":
            self.send_error(404)
            return
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        form = {key: values[0] for key, values in parse_qs(body).items()}
        reply = json.dumps(answer(form), ensure_ascii=False).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(reply)))
        self.end_headers()
        self.wfile.write(reply)


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
