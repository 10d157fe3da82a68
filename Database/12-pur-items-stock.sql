-- Item masters, indents, transfers, receipts, daily issue, lost/damaged items, stock and employee
-- asset allocation (Purchase).

-- Master operations of the records that go through approval here.
INSERT IGNORE INTO MasterOperation (MasterOperationID, MasterOperationCode, MasterOperationDescription) VALUES
 (1501, 'ItemCode', 'Item code creation'),
 (1502, 'HSNCode', 'HSN / SAC code creation'),
 (1503, 'Indent', 'Indent'),
 (1504, 'ItemsTransfer', 'Items transfer'),
 (1505, 'TransferReceipt', 'Transfer receipt (from transfers, vendors and others)'),
 (1506, 'DailyIssue', 'Daily issue'),
 (1507, 'LostDamaged', 'Lost or damaged items'),
 (1508, 'AssetAllocation', 'Employee asset allocation'),
 (1509, 'AssetDeAllocation', 'Employee asset de-allocation');

CREATE TABLE ItemCategory (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  CategoryCode VARCHAR(20) NOT NULL UNIQUE,
  CategoryName VARCHAR(200) NOT NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE MajorGroup (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  CategoryCode VARCHAR(20) NOT NULL,
  MajorGroupCode VARCHAR(20) NOT NULL,
  MajorGroupName VARCHAR(200) NOT NULL,
  UNIQUE (CategoryCode, MajorGroupCode)
);

CREATE TABLE Units (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  Units VARCHAR(50) NOT NULL UNIQUE
);

-- HSN / SAC: the kinds of code (no route creates them).
CREATE TABLE HSNCategory (
  CategoryId VARCHAR(20) PRIMARY KEY,
  CategoryValue VARCHAR(100) NOT NULL
);
INSERT INTO HSNCategory VALUES ('HSN', 'HSN (goods)'), ('SAC', 'SAC (services)');

CREATE TABLE HSNSACCodes (
  id INT AUTO_INCREMENT PRIMARY KEY,
  CodeCategory VARCHAR(20) NULL,
  HSNCategory VARCHAR(100) NULL,
  HsnCode VARCHAR(50) NOT NULL,
  CGSTRate DECIMAL(9,2) NULL,
  SGSTRate DECIMAL(9,2) NULL,
  IGSTRate DECIMAL(9,2) NULL,
  Remarks VARCHAR(1000) NULL,
  ReturnRemarks VARCHAR(1000) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NOT NULL DEFAULT 1502,
  Createdby VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE ItemCodes (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  GSTPercent DECIMAL(18,2) NULL,
  ItemCode VARCHAR(50) NOT NULL UNIQUE,
  ItemName VARCHAR(300) NOT NULL,
  ItemCodeType VARCHAR(20) NULL,
  Majorgroupcode VARCHAR(20) NULL,
  Subgroupcode VARCHAR(20) NULL,
  Specificationcode VARCHAR(20) NULL,
  Specification VARCHAR(500) NULL,
  Units VARCHAR(50) NULL,
  BasicPrice DECIMAL(18,2) NULL,
  HSNCode VARCHAR(50) NULL,
  DcaCode VARCHAR(50) NULL,
  SubDcaCode VARCHAR(50) NULL,
  Remarks VARCHAR(1000) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NOT NULL DEFAULT 1501,
  Createdby VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- What an approved item code adds: its prefix (category and major group) with the DCA and sub DCA
-- of the items under it, and the code itself in the item master.
CREATE TABLE itemcodecreation (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  categorycode VARCHAR(20) NULL,
  majorgroupcode VARCHAR(20) NULL,
  dcacode VARCHAR(50) NULL,
  subdcacode VARCHAR(50) NULL,
  UNIQUE (categorycode, majorgroupcode)
);
CREATE TABLE Masterdata (
  ItemCode VARCHAR(50) NOT NULL PRIMARY KEY,
  Status VARCHAR(50) NULL
);

-- Kinds of indent (no route creates them).
CREATE TABLE IndentDefineType (
  Defineid VARCHAR(20) PRIMARY KEY,
  DefineValue VARCHAR(100) NOT NULL
);
INSERT INTO IndentDefineType VALUES ('Normal', 'Normal'), ('Urgent', 'Urgent');

-- Stock of an item at a cost centre.
CREATE TABLE Stock (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  CCCode VARCHAR(50) NOT NULL,
  ItemCode VARCHAR(50) NOT NULL,
  Quantity DECIMAL(18,2) NOT NULL DEFAULT 0,
  Basic DECIMAL(18,2) NULL,
  UNIQUE (CCCode, ItemCode)
);

-- Remarks given on a record when it was raised, verified, returned or approved.
CREATE TABLE PurchaseRemarks (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  RefType VARCHAR(30) NOT NULL,
  RefNo VARCHAR(100) NOT NULL,
  Remarks VARCHAR(1000) NULL,
  Action VARCHAR(50) NULL,
  RoleId VARCHAR(20) NULL,
  Createdby VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE Indents (
  IndentId INT AUTO_INCREMENT PRIMARY KEY,
  IndentNo VARCHAR(100) NULL UNIQUE,
  CCCode VARCHAR(50) NOT NULL,
  Date DATETIME NULL,
  Amount DECIMAL(18,2) NULL,
  Remarks VARCHAR(1000) NULL,
  IndentType VARCHAR(30) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NOT NULL DEFAULT 1503,
  Createdby VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Indent lines; IndentNo is NULL while the line waits in its cost centre's list.
CREATE TABLE IndentList (
  IndentListId INT AUTO_INCREMENT PRIMARY KEY,
  IndentNo VARCHAR(100) NULL,
  CCCode VARCHAR(50) NOT NULL,
  ItemCode VARCHAR(50) NOT NULL,
  Quantity DECIMAL(18,2) NULL,
  BasicPrice DECIMAL(18,2) NULL,
  Amount DECIMAL(18,2) NULL,
  IssuedQty DECIMAL(18,2) NULL,
  PurchasedQty DECIMAL(18,2) NULL,
  TransferredQty DECIMAL(18,2) NULL
);

CREATE TABLE ItemsTransfer (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  Refno VARCHAR(100) NULL UNIQUE,
  FromCC VARCHAR(50) NOT NULL,
  ToCC VARCHAR(50) NULL,
  IndentNo VARCHAR(100) NULL,
  Date DATETIME NULL,
  Days INT NULL,
  Remarks VARCHAR(1000) NULL,
  Amount DECIMAL(18,2) NULL,
  EffAmount DECIMAL(18,2) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  ReceiptStatus VARCHAR(20) NULL,
  WorkFlowLevelId INT NOT NULL DEFAULT 1504,
  Createdby VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Transfer lines; Refno is NULL while the line waits in its cost centre's list.
CREATE TABLE ItemsTransferList (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  Refno VARCHAR(100) NULL,
  CCCode VARCHAR(50) NOT NULL,
  ItemCode VARCHAR(50) NOT NULL,
  Qty DECIMAL(18,2) NULL,
  Basic DECIMAL(18,2) NULL,
  StockType VARCHAR(30) NULL,
  DepPercent DECIMAL(9,2) NULL,
  DepAmount DECIMAL(18,2) NULL
);

-- Receipts (MRR) of transfers and of items from vendors and others.
CREATE TABLE TransferReceipt (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  MrrNo VARCHAR(100) NULL UNIQUE,
  RefNo VARCHAR(100) NULL,
  PoNo VARCHAR(100) NULL,
  Type VARCHAR(30) NULL,
  IndentNo VARCHAR(100) NULL,
  CCCode VARCHAR(50) NULL,
  Date DATETIME NULL,
  Remarks VARCHAR(1000) NULL,
  SumLostQty DECIMAL(18,2) NULL,
  SumDamagedQty DECIMAL(18,2) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NOT NULL DEFAULT 1505,
  Createdby VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE TransferReceiptList (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  MrrNo VARCHAR(100) NOT NULL,
  ListId VARCHAR(50) NULL,
  CCCode VARCHAR(50) NULL,
  ItemCode VARCHAR(50) NOT NULL,
  Amount DECIMAL(18,2) NULL,
  IssuedQty DECIMAL(18,2) NULL,
  LostQty DECIMAL(18,2) NULL,
  DamagedQty DECIMAL(18,2) NULL
);

CREATE TABLE DailyIssue (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  TranNo VARCHAR(100) NULL UNIQUE,
  CCCode VARCHAR(50) NOT NULL,
  Date DATETIME NULL,
  Remarks VARCHAR(1000) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NOT NULL DEFAULT 1506,
  Createdby VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE DailyIssueList (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  TranNo VARCHAR(100) NULL,
  CCCode VARCHAR(50) NOT NULL,
  ItemCode VARCHAR(50) NOT NULL,
  Qty DECIMAL(18,2) NULL
);

CREATE TABLE LostDamagedReport (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  RefNo VARCHAR(100) NULL UNIQUE,
  CCCode VARCHAR(50) NOT NULL,
  Date DATETIME NULL,
  Category VARCHAR(50) NULL,
  Reporttype VARCHAR(20) NULL,
  Remarks VARCHAR(1000) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NOT NULL DEFAULT 1507,
  ApprovedUser VARCHAR(100) NULL,
  Createdby VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE LostDamagedItems (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  RefNo VARCHAR(100) NULL,
  CCCode VARCHAR(50) NOT NULL,
  ItemCode VARCHAR(50) NOT NULL,
  Reporttype VARCHAR(20) NULL,
  LostQty DECIMAL(18,2) NULL,
  DamagedQty DECIMAL(18,2) NULL,
  AvlQty DECIMAL(18,2) NULL,
  StockType VARCHAR(30) NULL
);

CREATE TABLE EmpAssetAllocation (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  AllocationRefno VARCHAR(100) NULL UNIQUE,
  EmpRefno VARCHAR(50) NOT NULL,
  EmpCCCode VARCHAR(50) NULL,
  ValidFrom DATETIME NULL,
  Remarks VARCHAR(1000) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NOT NULL DEFAULT 1508,
  Createdby VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE EmpAssetDeAllocation (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  DeAllocationRefno VARCHAR(100) NULL UNIQUE,
  AllocationRefno VARCHAR(100) NULL,
  EmpRefno VARCHAR(50) NOT NULL,
  EmpCCCode VARCHAR(50) NULL,
  ValidTo DATETIME NULL,
  Remarks VARCHAR(1000) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NOT NULL DEFAULT 1509,
  Createdby VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Items of an employee: AllocationRefno NULL while waiting in the list; Status 'Allocated' once
-- the allocation is approved, 'DeAllocated' once its de-allocation is.
CREATE TABLE EmpAssetItems (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  AllocationRefno VARCHAR(100) NULL,
  DeAllocationRefno VARCHAR(100) NULL,
  EmpRefno VARCHAR(50) NOT NULL,
  EmpCCCode VARCHAR(50) NULL,
  ItemCode VARCHAR(50) NOT NULL,
  Status VARCHAR(20) NULL
);

DELIMITER //
-- A date as the screens send it (dd/mm/yyyy, dd-Mon-yyyy or yyyy-mm-dd); today when empty.
CREATE FUNCTION fnPurDate(d VARCHAR(50)) RETURNS DATETIME DETERMINISTIC
RETURN CASE WHEN IFNULL(TRIM(d), '') = '' THEN NOW()
  ELSE COALESCE(STR_TO_DATE(d, '%d/%m/%Y'), STR_TO_DATE(d, '%d-%b-%Y'), STR_TO_DATE(d, '%Y-%m-%d'), STR_TO_DATE(LEFT(d, 19), '%Y-%m-%dT%H:%i:%s'), NOW()) END //

-- Adds (or with a negative quantity takes) an item's quantity to a cost centre's stock.
CREATE PROCEDURE spPurAddStock(IN p_CC VARCHAR(50), IN p_Item VARCHAR(50), IN p_Qty DECIMAL(18,2), IN p_Basic DECIMAL(18,2))
BEGIN
  INSERT INTO Stock (CCCode, ItemCode, Quantity, Basic) VALUES (p_CC, p_Item, IFNULL(p_Qty, 0), p_Basic)
  ON DUPLICATE KEY UPDATE Quantity = Quantity + IFNULL(p_Qty, 0), Basic = IFNULL(p_Basic, Basic);
END //

-- Item categories, major groups, units
CREATE PROCEDURE spInsertItemCategory(IN CategoryCode VARCHAR(20), IN CategoryName VARCHAR(200), OUT AddCategoryResult VARCHAR(100))
BEGIN
  IF EXISTS (SELECT 1 FROM ItemCategory c WHERE c.CategoryCode = CategoryCode OR c.CategoryName = CategoryName) THEN
    SET AddCategoryResult = 'Exists';
  ELSE
    INSERT INTO ItemCategory (CategoryCode, CategoryName) VALUES (CategoryCode, CategoryName);
    SET AddCategoryResult = 'Submited';
  END IF;
END //

CREATE PROCEDURE spInsertMajorGroup(IN CategoryCode VARCHAR(20), IN CategoryName VARCHAR(200), IN MajorgroupCode VARCHAR(20),
  IN MajorgroupName VARCHAR(200), OUT AddMajorGroupResult VARCHAR(100))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM ItemCategory c WHERE c.CategoryCode = CategoryCode) THEN
    SET AddMajorGroupResult = 'Category not found';
  ELSEIF EXISTS (SELECT 1 FROM MajorGroup m WHERE m.CategoryCode = CategoryCode AND (m.MajorGroupCode = MajorgroupCode OR m.MajorGroupName = MajorgroupName)) THEN
    SET AddMajorGroupResult = 'Exists';
  ELSE
    INSERT INTO MajorGroup (CategoryCode, MajorGroupCode, MajorGroupName) VALUES (CategoryCode, MajorgroupCode, MajorgroupName);
    SET AddMajorGroupResult = 'Submited';
  END IF;
END //

CREATE PROCEDURE spInsertUnits(IN Units VARCHAR(50), OUT AddUnitsResult VARCHAR(100))
BEGIN
  IF EXISTS (SELECT 1 FROM Units u WHERE u.Units = Units) THEN
    SET AddUnitsResult = 'Exists';
  ELSE
    INSERT INTO Units (Units) VALUES (Units);
    SET AddUnitsResult = 'Submited';
  END IF;
END //

CREATE PROCEDURE spGetAllUnits()
SELECT u.Units Unitsval, u.Units Unitstext FROM Units u ORDER BY u.Units //

CREATE PROCEDURE spGetItemCategoryDetails()
SELECT c.CategoryCode Categoryid, c.CategoryName CategoryValue FROM ItemCategory c ORDER BY c.CategoryCode //

CREATE PROCEDURE spGetViewItemCategoryDetails()
SELECT c.CategoryCode Categoryid, CONCAT(c.CategoryCode, ' - ', c.CategoryName) CategoryValue FROM ItemCategory c ORDER BY c.CategoryCode //

CREATE PROCEDURE spGetIndentCategoryDetails(IN CType VARCHAR(50))
CALL spGetItemCategoryDetails() //

CREATE PROCEDURE spGetIndentCategoryDetailsIT()
CALL spGetItemCategoryDetails() //

CREATE PROCEDURE spGetIssueCategoryDetails()
CALL spGetItemCategoryDetails() //

CREATE PROCEDURE spGetItemCategoryDetailsstock()
CALL spGetItemCategoryDetails() //

CREATE PROCEDURE spGetMajorCategoryDetails()
SELECT m.MajorGroupCode Majorgroupval, CONCAT(m.CategoryCode, ' / ', m.MajorGroupName) Majorgrouptext FROM MajorGroup m ORDER BY m.CategoryCode, m.MajorGroupCode //

-- The major groups of a category (Search: its code, Tblname: its name).
CREATE PROCEDURE spGetMajorgroupCodes(IN Search VARCHAR(200), IN Tblname VARCHAR(200))
SELECT m.MajorGroupCode Majorgroupval, m.MajorGroupName Majorgrouptext
FROM MajorGroup m JOIN ItemCategory c ON c.CategoryCode = m.CategoryCode
WHERE c.CategoryCode = Search OR c.CategoryName = Tblname OR c.CategoryCode = Tblname
ORDER BY m.MajorGroupCode //

-- The sub groups that item codes of a category's major group use.
CREATE PROCEDURE spGetMajorsubgroups(IN tblname VARCHAR(200), IN Maj VARCHAR(50))
SELECT DISTINCT i.Subgroupcode Subgroupval, i.Subgroupcode Subgrouptext FROM ItemCodes i
WHERE i.ItemCodeType = tblname AND i.Majorgroupcode = Maj AND IFNULL(i.Subgroupcode, '') <> '' ORDER BY 1 //

-- The next specification code of a category's major group and sub group.
CREATE PROCEDURE spGetSpecificationcode(IN tblnamecat VARCHAR(200), IN MGrp VARCHAR(50), IN SGrp VARCHAR(50))
SELECT LPAD(IFNULL(MAX(CAST(i.Specificationcode AS UNSIGNED)), 0) + 1, 3, '0') Specificationcode,
  tblnamecat ItemCodeType, MGrp Majorgroupcode, SGrp Subgroupcode
FROM ItemCodes i WHERE i.ItemCodeType = tblnamecat AND i.Majorgroupcode = MGrp AND IFNULL(i.Subgroupcode, '') = IFNULL(SGrp, '') //

-- Item codes
CREATE PROCEDURE spSaveItemCodeDetails(IN Basicprice VARCHAR(50), IN HSNCode VARCHAR(50), IN ItemCode VARCHAR(50), IN ItemCodeType VARCHAR(20),
  IN ItemCodestartswith VARCHAR(20), IN Itemdca VARCHAR(50), IN Itemsdca VARCHAR(50), IN Majorgroupcode VARCHAR(20), IN Specification VARCHAR(500),
  IN Specificationcode VARCHAR(20), IN Subgrouptxtcode VARCHAR(20), IN Units VARCHAR(50), IN Itemname VARCHAR(300), IN Roleid INT,
  IN CreatedBy VARCHAR(100), OUT AddItemCodeStatus VARCHAR(100))
BEGIN
  DECLARE code VARCHAR(50) DEFAULT IFNULL(NULLIF(TRIM(ItemCode), ''),
    CONCAT(IFNULL(NULLIF(ItemCodestartswith, ''), ItemCodeType), IFNULL(Majorgroupcode, ''), IFNULL(Subgrouptxtcode, ''), IFNULL(Specificationcode, '')));
  IF EXISTS (SELECT 1 FROM ItemCodes i WHERE i.ItemCode = code) THEN
    SET AddItemCodeStatus = 'Exists';
  ELSE
    INSERT INTO ItemCodes (ItemCode, ItemName, ItemCodeType, Majorgroupcode, Subgroupcode, Specificationcode, Specification, Units,
      BasicPrice, HSNCode, DcaCode, SubDcaCode, Createdby)
    VALUES (code, Itemname, ItemCodeType, Majorgroupcode, Subgrouptxtcode, Specificationcode, Specification, Units,
      NULLIF(Basicprice, ''), HSNCode, Itemdca, Itemsdca, CreatedBy);
    INSERT INTO PurchaseRemarks (RefType, RefNo, Remarks, Action, RoleId, Createdby) VALUES ('ItemCode', code, NULL, 'Created', Roleid, CreatedBy);
    SET AddItemCodeStatus = 'Successfull';
  END IF;
END //

-- Item codes awaiting the role (RoleId), or one item code (RowId).
CREATE PROCEDURE spGetItemCodedetailsgrid(IN RoleId VARCHAR(20), IN RowId VARCHAR(20))
SELECT i.Id Rowid, i.ItemCode, i.ItemName Itemname, i.ItemCodeType, i.ItemCodeType ItemCategoryCode, c.CategoryName ItemCategoryName,
  i.Majorgroupcode, m.MajorGroupName Majorgroupname, i.Subgroupcode, i.Subgroupcode Subgrouptxtcode, i.Specificationcode, i.Specification,
  i.Units, CAST(i.BasicPrice AS CHAR) Basicprice, i.HSNCode, i.DcaCode Itemdca, i.SubDcaCode Itemsdca, i.Status, i.WorkFlowLevelId MOID,
  i.Createdby, i.Remarks
FROM ItemCodes i LEFT JOIN ItemCategory c ON c.CategoryCode = i.ItemCodeType
  LEFT JOIN MajorGroup m ON m.CategoryCode = i.ItemCodeType AND m.MajorGroupCode = i.Majorgroupcode
WHERE (IFNULL(RowId, '') <> '' AND i.Id = RowId)
   OR (IFNULL(RowId, '') = '' AND i.Status = CAST(WorkFlowRoleLevel(i.WorkFlowLevelId, RoleId) - 1 AS CHAR))
ORDER BY i.Id //

-- Verify (or return/reject) an item code at the role's level.
CREATE PROCEDURE spVerifyItemCode(IN Rid VARCHAR(20), IN AprovalRemarks VARCHAR(1000), IN Action VARCHAR(50), IN RoleId VARCHAR(20),
  IN Createdby VARCHAR(100), OUT ICresult VARCHAR(500))
BEGIN
  UPDATE ItemCodes i SET i.Status = IF(Action LIKE 'Return%', 'Returned', WorkFlowNextStatus(i.WorkFlowLevelId, RoleId, Action)), i.Remarks = AprovalRemarks
  WHERE i.Id = Rid AND i.Status = CAST(WorkFlowRoleLevel(i.WorkFlowLevelId, RoleId) - 1 AS CHAR);
  IF ROW_COUNT() > 0 THEN
    INSERT INTO PurchaseRemarks (RefType, RefNo, Remarks, Action, RoleId, Createdby)
    SELECT 'ItemCode', i.ItemCode, AprovalRemarks, Action, RoleId, Createdby FROM ItemCodes i WHERE i.Id = Rid;
    INSERT IGNORE INTO Masterdata (ItemCode, Status) SELECT i.ItemCode, 'Active' FROM ItemCodes i WHERE i.Id = Rid AND i.Status = 'Approved';
    INSERT IGNORE INTO itemcodecreation (categorycode, majorgroupcode, dcacode, subdcacode)
    SELECT i.ItemCodeType, i.Majorgroupcode, i.DcaCode, i.SubDcaCode FROM ItemCodes i WHERE i.Id = Rid AND i.Status = 'Approved';
    SET ICresult = 'Submitted';
  ELSE
    SET ICresult = 'Not awaiting your verification';
  END IF;
END //

-- Correct a returned item code and send it for verification again.
CREATE PROCEDURE spUpdateItemCodeDetails(IN Rowid VARCHAR(20), IN Itemname VARCHAR(300), IN Basicprice VARCHAR(50), IN Itemsdca VARCHAR(50),
  IN Specification VARCHAR(500), IN Units VARCHAR(50), IN Roleid INT, IN CreatedBy VARCHAR(100), OUT UpdateItemCodeStatus VARCHAR(100))
BEGIN
  UPDATE ItemCodes i SET i.ItemName = Itemname, i.BasicPrice = NULLIF(Basicprice, ''), i.SubDcaCode = Itemsdca,
    i.Specification = Specification, i.Units = Units, i.Status = '0'
  WHERE i.Id = Rowid AND i.Status = 'Returned';
  SET UpdateItemCodeStatus = IF(ROW_COUNT() > 0, 'Successfull', 'Not returned');
END //

CREATE PROCEDURE spGetItemCodesView()
SELECT i.Id Rowid, i.ItemCode, i.ItemName Itemname, i.ItemCodeType, c.CategoryName ItemCategoryName, i.Majorgroupcode, i.Subgroupcode,
  i.Specificationcode, i.Specification, i.Units, CAST(i.BasicPrice AS CHAR) Basicprice, i.HSNCode, i.DcaCode Itemdca, i.SubDcaCode Itemsdca, i.Status
FROM ItemCodes i LEFT JOIN ItemCategory c ON c.CategoryCode = i.ItemCodeType ORDER BY i.ItemCode //

CREATE PROCEDURE spGetItemCodesGridDetail(IN ItemCodeType VARCHAR(20), IN Majorgroupcode VARCHAR(20))
SELECT i.Id Rowid, i.ItemCode, i.ItemName Itemname, i.ItemCodeType, i.Majorgroupcode, i.Subgroupcode, i.Specificationcode, i.Specification,
  i.Units, CAST(i.BasicPrice AS CHAR) Basicprice, i.HSNCode, i.DcaCode Itemdca, i.SubDcaCode Itemsdca, i.Status
FROM ItemCodes i
WHERE (IFNULL(ItemCodeType, '') = '' OR i.ItemCodeType = ItemCodeType) AND (IFNULL(Majorgroupcode, '') = '' OR i.Majorgroupcode = Majorgroupcode)
ORDER BY i.ItemCode //

-- HSN / SAC codes
CREATE PROCEDURE spGetHSNCategory()
SELECT h.CategoryId, h.CategoryValue FROM HSNCategory h ORDER BY h.CategoryId //

-- A new code (Submittype 'New'), or a returned one corrected (Rid) and sent for verification again.
CREATE PROCEDURE spSaveHSNDetails(IN CodeCategory VARCHAR(20), IN HSNCategory VARCHAR(100), IN Submittype VARCHAR(50), IN HsnCode VARCHAR(50),
  IN CGSTRate VARCHAR(20), IN SGSTRate VARCHAR(20), IN IGSTRate VARCHAR(20), IN Remarks VARCHAR(1000), IN Rid VARCHAR(20), IN Roleid INT,
  IN CreatedBy VARCHAR(100), OUT AddHSNStatus VARCHAR(100))
BEGIN
  IF IFNULL(Rid, '') NOT IN ('', '0') THEN
    UPDATE HSNSACCodes h SET h.CodeCategory = CodeCategory, h.HSNCategory = HSNCategory, h.HsnCode = HsnCode, h.CGSTRate = NULLIF(CGSTRate, ''),
      h.SGSTRate = NULLIF(SGSTRate, ''), h.IGSTRate = NULLIF(IGSTRate, ''), h.Remarks = Remarks, h.Status = '0'
    WHERE h.id = Rid AND h.Status = 'Returned';
    SET AddHSNStatus = IF(ROW_COUNT() > 0, 'Successfull', 'Not returned');
  ELSEIF EXISTS (SELECT 1 FROM HSNSACCodes h WHERE h.HsnCode = HsnCode AND h.Status <> 'Rejected') THEN
    SET AddHSNStatus = 'Exists';
  ELSE
    INSERT INTO HSNSACCodes (CodeCategory, HSNCategory, HsnCode, CGSTRate, SGSTRate, IGSTRate, Remarks, Createdby)
    VALUES (CodeCategory, HSNCategory, HsnCode, NULLIF(CGSTRate, ''), NULLIF(SGSTRate, ''), NULLIF(IGSTRate, ''), Remarks, CreatedBy);
    SET AddHSNStatus = 'Successfull';
  END IF;
END //

-- Codes awaiting the role (pRowId: the role), or one code (Id).
CREATE PROCEDURE spGetHsndetailsgrid(IN pRowId VARCHAR(20), IN Id VARCHAR(20))
SELECT h.id Rowid, h.CodeCategory Category, h.CodeCategory CodeType, h.HSNCategory, h.HsnCode HSNCode, CAST(h.CGSTRate AS CHAR) Cgstrate,
  CAST(h.SGSTRate AS CHAR) Sgstrate, CAST(h.IGSTRate AS CHAR) Igstrate, h.Remarks, h.ReturnRemarks, h.Status, h.WorkFlowLevelId MOID, h.Createdby
FROM HSNSACCodes h
WHERE (IFNULL(Id, '') <> '' AND h.id = Id)
   OR (IFNULL(Id, '') = '' AND h.Status = CAST(WorkFlowRoleLevel(h.WorkFlowLevelId, pRowId) - 1 AS CHAR))
ORDER BY h.id //

CREATE PROCEDURE spVerifyHSNCode(IN Rid VARCHAR(20), IN AprovalRemarks VARCHAR(1000), IN Action VARCHAR(50), IN RoleId VARCHAR(20),
  IN Createdby VARCHAR(100), OUT HSNresult VARCHAR(500))
BEGIN
  UPDATE HSNSACCodes h SET h.Status = IF(Action LIKE 'Return%', 'Returned', WorkFlowNextStatus(h.WorkFlowLevelId, RoleId, Action)), h.ReturnRemarks = AprovalRemarks
  WHERE h.id = Rid AND h.Status = CAST(WorkFlowRoleLevel(h.WorkFlowLevelId, RoleId) - 1 AS CHAR);
  IF ROW_COUNT() > 0 THEN
    INSERT INTO PurchaseRemarks (RefType, RefNo, Remarks, Action, RoleId, Createdby) VALUES ('HSN', Rid, AprovalRemarks, Action, RoleId, Createdby);
    SET HSNresult = 'Submitted';
  ELSE
    SET HSNresult = 'Not awaiting your verification';
  END IF;
END //

-- New rates of an approved code.
CREATE PROCEDURE spUpdateHSNDetails(IN Rowid VARCHAR(20), IN Remarks VARCHAR(1000), IN CGSTRate VARCHAR(20), IN SGSTRate VARCHAR(20),
  IN IGSTRate VARCHAR(20), IN Roleid INT, IN CreatedBy VARCHAR(100), OUT UpdateHSNStatus VARCHAR(100))
BEGIN
  UPDATE HSNSACCodes h SET h.CGSTRate = NULLIF(CGSTRate, ''), h.SGSTRate = NULLIF(SGSTRate, ''), h.IGSTRate = NULLIF(IGSTRate, ''), h.Remarks = Remarks
  WHERE h.id = Rowid AND h.Status IN ('Approved', 'Returned');
  IF ROW_COUNT() > 0 THEN
    INSERT INTO PurchaseRemarks (RefType, RefNo, Remarks, Action, RoleId, Createdby) VALUES ('HSN', Rowid, Remarks, 'Updated', Roleid, CreatedBy);
    SET UpdateHSNStatus = 'Successfull';
  ELSE
    SET UpdateHSNStatus = 'Not found';
  END IF;
END //

-- One code by id, or every code when Id is empty.
CREATE PROCEDURE spGetHSNDetails(IN Id VARCHAR(20))
SELECT h.id Rowid, h.CodeCategory Category, h.CodeCategory CodeType, h.HSNCategory, h.HsnCode HSNCode, CAST(h.CGSTRate AS CHAR) Cgstrate,
  CAST(h.SGSTRate AS CHAR) Sgstrate, CAST(h.IGSTRate AS CHAR) Igstrate, h.Remarks, h.Status
FROM HSNSACCodes h WHERE IFNULL(Id, '') IN ('', '0') OR h.id = Id ORDER BY h.id //

-- Approved codes of a kind (HSN / SAC; all kinds when Id is empty).
CREATE PROCEDURE spGetHSNCodes(IN Id VARCHAR(20))
SELECT h.id HSNID, h.HsnCode HSNCode FROM HSNSACCodes h
WHERE h.Status = 'Approved' AND (IFNULL(Id, '') IN ('', '0') OR h.CodeCategory = Id) ORDER BY h.HsnCode //

CREATE PROCEDURE spGetHSNCodesAll()
SELECT CAST(h.id AS CHAR) hsnid, h.HsnCode hsnvalue FROM HSNSACCodes h WHERE h.Status = 'Approved' ORDER BY h.HsnCode //
DELIMITER ;

DELIMITER //
-- Indents
CREATE PROCEDURE spGetIndentDefineTypeDetails(IN CCode VARCHAR(50))
SELECT t.Defineid, t.DefineValue FROM IndentDefineType t ORDER BY t.Defineid //

-- Approved item codes of a category whose code or name holds the text typed.
CREATE PROCEDURE spGetAutoCompleteDetails(IN Pfx VARCHAR(200), IN Typ VARCHAR(50), IN Cat VARCHAR(20))
SELECT i.ItemCode, i.ItemName, i.Specification, i.DcaCode, i.SubDcaCode, CAST(i.BasicPrice AS CHAR) BasicPrice, i.Units,
  CONCAT(i.ItemCode, ' - ', i.ItemName) SearchItem
FROM ItemCodes i
WHERE i.Status = 'Approved' AND (IFNULL(Cat, '') = '' OR i.ItemCodeType = Cat)
  AND (i.ItemCode LIKE CONCAT(IFNULL(Pfx, ''), '%') OR i.ItemName LIKE CONCAT('%', IFNULL(Pfx, ''), '%'))
ORDER BY i.ItemCode LIMIT 50 //

-- An item into the cost centre's list of items to indent.
CREATE PROCEDURE spInsertIndentItems(IN ItemCode VARCHAR(50), IN CCCode VARCHAR(50), OUT AddItemsResult VARCHAR(500))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM ItemCodes i WHERE i.ItemCode = ItemCode AND i.Status = 'Approved') THEN
    SET AddItemsResult = 'Item code not found';
  ELSEIF EXISTS (SELECT 1 FROM IndentList l WHERE l.IndentNo IS NULL AND l.CCCode = CCCode AND l.ItemCode = ItemCode) THEN
    SET AddItemsResult = 'Exists';
  ELSE
    INSERT INTO IndentList (CCCode, ItemCode, BasicPrice) SELECT CCCode, i.ItemCode, i.BasicPrice FROM ItemCodes i WHERE i.ItemCode = ItemCode;
    SET AddItemsResult = 'Submited';
  END IF;
END //

-- An item added to an indent that was returned for correction.
CREATE PROCEDURE spUpdateIndentItems(IN ItemCode VARCHAR(50), IN IndentNo VARCHAR(100), IN CCCode VARCHAR(50), OUT AddItemsResult VARCHAR(500))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM Indents n WHERE n.IndentNo = IndentNo AND n.Status = 'Returned') THEN
    SET AddItemsResult = 'Indent not returned';
  ELSEIF EXISTS (SELECT 1 FROM IndentList l WHERE l.IndentNo = IndentNo AND l.ItemCode = ItemCode) THEN
    SET AddItemsResult = 'Exists';
  ELSE
    INSERT INTO IndentList (IndentNo, CCCode, ItemCode, BasicPrice, Quantity, Amount)
    SELECT IndentNo, CCCode, i.ItemCode, i.BasicPrice, 0, 0 FROM ItemCodes i WHERE i.ItemCode = ItemCode AND i.Status = 'Approved';
    SET AddItemsResult = IF(ROW_COUNT() > 0, 'Submited', 'Item code not found');
  END IF;
END //

-- The cost centre's list of items waiting to be indented, with the stock it holds.
CREATE PROCEDURE spGetItemCodesdetailsbyCC(IN CCode VARCHAR(50))
SELECT CAST(l.IndentListId AS CHAR) IndentListId, l.ItemCode, i.ItemName, i.Specification, i.DcaCode, i.SubDcaCode,
  CAST(l.BasicPrice AS CHAR) BasicPrice, i.Units, CAST(l.Quantity AS CHAR) Quantity, CAST(IFNULL(s.Quantity, 0) AS CHAR) Stock, l.CCCode Costcenter
FROM IndentList l JOIN ItemCodes i ON i.ItemCode = l.ItemCode LEFT JOIN Stock s ON s.CCCode = l.CCCode AND s.ItemCode = l.ItemCode
WHERE l.IndentNo IS NULL AND l.CCCode = CCode ORDER BY l.IndentListId //

CREATE PROCEDURE spDeleteIndentItem(IN Indentlistid VARCHAR(20), OUT DeleteIndStatus VARCHAR(500))
BEGIN
  DELETE l FROM IndentList l LEFT JOIN Indents n ON n.IndentNo = l.IndentNo
  WHERE l.IndentListId = Indentlistid AND (l.IndentNo IS NULL OR n.Status = 'Returned');
  SET DeleteIndStatus = IF(ROW_COUNT() > 0, 'Submited', 'Not found');
END //

-- Lines of an indent from comma lists of list ids, quantities (and issued/purchased quantities) and amounts.
CREATE PROCEDURE spPurIndentLines(IN p_IndentNo VARCHAR(100), IN p_Ids LONGTEXT, IN p_Qtys LONGTEXT, IN p_Amts LONGTEXT,
  IN p_Issued LONGTEXT, IN p_Purchased LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  WHILE i <= ListCount(p_Ids) DO
    UPDATE IndentList l SET l.IndentNo = p_IndentNo, l.Quantity = NULLIF(ListItem(p_Qtys, i), ''), l.Amount = NULLIF(ListItem(p_Amts, i), ''),
      l.IssuedQty = NULLIF(ListItem(p_Issued, i), ''), l.PurchasedQty = NULLIF(ListItem(p_Purchased, i), '')
    WHERE l.IndentListId = ListItem(p_Ids, i);
    SET i = i + 1;
  END WHILE;
END //

-- A new indent of a cost centre from its list of items waiting (IndentType p_Type).
CREATE PROCEDURE spPurNewIndent(IN p_Ids LONGTEXT, IN p_Qtys LONGTEXT, IN p_Amts LONGTEXT, IN p_Issued LONGTEXT, IN p_Purchased LONGTEXT,
  IN p_TotalAmt VARCHAR(50), IN p_Date VARCHAR(50), IN p_Remarks VARCHAR(1000), IN p_CC VARCHAR(50), IN p_Type VARCHAR(30), IN p_By VARCHAR(100),
  IN p_Role VARCHAR(20), OUT p_Status VARCHAR(100), OUT p_No VARCHAR(100))
BEGIN
  DECLARE v_no VARCHAR(100);
  IF ListCount(p_Ids) = 0 OR ListCount(p_Ids) <> (SELECT COUNT(*) FROM IndentList l
       WHERE l.IndentNo IS NULL AND l.CCCode = p_CC AND FIND_IN_SET(l.IndentListId, REPLACE(p_Ids, ' ', ''))) THEN
    SET p_Status = 'No items to indent';
  ELSE
    INSERT INTO Indents (CCCode, Date, Amount, Remarks, IndentType, Createdby) VALUES (p_CC, fnPurDate(p_Date), NULLIF(p_TotalAmt, ''), p_Remarks, p_Type, p_By);
    SET v_no = CONCAT(p_CC, '/IND/', LPAD(LAST_INSERT_ID(), 4, '0'));
    UPDATE Indents n SET n.IndentNo = v_no WHERE n.IndentId = LAST_INSERT_ID();
    CALL spPurIndentLines(v_no, p_Ids, p_Qtys, p_Amts, p_Issued, p_Purchased);
    INSERT INTO PurchaseRemarks (RefType, RefNo, Remarks, Action, RoleId, Createdby) VALUES ('Indent', v_no, p_Remarks, 'Raised', p_Role, p_By);
    SET p_Status = 'Submited', p_No = v_no;
  END IF;
END //

CREATE PROCEDURE spSaveIndent(IN IndentListids LONGTEXT, IN Qtys LONGTEXT, IN Amts LONGTEXT, IN TotalAmt VARCHAR(50), IN Date VARCHAR(50),
  IN Remarks VARCHAR(1000), IN CCCode VARCHAR(50), IN Createdby VARCHAR(100), IN Roleid VARCHAR(20),
  OUT AddIndentStatus VARCHAR(100), OUT AddIndentNo VARCHAR(100))
CALL spPurNewIndent(IndentListids, Qtys, Amts, NULL, NULL, TotalAmt, Date, Remarks, CCCode, 'Normal', Createdby, Roleid, AddIndentStatus, AddIndentNo) //

-- An indent of a central store keeper: quantities issued from stock, to be transferred from other
-- cost centres (TItemCodes/TCCCodes/TQtys) and to be purchased.
CREATE PROCEDURE spSaveCSKIndent(IN IndentListids LONGTEXT, IN IssuedQtys LONGTEXT, IN PurchasedQtys LONGTEXT, IN TotalQtys LONGTEXT, IN Amts LONGTEXT,
  IN TotalAmt VARCHAR(50), IN SumIssuedQty VARCHAR(50), IN CCCode VARCHAR(50), IN TItemCodes LONGTEXT, IN TCCCodes LONGTEXT, IN TQtys LONGTEXT,
  IN Date VARCHAR(50), IN Remarks VARCHAR(1000), IN Createdby VARCHAR(100), IN Roleid VARCHAR(20),
  OUT AddIndentStatus VARCHAR(100), OUT AddIndentNo VARCHAR(100))
CALL spPurNewIndent(IndentListids, TotalQtys, Amts, IssuedQtys, PurchasedQtys, TotalAmt, Date, Remarks, CCCode, 'CSK', Createdby, Roleid,
  AddIndentStatus, AddIndentNo) //

-- The role's level and the last level of a master operation's workflow.
CREATE PROCEDURE spGetIndentLevels(IN MOID VARCHAR(20), IN Roleid VARCHAR(20))
SELECT MOID MOID, IFNULL(WorkFlowRoleLevel(MOID, Roleid), 0) IndentPresentLevel,
  IFNULL((SELECT MAX(w.LevelOfApproval) FROM WorkFlowLevels w WHERE w.MasterOperationID = MOID AND w.Status = '1'), 0) IndentDefineLevel,
  IFNULL((SELECT MAX(w.LevelOfApproval) FROM WorkFlowLevels w WHERE w.MasterOperationID = MOID AND w.Status = '1'), 0) NewItemDefineLevel //

-- Indents awaiting the role.
CREATE PROCEDURE spGetIndentdetailsgrid(IN Roleid VARCHAR(20), IN Userid VARCHAR(20), IN Roleids VARCHAR(50))
SELECT n.IndentNo Indentno, n.CCCode Costcenter, DATE_FORMAT(n.Date, '%d-%b-%Y') Date, CAST(n.Amount AS CHAR) TotalAmount, n.Remarks,
  n.Status, n.IndentType, n.WorkFlowLevelId MOID, n.Createdby
FROM Indents n
WHERE n.Status = CAST(WorkFlowRoleLevel(n.WorkFlowLevelId, Roleid) - 1 AS CHAR)
  AND (IFNULL(Roleids, 'No') <> 'Yes' OR n.CCCode IN (SELECT u.CCCode FROM UserCostCenters u WHERE u.UserId = Userid))
ORDER BY n.IndentId //

CREATE PROCEDURE spGetVerificationIndentbyCode(IN Indent VARCHAR(100), IN RoleId INT)
SELECT n.IndentNo Indentno, n.CCCode Costcenter, DATE_FORMAT(n.Date, '%d-%b-%Y') Date, CAST(n.Amount AS CHAR) TotalAmount, n.Remarks,
  n.Status, n.IndentType, n.IndentType IndentTypeDefine, n.WorkFlowLevelId MOID, n.Createdby, c.CC_Type CCType,
  IFNULL(WorkFlowRoleLevel(n.WorkFlowLevelId, RoleId), 0) IndentPresentLevel,
  IFNULL((SELECT MAX(w.LevelOfApproval) FROM WorkFlowLevels w WHERE w.MasterOperationID = n.WorkFlowLevelId AND w.Status = '1'), 0) IndentDefineLevel
FROM Indents n LEFT JOIN Cost_Center c ON c.CC_Code = n.CCCode WHERE n.IndentNo = Indent //

-- The lines of an indent.
CREATE PROCEDURE spGetItemCodesbyCCDetails(IN Indent VARCHAR(100))
SELECT CAST(l.IndentListId AS CHAR) IndentListId, CAST(l.IndentListId AS CHAR) Rowid, l.ItemCode, i.ItemName, i.Specification, i.DcaCode, i.SubDcaCode,
  CAST(l.BasicPrice AS CHAR) BasicPrice, i.Units, CAST(l.Quantity AS CHAR) Quantity, CAST(l.Amount AS CHAR) Amount,
  CAST(IFNULL(s.Quantity, 0) AS CHAR) Stock, CAST(l.IssuedQty AS CHAR) IssuedQty, CAST(l.PurchasedQty AS CHAR) PurchasedQty,
  CAST(IFNULL(s.Quantity, 0) AS CHAR) AvailableQty, l.IndentNo Indentno, l.CCCode Costcenter
FROM IndentList l JOIN ItemCodes i ON i.ItemCode = l.ItemCode LEFT JOIN Stock s ON s.CCCode = l.CCCode AND s.ItemCode = l.ItemCode
WHERE l.IndentNo = Indent ORDER BY l.IndentListId //

CREATE PROCEDURE spGetItemCodesbyOthersDetails(IN Indent VARCHAR(100), IN Role VARCHAR(20))
SELECT CAST(l.IndentListId AS CHAR) IndentListId, CAST(l.IndentListId AS CHAR) Rowid, l.ItemCode, i.ItemName, i.Specification, i.DcaCode, i.SubDcaCode,
  CAST(l.BasicPrice AS CHAR) BasicPrice, i.Units, CAST(l.Quantity - IFNULL(l.TransferredQty, 0) AS CHAR) Quantity, CAST(l.Amount AS CHAR) Amount,
  CAST((SELECT IFNULL(SUM(s.Quantity), 0) FROM Stock s WHERE s.ItemCode = l.ItemCode AND s.CCCode <> l.CCCode) AS CHAR) AvailableQty,
  l.IndentNo Indentno, l.CCCode Costcenter
FROM IndentList l JOIN ItemCodes i ON i.ItemCode = l.ItemCode
WHERE l.IndentNo = Indent ORDER BY l.IndentListId //

CREATE PROCEDURE spGetItemCodesbyPUMDetails(IN Indent VARCHAR(100), IN Role VARCHAR(20))
SELECT CAST(l.IndentListId AS CHAR) IndentListId, CAST(l.IndentListId AS CHAR) Rowid, l.ItemCode, i.ItemName, i.Specification, i.DcaCode, i.SubDcaCode,
  CAST(l.BasicPrice AS CHAR) BasicPrice, i.Units, CAST(l.Quantity AS CHAR) Quantity, CAST(l.Amount AS CHAR) Amount,
  CAST(IFNULL(l.PurchasedQty, l.Quantity - IFNULL(l.TransferredQty, 0)) AS CHAR) PurchasedQty, l.IndentNo Indentno, l.CCCode Costcenter
FROM IndentList l JOIN ItemCodes i ON i.ItemCode = l.ItemCode
WHERE l.IndentNo = Indent ORDER BY l.IndentListId //

-- Remarks given on an indent.
CREATE PROCEDURE spGetRemarksbyCCDetails(IN IndentNo VARCHAR(100))
SELECT r.Remarks, r.Action ItemStatus, r.Action Status, r.Createdby, DATE_FORMAT(r.CreatedOn, '%d-%b-%Y') Date, r.RefNo Indentno
FROM PurchaseRemarks r WHERE r.RefType = 'Indent' AND r.RefNo = IndentNo ORDER BY r.Id //

-- Verify, return or reject an indent at the role's level, with the quantities the verifier set
-- (Rid: list ids, NewQtys: quantities, Amounts: amounts).
CREATE PROCEDURE spVerifyIndent(IN Rid LONGTEXT, IN Nids LONGTEXT, IN Newids LONGTEXT, IN NewQtys LONGTEXT, IN NQty LONGTEXT, IN Basics LONGTEXT,
  IN Amounts LONGTEXT, IN Totalqty LONGTEXT, IN TItemCodes LONGTEXT, IN TCCCodes LONGTEXT, IN TQtys LONGTEXT, IN IndentNo VARCHAR(100),
  IN AprovalRemarks VARCHAR(1000), IN Action VARCHAR(50), IN RoleId VARCHAR(20), IN Createdby VARCHAR(100), OUT ICresult VARCHAR(500))
BEGIN
  DECLARE i INT DEFAULT 1;
  UPDATE Indents n SET n.Status = IF(Action LIKE 'Return%', 'Returned', WorkFlowNextStatus(n.WorkFlowLevelId, RoleId, Action))
  WHERE n.IndentNo = IndentNo AND n.Status = CAST(WorkFlowRoleLevel(n.WorkFlowLevelId, RoleId) - 1 AS CHAR);
  IF ROW_COUNT() > 0 THEN
    WHILE i <= ListCount(Rid) DO
      UPDATE IndentList l SET l.Quantity = IFNULL(NULLIF(ListItem(NewQtys, i), ''), l.Quantity),
        l.Amount = IFNULL(NULLIF(ListItem(Amounts, i), ''), l.Amount)
      WHERE l.IndentListId = ListItem(Rid, i) AND l.IndentNo = IndentNo;
      SET i = i + 1;
    END WHILE;
    UPDATE Indents n SET n.Amount = (SELECT SUM(l.Amount) FROM IndentList l WHERE l.IndentNo = IndentNo)
    WHERE n.IndentNo = IndentNo AND ListCount(Rid) > 0;
    INSERT INTO PurchaseRemarks (RefType, RefNo, Remarks, Action, RoleId, Createdby) VALUES ('Indent', IndentNo, AprovalRemarks, Action, RoleId, Createdby);
    SET ICresult = 'Submitted';
  ELSE
    SET ICresult = 'Not awaiting your verification';
  END IF;
END //

-- A returned indent corrected and sent for verification again.
CREATE PROCEDURE spReturnUpdateIndent(IN IndentListids LONGTEXT, IN Qtys LONGTEXT, IN Amts LONGTEXT, IN TotalAmt VARCHAR(50), IN Remarks VARCHAR(1000),
  IN IndentNo VARCHAR(100), IN CCCode VARCHAR(50), IN Createdby VARCHAR(100), IN Roleid VARCHAR(20), OUT AddIndentStatus VARCHAR(100))
BEGIN
  UPDATE Indents n SET n.Status = '0', n.Amount = NULLIF(TotalAmt, ''), n.Remarks = Remarks WHERE n.IndentNo = IndentNo AND n.Status = 'Returned';
  IF ROW_COUNT() > 0 THEN
    CALL spPurIndentLines(IndentNo, IndentListids, Qtys, Amts, NULL, NULL);
    INSERT INTO PurchaseRemarks (RefType, RefNo, Remarks, Action, RoleId, Createdby) VALUES ('Indent', IndentNo, Remarks, 'Updated', Roleid, Createdby);
    SET AddIndentStatus = 'Submited';
  ELSE
    SET AddIndentStatus = 'Indent not returned';
  END IF;
END //

CREATE PROCEDURE spCancelIndent(IN IndentNo VARCHAR(100))
BEGIN
  UPDATE Indents n SET n.Status = 'Cancelled' WHERE n.IndentNo = IndentNo AND n.Status NOT IN ('Approved', 'Cancelled');
  SELECT IF(ROW_COUNT() > 0, 'Cancelled', 'Not cancelled') Result;
END //

-- Cost centres (other than CCCode) holding stock of the indent's items.
CREATE PROCEDURE spGetIndentCCCodes(IN Indent VARCHAR(100), IN CCCode VARCHAR(50))
SELECT DISTINCT c.CC_Code, CONCAT(c.CC_Code, ' , ', c.CC_Name) CC_Name
FROM IndentList l JOIN Stock s ON s.ItemCode = l.ItemCode AND s.Quantity > 0 JOIN Cost_Center c ON c.CC_Code = s.CCCode
WHERE l.IndentNo = Indent AND s.CCCode <> IFNULL(CCCode, '') ORDER BY c.CC_Code //

-- Stock of the indent's items at the cost centres named (CCCodes), CCCode's own apart.
CREATE PROCEDURE spGetIndentCCGridview(IN CCCodes LONGTEXT, IN Indentno VARCHAR(100), IN CCCode VARCHAR(50))
SELECT s.CCCode, l.ItemCode, i.ItemName, i.Specification, i.Units, CAST(l.Quantity AS CHAR) RaisedQty, CAST(s.Quantity AS CHAR) AvailableQty,
  CAST(s.Basic AS CHAR) Basic
FROM IndentList l JOIN ItemCodes i ON i.ItemCode = l.ItemCode JOIN Stock s ON s.ItemCode = l.ItemCode
WHERE l.IndentNo = Indentno AND s.CCCode <> IFNULL(CCCode, '') AND (IFNULL(CCCodes, '') = '' OR FIND_IN_SET(s.CCCode, REPLACE(CCCodes, ' ', '')))
ORDER BY s.CCCode, l.ItemCode //

CREATE PROCEDURE spGetIndentDetail(IN Cc VARCHAR(50), IN Fdate VARCHAR(50), IN Tdate VARCHAR(50))
SELECT n.CCCode Costcenter, c.CC_Name CCVal, n.IndentNo Indentno, DATE_FORMAT(n.Date, '%d-%b-%Y') Date, CAST(n.Amount AS CHAR) Amount,
  n.Status ItemStatus, n.Remarks
FROM Indents n LEFT JOIN Cost_Center c ON c.CC_Code = n.CCCode
WHERE (IFNULL(Cc, '') = '' OR n.CCCode = Cc) AND n.IndentNo IS NOT NULL
  AND (IFNULL(Fdate, '') = '' OR n.Date >= DATE(fnPurDate(Fdate))) AND (IFNULL(Tdate, '') = '' OR n.Date < DATE(fnPurDate(Tdate)) + INTERVAL 1 DAY)
ORDER BY n.IndentId //

CREATE PROCEDURE spGetIndentItemsDetail(IN IndentNo VARCHAR(100))
SELECT CAST(l.IndentListId AS CHAR) Indid, l.IndentNo Indentno, l.ItemCode Itemcode, i.ItemName Itemname, i.Specification, CAST(l.BasicPrice AS CHAR) Basic,
  CAST(l.Quantity AS CHAR) RaisedQty, CAST(IFNULL(l.TransferredQty, 0) AS CHAR) TransferredQty, CAST(IFNULL(l.PurchasedQty, 0) AS CHAR) PurchasedQty,
  CAST(l.Amount AS CHAR) Amount, CAST(l.Amount AS CHAR) IndentValue, CAST(CAST(IFNULL(l.TransferredQty, 0) * l.BasicPrice AS DECIMAL(18,2)) AS CHAR) TransferredValue,
  CAST(l.Quantity - IFNULL(l.TransferredQty, 0) AS CHAR) ActuallQty
FROM IndentList l JOIN ItemCodes i ON i.ItemCode = l.ItemCode WHERE l.IndentNo = IndentNo ORDER BY l.IndentListId //

-- Transfers made against an indent, line by line.
CREATE PROCEDURE spGetIndentItemsTransferDetail(IN IndentNo VARCHAR(100))
SELECT t.Refno, t.FromCC, t.ToCC Costcenter, DATE_FORMAT(t.Date, '%d-%b-%Y') Date, l.ItemCode Itemcode, i.ItemName Itemname, i.Specification,
  CAST(l.Basic AS CHAR) Basic, CAST(l.Qty AS CHAR) TransferredQty, t.Status ItemStatus, t.Remarks, t.IndentNo Indentno
FROM ItemsTransfer t JOIN ItemsTransferList l ON l.Refno = t.Refno JOIN ItemCodes i ON i.ItemCode = l.ItemCode
WHERE t.IndentNo = IndentNo ORDER BY t.Id, l.Id //

-- 'Yes' when items have been transferred against the indent from the cost centre, else 'No'.
CREATE PROCEDURE CheckTransferWorkflow(IN Indent VARCHAR(100), IN ccCode VARCHAR(50))
SELECT IF(EXISTS (SELECT 1 FROM ItemsTransfer t WHERE t.IndentNo = Indent AND t.FromCC = ccCode AND t.Status <> 'Rejected'), 'Yes', 'No') //
DELIMITER ;

DELIMITER //
-- Items transfer
-- The approved cost centres of a user (every one for the administrator role).
CREATE PROCEDURE spGetCSKCCs(IN uid VARCHAR(20), IN Roleid VARCHAR(20))
SELECT c.CC_Code CCID, CONCAT(c.CC_Code, ' , ', c.CC_Name) CCVAL FROM Cost_Center c
WHERE c.Status = 'Approved' AND (Roleid = '1' OR c.CC_Code IN (SELECT u.CCCode FROM UserCostCenters u WHERE u.UserId = uid)) ORDER BY c.CC_Code //

CREATE PROCEDURE spGetCCs(IN userId VARCHAR(20), IN roleid VARCHAR(20))
CALL spGetCSKCCs(userId, roleid) //

-- Items in stock at a cost centre (Cctype) of a category, whose code or name holds the text typed.
CREATE PROCEDURE spGetAutoCompleteItemsTransfer(IN Prefix VARCHAR(200), IN Type VARCHAR(50), IN Category VARCHAR(20), IN Cctype VARCHAR(50))
SELECT i.ItemCode, i.ItemName, i.Specification, i.DcaCode, i.SubDcaCode, i.Units, CAST(s.Basic AS CHAR) Basic, CAST(s.Quantity AS CHAR) AvlQuantity,
  CONCAT(i.ItemCode, ' - ', i.ItemName) SearchItem
FROM Stock s JOIN ItemCodes i ON i.ItemCode = s.ItemCode
WHERE s.CCCode = Cctype AND s.Quantity > 0 AND (IFNULL(Category, '') = '' OR i.ItemCodeType = Category)
  AND (i.ItemCode LIKE CONCAT(IFNULL(Prefix, ''), '%') OR i.ItemName LIKE CONCAT('%', IFNULL(Prefix, ''), '%'))
ORDER BY i.ItemCode LIMIT 50 //

CREATE PROCEDURE spInsertItemsTransferItems(IN ItemCode VARCHAR(50), IN CCCode VARCHAR(50), OUT AddItemsResult VARCHAR(500))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM Stock s WHERE s.CCCode = CCCode AND s.ItemCode = ItemCode AND s.Quantity > 0) THEN
    SET AddItemsResult = 'No stock';
  ELSEIF EXISTS (SELECT 1 FROM ItemsTransferList l WHERE l.Refno IS NULL AND l.CCCode = CCCode AND l.ItemCode = ItemCode) THEN
    SET AddItemsResult = 'Exists';
  ELSE
    INSERT INTO ItemsTransferList (CCCode, ItemCode, Basic) SELECT CCCode, s.ItemCode, s.Basic FROM Stock s WHERE s.CCCode = CCCode AND s.ItemCode = ItemCode;
    SET AddItemsResult = 'Submited';
  END IF;
END //

-- An item added to a transfer that was returned for correction.
CREATE PROCEDURE spInsertUpdateTransferItems(IN ItemCode VARCHAR(50), IN CCCode VARCHAR(50), IN Refno VARCHAR(100), OUT AddItemsResult VARCHAR(500))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM ItemsTransfer t WHERE t.Refno = Refno AND t.Status = 'Returned') THEN
    SET AddItemsResult = 'Transfer not returned';
  ELSEIF NOT EXISTS (SELECT 1 FROM Stock s WHERE s.CCCode = CCCode AND s.ItemCode = ItemCode AND s.Quantity > 0) THEN
    SET AddItemsResult = 'No stock';
  ELSEIF EXISTS (SELECT 1 FROM ItemsTransferList l WHERE l.Refno = Refno AND l.ItemCode = ItemCode) THEN
    SET AddItemsResult = 'Exists';
  ELSE
    INSERT INTO ItemsTransferList (Refno, CCCode, ItemCode, Basic, Qty) SELECT Refno, CCCode, s.ItemCode, s.Basic, 0 FROM Stock s
    WHERE s.CCCode = CCCode AND s.ItemCode = ItemCode;
    SET AddItemsResult = 'Submited';
  END IF;
END //

-- The cost centre's list of items waiting to be transferred, with their stock; for a central store keeper (Type 'CSK')
-- each with the oldest approved indent of another cost centre still waiting for the item (its line, number and cost centre).
CREATE PROCEDURE spGetItemsTransferdetailsbyCC(IN CCode VARCHAR(50), IN Roleid VARCHAR(20), IN Type VARCHAR(20))
SELECT CAST(l.Id AS CHAR) ItId, l.CCCode FromCC, l.ItemCode, i.ItemName, i.Specification, i.DcaCode, i.SubDcaCode, i.Units,
  CAST(IFNULL(s.Quantity, 0) AS CHAR) AvlQuantity, CAST(l.Basic AS CHAR) Basic, l.StockType, i.ItemCodeType ItemCategoryCode,
  CAST(n.IndentListId AS CHAR) Rowid, n.IndentNo, n.CCCode ToCC
FROM ItemsTransferList l JOIN ItemCodes i ON i.ItemCode = l.ItemCode LEFT JOIN Stock s ON s.CCCode = l.CCCode AND s.ItemCode = l.ItemCode
  LEFT JOIN IndentList n ON IFNULL(Type, '') = 'CSK' AND n.IndentListId = (SELECT MIN(o.IndentListId) FROM IndentList o JOIN Indents d ON d.IndentNo = o.IndentNo
    WHERE d.Status = 'Approved' AND o.ItemCode = l.ItemCode AND o.CCCode <> l.CCCode AND o.Quantity > IFNULL(o.TransferredQty, 0))
WHERE l.Refno IS NULL AND l.CCCode = CCode ORDER BY l.Id //

CREATE PROCEDURE spDeleteItemTransferItem(IN ITlistid VARCHAR(20), IN CostCenter VARCHAR(50), OUT DeleteIndStatus VARCHAR(500))
BEGIN
  DELETE l FROM ItemsTransferList l LEFT JOIN ItemsTransfer t ON t.Refno = l.Refno
  WHERE l.Id = ITlistid AND l.CCCode = CostCenter AND (l.Refno IS NULL OR t.Status = 'Returned');
  SET DeleteIndStatus = IF(ROW_COUNT() > 0, 'Submited', 'Not found');
END //

-- Quantities and stock types of transfer lines (comma lists of list ids).
CREATE PROCEDURE spPurTransferLines(IN p_Refno VARCHAR(100), IN p_Ids LONGTEXT, IN p_Qtys LONGTEXT, IN p_Statuses LONGTEXT, IN p_Deps LONGTEXT, IN p_DepAmts LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  WHILE i <= ListCount(p_Ids) DO
    UPDATE ItemsTransferList l SET l.Refno = p_Refno, l.Qty = NULLIF(ListItem(p_Qtys, i), ''), l.StockType = NULLIF(ListItem(p_Statuses, i), ''),
      l.DepPercent = IFNULL(NULLIF(ListItem(p_Deps, i), ''), l.DepPercent), l.DepAmount = IFNULL(NULLIF(ListItem(p_DepAmts, i), ''), l.DepAmount)
    WHERE l.Id = ListItem(p_Ids, i);
    SET i = i + 1;
  END WHILE;
END //

CREATE PROCEDURE spPurNewTransfer(IN p_Ids LONGTEXT, IN p_Qtys LONGTEXT, IN p_Statuses LONGTEXT, IN p_Date VARCHAR(50), IN p_Days INT,
  IN p_Remarks VARCHAR(1000), IN p_CC VARCHAR(50), IN p_ToCC VARCHAR(50), IN p_Indent VARCHAR(100), IN p_Amount VARCHAR(50), IN p_Eff VARCHAR(50),
  IN p_Deps LONGTEXT, IN p_DepAmts LONGTEXT, IN p_By VARCHAR(100), IN p_Role VARCHAR(20), OUT p_Status VARCHAR(100), OUT p_Refno VARCHAR(100))
BEGIN
  DECLARE v_ref VARCHAR(100);
  IF ListCount(p_Ids) = 0 OR ListCount(p_Ids) <> (SELECT COUNT(*) FROM ItemsTransferList l
       WHERE l.Refno IS NULL AND l.CCCode = p_CC AND FIND_IN_SET(l.Id, REPLACE(p_Ids, ' ', ''))) THEN
    SET p_Status = 'No items to transfer';
  ELSEIF EXISTS (SELECT 1 FROM ItemsTransferList l JOIN Stock s ON s.CCCode = l.CCCode AND s.ItemCode = l.ItemCode
       WHERE FIND_IN_SET(l.Id, REPLACE(p_Ids, ' ', '')) AND s.Quantity < CAST(ListItem(p_Qtys, FIND_IN_SET(l.Id, REPLACE(p_Ids, ' ', ''))) AS DECIMAL(18,2))) THEN
    SET p_Status = 'Quantity more than stock';
  ELSE
    INSERT INTO ItemsTransfer (FromCC, ToCC, IndentNo, Date, Days, Remarks, Amount, EffAmount, Createdby)
    VALUES (p_CC, NULLIF(p_ToCC, ''), NULLIF(p_Indent, ''), fnPurDate(p_Date), p_Days, p_Remarks, NULLIF(p_Amount, ''), NULLIF(p_Eff, ''), p_By);
    SET v_ref = CONCAT(p_CC, '/IT/', LPAD(LAST_INSERT_ID(), 4, '0'));
    UPDATE ItemsTransfer t SET t.Refno = v_ref WHERE t.Id = LAST_INSERT_ID();
    CALL spPurTransferLines(v_ref, p_Ids, p_Qtys, p_Statuses, p_Deps, p_DepAmts);
    INSERT INTO PurchaseRemarks (RefType, RefNo, Remarks, Action, RoleId, Createdby) VALUES ('Transfer', v_ref, p_Remarks, 'Raised', p_Role, p_By);
    SET p_Status = 'Submited', p_Refno = v_ref;
  END IF;
END //

CREATE PROCEDURE spSaveItemsTransfer(IN Ids LONGTEXT, IN NewIds LONGTEXT, IN Qtys LONGTEXT, IN Qtysupds LONGTEXT, IN Statuses LONGTEXT, IN Date VARCHAR(50),
  IN Days INT, IN Remarks VARCHAR(1000), IN CCCode VARCHAR(50), IN Createdby VARCHAR(100), IN Roleid VARCHAR(20),
  OUT AddITranStatus VARCHAR(100), OUT AddRefNo VARCHAR(100))
CALL spPurNewTransfer(Ids, Qtys, Statuses, Date, Days, Remarks, CCCode, NULL, NULL, NULL, NULL, NULL, NULL, Createdby, Roleid, AddITranStatus, AddRefNo) //

-- A central store keeper's transfer to the cost centre of an indent (Rowids: the indent's list ids).
CREATE PROCEDURE spSaveCSKItemsTransfer(IN Ids LONGTEXT, IN NewIds LONGTEXT, IN Qtys LONGTEXT, IN Qtysupds LONGTEXT, IN Statuses LONGTEXT, IN Date VARCHAR(50),
  IN Days INT, IN Remarks VARCHAR(1000), IN CCCode VARCHAR(50), IN Createdby VARCHAR(100), IN Roleid VARCHAR(20), IN DepAmounts LONGTEXT,
  IN EffAmount VARCHAR(50), IN Amount VARCHAR(50), IN Depcsks LONGTEXT, IN Rowids LONGTEXT, IN ToCC VARCHAR(50),
  OUT AddITranStatus VARCHAR(100), OUT AddRefNo VARCHAR(100))
CALL spPurNewTransfer(Ids, Qtys, Statuses, Date, Days, Remarks, CCCode, ToCC,
  (SELECT l.IndentNo FROM IndentList l WHERE l.IndentListId = ListItem(Rowids, 1)), Amount, EffAmount, Depcsks, DepAmounts, Createdby, Roleid,
  AddITranStatus, AddRefNo) //

-- Transfers awaiting the role.
CREATE PROCEDURE spGetItemsTransferGrid(IN Rid VARCHAR(20), IN cccode VARCHAR(20), IN CCs VARCHAR(50))
SELECT t.Refno, t.FromCC, t.ToCC, DATE_FORMAT(t.Date, '%d-%b-%Y') Date, t.Days, t.Remarks, t.Status, t.WorkFlowLevelId MOID, t.IndentNo,
  CAST(t.Amount AS CHAR) Amount, t.Createdby
FROM ItemsTransfer t
WHERE t.Refno IS NOT NULL AND t.Status = CAST(WorkFlowRoleLevel(t.WorkFlowLevelId, Rid) - 1 AS CHAR)
  AND (IFNULL(CCs, 'No') <> 'Yes' OR t.FromCC IN (SELECT u.CCCode FROM UserCostCenters u WHERE u.UserId = cccode))
ORDER BY t.Id //

-- A transfer awaiting verification, with the role's level and the last level of its workflow.
CREATE PROCEDURE spGetVerificationItemsTransferbyCode(IN Refno VARCHAR(100), IN RoleId INT)
SELECT t.Refno, t.FromCC, t.ToCC, t.IndentNo, DATE_FORMAT(t.Date, '%d-%b-%Y') Date, t.Days, t.Remarks, t.Status, CAST(t.Amount AS CHAR) Amount,
  CAST(t.EffAmount AS CHAR) EffAmount, t.WorkFlowLevelId MOID, t.Createdby, c.CC_Type CCType,
  IFNULL(WorkFlowRoleLevel(t.WorkFlowLevelId, RoleId), 0) IndentPresentLevel,
  IFNULL((SELECT MAX(w.LevelOfApproval) FROM WorkFlowLevels w WHERE w.MasterOperationID = t.WorkFlowLevelId AND w.Status = '1'), 0) IndentDefineLevel
FROM ItemsTransfer t LEFT JOIN Cost_Center c ON c.CC_Code = t.FromCC WHERE t.Refno = Refno //

CREATE PROCEDURE spGetItemstransferDetails(IN refno VARCHAR(100), IN IndPLevel INT, IN IndDLevel INT, IN CCCode VARCHAR(50))
SELECT CAST(l.Id AS CHAR) ItId, CAST(l.Id AS CHAR) Rowid, t.Refno, t.FromCC, t.ToCC, t.IndentNo, DATE_FORMAT(t.Date, '%d-%b-%Y') Date, t.Days, t.Remarks,
  t.Status, l.ItemCode, i.ItemName, i.Specification, i.DcaCode, i.SubDcaCode, i.Units, CAST(l.Qty AS CHAR) IssQuantity,
  CAST(IFNULL(s.Quantity, 0) AS CHAR) AvlQuantity, CAST(l.Basic AS CHAR) Basic, l.StockType, CAST(CAST(l.Qty * l.Basic AS DECIMAL(18,2)) AS CHAR) Amount,
  CAST(l.DepPercent AS CHAR) CskPercent, CAST(l.DepAmount AS CHAR) CskDep, CAST(CAST(l.Qty * l.Basic - IFNULL(l.DepAmount, 0) AS DECIMAL(18,2)) AS CHAR) AfterDep,
  IndPLevel IndentPresentLevel, IndDLevel IndentDefineLevel
FROM ItemsTransfer t JOIN ItemsTransferList l ON l.Refno = t.Refno JOIN ItemCodes i ON i.ItemCode = l.ItemCode
  LEFT JOIN Stock s ON s.CCCode = t.FromCC AND s.ItemCode = l.ItemCode
WHERE t.Refno = refno AND (IFNULL(CCCode, '') = '' OR t.FromCC = CCCode) ORDER BY l.Id //

CREATE PROCEDURE spGetItemsTransferRemarks(IN Refno VARCHAR(100))
SELECT r.Remarks, r.Action Status, r.Createdby, DATE_FORMAT(r.CreatedOn, '%d-%b-%Y') Date, r.RefNo Refno
FROM PurchaseRemarks r WHERE r.RefType = 'Transfer' AND r.RefNo = Refno ORDER BY r.Id //

-- Verify, return or reject a transfer at the role's level; once approved the items leave the
-- sending cost centre's stock (and count as transferred against the indent).
CREATE PROCEDURE spVerifyitemtransferBlwDfl(IN Rid LONGTEXT, IN RefNo VARCHAR(100), IN AprovalRemarks VARCHAR(1000), IN Action VARCHAR(50),
  IN PresentLevel INT, IN DefineLevel INT, IN RoleId VARCHAR(20), IN IndentNo VARCHAR(100), IN SumBeforeDep VARCHAR(50), IN SumAfterDep VARCHAR(50),
  IN DepAmounts LONGTEXT, IN EffAmount VARCHAR(50), IN Amount VARCHAR(50), IN Depcsks LONGTEXT, IN Ids LONGTEXT, IN Createdby VARCHAR(100),
  OUT ICresult VARCHAR(500))
BEGIN
  DECLARE st VARCHAR(20);
  UPDATE ItemsTransfer t SET t.Status = IF(Action LIKE 'Return%', 'Returned', WorkFlowNextStatus(t.WorkFlowLevelId, RoleId, Action)),
    t.EffAmount = IFNULL(NULLIF(SumAfterDep, ''), t.EffAmount)
  WHERE t.Refno = RefNo AND t.Status = CAST(WorkFlowRoleLevel(t.WorkFlowLevelId, RoleId) - 1 AS CHAR);
  IF ROW_COUNT() > 0 THEN
    IF ListCount(Ids) > 0 THEN
      CALL spPurTransferLines(RefNo, Ids, (SELECT GROUP_CONCAT(l.Qty ORDER BY FIND_IN_SET(l.Id, REPLACE(Ids, ' ', ''))) FROM ItemsTransferList l
        WHERE FIND_IN_SET(l.Id, REPLACE(Ids, ' ', ''))), (SELECT GROUP_CONCAT(IFNULL(l.StockType, '') ORDER BY FIND_IN_SET(l.Id, REPLACE(Ids, ' ', '')))
        FROM ItemsTransferList l WHERE FIND_IN_SET(l.Id, REPLACE(Ids, ' ', ''))), Depcsks, DepAmounts);
    END IF;
    SELECT t.Status INTO st FROM ItemsTransfer t WHERE t.Refno = RefNo;
    IF st = 'Approved' THEN
      UPDATE Stock s JOIN ItemsTransferList l ON l.ItemCode = s.ItemCode JOIN ItemsTransfer t ON t.Refno = l.Refno AND t.FromCC = s.CCCode
      SET s.Quantity = s.Quantity - IFNULL(l.Qty, 0) WHERE t.Refno = RefNo;
      UPDATE IndentList il JOIN ItemsTransfer t ON t.IndentNo = il.IndentNo JOIN ItemsTransferList l ON l.Refno = t.Refno AND l.ItemCode = il.ItemCode
      SET il.TransferredQty = IFNULL(il.TransferredQty, 0) + IFNULL(l.Qty, 0) WHERE t.Refno = RefNo;
    END IF;
    INSERT INTO PurchaseRemarks (RefType, RefNo, Remarks, Action, RoleId, Createdby) VALUES ('Transfer', RefNo, AprovalRemarks, Action, RoleId, Createdby);
    SET ICresult = 'Submitted';
  ELSE
    SET ICresult = 'Not awaiting your verification';
  END IF;
END //

-- A returned transfer corrected and sent for verification again.
CREATE PROCEDURE spReturnUpdateItemsTransfer(IN Ids LONGTEXT, IN Refno VARCHAR(100), IN NewIds LONGTEXT, IN Qtys LONGTEXT, IN Qtysupds LONGTEXT,
  IN Statuses LONGTEXT, IN Remarks VARCHAR(1000), IN CCCode VARCHAR(50), IN Createdby VARCHAR(100), IN Roleid VARCHAR(20), OUT AddITranStatus VARCHAR(100))
BEGIN
  UPDATE ItemsTransfer t SET t.Status = '0', t.Remarks = Remarks WHERE t.Refno = Refno AND t.FromCC = CCCode AND t.Status = 'Returned';
  IF ROW_COUNT() > 0 THEN
    CALL spPurTransferLines(Refno, Ids, Qtys, Statuses, NULL, NULL);
    INSERT INTO PurchaseRemarks (RefType, RefNo, Remarks, Action, RoleId, Createdby) VALUES ('Transfer', Refno, Remarks, 'Updated', Roleid, Createdby);
    SET AddITranStatus = 'Submitted';
  ELSE
    SET AddITranStatus = 'Transfer not returned';
  END IF;
END //

-- Approved transfers not yet received, to the user's cost centres (every one for the administrator role).
CREATE PROCEDURE spGetItemTransferdetailsgrid(IN RoleId VARCHAR(20), IN UId VARCHAR(20))
SELECT t.Refno RefNo, 'Transfer' Type, t.IndentNo, t.ToCC CCCode, t.FromCC ICCCodes, DATE_FORMAT(t.Date, '%d-%b-%Y') Date, t.Remarks,
  CAST(t.Amount AS CHAR) Amount
FROM ItemsTransfer t
WHERE t.Status = 'Approved' AND t.ReceiptStatus IS NULL
  AND (RoleId = '1' OR t.ToCC IN (SELECT u.CCCode FROM UserCostCenters u WHERE u.UserId = UId))
ORDER BY t.Id //

-- The lines of a transfer to receive.
CREATE PROCEDURE spGetTransferRecieptDataGrid(IN refno VARCHAR(100), IN Type VARCHAR(30))
SELECT CAST(l.Id AS CHAR) Rid, t.Refno RefNo, IFNULL(Type, 'Transfer') Type, t.IndentNo, t.ToCC CCCode, t.FromCC ICCCodes, l.ItemCode, i.ItemName,
  i.Specification, i.DcaCode, i.SubDcaCode SubDCAcode, i.Units, CAST(CAST(l.Qty * l.Basic - IFNULL(l.DepAmount, 0) AS DECIMAL(18,2)) AS CHAR) Amount,
  CAST(l.Qty AS CHAR) IssuedQty, CAST(l.Basic AS CHAR) Basic
FROM ItemsTransfer t JOIN ItemsTransferList l ON l.Refno = t.Refno JOIN ItemCodes i ON i.ItemCode = l.ItemCode
WHERE t.Refno = refno ORDER BY l.Id //

-- A receipt (MRR) of a transfer (Refno) or of items from vendors and others: comma lists of items,
-- cost centres, amounts and issued, lost and damaged quantities; the stock comes in on approval.
CREATE PROCEDURE spSaveTransferRecipt(IN Ids LONGTEXT, IN ICCCodes LONGTEXT, IN ItemCodes LONGTEXT, IN Amts LONGTEXT, IN IssuedQtys LONGTEXT,
  IN LostQtys LONGTEXT, IN DamagedQtys LONGTEXT, IN SumLostQty VARCHAR(50), IN SumDamagedQty VARCHAR(50), IN Refno VARCHAR(100), IN Date VARCHAR(50),
  IN Type VARCHAR(30), IN Indentno VARCHAR(100), IN Remarks VARCHAR(1000), IN Createdby VARCHAR(100), IN Roleid VARCHAR(20),
  OUT AddITranStatus VARCHAR(100), OUT AddMRRNo VARCHAR(100))
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE v_mrr VARCHAR(100);
  DECLARE v_cc VARCHAR(50);
  DECLARE v_tcc VARCHAR(50);
  SET v_tcc = (SELECT IFNULL(t.ToCC, NULLIF(ListItem(ICCCodes, 1), '')) FROM ItemsTransfer t WHERE t.Refno = Refno AND t.Status = 'Approved' AND t.ReceiptStatus IS NULL);
  IF ListCount(ItemCodes) = 0 THEN
    SET AddITranStatus = 'No items to receive';
  ELSEIF IFNULL(Type, '') = 'Transfer' AND v_tcc IS NULL THEN
    SET AddITranStatus = 'Transfer not awaiting receipt';
  ELSE
    SET v_cc = IFNULL(v_tcc, ListItem(ICCCodes, 1));
    INSERT INTO TransferReceipt (RefNo, PoNo, Type, IndentNo, CCCode, Date, Remarks, SumLostQty, SumDamagedQty, Createdby)
    VALUES (Refno, IF(Type = 'PO', Refno, NULL), Type, NULLIF(Indentno, ''), v_cc, fnPurDate(Date), Remarks, NULLIF(SumLostQty, ''), NULLIF(SumDamagedQty, ''), Createdby);
    SET v_mrr = CONCAT(v_cc, '/MRR/', LPAD(LAST_INSERT_ID(), 4, '0'));
    UPDATE TransferReceipt r SET r.MrrNo = v_mrr WHERE r.Id = LAST_INSERT_ID();
    WHILE i <= ListCount(ItemCodes) DO
      INSERT INTO TransferReceiptList (MrrNo, ListId, CCCode, ItemCode, Amount, IssuedQty, LostQty, DamagedQty)
      VALUES (v_mrr, NULLIF(ListItem(Ids, i), ''), IFNULL(v_tcc, IFNULL(NULLIF(ListItem(ICCCodes, i), ''), v_cc)), ListItem(ItemCodes, i),
        NULLIF(ListItem(Amts, i), ''), IFNULL(NULLIF(ListItem(IssuedQtys, i), ''), 0), IFNULL(NULLIF(ListItem(LostQtys, i), ''), 0),
        IFNULL(NULLIF(ListItem(DamagedQtys, i), ''), 0));
      SET i = i + 1;
    END WHILE;
    UPDATE ItemsTransfer t SET t.ReceiptStatus = 'Received', t.ToCC = v_tcc WHERE t.Refno = Refno AND v_tcc IS NOT NULL;
    INSERT INTO PurchaseRemarks (RefType, RefNo, Remarks, Action, RoleId, Createdby) VALUES ('Receipt', v_mrr, Remarks, 'Raised', Roleid, Createdby);
    SET AddITranStatus = 'Submitted', AddMRRNo = v_mrr;
  END IF;
END //

-- Receipts awaiting the role.
CREATE PROCEDURE spGetItemTransferdetailsothergrid(IN roleid VARCHAR(20), IN uid VARCHAR(20))
SELECT r.MrrNo Mrrno, r.RefNo, r.Type, r.Type MrrType, r.IndentNo, r.CCCode, DATE_FORMAT(r.Date, '%d-%b-%Y') Date, r.Remarks,
  CAST(r.SumLostQty AS CHAR) SumLostQty, CAST(r.SumDamagedQty AS CHAR) SumDamagedQty, r.Status MrrStatus, r.WorkFlowLevelId Moid
FROM TransferReceipt r
WHERE r.Status = CAST(WorkFlowRoleLevel(r.WorkFlowLevelId, roleid) - 1 AS CHAR)
  AND (roleid = '1' OR r.CCCode IN (SELECT u.CCCode FROM UserCostCenters u WHERE u.UserId = uid))
ORDER BY r.Id //
DELIMITER ;

DELIMITER //
-- The lines of a receipt.
CREATE PROCEDURE spGetTransferRecieptOtherDataGrid(IN refno VARCHAR(100), IN Type VARCHAR(30))
SELECT CAST(l.Id AS CHAR) Id, r.MrrNo Mrrno, r.RefNo, r.Type, r.CCCode, l.ItemCode, i.ItemName, i.Specification, i.DcaCode, i.SubDcaCode SubDCAcode, i.Units,
  CAST(l.Amount AS CHAR) Amount, CAST(l.IssuedQty AS CHAR) IssuedQty, CAST(l.LostQty AS CHAR) LostQty, CAST(l.DamagedQty AS CHAR) DamagedQty,
  CAST(l.LostQty AS CHAR) Lost, CAST(l.DamagedQty AS CHAR) Damaged, CAST(l.IssuedQty - l.LostQty - l.DamagedQty AS CHAR) RecievedQty
FROM TransferReceipt r JOIN TransferReceiptList l ON l.MrrNo = r.MrrNo JOIN ItemCodes i ON i.ItemCode = l.ItemCode
WHERE r.MrrNo = refno ORDER BY l.Id //

CREATE PROCEDURE spGetItemsTransferRemarksOthers(IN Mrrno VARCHAR(100))
SELECT r.Remarks, r.Action Appstatus, r.Createdby CreatedBy, DATE_FORMAT(r.CreatedOn, '%d-%b-%Y') Date, r.RefNo Mrrno
FROM PurchaseRemarks r WHERE r.RefType = 'Receipt' AND r.RefNo = Mrrno ORDER BY r.Id //

-- Verify, return or reject a receipt at the role's level; once approved the items received come
-- into the receiving cost centres' stock.
CREATE PROCEDURE spVerifyitemtransferother(IN Mrr VARCHAR(100), IN AprovalRemarks VARCHAR(1000), IN Action VARCHAR(50), IN SumLostQty VARCHAR(50),
  IN SumDamagedQty VARCHAR(50), IN RoleId VARCHAR(20), IN Createdby VARCHAR(100), OUT TRresult VARCHAR(500))
BEGIN
  UPDATE TransferReceipt r SET r.Status = IF(Action LIKE 'Return%', 'Returned', WorkFlowNextStatus(r.WorkFlowLevelId, RoleId, Action))
  WHERE r.MrrNo = Mrr AND r.Status = CAST(WorkFlowRoleLevel(r.WorkFlowLevelId, RoleId) - 1 AS CHAR);
  IF ROW_COUNT() > 0 THEN
    IF (SELECT r.Status FROM TransferReceipt r WHERE r.MrrNo = Mrr) = 'Approved' THEN
      INSERT INTO Stock (CCCode, ItemCode, Quantity, Basic)
      SELECT l.CCCode, l.ItemCode, l.IssuedQty - l.LostQty - l.DamagedQty, IF(l.IssuedQty > 0, l.Amount / l.IssuedQty, NULL)
      FROM TransferReceiptList l WHERE l.MrrNo = Mrr
      ON DUPLICATE KEY UPDATE Quantity = Stock.Quantity + VALUES(Quantity), Basic = IFNULL(VALUES(Basic), Stock.Basic);
    END IF;
    INSERT INTO PurchaseRemarks (RefType, RefNo, Remarks, Action, RoleId, Createdby) VALUES ('Receipt', Mrr, AprovalRemarks, Action, RoleId, Createdby);
    SET TRresult = 'Submitted';
  ELSE
    SET TRresult = 'Not awaiting your verification';
  END IF;
END //

-- Goods received against supplier purchase orders (MRRs of 13-pur-vendors-orders) awaiting the role.
CREATE PROCEDURE spGetItemTransferdetailsMultigrid(IN RoleId VARCHAR(20))
SELECT m.MRRNo Mrrno, m.PONo PoNo, IF(p.IsSingleMRR = 1, 'Single', 'Multiple') MrrType, m.CCCode, p.VendorName, p.IndentNo,
  DATE_FORMAT(m.ReceiptDate, '%d-%b-%Y') Date, m.Remarks, m.Status MrrStatus, m.WorkFlowLevelId Moid, m.OldMRRNo OldMrrno,
  CAST(m.RaisedQty AS CHAR) SumRaisedQty, CAST(m.ReceivedQty AS CHAR) SumRecievedQty
FROM MRRDetails m LEFT JOIN SupplierPO p ON p.PONo = m.PONo
WHERE m.Status = CAST(WorkFlowRoleLevel(m.WorkFlowLevelId, RoleId) - 1 AS CHAR) ORDER BY m.MRRId //

-- The items of such an MRR: ordered, received before, received now and still to come.
CREATE PROCEDURE spGridTransferRecieptMultiData(IN Mrrno VARCHAR(100), IN Pono VARCHAR(100))
SELECT CAST(mi.Id AS CHAR) Id, CAST(mi.PODetailId AS CHAR) Rid, m.MRRNo Mrrno, m.PONo PoNo, m.CCCode, mi.ItemCode, i.ItemName, i.Specification,
  i.DcaCode, i.SubDcaCode SubDCAcode, i.Units, CAST(d.Quantity AS CHAR) RaisedQty, CAST(mi.Quantity AS CHAR) RecievedQty,
  CAST(IFNULL(x.Prev, 0) AS CHAR) PreviousRecievedQty, CAST(d.Quantity - IFNULL(x.Prev, 0) - mi.Quantity AS CHAR) BalanceQty,
  CAST(mi.BasicPrice AS CHAR) Basic, CAST(CAST(mi.Quantity * mi.BasicPrice AS DECIMAL(18,2)) AS CHAR) Amount
FROM MRRItems mi JOIN MRRDetails m ON m.MRRNo = mi.MRRNo LEFT JOIN PODetails d ON d.Id = mi.PODetailId
  LEFT JOIN ItemCodes i ON i.ItemCode = mi.ItemCode
  LEFT JOIN (SELECT n.Id, SUM(o.Quantity) Prev FROM MRRItems n JOIN MRRItems o ON o.PODetailId = n.PODetailId AND o.Id < n.Id
    JOIN MRRDetails om ON om.MRRNo = o.MRRNo AND om.Status <> 'Rejected' GROUP BY n.Id) x ON x.Id = mi.Id
WHERE m.MRRNo = Mrrno AND (IFNULL(Pono, '') = '' OR m.PONo = Pono) ORDER BY mi.Id //

-- Transfers of a cost centre (sent or received) between two dates.
CREATE PROCEDURE spGetTransferDetail(IN Cc VARCHAR(50), IN Fdate VARCHAR(50), IN Tdate VARCHAR(50))
SELECT t.Refno RefNo, t.FromCC, t.ToCC, DATE_FORMAT(t.Date, '%d-%b-%Y') Date, t.Status,
  CAST((SELECT CAST(SUM(l.Qty * l.Basic - IFNULL(l.DepAmount, 0)) AS DECIMAL(18,2)) FROM ItemsTransferList l WHERE l.Refno = t.Refno) AS CHAR) Value,
  t.Remarks, t.FromCC Costcenter
FROM ItemsTransfer t
WHERE t.Refno IS NOT NULL AND (IFNULL(Cc, '') = '' OR t.FromCC = Cc OR t.ToCC = Cc)
  AND (IFNULL(Fdate, '') = '' OR t.Date >= DATE(fnPurDate(Fdate))) AND (IFNULL(Tdate, '') = '' OR t.Date < DATE(fnPurDate(Tdate)) + INTERVAL 1 DAY)
ORDER BY t.Id //

CREATE PROCEDURE spGetTransferItemsDetail(IN Refno VARCHAR(100))
SELECT CAST(l.Id AS CHAR) Rid, t.Refno RefNo, l.ItemCode, i.ItemName, i.Specification, CAST(l.Basic AS CHAR) Basic, CAST(l.Qty AS CHAR) TransferredQty,
  CAST(l.DepPercent AS CHAR) DepriciationPercentage, CAST(l.DepAmount AS CHAR) DepriciationAmount,
  CAST(CAST(l.Qty * l.Basic - IFNULL(l.DepAmount, 0) AS DECIMAL(18,2)) AS CHAR) Value, t.Status
FROM ItemsTransfer t JOIN ItemsTransferList l ON l.Refno = t.Refno JOIN ItemCodes i ON i.ItemCode = l.ItemCode
WHERE t.Refno = Refno ORDER BY l.Id //

CREATE PROCEDURE spGetRemarksbyItemTransfer(IN Refno VARCHAR(100))
SELECT r.RefNo, r.Remarks, r.Action Status, DATE_FORMAT(r.CreatedOn, '%d-%b-%Y') Date
FROM PurchaseRemarks r WHERE r.RefType = 'Transfer' AND r.RefNo = Refno ORDER BY r.Id //

-- Transfers of a cost centre whose number holds the text typed, line by line.
CREATE PROCEDURE spGetSearchListTransactions(IN TranNo VARCHAR(100), IN CCCode VARCHAR(50))
SELECT t.Refno TranNo, CCCode CCCode, DATE_FORMAT(t.Date, '%d-%b-%Y') Date, t.FromCC, t.ToCC, l.ItemCode, i.ItemName, CAST(l.Qty AS CHAR) TransferredQty, t.Status
FROM ItemsTransfer t JOIN ItemsTransferList l ON l.Refno = t.Refno JOIN ItemCodes i ON i.ItemCode = l.ItemCode
WHERE (t.FromCC = CCCode OR t.ToCC = CCCode) AND t.Refno LIKE CONCAT('%', IFNULL(TranNo, ''), '%') ORDER BY t.Id, l.Id //

-- Transit days of an approved purchase order: its expiry extended by the days given (Action
-- 'Extend'), or the days it is in transit set from today.
CREATE PROCEDURE spPOTransitChange(IN PONo VARCHAR(100), IN TransitType VARCHAR(50), IN Action VARCHAR(50), IN NoofExtendDays INT, IN Roleid INT,
  IN Createdby VARCHAR(100), OUT TransitStatus VARCHAR(100))
BEGIN
  DECLARE d DATETIME;
  SELECT IF(Action LIKE 'Extend%', IFNULL(IFNULL(p.TransitDate, p.PoExpiryDate), NOW()), NOW()) + INTERVAL IFNULL(NoofExtendDays, 0) DAY INTO d
  FROM SupplierPO p WHERE p.PoNo = PONo AND p.Status = 'Approved';
  UPDATE SupplierPO p SET p.TransitType = TransitType,
    p.TransitDays = IF(Action LIKE 'Extend%', IFNULL(p.TransitDays, 0) + IFNULL(NoofExtendDays, 0), NoofExtendDays),
    p.TransitDate = d, p.PoExpiryDate = IF(Action LIKE 'Extend%', d, p.PoExpiryDate)
  WHERE p.PoNo = PONo AND p.Status = 'Approved';
  IF ROW_COUNT() > 0 THEN
    INSERT INTO PurchaseRemarks (RefType, RefNo, Remarks, Action, RoleId, Createdby) VALUES ('Transit', PONo, CONCAT(TransitType, ' ', NoofExtendDays), Action, Roleid, Createdby);
    SET TransitStatus = 'Submited';
  ELSE
    SET TransitStatus = 'PO not approved';
  END IF;
END //

-- Approved open purchase orders with items still to receive whose transit (or expiry) ends by the day given.
CREATE PROCEDURE spgetTransitData(IN TomarrowDate DATETIME)
SELECT p.PoNo, p.IndentNo, p.CCCode, p.VendorName, p.TransitType, p.TransitDays, DATE_FORMAT(IFNULL(p.TransitDate, p.PoExpiryDate), '%d-%b-%Y') TransitDate,
  DATE_FORMAT(p.PoExpiryDate, '%d-%b-%Y') POExpireDate
FROM SupplierPO p
WHERE p.Status = 'Approved' AND IFNULL(p.POStatus, 'Open') <> 'Closed' AND DATE(IFNULL(p.TransitDate, p.PoExpiryDate)) <= DATE(TomarrowDate)
  AND EXISTS (SELECT 1 FROM PODetails d WHERE d.PONo = p.PoNo AND d.Quantity > d.ReceivedQty)
ORDER BY IFNULL(p.TransitDate, p.PoExpiryDate) //

-- Daily issue
CREATE PROCEDURE spInsertDailyIssueItems(IN ItemCode VARCHAR(50), IN CCCode VARCHAR(50), OUT AddItemsResult VARCHAR(500))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM Stock s WHERE s.CCCode = CCCode AND s.ItemCode = ItemCode AND s.Quantity > 0) THEN
    SET AddItemsResult = 'No stock';
  ELSEIF EXISTS (SELECT 1 FROM DailyIssueList l WHERE l.TranNo IS NULL AND l.CCCode = CCCode AND l.ItemCode = ItemCode) THEN
    SET AddItemsResult = 'Exists';
  ELSE
    INSERT INTO DailyIssueList (CCCode, ItemCode) VALUES (CCCode, ItemCode);
    SET AddItemsResult = 'Submited';
  END IF;
END //

-- The cost centre's list of items waiting to be issued, or the lines of an issue (TransactionNo).
CREATE PROCEDURE spGetDailyIssueItemsdetailsbyCC(IN CostCenter VARCHAR(50), IN TransactionNo VARCHAR(100))
SELECT CAST(l.Id AS CHAR) Rid, l.CCCode FromCC, l.CCCode, l.TranNo Tranno, l.ItemCode, i.ItemName, i.Specification, i.DcaCode, i.SubDcaCode SubDCAcode,
  CAST(s.Basic AS CHAR) Basic, i.Units, CAST(l.Qty AS CHAR) Qty, CAST(IFNULL(s.Quantity, 0) AS CHAR) AvailableQty
FROM DailyIssueList l JOIN ItemCodes i ON i.ItemCode = l.ItemCode LEFT JOIN Stock s ON s.CCCode = l.CCCode AND s.ItemCode = l.ItemCode
WHERE l.CCCode = CostCenter AND ((IFNULL(TransactionNo, '') = '' AND l.TranNo IS NULL) OR l.TranNo = TransactionNo)
ORDER BY l.Id //

CREATE PROCEDURE spDeleteDailyIssueItem(IN ITid VARCHAR(20), IN CostCenter VARCHAR(50), OUT DeleteIndStatus VARCHAR(500))
BEGIN
  DELETE l FROM DailyIssueList l WHERE l.Id = ITid AND l.CCCode = CostCenter AND l.TranNo IS NULL;
  SET DeleteIndStatus = IF(ROW_COUNT() > 0, 'Submited', 'Not found');
END //

CREATE PROCEDURE spSaveDailyIssueItems(IN Ids LONGTEXT, IN Qtys LONGTEXT, IN ItemCodes LONGTEXT, IN Date VARCHAR(50), IN Remarks VARCHAR(1000),
  IN CCCode VARCHAR(50), IN Createdby VARCHAR(100), IN Roleid VARCHAR(20), OUT AddITranStatus VARCHAR(100), OUT AddRefNo VARCHAR(100))
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE v_no VARCHAR(100);
  IF ListCount(Ids) = 0 OR ListCount(Ids) <> (SELECT COUNT(*) FROM DailyIssueList l
       WHERE l.TranNo IS NULL AND l.CCCode = CCCode AND FIND_IN_SET(l.Id, REPLACE(Ids, ' ', ''))) THEN
    SET AddITranStatus = 'No items to issue';
  ELSEIF EXISTS (SELECT 1 FROM DailyIssueList l JOIN Stock s ON s.CCCode = l.CCCode AND s.ItemCode = l.ItemCode
       WHERE FIND_IN_SET(l.Id, REPLACE(Ids, ' ', '')) AND s.Quantity < CAST(ListItem(Qtys, FIND_IN_SET(l.Id, REPLACE(Ids, ' ', ''))) AS DECIMAL(18,2))) THEN
    SET AddITranStatus = 'Quantity more than stock';
  ELSE
    INSERT INTO DailyIssue (CCCode, Date, Remarks, Createdby) VALUES (CCCode, fnPurDate(Date), Remarks, Createdby);
    SET v_no = CONCAT(CCCode, '/DI/', LPAD(LAST_INSERT_ID(), 4, '0'));
    UPDATE DailyIssue d SET d.TranNo = v_no WHERE d.Id = LAST_INSERT_ID();
    WHILE i <= ListCount(Ids) DO
      UPDATE DailyIssueList l SET l.TranNo = v_no, l.Qty = NULLIF(ListItem(Qtys, i), '') WHERE l.Id = ListItem(Ids, i);
      SET i = i + 1;
    END WHILE;
    INSERT INTO PurchaseRemarks (RefType, RefNo, Remarks, Action, RoleId, Createdby) VALUES ('DailyIssue', v_no, Remarks, 'Raised', Roleid, Createdby);
    SET AddITranStatus = 'Submited', AddRefNo = v_no;
  END IF;
END //

-- Daily issues awaiting the role.
CREATE PROCEDURE spGetDailyIssueGrid(IN Rid VARCHAR(20), IN Userid VARCHAR(20), IN IsUserCC VARCHAR(50))
SELECT d.TranNo Tranno, d.CCCode, d.CCCode FromCC, DATE_FORMAT(d.Date, '%d-%b-%Y') Date, d.Remarks, d.Status, d.WorkFlowLevelId MOID, d.Createdby
FROM DailyIssue d
WHERE d.TranNo IS NOT NULL AND d.Status = CAST(WorkFlowRoleLevel(d.WorkFlowLevelId, Rid) - 1 AS CHAR)
  AND (IFNULL(IsUserCC, 'No') <> 'Yes' OR d.CCCode IN (SELECT u.CCCode FROM UserCostCenters u WHERE u.UserId = Userid))
ORDER BY d.Id //

CREATE PROCEDURE spGetDailyIssueRemarks(IN Refno VARCHAR(100))
SELECT r.RefNo Tranno, r.Remarks, r.Action Status, r.Createdby, DATE_FORMAT(r.CreatedOn, '%d-%b-%Y') Date
FROM PurchaseRemarks r WHERE r.RefType = 'DailyIssue' AND r.RefNo = Refno ORDER BY r.Id //

-- Verify, return or reject a daily issue at the role's level; once approved the items leave the stock.
CREATE PROCEDURE spApproveDailyIssue(IN TranNo VARCHAR(100), IN AprovalRemarks VARCHAR(1000), IN Action VARCHAR(50), IN RoleId VARCHAR(20),
  IN Createdby VARCHAR(100), OUT ICresult VARCHAR(500))
proc: BEGIN
  IF EXISTS (SELECT 1 FROM DailyIssue d JOIN DailyIssueList l ON l.TranNo = d.TranNo JOIN Stock s ON s.CCCode = l.CCCode AND s.ItemCode = l.ItemCode
       WHERE d.TranNo = TranNo AND d.Status = CAST(WorkFlowRoleLevel(d.WorkFlowLevelId, RoleId) - 1 AS CHAR) AND Action NOT LIKE 'Return%'
         AND WorkFlowNextStatus(d.WorkFlowLevelId, RoleId, Action) = 'Approved' AND s.Quantity < IFNULL(l.Qty, 0)) THEN
    SET ICresult = 'Quantity more than stock'; LEAVE proc;
  END IF;
  UPDATE DailyIssue d SET d.Status = IF(Action LIKE 'Return%', 'Returned', WorkFlowNextStatus(d.WorkFlowLevelId, RoleId, Action))
  WHERE d.TranNo = TranNo AND d.Status = CAST(WorkFlowRoleLevel(d.WorkFlowLevelId, RoleId) - 1 AS CHAR);
  IF ROW_COUNT() > 0 THEN
    IF (SELECT d.Status FROM DailyIssue d WHERE d.TranNo = TranNo) = 'Approved' THEN
      UPDATE Stock s JOIN DailyIssueList l ON l.CCCode = s.CCCode AND l.ItemCode = s.ItemCode
      SET s.Quantity = s.Quantity - IFNULL(l.Qty, 0) WHERE l.TranNo = TranNo;
    END IF;
    INSERT INTO PurchaseRemarks (RefType, RefNo, Remarks, Action, RoleId, Createdby) VALUES ('DailyIssue', TranNo, AprovalRemarks, Action, RoleId, Createdby);
    SET ICresult = 'Submitted';
  ELSE
    SET ICresult = 'Not awaiting your verification';
  END IF;
END //

-- Lost or damaged items
CREATE PROCEDURE spGetLostOrDamageItem(IN CCCode VARCHAR(50))
SELECT l.Id id, l.ItemCode itemcode, i.ItemName itemname, i.Specification specification, i.DcaCode dcacode, i.SubDcaCode subdcacode, i.Units units,
  IFNULL(s.Quantity, 0) quantity, l.Reporttype ReportType, CAST(IFNULL(s.Quantity, 0) AS CHAR) avlqty, l.CCCode, IFNULL(s.Basic, 0) Amount
FROM LostDamagedItems l JOIN ItemCodes i ON i.ItemCode = l.ItemCode LEFT JOIN Stock s ON s.CCCode = l.CCCode AND s.ItemCode = l.ItemCode
WHERE l.RefNo IS NULL AND l.CCCode = CCCode ORDER BY l.Id //

CREATE PROCEDURE spInsertLostorDamageSingleItem(IN CCCode VARCHAR(50), IN ItemCode VARCHAR(50), IN Reporttype VARCHAR(20), OUT AddLDSingleStatus VARCHAR(100))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM Stock s WHERE s.CCCode = CCCode AND s.ItemCode = ItemCode AND s.Quantity > 0) THEN
    SET AddLDSingleStatus = 'No stock';
  ELSEIF EXISTS (SELECT 1 FROM LostDamagedItems l WHERE l.RefNo IS NULL AND l.CCCode = CCCode AND l.ItemCode = ItemCode) THEN
    SET AddLDSingleStatus = 'Exists';
  ELSE
    INSERT INTO LostDamagedItems (CCCode, ItemCode, Reporttype) VALUES (CCCode, ItemCode, Reporttype);
    SET AddLDSingleStatus = 'Submited';
  END IF;
END //

CREATE PROCEDURE spDeleteLostDamagedItem(IN itemid INT, OUT DelteStatus VARCHAR(100))
BEGIN
  DELETE l FROM LostDamagedItems l WHERE l.Id = itemid AND l.RefNo IS NULL;
  SET DelteStatus = IF(ROW_COUNT() > 0, 'Deleted', 'Not found');
END //

CREATE PROCEDURE spInsertLostorDamageMultipleItem(IN CCCode VARCHAR(50), IN Itemcodes LONGTEXT, IN Reporttype INT, IN Itemids LONGTEXT, IN Lostqtys LONGTEXT,
  IN Damangedqtys LONGTEXT, IN Stocktype LONGTEXT, IN Remarks VARCHAR(1000), IN AvlQtys LONGTEXT, IN Date VARCHAR(50), IN Createdby VARCHAR(100),
  IN Roleid VARCHAR(20), IN CategoryNo VARCHAR(20), OUT AddLDstatus VARCHAR(100))
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE v_no VARCHAR(100);
  IF ListCount(Itemids) = 0 OR ListCount(Itemids) <> (SELECT COUNT(*) FROM LostDamagedItems l
       WHERE l.RefNo IS NULL AND l.CCCode = CCCode AND FIND_IN_SET(l.Id, REPLACE(Itemids, ' ', ''))) THEN
    SET AddLDstatus = 'No items to report';
  ELSEIF EXISTS (SELECT 1 FROM LostDamagedItems l JOIN Stock s ON s.CCCode = l.CCCode AND s.ItemCode = l.ItemCode
       WHERE FIND_IN_SET(l.Id, REPLACE(Itemids, ' ', '')) AND s.Quantity < IFNULL(CAST(ListItem(Lostqtys, FIND_IN_SET(l.Id, REPLACE(Itemids, ' ', ''))) AS DECIMAL(18,2)), 0)
         + IFNULL(CAST(ListItem(Damangedqtys, FIND_IN_SET(l.Id, REPLACE(Itemids, ' ', ''))) AS DECIMAL(18,2)), 0)) THEN
    SET AddLDstatus = 'Quantity more than stock';
  ELSE
    INSERT INTO LostDamagedReport (CCCode, Date, Category, Reporttype, Remarks, Createdby) VALUES (CCCode, fnPurDate(Date), CategoryNo, Reporttype, Remarks, Createdby);
    SET v_no = CONCAT(CCCode, '/LD/', LPAD(LAST_INSERT_ID(), 4, '0'));
    UPDATE LostDamagedReport r SET r.RefNo = v_no WHERE r.Id = LAST_INSERT_ID();
    WHILE i <= ListCount(Itemids) DO
      UPDATE LostDamagedItems l SET l.RefNo = v_no, l.LostQty = IFNULL(NULLIF(ListItem(Lostqtys, i), ''), 0),
        l.DamagedQty = IFNULL(NULLIF(ListItem(Damangedqtys, i), ''), 0), l.AvlQty = NULLIF(ListItem(AvlQtys, i), ''), l.StockType = NULLIF(ListItem(Stocktype, i), '')
      WHERE l.Id = ListItem(Itemids, i);
      SET i = i + 1;
    END WHILE;
    INSERT INTO PurchaseRemarks (RefType, RefNo, Remarks, Action, RoleId, Createdby) VALUES ('LostDamaged', v_no, Remarks, 'Raised', Roleid, Createdby);
    SET AddLDstatus = 'Submited';
  END IF;
END //

CREATE PROCEDURE GetVerificationLDITemsbyRefno(IN CCCode VARCHAR(50), IN Refno VARCHAR(100))
SELECT l.Id id, l.ItemCode itemcode, i.ItemName itemname, i.Specification specification, i.DcaCode dcacode, i.SubDcaCode subdcacode, i.Units units,
  l.AvlQty quantity, CAST(l.AvlQty AS CHAR) avlqty, l.Reporttype ReportType, l.CCCode, CAST(l.LostQty AS CHAR) Lost, CAST(l.DamagedQty AS CHAR) Damaged,
  IFNULL(s.Basic, 0) * (l.LostQty + l.DamagedQty) Amount, l.StockType itemstatus
FROM LostDamagedItems l JOIN ItemCodes i ON i.ItemCode = l.ItemCode LEFT JOIN Stock s ON s.CCCode = l.CCCode AND s.ItemCode = l.ItemCode
WHERE l.RefNo = Refno AND l.CCCode = CCCode ORDER BY l.Id //

-- Verify, return or reject a report at the role's level; once approved the items lost or damaged leave the stock.
CREATE PROCEDURE spApproveLostorDamagedItmes(IN Refno VARCHAR(100), IN Roleid INT, IN Createdby VARCHAR(100), IN Action VARCHAR(50), IN Note VARCHAR(1000),
  IN CCCode VARCHAR(50), OUT ApproveLDStatus VARCHAR(100))
BEGIN
  UPDATE LostDamagedReport r SET r.Status = IF(Action LIKE 'Return%', 'Returned', WorkFlowNextStatus(r.WorkFlowLevelId, Roleid, Action)), r.ApprovedUser = Createdby
  WHERE r.RefNo = Refno AND r.Status = CAST(WorkFlowRoleLevel(r.WorkFlowLevelId, Roleid) - 1 AS CHAR);
  IF ROW_COUNT() > 0 THEN
    IF (SELECT r.Status FROM LostDamagedReport r WHERE r.RefNo = Refno) = 'Approved' THEN
      UPDATE Stock s JOIN LostDamagedItems l ON l.CCCode = s.CCCode AND l.ItemCode = s.ItemCode
      SET s.Quantity = s.Quantity - IFNULL(l.LostQty, 0) - IFNULL(l.DamagedQty, 0) WHERE l.RefNo = Refno;
    END IF;
    INSERT INTO PurchaseRemarks (RefType, RefNo, Remarks, Action, RoleId, Createdby) VALUES ('LostDamaged', Refno, Note, Action, Roleid, Createdby);
    SET ApproveLDStatus = 'Submited';
  ELSE
    SET ApproveLDStatus = 'Not awaiting your verification';
  END IF;
END //

-- Stock
CREATE PROCEDURE spGetStockDetail(IN CCId VARCHAR(50), IN Cat VARCHAR(20))
SELECT s.CCCode Costcenter, i.ItemCodeType ItemCategoryCode, s.ItemCode Itemcode, i.ItemName, i.Specification, i.DcaCode DCA, i.SubDcaCode SubDca,
  CAST(s.Basic AS CHAR) Basic, i.Units, CAST(s.Quantity AS CHAR) Qty, CAST(ROUND(s.Quantity * IFNULL(s.Basic, 0), 2) AS CHAR) TotalValue
FROM Stock s JOIN ItemCodes i ON i.ItemCode = s.ItemCode
WHERE (IFNULL(CCId, '') = '' OR s.CCCode = CCId) AND (IFNULL(Cat, '') = '' OR i.ItemCodeType = Cat) ORDER BY s.CCCode, s.ItemCode //

CREATE PROCEDURE spGetViewItemsDetail(IN CCId VARCHAR(50), IN Type VARCHAR(20))
SELECT s.CCCode Costcenter, i.ItemCodeType ItemCategoryCode, s.ItemCode Itemcode, i.ItemName, i.Specification, i.DcaCode DCA, i.SubDcaCode SubDca,
  CAST(s.Basic AS CHAR) Basic, i.Units, CAST(s.Quantity AS CHAR) Qty, CAST(ROUND(s.Quantity * IFNULL(s.Basic, 0), 2) AS CHAR) TotalValue
FROM Stock s JOIN ItemCodes i ON i.ItemCode = s.ItemCode
WHERE (IFNULL(CCId, '') = '' OR s.CCCode = CCId) AND (IFNULL(Type, '') = '' OR i.ItemCodeType = Type) AND s.Quantity > 0 ORDER BY s.ItemCode //
DELIMITER ;

DELIMITER //
-- Employee asset allocation and de-allocation
CREATE PROCEDURE spGetEmployeeswithCC()
SELECT e.EmpRefNo Employeeid, CONCAT(TRIM(CONCAT(IFNULL(e.FirstName, ''), ' ', IFNULL(e.LastName, ''))), ' (', e.EmpRefNo, ', ', IFNULL(e.JoiningCostCenter, ''), ')') EmployeeName
FROM EmpolyeeInfo e WHERE e.ApprovalStatus = 'Approved' AND e.Status <> 'Left' ORDER BY e.EmpRefNo //

-- Employees holding allocated items.
CREATE PROCEDURE spGetEmployeesdeallocationwithCC()
SELECT e.EmpRefNo Employeeid, CONCAT(TRIM(CONCAT(IFNULL(e.FirstName, ''), ' ', IFNULL(e.LastName, ''))), ' (', e.EmpRefNo, ', ', IFNULL(e.JoiningCostCenter, ''), ')') EmployeeName
FROM EmpolyeeInfo e WHERE EXISTS (SELECT 1 FROM EmpAssetItems a WHERE a.EmpRefno = e.EmpRefNo AND a.Status = 'Allocated') ORDER BY e.EmpRefNo //

-- The employee and the one he reports to.
CREATE PROCEDURE spGetEmployeeRepDetails(IN Id VARCHAR(50))
SELECT r.EmpRefNo Employeeid, TRIM(CONCAT(IFNULL(r.FirstName, ''), ' ', IFNULL(r.LastName, ''))) EmployeeName
FROM EmpolyeeInfo e JOIN EmpolyeeInfo r ON r.UserName = e.ReportTo OR r.EmpRefNo = e.ReportTo WHERE e.EmpRefNo = Id //

-- Items in stock at the employee's cost centre whose code or name holds the text typed.
CREATE PROCEDURE spGetAutoCompleteEmpAsset(IN prefix VARCHAR(200), IN CCCode VARCHAR(50))
SELECT i.ItemCode, i.ItemName, i.Specification, i.Units, CONCAT(i.ItemCode, ' - ', i.ItemName) SearchItem, s.CCCode EmpCCCode
FROM Stock s JOIN ItemCodes i ON i.ItemCode = s.ItemCode
WHERE s.CCCode = CCCode AND s.Quantity > 0 AND (i.ItemCode LIKE CONCAT(IFNULL(prefix, ''), '%') OR i.ItemName LIKE CONCAT('%', IFNULL(prefix, ''), '%'))
ORDER BY i.ItemCode LIMIT 50 //

CREATE PROCEDURE spInsertEmpAssetAllocation(IN ItemCode VARCHAR(50), IN EmpCCCode VARCHAR(50), IN EmpRefno VARCHAR(50), OUT AddItemsResult VARCHAR(500))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM Stock s WHERE s.CCCode = EmpCCCode AND s.ItemCode = ItemCode AND s.Quantity > 0) THEN
    SET AddItemsResult = 'No stock';
  ELSEIF EXISTS (SELECT 1 FROM EmpAssetItems a WHERE a.EmpRefno = EmpRefno AND a.ItemCode = ItemCode AND (a.AllocationRefno IS NULL OR a.Status <> 'DeAllocated')) THEN
    SET AddItemsResult = 'Exists';
  ELSE
    INSERT INTO EmpAssetItems (EmpRefno, EmpCCCode, ItemCode) VALUES (EmpRefno, EmpCCCode, ItemCode);
    SET AddItemsResult = 'Submited';
  END IF;
END //

-- The employee's list of items waiting to be allocated.
CREATE PROCEDURE spGetItemCodesbyempid(IN EmpRefno VARCHAR(50))
SELECT CAST(a.Id AS CHAR) Rid, a.EmpRefno, a.EmpRefno Employeeid, a.EmpCCCode, a.ItemCode, i.ItemName, i.Specification, i.Units
FROM EmpAssetItems a JOIN ItemCodes i ON i.ItemCode = a.ItemCode WHERE a.EmpRefno = EmpRefno AND a.AllocationRefno IS NULL ORDER BY a.Id //

CREATE PROCEDURE spDeleteEmpAssetItem(IN EmpRowid VARCHAR(20), OUT DeleteIndStatus VARCHAR(500))
BEGIN
  DELETE a FROM EmpAssetItems a WHERE a.Id = EmpRowid AND a.AllocationRefno IS NULL;
  SET DeleteIndStatus = IF(ROW_COUNT() > 0, 'Submited', 'Not found');
END //

CREATE PROCEDURE spSaveEmployeeAssets(IN Itemids LONGTEXT, IN EmpRefno VARCHAR(50), IN ValidFromDate VARCHAR(50), IN Remarks VARCHAR(1000),
  IN EmpCCCode VARCHAR(50), IN Createdby VARCHAR(100), IN Roleid VARCHAR(20), OUT AddStatus VARCHAR(100), OUT AddEmpid VARCHAR(100))
BEGIN
  DECLARE v_no VARCHAR(100);
  IF ListCount(Itemids) = 0 OR ListCount(Itemids) <> (SELECT COUNT(*) FROM EmpAssetItems a
       WHERE a.AllocationRefno IS NULL AND a.EmpRefno = EmpRefno AND FIND_IN_SET(a.Id, REPLACE(Itemids, ' ', ''))) THEN
    SET AddStatus = 'No items to allocate';
  ELSE
    INSERT INTO EmpAssetAllocation (EmpRefno, EmpCCCode, ValidFrom, Remarks, Createdby) VALUES (EmpRefno, EmpCCCode, fnPurDate(ValidFromDate), Remarks, Createdby);
    SET v_no = CONCAT('EAA/', LPAD(LAST_INSERT_ID(), 4, '0'));
    UPDATE EmpAssetAllocation a SET a.AllocationRefno = v_no WHERE a.Id = LAST_INSERT_ID();
    UPDATE EmpAssetItems a SET a.AllocationRefno = v_no, a.Status = 'Pending' WHERE FIND_IN_SET(a.Id, REPLACE(Itemids, ' ', ''));
    INSERT INTO PurchaseRemarks (RefType, RefNo, Remarks, Action, RoleId, Createdby) VALUES ('AssetAllocation', v_no, Remarks, 'Raised', Roleid, Createdby);
    SET AddStatus = 'Submited', AddEmpid = EmpRefno;
  END IF;
END //

-- Allocations awaiting the role, or the items of one (AllRefno).
CREATE PROCEDURE spGetEmployeeAssetAllocationGrid(IN roleid VARCHAR(20), IN UserId VARCHAR(20), IN AllRefno VARCHAR(100))
SELECT a.AllocationRefno, a.EmpRefno, a.EmpRefno Employeeid, TRIM(CONCAT(IFNULL(e.FirstName, ''), ' ', IFNULL(e.LastName, ''))) Empname, a.EmpCCCode,
  DATE_FORMAT(a.ValidFrom, '%d-%b-%Y') Validfrom, a.Remarks AllocationRemarks, a.Status AllocationStatus, a.WorkFlowLevelId MOID, a.Createdby,
  CAST(t.Id AS CHAR) Rid, t.ItemCode, i.ItemName, i.Specification, i.Units
FROM EmpAssetAllocation a LEFT JOIN EmpolyeeInfo e ON e.EmpRefNo = a.EmpRefno
  LEFT JOIN EmpAssetItems t ON t.AllocationRefno = a.AllocationRefno AND IFNULL(AllRefno, '') <> ''
  LEFT JOIN ItemCodes i ON i.ItemCode = t.ItemCode
WHERE (IFNULL(AllRefno, '') <> '' AND a.AllocationRefno = AllRefno)
   OR (IFNULL(AllRefno, '') = '' AND a.Status = CAST(WorkFlowRoleLevel(a.WorkFlowLevelId, roleid) - 1 AS CHAR)
     AND (roleid = '1' OR a.EmpCCCode IN (SELECT u.CCCode FROM UserCostCenters u WHERE u.UserId = UserId)))
ORDER BY a.Id, t.Id //

CREATE PROCEDURE spApproveAssetAllocation(IN AllocationRefno VARCHAR(100), IN Employeeid VARCHAR(50), IN AprovalRemarks VARCHAR(1000), IN Action VARCHAR(50),
  IN RoleId VARCHAR(20), IN Createdby VARCHAR(100), OUT ICresult VARCHAR(500))
BEGIN
  UPDATE EmpAssetAllocation a SET a.Status = IF(Action LIKE 'Return%', 'Returned', WorkFlowNextStatus(a.WorkFlowLevelId, RoleId, Action))
  WHERE a.AllocationRefno = AllocationRefno AND a.Status = CAST(WorkFlowRoleLevel(a.WorkFlowLevelId, RoleId) - 1 AS CHAR);
  IF ROW_COUNT() > 0 THEN
    UPDATE EmpAssetItems t JOIN EmpAssetAllocation a ON a.AllocationRefno = t.AllocationRefno
    SET t.Status = CASE a.Status WHEN 'Approved' THEN 'Allocated' WHEN 'Rejected' THEN 'DeAllocated' ELSE t.Status END
    WHERE a.AllocationRefno = AllocationRefno;
    INSERT INTO PurchaseRemarks (RefType, RefNo, Remarks, Action, RoleId, Createdby) VALUES ('AssetAllocation', AllocationRefno, AprovalRemarks, Action, RoleId, Createdby);
    SET ICresult = 'Submitted';
  ELSE
    SET ICresult = 'Not awaiting your verification';
  END IF;
END //

-- Items of an employee: those allocated (Type 'DeAllocation': those de-allocated).
CREATE PROCEDURE spViewemployeeitemsDetails(IN EmpRefno VARCHAR(50), IN Type VARCHAR(30))
SELECT CAST(t.Id AS CHAR) Rid, t.EmpRefno, t.EmpRefno Employeeid, t.EmpCCCode, t.ItemCode, i.ItemName, i.Specification, i.Units, t.AllocationRefno,
  t.DeAllocationRefno, t.Status AllocationStatus, DATE_FORMAT(a.ValidFrom, '%d-%b-%Y') Validfrom, DATE_FORMAT(d.ValidTo, '%d-%b-%Y') Validupto
FROM EmpAssetItems t JOIN ItemCodes i ON i.ItemCode = t.ItemCode LEFT JOIN EmpAssetAllocation a ON a.AllocationRefno = t.AllocationRefno
  LEFT JOIN EmpAssetDeAllocation d ON d.DeAllocationRefno = t.DeAllocationRefno
WHERE t.EmpRefno = EmpRefno AND t.Status = IF(IFNULL(Type, '') LIKE 'De%', 'DeAllocated', 'Allocated') ORDER BY t.Id //

-- Items allocated to an employee, to de-allocate.
CREATE PROCEDURE spGetItemCodesbyDeempid(IN EmpRefno VARCHAR(50))
SELECT CAST(t.Id AS CHAR) Rid, t.EmpRefno, t.EmpRefno Employeeid, t.EmpCCCode, t.ItemCode, i.ItemName, i.Specification, i.Units, t.AllocationRefno
FROM EmpAssetItems t JOIN ItemCodes i ON i.ItemCode = t.ItemCode WHERE t.EmpRefno = EmpRefno AND t.Status = 'Allocated' ORDER BY t.Id //

CREATE PROCEDURE spSaveEmpAssetsDeAllocation(IN Itemids LONGTEXT, IN EmpRefno VARCHAR(50), IN ValidtoDate VARCHAR(50), IN AllocationTranno VARCHAR(100),
  IN Remarks VARCHAR(1000), IN EmpCCCode VARCHAR(50), IN Createdby VARCHAR(100), IN Roleid VARCHAR(20), OUT AddStatus VARCHAR(100), OUT AddEmpid VARCHAR(100))
BEGIN
  DECLARE v_no VARCHAR(100);
  IF ListCount(Itemids) = 0 OR ListCount(Itemids) <> (SELECT COUNT(*) FROM EmpAssetItems a
       WHERE a.Status = 'Allocated' AND a.EmpRefno = EmpRefno AND FIND_IN_SET(a.Id, REPLACE(Itemids, ' ', ''))) THEN
    SET AddStatus = 'No items to de-allocate';
  ELSE
    INSERT INTO EmpAssetDeAllocation (AllocationRefno, EmpRefno, EmpCCCode, ValidTo, Remarks, Createdby)
    VALUES (NULLIF(AllocationTranno, ''), EmpRefno, EmpCCCode, fnPurDate(ValidtoDate), Remarks, Createdby);
    SET v_no = CONCAT('EAD/', LPAD(LAST_INSERT_ID(), 4, '0'));
    UPDATE EmpAssetDeAllocation a SET a.DeAllocationRefno = v_no WHERE a.Id = LAST_INSERT_ID();
    UPDATE EmpAssetItems a SET a.DeAllocationRefno = v_no, a.Status = 'DeAllocating' WHERE FIND_IN_SET(a.Id, REPLACE(Itemids, ' ', ''));
    INSERT INTO PurchaseRemarks (RefType, RefNo, Remarks, Action, RoleId, Createdby) VALUES ('AssetDeAllocation', v_no, Remarks, 'Raised', Roleid, Createdby);
    SET AddStatus = 'Submited', AddEmpid = EmpRefno;
  END IF;
END //

-- De-allocations awaiting the role, or the items of one (AllRefno).
CREATE PROCEDURE spGetEmployeeAssetDeAllocationGrid(IN roleid VARCHAR(20), IN UserId VARCHAR(20), IN AllRefno VARCHAR(100))
SELECT d.DeAllocationRefno, d.AllocationRefno, d.EmpRefno, d.EmpRefno Employeeid, TRIM(CONCAT(IFNULL(e.FirstName, ''), ' ', IFNULL(e.LastName, ''))) Empname,
  d.EmpCCCode, DATE_FORMAT(d.ValidTo, '%d-%b-%Y') Validupto, d.Remarks DeAllocationRemarks, d.Status DeAllocationStatus, d.WorkFlowLevelId MOID, d.Createdby,
  CAST(t.Id AS CHAR) Rid, t.ItemCode, i.ItemName, i.Specification, i.Units
FROM EmpAssetDeAllocation d LEFT JOIN EmpolyeeInfo e ON e.EmpRefNo = d.EmpRefno
  LEFT JOIN EmpAssetItems t ON t.DeAllocationRefno = d.DeAllocationRefno AND IFNULL(AllRefno, '') <> ''
  LEFT JOIN ItemCodes i ON i.ItemCode = t.ItemCode
WHERE (IFNULL(AllRefno, '') <> '' AND d.DeAllocationRefno = AllRefno)
   OR (IFNULL(AllRefno, '') = '' AND d.Status = CAST(WorkFlowRoleLevel(d.WorkFlowLevelId, roleid) - 1 AS CHAR)
     AND (roleid = '1' OR d.EmpCCCode IN (SELECT u.CCCode FROM UserCostCenters u WHERE u.UserId = UserId)))
ORDER BY d.Id, t.Id //

CREATE PROCEDURE spApproveAssetDeAllocation(IN DeAllocationRefno VARCHAR(100), IN Employeeid VARCHAR(50), IN AprovalRemarks VARCHAR(1000), IN Action VARCHAR(50),
  IN RoleId VARCHAR(20), IN Createdby VARCHAR(100), OUT ICresult VARCHAR(500))
BEGIN
  UPDATE EmpAssetDeAllocation d SET d.Status = IF(Action LIKE 'Return%', 'Returned', WorkFlowNextStatus(d.WorkFlowLevelId, RoleId, Action))
  WHERE d.DeAllocationRefno = DeAllocationRefno AND d.Status = CAST(WorkFlowRoleLevel(d.WorkFlowLevelId, RoleId) - 1 AS CHAR);
  IF ROW_COUNT() > 0 THEN
    UPDATE EmpAssetItems t JOIN EmpAssetDeAllocation d ON d.DeAllocationRefno = t.DeAllocationRefno
    SET t.Status = CASE d.Status WHEN 'Approved' THEN 'DeAllocated' WHEN 'Rejected' THEN 'Allocated' ELSE t.Status END,
      t.DeAllocationRefno = IF(d.Status = 'Rejected', NULL, t.DeAllocationRefno)
    WHERE d.DeAllocationRefno = DeAllocationRefno;
    INSERT INTO PurchaseRemarks (RefType, RefNo, Remarks, Action, RoleId, Createdby) VALUES ('AssetDeAllocation', DeAllocationRefno, AprovalRemarks, Action, RoleId, Createdby);
    SET ICresult = 'Submitted';
  ELSE
    SET ICresult = 'Not awaiting your verification';
  END IF;
END //
DELIMITER ;
