#!/usr/bin/env python3
"""Stand-in for SQL Server (LocalDB): a small TDS server on 127.0.0.1 that runs each batch on SQLite.

Usage: tds_server.py PORT FOLDER. A database is the SQLite file FOLDER/<name>.db; one missing beside a
FOLDER/<name>.sql is made from it at start. Unencrypted TDS 7.4 only, every column as NVARCHAR.
Prints each statement it runs.
"""
import os, re, socketserver, sqlite3, struct, sys

# T-SQL that the program sends and SQLite spells otherwise
UEBERSETZUNGEN = [
    (re.compile(r"^\s*SELECT\s+name\s+FROM\s+sys\.tables\s*$", re.I),
     "SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%'"),
    (re.compile(r"^\s*ALTER\s+INDEX\s+ALL\s+ON\s+(.+?)\s+REORGANIZE\s*$", re.I), r"REINDEX \1"),
]


def b_varchar(text):
    return bytes([len(text)]) + text.encode("utf-16-le")


def us_varchar(text):
    return struct.pack("<H", len(text)) + text.encode("utf-16-le")


def token(typ, inhalt):
    return struct.pack("<BH", typ, len(inhalt)) + inhalt


def done(status, zeilen=0, befehl=0xC1):
    return struct.pack("<BHHQ", 0xFD, status, befehl, zeilen)


def fehler(nummer, text):
    inhalt = struct.pack("<iBB", nummer, 1, 16) + us_varchar(text) + b_varchar("VELNONIA") + b_varchar("")
    return token(0xAA, inhalt + struct.pack("<i", 1)) + done(0x02)


def ergebnis(cursor):
    spalten = b"".join(struct.pack("<IHBH", 0, 1, 0xE7, 8000) + b"\x09\x04\xd0\x00\x34" + b_varchar(d[0])
                       for d in cursor.description)
    antwort = struct.pack("<BH", 0x81, len(cursor.description)) + spalten
    zeilen = cursor.fetchall()
    for zeile in zeilen:
        antwort += b"\xd1"
        for wert in zeile:
            daten = str(wert).encode("utf-16-le")
            antwort += b"\xff\xff" if wert is None else struct.pack("<H", len(daten)) + daten
    return antwort + done(0x10, len(zeilen))


class Verbindung(socketserver.BaseRequestHandler):
    def lesen(self, anzahl):
        daten = b""
        while len(daten) < anzahl:
            teil = self.request.recv(anzahl - len(daten))
            if not teil:
                raise EOFError
            daten += teil
        return daten

    def nachricht(self):
        daten = b""
        while True:
            typ, status, laenge = struct.unpack(">BBH4x", self.lesen(8))
            daten += self.lesen(laenge - 8)
            if status & 1:
                return typ, daten

    def senden(self, daten):
        for anfang in range(0, len(daten), 4000):
            teil = daten[anfang:anfang + 4000]
            ende = 1 if anfang + 4000 >= len(daten) else 0
            self.request.sendall(struct.pack(">BBHHBB", 4, ende, len(teil) + 8, 0, 1, 0) + teil)

    def anmelden(self, login):
        start, laenge = struct.unpack("<HH", login[68:72])
        name = login[start:start + 2 * laenge].decode("utf-16-le") or "master"
        pfad = os.path.join(ORDNER, name + ".db")
        if not os.path.exists(pfad):
            self.senden(fehler(4060, 'Cannot open database "%s" requested by the login. The login failed.' % name))
            raise EOFError
        self.datenbank = sqlite3.connect(pfad, isolation_level=None)
        self.name = name
        umgebung = token(0xE3, b"\x01" + b_varchar(name) + b_varchar("master"))
        anmeldung = token(0xAD, b"\x01\x74\x00\x00\x04" + b_varchar("SQL Server Platzhalter") + b"\x10\x00\x00\x00")
        self.senden(umgebung + anmeldung + done(0))

    def ausfuehren(self, stapel):
        sql = stapel[struct.unpack("<I", stapel[:4])[0]:].decode("utf-16-le")
        for muster, ersatz in UEBERSETZUNGEN:
            sql = muster.sub(ersatz, sql)
        print("%s: %s" % (self.name, sql), flush=True)
        try:
            cursor = self.datenbank.execute(sql)
        except sqlite3.Error as e:
            return fehler(102, str(e))
        if cursor.description:
            return ergebnis(cursor)
        return done(0x10 if cursor.rowcount >= 0 else 0, max(cursor.rowcount, 0), 0xC5)

    def handle(self):
        try:
            self.nachricht()
            self.senden(struct.pack(">BHHBHHB", 0, 11, 6, 1, 17, 1, 0xFF) + b"\x10\x00\x00\x00\x00\x00\x02")
            self.anmelden(self.nachricht()[1])
            while True:
                typ, daten = self.nachricht()
                self.senden(self.ausfuehren(daten) if typ == 1 else fehler(0, "Nur SQL-Batches werden unterstützt."))
        except (EOFError, ConnectionError):
            pass


if __name__ == "__main__":
    PORT, ORDNER = int(sys.argv[1]), sys.argv[2]
    for datei in os.listdir(ORDNER):
        db = os.path.join(ORDNER, datei[:-4] + ".db")
        if datei.endswith(".sql") and not os.path.exists(db):
            with open(os.path.join(ORDNER, datei)) as skript:
                sqlite3.connect(db).executescript(skript.read())
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    socketserver.ThreadingTCPServer.daemon_threads = True
    socketserver.ThreadingTCPServer(("127.0.0.1", PORT), Verbindung).serve_forever()
