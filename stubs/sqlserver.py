#!/usr/bin/env python3
"""SQL Server stand-in: SQL Server can't be had on this machine.

A small TDS 7.4 server on 127.0.0.1 that speaks only what Mono's System.Data.SqlClient sends
for sucess_outdoor.aspx (PRELOGIN without TLS, LOGIN7, sp_executesql and stored procedure RPCs,
transaction manager requests) and hands every statement to sqlite3 on a database file.
At start it runs the schema (src/App_Data/hospital.sql) on a new file: plain batches in sqlite;
a CREATE PROCEDURE batch is kept and run by name with the call's parameters.

Usage: python3 stubs/sqlserver.py PORT DATABASE_FILE SCHEMA_FILE
"""
import os, re, socketserver, sqlite3, struct, sys

COLLATION = b'\x09\x04\xd0\x00\x34'  # Latin1_General_CI_AS, code page 1252
PROCEDURES = {}  # name in lower case -> its statements


def load(database, schema):
    if os.path.exists(database):
        os.remove(database)
    con = sqlite3.connect(database)
    for batch in re.split(r'^GO\s*$', open(schema).read(), flags=re.M | re.I):
        m = re.search(r'CREATE\s+PROCEDURE\s+(\w+).*?^AS\s*$(.*)', batch, re.S | re.I | re.M)
        if m:
            PROCEDURES[m.group(1).lower()] = [s.strip() for s in m.group(2).split(';') if s.strip()]
        else:
            con.executescript(batch)
    con.close()


def b_varchar(text):
    return bytes([len(text)]) + text.encode('utf-16le')


def envchange(kind, new, old):
    body = bytes([kind]) + new + old
    return b'\xe3' + struct.pack('<H', len(body)) + body


def done(token, status, count):
    return struct.pack('<BHHQ', token, status, 0, count)


def error(message):
    body = (struct.pack('<iBBH', 50000, 1, 16, len(message)) + message.encode('utf-16le')
            + b_varchar('sqlserver.py') + b_varchar('') + struct.pack('<i', 1))
    return b'\xaa' + struct.pack('<H', len(body)) + body + done(0xFD, 0x02, 0)


def parameters(data, pos):
    """RPC parameters: name, status, TYPE_INFO and value, for the types the page sends."""
    values = []
    while pos < len(data):
        n = data[pos]
        name = data[pos + 1:pos + 1 + 2 * n].decode('utf-16le')
        kind = data[pos + 2 + 2 * n]
        pos += 3 + 2 * n
        if kind in (0x26, 0x6D):  # INTN, FLTN: max length, then length and bytes
            n = data[pos + 1]
            raw = data[pos + 2:pos + 2 + n]
            pos += 2 + n
            if not n:
                value = None
            elif kind == 0x26:
                value = int.from_bytes(raw, 'little', signed=True)
            else:
                value = struct.unpack('<d' if n == 8 else '<f', raw)[0]
        elif kind in (0xE7, 0xA7):  # NVARCHAR, BIGVARCHAR: max length, collation, then length and bytes
            n, = struct.unpack_from('<H', data, pos + 7)
            pos += 9
            value = None if n == 0xFFFF else data[pos:pos + n].decode('utf-16le' if kind == 0xE7 else 'cp1252')
            pos += 0 if n == 0xFFFF else n
        else:
            raise ValueError('parameter type 0x%02X is not supported' % kind)
        values.append((name, value))
    return values


def column(values):
    """TYPE_INFO of a result column and the encoder of its values, from the first value not null."""
    kind = next((type(v) for v in values if v is not None), str)
    if kind is int:
        return b'\x26\x08', lambda v: b'\x00' if v is None else b'\x08' + struct.pack('<q', v)
    if kind is float:
        return b'\x6d\x08', lambda v: b'\x00' if v is None else b'\x08' + struct.pack('<d', v)
    return (b'\xe7\x40\x1f' + COLLATION,
            lambda v: b'\xff\xff' if v is None else struct.pack('<H', len(str(v)) * 2) + str(v).encode('utf-16le'))


def result_set(cursor):
    """COLMETADATA and ROW tokens of a select, and its row count."""
    rows = cursor.fetchall()
    columns = [column([row[i] for row in rows]) for i in range(len(cursor.description))]
    out = b'\x81' + struct.pack('<H', len(columns))
    for (type_info, _), description in zip(columns, cursor.description):
        out += b'\x00\x00\x00\x00\x01\x00' + type_info + b_varchar(description[0])
    for row in rows:
        out += b'\xd1' + b''.join(encode(v) for (_, encode), v in zip(columns, row))
    return out, len(rows)


class Client(socketserver.BaseRequestHandler):
    def handle(self):
        self.con = sqlite3.connect(DATABASE, isolation_level=None, timeout=30)
        while True:
            kind, reset, data = self.receive()
            if kind is None:
                break
            out = b''
            if reset:  # a pooled connection opened again
                if self.con.in_transaction:
                    self.con.execute('ROLLBACK')
                out = envchange(18, b'\x00', b'\x00')
            try:
                out += {0x12: self.prelogin, 0x10: self.login, 0x03: self.rpc, 0x0E: self.transaction}[kind](data)
            except Exception as e:
                out += error(str(e))
            self.send(out)
        self.con.close()

    def read(self, n):
        data = b''
        while len(data) < n:
            chunk = self.request.recv(n - len(data))
            if not chunk:
                return b''
            data += chunk
        return data

    def receive(self):
        data, reset = b'', False
        while True:
            head = self.read(8)
            if not head:
                return None, False, b''
            kind, status, length = struct.unpack('>BBH', head[:4])
            reset |= bool(status & 0x08)
            data += self.read(length - 8)
            if status & 0x01:
                return kind, reset, data

    def send(self, data):
        size = 4096 - 8
        chunks = [data[i:i + size] for i in range(0, len(data), size)] or [b'']
        for i, chunk in enumerate(chunks):
            last = int(i == len(chunks) - 1)
            self.request.sendall(struct.pack('>BBHHBB', 0x04, last, len(chunk) + 8, 0, (i + 1) % 256, 0) + chunk)

    def prelogin(self, data):
        # VERSION, ENCRYPTION not supported, INSTOPT, THREADID, MARS off
        options = [(0, b'\x0e\x00\x00\x00\x00\x00'), (1, b'\x02'), (2, b'\x00'), (3, b''), (4, b'\x00')]
        head, body = b'', b''
        for token, value in options:
            head += struct.pack('>BHH', token, 5 * len(options) + 1 + len(body), len(value))
            body += value
        return head + b'\xff' + body

    def login(self, data):
        ack = b'\x01\x74\x00\x00\x04' + b_varchar('sqlserver.py') + b'\x01\x00\x00\x00'
        return (envchange(1, b_varchar('hospital'), b_varchar('master'))
                + envchange(7, b'\x05' + COLLATION, b'\x00')
                + b'\xad' + struct.pack('<H', len(ack)) + ack
                + envchange(4, b_varchar('4096'), b_varchar('4096')) + done(0xFD, 0, 0))

    def rpc(self, data):
        pos, = struct.unpack_from('<I', data)  # past ALL_HEADERS
        n, = struct.unpack_from('<H', data, pos)
        if n == 0xFFFF:  # a procedure id: sp_executesql, with the statement and its declarations first
            values = parameters(data, pos + 6)
            statements, values = [values[0][1]], values[2:]
        else:
            statements = PROCEDURES[data[pos + 2:pos + 2 + 2 * n].decode('utf-16le').lower()]
            values = parameters(data, pos + 4 + 2 * n)
        values = {name[1:]: value for name, value in values}
        out, count, status = b'', 0, 0
        for statement in statements:
            if re.fullmatch(r'RETURN\s+@@ROWCOUNT', statement, re.I):
                status = count
                continue
            cursor = self.con.execute(statement, values)
            if cursor.description:
                rows, count = result_set(cursor)
                out += rows
            else:
                count = cursor.rowcount
            out += done(0xFF, 0x11, count)
        return out + struct.pack('<Bi', 0x79, status) + done(0xFE, 0, 0)

    def transaction(self, data):
        pos, = struct.unpack_from('<I', data)  # past ALL_HEADERS
        request, = struct.unpack_from('<H', data, pos)
        descriptor = b'\x08' + struct.pack('<Q', id(self))
        if request == 5:
            self.con.execute('BEGIN')
            return envchange(8, descriptor, b'\x00') + done(0xFD, 0, 0)
        self.con.execute('COMMIT' if request == 7 else 'ROLLBACK')
        return envchange(9 if request == 7 else 10, b'\x00', descriptor) + done(0xFD, 0, 0)


if __name__ == '__main__':
    port, DATABASE = int(sys.argv[1]), sys.argv[2]
    load(DATABASE, sys.argv[3])
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    socketserver.ThreadingTCPServer.daemon_threads = True
    socketserver.ThreadingTCPServer(('127.0.0.1', port), Client).serve_forever()
