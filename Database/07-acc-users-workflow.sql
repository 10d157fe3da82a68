-- Users, roles, approval workflow and firm profile (Accounts).

-- Master operations: each kind of record that goes through approval; a record's WorkFlowLevelId
-- names its master operation. Unless given, its menu group (Category) is its description and its
-- functional area Purchase (15xx, 16xx, 330), HR (17xx and up) or Accounts.
CREATE TABLE MasterOperation (
  MasterOperationID INT PRIMARY KEY,
  Category VARCHAR(100) NULL DEFAULT (MasterOperationDescription),
  MasterOperationCode VARCHAR(100) NOT NULL,
  MasterOperationDescription VARCHAR(200) NULL,
  FirmFunctionalAreaID INT NULL DEFAULT (CASE WHEN MasterOperationID BETWEEN 1500 AND 1699 OR MasterOperationID = 330 THEN 2 WHEN MasterOperationID >= 1700 THEN 3 ELSE 1 END),
  Status INT NOT NULL DEFAULT 1
);

-- The approval levels of a master operation: the role at level L acts on records whose Status is
-- L-1; the last level's action makes them 'Approved'.
CREATE TABLE WorkFlowLevels (
  WorkFlowLevelId INT AUTO_INCREMENT PRIMARY KEY,
  MasterOperationID INT NOT NULL,
  UserRoleID INT NOT NULL,
  LevelOfApproval INT NOT NULL,
  Status VARCHAR(10) NOT NULL DEFAULT '1',
  Createdby VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- The approved administrator that signs in first: admin / admin@123 (passwords are kept in Base64,
-- as SecurityDataLayer compares them).
INSERT INTO UserRole (UserRoleId, UserRoleCode, Status) VALUES (1, 'Admin', 'Approved');
INSERT INTO Users (UserID, UserName, [Password], Status, isFirstTimeLogin, UserRoleId, WorkFlowLevelId) VALUES (1, 'admin', TO_BASE64('admin@123'), 'Approved', 0, 1, 1000);
INSERT INTO UserAccess (UserId, UserRoleId) VALUES (1, 1);

DELIMITER //
-- Item n (from 1) of a comma-separated list, and the number of items in it.
CREATE FUNCTION ListItem(list LONGTEXT, n INT) RETURNS VARCHAR(500) DETERMINISTIC
RETURN TRIM(SUBSTRING_INDEX(SUBSTRING_INDEX(list, ',', n), ',', -1)) //
CREATE FUNCTION ListCount(list LONGTEXT) RETURNS INT DETERMINISTIC
RETURN IF(IFNULL(TRIM(list), '') = '', 0, CHAR_LENGTH(list) - CHAR_LENGTH(REPLACE(list, ',', '')) + 1) //

-- The level of approval that a role holds in a master operation's workflow (NULL: none).
CREATE FUNCTION WorkFlowRoleLevel(p_MasterOperationID INT, p_RoleId INT) RETURNS INT READS SQL DATA
RETURN (SELECT MIN(w.LevelOfApproval) FROM WorkFlowLevels w
        WHERE w.MasterOperationID = p_MasterOperationID AND w.UserRoleID = p_RoleId AND w.Status = '1') //

-- The Status that a record of a master operation takes when a role acts on it: 'Rejected' for a
-- rejection, 'Approved' at the last level, else the role's level; NULL when the role has no level.
CREATE FUNCTION WorkFlowNextStatus(p_MasterOperationID INT, p_RoleId INT, p_Action VARCHAR(50)) RETURNS VARCHAR(50) READS SQL DATA
BEGIN
  DECLARE lvl INT DEFAULT WorkFlowRoleLevel(p_MasterOperationID, p_RoleId);
  IF lvl IS NULL THEN RETURN NULL; END IF;
  IF p_Action LIKE 'Reject%' THEN RETURN 'Rejected'; END IF;
  IF lvl >= (SELECT MAX(w.LevelOfApproval) FROM WorkFlowLevels w WHERE w.MasterOperationID = p_MasterOperationID AND w.Status = '1')
    THEN RETURN 'Approved'; END IF;
  RETURN CAST(lvl AS CHAR);
END //

-- SaveApprovalHierarchy: the same levels (Roleids[i] at Levels[i]) for each of the master
-- operations named; refused for a master operation that has levels already.
CREATE PROCEDURE spInsertApprovalHierarchy(IN Masteroperationids LONGTEXT, IN Roleids LONGTEXT, IN Levels LONGTEXT,
  IN Createdby VARCHAR(100), OUT ApprovalHierarchyStatus VARCHAR(100))
BEGIN
  DECLARE m INT DEFAULT 1;
  DECLARE i INT;
  IF EXISTS (SELECT 1 FROM WorkFlowLevels w WHERE FIND_IN_SET(w.MasterOperationID, REPLACE(Masteroperationids, ' ', ''))) THEN
    SET ApprovalHierarchyStatus = 'Exists';
  ELSE
    WHILE m <= ListCount(Masteroperationids) DO
      SET i = 1;
      WHILE i <= ListCount(Roleids) DO
        INSERT INTO WorkFlowLevels (MasterOperationID, UserRoleID, LevelOfApproval, Createdby)
        VALUES (ListItem(Masteroperationids, m), ListItem(Roleids, i), ListItem(Levels, i), Createdby);
        SET i = i + 1;
      END WHILE;
      SET m = m + 1;
    END WHILE;
    SET ApprovalHierarchyStatus = 'Submitted';
  END IF;
END //
DELIMITER ;

-- ---------------------------------------------------------------------------------------------
-- Users, employees, roles, role operations, firm profile, look-ups and menus.

-- The master operations of this area and the closings whose IDs and codes the code names
-- (ClosingDetails.WorkFlowLevelId, MasterOperationCode='Close...').
INSERT IGNORE INTO MasterOperation (MasterOperationID, MasterOperationCode, MasterOperationDescription, Category, FirmFunctionalAreaID) VALUES
  (1000, 'UserCreation', 'User Creation', 'Users', 1),
  (200, 'CloseBankAccount', 'Close Bank Account', 'Close Bank A/C', 1),
  (202, 'CloseCostCenter(PCC)', 'Close Cost Center (PCC)', 'Close Cost Center', 1),
  (1001, 'CloseCostCenter(IXDEVEL)', 'Close Cost Center (IXDEVEL)', 'Close Cost Center', 1),
  (204, 'CloseAccountHead', 'Close Account Head', 'Close Account Head', 1),
  (206, 'CloseSubAccountHead', 'Close Sub Account Head', 'Close Sub Account Head', 1),
  (208, 'CloseIT', 'Close IT', 'Close IT', 1),
  (210, 'CloseClient', 'Close Client', 'Close Client', 1),
  (212, 'CloseSubClient', 'Close SubClient', 'Close SubClient', 1),
  (242, 'CloseTLAgency', 'Close Term Loan Agency', 'Close TL Agency', 1),
  (1002, 'CloseRoleCreation', 'Close Role Creation', 'Close Role Creation', 1),
-- the configuration pages and reports of the menus (GetMenuConfigurationItems, GetMenuReportItems),
-- shown to the roles given operations on them (SaveRoleOperaions)
  (1003, 'UserRoles', 'User roles', 'Configuration', 1),
  (1004, 'ApprovalHierarchy', 'Approval hierarchy', 'Configuration', 1),
  (1005, 'RoleOperations', 'Role operations', 'Configuration', 1),
  (1006, 'PageLevelConfig', 'Page level configuration', 'Configuration', 1),
  (1007, 'ProfitAndLossReport', 'Profit and loss', 'Reports', 1),
  (1008, 'ClientInvoiceReport', 'Client invoices', 'Reports', 1),
  (1009, 'StockReconcilationReport', 'Stock reconciliation', 'Reports', 2);

-- Employees (HR's staff records): 'InActive' when registered, 'Active' once given a role (a user),
-- 'Left' when gone.
CREATE TABLE EmpolyeeInfo (
  EmpRefNo VARCHAR(50) NOT NULL PRIMARY KEY,
  CategoryId INT NULL,
  NomineeRelation VARCHAR(50) NULL,
  NomineeDOB DATE NULL,
  NomineeAge VARCHAR(10) NULL,
  ContactWorkPhoneNo VARCHAR(30) NULL,
  PlaceOfBirth VARCHAR(100) NULL,
  PresentAddress VARCHAR(500) NULL,
  Experience VARCHAR(50) NULL,
  JoiningDate DATE NULL,
  TransitDays INT NULL,
  DepartmentId INT NULL,
  BankName VARCHAR(100) NULL,
  BankAccountNo VARCHAR(50) NULL,
  IFSCCode VARCHAR(30) NULL,
  BankAddress VARCHAR(300) NULL,
  UANExist BOOLEAN NOT NULL DEFAULT 0,
  UANNo VARCHAR(50) NULL,
  WorkFlowLevelId INT NULL,
  ApprovalNote VARCHAR(500) NULL,
  Type VARCHAR(100) NULL,
  EmployeeId INT AUTO_INCREMENT UNIQUE,
  UserName VARCHAR(100) NULL UNIQUE,
  [Password] VARCHAR(200) NULL,
  isFirstTimeLogin BOOLEAN NOT NULL DEFAULT 1,
  FirstName VARCHAR(100) NULL,
  MiddleName VARCHAR(100) NULL,
  LastName VARCHAR(100) NULL,
  Gender VARCHAR(20) NULL,
  DOB DATETIME NULL,
  Age VARCHAR(10) NULL,
  Martialstatus VARCHAR(20) NULL,
  DOMarriage DATETIME NULL,
  [Spouse/HusbandName] VARCHAR(100) NULL,
  NomineeName VARCHAR(100) NULL,
  NomineeGender VARCHAR(20) NULL,
  Relation VARCHAR(50) NULL,
  Mobileno VARCHAR(20) NULL,
  MailId VARCHAR(100) NULL,
  PermanentAddress VARCHAR(500) NULL,
  JobType VARCHAR(50) NULL,
  Department VARCHAR(100) NULL,
  DesignationId INT NULL,
  JoiningCategory VARCHAR(50) NULL,
  JoiningType VARCHAR(50) NULL,
  Category VARCHAR(50) NULL,
  Appointmenttype VARCHAR(50) NULL,
  JoiningCostCenter VARCHAR(50) NULL,
  Aadharno VARCHAR(20) NULL,
  Panno VARCHAR(20) NULL,
  ReportTo VARCHAR(100) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT 'InActive',
  ApprovalStatus VARCHAR(20) NOT NULL DEFAULT 'Approved',
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
-- The administrator is the first employee too (the employee lists start with the super admin).
INSERT INTO EmpolyeeInfo (EmpRefNo, UserName, [Password], isFirstTimeLogin, FirstName, Status)
VALUES ('EMP-1', 'admin', TO_BASE64('admin@123'), 0, 'Administrator', 'Active');

CREATE TABLE Departments (
  DepartmentId INT AUTO_INCREMENT PRIMARY KEY,
  DepartmentName VARCHAR(100) NOT NULL UNIQUE,
  Status VARCHAR(20) NOT NULL DEFAULT 'Active',
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE Designations (
  DesignationId INT AUTO_INCREMENT PRIMARY KEY,
  DesignationName VARCHAR(100) NOT NULL UNIQUE,
  Status VARCHAR(20) NOT NULL DEFAULT 'Active',
  Createdby VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- States (GST registration states), read by every address form; no route creates them.
CREATE TABLE States (
  State_ID INT AUTO_INCREMENT PRIMARY KEY,
  State_Name VARCHAR(100) NOT NULL UNIQUE
);
INSERT INTO States (State_Name) VALUES ('Andaman and Nicobar Islands'), ('Andhra Pradesh'), ('Arunachal Pradesh'),
  ('Assam'), ('Bihar'), ('Chandigarh'), ('Chhattisgarh'), ('Dadra and Nagar Haveli and Daman and Diu'), ('Delhi'),
  ('Goa'), ('Gujarat'), ('Haryana'), ('Himachal Pradesh'), ('Jammu and Kashmir'), ('Jharkhand'), ('Karnataka'),
  ('Kerala'), ('Ladakh'), ('Lakshadweep'), ('Madhya Pradesh'), ('Maharashtra'), ('Manipur'), ('Meghalaya'),
  ('Mizoram'), ('Nagaland'), ('Odisha'), ('Puducherry'), ('Punjab'), ('Rajasthan'), ('Sikkim'), ('Tamil Nadu'),
  ('Telangana'), ('Tripura'), ('Uttar Pradesh'), ('Uttarakhand'), ('West Bengal');

-- Which roles may create, update, read and delete the records of a master operation.
CREATE TABLE UserOperation (
  UserOperationID INT AUTO_INCREMENT PRIMARY KEY,
  MasterOperationID INT NOT NULL,
  UserRoleID INT NOT NULL,
  OperationType VARCHAR(20) NOT NULL,
  IsMasterWorkflow INT NULL,
  Status VARCHAR(10) NOT NULL DEFAULT '1',
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Firm profile: functional areas (the parts of the program master operations belong to; no route
-- creates them), regions, promoters, shareholders and directors.
CREATE TABLE FirmFunctionalAreas (
  FirmFunctionalAreaID INT PRIMARY KEY,
  FirmFunctionalAreaName VARCHAR(100) NOT NULL
);
INSERT INTO FirmFunctionalAreas (FirmFunctionalAreaID, FirmFunctionalAreaName) VALUES (1, 'Accounts'), (2, 'Purchase'), (3, 'HR');

CREATE TABLE FirmRegions (
  FirmRegionID INT AUTO_INCREMENT PRIMARY KEY,
  FirmReginonName VARCHAR(100) NOT NULL UNIQUE
);

CREATE TABLE FirmRegionInfo (
  FirmRegionInfoID INT AUTO_INCREMENT PRIMARY KEY,
  FirmRegionID INT NULL,
  Regionname VARCHAR(100) NOT NULL
);

CREATE TABLE PromoterInfo (
  PromoterID INT AUTO_INCREMENT PRIMARY KEY,
  PromoterName VARCHAR(200) NOT NULL,
  PromoterAddress VARCHAR(500) NULL
);

CREATE TABLE ShareHolderInfo (
  ShareHolderID INT AUTO_INCREMENT PRIMARY KEY,
  ShareHolderName VARCHAR(200) NOT NULL,
  SharePercent VARCHAR(20) NULL,
  NoofShares VARCHAR(20) NULL,
  EachSharePrice DECIMAL(18,2) NULL,
  TotalValue DECIMAL(18,2) NULL
);

CREATE TABLE DirectorsInfo (
  DirectorID INT AUTO_INCREMENT PRIMARY KEY,
  DirectorName VARCHAR(200) NOT NULL,
  DirectorAddress VARCHAR(500) NULL,
  DirectorDesignation VARCHAR(100) NULL
);

-- The firm's capital: authorised, issued and paid-up (the kinds the firm save names; no route
-- creates them), its number of shares, price of each and amount.
CREATE TABLE CapitalType (
  CapitalTypeId INT PRIMARY KEY,
  CapitalType VARCHAR(100) NOT NULL
);
INSERT INTO CapitalType (CapitalTypeId, CapitalType) VALUES (1, 'Authorised Capital'), (2, 'Issued Capital'), (3, 'Paid-up Capital');

CREATE TABLE CapitalAccounts (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  CapitalTypeId INT NOT NULL,
  NoofShares INT NULL,
  PriceofEachShare DECIMAL(18,2) NULL,
  Amount DECIMAL(18,2) NULL
);

-- Page-level configuration: the codes (prefixes, numbering) configured for a kind of record.
CREATE TABLE ConfigurationType (
  ConfigurationTypeID INT AUTO_INCREMENT PRIMARY KEY,
  ConfigurationCategory VARCHAR(100) NOT NULL,
  ConfigurationName VARCHAR(200) NOT NULL,
  Configuration_For VARCHAR(100) NOT NULL,
  [Type] VARCHAR(100) NULL
);

CREATE TABLE PageLevelConfig (
  PageLevelConfigID INT AUTO_INCREMENT PRIMARY KEY,
  ConfigFor VARCHAR(100) NULL,
  CodeType VARCHAR(100) NULL,
  CodeValue VARCHAR(200) NULL,
  AllCode VARCHAR(500) NULL,
  RoleId INT NULL,
  Status VARCHAR(20) NOT NULL DEFAULT 'Active',
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- A transaction's verification (StartVerificationProcess, Update(Rej)VerificationStatus).
CREATE TABLE TransactionVerification (
  TransRefno VARCHAR(100) NOT NULL PRIMARY KEY,
  Status VARCHAR(50) NULL,
  Roleid INT NULL,
  Createdby VARCHAR(100) NULL,
  Remarks VARCHAR(1000) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UpdatedOn DATETIME NULL
);

DELIMITER //
-- Closing: whether a role takes part in a closing's workflow ('Yes'/'No'), and its level (0: none).
CREATE FUNCTION GetRoleCloseAccess(p_RoleId INT, p_MasterOperationID INT) RETURNS VARCHAR(10) READS SQL DATA
RETURN IF(WorkFlowRoleLevel(p_MasterOperationID, p_RoleId) IS NULL, 'No', 'Yes') //
CREATE FUNCTION GetCloseRoleLevel(p_RoleId INT, p_MasterOperationID INT) RETURNS INT READS SQL DATA
RETURN IFNULL(WorkFlowRoleLevel(p_MasterOperationID, p_RoleId), 0) //

-- The records of every table under maker-checker (columns WorkFlowLevelId and Status) that meet
-- p_where (on the record x): PendingNo (the record's first column), Code (its table), Status, WorkFlowLevelId.
CREATE PROCEDURE WorkFlowPendingRecords(IN p_where LONGTEXT)
BEGIN
  DECLARE q LONGTEXT;
  SELECT GROUP_CONCAT(CONCAT('SELECT CAST(x.`', f.COLUMN_NAME, '` AS CHAR(100)) AS PendingNo, ''', c.TABLE_NAME,
           ''' AS Code, CAST(x.`Status` AS CHAR(50)) AS Status, x.WorkFlowLevelId FROM `', c.TABLE_NAME, '` x WHERE ', p_where)
         SEPARATOR ' UNION ALL ') INTO q
  FROM information_schema.COLUMNS c
  JOIN information_schema.COLUMNS s ON s.TABLE_SCHEMA = c.TABLE_SCHEMA AND s.TABLE_NAME = c.TABLE_NAME AND s.COLUMN_NAME = 'Status'
  JOIN information_schema.COLUMNS f ON f.TABLE_SCHEMA = c.TABLE_SCHEMA AND f.TABLE_NAME = c.TABLE_NAME AND f.ORDINAL_POSITION = 1
  WHERE c.TABLE_SCHEMA = DATABASE() AND c.COLUMN_NAME = 'WorkFlowLevelId' AND c.TABLE_NAME <> 'workflowlevels';
  SET @wfq = IFNULL(q, 'SELECT NULL AS PendingNo, NULL AS Code, NULL AS Status, NULL AS WorkFlowLevelId FROM DUAL WHERE 1 = 0');
  PREPARE st FROM @wfq;
  EXECUTE st;
  DEALLOCATE PREPARE st;
END //

-- Closing checks: the records still pending approval (any table under maker-checker holding one of
-- the columns p_cols) whose column matches p_match, counted by master operation.
CREATE PROCEDURE ClosePendingRecords(IN p_cols VARCHAR(500), IN p_match LONGTEXT)
BEGIN
  DECLARE q LONGTEXT;
  SELECT GROUP_CONCAT(CONCAT('SELECT ''', t.TABLE_NAME, ''' AS Tbl, WorkFlowLevelId FROM `', t.TABLE_NAME, '` WHERE `', t.Col, '` ', p_match,
           ' AND CAST(`Status` AS CHAR(50)) NOT IN (''Approved'', ''Rejected'')') SEPARATOR ' UNION ALL ') INTO q
  FROM (SELECT c.TABLE_NAME, MIN(k.COLUMN_NAME) AS Col
        FROM information_schema.COLUMNS c
        JOIN information_schema.COLUMNS s ON s.TABLE_SCHEMA = c.TABLE_SCHEMA AND s.TABLE_NAME = c.TABLE_NAME AND s.COLUMN_NAME = 'Status'
        JOIN information_schema.COLUMNS k ON k.TABLE_SCHEMA = c.TABLE_SCHEMA AND k.TABLE_NAME = c.TABLE_NAME
             AND FIND_IN_SET(LOWER(k.COLUMN_NAME), LOWER(p_cols))
        WHERE c.TABLE_SCHEMA = DATABASE() AND c.COLUMN_NAME = 'WorkFlowLevelId' AND c.TABLE_NAME NOT IN ('workflowlevels', 'closingdetails')
        GROUP BY c.TABLE_NAME) t;
  SET @cpq = CONCAT('SELECT x.Tbl AS PaymentTypeName, x.WorkFlowLevelId, mo.MasterOperationDescription, COUNT(*) AS NoofPendings FROM (',
    IFNULL(q, 'SELECT NULL AS Tbl, NULL AS WorkFlowLevelId FROM DUAL WHERE 1 = 0'),
    ') x LEFT JOIN MasterOperation mo ON mo.MasterOperationID = x.WorkFlowLevelId GROUP BY x.Tbl, x.WorkFlowLevelId, mo.MasterOperationDescription');
  PREPARE st FROM @cpq;
  EXECUTE st;
  DEALLOCATE PREPARE st;
END //

-- Verification pendings: every record of a master operation not yet approved or rejected; the
-- records waiting at a role's level; those waiting at any level of a role.
CREATE PROCEDURE spCheckVerificationPendingbyMid(IN MID INT)
  CALL WorkFlowPendingRecords(CONCAT('x.WorkFlowLevelId = ', IFNULL(MID, 0), ' AND CAST(x.`Status` AS CHAR(50)) NOT IN (''Approved'', ''Rejected'')')) //

CREATE PROCEDURE spCheckVerificationPendingForRole(IN roleid INT, IN MID INT, IN levelno INT)
  CALL WorkFlowPendingRecords(CONCAT('x.WorkFlowLevelId = ', IFNULL(MID, 0), ' AND CAST(x.`Status` AS CHAR(50)) = ''', IFNULL(levelno, 0) - 1,
    ''' AND EXISTS (SELECT 1 FROM WorkFlowLevels w WHERE w.MasterOperationID = ', IFNULL(MID, 0), ' AND w.UserRoleID = ', IFNULL(roleid, 0),
    ' AND w.LevelOfApproval = ', IFNULL(levelno, 0), ' AND w.Status = ''1'')')) //

CREATE PROCEDURE spCheckVerificationPendingRoleDesign(IN Roleid INT)
  CALL WorkFlowPendingRecords(CONCAT('CAST(x.`Status` AS CHAR(50)) IN (SELECT CAST(w.LevelOfApproval - 1 AS CHAR) FROM WorkFlowLevels w',
    ' WHERE w.UserRoleID = ', IFNULL(Roleid, 0), ' AND w.Status = ''1'' AND w.MasterOperationID = x.WorkFlowLevelId)')) //

-- UpdateApprovalHierarchy: a master operation's levels replaced (the old ones made 'Inactive').
CREATE PROCEDURE spUpdateApprovalHierarchy(IN Masteroperationid INT, IN Roleids LONGTEXT, IN Levels LONGTEXT,
  IN Createdby VARCHAR(100), OUT ApprovalHierarchyStatus VARCHAR(100))
BEGIN
  DECLARE i INT DEFAULT 1;
  IF ListCount(Roleids) = 0 OR ListCount(Roleids) <> ListCount(Levels) THEN
    SET ApprovalHierarchyStatus = 'Invalid';
  ELSE
    UPDATE WorkFlowLevels w SET w.Status = 'Inactive' WHERE w.MasterOperationID = Masteroperationid AND w.Status = '1';
    WHILE i <= ListCount(Roleids) DO
      INSERT INTO WorkFlowLevels (MasterOperationID, UserRoleID, LevelOfApproval, Createdby)
      VALUES (Masteroperationid, ListItem(Roleids, i), ListItem(Levels, i), Createdby);
      SET i = i + 1;
    END WHILE;
    SET ApprovalHierarchyStatus = 'Updated';
  END IF;
END //

-- For each master operation named: its code, whether it has a workflow, and the role at its first level.
CREATE PROCEDURE spGetMasterWorkFlowStatus(IN Masterids VARCHAR(1000), IN Roleid INT)
  SELECT mo.MasterOperationID AS MID, mo.MasterOperationCode AS MasterCode,
         EXISTS (SELECT 1 FROM WorkFlowLevels w WHERE w.MasterOperationID = mo.MasterOperationID AND w.Status = '1') AS WorkflowExist,
         IFNULL((SELECT MIN(w.UserRoleID) FROM WorkFlowLevels w WHERE w.MasterOperationID = mo.MasterOperationID AND w.Status = '1' AND w.LevelOfApproval = 1), 0) AS Roleid
  FROM MasterOperation mo
  WHERE FIND_IN_SET(mo.MasterOperationID, REPLACE(Masterids, ' ', '')) //

-- The statuses a role can give a record of a master operation (the approval drop-down).
CREATE PROCEDURE spGetApprovalStatus(IN MasterOperationID INT, IN RoleId INT)
  SELECT 'Status' AS Type, s.Value, s.Text FROM (
    SELECT WorkFlowNextStatus(MasterOperationID, RoleId, 'Approve') AS Value,
           IF(WorkFlowNextStatus(MasterOperationID, RoleId, 'Approve') = 'Approved', 'Approve', 'Verify') AS Text, 1 AS Ord
    UNION ALL SELECT 'Rejected', 'Reject', 2) s
  WHERE WorkFlowRoleLevel(MasterOperationID, RoleId) IS NOT NULL ORDER BY s.Ord //

-- The actions a role may take on the records of a master operation (CheckType: its code or id, or
-- DCA / SubDCA): Type the operation's code, Value the status the action gives, Text the action.
CREATE PROCEDURE spGetApprovalStatusother(IN CheckType VARCHAR(100), IN ROID INT)
BEGIN
  DECLARE moid INT DEFAULT COALESCE((SELECT mo.MasterOperationID FROM MasterOperation mo
    WHERE mo.MasterOperationCode = CheckType OR CAST(mo.MasterOperationID AS CHAR) = CheckType LIMIT 1),
    CASE WHEN CheckType LIKE 'S%DCA' THEN 1105 WHEN CheckType LIKE '%DCA' THEN 1104 END);
  DECLARE nextStatus VARCHAR(50) DEFAULT WorkFlowNextStatus(moid, ROID, 'Approve');
  SELECT mo.MasterOperationCode AS Type, nextStatus AS Value, IF(nextStatus = 'Approved', 'Approve', 'Verify') AS Text
  FROM MasterOperation mo WHERE mo.MasterOperationID = moid AND nextStatus IS NOT NULL
  UNION ALL
  SELECT mo.MasterOperationCode, 'Rejected', 'Reject'
  FROM MasterOperation mo WHERE mo.MasterOperationID = moid AND nextStatus IS NOT NULL;
END //

-- Roles: a new role is in force at once; an update (found by its id) renames it and changes what
-- cost centres it applies to.
CREATE PROCEDURE spInsertUpdateRole(IN Action VARCHAR(50), IN Roleid INT, IN Createdby VARCHAR(100), IN Rolecode VARCHAR(100),
  IN Applicableforcc VARCHAR(10), IN ApplicableCCTypes VARCHAR(500), OUT RoleSucessStatus VARCHAR(100))
BEGIN
  IF IFNULL(TRIM(Rolecode), '') = '' THEN
    SET RoleSucessStatus = 'Invalid';
  ELSEIF EXISTS (SELECT 1 FROM UserRole r WHERE r.UserRoleCode = TRIM(Rolecode) AND r.UserRoleId <> IF(Action LIKE 'Update%', Roleid, -1)) THEN
    SET RoleSucessStatus = 'Exist';
  ELSEIF Action LIKE 'Update%' THEN
    UPDATE UserRole r SET r.UserRoleCode = TRIM(Rolecode), r.ApplicableForCC = IFNULL(Applicableforcc, r.ApplicableForCC), r.Role_CCTypes = ApplicableCCTypes
    WHERE r.UserRoleId = Roleid;
    SET RoleSucessStatus = IF(ROW_COUNT() > 0 OR EXISTS (SELECT 1 FROM UserRole r WHERE r.UserRoleId = Roleid), 'Updated', 'NotExist');
  ELSE
    INSERT INTO UserRole (UserRoleCode, Status, ApplicableForCC, Role_CCTypes, CreatedBy)
    VALUES (TRIM(Rolecode), 'Approved', IFNULL(Applicableforcc, 'No'), ApplicableCCTypes, Createdby);
    SET RoleSucessStatus = 'Submited';
  END IF;
END //

-- Role operations: the roles that may create, update, read and delete a master operation's records
-- (saving them again replaces the old ones).
CREATE PROCEDURE spInsertRoleOperations(IN Masteroperationid INT, IN Createstatus INT, IN Updatestatus INT, IN Readstatus INT,
  IN Deletestatus INT, IN Createoperroleid VARCHAR(1000), IN Updateoperroleid VARCHAR(1000), IN Readoperroleid VARCHAR(1000),
  IN Deleteoperroleid VARCHAR(1000), IN Createdby VARCHAR(100), IN Ismasterworkflow INT, OUT RoleoperationStatus VARCHAR(100))
BEGIN
  DECLARE i INT;
  IF IFNULL(Masteroperationid, 0) = 0 THEN
    SET RoleoperationStatus = 'Invalid';
  ELSE
    UPDATE UserOperation o SET o.Status = '0' WHERE o.MasterOperationID = Masteroperationid AND o.Status = '1';
    SET i = 1;
    WHILE IFNULL(Createstatus, 0) = 1 AND i <= ListCount(Createoperroleid) DO
      INSERT INTO UserOperation (MasterOperationID, UserRoleID, OperationType, IsMasterWorkflow, CreatedBy) VALUES (Masteroperationid, ListItem(Createoperroleid, i), 'Create', Ismasterworkflow, Createdby);
      SET i = i + 1;
    END WHILE;
    SET i = 1;
    WHILE IFNULL(Updatestatus, 0) = 1 AND i <= ListCount(Updateoperroleid) DO
      INSERT INTO UserOperation (MasterOperationID, UserRoleID, OperationType, IsMasterWorkflow, CreatedBy) VALUES (Masteroperationid, ListItem(Updateoperroleid, i), 'Update', Ismasterworkflow, Createdby);
      SET i = i + 1;
    END WHILE;
    SET i = 1;
    WHILE IFNULL(Readstatus, 0) = 1 AND i <= ListCount(Readoperroleid) DO
      INSERT INTO UserOperation (MasterOperationID, UserRoleID, OperationType, IsMasterWorkflow, CreatedBy) VALUES (Masteroperationid, ListItem(Readoperroleid, i), 'Read', Ismasterworkflow, Createdby);
      SET i = i + 1;
    END WHILE;
    SET i = 1;
    WHILE IFNULL(Deletestatus, 0) = 1 AND i <= ListCount(Deleteoperroleid) DO
      INSERT INTO UserOperation (MasterOperationID, UserRoleID, OperationType, IsMasterWorkflow, CreatedBy) VALUES (Masteroperationid, ListItem(Deleteoperroleid, i), 'Delete', Ismasterworkflow, Createdby);
      SET i = i + 1;
    END WHILE;
    SET RoleoperationStatus = 'Submitted';
  END IF;
END //

-- The cost centres open to a role's cost-centre types (all open approved ones when it names none).
CREATE PROCEDURE spGetUserCC(IN Roleid INT)
  SELECT cc.CC_Id, cc.CC_Code, CONCAT(cc.CC_Code, ' , ', cc.CC_Name) AS CC_Name
  FROM Cost_Center cc JOIN UserRole r ON r.UserRoleId = Roleid
  WHERE cc.CC_Status = 'Open' AND cc.Status = 'Approved'
    AND (IFNULL(r.Role_CCTypes, '') = '' OR FIND_IN_SET(cc.CC_TypeId, REPLACE(r.Role_CCTypes, ' ', '')))
  ORDER BY cc.CC_Code //

CREATE PROCEDURE spCheckCCForRole(IN Roleid INT)
  SELECT IF(EXISTS (SELECT 1 FROM UserCostCenters u WHERE u.Roleid = Roleid), 'Exist', 'NotExist') //

-- The cost centres of a user in a role, as the session's cost-centre menu.
CREATE PROCEDURE spGetACCCCode(IN UID INT, IN RID INT)
  SELECT u.CCCode AS SessionCCVal, CONCAT(u.CCCode, ' , ', IFNULL(cc.CC_Name, '')) AS SessionCCText
  FROM UserCostCenters u LEFT JOIN Cost_Center cc ON cc.CC_Code = u.CCCode
  WHERE u.UserId = UID AND u.Roleid = RID ORDER BY u.CCCode //

CREATE PROCEDURE spGetCCTypesbyWorkFlow()
  SELECT t.CostCenterTypeID AS CCTypeID, t.CostCenterTypeName AS CCTypeDescription, t.CostCenterTypeName FROM CostCenterType t ORDER BY t.CostCenterTypeID //

-- Users. SaveNewUser registers an employee; UpdateUser and UpdateLeftEmployee change the record.
CREATE PROCEDURE spInsertUpdateUser(IN UserId VARCHAR(20), IN Username VARCHAR(100), IN Pwd VARCHAR(200), IN Createdby VARCHAR(100),
  IN Action VARCHAR(50), IN JoiningCategory VARCHAR(50), IN JoiningType VARCHAR(50), IN Category VARCHAR(50), IN Appointmenttype VARCHAR(50),
  IN FirstName VARCHAR(100), IN MiddleName VARCHAR(100), IN LastName VARCHAR(100), IN Gender VARCHAR(20), IN DOB DATETIME, IN Age VARCHAR(10),
  IN Martialstatus VARCHAR(20), IN DOMarriage DATETIME, IN SpouseName VARCHAR(100), IN NomineeName VARCHAR(100), IN NomineeGender VARCHAR(20),
  IN Relation VARCHAR(50), IN Mobileno VARCHAR(20), IN MailId VARCHAR(100), IN PermanentAddress VARCHAR(500), IN JobType VARCHAR(50),
  IN Department VARCHAR(100), IN DesignationId INT, IN JoiningCC VARCHAR(50), IN Aadharno VARCHAR(20), IN Panno VARCHAR(20),
  OUT UserCreationSucess VARCHAR(500))
BEGIN
  IF IFNULL(TRIM(Username), '') = '' OR IFNULL(Pwd, '') = '' THEN
    SET UserCreationSucess = 'Invalid';
  ELSEIF EXISTS (SELECT 1 FROM EmpolyeeInfo e WHERE e.UserName = TRIM(Username)) THEN
    SET UserCreationSucess = 'Exist';
  ELSE
    INSERT INTO EmpolyeeInfo (EmpRefNo, UserName, [Password], FirstName, MiddleName, LastName, Gender, DOB, Age, Martialstatus, DOMarriage,
      [Spouse/HusbandName], NomineeName, NomineeGender, Relation, Mobileno, MailId, PermanentAddress, JobType, Department, DesignationId,
      JoiningCategory, JoiningType, Category, Appointmenttype, JoiningCostCenter, Aadharno, Panno, CreatedBy)
    VALUES (CONCAT('EMP-', IFNULL((SELECT MAX(e.EmployeeId) FROM EmpolyeeInfo e), 0) + 1), TRIM(Username), TO_BASE64(Pwd), FirstName, MiddleName,
      LastName, Gender, DOB, Age, Martialstatus, DOMarriage, SpouseName, NomineeName, NomineeGender, Relation, Mobileno, MailId,
      PermanentAddress, JobType, Department, DesignationId, JoiningCategory, JoiningType, Category, Appointmenttype, JoiningCC, Aadharno, Panno, Createdby);
    SET UserCreationSucess = 'Submitted';
  END IF;
END //

CREATE PROCEDURE spUpdateUser(IN Username VARCHAR(100), IN Createdby VARCHAR(100), IN Action VARCHAR(50),
  IN JoiningCategory VARCHAR(50), IN JoiningType VARCHAR(50), IN Category VARCHAR(50), IN Appointmenttype VARCHAR(50),
  IN FirstName VARCHAR(100), IN MiddleName VARCHAR(100), IN LastName VARCHAR(100), IN Gender VARCHAR(20), IN DOB DATETIME, IN Age VARCHAR(10),
  IN Martialstatus VARCHAR(20), IN DOMarriage DATETIME, IN SpouseName VARCHAR(100), IN NomineeName VARCHAR(100), IN NomineeGender VARCHAR(20),
  IN Relation VARCHAR(50), IN Mobileno VARCHAR(20), IN MailId VARCHAR(100), IN PermanentAddress VARCHAR(500), IN JobType VARCHAR(50),
  IN Department VARCHAR(100), IN DesignationId INT, OUT UserCreationSucess VARCHAR(500))
BEGIN
  UPDATE EmpolyeeInfo e SET e.FirstName = FirstName, e.MiddleName = MiddleName, e.LastName = LastName, e.Gender = Gender, e.DOB = DOB,
    e.Age = Age, e.Martialstatus = Martialstatus, e.DOMarriage = DOMarriage, e.[Spouse/HusbandName] = SpouseName, e.NomineeName = NomineeName,
    e.NomineeGender = NomineeGender, e.Relation = Relation, e.Mobileno = Mobileno, e.MailId = MailId, e.PermanentAddress = PermanentAddress,
    e.JobType = JobType, e.Department = Department, e.DesignationId = DesignationId, e.JoiningCategory = JoiningCategory,
    e.JoiningType = JoiningType, e.Category = Category, e.Appointmenttype = Appointmenttype
  WHERE e.UserName = Username AND e.Status <> 'Left';
  SET UserCreationSucess = IF(ROW_COUNT() > 0 OR EXISTS (SELECT 1 FROM EmpolyeeInfo e WHERE e.UserName = Username AND e.Status <> 'Left'), 'Submitted', 'NotExist');
END //

-- An employee who leaves (or is made inactive); the user is closed ('Rejected', out of every pending
-- list) and can no longer sign in.
CREATE PROCEDURE spUpdateLeftEmployee(IN Username VARCHAR(100), IN Createdby VARCHAR(100), IN Action VARCHAR(50), OUT UserCreationSucess VARCHAR(500))
BEGIN
  DECLARE st VARCHAR(20) DEFAULT IF(Action = 'InActive', Action, 'Left');
  UPDATE EmpolyeeInfo e SET e.Status = st WHERE e.UserName = Username AND e.Status <> 'Left';
  IF ROW_COUNT() = 0 THEN
    SET UserCreationSucess = 'NotExist';
  ELSE
    DELETE a FROM UserAccess a JOIN Users u ON u.UserID = a.UserId WHERE u.UserName = Username;
    UPDATE Users u SET u.Status = 'Rejected', u.Note = CONCAT('Employee ', st) WHERE u.UserName = Username;
    SET UserCreationSucess = 'Submitted';
  END IF;
END //

-- A role (and cost centres) given to an employee, who becomes active: a user of that role waiting
-- for approval.
CREATE PROCEDURE spInsertUpdateEmpRoleAssign(IN UserId VARCHAR(20), IN Username VARCHAR(100), IN RoleId INT, IN Createdby VARCHAR(100),
  IN Action VARCHAR(50), IN CCCode VARCHAR(4000), OUT UserCreationSucess VARCHAR(500))
BEGIN
  DECLARE uid INT;
  DECLARE i INT DEFAULT 1;
  DECLARE moid INT DEFAULT (SELECT MIN(mo.MasterOperationID) FROM MasterOperation mo WHERE mo.MasterOperationCode = 'UserCreation');
  IF NOT EXISTS (SELECT 1 FROM EmpolyeeInfo e WHERE e.UserName = Username AND e.Status <> 'Left')
     OR NOT EXISTS (SELECT 1 FROM UserRole r WHERE r.UserRoleId = RoleId AND r.Status = 'Approved') THEN
    SET UserCreationSucess = 'NotExist';
  ELSEIF Action NOT LIKE 'Update%' AND EXISTS (SELECT 1 FROM Users u WHERE u.UserName = Username) THEN
    SET UserCreationSucess = 'Exist';
  ELSEIF Action LIKE 'Update%' AND NOT EXISTS (SELECT 1 FROM Users u WHERE u.UserName = Username) THEN
    SET UserCreationSucess = 'NotExist';
  ELSE
    IF Action LIKE 'Update%' THEN
      SET uid = (SELECT u.UserID FROM Users u WHERE u.UserName = Username);
      UPDATE Users u SET u.UserRoleId = RoleId, u.Status = '0', u.WorkFlowLevelId = moid, u.CreatedBy = Createdby WHERE u.UserID = uid;
      DELETE FROM UserAccess WHERE UserAccess.UserId = uid;
      DELETE FROM UserCostCenters WHERE UserCostCenters.UserId = uid;
    ELSE
      INSERT INTO Users (UserName, [Password], Status, isFirstTimeLogin, UserRoleId, WorkFlowLevelId, CreatedBy)
      SELECT e.UserName, e.[Password], '0', e.isFirstTimeLogin, RoleId, moid, Createdby FROM EmpolyeeInfo e WHERE e.UserName = Username;
      SET uid = LAST_INSERT_ID();
    END IF;
    UPDATE EmpolyeeInfo e SET e.Status = 'Active', e.Type = (SELECT r.UserRoleCode FROM UserRole r WHERE r.UserRoleId = RoleId) WHERE e.UserName = Username;
    WHILE i <= ListCount(CCCode) DO
      INSERT INTO UserCostCenters (UserId, Roleid, CCCode) VALUES (uid, RoleId, ListItem(CCCode, i));
      SET i = i + 1;
    END WHILE;
    SET UserCreationSucess = 'Submitted';
  END IF;
END //

-- ApproveUser: the verifying role moves the user one level on ('Approved' at the last level, when
-- the user gets access with the role), or rejects it; refused unless the user waits at its level.
CREATE PROCEDURE spApproveUser(IN UserRoleId INT, IN VerificationRoleId INT, IN UserId INT, IN Action VARCHAR(50), IN Note VARCHAR(1000),
  IN Createdby VARCHAR(100), OUT ApproveUserStatus VARCHAR(100))
BEGIN
  UPDATE Users u SET u.Status = WorkFlowNextStatus(u.WorkFlowLevelId, VerificationRoleId, Action), u.Note = Note,
    u.UserRoleId = IF(IFNULL(UserRoleId, 0) > 0, UserRoleId, u.UserRoleId)
  WHERE u.UserID = UserId AND u.Status = CAST(WorkFlowRoleLevel(u.WorkFlowLevelId, VerificationRoleId) - 1 AS CHAR);
  IF ROW_COUNT() = 0 THEN
    SET ApproveUserStatus = 'Failed';
  ELSE
    INSERT IGNORE INTO UserAccess (UserId, UserRoleId) SELECT u.UserID, u.UserRoleId FROM Users u WHERE u.UserID = UserId AND u.Status = 'Approved';
    SET ApproveUserStatus = 'Submitted';
  END IF;
END //

-- A user name taken: 'Exist' or 'NotExist', among employees (Logintype 'Employee') or users.
CREATE PROCEDURE spCheckUserName(IN Username VARCHAR(100), IN Logintype VARCHAR(50))
  SELECT IF(IF(Logintype = 'Employee', EXISTS (SELECT 1 FROM EmpolyeeInfo e WHERE e.UserName = Username),
                                        EXISTS (SELECT 1 FROM Users u WHERE u.UserName = Username)), 'Exist', 'NotExist') //

CREATE PROCEDURE spGetUserbyUsername(IN Username VARCHAR(100), IN Logintype VARCHAR(50))
BEGIN
  IF Logintype = 'Employee' THEN
    SELECT e.EmployeeId AS Userid, e.UserName AS Username, e.[Password] AS Password, e.Status, e.FirstName AS Firstname,
           e.MiddleName AS Middlename, e.LastName AS Lastname
    FROM EmpolyeeInfo e WHERE e.UserName = Username;
  ELSE
    SELECT u.UserID AS Userid, u.UserName AS Username, u.[Password] AS Password, u.Status, u.UserRoleId AS RoleId, r.UserRoleCode AS UserRole,
           e.FirstName AS Firstname, e.MiddleName AS Middlename, e.LastName AS Lastname
    FROM Users u LEFT JOIN UserRole r ON r.UserRoleId = u.UserRoleId LEFT JOIN EmpolyeeInfo e ON e.UserName = u.UserName
    WHERE u.UserName = Username;
  END IF;
END //

CREATE PROCEDURE spGetEmployeeDetailsbyUsername(IN Username VARCHAR(100))
  SELECT e.EmployeeId AS Userid, e.UserName AS Username, e.FirstName AS Firstname, e.MiddleName AS Middlename, e.LastName AS Lastname,
         e.Gender, e.DOB AS Dob, DATE_FORMAT(e.DOB, '%d-%b-%Y') AS UpDob, e.Age, e.Martialstatus AS MartialStatus,
         DATE_FORMAT(e.DOMarriage, '%d-%b-%Y') AS DateofMarriage, DATE_FORMAT(e.DOMarriage, '%d-%b-%Y') AS UpDateofMarriage,
         e.[Spouse/HusbandName] AS SpouseName, e.NomineeName, e.NomineeGender, e.Relation, e.Mobileno AS Mobile, e.MailId AS workemail,
         e.PermanentAddress, e.JobType AS Jobtype, e.Department, e.DesignationId, e.JoiningCategory AS joiningcategory, e.JoiningType,
         e.Category, e.Appointmenttype, e.JoiningCostCenter, e.Aadharno AS AdharNo, e.Panno AS PanNo, e.ReportTo, e.Status
  FROM EmpolyeeInfo e WHERE e.UserName = Username //

-- Change of password (stored in Base64, as sign-in compares it) of a user or an employee.
CREATE PROCEDURE spUpdatePassword(IN UserName VARCHAR(100), IN Createdby VARCHAR(100), IN NewPwd VARCHAR(200), IN Logintype VARCHAR(50),
  OUT ChangepwdStatus VARCHAR(500))
BEGIN
  IF IFNULL(NewPwd, '') = '' THEN
    SET ChangepwdStatus = 'Invalid';
  ELSEIF Logintype = 'Employee' THEN
    UPDATE EmpolyeeInfo e SET e.[Password] = TO_BASE64(NewPwd), e.isFirstTimeLogin = 0 WHERE e.UserName = UserName;
    SET ChangepwdStatus = IF(ROW_COUNT() > 0, 'Updated', 'NotExist');
  ELSE
    UPDATE Users u SET u.[Password] = TO_BASE64(NewPwd), u.isFirstTimeLogin = 0 WHERE u.UserName = UserName;
    SET ChangepwdStatus = IF(ROW_COUNT() > 0, 'Updated', 'NotExist');
  END IF;
END //

-- Departments and designations.
CREATE PROCEDURE spInsertDepartment(IN Deptname VARCHAR(100), IN Createdby VARCHAR(100), OUT AddDeptResult VARCHAR(500))
BEGIN
  IF IFNULL(TRIM(Deptname), '') = '' THEN
    SET AddDeptResult = 'Invalid';
  ELSEIF EXISTS (SELECT 1 FROM Departments d WHERE d.DepartmentName = TRIM(Deptname)) THEN
    SET AddDeptResult = 'Exist';
  ELSE
    INSERT INTO Departments (DepartmentName, CreatedBy) VALUES (TRIM(Deptname), Createdby);
    SET AddDeptResult = 'Submited';
  END IF;
END //

CREATE PROCEDURE spGetAllDepartments()
  SELECT d.DepartmentId, d.DepartmentName, d.Status, d.CreatedBy FROM Departments d ORDER BY d.DepartmentName //

CREATE PROCEDURE spInsertDesignation(IN Action VARCHAR(50), IN Designname VARCHAR(100), IN Id INT, IN Createdby VARCHAR(100), OUT AddDesignResult VARCHAR(500))
BEGIN
  IF IFNULL(TRIM(Designname), '') = '' THEN
    SET AddDesignResult = 'Invalid';
  ELSEIF EXISTS (SELECT 1 FROM Designations d WHERE d.DesignationName = TRIM(Designname) AND d.DesignationId <> IF(Action LIKE 'Update%', Id, -1)) THEN
    SET AddDesignResult = 'Exist';
  ELSEIF Action LIKE 'Update%' THEN
    UPDATE Designations d SET d.DesignationName = TRIM(Designname) WHERE d.DesignationId = Id;
    SET AddDesignResult = IF(ROW_COUNT() > 0 OR EXISTS (SELECT 1 FROM Designations d WHERE d.DesignationId = Id), 'Updated', 'NotExist');
  ELSE
    INSERT INTO Designations (DesignationName, Createdby) VALUES (TRIM(Designname), Createdby);
    SET AddDesignResult = 'Submited';
  END IF;
END //

CREATE PROCEDURE spGetAllDesignations()
  SELECT d.DesignationId, d.DesignationName, d.Status, d.Createdby FROM Designations d ORDER BY d.DesignationName //

CREATE PROCEDURE spGetStatesList()
  SELECT s.State_ID, s.State_Name FROM States s ORDER BY s.State_Name //

-- Financial years (April to March), from 2015-2016 to the current one, the latest first.
CREATE PROCEDURE spGetAllFinancialYears()
  WITH RECURSIVE y(n) AS (SELECT 2015 UNION ALL SELECT n + 1 FROM y WHERE n < YEAR(NOW()) - (MONTH(NOW()) < 4))
  SELECT CONCAT(n, '-', n + 1) AS Year, CONCAT(n, '-', n + 1) AS YearValue FROM y ORDER BY n DESC //

CREATE PROCEDURE spGetCCFinancialYear()
  WITH RECURSIVE y(n) AS (SELECT 2015 UNION ALL SELECT n + 1 FROM y WHERE n < YEAR(NOW()) - (MONTH(NOW()) < 4))
  SELECT CONCAT(n, '-', n + 1) AS CC_FinYear FROM y ORDER BY n DESC //

-- The name of a code: a cost centre, account head, sub account head, client or employee.
CREATE PROCEDURE spGetNamebyCode(IN Code VARCHAR(100), IN Type VARCHAR(50))
  SELECT CASE
    WHEN Type IN ('CC', 'CostCenter') THEN (SELECT cc.CC_Name FROM Cost_Center cc WHERE cc.CC_Code = Code)
    WHEN Type IN ('DCA', 'AccountHead') THEN (SELECT MIN(d.DCAName) FROM DCA d WHERE d.DCACode = Code)
    WHEN Type IN ('SubDCA', 'SubAccountHead') THEN (SELECT MIN(s.SubDCAName) FROM SubDCA s WHERE s.SubDCACode = Code)
    WHEN Type = 'Client' THEN (SELECT MIN(c.ClientName) FROM Client c WHERE c.ClientCode = Code)
    WHEN Type IN ('Employee', 'User') THEN (SELECT CONCAT_WS(' ', e.FirstName, e.MiddleName, e.LastName) FROM EmpolyeeInfo e WHERE e.UserName = Code OR e.EmpRefNo = Code LIMIT 1)
  END AS Name //

-- Firm profile: saved once, then updated; the capital (authorised, issued, paid-up) and the region,
-- promoter, shareholder and director lists (comma lists, item i of each list making one row) replace the old ones.
CREATE PROCEDURE spInsertFirmInfo(IN Firmname VARCHAR(200), IN Firmdescription VARCHAR(1000), IN FirmLogo TINYINT UNSIGNED, IN Regionexist BOOLEAN,
  IN Isfirmexist BOOLEAN, IN Createdby VARCHAR(100), IN Regionslist LONGTEXT, IN Promoternames LONGTEXT, IN PromoterAddress LONGTEXT,
  IN Sholdernames LONGTEXT, IN Shpercents LONGTEXT, IN Shnofoshares LONGTEXT, IN Sheachshareprices LONGTEXT, IN Shtotalvalues LONGTEXT,
  IN Dirnames LONGTEXT, IN Diraddress LONGTEXT, IN Dirdesigns LONGTEXT, IN Acccapitalnoofshares INT, IN Acccapitaleachshareprice DECIMAL(18,2),
  IN Acccapitalamount DECIMAL(18,2), IN Issuedcapitalnoofshares INT, IN Issuedcapitaleachshareprice DECIMAL(18,2), IN Issuedcapitalamount DECIMAL(18,2),
  IN Paidcapitalnoofshares INT, IN Paidcapitaleachshareprice DECIMAL(18,2), IN Paidcapitalamount DECIMAL(18,2), IN NatureOfBusi VARCHAR(500),
  OUT AddFirmtatus VARCHAR(500))
BEGIN
  DECLARE i INT DEFAULT 1;
  IF IFNULL(TRIM(Firmname), '') = '' THEN
    SET AddFirmtatus = 'Invalid';
  ELSE
    DELETE FROM Firm;
    INSERT INTO Firm (IsFirmExist, FirmName, FirmDescription, FirmLogo, IsRegionExist, NatureOfBusiness, CreatedBy)
    VALUES (1, TRIM(Firmname), Firmdescription, FirmLogo, IFNULL(Regionexist, 0), NatureOfBusi, Createdby);
    DELETE FROM CapitalAccounts;
    INSERT INTO CapitalAccounts (CapitalTypeId, NoofShares, PriceofEachShare, Amount)
    VALUES (1, Acccapitalnoofshares, Acccapitaleachshareprice, Acccapitalamount), (2, Issuedcapitalnoofshares, Issuedcapitaleachshareprice, Issuedcapitalamount),
      (3, Paidcapitalnoofshares, Paidcapitaleachshareprice, Paidcapitalamount);
    DELETE FROM FirmRegionInfo;
    WHILE i <= ListCount(Regionslist) DO
      INSERT IGNORE INTO FirmRegions (FirmReginonName) VALUES (ListItem(Regionslist, i));
      INSERT INTO FirmRegionInfo (FirmRegionID, Regionname)
      SELECT r.FirmRegionID, r.FirmReginonName FROM FirmRegions r WHERE r.FirmReginonName = ListItem(Regionslist, i);
      SET i = i + 1;
    END WHILE;
    DELETE FROM FirmRegions WHERE NOT EXISTS (SELECT 1 FROM FirmRegionInfo ri WHERE ri.FirmRegionID = FirmRegions.FirmRegionID);
    DELETE FROM PromoterInfo;
    SET i = 1;
    WHILE i <= ListCount(Promoternames) DO
      INSERT INTO PromoterInfo (PromoterName, PromoterAddress) VALUES (ListItem(Promoternames, i), ListItem(PromoterAddress, i));
      SET i = i + 1;
    END WHILE;
    DELETE FROM ShareHolderInfo;
    SET i = 1;
    WHILE i <= ListCount(Sholdernames) DO
      INSERT INTO ShareHolderInfo (ShareHolderName, SharePercent, NoofShares, EachSharePrice, TotalValue)
      VALUES (ListItem(Sholdernames, i), ListItem(Shpercents, i), ListItem(Shnofoshares, i),
              NULLIF(ListItem(Sheachshareprices, i), ''), NULLIF(ListItem(Shtotalvalues, i), ''));
      SET i = i + 1;
    END WHILE;
    DELETE FROM DirectorsInfo;
    SET i = 1;
    WHILE i <= ListCount(Dirnames) DO
      INSERT INTO DirectorsInfo (DirectorName, DirectorAddress, DirectorDesignation) VALUES (ListItem(Dirnames, i), ListItem(Diraddress, i), ListItem(Dirdesigns, i));
      SET i = i + 1;
    END WHILE;
    SET AddFirmtatus = 'Submited';
  END IF;
END //

CREATE PROCEDURE spGetFirmRegions()
  SELECT r.FirmRegionID AS GroupID, r.FirmReginonName AS GroupName FROM FirmRegions r
  WHERE r.FirmRegionID IN (SELECT i.FirmRegionID FROM FirmRegionInfo i) ORDER BY r.FirmReginonName //

-- Menus: the master operations a role may work on (its role operations and its approval levels),
-- under their functional area; configuration and report items apart.
CREATE PROCEDURE spGetMenu(IN roleId INT)
  SELECT DISTINCT fa.FirmFunctionalAreaID AS FirmFunctionalAreaId, fa.FirmFunctionalAreaName, mo.Category AS GroupName,
         CONCAT('/', mo.MasterOperationCode) AS Path, fa.FirmFunctionalAreaName AS UL, mo.Category AS LI, mo.MasterOperationDescription AS SUBLI,
         IF(o.UserRoleID IS NULL, 'Approval', 'Operation') AS Type, mo.MasterOperationCode AS Page
  FROM MasterOperation mo
  LEFT JOIN FirmFunctionalAreas fa ON fa.FirmFunctionalAreaID = mo.FirmFunctionalAreaID
  LEFT JOIN UserOperation o ON o.MasterOperationID = mo.MasterOperationID AND o.UserRoleID = roleId AND o.Status = '1'
  WHERE mo.Status = 1 AND IFNULL(mo.Category, '') NOT IN ('Configuration', 'Reports')
    AND (o.UserRoleID IS NOT NULL OR WorkFlowRoleLevel(mo.MasterOperationID, roleId) IS NOT NULL)
  ORDER BY FirmFunctionalAreaId, GroupName, SUBLI //

CREATE PROCEDURE spGetConfigurationMenu(IN RoleId INT)
  SELECT DISTINCT fa.FirmFunctionalAreaID AS FirmFunctionalAreaId, fa.FirmFunctionalAreaName, mo.Category AS GroupName,
         CONCAT('/', mo.MasterOperationCode) AS Path, fa.FirmFunctionalAreaName AS UL, mo.Category AS LI, mo.MasterOperationDescription AS SUBLI,
         'Configuration' AS Type, mo.MasterOperationCode AS Page
  FROM MasterOperation mo
  JOIN UserOperation o ON o.MasterOperationID = mo.MasterOperationID AND o.UserRoleID = RoleId AND o.Status = '1'
  LEFT JOIN FirmFunctionalAreas fa ON fa.FirmFunctionalAreaID = mo.FirmFunctionalAreaID
  WHERE mo.Status = 1 AND mo.Category = 'Configuration' ORDER BY FirmFunctionalAreaId, SUBLI //

CREATE PROCEDURE spGetReportsMenu(IN RoleId INT)
  SELECT DISTINCT fa.FirmFunctionalAreaID AS FirmFunctionalAreaId, fa.FirmFunctionalAreaName, mo.Category AS GroupName,
         CONCAT('/', mo.MasterOperationCode) AS Path, fa.FirmFunctionalAreaName AS UL, mo.Category AS LI, mo.MasterOperationDescription AS SUBLI,
         'Report' AS Type, mo.MasterOperationCode AS Page
  FROM MasterOperation mo
  JOIN UserOperation o ON o.MasterOperationID = mo.MasterOperationID AND o.UserRoleID = RoleId AND o.Status = '1'
  LEFT JOIN FirmFunctionalAreas fa ON fa.FirmFunctionalAreaID = mo.FirmFunctionalAreaID
  WHERE mo.Status = 1 AND mo.Category = 'Reports' ORDER BY FirmFunctionalAreaId, SUBLI //

-- Page-level configuration: a code configured for a kind of record; whether a code is configured;
-- the codes configured.
CREATE PROCEDURE spSavePageLevelConfig(IN ConfigFor VARCHAR(100), IN CodeTypetxt VARCHAR(100), IN CodeTypeValue VARCHAR(200), IN AllCode VARCHAR(500),
  IN Roleid INT, IN CreatedBy VARCHAR(100), OUT AddPLCStatus VARCHAR(200))
BEGIN
  IF IFNULL(TRIM(ConfigFor), '') = '' OR IFNULL(TRIM(CodeTypetxt), '') = '' THEN
    SET AddPLCStatus = 'Invalid';
  ELSEIF EXISTS (SELECT 1 FROM PageLevelConfig p WHERE p.ConfigFor = ConfigFor AND p.CodeType = CodeTypetxt AND p.AllCode <=> AllCode AND p.Status = 'Active') THEN
    SET AddPLCStatus = 'Exist';
  ELSE
    INSERT INTO PageLevelConfig (ConfigFor, CodeType, CodeValue, AllCode, RoleId, CreatedBy) VALUES (ConfigFor, CodeTypetxt, CodeTypeValue, AllCode, Roleid, CreatedBy);
    SET AddPLCStatus = 'Successfull';
  END IF;
END //

CREATE PROCEDURE spCheckConfigStatus(IN Code VARCHAR(100), IN AllCode VARCHAR(500), OUT ChkStatus INT)
  SET ChkStatus = IF(EXISTS (SELECT 1 FROM PageLevelConfig p WHERE p.CodeType = Code AND (IFNULL(AllCode, '') = '' OR p.AllCode = AllCode) AND p.Status = 'Active'), 1, 0) //

CREATE PROCEDURE spGetAllConfigCodes(IN code VARCHAR(100), IN codetext VARCHAR(200), IN codefor VARCHAR(100))
  SELECT p.CodeValue AS acodeid, p.AllCode AS acodevalue FROM PageLevelConfig p
  WHERE p.Status = 'Active' AND (IFNULL(code, '') = '' OR p.CodeType = code) AND (IFNULL(codefor, '') = '' OR p.ConfigFor = codefor)
    AND (IFNULL(codetext, '') = '' OR p.CodeValue LIKE CONCAT('%', codetext, '%'))
  ORDER BY p.PageLevelConfigID //

-- A transaction's verification: started (or restarted) with a status; verified; rejected. The out
-- parameter is the number of rows changed.
CREATE PROCEDURE spStartVerificationProcess(IN TransRefno VARCHAR(100), IN Status VARCHAR(50), IN Roleid INT, IN Createdby VARCHAR(100),
  IN Remarks VARCHAR(1000), OUT VerificationStatusSucess INT)
BEGIN
  IF IFNULL(TRIM(TransRefno), '') = '' THEN
    SET VerificationStatusSucess = 0;
  ELSE
    INSERT INTO TransactionVerification (TransRefno, Status, Roleid, Createdby, Remarks) VALUES (TransRefno, IFNULL(Status, 'Pending'), Roleid, Createdby, Remarks)
    ON DUPLICATE KEY UPDATE Status = IFNULL(VALUES(Status), 'Pending'), Roleid = VALUES(Roleid), Createdby = VALUES(Createdby),
      Remarks = VALUES(Remarks), UpdatedOn = NOW();
    SET VerificationStatusSucess = IF(ROW_COUNT() > 0, 1, 0);
  END IF;
END //

CREATE PROCEDURE spUpdateVerificationStatus(IN TransRefno VARCHAR(100), OUT VerificationStatusSucess INT)
BEGIN
  UPDATE TransactionVerification v SET v.Status = 'Verified', v.UpdatedOn = NOW() WHERE v.TransRefno = TransRefno AND v.Status NOT IN ('Verified', 'Rejected');
  SET VerificationStatusSucess = ROW_COUNT();
END //

CREATE PROCEDURE spUpdateRejVerificationStatus(IN TransRefno VARCHAR(100), OUT VerificationStatusSucess INT)
BEGIN
  UPDATE TransactionVerification v SET v.Status = 'Rejected', v.UpdatedOn = NOW() WHERE v.TransRefno = TransRefno AND v.Status NOT IN ('Verified', 'Rejected');
  SET VerificationStatusSucess = ROW_COUNT();
END //

-- Closings: what still waits for approval on a bank's, cost centre's, ... records before it closes.
CREATE PROCEDURE spGetCloseAgencyPendings(IN AgencyCode VARCHAR(50))
  CALL ClosePendingRecords('AgencyCode,AgencyId', CONCAT('= ', QUOTE(IFNULL(AgencyCode, '')))) //
CREATE PROCEDURE spGetCloseCCPendings(IN CCCode VARCHAR(50))
  CALL ClosePendingRecords('CCCode,CC_Code', CONCAT('= ', QUOTE(IFNULL(CCCode, '')))) //
CREATE PROCEDURE spGetCloseClientPendings(IN ClientCode VARCHAR(50))
  CALL ClosePendingRecords('ClientCode,Client_Code', CONCAT('= ', QUOTE(IFNULL(ClientCode, '')))) //
CREATE PROCEDURE spGetCloseClientSubclientsPendings(IN ClientCode VARCHAR(50))
  CALL ClosePendingRecords('SubClientCode', CONCAT('IN (SELECT sc.SubClientCode FROM SubClient sc WHERE sc.ClientCode = ', QUOTE(IFNULL(ClientCode, '')), ')')) //
CREATE PROCEDURE spGetCloseDCAPendings(IN Dcaid VARCHAR(50), IN DCACode VARCHAR(50))
  CALL ClosePendingRecords('DCACode,DCA_Code', CONCAT('= ', QUOTE(IFNULL(DCACode, '')))) //
CREATE PROCEDURE spGetCloseITPendings(IN itId VARCHAR(50), IN ITCode VARCHAR(50))
  CALL ClosePendingRecords('ITCodeID,ITCodeId,ITID', CONCAT('= ', QUOTE(IFNULL(itId, '')))) //
CREATE PROCEDURE spGetCloseSubClientPendings(IN SubclientCode VARCHAR(50))
  CALL ClosePendingRecords('SubClientCode', CONCAT('= ', QUOTE(IFNULL(SubclientCode, '')))) //
CREATE PROCEDURE spGetCloseSubDCAPendings(IN SDCACode VARCHAR(50))
  CALL ClosePendingRecords('SubDCACode,SDCACode,SubDca', CONCAT('= ', QUOTE(IFNULL(SDCACode, '')))) //

-- The closings of a kind (Type: a closing's code, or Bank, CC, DCA, SubDCA, IT, Client, SubClient,
-- Agency) that wait at the role's level, with the name of what closes.
CREATE PROCEDURE spGetCloseDetailsbyRoleid(IN Roleid INT, IN Type VARCHAR(100))
BEGIN
  DECLARE k VARCHAR(100) DEFAULT CASE Type WHEN 'CC' THEN 'CostCenter' WHEN 'DCA' THEN 'AccountHead' WHEN 'SubDCA' THEN 'SubAccountHead'
    WHEN 'Agency' THEN 'TLAgency' WHEN 'TLAgency' THEN 'TLAgency' ELSE Type END;
  SELECT cd.Id, cd.Id AS ID, cd.ClosingFor, cd.ClosingFor AS CCCode, cd.ClosingFor AS Client_Code,
         COALESCE(d.DCACode, pd.DCACode) AS DCACode, COALESCE(d.DCAName, pd.DCAName) AS DCAName, d.DCAID,
         cd.ClosingFor AS SubDCACode, cd.ClosingFor AS SubClientCode, cd.ClosingFor AS AgencyId, i.IT_Code AS ItCode, i.IT_Name AS ItName,
         CASE WHEN mo.MasterOperationCode = 'CloseBankAccount' THEN cd.ClosingFor END AS Bankid, b.BankName, b.AccountNo AS Accountno,
         i.IT_ID AS Itid, c.CC_Id, c.CC_Name AS CCName, c.CC_Type AS CCType, s.SubDCAID AS SubDCACodeID, s.SubDCAName, s.DCAID AS DCACodeID,
         IFNULL(cl.ClientName, scl.ClientName) AS Client_Name, IFNULL(cl.ClientName, scl.ClientName) AS ClientName, sc.ClientCode, sc.BranchName AS Branch,
         a.Agencyname AS AgencyName, a.Address AS AgencyAddress,
         cd.ClosingAsOnDate AS ClosingDate, cd.ClosingAsOnDate AS CloseDate, cd.Remarks AS CloseRemarks, cd.Remarks,
         cd.Status AS CloseStatus, cd.Status, cd.WorkFlowLevelId AS MOID, cd.CreatedBy AS Createdby, Roleid AS RoleId
  FROM ClosingDetails cd JOIN MasterOperation mo ON mo.MasterOperationID = cd.WorkFlowLevelId
  LEFT JOIN BankDetails b ON mo.MasterOperationCode = 'CloseBankAccount' AND CAST(b.BankId AS CHAR) = cd.ClosingFor
  LEFT JOIN Cost_Center c ON mo.MasterOperationCode LIKE 'CloseCostCenter%' AND c.CC_Code = cd.ClosingFor
  LEFT JOIN DCA d ON mo.MasterOperationCode = 'CloseAccountHead' AND d.DCACode = cd.ClosingFor
  LEFT JOIN SubDCA s ON mo.MasterOperationCode = 'CloseSubAccountHead' AND s.SubDCACode = cd.ClosingFor
  LEFT JOIN DCA pd ON pd.DCAID = s.DCAID
  LEFT JOIN IT i ON mo.MasterOperationCode = 'CloseIT' AND CAST(i.IT_ID AS CHAR) = cd.ClosingFor
  LEFT JOIN Client cl ON mo.MasterOperationCode = 'CloseClient' AND cl.ClientCode = cd.ClosingFor
  LEFT JOIN SubClient sc ON mo.MasterOperationCode = 'CloseSubClient' AND sc.SubClientCode = cd.ClosingFor
  LEFT JOIN Client scl ON scl.ClientCode = sc.ClientCode
  LEFT JOIN TermLoanAgency a ON mo.MasterOperationCode = 'CloseTLAgency' AND a.Agencycode = cd.ClosingFor
  WHERE mo.MasterOperationCode LIKE 'Close%' AND (mo.MasterOperationCode = Type OR mo.MasterOperationCode LIKE CONCAT('Close', k, '%'))
    AND cd.Status = CAST(WorkFlowRoleLevel(cd.WorkFlowLevelId, Roleid) - 1 AS CHAR)
  ORDER BY cd.Id;
END //
DELIMITER ;
