-- StockTransfer and StockTransferReport: the voucher tables of the seven stock movements (transfer,
-- receipt, material issue/return to and from teams, consumption, finished products, daily work-order
-- consumption), the work-order and material-request tables they read, and their procedures, written
-- from what the forms send and read. Quantities are in base units (qty x ruRatio), as the forms send
-- them; the reads give them back per pack. Stock lives in itemsStock and itemsBatchStock (stockA).
-- Procedures an earlier script holds (itemDetails_on_igCode_itemId/_for_lvw/_item/_CatelogCode,
-- select_batchNos_on_itemId_IgId, select_batchId_on_itemId_IgId_batchNo, get_batchId_on_batchNo,
-- update_entryNo_on_locationId, select_entryValue, update_entryValue, select_employees_on_permission,
-- select_all_users) are used as they are.

IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'teams' AND COLUMN_NAME = 'teamName') ALTER TABLE teams ADD teamName varchar(75)
GO
IF OBJECT_ID('workGroups') IS NULL
CREATE TABLE workGroups (workGroupId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY, workGroup varchar(50))
GO
IF NOT EXISTS (SELECT 1 FROM workGroups) INSERT INTO workGroups (workGroup) VALUES ('CIVIL')
GO
IF OBJECT_ID('workOrders') IS NULL
CREATE TABLE workOrders (srcId int IDENTITY(1,1) NOT NULL PRIMARY KEY, entryNo varchar(50), fdate smalldatetime, ctId smallint,
 locationId smallint, customer varchar(100), contact varchar(75), mobile varchar(30), project varchar(100), cabinet varchar(50),
 exchange varchar(50), workSite varchar(100), po varchar(50), work varchar(200), days smallint, fstatus varchar(50))
GO
IF OBJECT_ID('woMaterialRequestMaster') IS NULL
CREATE TABLE woMaterialRequestMaster (srcId int IDENTITY(1,1) NOT NULL PRIMARY KEY, entryNo varchar(50), fdate smalldatetime,
 locationId smallint, wareHouseId smallint, teamId int, employeeId int, party varchar(100), amount float, fstatus varchar(100),
 statusDate smalldatetime, initialStatus varchar(100), closed char(1) DEFAULT 'N', apvdEmployeeId int, apvdDate smalldatetime,
 woEntryNo varchar(50))
GO
IF OBJECT_ID('woMaterialRequestSub') IS NULL
CREATE TABLE woMaterialRequestSub (srcId int, slNo int, itemId int, igId int, quantity float, rate float, locationId smallint, batchId int, duration float)
GO
IF OBJECT_ID('MaterialRecieptDetails') IS NULL
CREATE TABLE MaterialRecieptDetails (srcId int, locationId smallint, pageType varchar(5), recievedBy varchar(100),
 reprecentative varchar(100), iqama varchar(50), materialType varchar(100))
GO
IF OBJECT_ID('messageMaster') IS NULL
CREATE TABLE messageMaster (messageId int IDENTITY(1,1) NOT NULL PRIMARY KEY, message varchar(500), fromDate smalldatetime,
 creatorId smallint, lmyUserId smallint, lmyDateId int, messageAction varchar(100), stage smallint, srcId int, locationId smallint,
 formName varchar(200))
GO

IF OBJECT_ID('transferMaster') IS NULL
CREATE TABLE transferMaster (srcId int NOT NULL PRIMARY KEY, entryNo varchar(50), fdate smalldatetime, toLocationId int, amount float, locationId smallint, account tinyint, lmyUserId smallint, lmyDateId int, remarks varchar(200))
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'transferMaster' AND COLUMN_NAME = 'entryNo') ALTER TABLE transferMaster ADD entryNo varchar(50)
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'transferMaster' AND COLUMN_NAME = 'fdate') ALTER TABLE transferMaster ADD fdate smalldatetime
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'transferMaster' AND COLUMN_NAME = 'toLocationId') ALTER TABLE transferMaster ADD toLocationId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'transferMaster' AND COLUMN_NAME = 'amount') ALTER TABLE transferMaster ADD amount float
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'transferMaster' AND COLUMN_NAME = 'locationId') ALTER TABLE transferMaster ADD locationId smallint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'transferMaster' AND COLUMN_NAME = 'account') ALTER TABLE transferMaster ADD account tinyint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'transferMaster' AND COLUMN_NAME = 'lmyUserId') ALTER TABLE transferMaster ADD lmyUserId smallint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'transferMaster' AND COLUMN_NAME = 'lmyDateId') ALTER TABLE transferMaster ADD lmyDateId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'transferMaster' AND COLUMN_NAME = 'remarks') ALTER TABLE transferMaster ADD remarks varchar(200)
GO
IF OBJECT_ID('transferSub') IS NULL
CREATE TABLE transferSub (srcId int, slNo int, itemId int, igId int, quantity float, rate float, locationId smallint, batchId int, duration float)
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'transferSub' AND COLUMN_NAME = 'slNo') ALTER TABLE transferSub ADD slNo int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'transferSub' AND COLUMN_NAME = 'itemId') ALTER TABLE transferSub ADD itemId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'transferSub' AND COLUMN_NAME = 'igId') ALTER TABLE transferSub ADD igId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'transferSub' AND COLUMN_NAME = 'quantity') ALTER TABLE transferSub ADD quantity float
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'transferSub' AND COLUMN_NAME = 'rate') ALTER TABLE transferSub ADD rate float
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'transferSub' AND COLUMN_NAME = 'locationId') ALTER TABLE transferSub ADD locationId smallint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'transferSub' AND COLUMN_NAME = 'batchId') ALTER TABLE transferSub ADD batchId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'transferSub' AND COLUMN_NAME = 'duration') ALTER TABLE transferSub ADD duration float
GO

IF OBJECT_ID('receiptMaster') IS NULL
CREATE TABLE receiptMaster (srcId int NOT NULL PRIMARY KEY, entryNo varchar(50), fdate smalldatetime, fromLocationId int, amount float, locationId smallint, account tinyint, lmyUserId smallint, lmyDateId int, remarks varchar(200), transferSrcId int)
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'receiptMaster' AND COLUMN_NAME = 'entryNo') ALTER TABLE receiptMaster ADD entryNo varchar(50)
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'receiptMaster' AND COLUMN_NAME = 'fdate') ALTER TABLE receiptMaster ADD fdate smalldatetime
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'receiptMaster' AND COLUMN_NAME = 'fromLocationId') ALTER TABLE receiptMaster ADD fromLocationId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'receiptMaster' AND COLUMN_NAME = 'amount') ALTER TABLE receiptMaster ADD amount float
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'receiptMaster' AND COLUMN_NAME = 'locationId') ALTER TABLE receiptMaster ADD locationId smallint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'receiptMaster' AND COLUMN_NAME = 'account') ALTER TABLE receiptMaster ADD account tinyint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'receiptMaster' AND COLUMN_NAME = 'lmyUserId') ALTER TABLE receiptMaster ADD lmyUserId smallint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'receiptMaster' AND COLUMN_NAME = 'lmyDateId') ALTER TABLE receiptMaster ADD lmyDateId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'receiptMaster' AND COLUMN_NAME = 'remarks') ALTER TABLE receiptMaster ADD remarks varchar(200)
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'receiptMaster' AND COLUMN_NAME = 'transferSrcId') ALTER TABLE receiptMaster ADD transferSrcId int
GO
IF OBJECT_ID('receiptSub') IS NULL
CREATE TABLE receiptSub (srcId int, slNo int, itemId int, igId int, quantity float, rate float, locationId smallint, batchId int, duration float)
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'receiptSub' AND COLUMN_NAME = 'slNo') ALTER TABLE receiptSub ADD slNo int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'receiptSub' AND COLUMN_NAME = 'itemId') ALTER TABLE receiptSub ADD itemId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'receiptSub' AND COLUMN_NAME = 'igId') ALTER TABLE receiptSub ADD igId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'receiptSub' AND COLUMN_NAME = 'quantity') ALTER TABLE receiptSub ADD quantity float
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'receiptSub' AND COLUMN_NAME = 'rate') ALTER TABLE receiptSub ADD rate float
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'receiptSub' AND COLUMN_NAME = 'locationId') ALTER TABLE receiptSub ADD locationId smallint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'receiptSub' AND COLUMN_NAME = 'batchId') ALTER TABLE receiptSub ADD batchId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'receiptSub' AND COLUMN_NAME = 'duration') ALTER TABLE receiptSub ADD duration float
GO

IF OBJECT_ID('materialIssueMaster') IS NULL
CREATE TABLE materialIssueMaster (srcId int NOT NULL PRIMARY KEY, entryNo varchar(50), fdate smalldatetime, teamId int, amount float, locationId smallint, account tinyint, lmyUserId smallint, lmyDateId int, remarks varchar(200), reqSrcId int)
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialIssueMaster' AND COLUMN_NAME = 'entryNo') ALTER TABLE materialIssueMaster ADD entryNo varchar(50)
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialIssueMaster' AND COLUMN_NAME = 'fdate') ALTER TABLE materialIssueMaster ADD fdate smalldatetime
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialIssueMaster' AND COLUMN_NAME = 'teamId') ALTER TABLE materialIssueMaster ADD teamId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialIssueMaster' AND COLUMN_NAME = 'amount') ALTER TABLE materialIssueMaster ADD amount float
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialIssueMaster' AND COLUMN_NAME = 'locationId') ALTER TABLE materialIssueMaster ADD locationId smallint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialIssueMaster' AND COLUMN_NAME = 'account') ALTER TABLE materialIssueMaster ADD account tinyint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialIssueMaster' AND COLUMN_NAME = 'lmyUserId') ALTER TABLE materialIssueMaster ADD lmyUserId smallint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialIssueMaster' AND COLUMN_NAME = 'lmyDateId') ALTER TABLE materialIssueMaster ADD lmyDateId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialIssueMaster' AND COLUMN_NAME = 'remarks') ALTER TABLE materialIssueMaster ADD remarks varchar(200)
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialIssueMaster' AND COLUMN_NAME = 'reqSrcId') ALTER TABLE materialIssueMaster ADD reqSrcId int
GO
IF OBJECT_ID('materialIssueSub') IS NULL
CREATE TABLE materialIssueSub (srcId int, slNo int, itemId int, igId int, quantity float, rate float, locationId smallint, batchId int, duration float)
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialIssueSub' AND COLUMN_NAME = 'slNo') ALTER TABLE materialIssueSub ADD slNo int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialIssueSub' AND COLUMN_NAME = 'itemId') ALTER TABLE materialIssueSub ADD itemId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialIssueSub' AND COLUMN_NAME = 'igId') ALTER TABLE materialIssueSub ADD igId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialIssueSub' AND COLUMN_NAME = 'quantity') ALTER TABLE materialIssueSub ADD quantity float
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialIssueSub' AND COLUMN_NAME = 'rate') ALTER TABLE materialIssueSub ADD rate float
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialIssueSub' AND COLUMN_NAME = 'locationId') ALTER TABLE materialIssueSub ADD locationId smallint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialIssueSub' AND COLUMN_NAME = 'batchId') ALTER TABLE materialIssueSub ADD batchId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialIssueSub' AND COLUMN_NAME = 'duration') ALTER TABLE materialIssueSub ADD duration float
GO

IF OBJECT_ID('materialReturnMaster') IS NULL
CREATE TABLE materialReturnMaster (srcId int NOT NULL PRIMARY KEY, entryNo varchar(50), fdate smalldatetime, teamId int, amount float, locationId smallint, account tinyint, lmyUserId smallint, lmyDateId int, remarks varchar(200))
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialReturnMaster' AND COLUMN_NAME = 'entryNo') ALTER TABLE materialReturnMaster ADD entryNo varchar(50)
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialReturnMaster' AND COLUMN_NAME = 'fdate') ALTER TABLE materialReturnMaster ADD fdate smalldatetime
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialReturnMaster' AND COLUMN_NAME = 'teamId') ALTER TABLE materialReturnMaster ADD teamId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialReturnMaster' AND COLUMN_NAME = 'amount') ALTER TABLE materialReturnMaster ADD amount float
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialReturnMaster' AND COLUMN_NAME = 'locationId') ALTER TABLE materialReturnMaster ADD locationId smallint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialReturnMaster' AND COLUMN_NAME = 'account') ALTER TABLE materialReturnMaster ADD account tinyint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialReturnMaster' AND COLUMN_NAME = 'lmyUserId') ALTER TABLE materialReturnMaster ADD lmyUserId smallint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialReturnMaster' AND COLUMN_NAME = 'lmyDateId') ALTER TABLE materialReturnMaster ADD lmyDateId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialReturnMaster' AND COLUMN_NAME = 'remarks') ALTER TABLE materialReturnMaster ADD remarks varchar(200)
GO
IF OBJECT_ID('materialReturnSub') IS NULL
CREATE TABLE materialReturnSub (srcId int, slNo int, itemId int, igId int, quantity float, rate float, locationId smallint, batchId int, duration float, damage float)
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialReturnSub' AND COLUMN_NAME = 'slNo') ALTER TABLE materialReturnSub ADD slNo int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialReturnSub' AND COLUMN_NAME = 'itemId') ALTER TABLE materialReturnSub ADD itemId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialReturnSub' AND COLUMN_NAME = 'igId') ALTER TABLE materialReturnSub ADD igId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialReturnSub' AND COLUMN_NAME = 'quantity') ALTER TABLE materialReturnSub ADD quantity float
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialReturnSub' AND COLUMN_NAME = 'rate') ALTER TABLE materialReturnSub ADD rate float
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialReturnSub' AND COLUMN_NAME = 'locationId') ALTER TABLE materialReturnSub ADD locationId smallint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialReturnSub' AND COLUMN_NAME = 'batchId') ALTER TABLE materialReturnSub ADD batchId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialReturnSub' AND COLUMN_NAME = 'duration') ALTER TABLE materialReturnSub ADD duration float
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'materialReturnSub' AND COLUMN_NAME = 'damage') ALTER TABLE materialReturnSub ADD damage float
GO

IF OBJECT_ID('consumptionMaster') IS NULL
CREATE TABLE consumptionMaster (srcId int NOT NULL PRIMARY KEY, entryNo varchar(50), fdate smalldatetime, amount float, locationId smallint, account tinyint, lmyUserId smallint, lmyDateId int, remarks varchar(200))
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'consumptionMaster' AND COLUMN_NAME = 'entryNo') ALTER TABLE consumptionMaster ADD entryNo varchar(50)
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'consumptionMaster' AND COLUMN_NAME = 'fdate') ALTER TABLE consumptionMaster ADD fdate smalldatetime
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'consumptionMaster' AND COLUMN_NAME = 'amount') ALTER TABLE consumptionMaster ADD amount float
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'consumptionMaster' AND COLUMN_NAME = 'locationId') ALTER TABLE consumptionMaster ADD locationId smallint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'consumptionMaster' AND COLUMN_NAME = 'account') ALTER TABLE consumptionMaster ADD account tinyint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'consumptionMaster' AND COLUMN_NAME = 'lmyUserId') ALTER TABLE consumptionMaster ADD lmyUserId smallint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'consumptionMaster' AND COLUMN_NAME = 'lmyDateId') ALTER TABLE consumptionMaster ADD lmyDateId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'consumptionMaster' AND COLUMN_NAME = 'remarks') ALTER TABLE consumptionMaster ADD remarks varchar(200)
GO
IF OBJECT_ID('consumptionSub') IS NULL
CREATE TABLE consumptionSub (srcId int, slNo int, itemId int, igId int, quantity float, rate float, locationId smallint, batchId int, duration float)
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'consumptionSub' AND COLUMN_NAME = 'slNo') ALTER TABLE consumptionSub ADD slNo int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'consumptionSub' AND COLUMN_NAME = 'itemId') ALTER TABLE consumptionSub ADD itemId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'consumptionSub' AND COLUMN_NAME = 'igId') ALTER TABLE consumptionSub ADD igId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'consumptionSub' AND COLUMN_NAME = 'quantity') ALTER TABLE consumptionSub ADD quantity float
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'consumptionSub' AND COLUMN_NAME = 'rate') ALTER TABLE consumptionSub ADD rate float
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'consumptionSub' AND COLUMN_NAME = 'locationId') ALTER TABLE consumptionSub ADD locationId smallint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'consumptionSub' AND COLUMN_NAME = 'batchId') ALTER TABLE consumptionSub ADD batchId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'consumptionSub' AND COLUMN_NAME = 'duration') ALTER TABLE consumptionSub ADD duration float
GO

IF OBJECT_ID('finishedProductsMaster') IS NULL
CREATE TABLE finishedProductsMaster (srcId int NOT NULL PRIMARY KEY, entryNo varchar(50), fdate smalldatetime, amount float, locationId smallint, account tinyint, lmyUserId smallint, lmyDateId int, remarks varchar(200))
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'finishedProductsMaster' AND COLUMN_NAME = 'entryNo') ALTER TABLE finishedProductsMaster ADD entryNo varchar(50)
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'finishedProductsMaster' AND COLUMN_NAME = 'fdate') ALTER TABLE finishedProductsMaster ADD fdate smalldatetime
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'finishedProductsMaster' AND COLUMN_NAME = 'amount') ALTER TABLE finishedProductsMaster ADD amount float
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'finishedProductsMaster' AND COLUMN_NAME = 'locationId') ALTER TABLE finishedProductsMaster ADD locationId smallint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'finishedProductsMaster' AND COLUMN_NAME = 'account') ALTER TABLE finishedProductsMaster ADD account tinyint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'finishedProductsMaster' AND COLUMN_NAME = 'lmyUserId') ALTER TABLE finishedProductsMaster ADD lmyUserId smallint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'finishedProductsMaster' AND COLUMN_NAME = 'lmyDateId') ALTER TABLE finishedProductsMaster ADD lmyDateId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'finishedProductsMaster' AND COLUMN_NAME = 'remarks') ALTER TABLE finishedProductsMaster ADD remarks varchar(200)
GO
IF OBJECT_ID('finishedProductsSub') IS NULL
CREATE TABLE finishedProductsSub (srcId int, slNo int, itemId int, igId int, quantity float, rate float, locationId smallint, batchId int, duration float)
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'finishedProductsSub' AND COLUMN_NAME = 'slNo') ALTER TABLE finishedProductsSub ADD slNo int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'finishedProductsSub' AND COLUMN_NAME = 'itemId') ALTER TABLE finishedProductsSub ADD itemId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'finishedProductsSub' AND COLUMN_NAME = 'igId') ALTER TABLE finishedProductsSub ADD igId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'finishedProductsSub' AND COLUMN_NAME = 'quantity') ALTER TABLE finishedProductsSub ADD quantity float
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'finishedProductsSub' AND COLUMN_NAME = 'rate') ALTER TABLE finishedProductsSub ADD rate float
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'finishedProductsSub' AND COLUMN_NAME = 'locationId') ALTER TABLE finishedProductsSub ADD locationId smallint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'finishedProductsSub' AND COLUMN_NAME = 'batchId') ALTER TABLE finishedProductsSub ADD batchId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'finishedProductsSub' AND COLUMN_NAME = 'duration') ALTER TABLE finishedProductsSub ADD duration float
GO

IF OBJECT_ID('woDailyConsumptionMaster') IS NULL
CREATE TABLE woDailyConsumptionMaster (srcId int NOT NULL PRIMARY KEY, entryNo varchar(50), fdate smalldatetime, amount float, locationId smallint, account tinyint, lmyUserId smallint, lmyDateId int, remarks varchar(200), supervisor varchar(100), woSrcId int, teamName varchar(75), workSite varchar(100), workGroup varchar(50), ctId smallint, entryNoSub smallint)
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'woDailyConsumptionMaster' AND COLUMN_NAME = 'entryNo') ALTER TABLE woDailyConsumptionMaster ADD entryNo varchar(50)
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'woDailyConsumptionMaster' AND COLUMN_NAME = 'fdate') ALTER TABLE woDailyConsumptionMaster ADD fdate smalldatetime
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'woDailyConsumptionMaster' AND COLUMN_NAME = 'amount') ALTER TABLE woDailyConsumptionMaster ADD amount float
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'woDailyConsumptionMaster' AND COLUMN_NAME = 'locationId') ALTER TABLE woDailyConsumptionMaster ADD locationId smallint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'woDailyConsumptionMaster' AND COLUMN_NAME = 'account') ALTER TABLE woDailyConsumptionMaster ADD account tinyint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'woDailyConsumptionMaster' AND COLUMN_NAME = 'lmyUserId') ALTER TABLE woDailyConsumptionMaster ADD lmyUserId smallint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'woDailyConsumptionMaster' AND COLUMN_NAME = 'lmyDateId') ALTER TABLE woDailyConsumptionMaster ADD lmyDateId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'woDailyConsumptionMaster' AND COLUMN_NAME = 'remarks') ALTER TABLE woDailyConsumptionMaster ADD remarks varchar(200)
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'woDailyConsumptionMaster' AND COLUMN_NAME = 'supervisor') ALTER TABLE woDailyConsumptionMaster ADD supervisor varchar(100)
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'woDailyConsumptionMaster' AND COLUMN_NAME = 'woSrcId') ALTER TABLE woDailyConsumptionMaster ADD woSrcId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'woDailyConsumptionMaster' AND COLUMN_NAME = 'teamName') ALTER TABLE woDailyConsumptionMaster ADD teamName varchar(75)
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'woDailyConsumptionMaster' AND COLUMN_NAME = 'workSite') ALTER TABLE woDailyConsumptionMaster ADD workSite varchar(100)
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'woDailyConsumptionMaster' AND COLUMN_NAME = 'workGroup') ALTER TABLE woDailyConsumptionMaster ADD workGroup varchar(50)
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'woDailyConsumptionMaster' AND COLUMN_NAME = 'ctId') ALTER TABLE woDailyConsumptionMaster ADD ctId smallint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'woDailyConsumptionMaster' AND COLUMN_NAME = 'entryNoSub') ALTER TABLE woDailyConsumptionMaster ADD entryNoSub smallint
GO
IF OBJECT_ID('woDailyConsumptionSub') IS NULL
CREATE TABLE woDailyConsumptionSub (srcId int, slNo int, itemId int, igId int, quantity float, rate float, locationId smallint, batchId int, duration float)
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'woDailyConsumptionSub' AND COLUMN_NAME = 'slNo') ALTER TABLE woDailyConsumptionSub ADD slNo int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'woDailyConsumptionSub' AND COLUMN_NAME = 'itemId') ALTER TABLE woDailyConsumptionSub ADD itemId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'woDailyConsumptionSub' AND COLUMN_NAME = 'igId') ALTER TABLE woDailyConsumptionSub ADD igId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'woDailyConsumptionSub' AND COLUMN_NAME = 'quantity') ALTER TABLE woDailyConsumptionSub ADD quantity float
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'woDailyConsumptionSub' AND COLUMN_NAME = 'rate') ALTER TABLE woDailyConsumptionSub ADD rate float
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'woDailyConsumptionSub' AND COLUMN_NAME = 'locationId') ALTER TABLE woDailyConsumptionSub ADD locationId smallint
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'woDailyConsumptionSub' AND COLUMN_NAME = 'batchId') ALTER TABLE woDailyConsumptionSub ADD batchId int
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'woDailyConsumptionSub' AND COLUMN_NAME = 'duration') ALTER TABLE woDailyConsumptionSub ADD duration float
GO

-- A Ref# is unique in each voucher master whose save handler reads "UQ" in the error of a second one as a duplicate Ref#.
ALTER TABLE transferMaster ADD CONSTRAINT UQ_transferMaster_entryNo UNIQUE (entryNo)
GO
ALTER TABLE receiptMaster ADD CONSTRAINT UQ_receiptMaster_entryNo UNIQUE (entryNo)
GO
ALTER TABLE materialIssueMaster ADD CONSTRAINT UQ_materialIssueMaster_entryNo UNIQUE (entryNo)
GO
ALTER TABLE materialReturnMaster ADD CONSTRAINT UQ_materialReturnMaster_entryNo UNIQUE (entryNo)
GO
ALTER TABLE consumptionMaster ADD CONSTRAINT UQ_consumptionMaster_entryNo UNIQUE (entryNo)
GO
ALTER TABLE finishedProductsMaster ADD CONSTRAINT UQ_finishedProductsMaster_entryNo UNIQUE (entryNo)
GO

-- ---------------------------------------------------------------- lines, with their stock movement

CREATE PROCEDURE add_transferSub_edit_itemsBatchStock_edit_itemstock @pSrcId int, @pItemId int, @pIgId int, @pQuantity float, @pRate float, @pSlNo int,
 @pLocationId smallint, @pBatchId int = 0, @pduration float = 0 AS
INSERT INTO transferSub (srcId, slNo, itemId, igId, quantity, rate, locationId, batchId, duration)
VALUES (@pSrcId, @pSlNo, @pItemId, @pIgId, @pQuantity, @pRate, @pLocationId, @pBatchId, @pduration)
UPDATE itemsBatchStock SET stockA = stockA - @pQuantity WHERE batchId = @pBatchId AND locationId = @pLocationId
IF EXISTS (SELECT 1 FROM itemsStock WHERE itemId = @pItemId AND igId = @pIgId AND locationId = @pLocationId)
 UPDATE itemsStock SET stockA = stockA - @pQuantity WHERE itemId = @pItemId AND igId = @pIgId AND locationId = @pLocationId
ELSE
 INSERT INTO itemsStock (itemId, igId, locationId, stockA) VALUES (@pItemId, @pIgId, @pLocationId, -@pQuantity)
GO

-- Undoes the stock movement of a voucher's lines (before an edit re-saves them, or a removal).
CREATE PROCEDURE update_stock_on_transfer_remove @pSrcId int, @pLocationId smallint AS
UPDATE itemsStock SET stockA = stockA + ISNULL((SELECT SUM(x.quantity) FROM transferSub x WHERE x.srcId = @pSrcId AND x.locationId = @pLocationId
 AND x.itemId = itemsStock.itemId AND x.igId = itemsStock.igId), 0) WHERE locationId = @pLocationId
UPDATE itemsBatchStock SET stockA = stockA + ISNULL((SELECT SUM(x.quantity) FROM transferSub x WHERE x.srcId = @pSrcId AND x.locationId = @pLocationId
 AND x.batchId = itemsBatchStock.batchId), 0) WHERE locationId = @pLocationId
DELETE FROM transferSub WHERE srcId = @pSrcId AND locationId = @pLocationId
GO
CREATE PROCEDURE delete_TransferDetails @pSrcId int, @pLocationId smallint AS
DELETE FROM transferSub WHERE srcId = @pSrcId AND locationId = @pLocationId
DELETE FROM transferMaster WHERE srcId = @pSrcId AND locationId = @pLocationId
GO

-- The lines of a voucher in the grid's order: 0 S#, 1 Code, 2 item code, 3 quantity (per pack), 4 Rate,
-- 5 batch#, 6 expiry (MM/YY, 00/00 for none), 7 duration, 8 item, 9 unit, 10 amount, 11 stock ("packs:loose", with this line given back),
-- 12 igId, 13 batchId, 14 itemId, 15 ruRatio, 16 upn, 17 catelogCode, 18 bhMust.
CREATE PROCEDURE select_transferSubDetails_on_srcId_locationId @pSrcId int, @pLocationId smallint, @pDc tinyint = 2 AS
SELECT x.slNo 'S#', ISNULL(cm.code, '') 'Code', ig.igCode + CONVERT(varchar(10), x.itemId) 'itemCode',
 x.quantity / im.ruRatio 'quantity', ROUND(x.rate, @pDc) 'Rate', ISNULL(b.batchNo, 'NA') 'batchNo',
 ISNULL(SUBSTRING(CONVERT(varchar, b.expiryDate, 3), 4, 5), '00/00') 'expiry', ISNULL(x.duration, 0) 'duration', im.item, ISNULL(pu.unit, '') 'unit',
 ROUND(x.quantity / im.ruRatio * x.rate, @pDc) 'amount',
 CONVERT(varchar(10), CAST(ISNULL(ik.stockA, 0) + x.quantity AS int) / im.ruRatio) + ':' + CONVERT(varchar(10), CAST(ISNULL(ik.stockA, 0) + x.quantity AS int) % im.ruRatio) 'stock',
 x.igId, x.batchId, x.itemId, im.ruRatio, 1 'upn', '' 'catelogCode', ISNULL(ig.bhMust, 'N') 'bhMust'
FROM transferSub x JOIN itemsMaster im ON x.itemId = im.itemId AND x.igId = im.igId JOIN itemsGroup ig ON x.igId = ig.igId
 LEFT JOIN commodities cm ON ig.cyId = cm.cyId LEFT JOIN units pu ON im.unitId = pu.unitId
 LEFT JOIN itemsBatchStock b ON x.batchId = b.batchId
 LEFT JOIN itemsStock ik ON x.itemId = ik.itemId AND x.igId = ik.igId AND ik.locationId = x.locationId
WHERE x.srcId = @pSrcId AND x.locationId = @pLocationId
ORDER BY x.slNo
GO

-- A line brings stock in: into the batch the line names when it is a batch of this location, else
-- into this location's batch of the same number, else into a new batch (expiry MM/YY sent as a date).
CREATE PROCEDURE add_receiptSub_add_edit_itemsBatchStock_add_edit_itemstock @pSrcId int, @pItemId int, @pIgId int, @pQuantity float, @pRate float, @pSlNo int,
 @pLocationId smallint, @pBatchId int = 0, @pBatchNo varchar(25) = 'NA', @pExpiryDate smalldatetime = NULL AS
DECLARE @id int
SET @id = (SELECT TOP 1 batchId FROM itemsBatchStock WHERE batchId = @pBatchId AND locationId = @pLocationId AND itemId = @pItemId AND igId = @pIgId)
IF @id IS NULL
 SET @id = (SELECT TOP 1 batchId FROM itemsBatchStock WHERE itemId = @pItemId AND igId = @pIgId AND locationId = @pLocationId AND batchNo = @pBatchNo)
IF @id IS NULL
BEGIN
 INSERT INTO itemsBatchStock (itemId, igId, locationId, batchNo, expiryDate, mrp, stockA)
 VALUES (@pItemId, @pIgId, @pLocationId, @pBatchNo, @pExpiryDate, ISNULL((SELECT TOP 1 mrp FROM itemsBatchStock WHERE batchId = @pBatchId), 0), 0)
 SET @id = @@IDENTITY
END
INSERT INTO receiptSub (srcId, slNo, itemId, igId, quantity, rate, locationId, batchId, duration)
VALUES (@pSrcId, @pSlNo, @pItemId, @pIgId, @pQuantity, @pRate, @pLocationId, @id, 0)
UPDATE itemsBatchStock SET stockA = stockA + @pQuantity WHERE batchId = @id AND locationId = @pLocationId
IF EXISTS (SELECT 1 FROM itemsStock WHERE itemId = @pItemId AND igId = @pIgId AND locationId = @pLocationId)
 UPDATE itemsStock SET stockA = stockA + @pQuantity WHERE itemId = @pItemId AND igId = @pIgId AND locationId = @pLocationId
ELSE
 INSERT INTO itemsStock (itemId, igId, locationId, stockA) VALUES (@pItemId, @pIgId, @pLocationId, @pQuantity)
GO

-- Undoes the stock movement of a voucher's lines (before an edit re-saves them, or a removal).
CREATE PROCEDURE update_stock_on_receipt_remove @pSrcId int, @pLocationId smallint AS
UPDATE itemsStock SET stockA = stockA - ISNULL((SELECT SUM(x.quantity) FROM receiptSub x WHERE x.srcId = @pSrcId AND x.locationId = @pLocationId
 AND x.itemId = itemsStock.itemId AND x.igId = itemsStock.igId), 0) WHERE locationId = @pLocationId
UPDATE itemsBatchStock SET stockA = stockA - ISNULL((SELECT SUM(x.quantity) FROM receiptSub x WHERE x.srcId = @pSrcId AND x.locationId = @pLocationId
 AND x.batchId = itemsBatchStock.batchId), 0) WHERE locationId = @pLocationId
DELETE FROM receiptSub WHERE srcId = @pSrcId AND locationId = @pLocationId
GO
CREATE PROCEDURE delete_receiptDetails @pSrcId int, @pLocationId smallint AS
DELETE FROM receiptSub WHERE srcId = @pSrcId AND locationId = @pLocationId
DELETE FROM receiptMaster WHERE srcId = @pSrcId AND locationId = @pLocationId
GO

-- The lines of a voucher in the grid's order: 0 S#, 1 Code, 2 item code, 3 quantity (per pack), 4 Rate,
-- 5 batch#, 6 expiry (MM/YY, 00/00 for none), 7 duration, 8 item, 9 unit, 10 amount, 11 stock ("packs:loose"),
-- 12 igId, 13 batchId, 14 itemId, 15 ruRatio, 16 upn, 17 catelogCode, 18 bhMust.
CREATE PROCEDURE select_receiptSubDetails_on_srcId_locationId @pSrcId int, @pLocationId smallint, @pDc tinyint = 2 AS
SELECT x.slNo 'S#', ISNULL(cm.code, '') 'Code', ig.igCode + CONVERT(varchar(10), x.itemId) 'itemCode',
 x.quantity / im.ruRatio 'quantity', ROUND(x.rate, @pDc) 'Rate', ISNULL(b.batchNo, 'NA') 'batchNo',
 ISNULL(SUBSTRING(CONVERT(varchar, b.expiryDate, 3), 4, 5), '00/00') 'expiry', ISNULL(x.duration, 0) 'duration', im.item, ISNULL(pu.unit, '') 'unit',
 ROUND(x.quantity / im.ruRatio * x.rate, @pDc) 'amount',
 CONVERT(varchar(10), CAST(ISNULL(ik.stockA, 0) AS int) / im.ruRatio) + ':' + CONVERT(varchar(10), CAST(ISNULL(ik.stockA, 0) AS int) % im.ruRatio) 'stock',
 x.igId, x.batchId, x.itemId, im.ruRatio, 1 'upn', '' 'catelogCode', ISNULL(ig.bhMust, 'N') 'bhMust'
FROM receiptSub x JOIN itemsMaster im ON x.itemId = im.itemId AND x.igId = im.igId JOIN itemsGroup ig ON x.igId = ig.igId
 LEFT JOIN commodities cm ON ig.cyId = cm.cyId LEFT JOIN units pu ON im.unitId = pu.unitId
 LEFT JOIN itemsBatchStock b ON x.batchId = b.batchId
 LEFT JOIN itemsStock ik ON x.itemId = ik.itemId AND x.igId = ik.igId AND ik.locationId = x.locationId
WHERE x.srcId = @pSrcId AND x.locationId = @pLocationId
ORDER BY x.slNo
GO

CREATE PROCEDURE add_materialIssuesub_edit_itemsBatchStock_edit_itemstock @pSrcId int, @pItemId int, @pIgId int, @pQuantity float, @pRate float, @pSlNo int,
 @pLocationId smallint, @pBatchId int = 0, @pduration float = 0 AS
INSERT INTO materialIssueSub (srcId, slNo, itemId, igId, quantity, rate, locationId, batchId, duration)
VALUES (@pSrcId, @pSlNo, @pItemId, @pIgId, @pQuantity, @pRate, @pLocationId, @pBatchId, @pduration)
UPDATE itemsBatchStock SET stockA = stockA - @pQuantity WHERE batchId = @pBatchId AND locationId = @pLocationId
IF EXISTS (SELECT 1 FROM itemsStock WHERE itemId = @pItemId AND igId = @pIgId AND locationId = @pLocationId)
 UPDATE itemsStock SET stockA = stockA - @pQuantity WHERE itemId = @pItemId AND igId = @pIgId AND locationId = @pLocationId
ELSE
 INSERT INTO itemsStock (itemId, igId, locationId, stockA) VALUES (@pItemId, @pIgId, @pLocationId, -@pQuantity)
GO

-- Undoes the stock movement of a voucher's lines (before an edit re-saves them, or a removal).
CREATE PROCEDURE update_stock_on_materialIssue_remove @pSrcId int, @pLocationId smallint AS
UPDATE itemsStock SET stockA = stockA + ISNULL((SELECT SUM(x.quantity) FROM materialIssueSub x WHERE x.srcId = @pSrcId AND x.locationId = @pLocationId
 AND x.itemId = itemsStock.itemId AND x.igId = itemsStock.igId), 0) WHERE locationId = @pLocationId
UPDATE itemsBatchStock SET stockA = stockA + ISNULL((SELECT SUM(x.quantity) FROM materialIssueSub x WHERE x.srcId = @pSrcId AND x.locationId = @pLocationId
 AND x.batchId = itemsBatchStock.batchId), 0) WHERE locationId = @pLocationId
DELETE FROM materialIssueSub WHERE srcId = @pSrcId AND locationId = @pLocationId
GO
CREATE PROCEDURE delete_MaterialIssueDetails @pSrcId int, @pLocationId smallint AS
DELETE FROM materialIssueSub WHERE srcId = @pSrcId AND locationId = @pLocationId
DELETE FROM materialIssueMaster WHERE srcId = @pSrcId AND locationId = @pLocationId
GO

-- The lines of a voucher in the grid's order: 0 S#, 1 Code, 2 item code, 3 quantity (per pack), 4 Rate,
-- 5 batch#, 6 expiry (MM/YY, 00/00 for none), 7 duration, 8 item, 9 unit, 10 amount, 11 stock ("packs:loose", with this line given back),
-- 12 igId, 13 batchId, 14 itemId, 15 ruRatio, 16 upn, 17 catelogCode, 18 bhMust.
CREATE PROCEDURE select_materialIssueSubDetails_on_srcId_locationId @pSrcId int, @pLocationId smallint, @pDc tinyint = 2 AS
SELECT x.slNo 'S#', ISNULL(cm.code, '') 'Code', ig.igCode + CONVERT(varchar(10), x.itemId) 'itemCode',
 x.quantity / im.ruRatio 'quantity', ROUND(x.rate, @pDc) 'Rate', ISNULL(b.batchNo, 'NA') 'batchNo',
 ISNULL(SUBSTRING(CONVERT(varchar, b.expiryDate, 3), 4, 5), '00/00') 'expiry', ISNULL(x.duration, 0) 'duration', im.item, ISNULL(pu.unit, '') 'unit',
 ROUND(x.quantity / im.ruRatio * x.rate, @pDc) 'amount',
 CONVERT(varchar(10), CAST(ISNULL(ik.stockA, 0) + x.quantity AS int) / im.ruRatio) + ':' + CONVERT(varchar(10), CAST(ISNULL(ik.stockA, 0) + x.quantity AS int) % im.ruRatio) 'stock',
 x.igId, x.batchId, x.itemId, im.ruRatio, 1 'upn', '' 'catelogCode', ISNULL(ig.bhMust, 'N') 'bhMust'
FROM materialIssueSub x JOIN itemsMaster im ON x.itemId = im.itemId AND x.igId = im.igId JOIN itemsGroup ig ON x.igId = ig.igId
 LEFT JOIN commodities cm ON ig.cyId = cm.cyId LEFT JOIN units pu ON im.unitId = pu.unitId
 LEFT JOIN itemsBatchStock b ON x.batchId = b.batchId
 LEFT JOIN itemsStock ik ON x.itemId = ik.itemId AND x.igId = ik.igId AND ik.locationId = x.locationId
WHERE x.srcId = @pSrcId AND x.locationId = @pLocationId
ORDER BY x.slNo
GO

CREATE PROCEDURE add_materialReturnSub_edit_itemsBatchStock_edit_itemstock @pSrcId int, @pItemId int, @pIgId int, @pQuantity float, @pRate float, @pSlNo int,
 @pLocationId smallint, @pBatchId int = 0, @pduration float = 0, @pDamage float = 0 AS
INSERT INTO materialReturnSub (srcId, slNo, itemId, igId, quantity, rate, locationId, batchId, duration, damage)
VALUES (@pSrcId, @pSlNo, @pItemId, @pIgId, @pQuantity, @pRate, @pLocationId, @pBatchId, @pduration, @pDamage)
UPDATE itemsBatchStock SET stockA = stockA + @pQuantity WHERE batchId = @pBatchId AND locationId = @pLocationId
IF EXISTS (SELECT 1 FROM itemsStock WHERE itemId = @pItemId AND igId = @pIgId AND locationId = @pLocationId)
 UPDATE itemsStock SET stockA = stockA + @pQuantity WHERE itemId = @pItemId AND igId = @pIgId AND locationId = @pLocationId
ELSE
 INSERT INTO itemsStock (itemId, igId, locationId, stockA) VALUES (@pItemId, @pIgId, @pLocationId, @pQuantity)
GO

-- Undoes the stock movement of a voucher's lines (before an edit re-saves them, or a removal).
CREATE PROCEDURE update_stock_on_materialReturn_remove @pSrcId int, @pLocationId smallint AS
UPDATE itemsStock SET stockA = stockA - ISNULL((SELECT SUM(x.quantity) FROM materialReturnSub x WHERE x.srcId = @pSrcId AND x.locationId = @pLocationId
 AND x.itemId = itemsStock.itemId AND x.igId = itemsStock.igId), 0) WHERE locationId = @pLocationId
UPDATE itemsBatchStock SET stockA = stockA - ISNULL((SELECT SUM(x.quantity) FROM materialReturnSub x WHERE x.srcId = @pSrcId AND x.locationId = @pLocationId
 AND x.batchId = itemsBatchStock.batchId), 0) WHERE locationId = @pLocationId
DELETE FROM materialReturnSub WHERE srcId = @pSrcId AND locationId = @pLocationId
GO
CREATE PROCEDURE delete_materialReturnDetails @pSrcId int, @pLocationId smallint AS
DELETE FROM materialReturnSub WHERE srcId = @pSrcId AND locationId = @pLocationId
DELETE FROM materialReturnMaster WHERE srcId = @pSrcId AND locationId = @pLocationId
GO

-- The lines of a voucher in the grid's order: 0 S#, 1 Code, 2 item code, 3 quantity (per pack), 4 Rate,
-- 5 batch#, 6 expiry (MM/YY, 00/00 for none), 7 duration, 8 item, 9 unit, 10 amount, 11 stock ("packs:loose"),
-- 12 igId, 13 batchId, 14 itemId, 15 ruRatio, 16 upn, 17 catelogCode, 18 bhMust, damage.
CREATE PROCEDURE select_materialReturnSubDetails_on_srcId_locationId @pSrcId int, @pLocationId smallint, @pDc tinyint = 2 AS
SELECT x.slNo 'S#', ISNULL(cm.code, '') 'Code', ig.igCode + CONVERT(varchar(10), x.itemId) 'itemCode',
 x.quantity / im.ruRatio 'quantity', ROUND(x.rate, @pDc) 'Rate', ISNULL(b.batchNo, 'NA') 'batchNo',
 ISNULL(SUBSTRING(CONVERT(varchar, b.expiryDate, 3), 4, 5), '00/00') 'expiry', ISNULL(x.duration, 0) 'duration', im.item, ISNULL(pu.unit, '') 'unit',
 ROUND(x.quantity / im.ruRatio * x.rate, @pDc) 'amount',
 CONVERT(varchar(10), CAST(ISNULL(ik.stockA, 0) AS int) / im.ruRatio) + ':' + CONVERT(varchar(10), CAST(ISNULL(ik.stockA, 0) AS int) % im.ruRatio) 'stock',
 x.igId, x.batchId, x.itemId, im.ruRatio, 1 'upn', '' 'catelogCode', ISNULL(ig.bhMust, 'N') 'bhMust', ISNULL(x.damage, 0) / im.ruRatio 'damage'
FROM materialReturnSub x JOIN itemsMaster im ON x.itemId = im.itemId AND x.igId = im.igId JOIN itemsGroup ig ON x.igId = ig.igId
 LEFT JOIN commodities cm ON ig.cyId = cm.cyId LEFT JOIN units pu ON im.unitId = pu.unitId
 LEFT JOIN itemsBatchStock b ON x.batchId = b.batchId
 LEFT JOIN itemsStock ik ON x.itemId = ik.itemId AND x.igId = ik.igId AND ik.locationId = x.locationId
WHERE x.srcId = @pSrcId AND x.locationId = @pLocationId
ORDER BY x.slNo
GO

CREATE PROCEDURE add_consumptionSub_edit_itemsBatchStock_edit_itemstock @pSrcId int, @pItemId int, @pIgId int, @pQuantity float, @pRate float, @pSlNo int,
 @pLocationId smallint, @pBatchId int = 0, @pduration float = 0 AS
INSERT INTO consumptionSub (srcId, slNo, itemId, igId, quantity, rate, locationId, batchId, duration)
VALUES (@pSrcId, @pSlNo, @pItemId, @pIgId, @pQuantity, @pRate, @pLocationId, @pBatchId, @pduration)
UPDATE itemsBatchStock SET stockA = stockA - @pQuantity WHERE batchId = @pBatchId AND locationId = @pLocationId
IF EXISTS (SELECT 1 FROM itemsStock WHERE itemId = @pItemId AND igId = @pIgId AND locationId = @pLocationId)
 UPDATE itemsStock SET stockA = stockA - @pQuantity WHERE itemId = @pItemId AND igId = @pIgId AND locationId = @pLocationId
ELSE
 INSERT INTO itemsStock (itemId, igId, locationId, stockA) VALUES (@pItemId, @pIgId, @pLocationId, -@pQuantity)
GO

-- Undoes the stock movement of a voucher's lines (before an edit re-saves them, or a removal).
CREATE PROCEDURE update_stock_on_consumption_remove @pSrcId int, @pLocationId smallint AS
UPDATE itemsStock SET stockA = stockA + ISNULL((SELECT SUM(x.quantity) FROM consumptionSub x WHERE x.srcId = @pSrcId AND x.locationId = @pLocationId
 AND x.itemId = itemsStock.itemId AND x.igId = itemsStock.igId), 0) WHERE locationId = @pLocationId
UPDATE itemsBatchStock SET stockA = stockA + ISNULL((SELECT SUM(x.quantity) FROM consumptionSub x WHERE x.srcId = @pSrcId AND x.locationId = @pLocationId
 AND x.batchId = itemsBatchStock.batchId), 0) WHERE locationId = @pLocationId
DELETE FROM consumptionSub WHERE srcId = @pSrcId AND locationId = @pLocationId
GO
CREATE PROCEDURE delete_consumptionDetails @pSrcId int, @pLocationId smallint AS
DELETE FROM consumptionSub WHERE srcId = @pSrcId AND locationId = @pLocationId
DELETE FROM consumptionMaster WHERE srcId = @pSrcId AND locationId = @pLocationId
GO

-- The lines of a voucher in the grid's order: 0 S#, 1 Code, 2 item code, 3 quantity (per pack), 4 Rate,
-- 5 batch#, 6 expiry (MM/YY, 00/00 for none), 7 duration, 8 item, 9 unit, 10 amount, 11 stock ("packs:loose", with this line given back),
-- 12 igId, 13 batchId, 14 itemId, 15 ruRatio, 16 upn, 17 catelogCode, 18 bhMust.
CREATE PROCEDURE select_consumptionSubDetails_on_srcId_locationId @pSrcId int, @pLocationId smallint, @pDc tinyint = 2 AS
SELECT x.slNo 'S#', ISNULL(cm.code, '') 'Code', ig.igCode + CONVERT(varchar(10), x.itemId) 'itemCode',
 x.quantity / im.ruRatio 'quantity', ROUND(x.rate, @pDc) 'Rate', ISNULL(b.batchNo, 'NA') 'batchNo',
 ISNULL(SUBSTRING(CONVERT(varchar, b.expiryDate, 3), 4, 5), '00/00') 'expiry', ISNULL(x.duration, 0) 'duration', im.item, ISNULL(pu.unit, '') 'unit',
 ROUND(x.quantity / im.ruRatio * x.rate, @pDc) 'amount',
 CONVERT(varchar(10), CAST(ISNULL(ik.stockA, 0) + x.quantity AS int) / im.ruRatio) + ':' + CONVERT(varchar(10), CAST(ISNULL(ik.stockA, 0) + x.quantity AS int) % im.ruRatio) 'stock',
 x.igId, x.batchId, x.itemId, im.ruRatio, 1 'upn', '' 'catelogCode', ISNULL(ig.bhMust, 'N') 'bhMust'
FROM consumptionSub x JOIN itemsMaster im ON x.itemId = im.itemId AND x.igId = im.igId JOIN itemsGroup ig ON x.igId = ig.igId
 LEFT JOIN commodities cm ON ig.cyId = cm.cyId LEFT JOIN units pu ON im.unitId = pu.unitId
 LEFT JOIN itemsBatchStock b ON x.batchId = b.batchId
 LEFT JOIN itemsStock ik ON x.itemId = ik.itemId AND x.igId = ik.igId AND ik.locationId = x.locationId
WHERE x.srcId = @pSrcId AND x.locationId = @pLocationId
ORDER BY x.slNo
GO

-- A line brings stock in: into the batch the line names when it is a batch of this location, else
-- into this location's batch of the same number, else into a new batch (expiry MM/YY sent as a date).
CREATE PROCEDURE add_finishedProductsSub_add_edit_itemsBatchStock_add_edit_itemstock @pSrcId int, @pItemId int, @pIgId int, @pQuantity float, @pRate float, @pSlNo int,
 @pLocationId smallint, @pBatchId int = 0, @pBatchNo varchar(25) = 'NA', @pExpiryDate smalldatetime = NULL AS
DECLARE @id int
SET @id = (SELECT TOP 1 batchId FROM itemsBatchStock WHERE batchId = @pBatchId AND locationId = @pLocationId AND itemId = @pItemId AND igId = @pIgId)
IF @id IS NULL
 SET @id = (SELECT TOP 1 batchId FROM itemsBatchStock WHERE itemId = @pItemId AND igId = @pIgId AND locationId = @pLocationId AND batchNo = @pBatchNo)
IF @id IS NULL
BEGIN
 INSERT INTO itemsBatchStock (itemId, igId, locationId, batchNo, expiryDate, mrp, stockA)
 VALUES (@pItemId, @pIgId, @pLocationId, @pBatchNo, @pExpiryDate, ISNULL((SELECT TOP 1 mrp FROM itemsBatchStock WHERE batchId = @pBatchId), 0), 0)
 SET @id = @@IDENTITY
END
INSERT INTO finishedProductsSub (srcId, slNo, itemId, igId, quantity, rate, locationId, batchId, duration)
VALUES (@pSrcId, @pSlNo, @pItemId, @pIgId, @pQuantity, @pRate, @pLocationId, @id, 0)
UPDATE itemsBatchStock SET stockA = stockA + @pQuantity WHERE batchId = @id AND locationId = @pLocationId
IF EXISTS (SELECT 1 FROM itemsStock WHERE itemId = @pItemId AND igId = @pIgId AND locationId = @pLocationId)
 UPDATE itemsStock SET stockA = stockA + @pQuantity WHERE itemId = @pItemId AND igId = @pIgId AND locationId = @pLocationId
ELSE
 INSERT INTO itemsStock (itemId, igId, locationId, stockA) VALUES (@pItemId, @pIgId, @pLocationId, @pQuantity)
GO

-- Undoes the stock movement of a voucher's lines (before an edit re-saves them, or a removal).
CREATE PROCEDURE update_stock_on_finishedProducts_remove @pSrcId int, @pLocationId smallint AS
UPDATE itemsStock SET stockA = stockA - ISNULL((SELECT SUM(x.quantity) FROM finishedProductsSub x WHERE x.srcId = @pSrcId AND x.locationId = @pLocationId
 AND x.itemId = itemsStock.itemId AND x.igId = itemsStock.igId), 0) WHERE locationId = @pLocationId
UPDATE itemsBatchStock SET stockA = stockA - ISNULL((SELECT SUM(x.quantity) FROM finishedProductsSub x WHERE x.srcId = @pSrcId AND x.locationId = @pLocationId
 AND x.batchId = itemsBatchStock.batchId), 0) WHERE locationId = @pLocationId
DELETE FROM finishedProductsSub WHERE srcId = @pSrcId AND locationId = @pLocationId
GO
CREATE PROCEDURE delete_finishedProductsDetails @pSrcId int, @pLocationId smallint AS
DELETE FROM finishedProductsSub WHERE srcId = @pSrcId AND locationId = @pLocationId
DELETE FROM finishedProductsMaster WHERE srcId = @pSrcId AND locationId = @pLocationId
GO

-- The lines of a voucher in the grid's order: 0 S#, 1 Code, 2 item code, 3 quantity (per pack), 4 Rate,
-- 5 batch#, 6 expiry (MM/YY, 00/00 for none), 7 duration, 8 item, 9 unit, 10 amount, 11 stock ("packs:loose"),
-- 12 igId, 13 batchId, 14 itemId, 15 ruRatio, 16 upn, 17 catelogCode, 18 bhMust.
CREATE PROCEDURE select_finishedProductsSubDetails_on_srcId_locationId @pSrcId int, @pLocationId smallint, @pDc tinyint = 2 AS
SELECT x.slNo 'S#', ISNULL(cm.code, '') 'Code', ig.igCode + CONVERT(varchar(10), x.itemId) 'itemCode',
 x.quantity / im.ruRatio 'quantity', ROUND(x.rate, @pDc) 'Rate', ISNULL(b.batchNo, 'NA') 'batchNo',
 ISNULL(SUBSTRING(CONVERT(varchar, b.expiryDate, 3), 4, 5), '00/00') 'expiry', ISNULL(x.duration, 0) 'duration', im.item, ISNULL(pu.unit, '') 'unit',
 ROUND(x.quantity / im.ruRatio * x.rate, @pDc) 'amount',
 CONVERT(varchar(10), CAST(ISNULL(ik.stockA, 0) AS int) / im.ruRatio) + ':' + CONVERT(varchar(10), CAST(ISNULL(ik.stockA, 0) AS int) % im.ruRatio) 'stock',
 x.igId, x.batchId, x.itemId, im.ruRatio, 1 'upn', '' 'catelogCode', ISNULL(ig.bhMust, 'N') 'bhMust'
FROM finishedProductsSub x JOIN itemsMaster im ON x.itemId = im.itemId AND x.igId = im.igId JOIN itemsGroup ig ON x.igId = ig.igId
 LEFT JOIN commodities cm ON ig.cyId = cm.cyId LEFT JOIN units pu ON im.unitId = pu.unitId
 LEFT JOIN itemsBatchStock b ON x.batchId = b.batchId
 LEFT JOIN itemsStock ik ON x.itemId = ik.itemId AND x.igId = ik.igId AND ik.locationId = x.locationId
WHERE x.srcId = @pSrcId AND x.locationId = @pLocationId
ORDER BY x.slNo
GO

CREATE PROCEDURE add_woDailyConsumptionSub_edit_itemsBatchStock_edit_itemstock @pSrcId int, @pItemId int, @pIgId int, @pQuantity float, @pRate float, @pSlNo int,
 @pLocationId smallint, @pBatchId int = 0, @pduration float = 0 AS
INSERT INTO woDailyConsumptionSub (srcId, slNo, itemId, igId, quantity, rate, locationId, batchId, duration)
VALUES (@pSrcId, @pSlNo, @pItemId, @pIgId, @pQuantity, @pRate, @pLocationId, @pBatchId, @pduration)
UPDATE itemsBatchStock SET stockA = stockA - @pQuantity WHERE batchId = @pBatchId AND locationId = @pLocationId
IF EXISTS (SELECT 1 FROM itemsStock WHERE itemId = @pItemId AND igId = @pIgId AND locationId = @pLocationId)
 UPDATE itemsStock SET stockA = stockA - @pQuantity WHERE itemId = @pItemId AND igId = @pIgId AND locationId = @pLocationId
ELSE
 INSERT INTO itemsStock (itemId, igId, locationId, stockA) VALUES (@pItemId, @pIgId, @pLocationId, -@pQuantity)
GO

-- Undoes the stock movement of a voucher's lines (before an edit re-saves them, or a removal).
CREATE PROCEDURE update_stock_daily_consumption_on_remove @pSrcId int, @pLocationId smallint AS
UPDATE itemsStock SET stockA = stockA + ISNULL((SELECT SUM(x.quantity) FROM woDailyConsumptionSub x WHERE x.srcId = @pSrcId AND x.locationId = @pLocationId
 AND x.itemId = itemsStock.itemId AND x.igId = itemsStock.igId), 0) WHERE locationId = @pLocationId
UPDATE itemsBatchStock SET stockA = stockA + ISNULL((SELECT SUM(x.quantity) FROM woDailyConsumptionSub x WHERE x.srcId = @pSrcId AND x.locationId = @pLocationId
 AND x.batchId = itemsBatchStock.batchId), 0) WHERE locationId = @pLocationId
DELETE FROM woDailyConsumptionSub WHERE srcId = @pSrcId AND locationId = @pLocationId
GO
CREATE PROCEDURE delete_daily_consumption @pSrcId int, @pLocationId smallint AS
DELETE FROM woDailyConsumptionSub WHERE srcId = @pSrcId AND locationId = @pLocationId
DELETE FROM woDailyConsumptionMaster WHERE srcId = @pSrcId AND locationId = @pLocationId
GO

-- The lines of a voucher in the grid's order: 0 S#, 1 Code, 2 item code, 3 quantity (per pack), 4 Rate,
-- 5 batch#, 6 expiry (MM/YY, 00/00 for none), 7 duration, 8 item, 9 unit, 10 amount, 11 stock ("packs:loose", with this line given back),
-- 12 igId, 13 batchId, 14 itemId, 15 ruRatio, 16 upn, 17 catelogCode, 18 bhMust.
CREATE PROCEDURE select_woDailyConsumptionSub_on_srcId @pSrcId int, @pLocationId smallint, @pDc tinyint = 2 AS
SELECT x.slNo 'S#', ISNULL(cm.code, '') 'Code', ig.igCode + CONVERT(varchar(10), x.itemId) 'itemCode',
 x.quantity / im.ruRatio 'quantity', ROUND(x.rate, @pDc) 'Rate', ISNULL(b.batchNo, 'NA') 'batchNo',
 ISNULL(SUBSTRING(CONVERT(varchar, b.expiryDate, 3), 4, 5), '00/00') 'expiry', ISNULL(x.duration, 0) 'duration', im.item, ISNULL(pu.unit, '') 'unit',
 ROUND(x.quantity / im.ruRatio * x.rate, @pDc) 'amount',
 CONVERT(varchar(10), CAST(ISNULL(ik.stockA, 0) + x.quantity AS int) / im.ruRatio) + ':' + CONVERT(varchar(10), CAST(ISNULL(ik.stockA, 0) + x.quantity AS int) % im.ruRatio) 'stock',
 x.igId, x.batchId, x.itemId, im.ruRatio, 1 'upn', '' 'catelogCode', ISNULL(ig.bhMust, 'N') 'bhMust'
FROM woDailyConsumptionSub x JOIN itemsMaster im ON x.itemId = im.itemId AND x.igId = im.igId JOIN itemsGroup ig ON x.igId = ig.igId
 LEFT JOIN commodities cm ON ig.cyId = cm.cyId LEFT JOIN units pu ON im.unitId = pu.unitId
 LEFT JOIN itemsBatchStock b ON x.batchId = b.batchId
 LEFT JOIN itemsStock ik ON x.itemId = ik.itemId AND x.igId = ik.igId AND ik.locationId = x.locationId
WHERE x.srcId = @pSrcId AND x.locationId = @pLocationId
ORDER BY x.slNo
GO
-- ---------------------------------------------------------------- voucher masters (each returns its srcId)
CREATE PROCEDURE add_edit_transferMaster @pSrcId int = 0, @pEntryNo varchar(50), @pToLocationId smallint, @pTransferDate smalldatetime,
 @pAmount float, @pLocationId smallint, @pAccount tinyint = 1, @pLmyUserId smallint, @plmydateId int, @pRemarks varchar(200) AS
IF @pSrcId = 0
BEGIN
 DECLARE @n int
 SET @n = ISNULL((SELECT MAX(srcId) FROM transferMaster), 0) + 1
 INSERT INTO transferMaster (srcId, entryNo, fdate, toLocationId, amount, locationId, account, lmyUserId, lmyDateId, remarks)
 VALUES (@n, @pEntryNo, @pTransferDate, @pToLocationId, @pAmount, @pLocationId, @pAccount, @pLmyUserId, @plmydateId, @pRemarks)
 SELECT @n
END
ELSE
BEGIN
 UPDATE transferMaster SET entryNo = @pEntryNo, fdate = @pTransferDate, toLocationId = @pToLocationId, amount = @pAmount, locationId = @pLocationId,
  account = @pAccount, lmyUserId = @pLmyUserId, lmyDateId = @plmydateId, remarks = @pRemarks WHERE srcId = @pSrcId
 SELECT @pSrcId
END
GO
CREATE PROCEDURE add_edit_receiptMaster @pSrcId int = 0, @pEntryNo varchar(50), @pLocationId smallint, @pAmount float, @pDate smalldatetime,
 @pFromLocationId smallint, @pAccount tinyint = 1, @pLmyUserId smallint, @pLmyDateId int, @pRemarks varchar(200), @pTransferSrcId int = 0 AS
IF @pSrcId = 0
BEGIN
 DECLARE @n int
 SET @n = ISNULL((SELECT MAX(srcId) FROM receiptMaster), 0) + 1
 INSERT INTO receiptMaster (srcId, entryNo, fdate, fromLocationId, amount, locationId, account, lmyUserId, lmyDateId, remarks, transferSrcId)
 VALUES (@n, @pEntryNo, @pDate, @pFromLocationId, @pAmount, @pLocationId, @pAccount, @pLmyUserId, @pLmyDateId, @pRemarks, @pTransferSrcId)
 SELECT @n
END
ELSE
BEGIN
 UPDATE receiptMaster SET entryNo = CASE WHEN @pEntryNo = '' THEN entryNo ELSE @pEntryNo END, fdate = @pDate, fromLocationId = @pFromLocationId,
  amount = @pAmount, locationId = @pLocationId, account = @pAccount, lmyUserId = @pLmyUserId, lmyDateId = @pLmyDateId, remarks = @pRemarks,
  transferSrcId = @pTransferSrcId WHERE srcId = @pSrcId
 SELECT @pSrcId
END
GO
CREATE PROCEDURE add_edit_materialIssueMaster @pSrcId int = 0, @pEntryNo varchar(50), @pLocationId smallint, @pAmount float, @pIssueDate smalldatetime,
 @pTeamId smallint, @pAccount tinyint = 1, @pLmyUserId smallint, @plmydateId int, @pRemarks varchar(200), @pReqSrcId int = 0 AS
IF @pSrcId = 0
BEGIN
 DECLARE @n int
 SET @n = ISNULL((SELECT MAX(srcId) FROM materialIssueMaster), 0) + 1
 INSERT INTO materialIssueMaster (srcId, entryNo, fdate, teamId, amount, locationId, account, lmyUserId, lmyDateId, remarks, reqSrcId)
 VALUES (@n, @pEntryNo, @pIssueDate, @pTeamId, @pAmount, @pLocationId, @pAccount, @pLmyUserId, @plmydateId, @pRemarks, @pReqSrcId)
 SELECT @n
END
ELSE
BEGIN
 UPDATE materialIssueMaster SET entryNo = @pEntryNo, fdate = @pIssueDate, teamId = @pTeamId, amount = @pAmount, locationId = @pLocationId,
  account = @pAccount, lmyUserId = @pLmyUserId, lmyDateId = @plmydateId, remarks = @pRemarks, reqSrcId = @pReqSrcId WHERE srcId = @pSrcId
 SELECT @pSrcId
END
GO
CREATE PROCEDURE add_edit_materialReturnMaster @pSrcId int = 0, @pEntryNo varchar(50), @pLocationId smallint, @pAmount float, @pReturnDate smalldatetime,
 @pTeamId smallint, @pAccount tinyint = 1, @pLmyUserId smallint, @plmydateId int, @pRemarks varchar(200) AS
IF @pSrcId = 0
BEGIN
 DECLARE @n int
 SET @n = ISNULL((SELECT MAX(srcId) FROM materialReturnMaster), 0) + 1
 INSERT INTO materialReturnMaster (srcId, entryNo, fdate, teamId, amount, locationId, account, lmyUserId, lmyDateId, remarks)
 VALUES (@n, @pEntryNo, @pReturnDate, @pTeamId, @pAmount, @pLocationId, @pAccount, @pLmyUserId, @plmydateId, @pRemarks)
 SELECT @n
END
ELSE
BEGIN
 UPDATE materialReturnMaster SET entryNo = @pEntryNo, fdate = @pReturnDate, teamId = @pTeamId, amount = @pAmount, locationId = @pLocationId,
  account = @pAccount, lmyUserId = @pLmyUserId, lmyDateId = @plmydateId, remarks = @pRemarks WHERE srcId = @pSrcId
 SELECT @pSrcId
END
GO
CREATE PROCEDURE add_edit_consumptionMaster @pSrcId int = 0, @pEntryNo varchar(50), @pTransferDate smalldatetime, @pAmount float,
 @pLocationId smallint, @pAccount tinyint = 1, @pLmyUserId smallint, @plmydateId int, @pRemarks varchar(200) AS
IF @pSrcId = 0
BEGIN
 DECLARE @n int
 SET @n = ISNULL((SELECT MAX(srcId) FROM consumptionMaster), 0) + 1
 INSERT INTO consumptionMaster (srcId, entryNo, fdate, amount, locationId, account, lmyUserId, lmyDateId, remarks)
 VALUES (@n, @pEntryNo, @pTransferDate, @pAmount, @pLocationId, @pAccount, @pLmyUserId, @plmydateId, @pRemarks)
 SELECT @n
END
ELSE
BEGIN
 UPDATE consumptionMaster SET entryNo = @pEntryNo, fdate = @pTransferDate, amount = @pAmount, locationId = @pLocationId, account = @pAccount,
  lmyUserId = @pLmyUserId, lmyDateId = @plmydateId, remarks = @pRemarks WHERE srcId = @pSrcId
 SELECT @pSrcId
END
GO
CREATE PROCEDURE add_edit_finishedProductsMaster @pSrcId int = 0, @pEntryNo varchar(50), @pLocationId smallint, @pAmount float, @pDate smalldatetime,
 @pAccount tinyint = 1, @pLmyUserId smallint, @pLmyDateId int, @pRemarks varchar(200) AS
IF @pSrcId = 0
BEGIN
 DECLARE @n int
 SET @n = ISNULL((SELECT MAX(srcId) FROM finishedProductsMaster), 0) + 1
 INSERT INTO finishedProductsMaster (srcId, entryNo, fdate, amount, locationId, account, lmyUserId, lmyDateId, remarks)
 VALUES (@n, @pEntryNo, @pDate, @pAmount, @pLocationId, @pAccount, @pLmyUserId, @pLmyDateId, @pRemarks)
 SELECT @n
END
ELSE
BEGIN
 UPDATE finishedProductsMaster SET entryNo = @pEntryNo, fdate = @pDate, amount = @pAmount, locationId = @pLocationId, account = @pAccount,
  lmyUserId = @pLmyUserId, lmyDateId = @pLmyDateId, remarks = @pRemarks WHERE srcId = @pSrcId
 SELECT @pSrcId
END
GO
-- A daily consumption entry is numbered <work order#>/<n>; the form sends n as the Ref#, kept also as a number.
CREATE PROCEDURE add_edit_woDailyConsumptionMaster @pSrcId int = 0, @pEntryNo varchar(50), @pLocationId smallint, @pFdate smalldatetime,
 @pSupervisor varchar(100), @pWoSrcId int, @pLmyUserId smallint, @pLmyDateId int, @pRemarks varchar(200), @pTeamName varchar(75),
 @pWorkSite varchar(100), @pWorkGroup varchar(50), @pCtId smallint AS
DECLARE @sub smallint
SET @sub = CASE WHEN ISNUMERIC(@pEntryNo) = 1 THEN CONVERT(smallint, @pEntryNo) ELSE 0 END
IF @pSrcId = 0
BEGIN
 DECLARE @n int
 SET @n = ISNULL((SELECT MAX(srcId) FROM woDailyConsumptionMaster), 0) + 1
 INSERT INTO woDailyConsumptionMaster (srcId, entryNo, entryNoSub, fdate, supervisor, woSrcId, locationId, lmyUserId, lmyDateId, remarks, teamName,
  workSite, workGroup, ctId, amount, account)
 VALUES (@n, @pEntryNo, @sub, @pFdate, @pSupervisor, @pWoSrcId, @pLocationId, @pLmyUserId, @pLmyDateId, @pRemarks, @pTeamName, @pWorkSite,
  @pWorkGroup, @pCtId, 0, 1)
 SELECT @n
END
ELSE
BEGIN
 UPDATE woDailyConsumptionMaster SET entryNo = @pEntryNo, entryNoSub = @sub, fdate = @pFdate, supervisor = @pSupervisor, woSrcId = @pWoSrcId,
  locationId = @pLocationId, lmyUserId = @pLmyUserId, lmyDateId = @pLmyDateId, remarks = @pRemarks, teamName = @pTeamName,
  workSite = @pWorkSite, workGroup = @pWorkGroup, ctId = @pCtId WHERE srcId = @pSrcId
 SELECT @pSrcId
END
GO

-- ---------------------------------------------------------------- voucher heads by Ref#
CREATE PROCEDURE select_transferMasterDetails_on_entryNo @pEntryNo varchar(50) AS
SELECT tm.amount 'total', tm.fdate, tm.srcId, tl.location 'tolocation', fl.location 'location', tm.remarks, tm.locationId
FROM transferMaster tm LEFT JOIN locationMaster tl ON tm.toLocationId = tl.locationId LEFT JOIN locationMaster fl ON tm.locationId = fl.locationId
WHERE tm.entryNo = @pEntryNo
GO
CREATE PROCEDURE select_receiptMasterDetails_on_entryNo @pEntryNo varchar(50) AS
SELECT rm.amount 'total', rm.fdate, rm.srcId, fl.location 'fromlocation', l.location 'location', rm.remarks, rm.locationId,
 ISNULL(t.entryNo, '') 'transferEntryNo'
FROM receiptMaster rm LEFT JOIN locationMaster fl ON rm.fromLocationId = fl.locationId LEFT JOIN locationMaster l ON rm.locationId = l.locationId
 LEFT JOIN transferMaster t ON rm.transferSrcId = t.srcId
WHERE rm.entryNo = @pEntryNo
GO
CREATE PROCEDURE select_materialIssueMasterDetails_on_entryNo @pEntryNo varchar(50) AS
SELECT mm.amount 'total', mm.fdate, mm.srcId, t.teamName, l.location, mm.remarks, mm.locationId, mm.reqSrcId
FROM materialIssueMaster mm LEFT JOIN teams t ON mm.teamId = t.accId LEFT JOIN locationMaster l ON mm.locationId = l.locationId
WHERE mm.entryNo = @pEntryNo
GO
CREATE PROCEDURE select_materialReturnMasterDetails_on_entryNo @pEntryNo varchar(50) AS
SELECT mm.amount 'total', mm.fdate, mm.srcId, t.teamName, l.location, mm.remarks, mm.locationId
FROM materialReturnMaster mm LEFT JOIN teams t ON mm.teamId = t.accId LEFT JOIN locationMaster l ON mm.locationId = l.locationId
WHERE mm.entryNo = @pEntryNo
GO
CREATE PROCEDURE select_consumptionMasterDetails_on_entryNo @pEntryNo varchar(50) AS
SELECT m.amount 'total', m.fdate, m.srcId, l.location, m.remarks, m.locationId
FROM consumptionMaster m LEFT JOIN locationMaster l ON m.locationId = l.locationId WHERE m.entryNo = @pEntryNo
GO
CREATE PROCEDURE select_finishedProductsDetails_on_entryNo @pEntryNo varchar(50) AS
SELECT m.amount 'total', m.fdate, m.srcId, l.location, m.remarks, m.locationId
FROM finishedProductsMaster m LEFT JOIN locationMaster l ON m.locationId = l.locationId WHERE m.entryNo = @pEntryNo
GO

-- ---------------------------------------------------------------- lists
CREATE PROCEDURE select_locationMaster_all_except_currentLocation @pLocationId smallint AS
SELECT locationId, location FROM locationMaster WHERE locationId <> @pLocationId ORDER BY location
GO
CREATE PROCEDURE teamNo_name_all AS
SELECT accId, teamName FROM teams WHERE teamName IS NOT NULL ORDER BY teamName
GO
CREATE PROCEDURE workGroups_all AS
SELECT workGroupId, workGroup FROM workGroups ORDER BY workGroupId
GO
-- The Ref#s of the transfers sent from the named location that no receipt has taken in yet.
CREATE PROCEDURE get_not_received_stock_transfers_in_other_location_on_location @pFromLocation varchar(50) AS
SELECT tm.entryNo FROM transferMaster tm JOIN locationMaster l ON tm.locationId = l.locationId
WHERE UPPER(l.location) = UPPER(@pFromLocation) AND NOT EXISTS (SELECT 1 FROM receiptMaster rm WHERE rm.transferSrcId = tm.srcId)
ORDER BY tm.srcId
GO
-- The open material requests of the warehouse in either status.
CREATE PROCEDURE select_entryNo_approved_MaterialRequest_to_team @pLocationId smallint, @pfstatus1 varchar(100), @pfstatus2 varchar(100) AS
SELECT entryNo FROM woMaterialRequestMaster
WHERE wareHouseId = @pLocationId AND (fstatus = @pfstatus1 OR fstatus = @pfstatus2) AND ISNULL(closed, 'N') <> 'Y'
ORDER BY srcId
GO
CREATE PROCEDURE select_woMaterialRequestMaster_on_entryNo @pEntryNo varchar(50) AS
SELECT r.srcId, r.locationId, r.fstatus, ISNULL(e.employee, '') 'Employee', r.amount 'total', r.fdate, t.teamName, r.party, l.location,
 r.wareHouseId, ISNULL(a.employee, '') 'apvdEmployee', r.apvdDate
FROM woMaterialRequestMaster r LEFT JOIN teams t ON r.teamId = t.accId LEFT JOIN locationMaster l ON r.locationId = l.locationId
 LEFT JOIN employees e ON r.employeeId = e.employeeId LEFT JOIN employees a ON r.apvdEmployeeId = a.employeeId
WHERE r.entryNo = @pEntryNo
GO
CREATE PROCEDURE select_woMaterialRequestSub_on_srcId_locationId @pSrcId int, @pLocationId smallint, @pWarehouseId smallint, @pDc tinyint = 2 AS
SELECT x.slNo 'S#', ISNULL(cm.code, '') 'Code', ig.igCode + CONVERT(varchar(10), x.itemId) 'itemCode',
 x.quantity / im.ruRatio 'quantity', ROUND(x.rate, @pDc) 'Rate', ISNULL(b.batchNo, 'NA') 'batchNo',
 ISNULL(SUBSTRING(CONVERT(varchar, b.expiryDate, 3), 4, 5), '00/00') 'expiry', ISNULL(x.duration, 0) 'duration', im.item, ISNULL(pu.unit, '') 'unit',
 ROUND(x.quantity / im.ruRatio * x.rate, @pDc) 'amount',
 CONVERT(varchar(10), CAST(ISNULL(ik.stockA, 0) AS int) / im.ruRatio) + ':' + CONVERT(varchar(10), CAST(ISNULL(ik.stockA, 0) AS int) % im.ruRatio) 'stock',
 x.igId, ISNULL(x.batchId, 0) 'batchId', x.itemId, im.ruRatio, 1 'upn', '' 'catelogCode', ISNULL(ig.bhMust, 'N') 'bhMust'
FROM woMaterialRequestSub x JOIN itemsMaster im ON x.itemId = im.itemId AND x.igId = im.igId JOIN itemsGroup ig ON x.igId = ig.igId
 LEFT JOIN commodities cm ON ig.cyId = cm.cyId LEFT JOIN units pu ON im.unitId = pu.unitId
 LEFT JOIN itemsBatchStock b ON x.batchId = b.batchId
 LEFT JOIN itemsStock ik ON x.itemId = ik.itemId AND x.igId = ik.igId AND ik.locationId = @pWarehouseId
WHERE x.srcId = @pSrcId AND x.locationId = @pLocationId
ORDER BY x.slNo
GO
CREATE PROCEDURE update_WoMaterialRequestMaster_status_on_srcId_locaionId @pSrcId int, @pLocationId smallint, @pStatus char(100),
 @pStatusDate smalldatetime, @pInitailStatus varchar(100), @pClosed char(1) AS
UPDATE woMaterialRequestMaster SET fstatus = RTRIM(@pStatus), statusDate = @pStatusDate, initialStatus = @pInitailStatus, closed = @pClosed
WHERE srcId = @pSrcId AND locationId = @pLocationId
GO
CREATE PROCEDURE add_messageMaster_for_serviceMessage @pMessage varchar(500), @pFromdate smalldatetime, @pCreatorId smallint, @pLmyUserId smallint,
 @pLmyDateId int, @pMessageAction varchar(100), @pStage smallint, @pSrcId int, @pLocationId smallint, @pFormName varchar(200) AS
INSERT INTO messageMaster (message, fromDate, creatorId, lmyUserId, lmyDateId, messageAction, stage, srcId, locationId, formName)
VALUES (@pMessage, @pFromdate, @pCreatorId, @pLmyUserId, @pLmyDateId, @pMessageAction, @pStage, @pSrcId, @pLocationId, @pFormName)
GO
CREATE PROCEDURE select_MaterialRecieptDetails_on_srcId_locationId @pSrcId int, @pLocationId smallint, @pPageType varchar(5) AS
SELECT iqama 'Iqama', recievedBy 'RecievedBy', reprecentative 'Reprecentative', materialType
FROM MaterialRecieptDetails WHERE srcId = @pSrcId AND locationId = @pLocationId AND pageType = @pPageType
GO
CREATE PROCEDURE add_edit_MaterialRecieptDetails @pSrcId int, @pLocationId smallint, @pRecievedBy varchar(100), @pReprecentative varchar(100),
 @pIqama varchar(50), @pPageType varchar(5), @pMaterialType varchar(100) AS
DELETE FROM MaterialRecieptDetails WHERE srcId = @pSrcId AND locationId = @pLocationId AND pageType = @pPageType
INSERT INTO MaterialRecieptDetails (srcId, locationId, pageType, recievedBy, reprecentative, iqama, materialType)
VALUES (@pSrcId, @pLocationId, @pPageType, @pRecievedBy, @pReprecentative, @pIqama, @pMaterialType)
GO
CREATE PROCEDURE get_workorder_details_on_entryNo @pEntryNo varchar(50) AS
SELECT ISNULL(project, '') 'project', ISNULL(cabinet, '') 'cabinet', ISNULL(exchange, '') 'exchange' FROM workOrders WHERE entryNo = @pEntryNo
GO

-- ---------------------------------------------------------------- daily work-order consumption
-- The work orders of the firm (ctId) still open, for the pick list: Ref#, date, days, work.
CREATE PROCEDURE select_wo_estimate_pending_workOrders @pCtId smallint AS
SELECT entryNo, CONVERT(varchar, fdate, 103) 'date', ISNULL(days, 0) 'days', ISNULL(work, '') 'work'
FROM workOrders WHERE ctId = @pCtId AND ISNULL(fstatus, '') <> 'Closed' ORDER BY srcId DESC
GO
-- A work order's details, read by position: 6 work, 10 contact, 12 exchange, 15 work site, 18 cabinet, 22 district.
CREATE PROCEDURE workOrders_on_entryNo @pEntryNo varchar(50), @pCtId smallint AS
SELECT srcId, entryNo, CONVERT(varchar, fdate, 103) 'date', ctId, locationId, ISNULL(customer, '') 'customer', ISNULL(work, '') 'work',
 ISNULL(days, 0) 'days', ISNULL(fstatus, '') 'fstatus', ISNULL(project, '') 'project', ISNULL(contact, '') 'contact', ISNULL(mobile, '') 'mobile',
 ISNULL(exchange, '') 'exchange', '' 'x13', '' 'x14', ISNULL(workSite, '') 'workSite', ISNULL(po, '') 'po', '' 'x17', ISNULL(cabinet, '') 'cabinet',
 '' 'x19', '' 'x20', '' 'x21', '' 'district'
FROM workOrders WHERE entryNo = @pEntryNo AND ctId = @pCtId
GO
-- The daily entries of a work order, as <work order#>/<n>.
CREATE PROCEDURE select_existing_entryNo_on_workOrderNo_for_woDailyConsumptionMaster @pEntryNo varchar(50), @pCtId smallint AS
SELECT w.entryNo + '/' + CONVERT(varchar(10), m.entryNoSub) 'EntryNo'
FROM woDailyConsumptionMaster m JOIN workOrders w ON m.woSrcId = w.srcId
WHERE w.entryNo = @pEntryNo AND m.ctId = @pCtId ORDER BY m.entryNoSub
GO
CREATE PROCEDURE select_existing_entryNo_on_workOrderNo_for_woDailyConsumptionMaster_on_date @pEntryNo varchar(50), @pFdate smalldatetime, @pCtId smallint AS
SELECT w.entryNo + '/' + CONVERT(varchar(10), m.entryNoSub) 'EntryNo'
FROM woDailyConsumptionMaster m JOIN workOrders w ON m.woSrcId = w.srcId
WHERE w.entryNo = @pEntryNo AND m.ctId = @pCtId AND m.fdate = @pFdate ORDER BY m.entryNoSub
GO
CREATE PROCEDURE select_next_entryNo_on_workOrderNo_for_woDailyConsumptionMaster @pEntryNo varchar(50), @pCtId smallint AS
SELECT @pEntryNo + '/' + CONVERT(varchar(10), ISNULL((SELECT MAX(m.entryNoSub) FROM woDailyConsumptionMaster m JOIN workOrders w ON m.woSrcId = w.srcId
 WHERE w.entryNo = @pEntryNo AND m.ctId = @pCtId), 0) + 1)
GO
CREATE PROCEDURE select_woDailyConsumptionMaster_on_SrcId_LocationId @pEntryNo varchar(50), @pEntryNosub smallint, @pLocationId smallint, @pCtId smallint AS
SELECT m.srcId, m.supervisor 'employee', m.teamName, m.workSite 'fsite', m.workGroup, m.fdate, m.remarks
FROM woDailyConsumptionMaster m JOIN workOrders w ON m.woSrcId = w.srcId
WHERE w.entryNo = @pEntryNo AND m.entryNoSub = @pEntryNosub AND m.locationId = @pLocationId AND m.ctId = @pCtId
GO
CREATE PROCEDURE get_ConsumptionMaster_srcId @pWoSrcId int, @pEntryNo varchar(50) AS
SELECT ISNULL((SELECT TOP 1 srcId FROM woDailyConsumptionMaster WHERE woSrcId = @pWoSrcId AND entryNo = @pEntryNo), 0)
GO

-- ---------------------------------------------------------------- product by batch#
CREATE PROCEDURE itemDetails_on_batchNo @pBatchNo varchar(25), @pLocationId smallint, @pDc tinyint = 2, @pInventory1 char(1) = 'Y' AS
SELECT ISNULL(pu.unit, '') 'pUnit', ROUND(ISNULL(im.sp1, 0), @pDc) 'wrate', im.mwp, ig.igCode + CONVERT(varchar(10), im.itemId) 'itemCode',
 ISNULL(cm.code, '') 'cyCode', im.item, im.ruRatio, '' 'catelogCode', im.itemId, im.igId,
 CONVERT(varchar(10), CAST(b.stockA AS int) / im.ruRatio) + ':' + CONVERT(varchar(10), CAST(b.stockA AS int) % im.ruRatio) 'stockA',
 ISNULL(ig.bhMust, 'N') 'bhMust', b.batchNo, ISNULL(SUBSTRING(CONVERT(varchar, b.expiryDate, 3), 4, 5), '00/00') 'expiry', b.batchId
FROM itemsBatchStock b JOIN itemsMaster im ON b.itemId = im.itemId AND b.igId = im.igId JOIN itemsGroup ig ON im.igId = ig.igId
 LEFT JOIN commodities cm ON ig.cyId = cm.cyId LEFT JOIN units pu ON im.unitId = pu.unitId
WHERE b.batchNo LIKE @pBatchNo + '%' AND b.locationId = @pLocationId
ORDER BY b.batchNo
GO

-- Settings StockTransfer's Load reads through select_entryValue (a missing one ends its settings block).
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'mRequestPdflinesprodList2delivery') INSERT INTO registryTable (fentry, entryValue) VALUES ('mRequestPdflinesprodList2delivery', '3')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'mRequstPdflinesFdelivery2RevDate') INSERT INTO registryTable (fentry, entryValue) VALUES ('mRequstPdflinesFdelivery2RevDate', '3')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'IssueApprovedMaterialsOnly') INSERT INTO registryTable (fentry, entryValue) VALUES ('IssueApprovedMaterialsOnly', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'issueApprovedMaterialsOnly') INSERT INTO registryTable (fentry, entryValue) VALUES ('issueApprovedMaterialsOnly', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'materialIssueOnStatus') INSERT INTO registryTable (fentry, entryValue) VALUES ('materialIssueOnStatus', 'Approved')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'receiveApprovedMaterialsOnly') INSERT INTO registryTable (fentry, entryValue) VALUES ('receiveApprovedMaterialsOnly', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'materialFromTeamOnStatus') INSERT INTO registryTable (fentry, entryValue) VALUES ('materialFromTeamOnStatus', 'Approved')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'materialIssueOnRequestOnly') INSERT INTO registryTable (fentry, entryValue) VALUES ('materialIssueOnRequestOnly', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'materialReceivedByEmployee') INSERT INTO registryTable (fentry, entryValue) VALUES ('materialReceivedByEmployee', '0')
GO
