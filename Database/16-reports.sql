-- Reports: accrued interest and depreciation, assets depreciation, client invoices, supplier POs,
-- supplier and service PO invoices, vendor invoices, stock reconciliation, profit and loss, the
-- home chart and employee data, each read from the records that the other areas' routes create.

-- The home chart's budget access: the roles at a level of this operation see the budget list.
INSERT IGNORE INTO MasterOperation (MasterOperationID, MasterOperationCode, MasterOperationDescription) VALUES
  (1900, 'BudgetReport', 'Budget report on the home chart');

DELIMITER //
-- A report's cost centre list: cost centres with an accrued ('1', 'Accrued') or depreciation
-- ('2', 'Depreciation') value.
CREATE PROCEDURE spGetAccruedDepreciationCCForReport(IN Type VARCHAR(50))
SELECT DISTINCT c.CC_Id, c.CC_Code, CONCAT(c.CC_Code, ' , ', c.CC_Name) AS CC_Name
FROM CCAccruedValues v JOIN Cost_Center c ON c.CC_Code = v.CCCode
WHERE v.ReportType = CASE Type WHEN '1' THEN 'Accrued' WHEN '2' THEN 'Depreciation' ELSE Type END
ORDER BY c.CC_Id //

-- The accrued interest report's day summary: the cost centre's approved payments of the day of a row of
-- the report (Type '1': the Date; '2', today's row: the last day of movement up to the Date, else today),
-- counted as spCCAccruedInterest counts them: each line of a bank transaction (its invoice's date, the
-- bank) and each cash book voucher (the paying cost centre), with its DCA, sub-DCA and IT head.
CREATE PROCEDURE spGetAccruedInterestReportSummary(IN CCCode VARCHAR(50), IN Date VARCHAR(50), IN Type VARCHAR(20))
BEGIN
  DECLARE day DATE DEFAULT IFNULL(BLDate(Date), CURDATE());
  WITH moves AS (
    SELECT DATE(b.TransactionDate) AS d, vi.InvoiceDate AS inv, b.TransactionDate AS paid, bd.BankName AS src, COALESCE(l.DCACode, g.DCACode) AS dca,
      COALESCE(l.SubDCACode, g.SubDCACode) AS sdca, NULL AS it, b.Remarks AS descr, 0 AS cash, IF(b.Credit > 0, 0, l.Amount) AS bank
    FROM BankTransactionsLog l JOIN BankTransactions b ON b.TransactionRefNo = l.TransactionRefNo
    LEFT JOIN ClientInvoice ci ON ci.ClientInvoiceNo = l.No LEFT JOIN GeneralPayment g ON g.TransactionRefNo = l.TransactionRefNo
    LEFT JOIN VendorInvoice vi ON vi.InvoiceNo = l.InvoiceNo AND vi.PONo = l.No LEFT JOIN BankDetails bd ON bd.BankId = b.BankID
    WHERE b.TransactionStatus = 'Approved' AND IFNULL(b.BankorCash, 'Bank') <> 'Cash' AND COALESCE(l.CCCode, ci.CCCode, g.CCCode, b.CCCode) = CCCode
    UNION ALL
    SELECT DATE(IFNULL(c.VoucherPaidDate, c.VoucherDate)), c.VoucherDate, IFNULL(c.VoucherPaidDate, c.VoucherDate), c.CCCode, c.DCACode,
      c.SubDca, c.ITCode, IFNULL(c.Remarks, c.PaidTo), c.Debit, 0
    FROM CashBook c
    WHERE c.Status = 'Approved' AND c.Debit > 0 AND c.VoucherType <> 'CCTransfer' AND IFNULL(c.Paid_Against, c.CCCode) = CCCode)
  SELECT DATE_FORMAT(IFNULL(m.inv, m.paid), '%d-%b-%Y') AS InvoiceDate, DATE_FORMAT(m.paid, '%d-%b-%Y') AS PaidDate, m.src AS TransactionFrom,
    m.dca AS DCA, m.sdca AS SubDCA, IFNULL(m.it, i.IT_Code) AS ITHead, m.descr AS Description, CAST(m.cash AS DOUBLE) AS Cash,
    CAST(m.bank AS DOUBLE) AS Bank, CAST(m.cash + m.bank AS DOUBLE) AS TotalExpense
  FROM moves m LEFT JOIN SubDCA s ON s.SubDCACode = m.sdca LEFT JOIN IT i ON i.IT_ID = s.ITCodeID
  WHERE m.cash + m.bank > 0 AND m.d = IF(Type = '2', (SELECT MAX(x.d) FROM moves x WHERE x.d <= day), day)
  ORDER BY m.paid;
END //

-- Home chart: approved budgets of open, approved cost centres, performing first, then the others.
CREATE PROCEDURE spGetChartData()
BEGIN
  SELECT c.CC_Code AS CCCode, c.CC_Name, SUM(b.BudgetValue) AS BudgetValue
  FROM Cost_Center c JOIN CCBudget b ON b.CCCode = c.CC_Code AND b.Status = 'Approved'
  WHERE c.Status = 'Approved' AND c.CC_Status = 'Open' AND c.CC_Type = 'Performing' GROUP BY c.CC_Code, c.CC_Name ORDER BY c.CC_Code;
  SELECT c.CC_Code AS CCCode, c.CC_Name, SUM(b.BudgetValue) AS BudgetValue
  FROM Cost_Center c JOIN CCBudget b ON b.CCCode = c.CC_Code AND b.Status = 'Approved'
  WHERE c.Status = 'Approved' AND c.CC_Status = 'Open' AND IFNULL(c.CC_Type, '') <> 'Performing' GROUP BY c.CC_Code, c.CC_Name ORDER BY c.CC_Code;
END //

-- A report filter value that stands for every value.
CREATE FUNCTION RptAll(v VARCHAR(4000)) RETURNS BOOLEAN DETERMINISTIC
RETURN IFNULL(TRIM(v), '') IN ('', 'Select All', 'All', '0', 'null') //

-- The first and the last day of a financial year written 'YYYY', 'YYYY-YY' or 'YYYY-YYYY'.
CREATE FUNCTION RptFYStart(y VARCHAR(20)) RETURNS DATE DETERMINISTIC
RETURN STR_TO_DATE(CONCAT(LEFT(y, 4), '-04-01'), '%Y-%m-%d') //
CREATE FUNCTION RptFYEnd(y VARCHAR(20)) RETURNS DATE DETERMINISTIC
RETURN STR_TO_DATE(CONCAT(LEFT(y, 4) + 1, '-03-31'), '%Y-%m-%d') //

-- Client invoices of the chosen client, sub-client, cost centre, PO and invoice dates, one row an
-- invoice and its approved receipt (an invoice not yet paid: one row with credit 0). Type
-- 'Paid' keeps the invoices with a receipt, 'Unpaid' the others.
CREATE PROCEDURE spGetClientInvoice(IN Client VARCHAR(50), IN SubClient VARCHAR(50), IN `From` VARCHAR(50), IN `To` VARCHAR(50),
  IN CCCode VARCHAR(4000), IN PO VARCHAR(4000), IN Type VARCHAR(50))
SELECT i.ClientCode, i.SubClientCode, i.ClientInvoiceNo, i.PONumber AS PoNumber, i.RANO, DATE_FORMAT(i.InvoiceDate, '%d-%b-%Y') AS InvoiceDate,
  DATE_FORMAT(b.TransactionDate, '%d-%b-%Y') AS date, i.CCCode, IFNULL(i.BasicValue, 0) AS BasicValue,
  IFNULL((SELECT SUM(t.TaxValue) FROM ClientTaxes t WHERE t.ClientInvoiceNo = i.ClientInvoiceNo), 0) AS txtamt, IFNULL(i.Total, 0) AS Total,
  IFNULL(i.RetentionBalance, 0) AS Retention, IFNULL(i.AdvanceBalance, 0) AS Advance, IFNULL(i.HoldBalance, 0) AS Hold,
  IFNULL((SELECT SUM(d.DeducationValue) FROM ClientDeducations d WHERE d.ClientInvoiceNo = i.ClientInvoiceNo AND d.TransactionRefNo = b.TransactionRefNo), 0) AS ClientDed,
  0 AS AnyOther, IFNULL(l.Amount, 0) AS credit, p.PaymentTypeName AS paymenttype, i.Status AS status, b.TransactionStatus
FROM ClientInvoice i
LEFT JOIN BankTransactionsLog l ON l.No = i.ClientInvoiceNo
  AND EXISTS (SELECT 1 FROM BankTransactions x WHERE x.TransactionRefNo = l.TransactionRefNo AND x.TransactionStatus = 'Approved' AND x.Credit > 0)
LEFT JOIN BankTransactions b ON b.TransactionRefNo = l.TransactionRefNo
LEFT JOIN PaymentType p ON p.PaymentTypeID = b.TypeOfTransactionId
WHERE i.Status = 'Approved'
  AND (RptAll(Client) OR i.ClientCode = Client) AND (RptAll(SubClient) OR i.SubClientCode = SubClient)
  AND (RptAll(CCCode) OR FIND_IN_SET(i.CCCode, REPLACE(CCCode, ' ', ''))) AND (RptAll(PO) OR FIND_IN_SET(i.PONumber, REPLACE(PO, ' ', '')))
  AND (RptAll(`From`) OR i.InvoiceDate >= PurDate(`From`)) AND (RptAll(`To`) OR i.InvoiceDate < PurDate(`To`) + INTERVAL 1 DAY)
  AND (IFNULL(Type, '') NOT IN ('Paid', 'Unpaid') OR (Type = 'Paid') = (l.Id IS NOT NULL))
ORDER BY i.InvoiceDate, i.ClientInvoiceId, b.TransactionDate //

-- Vendor invoice report: the cost centres of a vendor's approved invoices.
CREATE PROCEDURE spGetVendorInvoiceCC(IN VendorCode VARCHAR(50), IN VendorType VARCHAR(50))
SELECT DISTINCT c.CC_Id, c.CC_Code, CONCAT(c.CC_Code, ' , ', c.CC_Name) AS CC_Name
FROM VendorInvoice vi JOIN Cost_Center c ON c.CC_Code = vi.CCCode JOIN VendorDetails v ON v.VendorCode = vi.VendorId
WHERE vi.VendorId = VendorCode AND vi.Status = 'Approved' AND (RptAll(VendorType) OR v.Type = VendorType)
ORDER BY c.CC_Id //

-- The POs of a vendor's approved invoices at the chosen cost centres.
CREATE PROCEDURE spGetPOForInvoiceReport(IN VendorCode VARCHAR(50), IN VendorType VARCHAR(50), IN CCCodes VARCHAR(4000))
SELECT DISTINCT vi.PONo AS SPPONo, CONCAT(vi.PONo, ' , ', vi.CCCode) AS SPPONoDesc
FROM VendorInvoice vi JOIN VendorDetails v ON v.VendorCode = vi.VendorId
WHERE vi.VendorId = VendorCode AND vi.Status = 'Approved' AND (RptAll(VendorType) OR v.Type = VendorType)
  AND (RptAll(CCCodes) OR FIND_IN_SET(vi.CCCode, REPLACE(CCCodes, ' ', '')))
ORDER BY vi.PONo //

-- A vendor's approved invoices of the chosen cost centres, POs, financial year and dates.
CREATE PROCEDURE spGetInvoiceDataForReport(IN VendorCode VARCHAR(50), IN VendorType VARCHAR(50), IN CCCodes VARCHAR(4000),
  IN PONos VARCHAR(4000), IN Year VARCHAR(20), IN `From` VARCHAR(50), IN `To` VARCHAR(50))
SELECT vi.InvoiceId, vi.InvoiceNo, vi.MRRNo, DATE_FORMAT(vi.InvoiceDate, '%d-%b-%Y') AS InvoiceDate,
  DATE_FORMAT(vi.InvMakingDate, '%d-%b-%Y') AS InvMakingDate, vi.PONo, vi.CCCode, vi.DCACode, vi.SubDCA AS SubDCACode, NULL AS ITCode,
  c.CC_Name AS CCName, IFNULL(vi.BasicValue, 0) AS BasicValue, IFNULL(vi.Balance, 0) AS Balance, IFNULL(vi.NetAmount, 0) AS NetAmount,
  IF(IFNULL(vi.GSTAmount, 0) > 0 OR EXISTS (SELECT 1 FROM VendorTaxes t WHERE t.InvoiceNo = vi.InvoiceNo AND t.Type = 'GST'), 'Yes', 'No') AS TaxApplicable,
  vi.VendorGSTNo AS VendorGST, vi.GSTType, vi.CompanyGST
FROM VendorInvoice vi JOIN VendorDetails v ON v.VendorCode = vi.VendorId LEFT JOIN Cost_Center c ON c.CC_Code = vi.CCCode
WHERE vi.VendorId = VendorCode AND vi.Status = 'Approved' AND (RptAll(VendorType) OR v.Type = VendorType)
  AND (RptAll(CCCodes) OR FIND_IN_SET(vi.CCCode, REPLACE(CCCodes, ' ', '')))
  AND (RptAll(PONos) OR FIND_IN_SET(vi.PONo, REPLACE(PONos, ' ', '')))
  AND (RptAll(Year) OR vi.InvoiceDate >= RptFYStart(Year) AND vi.InvoiceDate < RptFYEnd(Year) + INTERVAL 1 DAY)
  AND (RptAll(`From`) OR vi.InvoiceDate >= PurDate(`From`)) AND (RptAll(`To`) OR vi.InvoiceDate < PurDate(`To`) + INTERVAL 1 DAY)
ORDER BY vi.InvoiceDate, vi.InvoiceId //

-- The approved payments of an invoice, by bank or by cash.
CREATE PROCEDURE RptInvoicePayments(IN InvoiceNo VARCHAR(100), IN BankorCash VARCHAR(10))
SELECT p.PaymentTypeName AS PaymentType, b.PartyCode AS VendorCode, l.No AS SPPONo, bd.BankName AS Name, CAST(b.BankID AS CHAR) AS BankId,
  b.ModeOfPay AS ModeofPay, b.Number, DATE_FORMAT(b.TransactionDate, '%d-%b-%Y') AS TransactionDate, CAST(l.Amount AS CHAR) AS TransactionAmount,
  b.Remarks
FROM BankTransactionsLog l JOIN BankTransactions b ON b.TransactionRefNo = l.TransactionRefNo
LEFT JOIN PaymentType p ON p.PaymentTypeID = b.TypeOfTransactionId LEFT JOIN BankDetails bd ON bd.BankId = b.BankID
WHERE l.InvoiceNo = InvoiceNo AND b.TransactionStatus = 'Approved' AND IFNULL(b.BankorCash, 'Bank') = BankorCash
ORDER BY b.TransactionDate, b.BankTransactionId //

-- A service PO invoice's taxes, other charges, deductions, bank and cash payments.
CREATE PROCEDURE spGetSPPOInvoiceReportSummary(IN RegdNo VARCHAR(100), IN PONo VARCHAR(100), IN CCCode VARCHAR(50), IN Type VARCHAR(50),
  IN VendorCode VARCHAR(50), IN Year VARCHAR(20))
BEGIN
  SELECT CAST(t.VendorTaxId AS CHAR) AS VendorTaxId, t.TaxType, t.CCCode, t.DcaCode AS DCACode, t.SubdcaCode AS SubDCACode, t.RegdNo AS TaxNo,
    CAST(t.Amount AS DECIMAL(18,2)) AS Amount
  FROM VendorTaxes t WHERE t.InvoiceNo = RegdNo AND t.Type = 'GST' ORDER BY t.VendorTaxId;
  SELECT CAST(t.VendorTaxId AS CHAR) AS VendorTaxId, t.TaxType, t.CCCode, t.DcaCode AS DCACode, t.SubdcaCode AS SubDCACode, t.RegdNo AS TaxNo,
    CAST(t.Amount AS DECIMAL(18,2)) AS Amount
  FROM VendorTaxes t WHERE t.InvoiceNo = RegdNo AND t.Type = 'Other' ORDER BY t.VendorTaxId;
  SELECT CAST(t.VendorTaxId AS CHAR) AS VendorTaxId, t.TaxType, t.CCCode, t.DcaCode AS DCACode, t.SubdcaCode AS SubDCACode, t.RegdNo AS TaxNo,
    CAST(t.Amount AS DECIMAL(18,2)) AS Amount
  FROM VendorTaxes t WHERE t.InvoiceNo = RegdNo AND t.Type = 'Deduction' ORDER BY t.VendorTaxId;
  CALL RptInvoicePayments(RegdNo, 'Bank');
  CALL RptInvoicePayments(RegdNo, 'Cash');
END //

-- A supplier invoice's bank and cash payments.
CREATE PROCEDURE spGetSupplierInvoiceReportSummary(IN RegdNo VARCHAR(100), IN PONo VARCHAR(100), IN CCCode VARCHAR(50), IN Type VARCHAR(50),
  IN VendorCode VARCHAR(50), IN Year VARCHAR(20), IN MRRNo VARCHAR(100))
BEGIN
  CALL RptInvoicePayments(RegdNo, 'Bank');
  CALL RptInvoicePayments(RegdNo, 'Cash');
END //

-- Stock movements of the approved records: received (receipts, less lost and damaged on the way),
-- transferred out, issued, and lost or damaged at the cost centre.
CREATE VIEW RptStockMoves AS
  SELECT 'Received' AS Movement, l.CCCode, l.ItemCode, r.MrrNo AS RefNo, r.Date, l.IssuedQty - IFNULL(l.LostQty, 0) - IFNULL(l.DamagedQty, 0) AS Qty, r.Remarks
  FROM TransferReceiptList l JOIN TransferReceipt r ON r.MrrNo = l.MrrNo WHERE r.Status = 'Approved'
  UNION ALL
  SELECT 'Transferred', t.FromCC, l.ItemCode, t.Refno, t.Date, l.Qty, t.Remarks
  FROM ItemsTransferList l JOIN ItemsTransfer t ON t.Refno = l.Refno WHERE t.Status = 'Approved'
  UNION ALL
  SELECT 'Issued', d.CCCode, l.ItemCode, d.TranNo, d.Date, l.Qty, d.Remarks
  FROM DailyIssueList l JOIN DailyIssue d ON d.TranNo = l.TranNo WHERE d.Status = 'Approved'
  UNION ALL
  SELECT 'LostDamaged', r.CCCode, l.ItemCode, r.RefNo, r.Date, IFNULL(l.LostQty, 0) + IFNULL(l.DamagedQty, 0), r.Remarks
  FROM LostDamagedItems l JOIN LostDamagedReport r ON r.RefNo = l.RefNo WHERE r.Status = 'Approved' //

-- Stock reconciliation of a cost centre (Type: an item category, or all): what came in and went
-- out of each item, the quantity that should be left, the stock and the difference.
CREATE PROCEDURE spStockReconcilation(IN CCCode VARCHAR(50), IN Type VARCHAR(50))
SELECT x.ItemCode, ic.ItemName, ic.Units, SUM(IF(x.Movement = 'Received', x.Qty, 0)) AS Received,
  SUM(IF(x.Movement = 'Transferred', x.Qty, 0)) AS Transferred, SUM(IF(x.Movement = 'Issued', x.Qty, 0)) AS Issued,
  SUM(IF(x.Movement = 'LostDamaged', x.Qty, 0)) AS LostDamaged, SUM(IF(x.Movement = 'Received', x.Qty, -x.Qty)) AS Expected,
  IFNULL(s.Quantity, 0) AS Stock, IFNULL(s.Quantity, 0) - SUM(IF(x.Movement = 'Received', x.Qty, -x.Qty)) AS Difference
FROM RptStockMoves x JOIN ItemCodes ic ON ic.ItemCode = x.ItemCode LEFT JOIN Stock s ON s.CCCode = x.CCCode AND s.ItemCode = x.ItemCode
WHERE x.CCCode = CCCode AND (RptAll(Type) OR ic.ItemCodeType = Type)
GROUP BY x.ItemCode, ic.ItemName, ic.Units, s.Quantity ORDER BY x.ItemCode //

-- The records behind one figure of the reconciliation (For: Received, Transferred, Issued,
-- LostDamaged, or all).
CREATE PROCEDURE spStockReconcilationDetailView(IN CCCode VARCHAR(50), IN Type VARCHAR(50), IN `For` VARCHAR(50), IN ItemCode VARCHAR(50))
SELECT x.Movement, x.RefNo, DATE_FORMAT(x.Date, '%d-%b-%Y') AS Date, x.ItemCode, ic.ItemName, x.Qty, x.Remarks
FROM RptStockMoves x JOIN ItemCodes ic ON ic.ItemCode = x.ItemCode
WHERE x.CCCode = CCCode AND (RptAll(ItemCode) OR x.ItemCode = ItemCode) AND (RptAll(`For`) OR x.Movement = `For`)
  AND (RptAll(Type) OR ic.ItemCodeType = Type)
ORDER BY x.Date, x.RefNo //

-- Profit and loss of the financial years FromYear to ToYear (or of the dates given): each approved
-- ledger of an income or expenditure group, its opening balance of the period and its approved
-- journal entries; direct (gross profit) expenses, direct income, indirect expenses, indirect income.
CREATE PROCEDURE spGetProfitandLossReport(IN FromYear VARCHAR(20), IN ToYear VARCHAR(20), IN ReportTypeName VARCHAR(50))
BEGIN
  DECLARE d1 DATE DEFAULT IF(LENGTH(FromYear) > 9, PurDate(FromYear), RptFYStart(FromYear));
  DECLARE d2 DATE DEFAULT IF(LENGTH(ToYear) > 9, PurDate(ToYear), RptFYEnd(IFNULL(NULLIF(ToYear, ''), FromYear)));
  DROP TEMPORARY TABLE IF EXISTS RptPL;
  CREATE TEMPORARY TABLE RptPL AS
  SELECT CAST(l.LedgerId AS CHAR) AS ID, g.GroupId, g.GroupName, IFNULL(l.SubGroupId, 0) AS SubGroupId, sg.Name AS SubGroupName,
    CAST(IFNULL(l.SubGroupId, g.Id) AS CHAR) AS ParentID, g.NatureGroupId, l.LedgerId AS LedgerID, l.LedgerName,
    CAST(IF(l.BalanceAsOnDate IS NULL OR DATE(l.BalanceAsOnDate) BETWEEN d1 AND d2, l.OpeningBalance, 0)
      + IFNULL((SELECT SUM(IF(g.NatureGroupId = 'E', e.Debit - e.Credit, e.Credit - e.Debit)) FROM LedgerEntries e
                WHERE e.LedgerId = l.LedgerId AND DATE(e.EntryDate) BETWEEN d1 AND d2), 0) AS DOUBLE) AS Value,
    IFNULL(g.GrossProfitCalc, 'N') AS Grossprofitcalc, l.LedgerName AS Name
  FROM Ledger l JOIN MasterGroups g ON g.GroupId = l.GroupId LEFT JOIN SubGroup sg ON sg.Id = l.SubGroupId
  WHERE l.Status = 'Approved' AND g.Status = 'Approved' AND g.NatureGroupId IN ('I', 'E');
  SELECT * FROM RptPL WHERE NatureGroupId = 'E' AND Grossprofitcalc = 'Y' ORDER BY GroupName, LedgerName;
  SELECT * FROM RptPL WHERE NatureGroupId = 'I' AND Grossprofitcalc = 'Y' ORDER BY GroupName, LedgerName;
  SELECT * FROM RptPL WHERE NatureGroupId = 'E' AND Grossprofitcalc <> 'Y' ORDER BY GroupName, LedgerName;
  SELECT * FROM RptPL WHERE NatureGroupId = 'I' AND Grossprofitcalc <> 'Y' ORDER BY GroupName, LedgerName;
  DROP TEMPORARY TABLE RptPL;
END //
DELIMITER ;
