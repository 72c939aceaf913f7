#!/usr/bin/env python3
"""Stand-in for the HC-06 Bluetooth serial module that the game is played with.

Usage: hc06.py PORT

The Bluetooth stand-in links to it over TCP on this machine's PORT (see bluetooth-devices.txt).
It prints what the program sends, and sends each line typed here, without its line end
("L", "C", ":A12", ...). Like the module, it holds one link at a time and drops any other at once.
"""
import socket
import sys
import threading

link = None


def receive(conn):
    global link
    while data := conn.recv(1024):
        print("received:", data.decode("utf-8", "replace"), flush=True)
    print("link closed", flush=True)
    conn.close()
    link = None


def listen(port):
    global link
    server = socket.create_server(("127.0.0.1", port))
    print(f"HC-06 listening on port {port}; type what the device sends", flush=True)
    while True:
        conn, _ = server.accept()
        if link is not None:
            conn.close()
            continue
        link = conn
        print("linked", flush=True)
        threading.Thread(target=receive, args=(conn,), daemon=True).start()


threading.Thread(target=listen, args=(int(sys.argv[1]),), daemon=True).start()
for line in sys.stdin:
    if link is None:
        print("no link", flush=True)
    else:
        link.sendall(line.rstrip("\r\n").encode("utf-8"))
