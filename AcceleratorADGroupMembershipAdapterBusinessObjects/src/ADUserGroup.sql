-- The ADUserGroup table of ADUserGroupDataContext, in MariaDB's form.
-- The mapping names the table dbo.ADUserGroup, so the database is called dbo.
-- Int IDENTITY -> INT AUTO_INCREMENT, NVarChar -> utf8mb4 text, Bit -> BOOLEAN,
-- DateTime -> DATETIME(6), so a value read back compares equal in the update's WHERE.
CREATE DATABASE IF NOT EXISTS dbo CHARACTER SET utf8mb4;

CREATE TABLE IF NOT EXISTS dbo.ADUserGroup
(
    ADUserGroupId INT NOT NULL AUTO_INCREMENT,
    RequestId INT NOT NULL,
    ADGroupName LONGTEXT NOT NULL,
    RequestedForId VARCHAR(60) NOT NULL,
    StartDate DATETIME(6) NOT NULL,
    ExpiryDate DATETIME(6) NULL,
    ProcessedStart BOOLEAN NOT NULL,
    ProcessedExpiry BOOLEAN NOT NULL,
    PRIMARY KEY (ADUserGroupId)
) CHARACTER SET utf8mb4;
