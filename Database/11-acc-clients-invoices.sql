-- Clients, sub-clients, client POs and amendments, client invoices, receivables (advance, hold,
-- retention), general invoices and payments, miscellaneous payments and refunds (Accounts).

-- Master operations of these records (114 is the sub-client's, as the code names it; closings of
-- clients and sub-clients are 210 and 212, CloseClient and CloseSubClient, in 07).
INSERT IGNORE INTO MasterOperation (MasterOperationID, MasterOperationCode, MasterOperationDescription) VALUES
  (1400, 'Client', 'Client creation'),
  (114, 'SubClient', 'Sub client creation'),
  (1401, 'ClientPO', 'Client PO'),
  (1402, 'ClientPOAmendment', 'Client PO amendment'),
  (1403, 'ClientInvoice', 'Client invoice'),
  (1404, 'ClientReceivable', 'Client invoice receivable'),
  (1405, 'ClientAdvancePayment', 'Client advance payment'),
  (1406, 'ClientHoldPayment', 'Client hold payment'),
  (1407, 'ClientRetentionPayment', 'Client retention payment'),
  (1408, 'GeneralPayment', 'General payment by bank'),
  (1409, 'GeneralCashPayment', 'General payment by cash'),
  (1410, 'GeneralInvoice', 'General invoice'),
  (1411, 'GeneralPaymentInvoice', 'General payment invoice'),
  (1412, 'GeneralInvoiceBankPayment', 'General invoice payment by bank'),
  (1413, 'GeneralInvoiceCashPayment', 'General invoice payment by cash'),
  (1414, 'MiscellaneousPayment', 'Miscellaneous payment'),
  (1415, 'RefundPayment', 'Refund payment');

-- The GST numbers of general payment invoices.
CREATE TABLE GSTAccount (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  GstRegNo VARCHAR(100) NULL,
  Paymenttype VARCHAR(50) NULL,
  InvoiceNo VARCHAR(50) NULL
);

-- The kinds of bank transaction that these records make (the code names Hold as 4, general as 6).
-- Clients and sub-clients.
CREATE TABLE Client (
  ClientID INT AUTO_INCREMENT PRIMARY KEY,
  ClientCode VARCHAR(50) NOT NULL UNIQUE,
  ClientName VARCHAR(200) NULL,
  Address VARCHAR(500) NULL,
  ContactPerson VARCHAR(200) NULL,
  ContactPersonPhoneNo VARCHAR(50) NULL,
  TINNo VARCHAR(50) NULL,
  PANNo VARCHAR(50) NULL,
  TANNo VARCHAR(50) NULL,
  Category VARCHAR(100) NULL,
  NatureGroupId VARCHAR(10) NULL,
  GroupId VARCHAR(20) NULL,
  SubGroupId INT NULL,
  IsGSTApplicable VARCHAR(10) NULL,
  ClientCreationDate DATETIME NULL DEFAULT CURRENT_TIMESTAMP,
  Status VARCHAR(50) NULL,
  ClientStatus VARCHAR(50) NULL DEFAULT 'Open',
  ClosingDate DATETIME NULL,
  CloseRemarks VARCHAR(500) NULL,
  WorkFlowLevelId INT NULL,
  ApprovalNote VARCHAR(500) NULL,
  Createdby VARCHAR(100) NULL
);

CREATE TABLE SubClient (
  SubClientId INT AUTO_INCREMENT PRIMARY KEY,
  SubClientCode VARCHAR(50) NOT NULL UNIQUE,
  ClientCode VARCHAR(50) NULL,
  Address VARCHAR(500) NULL,
  BranchName VARCHAR(200) NULL,
  ContactPersonName VARCHAR(200) NULL,
  PhoneNumber VARCHAR(50) NULL,
  TINNO VARCHAR(50) NULL,
  PANNO VARCHAR(50) NULL,
  TANNO VARCHAR(50) NULL,
  NatureGroupId VARCHAR(10) NULL,
  IsGSTApplicable VARCHAR(10) NULL,
  SubClientCreationDate DATETIME NULL DEFAULT CURRENT_TIMESTAMP,
  Status VARCHAR(50) NULL,
  SubClientStatus VARCHAR(50) NULL DEFAULT 'Open',
  ClosingDate DATETIME NULL,
  CloseRemarks VARCHAR(500) NULL,
  WorkFlowLevelId INT NULL,
  ApprovalNote VARCHAR(500) NULL,
  Createdby VARCHAR(100) NULL
);

-- Client POs and their amendments.
CREATE TABLE ClientPO (
  ClientPOId INT AUTO_INCREMENT PRIMARY KEY,
  PONumber VARCHAR(100) NOT NULL UNIQUE,
  PODate DATETIME NULL,
  POComdate DATETIME NULL,
  Basicvalue DECIMAL(18,2) NULL,
  POValue DECIMAL(18,2) NULL,
  POGSTValue DECIMAL(18,2) NULL,
  ClientCode VARCHAR(50) NULL,
  SubClientCode VARCHAR(50) NULL,
  MobilizationAdvance BOOLEAN NULL,
  RABill VARCHAR(100) NULL,
  PaydueofRABill VARCHAR(100) NULL,
  AdvanceSettlement VARCHAR(100) NULL,
  CCCode VARCHAR(50) NULL,
  CreatedDate DATETIME NULL DEFAULT CURRENT_TIMESTAMP,
  Createdby VARCHAR(100) NULL,
  Status VARCHAR(50) NULL,
  WorkFlowLevelId INT NULL,
  ApprovalNote VARCHAR(500) NULL
);

CREATE TABLE ClientPOAmendment (
  ClientPOAmendmentId INT AUTO_INCREMENT PRIMARY KEY,
  PONumber VARCHAR(100) NULL,
  POAmendedNumber VARCHAR(100) NOT NULL UNIQUE,
  Amendedate DATETIME NULL,
  AmendedBasicValue DECIMAL(18,2) NULL,
  AmendedGSTValue DECIMAL(18,2) NULL,
  TotalAmendedValue DECIMAL(18,2) NULL,
  CreatedDate DATETIME NULL DEFAULT CURRENT_TIMESTAMP,
  Createdby VARCHAR(100) NULL,
  Status VARCHAR(50) NULL,
  WorkFlowLevelId INT NULL,
  ApprovalNote VARCHAR(500) NULL
);

-- Client invoices: categories, invoices, their taxes and deductions.
CREATE TABLE CCInvoiceType (
  CCInvoiceTypeId INT AUTO_INCREMENT PRIMARY KEY,
  CCInvoiceTypeDescription VARCHAR(100) NOT NULL,
  IsPaymentType BOOLEAN NOT NULL DEFAULT 1
);
-- The invoice categories a first invoice needs; no route makes them.
INSERT INTO CCInvoiceType (CCInvoiceTypeId, CCInvoiceTypeDescription, IsPaymentType) VALUES
  (1, 'Service', 1), (2, 'Supply', 1), (3, 'Works Contract', 1), (4, 'Mobilization Advance', 0);

CREATE TABLE ClientInvoice (
  ClientInvoiceId INT AUTO_INCREMENT PRIMARY KEY,
  ClientInvoiceNo VARCHAR(100) NOT NULL UNIQUE,
  PONumber VARCHAR(100) NULL,
  RANO VARCHAR(100) NULL,
  CCCode VARCHAR(50) NULL,
  InvoiceDate DATETIME NULL,
  InvoiceMakingDate DATETIME NULL,
  BasicValue DECIMAL(18,2) NULL,
  Total DECIMAL(18,2) NULL,
  InvoiceRemarks VARCHAR(500) NULL,
  InvoiceType VARCHAR(100) NULL,
  CCInvoiceTypeId INT NULL,
  ClientCode VARCHAR(50) NULL,
  SubClientCode VARCHAR(50) NULL,
  ClientGSTNo VARCHAR(100) NULL,
  CompanyGST VARCHAR(100) NULL,
  IsGSTApplicable VARCHAR(10) NULL,
  IsTCSApplicable VARCHAR(10) NULL,
  AdvanceBalance DECIMAL(18,2) NULL DEFAULT 0,
  RetentionBalance DECIMAL(18,2) NULL DEFAULT 0,
  HoldBalance DECIMAL(18,2) NULL DEFAULT 0,
  Balance DECIMAL(18,2) NULL,
  Status VARCHAR(50) NULL,
  WorkFlowLevelId INT NULL,
  ApprovalNote VARCHAR(500) NULL,
  Createdby VARCHAR(100) NULL,
  CreatedOn DATETIME NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE ClientTaxes (
  ClientTaxesId INT AUTO_INCREMENT PRIMARY KEY,
  ClientInvoiceNo VARCHAR(100) NULL,
  Taxtype VARCHAR(50) NULL,
  TypesOfTaxID INT NULL,
  TaxId INT NULL,
  CCCode VARCHAR(50) NULL,
  DCACode VARCHAR(50) NULL,
  SubDCACode VARCHAR(50) NULL,
  TaxValue DECIMAL(18,2) NULL
);

CREATE TABLE ClientDeducations (
  ClientDeducationsId INT AUTO_INCREMENT PRIMARY KEY,
  ClientInvoiceNo VARCHAR(100) NULL,
  TransactionRefNo VARCHAR(50) NULL,
  CCCode VARCHAR(50) NULL,
  DCACode VARCHAR(50) NULL,
  SubDcaCode VARCHAR(50) NULL,
  DeducationValue DECIMAL(18,2) NULL
);

-- A client's advance request against a PO; its money moves as a bank transaction.
CREATE TABLE ClientAdvance (
  ClientAdvanceId INT AUTO_INCREMENT PRIMARY KEY,
  TransactionRefNo VARCHAR(50) NULL,
  ClientCode VARCHAR(50) NULL,
  SubClientCode VARCHAR(50) NULL,
  CCCode VARCHAR(50) NULL,
  PONumber VARCHAR(100) NULL,
  RANo VARCHAR(100) NULL,
  RequestDate DATETIME NULL,
  BasicValue DECIMAL(18,2) NULL,
  InvTotal DECIMAL(18,2) NULL,
  PaytypeId INT NULL
);

-- General payments by bank: the cost centre and account heads of a bank transaction.
CREATE TABLE GeneralPayment (
  GeneralPaymentId INT AUTO_INCREMENT PRIMARY KEY,
  TransactionRefNo VARCHAR(50) NULL,
  CCCode VARCHAR(50) NULL,
  DCACode VARCHAR(50) NULL,
  SubDCACode VARCHAR(50) NULL,
  Amount DECIMAL(18,2) NULL
);

-- General invoices (and general payment invoices) and what is paid against them.
CREATE TABLE GeneralInvoices (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  InvoiceNo BIGINT NOT NULL UNIQUE,
  InvoiceKind VARCHAR(20) NULL,
  CCCode VARCHAR(50) NULL,
  DCACode VARCHAR(50) NULL,
  CreditSubDca VARCHAR(50) NULL,
  DebitSubDca VARCHAR(50) NULL,
  Name VARCHAR(200) NULL,
  Remarks VARCHAR(500) NULL,
  Amount DECIMAL(18,2) NULL,
  Balance DECIMAL(18,2) NULL,
  InvoiceDate DATETIME NULL,
  GSTNo VARCHAR(100) NULL,
  GSTId INT NULL,
  Status VARCHAR(50) NULL,
  WorkFlowLevelId INT NULL,
  ApprovalNote VARCHAR(500) NULL,
  Createdby VARCHAR(100) NULL
);

CREATE TABLE GeneralInvoicePayments (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  TransactionRefNo VARCHAR(50) NULL,
  InvoiceNo BIGINT NULL,
  TransactionType VARCHAR(20) NULL,
  TransactionMode VARCHAR(50) NULL,
  BankId INT NULL,
  Modeofpay VARCHAR(50) NULL,
  TransactionNo VARCHAR(100) NULL,
  TransactionDate DATETIME NULL,
  PaidDate DATETIME NULL,
  Amount DECIMAL(18,2) NULL,
  SelfCC VARCHAR(50) NULL,
  OtherCC VARCHAR(50) NULL,
  DCACode VARCHAR(50) NULL,
  SubDca VARCHAR(50) NULL,
  Name VARCHAR(200) NULL,
  Remarks VARCHAR(500) NULL,
  Status VARCHAR(50) NULL,
  WorkFlowLevelId INT NULL,
  ApprovalNote VARCHAR(500) NULL,
  Createdby VARCHAR(100) NULL
);

-- Miscellaneous payments (principal and interest parts) and their interest types.
CREATE TABLE MiscIntrestTypes (
  Type VARCHAR(50) PRIMARY KEY,
  Type_Desc VARCHAR(200) NOT NULL
);
-- The interest types a first miscellaneous payment needs; no route makes them.
INSERT INTO MiscIntrestTypes (Type, Type_Desc) VALUES ('Principal', 'Principal only'), ('Interest', 'Principal with interest');

CREATE TABLE MiscellaneousPayment (
  Refno BIGINT AUTO_INCREMENT PRIMARY KEY,
  EntryDate VARCHAR(50) NULL,
  IntrestType VARCHAR(50) NULL,
  ClientCode VARCHAR(50) NULL,
  SubClientCode VARCHAR(50) NULL,
  CCCode VARCHAR(50) NULL,
  DCACode VARCHAR(50) NULL,
  SDCACode VARCHAR(50) NULL,
  PrincipleAmount DECIMAL(18,2) NULL,
  IntCCCode VARCHAR(50) NULL,
  IntDCACode VARCHAR(50) NULL,
  IntSDCACode VARCHAR(50) NULL,
  IntrestAmount DECIMAL(18,2) NULL,
  Name VARCHAR(200) NULL,
  BankName VARCHAR(200) NULL,
  ModeOfPay VARCHAR(50) NULL,
  No VARCHAR(100) NULL,
  PaymentDate DATETIME NULL,
  Remarks VARCHAR(500) NULL,
  TotalAmount DECIMAL(18,2) NULL,
  Status VARCHAR(50) NULL,
  WorkFlowLevelId INT NULL,
  ApprovalRemarks VARCHAR(500) NULL,
  Createdby VARCHAR(100) NULL
);

-- Refunds and their payment categories.
CREATE TABLE RefundPaymentCategory (
  PaymentCatId INT AUTO_INCREMENT PRIMARY KEY,
  PaymentCatName VARCHAR(100) NOT NULL
);
-- The refund categories a first refund needs; no route makes them.
INSERT INTO RefundPaymentCategory (PaymentCatId, PaymentCatName) VALUES (1, 'Security Deposit'), (2, 'EMD'), (3, 'Others');

CREATE TABLE RefundPayment (
  Refno BIGINT AUTO_INCREMENT PRIMARY KEY,
  EntryDate VARCHAR(50) NULL,
  PaymentCategory VARCHAR(100) NULL,
  CCCode VARCHAR(50) NULL,
  DCACode VARCHAR(50) NULL,
  SDCACode VARCHAR(50) NULL,
  PrincipleAmount DECIMAL(18,2) NULL,
  IntCCCode VARCHAR(50) NULL,
  IntDCACode VARCHAR(50) NULL,
  IntSDCACode VARCHAR(50) NULL,
  IntAmount DECIMAL(18,2) NULL,
  Name VARCHAR(200) NULL,
  BankId VARCHAR(50) NULL,
  ModeofPay VARCHAR(50) NULL,
  No VARCHAR(100) NULL,
  PaymentDate DATETIME NULL,
  Remarks VARCHAR(500) NULL,
  TotalAmount DECIMAL(18,2) NULL,
  Status VARCHAR(50) NULL,
  WorkFlowLevelId INT NULL,
  ApprovalRemarks VARCHAR(500) NULL,
  Createdby VARCHAR(100) NULL
);

DELIMITER //


-- ===================== Clients =====================

-- SaveNewClient / UpdateClient: Action 1 adds a client (refused when its code exists), else the
-- client is updated and, unless approved, goes back to the first level.
CREATE PROCEDURE spInsertUpdateClient(IN code VARCHAR(50), IN clientname VARCHAR(200), IN Clientaddress VARCHAR(500),
  IN contactperson VARCHAR(200), IN contactpersonNo VARCHAR(50), IN tinno VARCHAR(50), IN pannno VARCHAR(50),
  IN tanno VARCHAR(50), IN clasification VARCHAR(100), IN Action INT, IN Naturegrouppid VARCHAR(20), IN Createdby VARCHAR(100), IN RoleId INT,
  IN Groupid VARCHAR(20), IN SubgroupId INT, IN CheckUpdationType VARCHAR(50), OUT AddnewClientStatus VARCHAR(100))
BEGIN
  IF IFNULL(Action, 1) = 1 THEN
    IF EXISTS (SELECT 1 FROM Client c WHERE c.ClientCode = code) THEN
      SET AddnewClientStatus = 'Exists';
    ELSE
      INSERT INTO Client (ClientCode, ClientName, Address, ContactPerson, ContactPersonPhoneNo, TINNo, PANNo, TANNo,
        Category, NatureGroupId, GroupId, SubGroupId, Status, ClientStatus, WorkFlowLevelId, Createdby)
      VALUES (code, clientname, Clientaddress, contactperson, contactpersonNo, tinno, pannno, tanno,
        clasification, Naturegrouppid, Groupid, SubgroupId, '0', 'Open', 1400, Createdby);
      SET AddnewClientStatus = 'Submited';
    END IF;
  ELSE
    UPDATE Client c SET c.ClientName = clientname, c.Address = Clientaddress, c.ContactPerson = contactperson,
      c.ContactPersonPhoneNo = contactpersonNo, c.TINNo = tinno, c.PANNo = pannno, c.TANNo = tanno,
      c.Category = IFNULL(clasification, c.Category), c.NatureGroupId = IFNULL(Naturegrouppid, c.NatureGroupId),
      c.GroupId = IFNULL(Groupid, c.GroupId), c.SubGroupId = IFNULL(SubgroupId, c.SubGroupId), c.Status = IF(c.Status = 'Approved', c.Status, '0')
    WHERE c.ClientCode = code;
    SET AddnewClientStatus = IF(ROW_COUNT() > 0, 'Updated', 'Not Updated');
  END IF;
END //

CREATE PROCEDURE spApproveClient(IN Clientcode VARCHAR(50), IN Action VARCHAR(50), IN Roleid INT, IN Approvalnote VARCHAR(500),
  IN Createdby VARCHAR(100), IN ClientStatus VARCHAR(50), OUT Apprclientstatus VARCHAR(100))
BEGIN
  UPDATE Client c SET c.Status = WorkFlowNextStatus(c.WorkFlowLevelId, Roleid, Action), c.ApprovalNote = Approvalnote,
    c.ClientStatus = IFNULL(NULLIF(ClientStatus, ''), c.ClientStatus)
  WHERE c.ClientCode = Clientcode AND c.Status = CAST(WorkFlowRoleLevel(c.WorkFlowLevelId, Roleid) - 1 AS CHAR);
  SET Apprclientstatus = IF(ROW_COUNT() > 0, 'Submited', 'Not Submited');
END //

CREATE PROCEDURE spGetAllClients()
BEGIN
  SELECT c.ClientID, c.ClientCode, CONCAT(c.ClientCode, ' , ', c.ClientName) AS ClientName
  FROM Client c WHERE c.Status = 'Approved' AND c.ClientStatus = 'Open' ORDER BY c.ClientCode;
END //

CREATE PROCEDURE spGetAllClientDetails()
BEGIN
  SELECT c.ClientID, c.ClientCode AS Client_Code, c.ClientName AS Client_Name, c.Address, c.ContactPerson AS Contact_Person_Name,
    c.ContactPersonPhoneNo AS Person_PhoneNo, c.TINNo, c.PANNo, c.TANNo, ng.NatureGroupName, c.Status, c.ClientStatus,
    c.ClientCreationDate AS CreatedDate, c.WorkFlowLevelId AS MOID
  FROM Client c LEFT JOIN NatureOfGroup ng ON ng.NatureGroupId = c.NatureGroupId ORDER BY c.ClientID DESC;
END //

CREATE PROCEDURE spGetClientDetailsbyCode(IN clientcode VARCHAR(50))
BEGIN
  SELECT c.ClientID, c.ClientCode AS Client_Code, c.ClientName AS Client_Name, c.Address, c.ContactPerson AS Contact_Person_Name,
    c.ContactPersonPhoneNo AS Person_PhoneNo, c.TINNo, c.PANNo, c.TANNo, c.Category, CAST(c.NatureGroupId AS CHAR) AS NatureGroupId,
    ng.NatureGroupName, c.Status, c.ClientStatus, c.ClientCreationDate AS CreatedDate, c.WorkFlowLevelId AS MOID,
    IF(c.IsGSTApplicable = '1', 'Yes', 'No') AS GST_Applicable, CAST(c.GroupId AS CHAR) AS GroupId, CAST(c.SubGroupId AS CHAR) AS SubGroupId
  FROM Client c LEFT JOIN NatureOfGroup ng ON ng.NatureGroupId = c.NatureGroupId WHERE c.ClientCode = clientcode;
END //

-- The GST numbers of a client, by state.
CREATE PROCEDURE spGetTaxesForClient(IN clientcode VARCHAR(50))
BEGIN
  SELECT t.StateId AS State_Id, s.StateName AS State, t.TaxNo
  FROM Taxes t LEFT JOIN CountryStates s ON s.StateId = t.StateId WHERE t.TaxFor = clientcode AND t.TaxType IN ('SubClient', 'GST');
END //

CREATE PROCEDURE spDeleteClientGST(IN state VARCHAR(100), IN gstno VARCHAR(100), IN code VARCHAR(50), IN Typefor VARCHAR(50),
  OUT Deletetaxstatus INT)
BEGIN
  DELETE t FROM Taxes t WHERE t.TaxFor = code AND t.TaxType IN (Typefor, 'GST')
    AND (t.TaxNo = gstno OR CAST(t.StateId AS CHAR) = state);
  SET Deletetaxstatus = IF(ROW_COUNT() > 0, 1, 0);
END //

CREATE PROCEDURE spCloseClientNotification(IN Clientcode VARCHAR(50), IN Action VARCHAR(50), IN ClosingDate DATETIME,
  IN Createdby VARCHAR(100), IN RoleId INT, IN Remarks VARCHAR(500), IN Status VARCHAR(50), OUT Notificationsuccess VARCHAR(100))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM Client c WHERE c.ClientCode = Clientcode AND c.Status = 'Approved') THEN
    SET Notificationsuccess = 'Not Notified';
  ELSE
    CALL CloseNotification(Clientcode, 'Client', 210, IFNULL(Action, 'Notify'), ClosingDate, Createdby, RoleId, Remarks, Notificationsuccess);
    UPDATE Client c JOIN ClosingDetails d ON d.ClosingFor = c.ClientCode AND d.ClosingType = 'Client' AND d.Status = 'Approved'
    SET c.ClientStatus = 'Close', c.ClosingDate = d.ClosingAsOnDate, c.CloseRemarks = d.Remarks WHERE c.ClientCode = Clientcode;
  END IF;
END //

-- ===================== Sub-clients =====================

CREATE PROCEDURE spInsertUpdateSubClient(IN clcode VARCHAR(50), IN subclientCode VARCHAR(50), IN SubClientaddress VARCHAR(500),
  IN Branch VARCHAR(200), IN contactperson VARCHAR(200), IN contactpersonNo VARCHAR(50), IN tinno VARCHAR(50),
  IN pannno VARCHAR(50), IN tanno VARCHAR(50), IN Action INT, IN Naturegrouppid VARCHAR(20), IN Createdby VARCHAR(100), IN Roleid INT,
  IN CheckUpdationType VARCHAR(50), IN Subclientgstapplicable VARCHAR(10), IN SClientgststatids LONGTEXT, IN SClientgsts LONGTEXT, OUT AddnewSubClientStatus VARCHAR(100))
BEGIN
  DECLARE i INT DEFAULT 1;
  IF IFNULL(Action, 1) = 1 AND EXISTS (SELECT 1 FROM SubClient s WHERE s.SubClientCode = subclientCode) THEN
    SET AddnewSubClientStatus = 'Exists';
  ELSE
    IF IFNULL(Action, 1) = 1 THEN
      INSERT INTO SubClient (SubClientCode, ClientCode, Address, BranchName, ContactPersonName, PhoneNumber, TINNO, PANNO, TANNO,
        NatureGroupId, IsGSTApplicable, Status, SubClientStatus, WorkFlowLevelId, Createdby)
      VALUES (subclientCode, clcode, SubClientaddress, Branch, contactperson, contactpersonNo, tinno, pannno, tanno, Naturegrouppid,
        IF(Subclientgstapplicable IN ('1', 'Yes', 'YES', 'true'), '1', '0'), '0', 'Open', 114, Createdby);
      SET AddnewSubClientStatus = 'Submited';
    ELSE
      UPDATE SubClient s SET s.Address = SubClientaddress, s.BranchName = Branch, s.ContactPersonName = contactperson,
        s.PhoneNumber = contactpersonNo, s.TINNO = tinno, s.PANNO = pannno, s.TANNO = tanno, s.NatureGroupId = IFNULL(Naturegrouppid, s.NatureGroupId),
        s.IsGSTApplicable = IF(Subclientgstapplicable IN ('1', 'Yes', 'YES', 'true'), '1', '0'),
        s.Status = IF(s.Status = 'Approved', s.Status, '0')
      WHERE s.SubClientCode = subclientCode;
      SET AddnewSubClientStatus = IF(ROW_COUNT() > 0, 'Updated', 'NotUpdate');
    END IF;
    WHILE i <= LEAST(ListCount(SClientgststatids), ListCount(SClientgsts)) DO
      IF NOT EXISTS (SELECT 1 FROM Taxes t WHERE t.TaxFor = subclientCode AND t.TaxType = 'SubClient' AND t.StateId = ListItem(SClientgststatids, i)) THEN
        INSERT INTO Taxes (TaxNo, TaxType, TaxFor, StateId, Status, CreatedBy)
        VALUES (ListItem(SClientgsts, i), 'SubClient', subclientCode, ListItem(SClientgststatids, i), 'Approved', Createdby);
      END IF;
      SET i = i + 1;
    END WHILE;
  END IF;
END //

CREATE PROCEDURE spApproveSubClient(IN Subclientcode VARCHAR(50), IN Clientcode VARCHAR(50), IN Verificationtype VARCHAR(50),
  IN Approvalnote VARCHAR(500), IN Createdby VARCHAR(100), IN Roleid VARCHAR(20), IN SubClientstatus VARCHAR(50),
  OUT Apprsubclientstatus VARCHAR(100))
BEGIN
  UPDATE SubClient s SET s.Status = WorkFlowNextStatus(s.WorkFlowLevelId, Roleid, Verificationtype), s.ApprovalNote = Approvalnote,
    s.SubClientStatus = IFNULL(NULLIF(SubClientstatus, ''), s.SubClientStatus)
  WHERE s.SubClientCode = Subclientcode AND s.Status = CAST(WorkFlowRoleLevel(s.WorkFlowLevelId, Roleid) - 1 AS CHAR);
  SET Apprsubclientstatus = IF(ROW_COUNT() > 0, 'Submited', 'Not Submited');
END //

CREATE PROCEDURE spGetSubClientbyClientCode(IN ClientCode VARCHAR(50))
BEGIN
  SELECT s.SubClientId, s.SubClientCode, CONCAT(s.SubClientCode, ' , ', IFNULL(s.BranchName, '')) AS SubClientCodename
  FROM SubClient s WHERE s.ClientCode = ClientCode ORDER BY s.SubClientCode;
END //

CREATE PROCEDURE spGetSubClientsbyClientID(IN clientcode VARCHAR(50))
BEGIN
  SELECT s.SubClientId, s.SubClientCode, CONCAT(s.SubClientCode, ' ,', COALESCE(s.Address, 'NOData')) AS SubClientCodename
  FROM SubClient s WHERE s.ClientCode = clientcode AND s.Status = 'Approved' AND s.SubClientStatus = 'Open';
END //

CREATE PROCEDURE spGetSubClientDetails(IN ClientCode VARCHAR(50), IN Subclient VARCHAR(50))
BEGIN
  SELECT CAST(c.ClientID AS CHAR) AS ClientID, CAST(s.SubClientId AS CHAR) AS SubClientID, s.ClientCode, s.SubClientCode,
    s.BranchName AS Branch, s.ContactPersonName AS SC_Person_Name, s.PhoneNumber AS SC_Phone_No, s.TINNO AS SC_TINNo,
    s.PANNO AS SC_PANNo, s.TANNO AS SC_TANNo, s.Address, CAST(s.NatureGroupId AS CHAR) AS NatureGroupId, ng.NatureGroupName,
    s.Status, s.SubClientStatus, c.ClientName, s.WorkFlowLevelId AS MOID, IF(s.IsGSTApplicable = '1', 'Yes', 'No') AS GST_Applicable,
    s.Createdby, DATE_FORMAT(s.SubClientCreationDate, '%d-%b-%Y') AS CreatedDate
  FROM SubClient s LEFT JOIN Client c ON c.ClientCode = s.ClientCode LEFT JOIN NatureOfGroup ng ON ng.NatureGroupId = s.NatureGroupId
  WHERE s.ClientCode = ClientCode AND s.SubClientCode = Subclient;
END //

CREATE PROCEDURE spCloseSubClientNotification(IN SubClientcode VARCHAR(50), IN Action VARCHAR(50), IN ClosingDate DATETIME,
  IN Createdby VARCHAR(100), IN RoleId INT, IN Remarks VARCHAR(500), IN Status VARCHAR(50), OUT Notificationsuccess VARCHAR(100))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM SubClient s WHERE s.SubClientCode = SubClientcode AND s.Status = 'Approved') THEN
    SET Notificationsuccess = 'Not Notified';
  ELSE
    CALL CloseNotification(SubClientcode, 'SubClient', 212, IFNULL(Action, 'Notify'), ClosingDate, Createdby, RoleId, Remarks, Notificationsuccess);
    UPDATE SubClient s JOIN ClosingDetails d ON d.ClosingFor = s.SubClientCode AND d.ClosingType = 'SubClient' AND d.Status = 'Approved'
    SET s.SubClientStatus = 'Close', s.ClosingDate = d.ClosingAsOnDate, s.CloseRemarks = d.Remarks WHERE s.SubClientCode = SubClientcode;
  END IF;
END //

-- ===================== Client POs and amendments =====================

-- AddNewPO / UpdateClientPO: a new PO (refused when its number exists) or an update of one not yet approved.
CREATE PROCEDURE spInsertNewClientPO(IN Pono VARCHAR(100), IN Podate DATETIME, IN Pocomdate DATETIME, IN Basicamount DECIMAL(18,2),
  IN Poamount DECIMAL(18,2), IN Gst DECIMAL(18,2), IN Clientcode VARCHAR(50), IN SubClient VARCHAR(50), IN MobilizationAdvance BOOLEAN,
  IN Rabill VARCHAR(100), IN Rabilldue VARCHAR(100), IN Advance VARCHAR(100), IN Createdby VARCHAR(100), IN cc VARCHAR(50),
  IN Action VARCHAR(50), IN Roleid INT, OUT NewClientPoStatus INT)
BEGIN
  IF IFNULL(Action, '') LIKE 'Update%' OR IFNULL(Action, '') LIKE 'Edit%' THEN
    UPDATE ClientPO p SET p.PODate = Podate, p.POComdate = Pocomdate, p.Basicvalue = Basicamount, p.POValue = Poamount,
      p.POGSTValue = Gst, p.ClientCode = Clientcode, p.SubClientCode = SubClient, p.MobilizationAdvance = MobilizationAdvance,
      p.RABill = Rabill, p.PaydueofRABill = Rabilldue, p.AdvanceSettlement = Advance, p.CCCode = cc, p.Status = '0'
    WHERE p.PONumber = Pono AND p.Status NOT IN ('Approved');
    SET NewClientPoStatus = IF(ROW_COUNT() > 0, 1, 0);
  ELSEIF EXISTS (SELECT 1 FROM ClientPO p WHERE p.PONumber = Pono) THEN
    SET NewClientPoStatus = 0;
  ELSE
    INSERT INTO ClientPO (PONumber, PODate, POComdate, Basicvalue, POValue, POGSTValue, ClientCode, SubClientCode, MobilizationAdvance,
      RABill, PaydueofRABill, AdvanceSettlement, CCCode, Createdby, Status, WorkFlowLevelId)
    VALUES (Pono, Podate, Pocomdate, Basicamount, Poamount, Gst, Clientcode, SubClient, MobilizationAdvance,
      Rabill, Rabilldue, Advance, cc, Createdby, '0', 1401);
    SET NewClientPoStatus = 1;
  END IF;
END //

CREATE PROCEDURE spApproveClientPO(IN PoNumber VARCHAR(100), IN CCCode VARCHAR(50), IN Action VARCHAR(50), IN Approvalnote VARCHAR(500),
  IN Createdby VARCHAR(100), IN Roleid INT, OUT Apprclientpostatus VARCHAR(500))
BEGIN
  UPDATE ClientPO p SET p.Status = WorkFlowNextStatus(p.WorkFlowLevelId, Roleid, Action), p.ApprovalNote = Approvalnote
  WHERE p.PONumber = PoNumber AND p.Status = CAST(WorkFlowRoleLevel(p.WorkFlowLevelId, Roleid) - 1 AS CHAR);
  SET Apprclientpostatus = IF(ROW_COUNT() > 0, 'Submited', 'Not Submited');
END //

CREATE PROCEDURE spGetPobyCC(IN CCcode VARCHAR(50))
BEGIN
  SELECT p.ClientPOId, p.PONumber FROM ClientPO p WHERE p.CCCode = CCcode AND p.Status = 'Approved' ORDER BY p.PONumber;
END //

-- SaveAmendPO / UpdateAmendPO: an amendment of an approved PO, or an update of an amendment not yet approved.
CREATE PROCEDURE spInsertAmendPO(IN Pono VARCHAR(100), IN Adate DATETIME, IN PoAmendedNo VARCHAR(100), IN ABasicValue DECIMAL(18,2),
  IN TotalAmend DECIMAL(18,2), IN AGST DECIMAL(18,2), IN Roleid INT, IN Action VARCHAR(50), IN Createdby VARCHAR(100),
  OUT AmendPoStatus INT)
BEGIN
  IF EXISTS (SELECT 1 FROM ClientPOAmendment a WHERE a.POAmendedNumber = PoAmendedNo) THEN
    UPDATE ClientPOAmendment a SET a.Amendedate = Adate, a.AmendedBasicValue = ABasicValue, a.AmendedGSTValue = AGST,
      a.TotalAmendedValue = TotalAmend, a.Status = '0'
    WHERE a.POAmendedNumber = PoAmendedNo AND a.PONumber = Pono AND a.Status NOT IN ('Approved')
      AND (IFNULL(Action, '') LIKE 'Update%' OR IFNULL(Action, '') LIKE 'Edit%');
    SET AmendPoStatus = IF(ROW_COUNT() > 0, 1, 0);
  ELSEIF NOT EXISTS (SELECT 1 FROM ClientPO p WHERE p.PONumber = Pono AND p.Status = 'Approved') THEN
    SET AmendPoStatus = 0;
  ELSE
    INSERT INTO ClientPOAmendment (PONumber, POAmendedNumber, Amendedate, AmendedBasicValue, AmendedGSTValue, TotalAmendedValue,
      Createdby, Status, WorkFlowLevelId)
    VALUES (Pono, PoAmendedNo, Adate, ABasicValue, AGST, TotalAmend, Createdby, '0', 1402);
    SET AmendPoStatus = 1;
  END IF;
END //

-- An approved amendment adds its values to the PO's.
CREATE PROCEDURE spApproveClientPOAmend(IN PoNumber VARCHAR(100), IN AmendPono VARCHAR(100), IN Action VARCHAR(50),
  IN Approvalnote VARCHAR(500), IN Createdby VARCHAR(100), IN Roleid VARCHAR(20), OUT ApprAmendpostatus VARCHAR(100))
BEGIN
  UPDATE ClientPOAmendment a SET a.Status = WorkFlowNextStatus(a.WorkFlowLevelId, Roleid, Action), a.ApprovalNote = Approvalnote
  WHERE a.POAmendedNumber = AmendPono AND a.Status = CAST(WorkFlowRoleLevel(a.WorkFlowLevelId, Roleid) - 1 AS CHAR);
  IF ROW_COUNT() > 0 THEN
    UPDATE ClientPO p JOIN ClientPOAmendment a ON a.PONumber = p.PONumber
    SET p.Basicvalue = IFNULL(p.Basicvalue, 0) + IFNULL(a.AmendedBasicValue, 0), p.POGSTValue = IFNULL(p.POGSTValue, 0) + IFNULL(a.AmendedGSTValue, 0),
      p.POValue = IFNULL(p.POValue, 0) + IFNULL(a.TotalAmendedValue, 0), p.POComdate = IFNULL(a.Amendedate, p.POComdate)
    WHERE a.POAmendedNumber = AmendPono AND a.Status = 'Approved';
    SET ApprAmendpostatus = 'Submited';
  ELSE
    SET ApprAmendpostatus = 'Not Submited';
  END IF;
END //

-- ===================== Client invoices =====================

CREATE PROCEDURE spGetClientInvoiceTypes()
BEGIN
  SELECT t.CCInvoiceTypeId, t.CCInvoiceTypeDescription FROM CCInvoiceType t ORDER BY t.CCInvoiceTypeId;
END //

CREATE PROCEDURE spGetClientPaymentInvType()
BEGIN
  SELECT t.CCInvoiceTypeId, t.CCInvoiceTypeDescription FROM CCInvoiceType t WHERE t.IsPaymentType = 1 ORDER BY t.CCInvoiceTypeId;
END //

CREATE PROCEDURE spGetInvoiceType()
BEGIN
  SELECT t.CostCenterTypeID AS CCTypeID, t.CostCenterTypeName AS CCTypeDescription, t.CostCenterTypeName
  FROM CostCenterType t ORDER BY t.CostCenterTypeID;
END //

CREATE PROCEDURE spGetCostCenterbyInvType(IN InvType VARCHAR(50))
BEGIN
  SELECT cc.CC_Id, cc.CC_Code, CONCAT(cc.CC_Code, ' , ', cc.CC_Name) AS CC_Name FROM Cost_Center cc
  WHERE (CAST(cc.CC_TypeId AS CHAR) = InvType OR cc.CC_TypeId IN (SELECT t.CostCenterTypeID FROM CostCenterType t WHERE t.CostCenterTypeName = InvType))
    AND IFNULL(cc.Status, 'Approved') = 'Approved' ORDER BY cc.CC_Code;
END //

CREATE PROCEDURE spGetCostCenterbySubTypeForGPInvoice(IN SubType VARCHAR(50))
BEGIN
  SELECT cc.CC_Id, cc.CC_Code, CONCAT(cc.CC_Code, ' , ', cc.CC_Name) AS CC_Name FROM Cost_Center cc
  WHERE (cc.CC_SubType = SubType OR IFNULL(SubType, '') = '') AND IFNULL(cc.Status, 'Approved') = 'Approved' ORDER BY cc.CC_Code;
END //

-- Clients, sub-clients and POs with approved POs on a cost centre, for a new invoice.
CREATE PROCEDURE spGetClientbyCostCenter(IN InvType VARCHAR(50), IN CcCode VARCHAR(50))
BEGIN
  SELECT DISTINCT c.ClientID, c.ClientCode, CONCAT(c.ClientCode, ' , ', c.ClientName) AS ClientName
  FROM Client c JOIN ClientPO p ON p.ClientCode = c.ClientCode WHERE p.CCCode = CcCode AND p.Status = 'Approved';
END //

CREATE PROCEDURE spGetSubClientsbyClient(IN InvType VARCHAR(50), IN CcCode VARCHAR(50), IN Clientcode VARCHAR(50))
BEGIN
  SELECT DISTINCT s.SubClientId, s.SubClientCode, CONCAT(s.SubClientCode, ' , ', IFNULL(s.Address, '')) AS SubClientCodename
  FROM SubClient s JOIN ClientPO p ON p.SubClientCode = s.SubClientCode
  WHERE p.CCCode = CcCode AND p.ClientCode = Clientcode AND p.Status = 'Approved';
END //

CREATE PROCEDURE spGetSubClientPOForInvoice(IN SubClient VARCHAR(50), IN CcCode VARCHAR(50), IN Clientcode VARCHAR(50))
BEGIN
  SELECT p.ClientPOId, p.PONumber FROM ClientPO p
  WHERE p.SubClientCode = SubClient AND p.CCCode = CcCode AND p.ClientCode = Clientcode AND p.Status = 'Approved';
END //

-- The tax account heads (DCAs) of a tax type, and the tax numbers of a tax head.
CREATE PROCEDURE spGetClientInvTaxDCA(IN CcCode VARCHAR(50), IN TaxType VARCHAR(50), IN invdate VARCHAR(50))
BEGIN
  SELECT DISTINCT d.DCAID, d.DCACode, CONCAT(d.DCACode, ' , ', d.DCAName) AS DCAIDSTR
  FROM Taxes t LEFT JOIN SubDCA sd ON sd.SubDCACode = t.SubDCA JOIN DCA d ON d.DCAID = IFNULL(t.DCAID, sd.DCAID)
  WHERE t.TaxType = TaxType AND t.Status = 'Approved'
    AND (LedgerDate(invdate) IS NULL OR t.ApplicableFrom IS NULL OR DATE(t.ApplicableFrom) <= LedgerDate(invdate));
END //

CREATE PROCEDURE spGetClientInvTaxNos(IN DCACode VARCHAR(50), IN Taxtype VARCHAR(50))
BEGIN
  SELECT t.TaxId AS TaxNoID, t.TaxNo AS TaxNoName, t.TaxNo AS GSTNo
  FROM Taxes t LEFT JOIN SubDCA sd ON sd.SubDCACode = t.SubDCA LEFT JOIN DCA d ON d.DCAID = IFNULL(t.DCAID, sd.DCAID)
  WHERE t.TaxType = Taxtype AND t.Status = 'Approved' AND (d.DCACode = DCACode OR IFNULL(DCACode, '') = '');
END //

-- SaveClientInvoiceCreation / UpdateClientInvoiceCreation: a new invoice (refused when its number
-- exists), or an update of one not yet approved, which goes back to the first level.
CREATE PROCEDURE spClientInvoiceCreation(IN Pono VARCHAR(100), IN Rano VARCHAR(100), IN Cccode VARCHAR(50), IN Invoiceno VARCHAR(100),
  IN Invoicedate DATETIME, IN Invmakingdate DATETIME, IN Basicvalue DECIMAL(18,2), IN InvTotal DECIMAL(18,2), IN Description VARCHAR(500),
  IN InvoiceType VARCHAR(100), IN Clientcode VARCHAR(50), IN SubClientcode VARCHAR(50), IN Invoicesubtype VARCHAR(100),
  IN Createdby VARCHAR(100), IN Taxtypes LONGTEXT, IN Taxdcas LONGTEXT, IN Taxid INT, IN Taxamounts LONGTEXT, IN Action VARCHAR(50),
  IN Roleid INT, IN ClientGstNo VARCHAR(100), IN CompanyGstNo VARCHAR(100), IN Statecheck BOOLEAN, IN Cgstsdca VARCHAR(50),
  IN Cgstsdcaamt DECIMAL(18,2), IN Sgstsdca VARCHAR(50), IN Sgstsdcaamt DECIMAL(18,2), IN Igstsdca VARCHAR(50), IN Igstsdcaamt DECIMAL(18,2),
  IN IsGstApplicable VARCHAR(10), IN IsTcsApplicable VARCHAR(10), IN TcsDCA VARCHAR(50), IN TcsSDCA VARCHAR(50), IN TCSAmount DECIMAL(18,2),
  OUT InvoiceCreationSucess INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE typeid INT DEFAULT (SELECT t.CCInvoiceTypeId FROM CCInvoiceType t
    WHERE CAST(t.CCInvoiceTypeId AS CHAR) = Invoicesubtype OR t.CCInvoiceTypeDescription = Invoicesubtype LIMIT 1);
  IF Action = 'Update' THEN
    UPDATE ClientInvoice i SET i.PONumber = Pono, i.RANO = Rano, i.CCCode = Cccode, i.InvoiceDate = Invoicedate,
      i.InvoiceMakingDate = Invmakingdate, i.BasicValue = Basicvalue, i.Total = InvTotal, i.Balance = InvTotal,
      i.InvoiceRemarks = Description, i.InvoiceType = InvoiceType, i.CCInvoiceTypeId = IFNULL(typeid, i.CCInvoiceTypeId),
      i.ClientCode = Clientcode, i.SubClientCode = SubClientcode, i.Status = '0'
    WHERE i.ClientInvoiceNo = Invoiceno AND i.Status NOT IN ('Approved');
    SET InvoiceCreationSucess = ROW_COUNT();
  ELSEIF EXISTS (SELECT 1 FROM ClientInvoice i WHERE i.ClientInvoiceNo = Invoiceno) THEN
    SET InvoiceCreationSucess = 0;
  ELSE
    INSERT INTO ClientInvoice (ClientInvoiceNo, PONumber, RANO, CCCode, InvoiceDate, InvoiceMakingDate, BasicValue, Total, Balance,
      InvoiceRemarks, InvoiceType, CCInvoiceTypeId, ClientCode, SubClientCode, ClientGSTNo, CompanyGST, IsGSTApplicable, IsTCSApplicable,
      Status, WorkFlowLevelId, Createdby)
    VALUES (Invoiceno, Pono, Rano, Cccode, Invoicedate, Invmakingdate, Basicvalue, InvTotal, InvTotal,
      Description, InvoiceType, IFNULL(typeid, 1), Clientcode, SubClientcode, ClientGstNo, CompanyGstNo, IsGstApplicable, IsTcsApplicable,
      '0', 1403, Createdby);
    -- Its taxes: the listed ones (type, DCA, amount), the CGST/SGST/IGST and TCS amounts on their sub-DCAs.
    WHILE i <= LEAST(ListCount(Taxtypes), ListCount(Taxamounts)) DO
      INSERT INTO ClientTaxes (ClientInvoiceNo, Taxtype, TypesOfTaxID, TaxId, CCCode, DCACode, TaxValue)
      SELECT Invoiceno, ListItem(Taxtypes, i), tt.TypesOfTaxID, Taxid, Cccode, ListItem(Taxdcas, i), ListItem(Taxamounts, i)
      FROM TypesOfTax tt WHERE CAST(tt.TypesOfTaxID AS CHAR) = ListItem(Taxtypes, i) OR tt.TypesOfTaxName = ListItem(Taxtypes, i) LIMIT 1;
      SET i = i + 1;
    END WHILE;
    INSERT INTO ClientTaxes (ClientInvoiceNo, Taxtype, TypesOfTaxID, TaxId, CCCode, DCACode, SubDCACode, TaxValue)
    SELECT Invoiceno, IF(g.k = 'TCS', 'TCS', 'GST'), IF(g.k = 'TCS', 3, 1), Taxid, Cccode, IF(g.k = 'TCS', IFNULL(TcsDCA, d.DCACode), d.DCACode), g.sd, g.amt
    FROM (SELECT 'CGST' k, Cgstsdca sd, Cgstsdcaamt amt UNION ALL SELECT 'SGST', Sgstsdca, Sgstsdcaamt
          UNION ALL SELECT 'IGST', Igstsdca, Igstsdcaamt UNION ALL SELECT 'TCS', TcsSDCA, TCSAmount) g
    LEFT JOIN SubDCA s ON s.SubDCACode = g.sd LEFT JOIN DCA d ON d.DCAID = s.DCAID
    WHERE IFNULL(g.sd, '') <> '' AND IFNULL(g.amt, 0) <> 0;
    SET InvoiceCreationSucess = 1;
  END IF;
END //

CREATE PROCEDURE spApproveClientInvoice(IN Action VARCHAR(50), IN Roleid VARCHAR(20), IN InvoiceNo VARCHAR(100), IN Status VARCHAR(50),
  IN Note VARCHAR(500), IN Createdby VARCHAR(100), OUT ApproveInvNoStatus VARCHAR(100))
BEGIN
  UPDATE ClientInvoice i SET i.Status = WorkFlowNextStatus(i.WorkFlowLevelId, Roleid, Action), i.ApprovalNote = Note
  WHERE i.ClientInvoiceNo = InvoiceNo AND i.Status = CAST(WorkFlowRoleLevel(i.WorkFlowLevelId, Roleid) - 1 AS CHAR);
  SET ApproveInvNoStatus = IF(ROW_COUNT() > 0, CONCAT('Submitted+', InvoiceNo), 'Not Submitted');
END //

CREATE PROCEDURE spGetClientInvPObyCC(IN CCCode VARCHAR(50))
BEGIN
  SELECT DISTINCT p.ClientPOId, p.PONumber FROM ClientPO p JOIN ClientInvoice i ON i.PONumber = p.PONumber
  WHERE i.CCCode = CCCode AND i.Status = 'Approved';
END //

CREATE PROCEDURE spGetClientInvNobyCCPO(IN CCCode VARCHAR(50), IN PONo VARCHAR(100))
BEGIN
  SELECT i.ClientInvoiceId, i.ClientInvoiceNo FROM ClientInvoice i
  WHERE i.CCCode = CCCode AND i.PONumber = PONo AND i.Status = 'Approved' ORDER BY i.ClientInvoiceId;
END //

CREATE PROCEDURE spGetClientInvDetailsbyId(IN InvId VARCHAR(100))
BEGIN
  SELECT i.ClientInvoiceId, i.PONumber, i.RANO, i.CCCode, i.ClientInvoiceNo, i.InvoiceDate, i.InvoiceMakingDate, i.BasicValue, i.Total,
    i.InvoiceRemarks, i.InvoiceType, i.ClientCode AS Clientcode, i.SubClientCode AS SubClientcode, t.CCInvoiceTypeDescription AS InvoiceSubType,
    i.RetentionBalance, i.HoldBalance, i.Status, i.WorkFlowLevelId AS MOID, i.Createdby AS CreatedBy,
    CONCAT(i.ClientCode, ',', IFNULL(c.ClientName, '')) AS ClientName, i.ClientGSTNo AS ClientGST, i.CompanyGST, i.IsGstApplicable, i.IsTCSApplicable
  FROM ClientInvoice i LEFT JOIN CCInvoiceType t ON t.CCInvoiceTypeId = i.CCInvoiceTypeId LEFT JOIN Client c ON c.ClientCode = i.ClientCode
  WHERE CAST(i.ClientInvoiceId AS CHAR) = InvId OR i.ClientInvoiceNo = InvId;
END //

CREATE PROCEDURE spGetClientInvTaxDetails(IN InvId VARCHAR(100))
BEGIN
  SELECT tt.TypesOfTaxName, ct.CCCode, ct.DCACode, ct.SubDCACode, tx.TaxNo, CAST(ct.TaxValue AS CHAR) AS TaxValue
  FROM ClientTaxes ct JOIN ClientInvoice i ON i.ClientInvoiceNo = ct.ClientInvoiceNo
  LEFT JOIN TypesOfTax tt ON tt.TypesOfTaxID = ct.TypesOfTaxID LEFT JOIN Taxes tx ON tx.TaxId = ct.TaxId
  WHERE CAST(i.ClientInvoiceId AS CHAR) = InvId OR i.ClientInvoiceNo = InvId;
END //

CREATE PROCEDURE spGetAllclientInvoicebyCCCode(IN CCCode VARCHAR(50))
BEGIN
  SELECT i.ClientInvoiceId, i.ClientInvoiceNo, i.PONumber, i.RANO, i.CCCode, i.InvoiceDate, i.InvoiceMakingDate, i.BasicValue, i.Total,
    i.ClientCode AS Clientcode, i.SubClientCode AS SubClientcode, t.CCInvoiceTypeDescription AS InvoiceSubType, i.Status,
    i.RetentionBalance, i.HoldBalance
  FROM ClientInvoice i LEFT JOIN CCInvoiceType t ON t.CCInvoiceTypeId = i.CCInvoiceTypeId WHERE i.CCCode = CCCode ORDER BY i.ClientInvoiceId;
END //

-- A cost centre's invoices by status (Flag 2), and its invoicing against the budget figures given (Flag 1).
CREATE PROCEDURE spClientInvoiceCalcultionForBudget(IN CostCenter VARCHAR(50), IN BudgetConsumed DECIMAL(18,2),
  IN RemainingBudget DECIMAL(18,2), IN Flag INT)
BEGIN
  IF Flag = 2 THEN
    SELECT 'Total Invoiced' AS Description, IFNULL(SUM(i.Total), 0) AS Status FROM ClientInvoice i WHERE i.CCCode = CostCenter AND i.Status <> 'Rejected'
    UNION ALL SELECT 'Approved', IFNULL(SUM(i.Total), 0) FROM ClientInvoice i WHERE i.CCCode = CostCenter AND i.Status = 'Approved'
    UNION ALL SELECT 'Pending', IFNULL(SUM(i.Total), 0) FROM ClientInvoice i WHERE i.CCCode = CostCenter AND i.Status NOT IN ('Approved', 'Rejected')
    UNION ALL SELECT 'Retention Balance', IFNULL(SUM(i.RetentionBalance), 0) FROM ClientInvoice i WHERE i.CCCode = CostCenter AND i.Status = 'Approved'
    UNION ALL SELECT 'Hold Balance', IFNULL(SUM(i.HoldBalance), 0) FROM ClientInvoice i WHERE i.CCCode = CostCenter AND i.Status = 'Approved';
  ELSE
    SELECT 'Budget Consumed' AS `Desc`, CAST(IFNULL(BudgetConsumed, 0) AS CHAR) AS ProjectbudgetCunsumption
    UNION ALL SELECT 'Remaining Budget', CAST(IFNULL(RemainingBudget, 0) AS CHAR)
    UNION ALL SELECT 'Invoiced', CAST(IFNULL(SUM(i.Total), 0) AS CHAR) FROM ClientInvoice i WHERE i.CCCode = CostCenter AND i.Status = 'Approved';
  END IF;
END //

-- Cost centres and account heads for a receivable's deductions.
CREATE PROCEDURE spGetCCForCleintInvDeduction(IN CCCode VARCHAR(50))
BEGIN
  SELECT cc.CC_Id, cc.CC_Code, CONCAT(cc.CC_Code, ' , ', cc.CC_Name) AS CC_Name FROM Cost_Center cc
  WHERE IFNULL(cc.Status, 'Approved') = 'Approved' AND IFNULL(cc.CC_Status, 'Open') = 'Open' ORDER BY cc.CC_Code = CCCode DESC, cc.CC_Code;
END //

CREATE PROCEDURE spGetDCAForCleintInvDeduction(IN CcCode VARCHAR(50))
BEGIN
  SELECT d.DCAID, d.DCACode, CONCAT(d.DCACode, ' , ', d.DCAName) AS DCAIDSTR FROM DCA d
  WHERE IFNULL(d.Status, 'Approved') = 'Approved' ORDER BY d.DCACode;
END //

CREATE PROCEDURE spGetSubDCAForCleintInvDeduction(IN DCAid INT)
BEGIN
  SELECT s.SubDCAID, s.SubDCACode, CONCAT(s.SubDCACode, ' , ', s.SubDCAName) AS SubDCAIDSTR FROM SubDCA s
  WHERE s.DCAId = DCAid AND IFNULL(s.Status, 'Approved') = 'Approved' ORDER BY s.SubDCACode;
END //

CREATE PROCEDURE spGetSubDCAForCleintInvDeductionbycode(IN DCACode VARCHAR(50))
BEGIN
  SELECT s.SubDCAID, s.SubDCACode, CONCAT(s.SubDCACode, ' , ', s.SubDCAName) AS SubDCAIDSTR FROM SubDCA s
  JOIN DCA d ON d.DCAID = s.DCAId WHERE d.DCACode = DCACode AND IFNULL(s.Status, 'Approved') = 'Approved' ORDER BY s.SubDCACode;
END //

CREATE PROCEDURE spGetCCForOD()
BEGIN
  CALL spGetCCForCleintInvDeduction(NULL);
END //

-- ===================== Receivables =====================

-- Splits comma lists of deductions into ClientDeducations rows of an invoice and a transaction.
CREATE PROCEDURE ClientDeductionsFromLists(IN p_InvoiceNo VARCHAR(100), IN p_RefNo VARCHAR(50), IN p_CCs LONGTEXT,
  IN p_Dcas LONGTEXT, IN p_SubDcas LONGTEXT, IN p_Amounts LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  WHILE i <= ListCount(p_Amounts) DO
    INSERT INTO ClientDeducations (ClientInvoiceNo, TransactionRefNo, CCCode, DCACode, SubDcaCode, DeducationValue)
    VALUES (p_InvoiceNo, p_RefNo, ListItem(p_CCs, i), ListItem(p_Dcas, i), ListItem(p_SubDcas, i), ListItem(p_Amounts, i));
    SET i = i + 1;
  END WHILE;
END //

-- SaveClientInvoiceRecievable / UpdateClientInvoiceRecievable: money received against an approved
-- invoice, with its deductions and what is kept back (advance, retention, hold).
CREATE PROCEDURE spClientInvoiceReceivable(IN Dcas LONGTEXT, IN SubDcas LONGTEXT, IN CCCodes LONGTEXT, IN Amounts LONGTEXT,
  IN Advance DECIMAL(18,2), IN Retention DECIMAL(18,2), IN Hold DECIMAL(18,2), IN BankId INT, IN Date DATE, IN No VARCHAR(100),
  IN Remarks VARCHAR(500), IN Amount DECIMAL(18,2), IN InvoiceNo VARCHAR(100), IN CCCode VARCHAR(50), IN User VARCHAR(100),
  IN Transtypeid INT, IN InvDate DATE, IN Action VARCHAR(50), IN TransactionId INT, IN OldDeductionId LONGTEXT, IN Createdby VARCHAR(100),
  IN Roleid INT, OUT ClientRecievableSucess VARCHAR(100))
BEGIN
  DECLARE ref VARCHAR(50);
  IF NOT EXISTS (SELECT 1 FROM ClientInvoice i WHERE i.ClientInvoiceNo = InvoiceNo AND i.Status = 'Approved') THEN
    SET ClientRecievableSucess = 'Invoice Not Approved';
  ELSEIF Action = 'Update' THEN
    SET ref = (SELECT b.TransactionRefNo FROM BankTransactions b JOIN BankTransactionsLog l ON l.TransactionRefNo = b.TransactionRefNo
      WHERE (b.BankTransactionId = TransactionId OR (IFNULL(TransactionId, 0) = 0 AND l.No = InvoiceNo)) AND b.TypeOfTransactionId = 1
        AND b.TransactionStatus NOT IN ('Approved', 'Rejected')
      ORDER BY b.BankTransactionId DESC LIMIT 1);
    IF ref IS NULL THEN
      SET ClientRecievableSucess = 'Not Updated';
    ELSE
      UPDATE BankTransactions b SET b.BankID = BankId, b.TransactionDate = Date, b.Number = No, b.Remarks = Remarks, b.Credit = Amount,
        b.TransactionStatus = '0' WHERE b.TransactionRefNo = ref;
      UPDATE BankTransactionsLog l SET l.Amount = Amount WHERE l.TransactionRefNo = ref;
      DELETE d FROM ClientDeducations d WHERE d.TransactionRefNo = ref;
      CALL ClientDeductionsFromLists(InvoiceNo, ref, CCCodes, Dcas, SubDcas, Amounts);
      UPDATE ClientInvoice i SET i.AdvanceBalance = IFNULL(Advance, 0), i.RetentionBalance = IFNULL(Retention, 0), i.HoldBalance = IFNULL(Hold, 0)
      WHERE i.ClientInvoiceNo = InvoiceNo;
      SET ClientRecievableSucess = 'Updated';
    END IF;
  ELSE
    SET ref = BLNextRefNo();
    INSERT INTO BankTransactions (TransactionRefNo, BankID, TransactionDate, ModeOfPay, Number, Credit, Remarks, TypeOfTransactionId,
      TransactionStatus, WorkFlowLevelId, CreatedBy)
    VALUES (ref, BankId, Date, 'Cheque', No, Amount, Remarks, 1, '0', 1404, Createdby);
    INSERT INTO BankTransactionsLog (TransactionRefNo, No, Amount) VALUES (ref, InvoiceNo, Amount);
    CALL ClientDeductionsFromLists(InvoiceNo, ref, CCCodes, Dcas, SubDcas, Amounts);
    UPDATE ClientInvoice i SET i.AdvanceBalance = IFNULL(Advance, 0), i.RetentionBalance = IFNULL(Retention, 0), i.HoldBalance = IFNULL(Hold, 0)
    WHERE i.ClientInvoiceNo = InvoiceNo;
    SET ClientRecievableSucess = 'Submitted';
  END IF;
END //

-- An approved receivable takes the amount off the invoice's balance.
CREATE PROCEDURE spApproveClientRecievable(IN Banktransactionid INT, IN Dedcccodes LONGTEXT, IN Deddcas LONGTEXT, IN Dedsubdcas LONGTEXT,
  IN Dedamounts LONGTEXT, IN Action VARCHAR(50), IN Notes VARCHAR(500), IN Createdby VARCHAR(100), IN InvDate DATE,
  IN Invoiceno VARCHAR(100), IN Roleid INT, IN Retention DECIMAL(18,2), IN Advance DECIMAL(18,2), IN Hold DECIMAL(18,2),
  IN Bank VARCHAR(200), IN Credit DECIMAL(18,2), OUT ApproveClientRecStatus VARCHAR(100))
BEGIN
  UPDATE BankTransactions b SET b.TransactionStatus = WorkFlowNextStatus(b.WorkFlowLevelId, Roleid, Action), b.ApprovalNote = Notes
  WHERE b.BankTransactionId = Banktransactionid AND b.TransactionStatus = CAST(WorkFlowRoleLevel(b.WorkFlowLevelId, Roleid) - 1 AS CHAR);
  IF ROW_COUNT() > 0 THEN
    UPDATE ClientInvoice i JOIN BankTransactionsLog l ON l.No = i.ClientInvoiceNo JOIN BankTransactions b ON b.TransactionRefNo = l.TransactionRefNo
    SET i.Balance = IFNULL(i.Balance, i.Total) - IFNULL(l.Amount, 0)
    WHERE b.BankTransactionId = Banktransactionid AND b.TransactionStatus = 'Approved';
    SET ApproveClientRecStatus = 'Submitted';
  ELSE
    SET ApproveClientRecStatus = 'Not Submitted';
  END IF;
END //

CREATE PROCEDURE spUpdateClientRecievables(IN TransactionId INT, IN InvoiceNo VARCHAR(100), IN CCCode VARCHAR(50), IN BankId INT,
  IN Date DATE, IN No VARCHAR(100), IN Amount DECIMAL(18,2), IN Remarks VARCHAR(500), IN Roleid INT, IN Createdby VARCHAR(100),
  OUT ClientRecievableSucess INT)
BEGIN
  UPDATE BankTransactions b SET b.BankID = BankId, b.TransactionDate = Date, b.Number = No, b.Credit = Amount, b.Remarks = Remarks,
    b.TransactionStatus = '0'
  WHERE b.BankTransactionId = TransactionId AND b.TransactionStatus NOT IN ('Approved');
  SET ClientRecievableSucess = ROW_COUNT();
  IF ClientRecievableSucess > 0 THEN
    UPDATE BankTransactionsLog l JOIN BankTransactions b ON b.TransactionRefNo = l.TransactionRefNo SET l.Amount = Amount
    WHERE b.BankTransactionId = TransactionId AND l.No = InvoiceNo;
  END IF;
END //

CREATE PROCEDURE spUpdateClientDeductions(IN ClientDeducationsId INT, IN ClientInvoiceNo VARCHAR(100), IN CCCode VARCHAR(50),
  IN DCACode VARCHAR(50), IN SubDcaCode VARCHAR(50), IN DeducationValue VARCHAR(50), OUT ClientDeductionSucess INT)
BEGIN
  IF IFNULL(ClientDeducationsId, 0) = 0 THEN
    INSERT INTO ClientDeducations (ClientInvoiceNo, CCCode, DCACode, SubDcaCode, DeducationValue)
    VALUES (ClientInvoiceNo, CCCode, DCACode, SubDcaCode, DeducationValue);
    SET ClientDeductionSucess = 1;
  ELSE
    UPDATE ClientDeducations d SET d.CCCode = CCCode, d.DCACode = DCACode, d.SubDcaCode = SubDcaCode, d.DeducationValue = DeducationValue
    WHERE d.ClientDeducationsId = ClientDeducationsId AND d.ClientInvoiceNo = ClientInvoiceNo;
    SET ClientDeductionSucess = (SELECT COUNT(*) FROM ClientDeducations d WHERE d.ClientDeducationsId = ClientDeducationsId AND d.ClientInvoiceNo = ClientInvoiceNo);
  END IF;
END //

-- The client's verification of a receivable: it goes into the client's approval process or into dispute.
CREATE PROCEDURE spStartClientApprovalProcess(IN TransRefno VARCHAR(50), IN Status VARCHAR(100), IN Roleid INT, IN Createdby VARCHAR(100),
  IN Remarks VARCHAR(500), OUT VerificationStatusSucess INT)
BEGIN
  UPDATE BankTransactions b SET b.VerificationStatus = IFNULL(NULLIF(Status, ''), 'Client Approval Process'), b.VerificationRemarks = Remarks
  WHERE (b.TransactionRefNo = TransRefno OR CAST(b.BankTransactionId AS CHAR) = TransRefno) AND b.TransactionStatus NOT IN ('Rejected');
  SET VerificationStatusSucess = ROW_COUNT();
END //

CREATE PROCEDURE spStartClientDispute(IN TransRefno VARCHAR(50), IN Status VARCHAR(100), IN Roleid INT, IN Createdby VARCHAR(100),
  IN Remarks VARCHAR(500), OUT VerificationStatusSucess INT)
BEGIN
  CALL spStartClientApprovalProcess(TransRefno, IFNULL(NULLIF(Status, ''), 'Dispute'), Roleid, Createdby, Remarks, VerificationStatusSucess);
END //

-- ===================== Advance payments =====================

CREATE PROCEDURE spClientAdvancePayment(IN Clientccode VARCHAR(50), IN Subclientccode VARCHAR(50), IN Cccode VARCHAR(50),
  IN Ponumber VARCHAR(100), IN Requestdate VARCHAR(50), IN Rano VARCHAR(100), IN Basicvalue DECIMAL(18,2), IN Bankid INT,
  IN Paymentdate VARCHAR(50), IN Number VARCHAR(100), IN Remarks VARCHAR(500), IN Payamount DECIMAL(18,2), IN Paytypeid INT,
  IN Deddcas LONGTEXT, IN Dedsubdcas LONGTEXT, IN Dedcccodes LONGTEXT, IN Dedamounts LONGTEXT, IN Createdby VARCHAR(100),
  IN Invtotal DECIMAL(18,2), IN Roleid INT, IN Action VARCHAR(50), IN TransactionId INT, IN TransactionRefno VARCHAR(50),
  IN OldDeductionId LONGTEXT, IN Bank VARCHAR(200), OUT ClientAdvanceSucess VARCHAR(100))
BEGIN
  DECLARE ref VARCHAR(50);
  IF Action = 'Update' THEN
    SET ref = (SELECT a.TransactionRefNo FROM ClientAdvance a JOIN BankTransactions b ON b.TransactionRefNo = a.TransactionRefNo
      WHERE (b.BankTransactionId = TransactionId OR b.TransactionRefNo = TransactionRefno OR (IFNULL(TransactionId, 0) = 0
        AND IFNULL(TransactionRefno, '') = '' AND a.PONumber = Ponumber AND IFNULL(a.RANo, '') = IFNULL(Rano, '')))
        AND b.TransactionStatus NOT IN ('Approved', 'Rejected')
      ORDER BY a.ClientAdvanceId DESC LIMIT 1);
    IF ref IS NULL THEN
      SET ClientAdvanceSucess = 'Not Updated';
    ELSE
      UPDATE ClientAdvance a SET a.ClientCode = Clientccode, a.SubClientCode = Subclientccode, a.CCCode = Cccode, a.RequestDate = Requestdate,
        a.PONumber = Ponumber, a.RANo = Rano,
        a.BasicValue = Basicvalue, a.InvTotal = Invtotal, a.PaytypeId = Paytypeid WHERE a.TransactionRefNo = ref;
      UPDATE BankTransactions b SET b.BankID = Bankid, b.TransactionDate = Paymentdate, b.Number = Number, b.Remarks = Remarks,
        b.Credit = Payamount, b.TransactionStatus = '0' WHERE b.TransactionRefNo = ref;
      UPDATE BankTransactionsLog l SET l.Amount = Payamount WHERE l.TransactionRefNo = ref;
      DELETE d FROM ClientDeducations d WHERE d.TransactionRefNo = ref;
      CALL ClientDeductionsFromLists(Ponumber, ref, Dedcccodes, Deddcas, Dedsubdcas, Dedamounts);
      SET ClientAdvanceSucess = 'Updated';
    END IF;
  ELSE
    SET ref = BLNextRefNo();
    INSERT INTO BankTransactions (TransactionRefNo, BankID, TransactionDate, ModeOfPay, Number, Credit, Remarks, TypeOfTransactionId,
      TransactionStatus, WorkFlowLevelId, CreatedBy)
    VALUES (ref, Bankid, Paymentdate, 'Cheque', Number, Payamount, Remarks, 2, '0', 1405, Createdby);
    INSERT INTO BankTransactionsLog (TransactionRefNo, No, Amount) VALUES (ref, Ponumber, Payamount);
    INSERT INTO ClientAdvance (TransactionRefNo, ClientCode, SubClientCode, CCCode, PONumber, RANo, RequestDate, BasicValue, InvTotal, PaytypeId)
    VALUES (ref, Clientccode, Subclientccode, Cccode, Ponumber, Rano, Requestdate, Basicvalue, Invtotal, Paytypeid);
    CALL ClientDeductionsFromLists(Ponumber, ref, Dedcccodes, Deddcas, Dedsubdcas, Dedamounts);
    SET ClientAdvanceSucess = 'Advance Submited';
  END IF;
END //

CREATE PROCEDURE spGetVerificationAdvancePayGrid(IN RoleId INT)
BEGIN
  SELECT a.ClientCode AS Client, a.SubClientCode AS SubClient, a.CCCode, a.PONumber AS PONo, DATE_FORMAT(a.RequestDate, '%d-%b-%Y') AS RequestDate,
    a.RANo, a.BasicValue, a.InvTotal AS InvTotalValue, b.Credit AS Amount, b.BankTransactionId, b.TransactionRefNo AS BankTransactionRefNo,
    b.TransactionStatus AS Status, bd.BankName AS Bank, b.WorkFlowLevelId AS MOID
  FROM ClientAdvance a JOIN BankTransactions b ON b.TransactionRefNo = a.TransactionRefNo LEFT JOIN BankDetails bd ON bd.BankId = b.BankID
  WHERE b.TransactionStatus NOT IN ('Approved', 'Rejected')
    AND b.TransactionStatus IN (SELECT w.LevelOfApproval - 1 FROM WorkFlowLevels w WHERE w.UserRoleID = RoleId AND w.MasterOperationID = b.WorkFlowLevelId);
END //

CREATE PROCEDURE spGetVerificationAdvancePay(IN Type INT, IN TransactionId INT)
BEGIN
  SELECT a.ClientCode AS Client, a.SubClientCode AS SubClient, a.CCCode, cc.CC_Name AS CCName, a.PONumber AS PONo,
    DATE_FORMAT(a.RequestDate, '%d-%b-%Y') AS RequestDate, a.RANo, a.BasicValue, a.InvTotal AS InvTotalValue, a.PaytypeId,
    b.BankID AS BankId, DATE_FORMAT(b.TransactionDate, '%d-%b-%Y') AS TransactionDate, b.Number, b.Credit AS Amount, b.Remarks,
    b.BankTransactionId, b.TransactionRefNo AS BankTransactionRefNo, b.TransactionStatus AS Status, b.ApprovalNote, bd.BankName AS Bank,
    b.WorkFlowLevelId AS MOID, b.CreatedBy AS Createdby,
    (SELECT GROUP_CONCAT(d.ClientDeducationsId) FROM ClientDeducations d WHERE d.TransactionRefNo = b.TransactionRefNo) AS OldDeductionids,
    (SELECT GROUP_CONCAT(d.CCCode) FROM ClientDeducations d WHERE d.TransactionRefNo = b.TransactionRefNo) AS DedCcs,
    (SELECT GROUP_CONCAT(d.DCACode) FROM ClientDeducations d WHERE d.TransactionRefNo = b.TransactionRefNo) AS DedDcas,
    (SELECT GROUP_CONCAT(d.SubDcaCode) FROM ClientDeducations d WHERE d.TransactionRefNo = b.TransactionRefNo) AS DedSubdcas,
    (SELECT GROUP_CONCAT(d.DeducationValue) FROM ClientDeducations d WHERE d.TransactionRefNo = b.TransactionRefNo) AS DedAmounts
  FROM ClientAdvance a JOIN BankTransactions b ON b.TransactionRefNo = a.TransactionRefNo LEFT JOIN BankDetails bd ON bd.BankId = b.BankID
  LEFT JOIN Cost_Center cc ON cc.CC_Code = a.CCCode
  WHERE b.BankTransactionId = TransactionId;
END //

CREATE PROCEDURE spApproveAdvancePayment(IN Banktransactionid INT, IN TransRefno VARCHAR(50), IN Dedcccodes LONGTEXT, IN Deddcas LONGTEXT,
  IN Dedsubdcas LONGTEXT, IN Dedamounts LONGTEXT, IN Action VARCHAR(50), IN Notes VARCHAR(500), IN Createdby VARCHAR(100),
  IN ReqDate DATE, IN Roleid VARCHAR(20), IN Bank VARCHAR(200), IN Credit VARCHAR(50), OUT ApproveAdvancepayStatus VARCHAR(100))
BEGIN
  UPDATE BankTransactions b SET b.TransactionStatus = WorkFlowNextStatus(b.WorkFlowLevelId, Roleid, Action), b.ApprovalNote = Notes
  WHERE b.BankTransactionId = Banktransactionid AND b.TransactionStatus = CAST(WorkFlowRoleLevel(b.WorkFlowLevelId, Roleid) - 1 AS CHAR);
  SET ApproveAdvancepayStatus = IF(ROW_COUNT() > 0, 'Submitted', 'Not Submitted');
END //

-- ===================== Hold and retention payments =====================

CREATE PROCEDURE spGetHoldPayInvClients()
BEGIN
  SELECT DISTINCT c.ClientID, c.ClientCode, CONCAT(c.ClientCode, ' , ', c.ClientName) AS ClientName
  FROM Client c JOIN ClientInvoice i ON i.ClientCode = c.ClientCode WHERE i.HoldBalance <> 0 AND i.Status = 'Approved';
END //

CREATE PROCEDURE spGetHoldPayInvSubClients(IN clientcode VARCHAR(50))
BEGIN
  SELECT DISTINCT s.SubClientId, s.SubClientCode, CONCAT(s.SubClientCode, ' , ', IFNULL(s.Address, '')) AS SubClientCodename
  FROM SubClient s JOIN ClientInvoice i ON i.SubClientCode = s.SubClientCode
  WHERE i.ClientCode = clientcode AND i.HoldBalance <> 0 AND i.Status = 'Approved';
END //

CREATE PROCEDURE spGetHoldPayInvCCbyClients(IN ClientCode VARCHAR(50), IN SClientcode VARCHAR(50))
BEGIN
  SELECT DISTINCT cc.CC_Id, i.CCCode AS CC_Code, CONCAT(i.CCCode, ' , ', IFNULL(cc.CC_Name, '')) AS CC_Name
  FROM ClientInvoice i LEFT JOIN Cost_Center cc ON cc.CC_Code = i.CCCode
  WHERE i.ClientCode = ClientCode AND i.SubClientCode = SClientcode AND i.HoldBalance <> 0 AND i.Status = 'Approved';
END //

CREATE PROCEDURE spGetHoldPayInvPO(IN ClientCode VARCHAR(50), IN SClientcode VARCHAR(50), IN CCCode VARCHAR(50))
BEGIN
  SELECT DISTINCT p.ClientPOId, p.PONumber FROM ClientPO p JOIN ClientInvoice i ON i.PONumber = p.PONumber
  WHERE i.ClientCode = ClientCode AND i.SubClientCode = SClientcode AND (i.CCCode = CCCode OR CCCode = 'SelectAll')
    AND i.HoldBalance <> 0 AND i.Status = 'Approved';
END //

CREATE PROCEDURE spGetRetentPayInvClients()
BEGIN
  SELECT DISTINCT c.ClientID, c.ClientCode, CONCAT(c.ClientCode, ' , ', c.ClientName) AS ClientName
  FROM Client c JOIN ClientInvoice i ON i.ClientCode = c.ClientCode WHERE i.RetentionBalance <> 0 AND i.Status = 'Approved';
END //

CREATE PROCEDURE spGetRetentPayInvSubClients(IN clientcode VARCHAR(50))
BEGIN
  SELECT DISTINCT s.SubClientId, s.SubClientCode, CONCAT(s.SubClientCode, ' , ', IFNULL(s.Address, '')) AS SubClientCodename
  FROM SubClient s JOIN ClientInvoice i ON i.SubClientCode = s.SubClientCode
  WHERE i.ClientCode = clientcode AND i.RetentionBalance <> 0 AND i.Status = 'Approved';
END //

CREATE PROCEDURE spGetRetentPayInvCCbyClients(IN ClientCode VARCHAR(50), IN SClientcode VARCHAR(50))
BEGIN
  SELECT DISTINCT cc.CC_Id, i.CCCode AS CC_Code, CONCAT(i.CCCode, ' , ', IFNULL(cc.CC_Name, '')) AS CC_Name
  FROM ClientInvoice i LEFT JOIN Cost_Center cc ON cc.CC_Code = i.CCCode
  WHERE i.ClientCode = ClientCode AND i.SubClientCode = SClientcode AND i.RetentionBalance <> 0 AND i.Status = 'Approved';
END //

CREATE PROCEDURE spGetRetentPayInvPO(IN ClientCode VARCHAR(50), IN SClientcode VARCHAR(50), IN CCCode VARCHAR(50))
BEGIN
  SELECT DISTINCT p.ClientPOId, p.PONumber FROM ClientPO p JOIN ClientInvoice i ON i.PONumber = p.PONumber
  WHERE i.ClientCode = ClientCode AND i.SubClientCode = SClientcode AND (i.CCCode = CCCode OR CCCode = 'SelectAll')
    AND i.RetentionBalance <> 0 AND i.Status = 'Approved';
END //

-- Approved invoices with retention still to be paid, not in a retention payment under approval.
CREATE PROCEDURE spGetRetentPayInvDetails(IN ClientCode VARCHAR(50), IN SClientcode VARCHAR(50), IN CCCode VARCHAR(50), IN PO VARCHAR(100))
BEGIN
  SELECT i.ClientInvoiceId, i.ClientInvoiceNo, i.PONumber, i.CCCode, i.InvoiceDate, i.RetentionBalance, i.Total
  FROM ClientInvoice i
  WHERE i.ClientCode = ClientCode AND i.SubClientCode = SClientcode AND (i.CCCode = CCCode OR CCCode = 'SelectAll')
    AND (i.PONumber = PO OR PO = 'SelectAll') AND i.RetentionBalance <> 0 AND i.Status = 'Approved'
    AND i.ClientInvoiceNo NOT IN (SELECT l.No FROM BankTransactions b JOIN BankTransactionsLog l ON l.TransactionRefNo = b.TransactionRefNo
      WHERE b.TypeOfTransactionId = 3 AND b.TransactionStatus NOT IN ('Approved', 'Rejected'));
END //

CREATE PROCEDURE spGetRetentionPayDetails(IN TransactionRefno VARCHAR(50))
BEGIN
  SELECT i.ClientInvoiceId, i.ClientInvoiceNo, i.PONumber, i.CCCode, i.InvoiceDate, i.RetentionBalance, i.HoldBalance, l.Amount AS Total
  FROM BankTransactionsLog l JOIN ClientInvoice i ON i.ClientInvoiceNo = l.No WHERE l.TransactionRefNo = TransactionRefno;
END //

-- Saves (Action not 'Update') or updates a payment of hold or retention amounts of invoices: one
-- bank transaction with a log row per invoice, of the part of the amount paid that its balance takes, in list order.
CREATE PROCEDURE ClientKeptBackPayment(IN p_Type INT, IN p_MOID INT, IN PaymentDate DATE, IN PaymentAmount DECIMAL(18,2),
  IN Remarks VARCHAR(500), IN Createdby VARCHAR(100), IN InvoiceNos LONGTEXT, IN ModeOfPay VARCHAR(50), IN No VARCHAR(100),
  IN Action VARCHAR(50), IN p_BankID INT, IN p_Bank VARCHAR(200), IN p_RefNo VARCHAR(50), OUT p_Result VARCHAR(100))
BEGIN
  DECLARE ref VARCHAR(50);
  DECLARE i INT DEFAULT 1;
  -- The bank: its id (a new payment) or its id or name as text (an update).
  DECLARE bank INT DEFAULT IFNULL(p_BankID, (SELECT bd.BankId FROM BankDetails bd WHERE CAST(bd.BankId AS CHAR) = p_Bank OR bd.BankName = p_Bank
    ORDER BY CAST(bd.BankId AS CHAR) = p_Bank DESC LIMIT 1));
  IF ListCount(InvoiceNos) = 0 THEN
    SET p_Result = 'No Invoices';
  ELSE
    IF Action = 'Update' THEN
      SET ref = (SELECT b.TransactionRefNo FROM BankTransactions b JOIN BankTransactionsLog l ON l.TransactionRefNo = b.TransactionRefNo
        WHERE b.TypeOfTransactionId = p_Type AND (b.TransactionRefNo = p_RefNo OR (IFNULL(p_RefNo, '') = '' AND l.No = ListItem(InvoiceNos, 1)))
          AND b.TransactionStatus NOT IN ('Approved', 'Rejected') ORDER BY b.BankTransactionId DESC LIMIT 1);
      IF ref IS NOT NULL THEN
        UPDATE BankTransactions b SET b.TransactionDate = PaymentDate, b.Credit = PaymentAmount, b.Remarks = Remarks, b.ModeOfPay = ModeOfPay,
          b.Number = No, b.BankID = IFNULL(bank, b.BankID), b.TransactionStatus = '0' WHERE b.TransactionRefNo = ref;
        DELETE l FROM BankTransactionsLog l WHERE l.TransactionRefNo = ref;
        SET p_Result = 'Updated';
      ELSE
        SET p_Result = 'Not Updated';
      END IF;
    ELSE
      SET ref = BLNextRefNo();
      INSERT INTO BankTransactions (TransactionRefNo, BankID, TransactionDate, ModeOfPay, Number, Credit, Remarks, TypeOfTransactionId,
        TransactionStatus, WorkFlowLevelId, CreatedBy)
      VALUES (ref, IFNULL(bank, 0), PaymentDate, ModeOfPay, No, PaymentAmount, Remarks, p_Type, '0', p_MOID, Createdby);
      SET p_Result = 'Submited';
    END IF;
    IF ref IS NOT NULL THEN
      WHILE i <= ListCount(InvoiceNos) DO
        INSERT INTO BankTransactionsLog (TransactionRefNo, No, Amount)
        SELECT ref, inv.ClientInvoiceNo, LEAST(IF(p_Type = 4, inv.HoldBalance, inv.RetentionBalance),
          PaymentAmount - IFNULL((SELECT SUM(l.Amount) FROM BankTransactionsLog l WHERE l.TransactionRefNo = ref), 0))
        FROM ClientInvoice inv WHERE inv.ClientInvoiceNo = ListItem(InvoiceNos, i);
        SET i = i + 1;
      END WHILE;
    END IF;
  END IF;
END //

CREATE PROCEDURE spClientHoldPayment(IN BankID INT, IN PaymentDate DATE, IN PaymentAmount DECIMAL(18,2), IN Remarks VARCHAR(500), IN Createdby VARCHAR(100),
  IN InvoiceNos LONGTEXT, IN ModeOfPay VARCHAR(50), IN No VARCHAR(100), IN Invdates LONGTEXT, IN Action VARCHAR(50), IN Transactionrefno VARCHAR(50),
  IN Roleid INT, IN Bank VARCHAR(200), IN Oldinvoicenos LONGTEXT, IN Oldholdamounts LONGTEXT, OUT HoldPaymentSucess VARCHAR(100))
BEGIN
  DECLARE r VARCHAR(100);
  CALL ClientKeptBackPayment(4, 1406, PaymentDate, PaymentAmount, Remarks, Createdby, InvoiceNos, ModeOfPay, No, Action, BankID, Bank,
    Transactionrefno, r);
  SET HoldPaymentSucess = IF(r = 'Submited', 'Hold Submited', r);
END //

CREATE PROCEDURE spClientRetentionPayment(IN BankID INT, IN PaymentDate DATE, IN PaymentAmount DECIMAL(18,2), IN InvoiceNos LONGTEXT,
  IN Createdby VARCHAR(100), IN ModeOfPay VARCHAR(50), IN No VARCHAR(100), IN Action VARCHAR(50), IN Remarks VARCHAR(500),
  IN TransactionRefno VARCHAR(50), IN Bank VARCHAR(200), IN Invdates LONGTEXT, IN OldInvoicenos LONGTEXT, IN OldRetamounts LONGTEXT,
  IN Roleid INT, OUT RetentionPaymentSucess VARCHAR(100))
BEGIN
  DECLARE r VARCHAR(100);
  CALL ClientKeptBackPayment(3, 1407, PaymentDate, PaymentAmount, Remarks, Createdby, InvoiceNos, ModeOfPay, No, Action, BankID, Bank,
    TransactionRefno, r);
  SET RetentionPaymentSucess = IF(r = 'Submited', 'Retention Submited', r);
END //

-- Approving a hold, retention or general payment (type 4, 3, 6); a hold or retention one clears the invoices' amounts it pays.
CREATE PROCEDURE ApproveKeptBackPayment(IN p_Type INT, IN p_RefNo VARCHAR(50), IN Action VARCHAR(50), IN Notes VARCHAR(500),
  IN Roleid INT, OUT p_Result VARCHAR(100))
BEGIN
  UPDATE BankTransactions b SET b.TransactionStatus = WorkFlowNextStatus(b.WorkFlowLevelId, Roleid, Action), b.ApprovalNote = Notes
  WHERE b.TransactionRefNo = p_RefNo AND b.TypeOfTransactionId = p_Type
    AND b.TransactionStatus = CAST(WorkFlowRoleLevel(b.WorkFlowLevelId, Roleid) - 1 AS CHAR);
  IF ROW_COUNT() > 0 THEN
    IF (SELECT b.TransactionStatus FROM BankTransactions b WHERE b.TransactionRefNo = p_RefNo LIMIT 1) = 'Approved' THEN
      UPDATE ClientInvoice i JOIN BankTransactionsLog l ON l.No = i.ClientInvoiceNo
      SET i.HoldBalance = IF(p_Type = 4, GREATEST(IFNULL(i.HoldBalance, 0) - IFNULL(l.Amount, 0), 0), i.HoldBalance),
        i.RetentionBalance = IF(p_Type = 3, GREATEST(IFNULL(i.RetentionBalance, 0) - IFNULL(l.Amount, 0), 0), i.RetentionBalance)
      WHERE l.TransactionRefNo = p_RefNo;
    END IF;
    SET p_Result = 'Submitted';
  ELSE
    SET p_Result = 'Not Submitted';
  END IF;
END //

CREATE PROCEDURE spApproveHoldPayment(IN Transactionrefno BIGINT, IN Invoicenos LONGTEXT, IN Invoiceamounts LONGTEXT, IN Action VARCHAR(50),
  IN Notes VARCHAR(500), IN Createdby VARCHAR(100), IN Roleid INT, IN Bank VARCHAR(200), IN Credit VARCHAR(50),
  OUT ApproveHoldpayStatus VARCHAR(100))
BEGIN
  CALL ApproveKeptBackPayment(4, CAST(Transactionrefno AS CHAR), Action, Notes, Roleid, ApproveHoldpayStatus);
END //

CREATE PROCEDURE spApproveRetentionPayment(IN Transactionrefno VARCHAR(50), IN Invoicenos LONGTEXT, IN Invoiceamounts LONGTEXT,
  IN Action VARCHAR(50), IN Notes VARCHAR(500), IN Bank VARCHAR(200), IN Credit VARCHAR(50), IN Createdby VARCHAR(100), IN Roleid INT,
  OUT ApproveRetentionpayStatus VARCHAR(100))
BEGIN
  CALL ApproveKeptBackPayment(3, Transactionrefno, Action, Notes, Roleid, ApproveRetentionpayStatus);
END //

-- ===================== General payments by bank and by cash =====================

CREATE PROCEDURE spGeneralPayment(IN Cccode VARCHAR(50), IN Dcacode VARCHAR(50), IN Subdcacode VARCHAR(50), IN BankId INT,
  IN TranscationDate DATE, IN Transamount DECIMAL(18,2), IN Createdby VARCHAR(100),
  IN Action VARCHAR(50), IN Transactionrefno VARCHAR(50), IN Roleid INT, IN Name VARCHAR(200), IN Modeofpay VARCHAR(50), IN Chequeno VARCHAR(100),
  IN Remarks VARCHAR(500), OUT GeneralPaymentSucess VARCHAR(100))
BEGIN
  DECLARE ref VARCHAR(50);
  IF Action = 'Update' THEN
    SET ref = (SELECT b.TransactionRefNo FROM BankTransactions b JOIN BankTransactionsLog l ON l.TransactionRefNo = b.TransactionRefNo
      WHERE b.TypeOfTransactionId = 6 AND (b.TransactionRefNo = Transactionrefno OR (IFNULL(Transactionrefno, '') = '' AND l.No = Name
        AND IFNULL(b.Number, '') = IFNULL(Chequeno, ''))) AND b.TransactionStatus NOT IN ('Approved', 'Rejected')
      ORDER BY b.BankTransactionId DESC LIMIT 1);
    IF ref IS NULL THEN
      SET GeneralPaymentSucess = 'Not Updated';
    ELSE
      UPDATE BankTransactions b SET b.BankID = BankId, b.TransactionDate = TranscationDate, b.Debit = Transamount, b.ModeOfPay = Modeofpay,
        b.Number = Chequeno, b.Remarks = Remarks, b.TransactionStatus = '0' WHERE b.TransactionRefNo = ref;
      UPDATE BankTransactionsLog l SET l.Amount = Transamount, l.No = Name WHERE l.TransactionRefNo = ref;
      UPDATE GeneralPayment g SET g.Amount = Transamount, g.CCCode = IFNULL(Cccode, g.CCCode), g.DCACode = IFNULL(Dcacode, g.DCACode),
        g.SubDCACode = IFNULL(Subdcacode, g.SubDCACode) WHERE g.TransactionRefNo = ref;
      SET GeneralPaymentSucess = 'Updated';
    END IF;
  ELSE
    SET ref = BLNextRefNo();
    INSERT INTO BankTransactions (TransactionRefNo, BankID, TransactionDate, ModeOfPay, Number, Debit, Remarks, TypeOfTransactionId,
      TransactionStatus, WorkFlowLevelId, CreatedBy)
    VALUES (ref, BankId, TranscationDate, Modeofpay, Chequeno, Transamount, Remarks, 6, '0', 1408, Createdby);
    INSERT INTO BankTransactionsLog (TransactionRefNo, No, Amount) VALUES (ref, Name, Transamount);
    INSERT INTO GeneralPayment (TransactionRefNo, CCCode, DCACode, SubDCACode, Amount) VALUES (ref, Cccode, Dcacode, Subdcacode, Transamount);
    SET GeneralPaymentSucess = 'Submitted';
  END IF;
  -- A cheque of the bank's cheque book is used once.
  UPDATE Cheque_Nos cn JOIN Cheque_Master cm ON cm.chequeid = cn.chequeid JOIN BankDetails bd ON bd.BankName = cm.bankname
  SET cn.Status = 'Used' WHERE Modeofpay = 'Cheque' AND ref IS NOT NULL AND bd.BankId = BankId AND cn.chequeno = Chequeno;
END //

CREATE PROCEDURE spApproveGeneralPayment(IN Transactionrefno VARCHAR(50), IN Action VARCHAR(50), IN Notes VARCHAR(500),
  IN Createdby VARCHAR(100), IN Roleid INT, IN Bank VARCHAR(200), IN Debit VARCHAR(50), OUT ApprovegeneralpayStatus VARCHAR(100))
BEGIN
  CALL ApproveKeptBackPayment(6, Transactionrefno, Action, Notes, Roleid, ApprovegeneralpayStatus);
END //

-- A general payment by cash: a CashBook voucher of the paying cost centre (self or another), with the
-- sub-DCA's IT code and the cost centre's cash balance after it.
CREATE PROCEDURE SPGeneralCashPayment(IN TransactionMode VARCHAR(50), IN SelfCC VARCHAR(50), IN OtherCC VARCHAR(50), IN Date DATETIME,
  IN PaidDate DATETIME, IN AccountHead VARCHAR(50), IN SubAccountHead VARCHAR(50), IN Name VARCHAR(200), IN Remarks VARCHAR(500),
  IN Amount DECIMAL(18,2), IN Roleid INT, IN Createdby VARCHAR(100), OUT AddCashPaymentStatus VARCHAR(500))
BEGIN
  DECLARE v VARCHAR(50);
  DO GET_LOCK('CashBookVoucherId', 10);  -- payments saved at once take one number each
  SET v = CAST(IFNULL((SELECT MAX(CAST(c.VoucherId AS UNSIGNED)) FROM CashBook c), 500000) + 1 AS CHAR);
  IF IFNULL(Amount, 0) <= 0 THEN
    SET AddCashPaymentStatus = 'Invalid Amount';
  ELSE
    INSERT INTO CashBook (VoucherId, VoucherType, VoucherDate, VoucherPaidDate, CCCode, Paid_Against, DCACode, SubDca, ITCode, PaidTo, Remarks,
      Debit, Balance, Status, WorkFlowLevelID, CreatedBy)
    VALUES (v, 'General', Date, PaidDate, IF(TransactionMode LIKE 'Self%', SelfCC, OtherCC), IF(TransactionMode LIKE 'Self%', SelfCC, OtherCC),
      AccountHead, SubAccountHead, (SELECT i.IT_Code FROM SubDCA s JOIN IT i ON i.IT_ID = s.ITCodeID WHERE s.SubDCACode = SubAccountHead), Name, Remarks, Amount,
      IFNULL((SELECT c.OpenningBalance FROM CostCenterBalance c WHERE c.CC_Code = IF(TransactionMode LIKE 'Self%', SelfCC, OtherCC)), 0) - Amount, '0', 1409, Createdby);
    SET AddCashPaymentStatus = CONCAT('Approved SuccessFully,', v);
  END IF;
  DO RELEASE_LOCK('CashBookVoucherId');
END //

CREATE PROCEDURE SPUpdateGeneralCashPayment(IN TransactionMode VARCHAR(50), IN SelfCC VARCHAR(50), IN OtherCC VARCHAR(50), IN Date DATETIME,
  IN PaidDate DATETIME, IN AccountHead VARCHAR(50), IN SubAccountHead VARCHAR(50), IN Name VARCHAR(200), IN Remarks VARCHAR(500),
  IN Amount DECIMAL(18,2), IN VoucherID VARCHAR(50), IN RoleId INT, IN UId INT, IN Createdby VARCHAR(100),
  OUT UpdateCashPaymentStatus VARCHAR(500))
BEGIN
  UPDATE CashBook c SET c.VoucherDate = IFNULL(Date, c.VoucherDate), c.VoucherPaidDate = IFNULL(PaidDate, c.VoucherPaidDate),
    c.CCCode = IFNULL(IF(TransactionMode LIKE 'Self%', SelfCC, OtherCC), c.CCCode), c.DCACode = IFNULL(AccountHead, c.DCACode),
    c.SubDca = IFNULL(SubAccountHead, c.SubDca), c.PaidTo = IFNULL(Name, c.PaidTo), c.Remarks = Remarks, c.Debit = IFNULL(Amount, c.Debit),
    c.Status = '0'
  WHERE c.VoucherId = VoucherID AND c.VoucherType = 'General' AND c.Status NOT IN ('Approved');
  SET UpdateCashPaymentStatus = IF(ROW_COUNT() > 0, 'Updated SuccessFully', 'Not Updated');
END //

CREATE PROCEDURE spVerifyGeneralpayablebycash(IN VoucherID VARCHAR(50), IN AprovalRemarks VARCHAR(500), IN Action VARCHAR(50), IN Role INT,
  IN Createdby VARCHAR(100), IN UId INT, OUT Generalresult VARCHAR(500))
BEGIN
  UPDATE CashBook c SET c.Status = WorkFlowNextStatus(c.WorkFlowLevelID, Role, Action), c.Approvalnote = AprovalRemarks
  WHERE c.VoucherId = VoucherID AND c.VoucherType = 'General' AND c.Status = CAST(WorkFlowRoleLevel(c.WorkFlowLevelID, Role) - 1 AS CHAR);
  SET Generalresult = IF(ROW_COUNT() > 0, 'Submitted', 'Not Submitted');
  -- at its approval the money leaves the paying cost centre's cash
  UPDATE CostCenterBalance b JOIN CashBook c ON c.CCCode = b.CC_Code SET b.OpenningBalance = b.OpenningBalance - IFNULL(c.Debit, 0)
  WHERE Generalresult = 'Submitted' AND c.VoucherId = VoucherID AND c.VoucherType = 'General' AND c.Status = 'Approved';
END //

CREATE PROCEDURE spGetgeneralpayablebycashFirst(IN Roleid INT)
BEGIN
  SELECT c.VoucherId AS Voucherno, c.CCCode AS SelfCCCode, c.Paid_Against AS PaidAgainstCCCode, c.DCACode, c.SubDca AS SubDCACode,
    DATE_FORMAT(c.VoucherDate, '%d-%b-%Y') AS InvoiceDate, DATE_FORMAT(c.VoucherPaidDate, '%d-%b-%Y') AS PaymentDate, c.PaidTo AS Name,
    c.Remarks, CAST(c.Debit AS CHAR) AS Amount, c.Status AS Approvalstatus, c.WorkFlowLevelID AS MOID
  FROM CashBook c WHERE c.VoucherType = 'General' AND c.Status NOT IN ('Rejected', 'Approved')
    AND c.Status IN (SELECT w.LevelOfApproval - 1 FROM WorkFlowLevels w WHERE w.UserRoleID = Roleid AND w.MasterOperationID = c.WorkFlowLevelID);
END //

-- ===================== General invoices and general payment invoices =====================

CREATE PROCEDURE spInsertGeneralInvoice(IN CCCode VARCHAR(50), IN DcaCode VARCHAR(50), IN CreditSubDca VARCHAR(50), IN DebitSubDca VARCHAR(50),
  IN Remarks VARCHAR(500), IN Amount DECIMAL(18,2), IN Date VARCHAR(50), IN Name VARCHAR(200), IN Createdby VARCHAR(100), IN Roleid INT,
  OUT AddStatus VARCHAR(500))
BEGIN
  DECLARE n BIGINT DEFAULT IFNULL((SELECT MAX(g.InvoiceNo) FROM GeneralInvoices g), 70000) + 1;
  IF IFNULL(Amount, 0) <= 0 THEN
    SET AddStatus = 'Invalid Amount';
  ELSE
    INSERT INTO GeneralInvoices (InvoiceNo, InvoiceKind, CCCode, DCACode, CreditSubDca, DebitSubDca, Name, Remarks, Amount, Balance, InvoiceDate,
      Status, WorkFlowLevelId, Createdby)
    VALUES (n, 'General', CCCode, DcaCode, CreditSubDca, DebitSubDca, Name, Remarks, Amount, Amount, Date, '0', 1410, Createdby);
    SET AddStatus = CONCAT('Submited$', n);
  END IF;
END //

CREATE PROCEDURE spGetGeneralInvoicebyNo(IN InvNo VARCHAR(50))
BEGIN
  SELECT g.Id, g.InvoiceNo, g.CCCode AS CostCenter, CONCAT(g.CCCode, ' , ', IFNULL(cc.CC_Name, '')) AS CCName, g.DCACode,
    CONCAT(g.DCACode, ' , ', IFNULL(d.DCAName, '')) AS DCAName, g.CreditSubDca, g.DebitSubDca,
    CONCAT(g.CreditSubDca, ' , ', IFNULL(cs.SubDCAName, '')) AS CreditSubDCACodeName, CONCAT(g.DebitSubDca, ' , ', IFNULL(ds.SubDCAName, '')) AS DebitSubDCACodeName,
    g.Name, g.Remarks, g.Amount AS InvoiceAmount, DATE_FORMAT(g.InvoiceDate, '%d-%b-%Y') AS InvoiceDate, g.Balance, g.Status,
    g.WorkFlowLevelId AS MOID, g.ApprovalNote, g.Createdby
  FROM GeneralInvoices g LEFT JOIN Cost_Center cc ON cc.CC_Code = g.CCCode LEFT JOIN DCA d ON d.DCACode = g.DCACode
  LEFT JOIN SubDCA cs ON cs.SubDCACode = g.CreditSubDca LEFT JOIN SubDCA ds ON ds.SubDCACode = g.DebitSubDca
  WHERE CAST(g.InvoiceNo AS CHAR) = InvNo;
END //

CREATE PROCEDURE spApproveGeneralInvoice(IN InvoiceNo VARCHAR(50), IN CCCode VARCHAR(50), IN DcaCode VARCHAR(50), IN Amount DECIMAL(18,2),
  IN Date VARCHAR(50), IN Action VARCHAR(50), IN Notes VARCHAR(500), IN Roleid INT, IN Createdby VARCHAR(100), OUT AddStatus VARCHAR(100))
BEGIN
  UPDATE GeneralInvoices g SET g.Status = WorkFlowNextStatus(g.WorkFlowLevelId, Roleid, Action), g.ApprovalNote = Notes
  WHERE CAST(g.InvoiceNo AS CHAR) = InvoiceNo AND g.Status = CAST(WorkFlowRoleLevel(g.WorkFlowLevelId, Roleid) - 1 AS CHAR);
  SET AddStatus = IF(ROW_COUNT() > 0, 'Submited', 'Not Submited');
END //

-- InsertUpdateGenPayInvoice: Action 'Update' changes an invoice not yet approved; else a new one.
CREATE PROCEDURE spInsertUpdateGeneralPayInvoice(IN CCCode VARCHAR(50), IN DcaCode VARCHAR(50), IN Gstno VARCHAR(100), IN Creditsdca VARCHAR(50),
  IN Debitsdca VARCHAR(50), IN Partyname VARCHAR(200), IN InvAmt DECIMAL(18,2), IN Invdate VARCHAR(50), IN Remarks VARCHAR(500),
  IN Roleid INT, IN Createdby VARCHAR(100), IN Invno VARCHAR(50), IN GSTId INT, IN Action VARCHAR(50), OUT Addupdatestatus VARCHAR(200))
BEGIN
  DECLARE n BIGINT DEFAULT IFNULL((SELECT MAX(g.InvoiceNo) FROM GeneralInvoices g), 70000) + 1;
  IF Action = 'Update' THEN
    UPDATE GeneralInvoices g SET g.CCCode = CCCode, g.DCACode = DcaCode, g.GSTNo = Gstno, g.GSTId = GSTId, g.CreditSubDca = Creditsdca,
      g.DebitSubDca = Debitsdca, g.Name = Partyname, g.Amount = InvAmt, g.Balance = InvAmt, g.InvoiceDate = Invdate, g.Remarks = Remarks,
      g.Status = '0'
    WHERE CAST(g.InvoiceNo AS CHAR) = Invno AND g.Status NOT IN ('Approved');
    SET Addupdatestatus = IF(ROW_COUNT() > 0, 'Updated', 'Not Updated');
    UPDATE GSTAccount a SET a.GstRegNo = Gstno WHERE a.InvoiceNo = Invno AND a.Paymenttype = 'Govt' AND Addupdatestatus = 'Updated';
  ELSEIF IFNULL(InvAmt, 0) <= 0 THEN
    SET Addupdatestatus = 'Invalid Amount';
  ELSE
    INSERT INTO GeneralInvoices (InvoiceNo, InvoiceKind, CCCode, DCACode, GSTNo, GSTId, CreditSubDca, DebitSubDca, Name, Amount, Balance,
      InvoiceDate, Remarks, Status, WorkFlowLevelId, Createdby)
    VALUES (n, 'GP', CCCode, DcaCode, Gstno, GSTId, Creditsdca, Debitsdca, Partyname, InvAmt, InvAmt, Invdate, Remarks, '0', 1411, Createdby);
    INSERT INTO GSTAccount (GstRegNo, Paymenttype, InvoiceNo) VALUES (Gstno, 'Govt', n);
    SET Addupdatestatus = CONCAT('Submited$', n);
  END IF;
END //

CREATE PROCEDURE spGetGenPayInvoicebyNo(IN Invoiceno VARCHAR(50))
BEGIN
  SELECT g.Id, CAST(g.InvoiceNo AS CHAR) AS InvoiceNo, g.CCCode, CONCAT(g.CCCode, ' , ', IFNULL(cc.CC_Name, '')) AS CCName, g.DCACode AS DCA,
    CONCAT(g.DCACode, ' , ', IFNULL(d.DCAName, '')) AS DCAName, g.CreditSubDca AS CreditSubDCA, g.DebitSubDca AS DebitSubDCA,
    g.Name AS PartyName, DATE_FORMAT(g.InvoiceDate, '%d-%b-%Y') AS InvoiceDate, g.Remarks, g.Amount AS InvoiceAmount, g.GSTNo, g.GSTId,
    g.Status, g.WorkFlowLevelId AS MOID, g.ApprovalNote, g.Createdby
  FROM GeneralInvoices g LEFT JOIN Cost_Center cc ON cc.CC_Code = g.CCCode LEFT JOIN DCA d ON d.DCACode = g.DCACode
  WHERE CAST(g.InvoiceNo AS CHAR) = Invoiceno;
END //

CREATE PROCEDURE spApproveGenPayInvoice(IN InvoiceNo VARCHAR(50), IN CCCode VARCHAR(50), IN DcaCode VARCHAR(50), IN Action VARCHAR(50),
  IN Roleid INT, IN Note VARCHAR(500), IN Createdby VARCHAR(100), OUT ApproveInvStatus VARCHAR(100))
BEGIN
  CALL spApproveGeneralInvoice(InvoiceNo, CCCode, DcaCode, NULL, NULL, Action, Note, Roleid, Createdby, ApproveInvStatus);
END //

-- Whether a role may pay general invoices by bank and by cash: by the workflows it has a level in.
CREATE PROCEDURE spGetGeneralInvAcess(IN Roleid INT)
BEGIN
  SELECT (WorkFlowRoleLevel(1412, Roleid) IS NOT NULL OR Roleid = 1) AS BankAccess,
    (WorkFlowRoleLevel(1413, Roleid) IS NOT NULL OR Roleid = 1) AS CashAccess;
END //

CREATE PROCEDURE spInsertGenInvBankPayment(IN InvNo VARCHAR(50), IN CCCode VARCHAR(50), IN BankId INT, IN ModeOfPay VARCHAR(50),
  IN Payamount DECIMAL(18,2), IN Description VARCHAR(500), IN PaymentNo VARCHAR(100), IN PayDate VARCHAR(50), IN Createdby VARCHAR(100),
  IN Roleid INT, OUT AddSucess VARCHAR(500))
BEGIN
  DECLARE ref VARCHAR(50) DEFAULT CAST(IFNULL((SELECT MAX(CAST(p.TransactionRefNo AS UNSIGNED)) FROM GeneralInvoicePayments p), 900000) + 1 AS CHAR);
  IF NOT EXISTS (SELECT 1 FROM GeneralInvoices g WHERE CAST(g.InvoiceNo AS CHAR) = InvNo AND g.Status = 'Approved' AND g.Balance >= Payamount) THEN
    SET AddSucess = 'Invoice Not Payable';
  ELSE
    INSERT INTO GeneralInvoicePayments (TransactionRefNo, InvoiceNo, TransactionType, BankId, Modeofpay, TransactionNo, TransactionDate, Amount,
      OtherCC, Remarks, Status, WorkFlowLevelId, Createdby)
    VALUES (ref, InvNo, 'Bank', BankId, ModeOfPay, PaymentNo, PayDate, Payamount, CCCode, Description, '0', 1412, Createdby);
    SET AddSucess = CONCAT('Submited$', ref);
  END IF;
END //

CREATE PROCEDURE spInsertGenInvCashPayment(IN InvNo BIGINT, IN TransactionMode VARCHAR(50), IN SelfCC VARCHAR(50), IN OtherCC VARCHAR(50),
  IN Date VARCHAR(50), IN PaidDate VARCHAR(50), IN AccountHead VARCHAR(50), IN SubAccountHead VARCHAR(50), IN Name VARCHAR(200),
  IN Remarks VARCHAR(500), IN Amount DECIMAL(18,2), IN Createdby VARCHAR(100), IN Roleid INT, OUT AddCashPaymentStatus VARCHAR(500))
BEGIN
  DECLARE ref VARCHAR(50) DEFAULT CAST(IFNULL((SELECT MAX(CAST(p.TransactionRefNo AS UNSIGNED)) FROM GeneralInvoicePayments p), 900000) + 1 AS CHAR);
  IF NOT EXISTS (SELECT 1 FROM GeneralInvoices g WHERE g.InvoiceNo = InvNo AND g.Status = 'Approved' AND g.Balance >= Amount) THEN
    SET AddCashPaymentStatus = 'Invoice Not Payable';
  ELSE
    INSERT INTO GeneralInvoicePayments (TransactionRefNo, InvoiceNo, TransactionType, TransactionMode, SelfCC, OtherCC, TransactionDate, PaidDate,
      DCACode, SubDca, Name, Remarks, Amount, Status, WorkFlowLevelId, Createdby)
    VALUES (ref, InvNo, 'Cash', TransactionMode, SelfCC, OtherCC, Date, PaidDate, AccountHead, SubAccountHead, Name, Remarks, Amount, '0', 1413, Createdby);
    SET AddCashPaymentStatus = CONCAT('Submited$', ref);
  END IF;
END //

-- Approving a payment of a general invoice takes it off the invoice's balance.
CREATE PROCEDURE ApproveGenInvPayment(IN p_RefNo VARCHAR(50), IN p_Action VARCHAR(50), IN p_Note VARCHAR(500), IN p_Roleid INT,
  OUT p_Result VARCHAR(100))
BEGIN
  UPDATE GeneralInvoicePayments p SET p.Status = WorkFlowNextStatus(p.WorkFlowLevelId, p_Roleid, p_Action), p.ApprovalNote = p_Note
  WHERE p.TransactionRefNo = p_RefNo AND p.Status = CAST(WorkFlowRoleLevel(p.WorkFlowLevelId, p_Roleid) - 1 AS CHAR);
  IF ROW_COUNT() > 0 THEN
    UPDATE GeneralInvoices g JOIN GeneralInvoicePayments p ON p.InvoiceNo = g.InvoiceNo SET g.Balance = g.Balance - p.Amount
    WHERE p.TransactionRefNo = p_RefNo AND p.Status = 'Approved';
    SET p_Result = 'Submited';
  ELSE
    SET p_Result = 'Not Submited';
  END IF;
END //

CREATE PROCEDURE spApproveGenInvBankPayment(IN InvoiceNo VARCHAR(50), IN CCCode VARCHAR(50), IN Amount DECIMAL(18,2), IN BankId INT,
  IN TranNo VARCHAR(50), IN Action VARCHAR(50), IN Note VARCHAR(500), IN Roleid INT, IN Createdby VARCHAR(100), OUT ApproveStatus VARCHAR(100))
BEGIN
  CALL ApproveGenInvPayment(TranNo, Action, Note, Roleid, ApproveStatus);
END //

CREATE PROCEDURE spApproveGenInvCashPayment(IN InvoiceNo VARCHAR(50), IN SelfCC VARCHAR(50), IN OtherCC VARCHAR(50), IN Date VARCHAR(50),
  IN Amount DECIMAL(18,2), IN Note VARCHAR(500), IN TranNo VARCHAR(50), IN TransactionMode VARCHAR(50), IN Roleid INT, IN Action VARCHAR(50),
  IN Createdby VARCHAR(100), OUT ApproveStatus VARCHAR(100))
BEGIN
  CALL ApproveGenInvPayment(TranNo, Action, Note, Roleid, ApproveStatus);
END //

CREATE PROCEDURE spGetVerificationGenInvPay(IN RoleId INT)
BEGIN
  SELECT p.Id, p.TransactionRefNo, p.InvoiceNo, p.TransactionType, p.TransactionMode, p.SelfCC, p.OtherCC, CAST(p.Amount AS DECIMAL(18,2)) AS TransactionAmount,
    DATE_FORMAT(p.TransactionDate, '%d-%b-%Y') AS TransactionDate, p.Name, p.Status, p.WorkFlowLevelId AS MOID, g.Amount AS InvoiceAmount
  FROM GeneralInvoicePayments p LEFT JOIN GeneralInvoices g ON g.InvoiceNo = p.InvoiceNo
  WHERE p.Status NOT IN ('Approved', 'Rejected')
    AND p.Status IN (SELECT w.LevelOfApproval - 1 FROM WorkFlowLevels w WHERE w.UserRoleID = RoleId AND w.MasterOperationID = p.WorkFlowLevelId);
END //

CREATE PROCEDURE spGetGenInvPayByRefno(IN Refno VARCHAR(50), IN Type VARCHAR(20))
BEGIN
  SELECT p.Id, p.TransactionRefNo, p.InvoiceNo, p.TransactionType, p.TransactionMode, p.SelfCC, p.OtherCC, p.BankId, bd.BankName AS Bank,
    p.Modeofpay, p.TransactionNo, DATE_FORMAT(p.TransactionDate, '%d-%b-%Y') AS TransactionDate, DATE_FORMAT(p.PaidDate, '%d-%b-%Y') AS PaidDate,
    p.Amount AS TransactionAmount, p.DCACode, p.SubDca, p.Name, p.Remarks, p.Status, p.WorkFlowLevelId AS MOID, p.ApprovalNote,
    g.Amount AS InvoiceAmount, DATE_FORMAT(g.InvoiceDate, '%d-%b-%Y') AS InvoiceDate, p.Createdby
  FROM GeneralInvoicePayments p LEFT JOIN GeneralInvoices g ON g.InvoiceNo = p.InvoiceNo LEFT JOIN BankDetails bd ON bd.BankId = p.BankId
  WHERE p.TransactionRefNo = Refno AND (p.TransactionType = Type OR IFNULL(Type, '') = '');
END //

-- ===================== Miscellaneous payments =====================

CREATE PROCEDURE spGetMiscPaymentTypes()
BEGIN
  SELECT t.Type, t.Type_Desc FROM MiscIntrestTypes t ORDER BY t.Type DESC;
END //

CREATE PROCEDURE spGetMiscDedCCCodes(IN Value VARCHAR(50))
BEGIN
  SELECT CAST(cc.CC_Id AS CHAR) AS CC_Id, cc.CC_Code FROM Cost_Center cc
  WHERE IFNULL(cc.Status, 'Approved') = 'Approved' AND IFNULL(cc.CC_Status, 'Open') = 'Open'
    AND (cc.CC_Code LIKE CONCAT('%', IFNULL(Value, ''), '%')) ORDER BY cc.CC_Code;
END //

CREATE PROCEDURE spMiscellineousPayment(IN Date VARCHAR(50), IN INTRESTTYPE VARCHAR(50), IN CLIENTID VARCHAR(50), IN SUBCLIENTID VARCHAR(50),
  IN CCCODE VARCHAR(50), IN DCACODE VARCHAR(50), IN SDCACODE VARCHAR(50), IN PRINCIPLETOTAL DECIMAL(18,2), IN INTCCCODE VARCHAR(50),
  IN INTDCACODE VARCHAR(50), IN INTSDCACODE VARCHAR(50), IN INTRESTTOTAL DECIMAL(18,2), IN NAME VARCHAR(200), IN BANKNAME VARCHAR(200),
  IN MODEOFPAY VARCHAR(50), IN NO VARCHAR(100), IN PAYMENTDATE DATETIME, IN REMARKS VARCHAR(500), IN CREATEDBY VARCHAR(100),
  IN TOTALMISCAMOUNT DECIMAL(18,2), IN Roleid INT, OUT MISCPAYMENTRESULT VARCHAR(500))
BEGIN
  IF IFNULL(PRINCIPLETOTAL, 0) <= 0 THEN
    SET MISCPAYMENTRESULT = 'Invalid Amount';
  ELSE
    INSERT INTO MiscellaneousPayment (EntryDate, IntrestType, ClientCode, SubClientCode, CCCode, DCACode, SDCACode, PrincipleAmount, IntCCCode,
      IntDCACode, IntSDCACode, IntrestAmount, Name, BankName, ModeOfPay, No, PaymentDate, Remarks, TotalAmount, Status, WorkFlowLevelId, Createdby)
    VALUES (Date, INTRESTTYPE, CLIENTID, SUBCLIENTID, CCCODE, DCACODE, SDCACODE, PRINCIPLETOTAL, INTCCCODE, INTDCACODE, INTSDCACODE,
      INTRESTTOTAL, NAME, BANKNAME, MODEOFPAY, NO, PAYMENTDATE, REMARKS,
      IFNULL(TOTALMISCAMOUNT, PRINCIPLETOTAL + IFNULL(INTRESTTOTAL, 0)), '0', 1414, CREATEDBY);
    SET MISCPAYMENTRESULT = 'Successfull';
  END IF;
END //

-- UpdateMisc: a payment sent back (rejected, or not yet approved) is corrected and goes to the first level again.
CREATE PROCEDURE spMiscellineousReturnPayment(IN Date VARCHAR(50), IN INTRESTTYPE VARCHAR(50), IN CLIENTID VARCHAR(50), IN SUBCLIENTID VARCHAR(50),
  IN CCCODE VARCHAR(50), IN DCACODE VARCHAR(50), IN SDCACODE VARCHAR(50), IN PRINCIPLETOTAL DECIMAL(18,2), IN INTCCCODE VARCHAR(50),
  IN INTDCACODE VARCHAR(50), IN INTSDCACODE VARCHAR(50), IN INTRESTTOTAL DECIMAL(18,2), IN NAME VARCHAR(200), IN BANKNAME VARCHAR(200),
  IN MODEOFPAY VARCHAR(50), IN NO VARCHAR(100), IN PAYMENTDATE DATETIME, IN REMARKS VARCHAR(500), IN Refno BIGINT, IN RoleId INT,
  IN CREATEDBY VARCHAR(100), OUT MISCPAYMENTRETURNRESULT VARCHAR(500))
BEGIN
  UPDATE MiscellaneousPayment m SET m.EntryDate = Date, m.IntrestType = INTRESTTYPE, m.ClientCode = CLIENTID, m.SubClientCode = SUBCLIENTID,
    m.CCCode = CCCODE, m.DCACode = DCACODE, m.SDCACode = SDCACODE, m.PrincipleAmount = PRINCIPLETOTAL, m.IntCCCode = INTCCCODE,
    m.IntDCACode = INTDCACODE, m.IntSDCACode = INTSDCACODE, m.IntrestAmount = INTRESTTOTAL, m.Name = NAME, m.BankName = BANKNAME,
    m.ModeOfPay = MODEOFPAY, m.No = NO, m.PaymentDate = PAYMENTDATE, m.Remarks = REMARKS,
    m.TotalAmount = IFNULL(PRINCIPLETOTAL, 0) + IFNULL(INTRESTTOTAL, 0), m.Status = '0'
  WHERE m.Refno = Refno AND m.Status NOT IN ('Approved');
  SET MISCPAYMENTRETURNRESULT = IF(ROW_COUNT() > 0, 'Successfull', 'Not Updated');
END //

CREATE PROCEDURE spVerifymisc(IN Refno BIGINT, IN AprovalRemarks VARCHAR(500), IN Action VARCHAR(50), IN RoleId INT, IN Createdby VARCHAR(100),
  OUT Miscresult VARCHAR(500))
BEGIN
  UPDATE MiscellaneousPayment m SET m.Status = WorkFlowNextStatus(m.WorkFlowLevelId, RoleId, Action), m.ApprovalRemarks = AprovalRemarks
  WHERE m.Refno = Refno AND m.Status = CAST(WorkFlowRoleLevel(m.WorkFlowLevelId, RoleId) - 1 AS CHAR);
  SET Miscresult = IF(ROW_COUNT() > 0, 'Submitted', 'Not Submitted');
END //

-- The columns of both MiscDetails and Miscellaneous, which read this procedure's answer.
CREATE PROCEDURE spGetAllMiscDetails(IN RefNo VARCHAR(50))
BEGIN
  SELECT CAST(m.Refno AS CHAR) AS Refno, m.EntryDate AS InvoiceDate, m.EntryDate AS Date, m.IntrestType AS Intrest_type,
    m.ClientCode AS clientid, m.SubClientCode AS Subclient, m.CCCode AS MiscIntCCCode, m.DCACode AS MiscIntDCACode, m.SDCACode AS MiscIntSubDCACode,
    m.PrincipleAmount AS MiscIntAmount, m.IntCCCode AS MiscDedCCCode, m.IntDCACode AS MiscDedDCACode, m.IntSDCACode AS MiscDedSubDCACode,
    m.IntrestAmount AS MiscDedAmount, m.Name, m.BankName AS Bank, m.ModeOfPay AS ModeofPay, m.No, DATE_FORMAT(m.PaymentDate, '%d-%b-%Y') AS PaymentDate,
    m.Remarks, CAST(m.TotalAmount AS CHAR) AS Amount, m.Status AS Approvalstatus, m.ApprovalRemarks, m.Createdby, m.Status, m.WorkFlowLevelId AS MOID,
    m.CCCode AS Misc_CC_Code, m.DCACode AS Misc_DCA_Code, m.SDCACode AS Misc_Sub_DCA_Code, m.PrincipleAmount AS MiscAmount,
    m.IntCCCode AS MiscDed_CC_Code, m.IntDCACode AS MiscDed_DCA_Code, m.IntSDCACode AS MiscDed_Sub_DCA_Code, m.Name AS Misc_Name,
    m.BankName AS MiscBank, m.ModeOfPay AS Mode_of_Pay, m.No AS Misc_No, m.PaymentDate AS Misc_Date, m.TotalAmount AS Misc_final_Amount,
    m.Createdby AS CreatedBy, m.Status AS ApprovalStatus
  FROM MiscellaneousPayment m WHERE CAST(m.Refno AS CHAR) = RefNo;
END //

CREATE PROCEDURE spGetAllMiscDetailsGrid(IN RoleId INT)
BEGIN
  SELECT CAST(m.Refno AS CHAR) AS Refno, m.EntryDate AS InvoiceDate, m.ClientCode AS clientid, m.SubClientCode AS Subclient, m.Name,
    m.BankName AS Bank, m.ModeOfPay AS ModeofPay, m.No, DATE_FORMAT(m.PaymentDate, '%d-%b-%Y') AS PaymentDate, CAST(m.TotalAmount AS CHAR) AS Amount,
    m.Status AS Approvalstatus, m.Status, m.WorkFlowLevelId AS MOID
  FROM MiscellaneousPayment m WHERE m.Status NOT IN ('Approved', 'Rejected')
    AND m.Status IN (SELECT w.LevelOfApproval - 1 FROM WorkFlowLevels w WHERE w.UserRoleID = RoleId AND w.MasterOperationID = m.WorkFlowLevelId);
END //

-- ===================== Refunds =====================

CREATE PROCEDURE spGetRefundPaymentTypes()
BEGIN
  SELECT CAST(r.PaymentCatId AS CHAR) AS PaymentCatId, r.PaymentCatName FROM RefundPaymentCategory r ORDER BY r.PaymentCatId;
END //

CREATE PROCEDURE spRefundPayment(IN Date VARCHAR(50), IN PaymentCategory VARCHAR(100), IN PrincipleCCCode VARCHAR(50), IN PrincipleDCACode VARCHAR(50),
  IN PrincipleSDCACode VARCHAR(50), IN PrincipleAmount DECIMAL(18,2), IN IntCCCode VARCHAR(50), IN IntDca VARCHAR(50), IN IntSDCA VARCHAR(50),
  IN IntAmount DECIMAL(18,2), IN Name VARCHAR(200), IN BankId VARCHAR(50), IN ModeofPay VARCHAR(50), IN No VARCHAR(100), IN PaymentDate DATETIME,
  IN Remarks VARCHAR(500), IN TotalAmount DECIMAL(18,2), IN CreatedBy VARCHAR(100), IN Roleid INT, OUT RefPaymentResult VARCHAR(500))
BEGIN
  IF IFNULL(PrincipleAmount, 0) <= 0 THEN
    SET RefPaymentResult = 'Invalid Amount';
  ELSE
    INSERT INTO RefundPayment (EntryDate, PaymentCategory, CCCode, DCACode, SDCACode, PrincipleAmount, IntCCCode, IntDCACode, IntSDCACode, IntAmount,
      Name, BankId, ModeofPay, No, PaymentDate, Remarks, TotalAmount, Status, WorkFlowLevelId, Createdby)
    VALUES (Date, PaymentCategory, PrincipleCCCode, PrincipleDCACode, PrincipleSDCACode, PrincipleAmount, IntCCCode, IntDca, IntSDCA, IntAmount,
      Name, BankId, ModeofPay, No, PaymentDate, Remarks, IFNULL(TotalAmount, PrincipleAmount + IFNULL(IntAmount, 0)), '0', 1415, CreatedBy);
    SET RefPaymentResult = 'Successfull';
  END IF;
END //

CREATE PROCEDURE spUpdateRefundReturnPayment(IN Date VARCHAR(50), IN PaymentCategory VARCHAR(100), IN PrincipleCCCode VARCHAR(50),
  IN PrincipleDCACode VARCHAR(50), IN PrincipleSDCACode VARCHAR(50), IN PrincipleAmount DECIMAL(18,2), IN IntCCCode VARCHAR(50),
  IN IntDca VARCHAR(50), IN IntSDCA VARCHAR(50), IN IntAmount DECIMAL(18,2), IN Name VARCHAR(200), IN BankId VARCHAR(50), IN ModeofPay VARCHAR(50),
  IN No VARCHAR(100), IN PaymentDate DATETIME, IN Remarks VARCHAR(500), IN TotalAmount DECIMAL(18,2), IN Refno BIGINT, IN RoleId INT,
  IN Createdby VARCHAR(100), OUT RefReturnPaymentResult VARCHAR(500))
BEGIN
  UPDATE RefundPayment r SET r.EntryDate = Date, r.PaymentCategory = PaymentCategory, r.CCCode = PrincipleCCCode, r.DCACode = PrincipleDCACode,
    r.SDCACode = PrincipleSDCACode, r.PrincipleAmount = PrincipleAmount, r.IntCCCode = IntCCCode, r.IntDCACode = IntDca, r.IntSDCACode = IntSDCA,
    r.IntAmount = IntAmount, r.Name = Name, r.BankId = BankId, r.ModeofPay = ModeofPay, r.No = No, r.PaymentDate = PaymentDate,
    r.Remarks = Remarks, r.TotalAmount = IFNULL(TotalAmount, IFNULL(PrincipleAmount, 0) + IFNULL(IntAmount, 0)), r.Status = '0'
  WHERE r.Refno = Refno AND r.Status NOT IN ('Approved');
  SET RefReturnPaymentResult = IF(ROW_COUNT() > 0, 'Successfull', 'Not Updated');
END //

CREATE PROCEDURE spVerifyrefund(IN Refno BIGINT, IN AprovalRemarks VARCHAR(500), IN Action VARCHAR(50), IN RoleId INT, IN Createdby VARCHAR(100),
  OUT Refundresult VARCHAR(500))
BEGIN
  UPDATE RefundPayment r SET r.Status = WorkFlowNextStatus(r.WorkFlowLevelId, RoleId, Action), r.ApprovalRemarks = AprovalRemarks
  WHERE r.Refno = Refno AND r.Status = CAST(WorkFlowRoleLevel(r.WorkFlowLevelId, RoleId) - 1 AS CHAR);
  SET Refundresult = IF(ROW_COUNT() > 0, 'Submitted', 'Not Submitted');
END //

-- The columns of both RefundDetails and Refund, which read this procedure's answer.
CREATE PROCEDURE spGetAllRefundDetails(IN Refno VARCHAR(50))
BEGIN
  SELECT CAST(r.Refno AS CHAR) AS Refno, r.EntryDate AS Date, r.PaymentCategory AS paymentcategory, r.CCCode AS Refund_CC_Code,
    r.DCACode AS Refund_DCA_Code, r.SDCACode AS Refund_Sub_DCA_Code, r.PrincipleAmount AS RefAmount, r.PrincipleAmount AS Amount,
    r.IntCCCode AS RefIntCC, r.IntDCACode AS RefIntDCA, r.IntSDCACode AS RefIntSDCA, r.IntAmount AS RefIntAmount, r.Name, r.Name AS Refund_Name,
    bd.BankName AS Bank, r.ModeofPay, r.ModeofPay AS Mode_of_Pay, r.No, r.No AS Refund_No, DATE_FORMAT(r.PaymentDate, '%d-%b-%Y') AS PaymentDate,
    r.PaymentDate AS Refpayment_Date, r.Remarks, r.TotalAmount AS Refund_final_Amount, r.Status AS Approvalstatus, r.Status AS ApprovalStatus,
    r.ApprovalRemarks, r.Createdby, r.Createdby AS RefCreatedby, r.Status, r.WorkFlowLevelId AS MOID, CAST(r.BankId AS SIGNED) AS BankID
  FROM RefundPayment r LEFT JOIN BankDetails bd ON CAST(bd.BankId AS CHAR) = r.BankId WHERE CAST(r.Refno AS CHAR) = Refno;
END //

CREATE PROCEDURE spGetAllRefundDetailsGrid(IN RoleId INT)
BEGIN
  SELECT CAST(r.Refno AS CHAR) AS Refno, r.EntryDate AS Date, r.PaymentCategory AS paymentcategory, r.Name, bd.BankName AS Bank, r.ModeofPay, r.No,
    DATE_FORMAT(r.PaymentDate, '%d-%b-%Y') AS PaymentDate, r.TotalAmount AS Amount, r.Status AS Approvalstatus, r.Status, r.WorkFlowLevelId AS MOID
  FROM RefundPayment r LEFT JOIN BankDetails bd ON CAST(bd.BankId AS CHAR) = r.BankId
  WHERE r.Status NOT IN ('Approved', 'Rejected')
    AND r.Status IN (SELECT w.LevelOfApproval - 1 FROM WorkFlowLevels w WHERE w.UserRoleID = RoleId AND w.MasterOperationID = r.WorkFlowLevelId);
END //

DELIMITER ;
