-- The feed items that FeedControl reads. Several rows may share a ContentID.
CREATE TABLE IF NOT EXISTS feedcontent (
    ContentID INT NULL,
    SectionID INT NULL,
    CatgoryID INT NULL,
    Title VARCHAR(255) NULL,
    Description VARCHAR(1000) NULL,
    Detail TEXT NULL,
    Created DATETIME NULL,
    Modified DATETIME NULL,
    StartPublished DATETIME NULL,
    FinishPublished DATETIME NULL,
    InsertStaffID INT NULL,
    UpdateStaffID INT NULL
);
