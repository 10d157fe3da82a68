-- Banks, cheques, bank and cash vouchers, journal vouchers, term and unsecured loans, fixed
-- deposits (Accounts).

-- Master operations of these records (their WorkFlowLevelId); closing a bank account (200) and a
-- term-loan agency (242) are the ones the code names (seeded by 07).
INSERT IGNORE INTO MasterOperation (MasterOperationID, MasterOperationCode, MasterOperationDescription) VALUES
  (1300, 'NewBankAccount', 'Bank account creation'),
  (1302, 'ChequeBook', 'Cheque book'),
  (1303, 'CCBankDeposit', 'Cost centre cash deposited in a bank'),
  (1304, 'BankWithdraw', 'Bank withdrawal'),
  (1305, 'BankTransfer', 'Bank to bank transfer'),
  (1306, 'CCCashTransfer', 'Cost centre to cost centre cash transfer'),
  (1307, 'CentralDayBook', 'Central day book'),
  (1308, 'JournalVoucher', 'Journal voucher'),
  (1309, 'TLAgency', 'Term loan agency'),
  (242, 'CloseTLAgency', 'Term loan agency closing'),
  (1311, 'TermLoan', 'Term loan'),
  (1312, 'TermLoanPayment', 'Term loan payment'),
  (1313, 'UnsecuredLoan', 'Unsecured loan'),
  (1314, 'OpenFD', 'Fixed deposit opening'),
  (1315, 'PartialFD', 'Fixed deposit partial withdrawal'),
  (1316, 'CloseFD', 'Fixed deposit closing'),
  (1317, 'FDInterest', 'Fixed deposit interest');

-- Kinds of bank transactions (BankTransactions.TypeOfTransactionId); 9 (cost centre deposit),
-- 11 (FD opening) and 27 are the IDs the code names.
CREATE TABLE PaymentType (
  PaymentTypeID INT PRIMARY KEY,
  PaymentTypeName VARCHAR(100) NOT NULL
);
INSERT INTO PaymentType (PaymentTypeID, PaymentTypeName) VALUES
  (1, 'Invoice Service'), (2, 'Advance'), (3, 'Retention'), (4, 'Hold'), (6, 'General'), (9, 'CCBankDeposit'), (11, 'FDOpen'), (12, 'FDPartial'), (13, 'FDClose'), (14, 'FDInterest'),
  (15, 'Withdraw'), (16, 'BankTransfer'), (17, 'UnsecuredLoanNew'), (18, 'UnsecuredLoanExisting'),
  (19, 'UnsecuredLoanReturn'), (20, 'CentralDayBook'), (21, 'TermLoan'), (22, 'TermLoanPayment'),
  (26, 'TDS'), (27, 'Vendor Advance'),
  (28, 'Vendor Invoice');

CREATE TABLE BankDetails (
  BankId INT AUTO_INCREMENT PRIMARY KEY,
  BankName VARCHAR(200) NOT NULL,
  BankLocation VARCHAR(200) NULL,
  AccountType VARCHAR(50) NULL,
  AccountNo VARCHAR(50) NOT NULL,
  AccountHolderName VARCHAR(200) NULL,
  OpeningBalance DECIMAL(18,2) NOT NULL DEFAULT 0,
  Balance DECIMAL(18,2) NOT NULL DEFAULT 0,
  MinimunBalance DECIMAL(18,2) NOT NULL DEFAULT 0,
  AccountOpeningDate DATETIME NULL,
  BalanceAsOnDate DATETIME NULL,
  NatureGroupId VARCHAR(20) NULL,
  GroupId VARCHAR(20) NULL,
  SubGroupId VARCHAR(20) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  BankStatus VARCHAR(20) NOT NULL DEFAULT 'Open',
  WorkFlowLevelId INT NOT NULL DEFAULT 1300,
  ApprovalRemarks VARCHAR(500) NULL,
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedBy VARCHAR(100) NULL,
  ModifiedOn DATETIME NULL
);

CREATE TABLE BankTransactions (
  BankTransactionId INT AUTO_INCREMENT PRIMARY KEY,
  BankorCash VARCHAR(10) NULL,
  CCCode VARCHAR(50) NULL,
  PartyCode VARCHAR(50) NULL,
  VerificationStatus VARCHAR(50) NULL,
  VerificationRemarks VARCHAR(500) NULL,
  TransactionRefNo VARCHAR(50) NOT NULL,
  BankID INT NOT NULL,
  TypeOfTransactionId INT NOT NULL,
  ModeOfPay VARCHAR(50) NULL,
  Number VARCHAR(50) NULL,
  TransactionDate DATETIME NULL,
  Credit DECIMAL(18,2) NULL,
  Debit DECIMAL(18,2) NULL,
  Remarks VARCHAR(500) NULL,
  ApprovalNote VARCHAR(500) NULL,
  TransactionStatus VARCHAR(20) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NOT NULL,
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedBy VARCHAR(100) NULL
);

-- The other side of a bank transaction: a cost centre, a payee, an FD number, a bank.
CREATE TABLE BankTransactionsLog (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  CCCode VARCHAR(50) NULL,
  DCACode VARCHAR(50) NULL,
  SubDCACode VARCHAR(50) NULL,
  InvoiceNo VARCHAR(100) NULL,
  Type VARCHAR(50) NULL,
  TransactionRefNo VARCHAR(50) NOT NULL,
  No VARCHAR(100) NULL,
  Amount DECIMAL(18,2) NULL
);

CREATE TABLE Cheque_Master (
  chequeid INT AUTO_INCREMENT PRIMARY KEY,
  bankname VARCHAR(200) NOT NULL,
  issuedate DATETIME NULL,
  [from] INT NOT NULL,
  [to] INT NOT NULL,
  description VARCHAR(500) NULL,
  status VARCHAR(20) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NOT NULL DEFAULT 1302,
  ApprovalNote VARCHAR(500) NULL,
  CreatedBy VARCHAR(100) NULL
);

CREATE TABLE Cheque_Nos (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  chequeid INT NOT NULL,
  chequeno VARCHAR(50) NOT NULL,
  Status VARCHAR(20) NOT NULL DEFAULT 'Open'
);

CREATE TABLE CashBook (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  VoucherId VARCHAR(50) NOT NULL,
  VoucherDate DATETIME NULL,
  VoucherPaidDate DATETIME NULL,
  Remarks VARCHAR(500) NULL,
  PaidTo VARCHAR(200) NULL,
  CCCode VARCHAR(50) NULL,
  DCACode VARCHAR(50) NULL,
  SubDca VARCHAR(50) NULL,
  ITCode VARCHAR(50) NULL,
  Credit DECIMAL(18,2) NULL,
  Debit DECIMAL(18,2) NULL,
  Balance DECIMAL(18,2) NULL,
  Paid_Against VARCHAR(50) NULL,
  VoucherType VARCHAR(50) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  WorkFlowLevelID INT NULL,
  ApprovalNote VARCHAR(500) NULL,
  CreatedBy VARCHAR(100) NULL,
  CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedBy VARCHAR(100) NULL,
  ModifiedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE CentralDayBook (
  Rowid INT AUTO_INCREMENT PRIMARY KEY,
  TransferType VARCHAR(50) NULL,
  TransferDate DATETIME NULL,
  BankId VARCHAR(20) NULL,
  CCCode VARCHAR(50) NULL,
  Description VARCHAR(500) NULL,
  Amount DECIMAL(18,2) NOT NULL DEFAULT 0,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NOT NULL DEFAULT 1307,
  ApprovalNote VARCHAR(500) NULL,
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE JVDetails (
  JVId INT AUTO_INCREMENT PRIMARY KEY,
  TransactionRefno VARCHAR(50) NOT NULL UNIQUE,
  JVCreationDate DATETIME NULL,
  Description VARCHAR(500) NULL,
  Amount DECIMAL(18,2) NOT NULL DEFAULT 0,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NOT NULL DEFAULT 1308,
  ApprovalNote VARCHAR(500) NULL,
  CreatedBy VARCHAR(100) NULL
);

CREATE TABLE JVTransactionDetails (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  TransactionRefno VARCHAR(50) NOT NULL,
  LedgerId INT NOT NULL,
  TransactionType VARCHAR(20) NOT NULL,
  Amount DECIMAL(18,2) NOT NULL
);

-- A ledger's approved journal entries, signed (debit +, credit -), with the other ledgers of each entry.
CREATE VIEW LedgerEntries AS
  SELECT t.Id, t.LedgerId, j.TransactionRefno AS VoucherNo, j.JVCreationDate AS EntryDate, j.Description,
    IF(t.TransactionType LIKE 'D%', t.Amount, 0) AS Debit, IF(t.TransactionType LIKE 'D%', 0, t.Amount) AS Credit,
    (SELECT GROUP_CONCAT(o.LedgerName SEPARATOR ', ') FROM JVTransactionDetails x JOIN Ledger o ON o.LedgerId = x.LedgerId
     WHERE x.TransactionRefno = t.TransactionRefno AND x.LedgerId <> t.LedgerId) AS Particular
  FROM JVTransactionDetails t JOIN JVDetails j ON j.TransactionRefno = t.TransactionRefno WHERE j.Status = 'Approved';

CREATE TABLE TermLoanAgency (
  termloanagencyid INT AUTO_INCREMENT PRIMARY KEY,
  Agencycode VARCHAR(50) NULL,
  Agencyname VARCHAR(200) NOT NULL,
  Address VARCHAR(500) NULL,
  NatureGroupId VARCHAR(20) NULL,
  GroupId VARCHAR(20) NULL,
  SubGroupId VARCHAR(20) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  AgencyStatus VARCHAR(20) NOT NULL DEFAULT 'Open',
  WorkFlowLevelId INT NOT NULL DEFAULT 1309,
  ApprovalNote VARCHAR(500) NULL,
  CreatedBy VARCHAR(100) NULL
);

CREATE TABLE TermLoan (
  Termloanid INT AUTO_INCREMENT PRIMARY KEY,
  LoanType VARCHAR(50) NULL,
  LoanNo VARCHAR(50) NOT NULL,
  Agencycode VARCHAR(50) NULL,
  LoanApplydate DATETIME NULL,
  DisbursalAmt DECIMAL(18,2) NULL,
  ProcessingAmt DECIMAL(18,2) NULL,
  TotalAmt DECIMAL(18,2) NULL,
  Inststartdate DATETIME NULL,
  Instenddate DATETIME NULL,
  NoofInstallments VARCHAR(20) NULL,
  InstallmentFreq VARCHAR(50) NULL,
  Interestrate VARCHAR(20) NULL,
  BankName VARCHAR(200) NULL,
  Bankdate DATETIME NULL,
  Modeofpay VARCHAR(50) NULL,
  Instrumentno VARCHAR(50) NULL,
  Loanpurpose VARCHAR(500) NULL,
  TransactionRefNo VARCHAR(50) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NOT NULL DEFAULT 1311,
  ApprovalNote VARCHAR(500) NULL,
  CreatedBy VARCHAR(100) NULL
);

CREATE TABLE TermLoanPayment (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  TransactionNo VARCHAR(50) NOT NULL,
  LoanNo VARCHAR(50) NOT NULL,
  PaymentType VARCHAR(50) NULL,
  BalPrAmount DECIMAL(18,2) NULL,
  PrincipleAmount DECIMAL(18,2) NULL,
  InterestAmount DECIMAL(18,2) NULL,
  NoofInstallments INT NULL,
  Remarks VARCHAR(500) NULL,
  BankName VARCHAR(200) NULL,
  Bankdate DATETIME NULL,
  Modeofpay VARCHAR(50) NULL,
  chequeid VARCHAR(20) NULL,
  Instrumentno VARCHAR(50) NULL,
  BankRemarks VARCHAR(500) NULL,
  TotalAmount DECIMAL(18,2) NULL,
  TransactionRefNo VARCHAR(50) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NOT NULL DEFAULT 1312,
  ApprovalNote VARCHAR(500) NULL,
  CreatedBy VARCHAR(100) NULL
);

CREATE TABLE UnsecuredLoan (
  UnsecuredLoadId INT AUTO_INCREMENT PRIMARY KEY,
  TransactionRefNo VARCHAR(50) NOT NULL,
  LoanNumber VARCHAR(50) NOT NULL,
  Name VARCHAR(200) NULL,
  Amount DECIMAL(18,2) NULL,
  Type VARCHAR(20) NULL,
  Date DATETIME NULL,
  IntrestRate DECIMAL(18,2) NULL,
  DeductionCCCode VARCHAR(50) NULL,
  DeductionDCA VARCHAR(50) NULL,
  DeductionSDCA VARCHAR(50) NULL,
  DeductionAmount DECIMAL(18,2) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  CreatedBy VARCHAR(100) NULL
);

CREATE TABLE FixedDeposit (
  FDRId INT AUTO_INCREMENT PRIMARY KEY,
  FDRNumber VARCHAR(50) NOT NULL,
  TransactionRefNo VARCHAR(50) NOT NULL,
  FDBeginDate DATETIME NULL,
  FDEndDate DATETIME NULL,
  FDValue DECIMAL(18,2) NOT NULL DEFAULT 0,
  Balance DECIMAL(18,2) NOT NULL DEFAULT 0,
  RateOfInterest DECIMAL(18,2) NULL,
  FDClosingDate DATETIME NULL,
  FDType VARCHAR(20) NOT NULL DEFAULT 'NewFD',
  FDStatus VARCHAR(20) NOT NULL DEFAULT 'Open',
  Status VARCHAR(20) NOT NULL DEFAULT '0',
  CreatedBy VARCHAR(100) NULL
);

-- Principal and interest paid out of a fixed deposit by a partial or closing withdrawal.
CREATE TABLE FDPayments (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  TransactionRefNo VARCHAR(50) NOT NULL,
  FDRNumber VARCHAR(50) NOT NULL,
  PaymentType VARCHAR(20) NOT NULL,
  Value DECIMAL(18,2) NOT NULL DEFAULT 0,
  Status VARCHAR(20) NOT NULL DEFAULT '0'
);

CREATE TABLE FDDeduction (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  TransactionRefNo VARCHAR(50) NOT NULL,
  DeductionType VARCHAR(50) NOT NULL,
  CCCode VARCHAR(50) NULL,
  DCACode VARCHAR(50) NULL,
  SubDCACode VARCHAR(50) NULL,
  DeductionValue DECIMAL(18,2) NOT NULL DEFAULT 0
);

CREATE TABLE FDMonthlyInterest (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  TransactionRefNo VARCHAR(50) NOT NULL,
  FDRNumber VARCHAR(50) NOT NULL,
  InterestDate DATETIME NULL,
  InterestValue DECIMAL(18,2) NOT NULL DEFAULT 0
);

DELIMITER //
-- The financial year (April to March, e.g. '2026-27') of a date given as text.
CREATE FUNCTION IF NOT EXISTS FinancialYear(d VARCHAR(50)) RETURNS VARCHAR(20) DETERMINISTIC
BEGIN
  DECLARE t DATETIME DEFAULT BLDate(d);
  DECLARE y INT DEFAULT YEAR(t) - IF(MONTH(t) < 4, 1, 0);
  RETURN CONCAT(y, '-', RIGHT(y + 1, 2));
END //

-- A date given as text ('2026-12-10', '10-Dec-2026', '12/10/2026 00:00:00') as DATETIME.
CREATE FUNCTION BLDate(d VARCHAR(50)) RETURNS DATETIME DETERMINISTIC
RETURN COALESCE(
  IF(d REGEXP '^[0-9]{4}-', CAST(LEFT(REPLACE(d, 'T', ' '), 19) AS DATETIME), NULL),
  STR_TO_DATE(d, '%d-%b-%Y'), STR_TO_DATE(d, '%d %b %Y'), STR_TO_DATE(d, '%m/%d/%Y %H:%i:%s'),
  STR_TO_DATE(d, '%m/%d/%Y')) //

-- The next transaction reference number of BankTransactions.
CREATE FUNCTION BLNextRefNo() RETURNS BIGINT READS SQL DATA
RETURN (SELECT IFNULL(MAX(CAST(t.TransactionRefNo AS UNSIGNED)), 100000) + 1 FROM BankTransactions t) //

-- A cheque number of a cheque book leaf (Cheque_Nos.Id), marked used.
CREATE FUNCTION BLUseCheque(p_Id VARCHAR(20)) RETURNS VARCHAR(50) MODIFIES SQL DATA
BEGIN
  DECLARE n VARCHAR(50);
  SELECT c.chequeno INTO n FROM Cheque_Nos c WHERE c.Id = p_Id;
  UPDATE Cheque_Nos c SET c.Status = 'Used' WHERE c.Id = p_Id;
  RETURN n;
END //

-- A bank named by its id or its name, as its id.
CREATE FUNCTION BLBankId(p_Bank VARCHAR(200)) RETURNS INT READS SQL DATA
RETURN (SELECT MIN(b.BankId) FROM BankDetails b WHERE CAST(b.BankId AS CHAR) = p_Bank OR b.BankName = p_Bank) //

-- Moves a bank transaction through the workflow of its master operation; on approval its credit
-- goes into and its debit out of the bank's balance. Returns 'Submitted', else 'Failed'.
CREATE PROCEDURE BLActOnTransaction(IN p_Where VARCHAR(20), IN p_Key VARCHAR(50), IN p_Role INT, IN p_Action VARCHAR(50),
  IN p_Note VARCHAR(500), IN p_By VARCHAR(100), OUT p_Result VARCHAR(100))
BEGIN
  DECLARE ref BIGINT;
  SELECT MIN(t.TransactionRefNo) INTO ref FROM BankTransactions t
  WHERE (p_Where = 'Id' AND t.BankTransactionId = p_Key) OR (p_Where = 'Ref' AND t.TransactionRefNo = p_Key);
  UPDATE BankTransactions t SET t.TransactionStatus = WorkFlowNextStatus(t.WorkFlowLevelId, p_Role, p_Action),
    t.ApprovalNote = p_Note, t.ModifiedBy = p_By
  WHERE t.TransactionRefNo = ref AND t.TransactionStatus = CAST(WorkFlowRoleLevel(t.WorkFlowLevelId, p_Role) - 1 AS CHAR);
  IF ROW_COUNT() = 0 THEN
    SET p_Result = 'Failed';
  ELSE
    UPDATE BankDetails b JOIN BankTransactions t ON t.BankID = b.BankId
    SET b.Balance = b.Balance + IFNULL(t.Credit, 0) - IFNULL(t.Debit, 0)
    WHERE t.TransactionRefNo = ref AND t.TransactionStatus = 'Approved';
    SET p_Result = 'Submitted';
  END IF;
END //

-- Bank accounts ------------------------------------------------------------------------------

-- Add: a new account awaiting approval ('Submited'; 'Exists' for an account number taken);
-- Update: the account's details while it awaits its first verification ('Updated');
-- Close: an open account whose closing was approved ('Closed').
CREATE PROCEDURE SPAddBankDetails(IN Bankid INT, IN BankName VARCHAR(200), IN Role VARCHAR(100), IN BankLocation VARCHAR(200),
  IN AccountType VARCHAR(50), IN AccountNo VARCHAR(50), IN AccountHolderName VARCHAR(200), IN OpeningBalance DECIMAL(18,2),
  IN MinimumBalance DECIMAL(18,2), IN AccountOpeningdate DATETIME, IN BalanceAsOndate DATETIME, IN Naturegrouppid VARCHAR(20),
  IN Action VARCHAR(20), IN Roleid INT, IN Groupid VARCHAR(20), IN SubgroupId VARCHAR(20), IN Createdby VARCHAR(100),
  OUT AddBankStatus VARCHAR(100))
BEGIN
  IF Action = 'Add' THEN
    IF EXISTS (SELECT 1 FROM BankDetails b WHERE b.AccountNo = AccountNo AND b.Status <> 'Rejected') THEN
      SET AddBankStatus = 'Exists';
    ELSE
      INSERT INTO BankDetails (BankName, BankLocation, AccountType, AccountNo, AccountHolderName, OpeningBalance, Balance,
        MinimunBalance, AccountOpeningDate, BalanceAsOnDate, NatureGroupId, GroupId, SubGroupId, CreatedBy)
      VALUES (BankName, BankLocation, AccountType, AccountNo, AccountHolderName, IFNULL(OpeningBalance, 0), IFNULL(OpeningBalance, 0),
        IFNULL(MinimumBalance, 0), AccountOpeningdate, BalanceAsOndate, Naturegrouppid, Groupid, SubgroupId, Createdby);
      SET AddBankStatus = 'Submited';
    END IF;
  ELSEIF Action = 'Update' THEN
    UPDATE BankDetails b SET b.BankName = BankName, b.BankLocation = BankLocation, b.AccountType = AccountType,
      b.AccountNo = AccountNo, b.AccountHolderName = AccountHolderName, b.OpeningBalance = IFNULL(OpeningBalance, 0),
      b.Balance = IFNULL(OpeningBalance, 0), b.MinimunBalance = IFNULL(MinimumBalance, 0), b.AccountOpeningDate = AccountOpeningdate,
      b.BalanceAsOnDate = BalanceAsOndate, b.NatureGroupId = Naturegrouppid, b.GroupId = IFNULL(Groupid, b.GroupId),
      b.SubGroupId = IFNULL(SubgroupId, b.SubGroupId), b.ModifiedBy = Createdby, b.ModifiedOn = NOW()
    WHERE b.BankId = Bankid AND b.Status = '0';
    SET AddBankStatus = IF(ROW_COUNT() = 0, 'Failed', 'Updated');
  ELSEIF Action = 'Close' THEN
    UPDATE BankDetails b SET b.BankStatus = 'Closed', b.ModifiedBy = Createdby, b.ModifiedOn = NOW()
    WHERE b.BankId = Bankid AND b.BankStatus <> 'Closed'
      AND EXISTS (SELECT 1 FROM ClosingDetails c WHERE c.ClosingFor = CAST(Bankid AS CHAR) AND c.WorkFlowLevelId = 200 AND c.Status = 'Approved');
    SET AddBankStatus = IF(ROW_COUNT() = 0, 'Failed', 'Closed');
  ELSE
    SET AddBankStatus = 'Failed';
  END IF;
END //

CREATE PROCEDURE spApproveBankAccount(IN Bankid VARCHAR(20), IN Accno VARCHAR(50), IN Action VARCHAR(50), IN Roleid VARCHAR(20),
  IN Approvalnote VARCHAR(500), IN Createdby VARCHAR(100), IN Bankstatus VARCHAR(20), OUT ApprBankstatus VARCHAR(100))
BEGIN
  UPDATE BankDetails b SET b.Status = WorkFlowNextStatus(b.WorkFlowLevelId, Roleid, Action), b.ApprovalRemarks = Approvalnote,
    b.ModifiedBy = Createdby, b.ModifiedOn = NOW()
  WHERE b.BankId = Bankid AND b.Status = CAST(WorkFlowRoleLevel(b.WorkFlowLevelId, Roleid) - 1 AS CHAR);
  SET ApprBankstatus = IF(ROW_COUNT() = 0, 'Failed', 'Submited');
END //

-- A returned (not yet verified) account's location and minimum balance.
CREATE PROCEDURE SpUpdateReturnedbankAcc(IN Status VARCHAR(20), IN MinBalance DECIMAL(18,2), IN BankLocation VARCHAR(200),
  IN ModifiedBy VARCHAR(100), IN BankId INT, IN RoleID INT, IN Role VARCHAR(100), OUT UpdatebankAccStatus VARCHAR(100))
BEGIN
  UPDATE BankDetails b SET b.MinimunBalance = IFNULL(MinBalance, b.MinimunBalance), b.BankLocation = IFNULL(BankLocation, b.BankLocation),
    b.ModifiedBy = ModifiedBy, b.ModifiedOn = NOW()
  WHERE b.BankId = BankId AND b.Status = '0';
  SET UpdatebankAccStatus = IF(ROW_COUNT() = 0, 'Failed', 'Submitted');
END //

-- Notify: the closing (master operation p_Moid) of p_For if p_Open; other actions move that notice through its workflow.
CREATE PROCEDURE BLCloseNotify(IN p_For VARCHAR(50), IN p_Moid INT, IN p_Open BOOLEAN, IN p_Action VARCHAR(50), IN p_Date DATETIME,
  IN p_By VARCHAR(100), IN p_Role INT, IN p_Remarks VARCHAR(500), OUT p_Result VARCHAR(100))
BEGIN
  IF p_Action = 'Notify' OR p_Action = 'Add' THEN
    IF EXISTS (SELECT 1 FROM ClosingDetails c WHERE c.ClosingFor = p_For AND c.WorkFlowLevelId = p_Moid AND c.Status <> 'Rejected') OR NOT p_Open THEN
      SET p_Result = 'Failed';
    ELSE
      INSERT INTO ClosingDetails (ClosingFor, WorkFlowLevelId, ClosingAsOnDate, Remarks, CreatedBy) VALUES (p_For, p_Moid, p_Date, p_Remarks, p_By);
      SET p_Result = 'Notified';
    END IF;
  ELSE
    UPDATE ClosingDetails c SET c.Status = WorkFlowNextStatus(c.WorkFlowLevelId, p_Role, p_Action), c.Remarks = IFNULL(p_Remarks, c.Remarks)
    WHERE c.ClosingFor = p_For AND c.WorkFlowLevelId = p_Moid AND c.Status = CAST(WorkFlowRoleLevel(c.WorkFlowLevelId, p_Role) - 1 AS CHAR);
    SET p_Result = IF(ROW_COUNT() = 0, 'Failed', 'Notified');
  END IF;
END //

-- Notify: the closing of an approved open account, awaiting approval; other actions move that
-- notice through the workflow of 'CloseBankAccount'.
CREATE PROCEDURE spBankCloseNotifications(IN Bankid INT, IN Action VARCHAR(50), IN ClosingDate DATETIME, IN Createdby VARCHAR(100),
  IN RoleId INT, IN Remarks VARCHAR(500), IN Status VARCHAR(20), OUT Notificationsuccess VARCHAR(100))
BEGIN
  CALL BLCloseNotify(Bankid, 200, EXISTS (SELECT 1 FROM BankDetails b WHERE b.BankId = Bankid AND b.Status = 'Approved' AND b.BankStatus = 'Open'),
    Action, ClosingDate, Createdby, RoleId, Remarks, Notificationsuccess);
END //

CREATE PROCEDURE spGetAllBankDetails()
BEGIN
  SELECT b.BankId AS Bankid, b.BankName, b.AccountNo AS Accountno, b.BankLocation AS Banklocation, b.AccountType,
    b.AccountHolderName, b.OpeningBalance, b.MinimunBalance AS MinimumBalance, b.AccountOpeningDate AS AccOpeningDate,
    b.BalanceAsOnDate AS BalanceAsOn, b.NatureGroupId, ng.NatureGroupName, b.GroupId, b.SubGroupId, b.Status, b.BankStatus,
    b.WorkFlowLevelId, b.WorkFlowLevelId AS MOID,
    (SELECT c.Status FROM ClosingDetails c WHERE c.ClosingFor = CAST(b.BankId AS CHAR) AND c.WorkFlowLevelId = 200 ORDER BY c.Id DESC LIMIT 1) AS CloseStatus
  FROM BankDetails b LEFT JOIN NatureOfGroup ng ON ng.NatureGroupId = b.NatureGroupId
  WHERE b.Status <> 'Rejected' ORDER BY b.BankId DESC;
END //

-- Approved open banks (their id and name).
CREATE PROCEDURE spGetBankDetails()
BEGIN
  SELECT CAST(b.BankId AS CHAR) AS Bank_Id, b.BankName AS Bank_Name FROM BankDetails b
  WHERE b.Status = 'Approved' AND b.BankStatus = 'Open' ORDER BY b.BankName;
END //

-- Cheque books --------------------------------------------------------------------------------

-- A cheque book of a bank (named by id or name) with leaves From..To, refused ('Exists') when a
-- leaf is in another book of that bank.
CREATE PROCEDURE spChequebook(IN BankId VARCHAR(200), IN `From` INT, IN `To` INT, IN Issuedate DATETIME, IN Description VARCHAR(500),
  IN Roleid INT, OUT AddChequnoStatus VARCHAR(200))
BEGIN
  DECLARE bname VARCHAR(200);
  DECLARE id INT;
  DECLARE n INT DEFAULT `From`;
  SELECT b.BankName INTO bname FROM BankDetails b WHERE b.BankId = BLBankId(BankId);
  IF bname IS NULL OR `From` IS NULL OR `To` IS NULL OR `To` < `From` THEN
    SET AddChequnoStatus = 'Failed';
  ELSEIF EXISTS (SELECT 1 FROM Cheque_Master m WHERE m.bankname = bname AND m.status <> 'Rejected' AND m.[from] <= `To` AND m.[to] >= `From`) THEN
    SET AddChequnoStatus = 'Exists';
  ELSE
    INSERT INTO Cheque_Master (bankname, issuedate, [from], [to], description) VALUES (bname, Issuedate, `From`, `To`, Description);
    SET id = LAST_INSERT_ID();
    WHILE n <= `To` DO
      INSERT INTO Cheque_Nos (chequeid, chequeno) VALUES (id, n);
      SET n = n + 1;
    END WHILE;
    SET AddChequnoStatus = 'Successfull';
  END IF;
END //

CREATE PROCEDURE spVerifyChequeno(IN Chequeid BIGINT, IN AprovalRemarks VARCHAR(500), IN Action VARCHAR(50), IN RoleId INT,
  IN Createdby VARCHAR(100), OUT Chequeresult VARCHAR(500))
BEGIN
  UPDATE Cheque_Master m SET m.status = WorkFlowNextStatus(m.WorkFlowLevelId, RoleId, Action), m.ApprovalNote = AprovalRemarks
  WHERE m.chequeid = Chequeid AND m.status = CAST(WorkFlowRoleLevel(m.WorkFlowLevelId, RoleId) - 1 AS CHAR);
  SET Chequeresult = IF(ROW_COUNT() = 0, 'Failed', 'Submitted');
END //

-- A returned (not yet verified) cheque book: its bank, leaves, date and remarks again.
CREATE PROCEDURE spChequebookReturn(IN BankId VARCHAR(200), IN `From` INT, IN `To` INT, IN Issuedate VARCHAR(50), IN Description VARCHAR(500),
  IN Chequeid VARCHAR(20), IN RoleId INT, IN Createdby VARCHAR(100), OUT AddChequnoReturnStatus VARCHAR(200))
BEGIN
  DECLARE bname VARCHAR(200);
  DECLARE n INT DEFAULT `From`;
  SELECT b.BankName INTO bname FROM BankDetails b WHERE b.BankId = BLBankId(BankId);
  IF bname IS NULL OR `To` < `From` OR NOT EXISTS (SELECT 1 FROM Cheque_Master m WHERE m.chequeid = Chequeid AND m.status = '0') THEN
    SET AddChequnoReturnStatus = 'Failed';
  ELSEIF EXISTS (SELECT 1 FROM Cheque_Master m WHERE m.bankname = bname AND m.chequeid <> Chequeid AND m.status <> 'Rejected' AND m.[from] <= `To` AND m.[to] >= `From`) THEN
    SET AddChequnoReturnStatus = 'Exists';
  ELSE
    UPDATE Cheque_Master m SET m.bankname = bname, m.[from] = `From`, m.[to] = `To`, m.issuedate = IFNULL(BLDate(Issuedate), m.issuedate),
      m.description = Description WHERE m.chequeid = Chequeid;
    DELETE FROM Cheque_Nos WHERE Cheque_Nos.chequeid = Chequeid;
    WHILE n <= `To` DO
      INSERT INTO Cheque_Nos (chequeid, chequeno) VALUES (Chequeid, n);
      SET n = n + 1;
    END WHILE;
    SET AddChequnoReturnStatus = 'Successfull';
  END IF;
END //

-- The unused leaves of the approved cheque books of a bank (named by id or name).
CREATE PROCEDURE spGetChequeNos(IN bankname VARCHAR(200))
BEGIN
  SELECT CAST(c.Id AS CHAR) AS Cheque_Id, c.chequeno AS Cheque_No FROM Cheque_Nos c JOIN Cheque_Master m ON m.chequeid = c.chequeid
  WHERE m.bankname = (SELECT b.BankName FROM BankDetails b WHERE b.BankId = BLBankId(bankname)) AND m.status = 'Approved' AND c.Status = 'Open'
  ORDER BY CAST(c.chequeno AS UNSIGNED);
END //

-- Bank withdrawals, bank to bank transfers ----------------------------------------------------

CREATE PROCEDURE SPGeneralBankPaymentWithdrawn(IN Name VARCHAR(200), IN BankID INT, IN ModeOfPay VARCHAR(50), IN ChequeId VARCHAR(20),
  IN No VARCHAR(50), IN Date DATETIME, IN Remarks VARCHAR(500), IN Amount DECIMAL(18,2), IN Roleid INT,
  OUT AddBankPaymentWithdrawnStatus VARCHAR(500), OUT AddBankPaymentWithdrawnRefno VARCHAR(500))
BEGIN
  DECLARE ref BIGINT DEFAULT BLNextRefNo();
  IF IFNULL(Amount, 0) <= 0 OR NOT EXISTS (SELECT 1 FROM BankDetails b WHERE b.BankId = BankID AND b.Status = 'Approved') THEN
    SET AddBankPaymentWithdrawnStatus = 'Failed';
  ELSEIF (SELECT b.Balance FROM BankDetails b WHERE b.BankId = BankID) < Amount THEN
    SET AddBankPaymentWithdrawnStatus = 'Insufficient Balance';
  ELSE
    INSERT INTO BankTransactions (TransactionRefNo, BankID, TypeOfTransactionId, ModeOfPay, Number, TransactionDate, Debit, Remarks, WorkFlowLevelId)
    VALUES (ref, BankID, 15, ModeOfPay, IF(ModeOfPay = 'Cheque', BLUseCheque(ChequeId), No), Date, Amount, Remarks, 1304);
    INSERT INTO BankTransactionsLog (TransactionRefNo, No, Amount) VALUES (ref, Name, Amount);
    SET AddBankPaymentWithdrawnStatus = 'Successfull', AddBankPaymentWithdrawnRefno = ref;
  END IF;
END //

CREATE PROCEDURE spVerifyWithdrawn(IN BankID INT, IN AprovalRemarks VARCHAR(500), IN Action VARCHAR(50), IN Role INT,
  IN Createdby VARCHAR(100), OUT Withdrawresult VARCHAR(500))
BEGIN
  CALL BLActOnTransaction('Id', BankID, Role, Action, AprovalRemarks, Createdby, Withdrawresult);
END //

-- A returned (not yet verified) withdrawal (BankTransactionId ID) again.
CREATE PROCEDURE SPGeneralBankPaymentupdateWithdraw(IN Name VARCHAR(200), IN BankID INT, IN ModeOfPay VARCHAR(50), IN ChequeId VARCHAR(20),
  IN No VARCHAR(50), IN Date DATETIME, IN Remarks VARCHAR(500), IN Amount DECIMAL(18,2), IN ID INT, IN RoleId INT,
  IN Createdby VARCHAR(100), OUT UpdateBankPaymentWithdrawnStatus VARCHAR(500))
BEGIN
  DECLARE ref BIGINT;
  SELECT t.TransactionRefNo INTO ref FROM BankTransactions t WHERE t.BankTransactionId = ID AND t.TransactionStatus = '0' AND t.TypeOfTransactionId = 15;
  IF ref IS NULL THEN
    SET UpdateBankPaymentWithdrawnStatus = 'Failed';
  ELSE
    UPDATE BankTransactions t SET t.BankID = BankID, t.ModeOfPay = ModeOfPay,
      t.Number = IF(ModeOfPay = 'Cheque' AND IFNULL(ChequeId, '0') <> '0', BLUseCheque(ChequeId), IFNULL(No, t.Number)),
      t.TransactionDate = Date, t.Debit = Amount, t.Remarks = Remarks, t.ModifiedBy = Createdby
    WHERE t.TransactionRefNo = ref;
    UPDATE BankTransactionsLog l SET l.No = Name, l.Amount = Amount WHERE l.TransactionRefNo = ref;
    SET UpdateBankPaymentWithdrawnStatus = 'Successfull';
  END IF;
END //

-- A transfer: a debit of the bank From and a credit of the bank To under one reference.
CREATE PROCEDURE SPBankToBankTransfer(IN BankIDFrom INT, IN BankIDTo INT, IN ModeOfPay VARCHAR(50), IN ChequeId VARCHAR(20),
  IN Number VARCHAR(50), IN Date VARCHAR(50), IN Remarks VARCHAR(500), IN Amount DECIMAL(18,2), IN Roleid INT,
  OUT AddBanktoBankTransferStatus VARCHAR(500))
BEGIN
  DECLARE ref BIGINT DEFAULT BLNextRefNo();
  DECLARE num VARCHAR(50);
  IF BankIDFrom = BankIDTo OR IFNULL(Amount, 0) <= 0
     OR (SELECT COUNT(*) FROM BankDetails b WHERE b.BankId IN (BankIDFrom, BankIDTo) AND b.Status = 'Approved') < 2 THEN
    SET AddBanktoBankTransferStatus = 'Failed';
  ELSEIF (SELECT b.Balance FROM BankDetails b WHERE b.BankId = BankIDFrom) < Amount THEN
    SET AddBanktoBankTransferStatus = 'Insufficient Balance';
  ELSE
    SET num = IF(ModeOfPay = 'Cheque', BLUseCheque(ChequeId), Number);
    INSERT INTO BankTransactions (TransactionRefNo, BankID, TypeOfTransactionId, ModeOfPay, Number, TransactionDate, Debit, Remarks, WorkFlowLevelId)
    VALUES (ref, BankIDFrom, 16, ModeOfPay, num, BLDate(Date), Amount, Remarks, 1305),
           (ref, BankIDTo, 16, ModeOfPay, num, BLDate(Date), NULL, Remarks, 1305);
    UPDATE BankTransactions t SET t.Credit = Amount WHERE t.TransactionRefNo = ref AND t.BankID = BankIDTo;
    INSERT INTO BankTransactionsLog (TransactionRefNo, No, Amount) VALUES (ref, BankIDTo, Amount);
    SET AddBanktoBankTransferStatus = 'Successfull';
  END IF;
END //

CREATE PROCEDURE spVerifybanktobankdeposit(IN Refno BIGINT, IN AprovalRemarks VARCHAR(500), IN Action VARCHAR(50), IN RoleId INT,
  IN Createdby VARCHAR(100), OUT BankDepositresult VARCHAR(500))
BEGIN
  CALL BLActOnTransaction('Ref', Refno, RoleId, Action, AprovalRemarks, Createdby, BankDepositresult);
END //

-- Whether a record (its Status and master operation) awaits the action of the role.
CREATE FUNCTION BLAwaitsRole(p_Status VARCHAR(20), p_Role VARCHAR(20), p_Moid INT) RETURNS BOOLEAN READS SQL DATA
RETURN p_Status NOT IN ('Approved', 'Rejected')
  AND p_Status IN (SELECT w.LevelOfApproval - 1 FROM WorkFlowLevels w WHERE w.UserRoleID = p_Role AND w.MasterOperationID = p_Moid) //

-- The transfers awaiting the role's action.
CREATE PROCEDURE spGetAllbanktobanktransferDetailsGrid(IN RoleId VARCHAR(20))
BEGIN
  SELECT CAST(f.TransactionRefNo AS CHAR) AS Refno, bf.BankName AS FromBank, bt.BankName AS ToBank, f.ModeOfPay AS ModeofPay,
    f.Number AS No, DATE_FORMAT(f.TransactionDate, '%d-%b-%Y') AS Date, f.Remarks, CAST(f.Debit AS CHAR) AS Amount,
    f.TransactionStatus AS Approvalstatus, f.WorkFlowLevelId AS MOID
  FROM BankTransactions f JOIN BankTransactions t ON t.TransactionRefNo = f.TransactionRefNo AND t.Credit IS NOT NULL
  JOIN BankDetails bf ON bf.BankId = f.BankID JOIN BankDetails bt ON bt.BankId = t.BankID
  WHERE f.TypeOfTransactionId = 16 AND f.Debit IS NOT NULL AND BLAwaitsRole(f.TransactionStatus, RoleId, f.WorkFlowLevelId);
END //

-- One transfer by its reference (as BankTransferDetails and as BankTransfer).
CREATE PROCEDURE spGetAllbanktobanktransferDetails(IN Banktranrefno VARCHAR(50))
BEGIN
  SELECT CAST(f.TransactionRefNo AS CHAR) AS Refno, bf.BankName AS FromBank, bt.BankName AS ToBank, CAST(f.BankID AS CHAR) AS `From`,
    CAST(t.BankID AS CHAR) AS `To`, f.BankID AS FromId, t.BankID AS ToId, f.ModeOfPay AS ModeofPay, f.ModeOfPay AS Mode_of_Pay,
    f.Number AS No, DATE_FORMAT(f.TransactionDate, '%d-%b-%Y') AS Date, f.Remarks, f.Debit AS Amount,
    f.TransactionStatus AS Approvalstatus, f.TransactionStatus AS ApprovalStatus, f.WorkFlowLevelId AS MOID
  FROM BankTransactions f JOIN BankTransactions t ON t.TransactionRefNo = f.TransactionRefNo AND t.Credit IS NOT NULL
  JOIN BankDetails bf ON bf.BankId = f.BankID JOIN BankDetails bt ON bt.BankId = t.BankID
  WHERE f.TypeOfTransactionId = 16 AND f.Debit IS NOT NULL AND f.TransactionRefNo = Banktranrefno;
END //

-- A bank payment's voucher.
CREATE PROCEDURE spGetWithdrawprint(IN Refno VARCHAR(50))
BEGIN
  SELECT CAST(t.TransactionRefNo AS CHAR) AS Tranno, DATE_FORMAT(t.TransactionDate, '%d-%b-%Y') AS paymentdate, NULL AS CCCode,
    NULL AS DCACode, NULL AS SubDca, t.ModeOfPay AS modeofpay, b.BankName, t.Number AS no, t.Remarks,
    CAST(IFNULL(t.Debit, t.Credit) AS CHAR) AS amount, t.CreatedBy AS submittedby, l.No AS Payto
  FROM BankTransactions t JOIN BankDetails b ON b.BankId = t.BankID LEFT JOIN BankTransactionsLog l ON l.TransactionRefNo = t.TransactionRefNo
  WHERE t.TransactionRefNo = Refno ORDER BY t.Debit IS NULL LIMIT 1;
END //

-- Cost centre cash: deposits into banks, transfers, central day book -------------------------

CREATE PROCEDURE SPCCCashBankDeposit(IN CCCode VARCHAR(50), IN CCAmount DECIMAL(18,2), IN DepositDate DATETIME, IN BankID INT,
  IN DepositAmount DECIMAL(18,2), IN Remarks VARCHAR(500), IN Roleid INT, OUT AddBankDepositStatus VARCHAR(200))
BEGIN
  DECLARE ref BIGINT DEFAULT BLNextRefNo();
  IF IFNULL(DepositAmount, 0) <= 0 OR NOT EXISTS (SELECT 1 FROM BankDetails b WHERE b.BankId = BankID AND b.Status = 'Approved') THEN
    SET AddBankDepositStatus = 'Failed';
  ELSEIF IFNULL((SELECT c.OpenningBalance FROM CostCenterBalance c WHERE c.CC_Code = CCCode), 0) < DepositAmount THEN
    SET AddBankDepositStatus = 'Insufficient Balance';
  ELSE
    INSERT INTO BankTransactions (TransactionRefNo, BankID, TypeOfTransactionId, ModeOfPay, TransactionDate, Credit, Remarks, WorkFlowLevelId)
    VALUES (ref, BankID, 9, 'Cash', DepositDate, DepositAmount, Remarks, 1303);
    INSERT INTO BankTransactionsLog (TransactionRefNo, No, Amount) VALUES (ref, CCCode, DepositAmount);
    UPDATE CostCenterBalance c SET c.OpenningBalance = c.OpenningBalance - DepositAmount WHERE c.CC_Code = CCCode;
    SET AddBankDepositStatus = 'Successfull';
  END IF;
END //

-- Verify: a deposit (BankTransactionId BankID) moved through its workflow; a rejected deposit's
-- cash goes back to the cost centre.
CREATE PROCEDURE spVerifyDeposit(IN BankID INT, IN AprovalRemarks VARCHAR(500), IN Action VARCHAR(50), IN RoleId INT,
  IN Createdby VARCHAR(100), OUT Depositresult VARCHAR(500))
BEGIN
  CALL BLActOnTransaction('Id', BankID, RoleId, Action, AprovalRemarks, Createdby, Depositresult);
  UPDATE CostCenterBalance c JOIN BankTransactionsLog l ON l.No = c.CC_Code JOIN BankTransactions t ON t.TransactionRefNo = l.TransactionRefNo
  SET c.OpenningBalance = c.OpenningBalance + t.Credit
  WHERE Depositresult = 'Submitted' AND t.BankTransactionId = BankID AND t.TransactionStatus = 'Rejected';
END //

CREATE PROCEDURE spUpdateDeposit(IN CCCode VARCHAR(50), IN CCAmount DECIMAL(18,2), IN DepositDate DATETIME, IN BankID INT,
  IN DepositAmount DECIMAL(18,2), IN Remarks VARCHAR(500), IN BankTranID INT, IN RoleId INT, IN Createdby VARCHAR(100),
  OUT UpdateBankDepositStatus VARCHAR(500))
BEGIN
  DECLARE ref BIGINT;
  DECLARE old DECIMAL(18,2);
  DECLARE oldcc VARCHAR(50);
  SELECT t.TransactionRefNo, t.Credit, l.No INTO ref, old, oldcc FROM BankTransactions t JOIN BankTransactionsLog l ON l.TransactionRefNo = t.TransactionRefNo
  WHERE t.BankTransactionId = BankTranID AND t.TransactionStatus = '0' AND t.TypeOfTransactionId = 9;
  IF ref IS NULL OR IFNULL(DepositAmount, 0) <= 0 THEN
    SET UpdateBankDepositStatus = 'Failed';
  ELSE
    UPDATE CostCenterBalance c SET c.OpenningBalance = c.OpenningBalance + old WHERE c.CC_Code = oldcc;
    UPDATE CostCenterBalance c SET c.OpenningBalance = c.OpenningBalance - DepositAmount WHERE c.CC_Code = IFNULL(CCCode, oldcc);
    UPDATE BankTransactions t SET t.BankID = IFNULL(BankID, t.BankID), t.TransactionDate = DepositDate, t.Credit = DepositAmount,
      t.Remarks = Remarks, t.ModifiedBy = Createdby WHERE t.TransactionRefNo = ref;
    UPDATE BankTransactionsLog l SET l.No = IFNULL(CCCode, oldcc), l.Amount = DepositAmount WHERE l.TransactionRefNo = ref;
    SET UpdateBankDepositStatus = 'Successfull';
  END IF;
END //

-- A cost centre's cash balance.
CREATE PROCEDURE spGetCCCashbalance(IN cccode VARCHAR(50))
BEGIN
  SELECT cccode AS GPCash_CCCode, cccode AS GPSessionCCCode, CAST(IFNULL(c.OpenningBalance, 0) AS CHAR) AS SelfCCBalance,
    CAST(IFNULL(c.OpenningBalance, 0) AS CHAR) AS CCAmount
  FROM (SELECT 1) x LEFT JOIN CostCenterBalance c ON c.CC_Code = cccode;
END //

-- A cash transfer from the session's cost centre to another: a 'CCTransfer' voucher of the cash book
-- with the cost centre's cash balance after it.
CREATE PROCEDURE SPCCCashTransfer(IN SelfCC VARCHAR(50), IN TransferCC VARCHAR(50), IN TransferDate DATETIME, IN TransferRemarks VARCHAR(500),
  IN TransferAmount DECIMAL(18,2), IN Roleid INT, IN Createdby VARCHAR(100), OUT AddCashTransferStatus VARCHAR(200))
BEGIN
  DECLARE vid VARCHAR(50);
  IF SelfCC = TransferCC OR IFNULL(TransferAmount, 0) <= 0 THEN
    SET AddCashTransferStatus = 'Failed';
  ELSEIF IFNULL((SELECT c.OpenningBalance FROM CostCenterBalance c WHERE c.CC_Code = SelfCC), 0) < TransferAmount THEN
    SET AddCashTransferStatus = 'Insufficient Balance';
  ELSE
    SELECT CONCAT('CCT-', IFNULL(MAX(b.Id), 0) + 1) INTO vid FROM CashBook b;
    INSERT INTO CashBook (VoucherId, VoucherDate, VoucherPaidDate, Remarks, PaidTo, CCCode, Debit, Balance, Paid_Against, VoucherType, WorkFlowLevelID, CreatedBy, ModifiedBy)
    VALUES (vid, TransferDate, TransferDate, TransferRemarks, TransferCC, SelfCC,
      TransferAmount, (SELECT c.OpenningBalance FROM CostCenterBalance c WHERE c.CC_Code = SelfCC) - TransferAmount, TransferCC, 'CCTransfer', 1306, Createdby, Createdby);
    UPDATE CostCenterBalance c SET c.OpenningBalance = c.OpenningBalance - TransferAmount WHERE c.CC_Code = SelfCC;
    SET AddCashTransferStatus = 'Successfull';
  END IF;
END //

-- A returned (not yet verified) cash transfer again.
CREATE PROCEDURE SPCCCashTransferUpdate(IN SelfCC VARCHAR(50), IN TransferCC VARCHAR(50), IN TransferDate DATETIME, IN TransferRemarks VARCHAR(500),
  IN TransferAmount DECIMAL(18,2), IN VoucherID VARCHAR(50), IN RoleId INT, IN UId INT, IN Createdby VARCHAR(100),
  OUT UpdateCCCashTransferStatus VARCHAR(500))
BEGIN
  DECLARE old DECIMAL(18,2);
  DECLARE oldcc VARCHAR(50);
  SELECT b.Debit, b.CCCode INTO old, oldcc FROM CashBook b WHERE b.VoucherId = VoucherID AND b.VoucherType = 'CCTransfer' AND b.Status = '0';
  IF old IS NULL OR IFNULL(TransferAmount, 0) <= 0 OR SelfCC = TransferCC THEN
    SET UpdateCCCashTransferStatus = 'Failed';
  ELSE
    UPDATE CostCenterBalance c SET c.OpenningBalance = c.OpenningBalance + old WHERE c.CC_Code = oldcc;
    UPDATE CostCenterBalance c SET c.OpenningBalance = c.OpenningBalance - TransferAmount WHERE c.CC_Code = IFNULL(SelfCC, oldcc);
    UPDATE CashBook b SET b.CCCode = IFNULL(SelfCC, oldcc), b.Paid_Against = TransferCC, b.PaidTo = TransferCC, b.VoucherDate = TransferDate,
      b.VoucherPaidDate = TransferDate, b.Remarks = TransferRemarks, b.Debit = TransferAmount, b.ModifiedBy = Createdby, b.ModifiedDate = NOW()
    WHERE b.VoucherId = VoucherID;
    SET UpdateCCCashTransferStatus = 'Updated SuccessFully';
  END IF;
END //

-- Verify: a cash transfer moved through its workflow; approved, the cash reaches the other cost
-- centre; rejected, it goes back.
CREATE PROCEDURE spVerifyCCCashTranfer(IN VoucherID VARCHAR(50), IN AprovalRemarks VARCHAR(500), IN Action VARCHAR(50), IN Role INT,
  IN Createdby VARCHAR(100), IN UId INT, OUT CCCashtransferresult VARCHAR(500))
BEGIN
  UPDATE CashBook b SET b.Status = WorkFlowNextStatus(b.WorkFlowLevelID, Role, Action), b.ApprovalNote = AprovalRemarks,
    b.ModifiedBy = Createdby, b.ModifiedDate = NOW()
  WHERE b.VoucherId = VoucherID AND b.VoucherType = 'CCTransfer' AND b.Status = CAST(WorkFlowRoleLevel(b.WorkFlowLevelID, Role) - 1 AS CHAR);
  IF ROW_COUNT() = 0 THEN
    SET CCCashtransferresult = 'Failed';
  ELSE
    INSERT INTO CostCenterBalance (CC_Code, OpenningBalance)
    SELECT b.Paid_Against, b.Debit FROM CashBook b WHERE b.VoucherId = VoucherID AND b.Status = 'Approved'
    ON DUPLICATE KEY UPDATE OpenningBalance = IFNULL(CostCenterBalance.OpenningBalance, 0) + VALUES(OpenningBalance);
    UPDATE CostCenterBalance c JOIN CashBook b ON b.CCCode = c.CC_Code SET c.OpenningBalance = c.OpenningBalance + b.Debit
    WHERE b.VoucherId = VoucherID AND b.Status = 'Rejected';
    SET CCCashtransferresult = 'Submitted';
  END IF;
END //

-- Add: central cash taken from a bank (TransferType 'Bank') or handed to a cost centre (other
-- types), awaiting approval; Update: a returned (not yet verified) entry's remarks and amount.
CREATE PROCEDURE spSaveCentralDayBook(IN Rowid VARCHAR(20), IN Transferdate DATETIME, IN TransferType VARCHAR(50), IN BankId VARCHAR(20),
  IN CCCode VARCHAR(50), IN Description VARCHAR(500), IN Amount VARCHAR(50), IN Roleid INT, IN CreatedBy VARCHAR(100),
  IN Action VARCHAR(20), OUT AddCDBStatus VARCHAR(200))
BEGIN
  IF IFNULL(CAST(Amount AS DECIMAL(18,2)), 0) <= 0 THEN
    SET AddCDBStatus = 'Failed';
  ELSEIF Action = 'Add' THEN
    INSERT INTO CentralDayBook (TransferType, TransferDate, BankId, CCCode, Description, Amount, CreatedBy)
    VALUES (TransferType, Transferdate, NULLIF(BankId, ''), NULLIF(CCCode, ''), Description, Amount, CreatedBy);
    SET AddCDBStatus = 'Successfull';
  ELSE
    UPDATE CentralDayBook d SET d.Description = Description, d.Amount = Amount WHERE d.Rowid = Rowid AND d.Status = '0';
    SET AddCDBStatus = IF(ROW_COUNT() = 0, 'Failed', 'Successfull');
  END IF;
END //

-- Verify: an entry moved through its workflow; approved, a bank's cash leaves the bank, or the
-- cost centre's cash balance grows.
CREATE PROCEDURE spVerifyCentraldaybook(IN Rid VARCHAR(20), IN AprovalRemarks VARCHAR(500), IN Action VARCHAR(50), IN RoleId VARCHAR(20),
  IN Createdby VARCHAR(100), OUT CDBresult VARCHAR(500))
BEGIN
  UPDATE CentralDayBook d SET d.Status = WorkFlowNextStatus(d.WorkFlowLevelId, RoleId, Action), d.ApprovalNote = AprovalRemarks
  WHERE d.Rowid = Rid AND d.Status = CAST(WorkFlowRoleLevel(d.WorkFlowLevelId, RoleId) - 1 AS CHAR);
  IF ROW_COUNT() = 0 THEN
    SET CDBresult = 'Failed';
  ELSE
    UPDATE BankDetails b JOIN CentralDayBook d ON d.BankId = CAST(b.BankId AS CHAR) SET b.Balance = b.Balance - d.Amount
    WHERE d.Rowid = Rid AND d.Status = 'Approved' AND d.TransferType = 'Bank';
    INSERT INTO CostCenterBalance (CC_Code, OpenningBalance)
    SELECT d.CCCode, d.Amount FROM CentralDayBook d WHERE d.Rowid = Rid AND d.Status = 'Approved' AND d.TransferType <> 'Bank' AND d.CCCode IS NOT NULL
    ON DUPLICATE KEY UPDATE OpenningBalance = IFNULL(CostCenterBalance.OpenningBalance, 0) + VALUES(OpenningBalance);
    SET CDBresult = 'Submitted';
  END IF;
END //

-- The entries awaiting the role's action (RoleId), or one entry (Rowid).
CREATE PROCEDURE spGetcentraldaybookgrid(IN RoleId VARCHAR(20), IN Rowid VARCHAR(20))
BEGIN
  SELECT CAST(d.Rowid AS CHAR) AS Rowid, d.TransferType, d.TransferDate, DATE_FORMAT(d.TransferDate, '%d-%b-%Y') AS VoucherDate,
    d.Description AS Remarks, d.Amount, d.CCCode AS CostCenter, b.BankName AS Bankname, d.Status, d.WorkFlowLevelId AS MOID,
    IF(d.BankId IS NULL, 'CostCenter', 'Bank') AS Category, IFNULL(b.BankName, d.CCCode) AS Name, d.CreatedBy AS Createdby
  FROM CentralDayBook d LEFT JOIN BankDetails b ON CAST(b.BankId AS CHAR) = d.BankId
  WHERE (IFNULL(Rowid, '') <> '' AND d.Rowid = Rowid)
     OR (IFNULL(Rowid, '') = '' AND BLAwaitsRole(d.Status, RoleId, d.WorkFlowLevelId));
END //

-- Central cash not yet handed to cost centres, all cost centres' cash, and cash awaiting approval.
CREATE PROCEDURE spGetCentralcashDetails()
BEGIN
  SELECT IFNULL((SELECT SUM(IF(d.TransferType = 'Bank', d.Amount, -d.Amount)) FROM CentralDayBook d WHERE d.Status = 'Approved'), 0) AS Unassignedbalance,
    IFNULL((SELECT SUM(c.OpenningBalance) FROM CostCenterBalance c), 0) AS Allccbalance,
    IFNULL((SELECT SUM(d.Amount) FROM CentralDayBook d WHERE d.Status NOT IN ('Approved', 'Rejected')), 0) AS Pendingbalance;
END //

CREATE PROCEDURE spGetCentralcashDetailsUpdate(IN Rowid VARCHAR(20))
BEGIN
  SELECT CAST(d.Rowid AS CHAR) AS Rowid, d.TransferType, d.TransferDate, d.Description AS Remarks, d.Amount, d.CCCode AS CostCenter,
    d.BankId AS Bankname, d.Status, d.WorkFlowLevelId AS MOID, DATE_FORMAT(d.TransferDate, '%d-%b-%Y') AS VoucherDate
  FROM CentralDayBook d WHERE d.Rowid = Rowid;
END //

-- Cash book -----------------------------------------------------------------------------------

-- The cash vouchers, as GetCashVocherRepostDetails lists them to the caller (head office roles: the cost
-- centre asked for; a project manager: the user's cost centres; others: the session's), grouped by cost centre, DCA and SDCA.
CREATE PROCEDURE spGetCashVocherRepostDetailsGroup(IN Paid_Against VARCHAR(50), IN PaidTo VARCHAR(50), IN DCA VARCHAR(50),
  IN SubDca VARCHAR(50), IN FromDate VARCHAR(50), IN ToDate VARCHAR(50), IN ReportBy VARCHAR(20), IN ITCode VARCHAR(50),
  IN Role VARCHAR(100), IN User VARCHAR(100), IN SessionCC VARCHAR(50))
BEGIN
  DECLARE ho BOOLEAN DEFAULT Role IN ('HoAdmin', 'Auditor', 'Sr.Accountant', 'SuperAdmin', 'Chairman Cum Managing Director', 'Project Manager');
  SELECT MIN(b.Id) AS Id, b.CCCode, b.Paid_Against, b.DCACode, b.SubDca, MAX(b.ITCode) AS ITCode,
    SUM(IFNULL(b.Credit, 0)) AS Credit, SUM(IFNULL(b.Debit, 0)) AS Debit, SUM(IFNULL(b.Credit, 0)) - SUM(IFNULL(b.Debit, 0)) AS Balance
  FROM CashBook b
  WHERE b.ModifiedDate >= BLDate(FromDate) AND b.ModifiedDate < BLDate(ToDate) + INTERVAL 1 DAY
    AND CASE WHEN PaidTo = 'Select' THEN (b.CCCode = IF(ho, Paid_Against, SessionCC) AND b.Paid_Against IS NULL) OR b.Paid_Against = Paid_Against
      WHEN NOT ho THEN b.CCCode = SessionCC
      WHEN Role = 'Project Manager' AND Paid_Against = 'Select' THEN IF(PaidTo = 'SelectAll', b.CCCode, b.Paid_Against)
        IN (SELECT uc.CCCode FROM UserCostCenters uc JOIN Users u ON u.UserID = uc.UserId WHERE u.UserName = User)
      ELSE (Paid_Against = 'Select' AND PaidTo = 'SelectAll') OR b.CCCode = Paid_Against END
    AND (PaidTo IN ('Select', 'SelectAll') OR Paid_Against = 'Select' OR CASE WHEN NOT ho THEN b.CCCode = Paid_Against
      WHEN Role <> 'Auditor' AND PaidTo = Paid_Against THEN b.Paid_Against IS NULL ELSE b.Paid_Against = Paid_Against END)
    AND (ReportBy <> 'DCA' OR IFNULL(DCA, 'Select') IN ('Select', 'SelectAll') OR b.DCACode = DCA)
    AND (ReportBy <> 'DCA' OR IFNULL(SubDca, 'Select') IN ('Select', 'SelectAll') OR b.SubDca = SubDca)
    AND (ReportBy <> 'IT' OR IFNULL(ITCode, 'Select') IN ('Select', 'SelectAll') OR b.ITCode = ITCode)
  GROUP BY b.CCCode, b.Paid_Against, b.DCACode, b.SubDca;
END //

-- A cash voucher to print.
-- A whole number below 1000 in words.
CREATE FUNCTION BLWords999(n INT) RETURNS VARCHAR(200) DETERMINISTIC
RETURN TRIM(CONCAT(
  IF(n >= 100, CONCAT(ELT(n DIV 100, 'One', 'Two', 'Three', 'Four', 'Five', 'Six', 'Seven', 'Eight', 'Nine'), ' Hundred '), ''),
  IF(n MOD 100 >= 20, CONCAT(ELT((n MOD 100) DIV 10 - 1, 'Twenty', 'Thirty', 'Forty', 'Fifty', 'Sixty', 'Seventy', 'Eighty', 'Ninety'),
    IF(n MOD 10 > 0, CONCAT(' ', ELT(n MOD 10, 'One', 'Two', 'Three', 'Four', 'Five', 'Six', 'Seven', 'Eight', 'Nine')), '')),
  IF(n MOD 100 > 0, ELT(n MOD 100, 'One', 'Two', 'Three', 'Four', 'Five', 'Six', 'Seven', 'Eight', 'Nine', 'Ten', 'Eleven', 'Twelve',
    'Thirteen', 'Fourteen', 'Fifteen', 'Sixteen', 'Seventeen', 'Eighteen', 'Nineteen'), '')))) //

-- An amount in rupees in words (crores, lakhs, thousands), e.g. 'Two Thousand Five Hundred Rupees Only'.
CREATE FUNCTION BLAmountInWords(a DECIMAL(18,2)) RETURNS VARCHAR(500) DETERMINISTIC
BEGIN
  DECLARE r BIGINT DEFAULT FLOOR(IFNULL(a, 0));
  DECLARE p INT DEFAULT ROUND((IFNULL(a, 0) - FLOOR(IFNULL(a, 0))) * 100);
  DECLARE w VARCHAR(500) DEFAULT '';
  IF r >= 10000000 THEN SET w = CONCAT(BLWords999(r DIV 10000000), ' Crore '); SET r = r MOD 10000000; END IF;
  IF r >= 100000 THEN SET w = CONCAT(w, BLWords999(r DIV 100000), ' Lakh '); SET r = r MOD 100000; END IF;
  IF r >= 1000 THEN SET w = CONCAT(w, BLWords999(r DIV 1000), ' Thousand '); SET r = r MOD 1000; END IF;
  SET w = TRIM(CONCAT(w, BLWords999(r)));
  RETURN CONCAT(IF(w = '', 'Zero', w), ' Rupees', IF(p > 0, CONCAT(' and ', BLWords999(p), ' Paise'), ''), ' Only');
END //

CREATE PROCEDURE spGetCashVoucherprint(IN Vid VARCHAR(50))
BEGIN
  SELECT DATE_FORMAT(b.VoucherDate, '%d-%b-%Y') AS Date, b.VoucherId AS VRNo, b.CCCode, b.PaidTo AS Vendor, b.SubDca, b.DCACode,
    b.PaidTo AS Payto, b.Remarks, CAST(IFNULL(b.Debit, b.Credit) AS CHAR) AS amount, BLAmountInWords(IFNULL(b.Debit, b.Credit)) AS Rupees
  FROM CashBook b WHERE b.VoucherId = Vid LIMIT 1;
END //

-- Journal vouchers ----------------------------------------------------------------------------

-- The debits of a voucher's ledger lines (comma lists), NULL when they do not equal its credits.
CREATE FUNCTION BLJVDebits(p_Ledgers LONGTEXT, p_Trantypes LONGTEXT, p_Ledamounts LONGTEXT) RETURNS DECIMAL(18,2) DETERMINISTIC
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE dr DECIMAL(18,2) DEFAULT 0;
  DECLARE cr DECIMAL(18,2) DEFAULT 0;
  WHILE i <= ListCount(p_Ledgers) DO
    IF ListItem(p_Trantypes, i) LIKE 'D%' THEN SET dr = dr + ListItem(p_Ledamounts, i); ELSE SET cr = cr + ListItem(p_Ledamounts, i); END IF;
    SET i = i + 1;
  END WHILE;
  RETURN IF(ListCount(p_Ledgers) < 2 OR ListCount(p_Ledgers) <> ListCount(p_Trantypes) OR ListCount(p_Ledgers) <> ListCount(p_Ledamounts) OR dr <> cr, NULL, dr);
END //

-- A voucher's ledger lines (comma lists) under its reference.
CREATE PROCEDURE BLJVAddLines(IN p_Ref VARCHAR(50), IN p_Ledgers LONGTEXT, IN p_Trantypes LONGTEXT, IN p_Ledamounts LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  WHILE i <= ListCount(p_Ledgers) DO
    INSERT INTO JVTransactionDetails (TransactionRefno, LedgerId, TransactionType, Amount)
    VALUES (p_Ref, ListItem(p_Ledgers, i), ListItem(p_Trantypes, i), ListItem(p_Ledamounts, i));
    SET i = i + 1;
  END WHILE;
END //

-- A voucher of ledger lines (comma lists Ledgers, Trantypes, Ledamounts) whose debits equal its
-- credits; refused ('Not Balanced') otherwise.
CREATE PROCEDURE spJVCreation(IN JVDate DATETIME, IN Description VARCHAR(500), IN Amount DECIMAL(18,2), IN Createdby VARCHAR(100),
  IN Ledgers LONGTEXT, IN Trantypes LONGTEXT, IN Ledamounts LONGTEXT, IN RoleId INT, OUT JournalCreationSucess VARCHAR(500))
BEGIN
  DECLARE ref VARCHAR(50);
  DECLARE dr DECIMAL(18,2) DEFAULT BLJVDebits(Ledgers, Trantypes, Ledamounts);
  IF dr IS NULL THEN
    SET JournalCreationSucess = 'Not Balanced';
  ELSE
    SET ref = CONCAT('JV-', (SELECT IFNULL(MAX(j.JVId), 0) + 1 FROM JVDetails j));
    INSERT INTO JVDetails (TransactionRefno, JVCreationDate, Description, Amount, CreatedBy) VALUES (ref, JVDate, Description, IFNULL(Amount, dr), Createdby);
    CALL BLJVAddLines(ref, Ledgers, Trantypes, Ledamounts);
    SET JournalCreationSucess = 'Successfull';
  END IF;
END //

-- A returned (not yet verified) voucher's date, description and lines again.
CREATE PROCEDURE spJVUpdation(IN JVDate DATETIME, IN Description VARCHAR(500), IN Amount DECIMAL(18,2), IN Createdby VARCHAR(100),
  IN Ledgers LONGTEXT, IN Trantypes LONGTEXT, IN Ledamounts LONGTEXT, IN Tranno VARCHAR(50), IN RoleId INT, OUT JournalUpdationSucess VARCHAR(500))
BEGIN
  DECLARE dr DECIMAL(18,2) DEFAULT BLJVDebits(Ledgers, Trantypes, Ledamounts);
  IF NOT EXISTS (SELECT 1 FROM JVDetails j WHERE j.TransactionRefno = Tranno AND j.Status = '0') THEN
    SET JournalUpdationSucess = 'Failed';
  ELSEIF dr IS NULL THEN
    SET JournalUpdationSucess = 'Not Balanced';
  ELSE
    UPDATE JVDetails j SET j.JVCreationDate = JVDate, j.Description = Description, j.Amount = IFNULL(Amount, dr) WHERE j.TransactionRefno = Tranno;
    DELETE FROM JVTransactionDetails WHERE JVTransactionDetails.TransactionRefno = Tranno;
    CALL BLJVAddLines(Tranno, Ledgers, Trantypes, Ledamounts);
    SET JournalUpdationSucess = 'Successfull';
  END IF;
END //

CREATE PROCEDURE spApproveJV(IN Action VARCHAR(50), IN Roleid VARCHAR(20), IN TranNo VARCHAR(50), IN Status VARCHAR(20), IN Note VARCHAR(500),
  IN Createdby VARCHAR(100), OUT ApproveJVStatus VARCHAR(100))
BEGIN
  UPDATE JVDetails j SET j.Status = WorkFlowNextStatus(j.WorkFlowLevelId, Roleid, Action), j.ApprovalNote = Note
  WHERE j.TransactionRefno = TranNo AND j.Status = CAST(WorkFlowRoleLevel(j.WorkFlowLevelId, Roleid) - 1 AS CHAR);
  SET ApproveJVStatus = IF(ROW_COUNT() = 0, 'Failed', 'Successfull');
END //

-- Term loans --------------------------------------------------------------------------------

-- Add: an agency named once ('Exists' for a name taken) with a code TLA-n; Update: a returned
-- (not yet verified) agency's name and address.
CREATE PROCEDURE spInsertUpdateAgency(IN Agencyid VARCHAR(50), IN Agencyname VARCHAR(200), IN AgencyAddress VARCHAR(500),
  IN Createdby VARCHAR(100), IN Action VARCHAR(20), IN RoleId INT, IN Naturegrouppid VARCHAR(20), IN Groupid VARCHAR(20),
  IN SubgroupId VARCHAR(20), IN CheckUpdationType VARCHAR(50), OUT Addupdateagencystatus VARCHAR(500))
BEGIN
  IF EXISTS (SELECT 1 FROM TermLoanAgency a WHERE a.Agencyname = Agencyname AND a.Status <> 'Rejected' AND IFNULL(a.Agencycode, '') <> IFNULL(Agencyid, '')) THEN
    SET Addupdateagencystatus = 'Exists';
  ELSEIF Action = 'Add' THEN
    INSERT INTO TermLoanAgency (Agencyname, Address, NatureGroupId, GroupId, SubGroupId, CreatedBy)
    VALUES (Agencyname, AgencyAddress, Naturegrouppid, Groupid, SubgroupId, Createdby);
    UPDATE TermLoanAgency a SET a.Agencycode = CONCAT('TLA-', a.termloanagencyid) WHERE a.termloanagencyid = LAST_INSERT_ID();
    SET Addupdateagencystatus = 'Submitted';
  ELSE
    UPDATE TermLoanAgency a SET a.Agencyname = Agencyname, a.Address = AgencyAddress WHERE a.Agencycode = Agencyid AND a.Status = '0';
    SET Addupdateagencystatus = IF(ROW_COUNT() = 0, 'Failed', 'Submitted');
  END IF;
END //

CREATE PROCEDURE spApproveTLAgency(IN RoleId INT, IN Agencyid VARCHAR(50), IN Action VARCHAR(50), IN Note VARCHAR(500),
  IN AgencyStatus VARCHAR(20), IN Createdby VARCHAR(100), OUT ApproveTLAgencyStatus VARCHAR(100))
BEGIN
  UPDATE TermLoanAgency a SET a.Status = WorkFlowNextStatus(a.WorkFlowLevelId, RoleId, Action), a.ApprovalNote = Note
  WHERE a.Agencycode = Agencyid AND a.Status = CAST(WorkFlowRoleLevel(a.WorkFlowLevelId, RoleId) - 1 AS CHAR);
  SET ApproveTLAgencyStatus = IF(ROW_COUNT() = 0, 'Failed', 'Submitted');
END //

-- Notify: the closing of an approved open agency, awaiting approval ('CloseTLAgency', 242); other
-- actions move that notice on; approved, the agency is closed.
CREATE PROCEDURE spCloseAgencyNotifications(IN Agencyid VARCHAR(50), IN Action VARCHAR(50), IN ClosingDate DATETIME, IN Createdby VARCHAR(100),
  IN RoleId INT, IN Remarks VARCHAR(500), IN Status VARCHAR(20), OUT Notificationsuccess VARCHAR(100))
BEGIN
  CALL BLCloseNotify(Agencyid, 242, EXISTS (SELECT 1 FROM TermLoanAgency a WHERE a.Agencycode = Agencyid AND a.Status = 'Approved' AND a.AgencyStatus = 'Open'),
    Action, ClosingDate, Createdby, RoleId, Remarks, Notificationsuccess);
  UPDATE TermLoanAgency a SET a.AgencyStatus = 'Closed'
  WHERE Notificationsuccess = 'Notified' AND a.Agencycode = Agencyid
    AND EXISTS (SELECT 1 FROM ClosingDetails c WHERE c.ClosingFor = Agencyid AND c.WorkFlowLevelId = 242 AND c.Status = 'Approved');
END //

-- Approved open agencies.
CREATE PROCEDURE spGetAllAgencies()
BEGIN
  SELECT a.Agencycode, a.Agencyname AS AgencyName FROM TermLoanAgency a WHERE a.Status = 'Approved' AND a.AgencyStatus = 'Open' ORDER BY a.termloanagencyid;
END //

-- A term loan of an approved agency ('Exists' for a loan number taken), its disbursal credited to
-- the bank once approved.
CREATE PROCEDURE spSaveTLDetails(IN loantype VARCHAR(50), IN Loanno VARCHAR(50), IN Agencycode VARCHAR(50), IN LoanApplydate DATETIME,
  IN DispAmount VARCHAR(50), IN PrcAmount VARCHAR(50), IN Amount VARCHAR(50), IN Inststartdate DATETIME, IN Instenddate DATETIME,
  IN NoofInstallments VARCHAR(20), IN InstallmentFreq VARCHAR(50), IN Interestrate VARCHAR(20), IN Bankname VARCHAR(200),
  IN Bankdate DATETIME, IN Modeofpay VARCHAR(50), IN chequeno VARCHAR(50), IN LoanPurpose VARCHAR(500), IN Roleid INT,
  IN CreatedBy VARCHAR(100), OUT AddTLStatus VARCHAR(500))
BEGIN
  DECLARE ref BIGINT DEFAULT BLNextRefNo();
  IF EXISTS (SELECT 1 FROM TermLoan t WHERE t.LoanNo = Loanno AND t.Status <> 'Rejected') THEN
    SET AddTLStatus = 'Exists';
  ELSEIF BLBankId(Bankname) IS NULL OR NOT EXISTS (SELECT 1 FROM TermLoanAgency a WHERE a.Agencycode = Agencycode AND a.Status = 'Approved') THEN
    SET AddTLStatus = 'Failed';
  ELSE
    INSERT INTO BankTransactions (TransactionRefNo, BankID, TypeOfTransactionId, ModeOfPay, Number, TransactionDate, Credit, Remarks, WorkFlowLevelId, CreatedBy)
    VALUES (ref, BLBankId(Bankname), 21, Modeofpay, chequeno, Bankdate, IFNULL(NULLIF(DispAmount, ''), NULLIF(Amount, '')), LoanPurpose, 1311, CreatedBy);
    INSERT INTO TermLoan (LoanType, LoanNo, Agencycode, LoanApplydate, DisbursalAmt, ProcessingAmt, TotalAmt, Inststartdate, Instenddate,
      NoofInstallments, InstallmentFreq, Interestrate, BankName, Bankdate, Modeofpay, Instrumentno, Loanpurpose, TransactionRefNo, CreatedBy)
    VALUES (loantype, Loanno, Agencycode, LoanApplydate, NULLIF(DispAmount, ''), NULLIF(PrcAmount, ''), NULLIF(Amount, ''), Inststartdate, Instenddate,
      NoofInstallments, InstallmentFreq, Interestrate, Bankname, Bankdate, Modeofpay, chequeno, LoanPurpose, ref, CreatedBy);
    SET AddTLStatus = 'Successfull';
  END IF;
END //

-- Moves a term loan's bank transaction through its workflow; approved, the loan is approved and
-- the bank's balance grows.
CREATE PROCEDURE spVerifyTermloan(IN Rid VARCHAR(20), IN AprovalRemarks VARCHAR(500), IN Action VARCHAR(50), IN RoleId INT,
  IN Createdby VARCHAR(100), OUT TLresult VARCHAR(500))
BEGIN
  CALL BLActOnTransaction('Ref', (SELECT t.TransactionRefNo FROM TermLoan t WHERE t.Termloanid = Rid), RoleId, Action, AprovalRemarks, Createdby, TLresult);
  UPDATE TermLoan t JOIN BankTransactions b ON b.TransactionRefNo = t.TransactionRefNo SET t.Status = b.TransactionStatus, t.ApprovalNote = AprovalRemarks
  WHERE TLresult = 'Submitted' AND t.Termloanid = Rid;
END //

-- A returned (not yet verified) term loan again.
CREATE PROCEDURE spTermloanReturnupdation(IN Termloanid VARCHAR(20), IN LoanApplydate DATETIME, IN DispAmount VARCHAR(50), IN PrcAmount VARCHAR(50),
  IN Amount VARCHAR(50), IN Inststartdate DATETIME, IN Instenddate DATETIME, IN NoofInstallments VARCHAR(20), IN InstallmentFreq VARCHAR(50),
  IN Interestrate VARCHAR(20), IN LoanPurpose VARCHAR(500), IN Roleid INT, IN CreatedBy VARCHAR(100), OUT TLresult VARCHAR(500))
BEGIN
  UPDATE TermLoan t SET t.LoanApplydate = LoanApplydate, t.DisbursalAmt = NULLIF(DispAmount, ''), t.ProcessingAmt = NULLIF(PrcAmount, ''),
    t.TotalAmt = NULLIF(Amount, ''), t.Inststartdate = Inststartdate, t.Instenddate = Instenddate, t.NoofInstallments = NoofInstallments,
    t.InstallmentFreq = InstallmentFreq, t.Interestrate = Interestrate, t.Loanpurpose = LoanPurpose
  WHERE t.Termloanid = Termloanid AND t.Status = '0';
  SET TLresult = IF(ROW_COUNT() = 0, 'Failed', 'Successfull');
  UPDATE BankTransactions b JOIN TermLoan t ON t.TransactionRefNo = b.TransactionRefNo SET b.Credit = IFNULL(t.DisbursalAmt, t.TotalAmt)
  WHERE TLresult = 'Successfull' AND t.Termloanid = Termloanid;
END //

-- The term loans awaiting the role's action (RoleId), or one loan (Rowid).
CREATE PROCEDURE spGettermloangrid(IN RoleId VARCHAR(20), IN Rowid VARCHAR(20))
BEGIN
  SELECT t.Termloanid, t.LoanType, t.LoanNo, t.Agencycode AS AgencyNo, t.LoanApplydate AS LoanAppliedDate,
    CAST(t.DisbursalAmt AS CHAR) AS DisbursalAmt, CAST(t.ProcessingAmt AS CHAR) AS ProcessingAmt, CAST(t.TotalAmt AS CHAR) AS TotalAmt,
    t.Inststartdate AS Installmentstartdate, t.Instenddate AS InstallmentEndDate, t.NoofInstallments AS InstallmentNos,
    t.Interestrate AS IntrestRate, t.Loanpurpose, t.BankName, t.Bankdate, t.Modeofpay, t.Instrumentno, t.InstallmentFreq AS Emifrequency,
    DATE_FORMAT(t.LoanApplydate, '%d-%b-%Y') AS Appdate, DATE_FORMAT(t.Inststartdate, '%d-%b-%Y') AS Istartdate,
    DATE_FORMAT(t.Instenddate, '%d-%b-%Y') AS Ienddate, DATE_FORMAT(t.Bankdate, '%d-%b-%Y') AS Bkdate, t.Status, t.WorkFlowLevelId AS MOID,
    t.CreatedBy AS Createdby
  FROM TermLoan t
  WHERE (IFNULL(Rowid, '') <> '' AND t.Termloanid = Rowid)
     OR (IFNULL(Rowid, '') = '' AND BLAwaitsRole(t.Status, RoleId, t.WorkFlowLevelId));
END //

-- Approved term loans of a type (Loanid, Loanvalue).
CREATE PROCEDURE spGettermloannos(IN Type VARCHAR(50))
BEGIN
  SELECT t.LoanNo AS Loanid, CONCAT(t.LoanNo, ' , ', t.Agencycode) AS Loanvalue FROM TermLoan t
  WHERE t.Status = 'Approved' AND (IFNULL(Type, '') = '' OR t.LoanType = Type);
END //

-- Loan details for a payment: a loan number (Type) gives its agency, the principal still owed and
-- the instalments paid.
CREATE PROCEDURE spGetloandetails(IN Type VARCHAR(50))
BEGIN
  SELECT t.LoanNo, t.Agencycode AS Agencycodeandname, CONCAT(t.Agencycode, ' , ', a.Agencyname) AS Acodeandname,
    CONCAT(t.LoanNo, ' , ', t.Agencycode) AS Termloancodeandname, CAST(t.TotalAmt AS CHAR) AS Amount,
    CAST(t.TotalAmt - IFNULL((SELECT SUM(p.PrincipleAmount) FROM TermLoanPayment p WHERE p.LoanNo = t.LoanNo AND p.Status <> 'Rejected'), 0) AS CHAR) AS BalAmount,
    CAST(t.TotalAmt - IFNULL((SELECT SUM(p.PrincipleAmount) FROM TermLoanPayment p WHERE p.LoanNo = t.LoanNo AND p.Status <> 'Rejected'), 0) AS CHAR) AS BalPricipleamt,
    CAST((SELECT COUNT(*) FROM TermLoanPayment p WHERE p.LoanNo = t.LoanNo AND p.Status <> 'Rejected') AS CHAR) AS Instalno,
    t.NoofInstallments AS installmentno
  FROM TermLoan t LEFT JOIN TermLoanAgency a ON a.Agencycode = t.Agencycode
  WHERE t.Status = 'Approved' AND (t.LoanNo = Type OR t.LoanType = Type);
END //

-- A payment (principal and interest) of an approved loan, debited from the bank once approved;
-- refused ('NotEnough') above the principal still owed.
CREATE PROCEDURE spSaveTLPayment(IN Paymenttype VARCHAR(50), IN Loanno VARCHAR(50), IN BalPrAmount VARCHAR(50), IN PriAmount VARCHAR(50),
  IN IntAmount VARCHAR(50), IN NoofInstallments INT, IN LoanPurpose VARCHAR(500), IN Bankname VARCHAR(200), IN Bankdate DATETIME,
  IN Modeofpay VARCHAR(50), IN chequeid VARCHAR(20), IN instrumentno VARCHAR(50), IN BankRemarks VARCHAR(500), IN TotalAmount VARCHAR(50),
  IN Roleid INT, IN CreatedBy VARCHAR(100), OUT TermloanpaymentStatus VARCHAR(500))
BEGIN
  DECLARE owed DECIMAL(18,2);
  DECLARE tno VARCHAR(50);
  DECLARE ref BIGINT DEFAULT BLNextRefNo();
  SELECT t.TotalAmt - IFNULL((SELECT SUM(p.PrincipleAmount) FROM TermLoanPayment p WHERE p.LoanNo = t.LoanNo AND p.Status <> 'Rejected'), 0)
    INTO owed FROM TermLoan t WHERE t.LoanNo = Loanno AND t.Status = 'Approved';
  IF owed IS NULL OR BLBankId(Bankname) IS NULL THEN
    SET TermloanpaymentStatus = 'Failed';
  ELSEIF IFNULL(NULLIF(PriAmount, ''), 0) > owed THEN
    SET TermloanpaymentStatus = 'NotEnough';
  ELSE
    SELECT CONCAT('TLP-', IFNULL(MAX(p.Id), 0) + 1) INTO tno FROM TermLoanPayment p;
    INSERT INTO TermLoanPayment (TransactionNo, LoanNo, PaymentType, BalPrAmount, PrincipleAmount, InterestAmount, NoofInstallments, Remarks,
      BankName, Bankdate, Modeofpay, chequeid, Instrumentno, BankRemarks, TotalAmount, TransactionRefNo, CreatedBy)
    VALUES (tno, Loanno, Paymenttype, owed, NULLIF(PriAmount, ''),
      NULLIF(IntAmount, ''), NoofInstallments, LoanPurpose, Bankname, Bankdate, Modeofpay, chequeid,
      IF(Modeofpay = 'Cheque', BLUseCheque(chequeid), instrumentno), BankRemarks, NULLIF(TotalAmount, ''), ref, CreatedBy);
    INSERT INTO BankTransactions (TransactionRefNo, BankID, TypeOfTransactionId, ModeOfPay, Number, TransactionDate, Debit, Remarks, WorkFlowLevelId, CreatedBy)
    SELECT ref, BLBankId(Bankname), 22, p.Modeofpay, p.Instrumentno, p.Bankdate, IFNULL(p.TotalAmount, IFNULL(p.PrincipleAmount, 0) + IFNULL(p.InterestAmount, 0)),
      p.BankRemarks, 1312, CreatedBy FROM TermLoanPayment p WHERE p.TransactionNo = tno;
    SET TermloanpaymentStatus = 'Successfull';
  END IF;
END //

-- Moves a payment's bank transaction through its workflow; approved, the payment is approved and
-- the bank's balance falls.
CREATE PROCEDURE spVerifyTermloanPayment(IN Tranno VARCHAR(50), IN AprovalRemarks VARCHAR(500), IN Action VARCHAR(50), IN RoleId INT,
  IN Createdby VARCHAR(100), OUT TLPresult VARCHAR(500))
BEGIN
  CALL BLActOnTransaction('Ref', (SELECT p.TransactionRefNo FROM TermLoanPayment p WHERE p.TransactionNo = Tranno), RoleId, Action, AprovalRemarks, Createdby, TLPresult);
  UPDATE TermLoanPayment p JOIN BankTransactions b ON b.TransactionRefNo = p.TransactionRefNo SET p.Status = b.TransactionStatus, p.ApprovalNote = AprovalRemarks
  WHERE TLPresult = 'Submitted' AND p.TransactionNo = Tranno;
END //

-- A returned (not yet verified) payment again.
CREATE PROCEDURE spTermloanpaymentReturnupdation(IN Refno VARCHAR(50), IN PrincpleAmount VARCHAR(50), IN IntrestAmount VARCHAR(50),
  IN LoanRemarks VARCHAR(500), IN BankRemarks VARCHAR(500), IN TotalAmount VARCHAR(50), IN SumPriTotalAmount VARCHAR(50),
  IN Bankdate DATETIME, IN Roleid INT, IN CreatedBy VARCHAR(100), OUT TLupdateresult VARCHAR(500))
BEGIN
  UPDATE TermLoanPayment p SET p.PrincipleAmount = NULLIF(PrincpleAmount, ''), p.InterestAmount = NULLIF(IntrestAmount, ''),
    p.Remarks = LoanRemarks, p.BankRemarks = BankRemarks, p.TotalAmount = NULLIF(TotalAmount, ''), p.Bankdate = IFNULL(Bankdate, p.Bankdate)
  WHERE p.TransactionNo = Refno AND p.Status = '0';
  SET TLupdateresult = IF(ROW_COUNT() = 0, 'Failed', 'Successfull');
  UPDATE BankTransactions b JOIN TermLoanPayment p ON p.TransactionRefNo = b.TransactionRefNo
  SET b.Debit = IFNULL(p.TotalAmount, IFNULL(p.PrincipleAmount, 0) + IFNULL(p.InterestAmount, 0)), b.TransactionDate = p.Bankdate
  WHERE TLupdateresult = 'Successfull' AND p.TransactionNo = Refno;
END //

-- The payments awaiting the role's action (RoleId), or one payment (id).
CREATE PROCEDURE spGettermloanpaymentgrid(IN RoleId VARCHAR(20), IN id VARCHAR(50))
BEGIN
  SELECT p.TransactionNo AS TNO, p.TransactionNo AS PaymentTransactionNo, p.LoanNo, p.PaymentType, CAST(p.BalPrAmount AS CHAR) AS BalAmount,
    CAST(p.PrincipleAmount AS CHAR) AS Principleamt, CAST(p.InterestAmount AS CHAR) AS IntrestAmt, p.NoofInstallments AS instno,
    p.Remarks AS TLPRemarks, p.BankName, p.Bankdate, DATE_FORMAT(p.Bankdate, '%d-%b-%Y') AS BDate, DATE_FORMAT(p.Bankdate, '%d-%b-%Y') AS paymentBankdate,
    p.Modeofpay, p.chequeid AS Cheque, p.Instrumentno, p.BankRemarks, CAST(p.TotalAmount AS CHAR) AS TotalAmount, p.Status AS paymentstatus,
    CAST(p.WorkFlowLevelId AS CHAR) AS MOID, CONCAT(p.LoanNo, ' , ', t.Agencycode) AS Termloancodeandname, p.CreatedBy AS Createdby
  FROM TermLoanPayment p LEFT JOIN TermLoan t ON t.LoanNo = p.LoanNo
  WHERE (IFNULL(id, '') <> '' AND p.TransactionNo = id)
     OR (IFNULL(id, '') = '' AND BLAwaitsRole(p.Status, RoleId, p.WorkFlowLevelId));
END //

-- Unsecured loans ---------------------------------------------------------------------------

-- Kinds of unsecured loan transactions.
CREATE PROCEDURE spGetUnsecuredloanPaymentTypes()
BEGIN
  SELECT 'New' AS Type, 'New Loan' AS TypeDesc UNION ALL SELECT 'Existing', 'Existing Loan' UNION ALL SELECT 'Return', 'Loan Return';
END //

-- New: a loan number taken once ('Exists'), credited to the bank; Existing: more money on an
-- approved loan; Return: a repayment (with a deduction) debited from the bank, up to what is owed.
CREATE PROCEDURE spCreateUnsecuredLoan(IN Loanno VARCHAR(50), IN LoanDate DATETIME, IN Name VARCHAR(200), IN Loanamount DECIMAL(18,2),
  IN Bankid INT, IN Paymode VARCHAR(50), IN Number VARCHAR(50), IN Transactiondate DATE, IN Transactionamount DECIMAL(18,2),
  IN Remarks VARCHAR(500), IN Createdby VARCHAR(100), IN Type VARCHAR(20), IN Interest VARCHAR(20), IN Deddca VARCHAR(50),
  IN Dedsdca VARCHAR(50), IN DedAmount DECIMAL(18,2), IN Roleid INT, OUT UnsecuredLoanSucess VARCHAR(100))
BEGIN
  DECLARE ref BIGINT DEFAULT BLNextRefNo();
  DECLARE amt DECIMAL(18,2) DEFAULT IFNULL(Transactionamount, Loanamount);
  IF NOT EXISTS (SELECT 1 FROM BankDetails b WHERE b.BankId = Bankid AND b.Status = 'Approved') OR IFNULL(amt, 0) <= 0 THEN
    SET UnsecuredLoanSucess = 'Failed';
  ELSEIF Type = 'New' AND EXISTS (SELECT 1 FROM UnsecuredLoan u WHERE u.LoanNumber = Loanno AND u.Status <> 'Rejected') THEN
    SET UnsecuredLoanSucess = 'Exists';
  ELSEIF Type <> 'New' AND NOT EXISTS (SELECT 1 FROM UnsecuredLoan u WHERE u.LoanNumber = Loanno AND u.Type = 'New' AND u.Status = 'Approved') THEN
    SET UnsecuredLoanSucess = 'Failed';
  ELSEIF Type = 'Return' AND amt > (SELECT IFNULL(SUM(t.Credit), 0) - IFNULL(SUM(t.Debit), 0) FROM BankTransactions t
      JOIN UnsecuredLoan u ON u.TransactionRefNo = t.TransactionRefNo WHERE u.LoanNumber = Loanno AND t.TransactionStatus <> 'Rejected') THEN
    SET UnsecuredLoanSucess = 'NotEnough';
  ELSE
    INSERT INTO BankTransactions (TransactionRefNo, BankID, TypeOfTransactionId, ModeOfPay, Number, TransactionDate, Credit, Debit, Remarks, WorkFlowLevelId, CreatedBy)
    VALUES (ref, Bankid, CASE Type WHEN 'New' THEN 17 WHEN 'Existing' THEN 18 ELSE 19 END, Paymode, Number, Transactiondate,
      IF(Type = 'Return', NULL, amt), IF(Type = 'Return', amt, NULL), Remarks, 1313, Createdby);
    INSERT INTO UnsecuredLoan (TransactionRefNo, LoanNumber, Name, Amount, Type, Date, IntrestRate, DeductionCCCode, DeductionDCA, DeductionSDCA, DeductionAmount, CreatedBy)
    VALUES (ref, Loanno, Name, Loanamount, Type, LoanDate, NULLIF(Interest, ''), IF(IFNULL(DedAmount, 0) > 0, 'CCC', NULL), Deddca, Dedsdca, DedAmount, Createdby);
    SET UnsecuredLoanSucess = 'Submitted';
  END IF;
END //

-- A returned (not yet verified) loan transaction again.
CREATE PROCEDURE spUpdateUnsecuredLoan(IN Loanno VARCHAR(50), IN LoanDate DATETIME, IN Name VARCHAR(200), IN Loanamount DECIMAL(18,2),
  IN Bankid INT, IN Paymode VARCHAR(50), IN Number VARCHAR(50), IN Transactiondate DATE, IN Transactionamount DECIMAL(18,2),
  IN Remarks VARCHAR(500), IN Createdby VARCHAR(100), IN Type VARCHAR(20), IN Interest VARCHAR(20), IN Deddca VARCHAR(50),
  IN Dedsdca VARCHAR(50), IN DedAmount DECIMAL(18,2), IN Transactionrefno VARCHAR(50), IN Roleid INT, OUT Loanupdatestatus VARCHAR(100))
BEGIN
  DECLARE amt DECIMAL(18,2) DEFAULT IFNULL(Transactionamount, Loanamount);
  UPDATE BankTransactions t SET t.BankID = Bankid, t.ModeOfPay = Paymode, t.Number = Number, t.TransactionDate = Transactiondate,
    t.Credit = IF(t.Credit IS NULL, NULL, amt), t.Debit = IF(t.Debit IS NULL, NULL, amt), t.Remarks = Remarks, t.ModifiedBy = Createdby
  WHERE t.TransactionRefNo = Transactionrefno AND t.TransactionStatus = '0';
  IF ROW_COUNT() = 0 THEN
    SET Loanupdatestatus = 'Failed';
  ELSE
    UPDATE UnsecuredLoan u SET u.Name = Name, u.Amount = Loanamount, u.Date = LoanDate, u.IntrestRate = NULLIF(Interest, ''),
      u.DeductionDCA = Deddca, u.DeductionSDCA = Dedsdca, u.DeductionAmount = DedAmount WHERE u.TransactionRefNo = Transactionrefno;
    SET Loanupdatestatus = 'Updated';
  END IF;
END //

-- Moves a loan transaction through its workflow; approved, the loan is approved and the bank's
-- balance changes.
CREATE PROCEDURE spApproveUnsLoan(IN Transactionrefno VARCHAR(50), IN Action VARCHAR(50), IN Notes VARCHAR(500), IN Createdby VARCHAR(100),
  IN Roleid INT, IN Loantype VARCHAR(20), IN BankName VARCHAR(200), IN Payamount VARCHAR(50), IN Newdca VARCHAR(50),
  IN Newdcaamount VARCHAR(50), OUT ApproveLoanStatus VARCHAR(100))
BEGIN
  CALL BLActOnTransaction('Ref', Transactionrefno, Roleid, Action, Notes, Createdby, ApproveLoanStatus);
  UPDATE UnsecuredLoan u JOIN BankTransactions t ON t.TransactionRefNo = u.TransactionRefNo SET u.Status = t.TransactionStatus
  WHERE u.TransactionRefNo = Transactionrefno;
END //

-- New loans that still owe money.
CREATE PROCEDURE spGetReturnUnsecuredLoans()
BEGIN
  SELECT MIN(u.UnsecuredLoadId) AS UnsecuredLoadId, u.LoanNumber FROM UnsecuredLoan u
  JOIN BankTransactions t ON t.TransactionRefNo = u.TransactionRefNo
  WHERE t.TransactionStatus <> 'Rejected' AND u.LoanNumber IN (SELECT n.LoanNumber FROM UnsecuredLoan n WHERE n.Type = 'New' AND n.Status = 'Approved')
  GROUP BY u.LoanNumber HAVING IFNULL(SUM(t.Credit), 0) - IFNULL(SUM(t.Debit), 0) > 0;
END //

-- Fixed deposits ----------------------------------------------------------------------------

-- Kinds of payments out of a fixed deposit.
CREATE PROCEDURE spGetFDPaymentTypes()
BEGIN
  SELECT CAST(p.PaymentTypeID AS CHAR) AS FDTran_id, p.PaymentTypeName AS FDTran_name FROM PaymentType p
  WHERE p.PaymentTypeName IN ('FDPartial', 'FDClose', 'FDInterest') ORDER BY p.PaymentTypeID;
END //

-- Where FD interest deductions go: the capital cost centre and the approved TDS DCA (type of tax
-- 2, else the first approved DCA) with its first approved sub-DCA.
CREATE PROCEDURE spGetFDInterestDcaSdca()
BEGIN
  DECLARE dca INT DEFAULT (SELECT d.DCAID FROM DCA d WHERE d.Status = 'Approved' ORDER BY IFNULL(d.TypeOfTaxID, 0) = 2 DESC, d.DCAID LIMIT 1);
  SELECT c.CC_Code AS CC, (SELECT d.DCACode FROM DCA d WHERE d.DCAID = dca) AS DCA,
    (SELECT s.SubDCACode FROM SubDCA s WHERE s.DCAID = dca AND s.Status = 'Approved' ORDER BY s.SubDCAID LIMIT 1) AS SubDCA
  FROM (SELECT 1) x LEFT JOIN Cost_Center c ON c.CC_Type = 'Capital' AND c.Status = 'Approved' LIMIT 1;
END //

-- Add: a new FD (number taken once: 'Exist') paid from a bank, awaiting approval; Update: a
-- returned (not yet verified) FD again ('Updated').
CREATE PROCEDURE spOpenFD(IN Fdrno VARCHAR(50), IN Begindate VARCHAR(50), IN Enddate VARCHAR(50), IN Fdvalue DECIMAL(18,2),
  IN Rateofint DECIMAL(18,2), IN Createdby VARCHAR(100), IN Bannkid INT, IN Remarks VARCHAR(500), IN ModeOfPay VARCHAR(50),
  IN PaymentNo VARCHAR(50), IN PaymentDate VARCHAR(50), IN Roleid INT, IN Action VARCHAR(20), OUT Openfdresult VARCHAR(500))
BEGIN
  DECLARE ref BIGINT DEFAULT BLNextRefNo();
  IF IFNULL(Fdvalue, 0) <= 0 OR NOT EXISTS (SELECT 1 FROM BankDetails b WHERE b.BankId = Bannkid AND b.Status = 'Approved') THEN
    SET Openfdresult = 'Failed';
  ELSEIF Action = 'Add' THEN
    IF EXISTS (SELECT 1 FROM FixedDeposit f WHERE f.FDRNumber = Fdrno AND f.Status <> 'Rejected') THEN
      SET Openfdresult = 'Exist';
    ELSE
      INSERT INTO BankTransactions (TransactionRefNo, BankID, TypeOfTransactionId, ModeOfPay, Number, TransactionDate, Debit, Remarks, WorkFlowLevelId, CreatedBy)
      VALUES (ref, Bannkid, 11, ModeOfPay, PaymentNo, BLDate(PaymentDate), Fdvalue, Remarks, 1314, Createdby);
      INSERT INTO BankTransactionsLog (TransactionRefNo, No, Amount) VALUES (ref, Fdrno, Fdvalue);
      INSERT INTO FixedDeposit (FDRNumber, TransactionRefNo, FDBeginDate, FDEndDate, FDValue, Balance, RateOfInterest, CreatedBy)
      VALUES (Fdrno, ref, BLDate(Begindate), BLDate(Enddate), Fdvalue, Fdvalue, Rateofint, Createdby);
      SET Openfdresult = 'Submitted';
    END IF;
  ELSE
    SELECT f.TransactionRefNo INTO ref FROM FixedDeposit f WHERE f.FDRNumber = Fdrno AND f.Status = '0' LIMIT 1;
    UPDATE BankTransactions t SET t.BankID = Bannkid, t.ModeOfPay = ModeOfPay, t.Number = PaymentNo, t.TransactionDate = BLDate(PaymentDate),
      t.Debit = Fdvalue, t.Remarks = Remarks, t.ModifiedBy = Createdby
    WHERE t.TransactionRefNo = ref AND t.TransactionStatus = '0';
    IF ROW_COUNT() = 0 THEN
      SET Openfdresult = 'Failed';
    ELSE
      UPDATE FixedDeposit f SET f.FDBeginDate = BLDate(Begindate), f.FDEndDate = BLDate(Enddate), f.FDValue = Fdvalue, f.Balance = Fdvalue,
        f.RateOfInterest = Rateofint WHERE f.TransactionRefNo = ref;
      UPDATE BankTransactionsLog l SET l.Amount = Fdvalue WHERE l.TransactionRefNo = ref;
      SET Openfdresult = 'Updated';
    END IF;
  END IF;
END //

CREATE PROCEDURE spApproveOpenFD(IN Transactionrefno VARCHAR(50), IN Action VARCHAR(50), IN Notes VARCHAR(500), IN Createdby VARCHAR(100),
  IN Roleid INT, IN BankID INT, IN Paymentamount VARCHAR(50), IN Begindate VARCHAR(50), OUT ApproveopenfdStatus VARCHAR(100))
BEGIN
  CALL BLActOnTransaction('Ref', Transactionrefno, Roleid, Action, Notes, Createdby, ApproveopenfdStatus);
  UPDATE FixedDeposit f JOIN BankTransactions t ON t.TransactionRefNo = f.TransactionRefNo SET f.Status = t.TransactionStatus
  WHERE f.TransactionRefNo = Transactionrefno;
END //

-- A partial withdrawal (Fdtype 'Partial') or the closing (Fdtype 'Close') of an approved FD:
-- Maturityvalue of principal and ParInt of interest paid into the bank, less deductions (comma
-- lists DedDcas, Dedsdcas, Dedamounts); refused ('NotEnough') above the FD's balance.
CREATE PROCEDURE spPartialFD(IN Fdrno VARCHAR(50), IN Createdby VARCHAR(100), IN Bank VARCHAR(200), IN Remarks VARCHAR(500),
  IN ModeOfPay VARCHAR(50), IN PaymentNo VARCHAR(50), IN PaymentDate VARCHAR(50), IN DedDcas LONGTEXT, IN Dedsdcas LONGTEXT,
  IN Dedamounts LONGTEXT, IN Fdclosedate VARCHAR(50), IN Maturityvalue DECIMAL(18,2), IN ParInt DECIMAL(18,2), IN Status VARCHAR(20),
  IN PaymenttypeName VARCHAR(50), IN Fdtype VARCHAR(20), IN PaymentAmount DECIMAL(18,2), IN Roleid INT, OUT Partialfdresult VARCHAR(500))
BEGIN
  DECLARE ref BIGINT DEFAULT BLNextRefNo();
  DECLARE bal DECIMAL(18,2);
  DECLARE i INT DEFAULT 1;
  SELECT f.Balance INTO bal FROM FixedDeposit f WHERE f.FDRNumber = Fdrno AND f.Status = 'Approved' AND f.FDStatus <> 'Closed';
  IF bal IS NULL OR BLBankId(Bank) IS NULL OR EXISTS (SELECT 1 FROM FDPayments p WHERE p.FDRNumber = Fdrno AND p.Status NOT IN ('Approved', 'Rejected')) THEN
    SET Partialfdresult = 'Failed';
  ELSEIF IFNULL(Maturityvalue, 0) > bal OR (Fdtype <> 'Close' AND IFNULL(Maturityvalue, 0) <= 0) THEN
    SET Partialfdresult = 'NotEnough';
  ELSE
    INSERT INTO BankTransactions (TransactionRefNo, BankID, TypeOfTransactionId, ModeOfPay, Number, TransactionDate, Credit, Remarks, WorkFlowLevelId, CreatedBy)
    VALUES (ref, BLBankId(Bank), IF(Fdtype = 'Close', 13, 12), ModeOfPay, PaymentNo, BLDate(PaymentDate),
      IFNULL(PaymentAmount, IFNULL(Maturityvalue, 0) + IFNULL(ParInt, 0)), Remarks, IF(Fdtype = 'Close', 1316, 1315), Createdby);
    INSERT INTO BankTransactionsLog (TransactionRefNo, No, Amount) VALUES (ref, Fdrno, IF(Fdtype = 'Close', bal, Maturityvalue));
    INSERT INTO FDPayments (TransactionRefNo, FDRNumber, PaymentType, Value) VALUES (ref, Fdrno, 'Principal', IF(Fdtype = 'Close', bal, Maturityvalue)),
      (ref, Fdrno, 'Interest', IFNULL(ParInt, 0));
    WHILE i <= ListCount(Dedamounts) DO
      INSERT INTO FDDeduction (TransactionRefNo, DeductionType, DCACode, SubDCACode, DeductionValue)
      VALUES (ref, 'FDDeduction', ListItem(DedDcas, i), ListItem(Dedsdcas, i), ListItem(Dedamounts, i));
      SET i = i + 1;
    END WHILE;
    UPDATE FixedDeposit f SET f.FDClosingDate = BLDate(Fdclosedate) WHERE f.FDRNumber = Fdrno AND f.Status = 'Approved';
    SET Partialfdresult = 'Submitted';
  END IF;
END //

-- A returned (not yet verified) partial withdrawal or closing again ('Updated').
CREATE PROCEDURE spUpdatePartialFD(IN Fdrno VARCHAR(50), IN Createdby VARCHAR(100), IN Bank VARCHAR(200), IN Remarks VARCHAR(500),
  IN ModeOfPay VARCHAR(50), IN PaymentNo VARCHAR(50), IN PaymentDate VARCHAR(50), IN DedDcas LONGTEXT, IN Dedsdcas LONGTEXT,
  IN Dedamounts LONGTEXT, IN Fdclosedate VARCHAR(50), IN Maturityvalue DECIMAL(18,2), IN ParInt DECIMAL(18,2), IN Status VARCHAR(20),
  IN PaymenttypeName VARCHAR(50), IN Fdtype VARCHAR(20), IN Transactionrefno VARCHAR(50), IN OldMaturityValue DECIMAL(18,2),
  IN PaymentAmount DECIMAL(18,2), IN Roleid INT, OUT Partialfdresult VARCHAR(500))
BEGIN
  DECLARE bal DECIMAL(18,2);
  DECLARE i INT DEFAULT 1;
  SELECT f.Balance INTO bal FROM FixedDeposit f WHERE f.FDRNumber = Fdrno AND f.Status = 'Approved';
  IF bal IS NULL OR NOT EXISTS (SELECT 1 FROM BankTransactions t WHERE t.TransactionRefNo = Transactionrefno AND t.TransactionStatus = '0') THEN
    SET Partialfdresult = 'Failed';
  ELSEIF IFNULL(Maturityvalue, 0) > bal THEN
    SET Partialfdresult = 'NotEnough';
  ELSE
    UPDATE BankTransactions t SET t.BankID = IFNULL(BLBankId(Bank), t.BankID), t.ModeOfPay = ModeOfPay, t.Number = PaymentNo,
      t.TransactionDate = BLDate(PaymentDate), t.Credit = IFNULL(PaymentAmount, IFNULL(Maturityvalue, 0) + IFNULL(ParInt, 0)), t.Remarks = Remarks,
      t.ModifiedBy = Createdby WHERE t.TransactionRefNo = Transactionrefno;
    UPDATE BankTransactionsLog l SET l.Amount = IF(Fdtype = 'Close', bal, Maturityvalue) WHERE l.TransactionRefNo = Transactionrefno;
    UPDATE FDPayments p SET p.Value = IF(p.PaymentType = 'Interest', IFNULL(ParInt, 0), IF(Fdtype = 'Close', bal, Maturityvalue))
    WHERE p.TransactionRefNo = Transactionrefno;
    DELETE FROM FDDeduction WHERE FDDeduction.TransactionRefNo = Transactionrefno AND FDDeduction.DeductionType = 'FDDeduction';
    WHILE i <= ListCount(Dedamounts) DO
      INSERT INTO FDDeduction (TransactionRefNo, DeductionType, DCACode, SubDCACode, DeductionValue)
      VALUES (Transactionrefno, 'FDDeduction', ListItem(DedDcas, i), ListItem(Dedsdcas, i), ListItem(Dedamounts, i));
      SET i = i + 1;
    END WHILE;
    UPDATE FixedDeposit f SET f.FDClosingDate = BLDate(Fdclosedate) WHERE f.FDRNumber = Fdrno AND f.Status = 'Approved';
    SET Partialfdresult = 'Updated';
  END IF;
END //

-- Moves a partial withdrawal or closing through its workflow; approved, the FD's balance falls
-- (a closed FD is 'Closed').
CREATE PROCEDURE spApprovePartialFD(IN Transactionrefno VARCHAR(50), IN Action VARCHAR(50), IN Notes VARCHAR(500), IN Createdby VARCHAR(100),
  IN Roleid INT, IN BankID INT, IN Maturityvalue DECIMAL(18,2), IN Fdclosedate DATETIME, IN DedDcas LONGTEXT, IN Dedsdcas LONGTEXT,
  IN Dedamounts LONGTEXT, IN Capitalcc VARCHAR(50), IN Fdrno VARCHAR(50), IN Fdtype VARCHAR(20), IN TotlaPartialFD DECIMAL(18,2),
  OUT ApprovepartialfdStatus VARCHAR(100))
BEGIN
  CALL BLActOnTransaction('Ref', Transactionrefno, Roleid, Action, Notes, Createdby, ApprovepartialfdStatus);
  UPDATE FDPayments p JOIN BankTransactions t ON t.TransactionRefNo = p.TransactionRefNo SET p.Status = t.TransactionStatus
  WHERE p.TransactionRefNo = Transactionrefno;
  UPDATE FixedDeposit f JOIN FDPayments p ON p.FDRNumber = f.FDRNumber AND p.PaymentType = 'Principal'
    JOIN BankTransactions t ON t.TransactionRefNo = p.TransactionRefNo
  SET f.Balance = f.Balance - p.Value, f.FDStatus = IF(t.TypeOfTransactionId = 13 OR f.Balance - p.Value <= 0, 'Closed', f.FDStatus)
  WHERE ApprovepartialfdStatus = 'Submitted' AND p.TransactionRefNo = Transactionrefno AND p.Status = 'Approved' AND f.Status = 'Approved';
END //

-- Interest of an approved FD paid into a bank, less a deduction ('NotEnough' for a deduction above
-- the interest).
CREATE PROCEDURE spFDInterest(IN Fdrno VARCHAR(50), IN Interestdate VARCHAR(50), IN Intamount DECIMAL(18,2), IN Deductioncc VARCHAR(50),
  IN Deductiondca VARCHAR(50), IN Deductionsdca VARCHAR(50), IN Deductionamount DECIMAL(18,2), IN Bankid INT, IN Remarks VARCHAR(500),
  IN ModeOfPay VARCHAR(50), IN PaymentNo VARCHAR(50), IN PaymentDate VARCHAR(50), IN Createdby VARCHAR(100), IN Status VARCHAR(20),
  IN PaymenttypeName VARCHAR(50), IN Action VARCHAR(20), IN Roleid INT, IN PayAmount DECIMAL(18,2), OUT Interestfdresult VARCHAR(500))
BEGIN
  DECLARE ref BIGINT DEFAULT BLNextRefNo();
  IF NOT EXISTS (SELECT 1 FROM FixedDeposit f WHERE f.FDRNumber = Fdrno AND f.Status = 'Approved' AND f.FDStatus <> 'Closed')
     OR NOT EXISTS (SELECT 1 FROM BankDetails b WHERE b.BankId = Bankid AND b.Status = 'Approved') OR IFNULL(Intamount, 0) <= 0 THEN
    SET Interestfdresult = 'Failed';
  ELSEIF IFNULL(Deductionamount, 0) > Intamount THEN
    SET Interestfdresult = 'NotEnough';
  ELSEIF Action = 'Add' THEN
    INSERT INTO BankTransactions (TransactionRefNo, BankID, TypeOfTransactionId, ModeOfPay, Number, TransactionDate, Credit, Remarks, WorkFlowLevelId, CreatedBy)
    VALUES (ref, Bankid, 14, ModeOfPay, PaymentNo, BLDate(PaymentDate), IFNULL(PayAmount, Intamount - IFNULL(Deductionamount, 0)), Remarks, 1317, Createdby);
    INSERT INTO FDMonthlyInterest (TransactionRefNo, FDRNumber, InterestDate, InterestValue) VALUES (ref, Fdrno, BLDate(Interestdate), Intamount);
    SET Interestfdresult = 'Submitted';
  ELSE
    SELECT MAX(i.TransactionRefNo) INTO ref FROM FDMonthlyInterest i JOIN BankTransactions t ON t.TransactionRefNo = i.TransactionRefNo
    WHERE i.FDRNumber = Fdrno AND t.TransactionStatus = '0';
    UPDATE BankTransactions t SET t.BankID = Bankid, t.ModeOfPay = ModeOfPay, t.Number = PaymentNo, t.TransactionDate = BLDate(PaymentDate),
      t.Credit = IFNULL(PayAmount, Intamount - IFNULL(Deductionamount, 0)), t.Remarks = Remarks, t.ModifiedBy = Createdby
    WHERE t.TransactionRefNo = ref;
    IF ref IS NULL THEN
      SET Interestfdresult = 'Failed';
    ELSE
      UPDATE FDMonthlyInterest i SET i.InterestDate = BLDate(Interestdate), i.InterestValue = Intamount WHERE i.TransactionRefNo = ref;
      DELETE FROM FDDeduction WHERE FDDeduction.TransactionRefNo = ref AND FDDeduction.DeductionType = 'FDIntDeduction';
      SET Interestfdresult = 'Submitted';
    END IF;
  END IF;
  INSERT INTO FDDeduction (TransactionRefNo, DeductionType, CCCode, DCACode, SubDCACode, DeductionValue)
  SELECT ref, 'FDIntDeduction', Deductioncc, Deductiondca, Deductionsdca, Deductionamount FROM (SELECT 1) x WHERE Interestfdresult = 'Submitted' AND IFNULL(Deductionamount, 0) > 0;
END //

CREATE PROCEDURE spApproveFDInterest(IN Transactionrefno VARCHAR(50), IN Action VARCHAR(50), IN Notes VARCHAR(500), IN Createdby VARCHAR(100),
  IN Roleid INT, IN BankID INT, IN Paymentamount DECIMAL(18,2), IN Interestdate VARCHAR(50), IN Deddca VARCHAR(50), IN Dedcc VARCHAR(50),
  IN Dedamount DECIMAL(18,2), OUT ApprovefdintStatus VARCHAR(100))
BEGIN
  CALL BLActOnTransaction('Ref', Transactionrefno, Roleid, Action, Notes, Createdby, ApprovefdintStatus);
END //
DELIMITER ;
