-- Tables of TalvaroLocalDb, with the columns that the code reads and writes.

-- Users and their roles and cost centres (SecurityDataLayer.GetValidUser).
CREATE TABLE UserRole (
  UserRoleId INT AUTO_INCREMENT PRIMARY KEY,
  Status VARCHAR(50) NOT NULL DEFAULT 'Approved',
  ApplicableForCC VARCHAR(10) NOT NULL DEFAULT 'No',
  Role_CCTypes VARCHAR(500) NULL,
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UserRoleCode VARCHAR(100) NOT NULL
);

CREATE TABLE Users (
  UserID INT AUTO_INCREMENT PRIMARY KEY,
  UserRoleId INT NULL,
  WorkFlowLevelId INT NULL,
  Note VARCHAR(1000) NULL,
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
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
  CC_Id INT NOT NULL AUTO_INCREMENT UNIQUE,
  CC_Type VARCHAR(50) NULL,
  CC_TypeId INT NULL,
  CC_SubType VARCHAR(50) NULL,
  State_Id INT NULL,
  CC_Inchargename VARCHAR(200) NULL,
  CC_Incharge_Phno VARCHAR(50) NULL,
  CC_Phoneno VARCHAR(50) NULL,
  Address VARCHAR(500) NULL,
  Day_Limit DECIMAL(18,2) NULL,
  Voucher_Limit DECIMAL(18,2) NULL,
  Final_Offerdate DATETIME NULL,
  Final_Offerno VARCHAR(100) NULL,
  Ref_No VARCHAR(100) NULL,
  Ref_Date DATETIME NULL,
  CC_Status VARCHAR(20) NOT NULL DEFAULT 'Open',
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NULL,
  Region VARCHAR(100) NULL,
  IXDEVELTypeId INT NULL,
  IsStoreApplicable VARCHAR(10) NULL,
  StoreType VARCHAR(50) NULL,
  ClientInchargeName VARCHAR(200) NULL,
  ClientInchargePhno VARCHAR(50) NULL,
  ClientInchargeMailid VARCHAR(200) NULL,
  Createdby VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  CC_Name VARCHAR(200) NOT NULL
);

CREATE TABLE UserCostCenters (
  UserId INT NOT NULL,
  Roleid INT NULL,
  CCCode VARCHAR(50) NOT NULL
);

CREATE TABLE Firm (
  IsFirmExist BOOLEAN NOT NULL DEFAULT 0,
  FirmID INT AUTO_INCREMENT PRIMARY KEY,
  FirmName VARCHAR(200) NULL,
  FirmDescription VARCHAR(1000) NULL,
  FirmLogo TINYINT UNSIGNED NULL,
  IsRegionExist BOOLEAN NOT NULL DEFAULT 0,
  NatureOfBusiness VARCHAR(500) NULL,
  AccCapitalNoofShares INT NULL,
  AccCapitalEachSharePrice DECIMAL(18,2) NULL,
  AccCapitalAmount DECIMAL(18,2) NULL,
  IssuedCapitalNoofShares INT NULL,
  IssuedCapitalEachSharePrice DECIMAL(18,2) NULL,
  IssuedCapitalAmount DECIMAL(18,2) NULL,
  PaidCapitalNoofShares INT NULL,
  PaidCapitalEachSharePrice DECIMAL(18,2) NULL,
  PaidCapitalAmount DECIMAL(18,2) NULL,
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
