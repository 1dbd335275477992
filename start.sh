#!/usr/bin/env bash
# Starts Průzkumník VZ with its stand-ins from stubs/: the unit on a socat pty pair whose
# program end is /dev/ttyUSB0, and the vendor's web server as the http proxy. The stand-ins are
# ended when the program closes. Needs a display (use xvfb-run where there is none).
set -euo pipefail
cd "$(dirname "$0")"

mkdir -p stubs/bin
gcc -shared -fPIC -o stubs/bin/libkernel32_modem.so stubs/kernel32_modem.c -ldl
dotnet build stubs/Stubs.csproj -nologo -v q
out=stubs/bin/Debug/net48
unit_end=/tmp/pvz_unit_end
port=${PVZ_WEB_PORT:-8089}

socat pty,raw,echo=0,link=/dev/ttyUSB0 pty,raw,echo=0,link=$unit_end &
pids=$!
trap 'kill $pids 2>/dev/null || true' EXIT
for i in $(seq 50); do [ -e /dev/ttyUSB0 ] && [ -e $unit_end ] && break; sleep 0.1; done
mono $out/Stubs.exe unit $unit_end &
pids="$pids $!"
mono $out/Stubs.exe web $port stubs/version-list-VZ.xml &
pids="$pids $!"

MONO_IOMAP=all LD_PRELOAD="$PWD/stubs/bin/libkernel32_modem.so" http_proxy=http://127.0.0.1:$port mono src/bin/Debug/net48/Browser.exe
