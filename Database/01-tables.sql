-- Tables of TalvaroLocalDb, with the columns that the code reads and writes.

-- Users and their roles and cost centres (SecurityDataLayer.GetValidUser).
CREATE TABLE UserRole (
  UserRoleId INT AUTO_INCREMENT PRIMARY KEY,
  ApplicableForCC VARCHAR(10) NULL,
  UserRoleCode VARCHAR(100) NOT NULL
);

CREATE TABLE Users (
  UserID INT AUTO_INCREMENT PRIMARY KEY,
  UserName VARCHAR(100) NOT NULL UNIQUE,
  [Password] VARCHAR(200) NOT NULL,
  Status VARCHAR(50) NULL,
  isFirstTimeLogin BOOLEAN NOT NULL DEFAULT 1
);

CREATE TABLE UserAccess (
  UserId INT NOT NULL,
  UserRoleId INT NOT NULL,
  PRIMARY KEY (UserId, UserRoleId)
);

CREATE TABLE Cost_Center (
  CC_Code VARCHAR(50) PRIMARY KEY,
  CC_Type VARCHAR(50) NULL,
  CC_SubType VARCHAR(50) NULL,
  Status VARCHAR(50) NULL,
  CC_Status VARCHAR(20) NULL,
  CC_Name VARCHAR(200) NOT NULL
);

CREATE TABLE UserCostCenters (
  UserId INT NOT NULL,
  RoleId INT NULL,
  CCCode VARCHAR(50) NOT NULL
);

CREATE TABLE Firm (
  IsFirmExist BOOLEAN NOT NULL DEFAULT 0
);
