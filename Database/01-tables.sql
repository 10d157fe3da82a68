-- Tables of TalvaroLocalDb, with the columns that the code reads and writes.

-- Users and their roles and cost centres (SecurityDataLayer.GetValidUser).
CREATE TABLE UserRole (
  UserRoleId INT AUTO_INCREMENT PRIMARY KEY,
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
  State_Id INT NULL,
  Status VARCHAR(50) NULL,
  CC_status VARCHAR(20) NULL,
  CC_Name VARCHAR(200) NOT NULL
);

CREATE TABLE UserCostCenters (
  UserId INT NOT NULL,
  CCCode VARCHAR(50) NOT NULL
);

CREATE TABLE Firm (
  IsFirmExist BOOLEAN NOT NULL DEFAULT 0
);
