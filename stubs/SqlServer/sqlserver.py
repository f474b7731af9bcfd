#!/usr/bin/env python3
# Stands in for Microsoft SQL Server, which the Sampling service (PelbeRix Service1,
# SamplingNewRecordSql) and the Service Configurator's database buttons (JalroLio) reach
# through Mono's System.Data.SqlClient at server=127.0.0.1. It speaks TDS 7.4 on port 1433 of every
# address (as SQL Server does, so that this machine's name reaches it too)
# and serves only what that client sends for them: pre-login without encryption, a
# SQL-authentication login, SQL batches and SqlBulkCopy's bulk load. The statements run in
# SQLite, in the database file named by the first argument (default flexreport.db in the working
# folder), made from schema.sql and sample-data.sql beside this file when the file does not exist
# yet. It also answers the SQL Server Browser's broadcast request on UDP 1434 for this machine.
#
#     python3 sqlserver.py [database-file]
import datetime
import os
import re
import socket
import socketserver
import sqlite3
import struct
import sys
import threading

HERE = os.path.dirname(os.path.abspath(__file__))
EPOCH = datetime.datetime(1900, 1, 1)
DATETIME_TEXT = re.compile(r"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d(\.\d+)?$")
INTN, DATETIMN, NVARCHAR = 0x26, 0x6F, 0xE7
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])  # Latin1_General, case-insensitive
PARTS = {"ss": "second", "mi": "minute", "hh": "hour", "dd": "day"}
lock = threading.Lock()  # one statement or bulk load at a time on the one SQLite connection


def log(*parts):
    print(*parts, flush=True)


# ---- SQL: T-SQL as the Sampling service writes it, run in SQLite ----

def datetime_text(moment):
    return moment.isoformat(" ", "milliseconds" if moment.microsecond else "seconds")


def dateadd(part, number, value):
    return datetime_text(datetime.datetime.fromisoformat(value) + datetime.timedelta(**{PARTS[part.lower()] + "s": number}))


def datepart(part, value):
    return getattr(datetime.datetime.fromisoformat(value), PARTS[part.lower()])


def translate(statement):
    """T-SQL that SQLite lacks or spells otherwise: the date part becomes a string, the schema dbo
    and an index's kind and included columns go, and fn_my_permissions is read from its table."""
    statement = re.sub(r"\b(dateadd|datepart)\s*\(\s*(\w+)\s*,", r"\1('\2',", statement, flags=re.I)
    statement = re.sub(r"\[?\bdbo\]?\.", "", statement, flags=re.I)
    statement = re.sub(r"\bNONCLUSTERED\s+|\s*\bINCLUDE\s*\([^)]*\)", "", statement, flags=re.I)
    statement = re.sub(r"\bfn_my_permissions\s*\([^)]*\)", "fn_my_permissions", statement, flags=re.I)
    statement = re.sub(r"\bIsNull\s*\(", "ifnull(", statement, flags=re.I)
    return re.sub(r"@@trancount", "0", statement, flags=re.I)


def open_database(path):
    fresh = not os.path.exists(path)
    database = sqlite3.connect(path, check_same_thread=False, isolation_level=None)
    database.create_function("dateadd", 3, dateadd)
    database.create_function("datepart", 2, datepart)
    if fresh:
        for name in ("schema.sql", "sample-data.sql"):
            with open(os.path.join(HERE, name)) as script:
                database.executescript(script.read())
    return database


def declared_columns(database, table):
    """(name, TDS type, byte length) of a table's columns, from their declared types."""
    columns = []
    for _, name, declared, _, _, _ in database.execute("select * from pragma_table_info(?)", (table.strip("[]"),)):
        size = re.search(r"\((\d+)\)", declared)
        if declared.lower().startswith("nvarchar"):
            columns.append((name, NVARCHAR, 2 * int(size.group(1))))
        else:
            columns.append((name, DATETIMN if declared.lower() == "datetime" else INTN, 8 if declared.lower() == "datetime" else 4))
    return columns


def result_columns(names, rows):
    """(name, TDS type, byte length) of a result's columns, from the first value that is not NULL."""
    columns = []
    for index, name in enumerate(names):
        value = next((row[index] for row in rows if row[index] is not None), None)
        if isinstance(value, int):
            columns.append((name, INTN, 4))
        elif isinstance(value, str) and DATETIME_TEXT.match(value):
            columns.append((name, DATETIMN, 8))
        else:
            columns.append((name, NVARCHAR, 8000))
    return columns


# ---- TDS encoding ----

def b_varchar(text):
    return bytes([len(text)]) + text.encode("utf-16-le")


def us_varchar(text):
    return struct.pack("<H", len(text)) + text.encode("utf-16-le")


def done(status=0, count=None):
    return struct.pack("<BHHQ", 0xFD, status | (0x10 if count is not None else 0), 0, max(count or 0, 0))


def error(number, message):
    body = struct.pack("<iBB", number, 1, 16) + us_varchar(message) + b_varchar("SQLSTANDIN") + b_varchar("") + struct.pack("<i", 1)
    return struct.pack("<BH", 0xAA, len(body)) + body


def env_change(kind, new, old):
    body = bytes([kind]) + b_varchar(new) + b_varchar(old)
    return struct.pack("<BH", 0xE3, len(body)) + body


def colmetadata(columns):
    out = struct.pack("<BH", 0x81, len(columns))
    for name, kind, size in columns:
        out += struct.pack("<IHB", 0, 0x0001, kind)  # nullable
        out += struct.pack("<H", size) + COLLATION if kind == NVARCHAR else bytes([size])
        out += b_varchar(name)
    return out


def encode(kind, value):
    if value is None:
        return b"\xff\xff" if kind == NVARCHAR else b"\x00"
    if kind == INTN:
        return struct.pack("<Bi", 4, value)
    if kind == DATETIMN:
        moment = datetime.datetime.fromisoformat(value)
        since = moment - EPOCH
        return struct.pack("<BiI", 8, since.days, round((since.seconds + since.microseconds / 1e6) * 300))
    data = str(value).encode("utf-16-le")
    return struct.pack("<H", len(data)) + data


def decode(kind, data, at):
    """One value of a bulk-load row; returns it and the offset after it."""
    if kind == NVARCHAR:
        (size,) = struct.unpack_from("<H", data, at)
        if size == 0xFFFF:
            return None, at + 2
        return data[at + 2:at + 2 + size].decode("utf-16-le"), at + 2 + size
    size = data[at]
    if size == 0:
        return None, at + 1
    if kind == DATETIMN:
        days, ticks = struct.unpack_from("<iI", data, at + 1)
        return datetime_text(EPOCH + datetime.timedelta(days=days, milliseconds=round(ticks * 10 / 3))), at + 1 + size
    return int.from_bytes(data[at + 1:at + 1 + size], "little", signed=True), at + 1 + size


def result_set(columns, rows, more):
    out = colmetadata(columns)
    for row in rows:
        out += b"\xd1" + b"".join(encode(kind, value) for (_, kind, _), value in zip(columns, row))
    return out + done(0x01 if more else 0, len(rows))


# ---- Sessions ----

class Session(socketserver.BaseRequestHandler):
    def receive(self):
        """One whole message (its packets up to end-of-message): its type and data."""
        kind, data = None, b""
        while True:
            header = self.read(8)
            if header is None:
                return None, None
            kind, status, length = struct.unpack(">BBH", header[:4])
            data += self.read(length - 8) or b""
            if status & 0x01:
                return kind, data

    def read(self, size):
        data = b""
        while len(data) < size:
            chunk = self.request.recv(size - len(data))
            if not chunk:
                return None
            data += chunk
        return data

    def send(self, data):
        for at in range(0, max(len(data), 1), 4088):
            part = data[at:at + 4088]
            last = at + 4088 >= len(data)
            self.request.sendall(struct.pack(">BBHHBB", 0x04, 1 if last else 0, len(part) + 8, 0, 1, 0) + part)

    def handle(self):
        self.bulk_table = None
        while True:
            kind, data = self.receive()
            if kind is None:
                return
            if kind == 0x12:
                self.send(self.prelogin())
            elif kind == 0x10:
                self.send(self.login(data))
            elif kind == 0x01:
                headers = struct.unpack_from("<I", data)[0]
                self.send(self.batch(data[headers:].decode("utf-16-le")))
            elif kind == 0x07:
                self.send(self.bulk_load(data))
            elif kind == 0x06:
                log("ATTENTION")  # SqlBulkCopy sends one when it is done; acknowledged as such
                self.send(done(0x20))
            else:
                self.send(error(50000, "Message type %d is not served." % kind) + done(0x02))

    def prelogin(self):
        log("PRELOGIN")
        # VERSION, ENCRYPTION (not supported), INSTOPT, MARS, terminator
        options = [(0x00, bytes([16, 0, 0, 0, 0, 0])), (0x01, b"\x02"), (0x02, b"\x00"), (0x04, b"\x00")]
        at = 5 * len(options) + 1
        table, payload = b"", b""
        for token, value in options:
            table += struct.pack(">BHH", token, at + len(payload), len(value))
            payload += value
        return table + b"\xff" + payload

    def login(self, data):
        def field(offset_at):
            offset, length = struct.unpack_from("<HH", data, offset_at)
            return data[offset:offset + 2 * length].decode("utf-16-le")
        user, database = field(40), field(68)
        log("LOGIN7 user", user, "database", database)
        ack = struct.pack("<B", 1) + bytes([0x74, 0, 0, 0x04]) + b_varchar("SQL Server stand-in") + bytes([16, 0, 0, 0])
        return (env_change(1, database or "master", "master")
                + struct.pack("<BH", 0xAD, len(ack)) + ack + done())

    def batch(self, sql):
        log("SQL", sql)
        statements = [s.strip() for s in re.split(r";|(?=\bSET\s+FMTONLY\s+ON\b)|(?=\bexec\b)", sql, flags=re.I) if s.strip()]
        out = b""
        with lock:
            for index, statement in enumerate(statements):
                more = index < len(statements) - 1
                try:
                    out += self.run(statement, more)
                except (sqlite3.Error, KeyError, ValueError) as failure:
                    return out + error(50000, str(failure)) + done(0x02)
        return out or done()

    def run(self, statement, more):
        fmtonly = re.match(r"SET\s+FMTONLY\s+ON\s+select\s+\*\s+from\s+(\S+)\s+SET\s+FMTONLY\s+OFF$", statement, re.I)
        collations = re.match(r"exec\s+\S*sp_tablecollations\w*\s+N'.*?\.?(\[?[^.'\]]+\]?)'$", statement, re.I)
        if fmtonly:
            return result_set(declared_columns(database, fmtonly.group(1)), [], more)
        if collations:
            rows = database.execute("select cid + 1, name, NULL, NULL from pragma_table_info(?)", (collations.group(1).strip("[]"),)).fetchall()
            return result_set(result_columns(["colid", "name", "tds_collation_100", "collation_name"], rows), rows, more)
        if re.match(r"checkpoint$", statement, re.I):
            return done(0x01 if more else 0)
        bulk = re.match(r"insert\s+bulk\s+(\S+)", statement, re.I)
        if bulk:
            self.bulk_table = bulk.group(1)
            return done(0x01 if more else 0)
        cursor = database.execute(translate(statement))
        if cursor.description is None:
            return done(0x01 if more else 0, cursor.rowcount)
        rows = cursor.fetchall()
        return result_set(result_columns([d[0] for d in cursor.description], rows), rows, more)

    def bulk_load(self, data):
        """The rows that SqlBulkCopy sends after its insert bulk: COLMETADATA, ROWs, DONE."""
        (count,) = struct.unpack_from("<H", data, 1)
        at, columns = 3, []
        for _ in range(count):
            kind = data[at + 6]
            at += 7 + (7 if kind == NVARCHAR else 1)
            columns.append((data[at + 1:at + 1 + 2 * data[at]].decode("utf-16-le"), kind))
            at += 1 + 2 * data[at]
        rows = []
        while data[at] == 0xD1:
            at, row = at + 1, []
            for _, kind in columns:
                value, at = decode(kind, data, at)
                row.append(value)
            rows.append(row)
        log("BULK LOAD", len(rows), "rows into", self.bulk_table)
        with lock:
            database.executemany("insert into %s (%s) values (%s)" % (self.bulk_table, ", ".join(name for name, _ in columns), ", ".join("?" * count)), rows)
        return done(0, len(rows))


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


class Browser(socketserver.BaseRequestHandler):
    """The SQL Server Browser's part of SSRP (MC-SQLR): a broadcast CLNT_BCAST_EX (0x02) gets an SVR_RESP (0x05, the
    length, then name;value; pairs ending in ;;) with this machine's one instance, the default one on tcp 1433."""

    def handle(self):
        data, sock = self.request
        if data[:1] == b"\x02":
            log("CLNT_BCAST_EX from", self.client_address[0])
            answer = ("ServerName;%s;InstanceName;MSSQLSERVER;IsClustered;No;Version;16.0.0.0;tcp;1433;;" % socket.gethostname()).encode()
            sock.sendto(struct.pack("<BH", 0x05, len(answer)) + answer, self.client_address)


if __name__ == "__main__":
    database = open_database(sys.argv[1] if len(sys.argv) > 1 else "flexreport.db")
    server = Server(("", 1433), Session)
    browser = socketserver.UDPServer(("", 1434), Browser)
    threading.Thread(target=browser.serve_forever, daemon=True).start()
    log("SQL Server stand-in on TCP 1433, its Browser on UDP 1434")
    server.serve_forever()
