-- Sales bill (RetailSales): the procedures it calls that no upgrade step and no earlier script
-- creates, written from what the form sends and reads, and the registryTable and locations rows it
-- reads where nothing inserts them (a row an earlier script already holds is left as it is).

-- Columns the bill reads and writes that the base tables lack and no upgrade step adds: the bill
-- line's serial, free quantity, batch, account, bags and tax %; the return's discount, kind, surcharge,
-- payment account and date id; the retail rate, MRP and discount of a product's retail unit; the
-- tax % of a group; a product's extra name; a kit's products and quantities.
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'salesSub' AND COLUMN_NAME = 'slNo')
EXEC('ALTER TABLE salesSub ADD slNo smallint')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'salesSub' AND COLUMN_NAME = 'gift')
EXEC('ALTER TABLE salesSub ADD gift float')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'salesSub' AND COLUMN_NAME = 'batchId')
EXEC('ALTER TABLE salesSub ADD batchId int')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'salesSub' AND COLUMN_NAME = 'accId')
EXEC('ALTER TABLE salesSub ADD accId int')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'salesSub' AND COLUMN_NAME = 'bag')
EXEC('ALTER TABLE salesSub ADD bag float')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'salesSub' AND COLUMN_NAME = 'taxRate')
EXEC('ALTER TABLE salesSub ADD taxRate float')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'salesReturnMaster' AND COLUMN_NAME = 'discount')
EXEC('ALTER TABLE salesReturnMaster ADD discount float')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'salesReturnMaster' AND COLUMN_NAME = 'account')
EXEC('ALTER TABLE salesReturnMaster ADD account tinyint')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'salesReturnMaster' AND COLUMN_NAME = 'ast')
EXEC('ALTER TABLE salesReturnMaster ADD ast float')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'salesReturnMaster' AND COLUMN_NAME = 'pmId')
EXEC('ALTER TABLE salesReturnMaster ADD pmId smallint')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'salesReturnMaster' AND COLUMN_NAME = 'lmyDateId')
EXEC('ALTER TABLE salesReturnMaster ADD lmyDateId int')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'itemsSub' AND COLUMN_NAME = 'sp1')
EXEC('ALTER TABLE itemsSub ADD sp1 float')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'itemsSub' AND COLUMN_NAME = 'mrp')
EXEC('ALTER TABLE itemsSub ADD mrp float')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'itemsSub' AND COLUMN_NAME = 'discount')
EXEC('ALTER TABLE itemsSub ADD discount float')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'itemsGroup' AND COLUMN_NAME = 'salesTax')
EXEC('ALTER TABLE itemsGroup ADD salesTax float')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'itemsXtraNames' AND COLUMN_NAME = 'xtraName')
EXEC('ALTER TABLE itemsXtraNames ADD xtraName varchar(100)')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'bundleSub' AND COLUMN_NAME = 'itemId')
EXEC('ALTER TABLE bundleSub ADD itemId int')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'bundleSub' AND COLUMN_NAME = 'igId')
EXEC('ALTER TABLE bundleSub ADD igId int')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'bundleSub' AND COLUMN_NAME = 'quantity')
EXEC('ALTER TABLE bundleSub ADD quantity float')
GO

-- Entry numbers kept per location in locations(fentry, entryValue, locationId): DbModule.getEntryNo
-- reads the last number used (select_entryValue_fromlocation) and adds one; the save writes the
-- number it used back.
CREATE PROCEDURE update_entryNo_on_locationId @pFEntry varchar(25), @pEntryValue varchar(50), @pLocationId smallint AS
UPDATE locations SET entryValue = @pEntryValue WHERE fentry = @pFEntry AND locationId = @pLocationId
GO

-- Customers: the form shows column 3 (the name) of the list.
CREATE PROCEDURE select_customers_all @pCsb char(1) = 'P' AS
SELECT accId, custNo, csb, customer FROM customers ORDER BY customer
GO
CREATE PROCEDURE select_customers_all_on_letter @pCsb char(1) = 'P', @pLetter varchar(5) AS
SELECT accId, custNo, csb, customer FROM customers WHERE customer LIKE @pLetter + '%' ORDER BY customer
GO
CREATE PROCEDURE select_customer_details_on_custNo @pCustNo varchar(25) AS
SELECT accId, custNo, customer FROM customers WHERE custNo = @pCustNo
GO
CREATE PROCEDURE select_customer_details_on_customer @pCustomer varchar(100) AS
SELECT accId, custNo, customer FROM customers WHERE customer = @pCustomer
GO

-- A product as the bill line takes it: code (group code + item number), the rates of the
-- retail unit (rate, mrp) and of the pack (wrate, mwp) for the rate type, the units, the stock at
-- the location as "packs:loose", the tax %, and its first batch with stock (batchNo 'NA' when none).
CREATE PROCEDURE itemDetails_on_IgCode_itemId @pIgCode varchar(10), @pItemId int = 0, @pLocationId smallint, @pDc tinyint = 2, @pRtp tinyint = 1, @pInventory1 char(1) = 'Y' AS
SELECT ig.igCode + CONVERT(varchar(10), im.itemId) 'itemCode', cm.code 'cyCode', im.itemId 'ItemId', im.igId 'IgId', im.item 'Item', im.ruRatio,
 m.code 'makerCode', im.makerId, pu.unit 'pUnit', ru.unit 'sUnit', ru.upn, pu.upn 'pUpn',
 CASE @pRtp WHEN 2 THEN im.sp1 / im.ruRatio WHEN 3 THEN im.sp2 / im.ruRatio WHEN 4 THEN im.sp3 / im.ruRatio ELSE ib.sp1 END 'rate',
 CASE @pRtp WHEN 2 THEN im.sp2 WHEN 3 THEN im.sp3 ELSE im.sp1 END 'wrate', ib.mrp, im.mwp,
 '' 'catelogCode', CONVERT(varchar(10), CAST(ISNULL(ik.stockA, 0) AS int) / im.ruRatio) + ':' + CONVERT(varchar(10), CAST(ISNULL(ik.stockA, 0) AS int) % im.ruRatio) 'stock',
 ig.bhMust, ISNULL(ig.salesTax, 0) 'salesTax', ib.discount, im.medical, '' 'shelflocation', im.pr, im.prA 'landingCost',
 ISNULL((SELECT TOP 1 batchId FROM itemsBatchStock b WHERE b.itemId = im.itemId AND b.igId = im.igId AND b.locationId = @pLocationId AND b.stockA > 0 ORDER BY b.expiryDate, b.batchId), 0) 'batchId',
 ISNULL((SELECT TOP 1 batchNo FROM itemsBatchStock b WHERE b.itemId = im.itemId AND b.igId = im.igId AND b.locationId = @pLocationId AND b.stockA > 0 ORDER BY b.expiryDate, b.batchId), 'NA') 'batchNo',
 ISNULL((SELECT TOP 1 SUBSTRING(CONVERT(varchar, b.expiryDate, 3), 4, 5) FROM itemsBatchStock b WHERE b.itemId = im.itemId AND b.igId = im.igId AND b.locationId = @pLocationId AND b.stockA > 0 ORDER BY b.expiryDate, b.batchId), '00/00') 'expiryDate'
FROM itemsMaster im JOIN itemsGroup ig ON im.igId = ig.igId
 LEFT JOIN itemsSub ib ON im.itemId = ib.itemId AND im.igId = ib.igId
 LEFT JOIN commodities cm ON ig.cyId = cm.cyId
 LEFT JOIN itemsStock ik ON im.itemId = ik.itemId AND im.igId = ik.igId AND ik.locationId = @pLocationId
 LEFT JOIN units pu ON im.unitId = pu.unitId LEFT JOIN units ru ON ib.unitId = ru.unitId
 LEFT JOIN makers m ON im.makerId = m.makerId
WHERE ig.igCode = @pIgCode AND im.itemId = @pItemId
GO
-- The products of a group code (and commodity code, when given) for the pick list.
CREATE PROCEDURE itemDetails_on_igCode_for_lvw @pCyCode varchar(5) = '', @pIgCode varchar(10), @pLocationId smallint, @pDc tinyint = 2, @pRtp tinyint = 1, @pInventory1 char(1) = 'Y' AS
SELECT ig.igCode + CONVERT(varchar(10), im.itemId) 'itemCode', cm.code 'cyCode', im.itemId 'ItemId', im.igId 'IgId', im.item 'Item', im.ruRatio,
 m.code 'makerCode', im.makerId, pu.unit 'pUnit', ru.unit 'sUnit',
 CASE @pRtp WHEN 2 THEN im.sp1 / im.ruRatio WHEN 3 THEN im.sp2 / im.ruRatio WHEN 4 THEN im.sp3 / im.ruRatio ELSE ib.sp1 END 'rate',
 CASE @pRtp WHEN 2 THEN im.sp2 WHEN 3 THEN im.sp3 ELSE im.sp1 END 'wrate', ib.mrp, im.mwp,
 '' 'catelogCode', CONVERT(varchar(10), CAST(ISNULL(ik.stockA, 0) AS int) / im.ruRatio) + ':' + CONVERT(varchar(10), CAST(ISNULL(ik.stockA, 0) AS int) % im.ruRatio) 'stock',
 ig.bhMust, '' 'shelflocation', im.pr, im.prA 'landingCost', ISNULL(ig.salesTax, 0) 'salesTax'
FROM itemsMaster im JOIN itemsGroup ig ON im.igId = ig.igId
 LEFT JOIN itemsSub ib ON im.itemId = ib.itemId AND im.igId = ib.igId
 LEFT JOIN commodities cm ON ig.cyId = cm.cyId
 LEFT JOIN itemsStock ik ON im.itemId = ik.itemId AND im.igId = ik.igId AND ik.locationId = @pLocationId
 LEFT JOIN units pu ON im.unitId = pu.unitId LEFT JOIN units ru ON ib.unitId = ru.unitId
 LEFT JOIN makers m ON im.makerId = m.makerId
WHERE ig.igCode = @pIgCode AND (@pCyCode = '' OR cm.code = @pCyCode)
ORDER BY im.item
GO
-- The products whose name starts with the typed text, for the pick list (rate type 1).
CREATE PROCEDURE itemDetails_on_item @pItem varchar(50), @pLocationId smallint, @pDc tinyint = 2, @pInventory1 char(1) = 'Y' AS
SELECT ig.igCode + CONVERT(varchar(10), im.itemId) 'itemCode', cm.code 'cyCode', im.itemId 'ItemId', im.igId 'IgId', im.item 'Item', im.ruRatio,
 m.code 'makerCode', im.makerId, pu.unit 'pUnit', ru.unit 'sUnit', ib.sp1 'rate', im.sp1 'wrate', ib.mrp, im.mwp,
 '' 'catelogCode', CONVERT(varchar(10), CAST(ISNULL(ik.stockA, 0) AS int) / im.ruRatio) + ':' + CONVERT(varchar(10), CAST(ISNULL(ik.stockA, 0) AS int) % im.ruRatio) 'stock',
 ig.bhMust, '' 'shelflocation', im.pr, im.prA 'landingCost', ISNULL(ig.salesTax, 0) 'salesTax'
FROM itemsMaster im JOIN itemsGroup ig ON im.igId = ig.igId
 LEFT JOIN itemsSub ib ON im.itemId = ib.itemId AND im.igId = ib.igId
 LEFT JOIN commodities cm ON ig.cyId = cm.cyId
 LEFT JOIN itemsStock ik ON im.itemId = ik.itemId AND im.igId = ik.igId AND ik.locationId = @pLocationId
 LEFT JOIN units pu ON im.unitId = pu.unitId LEFT JOIN units ru ON ib.unitId = ru.unitId
 LEFT JOIN makers m ON im.makerId = m.makerId
WHERE im.item LIKE @pItem + '%'
ORDER BY im.item
GO
-- The batches of a product at the location that have not expired by the bill date.
CREATE PROCEDURE select_batchNos_on_itemId_IgId @pItemId int, @pIgId int, @pLocationId smallint, @pCutOffDate smalldatetime, @pDc tinyint = 2 AS
SELECT b.batchNo, SUBSTRING(CONVERT(varchar, b.expiryDate, 3), 4, 5) 'expiry', b.mrp, b.stockA, 0 'discountR', b.batchId, m.code,
 ib.sp1 'rate', im.sp1 'wrate'
FROM itemsBatchStock b JOIN itemsMaster im ON b.itemId = im.itemId AND b.igId = im.igId
 LEFT JOIN itemsSub ib ON b.itemId = ib.itemId AND b.igId = ib.igId
 LEFT JOIN makers m ON im.makerId = m.makerId
WHERE b.itemId = @pItemId AND b.igId = @pIgId AND b.locationId = @pLocationId AND (b.expiryDate IS NULL OR b.expiryDate >= @pCutOffDate)
ORDER BY b.expiryDate, b.batchId
GO

-- A kit: its products with the quantities and rates of the kit.
CREATE PROCEDURE get_Items_list_on_bundle_specific @pBundle varchar(50), @pDc tinyint = 2 AS
SELECT ig.igCode + CONVERT(varchar(10), im.itemId) 'itemCode', cm.code 'cyCode', im.itemId 'ItemId', im.igId 'IgId', im.item 'Item',
 pu.unit 'pUnit', ru.unit 'sUnit', ib.sp1 'rate', ib.mrp, im.sp1 'wrate', im.mwp,
 CONVERT(varchar(10), CAST(ISNULL(ik.stockA, 0) AS int) / im.ruRatio) + ':' + CONVERT(varchar(10), CAST(ISNULL(ik.stockA, 0) AS int) % im.ruRatio) 'stock',
 ig.bhMust, bs.quantity, im.ruRatio
FROM bundleMaster bm JOIN bundleSub bs ON bm.bundleId = bs.bundleId
 JOIN itemsMaster im ON bs.itemId = im.itemId AND bs.igId = im.igId
 JOIN itemsGroup ig ON im.igId = ig.igId
 LEFT JOIN itemsSub ib ON im.itemId = ib.itemId AND im.igId = ib.igId
 LEFT JOIN commodities cm ON ig.cyId = cm.cyId
 LEFT JOIN itemsStock ik ON im.itemId = ik.itemId AND im.igId = ik.igId AND ik.locationId = 1
 LEFT JOIN units pu ON im.unitId = pu.unitId LEFT JOIN units ru ON ib.unitId = ru.unitId
WHERE bm.bundle = @pBundle
ORDER BY bs.itemId
GO

-- The journal's highest line number on the bill date.
CREATE PROCEDURE max_slNo_on_tranDate @pDate smalldatetime AS
SELECT ISNULL(MAX(j.slNo), 0) FROM journal j JOIN sources s ON j.srcId = s.srcId WHERE s.fdate = @pDate
GO
-- A product's extra (printed) name.
CREATE PROCEDURE get_XtraName_on_IgId_ItemId @pIgId int, @pItemId int AS
SELECT ISNULL((SELECT TOP 1 xtraName FROM itemsXtraNames WHERE igId = @pIgId AND itemId = @pItemId), '')
GO
-- The fee demand that an internal (hospital) sale raised (no page of the program writes one).
CREATE TABLE demandCollection (crId int, typeId smallint, refId int)
GO
CREATE PROCEDURE get_crId_on_demand_typeId_refId @pTypeId smallint, @pRefId int AS
SELECT ISNULL((SELECT TOP 1 crId FROM demandCollection WHERE typeId = @pTypeId AND refId = @pRefId), 0)
GO
CREATE PROCEDURE delete_demand_collection_on_sales_remove @pSrcId int, @pTypeId smallint = 8 AS
DELETE FROM demandCollection WHERE typeId = @pTypeId AND refId = @pSrcId
GO

-- One bill line: the line is stored and its quantity (retail units) plus the free quantity leaves
-- the batch stock and the location's stock.
CREATE PROCEDURE add_salesSub_itemsBatchStock__itemsStock_stock @pSrcId int, @pItemId int, @pIgId int, @pQuantity float, @pRate float,
 @pDiscountRs float, @pTaxRs float, @pGift float, @pSlNo int, @pLocationId smallint, @pAccId int, @pBatchId int, @pbag float = 0,
 @pStockA int = 0, @pUtt char(1) = 'R', @pTaxRate float = 0 AS
INSERT INTO salesSub (srcId, itemId, igId, quantity, rate, discountRs, taxRs, gift, slNo, locationId, accId, batchId, bag, utt, taxRate)
VALUES (@pSrcId, @pItemId, @pIgId, @pQuantity, @pRate, @pDiscountRs, @pTaxRs, @pGift, @pSlNo, @pLocationId, @pAccId, @pBatchId, @pbag, @pUtt, @pTaxRate)
UPDATE itemsBatchStock SET stockA = stockA - (@pQuantity + @pGift) WHERE batchId = @pBatchId
UPDATE itemsStock SET stockA = stockA - (@pQuantity + @pGift) WHERE itemId = @pItemId AND igId = @pIgId AND locationId = @pLocationId
GO
-- A removed, cancelled or re-saved bill gives its lines' stock back.
CREATE PROCEDURE update_stock_on_sales_remove @pSrcId int, @pLocationId smallint AS
UPDATE b SET b.stockA = b.stockA + s.qty FROM itemsBatchStock b
 JOIN (SELECT batchId, SUM(quantity + gift) qty FROM salesSub WHERE srcId = @pSrcId AND locationId = @pLocationId GROUP BY batchId) s ON b.batchId = s.batchId
UPDATE k SET k.stockA = k.stockA + s.qty FROM itemsStock k
 JOIN (SELECT itemId, igId, SUM(quantity + gift) qty FROM salesSub WHERE srcId = @pSrcId AND locationId = @pLocationId GROUP BY itemId, igId) s
 ON k.itemId = s.itemId AND k.igId = s.igId AND k.locationId = @pLocationId
GO
-- Removes a bill (lines, journal, walk-in name, source, master), or with @pCancel='Y' keeps the bill
-- marked cancelled and drops only its lines' stock effect and journal lines.
CREATE PROCEDURE delete_sales_details_on_SrcId @pSrcId int, @pFtype char(1) = 'S', @pCancel char(1) = 'N' AS
IF @pCancel = 'Y'
BEGIN
 DELETE FROM journal WHERE srcId = @pSrcId
 UPDATE salesMaster SET cancel = 1, cancelDate = GETDATE() WHERE srcId = @pSrcId
END
ELSE
BEGIN
 DELETE FROM salesSub WHERE srcId = @pSrcId
 DELETE FROM journal WHERE srcId = @pSrcId
 DELETE FROM cashNames WHERE srcId = @pSrcId
 DELETE FROM salesMaster WHERE srcId = @pSrcId
 DELETE FROM sources WHERE srcId = @pSrcId
END
GO

-- One journal line; a new line when @pJournalId is 0.
CREATE PROCEDURE add_edit_journal @pJournalId int = 0, @pDebitAccId int, @pCreditAccId int, @pSrcId int, @pAmount float, @pSlNo int,
 @pUsarId int, @pLocationId smallint, @pOtherAccId int = 0, @pLmyDateId int = 0 AS
IF @pJournalId = 0
 INSERT INTO journal (debitAccId, creditAccId, srcId, amount, slNo, usarId, locationId, otherAccId, lmyDateId)
 VALUES (@pDebitAccId, @pCreditAccId, @pSrcId, @pAmount, @pSlNo, @pUsarId, @pLocationId, @pOtherAccId, @pLmyDateId)
ELSE
 UPDATE journal SET debitAccId = @pDebitAccId, creditAccId = @pCreditAccId, srcId = @pSrcId, amount = @pAmount, slNo = @pSlNo,
  usarId = @pUsarId, locationId = @pLocationId, otherAccId = @pOtherAccId, lmyDateId = @pLmyDateId WHERE journalId = @pJournalId
GO

-- Sales returns.
CREATE PROCEDURE select_salesReturnMasterDetails_on_entryNo @pEntryNo varchar(15) AS
SELECT sm.srcId, sm.entryNo, c.customer, c.custNo, sm.expenses, sm.discount, sm.paid, CONVERT(varchar, sm.returnDate, 103) 'returnDate',
 sm.accId, sm.wSale, sm.account, sm.amount
FROM salesReturnMaster sm LEFT JOIN customers c ON sm.accId = c.accId
WHERE sm.entryNo = @pEntryNo
GO
-- A new return (@pAdd='Y'), or an edited one: its lines and journal lines go, to be written again.
CREATE PROCEDURE add_edit_salesReturnMaster @pSrcId int, @pEntryNo varchar(15), @pAmount float, @pReturnDate smalldatetime, @pAccId smallint,
 @pWSale char(1) = 'N', @pDiscount float = 0, @pExpenses float = 0, @pRounded float = 0, @pAst float = 0, @pPaid float = 0, @pPmId smallint = 1,
 @pLocationId smallint, @pAccount tinyint = 1, @pLmyUserId smallint, @pLmyDateId int, @pAdd char(1) AS
IF @pAdd = 'Y'
 INSERT INTO salesReturnMaster (srcId, entryNo, amount, returnDate, accId, wSale, discount, expenses, rounded, ast, paid, pmId, locationId, account, lmyUserId, lmyDateId)
 VALUES (@pSrcId, @pEntryNo, @pAmount, @pReturnDate, @pAccId, @pWSale, @pDiscount, @pExpenses, @pRounded, @pAst, @pPaid, @pPmId, @pLocationId, @pAccount, @pLmyUserId, @pLmyDateId)
ELSE
BEGIN
 DELETE FROM salesReturnSub WHERE srcId = @pSrcId AND locationId = @pLocationId
 DELETE FROM journal WHERE srcId = @pSrcId AND locationId = @pLocationId
 UPDATE salesReturnMaster SET entryNo = @pEntryNo, amount = @pAmount, returnDate = @pReturnDate, accId = @pAccId, wSale = @pWSale, discount = @pDiscount,
  expenses = @pExpenses, rounded = @pRounded, ast = @pAst, paid = @pPaid, pmId = @pPmId, account = @pAccount, lmyUserId = @pLmyUserId, lmyDateId = @pLmyDateId
 WHERE srcId = @pSrcId AND locationId = @pLocationId
END
GO
-- A removed or re-saved return takes back the stock its lines had put back.
CREATE PROCEDURE update_stock_on_sales_return_remove @pSrcId int, @pLocationId smallint AS
UPDATE b SET b.stockA = b.stockA - s.qty FROM itemsBatchStock b
 JOIN (SELECT batchId, SUM(quantity + gift) qty FROM salesReturnSub WHERE srcId = @pSrcId AND locationId = @pLocationId GROUP BY batchId) s ON b.batchId = s.batchId
UPDATE k SET k.stockA = k.stockA - s.qty FROM itemsStock k
 JOIN (SELECT itemId, igId, SUM(quantity + gift) qty FROM salesReturnSub WHERE srcId = @pSrcId AND locationId = @pLocationId GROUP BY itemId, igId) s
 ON k.itemId = s.itemId AND k.igId = s.igId AND k.locationId = @pLocationId
GO
CREATE PROCEDURE delete_salesReturn_details_on_SrcId @pSrcId int, @pFtype char(1) = 'S' AS
DELETE FROM salesReturnSub WHERE srcId = @pSrcId
DELETE FROM journal WHERE srcId = @pSrcId
DELETE FROM cashNames WHERE srcId = @pSrcId
DELETE FROM salesReturnMaster WHERE srcId = @pSrcId
DELETE FROM sources WHERE srcId = @pSrcId
GO

-- registryTable rows the page reads (Sales_Load reads them in one run: a missing row leaves every
-- later setting at its default) and its prints read.
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'paisaHas2DigitsOnly') INSERT INTO registryTable (fentry, entryValue) VALUES ('paisaHas2DigitsOnly', '1')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'productName') INSERT INTO registryTable (fentry, entryValue) VALUES ('productName', 'Product')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'catalogCodeName') INSERT INTO registryTable (fentry, entryValue) VALUES ('catalogCodeName', 'Catalog#')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'astName') INSERT INTO registryTable (fentry, entryValue) VALUES ('astName', 'Addl Tax')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'astRate') INSERT INTO registryTable (fentry, entryValue) VALUES ('astRate', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'cstRate') INSERT INTO registryTable (fentry, entryValue) VALUES ('cstRate', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showPriceLessTax') INSERT INTO registryTable (fentry, entryValue) VALUES ('showPriceLessTax', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'prepareBill') INSERT INTO registryTable (fentry, entryValue) VALUES ('prepareBill', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'account') INSERT INTO registryTable (fentry, entryValue) VALUES ('account', '1')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showPieceDozen') INSERT INTO registryTable (fentry, entryValue) VALUES ('showPieceDozen', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'entryValue') INSERT INTO registryTable (fentry, entryValue) VALUES ('entryValue', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showStock') INSERT INTO registryTable (fentry, entryValue) VALUES ('showStock', '1')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showSize') INSERT INTO registryTable (fentry, entryValue) VALUES ('showSize', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showColor') INSERT INTO registryTable (fentry, entryValue) VALUES ('showColor', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showType') INSERT INTO registryTable (fentry, entryValue) VALUES ('showType', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showMaker') INSERT INTO registryTable (fentry, entryValue) VALUES ('showMaker', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showPartNo') INSERT INTO registryTable (fentry, entryValue) VALUES ('showPartNo', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'billingPrinter') INSERT INTO registryTable (fentry, entryValue) VALUES ('billingPrinter', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showRetailRate') INSERT INTO registryTable (fentry, entryValue) VALUES ('showRetailRate', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'rateType') INSERT INTO registryTable (fentry, entryValue) VALUES ('rateType', '1')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'rateTypeB') INSERT INTO registryTable (fentry, entryValue) VALUES ('rateTypeB', '1')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'chequeDDbankId') INSERT INTO registryTable (fentry, entryValue) VALUES ('chequeDDbankId', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showRateInRateColumn') INSERT INTO registryTable (fentry, entryValue) VALUES ('showRateInRateColumn', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'seperateWRBillNo') INSERT INTO registryTable (fentry, entryValue) VALUES ('seperateWRBillNo', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'containersExchanged') INSERT INTO registryTable (fentry, entryValue) VALUES ('containersExchanged', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'careOfSales') INSERT INTO registryTable (fentry, entryValue) VALUES ('careOfSales', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'coAgent') INSERT INTO registryTable (fentry, entryValue) VALUES ('coAgent', 'NA')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'softwareByInPrinting') INSERT INTO registryTable (fentry, entryValue) VALUES ('softwareByInPrinting', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'estimateInPrinting') INSERT INTO registryTable (fentry, entryValue) VALUES ('estimateInPrinting', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'ccSalesReturnsRecorded') INSERT INTO registryTable (fentry, entryValue) VALUES ('ccSalesReturnsRecorded', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'ccSalesReturnsPrintOnly') INSERT INTO registryTable (fentry, entryValue) VALUES ('ccSalesReturnsPrintOnly', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showLocationInSales') INSERT INTO registryTable (fentry, entryValue) VALUES ('showLocationInSales', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'allowCostEstimate') INSERT INTO registryTable (fentry, entryValue) VALUES ('allowCostEstimate', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'saleSaveSeperate') INSERT INTO registryTable (fentry, entryValue) VALUES ('saleSaveSeperate', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'catelogNo2ItemCode') INSERT INTO registryTable (fentry, entryValue) VALUES ('catelogNo2ItemCode', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'allowEstimate2Bill') INSERT INTO registryTable (fentry, entryValue) VALUES ('allowEstimate2Bill', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'salesRowCount') INSERT INTO registryTable (fentry, entryValue) VALUES ('salesRowCount', '50')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'searchProductListOnCc') INSERT INTO registryTable (fentry, entryValue) VALUES ('searchProductListOnCc', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'batchNo2Product') INSERT INTO registryTable (fentry, entryValue) VALUES ('batchNo2Product', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'rSaleWSaleInSameRefNo') INSERT INTO registryTable (fentry, entryValue) VALUES ('rSaleWSaleInSameRefNo', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'UsrNo') INSERT INTO registryTable (fentry, entryValue) VALUES ('UsrNo', 'Admission No')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'rSales4Title') INSERT INTO registryTable (fentry, entryValue) VALUES ('rSales4Title', 'CASH BILL')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'wSaleBillCaption') INSERT INTO registryTable (fentry, entryValue) VALUES ('wSaleBillCaption', 'WHOLESALE INVOICE')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'toBePrepared1') INSERT INTO registryTable (fentry, entryValue) VALUES ('toBePrepared1', '')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'toBePrepared2') INSERT INTO registryTable (fentry, entryValue) VALUES ('toBePrepared2', '')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showSexAgeInSales') INSERT INTO registryTable (fentry, entryValue) VALUES ('showSexAgeInSales', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showDoctorInPrint') INSERT INTO registryTable (fentry, entryValue) VALUES ('showDoctorInPrint', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showMedicalDeclaration') INSERT INTO registryTable (fentry, entryValue) VALUES ('showMedicalDeclaration', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'drugLicNo') INSERT INTO registryTable (fentry, entryValue) VALUES ('drugLicNo', 'NA')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'declarationLine1W') INSERT INTO registryTable (fentry, entryValue) VALUES ('declarationLine1W', '')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'declarationLine2W') INSERT INTO registryTable (fentry, entryValue) VALUES ('declarationLine2W', '')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'declarationLine3W') INSERT INTO registryTable (fentry, entryValue) VALUES ('declarationLine3W', '')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'declarationLine4W') INSERT INTO registryTable (fentry, entryValue) VALUES ('declarationLine4W', '')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'declarationLine5W') INSERT INTO registryTable (fentry, entryValue) VALUES ('declarationLine5W', '')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'declarationLine6W') INSERT INTO registryTable (fentry, entryValue) VALUES ('declarationLine6W', '')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'declarationLine1M') INSERT INTO registryTable (fentry, entryValue) VALUES ('declarationLine1M', '')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'declarationLine2M') INSERT INTO registryTable (fentry, entryValue) VALUES ('declarationLine2M', '')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'declarationLine3M') INSERT INTO registryTable (fentry, entryValue) VALUES ('declarationLine3M', '')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'declarationLine4M') INSERT INTO registryTable (fentry, entryValue) VALUES ('declarationLine4M', '')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'declarationLine5M') INSERT INTO registryTable (fentry, entryValue) VALUES ('declarationLine5M', '')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'declarationLine6M') INSERT INTO registryTable (fentry, entryValue) VALUES ('declarationLine6M', '')
-- The greeting and new-arrival lines printed under a bill ('NA': none).
IF OBJECT_ID('miselanias') IS NULL
EXEC('CREATE TABLE miselanias (entries varchar(50) NOT NULL, entryValue varchar(200))')
GO
IF NOT EXISTS (SELECT 1 FROM miselanias WHERE entries = 'greetings') INSERT INTO miselanias (entries, entryValue) VALUES ('greetings', 'NA')
IF NOT EXISTS (SELECT 1 FROM miselanias WHERE entries = 'newArrival') INSERT INTO miselanias (entries, entryValue) VALUES ('newArrival', 'NA')
-- The cash account (accId 1) that bills are paid into unless another is chosen.
IF NOT EXISTS (SELECT 1 FROM accounts WHERE account = 'CASH') INSERT INTO accounts (account) VALUES ('CASH')
-- The accounts a bill posts to (salesAccId: the sale; cashDiscountAllowedId: the cash discount,
-- the DISCOUNT ALLOWED account 65 of 02-seed.sql).
IF NOT EXISTS (SELECT 1 FROM accounts WHERE account = 'SALES')
INSERT INTO accounts (account, formalName, mainHeadId, subHeadId, balancePeriod, balanceNature, balanceType, accountType, closingBalance, parentAccId, catId, akount, lmyUserId, lmyDate)
    VALUES ('SALES', 'Sales', 64, 0, 3, 2, 2, 2, 0, 0, 1, 1, 1, '01-04-17/00:00')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'salesAccId') INSERT INTO registryTable (fentry, entryValue) SELECT 'salesAccId', CONVERT(varchar(10), accId) FROM accounts WHERE account = 'SALES'
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'cashDiscountAllowedId') INSERT INTO registryTable (fentry, entryValue) VALUES ('cashDiscountAllowedId', '65')
-- Bill, estimate and return numbers at location 1 (the last number used).
IF NOT EXISTS (SELECT 1 FROM locations WHERE fentry = 'billNo' AND locationId = 1) INSERT INTO locations (fentry, entryValue, locationId, caption, n) VALUES ('billNo', 'B0', 1, 'Bill No', 0)
IF NOT EXISTS (SELECT 1 FROM locations WHERE fentry = 'BillNoWs' AND locationId = 1) INSERT INTO locations (fentry, entryValue, locationId, caption, n) VALUES ('BillNoWs', 'W0', 1, 'Bill No [W]', 0)
IF NOT EXISTS (SELECT 1 FROM locations WHERE fentry = 'EstimateNo' AND locationId = 1) INSERT INTO locations (fentry, entryValue, locationId, caption, n) VALUES ('EstimateNo', 'E0', 1, 'Estimate No', 0)
IF NOT EXISTS (SELECT 1 FROM locations WHERE fentry = 'creditNoteNo' AND locationId = 1) INSERT INTO locations (fentry, entryValue, locationId, caption, n) VALUES ('creditNoteNo', 'CN0', 1, 'Credit Note No', 0)
IF NOT EXISTS (SELECT 1 FROM locations WHERE fentry = 'rtnEstimateNo' AND locationId = 1) INSERT INTO locations (fentry, entryValue, locationId, caption, n) VALUES ('rtnEstimateNo', 'RE0', 1, 'Return Estimate No', 0)
GO

-- The pharmacy bills' heading (hospital pages): the lines of the PHARMACY caption set
-- (zeroLine 'NA' prints none).
CREATE TABLE captionMaster (captionId int IDENTITY(1,1) NOT NULL PRIMARY KEY, caption varchar(50))
CREATE TABLE captionsSub (captionId int, fentry varchar(50), entryValue varchar(200))
GO
INSERT INTO captionMaster (caption) VALUES ('PHARMACY')
INSERT INTO captionsSub (captionId, fentry, entryValue) VALUES (1, 'companyName', 'PHARMACY')
INSERT INTO captionsSub (captionId, fentry, entryValue) VALUES (1, 'secondLine', 'Address')
INSERT INTO captionsSub (captionId, fentry, entryValue) VALUES (1, 'thirdLine', 'Phone')
INSERT INTO captionsSub (captionId, fentry, entryValue) VALUES (1, 'zeroLine', 'NA')
GO
