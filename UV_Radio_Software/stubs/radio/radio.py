#!/usr/bin/env python3
# Stand-in for the UV radio (not on this machine): answers the 16-byte
# block read/write protocol on a serial device, memory kept in IMAGE.
# Usage: radio.py DEVICE IMAGE
import os, sys, time, tty

SIZE = 2128
dev, img = sys.argv[1], sys.argv[2]
if not os.path.exists(img):
    with open(img, "wb") as f:
        f.write(b"\xff" * SIZE)
im = os.open(img, os.O_RDWR)
fd = os.open(dev, os.O_RDWR | os.O_NOCTTY)
tty.setraw(fd)
buf = bytearray()


def block_ok(b):
    a = b[1] << 8 | b[2]
    return b[3] == 0x10 and a + 16 <= SIZE, a


while True:
    try:
        data = os.read(fd, 256)
    except OSError:
        data = b""
    if not data:
        time.sleep(0.1)
        continue
    buf += data
    while buf:
        c = buf[0]
        if c not in b"RW":
            del buf[0]
            continue
        if len(buf) < 4:
            break
        ok, a = block_ok(buf)
        if not ok:
            del buf[0]
        elif c == ord("R"):
            d = os.pread(im, 16, a).ljust(16, b"\xff")
            os.write(fd, b"W" + bytes(buf[1:4]) + d + bytes([sum(d) & 255]))
            del buf[:4]
        elif len(buf) < 21:
            break
        elif sum(buf[4:20]) & 255 != buf[20]:
            del buf[0]
        else:
            os.pwrite(im, bytes(buf[4:20]), a)
            os.write(fd, b"\x06")
            del buf[:21]
