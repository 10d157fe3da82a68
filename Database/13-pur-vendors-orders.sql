-- Vendors and service providers, supplier POs and invoices (MRR), service POs (SPPO), TDS and
-- vendor payments (Purchase).

INSERT IGNORE INTO MasterOperation (MasterOperationID, MasterOperationCode, MasterOperationDescription) VALUES
  (330, 'SPPOClose', 'Closing of a service PO'),
  (1601, 'Vendor', 'Vendors and service providers'),
  (1602, 'SupplierPO', 'Supplier purchase orders'),
  (1603, 'SupplierInvoice', 'Supplier invoices (MRR)'),
  (1604, 'SPPO', 'Service provider purchase orders'),
  (1605, 'SPPOAmend', 'Amendments of service POs'),
  (1606, 'SPPOInvoice', 'Service provider invoices'),
  (1607, 'VendorPayment', 'Vendor payments and advances'),
  (1608, 'TDSPayment', 'TDS payments'),
  (1609, 'VendorMRR', 'Vendor transfer receipts (MRR)');

-- Vendors (suppliers) and service providers.
CREATE TABLE VendorDetails (
  VendorId INT AUTO_INCREMENT PRIMARY KEY,
  VendorCode VARCHAR(50) NOT NULL UNIQUE,
  VendorName VARCHAR(200) NOT NULL,
  Type VARCHAR(50) NULL,
  Address VARCHAR(500) NULL,
  Phoneno VARCHAR(50) NULL,
  MobileNo VARCHAR(50) NULL,
  PanNo VARCHAR(50) NULL,
  CstNo VARCHAR(50) NULL,
  PFRegNo VARCHAR(50) NULL,
  GstApplicable VARCHAR(10) NULL,
  BankName VARCHAR(200) NULL,
  AccountNo VARCHAR(50) NULL,
  IFSCode VARCHAR(50) NULL,
  NatureGroupId VARCHAR(50) NULL,
  GroupId VARCHAR(50) NULL,
  SubGroupId INT NULL,
  TDSApplicable VARCHAR(10) NULL,
  TDSCode VARCHAR(50) NULL,
  VendorStatus VARCHAR(50) NULL DEFAULT 'Active',
  Status VARCHAR(50) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NOT NULL DEFAULT 1601,
  ApprovalNote VARCHAR(500) NULL,
  CreatedBy VARCHAR(100) NULL,
  Date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Supplier purchase orders and their items.
CREATE TABLE SupplierPO (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  TransitType VARCHAR(50) NULL,
  TransitDays INT NULL,
  TransitDate DATETIME NULL,
  PONo VARCHAR(100) NOT NULL UNIQUE,
  PODate DATETIME NULL,
  PoExpiryDate DATETIME NULL,
  RefNo VARCHAR(100) NULL,
  RefDate DATETIME NULL,
  IndentNo VARCHAR(100) NULL,
  VendorCode VARCHAR(50) NULL,
  VendorName VARCHAR(200) NULL,
  IsSingleMRR TINYINT NULL,
  Remarks VARCHAR(1000) NULL,
  Amount DECIMAL(18,2) NULL,
  StandardAmount DECIMAL(18,2) NULL,
  Balance DECIMAL(18,2) NULL,
  Advance DECIMAL(18,2) NULL DEFAULT 0,
  CCCode VARCHAR(50) NULL,
  DcaCode VARCHAR(50) NULL,
  SiteAddress VARCHAR(500) NULL,
  SiteAddress2 VARCHAR(500) NULL,
  ContactPerson VARCHAR(200) NULL,
  MobileNo VARCHAR(50) NULL,
  InvAddress VARCHAR(500) NULL,
  InvAddress2 VARCHAR(500) NULL,
  Invgstno VARCHAR(50) NULL,
  InvMobileno VARCHAR(50) NULL,
  PaymentType VARCHAR(50) NULL,
  POStatus VARCHAR(50) NULL DEFAULT 'Open',
  Status VARCHAR(50) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NOT NULL DEFAULT 1602,
  ApprovalNote VARCHAR(500) NULL,
  ApprovedUser VARCHAR(500) NULL,
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE PODetails (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  PONo VARCHAR(100) NOT NULL,
  IndentNo VARCHAR(100) NULL,
  IndentListId INT NULL,
  ItemCode VARCHAR(50) NULL,
  Quantity DECIMAL(18,2) NULL,
  ReceivedQty DECIMAL(18,2) NOT NULL DEFAULT 0,
  BasicPrice DECIMAL(18,2) NULL,
  QuotedPrice DECIMAL(18,2) NULL,
  NewBasicprice DECIMAL(18,2) NULL,
  StandardAmount DECIMAL(18,2) NULL,
  Amount DECIMAL(18,2) NULL
);

-- Goods received against a supplier PO (MRR) and their items.
CREATE TABLE MRRDetails (
  MRRId INT AUTO_INCREMENT PRIMARY KEY,
  MRRNo VARCHAR(100) NOT NULL UNIQUE,
  PONo VARCHAR(100) NULL,
  CCCode VARCHAR(50) NULL,
  VendorCode VARCHAR(50) NULL,
  ReceiptDate DATETIME NULL,
  RaisedQty DECIMAL(18,2) NULL,
  ReceivedQty DECIMAL(18,2) NULL,
  Remarks VARCHAR(500) NULL,
  OldMRRNo VARCHAR(100) NULL,
  InvoiceStatus VARCHAR(50) NULL,
  Status VARCHAR(50) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NOT NULL DEFAULT 1609,
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE MRRItems (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  MRRNo VARCHAR(100) NOT NULL,
  PODetailId INT NULL,
  ItemCode VARCHAR(50) NULL,
  Quantity DECIMAL(18,2) NULL,
  AssetQty DECIMAL(18,2) NULL,
  BasicPrice DECIMAL(18,2) NULL,
  GSTPercent DECIMAL(18,2) NULL
);

-- Invoices of suppliers and service providers, their taxes, other charges and deductions, and
-- the items of a supplier invoice.
CREATE TABLE VendorInvoice (
  InvoiceId INT AUTO_INCREMENT PRIMARY KEY,
  InvoiceNo VARCHAR(100) NOT NULL,
  VendorId VARCHAR(50) NULL,
  PONo VARCHAR(100) NULL,
  MRRNo VARCHAR(100) NULL,
  CCCode VARCHAR(50) NULL,
  DCACode VARCHAR(50) NULL,
  SubDCA VARCHAR(50) NULL,
  InvoiceDate DATETIME NULL,
  InvMakingDate DATETIME NULL,
  BasicValue DECIMAL(18,2) NULL,
  GSTType VARCHAR(50) NULL,
  GSTAmount DECIMAL(18,2) NULL,
  Total DECIMAL(18,2) NULL,
  NetAmount DECIMAL(18,2) NULL,
  Balance DECIMAL(18,2) NULL,
  Retention DECIMAL(18,2) NULL DEFAULT 0,
  RetentionBalance DECIMAL(18,2) NULL DEFAULT 0,
  Hold DECIMAL(18,2) NULL DEFAULT 0,
  HoldBalance DECIMAL(18,2) NULL DEFAULT 0,
  Advance DECIMAL(18,2) NULL DEFAULT 0,
  AdvanceBalance DECIMAL(18,2) NULL DEFAULT 0,
  TransportDCA VARCHAR(50) NULL,
  TransportSubDCA VARCHAR(50) NULL,
  TransportAmount DECIMAL(18,2) NULL DEFAULT 0,
  TransportCGSTAmt DECIMAL(18,2) NULL DEFAULT 0,
  TransportSGSTAmt DECIMAL(18,2) NULL DEFAULT 0,
  TransportIGSTAmt DECIMAL(18,2) NULL DEFAULT 0,
  ExchangeItem VARCHAR(50) NULL,
  ExchangeAmount DECIMAL(18,2) NULL,
  Remarks VARCHAR(1000) NULL,
  VendorGSTNo VARCHAR(50) NULL,
  CompanyGST VARCHAR(50) NULL,
  IsTaxApplicable VARCHAR(10) NULL,
  PaymentStatus VARCHAR(50) NULL DEFAULT 'Pending',
  Status VARCHAR(50) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NULL,
  ApprovalNote VARCHAR(500) NULL,
  ApprovedUsers VARCHAR(500) NULL,
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE VendorTaxes (
  VendorTaxId INT AUTO_INCREMENT PRIMARY KEY,
  InvoiceNo VARCHAR(100) NOT NULL,
  VendorCode VARCHAR(50) NULL,
  Type VARCHAR(50) NOT NULL,
  TaxType VARCHAR(50) NULL,
  DcaCode VARCHAR(50) NULL,
  SubdcaCode VARCHAR(50) NULL,
  CCCode VARCHAR(50) NULL,
  RegdNo VARCHAR(50) NULL,
  Amount DECIMAL(18,2) NULL,
  Balance DECIMAL(18,2) NULL,
  InvoiceDate DATETIME NULL
);
CREATE TABLE VendorInvoiceItems (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  InvoiceNo VARCHAR(100) NOT NULL,
  MRRItemId INT NULL,
  Amount DECIMAL(18,2) NULL,
  CGSTPercent DECIMAL(18,2) NULL,
  SGSTPercent DECIMAL(18,2) NULL,
  IGSTPercent DECIMAL(18,2) NULL
);

-- Service provider POs, their items and amendments.
CREATE TABLE SPPODetails (
  SPPOId INT AUTO_INCREMENT PRIMARY KEY,
  SPPONo VARCHAR(100) NOT NULL UNIQUE,
  VendorCode VARCHAR(50) NOT NULL,
  CCCode VARCHAR(50) NULL,
  DCACode VARCHAR(50) NULL,
  SubDCACode VARCHAR(50) NULL,
  PODate DATETIME NULL,
  POCompletionDate DATETIME NULL,
  TotalValue DECIMAL(18,2) NULL,
  Balance DECIMAL(18,2) NULL,
  Advance DECIMAL(18,2) NULL DEFAULT 0,
  Terms VARCHAR(2000) NULL,
  POStatus VARCHAR(50) NULL,
  Status VARCHAR(50) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NOT NULL DEFAULT 1604,
  ApprovalNote VARCHAR(500) NULL,
  ApprovedUser VARCHAR(500) NULL,
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE SPPOItems (
  SPPOItemId INT AUTO_INCREMENT PRIMARY KEY,
  SPPONo VARCHAR(100) NOT NULL,
  Description VARCHAR(1000) NULL,
  Unit VARCHAR(50) NULL,
  Quantity DECIMAL(18,2) NULL,
  Rate DECIMAL(18,2) NULL,
  ClientRate DECIMAL(18,2) NULL,
  PRWRate DECIMAL(18,2) NULL,
  Amount DECIMAL(18,2) NULL,
  ItemStatus VARCHAR(50) NULL DEFAULT 'Active'
);
CREATE TABLE SPPOAmend (
  AmendId INT AUTO_INCREMENT PRIMARY KEY,
  SPPONo VARCHAR(100) NOT NULL,
  VendorCode VARCHAR(50) NULL,
  CCCode VARCHAR(50) NULL,
  AmendDate DATETIME NULL,
  AmendAmount DECIMAL(18,2) NULL,
  ReturnAmount DECIMAL(18,2) NULL,
  Terms VARCHAR(2000) NULL,
  Status VARCHAR(50) NOT NULL DEFAULT '0',
  WorkFlowLevelId INT NOT NULL DEFAULT 1605,
  ApprovalNote VARCHAR(500) NULL,
  ApprovedUser VARCHAR(500) NULL,
  CreatedBy VARCHAR(100) NULL,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE SPPOAmendItems (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  AmendId INT NOT NULL,
  SPPOItemId INT NULL,
  Description VARCHAR(1000) NULL,
  Unit VARCHAR(50) NULL,
  Quantity DECIMAL(18,2) NULL,
  Rate DECIMAL(18,2) NULL,
  ClientRate DECIMAL(18,2) NULL,
  PRWRate DECIMAL(18,2) NULL,
  Amount DECIMAL(18,2) NULL,
  Type VARCHAR(20) NULL
);

-- GST sub-DCAs that an invoice's taxes are booked to and GST rates (reference data; TDS codes and
-- rates are the accounts area's TDSNames and TDSConfig).
CREATE TABLE GSTConfig (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  InvoiceType VARCHAR(50) NULL,
  TaxType VARCHAR(50) NULL,
  DCACode VARCHAR(50) NULL,
  CGSTSubDCA VARCHAR(50) NULL,
  SGSTSubDCA VARCHAR(50) NULL,
  IGSTSubDCA VARCHAR(50) NULL,
  Rate DECIMAL(18,2) NULL
);

INSERT INTO PaymentType (PaymentTypeID, PaymentTypeName) VALUES (29, 'Vendor Hold'), (30, 'Vendor Retention'), (31, 'Third Party');

DELIMITER //
-- A date as the callers send it ('10-Dec-2026', '2026-12-10', '10/12/2026'), and back as 'dd-Mon-yyyy'.
CREATE FUNCTION PurDate(s VARCHAR(50)) RETURNS DATETIME DETERMINISTIC
RETURN COALESCE(STR_TO_DATE(s, '%d-%b-%Y'), STR_TO_DATE(s, '%Y-%m-%d %H:%i:%s'), STR_TO_DATE(s, '%Y-%m-%d'),
  STR_TO_DATE(s, '%d/%m/%Y'), STR_TO_DATE(s, '%m/%d/%Y %h:%i:%s %p'), STR_TO_DATE(s, '%d %b %Y')) //
CREATE FUNCTION PurFmt(d DATETIME) RETURNS VARCHAR(20) DETERMINISTIC
RETURN DATE_FORMAT(d, '%d-%b-%Y') //
-- Item n of a list, as a number (0 when empty).
CREATE FUNCTION ListNum(list LONGTEXT, n INT) RETURNS DECIMAL(18,2) DETERMINISTIC
RETURN CAST(IFNULL(NULLIF(ListItem(list, n), ''), '0') AS DECIMAL(18,2)) //
-- A new reference: prefix and a zero-padded number (no '/', so that it can stand in a route's path).
CREATE FUNCTION PurRef(prefix VARCHAR(50), n INT) RETURNS VARCHAR(100) DETERMINISTIC
RETURN CONCAT(prefix, LPAD(n, 4, '0')) //

-- ---------------------------------------------------------------- Vendors
-- SaveNewVendor / UpdateVendor: a new vendor (refused when the name exists for that type) or the
-- changes to one (found by name and type; it goes through approval again).
CREATE PROCEDURE spInsertUpdateVendor(IN VendorType VARCHAR(50), IN Vendorname VARCHAR(200), IN Phoneno VARCHAR(50),
  IN Mobileno VARCHAR(50), IN Bankname VARCHAR(200), IN Accountno VARCHAR(50), IN Ifsccode VARCHAR(50), IN Address VARCHAR(500),
  IN Gstapplicable VARCHAR(10), IN Naturegrouppid VARCHAR(50), IN Grouppid VARCHAR(50), IN Subgrouppid INT, IN Createdby VARCHAR(100),
  IN Roleid INT, IN Action VARCHAR(50), IN Vendorgststatids LONGTEXT, IN Vendorgsts LONGTEXT, IN Panno VARCHAR(50), IN Pfregno VARCHAR(50),
  IN Cstno VARCHAR(50), IN IsTDSApplicable VARCHAR(10), IN TDSName VARCHAR(50), IN Vcode VARCHAR(50), IN CheckUpdationType VARCHAR(50),
  OUT AddVendorStatus VARCHAR(100))
BEGIN
  DECLARE vc VARCHAR(50);
  DECLARE i INT DEFAULT 1;
  IF IFNULL(TRIM(Vendorname), '') = '' THEN
    SET AddVendorStatus = 'Vendor name required';
  ELSEIF Action LIKE 'Upd%' THEN
    SELECT MAX(v.VendorCode) INTO vc FROM VendorDetails v
    WHERE v.VendorCode = Vcode OR (IFNULL(Vcode, '') = '' AND v.VendorName = Vendorname AND v.Type = VendorType);
    IF vc IS NULL THEN
      SET AddVendorStatus = 'Not Exists';
    ELSE
      UPDATE VendorDetails v SET v.VendorName = Vendorname, v.PanNo = IFNULL(Panno, v.PanNo), v.PFRegNo = IFNULL(Pfregno, v.PFRegNo),
        v.CstNo = IFNULL(Cstno, v.CstNo), v.Phoneno = Phoneno, v.MobileNo = Mobileno, v.BankName = Bankname, v.AccountNo = Accountno,
        v.IFSCode = Ifsccode, v.Address = Address, v.GstApplicable = Gstapplicable, v.NatureGroupId = Naturegrouppid,
        v.GroupId = Grouppid, v.SubGroupId = Subgrouppid, v.Status = '0', v.CreatedBy = Createdby
      WHERE v.VendorCode = vc;
      DELETE FROM Taxes WHERE TaxFor = vc AND Vendorgsts IS NOT NULL;
      SET AddVendorStatus = 'Updated';
    END IF;
  ELSEIF EXISTS (SELECT 1 FROM VendorDetails v WHERE v.VendorName = Vendorname AND v.Type = VendorType) THEN
    SET AddVendorStatus = 'Exists';
  ELSE
    INSERT INTO VendorDetails (VendorCode, VendorName, Type, Address, Phoneno, MobileNo, PanNo, CstNo, PFRegNo, GstApplicable, BankName,
      AccountNo, IFSCode, NatureGroupId, GroupId, SubGroupId, TDSApplicable, TDSCode, CreatedBy)
    VALUES (UUID(), Vendorname, VendorType, Address, Phoneno, Mobileno, Panno, Cstno, Pfregno, Gstapplicable, Bankname,
      Accountno, Ifsccode, Naturegrouppid, Grouppid, Subgrouppid, IsTDSApplicable, TDSName, Createdby);
    SET vc = PurRef(IF(VendorType = 'Supplier', 'SV-', 'V-'), LAST_INSERT_ID());
    UPDATE VendorDetails v SET v.VendorCode = vc WHERE v.VendorId = LAST_INSERT_ID();
    SET AddVendorStatus = 'Submited';
  END IF;
  IF vc IS NOT NULL AND AddVendorStatus IN ('Submited', 'Updated') THEN
    WHILE i <= ListCount(Vendorgsts) DO
      IF ListItem(Vendorgsts, i) <> '' THEN
        INSERT INTO Taxes (TaxNo, TaxFor, TaxType, StateId, Status)
        VALUES (ListItem(Vendorgsts, i), vc, VendorType, NULLIF(ListItem(Vendorgststatids, i), ''), '0');
      END IF;
      SET i = i + 1;
    END WHILE;
  END IF;
END //

CREATE PROCEDURE spApproveVendor(IN Roleid INT, IN Vendorcode VARCHAR(50), IN Action VARCHAR(50), IN Note VARCHAR(500),
  IN VendorStatus VARCHAR(50), IN Vendorname VARCHAR(200), IN Createdby VARCHAR(100), OUT ApproveVendorStatus VARCHAR(100))
BEGIN
  UPDATE VendorDetails v SET v.Status = WorkFlowNextStatus(v.WorkFlowLevelId, Roleid, Action), v.ApprovalNote = Note,
    v.VendorStatus = IFNULL(NULLIF(VendorStatus, ''), v.VendorStatus)
  WHERE v.VendorCode = Vendorcode AND v.Status = CAST(WorkFlowRoleLevel(v.WorkFlowLevelId, Roleid) - 1 AS CHAR);
  IF ROW_COUNT() = 0 THEN
    SET ApproveVendorStatus = 'Failed';
  ELSE
    UPDATE Taxes t JOIN VendorDetails v ON v.VendorCode = t.TaxFor SET t.Status = v.Status WHERE t.TaxFor = Vendorcode;
    SET ApproveVendorStatus = 'Submited';
  END IF;
END //

CREATE PROCEDURE spGetAllVendors()
SELECT v.VendorId, v.VendorCode, v.Type, v.VendorName, v.Address, v.Phoneno, v.MobileNo, PurFmt(v.Date) Date, v.PanNo, v.CstNo,
  v.PFRegNo, v.GstApplicable, v.BankName, v.AccountNo, v.IFSCode, v.WorkFlowLevelId, v.NatureGroupId, v.GroupId, v.SubGroupId,
  v.VendorStatus, v.Status, v.CreatedBy, v.WorkFlowLevelId MOID
FROM VendorDetails v ORDER BY v.VendorId DESC //

CREATE PROCEDURE spGetVerificationVendorsData(IN VendorCode VARCHAR(50), IN RoleId INT)
SELECT v.VendorId, v.VendorCode, v.Type, v.VendorName, v.Address, v.Phoneno, v.MobileNo, PurFmt(v.Date) Date, v.PanNo, v.CstNo,
  v.PFRegNo, v.GstApplicable, v.BankName, v.AccountNo, v.IFSCode, v.WorkFlowLevelId, v.NatureGroupId, v.GroupId, v.SubGroupId,
  v.VendorStatus, v.Status, v.ApprovalNote, v.CreatedBy, v.TDSApplicable, v.TDSCode, v.WorkFlowLevelId MOID
FROM VendorDetails v WHERE v.VendorCode = VendorCode //

CREATE PROCEDURE spGetVendorsForSPPO()
SELECT v.VendorId, v.VendorCode, CONCAT(v.VendorCode, ' , ', v.VendorName) VendorName, v.Type
FROM VendorDetails v WHERE v.Type = 'Service Provider' AND v.Status = 'Approved' AND IFNULL(v.VendorStatus, 'Active') = 'Active'
ORDER BY v.VendorName //

CREATE PROCEDURE spGetSupplierVendors()
SELECT v.VendorId, v.VendorCode, v.VendorName, v.Type, v.Address
FROM VendorDetails v WHERE v.Type = 'Supplier' AND v.Status = 'Approved' AND IFNULL(v.VendorStatus, 'Active') = 'Active'
ORDER BY v.VendorName //

CREATE PROCEDURE spGetVendorsForSPPOAmend()
SELECT DISTINCT v.VendorCode, CONCAT(v.VendorCode, ' , ', v.VendorName) VendorName, v.Type
FROM VendorDetails v JOIN SPPODetails s ON s.VendorCode = v.VendorCode
WHERE s.Status = 'Approved' AND s.POStatus = 'Open' ORDER BY 2 //

CREATE PROCEDURE spGetCCByVendor(IN VendorCode VARCHAR(50))
SELECT DISTINCT c.CC_Code, CONCAT(c.CC_Code, ' , ', c.CC_Name) CC_Name
FROM SPPODetails s JOIN Cost_Center c ON c.CC_Code = s.CCCode
WHERE s.VendorCode = VendorCode AND s.Status = 'Approved' AND s.POStatus = 'Open' //

CREATE PROCEDURE spGetPOforSPPOAmend(IN VendorCode VARCHAR(50), IN CCCode VARCHAR(50))
SELECT s.SPPONo, CONCAT(s.SPPONo, ' , ', CAST(s.Balance AS DECIMAL(18,2))) SPPONoDesc
FROM SPPODetails s WHERE s.VendorCode = VendorCode AND s.CCCode = CCCode AND s.Status = 'Approved' AND s.POStatus = 'Open' //

-- ---------------------------------------------------------------- Service POs (SPPO)
-- SaveNewServiceProvider / UpdateServiceProvider: a new SPPO with its items, or (Action 'Update')
-- the changes to the vendor's latest SPPO in the cost centre that is not approved yet.
CREATE PROCEDURE spInsertUpdateSPPO(IN Vendorcode VARCHAR(50), IN CCCode VARCHAR(50), IN Dcacode VARCHAR(50), IN Subdcacode VARCHAR(50),
  IN Podate VARCHAR(50), IN Pocompetiondate VARCHAR(50), IN Povalue DOUBLE, IN Descs LONGTEXT, IN Units LONGTEXT, IN Qtys LONGTEXT,
  IN OurRates LONGTEXT, IN PRWRates LONGTEXT, IN Rates LONGTEXT, IN Amts LONGTEXT, IN Terms LONGTEXT, IN Createdby VARCHAR(100),
  IN Roleid INT, IN Action VARCHAR(50), IN Pono VARCHAR(100), IN OldDCA VARCHAR(50), IN OldPoValue VARCHAR(50),
  OUT AddUpdateSppostatus VARCHAR(100))
BEGIN
  DECLARE spno VARCHAR(100);
  DECLARE i INT DEFAULT 1;
  IF NOT EXISTS (SELECT 1 FROM VendorDetails v WHERE v.VendorCode = Vendorcode AND v.Status = 'Approved') THEN
    SET AddUpdateSppostatus = 'Vendor not approved';
  ELSEIF IFNULL(Povalue, 0) <= 0 THEN
    SET AddUpdateSppostatus = 'PO value required';
  ELSE
    IF Action LIKE 'Upd%' THEN
      SELECT s.SPPONo INTO spno FROM SPPODetails s WHERE s.VendorCode = Vendorcode AND (s.SPPONo = Pono OR (IFNULL(Pono, '') = '' AND s.CCCode = CCCode))
        AND s.Status NOT IN ('Approved', 'Rejected') ORDER BY s.SPPOId DESC LIMIT 1;
      IF spno IS NOT NULL THEN
        UPDATE SPPODetails s SET s.DCACode = Dcacode, s.SubDCACode = Subdcacode, s.PODate = PurDate(Podate),
          s.POCompletionDate = PurDate(Pocompetiondate), s.TotalValue = Povalue, s.Balance = Povalue, s.Terms = Terms
        WHERE s.SPPONo = spno;
        DELETE FROM SPPOItems WHERE SPPONo = spno;
      END IF;
    ELSE
      INSERT INTO SPPODetails (SPPONo, VendorCode, CCCode, DCACode, SubDCACode, PODate, POCompletionDate, TotalValue, Balance, Terms, CreatedBy)
      VALUES (UUID(), Vendorcode, CCCode, Dcacode, Subdcacode, PurDate(Podate), PurDate(Pocompetiondate), Povalue, Povalue, Terms, Createdby);
      SET spno = PurRef(CONCAT('SPPO-', IFNULL(CCCode, ''), '-'), LAST_INSERT_ID());
      UPDATE SPPODetails s SET s.SPPONo = spno WHERE s.SPPOId = LAST_INSERT_ID();
    END IF;
    IF spno IS NULL THEN
      SET AddUpdateSppostatus = 'Not Exists';
    ELSE
      WHILE i <= ListCount(Descs) DO
        INSERT INTO SPPOItems (SPPONo, Description, Unit, Quantity, Rate, ClientRate, PRWRate, Amount)
        VALUES (spno, ListItem(Descs, i), ListItem(Units, i), ListNum(Qtys, i), ListNum(Rates, i), ListNum(OurRates, i),
          ListNum(PRWRates, i), ListNum(Amts, i));
        SET i = i + 1;
      END WHILE;
      SET AddUpdateSppostatus = 'Submited';
    END IF;
  END IF;
END //

CREATE PROCEDURE spApproveSPPO(IN Vendorcode VARCHAR(50), IN Sppono VARCHAR(100), IN CCCode VARCHAR(50), IN Podate VARCHAR(50),
  IN Povalue DOUBLE, IN Dcacode VARCHAR(50), IN Terms LONGTEXT, IN Roleid INT, IN Action VARCHAR(50), IN Createdby VARCHAR(100),
  IN Note VARCHAR(500), OUT ApproveSPPOStatus VARCHAR(100))
BEGIN
  UPDATE SPPODetails s SET s.Status = WorkFlowNextStatus(s.WorkFlowLevelId, Roleid, Action), s.ApprovalNote = Note,
    s.Terms = IFNULL(Terms, s.Terms), s.ApprovedUser = CONCAT_WS(',', s.ApprovedUser, Createdby)
  WHERE s.SPPONo = Sppono AND s.Status = CAST(WorkFlowRoleLevel(s.WorkFlowLevelId, Roleid) - 1 AS CHAR);
  IF ROW_COUNT() = 0 THEN
    SET ApproveSPPOStatus = 'Failed';
  ELSE
    UPDATE SPPODetails s SET s.POStatus = 'Open' WHERE s.SPPONo = Sppono AND s.Status = 'Approved';
    SET ApproveSPPOStatus = 'Submited';
  END IF;
END //

CREATE PROCEDURE spGetSPPObySPPONo(IN VendorCode VARCHAR(50), IN Sppono VARCHAR(100), IN CCCode VARCHAR(50))
SELECT s.SPPOId, s.SPPONo, s.VendorCode, PurFmt(s.PODate) SPPOStartDate, PurFmt(s.POCompletionDate) SPPOEndDate,
  CAST(s.TotalValue AS DOUBLE) TotalValue, CAST(s.Balance AS DOUBLE) Balance, s.CCCode, s.DCACode, s.SubDCACode SubDcaCode,
  s.Terms Remarks, s.Status, s.ApprovalNote, s.WorkFlowLevelId, s.WorkFlowLevelId MOID, s.CreatedBy, v.VendorName,
  c.CC_Name CCName, d.DCAName, sd.SubDCAName, s.ApprovedUser, s.POStatus
FROM SPPODetails s JOIN VendorDetails v ON v.VendorCode = s.VendorCode
LEFT JOIN Cost_Center c ON c.CC_Code = s.CCCode
LEFT JOIN DCA d ON d.DCACode = s.DCACode
LEFT JOIN SubDCA sd ON sd.SubDCACode = s.SubDCACode
WHERE s.SPPONo = Sppono AND s.CCCode = CCCode AND s.VendorCode = VendorCode //

-- The approved, open SPPOs that may be asked to close.
CREATE PROCEDURE spGetSPPOforClose(IN Roleid INT, IN UserId INT)
SELECT s.SPPOId, s.SPPONo, s.CCCode, v.VendorName, CAST(s.TotalValue AS DOUBLE) TotalValue, CAST(s.Balance AS DOUBLE) Balance,
  s.Status, s.VendorCode, s.POStatus
FROM SPPODetails s JOIN VendorDetails v ON v.VendorCode = s.VendorCode
WHERE s.Status = 'Approved' AND s.POStatus = 'Open' ORDER BY s.SPPOId DESC //

-- CloseSPPO: on an open SPPO, the request to close it (POStatus '0'); then the levels of master
-- operation 330 move POStatus on to 'Closed' (a rejection leaves it open).
CREATE PROCEDURE spCloseSPPO(IN Vendorcode VARCHAR(50), IN Sppono VARCHAR(100), IN CCCode VARCHAR(50), IN Roleid INT,
  IN Status VARCHAR(50), IN Createdby VARCHAR(100), IN Note VARCHAR(500), OUT CloseSPPOStatus VARCHAR(100))
BEGIN
  DECLARE nxt VARCHAR(50);
  IF EXISTS (SELECT 1 FROM SPPODetails s WHERE s.SPPONo = Sppono AND s.Status = 'Approved' AND s.POStatus = 'Open') THEN
    UPDATE SPPODetails s SET s.POStatus = '0', s.ApprovalNote = Note WHERE s.SPPONo = Sppono;
    SET CloseSPPOStatus = 'Submited';
  ELSE
    SET nxt = WorkFlowNextStatus(330, Roleid, Status);
    UPDATE SPPODetails s SET s.POStatus = CASE nxt WHEN 'Approved' THEN 'Closed' WHEN 'Rejected' THEN 'Open' ELSE nxt END,
      s.ApprovalNote = Note
    WHERE s.SPPONo = Sppono AND s.Status = 'Approved' AND s.POStatus = CAST(WorkFlowRoleLevel(330, Roleid) - 1 AS CHAR);
    SET CloseSPPOStatus = IF(ROW_COUNT() = 0, 'Failed', 'Submited');
  END IF;
END //

-- ---------------------------------------------------------------- SPPO amendments
CREATE PROCEDURE spInsertSPPOAmend(IN Amendeddate VARCHAR(50), IN Amendedamount DECIMAL(18,2), IN Pono VARCHAR(100),
  IN Returnamount DECIMAL(18,2), IN CCCode VARCHAR(50), IN VendorCode VARCHAR(50), IN OldItemIds LONGTEXT, IN OldAmendDescs LONGTEXT,
  IN OldAmendUnits LONGTEXT, IN OldAmendQtys LONGTEXT, IN OldAmendRates LONGTEXT, IN OldAmendAmts LONGTEXT, IN OldAmendTypes LONGTEXT,
  IN NewItemDescs LONGTEXT, IN NewItemUnits LONGTEXT, IN NewItemQtys LONGTEXT, IN NewItemRates LONGTEXT, IN NewItemAmts LONGTEXT,
  IN NewItemOurRates LONGTEXT, IN NewItemPRWRates LONGTEXT, IN Terms LONGTEXT, IN Createdby VARCHAR(100), IN Roleid INT,
  IN Action VARCHAR(50), OUT AddSPPOAmendResult VARCHAR(100))
BEGIN
  DECLARE aid INT;
  DECLARE i INT DEFAULT 1;
  IF NOT EXISTS (SELECT 1 FROM SPPODetails s WHERE s.SPPONo = Pono AND s.Status = 'Approved' AND s.POStatus = 'Open') THEN
    SET AddSPPOAmendResult = 'PO not open';
  ELSEIF EXISTS (SELECT 1 FROM SPPOAmend a WHERE a.SPPONo = Pono AND a.Status NOT IN ('Approved', 'Rejected')) THEN
    SET AddSPPOAmendResult = 'Exists';
  ELSE
    INSERT INTO SPPOAmend (SPPONo, VendorCode, CCCode, AmendDate, AmendAmount, ReturnAmount, Terms, CreatedBy)
    VALUES (Pono, VendorCode, CCCode, PurDate(Amendeddate), IFNULL(Amendedamount, 0), IFNULL(Returnamount, 0), Terms, Createdby);
    SET aid = LAST_INSERT_ID();
    WHILE i <= ListCount(OldItemIds) DO
      INSERT INTO SPPOAmendItems (AmendId, SPPOItemId, Description, Unit, Quantity, Rate, Amount, Type)
      VALUES (aid, ListItem(OldItemIds, i), ListItem(OldAmendDescs, i), ListItem(OldAmendUnits, i), ListNum(OldAmendQtys, i),
        ListNum(OldAmendRates, i), ListNum(OldAmendAmts, i), NULLIF(ListItem(OldAmendTypes, i), ''));
      SET i = i + 1;
    END WHILE;
    SET i = 1;
    WHILE i <= ListCount(NewItemDescs) DO
      INSERT INTO SPPOAmendItems (AmendId, Description, Unit, Quantity, Rate, ClientRate, PRWRate, Amount, Type)
      VALUES (aid, ListItem(NewItemDescs, i), ListItem(NewItemUnits, i), ListNum(NewItemQtys, i), ListNum(NewItemRates, i),
        ListNum(NewItemOurRates, i), ListNum(NewItemPRWRates, i), ListNum(NewItemAmts, i), 'New');
      SET i = i + 1;
    END WHILE;
    SET AddSPPOAmendResult = 'Submited';
  END IF;
END //

CREATE PROCEDURE spUpdateSPPOAmend(IN AmendId INT, IN Amendeddate VARCHAR(50), IN Amendedamount DECIMAL(18,2), IN Pono VARCHAR(100),
  IN Returnamount DECIMAL(18,2), IN CCCode VARCHAR(50), IN VendorCode VARCHAR(50), IN OldItemIds LONGTEXT, IN OldAmendQtys LONGTEXT,
  IN OldAmendAmts LONGTEXT, IN NewItemIds LONGTEXT, IN NewItemUnits LONGTEXT, IN NewItemQtys LONGTEXT, IN NewItemRates LONGTEXT,
  IN NewItemAmts LONGTEXT, IN NewItemOurRates LONGTEXT, IN NewItemPRWRates LONGTEXT, IN OldReturnAmount DECIMAL(18,2),
  IN OldAmendAmount DECIMAL(18,2), IN Createdby VARCHAR(100), IN Roleid INT, OUT EditSPPOAmendResult VARCHAR(100))
BEGIN
  DECLARE i INT DEFAULT 1;
  UPDATE SPPOAmend a SET a.AmendDate = IFNULL(PurDate(Amendeddate), a.AmendDate), a.AmendAmount = IFNULL(Amendedamount, 0),
    a.ReturnAmount = IFNULL(Returnamount, 0)
  WHERE a.AmendId = AmendId AND a.Status NOT IN ('Approved', 'Rejected');
  IF ROW_COUNT() = 0 THEN
    SET EditSPPOAmendResult = 'Failed';
  ELSE
    WHILE i <= ListCount(OldItemIds) DO
      UPDATE SPPOAmendItems ai SET ai.Quantity = ListNum(OldAmendQtys, i), ai.Amount = ListNum(OldAmendAmts, i)
      WHERE ai.AmendId = AmendId AND ai.SPPOItemId = ListItem(OldItemIds, i);
      SET i = i + 1;
    END WHILE;
    SET i = 1;
    WHILE i <= ListCount(NewItemIds) DO
      UPDATE SPPOAmendItems ai SET ai.Unit = ListItem(NewItemUnits, i), ai.Quantity = ListNum(NewItemQtys, i),
        ai.Rate = ListNum(NewItemRates, i), ai.ClientRate = ListNum(NewItemOurRates, i), ai.PRWRate = ListNum(NewItemPRWRates, i),
        ai.Amount = ListNum(NewItemAmts, i)
      WHERE ai.AmendId = AmendId AND ai.Id = ListItem(NewItemIds, i);
      SET i = i + 1;
    END WHILE;
    SET EditSPPOAmendResult = 'Submited';
  END IF;
END //

-- ApproveSPPOAmemd: at the last level the SPPO's value and balance take the amendment, its old
-- items the amended quantities and its new items join it.
CREATE PROCEDURE spApproveSPPOAmend(IN AmendId INT, IN Pono VARCHAR(100), IN Vendorcode VARCHAR(50), IN CCCode VARCHAR(50),
  IN Dcacode VARCHAR(50), IN Amendeddate VARCHAR(50), IN RoleId INT, IN Action VARCHAR(50), IN Createdby VARCHAR(100),
  IN Note VARCHAR(500), IN Amendedamount DOUBLE, IN Returnamount DOUBLE, IN Terms LONGTEXT, OUT ApproveSPAmendStatus VARCHAR(100))
BEGIN
  UPDATE SPPOAmend a SET a.Status = WorkFlowNextStatus(a.WorkFlowLevelId, RoleId, Action), a.ApprovalNote = Note,
    a.ApprovedUser = CONCAT_WS(',', a.ApprovedUser, Createdby)
  WHERE a.AmendId = AmendId AND a.Status = CAST(WorkFlowRoleLevel(a.WorkFlowLevelId, RoleId) - 1 AS CHAR);
  IF ROW_COUNT() = 0 THEN
    SET ApproveSPAmendStatus = 'Failed';
  ELSE
    IF (SELECT a.Status FROM SPPOAmend a WHERE a.AmendId = AmendId) = 'Approved' THEN
      UPDATE SPPODetails s JOIN SPPOAmend a ON a.SPPONo = s.SPPONo
      SET s.TotalValue = s.TotalValue + a.AmendAmount - a.ReturnAmount, s.Balance = s.Balance + a.AmendAmount - a.ReturnAmount,
        s.Terms = IFNULL(Terms, s.Terms)
      WHERE a.AmendId = AmendId;
      UPDATE SPPOItems si JOIN SPPOAmendItems ai ON ai.SPPOItemId = si.SPPOItemId
      SET si.Quantity = ai.Quantity, si.Amount = ai.Amount
      WHERE ai.AmendId = AmendId;
      INSERT INTO SPPOItems (SPPONo, Description, Unit, Quantity, Rate, ClientRate, PRWRate, Amount)
      SELECT a.SPPONo, ai.Description, ai.Unit, ai.Quantity, ai.Rate, ai.ClientRate, ai.PRWRate, ai.Amount
      FROM SPPOAmendItems ai JOIN SPPOAmend a ON a.AmendId = ai.AmendId WHERE ai.AmendId = AmendId AND ai.SPPOItemId IS NULL;
    END IF;
    SET ApproveSPAmendStatus = 'Submited';
  END IF;
END //

-- The amendments awaiting the role (AmendId 0), or one amendment.
CREATE PROCEDURE spGetVerificationSPPOAmend(IN RoleId INT, IN AmendId INT)
SELECT a.AmendId, a.VendorCode, a.CCCode, s.DCACode, a.SPPONo, PurFmt(a.AmendDate) AmendDate, CAST(s.TotalValue AS DOUBLE) POValue,
  CAST(s.Balance AS DOUBLE) POBalance, PurFmt(s.PODate) PODate, CAST(a.ReturnAmount AS DOUBLE) SubstractAmount,
  CAST(a.AmendAmount AS DOUBLE) AmendAmount, a.Terms, s.Terms OldTerms, a.ApprovedUser, a.Status, a.WorkFlowLevelId MOID,
  v.VendorName, CAST(s.TotalValue AS DOUBLE) OldPOValue, CAST(s.Balance AS DOUBLE) OldBalance,
  CAST(s.TotalValue + IF(a.Status = 'Approved', 0, a.AmendAmount - a.ReturnAmount) AS DOUBLE) TotalPOValue, a.AmendAmount OldAmendAmount, a.ReturnAmount OldReturnAmount
FROM SPPOAmend a JOIN SPPODetails s ON s.SPPONo = a.SPPONo JOIN VendorDetails v ON v.VendorCode = a.VendorCode
WHERE (IFNULL(AmendId, 0) = 0 AND a.Status NOT IN ('Approved', 'Rejected')
       AND a.Status = CAST(WorkFlowRoleLevel(a.WorkFlowLevelId, RoleId) - 1 AS CHAR))
   OR (IFNULL(AmendId, 0) <> 0 AND a.AmendId = AmendId) //

CREATE PROCEDURE spGetSPPOAmendItems(IN AmendId INT)
SELECT IFNULL(ai.SPPOItemId, 0) SPPOItemId, a.SPPONo, ai.Description, ai.Unit, CAST(si.Quantity AS CHAR) CurrentQuantity,
  ai.Quantity AmendQuantity, CAST(ai.ClientRate AS DOUBLE) ClientRate, CAST(ai.PRWRate AS DOUBLE) PRWRate, CAST(ai.Rate AS DOUBLE) Rate,
  IFNULL(ai.Type, 'Old') Type, CAST(ai.Amount AS DOUBLE) Amount, ai.Id POId, IF(ai.SPPOItemId IS NULL, 'New', 'Old') POType, si.ItemStatus
FROM SPPOAmendItems ai JOIN SPPOAmend a ON a.AmendId = ai.AmendId LEFT JOIN SPPOItems si ON si.SPPOItemId = ai.SPPOItemId
WHERE ai.AmendId = AmendId ORDER BY ai.Id //
DELIMITER ;

DELIMITER //
-- ---------------------------------------------------------------- Supplier POs
CREATE PROCEDURE spGetIndentsForPO()
SELECT i.IndentId, i.IndentNo FROM Indents i
WHERE i.Status = 'Approved' AND EXISTS (SELECT 1 FROM IndentList il WHERE il.IndentNo = i.IndentNo AND IFNULL(il.TransferredQty, 0) = 0)
  AND NOT EXISTS (SELECT 1 FROM IndentList il WHERE il.IndentNo = i.IndentNo AND IFNULL(il.TransferredQty, 0) > 0)
ORDER BY i.IndentId //

CREATE PROCEDURE spGetPartialIndentsForPO()
SELECT i.IndentId, i.IndentNo FROM Indents i
WHERE i.Status = 'Approved' AND EXISTS (SELECT 1 FROM IndentList il WHERE il.IndentNo = i.IndentNo AND IFNULL(il.TransferredQty, 0) > 0)
  AND EXISTS (SELECT 1 FROM IndentList il WHERE il.IndentNo = i.IndentNo AND IFNULL(il.Quantity, 0) > IFNULL(il.TransferredQty, 0))
ORDER BY i.IndentId //

-- The budget left on the DCAs of an indent's items in its cost centre against the value of the lines chosen
-- (and an extra amount): 'Sufficient' or 'Insufficient'.
CREATE PROCEDURE spCheckBudgetForSupplirPO(IN indentlistids LONGTEXT, IN extraamt DECIMAL(18,2), IN indentno VARCHAR(100))
SELECT IF(IFNULL((SELECT SUM(b.DCABudgetBalance) FROM DCABudget b WHERE b.Status = 'Approved'
                  AND b.CCCode = (SELECT MAX(il.CCCode) FROM IndentList il WHERE il.IndentNo = indentno)
                  AND b.DCACode IN (SELECT ic.DcaCode FROM IndentList il JOIN ItemCodes ic ON ic.ItemCode = il.ItemCode
                                    WHERE il.IndentNo = indentno)), 0)
          >= IFNULL((SELECT SUM(il.Quantity * il.BasicPrice) FROM IndentList il
                     WHERE il.IndentNo = indentno AND FIND_IN_SET(il.IndentListId, REPLACE(indentlistids, ' ', ''))), 0) + IFNULL(extraamt, 0),
          'Sufficient', 'Insufficient') //

CREATE PROCEDURE spGetPreviousePODetails(IN itemcode VARCHAR(50))
SELECT sp.Id, sp.PONo, PurFmt(sp.PODate) PODate, sp.VendorCode, sp.VendorName, sp.IndentNo, sp.CCCode,
  CAST(CAST(p.NewBasicprice AS DECIMAL(18,2)) AS CHAR) BasicPrice, sp.Status
FROM PODetails p JOIN SupplierPO sp ON sp.PONo = p.PONo WHERE p.ItemCode = itemcode ORDER BY sp.Id DESC LIMIT 10 //

-- SaveSupplierPO: the PO and its items from the indent's lines; the lines count as transferred.
CREATE PROCEDURE spInsertSupplierPO(IN Podate VARCHAR(50), IN Refno VARCHAR(100), IN Refdate VARCHAR(50), IN Indentno VARCHAR(100),
  IN Indent VARCHAR(100), IN VendorCode VARCHAR(50), IN Issinglemrr TINYINT, IN POexpiredate VARCHAR(50), IN Remarks VARCHAR(1000),
  IN NewpricetotalAmount DECIMAL(18,2), IN StandardpricePOtotal DECIMAL(18,2), IN CCCode VARCHAR(50), IN Indentids LONGTEXT,
  IN POQtys LONGTEXT, IN Itemcodes LONGTEXT, IN Purchaseprices LONGTEXT, IN Standardprices LONGTEXT, IN IndentlistidstandardAmts LONGTEXT,
  IN IndentlistidtotalAmts LONGTEXT, IN Quotedprices LONGTEXT, IN SiteAddress VARCHAR(500), IN SiteAddress2 VARCHAR(500),
  IN ContactPerson VARCHAR(200), IN Mobilenum VARCHAR(50), IN InvAddress VARCHAR(500), IN InvAddress2 VARCHAR(500),
  IN Invgstno VARCHAR(50), IN Invmobilenum VARCHAR(50), IN Createdby VARCHAR(100), IN Roleid INT, IN PaymentType VARCHAR(50),
  OUT AddPOStatus VARCHAR(500))
BEGIN
  DECLARE pono VARCHAR(100);
  DECLARE vname VARCHAR(200);
  DECLARE i INT DEFAULT 1;
  SELECT v.VendorName INTO vname FROM VendorDetails v WHERE v.VendorCode = VendorCode AND v.Type = 'Supplier' AND v.Status = 'Approved';
  IF vname IS NULL THEN
    SET AddPOStatus = 'Vendor not approved';
  ELSEIF ListCount(Itemcodes) = 0 THEN
    SET AddPOStatus = 'No items';
  ELSE
    INSERT INTO SupplierPO (PONo, PODate, PoExpiryDate, RefNo, RefDate, IndentNo, VendorCode, VendorName, IsSingleMRR, Remarks, Amount,
      StandardAmount, Balance, CCCode, DcaCode, SiteAddress, SiteAddress2, ContactPerson, MobileNo, InvAddress, InvAddress2, Invgstno,
      InvMobileno, PaymentType, CreatedBy)
    VALUES (UUID(), IFNULL(PurDate(Podate), NOW()), PurDate(POexpiredate), Refno, PurDate(Refdate), Indentno, VendorCode, vname, Issinglemrr,
      Remarks, NewpricetotalAmount, StandardpricePOtotal, NewpricetotalAmount, CCCode,
      (SELECT MAX(ic.DcaCode) FROM ItemCodes ic WHERE ic.ItemCode = ListItem(Itemcodes, 1)),
      SiteAddress, SiteAddress2, ContactPerson, Mobilenum, InvAddress, InvAddress2, Invgstno, Invmobilenum, PaymentType, Createdby);
    SET pono = PurRef(CONCAT(IFNULL(CCCode, ''), '-PO-'), LAST_INSERT_ID());
    UPDATE SupplierPO sp SET sp.PONo = pono WHERE sp.Id = LAST_INSERT_ID();
    WHILE i <= ListCount(Itemcodes) DO
      INSERT INTO PODetails (PONo, IndentNo, IndentListId, ItemCode, Quantity, BasicPrice, QuotedPrice, NewBasicprice, StandardAmount, Amount)
      VALUES (pono, Indentno, NULLIF(ListItem(Indentids, i), ''), ListItem(Itemcodes, i), ListNum(POQtys, i), ListNum(Standardprices, i),
        ListNum(Quotedprices, i), ListNum(Purchaseprices, i), ListNum(IndentlistidstandardAmts, i), ListNum(IndentlistidtotalAmts, i));
      UPDATE IndentList il SET il.TransferredQty = IFNULL(il.TransferredQty, 0) + ListNum(POQtys, i)
      WHERE il.IndentListId = NULLIF(ListItem(Indentids, i), '');
      SET i = i + 1;
    END WHILE;
    SET AddPOStatus = CONCAT('Submited$', pono);
  END IF;
END //

-- ApproveSupplierPO: a rejected PO gives its quantities back to the indent.
CREATE PROCEDURE spApproveSupplierPO(IN PONo VARCHAR(100), IN Indentno VARCHAR(100), IN Action VARCHAR(50), IN Note VARCHAR(500),
  IN Createdby VARCHAR(100), IN Roleid INT, OUT ApprovePOStatus VARCHAR(100))
BEGIN
  UPDATE SupplierPO sp SET sp.Status = WorkFlowNextStatus(sp.WorkFlowLevelId, Roleid, Action), sp.ApprovalNote = Note,
    sp.ApprovedUser = CONCAT_WS(',', sp.ApprovedUser, Createdby)
  WHERE sp.PONo = PONo AND sp.Status = CAST(WorkFlowRoleLevel(sp.WorkFlowLevelId, Roleid) - 1 AS CHAR);
  IF ROW_COUNT() = 0 THEN
    SET ApprovePOStatus = 'Failed';
  ELSE
    IF (SELECT sp.Status FROM SupplierPO sp WHERE sp.PONo = PONo) = 'Rejected' THEN
      UPDATE IndentList il JOIN PODetails p ON p.IndentListId = il.IndentListId
      SET il.TransferredQty = IFNULL(il.TransferredQty, 0) - p.Quantity WHERE p.PONo = PONo;
    END IF;
    SET ApprovePOStatus = 'Submited';
  END IF;
END //

CREATE PROCEDURE spCheckSupplierPOType(IN PONo VARCHAR(100))
SELECT IF(sp.IsSingleMRR = 1, 'Single', 'Multiple') FROM SupplierPO sp WHERE sp.PONo = PONo //

-- The items of an approved PO with the quantity not yet received.
CREATE PROCEDURE spGetPODetailsforExpiry(IN Pono VARCHAR(100))
SELECT p.Id IndentListId, p.ItemCode itemcode, ic.ItemName itemname, ic.Specification specification, sp.DcaCode dcacode, NULL subdcacode,
  p.BasicPrice basicprice, ic.Units units, p.Quantity - p.ReceivedQty quantity, p.Quantity Requestedqty, p.QuotedPrice,
  p.NewBasicprice, p.Amount
FROM PODetails p JOIN SupplierPO sp ON sp.PONo = p.PONo LEFT JOIN ItemCodes ic ON ic.ItemCode = p.ItemCode
WHERE p.PONo = Pono AND sp.Status = 'Approved' ORDER BY p.Id //

-- ---------------------------------------------------------------- Goods received against a PO (MRR)
-- SaveVendorTransferReciept(Multi): the goods received against an approved PO's items (Ids: the
-- PO's item ids); the MRR awaits verification.
CREATE PROCEDURE spSaveVendorTransferReciept(IN Ids LONGTEXT, IN Itemcodes LONGTEXT, IN NewQtys LONGTEXT, IN AssetQtys LONGTEXT,
  IN Prices LONGTEXT, IN Date VARCHAR(50), IN Remarks VARCHAR(500), IN ReceievedQty VARCHAR(50), IN RaisedQty VARCHAR(50),
  IN PONo VARCHAR(100), IN Createdby VARCHAR(100), IN Roleid VARCHAR(20), OUT AddITranStatus VARCHAR(100), OUT AddMRRNo VARCHAR(100))
BEGIN
  CALL PurSaveMRR(Ids, Itemcodes, NewQtys, AssetQtys, Prices, Date, Remarks, ReceievedQty, RaisedQty, PONo, NULL, Createdby,
    AddITranStatus, AddMRRNo);
END //
CREATE PROCEDURE spSaveVendorTransferRecieptMulti(IN Ids LONGTEXT, IN Itemcodes LONGTEXT, IN NewQtys LONGTEXT, IN AssetQtys LONGTEXT,
  IN Prices LONGTEXT, IN Date VARCHAR(50), IN Remarks VARCHAR(500), IN ReceievedQty VARCHAR(50), IN RaisedQty VARCHAR(50),
  IN PONo VARCHAR(100), IN OldMrr VARCHAR(100), IN Createdby VARCHAR(100), IN Roleid VARCHAR(20), OUT AddITranStatus VARCHAR(100),
  OUT AddMRRNo VARCHAR(100))
BEGIN
  CALL PurSaveMRR(Ids, Itemcodes, NewQtys, AssetQtys, Prices, Date, Remarks, ReceievedQty, RaisedQty, PONo, OldMrr, Createdby,
    AddITranStatus, AddMRRNo);
END //
CREATE PROCEDURE PurSaveMRR(IN p_Ids LONGTEXT, IN p_Itemcodes LONGTEXT, IN p_NewQtys LONGTEXT, IN p_AssetQtys LONGTEXT,
  IN p_Prices LONGTEXT, IN p_Date VARCHAR(50), IN p_Remarks VARCHAR(500), IN p_Recv VARCHAR(50), IN p_Raised VARCHAR(50),
  IN p_PONo VARCHAR(100), IN p_OldMrr VARCHAR(100), IN p_Createdby VARCHAR(100), OUT p_Status VARCHAR(100), OUT p_MRRNo VARCHAR(100))
BEGIN
  DECLARE i INT DEFAULT 1;
  IF NOT EXISTS (SELECT 1 FROM SupplierPO sp WHERE sp.PONo = p_PONo AND sp.Status = 'Approved') THEN
    SET p_Status = 'PO not approved';
  ELSEIF ListCount(p_Ids) = 0 THEN
    SET p_Status = 'No items';
  ELSE
    INSERT INTO MRRDetails (MRRNo, PONo, CCCode, VendorCode, ReceiptDate, RaisedQty, ReceivedQty, Remarks, OldMRRNo, CreatedBy)
    SELECT UUID(), sp.PONo, sp.CCCode, sp.VendorCode, IFNULL(PurDate(p_Date), NOW()), NULLIF(p_Raised, ''), NULLIF(p_Recv, ''),
      p_Remarks, p_OldMrr, p_Createdby FROM SupplierPO sp WHERE sp.PONo = p_PONo;
    SET p_MRRNo = PurRef('MRR-', LAST_INSERT_ID());
    UPDATE MRRDetails m SET m.MRRNo = p_MRRNo WHERE m.MRRId = LAST_INSERT_ID();
    WHILE i <= ListCount(p_Ids) DO
      INSERT INTO MRRItems (MRRNo, PODetailId, ItemCode, Quantity, AssetQty, BasicPrice, GSTPercent)
      SELECT p_MRRNo, p.Id, p.ItemCode, ListNum(p_NewQtys, i), ListNum(p_AssetQtys, i),
        IF(ListItem(p_Prices, i) = '', p.NewBasicprice, ListNum(p_Prices, i)), IFNULL(ic.GSTPercent, 18)
      FROM PODetails p LEFT JOIN ItemCodes ic ON ic.ItemCode = p.ItemCode WHERE p.Id = ListItem(p_Ids, i) AND p.PONo = p_PONo;
      UPDATE PODetails p SET p.ReceivedQty = p.ReceivedQty + ListNum(p_NewQtys, i) WHERE p.Id = ListItem(p_Ids, i) AND p.PONo = p_PONo;
      SET i = i + 1;
    END WHILE;
    SET p_Status = 'Submitted';
  END IF;
END //

-- verifyitemtransferVendorothers: the MRR moves through the levels of its master operation.
CREATE PROCEDURE spverifyitemtransferVendorothers(IN Mrr VARCHAR(100), IN AprovalRemarks VARCHAR(500), IN Action VARCHAR(50),
  IN SumRaisedQty VARCHAR(50), IN SumRecievedQty VARCHAR(50), IN ItemCodes LONGTEXT, IN RecievedQtys LONGTEXT, IN RaisedQtys LONGTEXT,
  IN Basics LONGTEXT, IN MrrType VARCHAR(50), IN MrrStatus VARCHAR(50), IN RoleId VARCHAR(20), IN Createdby VARCHAR(100),
  OUT TRresult VARCHAR(500))
BEGIN
  UPDATE MRRDetails m SET m.Status = WorkFlowNextStatus(m.WorkFlowLevelId, RoleId, Action), m.Remarks = IFNULL(AprovalRemarks, m.Remarks)
  WHERE m.MRRNo = Mrr AND m.Status = CAST(WorkFlowRoleLevel(m.WorkFlowLevelId, RoleId) - 1 AS CHAR);
  IF ROW_COUNT() = 0 THEN
    SET TRresult = 'Failed';
  ELSE
    IF (SELECT m.Status FROM MRRDetails m WHERE m.MRRNo = Mrr) = 'Rejected' THEN
      UPDATE PODetails p JOIN MRRItems mi ON mi.PODetailId = p.Id SET p.ReceivedQty = p.ReceivedQty - mi.Quantity WHERE mi.MRRNo = Mrr;
    ELSEIF (SELECT m.Status FROM MRRDetails m WHERE m.MRRNo = Mrr) = 'Approved' THEN
      INSERT INTO Stock (CCCode, ItemCode, Quantity, Basic) SELECT m.CCCode, mi.ItemCode, mi.Quantity, mi.BasicPrice
      FROM MRRItems mi JOIN MRRDetails m ON m.MRRNo = mi.MRRNo WHERE mi.MRRNo = Mrr
      ON DUPLICATE KEY UPDATE Quantity = Stock.Quantity + VALUES(Quantity), Basic = VALUES(Basic);
    END IF;
    SET TRresult = 'Submitted';
  END IF;
END //

-- ---------------------------------------------------------------- Supplier invoices
CREATE PROCEDURE spGetMRRForUser(IN Roleid INT, IN Userid INT)
SELECT m.MRRNo, CONCAT(m.MRRNo, ' , ', m.PONo) MRRNoDesc FROM MRRDetails m
WHERE m.Status = 'Approved' AND IFNULL(m.InvoiceStatus, '') = ''
  AND (NOT EXISTS (SELECT 1 FROM UserCostCenters u WHERE u.UserId = Userid)
       OR m.CCCode IN (SELECT u.CCCode FROM UserCostCenters u WHERE u.UserId = Userid))
ORDER BY m.MRRId //

CREATE PROCEDURE spGetVendorDetailsbyMRR(IN MRRNo VARCHAR(100))
SELECT sp.VendorCode, sp.VendorName, sp.DcaCode, sp.PONo, m.CCCode, CAST(IFNULL(sp.Advance, 0) AS DECIMAL(18,2)) Advance
FROM MRRDetails m JOIN SupplierPO sp ON sp.PONo = m.PONo WHERE m.MRRNo = MRRNo //

CREATE PROCEDURE spGetCompanyGST(IN Taxtype VARCHAR(50))
SELECT t.TaxId TaxNoID, t.TaxNo TaxNoName, t.TaxNo GSTNo FROM Taxes t
WHERE t.TaxFor = 'Company' AND t.TaxType IN ('GST', IFNULL(Taxtype, 'GST')) AND t.Status = 'Approved' //

CREATE PROCEDURE spGetCompayGST()
SELECT CAST(t.TaxId AS CHAR) GSTID, t.TaxNo GSTText FROM Taxes t WHERE t.TaxFor = 'Company' AND t.TaxType = 'GST' AND t.Status = 'Approved' //

CREATE PROCEDURE spGetVendorORClientGST(IN Taxtype VARCHAR(50), IN Taxfor VARCHAR(50))
SELECT t.TaxId TaxNoID, t.TaxNo TaxNoName, t.TaxNo GSTNo FROM Taxes t WHERE t.TaxFor = Taxfor AND t.Status <> 'Rejected' //

-- Whether a company GST number and a vendor's (or client's) are of the same state (CGST + SGST).
CREATE PROCEDURE spCheckGSTStates(IN CompanyGST VARCHAR(50), IN VendorGST VARCHAR(50))
SELECT IFNULL(LEFT(CompanyGST, 2) = LEFT(VendorGST, 2), 0) //

CREATE PROCEDURE spGetItemsforSuplierPOGrid(IN Mrrno VARCHAR(100))
SELECT mi.Id, mi.ItemCode itemcode, ic.ItemName itemname, ic.Specification specification, sp.DcaCode dcacode, NULL subdcacode,
  ic.Units units, mi.Quantity Requestedqty, mi.BasicPrice NewBasicprice, CAST(mi.Quantity * mi.BasicPrice AS DECIMAL(18,2)) Amount,
  mi.GSTPercent / 2 CGSTpercent, CAST(mi.Quantity * mi.BasicPrice * mi.GSTPercent / 200 AS DECIMAL(18,2)) CGSTAmt,
  mi.GSTPercent / 2 SGSTpercent, CAST(mi.Quantity * mi.BasicPrice * mi.GSTPercent / 200 AS DECIMAL(18,2)) SGSTAmt,
  mi.GSTPercent IGSTpercent, CAST(mi.Quantity * mi.BasicPrice * mi.GSTPercent / 100 AS DECIMAL(18,2)) IGSTAmt
FROM MRRItems mi JOIN MRRDetails m ON m.MRRNo = mi.MRRNo JOIN SupplierPO sp ON sp.PONo = m.PONo
LEFT JOIN ItemCodes ic ON ic.ItemCode = mi.ItemCode WHERE mi.MRRNo = Mrrno ORDER BY mi.Id //

CREATE PROCEDURE spGetSupplierOtherDeductionDCA(IN MRRNo VARCHAR(100), IN TaxType VARCHAR(50))
BEGIN CALL spGetSPPOInvTaxDCA((SELECT m.CCCode FROM MRRDetails m WHERE m.MRRNo = MRRNo), NULL, NULL); END //

CREATE PROCEDURE spGetTransportDcaSdca()
BEGIN
  SELECT d.DCAID, d.DCACode, CONCAT(d.DCACode, ' , ', IFNULL(d.DCAName, '')) DCAIDSTR FROM DCA d
  WHERE d.Status = 'Approved' AND d.DCAName LIKE '%Transport%';
  SELECT s.SubDCAID, s.SubDCACode, CONCAT(s.SubDCACode, ' , ', IFNULL(s.SubDCAName, '')) SubDCAIDSTR
  FROM SubDCA s JOIN DCA d ON d.DCAID = s.DCAID WHERE s.Status = 'Approved' AND d.DCAName LIKE '%Transport%';
END //

-- The budget left in the invoice's cost centre: on the PO's DCA against the basic value and transport
-- (on all its DCAs with the GST when the PO has no DCA), and on each other charge's DCA against it:
-- 'Sufficient' or 'Insufficient'.
CREATE PROCEDURE spCheckBudgetForSupplirPOInvoice(IN Mrrids LONGTEXT, IN BasicAmount DECIMAL(18,2), IN Pono VARCHAR(100),
  IN CCcode VARCHAR(50), IN Transportamount DECIMAL(18,2), IN OtherCharges LONGTEXT, IN OtherchargeAmounts LONGTEXT,
  IN GSTtype VARCHAR(50), IN Invtype VARCHAR(20), IN GSTtotal DECIMAL(18,2), IN InvoiceDate VARCHAR(50))
BEGIN
  DECLARE other DECIMAL(18,2) DEFAULT 0;
  DECLARE podca VARCHAR(50);
  DECLARE res VARCHAR(20) DEFAULT 'Sufficient';
  DECLARE i INT DEFAULT 1;
  SELECT MAX(sp.DcaCode) INTO podca FROM SupplierPO sp WHERE sp.PONo = Pono;
  WHILE i <= ListCount(OtherchargeAmounts) DO
    SET other = other + ListNum(OtherchargeAmounts, i);
    IF podca IS NOT NULL AND IFNULL((SELECT SUM(b.DCABudgetBalance) FROM DCABudget b WHERE b.CCCode = CCcode AND b.Status = 'Approved'
                                     AND b.DCACode = ListItem(OtherCharges, i)), 0) < ListNum(OtherchargeAmounts, i) THEN
      SET res = 'Insufficient';
    END IF;
    SET i = i + 1;
  END WHILE;
  IF IFNULL((SELECT SUM(b.DCABudgetBalance) FROM DCABudget b WHERE b.CCCode = CCcode AND b.Status = 'Approved'
             AND (podca IS NULL OR b.DCACode = podca)), 0)
     < IFNULL(BasicAmount, 0) + IFNULL(Transportamount, 0) + IF(podca IS NULL, other + IFNULL(GSTtotal, 0), 0) THEN
    SET res = 'Insufficient';
  END IF;
  SELECT res;
END //

-- SaveSupplierPOInvoice: the invoice of an approved MRR with its GST, other charges, deductions and items.
CREATE PROCEDURE spInsertSupplierPOInvoice(IN VendorId VARCHAR(50), IN Name VARCHAR(200), IN Mrrno VARCHAR(100), IN PONo VARCHAR(100),
  IN InvoiceNo VARCHAR(100), IN InvoiceDate VARCHAR(50), IN InvMakingDate VARCHAR(50), IN CCCode VARCHAR(50), IN DCACode VARCHAR(50),
  IN BasicValue DECIMAL(18,2), IN NetAmount DECIMAL(18,2), IN VendorType VARCHAR(50), IN GSTtaxtype VARCHAR(50), IN GSTno VARCHAR(50),
  IN VendorGstno VARCHAR(50), IN Cgst DECIMAL(18,2), IN Sgst DECIMAL(18,2), IN Igst DECIMAL(18,2), IN GSTtaxamt DECIMAL(18,2),
  IN Otherdcas LONGTEXT, IN Othersdcas LONGTEXT, IN Otherdcaamts LONGTEXT, IN Deductiondcas LONGTEXT, IN Deductionsdcas LONGTEXT,
  IN Deductiondcaamts LONGTEXT, IN Transdca VARCHAR(50), IN Transsdca VARCHAR(50), IN Transamt DECIMAL(18,2), IN Transcgstamt DECIMAL(18,2),
  IN Transsgstamt DECIMAL(18,2), IN Transigstamt DECIMAL(18,2), IN Itemids LONGTEXT, IN Basicamts LONGTEXT, IN cgstpercents LONGTEXT,
  IN sgstpercents LONGTEXT, IN Igstpercents LONGTEXT, IN Createdby VARCHAR(100), IN Roleid INT, IN Cgstsdca VARCHAR(50),
  IN Sgstsdca VARCHAR(50), IN Igstsdca VARCHAR(50), IN Taxdca VARCHAR(50), IN Exchangeitem VARCHAR(50), IN ExchangeitemAmt DECIMAL(18,2),
  IN isExchageExist VARCHAR(10), IN Advance VARCHAR(50), OUT AddInvoicestatus VARCHAR(100))
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE total DECIMAL(18,2);
  IF IFNULL(TRIM(InvoiceNo), '') = '' THEN
    SET AddInvoicestatus = 'Invoice number required';
  ELSEIF EXISTS (SELECT 1 FROM VendorInvoice vi WHERE vi.InvoiceNo = InvoiceNo AND vi.VendorId = VendorId) THEN
    SET AddInvoicestatus = 'Exists';
  ELSEIF NOT EXISTS (SELECT 1 FROM MRRDetails m WHERE m.MRRNo = Mrrno AND m.Status = 'Approved' AND IFNULL(m.InvoiceStatus, '') = '') THEN
    SET AddInvoicestatus = 'MRR not open';
  ELSE
    SET total = IFNULL(BasicValue, 0) + IFNULL(GSTtaxamt, 0) + IFNULL(Transamt, 0);
    WHILE i <= ListCount(Otherdcaamts) DO SET total = total + ListNum(Otherdcaamts, i); SET i = i + 1; END WHILE;
    SET i = 1;
    INSERT INTO VendorInvoice (InvoiceNo, VendorId, PONo, MRRNo, CCCode, DCACode, InvoiceDate, InvMakingDate, BasicValue, GSTType,
      GSTAmount, Total, NetAmount, Balance, Advance, AdvanceBalance, TransportDCA, TransportSubDCA, TransportAmount, TransportCGSTAmt,
      TransportSGSTAmt, TransportIGSTAmt, ExchangeItem, ExchangeAmount, VendorGSTNo, CompanyGST, IsTaxApplicable, WorkFlowLevelId, CreatedBy)
    VALUES (InvoiceNo, VendorId, PONo, Mrrno, CCCode, DCACode, PurDate(InvoiceDate), PurDate(InvMakingDate),
      BasicValue, GSTtaxtype, GSTtaxamt, total, NetAmount, NetAmount, CAST(IFNULL(NULLIF(Advance, ''), '0') AS DECIMAL(18,2)),
      CAST(IFNULL(NULLIF(Advance, ''), '0') AS DECIMAL(18,2)), Transdca, Transsdca, IFNULL(Transamt, 0), IFNULL(Transcgstamt, 0),
      IFNULL(Transsgstamt, 0), IFNULL(Transigstamt, 0), IF(isExchageExist = 'Yes', Exchangeitem, NULL), IF(isExchageExist = 'Yes', ExchangeitemAmt, NULL),
      VendorGstno, GSTno, IF(IFNULL(GSTtaxamt, 0) > 0, 'Yes', 'No'), 1603, Createdby);
    IF IFNULL(Cgst, 0) + IFNULL(Transcgstamt, 0) > 0 THEN
      INSERT INTO VendorTaxes (InvoiceNo, VendorCode, Type, TaxType, DcaCode, SubdcaCode, CCCode, RegdNo, Amount, Balance)
      VALUES (InvoiceNo, VendorId, 'GST', 'CGST', Taxdca, Cgstsdca, CCCode, VendorGstno, IFNULL(Cgst, 0) + IFNULL(Transcgstamt, 0), 0),
             (InvoiceNo, VendorId, 'GST', 'SGST', Taxdca, Sgstsdca, CCCode, VendorGstno, IFNULL(Sgst, 0) + IFNULL(Transsgstamt, 0), 0);
    END IF;
    IF IFNULL(Igst, 0) + IFNULL(Transigstamt, 0) > 0 THEN
      INSERT INTO VendorTaxes (InvoiceNo, VendorCode, Type, TaxType, DcaCode, SubdcaCode, CCCode, RegdNo, Amount, Balance)
      VALUES (InvoiceNo, VendorId, 'GST', 'IGST', Taxdca, Igstsdca, CCCode, VendorGstno, IFNULL(Igst, 0) + IFNULL(Transigstamt, 0), 0);
    END IF;
    CALL PurInvoiceCharges(InvoiceNo, VendorId, CCCode, Otherdcas, Othersdcas, Otherdcaamts, Deductiondcas, Deductionsdcas, Deductiondcaamts);
    WHILE i <= ListCount(Itemids) DO
      INSERT INTO VendorInvoiceItems (InvoiceNo, MRRItemId, Amount, CGSTPercent, SGSTPercent, IGSTPercent)
      VALUES (InvoiceNo, ListItem(Itemids, i), ListNum(Basicamts, i), ListNum(cgstpercents, i), ListNum(sgstpercents, i), ListNum(Igstpercents, i));
      SET i = i + 1;
    END WHILE;
    UPDATE MRRDetails m SET m.InvoiceStatus = 'Raised' WHERE m.MRRNo = Mrrno;
    SET AddInvoicestatus = 'Submited';
  END IF;
END //

-- An invoice's other charges and deductions (comma lists of DCA, sub-DCA and amount).
CREATE PROCEDURE PurInvoiceCharges(IN p_Inv VARCHAR(100), IN p_Vendor VARCHAR(50), IN p_CC VARCHAR(50), IN p_Odcas LONGTEXT,
  IN p_Osdcas LONGTEXT, IN p_Oamts LONGTEXT, IN p_Ddcas LONGTEXT, IN p_Dsdcas LONGTEXT, IN p_Damts LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DELETE FROM VendorTaxes WHERE InvoiceNo = p_Inv AND Type IN ('Other', 'Deduction');
  WHILE i <= ListCount(p_Odcas) DO
    INSERT INTO VendorTaxes (InvoiceNo, VendorCode, Type, TaxType, DcaCode, SubdcaCode, CCCode, Amount, Balance)
    VALUES (p_Inv, p_Vendor, 'Other', 'Other', ListItem(p_Odcas, i), NULLIF(ListItem(p_Osdcas, i), ''), p_CC, ListNum(p_Oamts, i), 0);
    SET i = i + 1;
  END WHILE;
  SET i = 1;
  WHILE i <= ListCount(p_Ddcas) DO
    INSERT INTO VendorTaxes (InvoiceNo, VendorCode, Type, TaxType, DcaCode, SubdcaCode, CCCode, Amount, Balance)
    VALUES (p_Inv, p_Vendor, 'Deduction', IF(ListItem(p_Ddcas, i) LIKE '%TDS%'
        OR EXISTS (SELECT 1 FROM TDSConfig c WHERE c.DCACode = ListItem(p_Ddcas, i))
        OR EXISTS (SELECT 1 FROM DCA d JOIN TypesOfTax tt ON tt.TypesOfTaxID = d.TypeOfTaxID
                   WHERE d.DCACode = ListItem(p_Ddcas, i) AND tt.TypesOfTaxName = 'TDS'), 'TDS', 'Deduction'), ListItem(p_Ddcas, i),
      NULLIF(ListItem(p_Dsdcas, i), ''), p_CC, ListNum(p_Damts, i), ListNum(p_Damts, i));
    SET i = i + 1;
  END WHILE;
END //

CREATE PROCEDURE spApproveSupplierInvoice(IN InvoiceNo VARCHAR(100), IN Pono VARCHAR(100), IN CCCode VARCHAR(50), IN Note VARCHAR(500),
  IN Action VARCHAR(50), IN Createdby VARCHAR(100), IN RoleId INT, OUT ApproveInvStatus VARCHAR(100))
BEGIN
  UPDATE VendorInvoice vi SET vi.Status = WorkFlowNextStatus(vi.WorkFlowLevelId, RoleId, Action), vi.ApprovalNote = Note,
    vi.ApprovedUsers = CONCAT_WS(',', vi.ApprovedUsers, Createdby)
  WHERE vi.InvoiceNo = InvoiceNo AND vi.MRRNo IS NOT NULL AND vi.Status = CAST(WorkFlowRoleLevel(vi.WorkFlowLevelId, RoleId) - 1 AS CHAR);
  IF ROW_COUNT() = 0 THEN
    SET ApproveInvStatus = 'Failed';
  ELSE
    UPDATE MRRDetails m JOIN VendorInvoice vi ON vi.MRRNo = m.MRRNo SET m.InvoiceStatus = NULL
    WHERE vi.InvoiceNo = InvoiceNo AND vi.Status = 'Rejected';
    CALL PurConsumeBudget(InvoiceNo, Pono);
    SET ApproveInvStatus = 'Submited';
  END IF;
END //

-- An approved invoice consumes the DCA budgets of its cost centre in the financial year of its date:
-- its basic value on its DCA, its GST and other charges on theirs.
CREATE PROCEDURE PurConsumeBudget(IN p_Inv VARCHAR(100), IN p_PO VARCHAR(100))
UPDATE DCABudget b JOIN (
  SELECT y.CCCode, y.DCACode, IF(MONTH(y.d) >= 4, CONCAT(YEAR(y.d), '-', RIGHT(YEAR(y.d) + 1, 2)),
      CONCAT(YEAR(y.d) - 1, '-', RIGHT(YEAR(y.d), 2))) FY, SUM(y.Amount) Amount
  FROM (SELECT vi.CCCode, vi.DCACode, vi.InvoiceDate d, vi.BasicValue Amount FROM VendorInvoice vi
        WHERE vi.InvoiceNo = p_Inv AND vi.PONo = p_PO AND vi.Status = 'Approved'
        UNION ALL
        SELECT t.CCCode, t.DcaCode, vi.InvoiceDate, t.Amount FROM VendorTaxes t
        JOIN VendorInvoice vi ON vi.InvoiceNo = t.InvoiceNo AND vi.VendorId = t.VendorCode
        WHERE vi.InvoiceNo = p_Inv AND vi.PONo = p_PO AND vi.Status = 'Approved' AND t.Type IN ('GST', 'Other')) y
  GROUP BY y.CCCode, y.DCACode, FY) c ON c.CCCode = b.CCCode AND c.DCACode = b.DCACode AND c.FY = b.FYyear
SET b.DCABudgetBalance = b.DCABudgetBalance - c.Amount
WHERE b.Status = 'Approved' //

CREATE PROCEDURE spGetsupplierinvoicegrid(IN Roleid INT, IN Userid INT)
SELECT vi.InvoiceId, vi.InvoiceNo, vi.MRRNo MRR, vi.PONo, vi.VendorId, v.VendorName, v.Type VendorType, vi.CCCode,
  PurFmt(vi.InvoiceDate) InvoiceDate, vi.BasicValue, vi.Total InvoiceValue, vi.NetAmount, vi.Status, vi.WorkFlowLevelId MOID
FROM VendorInvoice vi JOIN VendorDetails v ON v.VendorCode = vi.VendorId
WHERE v.Type = 'Supplier' AND vi.Status NOT IN ('Approved', 'Rejected')
  AND vi.Status = CAST(WorkFlowRoleLevel(vi.WorkFlowLevelId, Roleid) - 1 AS CHAR) //

CREATE PROCEDURE spGetSupplierInvoicebyInvNo(IN InvoiceNumber VARCHAR(100))
SELECT vi.InvoiceId, v.Type VendorType, vi.MRRNo MRR, vi.VendorId, v.VendorName, vi.DCACode AccountHead, vi.VendorGSTNo VendorGST,
  vi.GSTType, vi.CompanyGST, vi.PONo, vi.InvoiceNo, PurFmt(vi.InvoiceDate) InvoiceDate, PurFmt(vi.InvMakingDate) InvoiceMakingDate,
  vi.BasicValue, vi.Total InvoiceValue, vi.NetAmount, vi.CCCode, vi.WorkFlowLevelId MOID, vi.ApprovedUsers ApprovedUser, vi.Status,
  IF(vi.ExchangeItem IS NULL, 'No', 'Yes') isExchangeExist, vi.Advance
FROM VendorInvoice vi JOIN VendorDetails v ON v.VendorCode = vi.VendorId WHERE vi.InvoiceNo = InvoiceNumber LIMIT 1 //

CREATE PROCEDURE spGetSupplierPOTransportData(IN InvoiceNumber VARCHAR(100))
SELECT vi.TransportDCA, vi.TransportSubDCA, vi.TransportAmount, vi.TransportCGSTAmt, vi.TransportSGSTAmt, vi.TransportIGSTAmt
FROM VendorInvoice vi WHERE vi.InvoiceNo = InvoiceNumber AND vi.TransportAmount > 0 LIMIT 1 //

CREATE PROCEDURE spGetAssetExchangebymrr(IN MRRno VARCHAR(100), IN Pono VARCHAR(100))
SELECT vi.ExchangeItem itemcode, IFNULL(vi.ExchangeAmount, 0) Amount FROM VendorInvoice vi
WHERE vi.MRRNo = MRRno AND vi.PONo = Pono ORDER BY vi.InvoiceId DESC LIMIT 1 //

-- The DCA and GST sub-DCAs that an invoice's taxes are booked to (one row, ConfigCount 0 when none):
-- those of GSTConfig, else the cost centre's budgeted DCA of that type of tax (DCA.TypeOfTaxID) and
-- its approved sub-DCAs named CGST, SGST and IGST.
CREATE PROCEDURE spGetConfigDCASDCAforInvoice(IN InvoiceType VARCHAR(50), IN Ccode VARCHAR(50), IN Taxtype VARCHAR(50),
  IN InvDate VARCHAR(50), IN PONO VARCHAR(100), IN Configtyp VARCHAR(50))
BEGIN
  DECLARE dca VARCHAR(50);
  IF EXISTS (SELECT 1 FROM GSTConfig g WHERE (g.InvoiceType = InvoiceType OR g.InvoiceType IS NULL) AND (g.TaxType = Taxtype OR g.TaxType IS NULL)) THEN
    SELECT MAX(g.DCACode) DCAcode, MAX(g.CGSTSubDCA) CGSTSubDCA, MAX(g.SGSTSubDCA) SGSTSubDCA, MAX(g.IGSTSubDCA) IGSTSubDCA,
      COUNT(g.Id) ConfigCount
    FROM GSTConfig g WHERE (g.InvoiceType = InvoiceType OR g.InvoiceType IS NULL) AND (g.TaxType = Taxtype OR g.TaxType IS NULL);
  ELSE
    SELECT MIN(d.DCACode) INTO dca FROM DCA d JOIN TypesOfTax t ON t.TypesOfTaxID = d.TypeOfTaxID
    JOIN DCABudget b ON b.DCACode = d.DCACode AND b.CCCode = Ccode AND b.Status = 'Approved'
    WHERE d.Status = 'Approved' AND t.TypesOfTaxName = IFNULL(NULLIF(Taxtype, ''), 'GST');
    SELECT dca DCAcode, MAX(IF(s.SubDCAName LIKE '%CGST%', s.SubDCACode, NULL)) CGSTSubDCA,
      MAX(IF(s.SubDCAName LIKE '%SGST%', s.SubDCACode, NULL)) SGSTSubDCA, MAX(IF(s.SubDCAName LIKE '%IGST%', s.SubDCACode, NULL)) IGSTSubDCA,
      IF(dca IS NULL, 0, 1) ConfigCount
    FROM (SELECT 1) x LEFT JOIN DCA d ON d.DCACode = dca LEFT JOIN SubDCA s ON s.DCAID = d.DCAID AND s.Status = 'Approved';
  END IF;
END //

CREATE PROCEDURE spGetTaxRate(IN Taxtype VARCHAR(50))
SELECT CAST(COALESCE((SELECT c.OtherRate FROM TDSConfig c JOIN TDSNames n ON n.TDSId = c.TDSNameId WHERE n.TDSCode = Taxtype
                      ORDER BY c.WEFDate DESC LIMIT 1),
                     (SELECT MAX(g.Rate) FROM GSTConfig g WHERE g.TaxType = Taxtype)) AS CHAR) //
DELIMITER ;

DELIMITER //
-- ---------------------------------------------------------------- SPPO invoices
CREATE PROCEDURE spGetPOForSPPOInvoice(IN VendorCode VARCHAR(50))
SELECT s.SPPONo, CONCAT(s.SPPONo, ' , ', s.CCCode) SPPONoDesc FROM SPPODetails s
WHERE s.VendorCode = VendorCode AND s.Status = 'Approved' AND s.POStatus = 'Open' ORDER BY s.SPPOId //

CREATE PROCEDURE spGetPODetailsbyPO(IN PONo VARCHAR(100))
SELECT s.SPPONo, CAST(s.Balance AS DOUBLE) Balance, s.CCCode, s.DCACode, s.SubDCACode, v.VendorName, PurFmt(s.PODate) POStartDate,
  c.CC_Type CCType, c.CC_SubType CCSubType, IFNULL(s.Advance, 0) Advance
FROM SPPODetails s JOIN VendorDetails v ON v.VendorCode = s.VendorCode LEFT JOIN Cost_Center c ON c.CC_Code = s.CCCode
WHERE s.SPPONo = PONo //

-- The DCAs with an approved budget in the cost centre: those of the tax type for taxes, all of them
-- (no tax type) for other charges and deductions.
CREATE PROCEDURE spGetSPPOInvTaxDCA(IN CCCode VARCHAR(50), IN TaxType VARCHAR(50), IN Invdate VARCHAR(50))
SELECT DISTINCT d.DCAID, d.DCACode, CONCAT(d.DCACode, ' , ', IFNULL(d.DCAName, '')) DCAIDSTR
FROM DCA d JOIN DCABudget b ON b.DCACode = d.DCACode AND b.CCCode = CCCode AND b.Status = 'Approved'
WHERE d.Status = 'Approved' AND (IFNULL(TaxType, '') = '' OR d.DCAName LIKE CONCAT('%', TaxType, '%')
  OR d.TypeOfTaxID IN (SELECT t.TypesOfTaxID FROM TypesOfTax t WHERE t.TypesOfTaxName = TaxType)) //

CREATE PROCEDURE spGetSPPOInvOtherDeductionDCA(IN CCCode VARCHAR(50), IN TaxType VARCHAR(50), IN Invdate VARCHAR(50))
BEGIN CALL spGetSPPOInvTaxDCA(CCCode, NULL, Invdate); END //

-- The budget left in each DCA named against the taxes and other charges on it.
CREATE PROCEDURE spCheckSPPOInvoiceBudget(IN CCCode VARCHAR(50), IN SPPOInvoiceDate VARCHAR(50), IN Taxtypes LONGTEXT, IN Taxdcas LONGTEXT,
  IN Taxamounts LONGTEXT, IN Otherchargedcas LONGTEXT, IN Otherchargeamounts LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE res VARCHAR(100) DEFAULT 'Sufficient';
  WHILE i <= ListCount(Taxdcas) + ListCount(Otherchargedcas) DO
    IF IFNULL((SELECT SUM(b.DCABudgetBalance) FROM DCABudget b WHERE b.CCCode = CCCode AND b.Status = 'Approved'
               AND b.DCACode = IF(i <= ListCount(Taxdcas), ListItem(Taxdcas, i), ListItem(Otherchargedcas, i - ListCount(Taxdcas)))), 0)
       < IF(i <= ListCount(Taxdcas), ListNum(Taxamounts, i), ListNum(Otherchargeamounts, i - ListCount(Taxdcas))) THEN
      SET res = CONCAT('Insufficient$', IF(i <= ListCount(Taxdcas), ListItem(Taxdcas, i), ListItem(Otherchargedcas, i - ListCount(Taxdcas))));
    END IF;
    SET i = i + 1;
  END WHILE;
  SELECT res;
END //

-- SaveNewSPPOInvoice: an invoice against an approved SPPO, its GST, other charges and deductions;
-- refused when its value is above the PO's balance or the number exists for the vendor.
CREATE PROCEDURE spInsertSPPOInvoice(IN CCCode VARCHAR(50), IN VendorCode VARCHAR(50), IN InvoiceDate VARCHAR(50),
  IN InvoiceMakingDate VARCHAR(50), IN InvoiceNo VARCHAR(100), IN BasicValue DECIMAL(18,2), IN DCACode VARCHAR(50), IN SubDCA VARCHAR(50),
  IN Pono VARCHAR(100), IN Taxtypes LONGTEXT, IN Taxdcas LONGTEXT, IN Taxamounts LONGTEXT, IN Otherdcas LONGTEXT, IN Othersdcas LONGTEXT,
  IN Otherdcaamts LONGTEXT, IN Deductiondcas LONGTEXT, IN Deductionsdcas LONGTEXT, IN Deductiondcaamts LONGTEXT, IN InvTotal DECIMAL(18,2),
  IN Description VARCHAR(1000), IN Retention DECIMAL(18,2), IN Hold DECIMAL(18,2), IN NetAmount DECIMAL(18,2), IN Advance DECIMAL(18,2),
  IN VendorGstNo VARCHAR(50), IN CompanyGstNo VARCHAR(50), IN Statecheck BOOLEAN, IN Cgstsdca VARCHAR(50), IN Cgstsdcaamt DECIMAL(18,2),
  IN Sgstsdca VARCHAR(50), IN Sgstsdcaamt DECIMAL(18,2), IN Igstsdca VARCHAR(50), IN Igstsdcaamt DECIMAL(18,2), IN IstaxApplicable VARCHAR(10),
  IN Createdby VARCHAR(100), IN RoleId INT, OUT AddUpdateSppoInvoicestatus VARCHAR(100))
BEGIN
  IF IFNULL(TRIM(InvoiceNo), '') = '' THEN
    SET AddUpdateSppoInvoicestatus = 'Invoice number required';
  ELSEIF EXISTS (SELECT 1 FROM VendorInvoice vi WHERE vi.InvoiceNo = InvoiceNo AND vi.VendorId = VendorCode) THEN
    SET AddUpdateSppoInvoicestatus = 'Exists';
  ELSEIF NOT EXISTS (SELECT 1 FROM SPPODetails s WHERE s.SPPONo = Pono AND s.Status = 'Approved' AND s.POStatus = 'Open'
                     AND s.Balance >= IFNULL(BasicValue, 0)) THEN
    SET AddUpdateSppoInvoicestatus = 'PO balance not sufficient';
  ELSE
    INSERT INTO VendorInvoice (InvoiceNo, VendorId, PONo, CCCode, DCACode, SubDCA, InvoiceDate, InvMakingDate, BasicValue, Total,
      NetAmount, Balance, Retention, RetentionBalance, Hold, HoldBalance, Advance, AdvanceBalance, Remarks, VendorGSTNo, CompanyGST,
      IsTaxApplicable, WorkFlowLevelId, CreatedBy)
    VALUES (InvoiceNo, VendorCode, Pono, CCCode, DCACode, SubDCA, PurDate(InvoiceDate), PurDate(InvoiceMakingDate),
      BasicValue, InvTotal, NetAmount, NetAmount, IFNULL(Retention, 0), IFNULL(Retention, 0), IFNULL(Hold, 0), IFNULL(Hold, 0),
      IFNULL(Advance, 0), IFNULL(Advance, 0), Description, VendorGstNo, CompanyGstNo, IstaxApplicable, 1606, Createdby);
    CALL PurSPPOInvoiceTaxes(InvoiceNo, VendorCode, CCCode, VendorGstNo, Statecheck, ListItem(Taxdcas, 1), Cgstsdca, Cgstsdcaamt,
      Sgstsdca, Sgstsdcaamt, Igstsdca, Igstsdcaamt, ListItem(Taxtypes, 1));
    CALL PurInvoiceCharges(InvoiceNo, VendorCode, CCCode, Otherdcas, Othersdcas, Otherdcaamts, Deductiondcas, Deductionsdcas, Deductiondcaamts);
    SET AddUpdateSppoInvoicestatus = 'Submited';
  END IF;
END //

CREATE PROCEDURE PurSPPOInvoiceTaxes(IN p_Inv VARCHAR(100), IN p_Vendor VARCHAR(50), IN p_CC VARCHAR(50), IN p_Regd VARCHAR(50),
  IN p_Same BOOLEAN, IN p_Dca VARCHAR(50), IN p_Csd VARCHAR(50), IN p_Camt DECIMAL(18,2), IN p_Ssd VARCHAR(50), IN p_Samt DECIMAL(18,2),
  IN p_Isd VARCHAR(50), IN p_Iamt DECIMAL(18,2), IN p_Type VARCHAR(50))
BEGIN
  DELETE FROM VendorTaxes WHERE InvoiceNo = p_Inv AND Type = 'GST';
  IF p_Same AND IFNULL(p_Camt, 0) + IFNULL(p_Samt, 0) > 0 THEN
    INSERT INTO VendorTaxes (InvoiceNo, VendorCode, Type, TaxType, DcaCode, SubdcaCode, CCCode, RegdNo, Amount, Balance)
    VALUES (p_Inv, p_Vendor, 'GST', 'CGST', p_Dca, p_Csd, p_CC, p_Regd, IFNULL(p_Camt, 0), 0),
           (p_Inv, p_Vendor, 'GST', 'SGST', p_Dca, p_Ssd, p_CC, p_Regd, IFNULL(p_Samt, 0), 0);
  ELSEIF NOT IFNULL(p_Same, 0) AND IFNULL(p_Iamt, 0) > 0 THEN
    INSERT INTO VendorTaxes (InvoiceNo, VendorCode, Type, TaxType, DcaCode, SubdcaCode, CCCode, RegdNo, Amount, Balance)
    VALUES (p_Inv, p_Vendor, 'GST', 'IGST', p_Dca, p_Isd, p_CC, p_Regd, p_Iamt, 0);
  END IF;
END //

-- UpdateSPPOInvoice: the changes to an invoice not yet approved.
CREATE PROCEDURE spUpdateSPPOInvoice(IN CCCode VARCHAR(50), IN VendorCode VARCHAR(50), IN InvoiceDate VARCHAR(50), IN InvoiceNo VARCHAR(100),
  IN BasicValue DECIMAL(18,2), IN DCACode VARCHAR(50), IN SubDCA VARCHAR(50), IN Pono VARCHAR(100), IN Taxtypes LONGTEXT, IN Taxdcas LONGTEXT,
  IN Taxsdcas LONGTEXT, IN Taxnos LONGTEXT, IN Taxamounts LONGTEXT, IN Otherdcas LONGTEXT, IN Othersdcas LONGTEXT, IN Otherdcaamts LONGTEXT,
  IN Deductiondcas LONGTEXT, IN Deductionsdcas LONGTEXT, IN Deductiondcaamts LONGTEXT, IN InvTotal DECIMAL(18,2), IN Description VARCHAR(1000),
  IN Retention DECIMAL(18,2), IN Hold DECIMAL(18,2), IN NetAmount DECIMAL(18,2), IN Advance DECIMAL(18,2), IN Createdby VARCHAR(100),
  IN RoleId INT, OUT AddUpdateSppoInvoicestatus VARCHAR(100))
BEGIN
  DECLARE i INT DEFAULT 1;
  UPDATE VendorInvoice vi SET vi.InvoiceDate = IFNULL(PurDate(InvoiceDate), vi.InvoiceDate), vi.BasicValue = BasicValue,
    vi.DCACode = DCACode, vi.SubDCA = SubDCA, vi.Total = InvTotal, vi.NetAmount = NetAmount, vi.Balance = NetAmount,
    vi.Retention = IFNULL(Retention, 0), vi.RetentionBalance = IFNULL(Retention, 0), vi.Hold = IFNULL(Hold, 0),
    vi.HoldBalance = IFNULL(Hold, 0), vi.Advance = IFNULL(Advance, 0), vi.AdvanceBalance = IFNULL(Advance, 0), vi.Remarks = Description
  WHERE vi.InvoiceNo = InvoiceNo AND vi.VendorId = VendorCode AND vi.Status NOT IN ('Approved', 'Rejected');
  IF ROW_COUNT() = 0 THEN
    SET AddUpdateSppoInvoicestatus = 'Failed';
  ELSE
    IF ListCount(Taxdcas) > 0 THEN
      DELETE FROM VendorTaxes WHERE VendorTaxes.InvoiceNo = InvoiceNo AND VendorTaxes.Type = 'GST';
      WHILE i <= ListCount(Taxdcas) DO
        INSERT INTO VendorTaxes (InvoiceNo, VendorCode, Type, TaxType, DcaCode, SubdcaCode, CCCode, RegdNo, Amount, Balance)
        VALUES (InvoiceNo, VendorCode, 'GST', ListItem(Taxtypes, i), ListItem(Taxdcas, i), ListItem(Taxsdcas, i), CCCode,
          ListItem(Taxnos, i), ListNum(Taxamounts, i), 0);
        SET i = i + 1;
      END WHILE;
    END IF;
    CALL PurInvoiceCharges(InvoiceNo, VendorCode, CCCode, Otherdcas, Othersdcas, Otherdcaamts, Deductiondcas, Deductionsdcas, Deductiondcaamts);
    SET AddUpdateSppoInvoicestatus = 'Submited';
  END IF;
END //

-- ApproveSPPOInvoice: at the last level the invoice's value comes off the SPPO's balance.
CREATE PROCEDURE spApproveSPPOInvoice(IN InvoiceNo VARCHAR(100), IN Pono VARCHAR(100), IN InvoiceDate VARCHAR(50), IN BasicValue DECIMAL(18,2),
  IN CCCode VARCHAR(50), IN Note VARCHAR(500), IN Action VARCHAR(50), IN Createdby VARCHAR(100), IN RoleId INT, IN Taxtypes LONGTEXT,
  IN Taxdcas LONGTEXT, IN Taxamounts LONGTEXT, IN Otherdcas LONGTEXT, IN Otherdcaamts LONGTEXT, IN Deductiondcas LONGTEXT,
  IN IstaxApplicable VARCHAR(10), IN Deductiondcaamts LONGTEXT, OUT ApproveSPPOInvStatus VARCHAR(100))
BEGIN
  UPDATE VendorInvoice vi SET vi.Status = WorkFlowNextStatus(vi.WorkFlowLevelId, RoleId, Action), vi.ApprovalNote = Note,
    vi.ApprovedUsers = CONCAT_WS(',', vi.ApprovedUsers, Createdby)
  WHERE vi.InvoiceNo = InvoiceNo AND vi.PONo = Pono AND vi.Status = CAST(WorkFlowRoleLevel(vi.WorkFlowLevelId, RoleId) - 1 AS CHAR);
  IF ROW_COUNT() = 0 THEN
    SET ApproveSPPOInvStatus = 'Failed';
  ELSE
    UPDATE SPPODetails s JOIN VendorInvoice vi ON vi.PONo = s.SPPONo SET s.Balance = s.Balance - vi.BasicValue
    WHERE vi.InvoiceNo = InvoiceNo AND vi.PONo = Pono AND vi.Status = 'Approved';
    CALL PurConsumeBudget(InvoiceNo, Pono);
    SET ApproveSPPOInvStatus = 'Submited';
  END IF;
END //
DELIMITER ;

DELIMITER //
-- ---------------------------------------------------------------- Vendor payments
CREATE PROCEDURE spGetSPPOPaymentTypes(IN VendorType VARCHAR(50))
SELECT x.Type, x.TypeDesc FROM (SELECT 1 o, 'Advance' Type, 'Advance' TypeDesc UNION ALL SELECT 2, 'Invoice', 'Invoice'
  UNION ALL SELECT 3, 'Hold', 'Hold' UNION ALL SELECT 4, 'Retention', 'Retention') x
WHERE VendorType = 'Service Provider' OR x.Type IN ('Advance', 'Invoice') ORDER BY x.o //

CREATE PROCEDURE spGetSupplierPaymentTypes()
SELECT 'Advance' Type, 'Advance' TypeDesc UNION ALL SELECT 'Invoice', 'Invoice' //

-- What is left to pay on an invoice for a kind of payment: its hold, its retention, else its balance.
CREATE FUNCTION PurDue(kind VARCHAR(50), bal DECIMAL(18,2), hold DECIMAL(18,2), ret DECIMAL(18,2)) RETURNS DECIMAL(18,2) DETERMINISTIC
RETURN CASE WHEN kind LIKE 'Hold%' THEN hold WHEN kind LIKE 'Retention%' THEN ret ELSE bal END //

-- The approved invoices of a vendor (of one PO, or of all when PO is empty) with something left to
-- pay of the kind asked (Invoice: balance, Hold, Retention).
CREATE PROCEDURE PurPayableInvoices(IN p_Vendor VARCHAR(50), IN p_PO VARCHAR(100), IN p_Type VARCHAR(50), IN p_CC VARCHAR(50))
SELECT vi.InvoiceId, vi.VendorId VendorCode, vi.PONo SPPONo, vi.CCCode, vi.DCACode, vi.SubDCA SubDCACode, vi.InvoiceNo SPPOInvoiceNo,
  vi.InvoiceNo, CONCAT(vi.InvoiceNo, ' , ', CAST(vi.Balance AS DECIMAL(18,2))) InvoiceNoDesc, PurFmt(vi.InvoiceDate) SPPOInvoiceDate,
  vi.BasicValue SPPOBasicValue, vi.Total InvoiceValue, vi.NetAmount, vi.Retention, vi.Hold, vi.Advance, vi.Balance,
  vi.RetentionBalance, vi.HoldBalance, vi.Status, v.VendorName
FROM VendorInvoice vi JOIN VendorDetails v ON v.VendorCode = vi.VendorId
WHERE vi.Status = 'Approved' AND (IFNULL(p_Vendor, '') = '' OR vi.VendorId = p_Vendor)
  AND (IFNULL(p_PO, '') = '' OR vi.PONo = p_PO) AND (IFNULL(p_CC, '') = '' OR vi.CCCode = p_CC)
  AND PurDue(p_Type, vi.Balance, vi.HoldBalance, vi.RetentionBalance) > 0
ORDER BY vi.InvoiceId //

CREATE PROCEDURE spGetSPPOInvoiceForPayment(IN VendorCode VARCHAR(50), IN PONo VARCHAR(100), IN PayType VARCHAR(50))
BEGIN CALL PurPayableInvoices(VendorCode, PONo, PayType, NULL); END //

CREATE PROCEDURE spGetPOInvoiceForPayment(IN Vendor VARCHAR(50), IN PO VARCHAR(100), IN type VARCHAR(50))
BEGIN CALL PurPayableInvoices(Vendor, PO, type, NULL); END //

-- The approved POs of a vendor: for an advance those still open, else those with payable invoices.
CREATE PROCEDURE PurPayablePOs(IN p_Vendor VARCHAR(50), IN p_VType VARCHAR(50), IN p_Type VARCHAR(50), IN p_CC VARCHAR(50))
SELECT x.PONo SPPONo, CONCAT(x.PONo, ' , ', x.CCCode) SPPONoDesc FROM (
  SELECT s.SPPONo PONo, s.CCCode, s.VendorCode FROM SPPODetails s WHERE s.Status = 'Approved' AND s.POStatus = 'Open'
    AND IFNULL(p_VType, 'Service Provider') <> 'Supplier'
  UNION ALL
  SELECT sp.PONo, sp.CCCode, sp.VendorCode FROM SupplierPO sp WHERE sp.Status = 'Approved' AND IFNULL(p_VType, 'Supplier') = 'Supplier') x
WHERE x.VendorCode = p_Vendor AND (IFNULL(p_CC, '') = '' OR x.CCCode = p_CC)
  AND (p_Type LIKE 'Advance%' OR EXISTS (SELECT 1 FROM VendorInvoice vi WHERE vi.PONo = x.PONo AND vi.Status = 'Approved'
       AND PurDue(p_Type, vi.Balance, vi.HoldBalance, vi.RetentionBalance) > 0)) //

CREATE PROCEDURE spGetPOforPayment(IN VendorCode VARCHAR(50), IN VendorType VARCHAR(50), IN PaymentType VARCHAR(50))
BEGIN CALL PurPayablePOs(VendorCode, VendorType, PaymentType, NULL); END //

CREATE PROCEDURE spGetPOforCashPayment(IN VendorCode VARCHAR(50), IN Vendortype VARCHAR(50), IN CCCode VARCHAR(50), IN Paytype VARCHAR(50))
BEGIN CALL PurPayablePOs(VendorCode, Vendortype, Paytype, CCCode); END //

-- The approved vendors of a type with a PO to pay an advance on, or invoices to pay.
CREATE PROCEDURE spGetVendorsForPayment(IN VendorType VARCHAR(50), IN PaymentType VARCHAR(50))
SELECT v.VendorId, v.VendorCode, CONCAT(v.VendorCode, ' , ', v.VendorName) VendorName, v.Type FROM VendorDetails v
WHERE v.Type = VendorType AND v.Status = 'Approved'
  AND (EXISTS (SELECT 1 FROM VendorInvoice vi WHERE vi.VendorId = v.VendorCode AND vi.Status = 'Approved'
               AND PurDue(PaymentType, vi.Balance, vi.HoldBalance, vi.RetentionBalance) > 0)
       OR (PaymentType LIKE 'Advance%' AND (EXISTS (SELECT 1 FROM SPPODetails s WHERE s.VendorCode = v.VendorCode AND s.Status = 'Approved'
           AND s.POStatus = 'Open') OR EXISTS (SELECT 1 FROM SupplierPO sp WHERE sp.VendorCode = v.VendorCode AND sp.Status = 'Approved'))))
ORDER BY v.VendorName //

CREATE PROCEDURE spGetPendingVendorsForPayment(IN VendorType VARCHAR(50), IN Transtype VARCHAR(50), IN CCCode VARCHAR(50))
SELECT DISTINCT v.VendorId, v.VendorCode, CONCAT(v.VendorCode, ' , ', v.VendorName) VendorName, v.Type
FROM VendorDetails v JOIN VendorInvoice vi ON vi.VendorId = v.VendorCode
WHERE v.Type = VendorType AND vi.Status = 'Approved' AND (IFNULL(CCCode, '') = '' OR vi.CCCode = CCCode)
  AND PurDue(Transtype, vi.Balance, vi.HoldBalance, vi.RetentionBalance) > 0 //

CREATE PROCEDURE spGetAdvanceforPO(IN PONumber VARCHAR(100), IN InvNumber VARCHAR(100))
SELECT x.PONo SPPONo, x.PONo PoNo, x.VendorCode, x.CCCode, IFNULL(x.Advance, 0) OldAdvance,
  IFNULL(x.Advance, 0) - IFNULL((SELECT SUM(vi.Advance) FROM VendorInvoice vi WHERE vi.PONo = x.PONo AND vi.Status = 'Approved'), 0) OldAdvanceBalance,
  IFNULL((SELECT vi.Advance FROM VendorInvoice vi WHERE vi.InvoiceNo = InvNumber AND vi.PONo = x.PONo LIMIT 1), 0) NewAdvance,
  IFNULL((SELECT vi.AdvanceBalance FROM VendorInvoice vi WHERE vi.InvoiceNo = InvNumber AND vi.PONo = x.PONo LIMIT 1), 0) NewAdvanceBalance
FROM (SELECT s.SPPONo PONo, s.VendorCode, s.CCCode, s.Advance FROM SPPODetails s
      UNION ALL SELECT sp.PONo, sp.VendorCode, sp.CCCode, sp.Advance FROM SupplierPO sp) x
WHERE x.PONo = PONumber //

CREATE PROCEDURE spGetMaxInvDateorPOAdvance(IN PONumber VARCHAR(100), IN InvNumber VARCHAR(100))
SELECT PurFmt(GREATEST(IFNULL((SELECT MAX(vi.InvoiceDate) FROM VendorInvoice vi WHERE vi.PONo = PONumber), '1900-01-01'),
  IFNULL((SELECT MAX(bt.TransactionDate) FROM BankTransactions bt JOIN BankTransactionsLog bl ON bl.TransactionRefNo = bt.TransactionRefNo
          WHERE bl.No = PONumber AND bt.TransactionStatus = 'Approved'), '1900-01-01'))) //

-- A vendor payment: one bank (or cash) transaction awaiting approval and its lines. Its kind is one
-- of the payment types; p_Nos are the invoices paid (or, for an advance, the POs).
CREATE PROCEDURE PurSavePayment(IN p_Kind VARCHAR(50), IN p_Nos LONGTEXT, IN p_POs LONGTEXT, IN p_Vendor VARCHAR(50),
  IN p_Date VARCHAR(50), IN p_BankId VARCHAR(20), IN p_Mode VARCHAR(50), IN p_Number VARCHAR(50), IN p_Amount DECIMAL(18,2),
  IN p_Remarks VARCHAR(500), IN p_BankorCash VARCHAR(10), IN p_Createdby VARCHAR(100), IN p_PaidTo VARCHAR(50), IN p_PaidAgainst VARCHAR(50),
  OUT p_Status VARCHAR(100))
BEGIN
  DECLARE ref VARCHAR(50);
  DECLARE i INT DEFAULT 1;
  DECLARE left_amt DECIMAL(18,2) DEFAULT IFNULL(p_Amount, 0);
  DECLARE due DECIMAL(18,2);
  DECLARE n VARCHAR(100);
  IF IFNULL(p_Amount, 0) <= 0 THEN
    SET p_Status = 'Amount required';
  ELSEIF ListCount(IFNULL(NULLIF(p_Nos, ''), p_POs)) = 0 THEN
    SET p_Status = 'Nothing to pay';
  ELSEIF p_BankorCash = 'Cash' AND IFNULL((SELECT c.OpenningBalance FROM CostCenterBalance c WHERE c.CC_Code = p_PaidTo), 0) < p_Amount THEN
    SET p_Status = 'Insufficient Balance';
  ELSE
    INSERT INTO BankTransactions (TransactionRefNo, TypeOfTransactionId, BankID, BankorCash, CCCode, ModeOfPay, Number, TransactionDate, Debit,
      PartyCode, Remarks, TransactionStatus, WorkFlowLevelId, CreatedBy)
    VALUES (BLNextRefNo(), (SELECT MIN(p.PaymentTypeID) FROM PaymentType p WHERE p.PaymentTypeName = p_Kind),
      IF(p_BankorCash = 'Cash', 0, IFNULL(NULLIF(p_BankId, ''), 0)),
      IFNULL(p_BankorCash, 'Bank'), p_PaidTo, p_Mode, p_Number, IFNULL(PurDate(p_Date), NOW()), p_Amount, p_Vendor, p_Remarks, '0', 1607, p_Createdby);
    SET ref = PurRef('VP-', LAST_INSERT_ID());
    UPDATE BankTransactions bt SET bt.TransactionRefNo = ref WHERE bt.BankTransactionId = LAST_INSERT_ID();
    -- paid in cash: a voucher of the paying cost centre's cash book, awaiting the payment's approval, with
    -- the IT code of the (first) invoice's sub-DCA and the cost centre's cash balance after it
    IF p_BankorCash = 'Cash' THEN
      INSERT INTO CashBook (VoucherId, VoucherDate, VoucherPaidDate, Remarks, PaidTo, CCCode, ITCode, Debit, Balance, Paid_Against, VoucherType, WorkFlowLevelID, CreatedBy)
      VALUES (ref, IFNULL(PurDate(p_Date), NOW()), IFNULL(PurDate(p_Date), NOW()), p_Remarks, p_Vendor, p_PaidTo,
        (SELECT i.IT_Code FROM VendorInvoice vi JOIN SubDCA s ON s.SubDCACode = vi.SubDCA JOIN IT i ON i.IT_ID = s.ITCodeID
         WHERE vi.InvoiceNo = ListItem(p_Nos, 1) AND vi.VendorId = p_Vendor LIMIT 1), p_Amount,
        IFNULL((SELECT c.OpenningBalance FROM CostCenterBalance c WHERE c.CC_Code = p_PaidTo), 0) - p_Amount,
        IFNULL(NULLIF(p_PaidAgainst, ''), p_PaidTo), p_Kind, 1607, p_Createdby);
    END IF;
    IF p_Kind = 'Vendor Advance' THEN
      WHILE i <= ListCount(p_POs) DO
        INSERT INTO BankTransactionsLog (TransactionRefNo, No, Amount, CCCode, Type)
        SELECT ref, x.PONo, IF(ListCount(p_POs) = 1, p_Amount, IF(i = 1, p_Amount, 0)), x.CCCode, 'Advance'
        FROM (SELECT s.SPPONo PONo, s.CCCode FROM SPPODetails s UNION ALL SELECT sp.PONo, sp.CCCode FROM SupplierPO sp) x
        WHERE x.PONo = ListItem(p_POs, i) LIMIT 1;
        SET i = i + 1;
      END WHILE;
    ELSE
      WHILE i <= ListCount(p_Nos) AND left_amt > 0 DO
        SET n = ListItem(p_Nos, i);
        SET due = NULL;
        SELECT PurDue(REPLACE(p_Kind, 'Vendor ', ''), vi.Balance, vi.HoldBalance, vi.RetentionBalance) INTO due
        FROM VendorInvoice vi WHERE vi.InvoiceNo = n AND vi.VendorId = p_Vendor LIMIT 1;
        INSERT INTO BankTransactionsLog (TransactionRefNo, No, InvoiceNo, Amount, CCCode, DCACode, SubDCACode, Type)
        SELECT ref, vi.PONo, vi.InvoiceNo, LEAST(left_amt, IFNULL(due, 0)), vi.CCCode, vi.DCACode, vi.SubDCA, REPLACE(p_Kind, 'Vendor ', '')
        FROM VendorInvoice vi WHERE vi.InvoiceNo = n AND vi.VendorId = p_Vendor LIMIT 1;
        SET left_amt = left_amt - LEAST(left_amt, IFNULL(due, 0));
        SET i = i + 1;
      END WHILE;
    END IF;
    SET p_Status = CONCAT('Submited$', ref);
  END IF;
END //

CREATE PROCEDURE spInsertVendorInvoicePayment(IN InvoiceNos LONGTEXT, IN Ponos LONGTEXT, IN VendorCode VARCHAR(50), IN Paymentdate VARCHAR(50),
  IN BankName VARCHAR(200), IN ModeOfPay VARCHAR(50), IN BankId VARCHAR(20), IN Payamount DECIMAL(18,2), IN Description VARCHAR(500),
  IN PaymentNumber VARCHAR(50), IN Paytype VARCHAR(50), IN Createdby VARCHAR(100), IN RoleId INT, IN BankorCash VARCHAR(10),
  IN VendorType VARCHAR(50), IN PaidToCC VARCHAR(50), IN PaidAganstCC VARCHAR(50), IN CashTransMode VARCHAR(50),
  OUT VenorInvoiceSucess VARCHAR(100))
BEGIN
  CALL PurSavePayment('Vendor Invoice', InvoiceNos, Ponos, VendorCode, Paymentdate, BankId, ModeOfPay, PaymentNumber, Payamount,
    Description, BankorCash, Createdby, PaidToCC, PaidAganstCC, VenorInvoiceSucess);
END //

CREATE PROCEDURE spInsertVendorSPPOAdvnacePayment(IN Ponos LONGTEXT, IN VendorCode VARCHAR(50), IN Paymentdate VARCHAR(50),
  IN BankName VARCHAR(200), IN ModeOfPay VARCHAR(50), IN BankId VARCHAR(20), IN Payamount DECIMAL(18,2), IN Description VARCHAR(500),
  IN PaymentNumber VARCHAR(50), IN Paytype VARCHAR(50), IN Createdby VARCHAR(100), IN RoleId INT, IN BankorCash VARCHAR(10),
  IN VendorType VARCHAR(50), IN PaidToCC VARCHAR(50), IN PaidAganstCC VARCHAR(50), OUT VenorAdvanceSucess VARCHAR(100))
BEGIN
  CALL PurSavePayment('Vendor Advance', NULL, Ponos, VendorCode, Paymentdate, BankId, ModeOfPay, PaymentNumber, Payamount,
    Description, BankorCash, Createdby, PaidToCC, PaidAganstCC, VenorAdvanceSucess);
END //

CREATE PROCEDURE spInsertSupplierAdvnacePayment(IN Ponos LONGTEXT, IN VendorCode VARCHAR(50), IN Paymentdate VARCHAR(50),
  IN BankName VARCHAR(200), IN ModeOfPay VARCHAR(50), IN BankId VARCHAR(20), IN Payamount DECIMAL(18,2), IN Description VARCHAR(500),
  IN PaymentNumber VARCHAR(50), IN Paytype VARCHAR(50), IN Createdby VARCHAR(100), IN RoleId INT, IN BankorCash VARCHAR(10),
  IN VendorType VARCHAR(50), IN PaidToCC VARCHAR(50), IN PaidAganstCC VARCHAR(50), OUT VenorAdvanceSucess VARCHAR(100))
BEGIN CALL spInsertVendorSPPOAdvnacePayment(Ponos, VendorCode, Paymentdate, BankName, ModeOfPay, BankId, Payamount, Description,
  PaymentNumber, Paytype, Createdby, RoleId, BankorCash, VendorType, PaidToCC, PaidAganstCC, VenorAdvanceSucess); END //

CREATE PROCEDURE spInsertUpdateVendorHoldPayment(IN InvoiceNos LONGTEXT, IN Ponos LONGTEXT, IN VendorCode VARCHAR(50),
  IN PaymentDate VARCHAR(50), IN Bank VARCHAR(200), IN ModeOfPay VARCHAR(50), IN BankID VARCHAR(20), IN PaymentAmount DECIMAL(18,2),
  IN Remarks VARCHAR(500), IN No VARCHAR(50), IN Createdby VARCHAR(100), IN Roleid INT, IN Action VARCHAR(50), IN BankorCash VARCHAR(10),
  IN VendorType VARCHAR(50), IN PaidToCC VARCHAR(50), IN PaidAganstCC VARCHAR(50), OUT HoldPaymentSucess VARCHAR(100))
BEGIN
  CALL PurSavePayment('Vendor Hold', InvoiceNos, Ponos, VendorCode, PaymentDate, BankID, ModeOfPay, No, PaymentAmount,
    Remarks, BankorCash, Createdby, PaidToCC, PaidAganstCC, HoldPaymentSucess);
END //

CREATE PROCEDURE spInsertUpdateVendorRetentionPayment(IN InvoiceNos LONGTEXT, IN Ponos LONGTEXT, IN VendorCode VARCHAR(50),
  IN PaymentDate VARCHAR(50), IN Bank VARCHAR(200), IN ModeOfPay VARCHAR(50), IN BankID VARCHAR(20), IN PaymentAmount DECIMAL(18,2),
  IN Remarks VARCHAR(500), IN No VARCHAR(50), IN Createdby VARCHAR(100), IN Roleid INT, IN Action VARCHAR(50), IN VendorType VARCHAR(50),
  IN BankorCash VARCHAR(10), IN PaidToCC VARCHAR(50), IN PaidAganstCC VARCHAR(50), OUT RetentionPaymentSucess VARCHAR(100))
BEGIN
  CALL PurSavePayment('Vendor Retention', InvoiceNos, Ponos, VendorCode, PaymentDate, BankID, ModeOfPay, No, PaymentAmount,
    Remarks, BankorCash, Createdby, PaidToCC, PaidAganstCC, RetentionPaymentSucess);
END //

-- SaveInvThirdPartyPayment: invoices paid by a term loan's agency.
CREATE PROCEDURE spInsertThirdPartyInvPay(IN InvoiceNos LONGTEXT, IN Ponos LONGTEXT, IN VendorCode VARCHAR(50), IN Paymentdate VARCHAR(50),
  IN Loanno VARCHAR(50), IN Agencycode VARCHAR(50), IN Payamount DECIMAL(18,2), IN Description VARCHAR(500), IN Createdby VARCHAR(100),
  IN RoleId INT, IN VendorType VARCHAR(50), IN BankorCash VARCHAR(10), OUT VenorInvoiceSucess VARCHAR(100))
BEGIN
  CALL PurSavePayment('Third Party', InvoiceNos, Ponos, VendorCode, Paymentdate, NULL, 'Term Loan', CONCAT_WS('/', Loanno, Agencycode),
    Payamount, Description, 'Bank', Createdby, NULL, NULL, VenorInvoiceSucess);
END //

CREATE PROCEDURE spGetVerificationVendorPayments(IN Roleid INT)
SELECT bt.TransactionRefNo, bt.PartyCode VendorCode, v.VendorName, v.Type VendorType, CAST(bt.Debit AS CHAR) TransactionAmount,
  PurFmt(bt.TransactionDate) TransactionDate, p.PaymentTypeName, REPLACE(p.PaymentTypeName, 'Vendor ', '') TransactionType,
  REPLACE(p.PaymentTypeName, 'Vendor ', '') PaymentType, bt.BankorCash, bt.TransactionStatus Status, bt.WorkFlowLevelId MOID
FROM BankTransactions bt JOIN PaymentType p ON p.PaymentTypeID = bt.TypeOfTransactionId JOIN VendorDetails v ON v.VendorCode = bt.PartyCode
WHERE bt.WorkFlowLevelId = 1607 AND bt.TransactionStatus NOT IN ('Approved', 'Rejected')
  AND bt.TransactionStatus = CAST(WorkFlowRoleLevel(bt.WorkFlowLevelId, Roleid) - 1 AS CHAR) //

CREATE PROCEDURE spGetVerificationVendorByRefno(IN TransRefno VARCHAR(50), IN Transtype VARCHAR(50), IN VendorCode VARCHAR(50))
SELECT bt.TransactionRefNo, bt.PartyCode VendorCode, v.VendorName, v.Type VendorType, CAST(bt.BankID AS CHAR) BankId, b.BankName, b.BankName Name,
  bt.ModeOfPay ModeofPay, bt.Number, PurFmt(bt.TransactionDate) TransactionDate, CAST(bt.Debit AS CHAR) TransactionAmount,
  bt.Remarks, bt.BankorCash, p.PaymentTypeName, REPLACE(p.PaymentTypeName, 'Vendor ', '') TransactionType,
  REPLACE(p.PaymentTypeName, 'Vendor ', '') PaymentType, bt.TransactionStatus Status, bt.ApprovalNote, bt.WorkFlowLevelId MOID,
  bt.CCCode, cb.Paid_Against OtherCCCode
FROM BankTransactions bt LEFT JOIN CashBook cb ON cb.VoucherId = bt.TransactionRefNo AND cb.WorkFlowLevelID = 1607 JOIN PaymentType p ON p.PaymentTypeID = bt.TypeOfTransactionId JOIN VendorDetails v ON v.VendorCode = bt.PartyCode
LEFT JOIN BankDetails b ON b.BankId = bt.BankID
WHERE bt.TransactionRefNo = TransRefno AND (IFNULL(VendorCode, '') = '' OR bt.PartyCode = VendorCode) //

CREATE PROCEDURE spGetVendorPayInvoiceDetails(IN Refno VARCHAR(50), IN Transtype VARCHAR(50))
SELECT IFNULL(bl.InvoiceNo, bl.No) InvoiceNo, bl.CCCode, bl.DCACode, bl.SubDCACode SubDcaCode, NULL ITCode, CAST(bl.Amount AS CHAR) Amount,
  bl.Type FROM BankTransactionsLog bl WHERE bl.TransactionRefNo = Refno ORDER BY bl.Id //

-- ApproveVendorPayment: at the last level the payment comes off the invoices' balances (hold,
-- retention) or is added to the POs' advances.
CREATE PROCEDURE spApproveVendorPayments(IN Roleid INT, IN TransRefno VARCHAR(50), IN Action VARCHAR(50), IN Note VARCHAR(500),
  IN PayType VARCHAR(50), IN Transtype VARCHAR(50), IN Createdby VARCHAR(100), OUT ApproveVendorPayStatus VARCHAR(100))
BEGIN
  UPDATE BankTransactions bt SET bt.TransactionStatus = WorkFlowNextStatus(bt.WorkFlowLevelId, Roleid, Action), bt.ApprovalNote = Note
  WHERE bt.TransactionRefNo = TransRefno AND bt.WorkFlowLevelId = 1607
    AND bt.TransactionStatus = CAST(WorkFlowRoleLevel(bt.WorkFlowLevelId, Roleid) - 1 AS CHAR);
  IF ROW_COUNT() = 0 THEN
    SET ApproveVendorPayStatus = 'Failed';
  ELSE
    IF (SELECT bt.TransactionStatus FROM BankTransactions bt WHERE bt.TransactionRefNo = TransRefno) = 'Approved' THEN
      UPDATE VendorInvoice vi JOIN BankTransactionsLog bl ON bl.InvoiceNo = vi.InvoiceNo AND bl.No = vi.PONo
      SET vi.Balance = IF(bl.Type IN ('Invoice', 'Third Party'), vi.Balance - bl.Amount, vi.Balance),
          vi.HoldBalance = IF(bl.Type = 'Hold', vi.HoldBalance - bl.Amount, vi.HoldBalance),
          vi.RetentionBalance = IF(bl.Type = 'Retention', vi.RetentionBalance - bl.Amount, vi.RetentionBalance)
      WHERE bl.TransactionRefNo = TransRefno;
      UPDATE SPPODetails s JOIN BankTransactionsLog bl ON bl.No = s.SPPONo SET s.Advance = IFNULL(s.Advance, 0) + bl.Amount
      WHERE bl.TransactionRefNo = TransRefno AND bl.Type = 'Advance';
      UPDATE SupplierPO sp JOIN BankTransactionsLog bl ON bl.No = sp.PONo SET sp.Advance = IFNULL(sp.Advance, 0) + bl.Amount
      WHERE bl.TransactionRefNo = TransRefno AND bl.Type = 'Advance';
      -- the money leaves the bank, or the paying cost centre's cash
      UPDATE BankDetails b JOIN BankTransactions bt ON bt.BankID = b.BankId SET b.Balance = b.Balance - IFNULL(bt.Debit, 0)
      WHERE bt.TransactionRefNo = TransRefno AND IFNULL(bt.BankorCash, 'Bank') <> 'Cash';
      UPDATE CostCenterBalance c JOIN BankTransactions bt ON bt.CCCode = c.CC_Code SET c.OpenningBalance = c.OpenningBalance - IFNULL(bt.Debit, 0)
      WHERE bt.TransactionRefNo = TransRefno AND bt.BankorCash = 'Cash';
    END IF;
    UPDATE CashBook cb JOIN BankTransactions bt ON bt.TransactionRefNo = cb.VoucherId SET cb.Status = bt.TransactionStatus
    WHERE cb.VoucherId = TransRefno AND cb.WorkFlowLevelID = 1607;
    SET ApproveVendorPayStatus = 'Submited';
  END IF;
END //

-- Whether a role may pay by bank (a bank exists) and by cash (the user has cost centres).
CREATE PROCEDURE spGetVendorPaymentCC(IN Roleid INT, IN Userid INT)
SELECT EXISTS (SELECT 1 FROM BankDetails b WHERE b.Status = 'Approved') BankAccess,
  EXISTS (SELECT 1 FROM UserCostCenters u WHERE u.UserId = Userid) CashAccess //

CREATE PROCEDURE spGetBanks()
SELECT CAST(b.BankId AS CHAR) Bankid, b.BankName BankVal FROM BankDetails b WHERE IFNULL(b.Status, 'Approved') = 'Approved' ORDER BY b.BankName //

CREATE PROCEDURE spGetTermloanForPayment()
SELECT DISTINCT t.LoanNo Loanno, t.LoanNo LoannoDesc FROM TermLoan t WHERE t.Status = 'Approved' //

CREATE PROCEDURE spGetAgencybyTermloan(IN Loanno VARCHAR(50))
SELECT t.Agencycode, CONCAT_WS(' , ', t.Agencycode, a.Agencyname) AgencyDesc FROM TermLoan t LEFT JOIN TermLoanAgency a ON a.Agencycode = t.Agencycode WHERE t.LoanNo = Loanno //
DELIMITER ;

DELIMITER //
-- ---------------------------------------------------------------- TDS
CREATE PROCEDURE spGetTDSCategories()
SELECT d.DCACode CATID, CONCAT(d.DCACode, ' , ', IFNULL(d.DCAName, '')) CATVAL FROM DCA d WHERE d.Status = 'Approved' ORDER BY d.DCACode //

CREATE PROCEDURE spGetTDSSubDCA()
SELECT s.SubDCACode SUBID, CONCAT(s.SubDCACode, ' , ', IFNULL(s.SubDCAName, '')) SUBVAL FROM SubDCA s WHERE s.Status = 'Approved'
ORDER BY s.SubDCACode //

CREATE PROCEDURE spGetTDSITCodes()
SELECT n.TDSCode ITID, n.TDSName ITVAL FROM TDSNames n ORDER BY n.TDSCode //

CREATE PROCEDURE spGetAllTdsCodes()
SELECT n.TDSCode TdsCode, n.TDSName TdsName FROM TDSNames n ORDER BY n.TDSCode //

-- Whether each TDS deduction (VendorTaxes id) has the amount to pay left: 'Sufficient' or 'Insufficient'.
CREATE PROCEDURE spCheckTDSbudget(IN Ids LONGTEXT, IN Amounts LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE res VARCHAR(100) DEFAULT 'Sufficient';
  WHILE i <= ListCount(Ids) DO
    IF IFNULL((SELECT t.Balance FROM VendorTaxes t WHERE t.VendorTaxId = ListItem(Ids, i)), 0) < ListNum(Amounts, i) THEN
      SET res = 'Insufficient';
    END IF;
    SET i = i + 1;
  END WHILE;
  SELECT res;
END //

-- SaveTDSPayment: one bank transaction paying the TDS deducted on approved invoices (Ids: their
-- VendorTaxes ids), awaiting approval.
CREATE PROCEDURE spInsertTDSPayment(IN Ids LONGTEXT, IN TdsAmounts LONGTEXT, IN TdsInvoicenos LONGTEXT, IN TdsInvdates LONGTEXT,
  IN PaymentDate VARCHAR(50), IN Remarks VARCHAR(500), IN ModeOfPay VARCHAR(50), IN BankID INT, IN PayNo VARCHAR(50),
  IN PaymentAmount DECIMAL(18,2), IN Createdby VARCHAR(100), IN Roleid INT, OUT PaymentSucess VARCHAR(100))
BEGIN
  DECLARE ref VARCHAR(50);
  DECLARE i INT DEFAULT 1;
  IF ListCount(Ids) = 0 THEN
    SET PaymentSucess = 'Nothing to pay';
  ELSEIF IFNULL(PaymentAmount, 0) <= 0 THEN
    SET PaymentSucess = 'Amount required';
  ELSE
    INSERT INTO BankTransactions (TransactionRefNo, TypeOfTransactionId, BankID, BankorCash, ModeOfPay, Number, TransactionDate, Debit,
      Remarks, TransactionStatus, WorkFlowLevelId, CreatedBy)
    VALUES (BLNextRefNo(), (SELECT MIN(p.PaymentTypeID) FROM PaymentType p WHERE p.PaymentTypeName = 'TDS'), BankID, 'Bank', ModeOfPay, PayNo,
      IFNULL(PurDate(PaymentDate), NOW()), PaymentAmount, Remarks, '0', 1608, Createdby);
    SET ref = PurRef('TDS-', LAST_INSERT_ID());
    UPDATE BankTransactions bt SET bt.TransactionRefNo = ref WHERE bt.BankTransactionId = LAST_INSERT_ID();
    WHILE i <= ListCount(Ids) DO
      INSERT INTO BankTransactionsLog (TransactionRefNo, No, InvoiceNo, Amount, CCCode, DCACode, SubDCACode, Type)
      SELECT ref, CAST(t.VendorTaxId AS CHAR), t.InvoiceNo, ListNum(TdsAmounts, i), t.CCCode, t.DcaCode, t.SubdcaCode, 'TDS'
      FROM VendorTaxes t WHERE t.VendorTaxId = ListItem(Ids, i);
      SET i = i + 1;
    END WHILE;
    SET PaymentSucess = CONCAT('Submited$', ref);
  END IF;
END //

CREATE PROCEDURE spGetTDSPaymentbyNo(IN Transactionno VARCHAR(50))
SELECT bl.TransactionRefNo, bl.No Ids, bl.InvoiceNo Inovicenos, PurFmt(vi.InvoiceDate) InoviceDates, PurFmt(vi.InvMakingDate) InoviceMakingDates,
  bl.CCCode CostCenter, CONCAT_WS(' , ', bl.CCCode, c.CC_Name) CCName, bl.DCACode, bl.SubDCACode Subdca, CAST(bl.Amount AS CHAR) Amounts,
  t.Amount DeductionAmount, t.Balance DeductionBalance, vi.BasicValue InvBasicValue, CAST(bl.Amount AS CHAR) TransactionAmount
FROM BankTransactionsLog bl LEFT JOIN VendorTaxes t ON CAST(t.VendorTaxId AS CHAR) = bl.No
LEFT JOIN VendorInvoice vi ON vi.InvoiceNo = bl.InvoiceNo AND vi.VendorId = t.VendorCode
LEFT JOIN Cost_Center c ON c.CC_Code = bl.CCCode
WHERE bl.TransactionRefNo = Transactionno ORDER BY bl.Id //

-- ApproveTDSPayment: at the last level the amounts paid come off the deductions' balances.
CREATE PROCEDURE spApproveTDSPayment(IN Transactionrefno VARCHAR(50), IN Roleid INT, IN Action VARCHAR(50), IN Createdby VARCHAR(100),
  IN Notes VARCHAR(500), OUT ApproveStatus VARCHAR(100))
BEGIN
  UPDATE BankTransactions bt SET bt.TransactionStatus = WorkFlowNextStatus(bt.WorkFlowLevelId, Roleid, Action), bt.ApprovalNote = Notes
  WHERE bt.TransactionRefNo = Transactionrefno AND bt.WorkFlowLevelId = 1608
    AND bt.TransactionStatus = CAST(WorkFlowRoleLevel(bt.WorkFlowLevelId, Roleid) - 1 AS CHAR);
  IF ROW_COUNT() = 0 THEN
    SET ApproveStatus = 'Failed';
  ELSE
    UPDATE VendorTaxes t JOIN BankTransactionsLog bl ON bl.No = CAST(t.VendorTaxId AS CHAR)
      JOIN BankTransactions bt ON bt.TransactionRefNo = bl.TransactionRefNo
    SET t.Balance = t.Balance - bl.Amount
    WHERE bl.TransactionRefNo = Transactionrefno AND bt.TransactionStatus = 'Approved';
    UPDATE BankDetails b JOIN BankTransactions bt ON bt.BankID = b.BankId SET b.Balance = b.Balance - IFNULL(bt.Debit, 0)
    WHERE bt.TransactionRefNo = Transactionrefno AND bt.TransactionStatus = 'Approved';
    SET ApproveStatus = 'Submited';
  END IF;
END //

-- The TDS deducted on approved invoices (deductions on a TDS DCA: of TDSConfig, of type of tax TDS, or
-- named so; by cost centre, DCA, sub-DCA, dates), and for 'View' also
-- the totals by TDS code of the vendors.
CREATE PROCEDURE spViewVendorTDSReport(IN CCVal VARCHAR(50), IN Catid VARCHAR(50), IN FromDate VARCHAR(50), IN ToDate VARCHAR(50),
  IN type VARCHAR(20), IN ItSdca VARCHAR(50))
BEGIN
  SELECT t.VendorTaxId, PurFmt(vi.InvoiceDate) date, PurFmt(vi.InvoiceDate) PaymentDate, t.InvoiceNo, v.VendorName, t.CCCode,
    t.CCCode Costcenter, t.DcaCode ItemCategoryCode, t.SubdcaCode Subdca, v.TDSCode ITCode, v.TDSCode Itcode, v.TDSCode TDSITCode,
    CAST(vi.BasicValue AS CHAR) Basicvalue, CAST(t.Amount AS CHAR) TdsAmount, CAST(t.Balance AS CHAR) TdsAmountBal, v.PanNo panno
  FROM VendorTaxes t JOIN VendorInvoice vi ON vi.InvoiceNo = t.InvoiceNo AND vi.VendorId = t.VendorCode
  JOIN VendorDetails v ON v.VendorCode = t.VendorCode
  WHERE t.Type = 'Deduction' AND t.TaxType = 'TDS' AND vi.Status = 'Approved'
    AND (IFNULL(CCVal, '') IN ('', 'Select', 'All') OR t.CCCode = CCVal)
    AND (IFNULL(Catid, '') IN ('', 'Select', 'All') OR t.DcaCode = Catid)
    AND (IFNULL(ItSdca, '') IN ('', 'Select', 'All') OR t.SubdcaCode = ItSdca)
    AND (PurDate(FromDate) IS NULL OR vi.InvoiceDate >= PurDate(FromDate))
    AND (PurDate(ToDate) IS NULL OR vi.InvoiceDate <= PurDate(ToDate))
  ORDER BY vi.InvoiceDate;
  SELECT IFNULL(v.TDSCode, '') MITCode, IFNULL(MAX(c.TdsName), '') MITName, CAST(SUM(t.Balance) AS CHAR) MTdsAmountBal,
    CAST(SUM(vi.BasicValue) AS CHAR) MBasicvalue
  FROM VendorTaxes t JOIN VendorInvoice vi ON vi.InvoiceNo = t.InvoiceNo AND vi.VendorId = t.VendorCode
  JOIN VendorDetails v ON v.VendorCode = t.VendorCode LEFT JOIN TDSNames c ON c.TDSCode = v.TDSCode
  WHERE t.Type = 'Deduction' AND t.TaxType = 'TDS' AND vi.Status = 'Approved'
    AND (IFNULL(CCVal, '') IN ('', 'Select', 'All') OR t.CCCode = CCVal)
    AND (IFNULL(Catid, '') IN ('', 'Select', 'All') OR t.DcaCode = Catid)
    AND (IFNULL(ItSdca, '') IN ('', 'Select', 'All') OR t.SubdcaCode = ItSdca)
    AND (PurDate(FromDate) IS NULL OR vi.InvoiceDate >= PurDate(FromDate))
    AND (PurDate(ToDate) IS NULL OR vi.InvoiceDate <= PurDate(ToDate))
  GROUP BY v.TDSCode;
END //

-- ---------------------------------------------------------------- Reports and look-ups
-- GSTDetailedReport: the GST of approved vendor invoices (of the clients' invoices for type 'Client') for a
-- company GST number and dates.
CREATE PROCEDURE spGetGST(IN GST VARCHAR(50), IN FromDate VARCHAR(50), IN ToDate VARCHAR(50), IN type VARCHAR(50))
BEGIN
  IF type = 'Client' THEN
    SELECT PurFmt(i.InvoiceDate) Invoice_date, PurFmt(i.CreatedOn) Modifieddate, i.ClientInvoiceNo, c.ClientName, i.ClientGSTNo ClientGST,
      CAST(i.BasicValue AS CHAR) ClientBasic, CAST(IFNULL(SUM(IF(ct.Taxtype = 'IGST', ct.TaxValue, 0)), 0) AS CHAR) ClientIGST,
      CAST(IFNULL(SUM(IF(ct.Taxtype = 'CGST', ct.TaxValue, 0)), 0) AS CHAR) ClientCGST,
      CAST(IFNULL(SUM(IF(ct.Taxtype = 'SGST', ct.TaxValue, 0)), 0) AS CHAR) ClientSGST, CAST(i.Total AS CHAR) Total
    FROM ClientInvoice i LEFT JOIN Client c ON c.ClientCode = i.ClientCode LEFT JOIN ClientTaxes ct ON ct.ClientInvoiceNo = i.ClientInvoiceNo
    WHERE i.Status = 'Approved' AND (IFNULL(GST, '') IN ('', 'Select', 'All') OR i.CompanyGST = GST)
      AND (PurDate(FromDate) IS NULL OR i.InvoiceDate >= PurDate(FromDate))
      AND (PurDate(ToDate) IS NULL OR i.InvoiceDate <= PurDate(ToDate))
    GROUP BY i.ClientInvoiceId, i.InvoiceDate, i.CreatedOn, i.ClientInvoiceNo, c.ClientName, i.ClientGSTNo, i.BasicValue, i.Total
    ORDER BY i.InvoiceDate;
  ELSE
    SELECT PurFmt(vi.InvoiceDate) Invoice_date, PurFmt(vi.CreatedOn) Modifieddate, vi.InvoiceNo VendorInvoiceNo, v.VendorName,
      vi.VendorGSTNo VendorGSTNo, CAST(vi.BasicValue AS CHAR) VendorBasicValue,
      CAST(IFNULL(SUM(IF(t.TaxType = 'IGST', t.Amount, 0)), 0) AS CHAR) VendorIGST,
      CAST(IFNULL(SUM(IF(t.TaxType = 'CGST', t.Amount, 0)), 0) AS CHAR) VendorCGST,
      CAST(IFNULL(SUM(IF(t.TaxType = 'SGST', t.Amount, 0)), 0) AS CHAR) VendorSGST, CAST(vi.Total AS CHAR) Total
    FROM VendorInvoice vi JOIN VendorDetails v ON v.VendorCode = vi.VendorId
    LEFT JOIN VendorTaxes t ON t.InvoiceNo = vi.InvoiceNo AND t.VendorCode = vi.VendorId AND t.Type = 'GST'
    WHERE vi.Status = 'Approved' AND (IFNULL(GST, '') IN ('', 'Select', 'All') OR vi.CompanyGST = GST)
      AND (PurDate(FromDate) IS NULL OR vi.InvoiceDate >= PurDate(FromDate))
    AND (PurDate(ToDate) IS NULL OR vi.InvoiceDate <= PurDate(ToDate))
    GROUP BY vi.InvoiceId, vi.InvoiceDate, vi.CreatedOn, vi.InvoiceNo, v.VendorName, vi.VendorGSTNo, vi.BasicValue, vi.Total
    ORDER BY vi.InvoiceDate;
  END IF;
END //

-- ViewBankReport: each bank's deposits, withdrawals and balance from approved transactions.
CREATE PROCEDURE spViewBankReport()
SELECT b.BankName Bankname, b.BankName Name, CAST(IFNULL(SUM(bt.Credit), 0) AS CHAR) Deposit, CAST(IFNULL(SUM(bt.Debit), 0) AS CHAR) WithDraw,
  CAST(b.Balance AS CHAR) Balance
FROM BankDetails b LEFT JOIN BankTransactions bt ON bt.BankID = b.BankId AND bt.TransactionStatus = 'Approved'
GROUP BY b.BankId, b.BankName, b.Balance ORDER BY b.BankName //

-- ViewBankStatementGrid: a bank's approved transactions between two dates with the running balance.
CREATE PROCEDURE spViewBankStatementGrid(IN BankVal VARCHAR(50), IN FromDate VARCHAR(50), IN ToDate VARCHAR(50))
SELECT PurFmt(bt.TransactionDate) Date, bt.TransactionRefNo TranNo, bt.CCCode, NULL DCACode, bt.Number No, b.BankName Bankname,
  CAST(IFNULL(bt.Credit, 0) AS CHAR) Deposit, CAST(IFNULL(bt.Debit, 0) AS CHAR) WithDraw,
  CAST(b.OpeningBalance + IFNULL((SELECT SUM(IFNULL(p.Credit, 0) - IFNULL(p.Debit, 0)) FROM BankTransactions p WHERE p.BankID = b.BankId
    AND p.TransactionStatus = 'Approved' AND p.TransactionDate < PurDate(FromDate)), 0)
    + SUM(IFNULL(bt.Credit, 0) - IFNULL(bt.Debit, 0)) OVER (ORDER BY bt.TransactionDate, bt.BankTransactionId) AS CHAR) Balance,
  IFNULL(v.VendorName, bt.Remarks) Name
FROM BankTransactions bt JOIN BankDetails b ON b.BankId = bt.BankID LEFT JOIN VendorDetails v ON v.VendorCode = bt.PartyCode
WHERE bt.TransactionStatus = 'Approved' AND (CAST(b.BankId AS CHAR) = BankVal OR b.BankName = BankVal)
  AND (PurDate(FromDate) IS NULL OR bt.TransactionDate >= PurDate(FromDate))
  AND (PurDate(ToDate) IS NULL OR bt.TransactionDate < PurDate(ToDate) + INTERVAL 1 DAY)
ORDER BY bt.TransactionDate, bt.BankTransactionId //

CREATE PROCEDURE spGetCashvoucherCCs()
SELECT DISTINCT c.CC_Code CCid, CONCAT(c.CC_Code, ' , ', c.CC_Name) CCVal FROM Cost_Center c ORDER BY c.CC_Code //

CREATE PROCEDURE spCashVoucherReportGrid(IN CCVal VARCHAR(50), IN FromDate VARCHAR(50), IN ToDate VARCHAR(50))
SELECT cv.CCCode, cv.VoucherId VoucherCode, PurFmt(cv.VoucherDate) VoucherDate, PurFmt(cv.VoucherPaidDate) VoucherPaidDate, cv.Remarks, cv.CCCode FromCC,
  cv.Paid_Against ToCC, CAST(IFNULL(cv.Debit, cv.Credit) AS CHAR) Amount, cv.Status, CAST(cv.Id AS CHAR) Rid
FROM CashBook cv
WHERE (IFNULL(CCVal, '') IN ('', 'Select', 'All') OR cv.CCCode = CCVal OR cv.Paid_Against = CCVal)
  AND (PurDate(FromDate) IS NULL OR cv.VoucherDate >= PurDate(FromDate))
  AND (PurDate(ToDate) IS NULL OR cv.VoucherDate < PurDate(ToDate) + INTERVAL 1 DAY)
ORDER BY cv.VoucherDate //

-- The DCAs with an approved budget in a cost centre, and the sub-DCAs of a DCA.
CREATE PROCEDURE spGetDcasDetails(IN Id VARCHAR(50))
BEGIN CALL spGetSPPOInvTaxDCA(Id, NULL, NULL); END //

CREATE PROCEDURE spGetSDcasDetails(IN Id VARCHAR(50))
SELECT s.SubDCAID, s.SubDCACode, CONCAT(s.SubDCACode, ' , ', IFNULL(s.SubDCAName, '')) SubDCAIDSTR
FROM SubDCA s JOIN DCA d ON d.DCAID = s.DCAID WHERE (d.DCACode = Id OR CAST(d.DCAID AS CHAR) = Id) AND s.Status = 'Approved' //

CREATE PROCEDURE spGetDCAbyCCForSPPO(IN CCCode VARCHAR(50))
BEGIN CALL spGetDcasDetails(CCCode); END //

CREATE PROCEDURE spGetBudgetCCForSPPO()
SELECT DISTINCT c.CC_Code, CONCAT(c.CC_Code, ' , ', c.CC_Name) CC_Name
FROM Cost_Center c JOIN DCABudget b ON b.CCCode = c.CC_Code AND b.Status = 'Approved' ORDER BY c.CC_Code //
DELIMITER ;

DELIMITER //
-- CheckSPPOAmendDescriptions: 'Exists' when a new item's description is already an item of the
-- SPPO, 'Insufficient' when the amount taken off is above its balance, else 'Valid'.
CREATE PROCEDURE CheckNewItemDescriptionsforAmend(IN VendorCode VARCHAR(50), IN CCCode VARCHAR(50), IN SPPONo VARCHAR(100),
  IN SubstractAmount DOUBLE, IN NewItemDescriptions LONGTEXT)
SELECT CASE
  WHEN EXISTS (SELECT 1 FROM SPPOItems si WHERE si.SPPONo = SPPONo AND FIND_IN_SET(si.Description, NewItemDescriptions)) THEN 'Exists'
  WHEN IFNULL(SubstractAmount, 0) > IFNULL((SELECT s.Balance FROM SPPODetails s WHERE s.SPPONo = SPPONo), 0) THEN 'Insufficient'
  ELSE 'Valid' END //
DELIMITER ;
