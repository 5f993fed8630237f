-- Stand-in for the Synergy server's database: the server tables the SDK's own SQL uses, and the
-- tables the server stand-in keeps its state in.
CREATE TABLE ScriptedTask (TaskID BLOB, LastRun DATETIME);
CREATE TABLE ExtensionData (FieldName TEXT, FieldData TEXT, ExtensionGUID BLOB);
CREATE TABLE Setting (Name TEXT PRIMARY KEY, Value TEXT);
CREATE TABLE Attribute (AttributeID INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE ProjectAttributeValue (ProjectID INTEGER, AttributeID INTEGER, Value);
