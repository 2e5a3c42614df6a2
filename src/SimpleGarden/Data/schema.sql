-- SimpleGarden's database: the tables and columns that the program reads and writes.
-- Ids that the screens pass as text are compared through the columns' types.
CREATE TABLE Control (KeyId TEXT PRIMARY KEY, FrontImage BLOB);
INSERT INTO Control (KeyId, FrontImage) VALUES ('control', NULL);

CREATE TABLE Properties (PropertyId INTEGER PRIMARY KEY, Address TEXT, Suburb TEXT, Other TEXT, Picture BLOB);

CREATE TABLE Beds (PropertyId INTEGER, BedId TEXT, Description TEXT, Type TEXT, SoilType TEXT, Location TEXT,
    Size TEXT, Shape TEXT, Watering TEXT, DefaultPictureNo TEXT);

CREATE TABLE BedPictures (PropertyId INTEGER, BedId TEXT, PictureNo INTEGER, Picture BLOB);

CREATE TABLE BedPictureDots (PropertyId INTEGER, BedId TEXT, PictureNo INTEGER, DotNo INTEGER, XRatio REAL, YRatio REAL,
    PlantId TEXT, Qty INTEGER, Description TEXT);

CREATE TABLE Plants (PlantId TEXT, GivenName TEXT, BotanicalName TEXT, Height TEXT, Width TEXT, Type TEXT, Description TEXT,
    SunRequirements TEXT, OngoingCare TEXT, WebSiteInfo TEXT, SeasonToPlant TEXT, SeedCatalogueDetails TEXT,
    LabelPictureFrontId TEXT, LabelPictureBackId TEXT, LabelPictureOtherId TEXT, WhereFrom TEXT);

CREATE TABLE PlantPictures (PlantId TEXT, PictureNo INTEGER, Picture BLOB);
