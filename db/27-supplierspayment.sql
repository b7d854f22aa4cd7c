-- SuppliersPayment: payment (Vr#) and receipt (Rt#) vouchers, their cheque/transfer rows, staff
-- payments, approvals. Written from what the form sends and reads.

-- One row per non-cash voucher (cheque, DD, transfer): the cheque register lists it by tranType
-- ('SP' payments, 'CR' receipts) joined to customers (accId), accounts (bankAccId), paymentModes
-- (modeId) and chequeStatus (statusId).
CREATE TABLE nonCashSources (
    srcId int NOT NULL PRIMARY KEY,
    entryNo varchar(50),
    modeId smallint,
    insDate smalldatetime,
    tranDate smalldatetime,
    bankAccId int,
    insAmount float,
    cashDiscount float,
    charges float,
    charges2 float,
    debitCustomer char(1),
    accId int,
    statusId smallint,
    statusDate smalldatetime,
    locationId smallint,
    tranType char(2),
    remarks varchar(200),
    lmyUserId int,
    lmyDateId int,
    CONSTRAINT UQ__nonCashSources UNIQUE (entryNo, bankAccId, tranType)
);
GO

-- Parties of one class (csb: S supplier, C customer, ...) from an account id on, when the caller
-- asks for a class with @pFromAccId; the earlier callers (no @pFromAccId) get every customer.
ALTER PROCEDURE select_customers_all @pCsb char(1) = 'P', @pFromAccId int = 0 AS
SELECT accId, custNo, csb, customer FROM customers
WHERE @pFromAccId = 0 OR (csb = @pCsb AND accId >= @pFromAccId) ORDER BY customer
GO

CREATE PROCEDURE add_nonCashSources @pSrcId int, @pEntryNo varchar(50), @pPaymentMode varchar(50), @pInsDate smalldatetime,
 @pTranDate smalldatetime, @pBank varchar(100), @pInsAmount float, @pCashDiscount float, @pCharges float, @pDebitCustomer char(1),
 @pParty varchar(200), @pStatus varchar(40), @pStatusDate smalldatetime, @pLocationId smallint, @pTranType char(2),
 @pRemarks varchar(200), @pLmyUserId int, @pLmyDateId int, @pCharges2 float = 0 AS
INSERT INTO nonCashSources (srcId, entryNo, modeId, insDate, tranDate, bankAccId, insAmount, cashDiscount, charges, charges2,
 debitCustomer, accId, statusId, statusDate, locationId, tranType, remarks, lmyUserId, lmyDateId)
VALUES (@pSrcId, @pEntryNo, (SELECT TOP 1 paymentModeId FROM paymentModes WHERE paymentMode = @pPaymentMode), @pInsDate, @pTranDate,
 (SELECT TOP 1 accId FROM accounts WHERE account = @pBank), @pInsAmount, @pCashDiscount, @pCharges, @pCharges2, @pDebitCustomer,
 ISNULL((SELECT TOP 1 accId FROM customers WHERE customer = @pParty), (SELECT TOP 1 accId FROM accounts WHERE account = @pParty)),
 (SELECT TOP 1 statusId FROM chequeStatus WHERE fstatus = @pStatus), @pStatusDate, @pLocationId, @pTranType, @pRemarks, @pLmyUserId, @pLmyDateId)
GO

-- Removes a voucher's cheque row and its journal lines (an edit writes both again); with
-- @pSourceAlso 'Y' the source row too.
CREATE PROCEDURE delete_nonCashSources @pSrcId int, @pSourceAlso char(1) = 'N' AS
DELETE FROM nonCashSources WHERE srcId = @pSrcId
DELETE FROM journal WHERE srcId = @pSrcId
IF @pSourceAlso = 'Y'
 DELETE FROM sources WHERE srcId = @pSrcId
GO

-- 'Y' when the entry number is held by more than one source (the caller has just written one).
CREATE PROCEDURE check_duplicate_entryNo_in_sources @pEntryNo varchar(50) AS
IF (SELECT COUNT(*) FROM sources WHERE entryNo = @pEntryNo) > 1 SELECT 'Y' ELSE SELECT 'N'
GO

-- The cheque row of a voucher by its entry number and party.
CREATE PROCEDURE get_concashSources_on_sources_entryNo @pEntryNo varchar(50), @pParty varchar(200), @pTranType char(2) AS
SELECT nc.entryNo, p.paymentMode, a.account 'bank', cs.fstatus, nc.insAmount, nc.cashDiscount, nc.charges, ISNULL(nc.charges2, 0) 'charges2',
 nc.debitCustomer, CONVERT(varchar, nc.tranDate, 106) 'tranDate', CONVERT(varchar, nc.insDate, 106) 'insDate',
 CONVERT(varchar, nc.statusDate, 106) 'statusDate', nc.remarks, nc.srcId
FROM nonCashSources nc JOIN sources s ON nc.srcId = s.srcId
 LEFT JOIN paymentModes p ON nc.modeId = p.paymentModeId LEFT JOIN accounts a ON nc.bankAccId = a.accId
 LEFT JOIN chequeStatus cs ON nc.statusId = cs.statusId LEFT JOIN customers c ON nc.accId = c.accId
WHERE s.entryNo = @pEntryNo AND nc.tranType = @pTranType AND c.customer = @pParty
GO

-- A journal line of a voucher by entry number and account names: debit @pDebitAc and credit
-- @pCreditAc, where a side the caller gave as CASH may also hold @pOtherAc (the party).
CREATE PROCEDURE get_journal_details_on_entryNo_debit_credit_account @pEntryNo varchar(50), @pDebitAc varchar(200),
 @pCreditAc varchar(200), @pOtherAc varchar(200), @pTt char(1) = 'S' AS
SELECT TOP 1 j.srcId, j.amount, CONVERT(varchar, s.fdate, 106) 'Date', s.entryNo2
FROM journal j JOIN sources s ON j.srcId = s.srcId
 JOIN accounts da ON j.debitAccId = da.accId JOIN accounts ca ON j.creditAccId = ca.accId
WHERE s.entryNo = @pEntryNo AND (da.account = @pDebitAc OR (@pDebitAc = 'CASH' AND da.account = @pOtherAc))
 AND (ca.account = @pCreditAc OR (@pCreditAc = 'CASH' AND ca.account = @pOtherAc))
ORDER BY j.slNo
GO

-- Payments approved for a party (prTypeId 1 creditor, 2 employee, 3 expenses), as the approval
-- screen records them; a party's payments (Vr# vouchers debiting it) from its first approval on
-- are paid against them.
CREATE TABLE paymentApprovals (
    approvalId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    accId int,
    prTypeId smallint,
    fdate smalldatetime,
    amount float,
    firmId smallint
);
GO

-- The approved amount not yet paid to an account.
CREATE PROCEDURE get_passed_payment_on_accId @pAccId int, @pDc tinyint = 2, @pPrTypeId smallint = 1 AS
SELECT ROUND(ISNULL((SELECT SUM(amount) FROM paymentApprovals WHERE accId = @pAccId AND prTypeId = @pPrTypeId), 0)
 - ISNULL((SELECT SUM(j.amount) FROM journal j JOIN sources s ON j.srcId = s.srcId WHERE j.debitAccId = @pAccId AND s.entryNo LIKE 'Vr#%'
   AND s.fdate >= (SELECT MIN(fdate) FROM paymentApprovals WHERE accId = @pAccId AND prTypeId = @pPrTypeId)), 0), @pDc)
GO

-- Approval list of a party class up to a date: S#, accId, party code, party, approved, paid, balance, status.
CREATE PROCEDURE get_approved_amount_on_creditorType @pDate smalldatetime, @pCsb char(1), @pFirmId smallint = 0, @pDc tinyint = 2 AS
SELECT 0 'S#', t.accId, t.custNo 'Ref#', t.customer 'Party', t.approved 'Approved', t.paid 'Paid', ROUND(t.approved - t.paid, @pDc) 'Balance',
 CASE WHEN t.approved - t.paid > 0 THEN 'Pending' ELSE 'Paid' END 'Status'
FROM (SELECT c.accId, c.custNo, c.customer, ROUND(SUM(pa.amount), @pDc) 'approved',
  ROUND(ISNULL((SELECT SUM(j.amount) FROM journal j JOIN sources s ON j.srcId = s.srcId WHERE j.debitAccId = c.accId AND s.entryNo LIKE 'Vr#%'
   AND s.fdate >= (SELECT MIN(fdate) FROM paymentApprovals WHERE accId = c.accId AND prTypeId = 1) AND s.fdate < @pDate), 0), @pDc) 'paid'
 FROM paymentApprovals pa JOIN customers c ON pa.accId = c.accId
 WHERE c.csb = @pCsb AND pa.prTypeId = 1 AND pa.fdate < @pDate AND (@pFirmId = 0 OR pa.firmId = @pFirmId)
 GROUP BY c.accId, c.custNo, c.customer) t
ORDER BY t.customer
GO

-- Staff due for payment: employees of a type (L labourer / S staff: all), an employee (E) or a
-- designation (D), with the last salary payment (journal line on salaryAcId whose other account is
-- the employee) and what was paid this month.
CREATE PROCEDURE get_employees_list_count_for_payment @pDate smalldatetime, @pFirmId smallint = 0, @pMinPassed float = -1,
 @pType char(1) = 'S', @pEntry varchar(100) = '' AS
SELECT COUNT(*) FROM employees e LEFT JOIN designations d ON e.designationId = d.designationId
WHERE 0 > @pMinPassed AND (@pType IN ('L', 'S') OR (@pType = 'E' AND e.employee = @pEntry) OR (@pType = 'D' AND d.designation = @pEntry))
GO

CREATE PROCEDURE get_employees_list_for_payment @pDate smalldatetime, @pFirmId smallint = 0, @pMinPassed float = -1,
 @pType char(1) = 'S', @pEntry varchar(100) = '', @pFrom smalldatetime, @pTo smalldatetime AS
DECLARE @pSalaryAcId int
SET @pSalaryAcId = (SELECT TOP 1 CONVERT(int, entryValue) FROM registryTable WHERE fentry = 'salaryAcId')
SELECT 0 'srcId', e.employeeId, ISNULL(e.employeeNo, '') + ';' + ISNULL(e.employee, '') + ';' + ISNULL(d.designation, '') 'employee',
 ISNULL((SELECT CONVERT(varchar, MAX(s.fdate), 3) FROM journal j JOIN sources s ON j.srcId = s.srcId
   WHERE j.debitAccId = @pSalaryAcId AND j.otherAccId = e.employeeId), '-') 'lastPaidOn',
 0 - ISNULL((SELECT SUM(j.amount) FROM journal j JOIN sources s ON j.srcId = s.srcId
   WHERE j.debitAccId = @pSalaryAcId AND j.otherAccId = e.employeeId AND s.fdate BETWEEN @pFrom AND @pTo), 0) 'due',
 0 'payment', 'N' 'yn', 0 'passed'
FROM employees e LEFT JOIN designations d ON e.designationId = d.designationId
WHERE 0 > @pMinPassed AND (@pType IN ('L', 'S') OR (@pType = 'E' AND e.employee = @pEntry) OR (@pType = 'D' AND d.designation = @pEntry))
ORDER BY e.employee
GO

-- The ledgers (select_journalEntries_on_accId_fromdate, from an upgrade step) list only journal
-- lines with account 1 (or the estimate account asked for), and journal.account has no default
-- here: the one-line writer stores it, 1 unless told. Same parameters as before plus @pAccount.
ALTER PROCEDURE add_edit_journal @pJournalId int = 0, @pDebitAccId int, @pCreditAccId int, @pSrcId int, @pAmount float, @pSlNo int,
 @pUsarId int, @pLocationId smallint, @pOtherAccId int = 0, @pLmyDateId int = 0, @pFirmId smallint = 0, @pSubFirmId smallint = 0,
 @pAccount tinyint = 1 AS
IF @pJournalId = 0
 INSERT INTO journal (debitAccId, creditAccId, srcId, amount, slNo, usarId, locationId, otherAccId, lmyDateId, firmId, subFirmId, account)
 VALUES (@pDebitAccId, @pCreditAccId, @pSrcId, @pAmount, @pSlNo, @pUsarId, @pLocationId, @pOtherAccId, @pLmyDateId, @pFirmId, @pSubFirmId, @pAccount)
ELSE
 UPDATE journal SET debitAccId = @pDebitAccId, creditAccId = @pCreditAccId, srcId = @pSrcId, amount = @pAmount, slNo = @pSlNo,
  usarId = @pUsarId, locationId = @pLocationId, otherAccId = @pOtherAccId, lmyDateId = @pLmyDateId, firmId = @pFirmId, subFirmId = @pSubFirmId,
  account = @pAccount
 WHERE journalId = @pJournalId
GO

-- Supplier dues (tab 7) fall due creditDays after the purchase date.
ALTER TABLE purchaseMaster ADD creditDays smallint DEFAULT 0;
GO

-- The payment modes the vouchers offer (cmbPaymentMode; the cheque register joins on them).
INSERT INTO paymentModes (paymentModeId, paymentMode) SELECT 1, 'CASH' WHERE NOT EXISTS (SELECT 1 FROM paymentModes WHERE paymentModeId = 1);
INSERT INTO paymentModes (paymentModeId, paymentMode) SELECT 2, 'CHEQUE' WHERE NOT EXISTS (SELECT 1 FROM paymentModes WHERE paymentModeId = 2);
INSERT INTO paymentModes (paymentModeId, paymentMode) SELECT 3, 'DD' WHERE NOT EXISTS (SELECT 1 FROM paymentModes WHERE paymentModeId = 3);
INSERT INTO paymentModes (paymentModeId, paymentMode) SELECT 4, 'BANK TRANSFER' WHERE NOT EXISTS (SELECT 1 FROM paymentModes WHERE paymentModeId = 4);
GO

-- The receipts and payments of a period (ReceiptsPayments, also SuppliersPayment's Full Search): the
-- lines on cash (account 1) of the payment (Vr#) and receipt (Rt#) vouchers that SuppliersPayment and
-- ReceiptsPayments write. select_journal_entries_between_dates lists only the lines of a category's
-- receipt/payment accounts, which the parties are not.
CREATE PROCEDURE select_receipts_payments_between_dates @pFrom smalldatetime, @pTo smalldatetime AS
SELECT CONVERT(varchar, s.fdate, 103) 'Date', s.entryNo 'Ref#', CASE WHEN j.debitAccId = 1 THEN ca.account ELSE da.account END 'Particulars',
 s.entryNo2 'Narration', CASE WHEN j.debitAccId = 1 THEN j.amount ELSE 0 END 'Receipt', CASE WHEN j.creditAccId = 1 THEN j.amount ELSE 0 END 'Payment'
FROM journal j JOIN sources s ON j.srcId = s.srcId
 LEFT JOIN accounts da ON j.debitAccId = da.accId LEFT JOIN accounts ca ON j.creditAccId = ca.accId
WHERE (s.entryNo LIKE 'Vr#%' OR s.entryNo LIKE 'Rt#%') AND s.fdate BETWEEN @pFrom AND @pTo AND (j.debitAccId = 1 OR j.creditAccId = 1)
ORDER BY s.fdate, j.srcId, j.slNo
GO

-- The titles of the ledger grid's debit and credit columns (g1, g6): the sup* pair in the payment
-- modes (what was paid to the party, what became payable to it), the cust* pair in the receipt
-- modes (what became receivable from it, what was received).
INSERT INTO registryTable (fentry, entryValue) VALUES ('supDebitName', 'Paid');
INSERT INTO registryTable (fentry, entryValue) VALUES ('supCreditName', 'Payable');
INSERT INTO registryTable (fentry, entryValue) VALUES ('custDebitName', 'Receivable');
INSERT INTO registryTable (fentry, entryValue) VALUES ('custCreditName', 'Received');
GO
