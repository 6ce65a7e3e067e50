# Stand-in for SQL Server: answers the site's SqlClient in TDS on 127.0.0.1:1433 and runs each
# stored procedure call on PostgreSQL as SELECT * FROM name(args).
import psycopg2, socketserver, struct

COLLATION = bytes.fromhex('0904d00034')
PRELOGIN = bytes.fromhex('00000b000601001100 01ff 000000000000 02')
LOGIN = bytes.fromhex('e308000705') + COLLATION + bytes.fromhex('00 ad0a00017400000400000000 00fd') + bytes(12)


def nvarchar(value):
    if value is None:
        return b'\xff\xff'
    value = str(value).encode('utf-16le')
    return struct.pack('<H', len(value)) + value


class Tds(socketserver.StreamRequestHandler):
    def handle(self):
        db = psycopg2.connect('')
        while head := self.rfile.read(8):
            data = self.rfile.read(struct.unpack('>H', head[2:4])[0] - 8)
            out = {0x12: PRELOGIN, 0x10: LOGIN}.get(head[0])
            if head[0] == 3:
                i = struct.unpack_from('<I', data)[0]
                size = struct.unpack_from('<H', data, i)[0] * 2
                name = data[i + 2:i + 2 + size].decode('utf-16le')
                i += size + 4
                args = []
                while i < len(data):
                    i += data[i] * 2 + 12
                    size = struct.unpack_from('<H', data, i - 2)[0]
                    args.append(data[i:i + size].decode('utf-16le'))
                    i += size
                cursor = db.cursor()
                cursor.execute('SELECT * FROM %s(%s)' % (name, ','.join(['%s'] * len(args))), args)
                out = b'\x81' + struct.pack('<H', len(cursor.description))
                for column in cursor.description:
                    out += bytes(6) + b'\xe7\x40\x1f' + COLLATION + bytes([len(column.name)])
                    out += column.name.encode('utf-16le')
                for row in cursor:
                    out += b'\xd1' + b''.join(map(nvarchar, row))
                out += b'\xfe' + bytes(12)
            self.wfile.write(struct.pack('>BBH4x', 4, 1, len(out) + 8) + out)


socketserver.ThreadingTCPServer.allow_reuse_address = True
socketserver.ThreadingTCPServer(('127.0.0.1', 1433), Tds).serve_forever()
