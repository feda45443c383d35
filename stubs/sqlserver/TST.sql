-- Sample database of the Mandant TST for the SQL Server stand-in (tds_server.py).
CREATE TABLE Mitglieder (ID INTEGER PRIMARY KEY, Name TEXT, Vorname TEXT, Ort TEXT);
CREATE INDEX IX_Mitglieder_Name ON Mitglieder (Name);
INSERT INTO Mitglieder VALUES (1, 'Becker', 'Anna', 'Lindau'), (2, 'Schmid', 'Jonas', 'Wangen'), (3, 'Vogt', 'Lena', 'Lindau');
CREATE TABLE Beitraege (ID INTEGER PRIMARY KEY, MitgliedID INTEGER, Jahr INTEGER, Betrag REAL);
CREATE INDEX IX_Beitraege_Jahr ON Beitraege (Jahr);
INSERT INTO Beitraege VALUES (1, 1, 2026, 48.0), (2, 2, 2026, 48.0), (3, 3, 2026, 24.0);
