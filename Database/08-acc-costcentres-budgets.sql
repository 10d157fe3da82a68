-- Cost centres, DCAs (account heads), sub-DCAs, their budgets and amendments, cost-centre
-- balances, depreciation and overhead values, day limits and closing notifications (Accounts).

-- Master operations of these records (their WorkFlowLevelId).
INSERT IGNORE INTO MasterOperation (MasterOperationID, MasterOperationCode, MasterOperationDescription) VALUES
  (1101, 'CostCenter', 'Cost centre'),
  (1102, 'CCBudget', 'Cost centre budget'),
  (1103, 'CCBudgetAmendment', 'Cost centre budget amendment'),
  (1104, 'DCA', 'Account head (DCA)'),
  (1105, 'SubDCA', 'Sub account head (sub-DCA)'),
  (1106, 'DCABudget', 'DCA budget'),
  (1107, 'DCABudgetAmendment', 'DCA budget amendment');

CREATE TABLE CostCenterType (
  CostCenterTypeID INT AUTO_INCREMENT PRIMARY KEY,
  CostCenterTypeName VARCHAR(100) NOT NULL,
  CCTypeDescription VARCHAR(200) NULL,
  IsBudgetReport BOOLEAN NOT NULL DEFAULT 1
);
INSERT INTO CostCenterType (CostCenterTypeID, CostCenterTypeName, CCTypeDescription) VALUES
  (1, 'Performing', 'Performing'), (2, 'Non-Performing', 'Non-Performing'), (3, 'Capital', 'Capital');

CREATE TABLE CostCenterSubType (
  SubType INT AUTO_INCREMENT PRIMARY KEY,
  SubTypeDesc VARCHAR(100) NOT NULL
);
INSERT INTO CostCenterSubType (SubType, SubTypeDesc) VALUES (1, 'Service'), (2, 'Trading'), (3, 'Manufacturing');

CREATE TABLE IXDEVELOfficeType (
  IXDEVELTypeId INT AUTO_INCREMENT PRIMARY KEY,
  IXDEVELType VARCHAR(100) NOT NULL
);
INSERT INTO IXDEVELOfficeType (IXDEVELTypeId, IXDEVELType) VALUES (1, 'Head Office'), (2, 'Branch Office');

CREATE TABLE CCStoreType (
  Value VARCHAR(50) PRIMARY KEY,
  TypeName VARCHAR(100) NOT NULL
);
INSERT INTO CCStoreType (Value, TypeName) VALUES ('Main', 'Main Store'), ('Site', 'Site Store');

-- The cash a cost centre holds.
CREATE TABLE CostCenterBalance (
  CC_Code VARCHAR(50) PRIMARY KEY,
  OpenningBalance DECIMAL(18,2) NOT NULL DEFAULT 0
);

CREATE TABLE DCAType (
  DCATypeID INT AUTO_INCREMENT PRIMARY KEY,
  DCATypeName VARCHAR(100) NOT NULL
);
INSERT INTO DCAType (DCATypeID, DCATypeName) VALUES (1, 'General'), (2, 'Tax');

CREATE TABLE DCA (
  DCAID INT AUTO_INCREMENT PRIMARY KEY,
  DCACode VARCHAR(50) NOT NULL UNIQUE,
  DCAName VARCHAR(200) NOT NULL,
  DCATypeID INT NOT NULL,
  TypeOfTaxID INT NULL,
  NatureOfTaxID INT NULL,
  ITCodeID INT NOT NULL DEFAULT 0,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  DCAStatus VARCHAR(20) NOT NULL DEFAULT 'Open',
  WorkFlowLevelId INT NULL,
  Createdby VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- The cost-centre types a DCA serves; Status follows the DCA's.
CREATE TABLE DCACostCenter (
  DCAID INT NOT NULL,
  CCTypeID INT NOT NULL,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  PRIMARY KEY (DCAID, CCTypeID)
);

CREATE TABLE SubDCA (
  SubDCAID INT AUTO_INCREMENT PRIMARY KEY,
  DCAID INT NOT NULL,
  SubDCACode VARCHAR(50) NOT NULL UNIQUE,
  SubDCAName VARCHAR(200) NOT NULL,
  ITCodeID INT NOT NULL DEFAULT 0,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  SubDcaStatus VARCHAR(20) NOT NULL DEFAULT 'Open',
  WorkFlowLevelId INT NULL,
  Createdby VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE CCBudget (
  CCBudgetId INT AUTO_INCREMENT PRIMARY KEY,
  CCCode VARCHAR(50) NOT NULL,
  FYyear VARCHAR(20) NULL,
  BudgetValue DECIMAL(18,2) NOT NULL DEFAULT 0,
  BalanceBudget DECIMAL(18,2) NOT NULL DEFAULT 0,
  Remarks VARCHAR(500) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NULL,
  BudgetCreationDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  CreatedBy VARCHAR(100) NULL,
  CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedBy VARCHAR(100) NULL,
  ModifiedDate DATETIME NULL
);

CREATE TABLE CCBudgetAmendment (
  CCBudgetAmendmentid INT AUTO_INCREMENT PRIMARY KEY,
  CCBudgetId INT NOT NULL,
  CCCode VARCHAR(50) NOT NULL,
  AmendedValue DECIMAL(18,2) NOT NULL DEFAULT 0,
  AmendmentType VARCHAR(50) NOT NULL,
  AmendmentDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  FYYear VARCHAR(20) NULL,
  OldBudget DECIMAL(18,2) NULL,
  OldBudgetBalance DECIMAL(18,2) NULL,
  NewBudget DECIMAL(18,2) NULL,
  NewBudgetBalance DECIMAL(18,2) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NULL,
  CreatedBy VARCHAR(100) NULL,
  CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedBy VARCHAR(100) NULL,
  ModifiedDate DATETIME NULL
);

CREATE TABLE DCABudget (
  DCABudgetId INT AUTO_INCREMENT PRIMARY KEY,
  CCCode VARCHAR(50) NOT NULL,
  DCACode VARCHAR(50) NOT NULL,
  FYyear VARCHAR(20) NULL,
  DCABudgetValue DECIMAL(18,2) NOT NULL DEFAULT 0,
  DCABudgetBalance DECIMAL(18,2) NOT NULL DEFAULT 0,
  Remarks VARCHAR(500) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NULL,
  DCABudgetCreationdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  CreatedBy VARCHAR(100) NULL,
  CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedBy VARCHAR(100) NULL,
  ModifiedDate DATETIME NULL
);

-- DCA budget amendments: Status 'Temp' while the user gathers them, then '0' and up the workflow.
CREATE TABLE DCABudgetAmendment (
  DCABudgetAmendmentId INT AUTO_INCREMENT PRIMARY KEY,
  CCCode VARCHAR(50) NOT NULL,
  DCACode VARCHAR(50) NOT NULL,
  DCABudgetId INT NULL,
  CCBudgetId INT NULL,
  AmendedValue DECIMAL(18,2) NOT NULL DEFAULT 0,
  AmendmentType VARCHAR(50) NOT NULL,
  AmendmentDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  FYyear VARCHAR(20) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NULL,
  CreatedBy VARCHAR(100) NULL,
  CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedBy VARCHAR(100) NULL,
  ModifiedDate DATETIME NULL
);

-- Overhead (InterestRate: percent), depreciation and accrued values of cost centres.
CREATE TABLE CCAccruedValues (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  CCCode VARCHAR(50) NOT NULL,
  ReportType VARCHAR(50) NOT NULL,
  InterestRate DECIMAL(18,2) NULL,
  Value DECIMAL(18,2) NULL,
  WEFDate VARCHAR(30) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT 'Approved',
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Company depreciation percentages of sub-DCAs by financial year.
CREATE TABLE ITDepreciation (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  FYear VARCHAR(20) NOT NULL,
  Type VARCHAR(50) NOT NULL,
  SubDCACode VARCHAR(50) NOT NULL,
  Percentage DECIMAL(18,2) NOT NULL DEFAULT 0,
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- The asset depreciation percentage in force (the last row).
CREATE TABLE AssetDepreciationRate (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  DepValue DECIMAL(18,2) NOT NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Closing notifications of cost centres, DCAs and sub-DCAs (and of other records).
CREATE TABLE ClosingDetails (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  ClosingFor VARCHAR(50) NOT NULL,
  ClosingType VARCHAR(50) NOT NULL,
  ClosingAsOnDate DATETIME NULL,
  Remarks VARCHAR(500) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NULL,
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

INSERT INTO ConfigurationType (Configuration_For, ConfigurationName, ConfigurationCategory, [Type]) VALUES
  ('CostCenter', 'DayLimit', 'Limit', 'Amount'),
  ('Depreciation', 'Asset', 'Depreciation', 'Percentage');

-- The states of the country, which no route creates.
CREATE TABLE CountryStates (
  StateId INT AUTO_INCREMENT PRIMARY KEY,
  StateName VARCHAR(100) NOT NULL
);
INSERT INTO CountryStates (StateId, StateName) VALUES
  (1, 'Karnataka'), (2, 'Tamil Nadu'), (3, 'Telangana'), (4, 'Andhra Pradesh'), (5, 'Maharashtra');

DELIMITER //
-- +1 for an addition, -1 for a deduction (AmendmentType 'Addition' / 'Deduction').
CREATE FUNCTION AmendSign(p_Type VARCHAR(50)) RETURNS INT DETERMINISTIC
RETURN IF(p_Type LIKE 'Ded%' OR p_Type LIKE 'Sub%' OR p_Type LIKE 'Less%' OR p_Type LIKE 'Minus%' OR p_Type LIKE 'Red%', -1, 1) //

-- ---------------------------------------------------------------- Cost centres
-- SaveNewCostCenter (Ccid 0: a new cost centre, Status '0') and UpdateCostCenter (Ccid: its edit).
CREATE PROCEDURE SpInsertUpdateCostCenter(IN Ccid INT, IN costcentercode VARCHAR(50), IN costcentername VARCHAR(200),
  IN finalofferdate DATETIME, IN costinchargename VARCHAR(200), IN costinchargephoneno VARCHAR(50), IN costaddress VARCHAR(500),
  IN costphoneno VARCHAR(50), IN day DECIMAL(18,2), IN ccType VARCHAR(50), IN status VARCHAR(20), IN epplfinalofferno VARCHAR(100),
  IN referenceno VARCHAR(100), IN referencedate DATETIME, IN subtype VARCHAR(50), IN CCServiceType VARCHAR(50), IN State INT,
  IN Createdby VARCHAR(100), IN RoleId INT, IN UId INT, IN Action VARCHAR(50), IN `Group` VARCHAR(100), IN IXDEVELBranch VARCHAR(100), IN StoreType VARCHAR(50),
  IN StoreApplicable VARCHAR(10), IN clientinchargename VARCHAR(200), IN clientinchargephoneno VARCHAR(50),
  IN clientinchargemailid VARCHAR(200), OUT AddCCStatus VARCHAR(100))
BEGIN
  DECLARE typeId INT;
  DECLARE typeName VARCHAR(100);
  DECLARE officeId INT DEFAULT (SELECT o.IXDEVELTypeId FROM IXDEVELOfficeType o
    WHERE o.IXDEVELType = IXDEVELBranch OR CAST(o.IXDEVELTypeId AS CHAR) = IXDEVELBranch LIMIT 1);
  SELECT t.CostCenterTypeID, t.CostCenterTypeName INTO typeId, typeName FROM CostCenterType t
   WHERE t.CostCenterTypeName = ccType OR CAST(t.CostCenterTypeID AS CHAR) = ccType LIMIT 1;
  IF IFNULL(Ccid, 0) = 0 THEN
    IF EXISTS (SELECT 1 FROM Cost_Center c WHERE c.CC_Code = costcentercode) THEN
      SET AddCCStatus = 'Exists';
    ELSE
      INSERT INTO Cost_Center (CC_Code, CC_Name, CC_Type, CC_TypeId, CC_SubType, State_Id, CC_Inchargename, CC_Incharge_Phno,
        CC_Phoneno, Address, Day_Limit, Final_Offerdate, Final_Offerno, Ref_No, Ref_Date, CC_Status, Status, WorkFlowLevelId,
        Region, IXDEVELTypeId, IsStoreApplicable, StoreType, ClientInchargeName, ClientInchargePhno, ClientInchargeMailid, Createdby)
      VALUES (costcentercode, costcentername, IFNULL(typeName, ccType), typeId, subtype, State, costinchargename,
        costinchargephoneno, costphoneno, costaddress, day, finalofferdate, epplfinalofferno, referenceno, referencedate,
        IFNULL(status, 'Open'), '0', 1101, `Group`, officeId, StoreApplicable, StoreType, clientinchargename, clientinchargephoneno,
        clientinchargemailid, Createdby);
      INSERT IGNORE INTO CostCenterBalance (CC_Code) VALUES (costcentercode);
      SET AddCCStatus = 'Submitted';
    END IF;
  ELSEIF EXISTS (SELECT 1 FROM Cost_Center c WHERE c.CC_Code = costcentercode AND c.CC_Id <> Ccid) THEN
    SET AddCCStatus = 'Exists';
  ELSE
    UPDATE Cost_Center c SET c.CC_Code = costcentercode, c.CC_Name = costcentername, c.CC_Type = IFNULL(typeName, c.CC_Type),
      c.CC_TypeId = IFNULL(typeId, c.CC_TypeId), c.CC_SubType = subtype, c.State_Id = State, c.CC_Inchargename = costinchargename,
      c.CC_Incharge_Phno = costinchargephoneno, c.CC_Phoneno = costphoneno, c.Address = costaddress, c.Day_Limit = day,
      c.Final_Offerdate = finalofferdate, c.Final_Offerno = epplfinalofferno, c.Ref_No = referenceno, c.Ref_Date = referencedate,
      c.Region = `Group`, c.IXDEVELTypeId = IFNULL(officeId, c.IXDEVELTypeId), c.IsStoreApplicable = StoreApplicable, c.StoreType = StoreType, c.ClientInchargeName = clientinchargename,
      c.ClientInchargePhno = clientinchargephoneno, c.ClientInchargeMailid = clientinchargemailid
    WHERE c.CC_Id = Ccid AND c.Status <> 'Rejected';
    SET AddCCStatus = IF(ROW_COUNT() > 0, 'Updated', 'Not Updated');
  END IF;
END //

CREATE PROCEDURE spGetCheckCCCodeExist(IN code VARCHAR(50))
SELECT c.CC_Id, c.CC_Code, c.CC_Name, c.CC_Type, c.CC_SubType, c.Status FROM Cost_Center c WHERE c.CC_Code = code //

-- Verify or approve (or reject) a cost centre at the role's level of approval.
CREATE PROCEDURE spApproveCostCenter(IN Ccid INT, IN Costcentercode VARCHAR(50), IN Action VARCHAR(50), IN Createdby VARCHAR(100),
  IN Roleid INT, IN Note VARCHAR(500), IN Ccstatus VARCHAR(20), IN clientinchargename VARCHAR(200),
  IN clientinchargephoneno VARCHAR(50), IN clientinchargemailid VARCHAR(200), OUT ApproveCCStatus VARCHAR(100))
BEGIN
  UPDATE Cost_Center c SET c.Status = WorkFlowNextStatus(c.WorkFlowLevelId, Roleid, Action),
    c.CC_Status = IFNULL(NULLIF(Ccstatus, ''), c.CC_Status),
    c.ClientInchargeName = IFNULL(clientinchargename, c.ClientInchargeName),
    c.ClientInchargePhno = IFNULL(clientinchargephoneno, c.ClientInchargePhno),
    c.ClientInchargeMailid = IFNULL(clientinchargemailid, c.ClientInchargeMailid)
  WHERE (c.CC_Id = Ccid OR c.CC_Code = Costcentercode)
    AND c.Status = CAST(WorkFlowRoleLevel(c.WorkFlowLevelId, Roleid) - 1 AS CHAR);
  SET ApproveCCStatus = IF(ROW_COUNT() > 0, CONCAT('Submitted+', Costcentercode), 'Not Submitted');
END //

-- Open <-> Inactive.
CREATE PROCEDURE spUpdateCostCenterStatus(IN Ccid INT, OUT UpdateccStatus VARCHAR(100))
BEGIN
  UPDATE Cost_Center c SET c.CC_Status = IF(c.CC_Status = 'Open', 'Inactive', 'Open') WHERE c.CC_Id = Ccid AND c.CC_Status <> 'Closed';
  SET UpdateccStatus = IF(ROW_COUNT() > 0, (SELECT c.CC_Status FROM Cost_Center c WHERE c.CC_Id = Ccid), 'Not Updated');
END //

CREATE PROCEDURE spcloseCostCenter(IN Ccid VARCHAR(20), IN Cccode VARCHAR(50), IN CCType VARCHAR(50), IN Roleid INT,
  IN Createdby VARCHAR(100), OUT CCCloseSucess VARCHAR(100))
BEGIN
  UPDATE Cost_Center c SET c.CC_Status = 'Closed' WHERE c.CC_Code = Cccode AND c.Status = 'Approved' AND c.CC_Status <> 'Closed';
  SET CCCloseSucess = IF(ROW_COUNT() > 0, 'Closed', 'Not Closed');
END //

CREATE PROCEDURE spGetCostCenters(IN ccType VARCHAR(50), IN subType VARCHAR(50))
SELECT c.CC_Id, c.CC_Code, CONCAT(c.CC_Code, ' , ', c.CC_Name) AS CC_Name FROM Cost_Center c
WHERE c.Status = 'Approved' AND c.CC_Status = 'Open'
  AND (IFNULL(ccType, '') IN ('', '0') OR c.CC_Type = ccType OR CAST(c.CC_TypeId AS CHAR) = ccType)
  AND (IFNULL(subType, '') IN ('', '0') OR c.CC_SubType = subType)
ORDER BY c.CC_Id //

CREATE PROCEDURE spGetCostCentersbyType(IN CCType VARCHAR(50), IN SubType VARCHAR(50))
CALL spGetCostCentersbyTypebyrole(CCType, SubType, NULL, 1) //

CREATE PROCEDURE spGetCostCentersbyTypebyrole(IN CCType VARCHAR(50), IN SubType VARCHAR(50), IN UID INT, IN RID INT)
SELECT c.CC_Id, c.CC_Code, CONCAT(c.CC_Code, ' , ', c.CC_Name) AS CC_Name FROM Cost_Center c
WHERE c.Status = 'Approved'
  AND (IFNULL(CCType, '') IN ('', '0') OR c.CC_Type = CCType OR CAST(c.CC_TypeId AS CHAR) = CCType)
  AND (IFNULL(SubType, '') IN ('', '0') OR c.CC_SubType = SubType)
  AND (RID = 1 OR c.CC_Code IN (SELECT u.CCCode FROM UserCostCenters u WHERE u.UserId = UID))
ORDER BY c.CC_Id //

CREATE PROCEDURE spGetAllCostCenters()
CALL spGetCostCentersbyTypebyrole(NULL, NULL, NULL, 1) //

CREATE PROCEDURE spGetAllCostCentersclient()
SELECT c.CC_Id, c.CC_Code, CONCAT(c.CC_Code, ' , ', c.CC_Name) AS CC_Name FROM Cost_Center c
WHERE c.Status = 'Approved' AND c.CC_Type = 'Performing' AND c.CC_Status = 'Open' ORDER BY c.CC_Id //

CREATE PROCEDURE spGetCostCenterbySubType(IN SubType VARCHAR(50))
SELECT c.CC_Id, c.CC_Code, CONCAT(c.CC_Code, ' , ', c.CC_Name) AS CC_Name FROM Cost_Center c
WHERE c.Status = 'Approved' AND c.CC_SubType = SubType ORDER BY c.CC_Id //

CREATE PROCEDURE spGetTransferCostCenter(IN CCode VARCHAR(50))
SELECT CAST(c.CC_Id AS CHAR) AS CC_Id, c.CC_Code FROM Cost_Center c
WHERE c.Status = 'Approved' AND c.CC_Status = 'Open' AND c.CC_Code <> IFNULL(CCode, '') ORDER BY c.CC_Id //

CREATE PROCEDURE spGetAccntCCCode(IN UID INT, IN RID INT)
SELECT CAST(c.CC_Id AS CHAR) AS CC_Id, c.CC_Code FROM Cost_Center c
WHERE c.Status = 'Approved' AND (RID = 1 OR c.CC_Code IN (SELECT u.CCCode FROM UserCostCenters u WHERE u.UserId = UID))
ORDER BY c.CC_Id //

CREATE PROCEDURE spGetCostCenterDetails()
SELECT c.CC_Id, c.CC_Code AS CCCode, c.CC_Name AS CCName, c.CC_Type AS CCType, c.CC_SubType AS SubType, s.StateName AS State,
  c.CC_Inchargename AS CCInchargeName, c.CC_Incharge_Phno AS InchargePhNo, c.CC_Phoneno AS PhoneNo, c.Address AS SiteAddress,
  c.Day_Limit AS DayLimit, c.Voucher_Limit AS VoucherLimit, c.Status AS status, c.CC_Status, c.CC_Status AS CCStatus,
  c.WorkFlowLevelId AS MOID, c.Region AS `Group`
FROM Cost_Center c LEFT JOIN CountryStates s ON s.StateId = c.State_Id
WHERE c.Status <> 'Rejected' ORDER BY c.CC_Id //

CREATE PROCEDURE spGetCCDetailsForGridbyId(IN CCid INT)
SELECT c.CC_Id, c.CC_Code AS CCCode, c.CC_Name AS CCName, c.CC_Type AS CCType, c.CC_SubType AS SubType, c.State_Id AS StateID,
  s.StateName AS State, c.CC_Inchargename AS CCInchargeName, c.CC_Incharge_Phno AS InchargePhNo, c.CC_Phoneno AS PhoneNo,
  c.Address AS SiteAddress, c.Day_Limit AS DayLimit, c.Voucher_Limit AS VoucherLimit, c.Final_Offerdate AS FinalOfferDate,
  REPLACE(DATE_FORMAT(c.Final_Offerdate, '%d %b %Y'), ' ', '-') AS FinalOffDate, c.Final_Offerno AS EPPLFinalOfferNo,
  c.Ref_No AS ClientAcceptanceReferenceNo, c.Ref_Date AS ClientAcceptanceDate, c.Status AS status, c.CC_Status,
  c.WorkFlowLevelId AS MOID, c.Region AS `Group`, o.IXDEVELType AS IXDEVELOfficeType, c.IsStoreApplicable, c.StoreType,
  c.ClientInchargeName, c.ClientInchargePhno AS ClientInchargePhNo, c.ClientInchargeMailid AS ClientInchargemailid
FROM Cost_Center c LEFT JOIN CountryStates s ON s.StateId = c.State_Id LEFT JOIN IXDEVELOfficeType o ON o.IXDEVELTypeId = c.IXDEVELTypeId
WHERE c.CC_Id = CCid //

CREATE PROCEDURE spGetCCExtraDetailsbyId(IN CCid INT, IN cctype VARCHAR(50))
SELECT c.CC_Id, c.CC_Code AS CCCode, c.CC_Name AS CCName, c.CC_Type AS CCType, c.CC_SubType AS SubType,
  c.Final_Offerno AS EPPLFinalOfferNo, c.Final_Offerdate AS FinalOfferDate, c.Ref_No AS ClientAcceptanceReferenceNo,
  c.Ref_Date AS ClientAcceptanceDate, c.Region AS `Group`, o.IXDEVELType AS IXDEVELOfficeType, c.IsStoreApplicable, c.StoreType,
  c.ClientInchargeName, c.ClientInchargePhno AS ClientInchargePhNo, c.ClientInchargeMailid AS ClientInchargemailid
FROM Cost_Center c LEFT JOIN IXDEVELOfficeType o ON o.IXDEVELTypeId = c.IXDEVELTypeId
WHERE c.CC_Id = CCid AND (IFNULL(cctype, '') = '' OR c.CC_Type = cctype OR CAST(c.CC_TypeId AS CHAR) = cctype) //

CREATE PROCEDURE spGetCCDetailsbyCcCode(IN CcCode VARCHAR(50))
SELECT c.CC_Code, c.CC_Name, c.CC_Type, c.CC_SubType, c.Final_Offerno, REPLACE(DATE_FORMAT(c.Final_Offerdate, '%d %b %Y'), ' ', '-') AS Final_Offerdate,
  c.Ref_No, c.Ref_Date, c.CC_Phoneno, c.CC_Inchargename, c.Address, c.CC_Incharge_Phno
FROM Cost_Center c WHERE c.CC_Code = CcCode //

-- A cost centre's type and the budget assigned to it.
CREATE PROCEDURE spGetCCDetailsbyID(IN CCid INT)
SELECT IFNULL(c.CC_TypeId, 0) AS CostCenterTypeID, c.CC_Type AS CostCenterTypeName,
  IFNULL((SELECT SUM(b.BudgetValue) FROM CCBudget b WHERE b.CCCode = c.CC_Code AND b.Status = 'Approved'), 0) AS AssignedBudget
FROM Cost_Center c WHERE c.CC_Id = CCid //

CREATE PROCEDURE spGetCostCenterTypes()
SELECT t.CostCenterTypeID AS CCTypeID, t.CCTypeDescription, t.CostCenterTypeName FROM CostCenterType t ORDER BY t.CostCenterTypeID //

CREATE PROCEDURE spGetCostCenterTypesNew()
SELECT t.CostCenterTypeID AS CCTypeID, t.CCTypeDescription, t.CostCenterTypeName FROM CostCenterType t
WHERE t.CostCenterTypeName <> 'Capital' ORDER BY t.CostCenterTypeID //

CREATE PROCEDURE spGetCostCenterTypesgeneral()
CALL spGetCostCenterTypes() //

CREATE PROCEDURE spGetCostCenterBudgetReportTypes(IN Roleid INT)
SELECT t.CostCenterTypeID AS CCTypeID, t.CCTypeDescription, t.CostCenterTypeName FROM CostCenterType t
WHERE t.IsBudgetReport = 1 ORDER BY t.CostCenterTypeID //

CREATE PROCEDURE spGetCostCenterSubTypes()
SELECT s.SubTypeDesc AS CC_SubType FROM CostCenterSubType s ORDER BY s.SubType //

CREATE PROCEDURE spGetCCSubTypes()
SELECT s.SubType, s.SubTypeDesc FROM CostCenterSubType s ORDER BY s.SubType //

CREATE PROCEDURE spGetCCStoreTypes()
SELECT s.Value, s.TypeName FROM CCStoreType s ORDER BY s.TypeName //

CREATE PROCEDURE spGetNPCostCenterOfficeType()
SELECT o.IXDEVELTypeId AS IXDEVELTypeID, o.IXDEVELType AS CCTypeName FROM IXDEVELOfficeType o ORDER BY o.IXDEVELTypeId //

CREATE PROCEDURE spGetPaymentTypes()
SELECT p.PaymentTypeID, p.PaymentTypeName AS PaymentTypeDescription FROM PaymentType p ORDER BY p.PaymentTypeID //

-- Users who may manage a performing cost centre.
CREATE PROCEDURE spGetAllProjectMgrs()
SELECT u.UserID AS Userid, IFNULL(NULLIF(TRIM(CONCAT(IFNULL(e.LastName, ''), ' ', IFNULL(e.FirstName, ''), ' ', IFNULL(e.MiddleName, ''))), ''), u.UserName) AS Username
FROM Users u LEFT JOIN EmpolyeeInfo e ON e.UserName = u.UserName
WHERE u.Status = 'Approved' ORDER BY u.UserID //

-- The cash of a cost centre.
CREATE PROCEDURE spGetCCAmount(IN SelfCC VARCHAR(50), IN BankTranId INT)
SELECT IFNULL(b.OpenningBalance, 0) AS CCAmount FROM CostCenterBalance b WHERE b.CC_Code = SelfCC //

-- ---------------------------------------------------------------- Day limits
CREATE PROCEDURE spSaveCCDayLimitDetails(IN CCCode VARCHAR(50), IN CCAmount VARCHAR(50), OUT AddCCDLStatus VARCHAR(200))
BEGIN
  UPDATE Cost_Center c SET c.Day_Limit = CAST(CCAmount AS DECIMAL(18,2)) WHERE c.CC_Code = CCCode;
  SET AddCCDLStatus = IF(ROW_COUNT() > 0, 'Successfull', 'Not Saved');
END //

CREATE PROCEDURE spGetCCCodeDayLimitAmount(IN CCCode VARCHAR(50))
SELECT c.CC_Code AS CostCenter, CAST(IFNULL(c.Day_Limit, 0) AS CHAR) AS DayLimit, c.CC_Code AS code, c.CC_Name AS name,
  CAST(IFNULL(c.Day_Limit, 0) AS CHAR) AS value
FROM Cost_Center c WHERE c.CC_Code = CCCode //

CREATE PROCEDURE spGetAllCCConfigDetailsGrid()
SELECT CONCAT(c.CC_Code, ' , ', c.CC_Name) AS CostCenter, CAST(c.Day_Limit AS CHAR) AS DayLimit, c.CC_Code AS code,
  c.CC_Name AS name, CAST(c.Day_Limit AS CHAR) AS value
FROM Cost_Center c WHERE c.Status = 'Approved' AND c.Day_Limit IS NOT NULL ORDER BY c.CC_Id //

CREATE PROCEDURE spGetDayLimitCostCenters()
SELECT c.CC_Code AS Codevalue, CONCAT(c.CC_Code, ' , ', c.CC_Name) AS CodeText FROM Cost_Center c
WHERE c.Status = 'Approved' AND c.CC_Status = 'Open' ORDER BY c.CC_Id //

CREATE PROCEDURE spGetAllConfigDetailsGrid(IN code VARCHAR(100))
SELECT t.Configuration_For AS Configurationfor, t.Configuration_For AS configfor, t.ConfigurationCategory AS Configcategories,
  t.ConfigurationName AS CodeValue, t.[Type] AS Code, t.[Type] AS ConfigValue
FROM ConfigurationType t WHERE IFNULL(code, '') = '' OR t.Configuration_For = code ORDER BY t.ConfigurationTypeID //
DELIMITER ;

DELIMITER //
-- ---------------------------------------------------------------- Cost-centre budgets
-- One budget a cost centre and year (one in all for a cost centre whose budget has no year).
CREATE PROCEDURE spAssignCCBudget(IN Cccode VARCHAR(50), IN Amount VARCHAR(50), IN Year VARCHAR(20), IN Remarks VARCHAR(500),
  IN Createdby VARCHAR(100), IN Roleid INT, IN UId INT, OUT AssignCcStatus VARCHAR(100))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM Cost_Center c WHERE c.CC_Code = Cccode AND c.Status = 'Approved') THEN
    SET AssignCcStatus = 'Cost Center Not Approved';
  ELSEIF EXISTS (SELECT 1 FROM CCBudget b WHERE b.CCCode = Cccode AND IFNULL(b.FYyear, '') = IFNULL(Year, '') AND b.Status <> 'Rejected') THEN
    SET AssignCcStatus = 'Exists';
  ELSE
    INSERT INTO CCBudget (CCCode, FYyear, BudgetValue, BalanceBudget, Remarks, Status, WorkFlowLevelId, CreatedBy)
    VALUES (Cccode, NULLIF(Year, ''), CAST(Amount AS DECIMAL(18,2)), CAST(Amount AS DECIMAL(18,2)), Remarks, '0', 1102, Createdby);
    SET AssignCcStatus = 'Submitted';
  END IF;
END //

CREATE PROCEDURE spApproveCCBudget(IN CCCode VARCHAR(50), IN Action VARCHAR(50), IN Notes VARCHAR(500), IN Createdby VARCHAR(100),
  IN Fyear VARCHAR(20), IN Roleid VARCHAR(20), IN UId INT, OUT ApproveccBudgetStatus VARCHAR(100))
BEGIN
  UPDATE CCBudget b SET b.Status = WorkFlowNextStatus(b.WorkFlowLevelId, Roleid, Action), b.ModifiedBy = Createdby, b.ModifiedDate = NOW()
  WHERE b.CCCode = CCCode AND IFNULL(b.FYyear, '') = IFNULL(Fyear, '')
    AND b.Status = CAST(WorkFlowRoleLevel(b.WorkFlowLevelId, Roleid) - 1 AS CHAR);
  SET ApproveccBudgetStatus = IF(ROW_COUNT() > 0, 'Submited', 'Not Submited');
END //

-- A budget not approved yet takes its new value (and goes back to the first level).
CREATE PROCEDURE spUpdateCCBudget(IN CCCode VARCHAR(50), IN BudgetValue DECIMAL(18,2), IN Remarks VARCHAR(500), IN ModifiedBy VARCHAR(100),
  IN Fyear VARCHAR(20), IN Roleid INT, OUT updateCCBudgetStatus VARCHAR(100))
BEGIN
  UPDATE CCBudget b SET b.BudgetValue = BudgetValue, b.BalanceBudget = BudgetValue, b.Remarks = Remarks, b.Status = '0',
    b.ModifiedBy = ModifiedBy, b.ModifiedDate = NOW()
  WHERE b.CCCode = CCCode AND IFNULL(b.FYyear, '') = IFNULL(Fyear, '') AND b.Status NOT IN ('Approved', 'Rejected');
  SET updateCCBudgetStatus = IF(ROW_COUNT() > 0, 'Submited', 'Not Updated');
END //

CREATE PROCEDURE spAmendCCBudget(IN CCCode VARCHAR(50), IN AmendedValue DECIMAL(18,2), IN Amendtype VARCHAR(50), IN BudgetId INT,
  IN BudgetValue DECIMAL(18,2), IN BalanceValue DECIMAL(18,2), IN Createdby VARCHAR(100), IN Roleid INT, IN UId INT, IN Year VARCHAR(20),
  OUT AmendCCSucess VARCHAR(100))
BEGIN
  DECLARE bid INT;
  SELECT b.CCBudgetId INTO bid FROM CCBudget b WHERE b.Status = 'Approved' AND b.CCCode = CCCode
    AND (b.CCBudgetId = BudgetId OR IFNULL(b.FYyear, '') = IFNULL(Year, '')) ORDER BY b.CCBudgetId = BudgetId DESC LIMIT 1;
  IF bid IS NULL THEN
    SET AmendCCSucess = 'No Approved Budget';
  ELSEIF EXISTS (SELECT 1 FROM CCBudgetAmendment a WHERE a.CCBudgetId = bid AND a.Status NOT IN ('Approved', 'Rejected')) THEN
    SET AmendCCSucess = 'Exists';
  ELSEIF AmendSign(Amendtype) < 0 AND AmendedValue > (SELECT b.BalanceBudget FROM CCBudget b WHERE b.CCBudgetId = bid) THEN
    SET AmendCCSucess = 'Insufficient Balance';
  ELSE
    INSERT INTO CCBudgetAmendment (CCBudgetId, CCCode, AmendedValue, AmendmentType, FYYear, OldBudget, OldBudgetBalance, NewBudget,
      NewBudgetBalance, Status, WorkFlowLevelId, CreatedBy)
    SELECT bid, b.CCCode, AmendedValue, Amendtype, b.FYyear, b.BudgetValue, b.BalanceBudget,
      b.BudgetValue + AmendSign(Amendtype) * AmendedValue, b.BalanceBudget + AmendSign(Amendtype) * AmendedValue, '0', 1103, Createdby
    FROM CCBudget b WHERE b.CCBudgetId = bid;
    SET AmendCCSucess = 'Submited';
  END IF;
END //

-- Changes an amendment that waits for approval.
CREATE PROCEDURE spUpdateAmendCC(IN CCCode VARCHAR(50), IN NewamendedValue DECIMAL(18,2), IN Amendtype VARCHAR(50), IN BudgetId INT,
  IN Oldamendvalue DECIMAL(18,2), IN Createdby VARCHAR(100), IN Amendid INT, IN Roleid INT, IN FinYear VARCHAR(20), IN UId INT,
  OUT AmendCCSucess VARCHAR(100))
BEGIN
  UPDATE CCBudgetAmendment a SET a.AmendedValue = NewamendedValue, a.AmendmentType = Amendtype,
    a.NewBudget = a.OldBudget + AmendSign(Amendtype) * NewamendedValue,
    a.NewBudgetBalance = a.OldBudgetBalance + AmendSign(Amendtype) * NewamendedValue,
    a.Status = '0', a.ModifiedBy = Createdby, a.ModifiedDate = NOW()
  WHERE a.CCBudgetAmendmentid = Amendid AND a.Status NOT IN ('Approved', 'Rejected');
  SET AmendCCSucess = IF(ROW_COUNT() > 0, 'Updated', 'Not Updated');
END //

-- Verify or approve an amendment; at approval the budget takes it.
CREATE PROCEDURE spApproveCCBudgetAmend(IN Ccbudgetid VARCHAR(20), IN Ccamendbudgetid INT, IN CCCode VARCHAR(50), IN Note VARCHAR(500),
  IN Createdby VARCHAR(100), IN Verificationtype VARCHAR(50), IN AmendType VARCHAR(50), IN FinYear VARCHAR(20), IN Amount VARCHAR(50),
  IN Roleid INT, IN UId INT, OUT Appramendccresult VARCHAR(100))
BEGIN
  UPDATE CCBudgetAmendment a SET a.Status = WorkFlowNextStatus(a.WorkFlowLevelId, Roleid, Verificationtype), a.ModifiedBy = Createdby,
    a.ModifiedDate = NOW()
  WHERE a.CCBudgetAmendmentid = Ccamendbudgetid AND a.Status = CAST(WorkFlowRoleLevel(a.WorkFlowLevelId, Roleid) - 1 AS CHAR);
  IF ROW_COUNT() > 0 THEN
    UPDATE CCBudget b JOIN CCBudgetAmendment a ON a.CCBudgetId = b.CCBudgetId
    SET b.BudgetValue = b.BudgetValue + AmendSign(a.AmendmentType) * a.AmendedValue,
        b.BalanceBudget = b.BalanceBudget + AmendSign(a.AmendmentType) * a.AmendedValue
    WHERE a.CCBudgetAmendmentid = Ccamendbudgetid AND a.Status = 'Approved';
    SET Appramendccresult = CONCAT('Submitted+', CCCode);
  ELSE
    SET Appramendccresult = 'Not Submitted';
  END IF;
END //

CREATE PROCEDURE spGetCCAmendDetails(IN AmendId INT, IN AmendType VARCHAR(50))
SELECT a.CCBudgetAmendmentid, a.CCCode, c.CC_Name AS CCName, a.AmendedValue, a.AmendmentType, a.AmendmentDate, a.FYYear, a.Status,
  a.CCBudgetId AS BudgetId, a.OldBudget, a.OldBudgetBalance, a.NewBudget, a.NewBudgetBalance, a.AmendedValue AS OldmendedValue,
  a.WorkFlowLevelId AS MOID, c.CC_Type AS CCType, c.CC_SubType AS SubType, a.CreatedBy, a.CreatedDate
FROM CCBudgetAmendment a JOIN Cost_Center c ON c.CC_Code = a.CCCode WHERE a.CCBudgetAmendmentid = AmendId //

-- Approved cost centres with no budget of their own yet (to assign one).
CREATE PROCEDURE spGetBudgetCostCenters()
SELECT c.CC_Id, c.CC_Code, CONCAT(c.CC_Code, ' , ', c.CC_Name) AS CC_Name, c.CC_Type, c.CC_SubType, c.Status FROM Cost_Center c
WHERE c.Status = 'Approved' AND c.CC_Status = 'Open' ORDER BY c.CC_Id //

CREATE PROCEDURE spGetBudgetAssignedCC()
SELECT c.CC_Id, c.CC_Code, CONCAT(c.CC_Code, ' , ', c.CC_Name) AS CC_Name, c.CC_Type, c.CC_SubType, b.CCBudgetId,
  CAST(b.BudgetValue AS CHAR) AS BudgetValue, CAST(b.BalanceBudget AS CHAR) AS BalanceBudget, b.FYyear, b.Status
FROM CCBudget b JOIN Cost_Center c ON c.CC_Code = b.CCCode WHERE b.Status = 'Approved' ORDER BY b.CCBudgetId //

CREATE PROCEDURE spGetAmendCostCenters()
SELECT DISTINCT c.CC_Id, c.CC_Code, CONCAT(c.CC_Code, ' , ', c.CC_Name) AS CC_Name
FROM CCBudget b JOIN Cost_Center c ON c.CC_Code = b.CCCode WHERE b.Status = 'Approved' AND c.CC_Status = 'Open' ORDER BY c.CC_Id //

CREATE PROCEDURE spGetBudgetAssignedCCByCCType(IN CCtypeId VARCHAR(50), IN SubType VARCHAR(50), IN FnYear VARCHAR(20))
SELECT DISTINCT c.CC_Id, c.CC_Code, CONCAT(c.CC_Code, ' , ', c.CC_Name) AS CC_Name
FROM CCBudget b JOIN Cost_Center c ON c.CC_Code = b.CCCode
WHERE b.Status = 'Approved'
  AND (IFNULL(CCtypeId, '') IN ('', '0') OR CAST(c.CC_TypeId AS CHAR) = CCtypeId OR c.CC_Type = CCtypeId)
  AND (IFNULL(SubType, '') IN ('', '0') OR c.CC_SubType = SubType)
  AND (IFNULL(FnYear, '') = '' OR b.FYyear IS NULL OR b.FYyear = FnYear)
ORDER BY c.CC_Id //

CREATE PROCEDURE spGetBudgetAssignedCCByID(IN CCCode VARCHAR(50), IN Year VARCHAR(20))
SELECT c.CC_Id, c.CC_Code, c.CC_Name, c.CC_Type, c.CC_SubType, b.CCBudgetId, CAST(b.BudgetValue AS CHAR) AS BudgetValue,
  CAST(b.BalanceBudget AS CHAR) AS BalanceBudget, b.FYyear, REPLACE(DATE_FORMAT(b.CreatedDate, '%d %b %Y'), ' ', '-') AS CreatedDate, b.Status
FROM CCBudget b JOIN Cost_Center c ON c.CC_Code = b.CCCode
WHERE b.CCCode = CCCode AND b.Status = 'Approved' AND (IFNULL(Year, '') = '' OR b.FYyear IS NULL OR b.FYyear = Year) //

-- Cost-centre budgets by type, sub-type and year.
CREATE PROCEDURE spGetCCDetails(IN Roleid INT, IN FYyear VARCHAR(20), IN CCSubType VARCHAR(50), IN CCType VARCHAR(50))
SELECT c.CC_Id, c.CC_Code, c.CC_Name, c.CC_Type, c.CC_SubType, b.CCBudgetId, CAST(b.BudgetValue AS CHAR) AS BudgetValue,
  CAST(b.BalanceBudget AS CHAR) AS BalanceBudget, b.FYyear, REPLACE(DATE_FORMAT(b.CreatedDate, '%d %b %Y'), ' ', '-') AS CreatedDate, b.Status
FROM CCBudget b JOIN Cost_Center c ON c.CC_Code = b.CCCode
WHERE b.Status = 'Approved'
  AND (IFNULL(CCType, '') IN ('', '0') OR c.CC_Type = CCType OR CAST(c.CC_TypeId AS CHAR) = CCType)
  AND (IFNULL(CCSubType, '') IN ('', '0') OR c.CC_SubType = CCSubType)
  AND (IFNULL(FYyear, '') = '' OR b.FYyear IS NULL OR b.FYyear = FYyear)
ORDER BY b.CCBudgetId //

CREATE PROCEDURE spGetYearsbyCCCode(IN CCCode VARCHAR(50))
SELECT DISTINCT b.FYyear AS Year, b.FYyear AS YearValue FROM CCBudget b
WHERE b.CCCode = CCCode AND b.FYyear IS NOT NULL AND b.Status = 'Approved' ORDER BY b.FYyear //
DELIMITER ;

DELIMITER //
-- ---------------------------------------------------------------- DCAs and sub-DCAs
CREATE PROCEDURE SpInsertDCA(IN DCACode VARCHAR(50), IN DCAName VARCHAR(200), IN DCATypeID INT, IN TypeOfTaxID INT, IN NatureOfTaxID INT,
  IN ITCodeID INT, IN CCTypeIDs LONGTEXT, IN ModifiedBy VARCHAR(100), IN RoleId INT, OUT DCAInsertStatus VARCHAR(100))
BEGIN
  DECLARE newId INT;
  DECLARE i INT DEFAULT 1;
  IF EXISTS (SELECT 1 FROM DCA d WHERE d.DCACode = DCACode OR d.DCAName = DCAName) THEN
    SET DCAInsertStatus = 'Exists';
  ELSE
    INSERT INTO DCA (DCACode, DCAName, DCATypeID, TypeOfTaxID, NatureOfTaxID, ITCodeID, Status, DCAStatus, WorkFlowLevelId, Createdby)
    VALUES (DCACode, DCAName, DCATypeID, NULLIF(TypeOfTaxID, 0), NULLIF(NatureOfTaxID, 0), IFNULL(ITCodeID, 0), '0', 'Open', 1104, ModifiedBy);
    SET newId = LAST_INSERT_ID();
    WHILE i <= ListCount(CCTypeIDs) DO
      INSERT IGNORE INTO DCACostCenter (DCAID, CCTypeID, Status) VALUES (newId, ListItem(CCTypeIDs, i), '0');
      SET i = i + 1;
    END WHILE;
    SET DCAInsertStatus = 'Submited';
  END IF;
END //

CREATE PROCEDURE spApproveDCA(IN DCATypeId INT, IN Dcaid INT, IN Dcacode VARCHAR(50), IN Action VARCHAR(50), IN Notes VARCHAR(500),
  IN Createdby VARCHAR(100), IN Dcastatus VARCHAR(20), IN Roleid INT, OUT ApprovedcaStatus VARCHAR(100))
BEGIN
  UPDATE DCA d SET d.Status = WorkFlowNextStatus(d.WorkFlowLevelId, Roleid, Action),
    d.DCAStatus = IFNULL(NULLIF(Dcastatus, ''), d.DCAStatus)
  WHERE d.DCAID = Dcaid AND d.Status = CAST(WorkFlowRoleLevel(d.WorkFlowLevelId, Roleid) - 1 AS CHAR);
  IF ROW_COUNT() > 0 THEN
    UPDATE DCACostCenter dc JOIN DCA d ON d.DCAID = dc.DCAID SET dc.Status = d.Status WHERE dc.DCAID = Dcaid AND dc.Status <> 'Inactive';
    SET ApprovedcaStatus = 'Submited';
  ELSE
    SET ApprovedcaStatus = 'Not Submited';
  END IF;
END //

-- The DCA's name, type and cost-centre types change (a new cost-centre type takes the DCA's status).
CREATE PROCEDURE SpUpdateDCA(IN DCACode VARCHAR(50), IN DCAName VARCHAR(200), IN DCATypeID INT, IN TypeOfTaxID INT, IN NatureOfTaxID INT,
  IN ITCodeID INT, IN CCTypeIDs LONGTEXT, IN TaxNoIDs LONGTEXT, IN ModifiedBy VARCHAR(100), IN RoleId INT, IN CheckUpdationType VARCHAR(50),
  OUT DCAUpdateStatus VARCHAR(100))
BEGIN
  DECLARE id INT;
  DECLARE st VARCHAR(20);
  DECLARE i INT DEFAULT 1;
  SELECT d.DCAID, d.Status INTO id, st FROM DCA d WHERE d.DCACode = DCACode AND d.Status <> 'Rejected';
  IF id IS NULL THEN
    SET DCAUpdateStatus = 'Not Found';
  ELSEIF EXISTS (SELECT 1 FROM DCA d WHERE d.DCAName = DCAName AND d.DCAID <> id) THEN
    SET DCAUpdateStatus = 'Exists';
  ELSE
    UPDATE DCA d SET d.DCAName = DCAName, d.DCATypeID = DCATypeID, d.TypeOfTaxID = NULLIF(TypeOfTaxID, 0),
      d.NatureOfTaxID = NULLIF(NatureOfTaxID, 0), d.ITCodeID = IFNULL(ITCodeID, 0)
    WHERE d.DCAID = id;
    UPDATE DCACostCenter dc SET dc.Status = 'Inactive' WHERE dc.DCAID = id AND NOT FIND_IN_SET(dc.CCTypeID, REPLACE(IFNULL(CCTypeIDs, ''), ' ', ''));
    WHILE i <= ListCount(CCTypeIDs) DO
      INSERT INTO DCACostCenter (DCAID, CCTypeID, Status) VALUES (id, ListItem(CCTypeIDs, i), st)
      ON DUPLICATE KEY UPDATE Status = IF(Status = 'Inactive', st, Status);
      SET i = i + 1;
    END WHILE;
    SET DCAUpdateStatus = 'Updated';
  END IF;
END //

CREATE PROCEDURE SpInsertSubDcaCode(IN DCAID INT, IN SubDCACode VARCHAR(50), IN SubDCAName VARCHAR(200), IN ITCodeID INT, IN Roleid INT,
  IN CreatedBy VARCHAR(100), OUT AddSDCAStatus VARCHAR(500))
BEGIN
  IF EXISTS (SELECT 1 FROM SubDCA s WHERE s.SubDCACode = SubDCACode OR (s.DCAID = DCAID AND s.SubDCAName = SubDCAName)) THEN
    SET AddSDCAStatus = 'Exists';
  ELSEIF NOT EXISTS (SELECT 1 FROM DCA d WHERE d.DCAID = DCAID AND d.Status = 'Approved') THEN
    SET AddSDCAStatus = 'DCA Not Approved';
  ELSE
    INSERT INTO SubDCA (DCAID, SubDCACode, SubDCAName, ITCodeID, Status, SubDcaStatus, WorkFlowLevelId, Createdby)
    VALUES (DCAID, SubDCACode, SubDCAName, IFNULL(ITCodeID, 0), '0', 'Open', 1105, CreatedBy);
    SET AddSDCAStatus = 'Successfull';
  END IF;
END //

CREATE PROCEDURE spApproveSubDCA(IN Action VARCHAR(50), IN Notes VARCHAR(500), IN Createdby VARCHAR(100), IN Roleid INT, IN Dcaid INT,
  IN SubDcaId INT, IN SdcaStatus VARCHAR(20), OUT ApprovesubdcaStatus VARCHAR(100))
BEGIN
  UPDATE SubDCA s SET s.Status = WorkFlowNextStatus(s.WorkFlowLevelId, Roleid, Action),
    s.SubDcaStatus = IFNULL(NULLIF(SdcaStatus, ''), s.SubDcaStatus)
  WHERE s.SubDCAID = SubDcaId AND s.Status = CAST(WorkFlowRoleLevel(s.WorkFlowLevelId, Roleid) - 1 AS CHAR);
  SET ApprovesubdcaStatus = IF(ROW_COUNT() > 0, 'Submited', 'Not Submited');
END //

CREATE PROCEDURE SpUpdateSubDCA(IN DCAID INT, IN SubDCAID INT, IN SubDCACode VARCHAR(50), IN SubDCAName VARCHAR(200), IN ITCodeID INT,
  IN Roleid INT, IN ModifiedBy VARCHAR(100), IN CheckUpdationType VARCHAR(50), OUT UpdateSDCAStatus VARCHAR(500))
BEGIN
  IF EXISTS (SELECT 1 FROM SubDCA s WHERE s.SubDCAID <> SubDCAID AND (s.SubDCACode = SubDCACode OR (s.DCAID = DCAID AND s.SubDCAName = SubDCAName))) THEN
    SET UpdateSDCAStatus = 'Exists';
  ELSE
    UPDATE SubDCA s SET s.DCAID = DCAID, s.SubDCACode = SubDCACode, s.SubDCAName = SubDCAName, s.ITCodeID = IFNULL(ITCodeID, 0)
    WHERE s.SubDCAID = SubDCAID AND s.Status <> 'Rejected';
    SET UpdateSDCAStatus = IF(ROW_COUNT() > 0, 'Successfull', 'Not Updated');
  END IF;
END //

CREATE PROCEDURE spGetSubDCAbyDCA(IN DCACode VARCHAR(50))
SELECT s.SubDCAID, s.SubDCACode, CONCAT(s.SubDCACode, ' , ', s.SubDCAName) AS SubDCAIDSTR
FROM SubDCA s JOIN DCA d ON d.DCAID = s.DCAID
WHERE d.DCACode = DCACode AND s.Status = 'Approved' AND s.SubDcaStatus = 'Open' ORDER BY s.SubDCAID //

-- Approved DCAs of a cost-centre type.
CREATE PROCEDURE spGetBudgetDCADetails(IN CcTypeID INT)
SELECT d.DCAID, d.DCACode, d.DCAName, d.DCATypeID, t.DCATypeName, d.Status, d.DCAStatus
FROM DCA d JOIN DCAType t ON t.DCATypeID = d.DCATypeID JOIN DCACostCenter dc ON dc.DCAID = d.DCAID AND dc.Status = 'Approved'
WHERE dc.CCTypeID = CcTypeID AND d.Status = 'Approved' AND d.DCAStatus = 'Open' ORDER BY d.DCAID //

DELIMITER ;

DELIMITER //
-- ---------------------------------------------------------------- DCA budgets
-- DCA budgets of a cost centre and year, out of its approved budget (Dcacodes[i] gets DcaAmounts[i]);
-- Action Update replaces those that wait for approval.
CREATE PROCEDURE spAssignDCABudget(IN Dcacodes LONGTEXT, IN Cccode VARCHAR(50), IN DcaAmounts LONGTEXT, IN Year VARCHAR(20),
  IN Remarks VARCHAR(500), IN Action VARCHAR(50), IN Olddcabudgetamount VARCHAR(50), IN Createdby VARCHAR(100), IN Roleid INT,
  OUT AssignDcaStatus VARCHAR(100))
proc: BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE total DECIMAL(18,2) DEFAULT 0;
  DECLARE balance DECIMAL(18,2);
  DECLARE yr VARCHAR(20) DEFAULT NULLIF(Year, '');
  DECLARE upd BOOLEAN DEFAULT IFNULL(Action, '') LIKE 'Upd%' OR IFNULL(Action, '') LIKE 'Edit%';
  SELECT b.BalanceBudget INTO balance FROM CCBudget b
   WHERE b.CCCode = Cccode AND b.Status = 'Approved' AND (b.FYyear IS NULL OR yr IS NULL OR b.FYyear = yr) LIMIT 1;
  IF balance IS NULL THEN SET AssignDcaStatus = 'No Budget'; LEAVE proc; END IF;
  IF ListCount(Dcacodes) = 0 OR ListCount(Dcacodes) <> ListCount(DcaAmounts) THEN SET AssignDcaStatus = 'Invalid Input'; LEAVE proc; END IF;
  WHILE i <= ListCount(DcaAmounts) DO
    SET total = total + CAST(ListItem(DcaAmounts, i) AS DECIMAL(18,2));
    SET i = i + 1;
  END WHILE;
  IF upd THEN
    DELETE d FROM DCABudget d WHERE d.CCCode = Cccode AND (yr IS NULL OR d.FYyear = yr) AND d.Status NOT IN ('Approved', 'Rejected');
  ELSEIF EXISTS (SELECT 1 FROM DCABudget d WHERE d.CCCode = Cccode AND IFNULL(d.FYyear, '') = IFNULL(yr, '') AND d.Status <> 'Rejected'
                 AND FIND_IN_SET(d.DCACode, REPLACE(Dcacodes, ' ', ''))) THEN
    SET AssignDcaStatus = 'Exists'; LEAVE proc;
  END IF;
  IF total > balance THEN SET AssignDcaStatus = 'Insufficient Budget'; LEAVE proc; END IF;
  SET i = 1;
  WHILE i <= ListCount(Dcacodes) DO
    INSERT INTO DCABudget (CCCode, DCACode, FYyear, DCABudgetValue, DCABudgetBalance, Remarks, Status, WorkFlowLevelId, CreatedBy)
    VALUES (Cccode, ListItem(Dcacodes, i), yr, CAST(ListItem(DcaAmounts, i) AS DECIMAL(18,2)), CAST(ListItem(DcaAmounts, i) AS DECIMAL(18,2)),
      Remarks, '0', 1106, Createdby);
    SET i = i + 1;
  END WHILE;
  SET AssignDcaStatus = IF(upd, 'Updated', 'Submited');
END //

-- Verify or approve DCA budgets (Budgetids); at approval the cost centre's balance gives their value.
CREATE PROCEDURE spApproveDCABudget(IN Budgetids LONGTEXT, IN CCCode VARCHAR(50), IN Year VARCHAR(20), IN Note VARCHAR(500),
  IN Createdby VARCHAR(100), IN Roleid INT, IN DcaAmounts LONGTEXT, IN Action VARCHAR(50), OUT ApprDCABudget VARCHAR(100))
BEGIN
  DECLARE n INT DEFAULT 0;
  DECLARE i INT DEFAULT 1;
  DECLARE bid INT;
  WHILE i <= ListCount(Budgetids) DO
    SET bid = ListItem(Budgetids, i);
    UPDATE DCABudget d SET d.Status = WorkFlowNextStatus(d.WorkFlowLevelId, Roleid, Action), d.ModifiedBy = Createdby, d.ModifiedDate = NOW()
    WHERE d.DCABudgetId = bid AND d.Status = CAST(WorkFlowRoleLevel(d.WorkFlowLevelId, Roleid) - 1 AS CHAR);
    IF ROW_COUNT() > 0 THEN
      SET n = n + 1;
      UPDATE CCBudget b JOIN DCABudget d ON d.CCCode = b.CCCode AND (b.FYyear IS NULL OR d.FYyear IS NULL OR b.FYyear = d.FYyear)
      SET b.BalanceBudget = b.BalanceBudget - d.DCABudgetValue
      WHERE d.DCABudgetId = bid AND d.Status = 'Approved' AND b.Status = 'Approved';
    END IF;
    SET i = i + 1;
  END WHILE;
  SET ApprDCABudget = IF(n > 0, 'Submited', 'Not Submited');
END //

-- Cost centres whose DCA budgets wait at the role's level.
CREATE PROCEDURE spGetVerificationDCABudgetgrid(IN Roleid INT, IN Uid INT)
SELECT c.CC_Id, c.CC_Code, c.CC_Name, c.CC_Type, c.CC_SubType, d.FYyear, CAST(SUM(d.DCABudgetValue) AS CHAR) AS BudgetValue, d.Status
FROM DCABudget d JOIN Cost_Center c ON c.CC_Code = d.CCCode
WHERE d.Status NOT IN ('Approved', 'Rejected') AND d.Status = CAST(WorkFlowRoleLevel(d.WorkFlowLevelId, Roleid) - 1 AS CHAR)
GROUP BY c.CC_Id, c.CC_Code, c.CC_Name, c.CC_Type, c.CC_SubType, d.FYyear, d.Status ORDER BY c.CC_Id //

-- The DCAs of the cost centre's type with their approved budget of the year.
CREATE PROCEDURE spGetDCABudgetDetails(IN CCCode VARCHAR(50), IN CcTypeID INT, IN SubType VARCHAR(50), IN FYyear VARCHAR(20))
SELECT IFNULL(b.DCABudgetId, 0) AS DCABudgetId, d.DCACode, d.DCAName, CCCode AS CCCode, IFNULL(b.DCABudgetValue, 0) AS DCABudgetValue,
  IFNULL(b.DCABudgetBalance, 0) AS DCABudgetBalance, IFNULL(b.DCABudgetValue - b.DCABudgetBalance, 0) AS ConsumedBudget, b.FYyear,
  b.Remarks, b.WorkFlowLevelId AS MOID, (b.DCABudgetId IS NOT NULL) AS isDCaExist
FROM DCA d JOIN DCACostCenter dc ON dc.DCAID = d.DCAID AND dc.Status = 'Approved'
LEFT JOIN DCABudget b ON b.DCACode = d.DCACode AND b.CCCode = CCCode AND b.Status = 'Approved'
  AND (IFNULL(FYyear, '') = '' OR b.FYyear IS NULL OR b.FYyear = FYyear)
WHERE d.Status = 'Approved' AND d.DCAStatus = 'Open'
  AND dc.CCTypeID = IFNULL(NULLIF(CcTypeID, 0), (SELECT c.CC_TypeId FROM Cost_Center c WHERE c.CC_Code = CCCode))
ORDER BY d.DCAID //

-- A DCA that had no budget gets one while the cost centre's budgets are amended.
CREATE PROCEDURE spAssignDCABudgetFromAmendment(IN DcaCode VARCHAR(50), IN Cccode VARCHAR(50), IN Amount DECIMAL(18,2), IN Year VARCHAR(20),
  IN Remarks VARCHAR(500), IN Roleid INT, OUT AssignDcaStatus VARCHAR(100))
BEGIN
  IF EXISTS (SELECT 1 FROM DCABudget d WHERE d.CCCode = Cccode AND d.DCACode = DcaCode AND IFNULL(d.FYyear, '') = IFNULL(NULLIF(Year, ''), '')
             AND d.Status <> 'Rejected') THEN
    SET AssignDcaStatus = 'Exists';
  ELSEIF Amount > IFNULL((SELECT b.BalanceBudget FROM CCBudget b WHERE b.CCCode = Cccode AND b.Status = 'Approved'
             AND (b.FYyear IS NULL OR IFNULL(Year, '') = '' OR b.FYyear = Year) LIMIT 1), -1) THEN
    SET AssignDcaStatus = 'Insufficient Budget';
  ELSE
    INSERT INTO DCABudget (CCCode, DCACode, FYyear, DCABudgetValue, DCABudgetBalance, Remarks, Status, WorkFlowLevelId)
    VALUES (Cccode, DcaCode, NULLIF(Year, ''), Amount, Amount, Remarks, '0', 1106);
    SET AssignDcaStatus = 'Submited';
  END IF;
END //

-- ---------------------------------------------------------------- DCA budget amendments
CREATE PROCEDURE spAmendDCABudget(IN DcaCode VARCHAR(50), IN CCCode VARCHAR(50), IN DCAAmendedValue DECIMAL(18,2), IN DCAAmendtype VARCHAR(50),
  IN DCABudgetId INT, IN CCBudgetId INT, IN DCABudgetValue DECIMAL(18,2), IN DCABalanceValue DECIMAL(18,2), IN CCBalance DECIMAL(18,2),
  IN Roleid INT, IN Year VARCHAR(20), OUT AmendDCASucess VARCHAR(100))
BEGIN
  DECLARE bid INT;
  DECLARE bal DECIMAL(18,2);
  DECLARE yr VARCHAR(20);
  SELECT d.DCABudgetId, d.DCABudgetBalance, d.FYyear INTO bid, bal, yr FROM DCABudget d
   WHERE d.CCCode = CCCode AND d.DCACode = DcaCode AND d.Status = 'Approved' AND (IFNULL(Year, '') = '' OR d.FYyear IS NULL OR d.FYyear = Year)
   ORDER BY d.DCABudgetId = DCABudgetId DESC LIMIT 1;
  IF bid IS NULL THEN
    SET AmendDCASucess = 'No Approved Budget';
  ELSEIF EXISTS (SELECT 1 FROM DCABudgetAmendment a WHERE a.DCABudgetId = bid AND a.Status NOT IN ('Approved', 'Rejected')) THEN
    SET AmendDCASucess = 'Exists';
  ELSEIF AmendSign(DCAAmendtype) < 0 AND DCAAmendedValue > bal THEN
    SET AmendDCASucess = 'Insufficient Balance';
  ELSE
    INSERT INTO DCABudgetAmendment (CCCode, DCACode, DCABudgetId, CCBudgetId, AmendedValue, AmendmentType, FYyear, Status, WorkFlowLevelId)
    VALUES (CCCode, DcaCode, bid, IFNULL(NULLIF(CCBudgetId, 0), (SELECT b.CCBudgetId FROM CCBudget b WHERE b.CCCode = CCCode AND b.Status = 'Approved'
      AND (b.FYyear IS NULL OR yr IS NULL OR b.FYyear = yr) LIMIT 1)), DCAAmendedValue, DCAAmendtype, yr, '0', 1107);
    SET AmendDCASucess = 'Submited';
  END IF;
END //

-- An amendment gathered before submitting several at once (Status 'Temp').
CREATE PROCEDURE spAmendDCABudgetTemp(IN DcaCode VARCHAR(50), IN CCCode VARCHAR(50), IN DCAAmendedValue DECIMAL(18,2),
  IN DCAAmendtype VARCHAR(50), OUT AmendDCASucess INT)
BEGIN
  INSERT INTO DCABudgetAmendment (CCCode, DCACode, DCABudgetId, CCBudgetId, AmendedValue, AmendmentType, FYyear, Status, WorkFlowLevelId)
  SELECT d.CCCode, d.DCACode, d.DCABudgetId, (SELECT b.CCBudgetId FROM CCBudget b WHERE b.CCCode = d.CCCode AND b.Status = 'Approved'
      AND (b.FYyear IS NULL OR d.FYyear IS NULL OR b.FYyear = d.FYyear) LIMIT 1),
    DCAAmendedValue, DCAAmendtype, d.FYyear, 'Temp', 1107
  FROM DCABudget d WHERE d.CCCode = CCCode AND d.DCACode = DcaCode AND d.Status = 'Approved'
    AND NOT EXISTS (SELECT 1 FROM DCABudgetAmendment a WHERE a.DCABudgetId = d.DCABudgetId AND a.Status NOT IN ('Approved', 'Rejected'))
  ORDER BY d.DCABudgetId DESC LIMIT 1;
  SET AmendDCASucess = IF(ROW_COUNT() > 0, 1, 0);
END //

CREATE PROCEDURE spDeleteAmendDCABudget(IN id VARCHAR(20), IN Amendtype VARCHAR(50), IN Amount VARCHAR(50), IN DCACode VARCHAR(50),
  IN CCCode VARCHAR(50), OUT AmendDCASucess INT)
BEGIN
  DELETE a FROM DCABudgetAmendment a WHERE a.DCABudgetAmendmentId = id AND a.Status = 'Temp';
  SET AmendDCASucess = IF(ROW_COUNT() > 0, 1, 0);
END //

-- Submits the gathered amendments (Amendidlist) for approval.
CREATE PROCEDURE spAmendMultipleDCABudget(IN Amendidlist LONGTEXT, IN CCCode VARCHAR(50), IN CreatedBy VARCHAR(100), IN Roleid INT,
  OUT AmendDCASucess VARCHAR(100))
BEGIN
  UPDATE DCABudgetAmendment a SET a.Status = '0', a.CreatedBy = CreatedBy
  WHERE FIND_IN_SET(a.DCABudgetAmendmentId, REPLACE(Amendidlist, ' ', '')) AND a.CCCode = CCCode AND a.Status = 'Temp';
  SET AmendDCASucess = IF(ROW_COUNT() > 0, 'Submited', 'Not Submited');
END //

-- The amendments of a cost centre and year in a state (default: those gathered, 'Temp').
CREATE PROCEDURE spGetDCABudgetAmendgriddata(IN CCCode VARCHAR(50), IN Fyear VARCHAR(20), IN Status VARCHAR(20))
SELECT a.DCACode AS ADCA, d.DCAName AS ADCAName,
  IF(AmendSign(a.AmendmentType) > 0, CAST(a.AmendedValue AS CHAR), '') AS AAddition,
  IF(AmendSign(a.AmendmentType) < 0, CAST(a.AmendedValue AS CHAR), '') AS ASubstraction
FROM DCABudgetAmendment a JOIN DCA d ON d.DCACode = a.DCACode
WHERE a.CCCode = CCCode AND (IFNULL(Fyear, '') = '' OR a.FYyear IS NULL OR a.FYyear = Fyear)
  AND a.Status = IFNULL(NULLIF(Status, ''), 'Temp')
ORDER BY a.DCABudgetAmendmentId //

-- Cost centres whose DCA amendments wait at the role's level.
CREATE PROCEDURE spGetAmendDCAsgrid(IN Roleid INT, IN Userid INT)
SELECT a.CCCode, c.CC_Name AS CCName, a.FYyear AS FYYear, a.Status, a.WorkFlowLevelId AS MOID, c.CC_Type AS cc_Type, c.CC_SubType AS SubType,
  MAX(a.AmendmentDate) AS AmendmentDate, REPLACE(DATE_FORMAT(MAX(a.AmendmentDate), '%d %b %Y'), ' ', '-') AS AmdDate,
  CAST(SUM(AmendSign(a.AmendmentType) * a.AmendedValue) AS CHAR) AS TotalAmdValue, GROUP_CONCAT(a.DCABudgetAmendmentId) AS AmendIDs
FROM DCABudgetAmendment a JOIN Cost_Center c ON c.CC_Code = a.CCCode
WHERE a.Status NOT IN ('Approved', 'Rejected', 'Temp') AND a.Status = CAST(WorkFlowRoleLevel(a.WorkFlowLevelId, Roleid) - 1 AS CHAR)
GROUP BY a.CCCode, c.CC_Name, a.FYyear, a.Status, a.WorkFlowLevelId, c.CC_Type, c.CC_SubType ORDER BY a.CCCode //

-- The amendments of a cost centre and year in a state, summed.
CREATE PROCEDURE spGetDCAAmendBudgetnew(IN CCCode VARCHAR(50), IN Fyear VARCHAR(20), IN Ctype VARCHAR(50), IN Status VARCHAR(20))
SELECT CCCode AS CCCode, (SELECT c.CC_Name FROM Cost_Center c WHERE c.CC_Code = CCCode) AS CCName, NULLIF(Fyear, '') AS FYYear,
  IFNULL(NULLIF(Status, ''), '0') AS Status, 1107 AS MOID, Ctype AS cc_Type,
  IFNULL((SELECT b.BudgetValue FROM CCBudget b WHERE b.CCCode = CCCode AND b.Status = 'Approved' AND (IFNULL(Fyear, '') = '' OR b.FYyear IS NULL OR b.FYyear = Fyear) LIMIT 1), 0) AS CCBudget,
  IFNULL((SELECT b.BalanceBudget FROM CCBudget b WHERE b.CCCode = CCCode AND b.Status = 'Approved' AND (IFNULL(Fyear, '') = '' OR b.FYyear IS NULL OR b.FYyear = Fyear) LIMIT 1), 0) AS CCBalance,
  CAST(IFNULL(SUM(IF(AmendSign(a.AmendmentType) > 0, a.AmendedValue, 0)), 0) AS CHAR) AS DcaAddition,
  CAST(IFNULL(SUM(IF(AmendSign(a.AmendmentType) < 0, a.AmendedValue, 0)), 0) AS CHAR) AS DcaSubstraction,
  CAST(IFNULL(SUM(AmendSign(a.AmendmentType) * a.AmendedValue), 0) AS CHAR) AS TotalAmdValue,
  GROUP_CONCAT(a.DCABudgetAmendmentId) AS AmendIDs, IFNULL(SUM(AmendSign(a.AmendmentType) * a.AmendedValue), 0) AS AmendedValue
FROM DCABudgetAmendment a
WHERE a.CCCode = CCCode AND (IFNULL(Fyear, '') = '' OR a.FYyear IS NULL OR a.FYyear = Fyear) AND a.Status = IFNULL(NULLIF(Status, ''), '0') //

-- Verify or approve the amendments of a cost centre and year that wait at the role's level; at approval
-- the DCA budgets take them and the cost centre's balance gives (or takes back) their value.
CREATE PROCEDURE spApproveDCABudgetAmend(IN Action VARCHAR(50), IN Note VARCHAR(500), IN Createdby VARCHAR(100), IN RoleId INT,
  IN AmendValue DECIMAL(18,2), IN CCCode VARCHAR(50), IN Status VARCHAR(20), IN Year VARCHAR(20), OUT ApprDCAAmendBudget VARCHAR(100))
BEGIN
  DECLARE ids LONGTEXT;
  SELECT GROUP_CONCAT(a.DCABudgetAmendmentId) INTO ids FROM DCABudgetAmendment a
   WHERE a.CCCode = CCCode AND (IFNULL(Year, '') = '' OR a.FYyear IS NULL OR a.FYyear = Year)
     AND a.Status NOT IN ('Approved', 'Rejected', 'Temp') AND a.Status = CAST(WorkFlowRoleLevel(a.WorkFlowLevelId, RoleId) - 1 AS CHAR);
  IF ids IS NULL THEN
    SET ApprDCAAmendBudget = 'Not Submited';
  ELSE
    UPDATE DCABudgetAmendment a SET a.Status = WorkFlowNextStatus(a.WorkFlowLevelId, RoleId, Action), a.ModifiedBy = Createdby, a.ModifiedDate = NOW()
    WHERE FIND_IN_SET(a.DCABudgetAmendmentId, ids);
    UPDATE DCABudget d JOIN DCABudgetAmendment a ON a.DCABudgetId = d.DCABudgetId
    SET d.DCABudgetValue = d.DCABudgetValue + AmendSign(a.AmendmentType) * a.AmendedValue,
        d.DCABudgetBalance = d.DCABudgetBalance + AmendSign(a.AmendmentType) * a.AmendedValue
    WHERE FIND_IN_SET(a.DCABudgetAmendmentId, ids) AND a.Status = 'Approved';
    UPDATE CCBudget b JOIN (SELECT a.CCBudgetId, SUM(AmendSign(a.AmendmentType) * a.AmendedValue) AS amt FROM DCABudgetAmendment a
                            WHERE FIND_IN_SET(a.DCABudgetAmendmentId, ids) AND a.Status = 'Approved' GROUP BY a.CCBudgetId) x ON x.CCBudgetId = b.CCBudgetId
    SET b.BalanceBudget = b.BalanceBudget - x.amt;
    SET ApprDCAAmendBudget = 'Submited';
  END IF;
END //

-- Changes an amendment that waits for approval.
CREATE PROCEDURE spUpdateDCABudgetAmend(IN AmendId INT, IN OldAmount DECIMAL(18,2), IN NewAmount DECIMAL(18,2), IN Createdby VARCHAR(100),
  IN Amendtype VARCHAR(50), IN DCABudgetid INT, IN CCBudgetid INT, IN CCCode VARCHAR(50), IN DCACode VARCHAR(50), IN NewDCABalance DECIMAL(18,2),
  IN NewDCABudget DECIMAL(18,2), IN NewCCBAl DECIMAL(18,2), IN RoleId INT, IN Year VARCHAR(20), OUT Updatesuccess VARCHAR(100))
BEGIN
  UPDATE DCABudgetAmendment a SET a.AmendedValue = NewAmount, a.AmendmentType = IFNULL(NULLIF(Amendtype, ''), a.AmendmentType),
    a.ModifiedBy = Createdby, a.ModifiedDate = NOW()
  WHERE a.DCABudgetAmendmentId = AmendId AND a.Status NOT IN ('Approved', 'Rejected');
  SET Updatesuccess = IF(ROW_COUNT() > 0, 'Submited', 'Not Submited');
END //

CREATE PROCEDURE spGetAmendedDCA(IN CCcode VARCHAR(50))
SELECT a.DCABudgetAmendmentId, a.CCCode, a.DCACode, d.DCAName, a.AmendedValue, a.AmendmentType, a.AmendmentDate, a.FYyear AS FYYear,
  a.Status, a.DCABudgetId, IFNULL(a.CCBudgetId, 0) AS CCBudgetId, a.WorkFlowLevelId AS MOID, IFNULL(b.DCABudgetValue, 0) AS DCABudget,
  IFNULL(b.DCABudgetBalance, 0) AS DCABudgetBalance, REPLACE(DATE_FORMAT(a.AmendmentDate, '%d %b %Y'), ' ', '-') AS AmdDate
FROM DCABudgetAmendment a JOIN DCA d ON d.DCACode = a.DCACode LEFT JOIN DCABudget b ON b.DCABudgetId = a.DCABudgetId
WHERE a.CCCode = CCcode ORDER BY a.DCABudgetAmendmentId //

-- DCAs with an approved budget of the cost centre and year and no amendment pending.
CREATE PROCEDURE spGetUnAmendedDCAByCCID(IN CCcode VARCHAR(50), IN CCtype VARCHAR(50), IN SubType VARCHAR(50), IN FnYear VARCHAR(20))
SELECT d.DCAID, d.DCACode, CONCAT(d.DCACode, ' , ', d.DCAName) AS DCAIDSTR
FROM DCABudget b JOIN DCA d ON d.DCACode = b.DCACode
WHERE b.CCCode = CCcode AND b.Status = 'Approved' AND (IFNULL(FnYear, '') = '' OR b.FYyear IS NULL OR b.FYyear = FnYear)
  AND NOT EXISTS (SELECT 1 FROM DCABudgetAmendment a WHERE a.DCABudgetId = b.DCABudgetId AND a.Status NOT IN ('Approved', 'Rejected'))
ORDER BY d.DCAID //

-- Budget report: what each DCA of the cost centre was given (budget and approved amendments).
CREATE PROCEDURE spDCABudgetDetailedSummary(IN CostCenter VARCHAR(50), IN DCACode VARCHAR(50), IN Year VARCHAR(20), IN Year1 VARCHAR(20),
  IN CCType VARCHAR(50), IN Roletype VARCHAR(50))
SELECT x.Date, x.Description, x.credit, 0 AS cashdebit, 0 AS indent, 0 AS PO, 0 AS chequedebit, 0 AS ICF, 0 AS TotalDebit,
  REPLACE(DATE_FORMAT(x.Date, '%d %b %Y'), ' ', '-') AS paydate, x.DCACode, 0 AS InvoiceDebit, 0 AS InternalDebit, 0 AS BankDebit
FROM (
  SELECT b.DCABudgetCreationdate AS Date, CONCAT('Budget assigned', IFNULL(CONCAT(' ', b.FYyear), '')) AS Description,
    b.DCABudgetValue - IFNULL((SELECT SUM(AmendSign(a.AmendmentType) * a.AmendedValue) FROM DCABudgetAmendment a
      WHERE a.DCABudgetId = b.DCABudgetId AND a.Status = 'Approved'), 0) AS credit, b.DCACode, b.FYyear, b.CCCode
  FROM DCABudget b WHERE b.Status = 'Approved'
  UNION ALL
  SELECT a.AmendmentDate, CONCAT('Budget amendment (', a.AmendmentType, ')'), AmendSign(a.AmendmentType) * a.AmendedValue, a.DCACode, a.FYyear, a.CCCode
  FROM DCABudgetAmendment a WHERE a.Status = 'Approved') x
WHERE x.CCCode = CostCenter AND (IFNULL(DCACode, '') IN ('', '0', 'All') OR x.DCACode = DCACode)
  AND (IFNULL(Year, '') IN ('', '0') OR x.FYyear IS NULL OR x.FYyear BETWEEN Year AND IFNULL(NULLIF(Year1, ''), Year))
ORDER BY x.DCACode, x.Date //

-- Depreciation consumed of a cost centre (its value at its rate) and the interest accrued.
-- Type '2' (budget report): one row, Depvalue. Other types (assets depreciation report): each item
-- received into the cost centre by approved receipts, its value and its depreciation at the cost
-- centre's depreciation rate (else the company's) over the days held in the financial year FYear (else this one,
-- up to today) and the one before it.
CREATE PROCEDURE spGetAssetsDepreciation(IN CCCode VARCHAR(50), IN Type VARCHAR(20), IN FYear VARCHAR(20))
BEGIN
  DECLARE fy DATE DEFAULT COALESCE(STR_TO_DATE(CONCAT(LEFT(FYear, 4), '-04-01'), '%Y-%m-%d'),
    STR_TO_DATE(CONCAT(YEAR(CURDATE()) - IF(MONTH(CURDATE()) < 4, 1, 0), '-04-01'), '%Y-%m-%d'));
  DECLARE rate DECIMAL(18,2) DEFAULT COALESCE((SELECT MAX(v.InterestRate) FROM CCAccruedValues v WHERE v.CCCode = CCCode AND v.ReportType = 'Depreciation'),
    (SELECT a.DepValue FROM AssetDepreciationRate a ORDER BY a.Id DESC LIMIT 1), 0);
  IF Type = '2' THEN
    SELECT IFNULL(SUM(ROUND(v.Value * IFNULL(v.InterestRate, 0) / 100, 2)), 0) AS Depvalue
    FROM CCAccruedValues v WHERE v.CCCode = CCCode AND v.ReportType = 'Depreciation';
  ELSE
    SELECT x.ItemCode, ic.ItemName AS itemname, ic.SubDcaCode AS subdcacode, SUM(x.Amount) AS basicprice,
      MAX(x.CurDays) AS DaysforCurrentFy, MAX(x.PrevDays) AS DaysforPreviousFy,
      ROUND(SUM(x.Amount * rate / 100 * x.CurDays / 365), 2) AS DecpreciationValueForCurrentFy,
      ROUND(SUM(x.Amount * rate / 100 * x.PrevDays / 365), 2) AS DecpreciationValueForPreviousFy,
      ROUND(SUM(x.Amount * rate / 100 * (x.CurDays + x.PrevDays) / 365), 2) AS cudepvalue
    FROM (SELECT l.ItemCode, IFNULL(l.Amount, 0) AS Amount,
            GREATEST(DATEDIFF(LEAST(CURDATE(), fy + INTERVAL 1 YEAR - INTERVAL 1 DAY), GREATEST(DATE(r.Date), fy)) + 1, 0) AS CurDays,
            GREATEST(DATEDIFF(fy, GREATEST(DATE(r.Date), fy - INTERVAL 1 YEAR)), 0) AS PrevDays
          FROM TransferReceiptList l JOIN TransferReceipt r ON r.MrrNo = l.MrrNo
          WHERE r.Status = 'Approved' AND l.CCCode = CCCode AND DATE(r.Date) <= CURDATE()) x
    JOIN ItemCodes ic ON ic.ItemCode = x.ItemCode
    GROUP BY x.ItemCode, ic.ItemName, ic.SubDcaCode ORDER BY x.ItemCode;
  END IF;
END //

-- Types '1' (each day from FromDate to ToDate) and '2' (today's row: the last day up to ToDate) of the
-- accrued interest report: the cost centre's approved receipts and payments by day (in the bank, of
-- the cost centre of the line, its client invoice, its general payment or the transaction; in cash,
-- the cash book's vouchers charged to it, transfers aside), their running totals, its cash status and
-- the interest at its accrued rate on a negative cash status until the next day of movement (or
-- today). Other types (budget report): one row, NewAccumulatedInterst.
CREATE PROCEDURE spCCAccruedInterest(IN CCCode VARCHAR(50), IN Type VARCHAR(20), IN FromDate VARCHAR(50), IN ToDate VARCHAR(50))
BEGIN
  DECLARE rate DECIMAL(18,2) DEFAULT IFNULL((SELECT MAX(v.InterestRate) FROM CCAccruedValues v WHERE v.CCCode = CCCode AND v.ReportType = 'Accrued'), 0);
  DECLARE t DATE DEFAULT IFNULL(BLDate(ToDate), CURDATE());
  IF Type IN ('1', '2') THEN
    WITH moves AS (
      SELECT x.d, SUM(x.rec) AS rec, SUM(x.paid) AS paid FROM (
        SELECT DATE(b.TransactionDate) AS d, IF(b.Credit > 0, l.Amount, 0) AS rec, IF(b.Credit > 0, 0, l.Amount) AS paid
        FROM BankTransactionsLog l JOIN BankTransactions b ON b.TransactionRefNo = l.TransactionRefNo
        LEFT JOIN ClientInvoice ci ON ci.ClientInvoiceNo = l.No LEFT JOIN GeneralPayment g ON g.TransactionRefNo = l.TransactionRefNo
        WHERE b.TransactionStatus = 'Approved' AND IFNULL(b.BankorCash, 'Bank') <> 'Cash' AND COALESCE(l.CCCode, ci.CCCode, g.CCCode, b.CCCode) = CCCode
        UNION ALL
        SELECT DATE(IFNULL(c.VoucherPaidDate, c.VoucherDate)), 0, c.Debit FROM CashBook c
        WHERE c.Status = 'Approved' AND c.Debit > 0 AND c.VoucherType <> 'CCTransfer' AND IFNULL(c.Paid_Against, c.CCCode) = CCCode) x
      GROUP BY x.d),
    cum AS (
      SELECT m.d, m.rec, m.paid, SUM(m.rec) OVER (ORDER BY m.d) AS cr, SUM(m.paid) OVER (ORDER BY m.d) AS cp, LEAD(m.d) OVER (ORDER BY m.d) AS nd
      FROM moves m),
    rows_ AS (
      SELECT c.*, IF(c.cr < c.cp, ROUND((c.cp - c.cr) * rate / 100 / 365 * GREATEST(DATEDIFF(IFNULL(c.nd, CURDATE()), c.d), 0), 2), 0) AS incf
      FROM cum c),
    acc AS (SELECT r.*, SUM(r.incf) OVER (ORDER BY r.d) AS total FROM rows_ r)
    SELECT CCCode AS CCCode, DATE_FORMAT(r.d, '%d-%b-%Y') AS date, CAST(r.rec AS DOUBLE) AS netrecieved, CAST(r.cr AS DOUBLE) AS cumrec,
      CAST(r.paid AS DOUBLE) AS netpaid, CAST(r.cp AS DOUBLE) AS Cupaidamount, CAST(r.paid AS DOUBLE) AS paidAmount, CAST(r.cp AS DOUBLE) AS cumpaid,
      CAST(r.cr - r.cp AS DOUBLE) AS cashstatus, CAST(r.incf AS DOUBLE) AS incf,
      CAST(r.total AS DOUBLE) AS NewAccumulatedInterst
    FROM acc r WHERE r.d <= t AND r.d >= IF(Type = '1', IFNULL(DATE(BLDate(FromDate)), r.d), (SELECT MAX(m.d) FROM moves m WHERE m.d <= t))
    ORDER BY r.d;
  ELSE
    SELECT IFNULL(SUM(ROUND(v.Value * IFNULL(v.InterestRate, 0) / 100, 2)), 0) AS NewAccumulatedInterst
    FROM CCAccruedValues v WHERE v.CCCode = CCCode AND v.ReportType = 'Accrued';
  END IF;
END //
DELIMITER ;

DELIMITER //
-- ---------------------------------------------------------------- Overhead, depreciation and accrued values
-- A value of a cost centre of a report type (Id 0: a new one; one a cost centre and type).
CREATE PROCEDURE spInsertUpdateCCAccurate(IN Id INT, IN Reporttype VARCHAR(50), IN CCCode VARCHAR(50), IN Interest VARCHAR(50),
  IN Amount VARCHAR(50), IN WEF VARCHAR(30), IN Createdby VARCHAR(100), IN Action VARCHAR(50), IN RoleId INT, OUT AddUpdateStatus VARCHAR(500))
BEGIN
  DECLARE rt VARCHAR(50) DEFAULT IFNULL(NULLIF(Reporttype, ''), 'Accrued');
  IF IFNULL(Id, 0) = 0 AND EXISTS (SELECT 1 FROM CCAccruedValues v WHERE v.CCCode = CCCode AND v.ReportType = rt) THEN
    SET AddUpdateStatus = 'Exists';
  ELSEIF IFNULL(Id, 0) = 0 THEN
    INSERT INTO CCAccruedValues (CCCode, ReportType, InterestRate, Value, WEFDate, CreatedBy)
    VALUES (CCCode, rt, CAST(NULLIF(Interest, '') AS DECIMAL(18,2)), CAST(NULLIF(Amount, '') AS DECIMAL(18,2)), WEF, Createdby);
    SET AddUpdateStatus = 'Submited';
  ELSE
    UPDATE CCAccruedValues v SET v.InterestRate = CAST(NULLIF(Interest, '') AS DECIMAL(18,2)), v.Value = CAST(NULLIF(Amount, '') AS DECIMAL(18,2)),
      v.WEFDate = WEF WHERE v.Id = Id;
    SET AddUpdateStatus = IF(ROW_COUNT() > 0, 'Submited', 'Not Submited');
  END IF;
END //

CREATE PROCEDURE spInsertDepValue(IN Id INT, IN Reporttype VARCHAR(50), IN CCCode VARCHAR(50), IN Interest VARCHAR(50), IN Amount VARCHAR(50),
  IN WEF VARCHAR(30), IN Createdby VARCHAR(100), IN Action VARCHAR(50), IN RoleId INT, OUT AddUpdateStatus VARCHAR(500))
CALL spInsertUpdateCCAccurate(Id, IFNULL(NULLIF(Reporttype, ''), 'Depreciation'), CCCode, Interest, Amount, WEF, Createdby, Action, RoleId, AddUpdateStatus) //

-- Overhead: Interest is the cost centre's overhead percentage.
CREATE PROCEDURE spInsertOverheadValue(IN Id INT, IN Reporttype VARCHAR(50), IN CCCode VARCHAR(50), IN Interest VARCHAR(50),
  IN Createdby VARCHAR(100), IN Action VARCHAR(50), IN RoleId INT, OUT AddUpdateStatus VARCHAR(500))
CALL spInsertUpdateCCAccurate(Id, IFNULL(NULLIF(Reporttype, ''), 'Overhead'), CCCode, Interest, NULL, NULL, Createdby, Action, RoleId, AddUpdateStatus) //

CREATE PROCEDURE spGetCCAccurateDetails(IN Type VARCHAR(50))
SELECT v.Id, v.CCCode AS CostCenter, c.CC_Name AS CCName, v.ReportType, CAST(v.InterestRate AS CHAR) AS InterestRate, IFNULL(v.Value, 0) AS Value,
  IFNULL(v.Value, 0) AS Amount, v.WEFDate AS wefdate, v.CreatedBy AS Createdby
FROM CCAccruedValues v JOIN Cost_Center c ON c.CC_Code = v.CCCode
WHERE IFNULL(Type, '') = '' OR v.ReportType = Type ORDER BY v.Id //

CREATE PROCEDURE spGetAllDepriciationConfigGrid()
SELECT v.Id, v.CCCode AS CostCenter, c.CC_Name AS CCName, v.ReportType, CAST(v.InterestRate AS CHAR) AS InterestRate, IFNULL(v.Value, 0) AS Value,
  IFNULL(v.Value, 0) AS Amount, v.WEFDate AS wefdate, CAST(v.Value AS CHAR) AS ccvalue
FROM CCAccruedValues v JOIN Cost_Center c ON c.CC_Code = v.CCCode
WHERE v.ReportType = 'Depreciation' ORDER BY v.Id //

CREATE PROCEDURE spGetCCOverheadpercent(IN CCCvalue VARCHAR(50))
SELECT v.Id, v.CCCode AS CostCenter, v.ReportType, CAST(v.InterestRate AS CHAR) AS overheadpercent, CAST(v.InterestRate AS CHAR) AS InterestRate
FROM CCAccruedValues v WHERE v.CCCode = CCCvalue AND v.ReportType = 'Overhead' //

CREATE PROCEDURE spGetCCdepreciationValue(IN CCCvalue VARCHAR(50))
SELECT v.Id, v.CCCode AS CostCenter, v.ReportType, CAST(v.Value AS CHAR) AS ccvalue, IFNULL(v.Value, 0) AS Value, v.WEFDate AS wefdate
FROM CCAccruedValues v WHERE v.CCCode = CCCvalue AND v.ReportType = 'Depreciation' //

CREATE PROCEDURE spGetwefdatedepreciation()
SELECT v.Id, v.CCCode AS CostCenter, v.WEFDate AS wefdate FROM CCAccruedValues v
WHERE v.ReportType = 'Depreciation' AND v.WEFDate IS NOT NULL ORDER BY v.Id //

-- Company depreciation: sub-DCAs[i] at percentages[i] for the year and type (replacing that year's).
CREATE PROCEDURE spSaveITDepper(IN FYear VARCHAR(20), IN type VARCHAR(50), IN subdcas LONGTEXT, IN percentages LONGTEXT, IN user VARCHAR(100),
  OUT Addcdep VARCHAR(100))
BEGIN
  DECLARE i INT DEFAULT 1;
  IF ListCount(subdcas) = 0 OR ListCount(subdcas) <> ListCount(percentages) THEN
    SET Addcdep = 'Invalid Input';
  ELSE
    DELETE d FROM ITDepreciation d WHERE d.FYear = FYear AND d.Type = type;
    WHILE i <= ListCount(subdcas) DO
      INSERT INTO ITDepreciation (FYear, Type, SubDCACode, Percentage, CreatedBy)
      VALUES (FYear, type, ListItem(subdcas, i), CAST(ListItem(percentages, i) AS DECIMAL(18,2)), user);
      SET i = i + 1;
    END WHILE;
    SET Addcdep = 'Submited';
  END IF;
END //

-- The approved sub-DCAs with their depreciation percentage of the year and of the year before.
CREATE PROCEDURE SpITDepper(IN FYear VARCHAR(20), IN PrevYear VARCHAR(20), IN Type VARCHAR(50))
SELECT CAST(s.SubDCAID AS CHAR) AS Id, FYear AS Year, FYear AS Fyear, s.SubDCACode AS Subdcacode, s.SubDCAName AS Description,
  CAST(IFNULL(cur.Percentage, 0) AS CHAR) AS Percentage, CAST(IFNULL(prev.Percentage, 0) AS CHAR) AS previousyearpercentage, Type AS Type
FROM SubDCA s
LEFT JOIN ITDepreciation cur ON cur.SubDCACode = s.SubDCACode AND cur.FYear = FYear AND cur.Type = Type
LEFT JOIN ITDepreciation prev ON prev.SubDCACode = s.SubDCACode AND prev.FYear = PrevYear AND prev.Type = Type
WHERE s.Status = 'Approved' ORDER BY s.SubDCAID //

CREATE PROCEDURE spGetDepPercentage()
SELECT CAST(r.DepValue AS CHAR) AS CurrentDepreciationRate, CAST(r.DepValue AS CHAR) AS CurrentDepreciationvalue,
  '' AS ToBeChangedAs, '' AS ChangedNewValue
FROM AssetDepreciationRate r ORDER BY r.Id DESC LIMIT 1 //

CREATE PROCEDURE spSaveCCAssetDepDetails(IN DepValue VARCHAR(50), OUT AddCDBStatus VARCHAR(200))
BEGIN
  IF IFNULL(DepValue, '') = '' THEN
    SET AddCDBStatus = 'Invalid Input';
  ELSE
    INSERT INTO AssetDepreciationRate (DepValue) VALUES (CAST(DepValue AS DECIMAL(18,2)));
    SET AddCDBStatus = 'Successfull';
  END IF;
END //

-- ---------------------------------------------------------------- Closing notifications
-- A first call notifies the closing (Status '0'); Verify/Approve/Reject calls move it through the workflow
-- and at approval the record is closed. p_Moid NULL: the record is not there to close ('Not Found').
CREATE PROCEDURE CloseNotification(IN p_For VARCHAR(50), IN p_Type VARCHAR(50), IN p_Moid INT, IN p_Action VARCHAR(50), IN p_Date DATETIME,
  IN p_By VARCHAR(100), IN p_Role INT, IN p_Remarks VARCHAR(500), OUT p_Result VARCHAR(100))
BEGIN
  IF p_Moid IS NULL THEN
    SET p_Result = 'Not Found';
  ELSEIF p_Action LIKE 'Verif%' OR p_Action LIKE 'Approv%' OR p_Action LIKE 'Reject%' THEN
    UPDATE ClosingDetails d SET d.Status = WorkFlowNextStatus(d.WorkFlowLevelId, p_Role, p_Action)
    WHERE d.ClosingFor = p_For AND d.ClosingType = p_Type AND d.Status = CAST(WorkFlowRoleLevel(d.WorkFlowLevelId, p_Role) - 1 AS CHAR);
    SET p_Result = IF(ROW_COUNT() > 0, 'Notified', 'Not Notified');
  ELSEIF EXISTS (SELECT 1 FROM ClosingDetails d WHERE d.ClosingFor = p_For AND d.ClosingType = p_Type AND d.Status <> 'Rejected') THEN
    SET p_Result = 'Exists';
  ELSE
    INSERT INTO ClosingDetails (ClosingFor, ClosingType, ClosingAsOnDate, Remarks, Status, WorkFlowLevelId, CreatedBy)
    VALUES (p_For, p_Type, p_Date, p_Remarks, '0', p_Moid, p_By);
    SET p_Result = 'Notified';
  END IF;
END //

CREATE PROCEDURE spCloseCCNotifications(IN CCCode VARCHAR(50), IN Action VARCHAR(50), IN ClosingDate DATETIME, IN Createdby VARCHAR(100),
  IN RoleId INT, IN Remarks VARCHAR(500), IN Status VARCHAR(20), IN UId INT, OUT Notificationsuccess VARCHAR(100))
BEGIN
  DECLARE t VARCHAR(50) DEFAULT (SELECT c.CC_Type FROM Cost_Center c WHERE c.CC_Code = CCCode);
  CALL CloseNotification(CCCode, 'CostCenter', CASE WHEN t IN ('Performing', 'Capital') THEN 202 WHEN t IS NOT NULL THEN 1001 END, Action,
    ClosingDate, Createdby, RoleId, Remarks, Notificationsuccess);
  UPDATE Cost_Center c JOIN ClosingDetails d ON d.ClosingFor = c.CC_Code AND d.ClosingType = 'CostCenter' AND d.Status = 'Approved'
  SET c.CC_Status = 'Closed' WHERE c.CC_Code = CCCode;
END //

CREATE PROCEDURE spCloseDcaNotifications(IN DcaCode VARCHAR(50), IN Action VARCHAR(50), IN ClosingDate DATETIME, IN Createdby VARCHAR(100),
  IN RoleId INT, IN Remarks VARCHAR(500), IN Status VARCHAR(20), OUT Notificationsuccess VARCHAR(100))
BEGIN
  CALL CloseNotification(DcaCode, 'DCA', IF(EXISTS (SELECT 1 FROM DCA d WHERE d.DCACode = DcaCode AND d.Status = 'Approved'), 204, NULL),
    Action, ClosingDate, Createdby, RoleId, Remarks, Notificationsuccess);
  UPDATE DCA x JOIN ClosingDetails d ON d.ClosingFor = x.DCACode AND d.ClosingType = 'DCA' AND d.Status = 'Approved'
  SET x.DCAStatus = 'Closed' WHERE x.DCACode = DcaCode;
END //

CREATE PROCEDURE spCloseSDcaNotifications(IN SDcaCode VARCHAR(50), IN Action VARCHAR(50), IN ClosingDate DATETIME, IN Createdby VARCHAR(100),
  IN RoleId INT, IN Remarks VARCHAR(500), IN Status VARCHAR(20), OUT Notificationsuccess VARCHAR(100))
BEGIN
  CALL CloseNotification(SDcaCode, 'SubDCA', IF(EXISTS (SELECT 1 FROM SubDCA s WHERE s.SubDCACode = SDcaCode AND s.Status = 'Approved'), 206, NULL),
    Action, ClosingDate, Createdby, RoleId, Remarks, Notificationsuccess);
  UPDATE SubDCA x JOIN ClosingDetails d ON d.ClosingFor = x.SubDCACode AND d.ClosingType = 'SubDCA' AND d.Status = 'Approved'
  SET x.SubDcaStatus = 'Closed' WHERE x.SubDCACode = SDcaCode;
END //

CREATE PROCEDURE GetClosingDataForAll()
SELECT d.ClosingFor, d.WorkFlowLevelId, d.ClosingType, REPLACE(DATE_FORMAT(d.ClosingAsOnDate, '%d %b %Y'), ' ', '-') AS ClosingDate,
  COALESCE(c.CC_Name, x.DCAName, s.SubDCAName, d.ClosingFor) AS Name
FROM ClosingDetails d
LEFT JOIN Cost_Center c ON d.ClosingType = 'CostCenter' AND c.CC_Code = d.ClosingFor
LEFT JOIN DCA x ON d.ClosingType = 'DCA' AND x.DCACode = d.ClosingFor
LEFT JOIN SubDCA s ON d.ClosingType = 'SubDCA' AND s.SubDCACode = d.ClosingFor
WHERE d.Status NOT IN ('Rejected') ORDER BY d.Id //

-- ---------------------------------------------------------------- Others
-- Takes a master operation's approval levels away (SaveApprovalHierarchy may set them anew).
CREATE PROCEDURE spDeleteroleoperation(IN Masteroperationid INT, IN ModifiedBy VARCHAR(100), OUT DeleteStatus VARCHAR(100))
BEGIN
  DELETE w FROM WorkFlowLevels w WHERE w.MasterOperationID = Masteroperationid;
  SET DeleteStatus = IF(ROW_COUNT() > 0, 'Submited', 'Not Found');
END //

-- Changes a bank-to-bank transfer (its rows of TransactionRefNo BankRefno) and sends it for approval again.
CREATE PROCEDURE SPBankToBankReturnTransfer(IN BankIDFrom INT, IN BankIDTo INT, IN Date VARCHAR(30), IN Remarks VARCHAR(500),
  IN Amount DECIMAL(18,2), IN BankRefno VARCHAR(100), IN RoleId INT, IN Createdby VARCHAR(100), OUT UpdateBanktoBankTransferStatus VARCHAR(500))
BEGIN
  UPDATE BankTransactions t SET t.BankID = IF(t.Debit IS NULL, BankIDTo, BankIDFrom), t.Debit = IF(t.Debit IS NULL, NULL, Amount),
    t.Credit = IF(t.Debit IS NULL, Amount, NULL), t.Remarks = Remarks, t.TransactionDate = IFNULL(BLDate(Date), t.TransactionDate),
    t.TransactionStatus = '0', t.ModifiedBy = Createdby
  WHERE t.TransactionRefNo = BankRefno AND t.TransactionStatus NOT IN ('Approved');
  SET UpdateBanktoBankTransferStatus = IF(ROW_COUNT() > 0, 'Successfull', 'Not Found');
  UPDATE BankTransactionsLog l SET l.No = BankIDTo, l.Amount = Amount
  WHERE l.TransactionRefNo = BankRefno AND UpdateBanktoBankTransferStatus = 'Successfull';
END //
DELIMITER ;
