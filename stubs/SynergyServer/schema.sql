-- Stand-in for the Synergy server's database: the server tables the SDK's own SQL uses, and the
-- tables the server stand-in keeps its state in.
CREATE TABLE ScriptedTask (TaskID BLOB, LastRun DATETIME);
CREATE TABLE ExtensionData (FieldName TEXT, FieldData TEXT, ExtensionGUID BLOB);
CREATE TABLE Setting (Name TEXT PRIMARY KEY, Value TEXT);
CREATE TABLE Attribute (AttributeID INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE ProjectAttributeValue (ProjectID INTEGER, AttributeID INTEGER, Value);
CREATE TABLE ReportFormat (FormatID INTEGER PRIMARY KEY, ReportType TEXT, Extension TEXT, XSLT TEXT);
CREATE TABLE CompanyLogo (Image BLOB);
CREATE TABLE Project (ProjectID INTEGER PRIMARY KEY, Path TEXT UNIQUE, CoverImage BLOB);
CREATE TABLE TDProject (TDProjectID INTEGER PRIMARY KEY, Path TEXT UNIQUE, Version INTEGER, PreviewImage BLOB);
-- Folders and files of the file store (a folder tree in the data folder), by path under it
CREATE TABLE StoreItem (ItemID INTEGER PRIMARY KEY, Path TEXT UNIQUE, Version INTEGER NOT NULL DEFAULT 1);
CREATE TABLE FileChange (FileChangeID INTEGER PRIMARY KEY, FileID INTEGER, Version INTEGER, UNIQUE (FileID, Version));
