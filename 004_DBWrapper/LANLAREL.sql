-- Schema of LANLAREL.mdb, the database that RosterPrinter reads, for the ADODB stand-in over SQLite.
CREATE TABLE Teams (tid INTEGER PRIMARY KEY, TeamName TEXT);
CREATE TABLE LookupPositions (posID INTEGER PRIMARY KEY, PosInit TEXT);
CREATE TABLE Players (Jersey INTEGER, LastName TEXT, posID INTEGER REFERENCES LookupPositions(posID), Nation INTEGER REFERENCES Teams(tid));
