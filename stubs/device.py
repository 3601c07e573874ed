#!/usr/bin/env python3
"""STAND-IN for the compressor's Modbus controller (the real device is not available here).

Holds a table of 16-bit holding registers seeded from a text file of "address=value" lines
(4xxxx addresses as the model names them, e.g. 40021=1234; '#' starts a comment), and answers
Modbus TCP on 127.0.0.1:PORT and Modbus RTU on a pseudo-terminal, for functions 3 (read holding
registers), 6 (write single register) and 16 (write multiple registers). Addresses are used as
sent on the wire (no 40001 offset). An address the table does not hold gets exception code 2,
another function code 1. Written registers are stored; nothing else is simulated, except a paged log: with --log-index ADDRESS, a line "address@index=value" gives the
value that register reads while the register at ADDRESS holds index (the controller shows the log
entry whose slot number was written there). On RTU only frames for slave address 1 with a good
CRC are handled; a frame ends after 10 ms of silence.

Usage: python3 stubs/device.py REGISTER_FILE [--port N] [--bad-crc ADDRESS] [--log-index ADDRESS]
  --port 0 (default) picks a free port. Prints, then serves until killed:
    TCP 127.0.0.1 <port>
    PTY <path of the pseudo-terminal>
  --bad-crc ADDRESS: RTU replies to requests starting at ADDRESS carry a wrong CRC (test fault).
"""
import argparse
import os
import select
import socket
import struct
import sys
import threading
import tty

SLAVE_ADDRESS = 1


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


class Device:
    def __init__(self, path, log_index=None):
        self.registers = {}
        self.pages = {}
        self.log_index = log_index
        self.lock = threading.Lock()
        with open(path) as f:
            for line in f:
                line = line.split('#', 1)[0].strip()
                if line:
                    address, value = line.split('=', 1)
                    if '@' in address:
                        address, index = address.split('@', 1)
                        self.pages[(int(address.strip(), 0), int(index.strip(), 0))] = int(value.strip(), 0) & 0xFFFF
                        self.registers.setdefault(int(address.strip(), 0), 0)
                    else:
                        self.registers[int(address.strip(), 0)] = int(value.strip(), 0) & 0xFFFF

    def read(self, address):
        return self.pages.get((address, self.registers.get(self.log_index)), self.registers[address])

    def holds(self, address, count):
        return all(a in self.registers for a in range(address, address + count))

    def process(self, pdu):
        """Returns the reply PDU for a request PDU (function code + data)."""
        function = pdu[0]

        def error(code):
            return bytes([function | 0x80, code])

        with self.lock:
            if function == 3:
                address, count = struct.unpack('>HH', pdu[1:5])
                if not self.holds(address, count):
                    return error(2)
                words = [self.read(a) for a in range(address, address + count)]
                return bytes([3, 2 * count]) + struct.pack('>%dH' % count, *words)
            if function == 6:
                address, value = struct.unpack('>HH', pdu[1:5])
                if not self.holds(address, 1):
                    return error(2)
                self.registers[address] = value
                return bytes(pdu)
            if function == 16:
                address, count = struct.unpack('>HH', pdu[1:5])
                if not self.holds(address, count):
                    return error(2)
                for i, value in enumerate(struct.unpack('>%dH' % count, pdu[6:])):
                    self.registers[address + i] = value
                return bytes([16]) + struct.pack('>HH', address, count)
            return error(1)


def serve_tcp_client(device, conn):
    with conn:
        while True:
            header = read_exactly(conn, 7)
            if header is None:
                return
            transaction, protocol, length, unit = struct.unpack('>HHHB', header)
            pdu = read_exactly(conn, length - 1)
            if pdu is None:
                return
            reply = device.process(pdu)
            conn.sendall(struct.pack('>HHHB', transaction, 0, len(reply) + 1, unit) + reply)


def read_exactly(conn, count):
    data = b''
    while len(data) < count:
        chunk = conn.recv(count - len(data))
        if not chunk:
            return None
        data += chunk
    return data


def serve_tcp(device, server):
    while True:
        conn, _ = server.accept()
        threading.Thread(target=serve_tcp_client, args=(device, conn), daemon=True).start()


def serve_rtu(device, master, bad_crc_address):
    frame = b''
    while True:
        ready, _, _ = select.select([master], [], [], 0.01 if frame else None)
        if ready:
            frame += os.read(master, 512)
            continue
        # 10 ms of silence: the frame is complete.
        request, frame = frame, b''
        if len(request) < 4 or crc16(request[:-2]) != int.from_bytes(request[-2:], 'little'):
            continue
        if request[0] != SLAVE_ADDRESS:
            continue
        reply = bytes([SLAVE_ADDRESS]) + device.process(request[1:-2])
        crc = crc16(reply)
        if bad_crc_address is not None and len(request) >= 6 and \
                int.from_bytes(request[2:4], 'big') == bad_crc_address:
            crc ^= 0xFFFF
        os.write(master, reply + crc.to_bytes(2, 'little'))


def main():
    parser = argparse.ArgumentParser(description='Stand-in Modbus compressor device (TCP and RTU on a pty).')
    parser.add_argument('registers', help='file of address=value lines')
    parser.add_argument('--port', type=int, default=0, help='TCP port on 127.0.0.1 (0 = pick a free one)')
    parser.add_argument('--bad-crc', type=int, default=None, metavar='ADDRESS',
                        help='send a wrong CRC in RTU replies to requests starting at ADDRESS')
    parser.add_argument('--log-index', type=int, default=None, metavar='ADDRESS',
                        help='register that selects the page of the "address@index=value" lines')
    args = parser.parse_args()

    device = Device(args.registers, args.log_index)

    server = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    server.bind(('127.0.0.1', args.port))
    server.listen(8)

    master, slave = os.openpty()
    tty.setraw(slave)
    pty_path = os.ttyname(slave)

    print('TCP 127.0.0.1 %d' % server.getsockname()[1])
    print('PTY %s' % pty_path)
    sys.stdout.flush()

    threading.Thread(target=serve_tcp, args=(device, server), daemon=True).start()
    # The slave end stays open here so the pty survives the client closing and reopening it.
    serve_rtu(device, master, args.bad_crc)


if __name__ == '__main__':
    main()
