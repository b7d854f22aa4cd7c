-- Item reports (ItemMultiWiseReport, ItemsTransactionReport): the stock movement tables that the
-- stock report's query and the item-wise procedures read, where neither the base schema, the upgrade
-- steps nor an earlier script holds them, and the item-wise procedures that no upgrade step creates.
-- get_stock_sales_multi_itemwise_search and get_stock_purchase_multi_itemwise_search come from the
-- upgrade steps (configureDatabase32 makes the second one again, with @pCustomer).

IF OBJECT_ID('transferMaster') IS NULL
EXEC('CREATE TABLE transferMaster (srcId int NOT NULL PRIMARY KEY, entryNo varchar(40), fdate smalldatetime, locationId smallint)')
IF OBJECT_ID('transferSub') IS NULL
EXEC('CREATE TABLE transferSub (srcId int, slNo int, itemId int, igId int, locationId smallint, quantity float, rate float)')
IF OBJECT_ID('receiptMaster') IS NULL
EXEC('CREATE TABLE receiptMaster (srcId int NOT NULL PRIMARY KEY, entryNo varchar(40), fdate smalldatetime, locationId smallint)')
IF OBJECT_ID('receiptSub') IS NULL
EXEC('CREATE TABLE receiptSub (srcId int, slNo int, itemId int, igId int, locationId smallint, quantity float, rate float)')
IF OBJECT_ID('materialIssueMaster') IS NULL
EXEC('CREATE TABLE materialIssueMaster (srcId int NOT NULL PRIMARY KEY, entryNo varchar(40), fdate smalldatetime, locationId smallint)')
IF OBJECT_ID('materialIssueSub') IS NULL
EXEC('CREATE TABLE materialIssueSub (srcId int, slNo int, itemId int, igId int, locationId smallint, quantity float, rate float)')
IF OBJECT_ID('materialReturnMaster') IS NULL
EXEC('CREATE TABLE materialReturnMaster (srcId int NOT NULL PRIMARY KEY, entryNo varchar(40), fdate smalldatetime, locationId smallint)')
IF OBJECT_ID('materialReturnSub') IS NULL
EXEC('CREATE TABLE materialReturnSub (srcId int, slNo int, itemId int, igId int, locationId smallint, quantity float, rate float)')
IF OBJECT_ID('finishedProductsMaster') IS NULL
EXEC('CREATE TABLE finishedProductsMaster (srcId int NOT NULL PRIMARY KEY, entryNo varchar(40), fdate smalldatetime, locationId smallint)')
IF OBJECT_ID('finishedProductsSub') IS NULL
EXEC('CREATE TABLE finishedProductsSub (srcId int, slNo int, itemId int, igId int, locationId smallint, quantity float, rate float)')
IF OBJECT_ID('consumptionMaster') IS NULL
EXEC('CREATE TABLE consumptionMaster (srcId int NOT NULL PRIMARY KEY, entryNo varchar(40), fdate smalldatetime, locationId smallint)')
IF OBJECT_ID('consumptionSub') IS NULL
EXEC('CREATE TABLE consumptionSub (srcId int, slNo int, itemId int, igId int, locationId smallint, quantity float, rate float)')
GO

-- Item-wise totals of one kind of movement, in the layout of the sales and purchase ones that
-- ItemMultiWiseReport.btnSearch_Click reads: 0 S#, 1 Code, 2 item, 3 Qty, 4 Unit, 5 Amount (text).
-- An item group picks that group, else a commodity picks its groups, else every item; @pCustomer
-- (returns only) narrows to one account, 'NA' keeps them all. Only rows of @pLocationId count.
CREATE PROCEDURE get_stock_salesReturn_itemwise_search @pCommodity varchar(50), @pItemGroup varchar(60), @pDateFrom smalldatetime,
 @pDateTo smalldatetime, @pLocationId smallint, @pDc tinyint = 2, @pCustomer varchar(100) = 'NA' AS
DECLARE @pIgId int, @pCyId smallint, @pAccId1 int, @pAccId2 int
SET @pIgId = (SELECT igId FROM itemsGroup WHERE itemGroup = @pItemGroup)
SET @pCyId = (SELECT cyId FROM commodities WHERE commodity = @pCommodity)
IF @pIgId IS NULL SET @pIgId = 0
IF @pCyId IS NULL SET @pCyId = 0
SET @pAccId1 = 0
SET @pAccId2 = 2147483647
IF @pCustomer <> 'NA'
BEGIN
 SET @pAccId1 = (SELECT accId FROM customers WHERE customer = @pCustomer)
 SET @pAccId2 = @pAccId1
END
SELECT '0' 'S#', ig.igCode + CONVERT(varchar, im.itemId) 'Code', im.item, SUM(ss.quantity) 'Qty', u.unit 'Unit',
 CASE WHEN @pDc = 2 THEN CONVERT(varchar, CAST(SUM(ss.rate*ss.quantity+ss.taxRs-ss.discountRs) AS DECIMAL(12,2)))
  ELSE CONVERT(varchar, CAST(SUM(ss.rate*ss.quantity+ss.taxRs-ss.discountRs) AS DECIMAL(12,3))) END 'Amount'
FROM salesReturnSub ss JOIN itemsMaster im ON ss.itemId = im.itemId AND ss.igId = im.igId
 JOIN itemsGroup ig ON ig.igId = im.igId JOIN units u ON im.unitId = u.unitId
 JOIN salesReturnMaster sm ON sm.srcId = ss.srcId
WHERE sm.returnDate BETWEEN @pDateFrom AND @pDateTo AND sm.locationId = @pLocationId
 AND (ss.igId = @pIgId OR (@pIgId = 0 AND (@pCyId = 0 OR ig.cyId = @pCyId)))
 AND sm.accId BETWEEN @pAccId1 AND @pAccId2
GROUP BY ig.igCode, im.itemId, im.item, u.unit
ORDER BY ig.igCode, im.itemId
GO

CREATE PROCEDURE get_stock_purReturn_itemwise_search @pCommodity varchar(50), @pItemGroup varchar(60), @pDateFrom smalldatetime,
 @pDateTo smalldatetime, @pLocationId smallint, @pDc tinyint = 2, @pCustomer varchar(100) = 'NA' AS
DECLARE @pIgId int, @pCyId smallint, @pAccId1 int, @pAccId2 int
SET @pIgId = (SELECT igId FROM itemsGroup WHERE itemGroup = @pItemGroup)
SET @pCyId = (SELECT cyId FROM commodities WHERE commodity = @pCommodity)
IF @pIgId IS NULL SET @pIgId = 0
IF @pCyId IS NULL SET @pCyId = 0
SET @pAccId1 = 0
SET @pAccId2 = 2147483647
IF @pCustomer <> 'NA'
BEGIN
 SET @pAccId1 = (SELECT accId FROM customers WHERE customer = @pCustomer)
 SET @pAccId2 = @pAccId1
END
SELECT '0' 'S#', ig.igCode + CONVERT(varchar, im.itemId) 'Code', im.item, SUM(ss.quantity) 'Qty', u.unit 'Unit',
 CASE WHEN @pDc = 2 THEN CONVERT(varchar, CAST(SUM(ss.rate*ss.quantity+ss.taxRs-ss.discountRs) AS DECIMAL(12,2)))
  ELSE CONVERT(varchar, CAST(SUM(ss.rate*ss.quantity+ss.taxRs-ss.discountRs) AS DECIMAL(12,3))) END 'Amount'
FROM purReturnSub ss JOIN itemsMaster im ON ss.itemId = im.itemId AND ss.igId = im.igId
 JOIN itemsGroup ig ON ig.igId = im.igId JOIN units u ON im.unitId = u.unitId
 JOIN purReturnMaster sm ON sm.srcId = ss.srcId
WHERE sm.returnDate BETWEEN @pDateFrom AND @pDateTo AND sm.locationId = @pLocationId
 AND (ss.igId = @pIgId OR (@pIgId = 0 AND (@pCyId = 0 OR ig.cyId = @pCyId)))
 AND sm.accId BETWEEN @pAccId1 AND @pAccId2
GROUP BY ig.igCode, im.itemId, im.item, u.unit
ORDER BY ig.igCode, im.itemId
GO

CREATE PROCEDURE get_stock_transfer_itemwise_search @pCommodity varchar(50), @pItemGroup varchar(60), @pDateFrom smalldatetime,
 @pDateTo smalldatetime, @pLocationId smallint, @pDc tinyint = 2, @pCustomer varchar(100) = 'NA' AS
DECLARE @pIgId int, @pCyId smallint, @pAccId1 int, @pAccId2 int
SET @pIgId = (SELECT igId FROM itemsGroup WHERE itemGroup = @pItemGroup)
SET @pCyId = (SELECT cyId FROM commodities WHERE commodity = @pCommodity)
IF @pIgId IS NULL SET @pIgId = 0
IF @pCyId IS NULL SET @pCyId = 0
SET @pAccId1 = 0
SET @pAccId2 = 2147483647
IF @pCustomer <> 'NA'
BEGIN
 SET @pAccId1 = (SELECT accId FROM customers WHERE customer = @pCustomer)
 SET @pAccId2 = @pAccId1
END
SELECT '0' 'S#', ig.igCode + CONVERT(varchar, im.itemId) 'Code', im.item, SUM(ss.quantity) 'Qty', u.unit 'Unit',
 CASE WHEN @pDc = 2 THEN CONVERT(varchar, CAST(SUM(ss.rate*ss.quantity) AS DECIMAL(12,2)))
  ELSE CONVERT(varchar, CAST(SUM(ss.rate*ss.quantity) AS DECIMAL(12,3))) END 'Amount'
FROM transferSub ss JOIN itemsMaster im ON ss.itemId = im.itemId AND ss.igId = im.igId
 JOIN itemsGroup ig ON ig.igId = im.igId JOIN units u ON im.unitId = u.unitId
 JOIN transferMaster sm ON sm.srcId = ss.srcId
WHERE sm.fdate BETWEEN @pDateFrom AND @pDateTo AND sm.locationId = @pLocationId
 AND (ss.igId = @pIgId OR (@pIgId = 0 AND (@pCyId = 0 OR ig.cyId = @pCyId)))
GROUP BY ig.igCode, im.itemId, im.item, u.unit
ORDER BY ig.igCode, im.itemId
GO

CREATE PROCEDURE get_stock_receipt_itemwise_search @pCommodity varchar(50), @pItemGroup varchar(60), @pDateFrom smalldatetime,
 @pDateTo smalldatetime, @pLocationId smallint, @pDc tinyint = 2, @pCustomer varchar(100) = 'NA' AS
DECLARE @pIgId int, @pCyId smallint, @pAccId1 int, @pAccId2 int
SET @pIgId = (SELECT igId FROM itemsGroup WHERE itemGroup = @pItemGroup)
SET @pCyId = (SELECT cyId FROM commodities WHERE commodity = @pCommodity)
IF @pIgId IS NULL SET @pIgId = 0
IF @pCyId IS NULL SET @pCyId = 0
SET @pAccId1 = 0
SET @pAccId2 = 2147483647
IF @pCustomer <> 'NA'
BEGIN
 SET @pAccId1 = (SELECT accId FROM customers WHERE customer = @pCustomer)
 SET @pAccId2 = @pAccId1
END
SELECT '0' 'S#', ig.igCode + CONVERT(varchar, im.itemId) 'Code', im.item, SUM(ss.quantity) 'Qty', u.unit 'Unit',
 CASE WHEN @pDc = 2 THEN CONVERT(varchar, CAST(SUM(ss.rate*ss.quantity) AS DECIMAL(12,2)))
  ELSE CONVERT(varchar, CAST(SUM(ss.rate*ss.quantity) AS DECIMAL(12,3))) END 'Amount'
FROM receiptSub ss JOIN itemsMaster im ON ss.itemId = im.itemId AND ss.igId = im.igId
 JOIN itemsGroup ig ON ig.igId = im.igId JOIN units u ON im.unitId = u.unitId
 JOIN receiptMaster sm ON sm.srcId = ss.srcId
WHERE sm.fdate BETWEEN @pDateFrom AND @pDateTo AND sm.locationId = @pLocationId
 AND (ss.igId = @pIgId OR (@pIgId = 0 AND (@pCyId = 0 OR ig.cyId = @pCyId)))
GROUP BY ig.igCode, im.itemId, im.item, u.unit
ORDER BY ig.igCode, im.itemId
GO

-- Material issue is listed per voucher line (the issue list that btnIssuePrint prints, reading
-- 1 Ref#, 2 Date, 4 Name of Team, 5 Qty, 6 Project, 7 Work, 8 Cabinet, 9 Remarks); 3 the value, which the
-- screen totals beside the quantity. Project, work and cabinet come from the work order of the request issued.
CREATE PROCEDURE get_stock_issue_itemwise_search @pCommodity varchar(50), @pItemGroup varchar(60), @pDateFrom smalldatetime,
 @pDateTo smalldatetime, @pLocationId smallint, @pDc tinyint = 2, @pCustomer varchar(100) = 'NA' AS
DECLARE @pIgId int, @pCyId smallint
SET @pIgId = (SELECT igId FROM itemsGroup WHERE itemGroup = @pItemGroup)
SET @pCyId = (SELECT cyId FROM commodities WHERE commodity = @pCommodity)
IF @pIgId IS NULL SET @pIgId = 0
IF @pCyId IS NULL SET @pCyId = 0
SELECT '0' 'S#', sm.entryNo 'Ref#', CONVERT(varchar, sm.fdate, 103) 'Date', ss.rate*ss.quantity 'Amount', ISNULL(t.teamName, '') 'Name of Team',
 CASE WHEN @pDc = 2 THEN CONVERT(varchar, CAST(ss.quantity AS DECIMAL(12,2))) ELSE CONVERT(varchar, CAST(ss.quantity AS DECIMAL(12,3))) END 'Qty',
 ISNULL(w.project, '') 'Project', ISNULL(w.work, '') 'Work', ISNULL(w.cabinet, '') 'Cabinet', ISNULL(sm.remarks, '') 'Remarks'
FROM materialIssueSub ss JOIN itemsMaster im ON ss.itemId = im.itemId AND ss.igId = im.igId
 JOIN itemsGroup ig ON ig.igId = im.igId
 JOIN materialIssueMaster sm ON sm.srcId = ss.srcId
 LEFT JOIN teams t ON t.accId = sm.teamId
 LEFT JOIN woMaterialRequestMaster r ON r.srcId = sm.reqSrcId
 LEFT JOIN workOrders w ON w.entryNo = r.woEntryNo
WHERE sm.fdate BETWEEN @pDateFrom AND @pDateTo AND sm.locationId = @pLocationId
 AND (ss.igId = @pIgId OR (@pIgId = 0 AND (@pCyId = 0 OR ig.cyId = @pCyId)))
ORDER BY sm.fdate, sm.srcId, ss.slNo
GO

CREATE PROCEDURE get_stock_issueReturn_itemwise_search @pCommodity varchar(50), @pItemGroup varchar(60), @pDateFrom smalldatetime,
 @pDateTo smalldatetime, @pLocationId smallint, @pDc tinyint = 2, @pCustomer varchar(100) = 'NA' AS
DECLARE @pIgId int, @pCyId smallint, @pAccId1 int, @pAccId2 int
SET @pIgId = (SELECT igId FROM itemsGroup WHERE itemGroup = @pItemGroup)
SET @pCyId = (SELECT cyId FROM commodities WHERE commodity = @pCommodity)
IF @pIgId IS NULL SET @pIgId = 0
IF @pCyId IS NULL SET @pCyId = 0
SET @pAccId1 = 0
SET @pAccId2 = 2147483647
IF @pCustomer <> 'NA'
BEGIN
 SET @pAccId1 = (SELECT accId FROM customers WHERE customer = @pCustomer)
 SET @pAccId2 = @pAccId1
END
SELECT '0' 'S#', ig.igCode + CONVERT(varchar, im.itemId) 'Code', im.item, SUM(ss.quantity) 'Qty', u.unit 'Unit',
 CASE WHEN @pDc = 2 THEN CONVERT(varchar, CAST(SUM(ss.rate*ss.quantity) AS DECIMAL(12,2)))
  ELSE CONVERT(varchar, CAST(SUM(ss.rate*ss.quantity) AS DECIMAL(12,3))) END 'Amount'
FROM materialReturnSub ss JOIN itemsMaster im ON ss.itemId = im.itemId AND ss.igId = im.igId
 JOIN itemsGroup ig ON ig.igId = im.igId JOIN units u ON im.unitId = u.unitId
 JOIN materialReturnMaster sm ON sm.srcId = ss.srcId
WHERE sm.fdate BETWEEN @pDateFrom AND @pDateTo AND sm.locationId = @pLocationId
 AND (ss.igId = @pIgId OR (@pIgId = 0 AND (@pCyId = 0 OR ig.cyId = @pCyId)))
GROUP BY ig.igCode, im.itemId, im.item, u.unit
ORDER BY ig.igCode, im.itemId
GO

CREATE PROCEDURE get_stock_finished_products_itemwise_search @pCommodity varchar(50), @pItemGroup varchar(60), @pDateFrom smalldatetime,
 @pDateTo smalldatetime, @pLocationId smallint, @pDc tinyint = 2, @pCustomer varchar(100) = 'NA' AS
DECLARE @pIgId int, @pCyId smallint, @pAccId1 int, @pAccId2 int
SET @pIgId = (SELECT igId FROM itemsGroup WHERE itemGroup = @pItemGroup)
SET @pCyId = (SELECT cyId FROM commodities WHERE commodity = @pCommodity)
IF @pIgId IS NULL SET @pIgId = 0
IF @pCyId IS NULL SET @pCyId = 0
SET @pAccId1 = 0
SET @pAccId2 = 2147483647
IF @pCustomer <> 'NA'
BEGIN
 SET @pAccId1 = (SELECT accId FROM customers WHERE customer = @pCustomer)
 SET @pAccId2 = @pAccId1
END
SELECT '0' 'S#', ig.igCode + CONVERT(varchar, im.itemId) 'Code', im.item, SUM(ss.quantity) 'Qty', u.unit 'Unit',
 CASE WHEN @pDc = 2 THEN CONVERT(varchar, CAST(SUM(ss.rate*ss.quantity) AS DECIMAL(12,2)))
  ELSE CONVERT(varchar, CAST(SUM(ss.rate*ss.quantity) AS DECIMAL(12,3))) END 'Amount'
FROM finishedProductsSub ss JOIN itemsMaster im ON ss.itemId = im.itemId AND ss.igId = im.igId
 JOIN itemsGroup ig ON ig.igId = im.igId JOIN units u ON im.unitId = u.unitId
 JOIN finishedProductsMaster sm ON sm.srcId = ss.srcId
WHERE sm.fdate BETWEEN @pDateFrom AND @pDateTo AND sm.locationId = @pLocationId
 AND (ss.igId = @pIgId OR (@pIgId = 0 AND (@pCyId = 0 OR ig.cyId = @pCyId)))
GROUP BY ig.igCode, im.itemId, im.item, u.unit
ORDER BY ig.igCode, im.itemId
GO

CREATE PROCEDURE get_consumption_itemwise_search @pCommodity varchar(50), @pItemGroup varchar(60), @pDateFrom smalldatetime,
 @pDateTo smalldatetime, @pLocationId smallint, @pDc tinyint = 2, @pCustomer varchar(100) = 'NA' AS
DECLARE @pIgId int, @pCyId smallint, @pAccId1 int, @pAccId2 int
SET @pIgId = (SELECT igId FROM itemsGroup WHERE itemGroup = @pItemGroup)
SET @pCyId = (SELECT cyId FROM commodities WHERE commodity = @pCommodity)
IF @pIgId IS NULL SET @pIgId = 0
IF @pCyId IS NULL SET @pCyId = 0
SET @pAccId1 = 0
SET @pAccId2 = 2147483647
IF @pCustomer <> 'NA'
BEGIN
 SET @pAccId1 = (SELECT accId FROM customers WHERE customer = @pCustomer)
 SET @pAccId2 = @pAccId1
END
SELECT '0' 'S#', ig.igCode + CONVERT(varchar, im.itemId) 'Code', im.item, SUM(ss.quantity) 'Qty', u.unit 'Unit',
 CASE WHEN @pDc = 2 THEN CONVERT(varchar, CAST(SUM(ss.rate*ss.quantity) AS DECIMAL(12,2)))
  ELSE CONVERT(varchar, CAST(SUM(ss.rate*ss.quantity) AS DECIMAL(12,3))) END 'Amount'
FROM consumptionSub ss JOIN itemsMaster im ON ss.itemId = im.itemId AND ss.igId = im.igId
 JOIN itemsGroup ig ON ig.igId = im.igId JOIN units u ON im.unitId = u.unitId
 JOIN consumptionMaster sm ON sm.srcId = ss.srcId
WHERE sm.fdate BETWEEN @pDateFrom AND @pDateTo AND sm.locationId = @pLocationId
 AND (ss.igId = @pIgId OR (@pIgId = 0 AND (@pCyId = 0 OR ig.cyId = @pCyId)))
GROUP BY ig.igCode, im.itemId, im.item, u.unit
ORDER BY ig.igCode, im.itemId
GO

-- ItemsTransactionReportBatch: the batch stock of the items whose code (group code + item id) starts
-- with @pPrefix, at every location: 0 S#, 1 Code, 2 Item, 3 Batch#, 4 Expiry, 5 MRP, 6 Location, 7 Stock.
CREATE PROCEDURE select_itemsBatchStock_on_codePrefix @pPrefix varchar(20) AS
SELECT '0' 'S#', ig.igCode + CONVERT(varchar, im.itemId) 'Code', im.item 'Item', ibk.batchNo 'Batch#',
 CONVERT(varchar, ibk.expiryDate, 103) 'Expiry', ibk.mrp 'MRP', l.location 'Location', ibk.stockA 'Stock'
FROM itemsBatchStock ibk JOIN itemsMaster im ON ibk.itemId = im.itemId AND ibk.igId = im.igId
 JOIN itemsGroup ig ON ig.igId = im.igId LEFT JOIN locationMaster l ON l.locationId = ibk.locationId
WHERE ig.igCode + CONVERT(varchar, im.itemId) LIKE @pPrefix + '%'
ORDER BY ig.igCode, im.itemId, ibk.batchNo
GO
