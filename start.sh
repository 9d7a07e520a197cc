#!/bin/bash
# Starts Streamer against the unit's stand-in: socat puts stubs/Unit behind a pseudo-terminal,
# the WMI stand-in is told that port (FTDI_PORTS), the modem-line stand-in is preloaded into mono,
# and Xvfb gives a display where there is none. run/ keeps the unit's flash file and its log of
# the commands it received. socat and the unit end when the program exits.
here=$(cd "$(dirname "$0")" && pwd)
run="$here/run"
mkdir -p "$run"
rm -f "$run/unit-port"
socat PTY,link="$run/unit-port",raw,echo=0 \
    EXEC:"mono $here/stubs/Unit/bin/Debug/net48/Unit.exe $run/unit-flash.txt" 2>>"$run/unit.log" &
socat_pid=$!
trap 'kill $socat_pid 2>/dev/null' EXIT
for i in $(seq 50); do [ -e "$run/unit-port" ] && break; sleep 0.1; done
display=()
[ -n "$DISPLAY" ] || display=(xvfb-run -a)
cd "$here/src/bin/Debug/net48"
FTDI_PORTS="$run/unit-port" LD_PRELOAD="$here/stubs/bin/libttymodem.so" "${display[@]}" mono Streamer.exe "$@"
