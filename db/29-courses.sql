-- Courses and DivisionAllotment (issue 15): the columns, settings, deletions rows and procedures
-- these forms use that neither the base schema, the upgrade steps nor an earlier script holds.

-- Columns the course and batch saves write and their lists read.
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'studentCourses' AND COLUMN_NAME = 'singleSubject')
EXEC('ALTER TABLE studentCourses ADD singleSubject char(1)')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'studentCourses' AND COLUMN_NAME = 'displayOrder')
EXEC('ALTER TABLE studentCourses ADD displayOrder smallint')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'studentCourses' AND COLUMN_NAME = 'bdId')
EXEC('ALTER TABLE studentCourses ADD bdId smallint')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'batchMaster' AND COLUMN_NAME = 'dateTo')
EXEC('ALTER TABLE batchMaster ADD dateTo smalldatetime')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'batchMaster' AND COLUMN_NAME = 'displayOrder')
EXEC('ALTER TABLE batchMaster ADD displayOrder smallint')
GO

-- Settings the two Loads read (select_entryValue gives NULL for a missing one, which ends the Load's
-- settings block); a setting already there is left as it is.
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = '1to1SemesterToCourse') INSERT INTO registryTable (fentry, entryValue) VALUES ('1to1SemesterToCourse', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'defaultAdmissionTo') INSERT INTO registryTable (fentry, entryValue) VALUES ('defaultAdmissionTo', 'NA')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'askB4SavingSchool') INSERT INTO registryTable (fentry, entryValue) VALUES ('askB4SavingSchool', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'division') INSERT INTO registryTable (fentry, entryValue) VALUES ('division', 'Division')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'institutionType') INSERT INTO registryTable (fentry, entryValue) VALUES ('institutionType', 'SCHOOL')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'oldBalanceFeeId') INSERT INTO registryTable (fentry, entryValue) VALUES ('oldBalanceFeeId', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'classNo') INSERT INTO registryTable (fentry, entryValue) VALUES ('classNo', 'Class No')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'prevBatchId') INSERT INTO registryTable (fentry, entryValue) VALUES ('prevBatchId', '0')
GO

-- The default division (id 1) that Courses gives each standard it activates.
SET IDENTITY_INSERT divisions ON
INSERT INTO divisions (divisionId, division) VALUES (1, 'A')
SET IDENTITY_INSERT divisions OFF
GO

-- What blocks a removal (DbModule.check4Deletion): column in the foreign table, the table, the name shown.
IF NOT EXISTS (SELECT 1 FROM deletions WHERE tableName = 'studentCourses')
INSERT INTO deletions (tableName, ids, foreignTable, msgs) VALUES ('studentCourses', 'courseId;relatedCourseId', 'semesterMaster;semesterNames', 'Standard Activation;Standard Name')
IF NOT EXISTS (SELECT 1 FROM deletions WHERE tableName = 'batchMaster')
INSERT INTO deletions (tableName, ids, foreignTable, msgs) VALUES ('batchMaster', 'bmId', 'semesterMaster', 'Standard Activation')
IF NOT EXISTS (SELECT 1 FROM deletions WHERE tableName = 'semesterNames')
INSERT INTO deletions (tableName, ids, foreignTable, msgs) VALUES ('semesterNames', 'semNameId;semNameId', 'semesterMaster;studentMaster', 'Standard Activation;Student')
IF NOT EXISTS (SELECT 1 FROM deletions WHERE tableName = 'semesterMaster')
INSERT INTO deletions (tableName, ids, foreignTable, msgs) VALUES ('semesterMaster', 'smId;smId', 'admissionMaster;studentMaster', 'Admission;Student')
IF NOT EXISTS (SELECT 1 FROM deletions WHERE tableName = 'classDivisions')
INSERT INTO deletions (tableName, ids, foreignTable, msgs) VALUES ('classDivisions', 'smId', 'admissionMaster', 'Admission')
GO

-- The master editors Courses opens (Miscellaneous, Tags "divisions" and "blocks"); an upgrade step
-- renames the divisions entry and sets the blocks field, so the rows are there before it.
IF NOT EXISTS (SELECT 1 FROM masters WHERE tableName = 'divisions')
INSERT INTO masters (discription, tableName, keyField, mainField, fieldSize, foreignTable, editMin, deleteMin, caption1)
VALUES ('DIVISIONS', 'divisions', 'divisionId', 'division', 40, 'classdivisions;admissionMaster', 0, 1, 'Division')
IF NOT EXISTS (SELECT 1 FROM masters WHERE tableName = 'blocks')
INSERT INTO masters (discription, tableName, keyField, mainField, fieldSize, foreignTable, editMin, deleteMin, caption1)
VALUES ('BLOCKS', 'blocks', 'blockId', 'block', 40, 'rooms', 0, 1, 'Block')
GO

-- Courses (g1: [0] courseId, [1] display order, [2] course, [3] single subject, [4] batch duration).
CREATE PROCEDURE select_courses_all AS
SELECT courseId, displayOrder 'S#', course 'Course', singleSubject 'S/Subject', bdId 'Batch Duration'
FROM studentCourses ORDER BY displayOrder, course
GO
CREATE PROCEDURE select_studCourses_all AS
SELECT course FROM studentCourses ORDER BY displayOrder, course
GO
-- Adds (@pCourseId 0) or edits a course and returns its id; a name another course has is refused
-- with a primary-key message, which the form shows as a duplicate.
CREATE PROCEDURE add_edit_studentCourse(@pCourseId smallint, @pCourse varchar(40), @pSingleSubject char(1), @pDisplayOrder smallint, @pBdId smallint) AS
IF EXISTS (SELECT 1 FROM studentCourses WHERE course = @pCourse AND courseId <> @pCourseId)
BEGIN
    RAISERROR('Violation of PRIMARY KEY constraint ''PK_studentCourses''. Cannot insert duplicate key.', 16, 1)
    RETURN
END
IF @pCourseId = 0
BEGIN
    INSERT INTO studentCourses (course, singleSubject, displayOrder, bdId) VALUES (@pCourse, @pSingleSubject, @pDisplayOrder, @pBdId)
    SELECT @@IDENTITY
END
ELSE
BEGIN
    UPDATE studentCourses SET course = @pCourse, singleSubject = @pSingleSubject, displayOrder = @pDisplayOrder, bdId = @pBdId WHERE courseId = @pCourseId
    SELECT @pCourseId
END
GO
CREATE PROCEDURE delete_studentcourses_courseId(@pcourseId int) AS
DELETE FROM studentCourses WHERE courseId = @pcourseId
GO
CREATE PROCEDURE select_courseId_on_course(@pCourse varchar(40)) AS
DECLARE @pId smallint
SET @pId = (SELECT TOP 1 courseId FROM studentCourses WHERE course = @pCourse)
IF @pId IS NULL SET @pId = 0
SELECT @pId
GO

-- Batches (g2: [0] bmId, [1] S#, [2] batch, [3] from, [4] to, [5] display order).
CREATE PROCEDURE select_batchmaster_all AS
SELECT bmId, 0 'S#', batchName 'Batch', CONVERT(varchar, dateFrom, 103) 'From', CONVERT(varchar, dateTo, 103) 'To', displayOrder 'Display Order'
FROM batchMaster ORDER BY displayOrder, bmId
GO
CREATE PROCEDURE select_batches_all AS
SELECT batchName FROM batchMaster ORDER BY displayOrder, bmId
GO
CREATE PROCEDURE select_batchNames_all AS
SELECT batchName FROM batchMaster ORDER BY displayOrder, bmId
GO
-- Adds (@pBmId 0) or edits a batch and returns its id; a name another batch has is refused with
-- the unique-key message the form looks for.
CREATE PROCEDURE add_edit_batchMaster(@pBmId smallint, @pBatchName varchar(40), @pDateFrom smalldatetime, @pDateTo smalldatetime, @pDisplayOrder smallint) AS
IF EXISTS (SELECT 1 FROM batchMaster WHERE batchName = @pBatchName AND bmId <> @pBmId)
BEGIN
    RAISERROR('Violation of UNIQUE KEY constraint ''UQ__batchMaster''. Cannot insert duplicate key.', 16, 1)
    RETURN
END
IF @pBmId = 0
BEGIN
    INSERT INTO batchMaster (batchName, dateFrom, dateTo, displayOrder) VALUES (@pBatchName, @pDateFrom, @pDateTo, @pDisplayOrder)
    SELECT @@IDENTITY
END
ELSE
BEGIN
    UPDATE batchMaster SET batchName = @pBatchName, dateFrom = @pDateFrom, dateTo = @pDateTo, displayOrder = @pDisplayOrder WHERE bmId = @pBmId
    SELECT @pBmId
END
GO
CREATE PROCEDURE delete_batchName_bmId(@pBmId int) AS
DELETE FROM batchMaster WHERE bmId = @pBmId
GO
CREATE PROCEDURE select_bmId_on_batchName(@pBatchName varchar(40)) AS
DECLARE @pId smallint
SET @pId = (SELECT TOP 1 bmId FROM batchMaster WHERE batchName = @pBatchName)
IF @pId IS NULL SET @pId = 0
SELECT @pId
GO
-- The standards activated in a batch, as one row "smId;smId;..." ('' when there are none).
CREATE PROCEDURE get_smIds_in_batch_for_semester_creation(@pBatchName varchar(40)) AS
DECLARE @pIds varchar(4000), @pSmId smallint
SET @pIds = ''
SET @pSmId = 0
WHILE EXISTS (SELECT 1 FROM semesterMaster sm JOIN batchMaster bm ON sm.bmId = bm.bmId WHERE bm.batchName = @pBatchName AND sm.smId > @pSmId)
BEGIN
    SET @pSmId = (SELECT MIN(sm.smId) FROM semesterMaster sm JOIN batchMaster bm ON sm.bmId = bm.bmId WHERE bm.batchName = @pBatchName AND sm.smId > @pSmId)
    IF @pIds <> '' SET @pIds = @pIds + ';'
    SET @pIds = @pIds + CONVERT(varchar, @pSmId)
END
SELECT @pIds 'smIds'
GO
CREATE PROCEDURE update_semesterName_currentBatch(@pSemNameId smallint, @pCurrentBmId smallint) AS
UPDATE semesterNames SET currentBmId = @pCurrentBmId WHERE semNameId = @pSemNameId
GO
-- Copies the divisions of the same course and standard in the named (previous) batch to a new class.
CREATE PROCEDURE insert_divisions_automaticaly_on_semester_batch_creation(@pNewSmId smallint, @pCourseId smallint, @pBatchName varchar(40), @pSemNameId smallint) AS
INSERT INTO classdivisions (smId, divisionId, roomId, languageId, empId, strength, remarks)
SELECT @pNewSmId, cd.divisionId, cd.roomId, cd.languageId, cd.empId, cd.strength, cd.remarks
FROM classdivisions cd JOIN semesterMaster sm ON cd.smId = sm.smId JOIN batchMaster bm ON sm.bmId = bm.bmId
WHERE bm.batchName = @pBatchName AND sm.courseId = @pCourseId AND sm.semNameId = @pSemNameId
GO

-- Standard names (g3: [0] S#, [1] semNameId, [2] name, [3] short form, [4] display order, [5] promotion).
CREATE PROCEDURE select_semesterNames_all AS
SELECT 0 'S#', sn.semNameId, sn.semesterName 'Standard', sn.acronym 'Short Form', sn.displayOrder 'Display Order', sn2.semesterName 'Promotion'
FROM semesterNames sn LEFT JOIN semesterNames sn2 ON sn.pSemNameId = sn2.semNameId ORDER BY sn.displayOrder, sn.semesterName
GO
CREATE PROCEDURE select_semNameId_semName(@pSemName varchar(40)) AS
DECLARE @pId smallint
SET @pId = (SELECT TOP 1 semNameId FROM semesterNames WHERE semesterName = @pSemName)
IF @pId IS NULL SET @pId = 0
SELECT @pId
GO
CREATE PROCEDURE select_semesterId_on_semester(@pSemester varchar(40)) AS
DECLARE @pId smallint
SET @pId = (SELECT TOP 1 semNameId FROM semesterNames WHERE semesterName = @pSemester)
IF @pId IS NULL SET @pId = 0
SELECT @pId
GO
CREATE PROCEDURE delete_semesterNames_semNameId(@pSemNameId int) AS
DELETE FROM semesterNames WHERE semNameId = @pSemNameId
GO
CREATE PROCEDURE update_semesterNames_set_current_batch_and_course(@pSemNameId smallint, @pRelatedCourseId smallint, @pCurrentBmId smallint) AS
UPDATE semesterNames SET relatedCourseId = @pRelatedCourseId, currentBmId = @pCurrentBmId WHERE semNameId = @pSemNameId
GO

-- Standard activation: a class is a standard name in a batch of a course (semesterMaster).
-- Adds (@pSmId 0) or edits one and returns its smId; the batch creation sends no seats or fee.
CREATE PROCEDURE add_edit_semesterMaster(@pSmId smallint, @pBmId smallint, @pSemNameId smallint, @pFromDate smalldatetime, @pToDate smalldatetime,
    @pTotalSeats smallint = 0, @pFilledSeats smallint = 0, @pTotalFee float = 0, @pCourseId smallint) AS
IF @pSmId = 0
BEGIN
    INSERT INTO semesterMaster (semNameId, bmId, courseId, dateFrom, dateTo, totalSeats, filledSeats, totalFee)
    VALUES (@pSemNameId, @pBmId, @pCourseId, @pFromDate, @pToDate, @pTotalSeats, @pFilledSeats, @pTotalFee)
    SELECT @@IDENTITY
END
ELSE
BEGIN
    UPDATE semesterMaster SET semNameId = @pSemNameId, bmId = @pBmId, courseId = @pCourseId, dateFrom = @pFromDate, dateTo = @pToDate,
        totalSeats = @pTotalSeats, filledSeats = @pFilledSeats, totalFee = @pTotalFee WHERE smId = @pSmId
    SELECT @pSmId
END
GO
-- 'Y' when the batch, standard and course now stand more than once.
CREATE PROCEDURE check_duplicate_course_batch_semname(@pBmId smallint, @pSemNameId smallint, @pCourseId smallint) AS
IF (SELECT COUNT(*) FROM semesterMaster WHERE bmId = @pBmId AND semNameId = @pSemNameId AND courseId = @pCourseId) > 1
    SELECT 'Y'
ELSE
    SELECT 'N'
GO
-- Removing an activation removes its divisions with it.
CREATE PROCEDURE delete_semesterMaster_smId(@pSmId int) AS
DELETE FROM classdivisions WHERE smId = @pSmId
DELETE FROM semesterMaster WHERE smId = @pSmId
GO
CREATE PROCEDURE select_smId_on_course_batchName_semName(@pCourse varchar(40), @pBatchName varchar(40), @pSemName varchar(40)) AS
DECLARE @pId smallint
SET @pId = (SELECT TOP 1 sm.smId FROM semesterMaster sm JOIN studentCourses sc ON sm.courseId = sc.courseId JOIN batchMaster bm ON sm.bmId = bm.bmId
    JOIN semesterNames sn ON sm.semNameId = sn.semNameId WHERE sc.course = @pCourse AND bm.batchName = @pBatchName AND sn.semesterName = @pSemName)
IF @pId IS NULL SET @pId = 0
SELECT @pId
GO
CREATE PROCEDURE select_semesterMaster_all_on_course_batchName_semName(@pCourse varchar(40), @pBatchName varchar(40), @pSemName varchar(40)) AS
SELECT sm.smId FROM semesterMaster sm JOIN studentCourses sc ON sm.courseId = sc.courseId JOIN batchMaster bm ON sm.bmId = bm.bmId
    JOIN semesterNames sn ON sm.semNameId = sn.semNameId WHERE sc.course = @pCourse AND bm.batchName = @pBatchName AND sn.semesterName = @pSemName
GO
-- The current batch and course of a standard, and its class there (smId NULL when not activated).
CREATE PROCEDURE show_semester_ralatedcourse_and_currentbatch_on_semesterName(@pSemName varchar(40)) AS
SELECT bm.batchName, sc.course, sm.smId
FROM semesterNames sn JOIN batchMaster bm ON sn.currentBmId = bm.bmId JOIN studentCourses sc ON sn.relatedCourseId = sc.courseId
    LEFT JOIN semesterMaster sm ON sm.semNameId = sn.semNameId AND sm.bmId = sn.currentBmId AND sm.courseId = sn.relatedCourseId
WHERE sn.semesterName = @pSemName
GO

-- Divisions of a class.
CREATE PROCEDURE select_divisions_all_on_smId(@pSmId smallint) AS
SELECT d.division FROM classdivisions cd JOIN divisions d ON cd.divisionId = d.divisionId WHERE cd.smId = @pSmId ORDER BY d.division
GO
-- Adds (@pCdId 0) or edits a class division; the same division twice in a class is refused with a
-- primary-key message, which the form shows as a duplicate.
CREATE PROCEDURE add_edit_classDivisions(@pCdId smallint, @pSmId smallint, @pDivisionId smallint, @pRoomId smallint, @pEmpId smallint,
    @pStrength varchar(10), @pLanguageId smallint, @pRemarks varchar(200)) AS
IF EXISTS (SELECT 1 FROM classdivisions WHERE smId = @pSmId AND divisionId = @pDivisionId AND cdId <> @pCdId)
BEGIN
    RAISERROR('Violation of PRIMARY KEY constraint ''PK_classDivisions''. Cannot insert duplicate key.', 16, 1)
    RETURN
END
IF @pCdId = 0
    INSERT INTO classdivisions (smId, divisionId, roomId, languageId, empId, strength, remarks)
    VALUES (@pSmId, @pDivisionId, @pRoomId, @pLanguageId, @pEmpId, @pStrength, @pRemarks)
ELSE
    UPDATE classdivisions SET smId = @pSmId, divisionId = @pDivisionId, roomId = @pRoomId, languageId = @pLanguageId, empId = @pEmpId,
        strength = @pStrength, remarks = @pRemarks WHERE cdId = @pCdId
GO
CREATE PROCEDURE delete_divisions_cdId(@pCdId int) AS
DELETE FROM classdivisions WHERE cdId = @pCdId
GO
-- The highest class number given in a division of a class and the students admitted to it.
CREATE PROCEDURE get_division_details_on_smId_division(@pSmId smallint, @pDivision varchar(40)) AS
SELECT MAX(am.classNo) 'classNo', COUNT(*) 'admitted'
FROM admissionMaster am JOIN divisions d ON am.divisionId = d.divisionId WHERE am.smId = @pSmId AND d.division = @pDivision
GO

-- Look-ups by name ("0" when absent).
CREATE PROCEDURE select_divisionId_on_division(@pDivision varchar(40)) AS
DECLARE @pId smallint
SET @pId = (SELECT TOP 1 divisionId FROM divisions WHERE division = @pDivision)
IF @pId IS NULL SET @pId = 0
SELECT @pId
GO
CREATE PROCEDURE select_employeeId_on_employeeNo(@pEmployeeNo varchar(30)) AS
DECLARE @pId int
SET @pId = (SELECT TOP 1 employeeId FROM employees WHERE employeeNo = @pEmployeeNo)
IF @pId IS NULL SET @pId = 0
SELECT @pId
GO
CREATE PROCEDURE select_employeeDetails_on_employeeNo(@pEmployeeNo varchar(30)) AS
SELECT d.designation, e.employee FROM employees e LEFT JOIN designations d ON e.designationId = d.designationId WHERE e.employeeNo = @pEmployeeNo
GO
CREATE PROCEDURE select_roomId_in_roomNo(@pRoomNo varchar(15)) AS
DECLARE @pId smallint
SET @pId = (SELECT TOP 1 roomId FROM rooms WHERE roomNo = @pRoomNo)
IF @pId IS NULL SET @pId = 0
SELECT @pId
GO
CREATE PROCEDURE Select_subjectId_on_subject(@pSubject varchar(50)) AS
DECLARE @pId smallint
SET @pId = (SELECT TOP 1 subjectId FROM subjects WHERE fSubject = @pSubject)
IF @pId IS NULL SET @pId = 0
SELECT @pId
GO
