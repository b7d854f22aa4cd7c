-- Purchases (invoices and returns), Suppliers and the master editors Master2FieldLocal and
-- Miscellaneous: the tables, columns and procedures they call that no upgrade step and no earlier
-- script creates, written from what the forms send and read, and the rows they presuppose.
-- Procedures an earlier script already holds (max_slNo_on_tranDate, update_entryNo_on_locationId,
-- itemDetails_on_*, select_batchNos_on_itemId_IgId, select_batchId_on_itemId_IgId_batchNo,
-- select_entryValue, the tempMasters procedures) are used as they are.

-- Supplier (and customer) categories: the supplier type of the Suppliers page, the category list
-- of Purchases (registry dfSupplierCatId is a catId here).
IF OBJECT_ID('customercategories') IS NULL
CREATE TABLE customercategories (
    catId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    category varchar(40)
)
GO
IF NOT EXISTS (SELECT 1 FROM customercategories) INSERT INTO customercategories (category) VALUES ('GENERAL')
GO

-- The item lines of an invoice keep, besides quantity (base units), rate (per pack) and the
-- amounts, the serial, the free quantity, the line's discount %, excise, tax rate, MRP and maker.
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'purchaseSub' AND COLUMN_NAME = 'slNo') ALTER TABLE purchaseSub ADD slNo smallint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'purchaseSub' AND COLUMN_NAME = 'gift') ALTER TABLE purchaseSub ADD gift float
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'purchaseSub' AND COLUMN_NAME = 'discountW') ALTER TABLE purchaseSub ADD discountW float
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'purchaseSub' AND COLUMN_NAME = 'exciseDutyRs') ALTER TABLE purchaseSub ADD exciseDutyRs float
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'purchaseSub' AND COLUMN_NAME = 'taxRate') ALTER TABLE purchaseSub ADD taxRate float
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'purchaseSub' AND COLUMN_NAME = 'mrp') ALTER TABLE purchaseSub ADD mrp float
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'purchaseSub' AND COLUMN_NAME = 'makerId') ALTER TABLE purchaseSub ADD makerId smallint
GO

-- The material list attached to an invoice ('P').
IF OBJECT_ID('purchaseFile') IS NULL
CREATE TABLE purchaseFile (
    srcId int NOT NULL,
    locationId smallint NOT NULL,
    pr char(1) NOT NULL,
    fFilename varchar(200),
    imagefile image,
    PRIMARY KEY (srcId, locationId, pr)
)
GO

-- Journal lines carry the firm (the purchase's ctId); the earlier one-line writer takes it too now,
-- with defaults, so its other callers are unchanged.
ALTER PROCEDURE add_edit_journal @pJournalId int = 0, @pDebitAccId int, @pCreditAccId int, @pSrcId int, @pAmount float, @pSlNo int,
 @pUsarId int, @pLocationId smallint, @pOtherAccId int = 0, @pLmyDateId int = 0, @pFirmId smallint = 0, @pSubFirmId smallint = 0 AS
IF @pJournalId = 0
 INSERT INTO journal (debitAccId, creditAccId, srcId, amount, slNo, usarId, locationId, otherAccId, lmyDateId, firmId, subFirmId)
 VALUES (@pDebitAccId, @pCreditAccId, @pSrcId, @pAmount, @pSlNo, @pUsarId, @pLocationId, @pOtherAccId, @pLmyDateId, @pFirmId, @pSubFirmId)
ELSE
 UPDATE journal SET debitAccId = @pDebitAccId, creditAccId = @pCreditAccId, srcId = @pSrcId, amount = @pAmount, slNo = @pSlNo,
  usarId = @pUsarId, locationId = @pLocationId, otherAccId = @pOtherAccId, lmyDateId = @pLmyDateId, firmId = @pFirmId, subFirmId = @pSubFirmId
 WHERE journalId = @pJournalId
GO

-- ---------------------------------------------------------------- lists
CREATE PROCEDURE get_customercategories_all AS
SELECT category FROM customercategories ORDER BY catId
GO
-- The suppliers ('S') or customers of a category; the CASH account (id 1) is always offered.
CREATE PROCEDURE get_customer_list_on_category_specific @pCategory varchar(40), @pCsb char(1) = 'S' AS
SELECT c.customer FROM customers c
WHERE c.accId = 1 OR (c.csb = @pCsb AND c.accId IN (SELECT cc.accId FROM customerVsCategory cc JOIN customercategories k ON cc.catId = k.catId WHERE k.category = @pCategory))
ORDER BY c.customer
GO
-- The employees a material receipt can be entered by: all staff, when the user holds the permission.
CREATE PROCEDURE select_employees_on_permission @pPermission varchar(100), @pUserId smallint AS
SELECT e.employeeNo FROM employees e
WHERE e.employeeId > 100 AND EXISTS (SELECT 1 FROM userpermissions up JOIN permissionss p ON up.permissionId = p.permissionId
 WHERE up.userId = @pUserId AND p.permission = @pPermission)
ORDER BY e.employeeNo
GO
CREATE PROCEDURE get_mfg_details_on_code_like @pCode varchar(10) AS
SELECT code, maker, makerId FROM makers WHERE code LIKE @pCode + '%' ORDER BY code
GO
CREATE PROCEDURE get_makerId_on_code @pCode varchar(10) AS
SELECT ISNULL((SELECT TOP 1 makerId FROM makers WHERE code = @pCode), 0)
GO
-- The batch of this number already held at the location, or 0 for a new one.
CREATE PROCEDURE get_batchId_on_batchNo @pItemId int, @pIgId int, @pLocationId int, @pBatchNo varchar(20) AS
SELECT ISNULL((SELECT TOP 1 batchId FROM itemsBatchStock WHERE itemId = @pItemId AND igId = @pIgId AND locationId = @pLocationId AND batchNo = @pBatchNo), 0)
GO

-- ---------------------------------------------------------------- purchase invoice
-- One item line: the line itself; the batch (a new one when @pBatchId is 0 or not at the
-- location) and the item's stock go up by the quantity and the free quantity (base units); the
-- item keeps the last purchase rate and landing cost.
CREATE PROCEDURE add_purchasesub_add_edit_itemsBatchStock_edit_itemstock @pItemId int, @pIgId int, @pLocationId smallint, @pQuantity float,
 @pBatchId int, @pBatchNo varchar(20), @pExpiryDate smalldatetime, @pMrp float = 0, @pMakerId smallint, @pDiscountR float = 0, @pDiscountW float,
 @pSrcId int, @pRate float, @pDiscountRs float, @pGift float, @pSlNo int, @pTaxRs float, @pExciseDutyRs float, @pRuRatio int, @pSp1 float = 0,
 @pTaxRate float, @pMwp float, @pSpw1 float = 0, @pPrA float = 0, @pPrLc float = 0 AS
DECLARE @pId int
SET @pId = (SELECT TOP 1 batchId FROM itemsBatchStock WHERE batchId = @pBatchId AND locationId = @pLocationId)
IF @pId IS NULL
BEGIN
 INSERT INTO itemsBatchStock (itemId, igId, locationId, batchNo, expiryDate, mrp, stockA)
 VALUES (@pItemId, @pIgId, @pLocationId, @pBatchNo, @pExpiryDate, @pMwp, @pQuantity + @pGift)
 SET @pId = @@IDENTITY
END
ELSE
 UPDATE itemsBatchStock SET stockA = stockA + @pQuantity + @pGift, expiryDate = @pExpiryDate, mrp = @pMwp WHERE batchId = @pId
IF EXISTS (SELECT 1 FROM itemsStock WHERE itemId = @pItemId AND igId = @pIgId AND locationId = @pLocationId)
 UPDATE itemsStock SET stockA = stockA + @pQuantity + @pGift WHERE itemId = @pItemId AND igId = @pIgId AND locationId = @pLocationId
ELSE
 INSERT INTO itemsStock (itemId, igId, locationId, stockA) VALUES (@pItemId, @pIgId, @pLocationId, @pQuantity + @pGift)
INSERT INTO purchaseSub (srcId, itemId, igId, batchId, locationId, quantity, rate, taxRs, discountRs, slNo, gift, discountW, exciseDutyRs, taxRate, mrp, makerId)
VALUES (@pSrcId, @pItemId, @pIgId, @pId, @pLocationId, @pQuantity, @pRate, @pTaxRs, @pDiscountRs, @pSlNo, @pGift, @pDiscountW, @pExciseDutyRs, @pTaxRate, @pMwp, @pMakerId)
UPDATE itemsMaster SET pr = @pPrA, prA = @pPrLc WHERE itemId = @pItemId AND igId = @pIgId
GO
-- Takes back the stock an invoice's lines added (before its lines are written again or removed).
CREATE PROCEDURE update_stock_on_purchase_remove @pSrcId int, @pLocationId int AS
UPDATE itemsStock SET stockA = stockA - ISNULL((SELECT SUM(ps.quantity + ISNULL(ps.gift, 0)) FROM purchaseSub ps
 WHERE ps.srcId = @pSrcId AND ps.locationId = @pLocationId AND ps.itemId = itemsStock.itemId AND ps.igId = itemsStock.igId), 0)
WHERE locationId = @pLocationId
UPDATE itemsBatchStock SET stockA = stockA - ISNULL((SELECT SUM(ps.quantity + ISNULL(ps.gift, 0)) FROM purchaseSub ps
 WHERE ps.srcId = @pSrcId AND ps.locationId = @pLocationId AND ps.batchId = itemsBatchStock.batchId), 0)
WHERE locationId = @pLocationId
GO
CREATE PROCEDURE remove_purchaseMaster_on_srcId @pSrcId int, @pLocationId int AS
DELETE FROM journal WHERE srcId = @pSrcId AND locationId = @pLocationId
DELETE FROM purchaseSub WHERE srcId = @pSrcId AND locationId = @pLocationId
DELETE FROM purchaseFile WHERE srcId = @pSrcId AND locationId = @pLocationId AND pr = 'P'
DELETE FROM purchaseMaster WHERE srcId = @pSrcId AND locationId = @pLocationId
DELETE FROM sources WHERE srcId = @pSrcId AND locationId = @pLocationId
GO
-- The lines of an invoice as the grid takes them: by position S#, commodity code, product code,
-- quantity (packs), rate, batch, expiry (MM/YY), discount, tax; the stock as "packs/loose".
CREATE PROCEDURE select_purchaseSubDetails_on_SrcId_locationId @pSrcId int, @pLocationId smallint, @pDc tinyint = 2 AS
SELECT ps.slNo 'S#', cm.code 'Com Code', ig.igCode + CONVERT(varchar(10), ps.itemId) 'Prod Code',
 ps.quantity / im.ruRatio 'Quantity',
 CASE WHEN @pDc = 2 THEN CONVERT(varchar, CAST(ps.rate AS decimal(9,2))) ELSE CONVERT(varchar, CAST(ps.rate AS decimal(9,3))) END 'Rate',
 ib.batchNo 'Batch No', SUBSTRING(CONVERT(varchar, ib.expiryDate, 3), 4, 5) 'Expiry',
 CASE WHEN @pDc = 2 THEN CONVERT(varchar, CAST(ps.discountRs AS decimal(9,2))) ELSE CONVERT(varchar, CAST(ps.discountRs AS decimal(9,3))) END 'Discount Rs',
 CASE WHEN @pDc = 2 THEN CONVERT(varchar, CAST(ps.taxRs AS decimal(9,2))) ELSE CONVERT(varchar, CAST(ps.taxRs AS decimal(9,3))) END 'Tax Rs',
 CASE WHEN @pDc = 2 THEN CONVERT(varchar, CAST(ps.quantity / im.ruRatio * ps.rate - ps.discountRs + ps.taxRs AS decimal(9,2)))
  ELSE CONVERT(varchar, CAST(ps.quantity / im.ruRatio * ps.rate - ps.discountRs + ps.taxRs AS decimal(9,3))) END 'Amount',
 ISNULL(ps.mrp, 0) 'mrp', ISNULL(ps.gift, 0) / im.ruRatio 'Gift', im.item 'Product', u.unit 'Unit',
 CONVERT(varchar(10), CAST(CASE WHEN ig.bhMust = 'Y' THEN ISNULL(ib.stockA, 0) ELSE ISNULL(ik.stockA, 0) END AS int) / im.ruRatio) + '/' +
  CONVERT(varchar(10), CAST(CASE WHEN ig.bhMust = 'Y' THEN ISNULL(ib.stockA, 0) ELSE ISNULL(ik.stockA, 0) END AS int) % im.ruRatio) 'Stock',
 ps.igId, ps.itemId, m.code 'makerCode', ISNULL(ps.makerId, im.makerId) 'makerId', im.ruRatio, ps.batchId,
 ISNULL((SELECT TOP 1 catelogCode FROM itemsCatelogCode c WHERE c.itemId = ps.itemId AND c.igId = ps.igId), '') 'catelogCode', ig.bhMust
FROM purchaseSub ps JOIN itemsMaster im ON ps.itemId = im.itemId AND ps.igId = im.igId
 JOIN itemsGroup ig ON ps.igId = ig.igId
 LEFT JOIN commodities cm ON ig.cyId = cm.cyId
 LEFT JOIN itemsBatchStock ib ON ps.batchId = ib.batchId
 LEFT JOIN itemsStock ik ON ps.itemId = ik.itemId AND ps.igId = ik.igId AND ik.locationId = ps.locationId
 LEFT JOIN units u ON im.unitId = u.unitId
 LEFT JOIN makers m ON ISNULL(ps.makerId, im.makerId) = m.makerId
WHERE ps.srcId = @pSrcId AND ps.locationId = @pLocationId
ORDER BY ps.slNo
GO
CREATE PROCEDURE get_purchaseFileDetails_on_srcId_locationId @pSrcId int, @pLocationId smallint, @pPr char(1) = 'P' AS
SELECT fFilename, imagefile FROM purchaseFile WHERE srcId = @pSrcId AND locationId = @pLocationId AND pr = @pPr
GO
CREATE PROCEDURE Add_edit_purchaseFile @pSrcId int, @pLocationId smallint, @pImagefile image, @pfFilename varchar(200), @pPr char(1) = 'P' AS
IF EXISTS (SELECT 1 FROM purchaseFile WHERE srcId = @pSrcId AND locationId = @pLocationId AND pr = @pPr)
 UPDATE purchaseFile SET imagefile = @pImagefile, fFilename = @pfFilename WHERE srcId = @pSrcId AND locationId = @pLocationId AND pr = @pPr
ELSE
 INSERT INTO purchaseFile (srcId, locationId, pr, fFilename, imagefile) VALUES (@pSrcId, @pLocationId, @pPr, @pfFilename, @pImagefile)
GO

-- ---------------------------------------------------------------- purchase returns
CREATE PROCEDURE select_purReturnMasterDetails_on_entryNo @pEntryNo varchar(15), @pCtId smallint = 1 AS
SELECT srcId, entryNo, returnDate, accId, amount FROM purReturnMaster WHERE entryNo = @pEntryNo AND ctId = @pCtId
GO
-- Removes one line of a return, giving its quantity back to the stock.
CREATE PROCEDURE delete_purReturnDetails_on_delete @pSrcId int, @pSlNo int AS
UPDATE itemsStock SET stockA = stockA + ISNULL((SELECT SUM(r.quantity) FROM purReturnSub r WHERE r.srcId = @pSrcId AND r.slNo = @pSlNo
 AND r.itemId = itemsStock.itemId AND r.igId = itemsStock.igId AND r.locationId = itemsStock.locationId), 0)
UPDATE itemsBatchStock SET stockA = stockA + ISNULL((SELECT SUM(r.quantity) FROM purReturnSub r WHERE r.srcId = @pSrcId AND r.slNo = @pSlNo
 AND r.batchId = itemsBatchStock.batchId AND r.locationId = itemsBatchStock.locationId), 0)
DELETE FROM purReturnSub WHERE srcId = @pSrcId AND slNo = @pSlNo
GO
-- The Ref# of an earlier return against this invoice, or 'NA'.
CREATE PROCEDURE get_previous_purchase_return_details_on_purchase_Inv_No @pEntryNo varchar(40) AS
SELECT ISNULL((SELECT TOP 1 r.entryNo FROM purReturnMaster r JOIN purchaseMaster p ON r.purSrcId = p.srcId WHERE p.entryNo = @pEntryNo ORDER BY r.srcId DESC), 'NA')
GO

-- ---------------------------------------------------------------- suppliers
CREATE PROCEDURE select_places_all AS
SELECT place FROM places ORDER BY place
GO
CREATE PROCEDURE select_states_all AS
SELECT fstate FROM states ORDER BY fstate
GO
CREATE PROCEDURE select_countries_all AS
SELECT country FROM countries ORDER BY country
GO
CREATE PROCEDURE place_Id_new_Existing @pPlace varchar(50) AS
IF NOT EXISTS (SELECT 1 FROM places WHERE place = @pPlace) INSERT INTO places (place, stateId) VALUES (@pPlace, 0)
SELECT placeId FROM places WHERE place = @pPlace
GO
CREATE PROCEDURE state_Id_new_Existing @pstate varchar(50) AS
IF NOT EXISTS (SELECT 1 FROM states WHERE fstate = @pstate) INSERT INTO states (fstate, countryId) VALUES (@pstate, 0)
SELECT stateId FROM states WHERE fstate = @pstate
GO
CREATE PROCEDURE edit_account_name_on_accId @pAccount varchar(100), @pAccId smallint AS
UPDATE accounts SET account = @pAccount, formalName = @pAccount WHERE accId = @pAccId
SELECT @pAccId
GO
-- The supplier's details on its account (customers, csb 'S') and its type (category). An edit
-- takes away the supplier's opening balance ('Op. Balance' against account 0), which the page
-- then writes again.
CREATE PROCEDURE add_edit_suppliers @pAccId smallint, @pSupplier varchar(100), @pPlaceId smallint, @pStateId smallint, @pPhone varchar(15),
 @pMobile varchar(15), @pEmailId varchar(50), @pFax varchar(50), @pWebsite varchar(50), @pAdress varchar(200), @pCentralStNo varchar(50),
 @pLocalStNo varchar(50), @pCountry varchar(50), @pSupplierType varchar(40), @pContactName varchar(50), @pDesignation varchar(50), @pAdd varchar(1) AS
DECLARE @pCountryId smallint, @pDsgnId smallint, @pCatId smallint
SET @pCountryId = ISNULL((SELECT TOP 1 countryId FROM countries WHERE country = @pCountry), 0)
SET @pDsgnId = ISNULL((SELECT TOP 1 designationId FROM designations WHERE designation = @pDesignation), 0)
SET @pCatId = (SELECT TOP 1 catId FROM customercategories WHERE category = @pSupplierType)
IF @pAdd = 'Y'
 INSERT INTO customers (accId, custNo, customer, placeId, stateId, phone, mobile, emailId, fax, website, adress, openingTrays, account, contactName,
  remarks, districtId, countryId, csb, tinNo, ContactdsgnId, cstNo)
 VALUES (@pAccId, 'S' + CONVERT(varchar(10), @pAccId), @pSupplier, @pPlaceId, @pStateId, @pPhone, @pMobile, @pEmailId, @pFax, @pWebsite, @pAdress, 0, 'Y',
  @pContactName, 'NA', 0, @pCountryId, 'S', @pLocalStNo, @pDsgnId, @pCentralStNo)
ELSE
BEGIN
 UPDATE customers SET customer = @pSupplier, placeId = @pPlaceId, stateId = @pStateId, phone = @pPhone, mobile = @pMobile, emailId = @pEmailId,
  fax = @pFax, website = @pWebsite, adress = @pAdress, contactName = @pContactName, countryId = @pCountryId, tinNo = @pLocalStNo,
  ContactdsgnId = @pDsgnId, cstNo = @pCentralStNo WHERE accId = @pAccId
 DELETE FROM sources WHERE entryNo = 'Op. Balance'
  AND srcId IN (SELECT srcId FROM journal WHERE (debitAccId = @pAccId AND creditAccId = 0) OR (creditAccId = @pAccId AND debitAccId = 0))
 DELETE FROM journal WHERE ((debitAccId = @pAccId AND creditAccId = 0) OR (creditAccId = @pAccId AND debitAccId = 0))
  AND srcId NOT IN (SELECT srcId FROM sources)
END
DELETE FROM customerVsCategory WHERE accId = @pAccId
IF @pCatId IS NOT NULL INSERT INTO customerVsCategory (accId, catId) VALUES (@pAccId, @pCatId)
GO
-- The list by position: accId, S#, supplier, address, place, state, phone, fax, email, website,
-- CST, GST, contact, mobile, opening balance, its srcId, country, type, designation. The opening
-- balance is the journal line of the supplier against account 0 (debit +, credit -).
CREATE PROCEDURE select_supplier_details_all AS
SELECT c.accId, '' 'S#', c.customer 'Supplier', c.adress 'Address', p.place 'Place', s.fstate 'State', c.phone 'Phone', c.fax 'Fax',
 c.emailId 'Email', c.website 'Website', c.cstNo 'CST No', c.tinNo 'GST No', c.contactName 'Contact', c.mobile 'Mobile',
 (SELECT SUM(CASE WHEN j.debitAccId = c.accId THEN j.amount ELSE -j.amount END) FROM journal j
   WHERE (j.debitAccId = c.accId AND j.creditAccId = 0) OR (j.creditAccId = c.accId AND j.debitAccId = 0)) 'Op Balance',
 (SELECT MAX(j.srcId) FROM journal j WHERE (j.debitAccId = c.accId AND j.creditAccId = 0) OR (j.creditAccId = c.accId AND j.debitAccId = 0)) 'srcId',
 n.country 'Country', (SELECT TOP 1 k.category FROM customerVsCategory cc JOIN customercategories k ON cc.catId = k.catId WHERE cc.accId = c.accId) 'Type',
 d.designation 'Designation'
FROM customers c LEFT JOIN places p ON c.placeId = p.placeId LEFT JOIN states s ON c.stateId = s.stateId
 LEFT JOIN countries n ON c.countryId = n.countryId LEFT JOIN designations d ON c.ContactdsgnId = d.designationId
WHERE c.csb = 'S'
ORDER BY c.customer
GO
CREATE PROCEDURE select_supplier_details_all_on_suppliertype @pSuppliertype varchar(40) AS
SELECT c.accId, '' 'S#', c.customer 'Supplier', c.adress 'Address', p.place 'Place', s.fstate 'State', c.phone 'Phone', c.fax 'Fax',
 c.emailId 'Email', c.website 'Website', c.cstNo 'CST No', c.tinNo 'GST No', c.contactName 'Contact', c.mobile 'Mobile',
 (SELECT SUM(CASE WHEN j.debitAccId = c.accId THEN j.amount ELSE -j.amount END) FROM journal j
   WHERE (j.debitAccId = c.accId AND j.creditAccId = 0) OR (j.creditAccId = c.accId AND j.debitAccId = 0)) 'Op Balance',
 (SELECT MAX(j.srcId) FROM journal j WHERE (j.debitAccId = c.accId AND j.creditAccId = 0) OR (j.creditAccId = c.accId AND j.debitAccId = 0)) 'srcId',
 n.country 'Country', k.category 'Type', d.designation 'Designation'
FROM customers c JOIN customerVsCategory cc ON c.accId = cc.accId JOIN customercategories k ON cc.catId = k.catId
 LEFT JOIN places p ON c.placeId = p.placeId LEFT JOIN states s ON c.stateId = s.stateId
 LEFT JOIN countries n ON c.countryId = n.countryId LEFT JOIN designations d ON c.ContactdsgnId = d.designationId
WHERE c.csb = 'S' AND k.category = @pSuppliertype
ORDER BY c.customer
GO
-- The entries that keep a supplier: invoices, returns and journal lines other than its opening balance.
CREATE PROCEDURE check_supplier_for_deletion @pAccId int AS
SELECT (SELECT COUNT(*) FROM purchaseMaster WHERE accId = @pAccId) + (SELECT COUNT(*) FROM purReturnMaster WHERE accId = @pAccId)
 + (SELECT COUNT(*) FROM journal WHERE (debitAccId = @pAccId AND creditAccId <> 0) OR (creditAccId = @pAccId AND debitAccId <> 0))
GO
CREATE PROCEDURE delete_supplier @pAccId int AS
DELETE FROM sources WHERE srcId IN (SELECT srcId FROM journal WHERE (debitAccId = @pAccId AND creditAccId = 0) OR (creditAccId = @pAccId AND debitAccId = 0))
DELETE FROM journal WHERE (debitAccId = @pAccId AND creditAccId = 0) OR (creditAccId = @pAccId AND debitAccId = 0)
DELETE FROM customerVsCategory WHERE accId = @pAccId
DELETE FROM customers WHERE accId = @pAccId AND csb = 'S'
DELETE FROM accounts WHERE accId = @pAccId
GO

-- ---------------------------------------------------------------- rows presupposed
-- A new supplier's account is made like this one.
IF NOT EXISTS (SELECT 1 FROM similarAccounts WHERE account = 'CREDITOR & CO')
INSERT INTO similarAccounts (account, mainHeadId, subHeadId, balancePeriod, balanceNature, balanceType, accountType, closingBalance, parentAccId)
VALUES ('CREDITOR & CO', 2, 0, 1, 2, 1, 1, 0, 0)
GO
-- The master editors' lists: the supplier page's masters (Miscellaneous) and the makers
-- (Master2FieldLocal, from Purchases).
IF NOT EXISTS (SELECT 1 FROM masters WHERE tableName = 'countries')
INSERT INTO masters (discription, tableName, keyField, mainField, fieldSize, foreignTable, editMin, deleteMin, caption1)
VALUES ('COUNTRIES', 'countries', 'countryId', 'country', 50, 'customers', 0, 1, 'Country')
GO
IF NOT EXISTS (SELECT 1 FROM masters WHERE tableName = 'states')
INSERT INTO masters (discription, tableName, keyField, mainField, fieldSize, foreignTable, editMin, deleteMin, caption1)
VALUES ('STATES', 'states', 'stateId', 'fstate', 50, 'customers', 0, 1, 'State')
GO
IF NOT EXISTS (SELECT 1 FROM masters2Local WHERE tableName = 'makers')
INSERT INTO masters2Local (discription, tableName, keyField, mainField, fieldSize, foreignTable, editMin, deleteMin, caption1,
 subField, subFieldType, subFieldMinSize, subFieldMaxSize, caption2)
VALUES ('MANUFACTURERS/MAKERS', 'makers', 'makerId', 'maker', 50, 'itemsMaster', 0, 2, 'Maker', 'code', 'C', 1, 10, 'Code')
GO
-- Settings the purchase page reads where no earlier script holds them.
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showSalesDiscRateInPurchase') INSERT INTO registryTable (fentry, entryValue) VALUES ('showSalesDiscRateInPurchase', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showExciseDutyInPurchase') INSERT INTO registryTable (fentry, entryValue) VALUES ('showExciseDutyInPurchase', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showProdTabInPurchase') INSERT INTO registryTable (fentry, entryValue) VALUES ('showProdTabInPurchase', '1')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'free2Damage') INSERT INTO registryTable (fentry, entryValue) VALUES ('free2Damage', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showFreeInPurchase') INSERT INTO registryTable (fentry, entryValue) VALUES ('showFreeInPurchase', '1')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'grandTotalFont') INSERT INTO registryTable (fentry, entryValue) VALUES ('grandTotalFont', 'Microsoft Sans Serif')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'purReturnAccId') INSERT INTO registryTable (fentry, entryValue) VALUES ('purReturnAccId', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'returnExpCollectedId') INSERT INTO registryTable (fentry, entryValue) VALUES ('returnExpCollectedId', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'returnExpPaidId') INSERT INTO registryTable (fentry, entryValue) VALUES ('returnExpPaidId', '0')
GO
