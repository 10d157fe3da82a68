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
