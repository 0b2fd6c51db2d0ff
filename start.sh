#!/bin/sh
# Builds and starts CalendarNotepad under Mono with the stand-ins from stubs/ (README).
# The web stand-in answers the update check with NEWEST_VERSION (default: this build's version).
set -e
cd "$(dirname "$0")"
dotnet build src -v q -nologo
python3 stubs/webserver.py 8765 "${NEWEST_VERSION:-1.0.0.0}" &
server=$!
trayer --edge bottom --align right --widthtype request &
tray=$!
trap 'kill $server $tray' EXIT
export http_proxy=http://127.0.0.1:8765/ PATH="$PWD/stubs:$PATH"
cd src/bin/Debug/net48
mono CalendarNotepad.exe
