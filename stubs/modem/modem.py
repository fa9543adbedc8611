#!/usr/bin/env python3
# Stand-in for the ENKM-2AR radio modem (a device this machine lacks), written from the program's
# protocol code (002_ZalviviaEnkm2ARConfig/src/ApplicationLogic/Enkm2Ar and Enkm2ArSerial.cs).
# It answers the program's frames on one side of a pseudo-terminal pair and, when given a port,
# on a loopback TCP port as an RS-485-to-Ethernet gateway would. Every answer is computed from
# the request and the network read from a text file (see network.txt).
import os
import select
import socket
import struct
import sys
import threading

TEST, READ_SETTINGS, WRITE_SETTINGS, READ_ROUTE, WRITE_ROUTE, REMOTE_READ, REMOTE_WRITE = range(1, 8)
ERROR = 0x80
NOT_REACHED = 5


def crc16(data):
    """CRC-16, polynomial 0xA001 (reflected), start 0xFFFF, low byte first: the meters' checksum."""
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return bytes([crc & 0xFF, crc >> 8])


class Network:
    """The modem, the radio links between stations and the meters behind them."""

    def __init__(self, path):
        self.links = {}
        self.meters = {}
        self.remote = {}
        self.routes = {False: {}, True: {}}
        self.lock = threading.Lock()
        # Address, device type, level, serial baud code, stop bits, parity, parity type,
        # radio baud code, channel, transmitter power key, read timeout.
        self.settings = [1, 0, 0, 2, 0, 0, 0, 2, 0, 192, 3000]
        self.serial = 0
        self.firmware = 0
        for line in open(path, encoding="utf-8"):
            words = line.split("#")[0].split()
            if not words:
                continue
            if words[0] == "modem":
                values = dict(w.split("=") for w in words[1:])
                self.settings[0] = int(values["address"])
                self.serial = int(values["serial"])
                self.firmware = struct.unpack("<I", bytes(int(p) for p in values["firmware"].split(".")))[0]
            elif words[0] == "link":
                a, b, cost = (int(w) for w in words[1:4])
                self.links[(a, b)] = self.links[(b, a)] = cost
            elif words[0] == "meter":
                self.meters[(int(words[1]), int(words[2]))] = (int(words[3]), "badcrc" in words[4:])
            elif words[0] == "route":
                hops = [int(w) for w in words[2:]]
                self.routes[words[1] == "reserve"][hops[0]] = bytes(hops[1:] + [0] * (5 - len(hops)))

    @property
    def address(self):
        return self.settings[0]

    def path_cost(self, path):
        """Cost of the last hop of a path that starts at this modem, or None if a hop is no link."""
        if not path or path[0] != self.address:
            return None
        cost = None
        for a, b in zip(path, path[1:]):
            cost = self.links.get((a, b))
            if cost is None:
                return None
        return cost

    def reaches(self, station):
        """A station is polled along its main route, else its reserve route, from the tables."""
        if station == self.address:
            return True
        for reserve in (False, True):
            route = self.routes[reserve].get(station)
            if route and self.path_cost(strip(route)) is not None and strip(route)[-1] == station:
                return True
        return False

    def remote_settings(self, station):
        # Transmitter power key, channel, radio baud code, serial baud code, stop bits/parity,
        # read timeout: what a station answers until it is written.
        return self.remote.setdefault(station, [192, 0, 2, 2, 0, 3000])

    def answer(self, header, body):
        """The reply frame (header, body) to a request, or None when nothing answers."""
        if header[1] == 0:
            return self.poll(header[0], body)
        command = header[1]
        if command == TEST:
            cost = self.path_cost(strip(body[:4]))
            return error() if cost is None else (bytes([0, TEST, 0]), bytes([cost]))
        if command == READ_SETTINGS:
            s = self.settings
            data = bytes(s[:10]) + struct.pack("<HIII", s[10], self.serial, self.firmware, 0)
            return bytes([0, READ_SETTINGS, 0]), data
        if command == WRITE_SETTINGS:
            self.settings = list(body[:10]) + [struct.unpack("<H", body[10:12])[0]]
            return bytes([0, WRITE_SETTINGS, 0]), b"\0"
        if command == READ_ROUTE:
            route = self.routes[body[0] == 1].get(body[1], b"\0\0\0\0")
            return bytes([0, READ_ROUTE, 0]), route
        if command == WRITE_ROUTE:
            self.routes[body[0] == 1][body[1]] = bytes(body[2:6])
            return bytes([0, WRITE_ROUTE, 0]), b"\0"
        if command in (REMOTE_READ, REMOTE_WRITE):
            path = strip(body[:4])
            if len(path) < 2 or self.path_cost(path) is None:
                return error()
            s = self.remote_settings(path[-1])
            if command == REMOTE_WRITE:
                s[:] = list(body[4:9]) + [struct.unpack("<H", body[9:11])[0]]
                return bytes([0, REMOTE_WRITE, 0]), b"\0"
            return bytes([0, REMOTE_READ, 0]), bytes(s[:5]) + struct.pack("<H", s[5])
        return error()

    def poll(self, station, body):
        """A poll frame goes to a meter behind a station; only an existing meter answers."""
        data, crc = body[:-2], body[-2:]
        if crc16(data) != crc or not self.reaches(station):
            return None
        meter = self.meters.get((station, data[0]))
        if meter is None:
            return None
        serial, bad_crc = meter
        if len(data) == 3 and data[1:] == b"\x08\x00":
            digits = "%08d" % serial
            reply = bytes([data[0]] + [int(digits[i:i + 2]) for i in range(0, 8, 2)] + [0, 0, 0])
        else:
            reply = bytes([data[0], 0])
        check = crc16(reply)
        if bad_crc:
            check = bytes([check[0] ^ 0xFF, check[1]])
        return bytes([station, 0, 0]), reply + check


def strip(route):
    """Route bytes up to the last non-zero one: base first, target last."""
    route = list(route)
    while route and route[-1] == 0:
        route.pop()
    return route


def error():
    return bytes([0, ERROR, 0]), bytes([NOT_REACHED])


def serve(network, read, write):
    """Reads frames (5, 249, length twice, 3-byte header, body) and writes the replies.
    read(n, wait) returns b"" when nothing came within wait seconds (None: wait for ever); a
    frame whose bytes stop coming for a while is dropped, as the program may close the port
    in the middle of one."""
    def take(n, wait):
        data = b""
        while len(data) < n:
            chunk = read(n - len(data), wait)
            if not chunk:
                raise TimeoutError
            data += chunk
        return data

    while True:
        try:
            if take(1, None) != b"\x05" or take(1, 0.5) != b"\xf9":
                continue
            length, again = take(2, 0.5)
            if length != again or length < 3:
                continue
            frame = take(length, 0.5)
        except TimeoutError:
            continue
        except (EOFError, OSError):
            return
        with network.lock:
            reply = network.answer(frame[:3], frame[3:])
        if reply is not None:
            header, data = reply
            size = len(header) + len(data)
            try:
                write(bytes([5, 249, size, size]) + header + data)
            except OSError:
                return


def main():
    network_file, device, tcp_port = sys.argv[1], sys.argv[2], int(sys.argv[3]) if len(sys.argv) > 3 else 0
    network = Network(network_file)
    if tcp_port:
        server = socket.socket()
        server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
        try:
            server.bind(("127.0.0.1", tcp_port))
        except OSError as e:
            sys.exit("modem stand-in: TCP port %d: %s" % (tcp_port, e))
        server.listen(4)

        def accept():
            while True:
                conn, _ = server.accept()
                threading.Thread(target=serve, args=(network, socket_reader(conn), conn.sendall), daemon=True).start()
        threading.Thread(target=accept, daemon=True).start()
    while True:
        fd = os.open(device, os.O_RDWR | os.O_NOCTTY)

        def read(n, wait):
            if not select.select([fd], [], [], wait)[0]:
                return b""
            data = os.read(fd, n)
            if not data:
                raise EOFError
            return data
        serve(network, read, lambda data: os.write(fd, data))
        os.close(fd)


def socket_reader(conn):
    def read(n, wait):
        conn.settimeout(wait)
        try:
            data = conn.recv(n)
        except socket.timeout:
            return b""
        if not data:
            raise EOFError
        return data
    return read


if __name__ == "__main__":
    main()
