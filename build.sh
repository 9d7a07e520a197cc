#!/bin/bash
# Builds Streamer.exe, the stand-ins under stubs/ and the tests, then runs the tests under Xvfb
# with the modem-line stand-in preloaded (the tests start the unit's stand-in themselves).
set -e
here=$(cd "$(dirname "$0")" && pwd)
cd "$here"
mkdir -p stubs/bin
gcc -shared -fPIC -O2 -Wall -o stubs/bin/libttymodem.so stubs/ttymodem.c -ldl
gcc -shared -fPIC -O2 -Wall -o stubs/bin/libUSER32.DLL.so stubs/user32.c -lX11
dotnet build stubs/Unit/Unit.csproj
dotnet build tests/Streamer.Tests/Streamer.Tests.csproj
LD_PRELOAD="$here/stubs/bin/libttymodem.so" xvfb-run -a dotnet test tests/Streamer.Tests/Streamer.Tests.csproj --no-build
