-- Attendance, salary rules, advances, LTA and payroll (HR).

-- Master operations of the records of this area that go through approval (PayRollGeneration is
-- the code that the payroll verification names).
INSERT IGNORE INTO MasterOperation (MasterOperationID, MasterOperationCode, MasterOperationDescription) VALUES
  (1800, 'PayRollGeneration', 'Payroll generation'),
  (1801, 'StaffAttendance', 'Staff attendance'),
  (1802, 'LongTermAdvance', 'Long term and salary advance');

-- Attendance of a cost centre's employees for a day, and each employee's mark.
CREATE TABLE EmployeeAttendance (
  AttendanceId INT AUTO_INCREMENT PRIMARY KEY,
  CCCode VARCHAR(50) NOT NULL,
  AttendanceDate DATE NOT NULL,
  TransactionNo VARCHAR(50) NOT NULL UNIQUE,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NOT NULL DEFAULT 1801,
  ApprovalNote VARCHAR(500) NULL,
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE EmployeeAttendanceDetails (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  TransactionNo VARCHAR(50) NOT NULL,
  EmployeeId VARCHAR(50) NOT NULL,
  Attendance VARCHAR(20) NOT NULL
);

-- Salary rules of a category in a state (one row per salary head), minimum wages of labour,
-- professional tax, gratuity, notice periods, PF and ESI, advances and other settings. A rule in
-- force has Status 'Approved'; one replaced or removed becomes 'Inactive' / 'Deleted'.
CREATE TABLE HRSalaryRules (
  SalaryRuleId INT AUTO_INCREMENT PRIMARY KEY,
  CategoryId INT NOT NULL,
  StateId INT NOT NULL DEFAULT 0,
  EffectiveDate DATE NULL,
  Basic DECIMAL(18,2) NOT NULL DEFAULT 0,
  DA DECIMAL(18,2) NULL,
  DCA VARCHAR(50) NULL,
  SubDCA VARCHAR(50) NULL,
  HeadName VARCHAR(100) NOT NULL,
  HeadType VARCHAR(20) NULL,
  Value DECIMAL(18,2) NOT NULL DEFAULT 0,
  AmountType VARCHAR(20) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT 'Approved',
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE HRMinWageRules (
  LabourWageId INT AUTO_INCREMENT PRIMARY KEY,
  StateId INT NOT NULL,
  EffectiveDate DATE NULL,
  SkillType VARCHAR(50) NOT NULL,
  Amount DECIMAL(18,2) NOT NULL DEFAULT 0,
  DCA VARCHAR(50) NULL,
  SubDCA VARCHAR(50) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT 'Approved',
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE HRProfessionalTaxRule (
  ProfessionalTaxId INT AUTO_INCREMENT PRIMARY KEY,
  CategoryId INT NOT NULL DEFAULT 0,
  StateId INT NOT NULL,
  SalaryLimit DECIMAL(18,2) NOT NULL DEFAULT 0,
  PercentageInSalary DECIMAL(18,2) NOT NULL DEFAULT 0,
  EffectiveDate DATE NULL,
  DCA VARCHAR(50) NULL,
  SubDCA VARCHAR(50) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT 'Approved',
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE HRGratuityRule (
  GratutityRuleId INT AUTO_INCREMENT PRIMARY KEY,
  EffectiveDate DATE NULL,
  NoOfYearsOfTenure INT NOT NULL DEFAULT 0,
  NoOfDaysInMonth INT NOT NULL DEFAULT 0,
  DCA VARCHAR(50) NULL,
  SubDCA VARCHAR(50) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT 'Approved',
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE HRNoticePeriodRules (
  NoticePeriodId INT AUTO_INCREMENT PRIMARY KEY,
  CategoryId INT NOT NULL,
  InProbationNoticePeriod INT NOT NULL DEFAULT 0,
  AfterIProbationNoticePeriod INT NOT NULL DEFAULT 0,
  EffectiveDate DATE NULL,
  ProbationAge INT NOT NULL DEFAULT 0,
  Status VARCHAR(20) NOT NULL DEFAULT 'Approved',
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE HRPfAndEsiRule (
  RuleId INT AUTO_INCREMENT PRIMARY KEY,
  PFEmployeeContribution DECIMAL(18,2) NOT NULL DEFAULT 0,
  PFEmployerContribution DECIMAL(18,2) NOT NULL DEFAULT 0,
  PFAdminCharge DECIMAL(18,2) NOT NULL DEFAULT 0,
  PFEffectiveDate DATE NULL,
  ESIApplicableSalary DECIMAL(18,2) NOT NULL DEFAULT 0,
  ESIPercentage DECIMAL(18,2) NOT NULL DEFAULT 0,
  ESIEffectiveDate DATE NULL,
  ESIEmployerContribution DECIMAL(18,2) NOT NULL DEFAULT 0,
  PFDCA VARCHAR(50) NULL,
  PFSubDCA VARCHAR(50) NULL,
  ESIDCA VARCHAR(50) NULL,
  ESISubDCA VARCHAR(50) NULL,
  PFEmployeeContDCA VARCHAR(50) NULL,
  PFEmployeeContSubDCA VARCHAR(50) NULL,
  ESIEmployeeContDCA VARCHAR(50) NULL,
  ESIEmployeeContSubDCA VARCHAR(50) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT 'Approved',
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE HRLongTermAndSalaryAdvanceRules (
  AdvanceId INT AUTO_INCREMENT PRIMARY KEY,
  CategoryId INT NOT NULL,
  EmpServiceYears INT NOT NULL DEFAULT 0,
  LTA_AmountLimitExceed VARCHAR(50) NULL,
  LTA_ApplicableForNP VARCHAR(20) NULL,
  SA_AmountLimitExceed VARCHAR(50) NULL,
  SA_ApplicableForNP VARCHAR(20) NULL,
  EffectiveDate DATE NULL,
  LTADCA VARCHAR(50) NULL,
  LTASubDCA VARCHAR(50) NULL,
  SADCA VARCHAR(50) NULL,
  SASubDCA VARCHAR(50) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT 'Approved',
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Other payroll settings: ConfigKey 'PayRollDate' holds the day of the month payroll is made on.
CREATE TABLE HROtherConfigurations (
  ConfigId INT AUTO_INCREMENT PRIMARY KEY,
  ConfigKey VARCHAR(100) NOT NULL,
  ConfigValue VARCHAR(100) NULL,
  EffectiveDate DATE NULL,
  PaymentDay VARCHAR(20) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT 'Approved',
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Long term (LTA) and salary (SA) advances: Status '1' waits for the employee's reporting
-- manager; ReportToMgrStatus then moves through the LongTermAdvance approval to 'Approved'
-- (paid), after which LoanStatus is 'Open' until 'PreClosed' / 'Closed'.
CREATE TABLE LongTermAdvance (
  LTAId INT AUTO_INCREMENT PRIMARY KEY,
  TransactionRefNo VARCHAR(50) NOT NULL UNIQUE,
  Employeeid VARCHAR(50) NOT NULL,
  AdvanceType VARCHAR(10) NOT NULL DEFAULT 'LTA',
  LTAAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
  NoOfInstallments INT NOT NULL DEFAULT 0,
  EmpRemarks VARCHAR(500) NULL,
  RequestedDate DATE NULL,
  Status VARCHAR(20) NOT NULL DEFAULT '1',
  ReportingMgrRemarks VARCHAR(500) NULL,
  PaymentRequestDate DATE NULL,
  ReportToMgrStatus VARCHAR(20) NULL,
  WorkFlowLevelId INT NOT NULL DEFAULT 1802,
  ApprovalNote VARCHAR(500) NULL,
  DisbursementDate DATE NULL,
  CCCode VARCHAR(50) NULL,
  DCA VARCHAR(50) NULL,
  SubDCA VARCHAR(50) NULL,
  LoanStatus VARCHAR(20) NULL,
  LTABalance DECIMAL(18,2) NULL,
  ClosingDate DATE NULL,
  ClosingRemarks VARCHAR(500) NULL,
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Payroll: a generation (TransactionRefno) is first staged, then saved for approval (Status '0'
-- of PayRollGeneration) as one row per employee with its salary heads.
CREATE TABLE PayRollTransactions (
  TransactionRefno BIGINT AUTO_INCREMENT PRIMARY KEY,
  PayRollDate DATE NOT NULL,
  GenerateType VARCHAR(50) NULL,
  Saved BOOLEAN NOT NULL DEFAULT 0,
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) AUTO_INCREMENT = 100001;

CREATE TABLE PayRollStaging (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  TransactionRefno BIGINT NOT NULL,
  EmployeeId VARCHAR(50) NOT NULL,
  Gross DECIMAL(18,2) NOT NULL DEFAULT 0,
  TotalDeduction DECIMAL(18,2) NOT NULL DEFAULT 0,
  NetAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
  NoofPresentDays INT NOT NULL DEFAULT 0,
  NoofPLDays DECIMAL(6,1) NOT NULL DEFAULT 0,
  TotalSalaryDays INT NOT NULL DEFAULT 0,
  NoofSundays INT NOT NULL DEFAULT 0,
  PayableDays DECIMAL(6,1) NOT NULL DEFAULT 0
);

CREATE TABLE PayRollStagingDetails (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  TransactionRefno BIGINT NOT NULL,
  EmployeeId VARCHAR(50) NOT NULL,
  SalaryHead VARCHAR(100) NOT NULL,
  HeadType VARCHAR(20) NULL,
  HeadAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
  IsEditable VARCHAR(10) NULL
);

CREATE TABLE EmployeeMonthlySalary (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  TransactionRefno BIGINT NOT NULL,
  EmployeeId VARCHAR(50) NOT NULL,
  PayRollFortheDate DATE NOT NULL,
  JoiningCostCenter VARCHAR(50) NULL,
  CategoryId INT NULL,
  Gross DECIMAL(18,2) NOT NULL DEFAULT 0,
  TotalDeduction DECIMAL(18,2) NOT NULL DEFAULT 0,
  NetAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
  NoofPresentDays INT NOT NULL DEFAULT 0,
  NoofPLDays DECIMAL(6,1) NOT NULL DEFAULT 0,
  TotalSalaryDays INT NOT NULL DEFAULT 0,
  NoofSundays INT NOT NULL DEFAULT 0,
  PayableDays DECIMAL(6,1) NOT NULL DEFAULT 0,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NOT NULL DEFAULT 1800,
  ApprovalNote VARCHAR(500) NULL,
  BankId INT NULL,
  ModeofPay VARCHAR(50) NULL,
  TransactionDate DATE NULL,
  Number VARCHAR(50) NULL,
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE EmployeeMonthlySalaryDetails (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  TransactionRefno BIGINT NOT NULL,
  EmployeeId VARCHAR(50) NOT NULL,
  SalaryHead VARCHAR(100) NOT NULL,
  HeadType VARCHAR(20) NULL,
  HeadAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
  IsEditable VARCHAR(10) NULL
);

DELIMITER //
-- Whether a date falls in a month ('January', 'Jan' or 1) of a year.
CREATE FUNCTION HRInMonth(d DATE, p_Month VARCHAR(20), p_Year VARCHAR(10)) RETURNS BOOLEAN DETERMINISTIC
RETURN YEAR(d) = CAST(p_Year AS UNSIGNED)
  AND ((p_Month REGEXP '^[0-9]+$' AND MONTH(d) = CAST(p_Month AS UNSIGNED)) OR LEFT(MONTHNAME(d), 3) = LEFT(p_Month, 3)) //

-- Sundays from one date to another.
CREATE FUNCTION HRSundays(p_From DATE, p_To DATE) RETURNS INT DETERMINISTIC
BEGIN
  DECLARE n INT DEFAULT 0;
  DECLARE d DATE DEFAULT p_From;
  WHILE d <= p_To DO
    IF DAYOFWEEK(d) = 1 THEN SET n = n + 1; END IF;
    SET d = d + INTERVAL 1 DAY;
  END WHILE;
  RETURN n;
END //

-- Whether an employee is of the kind a payroll type names: '' or 'All' (every one), an employee
-- number, a cost centre or a category id.
CREATE FUNCTION HRPayRollType(p_Type VARCHAR(50), p_Emp VARCHAR(50), p_CC VARCHAR(50), p_Category INT) RETURNS BOOLEAN DETERMINISTIC
RETURN IFNULL(p_Type, '') IN ('', 'All', 'SelectAll') OR p_Type = p_Emp OR p_Type = p_CC OR p_Type = CAST(p_Category AS CHAR) //

-- ---------------------------------------------------------------- attendance
-- A cost centre's attendance for a day (Status '0' of StaffAttendance): one mark per employee.
CREATE PROCEDURE spInsertEmployeeAttendance(IN CCCode VARCHAR(50), IN Date VARCHAR(50), IN EmpIds LONGTEXT,
  IN AttendenceTypes LONGTEXT, IN RoleId INT, IN Createdby VARCHAR(100), OUT AddStatus VARCHAR(500))
BEGIN
  DECLARE v_Date DATE DEFAULT HRDate(Date);
  DECLARE v_No VARCHAR(50);
  DECLARE i INT DEFAULT 1;
  IF v_Date IS NULL OR ListCount(EmpIds) = 0 THEN
    SET AddStatus = 'No Employees';
  ELSEIF EXISTS (SELECT 1 FROM EmployeeAttendance a WHERE a.CCCode = CCCode AND a.AttendanceDate = v_Date AND a.Status <> 'Rejected') THEN
    SET AddStatus = 'Exist';
  ELSE
    INSERT INTO EmployeeAttendance (CCCode, AttendanceDate, TransactionNo, CreatedBy) VALUES (CCCode, v_Date, UUID(), Createdby);
    SET v_No = CONCAT('ATT', LPAD(LAST_INSERT_ID(), 6, '0'));
    UPDATE EmployeeAttendance a SET a.TransactionNo = v_No WHERE a.AttendanceId = LAST_INSERT_ID();
    WHILE i <= ListCount(EmpIds) DO
      INSERT INTO EmployeeAttendanceDetails (TransactionNo, EmployeeId, Attendance) VALUES (v_No, ListItem(EmpIds, i), ListItem(AttendenceTypes, i));
      SET i = i + 1;
    END WHILE;
    SET AddStatus = 'Submited';
  END IF;
END //

-- The role's action on an attendance at its level, with the marks as the approver leaves them.
CREATE PROCEDURE spApproveStaffAttendance(IN CCCode VARCHAR(50), IN Date VARCHAR(50), IN EmpIds LONGTEXT,
  IN AttendenceTypes LONGTEXT, IN RoleId INT, IN Createdby VARCHAR(100), IN Action VARCHAR(50), IN Note VARCHAR(500),
  IN TransNo VARCHAR(50), OUT AddStatus VARCHAR(500))
BEGIN
  DECLARE i INT DEFAULT 1;
  UPDATE EmployeeAttendance a SET a.Status = WorkFlowNextStatus(a.WorkFlowLevelId, RoleId, Action), a.ApprovalNote = Note
  WHERE a.TransactionNo = TransNo AND a.Status = CAST(WorkFlowRoleLevel(a.WorkFlowLevelId, RoleId) - 1 AS CHAR);
  IF ROW_COUNT() > 0 THEN
    WHILE i <= ListCount(EmpIds) DO
      UPDATE EmployeeAttendanceDetails d SET d.Attendance = ListItem(AttendenceTypes, i)
      WHERE d.TransactionNo = TransNo AND d.EmployeeId = ListItem(EmpIds, i);
      SET i = i + 1;
    END WHILE;
    SET AddStatus = 'Submited';
  ELSE
    SET AddStatus = 'Not Authorized';
  END IF;
END //

-- Attendances waiting for the role's level.
CREATE PROCEDURE spGetVerificationAttendance(IN RoleId INT)
BEGIN
  SELECT a.AttendanceId, a.CCCode CostCenter, CONCAT(a.CCCode, ',', IFNULL(c.CC_Name, '')) CCName,
    PurFmt(a.AttendanceDate) AttendanceDate, a.TransactionNo, a.Status, a.WorkFlowLevelId MOID, a.CreatedBy Createdby
  FROM EmployeeAttendance a LEFT JOIN Cost_Center c ON c.CC_Code = a.CCCode
  WHERE a.Status = CAST(WorkFlowRoleLevel(a.WorkFlowLevelId, RoleId) - 1 AS CHAR)
  ORDER BY a.AttendanceDate, a.AttendanceId;
END //

-- A cost centre's employees for a day, with the mark they have (an approved leave gives 'Leave').
CREATE PROCEDURE spGetEmployeeDataForAttendance(IN CCCode VARCHAR(50), IN Date VARCHAR(50))
BEGIN
  DECLARE v_Date DATE DEFAULT HRDate(Date);
  SELECT ROW_NUMBER() OVER (ORDER BY e.EmpRefNo) RowNo, CONCAT_WS(' ', e.FirstName, e.LastName) EmpName, e.EmpRefNo EmpId,
    COALESCE((SELECT MAX(d.Attendance) FROM EmployeeAttendanceDetails d JOIN EmployeeAttendance a ON a.TransactionNo = d.TransactionNo
              WHERE d.EmployeeId = e.EmpRefNo AND a.AttendanceDate = v_Date AND a.Status <> 'Rejected'),
             (SELECT MAX('Leave') FROM LeaveDetails l WHERE l.Employeeid = e.EmpRefNo AND l.Status = 'Approved' AND v_Date BETWEEN l.FromDate AND l.ToDate)) AttendanceType
  FROM EmpolyeeInfo e
  WHERE e.JoiningCostCenter = CCCode AND e.ApprovalStatus = 'Approved' AND e.Status <> 'Left';
END //

-- A month's approved attendance of an employee, day by day.
CREATE PROCEDURE spGetAttendanceDatabyEmployeeid(IN EmpId VARCHAR(50), IN ReportType VARCHAR(20), IN Month VARCHAR(20), IN Year VARCHAR(10))
BEGIN
  SELECT d.EmployeeId EmpId, CONCAT_WS(' ', e.FirstName, e.LastName) EmpName, a.CCCode, PurFmt(a.AttendanceDate) AttendanceDate,
    d.Attendance
  FROM EmployeeAttendanceDetails d JOIN EmployeeAttendance a ON a.TransactionNo = d.TransactionNo
  LEFT JOIN EmpolyeeInfo e ON e.EmpRefNo = d.EmployeeId
  WHERE d.EmployeeId = EmpId AND a.Status = 'Approved' AND HRInMonth(a.AttendanceDate, Month, Year)
  ORDER BY a.AttendanceDate;
END //

-- A month's approved attendance of a cost centre (EmpId holds the cost centre): one row per
-- employee with the days of each mark.
CREATE PROCEDURE spGetAttendanceDatabyCC(IN EmpId VARCHAR(50), IN ReportType VARCHAR(20), IN Month VARCHAR(20), IN Year VARCHAR(10))
BEGIN
  SELECT d.EmployeeId EmpId, CONCAT_WS(' ', e.FirstName, e.LastName) EmpName, a.CCCode,
    SUM(d.Attendance = 'Present') Present, SUM(d.Attendance = 'Absent') Absent, SUM(d.Attendance NOT IN ('Present', 'Absent')) Other,
    COUNT(*) Days
  FROM EmployeeAttendanceDetails d JOIN EmployeeAttendance a ON a.TransactionNo = d.TransactionNo
  LEFT JOIN EmpolyeeInfo e ON e.EmpRefNo = d.EmployeeId
  WHERE a.CCCode = EmpId AND a.Status = 'Approved' AND HRInMonth(a.AttendanceDate, Month, Year)
  GROUP BY d.EmployeeId, e.FirstName, e.LastName, a.CCCode
  ORDER BY d.EmployeeId;
END //

-- Employees (PrefixType 'ID': by number or name) or cost centres (else) starting with the prefix.
CREATE PROCEDURE spGetAutoCompleteAttendanceEmp(IN Prefix VARCHAR(100), IN PrefixType VARCHAR(20))
BEGIN
  IF PrefixType = 'ID' THEN
    SELECT e.EmpRefNo, CONCAT(e.EmpRefNo, ',', CONCAT_WS(' ', e.FirstName, e.LastName)) FirstName, e.JoiningCostCenter
    FROM EmpolyeeInfo e WHERE e.ApprovalStatus = 'Approved'
      AND (e.EmpRefNo LIKE CONCAT(IFNULL(Prefix, ''), '%') OR e.FirstName LIKE CONCAT(IFNULL(Prefix, ''), '%'));
  ELSE
    SELECT DISTINCT e.JoiningCostCenter EmpRefNo, e.JoiningCostCenter FirstName, e.JoiningCostCenter
    FROM EmpolyeeInfo e WHERE e.ApprovalStatus = 'Approved' AND e.JoiningCostCenter LIKE CONCAT(IFNULL(Prefix, ''), '%');
  END IF;
END //

-- ---------------------------------------------------------------- salary rules
-- Salary heads of a category for the states of the list (none: all states): 'Exist' when the
-- category has a rule in one of them.
CREATE PROCEDURE spInsertHRSalaryRules(IN Categoryid INT, IN States VARCHAR(1000), IN Effectdate VARCHAR(50), IN HeadNames LONGTEXT,
  IN HeadTypes LONGTEXT, IN PercentorAmts LONGTEXT, IN PercentorAmtstype LONGTEXT, IN BasicorMinwage DECIMAL(18,2), IN DA VARCHAR(20),
  IN Dca VARCHAR(50), IN Subdca VARCHAR(50), IN Createdby VARCHAR(100), OUT AddRuleStatus VARCHAR(500))
BEGIN
  DECLARE s INT DEFAULT 1;
  DECLARE h INT;
  DECLARE v_State INT;
  IF EXISTS (SELECT 1 FROM HRSalaryRules r WHERE r.Status = 'Approved' AND r.CategoryId = Categoryid AND HRStateIn(r.StateId, States)) THEN
    SET AddRuleStatus = 'Exist';
  ELSE
    WHILE s <= GREATEST(ListCount(States), 1) DO
      SET v_State = IF(ListCount(States) = 0, 0, ListItem(States, s));
      SET h = 1;
      WHILE h <= ListCount(HeadNames) DO
        INSERT INTO HRSalaryRules (CategoryId, StateId, EffectiveDate, Basic, DA, DCA, SubDCA, HeadName, HeadType, Value, AmountType, CreatedBy)
        VALUES (Categoryid, v_State, HRDate(Effectdate), IFNULL(BasicorMinwage, 0), NULLIF(DA, ''), Dca, Subdca, ListItem(HeadNames, h),
                ListItem(HeadTypes, h), IFNULL(NULLIF(ListItem(PercentorAmts, h), ''), 0), ListItem(PercentorAmtstype, h), Createdby);
        SET h = h + 1;
      END WHILE;
      SET s = s + 1;
    END WHILE;
    SET AddRuleStatus = 'Submited';
  END IF;
END //

CREATE PROCEDURE spDeleteSalaryHeadRule(IN Categoryid INT, IN Stateid INT, IN Createdby VARCHAR(100), OUT RuleStatus VARCHAR(500))
BEGIN
  UPDATE HRSalaryRules r SET r.Status = 'Deleted' WHERE r.Status = 'Approved' AND r.CategoryId = Categoryid AND r.StateId = Stateid;
  SET RuleStatus = IF(ROW_COUNT() > 0, 'Deleted', 'Not Found');
END //

-- The basic pay and state of a category's salary rule for a cost centre's state (or for all states).
CREATE PROCEDURE spCheckSalaryRuleForStaffCategory(IN Categoryid INT, IN CCCode VARCHAR(50))
BEGIN
  SELECT r.Basic, r.StateId FROM HRSalaryRules r
  WHERE r.Status = 'Approved' AND r.CategoryId = Categoryid
    AND r.StateId IN (0, IFNULL((SELECT c.State_Id FROM Cost_Center c WHERE c.CC_Code = CCCode), 0))
  ORDER BY r.StateId DESC LIMIT 1;
END //

-- The salary heads of a category's rule, each worked out on the basic pay ('%' of the basic, else an amount).
CREATE PROCEDURE spGetSalaryRulesbyCategoryId(IN CategoryIdIp INT, IN StateIdIp INT, IN basicIp DECIMAL(18,2))
BEGIN
  SELECT r.HeadName, r.HeadType, r.AmountType Type, CAST(r.Value AS CHAR) Amount,
    ROUND(IF(r.AmountType = '%', basicIp * r.Value / 100, r.Value), 2) StaffAmount, basicIp Basic
  FROM HRSalaryRules r
  WHERE r.Status = 'Approved' AND r.CategoryId = CategoryIdIp AND r.StateId = StateIdIp
  ORDER BY r.SalaryRuleId;
END //

-- States of cost centres that have no rule yet (of the category, or of the skill).
CREATE PROCEDURE spGetCostCenterStatesForSalary(IN CategoryId INT)
BEGIN
  SELECT DISTINCT s.StateId State_ID, s.StateName State_Name FROM CountryStates s JOIN Cost_Center c ON c.State_Id = s.StateId AND c.Status = 'Approved'
  WHERE NOT EXISTS (SELECT 1 FROM HRSalaryRules r WHERE r.Status = 'Approved' AND r.CategoryId = CategoryId AND r.StateId = s.StateId)
  ORDER BY s.StateName;
END //

CREATE PROCEDURE spGetCostCenterStatesForTax(IN CategoryId INT)
BEGIN
  SELECT DISTINCT s.StateId State_ID, s.StateName State_Name FROM CountryStates s JOIN Cost_Center c ON c.State_Id = s.StateId AND c.Status = 'Approved'
  WHERE NOT EXISTS (SELECT 1 FROM HRProfessionalTaxRule r WHERE r.Status = 'Approved' AND r.CategoryId = CategoryId AND r.StateId = s.StateId)
  ORDER BY s.StateName;
END //

CREATE PROCEDURE spGetCostCenterStatesForMinWage(IN Skilltype VARCHAR(50))
BEGIN
  SELECT DISTINCT s.StateId State_ID, s.StateName State_Name FROM CountryStates s JOIN Cost_Center c ON c.State_Id = s.StateId AND c.Status = 'Approved'
  WHERE NOT EXISTS (SELECT 1 FROM HRMinWageRules r WHERE r.Status = 'Approved' AND r.SkillType = Skilltype AND r.StateId = s.StateId)
  ORDER BY s.StateName;
END //

-- Minimum wages of a skill in the states of the list.
CREATE PROCEDURE spInsertHRMinWageRules(IN States VARCHAR(1000), IN Effectivedate VARCHAR(50), IN SkillType VARCHAR(50),
  IN MinWageAmount DECIMAL(18,2), IN Dca VARCHAR(50), IN Subdca VARCHAR(50), IN Createdby VARCHAR(100), OUT RuleStatus VARCHAR(500))
BEGIN
  DECLARE s INT DEFAULT 1;
  IF ListCount(States) = 0 THEN
    SET RuleStatus = 'No States';
  ELSEIF EXISTS (SELECT 1 FROM HRMinWageRules r WHERE r.Status = 'Approved' AND r.SkillType = SkillType
                 AND FIND_IN_SET(r.StateId, REPLACE(States, ' ', ''))) THEN
    SET RuleStatus = 'Exist';
  ELSE
    WHILE s <= ListCount(States) DO
      INSERT INTO HRMinWageRules (StateId, EffectiveDate, SkillType, Amount, DCA, SubDCA, CreatedBy)
      VALUES (ListItem(States, s), HRDate(Effectivedate), SkillType, IFNULL(MinWageAmount, 0), Dca, Subdca, Createdby);
      SET s = s + 1;
    END WHILE;
    SET RuleStatus = 'Submited';
  END IF;
END //

CREATE PROCEDURE spDeleteMinWageRule(IN Stateid INT, IN Labourwageid INT, IN Skill VARCHAR(50), IN Createdby VARCHAR(100), OUT RuleStatus VARCHAR(500))
BEGIN
  UPDATE HRMinWageRules r SET r.Status = 'Deleted'
  WHERE r.Status = 'Approved' AND (r.LabourWageId = Labourwageid OR (IFNULL(Labourwageid, 0) = 0 AND r.StateId = Stateid AND r.SkillType = Skill));
  SET RuleStatus = IF(ROW_COUNT() > 0, 'Deleted', 'Not Found');
END //

-- Professional tax of a category in the states of the list.
CREATE PROCEDURE spInsertHRProfessionalTax(IN Effectivedate VARCHAR(50), IN Categoryid INT, IN Salarylimit DECIMAL(18,2),
  IN Percentageinsalary DECIMAL(18,2), IN Createdby VARCHAR(100), IN States VARCHAR(1000), IN Dca VARCHAR(50), IN SubDca VARCHAR(50),
  OUT RuleStatus VARCHAR(500))
BEGIN
  DECLARE s INT DEFAULT 1;
  IF ListCount(States) = 0 THEN
    SET RuleStatus = 'No States';
  ELSEIF EXISTS (SELECT 1 FROM HRProfessionalTaxRule r WHERE r.Status = 'Approved' AND r.CategoryId = IFNULL(Categoryid, 0)
                 AND FIND_IN_SET(r.StateId, REPLACE(States, ' ', ''))) THEN
    SET RuleStatus = 'Exist';
  ELSE
    WHILE s <= ListCount(States) DO
      INSERT INTO HRProfessionalTaxRule (CategoryId, StateId, SalaryLimit, PercentageInSalary, EffectiveDate, DCA, SubDCA, CreatedBy)
      VALUES (IFNULL(Categoryid, 0), ListItem(States, s), IFNULL(Salarylimit, 0), IFNULL(Percentageinsalary, 0), HRDate(Effectivedate), Dca, SubDca, Createdby);
      SET s = s + 1;
    END WHILE;
    SET RuleStatus = 'Submited';
  END IF;
END //

CREATE PROCEDURE spDeleteProfessionalTax(IN StateId INT, IN Createdby VARCHAR(100), IN CategoryID INT, OUT RuleStatus VARCHAR(500))
BEGIN
  UPDATE HRProfessionalTaxRule r SET r.Status = 'Deleted' WHERE r.Status = 'Approved' AND r.StateId = StateId AND r.CategoryId = CategoryID;
  SET RuleStatus = IF(ROW_COUNT() > 0, 'Deleted', 'Not Found');
END //

-- Gratuity: the new rule replaces the one in force.
CREATE PROCEDURE spInsertHRGratuityRule(IN Effectivedate VARCHAR(50), IN Nofyearstenure INT, IN Nofdaysinmonth INT,
  IN Dca VARCHAR(50), IN SubDca VARCHAR(50), IN Createdby VARCHAR(100), OUT RuleStatus VARCHAR(500))
BEGIN
  UPDATE HRGratuityRule r SET r.Status = 'Inactive' WHERE r.Status = 'Approved';
  INSERT INTO HRGratuityRule (EffectiveDate, NoOfYearsOfTenure, NoOfDaysInMonth, DCA, SubDCA, CreatedBy)
  VALUES (HRDate(Effectivedate), IFNULL(Nofyearstenure, 0), IFNULL(Nofdaysinmonth, 0), Dca, SubDca, Createdby);
  SET RuleStatus = 'Submited';
END //

-- Notice periods: one rule per category.
CREATE PROCEDURE spInsertHRNoticePeridRule(IN Categoryid INT, IN InProbNoticPeriod INT, IN AfterProbNoticPeriod VARCHAR(20),
  IN Effectivedate VARCHAR(50), IN Probationage INT, IN Createdby VARCHAR(100), OUT NPStatus VARCHAR(500))
BEGIN
  IF EXISTS (SELECT 1 FROM HRNoticePeriodRules r WHERE r.Status = 'Approved' AND r.CategoryId = Categoryid) THEN
    SET NPStatus = 'Exist';
  ELSE
    INSERT INTO HRNoticePeriodRules (CategoryId, InProbationNoticePeriod, AfterIProbationNoticePeriod, EffectiveDate, ProbationAge, CreatedBy)
    VALUES (Categoryid, IFNULL(InProbNoticPeriod, 0), IFNULL(NULLIF(AfterProbNoticPeriod, ''), 0), HRDate(Effectivedate), IFNULL(Probationage, 0), Createdby);
    SET NPStatus = 'Submited';
  END IF;
END //

CREATE PROCEDURE spDeleteNoticePeriod(IN Id INT, IN Createdby VARCHAR(100), IN CategoryID VARCHAR(20), OUT NPStatus VARCHAR(500))
BEGIN
  UPDATE HRNoticePeriodRules r SET r.Status = 'Deleted'
  WHERE r.Status = 'Approved' AND (r.NoticePeriodId = Id OR (IFNULL(Id, 0) = 0 AND r.CategoryId = CategoryID));
  SET NPStatus = IF(ROW_COUNT() > 0, 'Deleted', 'Not Found');
END //

-- PF and ESI: the new rule replaces the one in force; the history lists them all.
CREATE PROCEDURE spInsertHRPFESIRule(IN PfEmployeePercent DECIMAL(18,2), IN PfEmployerPercent DECIMAL(18,2), IN PfAdmincharge DECIMAL(18,2),
  IN PFEffectiveDate VARCHAR(50), IN ESISalaryLimit DECIMAL(18,2), IN ESIPercentage DECIMAL(18,2), IN ESIEffectiveDate VARCHAR(50),
  IN PFDca VARCHAR(50), IN PFSubDca VARCHAR(50), IN ESIDca VARCHAR(50), IN ESISubDca VARCHAR(50), IN PFEmployeeDca VARCHAR(50),
  IN PFEmployeeSubDca VARCHAR(50), IN ESIEmployerPercent DECIMAL(18,2), IN Createdby VARCHAR(100), OUT RuleStatus VARCHAR(500))
BEGIN
  UPDATE HRPfAndEsiRule r SET r.Status = 'Inactive' WHERE r.Status = 'Approved';
  INSERT INTO HRPfAndEsiRule (PFEmployeeContribution, PFEmployerContribution, PFAdminCharge, PFEffectiveDate, ESIApplicableSalary,
    ESIPercentage, ESIEffectiveDate, ESIEmployerContribution, PFDCA, PFSubDCA, ESIDCA, ESISubDCA, PFEmployeeContDCA, PFEmployeeContSubDCA, CreatedBy)
  VALUES (IFNULL(PfEmployeePercent, 0), IFNULL(PfEmployerPercent, 0), IFNULL(PfAdmincharge, 0), HRDate(PFEffectiveDate), IFNULL(ESISalaryLimit, 0),
    IFNULL(ESIPercentage, 0), HRDate(ESIEffectiveDate), IFNULL(ESIEmployerPercent, 0), PFDca, PFSubDca, ESIDca, ESISubDca, PFEmployeeDca, PFEmployeeSubDca, Createdby);
  SET RuleStatus = 'Submited';
END //

CREATE PROCEDURE GetPFESIHistory()
BEGIN
  SELECT r.RuleId, r.PFEmployeeContribution EmployeeContribution, r.PFEmployerContribution EmployerContribution, r.PFAdminCharge,
    PurFmt(r.PFEffectiveDate) PFEffectDate, r.ESIApplicableSalary ESISalaryLimit, CAST(r.ESIPercentage AS SIGNED) ESIPercentage,
    PurFmt(r.ESIEffectiveDate) ESIEffectDate, r.ESIEmployerContribution ESIEmployerPercentage, r.PFDCA, r.PFSubDCA, r.ESIDCA,
    r.ESISubDCA, r.PFEmployeeContDCA PFEmployeeDCA, r.PFEmployeeContSubDCA PFEmployeeSubDCA, r.CreatedBy
  FROM HRPfAndEsiRule r ORDER BY r.RuleId DESC;
END //

-- 'Exist' when ESI applies to the employee (gross salary within the ESI salary limit), else 'NotExist'.
CREATE PROCEDURE spCheckESIExistforEmprefno(IN EmpRefno VARCHAR(50))
BEGIN
  SELECT IF(IFNULL((SELECT SUM(h.Amount) FROM EmployeeSalaryHeadDetails h WHERE h.EmployeeId = EmpRefno AND h.Type <> 'Deduction'), 0)
            <= IFNULL((SELECT MAX(r.ESIApplicableSalary) FROM HRPfAndEsiRule r WHERE r.Status = 'Approved'), -1), 'Exist', 'NotExist');
END //

-- Advances: one rule per category.
CREATE PROCEDURE spInsertHRLTAndSalaryAdvance(IN Categoryid INT, IN Serviceyears INT, IN Effectivedate VARCHAR(50),
  IN LTAAmountLimitExceed VARCHAR(50), IN LTAApplicableForNP VARCHAR(20), IN SAAmountLimitExceed VARCHAR(50), IN SAApplicableForNP VARCHAR(20),
  IN LtaDca VARCHAR(50), IN LtaSubDca VARCHAR(50), IN SaDca VARCHAR(50), IN SaSubDca VARCHAR(50), IN Createdby VARCHAR(100),
  OUT AdvanceStatus VARCHAR(500))
BEGIN
  IF EXISTS (SELECT 1 FROM HRLongTermAndSalaryAdvanceRules r WHERE r.Status = 'Approved' AND r.CategoryId = Categoryid) THEN
    SET AdvanceStatus = 'Exist';
  ELSE
    INSERT INTO HRLongTermAndSalaryAdvanceRules (CategoryId, EmpServiceYears, LTA_AmountLimitExceed, LTA_ApplicableForNP, SA_AmountLimitExceed,
      SA_ApplicableForNP, EffectiveDate, LTADCA, LTASubDCA, SADCA, SASubDCA, CreatedBy)
    VALUES (Categoryid, IFNULL(Serviceyears, 0), LTAAmountLimitExceed, LTAApplicableForNP, SAAmountLimitExceed, SAApplicableForNP,
      HRDate(Effectivedate), LtaDca, LtaSubDca, SaDca, SaSubDca, Createdby);
    SET AdvanceStatus = 'Submited';
  END IF;
END //

CREATE PROCEDURE spDeleteHRLTAndSalaryAdvance(IN Id INT, IN Createdby VARCHAR(100), IN CategoryID VARCHAR(20), OUT AdvanceStatus VARCHAR(500))
BEGIN
  UPDATE HRLongTermAndSalaryAdvanceRules r SET r.Status = 'Deleted'
  WHERE r.Status = 'Approved' AND (r.AdvanceId = Id OR (IFNULL(Id, 0) = 0 AND r.CategoryId = CategoryID));
  SET AdvanceStatus = IF(ROW_COUNT() > 0, 'Deleted', 'Not Found');
END //

-- Other settings by key: the new value replaces the one in force.
CREATE PROCEDURE spInsertOtherRules(IN PayroleDate VARCHAR(50), IN Paymentday VARCHAR(20), IN Effectivedate VARCHAR(50),
  IN [Key] VARCHAR(100), IN Createdby VARCHAR(100), OUT AddStatus VARCHAR(500))
BEGIN
  UPDATE HROtherConfigurations c SET c.Status = 'Inactive' WHERE c.Status = 'Approved' AND c.ConfigKey = [Key];
  INSERT INTO HROtherConfigurations (ConfigKey, ConfigValue, EffectiveDate, PaymentDay, CreatedBy)
  VALUES ([Key], PayroleDate, HRDate(Effectivedate), Paymentday, Createdby);
  SET AddStatus = 'Submited';
END //

CREATE PROCEDURE spDeleteOtherRules(IN [Key] VARCHAR(100), IN Createdby VARCHAR(100), OUT RuleStatus VARCHAR(500))
BEGIN
  UPDATE HROtherConfigurations c SET c.Status = 'Deleted' WHERE c.Status = 'Approved' AND c.ConfigKey = [Key];
  SET RuleStatus = IF(ROW_COUNT() > 0, 'Deleted', 'Not Found');
END //

-- This month's payroll date from the day in force (the latest setting with a day), and whether
-- that payroll is made already.
CREATE PROCEDURE spGETPayRoleDate()
BEGIN
  DECLARE v_Day INT DEFAULT (SELECT CAST(c.ConfigValue AS UNSIGNED) FROM HROtherConfigurations c
    WHERE c.Status = 'Approved' AND c.ConfigValue REGEXP '^[0-9]+$' ORDER BY c.ConfigId DESC LIMIT 1);
  DECLARE v_Date DATE DEFAULT IF(v_Day IS NULL, NULL,
    DATE_FORMAT(CURDATE(), '%Y-%m-01') + INTERVAL (LEAST(v_Day, DAY(LAST_DAY(CURDATE()))) - 1) DAY);
  DECLARE v_Made VARCHAR(10) DEFAULT IF(EXISTS (SELECT 1 FROM EmployeeMonthlySalary m WHERE m.PayRollFortheDate = v_Date), 'Exist', 'NotExist');
  SELECT IF(v_Day IS NULL, 'NotExist', 'Exist') RuleDateStatus, v_Made RuleMonthStatus, v_Made PayRoleExistStatus,
    PurFmt(v_Date) PayRoleDate,
    IF(EXISTS (SELECT 1 FROM HRPfAndEsiRule r WHERE r.Status = 'Approved'), 'Exist', 'NotExist') PFStatus,
    IF(EXISTS (SELECT 1 FROM HRPfAndEsiRule r WHERE r.Status = 'Approved' AND r.ESIPercentage > 0), 'Exist', 'NotExist') ESIStatus;
END //

-- Account heads that HR rules may post to.
CREATE PROCEDURE spGetDCAForHRRules()
BEGIN
  SELECT d.DCAID, CONCAT(d.DCACode, ',', IFNULL(d.DCAName, '')) DCACode, d.DCACode DCAIDSTR FROM DCA d
  WHERE IFNULL(d.Status, 'Approved') = 'Approved' AND IFNULL(d.DcaStatus, 'Open') = 'Open' ORDER BY d.DCACode;
END //
DELIMITER ;

DELIMITER //
-- ---------------------------------------------------------------- advances (LTA / SA)
-- An employee's request (Createdby: the employee's number or user name); one open at a time.
CREATE PROCEDURE spInsertEmpLTARequest(IN LTAAmount DECIMAL(18,2), IN AdvanceType VARCHAR(10), IN NoofInstallments INT,
  IN Remarks VARCHAR(500), IN Createdby VARCHAR(100), OUT AddStatus VARCHAR(500))
BEGIN
  DECLARE v_Emp VARCHAR(50) DEFAULT HREmployee(Createdby);
  DECLARE v_Type VARCHAR(10) DEFAULT IFNULL(NULLIF(AdvanceType, ''), 'LTA');
  IF v_Emp IS NULL THEN
    SET AddStatus = 'Employee Not Found';
  ELSEIF IFNULL(LTAAmount, 0) <= 0 OR IFNULL(NoofInstallments, 0) <= 0 THEN
    SET AddStatus = 'Invalid Amount';
  ELSEIF EXISTS (SELECT 1 FROM LongTermAdvance l WHERE l.Employeeid = v_Emp AND l.AdvanceType = v_Type AND l.Status <> 'Rejected'
                 AND IFNULL(l.ReportToMgrStatus, '') <> 'Rejected' AND IFNULL(l.LoanStatus, 'Open') = 'Open') THEN
    SET AddStatus = 'Exist';
  ELSE
    INSERT INTO LongTermAdvance (TransactionRefNo, Employeeid, AdvanceType, LTAAmount, NoOfInstallments, EmpRemarks, RequestedDate, CreatedBy)
    VALUES (UUID(), v_Emp, v_Type, LTAAmount, NoofInstallments, Remarks, CURDATE(), Createdby);
    UPDATE LongTermAdvance l SET l.TransactionRefNo = CONCAT(v_Type, LPAD(l.LTAId, 6, '0')) WHERE l.LTAId = LAST_INSERT_ID();
    SET AddStatus = 'Submited';
  END IF;
END //

-- The reporting manager's action on a request waiting for it: approved ones go into the approval
-- of LongTermAdvance (ReportToMgrStatus '0').
CREATE PROCEDURE spInsertEmpLTAManagerRequest(IN EmpID VARCHAR(50), IN LTAAmount DECIMAL(18,2), IN MgrRequestDate VARCHAR(50),
  IN NoofInstallments INT, IN Remarks VARCHAR(500), IN Createdby VARCHAR(100), IN TransactionRefNo VARCHAR(50), IN MgrAction VARCHAR(50),
  IN AdvanceType VARCHAR(10), OUT AddStatus VARCHAR(500))
BEGIN
  UPDATE LongTermAdvance l SET l.Status = IF(MgrAction LIKE 'Reject%', 'Rejected', 'Approved'),
    l.ReportToMgrStatus = IF(MgrAction LIKE 'Reject%', NULL, '0'),
    l.LTAAmount = IF(IFNULL(LTAAmount, 0) > 0, LTAAmount, l.LTAAmount),
    l.NoOfInstallments = IF(IFNULL(NoofInstallments, 0) > 0, NoofInstallments, l.NoOfInstallments),
    l.PaymentRequestDate = HRDate(MgrRequestDate), l.ReportingMgrRemarks = Remarks
  WHERE l.TransactionRefNo = TransactionRefNo AND l.Status = '1';
  SET AddStatus = IF(ROW_COUNT() > 0, 'Submited', 'Not Pending');
END //

-- The role's action on a request at its level; when approved the advance is paid and open.
CREATE PROCEDURE spApproveLTARequest(IN EmpID VARCHAR(50), IN LTAAmount DECIMAL(18,2), IN MgrRequestDate VARCHAR(50),
  IN NoofInstallments INT, IN Remarks VARCHAR(500), IN Createdby VARCHAR(100), IN TransactionRefNo VARCHAR(50), IN Roleid INT,
  IN Action VARCHAR(50), IN Note VARCHAR(500), IN DisbursementDate VARCHAR(50), IN CCCode VARCHAR(50), IN Dcacode VARCHAR(50),
  IN SubDCACode VARCHAR(50), IN AdvanceType VARCHAR(10), OUT ApproveStatus VARCHAR(500))
BEGIN
  UPDATE LongTermAdvance l SET l.ReportToMgrStatus = WorkFlowNextStatus(l.WorkFlowLevelId, Roleid, Action), l.ApprovalNote = Note,
    l.DisbursementDate = IFNULL(HRDate(DisbursementDate), l.DisbursementDate), l.CCCode = IFNULL(CCCode, l.CCCode),
    l.DCA = IFNULL(Dcacode, l.DCA), l.SubDCA = IFNULL(SubDCACode, l.SubDCA)
  WHERE l.TransactionRefNo = TransactionRefNo AND l.ReportToMgrStatus = CAST(WorkFlowRoleLevel(l.WorkFlowLevelId, Roleid) - 1 AS CHAR);
  IF ROW_COUNT() > 0 THEN
    UPDATE LongTermAdvance l SET l.LoanStatus = 'Open', l.LTABalance = l.LTAAmount,
      l.DisbursementDate = IFNULL(l.DisbursementDate, CURDATE())
    WHERE l.TransactionRefNo = TransactionRefNo AND l.ReportToMgrStatus = 'Approved';
    SET ApproveStatus = 'Submited';
  ELSE
    SET ApproveStatus = 'Not Authorized';
  END IF;
END //

-- Closing a paid advance before its installments end.
CREATE PROCEDURE spLTAPreClose(IN Closingdate VARCHAR(50), IN Remarks VARCHAR(500), IN Createdby VARCHAR(100), IN TransactionNo VARCHAR(50),
  OUT CloseStatus VARCHAR(500))
BEGIN
  UPDATE LongTermAdvance l SET l.LoanStatus = 'PreClosed', l.ClosingDate = IFNULL(HRDate(Closingdate), CURDATE()), l.ClosingRemarks = Remarks,
    l.LTABalance = 0
  WHERE l.TransactionRefNo = TransactionNo AND l.ReportToMgrStatus = 'Approved' AND l.LoanStatus = 'Open';
  SET CloseStatus = IF(ROW_COUNT() > 0, 'Submited', 'Not Open');
END //

-- Advances as LongTermAdvance reads them.
CREATE PROCEDURE spGetLATDetailsbyTransNo(IN TransNo VARCHAR(50))
BEGIN
  SELECT l.LTAId, l.TransactionRefNo, l.Employeeid EmployeeID, CONCAT_WS(' ', e.FirstName, e.LastName) EmployeName, l.AdvanceType,
    l.LTAAmount, IFNULL(l.LTABalance, l.LTAAmount) LTABalance, PurFmt(l.RequestedDate) RequestedDate, l.NoOfInstallments,
    l.NoOfInstallments NoOfBalanceInstallments, l.EmpRemarks, l.ReportingMgrRemarks, PurFmt(l.PaymentRequestDate) PaymentRequestDate,
    PurFmt(l.DisbursementDate) DisbursementDate, l.Status RequestStatus, l.ReportToMgrStatus, l.WorkFlowLevelId MOID, l.ApprovalNote,
    l.CCCode, c.CC_Name CCName, l.DCA LTADCA, l.SubDCA LTASubDCA, l.LoanStatus, PurFmt(l.ClosingDate) ClosingDate, l.ClosingRemarks,
    l.CreatedBy Createdby
  FROM LongTermAdvance l LEFT JOIN EmpolyeeInfo e ON e.EmpRefNo = l.Employeeid LEFT JOIN Cost_Center c ON c.CC_Code = l.CCCode
  WHERE l.TransactionRefNo = TransNo;
END //

CREATE PROCEDURE spGetLTAForReport()
BEGIN
  SELECT l.LTAId, l.TransactionRefNo, l.Employeeid EmployeeID, CONCAT_WS(' ', e.FirstName, e.LastName) EmployeName, l.AdvanceType,
    l.LTAAmount, IFNULL(l.LTABalance, l.LTAAmount) LTABalance, PurFmt(l.RequestedDate) RequestedDate, l.NoOfInstallments,
    l.Status RequestStatus, l.ReportToMgrStatus, l.LoanStatus, PurFmt(l.DisbursementDate) DisbursementDate, l.CCCode
  FROM LongTermAdvance l LEFT JOIN EmpolyeeInfo e ON e.EmpRefNo = l.Employeeid
  ORDER BY l.LTAId DESC;
END //

-- One request (by number; of the employee when given).
CREATE PROCEDURE spGetLTARequestData(IN EmpId VARCHAR(50), IN TransactionRefNo VARCHAR(50))
BEGIN
  SELECT l.LTAId, l.TransactionRefNo, l.Employeeid EmployeeID, CONCAT_WS(' ', e.FirstName, e.LastName) EmployeName, l.AdvanceType,
    l.LTAAmount, IFNULL(l.LTABalance, l.LTAAmount) LTABalance, PurFmt(l.RequestedDate) RequestedDate, l.NoOfInstallments,
    l.EmpRemarks, l.ReportingMgrRemarks, PurFmt(l.PaymentRequestDate) PaymentRequestDate, l.Status RequestStatus,
    l.ReportToMgrStatus, l.WorkFlowLevelId MOID, l.CCCode, l.LoanStatus
  FROM LongTermAdvance l LEFT JOIN EmpolyeeInfo e ON e.EmpRefNo = l.Employeeid
  WHERE l.TransactionRefNo = TransactionRefNo AND (IFNULL(EmpId, '') = '' OR l.Employeeid = HREmployee(EmpId));
END //

-- Requests of the employees that report to a manager (by number or user name), waiting for it.
CREATE PROCEDURE spGetLTARequestDataForManager(IN EmpID VARCHAR(100))
BEGIN
  SELECT l.LTAId, l.TransactionRefNo, l.Employeeid EmployeeID, CONCAT_WS(' ', e.FirstName, e.LastName) EmployeName, l.AdvanceType,
    l.LTAAmount, PurFmt(l.RequestedDate) RequestedDate, l.NoOfInstallments, l.EmpRemarks, l.Status RequestStatus
  FROM LongTermAdvance l JOIN EmpolyeeInfo e ON e.EmpRefNo = l.Employeeid
  WHERE l.Status = '1' AND (e.ReportTo = EmpID OR e.ReportTo = HREmployee(EmpID))
  ORDER BY l.LTAId;
END //

-- Requests waiting for the role's level.
CREATE PROCEDURE spGetLTARequestDataForVerification(IN Roleid INT, IN CurrentUsername VARCHAR(100))
BEGIN
  SELECT l.LTAId, l.TransactionRefNo, l.Employeeid EmployeeID, CONCAT_WS(' ', e.FirstName, e.LastName) EmployeName, l.AdvanceType,
    l.LTAAmount, PurFmt(l.RequestedDate) RequestedDate, PurFmt(l.PaymentRequestDate) PaymentRequestDate, l.NoOfInstallments,
    l.EmpRemarks, l.ReportingMgrRemarks, l.ReportToMgrStatus, l.WorkFlowLevelId MOID, e.JoiningCostCenter CCCode
  FROM LongTermAdvance l LEFT JOIN EmpolyeeInfo e ON e.EmpRefNo = l.Employeeid
  WHERE l.ReportToMgrStatus = CAST(WorkFlowRoleLevel(l.WorkFlowLevelId, Roleid) - 1 AS CHAR)
  ORDER BY l.LTAId;
END //

-- Whether an advance suits the advance rule of the employee's category (no row: no rule).
CREATE PROCEDURE HRAdvanceRuleCheck(IN p_Emp VARCHAR(50), IN p_Amount DECIMAL(18,2), IN p_SA BOOLEAN)
BEGIN
  SELECT IF(TIMESTAMPDIFF(YEAR, e.JoiningDate, CURDATE()) >= r.EmpServiceYears, 'Eligible', 'NotEligible') ExperienceRule,
    IF(IF(p_SA, r.SA_AmountLimitExceed, r.LTA_AmountLimitExceed) = 'Yes'
       OR p_Amount <= IFNULL((SELECT SUM(h.Amount) FROM EmployeeSalaryHeadDetails h WHERE h.EmployeeId = e.EmpRefNo AND h.Type <> 'Deduction'), 0),
       'Eligible', 'NotEligible') AmountLimitRule,
    IF(p_SA, r.SA_ApplicableForNP, r.LTA_ApplicableForNP) NoticePeriodRule
  FROM EmpolyeeInfo e JOIN HRLongTermAndSalaryAdvanceRules r ON r.CategoryId = e.CategoryId AND r.Status = 'Approved'
  WHERE e.EmpRefNo = HREmployee(p_Emp);
END //

CREATE PROCEDURE spCheckLTARuleForEmpId(IN EmpId VARCHAR(50), IN LTAAmount DECIMAL(18,2))
BEGIN
  CALL HRAdvanceRuleCheck(EmpId, LTAAmount, 0);
END //

CREATE PROCEDURE spCheckSARuleForEmpId(IN EmpId VARCHAR(50), IN LTAAmount DECIMAL(18,2))
BEGIN
  CALL HRAdvanceRuleCheck(EmpId, LTAAmount, 1);
END //

-- The cost centre and account heads an employee's advance is paid from.
CREATE PROCEDURE spGETLTARule(IN EmpRefno VARCHAR(50), IN TransactionNo VARCHAR(50), IN Status VARCHAR(20), IN AdvanceType VARCHAR(10))
BEGIN
  SELECT e.JoiningCostCenter CCCode, c.CC_Name CCName,
    IF(AdvanceType = 'SA', r.SADCA, r.LTADCA) LTADCA, IF(AdvanceType = 'SA', r.SASubDCA, r.LTASubDCA) LTASubDCA,
    (SELECT CONCAT(d.DCACode, ',', d.DCAName) FROM DCA d WHERE d.DCACode = IF(AdvanceType = 'SA', r.SADCA, r.LTADCA) LIMIT 1) LTADCAName,
    (SELECT CONCAT(s.SubDCACode, ',', s.SubDCAName) FROM SubDCA s WHERE s.SubDCACode = IF(AdvanceType = 'SA', r.SASubDCA, r.LTASubDCA) LIMIT 1) LTASubDCAName
  FROM EmpolyeeInfo e JOIN HRLongTermAndSalaryAdvanceRules r ON r.CategoryId = e.CategoryId AND r.Status = 'Approved'
  LEFT JOIN Cost_Center c ON c.CC_Code = e.JoiningCostCenter
  WHERE e.EmpRefNo = HREmployee(EmpRefno);
END //

-- The cost centre of an employee's advances.
CREATE PROCEDURE spGetCCforLTA(IN EmpRefNo VARCHAR(50))
BEGIN
  SELECT e.JoiningCostCenter CC_Code, CONCAT(e.JoiningCostCenter, ',', IFNULL(c.CC_Name, '')) CC_Name
  FROM EmpolyeeInfo e LEFT JOIN Cost_Center c ON c.CC_Code = e.JoiningCostCenter
  WHERE e.EmpRefNo = HREmployee(EmpRefNo) AND e.JoiningCostCenter IS NOT NULL;
END //

-- ---------------------------------------------------------------- payroll
-- The three result sets of a payroll (grid, employees, salary heads), from the staged rows of a
-- generation (p_Saved 0) or from the saved rows waiting for a role (p_Saved 1).
CREATE PROCEDURE HRPayRollResults(IN p_Tran BIGINT, IN p_Saved BOOLEAN, IN p_Type VARCHAR(50), IN p_Role INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS HRPayRollRows;
  CREATE TEMPORARY TABLE HRPayRollRows ENGINE = MEMORY AS
    SELECT s.TransactionRefno, s.EmployeeId, s.Gross, s.TotalDeduction, s.NetAmount, s.NoofPresentDays, s.NoofPLDays, s.TotalSalaryDays,
      s.NoofSundays, s.PayableDays, t.PayRollDate PayRollFortheDate
    FROM PayRollStaging s JOIN PayRollTransactions t ON t.TransactionRefno = s.TransactionRefno
    WHERE NOT p_Saved AND s.TransactionRefno = p_Tran
    UNION ALL
    SELECT m.TransactionRefno, m.EmployeeId, m.Gross, m.TotalDeduction, m.NetAmount, m.NoofPresentDays, m.NoofPLDays, m.TotalSalaryDays,
      m.NoofSundays, m.PayableDays, m.PayRollFortheDate
    FROM EmployeeMonthlySalary m JOIN EmpolyeeInfo x ON x.EmpRefNo = m.EmployeeId
    WHERE p_Saved AND m.Status = CAST(WorkFlowRoleLevel(m.WorkFlowLevelId, p_Role) - 1 AS CHAR)
      AND HRPayRollType(p_Type, m.EmployeeId, m.JoiningCostCenter, m.CategoryId);
  SELECT ROW_NUMBER() OVER (ORDER BY p.EmployeeId) Rowno, p.EmployeeId EmpRefno, CONCAT_WS(' ', e.FirstName, e.LastName) EmpName,
    e.JoiningCostCenter CCCode, c.CategoryName Category, p.Gross, p.TotalDeduction, p.NetAmount, p.PayableDays,
    CAST(p.TransactionRefno AS CHAR) TransactionRefNo, PurFmt(p.PayRollFortheDate) PayRollFortheDate
  FROM HRPayRollRows p JOIN EmpolyeeInfo e ON e.EmpRefNo = p.EmployeeId LEFT JOIN EmployeeCategory c ON c.CategoryId = e.CategoryId
  ORDER BY p.EmployeeId;
  SELECT ROW_NUMBER() OVER (ORDER BY p.EmployeeId) Rowno, p.EmployeeId, p.EmployeeId EmpRefno, e.JoiningCostCenter, cc.CC_Name CCName,
    c.CategoryName Category, CAST(e.CategoryId AS CHAR) CategoryId,
    IF(EXISTS (SELECT 1 FROM HRSalaryRules r WHERE r.CategoryId = e.CategoryId AND r.Status = 'Approved'), 'RuleExist', 'RuleNotExist') RuleStatus, CAST(p.Gross AS CHAR) Gross,
    CAST(p.TotalDeduction AS CHAR) TotalDeduction, CAST(p.NetAmount AS CHAR) NetAmount, CAST(p.Gross AS CHAR) originalGross,
    CAST(p.TotalDeduction AS CHAR) originalTotalDeduction, CAST(p.NetAmount AS CHAR) originalNetAmount,
    IF(p.NetAmount > 0, 'Positive', 'Negative') AmountStatus, CAST(p.TransactionRefno AS CHAR) TransactionRefNo,
    CAST(p.NoofPresentDays AS CHAR) NoofPresentDays, CAST(p.NoofPLDays AS CHAR) NoofPLDays, CAST(p.TotalSalaryDays AS CHAR) TotalSalaryDays,
    CAST(p.NoofSundays AS CHAR) NoofSundays, PurFmt(p.PayRollFortheDate) PayRollFortheDate, e.FirstName,
    CONCAT_WS(' ', e.FirstName, e.LastName) EmpName,
    (SELECT MAX(r.DCA) FROM HRSalaryRules r WHERE r.CategoryId = e.CategoryId AND r.Status = 'Approved') DCA,
    (SELECT MAX(r.SubDCA) FROM HRSalaryRules r WHERE r.CategoryId = e.CategoryId AND r.Status = 'Approved') SubDCA
  FROM HRPayRollRows p JOIN EmpolyeeInfo e ON e.EmpRefNo = p.EmployeeId LEFT JOIN EmployeeCategory c ON c.CategoryId = e.CategoryId
  LEFT JOIN Cost_Center cc ON cc.CC_Code = e.JoiningCostCenter
  ORDER BY p.EmployeeId;
  SELECT d.EmployeeId, d.SalaryHead, d.HeadType, d.HeadAmount, CAST(d.TransactionRefno AS CHAR) TransactionRefno, d.IsEditable
  FROM PayRollStagingDetails d WHERE NOT p_Saved AND d.TransactionRefno = p_Tran
  UNION ALL
  SELECT d.EmployeeId, d.SalaryHead, d.HeadType, d.HeadAmount, CAST(d.TransactionRefno AS CHAR), d.IsEditable
  FROM EmployeeMonthlySalaryDetails d JOIN HRPayRollRows p ON p.TransactionRefno = d.TransactionRefno AND p.EmployeeId = d.EmployeeId
  WHERE p_Saved
  ORDER BY 1, 3, 2;
  DROP TEMPORARY TABLE IF EXISTS HRPayRollRows;
END //

-- Works out a payroll for the month of PayRoleDate (for all approved employees, or those of an
-- employee number, cost centre or category): each employee's salary heads, earnings for the days
-- payable (present days, approved leave days and Sundays; the whole month when no attendance was
-- marked). The result is staged under a new transaction number until SavePayRoll saves it.
CREATE PROCEDURE spGeneratePayRoll(IN Type VARCHAR(50), IN Createdby VARCHAR(100), IN PayRoleDate VARCHAR(50))
BEGIN
  DECLARE v_Date DATE DEFAULT IFNULL(HRDate(PayRoleDate), CURDATE());
  DECLARE v_First DATE DEFAULT DATE_FORMAT(v_Date, '%Y-%m-01');
  DECLARE v_Last DATE DEFAULT LAST_DAY(v_Date);
  DECLARE v_Tran BIGINT;
  DELETE d FROM PayRollStagingDetails d JOIN PayRollTransactions t ON t.TransactionRefno = d.TransactionRefno WHERE t.PayRollDate = v_Date AND NOT t.Saved;
  DELETE s FROM PayRollStaging s JOIN PayRollTransactions t ON t.TransactionRefno = s.TransactionRefno WHERE t.PayRollDate = v_Date AND NOT t.Saved;
  INSERT INTO PayRollTransactions (PayRollDate, GenerateType, CreatedBy) VALUES (v_Date, Type, Createdby);
  SET v_Tran = LAST_INSERT_ID();
  INSERT INTO PayRollStaging (TransactionRefno, EmployeeId, NoofPresentDays, NoofPLDays, TotalSalaryDays, NoofSundays, PayableDays)
  SELECT v_Tran, x.EmpRefNo, x.Present, x.PL, DAY(v_Last), x.Sundays,
    IF(x.Marked = 0, DAY(v_Last), LEAST(DAY(v_Last), x.Present + x.PL + x.Sundays))
  FROM (SELECT e.EmpRefNo, HRSundays(v_First, v_Last) Sundays,
          (SELECT COUNT(*) FROM EmployeeAttendanceDetails d JOIN EmployeeAttendance a ON a.TransactionNo = d.TransactionNo
           WHERE d.EmployeeId = e.EmpRefNo AND a.Status = 'Approved' AND a.AttendanceDate BETWEEN v_First AND v_Last AND d.Attendance = 'Present') Present,
          (SELECT COUNT(*) FROM EmployeeAttendanceDetails d JOIN EmployeeAttendance a ON a.TransactionNo = d.TransactionNo
           WHERE d.EmployeeId = e.EmpRefNo AND a.Status = 'Approved' AND a.AttendanceDate BETWEEN v_First AND v_Last) Marked,
          (SELECT IFNULL(SUM(l.NoofDays), 0) FROM LeaveDetails l WHERE l.Employeeid = e.EmpRefNo AND l.Status = 'Approved'
           AND l.FromDate BETWEEN v_First AND v_Last) PL
        FROM EmpolyeeInfo e
        WHERE e.ApprovalStatus = 'Approved' AND e.Status <> 'Left' AND IFNULL(e.JoiningDate, v_First) <= v_Last
          AND HRPayRollType(Type, e.EmpRefNo, e.JoiningCostCenter, e.CategoryId)
          AND EXISTS (SELECT 1 FROM EmployeeSalaryHeadDetails h WHERE h.EmployeeId = e.EmpRefNo)
          AND NOT EXISTS (SELECT 1 FROM EmployeeMonthlySalary m WHERE m.EmployeeId = e.EmpRefNo AND m.PayRollFortheDate BETWEEN v_First AND v_Last
                          AND m.Status <> 'Rejected')) x;
  INSERT INTO PayRollStagingDetails (TransactionRefno, EmployeeId, SalaryHead, HeadType, HeadAmount, IsEditable)
  SELECT v_Tran, h.EmployeeId, h.SalaryHead, h.Type,
    IF(h.Type = 'Deduction', h.Amount, ROUND(h.Amount * s.PayableDays / s.TotalSalaryDays, 2)), IF(h.Amount = 0, 'Yes', 'No')
  FROM EmployeeSalaryHeadDetails h JOIN PayRollStaging s ON s.EmployeeId = h.EmployeeId AND s.TransactionRefno = v_Tran;
  UPDATE PayRollStaging s SET
    s.Gross = (SELECT IFNULL(SUM(d.HeadAmount), 0) FROM PayRollStagingDetails d WHERE d.TransactionRefno = s.TransactionRefno AND d.EmployeeId = s.EmployeeId AND d.HeadType <> 'Deduction'),
    s.TotalDeduction = (SELECT IFNULL(SUM(d.HeadAmount), 0) FROM PayRollStagingDetails d WHERE d.TransactionRefno = s.TransactionRefno AND d.EmployeeId = s.EmployeeId AND d.HeadType = 'Deduction')
  WHERE s.TransactionRefno = v_Tran;
  UPDATE PayRollStaging s SET s.NetAmount = s.Gross - s.TotalDeduction WHERE s.TransactionRefno = v_Tran;
  CALL HRPayRollResults(v_Tran, 0, Type, NULL);
END //

-- Saves a generated payroll for approval (Status '0' of PayRollGeneration).
CREATE PROCEDURE spInsertPayRoll(IN TransactionRefNo BIGINT, IN Roleid VARCHAR(20), OUT AddStatus VARCHAR(2000))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM PayRollStaging s JOIN PayRollTransactions t ON t.TransactionRefno = s.TransactionRefno
                 WHERE s.TransactionRefno = TransactionRefNo AND NOT t.Saved) THEN
    SET AddStatus = 'Not Found';
  ELSE
    INSERT INTO EmployeeMonthlySalary (TransactionRefno, EmployeeId, PayRollFortheDate, JoiningCostCenter, CategoryId, Gross, TotalDeduction,
      NetAmount, NoofPresentDays, NoofPLDays, TotalSalaryDays, NoofSundays, PayableDays, CreatedBy)
    SELECT s.TransactionRefno, s.EmployeeId, t.PayRollDate, e.JoiningCostCenter, e.CategoryId, s.Gross, s.TotalDeduction, s.NetAmount,
      s.NoofPresentDays, s.NoofPLDays, s.TotalSalaryDays, s.NoofSundays, s.PayableDays, t.CreatedBy
    FROM PayRollStaging s JOIN PayRollTransactions t ON t.TransactionRefno = s.TransactionRefno JOIN EmpolyeeInfo e ON e.EmpRefNo = s.EmployeeId
    WHERE s.TransactionRefno = TransactionRefNo;
    INSERT INTO EmployeeMonthlySalaryDetails (TransactionRefno, EmployeeId, SalaryHead, HeadType, HeadAmount, IsEditable)
    SELECT d.TransactionRefno, d.EmployeeId, d.SalaryHead, d.HeadType, d.HeadAmount, d.IsEditable
    FROM PayRollStagingDetails d WHERE d.TransactionRefno = TransactionRefNo;
    UPDATE PayRollTransactions t SET t.Saved = 1 WHERE t.TransactionRefno = TransactionRefNo;
    DELETE FROM PayRollStagingDetails WHERE PayRollStagingDetails.TransactionRefno = TransactionRefNo;
    DELETE FROM PayRollStaging WHERE PayRollStaging.TransactionRefno = TransactionRefNo;
    SET AddStatus = 'Submitted';
  END IF;
END //

-- One employee's salary heads of a payroll, as edited: in the staged generation (SavePayRollForSingleEmp)
-- or in the saved payroll before it is approved (UpdatePayRollForSingleEmp).
CREATE PROCEDURE HRPayRollSingleEmp(IN p_Saved BOOLEAN, IN p_Emp VARCHAR(50), IN p_Tran BIGINT, IN SalaryHeads LONGTEXT,
  IN HeadTypes LONGTEXT, IN HeadAmounts LONGTEXT, IN Gross DECIMAL(18,2), IN Deduction DECIMAL(18,2), IN NetAmount DECIMAL(18,2),
  OUT AddStatus VARCHAR(500))
BEGIN
  DECLARE i INT DEFAULT 1;
  IF p_Saved THEN
    UPDATE EmployeeMonthlySalary m SET m.Gross = Gross, m.TotalDeduction = Deduction, m.NetAmount = NetAmount
    WHERE m.TransactionRefno = p_Tran AND m.EmployeeId = p_Emp AND m.Status NOT IN ('Approved', 'Rejected');
  ELSE
    UPDATE PayRollStaging s SET s.Gross = Gross, s.TotalDeduction = Deduction, s.NetAmount = NetAmount
    WHERE s.TransactionRefno = p_Tran AND s.EmployeeId = p_Emp;
  END IF;
  IF ROW_COUNT() = 0 AND NOT EXISTS (SELECT 1 FROM PayRollStaging s WHERE NOT p_Saved AND s.TransactionRefno = p_Tran AND s.EmployeeId = p_Emp)
     AND NOT EXISTS (SELECT 1 FROM EmployeeMonthlySalary m WHERE p_Saved AND m.TransactionRefno = p_Tran AND m.EmployeeId = p_Emp
                     AND m.Status NOT IN ('Approved', 'Rejected')) THEN
    SET AddStatus = 'Not Editable';
  ELSE
    IF p_Saved THEN
      DELETE FROM EmployeeMonthlySalaryDetails WHERE EmployeeMonthlySalaryDetails.TransactionRefno = p_Tran AND EmployeeMonthlySalaryDetails.EmployeeId = p_Emp;
    ELSE
      DELETE FROM PayRollStagingDetails WHERE PayRollStagingDetails.TransactionRefno = p_Tran AND PayRollStagingDetails.EmployeeId = p_Emp;
    END IF;
    WHILE i <= ListCount(SalaryHeads) DO
      IF p_Saved THEN
        INSERT INTO EmployeeMonthlySalaryDetails (TransactionRefno, EmployeeId, SalaryHead, HeadType, HeadAmount, IsEditable)
        VALUES (p_Tran, p_Emp, ListItem(SalaryHeads, i), ListItem(HeadTypes, i), IFNULL(NULLIF(ListItem(HeadAmounts, i), ''), 0), 'Yes');
      ELSE
        INSERT INTO PayRollStagingDetails (TransactionRefno, EmployeeId, SalaryHead, HeadType, HeadAmount, IsEditable)
        VALUES (p_Tran, p_Emp, ListItem(SalaryHeads, i), ListItem(HeadTypes, i), IFNULL(NULLIF(ListItem(HeadAmounts, i), ''), 0), 'Yes');
      END IF;
      SET i = i + 1;
    END WHILE;
    SET AddStatus = 'Submitted';
  END IF;
END //

CREATE PROCEDURE spInsertPayRollForSingleEmp(IN PayRollForDate VARCHAR(50), IN EmpReno VARCHAR(50), IN SalaryHeads LONGTEXT,
  IN HeadTypes LONGTEXT, IN HeadAmounts LONGTEXT, IN TransactionRefNo VARCHAR(50), IN Gross DECIMAL(18,2), IN Deduction DECIMAL(18,2),
  IN NetAmount DECIMAL(18,2), IN Roleid VARCHAR(20), OUT AddStatus VARCHAR(500))
BEGIN
  CALL HRPayRollSingleEmp(0, EmpReno, TransactionRefNo, SalaryHeads, HeadTypes, HeadAmounts, Gross, Deduction, NetAmount, AddStatus);
END //

CREATE PROCEDURE spUpdatePayRollForSingleEmp(IN PayRollForDate VARCHAR(50), IN EmpReno VARCHAR(50), IN SalaryHeads LONGTEXT,
  IN HeadTypes LONGTEXT, IN HeadAmounts LONGTEXT, IN TransactionRefNo VARCHAR(50), IN Gross DECIMAL(18,2), IN Deduction DECIMAL(18,2),
  IN NetAmount DECIMAL(18,2), IN Roleid VARCHAR(20), OUT AddStatus VARCHAR(500))
BEGIN
  CALL HRPayRollSingleEmp(1, EmpReno, TransactionRefNo, SalaryHeads, HeadTypes, HeadAmounts, Gross, Deduction, NetAmount, AddStatus);
END //

-- Saved payrolls waiting for the role's level (of all employees, or of an employee number, cost
-- centre or category).
CREATE PROCEDURE spGETVerificationPayRoll(IN type VARCHAR(50), IN Roleid INT)
BEGIN
  CALL HRPayRollResults(NULL, 1, type, Roleid);
END //

-- The role's action on a payroll at its level; the last level records the payment.
CREATE PROCEDURE spApprovePayRoll(IN TransactionRefNo VARCHAR(50), IN Roleid VARCHAR(20), IN PayRollDate VARCHAR(50),
  IN Createdby VARCHAR(100), IN Action VARCHAR(50), IN Note VARCHAR(500), IN BankId INT, IN Modeofpay VARCHAR(50),
  IN TransactionDate VARCHAR(50), IN Number VARCHAR(50), OUT ApproveStatus VARCHAR(500))
BEGIN
  UPDATE EmployeeMonthlySalary m SET m.Status = WorkFlowNextStatus(m.WorkFlowLevelId, Roleid, Action), m.ApprovalNote = Note
  WHERE m.TransactionRefno = TransactionRefNo AND m.Status = CAST(WorkFlowRoleLevel(m.WorkFlowLevelId, Roleid) - 1 AS CHAR);
  IF ROW_COUNT() > 0 THEN
    UPDATE EmployeeMonthlySalary m SET m.BankId = NULLIF(BankId, 0), m.ModeofPay = Modeofpay,
      m.TransactionDate = IFNULL(HRDate(TransactionDate), CURDATE()), m.Number = Number
    WHERE m.TransactionRefno = TransactionRefNo AND m.Status = 'Approved';
    SET ApproveStatus = 'Submited';
  ELSE
    SET ApproveStatus = 'Not Authorized';
  END IF;
END //

-- The payslip of an employee (number or user name) for an approved month's payroll.
CREATE PROCEDURE spGetPSReportData(IN Month VARCHAR(20), IN Year VARCHAR(10), IN EmpId VARCHAR(100))
BEGIN
  SELECT e.EmpRefNo EmployeeCode, CONCAT_WS(' ', e.FirstName, e.MiddleName, e.LastName) Name, IFNULL(g.DesignationName, CAST(e.DesignationId AS CHAR)) Designation,
    e.BankName Bankname, d.DepartmentName Department, e.BankAccountNo ACNO, m.JoiningCostCenter CCCode, e.UANNo PF,
    c.CC_Name Location, e.UANNo UAN, CAST(m.TotalSalaryDays AS CHAR) TotalDays, e.UANNo ESI, CAST(m.PayableDays AS CHAR) PayableDays,
    CAST(m.TotalSalaryDays - m.PayableDays AS CHAR) LOP, PurFmt(e.DOB) EmpDOB
  FROM EmployeeMonthlySalary m JOIN EmpolyeeInfo e ON e.EmpRefNo = m.EmployeeId
  LEFT JOIN Departments d ON d.DepartmentId = e.DepartmentId LEFT JOIN Cost_Center c ON c.CC_Code = m.JoiningCostCenter
  LEFT JOIN Designations g ON g.DesignationId = e.DesignationId
  WHERE m.EmployeeId = HREmployee(EmpId) AND m.Status = 'Approved' AND HRInMonth(m.PayRollFortheDate, Month, Year)
  ORDER BY m.Id DESC LIMIT 1;
END //

-- The employee's leave of the year up to the end of the month.
CREATE PROCEDURE spGetLeaveData(IN Month VARCHAR(20), IN Year VARCHAR(10), IN EmpId VARCHAR(100))
BEGIN
  DECLARE v_Emp VARCHAR(50) DEFAULT HREmployee(EmpId);
  DECLARE v_End DATE DEFAULT (SELECT MAX(m.PayRollFortheDate) FROM EmployeeMonthlySalary m
    WHERE m.EmployeeId = v_Emp AND HRInMonth(m.PayRollFortheDate, Month, Year));
  SELECT x.LeaveType, CAST(x.Allowed AS CHAR) OpeningBalance, CAST(x.Availed AS CHAR) AvailedLeave, CAST(x.Allowed - x.Availed AS CHAR) ClosingBalance
  FROM (SELECT t.LeaveType, HRLeaveAllowed(v_Emp, t.LeaveTypeid) Allowed, IFNULL((SELECT SUM(l.NoofDays) FROM LeaveDetails l WHERE l.Employeeid = v_Emp
          AND l.LeaveTypeid = t.LeaveTypeid AND l.Status = 'Approved' AND YEAR(l.FromDate) = YEAR(v_End) AND l.FromDate <= LAST_DAY(v_End)), 0) Availed
        FROM LeaveTypeMaster t WHERE v_End IS NOT NULL) x WHERE x.Allowed > 0;
END //

-- The earnings and the deductions of the employee's approved payroll of the month.
CREATE PROCEDURE spGetEarningData(IN Month VARCHAR(20), IN Year VARCHAR(10), IN EmpId VARCHAR(100))
BEGIN
  SELECT d.SalaryHead Name, d.HeadAmount Amount, SUM(d.HeadAmount) OVER () TotalEarn
  FROM EmployeeMonthlySalaryDetails d
  JOIN EmployeeMonthlySalary m ON m.TransactionRefno = d.TransactionRefno AND m.EmployeeId = d.EmployeeId
  WHERE m.EmployeeId = HREmployee(EmpId) AND m.Status = 'Approved' AND HRInMonth(m.PayRollFortheDate, Month, Year) AND d.HeadType <> 'Deduction'
  ORDER BY d.Id;
END //

CREATE PROCEDURE spGetDeductionData(IN Month VARCHAR(20), IN Year VARCHAR(10), IN EmpId VARCHAR(100))
BEGIN
  SELECT d.SalaryHead Name, d.HeadAmount Amount, SUM(d.HeadAmount) OVER () TotalDed
  FROM EmployeeMonthlySalaryDetails d
  JOIN EmployeeMonthlySalary m ON m.TransactionRefno = d.TransactionRefno AND m.EmployeeId = d.EmployeeId
  WHERE m.EmployeeId = HREmployee(EmpId) AND m.Status = 'Approved' AND HRInMonth(m.PayRollFortheDate, Month, Year) AND d.HeadType = 'Deduction'
  ORDER BY d.Id;
END //

-- The bank payment file (CMS) of a month's approved payroll: one line per employee.
CREATE PROCEDURE spGetCMSReportData(IN Month VARCHAR(20), IN Year VARCHAR(10))
BEGIN
  SELECT IFNULL(m.Number, '') DebitAcNo, e.BankAccountNo BeneficiaryAcNo, CONCAT_WS(' ', e.FirstName, e.LastName) BeneficiaryName,
    CAST(m.NetAmount AS CHAR) Amount, IFNULL(m.ModeofPay, 'NEFT') PaymentMode, PurFmt(IFNULL(m.TransactionDate, m.PayRollFortheDate)) Date,
    e.IFSCCode IFSC, m.JoiningCostCenter PayableLocation, m.JoiningCostCenter PrintLocation, e.Mobileno BeneficiaryMobile,
    e.MailId BeneficiaryEmail, e.PresentAddress BeneficiaryAddress1, e.PermanentAddress BeneficiaryAddress2, '' BeneficiaryAddress3,
    '' BeneficiaryAddress4, e.EmpRefNo Additionaldetails1, CAST(m.TransactionRefno AS CHAR) Additionaldetails2, '' Additionaldetails3,
    '' Additionaldetails4, '' Additionaldetails5, CONCAT('Salary ', DATE_FORMAT(m.PayRollFortheDate, '%b %Y')) Remarks
  FROM EmployeeMonthlySalary m JOIN EmpolyeeInfo e ON e.EmpRefNo = m.EmployeeId
  WHERE m.Status = 'Approved' AND HRInMonth(m.PayRollFortheDate, Month, Year)
  ORDER BY e.EmpRefNo;
END //
DELIMITER ;
