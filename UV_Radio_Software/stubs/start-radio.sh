#!/usr/bin/env bash
# Stand-in for a radio on a serial cable: a socat pty pair with
# radio/radio.py on one end; the other end is the port for the program.
# Usage: start-radio.sh [IMAGE]   |   start-radio.sh stop
# Env: UVRADIO_DIR (default /tmp/uvradio) holds links, logs, pids.
set -e
here=$(cd "$(dirname "$0")" && pwd)
dir=${UVRADIO_DIR:-/tmp/uvradio}
pids=$dir/pids
stop() {
    [ -f "$pids" ] || return 0
    for p in $(cat "$pids"); do
        grep -qa -e socat -e radio.py /proc/$p/cmdline 2>/dev/null && kill $p
    done
    rm -f "$pids"
}
if [ "$1" = stop ]; then stop; exit 0; fi
mkdir -p "$dir"
stop
shim=$here/serial/ptyshim.so
if [ ! -f "$shim" ] || [ "$here/serial/ptyshim.c" -nt "$shim" ]; then
    gcc -shared -fPIC -o "$shim" "$here/serial/ptyshim.c" -ldl
fi
img=${1:-$dir/radio.img}
rm -f "$dir/radio" "$dir/port"
socat -d -d pty,raw,echo=0,link="$dir/radio" pty,raw,echo=0,link="$dir/port" \
    </dev/null >/dev/null 2>"$dir/socat.log" &
echo $! >"$pids"
for i in $(seq 50); do [ -e "$dir/radio" ] && [ -e "$dir/port" ] && break; sleep 0.1; done
[ -e "$dir/port" ] || { cat "$dir/socat.log" >&2; stop; exit 1; }
python3 "$here/radio/radio.py" "$dir/radio" "$img" </dev/null >"$dir/radio.log" 2>&1 &
rp=$!
echo $rp >>"$pids"
pts=$(readlink "$dir/radio")
for i in $(seq 50); do ls -l /proc/$rp/fd 2>/dev/null | grep -q "$pts" && break; sleep 0.1; done
ls -l /proc/$rp/fd 2>/dev/null | grep -q "$pts" || { cat "$dir/radio.log" >&2; stop; exit 1; }
echo "PORT=$dir/port"
echo "IMAGE=$img"
echo "Start the program (from the repo root) with:"
echo "LD_PRELOAD=$shim mono UV_Radio_Software/bin/Release/net48/UV_Radio_Software.exe"
