-- Purchase orders (PurchasesOrder) and the purchase register (PurchaseReport2): the tables and
-- procedures they use that no upgrade step and no earlier script creates, written from what the forms
-- send and read, and the settings rows they read where nothing inserts them. What other forms use
-- too (supplier categories, the maker and catalogue look-ups, a supplier's details) is made only
-- when no earlier script has made it; a row or column already there is left as it is.

-- Supplier/customer categories (customerVsCategory ties an account to one); dfSupplierCatId and
-- dfCustomerCatId name the default one.
IF OBJECT_ID('customercategories') IS NULL
EXEC('CREATE TABLE customercategories (catId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY, category varchar(50))')
GO
IF NOT EXISTS (SELECT 1 FROM customercategories WHERE catId = 1)
BEGIN
    SET IDENTITY_INSERT customercategories ON
    INSERT INTO customercategories (catId, category) VALUES (1, 'GENERAL')
    SET IDENTITY_INSERT customercategories OFF
END
GO
-- The reorder level of a product at a location.
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'itemsStock' AND COLUMN_NAME = 'reOrder')
EXEC('ALTER TABLE itemsStock ADD reOrder float')
GO
-- The products a supplier supplies (Products Vs Supplier).
IF OBJECT_ID('itemsVsSupplier') IS NULL
EXEC('CREATE TABLE itemsVsSupplier (itemId int, igId int, accId int)')
GO

-- Purchase requests of work orders, with their checking and passing (final approval) entries;
-- an order is raised on a request whose status is 'GM Approved'.
CREATE TABLE WoPurchaseRequestMaster (
    srcId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    entryNo varchar(50) NOT NULL UNIQUE,
    fdate smalldatetime,
    employeeId int,
    locationId smallint,
    workOrder varchar(50),
    deliveryDate smalldatetime,
    deliveryFull char(1) DEFAULT 'N',
    fstatus varchar(30),
    statusDate smalldatetime
);
GO
CREATE TABLE WoPurchaseRequestSub (
    srcId int,
    slNo smallint,
    itemId int,
    igId int,
    batchId int DEFAULT 0,
    quantity float,
    rate float,
    locationId smallint
);
GO
CREATE TABLE WoPurchaseRequestCheckingSub (
    srcId int,
    locationId smallint,
    employeeId int,
    fdate smalldatetime
);
GO
CREATE TABLE WoPurchaseRequestPassingSub (
    srcId int,
    locationId smallint,
    employeeId int,
    fdate smalldatetime
);
GO

-- Purchase orders. Lines hold the quantity in retail units (packs x ruRatio) and the rate of a pack.
-- purSrcId is the purchase made on the order.
CREATE TABLE pOrderMaster (
    srcId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    entryNo varchar(50) NOT NULL CONSTRAINT UQ_pOrderMaster_entryNo UNIQUE,
    fdate smalldatetime,
    accId int,
    amount float,
    employeeId int,
    interState char(1),
    expenses float,
    advance float,
    locationId smallint,
    requestSrcId int DEFAULT 0,
    deliveryDate smalldatetime,
    purSrcId int,
    lmyUserId smallint,
    lmyDateId int
);
GO
CREATE TABLE pOrderSub (
    srcId int,
    slNo int,
    itemId int,
    igId int,
    batchId int,
    quantity float,
    rate float,
    locationId smallint
);
GO

-- Delivery and payment terms: the masters that Miscellaneous edits (Tag = table name).
CREATE TABLE porderDeliverTerm (
    deliverTermId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    deliverterm varchar(100)
);
GO
CREATE TABLE porderPaymentTerm (
    paymentTermId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    paymentterm varchar(100)
);
GO
INSERT INTO masters (discription, tableName, keyField, mainField, fieldSize, foreignTable, editMin, deleteMin, caption1)
    VALUES ('Delivery Terms', 'porderDeliverTerm', 'deliverTermId', 'deliverterm', 100, 'NA', 1, 1, 'Delivery Term');
INSERT INTO masters (discription, tableName, keyField, mainField, fieldSize, foreignTable, editMin, deleteMin, caption1)
    VALUES ('Payment Terms', 'porderPaymentTerm', 'paymentTermId', 'paymentterm', 100, 'NA', 1, 1, 'Payment Term');
GO

-- ---------------------------------------------------------------------------------------------
-- Look-ups shared with other forms
-- ---------------------------------------------------------------------------------------------

IF OBJECT_ID('get_customercategories_all') IS NULL
EXEC('CREATE PROCEDURE get_customercategories_all AS
SELECT category FROM customercategories ORDER BY category')
GO
-- The parties of a category: @pCsb ''S'' suppliers, ''C'' customers; @pFromAccId leaves out the
-- accounts below it (1 is cash).
IF OBJECT_ID('get_customer_list_on_category_specific') IS NULL
EXEC('CREATE PROCEDURE get_customer_list_on_category_specific @pCategory varchar(50), @pCsb char(1), @pFromAccId int = 2 AS
SELECT c.customer FROM customers c JOIN customerVsCategory cv ON cv.accId = c.accId
 JOIN customercategories cc ON cc.catId = cv.catId
WHERE cc.category = @pCategory AND c.csb = @pCsb AND c.accId >= @pFromAccId
ORDER BY c.customer')
GO
-- The e-mail address comes with a party's details (PurchasesOrder reads emailId).
IF OBJECT_ID('select_customer_details_on_customer') IS NULL
EXEC('CREATE PROCEDURE select_customer_details_on_customer @pCustomer varchar(100) AS
SELECT accId, custNo, customer, emailId FROM customers WHERE customer = @pCustomer')
ELSE
EXEC('ALTER PROCEDURE select_customer_details_on_customer @pCustomer varchar(100) AS
SELECT accId, custNo, customer, emailId FROM customers WHERE customer = @pCustomer')
GO
IF OBJECT_ID('select_supplierDetails_on_supplier') IS NULL
EXEC('CREATE PROCEDURE select_supplierDetails_on_supplier @pSupplier varchar(200) AS
SELECT c.accId, c.custNo, c.customer, c.adress, c.contactName, c.phone, c.mobile, c.fax, c.emailId, d.designation
FROM customers c LEFT JOIN designations d ON d.designationId = c.ContactdsgnId
WHERE c.customer = @pSupplier')
GO
IF OBJECT_ID('get_mfg_details_on_code_like') IS NULL
EXEC('CREATE PROCEDURE get_mfg_details_on_code_like @pCode varchar(10) AS
SELECT code, maker, makerId FROM makers WHERE code LIKE @pCode + ''%'' ORDER BY code')
GO
IF OBJECT_ID('get_makerId_on_code') IS NULL
EXEC('CREATE PROCEDURE get_makerId_on_code @pCode varchar(10) AS
SELECT ISNULL((SELECT TOP 1 makerId FROM makers WHERE code = @pCode), 0)')
GO
IF OBJECT_ID('get_designation_on_employeeNo') IS NULL
EXEC('CREATE PROCEDURE get_designation_on_employeeNo @pEmployeeNo varchar(30) AS
SELECT ISNULL((SELECT TOP 1 d.designation FROM employees e JOIN designations d ON d.designationId = e.designationId
 WHERE e.employeeNo = @pEmployeeNo), '''')')
GO
-- The employees whose user holds the named permission (users.accId is the user's employee).
IF OBJECT_ID('select_employees_on_permission') IS NULL
EXEC('CREATE PROCEDURE select_employees_on_permission @pPermission varchar(100), @pUserId smallint = 0 AS
SELECT DISTINCT e.employeeNo FROM employees e JOIN users u ON u.accId = e.employeeId
 JOIN userpermissions up ON up.userId = u.userId JOIN permissionss p ON p.permissionId = up.permissionId
WHERE p.permission = @pPermission ORDER BY e.employeeNo')
GO
-- A product by its catalogue code, with the columns of itemDetails_on_IgCode_itemId that the
-- purchase pages read (rate is the purchase rate).
IF OBJECT_ID('itemDetails_on_CatelogCode') IS NULL
EXEC('CREATE PROCEDURE itemDetails_on_CatelogCode @pCatelogCode varchar(50), @pLocationId smallint, @pDc tinyint = 2, @pInventory1 char(1) = ''Y'' AS
SELECT ig.igCode + CONVERT(varchar(10), im.itemId) ''itemCode'', cm.code ''cyCode'', im.itemId ''ItemId'', im.igId ''IgId'', im.item ''Item'', im.ruRatio,
 m.code ''makerCode'', im.makerId, pu.unit ''pUnit'',
 CASE WHEN @pDc = 2 THEN CAST(im.pr AS DECIMAL(9,2)) ELSE CAST(im.pr AS DECIMAL(9,3)) END ''rate'',
 ic.catelogCode, ISNULL(ik.stockA, 0) ''stock'', ig.bhMust, '''' ''shelflocation'',
 ISNULL((SELECT TOP 1 b.mrp FROM itemsBatchStock b WHERE b.itemId = im.itemId AND b.igId = im.igId ORDER BY b.batchId DESC), 0) ''mrp'',
 im.pr, im.prA ''landingCost'', 0 ''salesTax''
FROM itemsCatelogCode ic JOIN itemsMaster im ON im.itemId = ic.itemId AND im.igId = ic.igId
 JOIN itemsGroup ig ON ig.igId = im.igId LEFT JOIN commodities cm ON cm.cyId = ig.cyId
 LEFT JOIN makers m ON m.makerId = im.makerId LEFT JOIN units pu ON pu.unitId = im.unitId
 LEFT JOIN itemsStock ik ON ik.itemId = im.itemId AND ik.igId = im.igId AND ik.locationId = @pLocationId
WHERE ic.catelogCode LIKE @pCatelogCode + ''%''
ORDER BY im.item')
GO

-- ---------------------------------------------------------------------------------------------
-- PurchasesOrder
-- ---------------------------------------------------------------------------------------------

CREATE PROCEDURE delivery_term AS
SELECT deliverterm FROM porderDeliverTerm ORDER BY deliverTermId
GO
CREATE PROCEDURE payment_term AS
SELECT paymentterm FROM porderPaymentTerm ORDER BY paymentTermId
GO

-- The supplier's products that are at or below their reorder level at the location.
CREATE PROCEDURE select_reOrder_itemsList_on_supplier @pLocationId smallint, @pDc tinyint = 2, @pSupplier varchar(50) AS
SELECT cm.code 'ComCode', ig.igCode + CONVERT(varchar(10), im.itemId) 'ProdCode', m.code 'makerCode',
 CASE WHEN @pDc = 2 THEN CONVERT(varchar, CAST(im.pr AS DECIMAL(9,2))) ELSE CONVERT(varchar, CAST(im.pr AS DECIMAL(9,3))) END 'Rate',
 0 'taxRate', ISNULL((SELECT TOP 1 b.mrp FROM itemsBatchStock b WHERE b.itemId = im.itemId AND b.igId = im.igId ORDER BY b.batchId DESC), 0) 'mrp',
 ISNULL(ic.catelogCode, '') 'catelogCode', im.item 'Product', pu.unit 'unit',
 ISNULL(ik.stockA, 0) / im.ruRatio 'stock', ISNULL(ik.reOrder, 0) / im.ruRatio 'reorder',
 im.igId, im.itemId, im.ruRatio, ISNULL(im.makerId, 0) 'makerId'
FROM itemsVsSupplier vs JOIN customers c ON c.accId = vs.accId
 JOIN itemsMaster im ON im.itemId = vs.itemId AND im.igId = vs.igId
 JOIN itemsGroup ig ON ig.igId = im.igId LEFT JOIN commodities cm ON cm.cyId = ig.cyId
 LEFT JOIN makers m ON m.makerId = im.makerId LEFT JOIN units pu ON pu.unitId = im.unitId
 LEFT JOIN itemsCatelogCode ic ON ic.itemId = im.itemId AND ic.igId = im.igId
 LEFT JOIN itemsStock ik ON ik.itemId = im.itemId AND ik.igId = im.igId AND ik.locationId = @pLocationId
WHERE c.customer = @pSupplier AND ISNULL(ik.stockA, 0) <= ISNULL(ik.reOrder, 0)
ORDER BY im.item
GO

-- A request by its number: its status, delivery, originator and the number of orders on it (NULL
-- when none).
CREATE PROCEDURE select_WoPurchaseRequestMaster_on_entryNo @pEntryNo varchar(50) AS
SELECT rm.srcId, rm.entryNo, rm.fdate, rm.deliveryDate 'deliverydate', rm.deliveryFull 'deliveryfull',
 rm.fstatus, CONVERT(varchar, rm.statusDate, 103) 'statusDate', rm.workOrder 'WorkOrder',
 lm.location, e.employeeNo, e.employee,
 NULLIF((SELECT COUNT(*) FROM pOrderMaster po WHERE po.requestSrcId = rm.srcId), 0) 'poEntries'
FROM WoPurchaseRequestMaster rm LEFT JOIN locationMaster lm ON lm.locationId = rm.locationId
 LEFT JOIN employees e ON e.employeeId = rm.employeeId
WHERE rm.entryNo = @pEntryNo
GO
-- A request's lines, as the order takes them (quantity in packs, rate of a pack).
CREATE PROCEDURE select_woPurchaseRequestSub_on_srcId @pSrcId int, @pLocationId smallint = 1, @pDc tinyint = 2 AS
SELECT cm.code 'Code', ig.igCode + CONVERT(varchar(10), im.itemId) 'ItemCode', rs.quantity / im.ruRatio 'Quantity',
 CASE WHEN @pDc = 2 THEN CONVERT(varchar, CAST(rs.rate AS DECIMAL(9,2))) ELSE CONVERT(varchar, CAST(rs.rate AS DECIMAL(9,3))) END 'Rate',
 ISNULL(b.batchNo, 'NA') 'BatchNo', SUBSTRING(CONVERT(varchar, b.expiryDate, 3), 4, 5) 'Expiry', im.item 'Item',
 CASE WHEN @pDc = 2 THEN CONVERT(varchar, CAST(rs.quantity / im.ruRatio * rs.rate AS DECIMAL(9,2))) ELSE CONVERT(varchar, CAST(rs.quantity / im.ruRatio * rs.rate AS DECIMAL(9,3))) END 'Amount',
 pu.unit 'Unit', ISNULL(ik.stockA, 0) / im.ruRatio 'Stock', rs.igId, ISNULL(rs.batchId, 0) 'batchId', rs.itemId,
 ISNULL(ic.catelogCode, '') 'catelogCode', im.ruRatio
FROM WoPurchaseRequestSub rs JOIN itemsMaster im ON im.itemId = rs.itemId AND im.igId = rs.igId
 JOIN itemsGroup ig ON ig.igId = rs.igId LEFT JOIN commodities cm ON cm.cyId = ig.cyId
 LEFT JOIN units pu ON pu.unitId = im.unitId LEFT JOIN itemsBatchStock b ON b.batchId = rs.batchId
 LEFT JOIN itemsCatelogCode ic ON ic.itemId = rs.itemId AND ic.igId = rs.igId
 LEFT JOIN itemsStock ik ON ik.itemId = rs.itemId AND ik.igId = rs.igId AND ik.locationId = rs.locationId
WHERE rs.srcId = @pSrcId
ORDER BY rs.slNo
GO
CREATE PROCEDURE select_WoPurchaseRequestCheckingSub_on_SrcId_LocationId @pSrcId int, @pLocationId smallint = 1 AS
SELECT e.employeeNo, e.employee, CONVERT(varchar, cs.fdate, 103) 'fdate'
FROM WoPurchaseRequestCheckingSub cs JOIN employees e ON e.employeeId = cs.employeeId
WHERE cs.srcId = @pSrcId
GO
CREATE PROCEDURE select_WoPurchaseRequestPassingSub_on_SrcId_LocationId @pSrcId int, @pLocationId smallint = 1 AS
SELECT e.employeeNo, e.employee, CONVERT(varchar, ps.fdate, 103) 'fdate'
FROM WoPurchaseRequestPassingSub ps JOIN employees e ON e.employeeId = ps.employeeId
WHERE ps.srcId = @pSrcId
GO
CREATE PROCEDURE get_pOrderMaster_entryNos_on_requestSrcId @pRequestSrcId int AS
SELECT entryNo FROM pOrderMaster WHERE requestSrcId = @pRequestSrcId ORDER BY srcId
GO

-- Saves an order: a new one (@pSrcId 0) or an edited one, whose lines go to be written again by
-- add_pOrderSub. Returns the order's srcId.
CREATE PROCEDURE add_edit_pOrderMaster @pSrcId int, @pEntryNo varchar(50), @pAmount float, @pfdate smalldatetime, @pAccId smallint,
 @pEmployeeId smallint, @pInterState char(1), @pExpenses float, @pAdvance float, @pLocationId smallint = 1,
 @pLmyUserId smallint, @pLmyDateId int, @pRequestSrcId int = 0, @pDeliverydate smalldatetime AS
IF @pSrcId = 0
BEGIN
    INSERT INTO pOrderMaster (entryNo, fdate, accId, amount, employeeId, interState, expenses, advance, locationId, requestSrcId, deliveryDate, lmyUserId, lmyDateId)
    VALUES (@pEntryNo, @pfdate, @pAccId, @pAmount, @pEmployeeId, @pInterState, @pExpenses, @pAdvance, @pLocationId, @pRequestSrcId, @pDeliverydate, @pLmyUserId, @pLmyDateId)
    SELECT @@IDENTITY
END
ELSE
BEGIN
    UPDATE pOrderMaster SET entryNo = @pEntryNo, fdate = @pfdate, accId = @pAccId, amount = @pAmount, employeeId = @pEmployeeId,
     interState = @pInterState, expenses = @pExpenses, advance = @pAdvance, locationId = @pLocationId, requestSrcId = @pRequestSrcId,
     deliveryDate = @pDeliverydate, lmyUserId = @pLmyUserId, lmyDateId = @pLmyDateId
    WHERE srcId = @pSrcId
    DELETE FROM pOrderSub WHERE srcId = @pSrcId
    SELECT @pSrcId
END
GO
CREATE PROCEDURE add_pOrderSub @pSrcId int, @pItemId int, @pIgId int, @pQuantity float, @pRate float, @pSlNo int, @pLocationId int, @pBatchId int = 0 AS
INSERT INTO pOrderSub (srcId, slNo, itemId, igId, batchId, quantity, rate, locationId)
VALUES (@pSrcId, @pSlNo, @pItemId, @pIgId, @pBatchId, @pQuantity, @pRate, @pLocationId)
GO
-- An order by its number, with its supplier, employee, the purchase made on it and its request.
CREATE PROCEDURE select_pOrderMasterDetails_on_entryNo @pEntryNo varchar(50) AS
SELECT po.srcId, po.amount 'total', po.expenses, po.advance, po.fdate 'fDate', po.deliveryDate 'DeliveryDate', po.interState,
 c.customer 'supplier', e.employeeNo, e.employee, pm.entryNo 'purEntryNo', CONVERT(varchar, pm.purchaseDate, 103) 'purchaseDate',
 rm.entryNo 'requestEntryo'
FROM pOrderMaster po LEFT JOIN customers c ON c.accId = po.accId
 LEFT JOIN employees e ON e.employeeId = po.employeeId
 LEFT JOIN purchaseMaster pm ON pm.srcId = po.purSrcId
 LEFT JOIN WoPurchaseRequestMaster rm ON rm.srcId = po.requestSrcId
WHERE po.entryNo = @pEntryNo
GO
-- An order's lines (quantity in packs).
CREATE PROCEDURE select_pOrderSubDetails_on_SrcId @pSrcId int, @pLocationId int = 1, @pDc tinyint = 2 AS
SELECT cm.code 'Com Code', ig.igCode + CONVERT(varchar(10), im.itemId) 'Prod Code', ps.quantity / im.ruRatio 'Quantity',
 CASE WHEN @pDc = 2 THEN CONVERT(varchar, CAST(ps.rate AS DECIMAL(9,2))) ELSE CONVERT(varchar, CAST(ps.rate AS DECIMAL(9,3))) END 'Rate',
 CASE WHEN @pDc = 2 THEN CONVERT(varchar, CAST(ps.quantity / im.ruRatio * ps.rate AS DECIMAL(9,2))) ELSE CONVERT(varchar, CAST(ps.quantity / im.ruRatio * ps.rate AS DECIMAL(9,3))) END 'Amount',
 im.item 'Product', pu.unit 'Unit', ps.igId, ps.itemId, im.ruRatio, ISNULL(ic.catelogCode, '') 'catelogCode'
FROM pOrderSub ps JOIN itemsMaster im ON im.itemId = ps.itemId AND im.igId = ps.igId
 JOIN itemsGroup ig ON ig.igId = ps.igId LEFT JOIN commodities cm ON cm.cyId = ig.cyId
 LEFT JOIN units pu ON pu.unitId = im.unitId
 LEFT JOIN itemsCatelogCode ic ON ic.itemId = ps.itemId AND ic.igId = ps.igId
WHERE ps.srcId = @pSrcId
ORDER BY ps.slNo
GO
CREATE PROCEDURE delete_pOrderDetails_on_delete @pSrcId int AS
DELETE FROM pOrderSub WHERE srcId = @pSrcId
DELETE FROM pOrderMaster WHERE srcId = @pSrcId
GO

-- UnitManagement: a new unit, listed to the opener through tempMasters ('units'); 0 when the unit
-- is there already.
CREATE PROCEDURE add_unit_tempMasters @pUnit varchar(50), @pUpn float = 1, @pLmyUserId smallint AS
IF EXISTS (SELECT 1 FROM units WHERE unit = @pUnit)
    SELECT 0
ELSE
BEGIN
    INSERT INTO units (unit, upn) VALUES (@pUnit, CONVERT(varchar(20), @pUpn))
    INSERT INTO tempMasters (tableName, fdata, lmyUserId) VALUES ('units', @pUnit, @pLmyUserId)
    SELECT 1
END
GO

-- ---------------------------------------------------------------------------------------------
-- PurchaseReport2: an invoice's lines. 23-purchases.sql makes this procedure for Purchases, which
-- reads it by name; PurchaseReport2 reads it by position in the layout of
-- select_purReturnSubDetails_on_SrcId_locationId (0 S#, 1 Com Code, 2 code, 3 qty, 4 rate, 5 batch,
-- 6 expiry, 7 discount, 10 amount, 13 product), so 'E/Duty Rs' takes place 9 here; the rest is kept.
-- ---------------------------------------------------------------------------------------------
IF OBJECT_ID('select_purchaseSubDetails_on_SrcId_locationId') IS NULL
EXEC('CREATE PROCEDURE select_purchaseSubDetails_on_SrcId_locationId AS RETURN 0')
GO
ALTER PROCEDURE select_purchaseSubDetails_on_SrcId_locationId @pSrcId int, @pLocationId smallint, @pDc tinyint = 2 AS
SELECT ps.slNo 'S#', cm.code 'Com Code', ig.igCode + CONVERT(varchar(10), ps.itemId) 'Prod Code',
 ps.quantity / im.ruRatio 'Quantity',
 CASE WHEN @pDc = 2 THEN CONVERT(varchar, CAST(ps.rate AS decimal(9,2))) ELSE CONVERT(varchar, CAST(ps.rate AS decimal(9,3))) END 'Rate',
 ib.batchNo 'Batch No', SUBSTRING(CONVERT(varchar, ib.expiryDate, 3), 4, 5) 'Expiry',
 CASE WHEN @pDc = 2 THEN CONVERT(varchar, CAST(ps.discountRs AS decimal(9,2))) ELSE CONVERT(varchar, CAST(ps.discountRs AS decimal(9,3))) END 'Discount Rs',
 CASE WHEN @pDc = 2 THEN CONVERT(varchar, CAST(ps.taxRs AS decimal(9,2))) ELSE CONVERT(varchar, CAST(ps.taxRs AS decimal(9,3))) END 'Tax Rs',
 CASE WHEN @pDc = 2 THEN CONVERT(varchar, CAST(0 AS decimal(9,2))) ELSE CONVERT(varchar, CAST(0 AS decimal(9,3))) END 'E/Duty Rs',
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

-- ---------------------------------------------------------------------------------------------
-- Settings the two forms read where no earlier script holds them (a missing one ends
-- PurchasesOrder's load part-way).
-- ---------------------------------------------------------------------------------------------
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'paisaHas2DigitsOnly') INSERT INTO registryTable (fentry, entryValue) VALUES ('paisaHas2DigitsOnly', '1');
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'searchProductListOnCc') INSERT INTO registryTable (fentry, entryValue) VALUES ('searchProductListOnCc', '0');
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'taxesFirm') INSERT INTO registryTable (fentry, entryValue) VALUES ('taxesFirm', '0');
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'pOrderPdflinesFApval2Insructions') INSERT INTO registryTable (fentry, entryValue) VALUES ('pOrderPdflinesFApval2Insructions', '1');
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'pOrderPdflinesprodList2delivery') INSERT INTO registryTable (fentry, entryValue) VALUES ('pOrderPdflinesprodList2delivery', '1');
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showCCcodeInInventoryPages') INSERT INTO registryTable (fentry, entryValue) VALUES ('showCCcodeInInventoryPages', '0');
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showDurationInPurchaseOrder') INSERT INTO registryTable (fentry, entryValue) VALUES ('showDurationInPurchaseOrder', '0');
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'catalogCodeName') INSERT INTO registryTable (fentry, entryValue) VALUES ('catalogCodeName', 'Cat#');
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showSupplierType') INSERT INTO registryTable (fentry, entryValue) VALUES ('showSupplierType', '1');
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showApproval') INSERT INTO registryTable (fentry, entryValue) VALUES ('showApproval', '0');
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showMrpInPurchaseOrder') INSERT INTO registryTable (fentry, entryValue) VALUES ('showMrpInPurchaseOrder', '0');
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'dfCustomerCatId') INSERT INTO registryTable (fentry, entryValue) VALUES ('dfCustomerCatId', '1');
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'approvalsInPurOrder') INSERT INTO registryTable (fentry, entryValue) VALUES ('approvalsInPurOrder', '1');
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'reportContentBold') INSERT INTO registryTable (fentry, entryValue) VALUES ('reportContentBold', '0');
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'reportContentSize') INSERT INTO registryTable (fentry, entryValue) VALUES ('reportContentSize', '9');
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showCustomerLogo') INSERT INTO registryTable (fentry, entryValue) VALUES ('showCustomerLogo', '0');
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'collectTax') INSERT INTO registryTable (fentry, entryValue) VALUES ('collectTax', '0');
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showTaxSeperately') INSERT INTO registryTable (fentry, entryValue) VALUES ('showTaxSeperately', '0');
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'pullPaperDown') INSERT INTO registryTable (fentry, entryValue) VALUES ('pullPaperDown', '0');
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'pushPaperUp') INSERT INTO registryTable (fentry, entryValue) VALUES ('pushPaperUp', '0');
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'printHeader') INSERT INTO registryTable (fentry, entryValue) VALUES ('printHeader', '1');
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'linesBetweenHeaderBody') INSERT INTO registryTable (fentry, entryValue) VALUES ('linesBetweenHeaderBody', '1');
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'leftMargin') INSERT INTO registryTable (fentry, entryValue) VALUES ('leftMargin', '2');
GO
-- The permission whose holders may prepare orders (user 1 is given every permission at start).
IF NOT EXISTS (SELECT 1 FROM permissionss WHERE permission = 'PURCHASE ORDER - PREPARATION')
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (1031, 'PURCHASE ORDER - PREPARATION', 'Employees who prepare Purchase Orders');
GO
