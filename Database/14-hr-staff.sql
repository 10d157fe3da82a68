-- Staff, employee categories, transfers, leave and holidays (HR).

-- Master operations of the records of this area that go through approval.
INSERT IGNORE INTO MasterOperation (MasterOperationID, MasterOperationCode, MasterOperationDescription) VALUES
  (1700, 'StaffRegistration', 'Staff registration'),
  (1701, 'EmployeeTransfer', 'Employee transfer'),
  (1702, 'LeaveApplication', 'Leave application');

-- Configuration values (by ConfigurationType), read by the salary access role; no route writes them.
CREATE TABLE Configurations (
  ConfigurationId INT AUTO_INCREMENT PRIMARY KEY,
  ConfigurationtypeId INT NOT NULL,
  ConfigurationValue VARCHAR(500) NULL
);
-- The role that defines salaries ("<roleId>,<roleName>"): the seeded administrator's.
INSERT INTO ConfigurationType (Configuration_For, ConfigurationName, ConfigurationCategory) VALUES ('Salary Define By', 'Salary Define By Role', 'Salary');
INSERT INTO Configurations (ConfigurationtypeId, ConfigurationValue)
SELECT t.ConfigurationTypeID, CONCAT(r.UserRoleId, ',', r.UserRoleCode) FROM ConfigurationType t JOIN UserRole r ON r.UserRoleId = 1
WHERE t.ConfigurationName = 'Salary Define By Role';

-- Employee categories and who each reports to.
CREATE TABLE EmployeeCategory (
  CategoryId INT AUTO_INCREMENT PRIMARY KEY,
  CategoryName VARCHAR(100) NOT NULL,
  CategoryCode VARCHAR(50) NULL,
  ReportToCategoryId INT NOT NULL DEFAULT 0,
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Masters that registration forms offer (no route creates them).
CREATE TABLE DegreesMaster (
  DegreeId INT AUTO_INCREMENT PRIMARY KEY,
  DegreeName VARCHAR(100) NOT NULL
);
INSERT INTO DegreesMaster (DegreeName) VALUES ('SSC'), ('Intermediate'), ('Diploma'), ('B.Tech'), ('B.Com'), ('B.Sc'), ('MBA'), ('M.Tech');

CREATE TABLE EmployeeDocumentMaster (
  DocumentId INT AUTO_INCREMENT PRIMARY KEY,
  DocumentName VARCHAR(100) NOT NULL
);
INSERT INTO EmployeeDocumentMaster (DocumentName) VALUES ('Aadhar Card'), ('PAN Card'), ('Photo'), ('Resume'), ('Certificates');

-- Banks that employees' salaries are paid into.
CREATE TABLE EmployeeBanks (
  BankId INT AUTO_INCREMENT PRIMARY KEY,
  BankName VARCHAR(100) NOT NULL,
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- The parts of a staff registration.
CREATE TABLE EmployeeFamilyInfo (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EmployeeId VARCHAR(50) NOT NULL,
  Name VARCHAR(100) NULL,
  DOB DATE NULL,
  Age VARCHAR(10) NULL,
  Gender VARCHAR(20) NULL,
  Relation VARCHAR(50) NULL,
  WorkNo VARCHAR(30) NULL,
  MobileNo VARCHAR(30) NULL
);

CREATE TABLE EmployeesChildrenDetails (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EmployeeId VARCHAR(50) NOT NULL,
  ChildrenName VARCHAR(100) NULL,
  ChildrenDob DATE NULL,
  Age VARCHAR(10) NULL,
  Gender VARCHAR(20) NULL,
  MartialStatus VARCHAR(20) NULL
);

CREATE TABLE EmployeeQualifications (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EmployeeId VARCHAR(50) NOT NULL,
  Class VARCHAR(100) NULL,
  UniversityName VARCHAR(200) NULL,
  FromYear VARCHAR(10) NULL,
  ToYear VARCHAR(10) NULL,
  Percentage VARCHAR(10) NULL
);

CREATE TABLE EmployeeTechQualifications (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EmployeeId VARCHAR(50) NOT NULL,
  TechnicalSkills VARCHAR(200) NULL,
  Experience DECIMAL(6,2) NULL
);

CREATE TABLE EmployeeHistory (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EmployeeId VARCHAR(50) NOT NULL,
  OrganizationName VARCHAR(200) NULL,
  FromYear VARCHAR(10) NULL,
  ToYear VARCHAR(10) NULL,
  RoleDesignation VARCHAR(100) NULL
);

CREATE TABLE EmployeesUploadDocuments (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EmployeeId VARCHAR(50) NOT NULL,
  [FileName] VARCHAR(200) NULL,
  [Image] LONGBLOB NULL,
  FileType VARCHAR(50) NULL,
  CreatedBy VARCHAR(100) NULL
);

CREATE TABLE EmployeeSalaryHeadDetails (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EmployeeId VARCHAR(50) NOT NULL,
  SalaryHead VARCHAR(100) NOT NULL,
  Amount DECIMAL(18,2) NOT NULL DEFAULT 0,
  Type VARCHAR(20) NULL
);

-- Transfers of employees between cost centres.
CREATE TABLE EmployeeTransfers (
  TransferId INT AUTO_INCREMENT PRIMARY KEY,
  EmployeeId VARCHAR(50) NOT NULL,
  RelievingCC VARCHAR(50) NULL,
  JoiningCC VARCHAR(50) NULL,
  RelievingDate DATE NULL,
  JoiningDate DATE NULL,
  Remarks VARCHAR(500) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NOT NULL DEFAULT 1701,
  ApprovalRemarks VARCHAR(500) NULL,
  ApprovedBy VARCHAR(100) NULL,
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Leave types (7 is the custom EL / paid leave rule), leave rules, holidays, applications.
CREATE TABLE LeaveTypeMaster (
  LeaveTypeid INT PRIMARY KEY,
  LeaveType VARCHAR(100) NOT NULL
);
INSERT INTO LeaveTypeMaster (LeaveTypeid, LeaveType) VALUES
  (1, 'Casual Leave'), (2, 'Sick Leave'), (3, 'Earned Leave'), (4, 'Maternity Leave'),
  (5, 'Paternity Leave'), (6, 'Compensatory Off'), (7, 'EL / Paid Leave');

CREATE TABLE HRELPaidLeaveRules (
  ELPaidLeaveId INT AUTO_INCREMENT PRIMARY KEY,
  LeaveTypeId INT NOT NULL,
  EffectiveDate DATE NULL,
  CarryFwdToNextYear VARCHAR(10) NULL,
  EmpCategoryId INT NOT NULL DEFAULT 0,
  StateId INT NOT NULL DEFAULT 0,
  NoOfLeaves INT NOT NULL DEFAULT 0,
  Creditedby VARCHAR(50) NULL,
  NofleavesForCredited INT NULL,
  Status VARCHAR(20) NOT NULL DEFAULT 'Approved',
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE Holidays (
  HolidayId INT AUTO_INCREMENT PRIMARY KEY,
  HolidayName VARCHAR(100) NOT NULL,
  HolidayDate DATE NOT NULL,
  HolidayType VARCHAR(50) NULL,
  StateId INT NOT NULL DEFAULT 0,
  [Year] INT NOT NULL,
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE LeaveDetails (
  LeaveId INT AUTO_INCREMENT PRIMARY KEY,
  Employeeid VARCHAR(50) NOT NULL,
  LeaveTypeid INT NOT NULL,
  FromDate DATE NULL,
  ToDate DATE NULL,
  NoofDays DECIMAL(6,1) NOT NULL DEFAULT 0,
  Remarks VARCHAR(500) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NOT NULL DEFAULT 1702,
  ApprovedBy VARCHAR(100) NULL,
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DELIMITER //
-- A date the forms send ('dd-Mon-yyyy', 'yyyy-mm-dd', 'dd/mm/yyyy'); NULL when empty.
CREATE FUNCTION HRDate(s VARCHAR(50)) RETURNS DATE DETERMINISTIC
RETURN CASE WHEN IFNULL(TRIM(s), '') = '' THEN NULL
  WHEN s REGEXP '^[0-9]{4}-[0-9]{1,2}-[0-9]{1,2}' THEN CAST(LEFT(s, 10) AS DATE)
  WHEN s REGEXP '^[0-9]{1,2}/[0-9]{1,2}/[0-9]{4}' THEN STR_TO_DATE(s, '%d/%m/%Y')
  ELSE STR_TO_DATE(REPLACE(s, ' ', '-'), '%d-%b-%Y') END //

-- The highest level of approval of a master operation, by its code (dbo.GetMaxApprovalLevel).
CREATE FUNCTION GetMaxApprovalLevel(p_Code VARCHAR(100)) RETURNS INT READS SQL DATA
RETURN (SELECT MAX(w.LevelOfApproval) FROM WorkFlowLevels w JOIN MasterOperation m ON m.MasterOperationID = w.MasterOperationID
        WHERE m.MasterOperationCode = p_Code AND w.Status = '1') //

-- The role of a signed-in user, by user name.
CREATE FUNCTION HRUserRole(p_UserName VARCHAR(100)) RETURNS INT READS SQL DATA
RETURN (SELECT MIN(ua.UserRoleId) FROM Users u JOIN UserAccess ua ON ua.UserId = u.UserID WHERE u.UserName = p_UserName) //

-- The comma lists of a registration into its part tables (after removing the old rows).
CREATE PROCEDURE HRSaveStaffParts(IN p_Emp VARCHAR(50),
  IN FMNames LONGTEXT, IN FMDOBs LONGTEXT, IN FMAges LONGTEXT, IN FMGenders LONGTEXT, IN FMRelations LONGTEXT,
  IN FMWorkPhonenos LONGTEXT, IN FMMobilenos LONGTEXT,
  IN ChildNames LONGTEXT, IN ChildDOBs LONGTEXT, IN ChildAges LONGTEXT, IN ChildGenders LONGTEXT, IN ChildMaritals LONGTEXT,
  IN AdClasses LONGTEXT, IN AdUniversities LONGTEXT, IN AdFromyears LONGTEXT, IN AdToyears LONGTEXT, IN AdPercents LONGTEXT,
  IN TechSkills LONGTEXT, IN TechExperiences LONGTEXT,
  IN HTOrganisations LONGTEXT, IN HTFromyears LONGTEXT, IN HTToyears LONGTEXT, IN HTRoles LONGTEXT,
  IN SalaryHeads LONGTEXT, IN SalaryHeadAmounts LONGTEXT, IN SalaryHeadTypes LONGTEXT)
BEGIN
  DECLARE i INT;
  DELETE FROM EmployeeFamilyInfo WHERE EmployeeId = p_Emp;
  DELETE FROM EmployeesChildrenDetails WHERE EmployeeId = p_Emp;
  DELETE FROM EmployeeQualifications WHERE EmployeeId = p_Emp;
  DELETE FROM EmployeeTechQualifications WHERE EmployeeId = p_Emp;
  DELETE FROM EmployeeHistory WHERE EmployeeId = p_Emp;
  SET i = 1;
  WHILE i <= ListCount(FMNames) DO
    INSERT INTO EmployeeFamilyInfo (EmployeeId, Name, DOB, Age, Gender, Relation, WorkNo, MobileNo)
    VALUES (p_Emp, ListItem(FMNames, i), HRDate(ListItem(FMDOBs, i)), ListItem(FMAges, i), ListItem(FMGenders, i),
            ListItem(FMRelations, i), ListItem(FMWorkPhonenos, i), ListItem(FMMobilenos, i));
    SET i = i + 1;
  END WHILE;
  SET i = 1;
  WHILE i <= ListCount(ChildNames) DO
    INSERT INTO EmployeesChildrenDetails (EmployeeId, ChildrenName, ChildrenDob, Age, Gender, MartialStatus)
    VALUES (p_Emp, ListItem(ChildNames, i), HRDate(ListItem(ChildDOBs, i)), ListItem(ChildAges, i), ListItem(ChildGenders, i), ListItem(ChildMaritals, i));
    SET i = i + 1;
  END WHILE;
  SET i = 1;
  WHILE i <= ListCount(AdClasses) DO
    INSERT INTO EmployeeQualifications (EmployeeId, Class, UniversityName, FromYear, ToYear, Percentage)
    VALUES (p_Emp, ListItem(AdClasses, i), ListItem(AdUniversities, i), ListItem(AdFromyears, i), ListItem(AdToyears, i), ListItem(AdPercents, i));
    SET i = i + 1;
  END WHILE;
  SET i = 1;
  WHILE i <= ListCount(TechSkills) DO
    INSERT INTO EmployeeTechQualifications (EmployeeId, TechnicalSkills, Experience)
    VALUES (p_Emp, ListItem(TechSkills, i), NULLIF(ListItem(TechExperiences, i), ''));
    SET i = i + 1;
  END WHILE;
  SET i = 1;
  WHILE i <= ListCount(HTOrganisations) DO
    INSERT INTO EmployeeHistory (EmployeeId, OrganizationName, FromYear, ToYear, RoleDesignation)
    VALUES (p_Emp, ListItem(HTOrganisations, i), ListItem(HTFromyears, i), ListItem(HTToyears, i), ListItem(HTRoles, i));
    SET i = i + 1;
  END WHILE;
  IF ListCount(SalaryHeads) > 0 THEN
    DELETE FROM EmployeeSalaryHeadDetails WHERE EmployeeId = p_Emp;
    SET i = 1;
    WHILE i <= ListCount(SalaryHeads) DO
      INSERT INTO EmployeeSalaryHeadDetails (EmployeeId, SalaryHead, Amount, Type)
      VALUES (p_Emp, ListItem(SalaryHeads, i), IFNULL(NULLIF(ListItem(SalaryHeadAmounts, i), ''), 0), ListItem(SalaryHeadTypes, i));
      SET i = i + 1;
    END WHILE;
  END IF;
END //

-- SaveStaffRegistration: a new employee record (Status '0' of StaffRegistration); answers
-- 'Submited$<EmpRefNo>', or 'Exist' when the Aadhar or PAN number is registered already.
CREATE PROCEDURE spInsertStaffRegistration(IN JoiningType VARCHAR(50), IN EmpCategory VARCHAR(100), IN Appointmenttype VARCHAR(50),
  IN FirstName VARCHAR(100), IN LastName VARCHAR(100), IN MiddleName VARCHAR(100), IN DOB VARCHAR(50), IN Age VARCHAR(10),
  IN Gender VARCHAR(20), IN Martialstatus VARCHAR(20), IN DOMarriage VARCHAR(50), IN NomineeName VARCHAR(100),
  IN Relation VARCHAR(50), IN NomineeDOB VARCHAR(50), IN NomineeAge VARCHAR(10), IN ContactWorkPhoneNo VARCHAR(30),
  IN Mobileno VARCHAR(30), IN PlaceOfBirth VARCHAR(100), IN MailId VARCHAR(100), IN PermanentAddress VARCHAR(500),
  IN PresentAddress VARCHAR(500), IN Experience VARCHAR(50), IN DesignationId INT, IN Joiningdate VARCHAR(50),
  IN JobType VARCHAR(50), IN JoiningCC VARCHAR(50), IN Transitdays INT, IN ReportTo VARCHAR(100), IN DepartmentId INT,
  IN BankName VARCHAR(100), IN BankAccountNo VARCHAR(50), IN IFSCCode VARCHAR(30), IN BankAddress VARCHAR(300),
  IN FMNames LONGTEXT, IN FMDOBs LONGTEXT, IN FMAges LONGTEXT, IN FMGenders LONGTEXT, IN FMRelations LONGTEXT,
  IN FMWorkPhonenos LONGTEXT, IN FMMobilenos LONGTEXT,
  IN ChildNames LONGTEXT, IN ChildDOBs LONGTEXT, IN ChildAges LONGTEXT, IN ChildGenders LONGTEXT, IN ChildMaritals LONGTEXT,
  IN AdClasses LONGTEXT, IN AdUniversities LONGTEXT, IN AdFromyears LONGTEXT, IN AdToyears LONGTEXT, IN AdPercents LONGTEXT,
  IN TechSkills LONGTEXT, IN TechExperiences LONGTEXT,
  IN HTOrganisations LONGTEXT, IN HTFromyears LONGTEXT, IN HTToyears LONGTEXT, IN HTRoles LONGTEXT,
  IN SalaryHeads LONGTEXT, IN SalaryHeadAmounts LONGTEXT, IN SalaryHeadTypes LONGTEXT,
  IN Uanexist BOOLEAN, IN UANNo VARCHAR(50), IN Createdby VARCHAR(100), IN Roleid INT, IN Aadharno VARCHAR(30),
  IN Panno VARCHAR(30), OUT Addstatus VARCHAR(500))
BEGIN
  DECLARE v_Ref VARCHAR(50);
  IF EXISTS (SELECT 1 FROM EmpolyeeInfo e WHERE e.Status <> 'Left' AND e.ApprovalStatus <> 'Rejected'
             AND ((IFNULL(Aadharno, '') <> '' AND e.AadharNo = Aadharno) OR (IFNULL(Panno, '') <> '' AND e.PanNo = Panno))) THEN
    SET Addstatus = 'Exist';
  ELSE
    INSERT INTO EmpolyeeInfo (EmpRefNo, JoiningType, Category, CategoryId, Appointmenttype, FirstName, MiddleName, LastName, DOB, Age,
      Gender, MartialStatus, DOMarriage, NomineeName, NomineeRelation, NomineeDOB, NomineeAge, ContactWorkPhoneNo, Mobileno,
      PlaceOfBirth, MailId, PermanentAddress, PresentAddress, Experience, DesignationId, JoiningDate, JobType, JoiningCostCenter,
      TransitDays, ReportTo, DepartmentId, BankName, BankAccountNo, IFSCCode, BankAddress, UANExist, UANNo, AadharNo, PanNo,
      Status, ApprovalStatus, WorkFlowLevelId, CreatedBy)
    VALUES (UUID(), JoiningType, EmpCategory,
      (SELECT MIN(c.CategoryId) FROM EmployeeCategory c WHERE CAST(c.CategoryId AS CHAR) = EmpCategory OR c.CategoryName = EmpCategory),
      Appointmenttype, FirstName, MiddleName, LastName, HRDate(DOB), Age, Gender, Martialstatus, HRDate(DOMarriage), NomineeName,
      Relation, HRDate(NomineeDOB), NomineeAge, ContactWorkPhoneNo, Mobileno, PlaceOfBirth, MailId, PermanentAddress, PresentAddress,
      Experience, DesignationId, HRDate(Joiningdate), JobType, JoiningCC, Transitdays, ReportTo, DepartmentId, BankName,
      BankAccountNo, IFSCCode, BankAddress, IFNULL(Uanexist, 0), UANNo, Aadharno, Panno, 'InActive', '0', 1700, Createdby);
    SET v_Ref = CONCAT('EMP', LPAD(LAST_INSERT_ID(), 5, '0'));
    UPDATE EmpolyeeInfo e SET e.EmpRefNo = v_Ref WHERE e.EmployeeId = LAST_INSERT_ID();
    CALL HRSaveStaffParts(v_Ref, FMNames, FMDOBs, FMAges, FMGenders, FMRelations, FMWorkPhonenos, FMMobilenos,
      ChildNames, ChildDOBs, ChildAges, ChildGenders, ChildMaritals, AdClasses, AdUniversities, AdFromyears, AdToyears, AdPercents,
      TechSkills, TechExperiences, HTOrganisations, HTFromyears, HTToyears, HTRoles, SalaryHeads, SalaryHeadAmounts, SalaryHeadTypes);
    SET Addstatus = CONCAT('Submited$', v_Ref);
  END IF;
END //

-- UpdateStaffRegistration: the record's fields and parts again; a rejected record goes back to
-- Status '0' (for approval again), any other keeps its Status.
CREATE PROCEDURE spUpdateStaffRegistration(IN EmpRefNo VARCHAR(50), IN JoiningType VARCHAR(50), IN EmpCategory VARCHAR(100), IN Appointmenttype VARCHAR(50),
  IN FirstName VARCHAR(100), IN LastName VARCHAR(100), IN MiddleName VARCHAR(100), IN DOB VARCHAR(50), IN Age VARCHAR(10),
  IN Gender VARCHAR(20), IN Martialstatus VARCHAR(20), IN DOMarriage VARCHAR(50), IN NomineeName VARCHAR(100),
  IN Relation VARCHAR(50), IN NomineeDOB VARCHAR(50), IN NomineeAge VARCHAR(10), IN ContactWorkPhoneNo VARCHAR(30),
  IN Mobileno VARCHAR(30), IN PlaceOfBirth VARCHAR(100), IN MailId VARCHAR(100), IN PermanentAddress VARCHAR(500),
  IN PresentAddress VARCHAR(500), IN Experience VARCHAR(50), IN DesignationId INT, IN Joiningdate VARCHAR(50),
  IN JobType VARCHAR(50), IN JoiningCC VARCHAR(50), IN Transitdays INT, IN ReportTo VARCHAR(100), IN DepartmentId INT,
  IN BankName VARCHAR(100), IN BankAccountNo VARCHAR(50), IN IFSCCode VARCHAR(30), IN BankAddress VARCHAR(300),
  IN FMNames LONGTEXT, IN FMDOBs LONGTEXT, IN FMAges LONGTEXT, IN FMGenders LONGTEXT, IN FMRelations LONGTEXT,
  IN FMWorkPhonenos LONGTEXT, IN FMMobilenos LONGTEXT,
  IN ChildNames LONGTEXT, IN ChildDOBs LONGTEXT, IN ChildAges LONGTEXT, IN ChildGenders LONGTEXT, IN ChildMaritals LONGTEXT,
  IN AdClasses LONGTEXT, IN AdUniversities LONGTEXT, IN AdFromyears LONGTEXT, IN AdToyears LONGTEXT, IN AdPercents LONGTEXT,
  IN TechSkills LONGTEXT, IN TechExperiences LONGTEXT,
  IN HTOrganisations LONGTEXT, IN HTFromyears LONGTEXT, IN HTToyears LONGTEXT, IN HTRoles LONGTEXT,
  IN SalaryHeads LONGTEXT, IN SalaryHeadAmounts LONGTEXT, IN SalaryHeadTypes LONGTEXT,
  IN Uanexist BOOLEAN, IN UANNo VARCHAR(50), IN Status VARCHAR(20), IN Createdby VARCHAR(100), IN Roleid INT,
  IN Aadharno VARCHAR(30), IN Panno VARCHAR(30), OUT Addstatus VARCHAR(500))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM EmpolyeeInfo e WHERE e.EmpRefNo = EmpRefNo) THEN
    SET Addstatus = 'Employee Not Found';
  ELSE
    UPDATE EmpolyeeInfo e SET e.JoiningType = JoiningType, e.Category = EmpCategory,
      e.CategoryId = (SELECT MIN(c.CategoryId) FROM EmployeeCategory c WHERE CAST(c.CategoryId AS CHAR) = EmpCategory OR c.CategoryName = EmpCategory),
      e.Appointmenttype = Appointmenttype, e.FirstName = FirstName, e.MiddleName = MiddleName, e.LastName = LastName,
      e.DOB = HRDate(DOB), e.Age = Age, e.Gender = Gender, e.MartialStatus = Martialstatus, e.DOMarriage = HRDate(DOMarriage),
      e.NomineeName = NomineeName, e.NomineeRelation = Relation, e.NomineeDOB = HRDate(NomineeDOB), e.NomineeAge = NomineeAge,
      e.ContactWorkPhoneNo = ContactWorkPhoneNo, e.Mobileno = Mobileno, e.PlaceOfBirth = PlaceOfBirth, e.MailId = MailId,
      e.PermanentAddress = PermanentAddress, e.PresentAddress = PresentAddress, e.Experience = Experience,
      e.DesignationId = DesignationId, e.JoiningDate = HRDate(Joiningdate), e.JobType = JobType, e.JoiningCostCenter = JoiningCC,
      e.TransitDays = Transitdays, e.ReportTo = ReportTo, e.DepartmentId = DepartmentId, e.BankName = BankName,
      e.BankAccountNo = BankAccountNo, e.IFSCCode = IFSCCode, e.BankAddress = BankAddress, e.UANExist = IFNULL(Uanexist, 0),
      e.UANNo = UANNo, e.AadharNo = Aadharno, e.PanNo = Panno,
      e.ApprovalStatus = IF(e.ApprovalStatus = 'Rejected', '0', e.ApprovalStatus)
    WHERE e.EmpRefNo = EmpRefNo;
    CALL HRSaveStaffParts(EmpRefNo, FMNames, FMDOBs, FMAges, FMGenders, FMRelations, FMWorkPhonenos, FMMobilenos,
      ChildNames, ChildDOBs, ChildAges, ChildGenders, ChildMaritals, AdClasses, AdUniversities, AdFromyears, AdToyears, AdPercents,
      TechSkills, TechExperiences, HTOrganisations, HTFromyears, HTToyears, HTRoles, SalaryHeads, SalaryHeadAmounts, SalaryHeadTypes);
    SET Addstatus = 'Submited';
  END IF;
END //

-- ApproveStaffRegistration: the role's action on a record waiting at its level (with the fields
-- as the approver leaves them); the last level may give the employee a user name and password.
CREATE PROCEDURE spApproveStaffRegistration(IN EmpRefNo VARCHAR(50), IN JoiningType VARCHAR(50), IN EmpCategory VARCHAR(100), IN Appointmenttype VARCHAR(50),
  IN FirstName VARCHAR(100), IN LastName VARCHAR(100), IN MiddleName VARCHAR(100), IN DOB VARCHAR(50), IN Age VARCHAR(10),
  IN Gender VARCHAR(20), IN Martialstatus VARCHAR(20), IN DOMarriage VARCHAR(50), IN NomineeName VARCHAR(100),
  IN Relation VARCHAR(50), IN NomineeDOB VARCHAR(50), IN NomineeAge VARCHAR(10), IN ContactWorkPhoneNo VARCHAR(30),
  IN Mobileno VARCHAR(30), IN PlaceOfBirth VARCHAR(100), IN MailId VARCHAR(100), IN PermanentAddress VARCHAR(500),
  IN PresentAddress VARCHAR(500), IN Experience VARCHAR(50), IN DesignationId INT, IN Joiningdate VARCHAR(50),
  IN JobType VARCHAR(50), IN JoiningCC VARCHAR(50), IN Transitdays INT, IN ReportTo VARCHAR(100), IN DepartmentId INT,
  IN BankName VARCHAR(100), IN BankAccountNo VARCHAR(50), IN IFSCCode VARCHAR(30), IN BankAddress VARCHAR(300),
  IN FMNames LONGTEXT, IN FMDOBs LONGTEXT, IN FMAges LONGTEXT, IN FMGenders LONGTEXT, IN FMRelations LONGTEXT,
  IN FMWorkPhonenos LONGTEXT, IN FMMobilenos LONGTEXT,
  IN ChildNames LONGTEXT, IN ChildDOBs LONGTEXT, IN ChildAges LONGTEXT, IN ChildGenders LONGTEXT, IN ChildMaritals LONGTEXT,
  IN AdClasses LONGTEXT, IN AdUniversities LONGTEXT, IN AdFromyears LONGTEXT, IN AdToyears LONGTEXT, IN AdPercents LONGTEXT,
  IN TechSkills LONGTEXT, IN TechExperiences LONGTEXT,
  IN HTOrganisations LONGTEXT, IN HTFromyears LONGTEXT, IN HTToyears LONGTEXT, IN HTRoles LONGTEXT,
  IN Roleid INT, IN Createdby VARCHAR(100), IN Action VARCHAR(50), IN Note VARCHAR(500),
  IN SalaryHeads LONGTEXT, IN SalaryHeadAmounts LONGTEXT, IN SalaryHeadTypes LONGTEXT,
  IN Uanexist BOOLEAN, IN UANNo VARCHAR(50), IN EmpUserName VARCHAR(100), IN Pwd VARCHAR(100),
  IN Aadharno VARCHAR(30), IN Panno VARCHAR(30), OUT ApproveStatus VARCHAR(500))
BEGIN
  DECLARE v_Next VARCHAR(50) DEFAULT WorkFlowNextStatus(1700, Roleid, Action);
  IF IFNULL(EmpUserName, '') <> '' AND v_Next = 'Approved'
     AND EXISTS (SELECT 1 FROM EmpolyeeInfo e WHERE e.UserName = EmpUserName AND e.EmpRefNo <> EmpRefNo) THEN
    SET ApproveStatus = 'UserName Exist';
  ELSE
    UPDATE EmpolyeeInfo e SET e.ApprovalStatus = v_Next, e.ApprovalNote = Note,
      e.JoiningType = IFNULL(JoiningType, e.JoiningType), e.Category = IFNULL(EmpCategory, e.Category),
      e.CategoryId = IFNULL((SELECT MIN(c.CategoryId) FROM EmployeeCategory c WHERE CAST(c.CategoryId AS CHAR) = EmpCategory OR c.CategoryName = EmpCategory), e.CategoryId),
      e.Appointmenttype = IFNULL(Appointmenttype, e.Appointmenttype), e.FirstName = IFNULL(FirstName, e.FirstName),
      e.MiddleName = IFNULL(MiddleName, e.MiddleName), e.LastName = IFNULL(LastName, e.LastName),
      e.DOB = IFNULL(HRDate(DOB), e.DOB), e.Age = IFNULL(Age, e.Age), e.Gender = IFNULL(Gender, e.Gender),
      e.MartialStatus = IFNULL(Martialstatus, e.MartialStatus), e.DOMarriage = IFNULL(HRDate(DOMarriage), e.DOMarriage),
      e.NomineeName = IFNULL(NomineeName, e.NomineeName), e.NomineeRelation = IFNULL(Relation, e.NomineeRelation),
      e.NomineeDOB = IFNULL(HRDate(NomineeDOB), e.NomineeDOB), e.NomineeAge = IFNULL(NomineeAge, e.NomineeAge),
      e.ContactWorkPhoneNo = IFNULL(ContactWorkPhoneNo, e.ContactWorkPhoneNo), e.PlaceOfBirth = IFNULL(PlaceOfBirth, e.PlaceOfBirth),
      e.PermanentAddress = IFNULL(PermanentAddress, e.PermanentAddress), e.PresentAddress = IFNULL(PresentAddress, e.PresentAddress),
      e.Experience = IFNULL(Experience, e.Experience), e.JoiningDate = IFNULL(HRDate(Joiningdate), e.JoiningDate),
      e.JobType = IFNULL(JobType, e.JobType), e.TransitDays = IFNULL(Transitdays, e.TransitDays), e.BankAddress = IFNULL(BankAddress, e.BankAddress),
      e.Mobileno = IFNULL(Mobileno, e.Mobileno), e.MailId = IFNULL(MailId, e.MailId),
      e.DesignationId = IFNULL(NULLIF(DesignationId, 0), e.DesignationId), e.JoiningCostCenter = IFNULL(JoiningCC, e.JoiningCostCenter),
      e.ReportTo = IFNULL(ReportTo, e.ReportTo), e.DepartmentId = IFNULL(NULLIF(DepartmentId, 0), e.DepartmentId),
      e.BankName = IFNULL(BankName, e.BankName), e.BankAccountNo = IFNULL(BankAccountNo, e.BankAccountNo),
      e.IFSCCode = IFNULL(IFSCCode, e.IFSCCode), e.UANExist = IFNULL(Uanexist, e.UANExist), e.UANNo = IFNULL(UANNo, e.UANNo),
      e.AadharNo = IFNULL(Aadharno, e.AadharNo), e.PanNo = IFNULL(Panno, e.PanNo),
      e.UserName = IF(v_Next = 'Approved' AND IFNULL(EmpUserName, '') <> '', EmpUserName, e.UserName),
      e.[Password] = IF(v_Next = 'Approved' AND IFNULL(Pwd, '') <> '', TO_BASE64(Pwd), e.[Password])
    WHERE e.EmpRefNo = EmpRefNo AND e.ApprovalStatus = CAST(WorkFlowRoleLevel(e.WorkFlowLevelId, Roleid) - 1 AS CHAR);
    IF ROW_COUNT() > 0 THEN
      IF ListCount(SalaryHeads) > 0 THEN
        CALL HRSaveStaffParts(EmpRefNo, FMNames, FMDOBs, FMAges, FMGenders, FMRelations, FMWorkPhonenos, FMMobilenos,
          ChildNames, ChildDOBs, ChildAges, ChildGenders, ChildMaritals, AdClasses, AdUniversities, AdFromyears, AdToyears, AdPercents,
          TechSkills, TechExperiences, HTOrganisations, HTFromyears, HTToyears, HTRoles, SalaryHeads, SalaryHeadAmounts, SalaryHeadTypes);
      END IF;
      SET ApproveStatus = 'Submited';
    ELSE
      SET ApproveStatus = 'Not Authorized';
    END IF;
  END IF;
END //

-- A document of a registration (Action 'New' adds it; another action replaces the one of that name).
CREATE PROCEDURE spInsertEmpDocuments(IN DocNames VARCHAR(200), IN DocImages LONGBLOB, IN Filetype VARCHAR(50), IN Roleid INT,
  IN EmpId VARCHAR(50), IN Action VARCHAR(50), IN Createdby VARCHAR(100), OUT Addstatus VARCHAR(500))
BEGIN
  IF Action <> 'New' THEN
    DELETE FROM EmployeesUploadDocuments WHERE EmployeeId = EmpId AND [FileName] = DocNames;
  END IF;
  INSERT INTO EmployeesUploadDocuments (EmployeeId, [FileName], [Image], FileType, CreatedBy)
  VALUES (EmpId, DocNames, DocImages, Filetype, Createdby);
  SET Addstatus = 'Submited';
END //

-- Takes back a registration whose documents could not be saved.
CREATE PROCEDURE spStaffData(IN EmpId VARCHAR(50), OUT Deletestatus VARCHAR(500))
BEGIN
  DELETE FROM EmployeeFamilyInfo WHERE EmployeeId = EmpId;
  DELETE FROM EmployeesChildrenDetails WHERE EmployeeId = EmpId;
  DELETE FROM EmployeeQualifications WHERE EmployeeId = EmpId;
  DELETE FROM EmployeeTechQualifications WHERE EmployeeId = EmpId;
  DELETE FROM EmployeeHistory WHERE EmployeeId = EmpId;
  DELETE FROM EmployeesUploadDocuments WHERE EmployeeId = EmpId;
  DELETE FROM EmployeeSalaryHeadDetails WHERE EmployeeId = EmpId;
  DELETE FROM EmpolyeeInfo WHERE EmpRefNo = EmpId;
  SET Deletestatus = 'Submited';
END //

-- One employee's record, as EmployeeRegistration reads it.
CREATE PROCEDURE spGetStaffDetails(IN EmpRefNo VARCHAR(50))
BEGIN
  SELECT e.EmpRefNo, e.JoiningType, IFNULL(c.CategoryName, e.Category) Category, IFNULL(e.CategoryId, 0) CategoryId,
    e.Appointmenttype, e.FirstName, e.LastName, e.MiddleName, PurFmt(e.DOB) DateofBirth, e.Age EmpAge, e.Gender,
    e.MartialStatus, PurFmt(e.DOMarriage) DateofMarriage, e.NomineeName, e.NomineeRelation,
    PurFmt(e.NomineeDOB) NomineeDateofBirth, e.NomineeAge, e.PermanentAddress, e.PresentAddress,
    e.ContactWorkPhoneNo ContactWorkPhone, e.Mobileno ContactMobile, e.PlaceOfBirth PlaceofBirth, e.MailId WorkEmail,
    e.Experience, IFNULL(e.DesignationId, 0) DesignationId, g.DesignationName DesignatedAs, PurFmt(e.JoiningDate) JoiningDate, e.JobType,
    e.JoiningCostCenter, cc.CC_Name JoiningCCName, CAST(e.TransitDays AS CHAR) TransitDay, e.ReportTo,
    CONCAT_WS(' ', r.FirstName, r.LastName) ReportToName, IFNULL(e.DepartmentId, 0) DepartmentId, d.DepartmentName Department,
    e.BankAccountNo, e.BankName, e.IFSCCode IFSCcode, e.BankAddress, e.UANExist, e.UANNo UANNumber, e.AadharNo AdharNo,
    e.PanNo, e.UserName, e.ApprovalStatus Status, e.WorkFlowLevelId MOID, e.EmployeeId Id, e.CreatedBy Createdby
  FROM EmpolyeeInfo e
  LEFT JOIN EmployeeCategory c ON c.CategoryId = e.CategoryId
  LEFT JOIN Cost_Center cc ON cc.CC_Code = e.JoiningCostCenter
  LEFT JOIN EmpolyeeInfo r ON r.EmpRefNo = e.ReportTo
  LEFT JOIN Departments d ON d.DepartmentId = e.DepartmentId
  LEFT JOIN Designations g ON g.DesignationId = e.DesignationId
  WHERE e.EmpRefNo = EmpRefNo;
END //

-- The registrations waiting for the role's level of StaffRegistration.
CREATE PROCEDURE spGetVerificationStaff(IN Roleip INT)
BEGIN
  SELECT e.EmpRefNo, CONCAT_WS(' ', e.FirstName, e.LastName) FirstName, e.LastName, IFNULL(c.CategoryName, e.Category) Category,
    e.JoiningType, PurFmt(e.JoiningDate) JoiningDate, e.JoiningCostCenter, e.Mobileno ContactMobile, e.ApprovalStatus Status,
    e.WorkFlowLevelId MOID, e.CreatedBy Createdby
  FROM EmpolyeeInfo e
  LEFT JOIN EmployeeCategory c ON c.CategoryId = e.CategoryId
  WHERE e.ApprovalStatus = CAST(WorkFlowRoleLevel(e.WorkFlowLevelId, Roleip) - 1 AS CHAR)
  ORDER BY e.EmployeeId DESC;
END //

-- The approved staff.
CREATE PROCEDURE spGetAllStaff(IN RoleID INT)
BEGIN
  SELECT e.EmpRefNo, e.FirstName, e.LastName, e.MiddleName, IFNULL(c.CategoryName, e.Category) Category, IFNULL(e.CategoryId, 0) CategoryId,
    e.JoiningType, PurFmt(e.JoiningDate) JoiningDate, e.JoiningCostCenter, e.Mobileno ContactMobile, e.MailId WorkEmail,
    e.ReportTo, e.UserName, e.ApprovalStatus Status, e.WorkFlowLevelId MOID
  FROM EmpolyeeInfo e
  LEFT JOIN EmployeeCategory c ON c.CategoryId = e.CategoryId
  WHERE e.ApprovalStatus = 'Approved' AND e.Status <> 'Left'
  ORDER BY e.EmpRefNo;
END //

-- Employees of the category that a category reports to.
CREATE PROCEDURE spGetReportToEmpid(IN Categoryid INT)
BEGIN
  SELECT e.EmpRefNo, CONCAT_WS(' ', e.FirstName, e.LastName) FirstName
  FROM EmpolyeeInfo e
  WHERE e.ApprovalStatus = 'Approved' AND e.Status <> 'Left'
    AND e.CategoryId = (SELECT c.ReportToCategoryId FROM EmployeeCategory c WHERE c.CategoryId = Categoryid);
END //

-- Employees that left, of a category, whose name or number starts with the prefix (for rejoining).
CREATE PROCEDURE spGetAutoCompleteOldEmp(IN Employee VARCHAR(100), IN Category VARCHAR(100))
BEGIN
  SELECT e.EmpRefNo, e.FirstName, e.LastName, e.UserName OldEmpUsername, IFNULL(e.CategoryId, 0) CategoryId, e.Category
  FROM EmpolyeeInfo e
  WHERE e.Status = 'Left' AND (IFNULL(Category, '') = '' OR e.Category = Category OR CAST(e.CategoryId AS CHAR) = Category)
    AND (e.EmpRefNo LIKE CONCAT(IFNULL(Employee, ''), '%') OR e.FirstName LIKE CONCAT(IFNULL(Employee, ''), '%'));
END //

-- Approved employees whose name or number starts with the prefix.
CREATE PROCEDURE spGetEmployeeExtender(IN prefix VARCHAR(100))
BEGIN
  SELECT e.EmpRefNo, CONCAT(e.EmpRefNo, ',', CONCAT_WS(' ', e.FirstName, e.LastName)) FirstName, e.LastName, e.JoiningCostCenter
  FROM EmpolyeeInfo e
  WHERE e.ApprovalStatus = 'Approved' AND e.Status <> 'Left'
    AND (e.EmpRefNo LIKE CONCAT(IFNULL(prefix, ''), '%') OR e.FirstName LIKE CONCAT(IFNULL(prefix, ''), '%'));
END //

-- All employees (any state) whose name or number starts with the prefix, for reports.
CREATE PROCEDURE spGetEmployeeExtenderReport(IN prefix VARCHAR(100))
BEGIN
  SELECT e.EmpRefNo, CONCAT(e.EmpRefNo, ',', CONCAT_WS(' ', e.FirstName, e.LastName)) FirstName, e.LastName, e.JoiningCostCenter,
    e.ApprovalStatus Status
  FROM EmpolyeeInfo e
  WHERE e.EmpRefNo LIKE CONCAT(IFNULL(prefix, ''), '%') OR e.FirstName LIKE CONCAT(IFNULL(prefix, ''), '%');
END //

-- Departments.
-- Employee banks: add ('Add'), rename ('Update') or remove ('Delete'); a name taken is 'Exist'.
CREATE PROCEDURE spInsertEmployeeBank(IN Action VARCHAR(50), IN BankName VARCHAR(100), IN Id INT, IN Createdby VARCHAR(100),
  OUT AddResult VARCHAR(500))
BEGIN
  IF Action = 'Delete' THEN
    DELETE FROM EmployeeBanks WHERE BankId = Id;
    SET AddResult = IF(ROW_COUNT() > 0, 'Submited', 'Not Found');
  ELSEIF EXISTS (SELECT 1 FROM EmployeeBanks b WHERE b.BankName = BankName AND b.BankId <> IFNULL(Id, 0)) THEN
    SET AddResult = 'Exist';
  ELSEIF Action = 'Update' THEN
    UPDATE EmployeeBanks b SET b.BankName = BankName WHERE b.BankId = Id;
    SET AddResult = IF(ROW_COUNT() > 0, 'Submited', 'Not Found');
  ELSE
    INSERT INTO EmployeeBanks (BankName, CreatedBy) VALUES (BankName, Createdby);
    SET AddResult = 'Submited';
  END IF;
END //

CREATE PROCEDURE spGetEmployeeBanks()
BEGIN
  SELECT CAST(b.BankId AS CHAR) Bank_Id, b.BankName Bank_Name FROM EmployeeBanks b ORDER BY b.BankName;
END //

-- Employee categories: a name or code taken is 'Exist'.
CREATE PROCEDURE spInsertEmployeeCategory(IN Categoryname VARCHAR(100), IN Createdby VARCHAR(100), IN ReportToId INT,
  IN Action VARCHAR(50), IN CategoryCode VARCHAR(50), OUT AddCategoryRule VARCHAR(500))
BEGIN
  IF EXISTS (SELECT 1 FROM EmployeeCategory c WHERE c.CategoryName = Categoryname OR (IFNULL(CategoryCode, '') <> '' AND c.CategoryCode = CategoryCode)) THEN
    SET AddCategoryRule = 'Exist';
  ELSE
    INSERT INTO EmployeeCategory (CategoryName, CategoryCode, ReportToCategoryId, CreatedBy)
    VALUES (Categoryname, CategoryCode, IFNULL(ReportToId, 0), Createdby);
    SET AddCategoryRule = 'Submited';
  END IF;
END //

CREATE PROCEDURE spUpdateEmpCategory(IN CategoryId INT, IN Name VARCHAR(100), IN Createdby VARCHAR(100), IN ReportToID INT,
  IN RoleId INT, IN Code VARCHAR(50), OUT RuleStatus VARCHAR(500))
BEGIN
  IF EXISTS (SELECT 1 FROM EmployeeCategory c WHERE c.CategoryId <> CategoryId
             AND (c.CategoryName = Name OR (IFNULL(Code, '') <> '' AND c.CategoryCode = Code))) THEN
    SET RuleStatus = 'Exist';
  ELSE
    UPDATE EmployeeCategory c SET c.CategoryName = Name, c.CategoryCode = Code, c.ReportToCategoryId = IFNULL(ReportToID, 0)
    WHERE c.CategoryId = CategoryId;
    SET RuleStatus = IF(ROW_COUNT() > 0 OR EXISTS (SELECT 1 FROM EmployeeCategory c WHERE c.CategoryId = CategoryId), 'Submited', 'Not Found');
  END IF;
END //

-- Transfers: a new one waits at Status '0' of EmployeeTransfer; one pending per employee.
CREATE PROCEDURE spSaveEmployeeTransferDetails(IN Employeeid VARCHAR(50), IN RelievingCC VARCHAR(50), IN JoiningCC VARCHAR(50),
  IN RelievingDate VARCHAR(50), IN JoiningDate VARCHAR(50), IN Remarks VARCHAR(500), IN CreatedBy VARCHAR(100), IN Roleid INT,
  OUT AddStatus VARCHAR(200))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM EmpolyeeInfo e WHERE e.EmpRefNo = Employeeid AND e.ApprovalStatus = 'Approved') THEN
    SET AddStatus = 'Employee Not Found';
  ELSEIF IFNULL(RelievingCC, '') = IFNULL(JoiningCC, '') THEN
    SET AddStatus = 'Same Cost Center';
  ELSEIF EXISTS (SELECT 1 FROM EmployeeTransfers t WHERE t.EmployeeId = Employeeid AND t.Status NOT IN ('Approved', 'Rejected')) THEN
    SET AddStatus = 'Transfer Pending';
  ELSE
    INSERT INTO EmployeeTransfers (EmployeeId, RelievingCC, JoiningCC, RelievingDate, JoiningDate, Remarks, CreatedBy)
    VALUES (Employeeid, RelievingCC, JoiningCC, HRDate(RelievingDate), HRDate(JoiningDate), Remarks, CreatedBy);
    SET AddStatus = 'Successfull';
  END IF;
END //

-- The transfers waiting for the role's level (p_All: all transfers), or one transfer (p_Lvid).
CREATE PROCEDURE HRTransferRows(IN p_Role INT, IN p_Lvid INT, IN p_All BOOLEAN)
BEGIN
  SELECT CAST(t.TransferId AS CHAR) lid, t.EmployeeId, t.EmployeeId EmpRefNo, CONCAT_WS(' ', e.FirstName, e.LastName) EmployeeName,
    e.FirstName, t.RelievingCC FromCC, t.JoiningCC ToCC, PurFmt(t.RelievingDate) RelievingDate, PurFmt(t.JoiningDate) JoiningDate,
    t.Remarks, t.Status, CAST(t.WorkFlowLevelId AS CHAR) MOID, t.ApprovalRemarks ReturnNotes, t.CreatedBy Createdby
  FROM EmployeeTransfers t LEFT JOIN EmpolyeeInfo e ON e.EmpRefNo = t.EmployeeId
  WHERE IF(IFNULL(p_Lvid, 0) <> 0, t.TransferId = p_Lvid, p_All OR t.Status = CAST(WorkFlowRoleLevel(t.WorkFlowLevelId, p_Role) - 1 AS CHAR))
  ORDER BY t.TransferId DESC;
END //

-- The transfers waiting for the role's level (RoleID), or one transfer (Lvid).
CREATE PROCEDURE spVerifyEmployeeTransferGrid(IN RoleID INT, IN Lvid INT)
BEGIN
  CALL HRTransferRows(RoleID, Lvid, 0);
END //

-- The transfers report: all transfers (Lvid empty or 0), or one.
CREATE PROCEDURE spVerifyEmployeeTransferReport(IN Lvid INT)
BEGIN
  CALL HRTransferRows(NULL, Lvid, 1);
END //

-- The role's action on a transfer at its level; when approved, the employee joins the new cost centre.
CREATE PROCEDURE spApproveEmployeeTransfer(IN Rid VARCHAR(20), IN Action VARCHAR(50), IN AprovalRemarks VARCHAR(500),
  IN Approvedby VARCHAR(100), IN RoleId VARCHAR(20), OUT Transferresult VARCHAR(500))
BEGIN
  UPDATE EmployeeTransfers t SET t.Status = WorkFlowNextStatus(t.WorkFlowLevelId, RoleId, Action),
    t.ApprovalRemarks = AprovalRemarks, t.ApprovedBy = Approvedby
  WHERE t.TransferId = Rid AND t.Status = CAST(WorkFlowRoleLevel(t.WorkFlowLevelId, RoleId) - 1 AS CHAR);
  IF ROW_COUNT() > 0 THEN
    UPDATE EmpolyeeInfo e JOIN EmployeeTransfers t ON t.EmployeeId = e.EmpRefNo
    SET e.JoiningCostCenter = t.JoiningCC
    WHERE t.TransferId = Rid AND t.Status = 'Approved';
    SET Transferresult = 'Submitted';
  ELSE
    SET Transferresult = 'Not Authorized';
  END IF;
END //

-- The employee's current cost centre.
CREATE PROCEDURE spGetEmployeeCCCode(IN Empid VARCHAR(50))
BEGIN
  SELECT e.EmpRefNo EmployeeId, e.EmpRefNo, e.FirstName, CONCAT_WS(' ', e.FirstName, e.LastName) EmployeeName, e.JoiningCostCenter FromCC
  FROM EmpolyeeInfo e WHERE e.EmpRefNo = Empid;
END //

-- The cost centres an employee of a cost centre may move to.
CREATE PROCEDURE spGetAllEmpCC(IN CCCODE VARCHAR(50))
BEGIN
  SELECT c.CC_Code, CONCAT(c.CC_Code, ',', c.CC_Name) CC_Name FROM Cost_Center c
  WHERE c.CC_Code <> IFNULL(CCCODE, '') AND c.Status = 'Approved' AND IFNULL(c.CC_status, 'Open') = 'Open' ORDER BY c.CC_Code;
END //

-- The states that cost centres are in.
CREATE PROCEDURE spGetCostCenterStates()
BEGIN
  SELECT DISTINCT s.StateId State_ID, s.StateName State_Name FROM CountryStates s
  JOIN Cost_Center c ON c.State_Id = s.StateId AND c.Status = 'Approved' ORDER BY s.StateName;
END //

-- Whether a state is in a comma list of states (an empty list or state 0: every state).
CREATE FUNCTION HRStateIn(p_State INT, p_States VARCHAR(1000)) RETURNS BOOLEAN DETERMINISTIC
RETURN ListCount(p_States) = 0 OR p_State = 0 OR FIND_IN_SET(p_State, REPLACE(p_States, ' ', '')) //

-- Holidays: 'Add' (one row per state of the comma list; none or 0: all states), 'Delete' (by name).
CREATE PROCEDURE spInsertHolidays(IN Holidayname VARCHAR(100), IN Holidaydate VARCHAR(50), IN HolidayType VARCHAR(50),
  IN States VARCHAR(1000), IN Createdby VARCHAR(100), IN Action VARCHAR(50), OUT AddHolidayRule VARCHAR(500))
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE v_Date DATE DEFAULT HRDate(Holidaydate);
  IF Action = 'Delete' THEN
    DELETE FROM Holidays WHERE Holidays.HolidayName = Holidayname;
    SET AddHolidayRule = IF(ROW_COUNT() > 0, 'Deleted', 'Not Found');
  ELSEIF IFNULL(TRIM(Holidayname), '') = '' OR v_Date IS NULL THEN
    SET AddHolidayRule = 'Holiday Name And Date Required';
  ELSEIF EXISTS (SELECT 1 FROM Holidays h WHERE h.HolidayName = Holidayname OR (h.HolidayDate = v_Date AND HRStateIn(h.StateId, States))) THEN
    SET AddHolidayRule = 'Exist';
  ELSE
    WHILE i <= GREATEST(ListCount(States), 1) DO
      INSERT INTO Holidays (HolidayName, HolidayDate, HolidayType, StateId, [Year], CreatedBy)
      VALUES (Holidayname, v_Date, HolidayType, IF(ListCount(States) = 0, 0, ListItem(States, i)), YEAR(v_Date), Createdby);
      SET i = i + 1;
    END WHILE;
    SET AddHolidayRule = 'Submited';
  END IF;
END //

-- This year's holidays of a cost centre's state and of the whole country.
CREATE PROCEDURE spCheckHRRuleForAttendance(IN CCCode VARCHAR(50))
BEGIN
  SELECT DISTINCT PurFmt(h.HolidayDate) holiday FROM Holidays h
  WHERE h.[Year] = YEAR(CURDATE())
    AND (h.StateId = 0 OR h.StateId = (SELECT c.State_Id FROM Cost_Center c WHERE c.CC_Code = CCCode))
  ORDER BY 1;
END //

-- Leave rules (approved at once): one per state of the list (none: all states). 'Update' replaces
-- the rules of CurrentLeaveTypeid for the category; a rule of the same type, category and state is 'Exist'.
CREATE PROCEDURE spInsertELPaidLeaves(IN Leavetypeid INT, IN Leavetype VARCHAR(100), IN Effectivedate VARCHAR(50),
  IN CategoryId INT, IN States VARCHAR(1000), IN CarryFwdToNextYear VARCHAR(10), IN Nofleaves INT, IN Createdby VARCHAR(100),
  IN Action VARCHAR(50), IN CurrentLeaveTypeid INT, IN Creditedby VARCHAR(50), IN NofleavesForCredited INT,
  OUT AddLeaveRule VARCHAR(500))
BEGIN
  DECLARE i INT DEFAULT 1;
  IF Action LIKE 'Update%' THEN
    UPDATE HRELPaidLeaveRules r SET r.Status = 'Inactive'
    WHERE r.Status = 'Approved' AND r.LeaveTypeId = IFNULL(NULLIF(CurrentLeaveTypeid, 0), Leavetypeid) AND r.EmpCategoryId = IFNULL(CategoryId, 0);
  END IF;
  IF Leavetypeid = 7 AND Action LIKE 'Remove%' THEN
    UPDATE HRELPaidLeaveRules r SET r.Status = 'Inactive' WHERE r.Status = 'Approved' AND r.LeaveTypeId <> 7;
  END IF;
  IF EXISTS (SELECT 1 FROM HRELPaidLeaveRules r WHERE r.Status = 'Approved' AND r.LeaveTypeId = Leavetypeid
             AND r.EmpCategoryId = IFNULL(CategoryId, 0) AND HRStateIn(r.StateId, States)) THEN
    SET AddLeaveRule = 'Exist';
  ELSE
    WHILE i <= GREATEST(ListCount(States), 1) DO
      INSERT INTO HRELPaidLeaveRules (LeaveTypeId, EffectiveDate, CarryFwdToNextYear, EmpCategoryId, StateId, NoOfLeaves, Creditedby, NofleavesForCredited, CreatedBy)
      VALUES (Leavetypeid, HRDate(Effectivedate), CarryFwdToNextYear, IFNULL(CategoryId, 0), IF(ListCount(States) = 0, 0, ListItem(States, i)),
              IFNULL(Nofleaves, 0), Creditedby, NofleavesForCredited, Createdby);
      SET i = i + 1;
    END WHILE;
    SET AddLeaveRule = 'Submited';
  END IF;
END //

CREATE PROCEDURE spDeleteELPaidLeave(IN Createdby VARCHAR(100), IN Leavetypeid VARCHAR(20), OUT DeleteLeaveRule VARCHAR(500))
BEGIN
  UPDATE HRELPaidLeaveRules r SET r.Status = 'Deleted' WHERE r.Status = 'Approved' AND r.LeaveTypeId = Leavetypeid;
  SET DeleteLeaveRule = IF(ROW_COUNT() > 0, 'Deleted', 'Not Found');
END //

-- 'Exist' when an approved rule of the leave type, category and one of the states is there.
CREATE PROCEDURE spCheckOTherleaves(IN LeaveTypeId INT, IN CategoryId INT, IN States VARCHAR(1000))
BEGIN
  SELECT 'Exist' FROM HRELPaidLeaveRules r
  WHERE r.Status = 'Approved' AND r.LeaveTypeId = LeaveTypeId AND r.EmpCategoryId = IFNULL(CategoryId, 0) AND HRStateIn(r.StateId, States)
  LIMIT 1;
END //

-- The employee of a user id: the employee number, or the user name an employee signs in with.
CREATE FUNCTION HREmployee(p_UID VARCHAR(100)) RETURNS VARCHAR(50) READS SQL DATA
RETURN (SELECT MIN(e.EmpRefNo) FROM EmpolyeeInfo e WHERE e.EmpRefNo = p_UID OR e.UserName = p_UID) //

-- The days of a leave type that an employee has and has taken this year.
CREATE FUNCTION HRLeaveAllowed(p_Emp VARCHAR(50), p_Type INT) RETURNS INT READS SQL DATA
RETURN IFNULL((SELECT MAX(r.NoOfLeaves) FROM HRELPaidLeaveRules r JOIN EmpolyeeInfo e ON e.EmpRefNo = p_Emp
  LEFT JOIN Cost_Center c ON c.CC_Code = e.JoiningCostCenter
  WHERE r.Status = 'Approved' AND r.LeaveTypeId = p_Type AND r.EmpCategoryId IN (0, IFNULL(e.CategoryId, 0))
    AND r.StateId IN (0, IFNULL(c.State_Id, 0))), 0) //

CREATE FUNCTION HRLeaveTaken(p_Emp VARCHAR(50), p_Type INT) RETURNS DECIMAL(8,1) READS SQL DATA
RETURN IFNULL((SELECT SUM(l.NoofDays) FROM LeaveDetails l WHERE l.Employeeid = p_Emp AND l.LeaveTypeid = p_Type
  AND l.Status <> 'Rejected' AND YEAR(l.FromDate) = YEAR(CURDATE())), 0) //

-- The leave types that apply to the employee.
CREATE PROCEDURE spGetLeaveTypes(IN UID VARCHAR(100))
BEGIN
  DECLARE v_Emp VARCHAR(50) DEFAULT HREmployee(UID);
  SELECT DISTINCT m.LeaveTypeid LeaveId, m.LeaveType LeaveName FROM LeaveTypeMaster m
  WHERE HRLeaveAllowed(v_Emp, m.LeaveTypeid) > 0 ORDER BY m.LeaveTypeid;
END //

-- The employee's days of a leave type: allowed, taken, balance.
CREATE PROCEDURE spGetLeaveCount(IN LeaveType VARCHAR(20), IN UID VARCHAR(100))
BEGIN
  DECLARE v_Emp VARCHAR(50) DEFAULT HREmployee(UID);
  SELECT m.LeaveType, CAST(m.LeaveTypeid AS CHAR) LeaveTypeid, v_Emp Employeeid,
    CAST(HRLeaveAllowed(v_Emp, m.LeaveTypeid) AS CHAR) Noofleaves,
    CAST(HRLeaveTaken(v_Emp, m.LeaveTypeid) AS CHAR) NoofDays,
    CAST(HRLeaveAllowed(v_Emp, m.LeaveTypeid) - HRLeaveTaken(v_Emp, m.LeaveTypeid) AS CHAR) Balanceleaves,
    (SELECT MAX(r.CarryFwdToNextYear) FROM HRELPaidLeaveRules r WHERE r.Status = 'Approved' AND r.LeaveTypeId = m.LeaveTypeid) CarryForward
  FROM LeaveTypeMaster m WHERE m.LeaveTypeid = LeaveType;
END //

-- A leave application (Status '0' of LeaveApplication), within the employee's balance.
CREATE PROCEDURE spSaveLeaveDetails(IN Employeeid VARCHAR(50), IN LeaveTypeid VARCHAR(20), IN FromDate VARCHAR(50),
  IN ToDate VARCHAR(50), IN NoofDays VARCHAR(20), IN Remarks VARCHAR(500), IN CreatedBy VARCHAR(100), OUT AddStatus VARCHAR(200))
BEGIN
  DECLARE v_Emp VARCHAR(50) DEFAULT HREmployee(Employeeid);
  DECLARE v_From DATE DEFAULT HRDate(FromDate);
  DECLARE v_To DATE DEFAULT HRDate(ToDate);
  IF v_Emp IS NULL THEN
    SET AddStatus = 'Employee Not Found';
  ELSEIF v_From IS NULL OR v_To IS NULL OR v_To < v_From THEN
    SET AddStatus = 'Invalid Dates';
  ELSEIF EXISTS (SELECT 1 FROM LeaveDetails l WHERE l.Employeeid = v_Emp AND l.Status <> 'Rejected'
                 AND l.FromDate <= v_To AND l.ToDate >= v_From) THEN
    SET AddStatus = 'Leave Already Applied';
  ELSEIF HRLeaveAllowed(v_Emp, LeaveTypeid) - HRLeaveTaken(v_Emp, LeaveTypeid) < CAST(NoofDays AS DECIMAL(8,1)) THEN
    SET AddStatus = 'Insufficient Leave Balance';
  ELSE
    INSERT INTO LeaveDetails (Employeeid, LeaveTypeid, FromDate, ToDate, NoofDays, Remarks, CreatedBy)
    VALUES (v_Emp, LeaveTypeid, v_From, v_To, CAST(NoofDays AS DECIMAL(8,1)), Remarks, CreatedBy);
    SET AddStatus = 'Successfull';
  END IF;
END //

-- Leave applications waiting for the role's level (RoleId), or one application (Lvid).
CREATE PROCEDURE spGetLeaveDetailsGrid(IN RoleId INT, IN Lvid INT)
BEGIN
  SELECT CAST(l.LeaveId AS CHAR) lid, l.Employeeid, CONCAT_WS(' ', e.FirstName, e.LastName) EmployeeName,
    CONCAT_WS(' ', e.FirstName, e.LastName) Name, m.LeaveType, CAST(l.LeaveTypeid AS CHAR) LeaveTypeid,
    PurFmt(l.FromDate) FromDate, PurFmt(l.ToDate) ToDate, CAST(l.NoofDays AS CHAR) NoofDays,
    CAST(l.NoofDays AS CHAR) Noofleaves, l.Remarks, l.Status, l.CreatedBy Createdby, e.JoiningCostCenter cccode,
    CAST(HRLeaveAllowed(l.Employeeid, l.LeaveTypeid) - HRLeaveTaken(l.Employeeid, l.LeaveTypeid) AS CHAR) Balanceleaves
  FROM LeaveDetails l LEFT JOIN EmpolyeeInfo e ON e.EmpRefNo = l.Employeeid
  LEFT JOIN LeaveTypeMaster m ON m.LeaveTypeid = l.LeaveTypeid
  WHERE (IFNULL(Lvid, 0) <> 0 AND l.LeaveId = Lvid)
     OR (IFNULL(Lvid, 0) = 0 AND l.Status = CAST(WorkFlowRoleLevel(l.WorkFlowLevelId, RoleId) - 1 AS CHAR))
  ORDER BY l.LeaveId DESC;
END //

-- The signed-in approver's action on a leave application at the level of the approver's role.
CREATE PROCEDURE spVerifyleaveapplication(IN Rid VARCHAR(20), IN Action VARCHAR(50), IN Approvedby VARCHAR(100),
  OUT Leaveresult VARCHAR(500))
BEGIN
  DECLARE v_Role INT DEFAULT HRUserRole(Approvedby);
  UPDATE LeaveDetails l SET l.Status = WorkFlowNextStatus(l.WorkFlowLevelId, v_Role, Action), l.ApprovedBy = Approvedby
  WHERE l.LeaveId = Rid AND l.Status = CAST(WorkFlowRoleLevel(l.WorkFlowLevelId, v_Role) - 1 AS CHAR);
  SET Leaveresult = IF(ROW_COUNT() > 0, 'Submitted', 'Not Authorized');
END //

-- The leave applications of a period.
CREATE PROCEDURE spViewLeaveReportGrid(IN FromDate VARCHAR(50), IN ToDate VARCHAR(50))
BEGIN
  SELECT CAST(l.LeaveId AS CHAR) lid, l.Employeeid, CONCAT_WS(' ', e.FirstName, e.LastName) EmployeeName,
    CONCAT_WS(' ', e.FirstName, e.LastName) Name, m.LeaveType, CAST(l.LeaveTypeid AS CHAR) LeaveTypeid,
    PurFmt(l.FromDate) FromDate, PurFmt(l.ToDate) ToDate, CAST(l.NoofDays AS CHAR) NoofDays,
    CAST(l.NoofDays AS CHAR) Noofleaves, l.Remarks, l.Status, e.JoiningCostCenter cccode
  FROM LeaveDetails l LEFT JOIN EmpolyeeInfo e ON e.EmpRefNo = l.Employeeid
  LEFT JOIN LeaveTypeMaster m ON m.LeaveTypeid = l.LeaveTypeid
  WHERE l.FromDate <= IFNULL(HRDate(ToDate), '9999-12-31') AND l.ToDate >= IFNULL(HRDate(FromDate), '1000-01-01')
  ORDER BY l.FromDate, l.LeaveId;
END //

-- The attendance of an employee (ReportType 'ID') or of a cost centre ('CCCode') over a period,
-- as approved (EmployeeAttendance and its details are kept by 15-hr-payroll.sql).
CREATE PROCEDURE spGetAttendanceReportData(IN TypeValue VARCHAR(50), IN FromDate VARCHAR(50), IN ToDate VARCHAR(50), IN ReportType VARCHAR(20))
BEGIN
  SELECT ROW_NUMBER() OVER (ORDER BY a.AttendanceDate, d.EmployeeId) Rowno, PurFmt(a.AttendanceDate) Date, a.CCCode,
    a.TransactionNo RefNo, d.EmployeeId EmpID, d.Attendance
  FROM EmployeeAttendance a JOIN EmployeeAttendanceDetails d ON d.TransactionNo = a.TransactionNo
  WHERE a.Status = 'Approved'
    AND a.AttendanceDate BETWEEN IFNULL(HRDate(FromDate), '1000-01-01') AND IFNULL(HRDate(ToDate), '9999-12-31')
    AND ((ReportType = 'ID' AND d.EmployeeId = TypeValue) OR (ReportType <> 'ID' AND a.CCCode = TypeValue));
END //
DELIMITER ;
