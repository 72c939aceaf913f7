#!/usr/bin/env bash
# Starts the program with its stand-ins: the login server on port 8765 (the program's apiUrl), the
# card reader that reads the file run/card (HFRD_CARD), and the Bluetooth devices listed in
# stubs/bluetooth-devices.txt (BLUETOOTH_DEVICES). The HC-06 stand-in runs in a terminal of its own.
set -e
cd "$(dirname "$0")/.."
dotnet build src -v q -nologo
mkdir -p run
[ -e run/card ] || : > run/card
python3 stubs/login_server.py 8765 &
trap 'kill $!' EXIT
export HFRD_CARD="$PWD/run/card" BLUETOOTH_DEVICES="$PWD/stubs/bluetooth-devices.txt" FONTCONFIG_FILE="$PWD/stubs/fonts.conf"
mono src/bin/Debug/net48/scissorsPractice.exe
