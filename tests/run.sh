#!/bin/sh
# Installs what the build and the tests need (Debian's packages), builds, and runs the tests under Xvfb.
set -e
cd "$(dirname "$0")/.."
apt-get update -qq
DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb fonts-wqy-microhei zenity trayer >/dev/null
dotnet build tests -nologo -v q
xvfb-run -a mono tests/bin/Debug/net48/xunit.console.exe tests/bin/Debug/net48/CalendarNotepad.Tests.dll -noshadow
