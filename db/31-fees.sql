-- Issue 19: the procedures, tables and settings rows that FeePendancyList and SchoolSettings call
-- and neither db/ nor the upgrade steps hold, written from their callers.

-- Tables the settings form reads by name (getSingleFieldT, select_*_all) that no script creates.
IF OBJECT_ID('examTypes') IS NULL
    CREATE TABLE examTypes (etId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY, examType varchar(50))
GO
IF OBJECT_ID('fSessions') IS NULL
    CREATE TABLE fSessions (sessionId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY, fSession varchar(50))
GO
IF OBJECT_ID('periods') IS NULL
    CREATE TABLE periods (periodId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY, period varchar(20))
GO

-- Settings that SchoolSettings_Load and FeePendancyList read with ExecuteScalar().ToString() (a
-- missing row ends the load) and that no other script or upgrade step writes.
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'gCurrency') INSERT INTO registryTable (fentry, entryValue) VALUES ('gCurrency', 'Rs.')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'usrNoAuto') INSERT INTO registryTable (fentry, entryValue) VALUES ('usrNoAuto', '1')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'salesMaxBalance') INSERT INTO registryTable (fentry, entryValue) VALUES ('salesMaxBalance', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'regNo') INSERT INTO registryTable (fentry, entryValue) VALUES ('regNo', '1')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'smsMinAmount') INSERT INTO registryTable (fentry, entryValue) VALUES ('smsMinAmount', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'regNoEnabled') INSERT INTO registryTable (fentry, entryValue) VALUES ('regNoEnabled', 'N')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'direct2AdmissionRr') INSERT INTO registryTable (fentry, entryValue) VALUES ('direct2AdmissionRr', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'rollNo') INSERT INTO registryTable (fentry, entryValue) VALUES ('rollNo', 'Roll#')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'classTeacher') INSERT INTO registryTable (fentry, entryValue) VALUES ('classTeacher', 'Class Teacher')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'rollNoEnabled') INSERT INTO registryTable (fentry, entryValue) VALUES ('rollNoEnabled', 'N')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showRegnNo') INSERT INTO registryTable (fentry, entryValue) VALUES ('showRegnNo', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showAdmnNo') INSERT INTO registryTable (fentry, entryValue) VALUES ('showAdmnNo', '1')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showStudentDoJ') INSERT INTO registryTable (fentry, entryValue) VALUES ('showStudentDoJ', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'sameDueDate') INSERT INTO registryTable (fentry, entryValue) VALUES ('sameDueDate', 'N')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'dfMediumId') INSERT INTO registryTable (fentry, entryValue) VALUES ('dfMediumId', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'prevBatchId') INSERT INTO registryTable (fentry, entryValue) VALUES ('prevBatchId', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'nextBatchId') INSERT INTO registryTable (fentry, entryValue) VALUES ('nextBatchId', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showUsrNoPendingList') INSERT INTO registryTable (fentry, entryValue) VALUES ('showUsrNoPendingList', '1')
GO

-- SchoolSettings: the batch name of a batch id ('' when there is none; read with ExecuteScalar().ToString()).
CREATE PROCEDURE select_batchName_on_bmId(@pBmId smallint) AS
SELECT ISNULL((SELECT TOP 1 batchName FROM batchMaster WHERE bmId = @pBmId), '')
GO

-- SchoolSettings: the fee name of a fee id ('' when there is none).
CREATE PROCEDURE select_fee_on_feeId(@pFeeId smallint) AS
SELECT ISNULL((SELECT TOP 1 fee FROM fees WHERE feeId = @pFeeId), '')
GO

-- SchoolSettings: the number of periods a day (txtPeriod).
CREATE PROCEDURE get_periods_count AS
SELECT COUNT(*) FROM periods
GO

-- SchoolSettings: the language subjects (the medium list), read as fsubject.
CREATE PROCEDURE select_Language_fsubject_Subjects AS
SELECT fSubject 'fsubject' FROM subjects WHERE fLanguage = 'Y' ORDER BY displayOrder, fSubject
GO

-- SchoolSettings, ExamReport: exam types, read as examType.
CREATE PROCEDURE select_examTypes_all AS
SELECT examType FROM examTypes ORDER BY etId
GO

-- SchoolSettings, ExamReport: exam sessions, read as fSession.
CREATE PROCEDURE select_sessions_all AS
SELECT fSession FROM fSessions ORDER BY sessionId
GO

-- FeePendancyList (two ids) and StudentRegistration (a third, @pStatusId1Equate 'N'): the roll
-- statuses a student can hold, read as statuse; @pStatusId1 comes first and is the default pick.
CREATE PROCEDURE select_studentStatus_in_studentMaster(@pStatusId1 smallint, @pStatusId2 smallint, @pStatusId1Equate char(1) = 'Y') AS
IF @pStatusId1Equate = 'Y'
    SELECT statuse FROM studentStatus WHERE statusId IN (@pStatusId1, @pStatusId2)
    ORDER BY CASE WHEN statusId = @pStatusId1 THEN 0 ELSE 1 END
ELSE
    SELECT statuse FROM studentStatus ORDER BY statusId
GO

-- FeePendancyList SMS: a gateway setting (SMSGateway, SMSUserId, SMSPwd, senderId, SMSAddress) from
-- companyTableSms, where the upgrade steps keep them ('NA' when absent).
CREATE PROCEDURE select_entryValue_companyTable(@pFEntry varchar(50)) AS
SELECT ISNULL((SELECT TOP 1 entryValue FROM companytablesms WHERE fentry = @pFEntry), 'NA')
GO

-- The company's heading lines (companyName, secondLine, thirdLine) for reports.
CREATE PROCEDURE select_company_entryValue(@pFEntry varchar(50)) AS
SELECT ISNULL((SELECT TOP 1 entryValue FROM companyTable WHERE fentry = @pFEntry), '')
GO

-- FeePendancyList SMS: records when a student's fee SMS was sent (shown as "SMS Sent on" through
-- smsFeePendingSub.lmyDate); @pAdd 'Y' adds the first record, otherwise the date is updated.
CREATE PROCEDURE add_edit_smsFeePendingSub(@pAmId int, @pLmyUserId smallint, @pLmyDate varchar(25), @pAdd varchar(1)) AS
IF @pAdd = 'Y' AND NOT EXISTS (SELECT 1 FROM smsFeePendingSub WHERE amId = @pAmId)
    INSERT INTO smsFeePendingSub (amId, lmyDate) VALUES (@pAmId, @pLmyDate)
ELSE
    UPDATE smsFeePendingSub SET lmyDate = @pLmyDate WHERE amId = @pAmId
GO

-- Issue 33. InstallmentRates: the fee lines of an instalment. add_edit_semFeeMaster drops them on
-- an edit, so the form writes each fee head's amount again after it.
CREATE PROCEDURE add_semFeeSub(@pSfmId int, @pFeeId smallint, @pFeeAmount float) AS
INSERT INTO semFeeSub (sfmId, feeId, feeAmount) VALUES (@pSfmId, @pFeeId, @pFeeAmount)
GO

-- InstallmentRates: the amounts of an instalment's fee heads.
CREATE PROCEDURE select_semFeeSub_on_sfmId(@pSfmId int) AS
SELECT feeId, feeAmount FROM semFeeSub WHERE sfmId = @pSfmId
GO

-- FeeCollection: a receipt's fee lines, the amount of each fee head of each instalment it pays
-- (feePaymentSub holds only srcId in 00-base.sql; no statement of the code reads more of it).
ALTER TABLE feePaymentSub ADD instalment smallint, feeId smallint, feeAmount float
GO
CREATE PROCEDURE add_feePaymentSub(@pSrcId int, @pInstalment smallint, @pFeeId smallint, @pFeeAmount float) AS
INSERT INTO feePaymentSub (srcId, instalment, feeId, feeAmount) VALUES (@pSrcId, @pInstalment, @pFeeId, @pFeeAmount)
GO

-- The fee types the code names (enum feeTypes; configureDatabase3 maps the letters A/T/E/V/O to
-- 1, 2, 3, 4, 6 and renames this table to feeTypes) and one fee head for each, since no page of
-- the program makes them. The Van and Tuition heads take the ids the vanFeeId (1) and
-- tuitionFeeId (3) settings of the upgrade steps name; cfns/cfos and feeprint are filled by the steps.
INSERT INTO feeType (feeTypeId, feeType, caption) VALUES (1, 'Admission', 'Admission')
INSERT INTO feeType (feeTypeId, feeType, caption) VALUES (2, 'Tuition', 'Tuition')
INSERT INTO feeType (feeTypeId, feeType, caption) VALUES (3, 'Exam', 'Exam')
INSERT INTO feeType (feeTypeId, feeType, caption) VALUES (4, 'Van', 'Van')
INSERT INTO feeType (feeTypeId, feeType, caption) VALUES (6, 'Others', 'Others')
SET IDENTITY_INSERT fees ON
INSERT INTO fees (feeId, fee, amount, displayOrder) VALUES (1, 'Van Fee', 0, 4)
INSERT INTO fees (feeId, fee, amount, displayOrder) VALUES (3, 'Tuition Fee', 0, 2)
INSERT INTO fees (feeId, fee, amount, displayOrder) VALUES (4, 'Admission Fee', 0, 1)
INSERT INTO fees (feeId, fee, amount, displayOrder) VALUES (5, 'Exam Fee', 0, 3)
INSERT INTO fees (feeId, fee, amount, displayOrder) VALUES (6, 'Other Fee', 0, 6)
SET IDENTITY_INSERT fees OFF
INSERT INTO feesVsfeeType (feeId, feeTypeId) VALUES (1, 4)
INSERT INTO feesVsfeeType (feeId, feeTypeId) VALUES (3, 2)
INSERT INTO feesVsfeeType (feeId, feeTypeId) VALUES (4, 1)
INSERT INTO feesVsfeeType (feeId, feeTypeId) VALUES (5, 3)
INSERT INTO feesVsfeeType (feeId, feeTypeId) VALUES (6, 6)
GO
