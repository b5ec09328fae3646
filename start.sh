#!/usr/bin/env bash
# Builds RouterTool and its stand-ins, starts the router module stand-in on 127.0.0.1 and a
# serial line to it at /dev/ttyUSB0, then runs RouterTool against them (under Xvfb when no
# display is set). ROUTER_STUB_PORT and ROUTER_STUB_VERSION pick the stand-in's TCP port and
# firmware version.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
port=${ROUTER_STUB_PORT:-5050}
version=${ROUTER_STUB_VERSION:-16}

dotnet build "$here/src" -nologo -v q
dotnet build "$here/stubs/RouterModule" -nologo -v q
gcc -shared -fPIC -O2 -o "$here/stubs/serial/libttyshim.so" "$here/stubs/serial/ttyshim.c" -ldl

mono "$here/stubs/RouterModule/bin/Debug/net48/RouterModule.exe" "$port" "$version" &
module=$!
( while true; do socat pty,link=/dev/ttyUSB0,raw,echo=0,waitslave tcp:127.0.0.1:"$port" || sleep 1; done ) &
link=$!
trap 'kill $link $module 2>/dev/null; pkill -f "socat pty,link=/dev/ttyUSB0" || true' EXIT

cd "$here/src/bin/Debug/net48"
run=(env LD_PRELOAD="$here/stubs/serial/libttyshim.so" MONO_IOMAP=all mono RouterTool.exe)
if [ -n "${DISPLAY:-}" ]; then "${run[@]}"; else xvfb-run -a "${run[@]}"; fi
