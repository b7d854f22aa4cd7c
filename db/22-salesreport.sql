-- Sales register and product search (SalesReport, ItemsSearch): the procedures they call that no
-- upgrade step and no earlier script creates, the mail list table, and the registryTable rows they
-- read where nothing inserts them (a row that an earlier script already holds is left as it is).

-- Tables and columns that the two forms' queries read and that neither the base schema, the
-- upgrade steps nor an earlier script holds (the search's joins, the returns register's joins).
IF OBJECT_ID('itemsshelflocations') IS NULL
EXEC('CREATE TABLE itemsshelflocations (shelflocationId int IDENTITY(1,1) NOT NULL PRIMARY KEY, shelfLocation varchar(50), locationId smallint)')
IF OBJECT_ID('itemsVsLocation') IS NULL
EXEC('CREATE TABLE itemsVsLocation (itemId int, igId int, locationId smallint)')
IF OBJECT_ID('brandNames') IS NULL
EXEC('CREATE TABLE brandNames (brandId int IDENTITY(1,1) NOT NULL PRIMARY KEY, brandName varchar(50))')
IF OBJECT_ID('careOfs') IS NULL
EXEC('CREATE TABLE careOfs (careOfId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY, careOf varchar(100))')
IF OBJECT_ID('patients') IS NULL
EXEC('CREATE TABLE patients (patientId int IDENTITY(1,1) NOT NULL PRIMARY KEY, patient varchar(100), semNameId smallint)')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'commodities' AND COLUMN_NAME = 'inventory')
EXEC('ALTER TABLE commodities ADD inventory char(1)')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'itemsStock' AND COLUMN_NAME = 'opStockA')
EXEC('ALTER TABLE itemsStock ADD opStockA float')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'itemsStock' AND COLUMN_NAME = 'shelflocationId')
EXEC('ALTER TABLE itemsStock ADD shelflocationId int')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'itemsCatelogOldcode' AND COLUMN_NAME = 'catelogCode')
EXEC('ALTER TABLE itemsCatelogOldcode ADD catelogCode varchar(50)')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'salesReturnMaster' AND COLUMN_NAME = 'employeeId')
EXEC('ALTER TABLE salesReturnMaster ADD employeeId int')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'salesReturnMaster' AND COLUMN_NAME = 'careOfId')
EXEC('ALTER TABLE salesReturnMaster ADD careOfId smallint')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'salesReturnMaster' AND COLUMN_NAME = 'semNameId')
EXEC('ALTER TABLE salesReturnMaster ADD semNameId smallint')
GO

-- SalesReport: filter lists.
CREATE PROCEDURE select_all_users AS
SELECT usar FROM users ORDER BY usar
GO
CREATE PROCEDURE select_all_semesterNames AS
SELECT semesterName FROM semesterNames ORDER BY semesterName
GO

-- A sales bill's lines, read by SalesReport by position (0 S# .. 10 Amount, 13 Product) and by
-- RetailSales by name; the layout of select_salesReturnSubDetails_on_SrcId_locationId.
CREATE PROCEDURE select_salesSubDetails_on_SrcId_locationId @pSrcId int, @pLocationId smallint, @pDc tinyint AS
DECLARE @pWSale char(1)
SET @pWSale = (SELECT wSale FROM salesMaster WHERE srcId = @pSrcId AND locationId = @pLocationId)
SELECT ss.slNo 'S#', cm.code 'ComCode', ig.igCode + CONVERT(varchar(10), im.itemId) 'ProdCode',
 CASE WHEN @pWSale = 'Y' THEN ss.quantity / im.ruRatio ELSE ss.quantity END 'Quantity',
 CASE WHEN @pDc = 2 THEN CONVERT(varchar, CAST(ss.rate AS DECIMAL(9,2))) ELSE CONVERT(varchar, CAST(ss.rate AS DECIMAL(9,3))) END 'Rate',
 ibk.batchNo 'BatchNo', SUBSTRING(CONVERT(varchar, ibk.expiryDate, 3), 4, 5) 'Expiry',
 CASE WHEN @pDc = 2 THEN CONVERT(varchar, CAST(ss.discountRs AS DECIMAL(9,2))) ELSE CONVERT(varchar, CAST(ss.discountRs AS DECIMAL(9,3))) END 'DiscountRs',
 CASE WHEN @pDc = 2 THEN CONVERT(varchar, CAST(ss.taxRs AS DECIMAL(9,2))) ELSE CONVERT(varchar, CAST(ss.taxRs AS DECIMAL(9,3))) END 'TaxRs',
 CASE WHEN @pDc = 2 THEN CONVERT(varchar, CAST(0 AS DECIMAL(9,2))) ELSE CONVERT(varchar, CAST(0 AS DECIMAL(9,3))) END 'EDutyRs',
 CASE WHEN @pDc = 2 THEN CONVERT(varchar, CAST(CASE WHEN ss.utt = 'R' THEN ss.quantity ELSE ss.quantity / im.ruRatio END * ss.rate - ss.discountRs + ss.taxRs AS DECIMAL(9,2)))
  ELSE CONVERT(varchar, CAST(CASE WHEN ss.utt = 'R' THEN ss.quantity ELSE ss.quantity / im.ruRatio END * ss.rate - ss.discountRs + ss.taxRs AS DECIMAL(9,3))) END 'Amount',
 ibk.mrp, CASE WHEN @pWSale = 'Y' THEN ss.gift / im.ruRatio ELSE ss.gift END 'Gift', im.item 'Product',
 CASE WHEN @pWSale = 'Y' THEN pu.unit ELSE ru.unit END 'Unit', ik.stockA 'Stock',
 CASE WHEN ss.utt = 'W' THEN pu.upn ELSE ru.upn END 'Upn', ss.igId, ss.itemId, m.code 'makerCode', im.ruRatio,
 ss.batchId, ss.utt, pu.unit 'pUnit', ig.bhMust, ss.accId
FROM salesSub ss JOIN itemsMaster im ON ss.itemId = im.itemId AND ss.igId = im.igId
 JOIN itemsSub ib ON ss.itemId = ib.itemId AND ss.igId = ib.igId
 LEFT JOIN itemsGroup ig ON ss.igId = ig.igId
 LEFT JOIN commodities cm ON ig.cyId = cm.cyId
 LEFT JOIN itemsStock ik ON ss.itemId = ik.itemId AND ss.igId = ik.igId AND ss.locationId = ik.locationId
 LEFT JOIN itemsBatchStock ibk ON ss.batchId = ibk.batchId
 LEFT JOIN units pu ON im.unitId = pu.unitId LEFT JOIN units ru ON ib.unitId = ru.unitId
 LEFT JOIN makers m ON im.makerId = m.makerId
WHERE ss.srcId = @pSrcId AND ss.locationId = @pLocationId
ORDER BY ss.slNo
GO

-- ItemsSearch: filter lists.
CREATE PROCEDURE select_shelflocation_on_locationid @pLocationId int AS
SELECT shelfLocation FROM itemsshelflocations WHERE locationId = @pLocationId ORDER BY shelfLocation
GO
CREATE PROCEDURE select_commodities_all @pInventory varchar(1) = 'Y' AS
SELECT commodity FROM commodities WHERE inventory = @pInventory ORDER BY commodity
GO
CREATE PROCEDURE select_units_all AS
SELECT unit FROM units ORDER BY unit
GO
CREATE PROCEDURE select_sizes_all AS
SELECT sise FROM sizes ORDER BY sise
GO
CREATE PROCEDURE select_igcode_all AS
SELECT DISTINCT igCode FROM itemsGroup ORDER BY igCode
GO
-- Suppliers are the accounts that products are tied to in itemsVsSupplier (ItemsVsSupplier).
CREATE PROCEDURE select_suppliers_all AS
SELECT DISTINCT c.customer 'supplier' FROM customers c JOIN itemsVsSupplier vs ON vs.accId = c.accId ORDER BY c.customer
GO
CREATE PROCEDURE select_makers_all AS
SELECT maker FROM makers ORDER BY maker
GO
CREATE PROCEDURE select_types_all AS
SELECT tipe FROM types ORDER BY tipe
GO
CREATE PROCEDURE select_colors_all AS
SELECT colour FROM colors ORDER BY colour
GO
CREATE PROCEDURE select_locationMaster_all AS
SELECT location FROM locationMaster ORDER BY locationId
GO
CREATE PROCEDURE select_itemsGroup_all_on_commodity @pCommodity varchar(50) AS
SELECT ig.itemGroup 'category' FROM itemsGroup ig JOIN commodities cm ON ig.cyId = cm.cyId
WHERE cm.commodity = @pCommodity ORDER BY ig.itemGroup
GO
CREATE PROCEDURE select_details_on_itemsgroup @pItemmsGroup varchar(50) AS
SELECT igId, igCode, itemGroup, cyId FROM itemsGroup WHERE itemGroup = @pItemmsGroup
GO

-- ItemsSearch: the addresses a report type ('SR' stock report) is mailed to.
CREATE TABLE reportMailList (email varchar(100) NOT NULL, reportType varchar(10) NOT NULL, fdescription varchar(100) NULL,
 PRIMARY KEY (email, reportType))
GO
CREATE PROCEDURE add_reportMailList @pEmail varchar(100), @pReportType varchar(10), @pFdescription varchar(100) AS
IF NOT EXISTS (SELECT 1 FROM reportMailList WHERE email = @pEmail AND reportType = @pReportType)
 INSERT INTO reportMailList (email, reportType, fdescription) VALUES (@pEmail, @pReportType, @pFdescription)
GO
CREATE PROCEDURE get_reportMailList_on_reportType @pReportType varchar(10) AS
SELECT email FROM reportMailList WHERE reportType = @pReportType ORDER BY email
GO
CREATE PROCEDURE delete_reportMailList @pEmail varchar(100), @pReportType varchar(10) AS
DELETE FROM reportMailList WHERE email = @pEmail AND reportType = @pReportType
GO

IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'paisaHas2DigitsOnly') INSERT INTO registryTable (fentry, entryValue) VALUES ('paisaHas2DigitsOnly', '1')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'productName') INSERT INTO registryTable (fentry, entryValue) VALUES ('productName', 'Product')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'dfCommodityId') INSERT INTO registryTable (fentry, entryValue) VALUES ('dfCommodityId', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'reportContentBold') INSERT INTO registryTable (fentry, entryValue) VALUES ('reportContentBold', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'reportContentSize') INSERT INTO registryTable (fentry, entryValue) VALUES ('reportContentSize', '10')
GO
