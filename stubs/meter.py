#!/usr/bin/env python3
"""Stand-in for the digital multimeter on its USB serial port.

It opens a pseudo-terminal, links a serial port name to it (/dev/ttyUSB0 unless --port names
another; Mono's SerialPort.GetPortNames lists /dev/ttyS*, /dev/ttyUSB* and /dev/ttyACM*), and
writes one 22-byte frame for each reading given, in turn, every half second, until it is stopped.
The frame layout is the one Form1.DataTreat decodes.

A reading is what the display shows, then its unit and mode words, for example:
  "1.234 V"  "-0.56 mA AC"  "0L kOhm"  "25 C"  "47.5 %"  "1.2 uF"  "0.512 diode"  "220 hFE"
  "3.300 V MAX"  "---- V" (dashes, as during a mode change)
Units: V mV uV A mA uA Ohm kOhm MOhm Hz kHz MHz nF uF mF C F (degrees) % hFE diode.
Words: AC DC AUTO REL MAX MIN PEAK USB beep.
"""
import argparse
import os
import signal
import sys
import time
import tty

# Segment codes by character, as in Form1's SEGCODE table
SEGCODE = {'0': 0x5F, '1': 0x06, '2': 0x6B, '3': 0x2F, '4': 0x36, '5': 0x3D, '6': 0x7D,
           '7': 0x07, '8': 0x7F, '9': 0x3F, ' ': 0x00, '-': 0x20, 'L': 0x58}

# unit: (byte, bits) pairs
UNITS = {
    'V': [(21, 0x08)], 'mV': [(21, 0x08 | 0x02)], 'uV': [(21, 0x08 | 0x01)],
    'A': [(21, 0x04)], 'mA': [(21, 0x04 | 0x02)], 'uA': [(21, 0x04 | 0x01)],
    'Ohm': [(21, 0x40)], 'kOhm': [(21, 0x40 | 0x20)], 'MOhm': [(21, 0x40 | 0x10)],
    'Hz': [(21, 0x80)], 'kHz': [(21, 0x80 | 0x20)], 'MHz': [(21, 0x80 | 0x10)],
    'nF': [(20, 0x80 | 0x40)], 'uF': [(20, 0x80 | 0x20)], 'mF': [(20, 0x80 | 0x10)],
    'C': [(20, 0x01)], 'F': [(20, 0x02)], '%': [(19, 0x20)], 'hFE': [(19, 0x40)],
    'diode': [(21, 0x08), (10, 0x01)],
}
WORDS = {'AC': (10, 0x02), 'DC': (10, 0x00), 'beep': (10, 0x40), 'AUTO': (18, 0x20),
         'REL': (18, 0x80), 'MAX': (19, 0x02), 'MIN': (19, 0x08), 'PEAK': (19, 0x04),
         'USB': (19, 0x01)}


def encode(reading):
    """Returns the 22-byte frame of one reading."""
    tokens = reading.split()
    if len(tokens) < 2:
        raise ValueError('a reading is a display text and a unit: %r' % reading)
    text, unit, words = tokens[0], tokens[1], tokens[2:]
    frame = bytearray(22)
    frame[0:4] = b'\xAA\x55\x52\x24'
    if text.startswith('-'):
        frame[10] |= 0x08
        text = text[1:]
    chars = []  # (character, decimal point left of it)
    point = False
    for c in text:
        if c == '.':
            point = True
            continue
        if c not in SEGCODE:
            raise ValueError('the display cannot show %r in %r' % (c, reading))
        chars.append((c, point))
        point = False
    if len(chars) > 4 or point:
        raise ValueError('the display shows four characters: %r' % reading)
    chars = [(' ', False)] * (4 - len(chars)) + chars
    # bytes 9 (leftmost) to 6 (rightmost); bit 7 puts the point left of the character
    for i, (c, p) in enumerate(chars):
        frame[9 - i] = SEGCODE[c] | (0x80 if p else 0)
    if unit not in UNITS:
        raise ValueError('unknown unit %r in %r' % (unit, reading))
    for index, bits in UNITS[unit]:
        frame[index] |= bits
    for word in words:
        if word not in WORDS:
            raise ValueError('unknown word %r in %r' % (word, reading))
        index, bits = WORDS[word]
        frame[index] |= bits
    # The bar: bytes 11 to 17 count 8 segments each and byte 18 its low 4, 60 in all, in
    # proportion to the displayed count over 6000.
    digits = text.replace('.', '')
    size = 60 if 'L' in digits else min(60, int(digits) * 60 // 6000) if digits.isdigit() else 0
    for index in range(11, 19):
        n = min(size, 8 if index < 18 else 4)
        frame[index] |= (1 << n) - 1
        size -= n
    return bytes(frame)


def main():
    parser = argparse.ArgumentParser(description='Digital multimeter stand-in on a pseudo-terminal.')
    parser.add_argument('--port', default='/dev/ttyUSB0', help='serial port name to link (default /dev/ttyUSB0)')
    parser.add_argument('--interval', type=float, default=0.5, help='seconds between frames (default 0.5)')
    parser.add_argument('readings', nargs='+', help='readings, sent in turn')
    args = parser.parse_args()
    frames = [encode(r) for r in args.readings]

    master, slave = os.openpty()
    tty.setraw(slave)
    os.set_blocking(master, False)
    if os.path.lexists(args.port):
        os.remove(args.port)
    os.symlink(os.ttyname(slave), args.port)

    def stop(signum, frame):
        raise SystemExit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    print('meter on %s (%s)' % (args.port, os.ttyname(slave)), flush=True)
    try:
        i = 0
        while True:
            try:
                os.write(master, frames[i % len(frames)])
            except (BlockingIOError, OSError):
                pass  # nobody reads: the frame is lost, as on the real line
            i += 1
            time.sleep(args.interval)
    finally:
        os.remove(args.port)


if __name__ == '__main__':
    sys.exit(main())
