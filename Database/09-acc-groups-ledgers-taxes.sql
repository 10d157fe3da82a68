-- Account groups, ledgers, IT codes and taxes (Accounts).

-- Master operations of the records of this area (a record's WorkFlowLevelId names its master
-- operation); 208 'CloseIT' is named by the code.
INSERT IGNORE INTO MasterOperation (MasterOperationID, MasterOperationCode, MasterOperationDescription) VALUES
  (208, 'CloseIT', 'Close IT code'),
  (1201, 'MasterGroup', 'Master group'),
  (1202, 'SubGroup', 'Sub-group'),
  (1203, 'ChildGroup', 'Child group'),
  (1204, 'Ledger', 'Ledger'),
  (1205, 'ITCode', 'IT code'),
  (1206, 'GSTTax', 'GST tax'),
  (1207, 'GeneralTax', 'General tax');

-- The natures of groups, which no route creates.
CREATE TABLE NatureOfGroup (
  NatureGroupId VARCHAR(10) PRIMARY KEY,
  NatureGroupName VARCHAR(100) NOT NULL
);
INSERT INTO NatureOfGroup (NatureGroupId, NatureGroupName) VALUES
  ('A', 'Assets'), ('L', 'Liabilities'), ('I', 'Income'), ('E', 'Expenditure');

-- Master groups: GroupId 'G<Id>', GrossProfitCalc 'Y'/'N'.
CREATE TABLE MasterGroups (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  GroupId VARCHAR(20) NULL UNIQUE,
  GroupName VARCHAR(200) NOT NULL,
  NatureGroupId VARCHAR(10) NOT NULL,
  GrossProfitCalc VARCHAR(5) NULL,
  Grouptype VARCHAR(50) NULL,
  Status VARCHAR(50) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NOT NULL DEFAULT 1201,
  ApprovalNote VARCHAR(500) NULL,
  Createdby VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Sub-groups of a master group (ParentId NULL, SubGrouptype 'SubGroup') and child groups of a
-- sub-group (ParentId the sub-group, SubGrouptype 'ChildGroup').
CREATE TABLE SubGroup (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(200) NOT NULL,
  GroupId VARCHAR(20) NOT NULL,
  NatureGroupId VARCHAR(10) NULL,
  ParentId INT NULL,
  SubGrouptype VARCHAR(50) NULL,
  Status VARCHAR(50) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NOT NULL,
  ApprovalNote VARCHAR(500) NULL,
  Createdby VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Income and expenditure account heads, which no route creates.
CREATE TABLE IncomeExpenditureAccountHeads (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  Description VARCHAR(200) NOT NULL,
  NatureGroupId VARCHAR(10) NOT NULL
);
INSERT INTO IncomeExpenditureAccountHeads (Description, NatureGroupId) VALUES
  ('Direct Income', 'I'), ('Indirect Income', 'I'), ('Direct Expenses', 'E'), ('Indirect Expenses', 'E');

-- Kinds of ledger, which no route creates: a General ledger's account head is an income or
-- expenditure head, a Cost Center ledger's a cost centre.
CREATE TABLE LedgerTypes (
  LedgerTypeId INT PRIMARY KEY,
  LedgerTypeName VARCHAR(100) NOT NULL
);
INSERT INTO LedgerTypes (LedgerTypeId, LedgerTypeName) VALUES (1, 'General'), (2, 'Cost Center');

CREATE TABLE Ledger (
  LedgerId INT AUTO_INCREMENT PRIMARY KEY,
  LedgerTypeId INT NULL,
  GroupId VARCHAR(20) NOT NULL,
  SubGroupId INT NULL,
  AccountHead VARCHAR(200) NULL,
  AccountHeadRef VARCHAR(200) NULL,
  LedgerValueType VARCHAR(50) NULL,
  LedgerName VARCHAR(200) NOT NULL,
  OpeningBalance DECIMAL(18,2) NOT NULL DEFAULT 0,
  BalanceAsOnDate DATETIME NULL,
  Status VARCHAR(50) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NOT NULL DEFAULT 1204,
  ApprovalNote VARCHAR(500) NULL,
  Createdby VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- IT codes (ITStatus 'Open' until closed through 'CloseIT').
CREATE TABLE IT (
  IT_ID INT AUTO_INCREMENT PRIMARY KEY,
  IT_Code VARCHAR(50) NOT NULL,
  IT_Name VARCHAR(200) NOT NULL,
  NatureGroupId VARCHAR(10) NULL,
  GroupId VARCHAR(20) NULL,
  SubGroupId INT NULL,
  ITStatus VARCHAR(20) NOT NULL DEFAULT 'Open',
  Status VARCHAR(50) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NOT NULL DEFAULT 1205,
  ApprovalNote VARCHAR(500) NULL,
  Createdby VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Taxes: TaxType 'GST' (per state) and 'General' here; other areas add the taxes of clients and
-- suppliers (TaxFor their code).
CREATE TABLE Taxes (
  TaxId INT AUTO_INCREMENT PRIMARY KEY,
  DCAID INT NULL,
  CreatedDate DATETIME NULL,
  TaxNo VARCHAR(100) NULL,
  TaxName VARCHAR(200) NULL,
  TaxType VARCHAR(50) NOT NULL,
  TaxFor VARCHAR(100) NULL,
  StateId INT NULL,
  SubDCA VARCHAR(50) NULL,
  Remarks VARCHAR(500) NULL,
  ApplicableFrom DATETIME NULL,
  Status VARCHAR(50) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NULL,
  ApprovalNote VARCHAR(500) NULL,
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Natures and types of tax, which no route creates.
CREATE TABLE NatureOfTax (
  NatureOfTaxID INT PRIMARY KEY,
  NatureOfTaxName VARCHAR(100) NOT NULL,
  Status INT NOT NULL DEFAULT 1
);
INSERT INTO NatureOfTax (NatureOfTaxID, NatureOfTaxName) VALUES (1, 'Direct Tax'), (2, 'Indirect Tax');

CREATE TABLE TypesOfTax (
  TypesOfTaxID INT PRIMARY KEY,
  TypesOfTaxName VARCHAR(100) NOT NULL,
  Status INT NOT NULL DEFAULT 1
);
INSERT INTO TypesOfTax (TypesOfTaxID, TypesOfTaxName) VALUES (1, 'GST'), (2, 'TDS'), (3, 'TCS'), (4, 'Other');

-- Tax numbers (GetTaxNos reads those of Status 1), which no route creates.
CREATE TABLE TaxNo (
  TaxNoID INT AUTO_INCREMENT PRIMARY KEY,
  TaxNoName VARCHAR(100) NULL,
  Status INT NULL
);
INSERT INTO TaxNo (TaxNoName, Status) VALUES ('GST', 1), ('PAN', 1), ('TAN', 1), ('TIN', 1), ('CST', 1);

-- TDS names and their rates from a date, booked to a DCA and sub-DCA.
CREATE TABLE TDSNames (
  TDSId INT AUTO_INCREMENT PRIMARY KEY,
  TDSName VARCHAR(200) NOT NULL,
  TDSCode VARCHAR(50) NOT NULL
);

CREATE TABLE TDSConfig (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  TDSNameId INT NOT NULL,
  DCACode VARCHAR(50) NULL,
  SDCACode VARCHAR(50) NULL,
  WEFDate DATETIME NULL,
  HUFRate VARCHAR(20) NULL,
  OtherRate VARCHAR(20) NULL,
  Createdby VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DELIMITER //
-- The status a record of a master operation takes when a role acts on it, if the record's Status
-- is the one that role acts on (the level before the role's); NULL otherwise.
CREATE FUNCTION GroupsNextStatus(p_Status VARCHAR(50), p_MasterOperationID INT, p_RoleId INT, p_Action VARCHAR(50))
RETURNS VARCHAR(50) READS SQL DATA
RETURN IF(p_Status = CAST(WorkFlowRoleLevel(p_MasterOperationID, p_RoleId) - 1 AS CHAR),
          WorkFlowNextStatus(p_MasterOperationID, p_RoleId, p_Action), NULL) //

-- ---------------------------------------------------------------- master groups
-- SaveUpdateMasterGroup / UpdateMasterGroup: GroupNames and Profitvalues are comma lists, item i
-- for group i; with GroupIds (or Action 'Update...') the groups named are updated, else added.
CREATE PROCEDURE spAddUpdateGroups(IN GroupNames LONGTEXT, IN Natureid VARCHAR(10), IN Createdby VARCHAR(100),
  IN GroupIds LONGTEXT, IN Action VARCHAR(50), IN Profitvalues LONGTEXT, IN Roleid INT,
  OUT Addupdategroupsuccess VARCHAR(500))
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ListCount(GroupNames);
  DECLARE isUpdate BOOLEAN DEFAULT (IFNULL(Action, '') LIKE 'Update%' OR ListCount(GroupIds) > 0);
  DECLARE dup INT DEFAULT 0;
  WHILE i <= n DO
    IF EXISTS (SELECT 1 FROM MasterGroups mg WHERE mg.GroupName = ListItem(GroupNames, i) AND mg.Status <> 'Rejected'
               AND (NOT isUpdate OR mg.GroupId <> ListItem(GroupIds, i))) THEN SET dup = 1; END IF;
    SET i = i + 1;
  END WHILE;
  IF n = 0 THEN
    SET Addupdategroupsuccess = 'Failed';
  ELSEIF dup = 1 THEN
    SET Addupdategroupsuccess = 'Exists';
  ELSE
    SET i = 1;
    WHILE i <= n DO
      IF isUpdate THEN
        UPDATE MasterGroups mg SET mg.GroupName = ListItem(GroupNames, i),
          mg.GrossProfitCalc = IFNULL(NULLIF(ListItem(Profitvalues, i), ''), mg.GrossProfitCalc),
          mg.NatureGroupId = IFNULL(NULLIF(Natureid, ''), mg.NatureGroupId)
        WHERE mg.GroupId = ListItem(GroupIds, i);
      ELSE
        INSERT INTO MasterGroups (GroupName, NatureGroupId, GrossProfitCalc, Grouptype, Createdby)
        VALUES (ListItem(GroupNames, i), Natureid, NULLIF(ListItem(Profitvalues, i), ''), 'Group', Createdby);
        UPDATE MasterGroups mg SET mg.GroupId = CONCAT('G', mg.Id) WHERE mg.Id = LAST_INSERT_ID();
      END IF;
      SET i = i + 1;
    END WHILE;
    SET Addupdategroupsuccess = 'Submitted';
  END IF;
END //

CREATE PROCEDURE spApproveMasterGroup(IN Groupid VARCHAR(20), IN Groupname VARCHAR(200), IN Action VARCHAR(50),
  IN Note VARCHAR(500), IN Createdby VARCHAR(100), IN Roleid INT, OUT ApproveMGStatus VARCHAR(100))
BEGIN
  UPDATE MasterGroups mg SET mg.Status = GroupsNextStatus(mg.Status, mg.WorkFlowLevelId, Roleid, Action),
    mg.GroupName = IFNULL(NULLIF(Groupname, ''), mg.GroupName), mg.ApprovalNote = Note
  WHERE mg.GroupId = Groupid AND GroupsNextStatus(mg.Status, mg.WorkFlowLevelId, Roleid, Action) IS NOT NULL;
  SET ApproveMGStatus = IF(ROW_COUNT() > 0, 'Submitted', 'Failed');
END //

CREATE PROCEDURE spGetMastergroupsbyNature(IN NatureGroupId VARCHAR(10))
BEGIN
  SELECT mg.Id, mg.GroupId, mg.GroupName, mg.NatureGroupId, mg.GrossProfitCalc, mg.Grouptype
  FROM MasterGroups mg WHERE mg.Status = 'Approved' AND mg.NatureGroupId = NatureGroupId ORDER BY mg.GroupName;
END //

-- ---------------------------------------------------------------- sub-groups and child groups
-- SaveSubGroup / UpdateSubGroup: Subgroupnames a comma list of new sub-groups of Mastergroupid,
-- or with Subgroupid (or Action 'Update...') the new name and group of that sub-group.
CREATE PROCEDURE spInsertUpdateSubGroups(IN Subgroupnames LONGTEXT, IN Mastergroupid VARCHAR(20), IN Createdby VARCHAR(100),
  IN Subgroupid INT, IN Action VARCHAR(50), IN Roleid INT, OUT Addupdatesubgroupsuccess VARCHAR(500))
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ListCount(Subgroupnames);
  DECLARE isUpdate BOOLEAN DEFAULT (IFNULL(Action, '') LIKE 'Update%' OR IFNULL(Subgroupid, 0) > 0);
  DECLARE dup INT DEFAULT 0;
  DECLARE nature VARCHAR(10) DEFAULT (SELECT mg.NatureGroupId FROM MasterGroups mg WHERE mg.GroupId = Mastergroupid);
  WHILE i <= n DO
    IF EXISTS (SELECT 1 FROM SubGroup sg WHERE sg.GroupId = Mastergroupid AND sg.ParentId IS NULL AND sg.Status <> 'Rejected'
               AND sg.Name = ListItem(Subgroupnames, i) AND (NOT isUpdate OR sg.Id <> Subgroupid)) THEN SET dup = 1; END IF;
    SET i = i + 1;
  END WHILE;
  IF n = 0 OR nature IS NULL THEN
    SET Addupdatesubgroupsuccess = 'Failed';
  ELSEIF dup = 1 THEN
    SET Addupdatesubgroupsuccess = 'Exists';
  ELSEIF isUpdate THEN
    UPDATE SubGroup sg SET sg.Name = ListItem(Subgroupnames, 1), sg.GroupId = Mastergroupid, sg.NatureGroupId = nature
    WHERE sg.Id = Subgroupid AND sg.ParentId IS NULL;
    SET Addupdatesubgroupsuccess = IF(ROW_COUNT() > 0, 'Submitted', 'Failed');
  ELSE
    SET i = 1;
    WHILE i <= n DO
      INSERT INTO SubGroup (Name, GroupId, NatureGroupId, SubGrouptype, WorkFlowLevelId, Createdby)
      VALUES (ListItem(Subgroupnames, i), Mastergroupid, nature, 'SubGroup', 1202, Createdby);
      SET i = i + 1;
    END WHILE;
    SET Addupdatesubgroupsuccess = 'Submitted';
  END IF;
END //

-- SaveChildGroup / UpdateChildGroup: child groups of the sub-group Subgroupid.
CREATE PROCEDURE spInsertUpdateChildGroups(IN Childgroupnames LONGTEXT, IN Subgroupid INT, IN Createdby VARCHAR(100),
  IN Childgroupid INT, IN Action VARCHAR(50), IN Roleid INT, OUT Addupdatechildgroupsuccess VARCHAR(500))
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ListCount(Childgroupnames);
  DECLARE isUpdate BOOLEAN DEFAULT (IFNULL(Action, '') LIKE 'Update%' OR IFNULL(Childgroupid, 0) > 0);
  DECLARE dup INT DEFAULT 0;
  DECLARE grp VARCHAR(20);
  DECLARE nature VARCHAR(10);
  SELECT p.GroupId, p.NatureGroupId INTO grp, nature FROM SubGroup p WHERE p.Id = Subgroupid AND p.ParentId IS NULL;
  WHILE i <= n DO
    IF EXISTS (SELECT 1 FROM SubGroup sg WHERE sg.ParentId = Subgroupid AND sg.Status <> 'Rejected'
               AND sg.Name = ListItem(Childgroupnames, i) AND (NOT isUpdate OR sg.Id <> Childgroupid)) THEN SET dup = 1; END IF;
    SET i = i + 1;
  END WHILE;
  IF n = 0 OR grp IS NULL THEN
    SET Addupdatechildgroupsuccess = 'Failed';
  ELSEIF dup = 1 THEN
    SET Addupdatechildgroupsuccess = 'Exists';
  ELSEIF isUpdate THEN
    UPDATE SubGroup sg SET sg.Name = ListItem(Childgroupnames, 1), sg.ParentId = Subgroupid, sg.GroupId = grp, sg.NatureGroupId = nature
    WHERE sg.Id = Childgroupid AND sg.ParentId IS NOT NULL;
    SET Addupdatechildgroupsuccess = IF(ROW_COUNT() > 0, 'Submitted', 'Failed');
  ELSE
    SET i = 1;
    WHILE i <= n DO
      INSERT INTO SubGroup (Name, GroupId, NatureGroupId, ParentId, SubGrouptype, WorkFlowLevelId, Createdby)
      VALUES (ListItem(Childgroupnames, i), grp, nature, Subgroupid, 'ChildGroup', 1203, Createdby);
      SET i = i + 1;
    END WHILE;
    SET Addupdatechildgroupsuccess = 'Submitted';
  END IF;
END //

-- ApproveSubGroup: a sub-group or a child group (Grouptype names which; the Id is enough).
CREATE PROCEDURE spApproveSubGroup(IN Subgroupid INT, IN Roleid INT, IN Name VARCHAR(200), IN Action VARCHAR(50),
  IN Note VARCHAR(500), IN Createdby VARCHAR(100), IN Grouptype VARCHAR(50), OUT Approvesgstatus VARCHAR(100))
BEGIN
  UPDATE SubGroup sg SET sg.Status = GroupsNextStatus(sg.Status, sg.WorkFlowLevelId, Roleid, Action),
    sg.Name = IFNULL(NULLIF(Name, ''), sg.Name), sg.ApprovalNote = Note
  WHERE sg.Id = Subgroupid AND GroupsNextStatus(sg.Status, sg.WorkFlowLevelId, Roleid, Action) IS NOT NULL;
  SET Approvesgstatus = IF(ROW_COUNT() > 0, 'Submitted', 'Failed');
END //

-- The approved sub-groups of a master group.
CREATE PROCEDURE spGetgroupsbygrpid(IN GroupId VARCHAR(20))
BEGIN
  SELECT sg.Id, sg.Name, sg.GroupId, sg.NatureGroupId, sg.SubGrouptype
  FROM SubGroup sg WHERE sg.GroupId = GroupId AND sg.ParentId IS NULL AND sg.Status = 'Approved' ORDER BY sg.Name;
END //

-- The tree of approved groups: master groups, their sub-groups and the sub-groups' child groups;
-- ParentId is the Compareid (= Rowno) of the parent row, 0 for a master group.
CREATE PROCEDURE spGetTreeGroups()
BEGIN
  WITH nodes AS (
    SELECT 1 AS lvl, mg.GroupId AS k, CAST(NULL AS CHAR(30)) AS pk, mg.GroupName AS Name, CAST(NULL AS SIGNED) AS SubGroupid
    FROM MasterGroups mg WHERE mg.Status = 'Approved'
    UNION ALL
    SELECT IF(sg.ParentId IS NULL, 2, 3), CONCAT('S', sg.Id), IF(sg.ParentId IS NULL, sg.GroupId, CONCAT('S', sg.ParentId)), sg.Name, sg.Id
    FROM SubGroup sg WHERE sg.Status = 'Approved'),
  numbered AS (SELECT n.*, ROW_NUMBER() OVER (ORDER BY n.lvl, n.pk, n.Name) AS rn FROM nodes n)
  SELECT c.rn AS Rowno, IFNULL(p.rn, 0) AS ParentId, c.Name, c.SubGroupid, c.rn AS Compareid
  FROM numbered c LEFT JOIN numbered p ON p.k = c.pk ORDER BY c.rn;
END //
DELIMITER ;

DELIMITER //
-- ---------------------------------------------------------------- ledgers
CREATE PROCEDURE spGetLedgerTypes()
BEGIN
  SELECT lt.LedgerTypeId, lt.LedgerTypeName FROM LedgerTypes lt ORDER BY lt.LedgerTypeId;
END //

-- The account heads of a kind of ledger (named by its id or its name): income and expenditure
-- heads for a General ledger, cost centres for a Cost Center ledger. With a Groupid (and a Subgroupid
-- of that group), only the heads of the group's nature: a cost centre goes under an income or
-- expenditure group (its AccHeadRef names the head).
CREATE PROCEDURE spGetLedgerAccountHeads(IN Ledgertype VARCHAR(100), IN Groupid VARCHAR(20), IN Subgroupid INT)
BEGIN
  DECLARE typeName VARCHAR(100) DEFAULT (SELECT lt.LedgerTypeName FROM LedgerTypes lt
    WHERE CAST(lt.LedgerTypeId AS CHAR) = Ledgertype OR lt.LedgerTypeName = Ledgertype LIMIT 1);
  DECLARE anyGroup BOOLEAN DEFAULT IFNULL(Groupid, '') = '';
  DECLARE nature VARCHAR(10) DEFAULT (SELECT mg.NatureGroupId FROM MasterGroups mg WHERE mg.GroupId = Groupid
    AND (IFNULL(Subgroupid, 0) = 0 OR EXISTS (SELECT 1 FROM SubGroup sg WHERE sg.Id = Subgroupid AND sg.GroupId = mg.GroupId)));
  IF typeName = 'Cost Center' THEN
    SELECT cc.CC_Code AS AccHeadVal, CONCAT(cc.CC_Code, ' , ', cc.CC_Name) AS AccHeadName FROM Cost_Center cc WHERE cc.Status = 'Approved'
      AND (anyGroup OR nature IN (SELECT ie.NatureGroupId FROM IncomeExpenditureAccountHeads ie)) ORDER BY cc.CC_Code;
  ELSEIF typeName = 'General' THEN
    SELECT ie.Description AS AccHeadVal, ie.Description AS AccHeadName FROM IncomeExpenditureAccountHeads ie
    WHERE anyGroup OR ie.NatureGroupId = nature ORDER BY ie.Id;
  ELSE
    SELECT NULL AS AccHeadVal, NULL AS AccHeadName FROM DUAL WHERE 1 = 0;
  END IF;
END //

-- The nature of the groups a ledger goes under: that of the income or expenditure head it names (a
-- General ledger's AccHead; a Cost Center ledger's AccHeadRef, its AccHead an approved cost centre).
CREATE FUNCTION LedgerHeadNature(p_Ledgertype VARCHAR(100), p_AccHead VARCHAR(200), p_AccHeadRef VARCHAR(200))
RETURNS VARCHAR(10) READS SQL DATA
RETURN (SELECT ie.NatureGroupId FROM LedgerTypes lt
  JOIN IncomeExpenditureAccountHeads ie ON ie.Description = IF(lt.LedgerTypeName = 'Cost Center', p_AccHeadRef, p_AccHead)
  WHERE (CAST(lt.LedgerTypeId AS CHAR) = p_Ledgertype OR lt.LedgerTypeName = p_Ledgertype)
    AND (lt.LedgerTypeName = 'General' OR EXISTS (SELECT 1 FROM Cost_Center cc WHERE cc.CC_Code = p_AccHead AND cc.Status = 'Approved'))
  LIMIT 1) //

-- The approved master groups a ledger can go under, and their approved sub-groups and child groups.
CREATE PROCEDURE spGetGroupsbyledgerAcchead(IN Ledgertype VARCHAR(100), IN AccHead VARCHAR(200), IN AccHeadRef VARCHAR(200))
BEGIN
  SELECT mg.Id, mg.GroupId, mg.GroupName, mg.NatureGroupId FROM MasterGroups mg
  WHERE mg.Status = 'Approved' AND mg.NatureGroupId = LedgerHeadNature(Ledgertype, AccHead, AccHeadRef) ORDER BY mg.GroupName;
END //

CREATE PROCEDURE spGetSubGroupsbyledgerAcchead(IN Ledgertype VARCHAR(100), IN AccHead VARCHAR(200), IN AccHeadRef VARCHAR(200), IN Groupid VARCHAR(20))
BEGIN
  SELECT sg.Id, sg.Name, sg.GroupId, sg.ParentId, sg.SubGrouptype FROM SubGroup sg JOIN MasterGroups mg ON mg.GroupId = sg.GroupId
  WHERE sg.Status = 'Approved' AND sg.GroupId = Groupid AND mg.NatureGroupId = LedgerHeadNature(Ledgertype, AccHead, AccHeadRef)
  ORDER BY IFNULL(sg.ParentId, sg.Id), sg.Id;
END //

-- SaveLedger (Ledrid 0) and EditLedger (Ledrid the ledger); a ledger name is used once.
CREATE PROCEDURE spInsertUpdateLedger(IN Groupid VARCHAR(20), IN Subgroupid INT, IN Acchead VARCHAR(200), IN Accheadref VARCHAR(200),
  IN Ledrvaltype VARCHAR(50), IN Ledrname VARCHAR(200), IN Balance DECIMAL(18,2), IN Balancedate DATETIME, IN Createdby VARCHAR(100),
  IN Ledrid INT, IN Action VARCHAR(50), IN Roleid INT, IN Ledgertypeid INT, OUT Addupdateresult VARCHAR(500))
BEGIN
  IF EXISTS (SELECT 1 FROM Ledger l WHERE l.LedgerName = Ledrname AND l.Status <> 'Rejected' AND l.LedgerId <> IFNULL(Ledrid, 0)) THEN
    SET Addupdateresult = 'Exist';
  ELSEIF IFNULL(Ledrid, 0) = 0 THEN
    INSERT INTO Ledger (LedgerTypeId, GroupId, SubGroupId, AccountHead, AccountHeadRef, LedgerValueType, LedgerName,
      OpeningBalance, BalanceAsOnDate, Createdby)
    VALUES (NULLIF(Ledgertypeid, 0), Groupid, NULLIF(Subgroupid, 0), Acchead, Accheadref, Ledrvaltype, Ledrname,
      IFNULL(Balance, 0), Balancedate, Createdby);
    SET Addupdateresult = 'Submitted';
  ELSE
    UPDATE Ledger l SET l.LedgerTypeId = IFNULL(NULLIF(Ledgertypeid, 0), l.LedgerTypeId), l.GroupId = Groupid,
      l.SubGroupId = NULLIF(Subgroupid, 0), l.AccountHead = Acchead, l.AccountHeadRef = Accheadref,
      l.LedgerValueType = Ledrvaltype, l.LedgerName = Ledrname, l.OpeningBalance = IFNULL(Balance, 0),
      l.BalanceAsOnDate = Balancedate
    WHERE l.LedgerId = Ledrid AND l.Status <> 'Rejected';
    SET Addupdateresult = IF(ROW_COUNT() > 0, 'Submitted', 'Failed');
  END IF;
END //

CREATE PROCEDURE spApproveLedger(IN Ledgerid INT, IN Ledgername VARCHAR(200), IN Action VARCHAR(50), IN Note VARCHAR(500),
  IN Roleid INT, IN Createdby VARCHAR(100), OUT ApproveLedgerStatus VARCHAR(100))
BEGIN
  UPDATE Ledger l SET l.Status = GroupsNextStatus(l.Status, l.WorkFlowLevelId, Roleid, Action), l.ApprovalNote = Note
  WHERE l.LedgerId = Ledgerid AND GroupsNextStatus(l.Status, l.WorkFlowLevelId, Roleid, Action) IS NOT NULL;
  SET ApproveLedgerStatus = IF(ROW_COUNT() > 0, 'Submitted', 'Failed');
END //

-- Ledger rows as LedgerDetails reads them.
CREATE VIEW LedgerDetailsView AS
  SELECT l.LedgerId AS Id, mg.GroupName, sg.Name AS SubGroup, l.AccountHead AS AccHead, l.AccountHeadRef AS AccHeadRef,
    l.LedgerValueType AS ValueType, l.LedgerName AS Name, l.OpeningBalance AS Balance,
    REPLACE(DATE_FORMAT(l.BalanceAsOnDate, '%d %b %Y'), ' ', '-') AS Date, ng.NatureGroupName AS GroupNature,
    l.Status AS LStatus, l.WorkFlowLevelId AS MOID, lt.LedgerTypeName, l.LedgerTypeId
  FROM Ledger l LEFT JOIN MasterGroups mg ON mg.GroupId = l.GroupId LEFT JOIN SubGroup sg ON sg.Id = l.SubGroupId
    LEFT JOIN NatureOfGroup ng ON ng.NatureGroupId = mg.NatureGroupId LEFT JOIN LedgerTypes lt ON lt.LedgerTypeId = l.LedgerTypeId //

CREATE PROCEDURE spGetAllLedgerDetails()
BEGIN
  SELECT v.* FROM LedgerDetailsView v WHERE v.LStatus <> 'Rejected' ORDER BY v.Id;
END //

CREATE PROCEDURE spGetVerificationLedgerDetails(IN Roleid INT)
BEGIN
  SELECT v.* FROM LedgerDetailsView v
  WHERE v.LStatus NOT IN ('Approved', 'Rejected') AND v.LStatus = CAST(WorkFlowRoleLevel(v.MOID, Roleid) - 1 AS CHAR) ORDER BY v.Id;
END //

CREATE PROCEDURE spGetVerificationLedgerbyID(IN LedgerId INT)
BEGIN
  SELECT v.* FROM LedgerDetailsView v WHERE v.Id = LedgerId;
END //

CREATE PROCEDURE spGetAllLedgers()
BEGIN
  SELECT l.LedgerId, l.LedgerName, l.GroupId, CAST(l.SubGroupId AS CHAR) AS SubGroupId, l.AccountHead, l.AccountHeadRef,
    l.LedgerValueType, l.OpeningBalance, l.BalanceAsOnDate, l.Status, l.LedgerTypeId, lt.LedgerTypeName
  FROM Ledger l LEFT JOIN LedgerTypes lt ON lt.LedgerTypeId = l.LedgerTypeId WHERE l.Status = 'Approved' ORDER BY l.LedgerName;
END //

-- Approved ledgers: the one numbered LID, or all of them when LID is 0.
CREATE PROCEDURE spGetLedgernew(IN LID INT)
BEGIN
  SELECT l.LedgerId, l.LedgerName FROM Ledger l
  WHERE l.Status = 'Approved' AND (IFNULL(LID, 0) = 0 OR l.LedgerId = LID) ORDER BY l.LedgerName;
END //

-- A date given as yyyy-mm-dd, dd-Mon-yyyy or dd/mm/yyyy.
CREATE FUNCTION LedgerDate(s VARCHAR(30)) RETURNS DATE DETERMINISTIC
RETURN CASE WHEN s REGEXP '^[0-9]{4}-[0-9]{1,2}-[0-9]{1,2}' THEN STR_TO_DATE(LEFT(s, 10), '%Y-%m-%d')
  WHEN s REGEXP '^[0-9]{1,2}-[A-Za-z]{3}-[0-9]{4}' THEN STR_TO_DATE(s, '%d-%b-%Y')
  WHEN s REGEXP '^[0-9]{1,2}/[0-9]{1,2}/[0-9]{4}' THEN STR_TO_DATE(s, '%d/%m/%Y') END //

-- The ledger report between two dates (by default the financial year CurrentYear-Nextyear, 1 April
-- to 31 March): the opening balance then each entry with the running balance.
CREATE PROCEDURE spGetLedger(IN LedgerId INT, IN CurrentYear_LedgerId INT, IN Nextyear_LedgerId INT, IN i_Fromdate VARCHAR(30), IN i_Todate VARCHAR(30))
BEGIN
  DECLARE fromDate DATE DEFAULT IFNULL(LedgerDate(i_Fromdate), MAKEDATE(CurrentYear_LedgerId, 1) + INTERVAL 3 MONTH);
  DECLARE toDate DATE DEFAULT IFNULL(LedgerDate(i_Todate), MAKEDATE(Nextyear_LedgerId, 1) + INTERVAL 3 MONTH - INTERVAL 1 DAY);
  DECLARE opening DECIMAL(18,2) DEFAULT IFNULL((SELECT IF(l.LedgerValueType = 'Credit', -l.OpeningBalance, l.OpeningBalance) FROM Ledger l WHERE l.LedgerId = LedgerId), 0)
    + IFNULL((SELECT SUM(e.Debit - e.Credit) FROM LedgerEntries e WHERE e.LedgerId = LedgerId AND DATE(e.EntryDate) < fromDate), 0);
  SELECT r.Id, r.Date, r.Particular, r.VoucherNo, r.Debit, r.Credit,
    CONCAT(FORMAT(ABS(r.Bal), 2), IF(r.Bal < 0, ' Cr', ' Dr')) AS Balance, r.Description
  FROM (
    SELECT '0' AS Id, REPLACE(DATE_FORMAT(fromDate, '%d %b %Y'), ' ', '-') AS Date, 'Opening Balance' AS Particular,
      '' AS VoucherNo, IF(opening > 0, opening, 0) AS Debit, IF(opening < 0, -opening, 0) AS Credit, opening AS Bal,
      '' AS Description, CAST(fromDate AS DATETIME) AS d, 0 AS n
    UNION ALL
    SELECT CAST(e.Id AS CHAR), REPLACE(DATE_FORMAT(e.EntryDate, '%d %b %Y'), ' ', '-'), e.Particular, e.VoucherNo, e.Debit, e.Credit,
      opening + SUM(e.Debit - e.Credit) OVER (ORDER BY e.EntryDate, e.Id), e.Description, e.EntryDate, e.Id
    FROM LedgerEntries e WHERE e.LedgerId = LedgerId AND DATE(e.EntryDate) BETWEEN fromDate AND toDate) r
  ORDER BY r.d, r.n;
END //

-- The ledger's detailed summary for a financial year (year 'yyyy' or 'yyyy-yyyy', from 1 April):
-- debits, credits and closing balance month by month; with id a month number (1-12), that month's
-- entries.
CREATE PROCEDURE spGetDetailLedger(IN LedgerId INT, IN id VARCHAR(20), IN year VARCHAR(20))
BEGIN
  DECLARE fromDate DATE DEFAULT MAKEDATE(CAST(LEFT(year, 4) AS SIGNED), 1) + INTERVAL 3 MONTH;
  DECLARE opening DECIMAL(18,2) DEFAULT IFNULL((SELECT IF(l.LedgerValueType = 'Credit', -l.OpeningBalance, l.OpeningBalance) FROM Ledger l WHERE l.LedgerId = LedgerId), 0)
    + IFNULL((SELECT SUM(e.Debit - e.Credit) FROM LedgerEntries e WHERE e.LedgerId = LedgerId AND DATE(e.EntryDate) < fromDate), 0);
  IF IFNULL(id, '') REGEXP '^[0-9]+$' AND CAST(id AS SIGNED) BETWEEN 1 AND 12 THEN
    SELECT e.VoucherNo, REPLACE(DATE_FORMAT(e.EntryDate, '%d %b %Y'), ' ', '-') AS Date, e.Particular, e.Description, e.Debit, e.Credit
    FROM LedgerEntries e WHERE e.LedgerId = LedgerId AND MONTH(e.EntryDate) = CAST(id AS SIGNED)
      AND DATE(e.EntryDate) >= fromDate AND DATE(e.EntryDate) < fromDate + INTERVAL 1 YEAR
    ORDER BY e.EntryDate, e.Id;
  ELSE
    WITH RECURSIVE months AS (SELECT 0 AS k UNION ALL SELECT k + 1 FROM months WHERE k < 11),
    sums AS (SELECT m.k, fromDate + INTERVAL m.k MONTH AS mstart,
        IFNULL(SUM(e.Debit), 0) AS Debit, IFNULL(SUM(e.Credit), 0) AS Credit
      FROM months m LEFT JOIN LedgerEntries e ON e.LedgerId = LedgerId
        AND DATE(e.EntryDate) >= fromDate + INTERVAL m.k MONTH AND DATE(e.EntryDate) < fromDate + INTERVAL m.k + 1 MONTH
      GROUP BY m.k)
    SELECT MONTH(s.mstart) AS id, DATE_FORMAT(s.mstart, '%b %Y') AS Month, s.Debit, s.Credit,
      opening + SUM(s.Debit - s.Credit) OVER (ORDER BY s.k) AS Balance
    FROM sums s ORDER BY s.k;
  END IF;
END //
DELIMITER ;

DELIMITER //
-- ---------------------------------------------------------------- IT codes
-- SaveITCode (Itid 0) and EditITCode (Itid the IT code); an IT code is used once.
CREATE PROCEDURE spInsertUpdateITCode(IN Itid INT, IN Itcode VARCHAR(50), IN Createdby VARCHAR(100), IN Itname VARCHAR(200),
  IN Action VARCHAR(50), IN Naturegrouppid VARCHAR(10), IN Roleid INT, IN Groupid VARCHAR(20), IN SubgroupId INT,
  OUT Addupdateitstatus VARCHAR(500))
BEGIN
  IF EXISTS (SELECT 1 FROM IT i WHERE i.IT_Code = Itcode AND i.Status <> 'Rejected' AND i.IT_ID <> IFNULL(Itid, 0)) THEN
    SET Addupdateitstatus = 'Exists';
  ELSEIF IFNULL(Itid, 0) = 0 THEN
    INSERT INTO IT (IT_Code, IT_Name, NatureGroupId, GroupId, SubGroupId, Createdby)
    VALUES (Itcode, Itname, Naturegrouppid, Groupid, NULLIF(SubgroupId, 0), Createdby);
    SET Addupdateitstatus = 'Submitted';
  ELSE
    UPDATE IT i SET i.IT_Code = Itcode, i.IT_Name = Itname, i.NatureGroupId = IFNULL(NULLIF(Naturegrouppid, ''), i.NatureGroupId),
      i.GroupId = IFNULL(NULLIF(Groupid, ''), i.GroupId), i.SubGroupId = IFNULL(NULLIF(SubgroupId, 0), i.SubGroupId)
    WHERE i.IT_ID = Itid AND i.Status <> 'Rejected';
    SET Addupdateitstatus = IF(ROW_COUNT() > 0, 'Submitted', 'Failed');
  END IF;
END //

CREATE PROCEDURE spApproveITCode(IN RoleId INT, IN Itid INT, IN Action VARCHAR(50), IN Note VARCHAR(500), IN ItStatus VARCHAR(20),
  IN Createdby VARCHAR(100), OUT ApproveITStatus VARCHAR(100))
BEGIN
  UPDATE IT i SET i.Status = GroupsNextStatus(i.Status, i.WorkFlowLevelId, RoleId, Action), i.ApprovalNote = Note,
    i.ITStatus = IFNULL(NULLIF(ItStatus, ''), i.ITStatus)
  WHERE i.IT_ID = Itid AND GroupsNextStatus(i.Status, i.WorkFlowLevelId, RoleId, Action) IS NOT NULL;
  SET ApproveITStatus = IF(ROW_COUNT() > 0, 'Submitted', 'Failed');
END //

-- CloseITNotifications: the first level of 'CloseIT' (208) notifies the closing of an approved open
-- IT code, the next levels verify it; at the last level the IT code is closed.
CREATE PROCEDURE spCloseITNotifications(IN Itid VARCHAR(20), IN Action VARCHAR(50), IN ClosingDate DATETIME, IN Createdby VARCHAR(100),
  IN RoleId INT, IN Remarks VARCHAR(500), IN Status VARCHAR(50), OUT Notificationsuccess VARCHAR(100))
BEGIN
  DECLARE nextStatus VARCHAR(50);
  IF NOT EXISTS (SELECT 1 FROM ClosingDetails cd WHERE cd.ClosingFor = Itid AND cd.WorkFlowLevelId = 208) THEN
    SET nextStatus = GroupsNextStatus('0', 208, RoleId, Action);
    IF nextStatus IS NULL OR nextStatus = 'Rejected'
       OR NOT EXISTS (SELECT 1 FROM IT i WHERE CAST(i.IT_ID AS CHAR) = Itid AND i.Status = 'Approved' AND i.ITStatus = 'Open') THEN
      SET Notificationsuccess = 'Failed';
    ELSE
      INSERT INTO ClosingDetails (ClosingFor, WorkFlowLevelId, ClosingAsOnDate, Remarks, Status, Createdby)
      VALUES (Itid, 208, ClosingDate, Remarks, nextStatus, Createdby);
      SET Notificationsuccess = 'Notified';
    END IF;
  ELSE
    SET nextStatus = (SELECT GroupsNextStatus(cd.Status, 208, RoleId, Action) FROM ClosingDetails cd
                      WHERE cd.ClosingFor = Itid AND cd.WorkFlowLevelId = 208 LIMIT 1);
    IF nextStatus IS NULL THEN
      SET Notificationsuccess = 'Failed';
    ELSE
      UPDATE ClosingDetails cd SET cd.Status = nextStatus, cd.Remarks = IFNULL(Remarks, cd.Remarks),
        cd.ClosingAsOnDate = IFNULL(ClosingDate, cd.ClosingAsOnDate)
      WHERE cd.ClosingFor = Itid AND cd.WorkFlowLevelId = 208;
      SET Notificationsuccess = 'Notified';
    END IF;
  END IF;
  IF nextStatus = 'Approved' THEN
    UPDATE IT i SET i.ITStatus = 'Closed' WHERE CAST(i.IT_ID AS CHAR) = Itid;
  END IF;
END //

-- ---------------------------------------------------------------- taxes
-- SaveGeneralTax / UpdateGeneralTax (TaxId 0: a new tax); a tax number is used once per kind.
CREATE PROCEDURE spInsertUpdateGeneralTax(IN TaxName VARCHAR(200), IN Taxnumber VARCHAR(100), IN Taxtype VARCHAR(50),
  IN Taxfor VARCHAR(100), IN Subdca VARCHAR(50), IN Remarks VARCHAR(500), IN Createdby VARCHAR(100), IN Action VARCHAR(50),
  IN TaxId INT, IN Roleid INT, IN Applicabledate DATETIME, OUT AddUpdateGeneralTaxSuccess VARCHAR(500))
BEGIN
  IF EXISTS (SELECT 1 FROM Taxes t WHERE t.TaxType = 'General' AND t.TaxNo = Taxnumber AND t.Status <> 'Rejected'
             AND t.TaxId <> IFNULL(TaxId, 0)) THEN
    SET AddUpdateGeneralTaxSuccess = 'Exists';
  ELSEIF IFNULL(TaxId, 0) = 0 THEN
    INSERT INTO Taxes (TaxNo, TaxName, TaxType, TaxFor, SubDCA, Remarks, ApplicableFrom, WorkFlowLevelId, CreatedBy)
    VALUES (Taxnumber, TaxName, 'General', Taxfor, Subdca, Remarks, Applicabledate, 1207, Createdby);
    SET AddUpdateGeneralTaxSuccess = 'Submited';
  ELSE
    UPDATE Taxes t SET t.TaxNo = Taxnumber, t.TaxName = TaxName, t.TaxFor = Taxfor, t.SubDCA = Subdca, t.Remarks = Remarks,
      t.ApplicableFrom = Applicabledate
    WHERE t.TaxId = TaxId AND t.TaxType = 'General' AND t.Status <> 'Rejected';
    SET AddUpdateGeneralTaxSuccess = IF(ROW_COUNT() > 0, 'Submited', 'Failed');
  END IF;
END //

-- SaveGstTax / UpdateGstTax: a GST number of a state.
CREATE PROCEDURE spInsertUpdateGstTax(IN TaxName VARCHAR(200), IN Taxnumber VARCHAR(100), IN Taxtype VARCHAR(50),
  IN Taxfor VARCHAR(100), IN Subdca VARCHAR(50), IN Remarks VARCHAR(500), IN Createdby VARCHAR(100), IN Action VARCHAR(50),
  IN TaxId INT, IN Roleid INT, IN Statid INT, IN Applicabledate DATETIME, OUT AddUpdateGstTaxSuccess VARCHAR(500))
BEGIN
  IF EXISTS (SELECT 1 FROM Taxes t WHERE t.TaxType = 'GST' AND t.TaxNo = Taxnumber AND t.Status <> 'Rejected'
             AND t.TaxId <> IFNULL(TaxId, 0)) THEN
    SET AddUpdateGstTaxSuccess = 'Exists';
  ELSEIF NOT EXISTS (SELECT 1 FROM CountryStates cs WHERE cs.StateId = Statid) THEN
    SET AddUpdateGstTaxSuccess = 'Failed';
  ELSEIF IFNULL(TaxId, 0) = 0 THEN
    INSERT INTO Taxes (TaxNo, TaxName, TaxType, TaxFor, StateId, SubDCA, Remarks, ApplicableFrom, WorkFlowLevelId, CreatedBy)
    VALUES (Taxnumber, TaxName, 'GST', Taxfor, Statid, Subdca, Remarks, Applicabledate, 1206, Createdby);
    SET AddUpdateGstTaxSuccess = 'Submited';
  ELSE
    UPDATE Taxes t SET t.TaxNo = Taxnumber, t.TaxName = TaxName, t.TaxFor = Taxfor, t.StateId = Statid, t.SubDCA = Subdca,
      t.Remarks = Remarks, t.ApplicableFrom = Applicabledate
    WHERE t.TaxId = TaxId AND t.TaxType = 'GST' AND t.Status <> 'Rejected';
    SET AddUpdateGstTaxSuccess = IF(ROW_COUNT() > 0, 'Submited', 'Failed');
  END IF;
END //

CREATE PROCEDURE spApproveTaxGST(IN Taxid INT, IN Roleid INT, IN Action VARCHAR(50), IN Approvalnote VARCHAR(500),
  IN Createdby VARCHAR(100), OUT Apprgsttaxstatus VARCHAR(100))
BEGIN
  UPDATE Taxes t SET t.Status = GroupsNextStatus(t.Status, t.WorkFlowLevelId, Roleid, Action), t.ApprovalNote = Approvalnote
  WHERE t.TaxId = Taxid AND t.TaxType = 'GST' AND GroupsNextStatus(t.Status, t.WorkFlowLevelId, Roleid, Action) IS NOT NULL;
  SET Apprgsttaxstatus = IF(ROW_COUNT() > 0, 'Submited', 'Failed');
END //

CREATE PROCEDURE spApproveTaxGeneral(IN Taxid INT, IN Roleid INT, IN Action VARCHAR(50), IN Approvalnote VARCHAR(500),
  IN Createdby VARCHAR(100), OUT Apprgeneraltaxstatus VARCHAR(100))
BEGIN
  UPDATE Taxes t SET t.Status = GroupsNextStatus(t.Status, t.WorkFlowLevelId, Roleid, Action), t.ApprovalNote = Approvalnote
  WHERE t.TaxId = Taxid AND t.TaxType = 'General' AND GroupsNextStatus(t.Status, t.WorkFlowLevelId, Roleid, Action) IS NOT NULL;
  SET Apprgeneraltaxstatus = IF(ROW_COUNT() > 0, 'Submited', 'Failed');
END //

-- The DCAs of the approved general taxes (through their sub-DCA) applicable on an invoice date,
-- of those that serve the cost centre's type (when a cost centre is named).
CREATE PROCEDURE spGetMiscTaxDCA(IN CCCode VARCHAR(50), IN InvDate VARCHAR(30))
BEGIN
  SELECT DISTINCT d.DCAID, d.DCACode, CONCAT(d.DCACode, ' , ', IFNULL(d.DCAName, '')) AS DCAIDSTR
  FROM Taxes t JOIN SubDCA sd ON sd.SubDCACode = t.SubDCA JOIN DCA d ON d.DCAID = sd.DCAID
  WHERE t.TaxType = 'General' AND t.Status = 'Approved' AND d.Status = 'Approved'
    AND (IFNULL(CCCode, '') = '' OR EXISTS (SELECT 1 FROM DCACostCenter dc JOIN Cost_Center c ON c.CC_TypeId = dc.CCTypeID
      WHERE dc.DCAID = d.DCAID AND dc.Status = 'Approved' AND c.CC_Code = CCCode))
    AND (LedgerDate(InvDate) IS NULL OR t.ApplicableFrom IS NULL OR DATE(t.ApplicableFrom) <= LedgerDate(InvDate))
  ORDER BY d.DCACode;
END //

-- The DCA and sub-DCA of the approved general taxes for TCS.
CREATE PROCEDURE spGetTCSDCASDCAS()
BEGIN
  SELECT t.TaxId, d.DCACode AS TCSDCA, sd.SubDCACode AS TCSSDCA
  FROM Taxes t JOIN SubDCA sd ON sd.SubDCACode = t.SubDCA JOIN DCA d ON d.DCAID = sd.DCAID
  WHERE t.TaxType = 'General' AND t.Status = 'Approved' AND (t.TaxFor LIKE '%TCS%' OR t.TaxName LIKE '%TCS%')
  ORDER BY t.TaxId;
END //

-- ---------------------------------------------------------------- TDS
CREATE PROCEDURE spInsertTDSName(IN TdsName VARCHAR(200), IN TdsCode VARCHAR(50), OUT AddTDSNameResult VARCHAR(500))
BEGIN
  IF IFNULL(TRIM(TdsName), '') = '' OR IFNULL(TRIM(TdsCode), '') = '' THEN
    SET AddTDSNameResult = 'Failed';
  ELSEIF EXISTS (SELECT 1 FROM TDSNames n WHERE n.TDSName = TdsName OR n.TDSCode = TdsCode) THEN
    SET AddTDSNameResult = 'Exists';
  ELSE
    INSERT INTO TDSNames (TDSName, TDSCode) VALUES (TdsName, TdsCode);
    SET AddTDSNameResult = 'Submited';
  END IF;
END //

CREATE PROCEDURE spGetTDSNames()
BEGIN
  SELECT CAST(n.TDSId AS CHAR) AS TDSId, n.TDSName AS TDSname FROM TDSNames n ORDER BY n.TDSName;
END //

-- The rates of a TDS name from a date (TDSnameid its id), booked to a DCA and sub-DCA.
CREATE PROCEDURE spSaveTDSConfigDetails(IN TDSnameid VARCHAR(20), IN DCACode VARCHAR(50), IN SDCACode VARCHAR(50), IN WEFDate DATETIME,
  IN HUFRate VARCHAR(20), IN OtherRate VARCHAR(20), IN Createdby VARCHAR(100), OUT AddCCDLStatus VARCHAR(200))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM TDSNames n WHERE CAST(n.TDSId AS CHAR) = TDSnameid) THEN
    SET AddCCDLStatus = 'Failed';
  ELSEIF EXISTS (SELECT 1 FROM TDSConfig c WHERE CAST(c.TDSNameId AS CHAR) = TDSnameid AND DATE(c.WEFDate) = DATE(WEFDate)) THEN
    SET AddCCDLStatus = 'Exists';
  ELSE
    INSERT INTO TDSConfig (TDSNameId, DCACode, SDCACode, WEFDate, HUFRate, OtherRate, Createdby)
    VALUES (TDSnameid, DCACode, SDCACode, WEFDate, HUFRate, OtherRate, Createdby);
    SET AddCCDLStatus = 'Successfull';
  END IF;
END //

-- The TDS rates, of the TDS name whose code (or id) is code, or of all when code is empty.
CREATE PROCEDURE spGetTDSConfigDetailsGrid(IN code VARCHAR(50))
BEGIN
  SELECT n.TDSName AS TdsNames, n.TDSCode, c.DCACode, c.SDCACode, REPLACE(DATE_FORMAT(c.WEFDate, '%d %b %Y'), ' ', '-') AS Date,
    c.WEFDate AS TDSDate, c.HUFRate, c.OtherRate, c.Createdby
  FROM TDSConfig c JOIN TDSNames n ON n.TDSId = c.TDSNameId
  WHERE IFNULL(code, '') = '' OR n.TDSCode = code OR CAST(n.TDSId AS CHAR) = code
  ORDER BY n.TDSName, c.WEFDate;
END //

-- The approved open DCAs, and the approved open sub-DCAs of one (code its DCA code), for TDS.
CREATE PROCEDURE GetTDSDCANames()
BEGIN
  SELECT d.DCACode AS TDSdcaid, CONCAT(d.DCACode, ' , ', IFNULL(d.DCAName, '')) AS TDSdcaname
  FROM DCA d WHERE d.Status = 'Approved' AND d.DCAStatus = 'Open' ORDER BY d.DCACode;
END //

CREATE PROCEDURE GetTDSSDCANames(IN code VARCHAR(50))
BEGIN
  SELECT sd.SubDCACode AS TDSsdcaid, CONCAT(sd.SubDCACode, ' , ', IFNULL(sd.SubDCAName, '')) AS TDSsdcaname
  FROM SubDCA sd JOIN DCA d ON d.DCAID = sd.DCAID
  WHERE d.DCACode = code AND sd.Status = 'Approved' AND sd.SubDcaStatus = 'Open' ORDER BY sd.SubDCACode;
END //
DELIMITER ;

DELIMITER //
-- The IT depreciation report of a financial year (FYear 'yyyy-yyyy' or 'yyyy', from 1 April): each
-- approved purchase invoice booked to a sub-DCA of an IT code, bought before the year's end, valued
-- at cost and depreciated at the year's percentage of its sub-DCA for the days held in the year
-- (SaveCompanyDepreciationConfig's ITDepreciation, type 'IT' first).
CREATE PROCEDURE spGetITDepreciation(IN FYear VARCHAR(20))
BEGIN
  DECLARE yStart DATE DEFAULT MAKEDATE(CAST(LEFT(FYear, 4) AS SIGNED), 1) + INTERVAL 3 MONTH;
  DECLARE yEnd DATE DEFAULT yStart + INTERVAL 1 YEAR - INTERVAL 1 DAY;
  SELECT FYear AS Year, CAST(a.InvoiceId AS CHAR) AS TRANSACTION_id, a.InvoiceNo AS Actual_Invoice, a.IT_Code AS ItemCode,
    CAST(a.Total AS CHAR) AS Purcahse_Price, a.SubDCA AS Subdca_code, CAST(a.Total AS CHAR) AS Totalvalue,
    CAST(IF(a.pdate < yStart, a.Total, 0) AS CHAR) AS FY_Opening_bal, CAST(IF(a.pdate >= yStart, a.Total, 0) AS CHAR) AS Current_FY_Addition,
    REPLACE(DATE_FORMAT(a.pdate, '%d %b %Y'), ' ', '-') AS Purchased_date, CAST(a.held AS CHAR) AS valid_days,
    CAST(DATEDIFF(yEnd, yStart) + 1 - a.held AS CHAR) AS remaining_days, NULL AS Deletion_value, NULL AS Deletion_date,
    CAST(ROUND(a.dep, 2) AS CHAR) AS Dep_Amount, NULL AS Sold_price,
    REPLACE(DATE_FORMAT(yStart, '%d %b %Y'), ' ', '-') AS Opening_date, REPLACE(DATE_FORMAT(yEnd, '%d %b %Y'), ' ', '-') AS Closing_date,
    CAST(a.pct AS CHAR) AS percentage, a.SubDCAName AS Asset_category, a.IT_Name AS Assetname,
    CAST(ROUND(a.Total - a.dep, 2) AS CHAR) AS Bal_value
  FROM (
    SELECT v.InvoiceId, v.InvoiceNo, v.SubDCA, v.Total, DATE(v.InvoiceDate) AS pdate, i.IT_Code, i.IT_Name, sd.SubDCAName,
      DATEDIFF(yEnd, GREATEST(DATE(v.InvoiceDate), yStart)) + 1 AS held, IFNULL(cd.Percentage, 0) AS pct,
      v.Total * IFNULL(cd.Percentage, 0) / 100 * (DATEDIFF(yEnd, GREATEST(DATE(v.InvoiceDate), yStart)) + 1) / (DATEDIFF(yEnd, yStart) + 1) AS dep
    FROM VendorInvoice v JOIN SubDCA sd ON sd.SubDCACode = v.SubDCA JOIN IT i ON i.IT_ID = sd.ITCodeID
      LEFT JOIN ITDepreciation cd ON cd.Id = (SELECT x.Id FROM ITDepreciation x WHERE x.SubDCACode = v.SubDCA AND LEFT(x.FYear, 4) = LEFT(FYear, 4)
        ORDER BY x.Type <> 'IT', x.Id DESC LIMIT 1)
    WHERE v.Status = 'Approved' AND i.Status = 'Approved' AND DATE(v.InvoiceDate) <= yEnd) a
  ORDER BY a.pdate, a.InvoiceId;
END //
DELIMITER ;
