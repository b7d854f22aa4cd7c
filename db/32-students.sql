-- StudentRegistration (issue 16): the rows and procedures the registration page uses that neither the
-- base schema, the upgrade steps nor an earlier script holds. Runs before the upgrade steps, so the
-- procedures here name only columns of the base tables.

-- ---------------------------------------------------------------- rows presupposed
-- A new student's account is made like this one (add_account_details_from_similarAccount gives -1,
-- used then as the student id, when it is missing).
IF NOT EXISTS (SELECT 1 FROM similarAccounts WHERE account = 'DEBTOR & CO')
INSERT INTO similarAccounts (account, mainHeadId, subHeadId, balancePeriod, balanceNature, balanceType, accountType, closingBalance, parentAccId)
VALUES ('DEBTOR & CO', 1, 0, 1, 1, 1, 1, 0, 0)
GO
-- A registered student not yet admitted holds status 0 (studentStatus.created); the details query
-- joins studentStatus, so the status needs its row.
IF NOT EXISTS (SELECT 1 FROM studentstatus WHERE statusId = 0)
BEGIN
    SET IDENTITY_INSERT studentstatus ON
    INSERT INTO studentstatus (statusId, statuse) VALUES (0, 'CREATED')
    SET IDENTITY_INSERT studentstatus OFF
END
GO
-- The guardian's relation the page starts with (cmbRelation "FATHER"); the details query joins relations.
IF NOT EXISTS (SELECT 1 FROM relations WHERE relation = 'FATHER') INSERT INTO relations (relation) VALUES ('FATHER')
IF NOT EXISTS (SELECT 1 FROM relations WHERE relation = 'MOTHER') INSERT INTO relations (relation) VALUES ('MOTHER')
IF NOT EXISTS (SELECT 1 FROM relations WHERE relation = 'GUARDIAN') INSERT INTO relations (relation) VALUES ('GUARDIAN')
GO
-- Settings the Load reads that nothing else adds.
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'usrNoAuto') INSERT INTO registryTable (fentry, entryValue) VALUES ('usrNoAuto', '1')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'direct2AdmissionRr') INSERT INTO registryTable (fentry, entryValue) VALUES ('direct2AdmissionRr', '1')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'printingMedia') INSERT INTO registryTable (fentry, entryValue) VALUES ('printingMedia', '')
GO
-- What blocks removing a student (DbModule.check4Deletion): an admission or a fee payment.
IF NOT EXISTS (SELECT 1 FROM deletions WHERE tableName = 'studentMaster')
INSERT INTO deletions (tableName, ids, foreignTable, msgs) VALUES ('studentMaster', 'studId;studId', 'admissionMaster;feePaymentMaster', 'Admission;Fee Payment')
GO
-- The two-field masters the page opens with Tag places / NA (states, places, cities); taluks and
-- castes come from the upgrade steps.
IF NOT EXISTS (SELECT 1 FROM masters2Frn WHERE tableName = 'states')
INSERT INTO masters2Frn (discription, tableName, keyField, mainField1, fieldSize1, foreignTable, editMin, deleteMin, notes, caption1, foreignKeyField, foreignKeyMainField, foreignKeyTable, caption2)
VALUES ('STATE NAMES', 'states', 'stateId', 'fstate', 50, 'studentAddresSub', 1, 1, 'Name of State within a Country', 'Name of State', 'countryId', 'country', 'countries', 'Name of Country')
IF NOT EXISTS (SELECT 1 FROM masters2Frn WHERE tableName = 'places')
INSERT INTO masters2Frn (discription, tableName, keyField, mainField1, fieldSize1, foreignTable, editMin, deleteMin, notes, caption1, foreignKeyField, foreignKeyMainField, foreignKeyTable, caption2)
VALUES ('PLACE NAMES', 'places', 'placeId', 'place', 50, 'studentAddresSub', 1, 1, 'Name of Place within a State', 'Name of Place', 'stateId', 'fstate', 'states', 'Name of State')
IF NOT EXISTS (SELECT 1 FROM masters2Frn WHERE tableName = 'cities')
INSERT INTO masters2Frn (discription, tableName, keyField, mainField1, fieldSize1, foreignTable, editMin, deleteMin, notes, caption1, foreignKeyField, foreignKeyMainField, foreignKeyTable, caption2)
VALUES ('CITY/DISTRICT NAMES', 'cities', 'cityId', 'city', 50, 'studentAddresSub', 1, 1, 'Name of City/District within a State', 'Name of City/District', 'stateId', 'fstate', 'states', 'Name of State')
GO

-- ---------------------------------------------------------------- lists and lookups
CREATE PROCEDURE select_occupations_all AS
SELECT occupation FROM occupations ORDER BY occupation
GO
CREATE PROCEDURE select_relations_all AS
SELECT relation FROM relations ORDER BY relation
GO
CREATE PROCEDURE select_qualifications_all AS
SELECT qualification FROM qualifications ORDER BY qualification
GO
-- Lookups by name: the id, 0 when the name is not there.
CREATE PROCEDURE select_religionId_on_religion(@pReligion varchar(50)) AS
SELECT ISNULL((SELECT TOP 1 religionId FROM religions WHERE religion = @pReligion), 0)
GO
CREATE PROCEDURE select_casteId_on_caste(@pCaste varchar(50)) AS
SELECT ISNULL((SELECT TOP 1 casteId FROM castes WHERE caste = @pCaste), 0)
GO
CREATE PROCEDURE select_CategoryId_on_Category(@pCategory varchar(40)) AS
SELECT ISNULL((SELECT TOP 1 categoryId FROM categories WHERE category = @pCategory), 0)
GO
CREATE PROCEDURE select_relationId_on_relation(@pRelation varchar(50)) AS
SELECT ISNULL((SELECT TOP 1 relationId FROM relations WHERE relation = @pRelation), 0)
GO
CREATE PROCEDURE select_occupationId_on_occupation(@pOccupation varchar(50)) AS
SELECT ISNULL((SELECT TOP 1 occupationId FROM occupations WHERE occupation = @pOccupation), 0)
GO
CREATE PROCEDURE select_studId_in_usrNo(@pUsrNo varchar(40)) AS
SELECT ISNULL((SELECT TOP 1 studId FROM studentMaster WHERE usrNo = @pUsrNo), 0)
GO
CREATE PROCEDURE select_division_on_divisionId(@pDivisionId smallint) AS
SELECT division FROM divisions WHERE divisionId = @pDivisionId
GO
-- The class a student is in: its standard, batch and course.
CREATE PROCEDURE get_semester_batch_course_on_smId(@pSmId smallint) AS
SELECT sn.semesterName, bm.batchName, sc.course
FROM semesterMaster sr
LEFT JOIN semesterNames sn ON sr.semNameId = sn.semNameId
LEFT JOIN batchMaster bm ON sr.bmId = bm.bmId
LEFT JOIN studentCourses sc ON sr.courseId = sc.courseId
WHERE sr.smId = @pSmId
GO
CREATE PROCEDURE get_studentPhotoSub_on_studId(@pStudId int) AS
SELECT photofile FROM studentPhotoSub WHERE studId = @pStudId
GO

-- ---------------------------------------------------------------- saves
-- Registers (@pAdd 'Y') a student under the id of the account made for it, with status 0
-- (created), or edits one. A number or SS/Aadhaar number another student holds is refused with a
-- unique-key message, which the page shows as a duplicate.
CREATE PROCEDURE add_edit_studentMaster(@pStudId int, @pUsrNo varchar(40), @pRegDate smalldatetime, @pStudent varchar(50), @pGender char(1),
    @pDob smalldatetime, @pReligionId smallint, @pCasteId smallint, @pCategoryId smallint, @pAdressType char(1), @pLmyUserId smallint,
    @pLmyDate smalldatetime, @pSsId varchar(50), @pSemNameId smallint, @pLmyDateId int, @pAdd char(1)) AS
IF EXISTS (SELECT 1 FROM studentMaster WHERE (usrNo = @pUsrNo OR ssId = @pSsId) AND studId <> @pStudId)
BEGIN
    RAISERROR('Violation of UNIQUE KEY constraint ''UQ_studentMaster''. Cannot insert duplicate key.', 16, 1)
    RETURN
END
IF @pAdd = 'Y'
BEGIN
    SET IDENTITY_INSERT studentMaster ON
    INSERT INTO studentMaster (studId, usrNo, ssId, regDate, student, gender, dob, smId, divisionId, semNameId, statusId, statusDate, religionId, casteId, categoryId)
    VALUES (@pStudId, @pUsrNo, @pSsId, @pRegDate, @pStudent, @pGender, @pDob, 0, 0, @pSemNameId, 0, @pRegDate, @pReligionId, @pCasteId, @pCategoryId)
    SET IDENTITY_INSERT studentMaster OFF
END
ELSE
    UPDATE studentMaster SET usrNo = @pUsrNo, ssId = @pSsId, regDate = @pRegDate, student = @pStudent, gender = @pGender, dob = @pDob,
        semNameId = @pSemNameId, religionId = @pReligionId, casteId = @pCasteId, categoryId = @pCategoryId
    WHERE studId = @pStudId
GO
-- Sets a student's roll status (1 = admitted) by number.
CREATE PROCEDURE update_studentmaster_status_on_usrNo(@pUsrNo varchar(40), @pStatusId smallint, @pLmyUserId smallint, @pStatusDate smalldatetime,
    @pLmyDateId int, @pRemarks varchar(200)) AS
UPDATE studentMaster SET statusId = @pStatusId, statusDate = @pStatusDate WHERE usrNo = @pUsrNo
GO
-- Removes a student with its details, its customer row and its account (the student id is the
-- account id). Admissions and fee payments block a removal before this (deletions).
CREATE PROCEDURE delete_studentDetails_on_studId(@pStudId smallint) AS
DELETE FROM studentParentSub WHERE studId = @pStudId
DELETE FROM studentAddresSub WHERE studId = @pStudId
DELETE FROM studentSubExtra WHERE studId = @pStudId
DELETE FROM studentPhotoSub WHERE studId = @pStudId
DELETE FROM studentMaster WHERE studId = @pStudId
DELETE FROM customers WHERE accId = @pStudId
DELETE FROM accounts WHERE accId = @pStudId AND formalName = 'School Student'
GO
-- Excel import: the city by name within the state, added when new.
CREATE PROCEDURE city_Id_new_Existing(@pCity varchar(50), @pStateId smallint) AS
IF NOT EXISTS (SELECT 1 FROM cities WHERE city = @pCity) INSERT INTO cities (city, stateId) VALUES (@pCity, @pStateId)
SELECT cityId FROM cities WHERE city = @pCity
GO
