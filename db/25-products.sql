-- Products and their masters (ItemsManagement, ItemGroupManagement, ItemsVsLocation, ItemsVsSupplier,
-- Master2FrnLocal, MasterEntryNos): the tables, columns, procedures and registry rows they use that
-- no upgrade step and no earlier script holds. Stock is kept in retail units (packs x ruRatio).

-- ---------------------------------------------------------------- tables and columns
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'itemsSub' AND COLUMN_NAME = 'sp2')
EXEC('ALTER TABLE itemsSub ADD sp2 float')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'itemsSub' AND COLUMN_NAME = 'sp3')
EXEC('ALTER TABLE itemsSub ADD sp3 float')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'itemsBatchStock' AND COLUMN_NAME = 'opStockA')
EXEC('ALTER TABLE itemsBatchStock ADD opStockA float')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'schedules' AND COLUMN_NAME = 'hsnCode')
EXEC('ALTER TABLE schedules ADD hsnCode varchar(40)')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'commodities' AND COLUMN_NAME = 'ccMust')
EXEC('ALTER TABLE commodities ADD ccMust char(1)')
IF OBJECT_ID('masters3') IS NULL
EXEC('CREATE TABLE masters3 (discription varchar(100), tableName varchar(50), keyField varchar(50), mainField1 varchar(50),
 mainField2 varchar(50), fieldSize1 smallint, fieldSize2 smallint, foreignTable varchar(100), caption1 varchar(100),
 caption2 varchar(100), caption3 varchar(100), editMin smallint, deleteMin smallint, minFieldSize2 smallint,
 foreignKeyField varchar(50), foreignKeyMainField varchar(50), foreignKeyTable varchar(50))')
GO

IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'HideItemControls') INSERT INTO registryTable (fentry, entryValue) VALUES ('HideItemControls', 'N')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'dfUnitId') INSERT INTO registryTable (fentry, entryValue) VALUES ('dfUnitId', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'useLastPr') INSERT INTO registryTable (fentry, entryValue) VALUES ('useLastPr', '0')
GO

-- ---------------------------------------------------------------- product master (ItemsManagement)
CREATE PROCEDURE select_eleCodes_all AS
SELECT eleCode FROM eleCodes ORDER BY eleCode
GO
CREATE PROCEDURE select_all_catelogcode_on_itemsgroup @pItemmsGroup varchar(60) AS
SELECT DISTINCT cc.catelogCode 'catelogcode' FROM itemsCatelogCode cc JOIN itemsGroup ig ON cc.igId = ig.igId
WHERE ig.itemGroup = @pItemmsGroup AND cc.catelogCode <> '' ORDER BY cc.catelogCode
GO
CREATE PROCEDURE select_all_content_on_itemGroup @pItemmsGroup varchar(60) AS
SELECT DISTINCT c.fcontent FROM contents c JOIN itemsGroup ig ON c.igId = ig.igId
WHERE ig.itemGroup = @pItemmsGroup ORDER BY c.fcontent
GO
-- The products of a group in the grid's 43 columns (ItemsManagement's column constants it..urh).
-- Stock figures come back in packs: opening stock as whole packs (os1) and loose units (sb).
CREATE PROCEDURE select_items_details_on_itemGroup @pItemGroup varchar(60), @pDc tinyint = 2 AS
SELECT im.itemId, ig.igCode + CONVERT(varchar, im.itemId) 'Code', im.igId, im.item 'Product Name',
 ROUND(im.pr, @pDc) 'pr', ROUND(im.mwp, @pDc) 'mwp', ROUND(im.sp1, @pDc) 'wr1', ROUND(im.sp2, @pDc) 'wr2', ROUND(im.sp3, @pDc) 'wr3',
 ROUND(im.discount, @pDc) 'd1', ISNULL(pu.unit, '') 'pu', im.ruRatio 'ur',
 ROUND(ib.mrp, @pDc) 'mrp', ROUND(ib.sp1, @pDc) 'rr1', ROUND(ib.sp2, @pDc) 'rr2', ROUND(ib.sp3, @pDc) 'rr3', ROUND(ib.discount, @pDc) 'd2',
 CASE WHEN im.ruRatio > 0 THEN CONVERT(int, ISNULL(ik.opStockA, 0)) / im.ruRatio ELSE 0 END 'os1',
 CASE WHEN im.ruRatio > 0 THEN CONVERT(int, ISNULL(ik.opStockA, 0)) % im.ruRatio ELSE 0 END 'sb',
 CASE WHEN im.ruRatio > 0 THEN CONVERT(int, ISNULL(ik.reOrder, 0)) / im.ruRatio ELSE 0 END 'ro',
 ISNULL(ru.unit, '') 'ru', ISNULL(sz.sise, '') 'sz', ISNULL(cc.catelogCode, '') 'cc', ISNULL(ty.tipe, '-Select One-') 'ty',
 ISNULL(mk.maker, '-Select One-') 'mr', ISNULL(co.colour, '-Select One-') 'cr', ISNULL(ct.fcontent, '') 'cs',
 ISNULL(sh.shelfLocation, '-Select One-') 'sl', ROUND(im.coCommissionRate, @pDc) 'ct', im.brandId 'bn',
 CASE WHEN im.schDrug = 1 THEN 'Y' ELSE 'N' END 'sd', CASE WHEN im.exFromRol = 1 THEN 'Y' ELSE 'N' END 'rol',
 CASE WHEN im.exempted = 1 THEN 'Y' ELSE 'N' END 'ed', CASE WHEN im.medical = 1 THEN 'Y' ELSE 'N' END 'md',
 CASE WHEN im.stockOk = 1 THEN 'Y' ELSE 'N' END 'so',
 CASE WHEN im.ruRatio > 0 THEN CAST(ISNULL(ik.stockA, 0) / im.ruRatio AS DECIMAL(12,2)) ELSE 0 END 'st',
 cm.commodity 'cy', ig.cyId 'co', ISNULL(ec.eleCode, '-Select One-') 'ec', ISNULL(oc.catelogCode, '') 'oc', ISNULL(xn.xtraName, '') 'xn',
 ISNULL(wy.warranty, '') 'wy', im.ruRatio 'urh'
FROM itemsMaster im JOIN itemsGroup ig ON im.igId = ig.igId
 LEFT JOIN commodities cm ON ig.cyId = cm.cyId
 LEFT JOIN itemsSub ib ON im.itemId = ib.itemId AND im.igId = ib.igId
 LEFT JOIN itemsStock ik ON im.itemId = ik.itemId AND im.igId = ik.igId AND ik.locationId = 1
 LEFT JOIN units pu ON im.unitId = pu.unitId LEFT JOIN units ru ON ib.unitId = ru.unitId
 LEFT JOIN sizes sz ON im.sizeId = sz.sizeId LEFT JOIN types ty ON im.typeId = ty.typeId
 LEFT JOIN makers mk ON im.makerId = mk.makerId LEFT JOIN colors co ON im.colorId = co.colorId
 LEFT JOIN contents ct ON im.contentId = ct.contentId LEFT JOIN eleCodes ec ON im.eleCodeId = ec.eleCodeId
 LEFT JOIN warranties wy ON im.warrantyId = wy.warrantyId
 LEFT JOIN itemsshelflocations sh ON ik.shelflocationId = sh.shelflocationId
 LEFT JOIN itemsCatelogCode cc ON im.itemId = cc.itemId AND im.igId = cc.igId
 LEFT JOIN itemsCatelogOldcode oc ON im.itemId = oc.itemId AND im.igId = oc.igId
 LEFT JOIN itemsXtraNames xn ON im.itemId = xn.itemId AND im.igId = xn.igId
WHERE ig.itemGroup = @pItemGroup
ORDER BY im.itemId
GO
-- Retail unit and retail rates. An edit finds the row by the old code (the code may change).
CREATE PROCEDURE add_edit_itemsSub @pInsert char(1), @pItemId int, @pOldItemId int, @pIgId int, @pUnit varchar(50),
 @pMrp float, @pSp1 float, @pDiscount float, @pSp2 float, @pSp3 float AS
DECLARE @pUnitId int
SET @pUnitId = ISNULL((SELECT TOP 1 unitId FROM units WHERE unit = @pUnit), 0)
IF @pInsert = 'Y'
    INSERT INTO itemsSub (itemId, igId, unitId, mrp, sp1, discount, sp2, sp3)
    VALUES (@pItemId, @pIgId, @pUnitId, @pMrp, @pSp1, @pDiscount, @pSp2, @pSp3)
ELSE
    UPDATE itemsSub SET itemId = @pItemId, unitId = @pUnitId, mrp = @pMrp, sp1 = @pSp1, discount = @pDiscount, sp2 = @pSp2, sp3 = @pSp3
    WHERE itemId = @pOldItemId AND igId = @pIgId
GO
-- The product's stock row at the location (retail units). A new row starts with the opening stock
-- plus @pOpStock. On an edit with @pUpdateStock 'Y' the current stock moves by the change of the
-- opening stock only, so a product whose opening stock is left alone keeps its stock as it is.
CREATE PROCEDURE add_edit_itemsStock @pItemId int, @pOldItemId int, @pIgId int, @pLocationId smallint = 1, @pOpStockA int,
 @pOpStock int, @pReorder int, @pShelfLocation varchar(50), @pUpdateStock char(1) AS
DECLARE @pShelfId int
SET @pShelfId = 0
IF @pShelfLocation <> 'NA' AND @pShelfLocation <> ''
BEGIN
    SET @pShelfId = (SELECT TOP 1 shelflocationId FROM itemsshelflocations WHERE shelfLocation = @pShelfLocation AND locationId = @pLocationId)
    IF @pShelfId IS NULL
    BEGIN
        INSERT INTO itemsshelflocations (shelfLocation, locationId) VALUES (@pShelfLocation, @pLocationId)
        SET @pShelfId = @@IDENTITY
    END
END
IF NOT EXISTS (SELECT 1 FROM itemsStock WHERE itemId = @pOldItemId AND igId = @pIgId AND locationId = @pLocationId)
    INSERT INTO itemsStock (itemId, igId, locationId, stockA, opStockA, reOrder, shelflocationId)
    VALUES (@pItemId, @pIgId, @pLocationId, @pOpStockA + @pOpStock, @pOpStockA, @pReorder, @pShelfId)
ELSE IF @pUpdateStock = 'Y'
    UPDATE itemsStock SET itemId = @pItemId, stockA = ISNULL(stockA, 0) + @pOpStockA - ISNULL(opStockA, 0), opStockA = @pOpStockA,
     reOrder = @pReorder, shelflocationId = @pShelfId
    WHERE itemId = @pOldItemId AND igId = @pIgId AND locationId = @pLocationId
ELSE
    UPDATE itemsStock SET itemId = @pItemId, reOrder = @pReorder, shelflocationId = @pShelfId
    WHERE itemId = @pOldItemId AND igId = @pIgId AND locationId = @pLocationId
GO
-- The product's batch rows: a new product gets its batch (@pBatchNo) with the opening stock; an edit
-- moves all its batches to the new code and, for the batch @pBatchId, the MRP and the opening stock
-- (the batch's stock moving by the change, as in add_edit_itemsStock).
CREATE PROCEDURE add_edit_itemsBatchStock @pBatchId int, @pItemId int, @pOldItemId int, @pIgId int, @pLocationId int, @pOpStockA int,
 @pOpStock int, @pBatchNo varchar(20), @pExpiryDate smalldatetime, @pMrp float, @pMakerId smallint, @pDiscountR float,
 @pDiscountW float, @pAdd char(1) AS
IF @pAdd = 'Y'
    INSERT INTO itemsBatchStock (itemId, igId, locationId, batchNo, expiryDate, mrp, stockA, opStockA)
    VALUES (@pItemId, @pIgId, @pLocationId, @pBatchNo, @pExpiryDate, @pMrp, @pOpStockA + @pOpStock, @pOpStockA)
ELSE
BEGIN
    UPDATE itemsBatchStock SET itemId = @pItemId WHERE itemId = @pOldItemId AND igId = @pIgId
    IF @pBatchId > 0
        UPDATE itemsBatchStock SET mrp = @pMrp, stockA = ISNULL(stockA, 0) + @pOpStockA - ISNULL(opStockA, 0), opStockA = @pOpStockA
        WHERE batchId = @pBatchId
END
GO
CREATE PROCEDURE manage_itemsCatelogCode @pItemId int, @pIgId int, @pCatelogcode varchar(50) AS
DELETE FROM itemsCatelogCode WHERE itemId = @pItemId AND igId = @pIgId
IF @pCatelogcode <> ''
    INSERT INTO itemsCatelogCode (itemId, igId, catelogCode) VALUES (@pItemId, @pIgId, @pCatelogcode)
GO
CREATE PROCEDURE manage_itemsCatelogOldcode @pItemId int, @pIgId int, @pCatelogcode varchar(50) AS
DELETE FROM itemsCatelogOldcode WHERE itemId = @pItemId AND igId = @pIgId
IF @pCatelogcode <> ''
    INSERT INTO itemsCatelogOldcode (itemId, igId, catelogCode) VALUES (@pItemId, @pIgId, @pCatelogcode)
GO
CREATE PROCEDURE manage_itemsXtraNames @pItemId int, @pIgId int, @pXtraName nvarchar(100) AS
DELETE FROM itemsXtraNames WHERE itemId = @pItemId AND igId = @pIgId
IF @pXtraName <> ''
    INSERT INTO itemsXtraNames (itemId, igId, xtraName) VALUES (@pItemId, @pIgId, @pXtraName)
GO
CREATE PROCEDURE set_itemsStocks_both_currStock_as_opStock @pItemId int, @pIgId int, @pBatchId int, @pLocationId int AS
UPDATE itemsStock SET opStockA = stockA WHERE itemId = @pItemId AND igId = @pIgId AND locationId = @pLocationId
UPDATE itemsBatchStock SET opStockA = stockA WHERE batchId = @pBatchId
GO
-- The pack ratio changed: the stock that came from transactions (stock less opening stock, in retail
-- units counted at the old ratio) is counted again at the new ratio; the opening stock was entered anew.
CREATE PROCEDURE recalculate_stock_transaction_qty_on_unitRatio_change @pItemId int, @pIgId int, @pOldRatio int, @pNewRatio int AS
IF @pOldRatio > 0
BEGIN
    UPDATE itemsStock SET stockA = ISNULL(opStockA, 0) + (ISNULL(stockA, 0) - ISNULL(opStockA, 0)) * @pNewRatio / @pOldRatio
    WHERE itemId = @pItemId AND igId = @pIgId
    UPDATE itemsBatchStock SET stockA = ISNULL(opStockA, 0) + (ISNULL(stockA, 0) - ISNULL(opStockA, 0)) * @pNewRatio / @pOldRatio
    WHERE itemId = @pItemId AND igId = @pIgId
END
GO
CREATE PROCEDURE delete_itemsDetails @pItemId int, @pIgId int AS
DELETE FROM itemsSub WHERE itemId = @pItemId AND igId = @pIgId
DELETE FROM itemsStock WHERE itemId = @pItemId AND igId = @pIgId
DELETE FROM itemsBatchStock WHERE itemId = @pItemId AND igId = @pIgId
DELETE FROM itemsCatelogCode WHERE itemId = @pItemId AND igId = @pIgId
DELETE FROM itemsCatelogOldcode WHERE itemId = @pItemId AND igId = @pIgId
DELETE FROM itemsXtraNames WHERE itemId = @pItemId AND igId = @pIgId
DELETE FROM itemsVsLocation WHERE itemId = @pItemId AND igId = @pIgId
DELETE FROM itemsVsSupplier WHERE itemId = @pItemId AND igId = @pIgId
DELETE FROM itemsMaster WHERE itemId = @pItemId AND igId = @pIgId
GO

-- ---------------------------------------------------------------- categories (ItemGroupManagement)
-- The category lists in the layout of the upgrade step's select_itemsGroup_all_on_itemGroup:
-- S#, igId, Commodity, Category, Code, Discount, DiscountM, Schedule, Taxes, wef, MrpSale, Mp, bhMust,
-- bhEntries, updateLbr. DiscountM, MrpSale and updateLbr only come with an upgrade step, so their
-- defaults stand in here. The schedule shown is the one of the latest w.e.f. date.
ALTER PROCEDURE select_itemsGroup_all_on_commodity @pCommodity varchar(50) AS
SELECT 0 'S#', ig.igId, cm.commodity 'Commodity', ig.itemGroup 'Category', ig.igCode 'Code',
 CAST(ig.discount AS DECIMAL(9,2)) 'Discount', CAST(0 AS DECIMAL(9,2)) 'DiscountM', s.scheduleWithEntryNo 'Schedule',
 CAST(s.salesTax AS DECIMAL(9,2)) 'Taxes', CONVERT(varchar, sw.wef, 103) 'wef', 'N' 'MrpSale',
 CASE WHEN ig.taxOnMrp = 1 THEN 'Y' ELSE 'N' END 'Mp', ig.bhMust,
 (SELECT COUNT(*) FROM itemsBatchStock b WHERE b.igId = ig.igId AND b.batchNo <> 'NA') 'bhEntries', 'N' 'updateLbr'
FROM itemsGroup ig JOIN commodities cm ON ig.cyId = cm.cyId
 LEFT JOIN schedulesWef sw ON sw.igId = ig.igId AND sw.wef = (SELECT MAX(w.wef) FROM schedulesWef w WHERE w.igId = ig.igId)
 LEFT JOIN schedules s ON sw.scheduleId = s.scheduleId
WHERE cm.commodity = @pCommodity
ORDER BY ig.itemGroup
GO
CREATE PROCEDURE select_itemsGroup_all AS
SELECT 0 'S#', ig.igId, cm.commodity 'Commodity', ig.itemGroup 'Category', ig.igCode 'Code',
 CAST(ig.discount AS DECIMAL(9,2)) 'Discount', CAST(0 AS DECIMAL(9,2)) 'DiscountM', s.scheduleWithEntryNo 'Schedule',
 CAST(s.salesTax AS DECIMAL(9,2)) 'Taxes', CONVERT(varchar, sw.wef, 103) 'wef', 'N' 'MrpSale',
 CASE WHEN ig.taxOnMrp = 1 THEN 'Y' ELSE 'N' END 'Mp', ig.bhMust,
 (SELECT COUNT(*) FROM itemsBatchStock b WHERE b.igId = ig.igId AND b.batchNo <> 'NA') 'bhEntries', 'N' 'updateLbr'
FROM itemsGroup ig JOIN commodities cm ON ig.cyId = cm.cyId
 LEFT JOIN schedulesWef sw ON sw.igId = ig.igId AND sw.wef = (SELECT MAX(w.wef) FROM schedulesWef w WHERE w.igId = ig.igId)
 LEFT JOIN schedules s ON sw.scheduleId = s.scheduleId
ORDER BY cm.commodity, ig.itemGroup
GO
CREATE PROCEDURE select_itemsGroup_all_on_igCode @pIgCode varchar(10) AS
SELECT 0 'S#', ig.igId, cm.commodity 'Commodity', ig.itemGroup 'Category', ig.igCode 'Code',
 CAST(ig.discount AS DECIMAL(9,2)) 'Discount', CAST(0 AS DECIMAL(9,2)) 'DiscountM', s.scheduleWithEntryNo 'Schedule',
 CAST(s.salesTax AS DECIMAL(9,2)) 'Taxes', CONVERT(varchar, sw.wef, 103) 'wef', 'N' 'MrpSale',
 CASE WHEN ig.taxOnMrp = 1 THEN 'Y' ELSE 'N' END 'Mp', ig.bhMust,
 (SELECT COUNT(*) FROM itemsBatchStock b WHERE b.igId = ig.igId AND b.batchNo <> 'NA') 'bhEntries', 'N' 'updateLbr'
FROM itemsGroup ig JOIN commodities cm ON ig.cyId = cm.cyId
 LEFT JOIN schedulesWef sw ON sw.igId = ig.igId AND sw.wef = (SELECT MAX(w.wef) FROM schedulesWef w WHERE w.igId = ig.igId)
 LEFT JOIN schedules s ON sw.scheduleId = s.scheduleId
WHERE ig.igCode LIKE @pIgCode + '%'
ORDER BY cm.commodity, ig.igCode
GO
-- Adds (@pIgId 0) or changes a category and returns its igId. Names and codes are unique, as the
-- form's messages expect ("UQ" for the name, "igcode" for the code).
CREATE PROCEDURE add_edit_itemsGroup @pIgId smallint, @pItemGroup varchar(60), @pIgCode varchar(10), @pDiscount float, @pCyId smallint,
 @pMedical tinyint, @pTaxOnMrp tinyint, @pBhMust char(1) AS
IF EXISTS (SELECT 1 FROM itemsGroup WHERE itemGroup = @pItemGroup AND igId <> @pIgId)
BEGIN
    RAISERROR('Violation of UNIQUE KEY constraint UQ_itemsGroup_itemGroup.', 16, 1)
    RETURN
END
IF EXISTS (SELECT 1 FROM itemsGroup WHERE igCode = @pIgCode AND igId <> @pIgId)
BEGIN
    RAISERROR('Violation of UNIQUE KEY constraint unique_igcode.', 16, 1)
    RETURN
END
IF @pIgId = 0
BEGIN
    INSERT INTO itemsGroup (itemGroup, igCode, cyId, discount, taxOnMrp, bhMust)
    VALUES (@pItemGroup, @pIgCode, @pCyId, @pDiscount, @pTaxOnMrp, @pBhMust)
    SELECT @@IDENTITY
END
ELSE
BEGIN
    UPDATE itemsGroup SET itemGroup = @pItemGroup, igCode = @pIgCode, cyId = @pCyId, discount = @pDiscount, taxOnMrp = @pTaxOnMrp,
     bhMust = @pBhMust WHERE igId = @pIgId
    SELECT @pIgId
END
GO
-- The category's tax schedule from a date: one row per category and date.
CREATE PROCEDURE add_edit_schedulesWef @pIgId smallint, @pScheduleId smallint, @pWef smalldatetime AS
DELETE FROM schedulesWef WHERE igId = @pIgId AND wef = @pWef
INSERT INTO schedulesWef (igId, scheduleId, wef) VALUES (@pIgId, @pScheduleId, @pWef)
GO
-- 'Y' when no product is under the category.
CREATE PROCEDURE check_itemGroup_entries_for_deletion @pIgId int AS
SELECT CASE WHEN EXISTS (SELECT 1 FROM itemsMaster WHERE igId = @pIgId) THEN 'N' ELSE 'Y' END
GO
CREATE PROCEDURE select_schedules_all AS
SELECT 0 'S#', scheduleId, scheduleWithEntryNo, CAST(salesTax AS DECIMAL(9,2)) 'salesTax', ISNULL(hsnCode, 'NA') 'hsn'
FROM schedules ORDER BY scheduleWithEntryNo
GO
CREATE PROCEDURE select_schedule_details_on_scheduleWithEntryNo @pScheduleWithEntryNo varchar(50) AS
SELECT salesTax FROM schedules WHERE scheduleWithEntryNo = @pScheduleWithEntryNo
GO
CREATE PROCEDURE add_edit_schedules @pScheduleId smallint, @pScheduleWithEntryNo varchar(50), @pSalesTax float, @pHsnCode varchar(40) AS
IF @pScheduleId = 0
    INSERT INTO schedules (scheduleWithEntryNo, salesTax, hsnCode) VALUES (@pScheduleWithEntryNo, @pSalesTax, @pHsnCode)
ELSE
    UPDATE schedules SET scheduleWithEntryNo = @pScheduleWithEntryNo, salesTax = @pSalesTax, hsnCode = @pHsnCode WHERE scheduleId = @pScheduleId
GO
CREATE PROCEDURE delete_schedule_on_scheduleId @pScheduleId smallint AS
DELETE FROM schedules WHERE scheduleId = @pScheduleId
GO

-- ---------------------------------------------------------------- group names (Commodities)
-- Adds (@pCyId 0) or changes a commodity. Names are unique, as the pages find a commodity by its name
-- ("UQ" in the message, as the form expects).
CREATE PROCEDURE add_edit_commodities @pCyId smallint, @pCommodity varchar(50), @pCode varchar(10), @pInventory char(1) AS
IF EXISTS (SELECT 1 FROM commodities WHERE commodity = @pCommodity AND cyId <> @pCyId)
BEGIN
    RAISERROR('Violation of UNIQUE KEY constraint UQ_commodities_commodity.', 16, 1)
    RETURN
END
IF @pCyId = 0
    INSERT INTO commodities (commodity, code, inventory) VALUES (@pCommodity, @pCode, @pInventory)
ELSE
    UPDATE commodities SET commodity = @pCommodity, code = @pCode, inventory = @pInventory WHERE cyId = @pCyId
GO

-- The groups that Stock > Products [Man Power] / [Equipment] / [Civil] and Man Power / Equipment Vs
-- Location find by name, kept out of stock (inventory 'N'), with a category each (Product Groups lists
-- the inventory groups only), and the time units those pages offer.
INSERT INTO commodities (commodity, code, inventory) VALUES ('MAN POWER', 'MP', 'N')
INSERT INTO commodities (commodity, code, inventory) VALUES ('EQUIPMENTS', 'EQ', 'N')
INSERT INTO commodities (commodity, code, inventory) VALUES ('CIVIL ACTIVITY', 'CA', 'N')
INSERT INTO itemsGroup (itemGroup, igCode, cyId, discount, taxOnMrp, bhMust) SELECT 'MAN POWER', 'MP', cyId, 0, 0, 'N' FROM commodities WHERE commodity = 'MAN POWER'
INSERT INTO itemsGroup (itemGroup, igCode, cyId, discount, taxOnMrp, bhMust) SELECT 'EQUIPMENTS', 'EQ', cyId, 0, 0, 'N' FROM commodities WHERE commodity = 'EQUIPMENTS'
INSERT INTO itemsGroup (itemGroup, igCode, cyId, discount, taxOnMrp, bhMust) SELECT 'CIVIL ACTIVITY', 'CA', cyId, 0, 0, 'N' FROM commodities WHERE commodity = 'CIVIL ACTIVITY'
INSERT INTO units (unit, upn) VALUES ('DAYS', '1')
INSERT INTO units (unit, upn) VALUES ('HOURS', '1')
GO

-- ---------------------------------------------------------------- products of a location (ItemsVsLocation)
-- S#, itemId, igId, Code, Product Name, Catalogue, Y/N (held at the location), category, code for search.
CREATE PROCEDURE get_Items_list_on_location_itemGroup @pItemGroup varchar(60), @pLocation varchar(50) AS
SELECT 0 'S#', im.itemId, im.igId, ig.igCode + CONVERT(varchar, im.itemId) 'Code', im.item 'Product Name',
 ISNULL(cc.catelogCode, '') 'Catalogue',
 CASE WHEN EXISTS (SELECT 1 FROM itemsVsLocation v JOIN locationMaster l ON v.locationId = l.locationId
  WHERE v.itemId = im.itemId AND v.igId = im.igId AND l.location = @pLocation) THEN 'Y' ELSE 'N' END 'Y/N',
 ig.itemGroup, ig.igCode + CONVERT(varchar, im.itemId) 'cd'
FROM itemsMaster im JOIN itemsGroup ig ON im.igId = ig.igId
 LEFT JOIN itemsCatelogCode cc ON im.itemId = cc.itemId AND im.igId = cc.igId
WHERE ig.itemGroup = @pItemGroup
ORDER BY im.item
GO
CREATE PROCEDURE delete_Items_list_on_location_itemGroup @pItemGroup varchar(60), @pLocation varchar(50) AS
DELETE FROM itemsVsLocation
WHERE igId IN (SELECT igId FROM itemsGroup WHERE itemGroup = @pItemGroup)
 AND locationId IN (SELECT locationId FROM locationMaster WHERE location = @pLocation)
GO
CREATE PROCEDURE add_itemsVsLocation @pItemId int, @pIgId int, @pLocationId smallint AS
INSERT INTO itemsVsLocation (itemId, igId, locationId) VALUES (@pItemId, @pIgId, @pLocationId)
GO

-- ---------------------------------------------------------------- products of a supplier (ItemsVsSupplier)
-- S#, itemId, igId, Product Name, Category, Y/N (supplied by @pSupplier), stock at the location, code.
CREATE PROCEDURE get_Items_list_on_supplier_ItemGroup @pItemGroup varchar(60), @pSupplier varchar(100), @pLocationId smallint AS
SELECT 0 'S#', im.itemId, im.igId, im.item 'Product Name', ig.itemGroup 'Category',
 CASE WHEN EXISTS (SELECT 1 FROM itemsVsSupplier v JOIN customers c ON v.accId = c.accId
  WHERE v.itemId = im.itemId AND v.igId = im.igId AND c.customer = @pSupplier) THEN 'Y' ELSE 'N' END 'Y/N',
 ISNULL(ik.stockA, 0) 'stock', ig.igCode + CONVERT(varchar, im.itemId) 'Code'
FROM itemsMaster im JOIN itemsGroup ig ON im.igId = ig.igId
 LEFT JOIN itemsStock ik ON im.itemId = ik.itemId AND im.igId = ik.igId AND ik.locationId = @pLocationId
WHERE ig.itemGroup = @pItemGroup
ORDER BY im.item
GO
CREATE PROCEDURE get_Items_list_on_supplier_commodity @pCommodity varchar(50), @pSupplier varchar(100), @pLocationId smallint AS
SELECT 0 'S#', im.itemId, im.igId, im.item 'Product Name', ig.itemGroup 'Category',
 CASE WHEN EXISTS (SELECT 1 FROM itemsVsSupplier v JOIN customers c ON v.accId = c.accId
  WHERE v.itemId = im.itemId AND v.igId = im.igId AND c.customer = @pSupplier) THEN 'Y' ELSE 'N' END 'Y/N',
 ISNULL(ik.stockA, 0) 'stock', ig.igCode + CONVERT(varchar, im.itemId) 'Code'
FROM itemsMaster im JOIN itemsGroup ig ON im.igId = ig.igId JOIN commodities cm ON ig.cyId = cm.cyId
 LEFT JOIN itemsStock ik ON im.itemId = ik.itemId AND im.igId = ik.igId AND ik.locationId = @pLocationId
WHERE cm.commodity = @pCommodity
ORDER BY ig.itemGroup, im.item
GO
-- Both deletes return the supplier's accId, which the form then inserts under.
CREATE PROCEDURE delete_Items_list_on_supplier_ItemGroup @pItemGroup varchar(60), @pSupplier varchar(100) AS
DECLARE @pAccId int
SET @pAccId = (SELECT TOP 1 accId FROM customers WHERE customer = @pSupplier)
DELETE FROM itemsVsSupplier WHERE accId = @pAccId AND igId IN (SELECT igId FROM itemsGroup WHERE itemGroup = @pItemGroup)
SELECT @pAccId
GO
CREATE PROCEDURE delete_Items_list_on_supplier_commodity @pCommodity varchar(50), @pSupplier varchar(100) AS
DECLARE @pAccId int
SET @pAccId = (SELECT TOP 1 accId FROM customers WHERE customer = @pSupplier)
DELETE FROM itemsVsSupplier WHERE accId = @pAccId
 AND igId IN (SELECT ig.igId FROM itemsGroup ig JOIN commodities cm ON ig.cyId = cm.cyId WHERE cm.commodity = @pCommodity)
SELECT @pAccId
GO
CREATE PROCEDURE add_itemsVsSupplier @pItemId int, @pIgId int, @pAccId smallint AS
INSERT INTO itemsVsSupplier (itemId, igId, accId) VALUES (@pItemId, @pIgId, @pAccId)
GO

-- ---------------------------------------------------------------- two-field masters (Master2FrnLocal)
CREATE PROCEDURE select_discription_on_masters3 AS
SELECT discription FROM masters3 ORDER BY discription
GO
CREATE PROCEDURE select_masters3_on_discription @pDiscription varchar(100) AS
SELECT tableName, keyField, mainField1, mainField2, fieldSize1, fieldSize2, foreignTable, caption1, caption2, caption3,
 editMin, deleteMin, minFieldSize2, foreignKeyField, foreignKeyMainField, foreignKeyTable
FROM masters3 WHERE discription = @pDiscription
GO

-- ---------------------------------------------------------------- entry numbers (MasterEntryNos)
-- S#, fentry, the sequence's name, its current number, for one location.
CREATE PROCEDURE select_masterEntries @pLocation varchar(50) AS
SELECT 0 'S#', l.fentry, l.caption 'Entry', l.entryValue 'Entry No'
FROM locations l JOIN locationMaster m ON l.locationId = m.locationId
WHERE m.location = @pLocation
ORDER BY l.caption
GO
CREATE PROCEDURE update_masterEntries @pFentry varchar(25), @pEntryValue varchar(40), @pLocationId smallint AS
UPDATE locations SET entryValue = @pEntryValue WHERE fentry = @pFentry AND locationId = @pLocationId
GO
CREATE PROCEDURE delete_masterEntry_on_fEntry @pFentry varchar(25) AS
DELETE FROM locations WHERE fentry = @pFentry
GO

-- What check4Deletion counts before a product or a tax group goes (deletions: ids and foreign tables
-- in step, ';'-separated).
IF NOT EXISTS (SELECT 1 FROM deletions WHERE tableName = 'itemsMaster')
INSERT INTO deletions (tableName, ids, foreignTable, msgs) VALUES ('itemsMaster', 'itemId;itemId;itemId;itemId', 'salesSub;purchaseSub;salesReturnSub;purReturnSub', 'Sales;Purchase;Sales Return;Purchase Return')
IF NOT EXISTS (SELECT 1 FROM deletions WHERE tableName = 'Schedules')
INSERT INTO deletions (tableName, ids, foreignTable, msgs) VALUES ('Schedules', 'scheduleId', 'schedulesWef', 'Category/Brand')
GO

-- ItemsVsSupplier (and PurchasesOrder) send @pFromAccId, which the earlier script's version lacks:
-- the same list, leaving out the accounts below @pFromAccId when it is sent (2 leaves out cash).
ALTER PROCEDURE get_customer_list_on_category_specific @pCategory varchar(40), @pCsb char(1) = 'S', @pFromAccId int = 0 AS
SELECT c.customer FROM customers c
WHERE (c.accId = 1 OR (c.csb = @pCsb AND c.accId IN (SELECT cc.accId FROM customerVsCategory cc JOIN customercategories k ON cc.catId = k.catId WHERE k.category = @pCategory)))
 AND c.accId >= @pFromAccId
ORDER BY c.customer
GO
