-- Users, roles, approval workflow and firm profile (Accounts).

-- Master operations: each kind of record that goes through approval; a record's WorkFlowLevelId
-- names its master operation.
CREATE TABLE MasterOperation (
  MasterOperationID INT PRIMARY KEY,
  MasterOperationCode VARCHAR(100) NOT NULL,
  MasterOperationDescription VARCHAR(200) NULL,
  FirmFunctionalAreaID INT NULL,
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
INSERT INTO UserRole (UserRoleId, UserRoleCode) VALUES (1, 'Admin');
INSERT INTO Users (UserID, UserName, [Password], Status, isFirstTimeLogin) VALUES (1, 'admin', TO_BASE64('admin@123'), 'Approved', 0);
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
