-- The sample that a new user starts with: one property, a few plants and one bed.
INSERT INTO Properties (PropertyId, Address, Suburb, Other) VALUES (1, '12 Wattle Street', 'Greenvale', 'Sample property');

INSERT INTO Plants (PlantId, GivenName, BotanicalName, Height, Width, Type, Description, SunRequirements, OngoingCare,
    WebSiteInfo, SeasonToPlant, SeedCatalogueDetails, LabelPictureFrontId, LabelPictureBackId, LabelPictureOtherId, WhereFrom) VALUES
('Basil-1', 'Sweet Basil', 'Ocimum basilicum', '0.5m', '0.3m', 'Herb', 'Annual herb with fragrant leaves', 'Full sun',
    'Pinch out flowers', '', 'Spring', '', '', '', '', 'Seed'),
('Rose-1', 'Iceberg Rose', 'Rosa Iceberg', '1.5m', '1m', 'Shrub', 'White flowering rose', 'Full sun',
    'Prune in winter', '', 'Winter', '', '', '', '', 'Nursery'),
('Tomato-1', 'Cherry Tomato', 'Solanum lycopersicum', '1.8m', '0.6m', 'Vegetable', 'Small sweet tomatoes', 'Full sun',
    'Stake and water often', '', 'Spring', '', '', '', '', 'Seed'),
('Lavender-1', 'English Lavender', 'Lavandula angustifolia', '0.6m', '0.6m', 'Shrub', 'Scented purple flowers',
    'Full sun', 'Trim after flowering', '', 'Autumn', '', '', '', '', 'Nursery');

INSERT INTO Beds (PropertyId, BedId, Description, Type, SoilType, Location, Size, Shape, Watering, DefaultPictureNo) VALUES
(1, 'Front-1', 'Bed along the front path', 'Mixed', 'Loam', 'Front-garden', '4x1m', 'Rectangle', 'Drip', '');
