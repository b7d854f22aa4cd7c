-- LibraryBookLending, RoomManagement and SendMessages (issue 21): the tables, rows and procedures
-- these pages use that neither the base schema, the upgrade steps nor an earlier script holds.
-- Runs before the upgrade steps, so the procedures here name only columns of the tables as made here.

-- ---------------------------------------------------------------- library: tables and rows
-- A book number is written "CCSS#": the category's 2-letter code, the sub-category's 2-letter code
-- and the copy's serial number (bookSub.bookSlNo); copies of one book run from initialBN.
IF OBJECT_ID('bookCategories') IS NULL
CREATE TABLE bookCategories (categoryId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY, category varchar(50), categoryCode varchar(2))
GO
IF OBJECT_ID('bookSubCategories') IS NULL
CREATE TABLE bookSubCategories (subCategoryId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY, subCategory varchar(50), subCategoryCode varchar(2))
GO
IF OBJECT_ID('bookMaster') IS NULL
CREATE TABLE bookMaster (bookId int IDENTITY(1,1) NOT NULL PRIMARY KEY, title varchar(200), categoryId smallint, subCategoryId smallint,
 bookAuthor varchar(200), publisher varchar(100), noCopies smallint, price float, pages int, remarks varchar(200), isbn varchar(30),
 bookDescription varchar(500), initialBN int)
GO
-- One row per copy; statusId from bookstatus (1 on the shelf, 5 back on the shelf after a return).
IF OBJECT_ID('bookSub') IS NULL
CREATE TABLE bookSub (bookId int, bookSlNo int, statusId smallint)
GO
-- bookLending (blId, studId in the base) gets the issue and return fields; fstatus is the last
-- action: P issued (pending), W renewed, R returned.
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'bookLending' AND COLUMN_NAME = 'entryNo')
ALTER TABLE bookLending ADD entryNo varchar(40), bookId int, bookSlNo int, issueDate smalldatetime, issueStatusId smallint,
 remarks varchar(200), returnableDate smalldatetime, returnDate smalldatetime, returnStatusId smallint, lastRenewalDate smalldatetime, fstatus char(1)
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'bookLendingSub' AND COLUMN_NAME = 'renewalDate')
ALTER TABLE bookLendingSub ADD renewalDate smalldatetime, returnableDate smalldatetime
GO
-- The return page lists statuses 2-6; pending issues are those in 2-4.
IF NOT EXISTS (SELECT 1 FROM bookstatus WHERE statusId = 1) INSERT INTO bookstatus (statusId, fstatus) VALUES (1, 'Available')
IF NOT EXISTS (SELECT 1 FROM bookstatus WHERE statusId = 2) INSERT INTO bookstatus (statusId, fstatus) VALUES (2, 'Issued')
IF NOT EXISTS (SELECT 1 FROM bookstatus WHERE statusId = 3) INSERT INTO bookstatus (statusId, fstatus) VALUES (3, 'Renewed')
IF NOT EXISTS (SELECT 1 FROM bookstatus WHERE statusId = 4) INSERT INTO bookstatus (statusId, fstatus) VALUES (4, 'Lost')
IF NOT EXISTS (SELECT 1 FROM bookstatus WHERE statusId = 5) INSERT INTO bookstatus (statusId, fstatus) VALUES (5, 'Returned')
IF NOT EXISTS (SELECT 1 FROM bookstatus WHERE statusId = 6) INSERT INTO bookstatus (statusId, fstatus) VALUES (6, 'Damaged')
GO

-- ---------------------------------------------------------------- library: procedures
CREATE PROCEDURE select_studentDetails_on_usrNo @pUsrNo varchar(40) AS
SELECT studId FROM studentMaster WHERE usrNo = @pUsrNo
GO
-- The book whose copy @pBookSlNo carries the two codes.
CREATE PROCEDURE select_bookMaster_on_category_subCategory_Code_bookSlNo @pCategoryCode varchar(2), @pSubCategoryCode varchar(2), @pBookSlNo int AS
SELECT TOP 1 b.bookId, b.title, c.category, s.subCategory, b.bookAuthor, b.publisher, b.noCopies, b.price, b.pages, b.remarks, b.isbn,
 b.bookDescription, b.initialBN
FROM bookMaster b JOIN bookCategories c ON b.categoryId = c.categoryId JOIN bookSubCategories s ON b.subCategoryId = s.subCategoryId
 JOIN bookSub bs ON bs.bookId = b.bookId
WHERE c.categoryCode = @pCategoryCode AND s.subCategoryCode = @pSubCategoryCode AND bs.bookSlNo = @pBookSlNo
GO
-- The book numbers of the copies on the shelf (Available or Returned).
CREATE PROCEDURE select_bookNos_bookId @pBookId int AS
SELECT c.categoryCode + s.subCategoryCode + CONVERT(varchar(10), bs.bookSlNo) 'bookSlNo'
FROM bookSub bs JOIN bookMaster b ON bs.bookId = b.bookId JOIN bookCategories c ON b.categoryId = c.categoryId
 JOIN bookSubCategories s ON b.subCategoryId = s.subCategoryId
WHERE bs.bookId = @pBookId AND bs.statusId IN (1, 5)
ORDER BY bs.bookSlNo
GO
CREATE PROCEDURE update_bookSub_status @pBookId int, @pStatusId smallint, @pBookSlNo int AS
UPDATE bookSub SET statusId = @pStatusId WHERE bookId = @pBookId AND bookSlNo = @pBookSlNo
GO
-- An issue by its entry number; bookStatus is the last status (the return's, else the issue's).
CREATE PROCEDURE select_issueDetails_entryNo @pEntryNo varchar(40) AS
SELECT b.title, st.fstatus 'bookStatus', CONVERT(varchar(10), bl.returnableDate, 103) 'issuedTo', c.category, s.subCategory, b.bookAuthor,
 b.publisher, b.noCopies, b.price, b.pages, bl.remarks, b.isbn, b.bookDescription, b.initialBN, bl.bookId, bl.blId,
 CONVERT(varchar(10), bl.issueDate, 103) 'issuedFrom', sm.usrNo, c.categoryCode + s.subCategoryCode + CONVERT(varchar(10), bl.bookSlNo) 'bookNo'
FROM bookLending bl JOIN bookMaster b ON bl.bookId = b.bookId JOIN bookCategories c ON b.categoryId = c.categoryId
 JOIN bookSubCategories s ON b.subCategoryId = s.subCategoryId JOIN studentMaster sm ON bl.studId = sm.studId
 JOIN bookstatus st ON st.statusId = ISNULL(bl.returnStatusId, bl.issueStatusId)
WHERE bl.entryNo = @pEntryNo
GO
-- Renewals of an issue: S#, renewal date (the last row's is read back), hidden blId, returnable date.
CREATE PROCEDURE select_bookLendingSub_on_blId @pBlId int AS
SELECT '' 'S#', CONVERT(varchar(10), renewalDate, 103) 'Renewal Date', blId, CONVERT(varchar(10), returnableDate, 103) 'Returnable Date'
FROM bookLendingSub WHERE blId = @pBlId ORDER BY renewalDate
GO
-- A student's issues whose last status lies between the two: S#, hidden blId, entry no, hidden bookId,
-- title, book no, issue date, returnable date, status.
CREATE PROCEDURE select_pendingIssues_usrNo @pUsrNo varchar(40), @pStatusId1 smallint, @pStatusId2 smallint AS
SELECT '' 'S#', bl.blId, bl.entryNo 'Entry No', bl.bookId, b.title 'Title',
 c.categoryCode + s.subCategoryCode + CONVERT(varchar(10), bl.bookSlNo) 'Book No', CONVERT(varchar(10), bl.issueDate, 103) 'Issued On',
 CONVERT(varchar(10), bl.returnableDate, 103) 'Returnable Date', st.fstatus 'Status'
FROM bookLending bl JOIN studentMaster sm ON bl.studId = sm.studId JOIN bookMaster b ON bl.bookId = b.bookId
 JOIN bookCategories c ON b.categoryId = c.categoryId JOIN bookSubCategories s ON b.subCategoryId = s.subCategoryId
 JOIN bookstatus st ON st.statusId = ISNULL(bl.returnStatusId, bl.issueStatusId)
WHERE sm.usrNo = @pUsrNo AND ISNULL(bl.returnStatusId, bl.issueStatusId) BETWEEN @pStatusId1 AND @pStatusId2
ORDER BY bl.blId
GO
-- Who holds a copy: its last issue still pending (status 2-4); fstatus P, W or R.
CREATE PROCEDURE select_Student_bookLending_Details @pBookId int, @pBookSlNo int AS
SELECT TOP 1 bl.entryNo, sm.usrNo, CONVERT(varchar(10), bl.issueDate, 103) 'issueDate', bl.fstatus,
 CONVERT(varchar(10), bl.returnDate, 103) 'returnDate', c.categoryCode + s.subCategoryCode + CONVERT(varchar(10), bl.bookSlNo) 'bookNo'
FROM bookLending bl JOIN studentMaster sm ON bl.studId = sm.studId JOIN bookMaster b ON bl.bookId = b.bookId
 JOIN bookCategories c ON b.categoryId = c.categoryId JOIN bookSubCategories s ON b.subCategoryId = s.subCategoryId
WHERE bl.bookId = @pBookId AND bl.bookSlNo = @pBookSlNo AND ISNULL(bl.returnStatusId, bl.issueStatusId) BETWEEN 2 AND 4
ORDER BY bl.blId DESC
GO
-- Two callers: the issue page (no @pAction: @pBlId 0 adds, else edits, freeing the copy the issue
-- held, which the page marks issued again if it is kept) and the return page (@pAction W renew, R return;
-- it sends the new returnable date as @pReturnabledate, the same parameter under a case-insensitive collation).
CREATE PROCEDURE add_edit_bookLending @pBlId int = 0, @pAction char(1) = 'I', @pEntryNo varchar(40) = '', @pStudId int = 0, @pBookId int = 0,
 @pBookSlNo int = 0, @pIssueDate smalldatetime = NULL, @pIssueStatusId smallint = 2, @pRemarks varchar(200) = 'NA',
 @pReturnableDate smalldatetime = NULL, @pReturnDate smalldatetime = NULL, @pReturnStatusId smallint = 0,
 @pLastRenewalDate smalldatetime = NULL AS
IF @pAction = 'W' OR @pAction = 'R'
BEGIN
    UPDATE bookLending SET returnDate = @pReturnDate, returnStatusId = @pReturnStatusId, remarks = @pRemarks, fstatus = @pAction
    WHERE blId = @pBlId
    IF @pAction = 'W'
        UPDATE bookLending SET lastRenewalDate = @pLastRenewalDate, returnableDate = @pReturnableDate WHERE blId = @pBlId
END
ELSE IF @pBlId = 0
BEGIN
    DECLARE @id int
    SELECT @id = ISNULL(MAX(blId), 0) + 1 FROM bookLending
    INSERT INTO bookLending (blId, studId, entryNo, bookId, bookSlNo, issueDate, issueStatusId, remarks, returnableDate, fstatus)
    VALUES (@id, @pStudId, @pEntryNo, @pBookId, @pBookSlNo, @pIssueDate, @pIssueStatusId, @pRemarks, @pReturnableDate, 'P')
END
ELSE
BEGIN
    UPDATE bookSub SET statusId = 1 WHERE EXISTS (SELECT 1 FROM bookLending bl WHERE bl.blId = @pBlId AND bl.bookId = bookSub.bookId AND bl.bookSlNo = bookSub.bookSlNo)
    UPDATE bookLending SET studId = @pStudId, bookId = @pBookId, bookSlNo = @pBookSlNo, issueDate = @pIssueDate, issueStatusId = @pIssueStatusId,
     remarks = @pRemarks, returnableDate = @pReturnableDate WHERE blId = @pBlId
END
GO
-- A renewal: @pAdd Y adds a row; otherwise the row of the last renewal (@pOldRenewalDate) changes.
CREATE PROCEDURE add_edit_booklendingSub @pBlId int, @pRenewalDate smalldatetime, @pReturnableDate smalldatetime,
 @pOldRenewalDate smalldatetime, @pAdd char(1) AS
IF @pAdd = 'Y'
    INSERT INTO bookLendingSub (blId, renewalDate, returnableDate) VALUES (@pBlId, @pRenewalDate, @pReturnableDate)
ELSE
    UPDATE bookLendingSub SET renewalDate = @pRenewalDate, returnableDate = @pReturnableDate
    WHERE blId = @pBlId AND renewalDate = @pOldRenewalDate
GO

-- ---------------------------------------------------------------- rooms
-- A room number is unique in its block; the page knows this rule by its name.
ALTER TABLE rooms ADD CONSTRAINT no_duplicate_roomNo_in_same_block UNIQUE (roomNo, blockId)
GO
CREATE PROCEDURE select_block_all AS
SELECT block FROM blocks ORDER BY block
GO
-- The allotments of a room: a school room has one "bed", allotted to the class divisions seated in it.
CREATE PROCEDURE delete_beds @pBedNo int, @pRoomId smallint AS
SELECT COUNT(*) FROM classdivisions WHERE roomId = @pRoomId
GO
CREATE PROCEDURE delete_roomDetails @pRoomId int AS
DELETE FROM rooms WHERE roomId = @pRoomId
GO

-- ---------------------------------------------------------------- messages
-- The board shares messageMaster with the service messages; a message goes to the designations
-- in messageSub and/or one employee (receipientId, 0 for none). Times are hours.
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'messageMaster' AND COLUMN_NAME = 'toDate')
ALTER TABLE messageMaster ADD fromTime float, toDate smalldatetime, toTime float, receipientId int
GO
IF OBJECT_ID('messageSub') IS NULL
CREATE TABLE messageSub (messageId int, designationId smallint)
GO
-- The pages' employee lists show employee numbers.
CREATE PROCEDURE select_employees_all AS
SELECT employeeNo 'employee' FROM employees ORDER BY employeeNo
GO
-- S#, msgId, creator's employee no, creator, message, from date, from hour, to date, to hour,
-- recipient's employee no (NA for none), "employee no,name" of the recipient.
CREATE PROCEDURE get_all_messagess_betweenDates @pFrom smalldatetime, @pTo smalldatetime AS
SELECT '' 'S#', m.messageId 'msgId', ISNULL(c.employeeNo, 'NA') 'empNo', ISNULL(c.employee, 'NA') 'From', m.message 'Message',
 CONVERT(varchar(10), m.fromDate, 103) 'From Date', m.fromTime, CONVERT(varchar(10), m.toDate, 103) 'To Date', m.toTime,
 ISNULL(r.employeeNo, 'NA') 'receipientId', ISNULL(r.employeeNo, 'NA') + ',' + ISNULL(r.employee, '') 'Receipient'
FROM messageMaster m LEFT JOIN employees c ON m.creatorId = c.employeeId LEFT JOIN employees r ON m.receipientId = r.employeeId
WHERE m.fromDate BETWEEN @pFrom AND @pTo
ORDER BY m.messageId
GO
-- @pMsgId 0 adds; otherwise the message changes and its designations are dropped for the page to
-- add again. Returns the message id.
CREATE PROCEDURE add_edit_messageMaster @pMsgId smallint, @pMessage varchar(500), @pFromdate smalldatetime, @pFromTime float,
 @pToDate smalldatetime, @pToTime float, @pCreator varchar(30), @pReceipient varchar(30), @pLmyUserId smallint, @pLmyDateId int AS
DECLARE @creatorId int, @receipientId int
SELECT @creatorId = ISNULL((SELECT employeeId FROM employees WHERE employeeNo = @pCreator), 0)
SELECT @receipientId = ISNULL((SELECT employeeId FROM employees WHERE employeeNo = @pReceipient), 0)
IF @pMsgId = 0
BEGIN
    INSERT INTO messageMaster (message, fromDate, fromTime, toDate, toTime, creatorId, receipientId, lmyUserId, lmyDateId)
    VALUES (@pMessage, @pFromdate, @pFromTime, @pToDate, @pToTime, @creatorId, @receipientId, @pLmyUserId, @pLmyDateId)
    SELECT @@IDENTITY
END
ELSE
BEGIN
    UPDATE messageMaster SET message = @pMessage, fromDate = @pFromdate, fromTime = @pFromTime, toDate = @pToDate, toTime = @pToTime,
     creatorId = @creatorId, receipientId = @receipientId, lmyUserId = @pLmyUserId, lmyDateId = @pLmyDateId
    WHERE messageId = @pMsgId
    DELETE FROM messageSub WHERE messageId = @pMsgId
    SELECT @pMsgId
END
GO
CREATE PROCEDURE add_messageSub @pMsgId smallint, @pDesignation varchar(50) AS
INSERT INTO messageSub (messageId, designationId) SELECT @pMsgId, designationId FROM designations WHERE designation = @pDesignation
GO
CREATE PROCEDURE select_msg_destination_designation_on_msgId @pMsgId smallint AS
SELECT d.designation FROM messageSub s JOIN designations d ON s.designationId = d.designationId WHERE s.messageId = @pMsgId
GO
