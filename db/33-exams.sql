-- Issue 18: the tables and procedures that FaSubjects, ExamReport and ExtraAssessmentMaster call and
-- neither db/ nor the upgrade steps hold, written from their callers.

-- Exams: categories (fstExams, e.g. FA/SA), exam names with their codes, terms, months.
IF OBJECT_ID('fstExams') IS NULL
    CREATE TABLE fstExams (fstId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY, fst varchar(10), fstName varchar(60))
GO
IF OBJECT_ID('examNames') IS NULL
    CREATE TABLE examNames (nameId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY, examCode varchar(10), examName varchar(60), fstId smallint)
GO
IF OBJECT_ID('terms') IS NULL
    CREATE TABLE terms (termId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY, term varchar(30))
GO
IF OBJECT_ID('months') IS NULL
    CREATE TABLE months (monthId smallint NOT NULL PRIMARY KEY, fMonth varchar(15))
GO
IF NOT EXISTS (SELECT 1 FROM months)
BEGIN
    INSERT INTO months (monthId, fMonth) VALUES (1, 'January')
    INSERT INTO months (monthId, fMonth) VALUES (2, 'February')
    INSERT INTO months (monthId, fMonth) VALUES (3, 'March')
    INSERT INTO months (monthId, fMonth) VALUES (4, 'April')
    INSERT INTO months (monthId, fMonth) VALUES (5, 'May')
    INSERT INTO months (monthId, fMonth) VALUES (6, 'June')
    INSERT INTO months (monthId, fMonth) VALUES (7, 'July')
    INSERT INTO months (monthId, fMonth) VALUES (8, 'August')
    INSERT INTO months (monthId, fMonth) VALUES (9, 'September')
    INSERT INTO months (monthId, fMonth) VALUES (10, 'October')
    INSERT INTO months (monthId, fMonth) VALUES (11, 'November')
    INSERT INTO months (monthId, fMonth) VALUES (12, 'December')
END
GO
-- An exam of a class: its name, term, weight (per cent of the term) and period.
IF OBJECT_ID('examMaster') IS NULL
    CREATE TABLE examMaster (examId int IDENTITY(1,1) NOT NULL PRIMARY KEY, smId smallint, termId smallint, weight float,
        nameId smallint, dateFrom smalldatetime, dateTo smalldatetime)
GO
-- The subjects taught in a class (main = Y for a main subject).
IF OBJECT_ID('semesterSubjects') IS NULL
    CREATE TABLE semesterSubjects (ssId int IDENTITY(1,1) NOT NULL PRIMARY KEY, smId smallint, subjectId smallint, main char(1), displayOrder smallint)
GO
-- Maximum mark of a subject in an exam, and of each aspect of it.
IF OBJECT_ID('faSub1') IS NULL
    CREATE TABLE faSub1 (fasId int IDENTITY(1,1) NOT NULL PRIMARY KEY, examId int, subjectId smallint, maxMark smallint)
GO
IF OBJECT_ID('faSub2') IS NULL
    CREATE TABLE faSub2 (fasId int, aspectId smallint, maxMark smallint)
GO
-- Aspects (Read/Write/Speak...) and the aspects attached to a subject of a class.
IF OBJECT_ID('aspects') IS NULL
    CREATE TABLE aspects (aspectId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY, aspect varchar(60), code varchar(10))
GO
IF OBJECT_ID('subjectAspectSub') IS NULL
    CREATE TABLE subjectAspectSub (sasId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY, smId smallint, subjectId smallint, aspectId smallint, displayOrder smallint)
GO
-- Marks: one markMaster per exam, subject and division; scores per pupil in marksub (subject) and
-- aspectMarkSub (aspect).
IF OBJECT_ID('markMaster') IS NULL
    CREATE TABLE markMaster (mmId int IDENTITY(1,1) NOT NULL PRIMARY KEY, examId int, subjectId smallint, divisionId smallint,
        lmyUserId smallint, lmyDateId int, resultDate smalldatetime, closed char(1))
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'marksub' AND COLUMN_NAME = 'mmId')
EXEC('ALTER TABLE marksub ADD mmId int')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'marksub' AND COLUMN_NAME = 'mark')
EXEC('ALTER TABLE marksub ADD mark float')
GO
IF OBJECT_ID('aspectMarkSub') IS NULL
    CREATE TABLE aspectMarkSub (mmId int, studId int, aspectId smallint, mark float)
GO
-- Time table: the papers of an exam (date, session, type, supervisor) and hall charge per division.
IF OBJECT_ID('examSub1') IS NULL
    CREATE TABLE examSub1 (examSubId int IDENTITY(1,1) NOT NULL PRIMARY KEY, examId int, examDate smalldatetime, subjectId smallint,
        sessionId smallint, etId smallint, empId int)
GO
IF OBJECT_ID('examSub2') IS NULL
    CREATE TABLE examSub2 (examSubId int, divisionId smallint, empId int)
GO
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'fSessions' AND COLUMN_NAME = 'fromTime')
EXEC('ALTER TABLE fSessions ADD fromTime varchar(10)')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'fSessions' AND COLUMN_NAME = 'toTime')
EXEC('ALTER TABLE fSessions ADD toTime varchar(10)')
GO
-- Extra (co-scholastic) assessment: main part -> sub part -> particular -> grades/indicators, and
-- the indicators ticked for a pupil.
IF OBJECT_ID('captionMainPart') IS NULL
    CREATE TABLE captionMainPart (cmpId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY, caption varchar(100), displayOrder smallint)
GO
IF OBJECT_ID('captionSubPart') IS NULL
    CREATE TABLE captionSubPart (cspId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY, cmpId smallint, caption varchar(100), displayOrder smallint)
GO
IF OBJECT_ID('captionParticulars') IS NULL
    CREATE TABLE captionParticulars (cpId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY, cspId smallint, caption varchar(100), displayOrder smallint)
GO
IF OBJECT_ID('particularsGrade') IS NULL
    CREATE TABLE particularsGrade (pgId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY, cpId smallint, grade varchar(5), indicator varchar(250))
GO
IF OBJECT_ID('eaMarkMaster') IS NULL
    CREATE TABLE eaMarkMaster (mmId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY, smId smallint, studId int, lmyUserId smallint,
        lmyDateId int, resultDate smalldatetime, closed char(1))
GO
IF OBJECT_ID('eaMarkSub') IS NULL
    CREATE TABLE eaMarkSub (mmId smallint, pgId smallint)
GO
-- The one-field-plus-code master pages (Master2FieldLocal) for aspects and exam names.
IF NOT EXISTS (SELECT 1 FROM masters2Local WHERE tableName = 'aspects')
INSERT INTO masters2Local (discription, tableName, keyField, mainField, fieldSize, foreignTable, editMin, deleteMin, caption1,
    subField, subFieldType, subFieldMinSize, subFieldMaxSize, caption2)
VALUES ('Aspects', 'aspects', 'aspectId', 'aspect', 60, 'subjectAspectSub', 1, 1, 'Aspect', 'code', 'S', 1, 10, 'Code')
IF NOT EXISTS (SELECT 1 FROM masters2Local WHERE tableName = 'examNames')
INSERT INTO masters2Local (discription, tableName, keyField, mainField, fieldSize, foreignTable, editMin, deleteMin, caption1,
    subField, subFieldType, subFieldMinSize, subFieldMaxSize, caption2)
VALUES ('Exam Names', 'examNames', 'nameId', 'examName', 60, 'examMaster', 1, 1, 'Exam/Assessment', 'examCode', 'S', 1, 10, 'Code')
GO

------------------------------------------------------------------------------------------------
-- Look-ups
------------------------------------------------------------------------------------------------
-- Exam codes of a category (fstExams.fst); 'ALL' lists every code.
CREATE PROCEDURE select_examCode_all_on_fst(@pFst varchar(10)) AS
IF @pFst = 'ALL'
    SELECT examCode FROM examNames ORDER BY examCode
ELSE
    SELECT en.examCode FROM examNames en JOIN fstExams f ON en.fstId = f.fstId WHERE f.fst = @pFst ORDER BY en.examCode
GO
CREATE PROCEDURE terms_All AS
SELECT term FROM terms ORDER BY termId
GO
CREATE PROCEDURE get_months_all AS
SELECT fMonth FROM months ORDER BY monthId
GO
CREATE PROCEDURE select_aspect_all AS
SELECT code FROM aspects ORDER BY code
GO
CREATE PROCEDURE select_aspects_in_code(@pcode varchar(10)) AS
SELECT aspect FROM aspects WHERE code = @pcode
GO
CREATE PROCEDURE select_examName_examCode(@pExamcode varchar(10)) AS
SELECT ISNULL((SELECT TOP 1 examName FROM examNames WHERE examCode = @pExamcode), '')
GO
CREATE PROCEDURE select_nameId_on_examCode(@pExamCode varchar(10)) AS
SELECT ISNULL((SELECT TOP 1 nameId FROM examNames WHERE examCode = @pExamCode), 0)
GO
CREATE PROCEDURE select_etId_on_examType(@pExamType varchar(50)) AS
SELECT ISNULL((SELECT TOP 1 etId FROM examTypes WHERE examType = @pExamType), 0)
GO
CREATE PROCEDURE select_termId_in_term(@pTerm varchar(30)) AS
SELECT ISNULL((SELECT TOP 1 termId FROM terms WHERE term = @pTerm), 0)
GO
CREATE PROCEDURE select_monthId_on_month(@pMonth varchar(15)) AS
SELECT ISNULL((SELECT TOP 1 monthId FROM months WHERE fMonth = @pMonth), 0)
GO
-- The divisions of a class as "id;id;..." ("0" when it has none, so the exam is still saved once).
CREATE PROCEDURE select_divisionId_all_on_smId(@pSmId smallint) AS
DECLARE @s varchar(500), @id smallint
SET @s = ''
SET @id = (SELECT MIN(divisionId) FROM classdivisions WHERE smId = @pSmId)
WHILE @id IS NOT NULL
BEGIN
    SET @s = @s + (CASE WHEN @s = '' THEN '' ELSE ';' END) + CAST(@id AS varchar(10))
    SET @id = (SELECT MIN(divisionId) FROM classdivisions WHERE smId = @pSmId AND divisionId > @id)
END
IF @s = '' SET @s = '0'
SELECT @s
GO
CREATE PROCEDURE show_semesterSub(@pSmId smallint) AS
SELECT s.fSubject FROM semesterSubjects ss JOIN subjects s ON ss.subjectId = s.subjectId
WHERE ss.smId = @pSmId ORDER BY ss.displayOrder, s.fSubject
GO

------------------------------------------------------------------------------------------------
-- FaSubjects: exams of a class and subject maximum marks
------------------------------------------------------------------------------------------------
-- [0] S#, [1] examId, [2] code, [3] exam, [4] weight, [5] term, [6] from, [7] to, [8] smId
CREATE PROCEDURE Select_examMasterAll_in_smId(@pSmId smallint) AS
SELECT '' 'S#', em.examId, en.examCode 'Code', en.examName 'Exam/Assessment', em.weight 'Weight', t.term 'Term',
    CONVERT(varchar, em.dateFrom, 103) 'From', CONVERT(varchar, em.dateTo, 103) 'To', em.smId
FROM examMaster em JOIN examNames en ON em.nameId = en.nameId LEFT JOIN terms t ON em.termId = t.termId
WHERE em.smId = @pSmId ORDER BY em.dateFrom, en.examCode
GO
-- The subjects of a class with their maximum mark in the exam (0 where none yet):
-- [0] subjectId, [1] S#, [2] subjectCode, [3] fsubject, [4] main, [5] maxMark, [6] fasId, [7] displayOrder
CREATE PROCEDURE show_semesterSubjects_with_faSub1_on_examId(@pSmId smallint, @pExamId smallint = 0) AS
SELECT s.subjectId, '' 'S#', s.subjectCode, s.fSubject 'fsubject', ISNULL(ss.main, 'N') 'main', ISNULL(f.maxMark, 0) 'maxMark',
    ISNULL(f.fasId, 0) 'fasId', ss.displayOrder
FROM semesterSubjects ss JOIN subjects s ON ss.subjectId = s.subjectId
    LEFT JOIN faSub1 f ON f.subjectId = ss.subjectId AND f.examId = @pExamId
WHERE ss.smId = @pSmId ORDER BY ss.displayOrder, s.fSubject
GO
-- Adds (@pExamId 0) or edits an exam; returns its examId.
CREATE PROCEDURE add_edit_examMaster(@pExamId int, @pSmId smallint, @TermId smallint, @pWeight float, @pNameId smallint,
    @pDateFrom smalldatetime, @pDateTo smalldatetime) AS
IF @pExamId = 0
BEGIN
    INSERT INTO examMaster (smId, termId, weight, nameId, dateFrom, dateTo) VALUES (@pSmId, @TermId, @pWeight, @pNameId, @pDateFrom, @pDateTo)
    SET @pExamId = @@IDENTITY
END
ELSE
    UPDATE examMaster SET smId = @pSmId, termId = @TermId, weight = @pWeight, nameId = @pNameId, dateFrom = @pDateFrom, dateTo = @pDateTo
    WHERE examId = @pExamId
SELECT @pExamId
GO
-- Maximum mark of a subject in an exam (replaces an earlier one).
CREATE PROCEDURE add_fasub1(@pExamId smallint, @pSubjectId smallint, @pMaxmark smallint) AS
IF EXISTS (SELECT 1 FROM faSub1 WHERE examId = @pExamId AND subjectId = @pSubjectId)
    UPDATE faSub1 SET maxMark = @pMaxmark WHERE examId = @pExamId AND subjectId = @pSubjectId
ELSE
    INSERT INTO faSub1 (examId, subjectId, maxMark) VALUES (@pExamId, @pSubjectId, @pMaxmark)
GO
-- The mark sheet of an exam, subject and division: finds or adds it (@pMmId 0) or edits it; returns mmId.
CREATE PROCEDURE add_edit_markMaster(@pMmId int = 0, @pExamId smallint, @pSubjectId smallint, @pDivisionId smallint, @pLmyUserId smallint,
    @pLmyDateId int = 0, @pResultDate smalldatetime, @pClosed char(1) = 'N') AS
IF @pMmId = 0
    SET @pMmId = ISNULL((SELECT TOP 1 mmId FROM markMaster WHERE examId = @pExamId AND subjectId = @pSubjectId AND divisionId = @pDivisionId), 0)
IF @pMmId = 0
BEGIN
    INSERT INTO markMaster (examId, subjectId, divisionId, lmyUserId, lmyDateId, resultDate, closed)
    VALUES (@pExamId, @pSubjectId, @pDivisionId, @pLmyUserId, @pLmyDateId, @pResultDate, @pClosed)
    SET @pMmId = @@IDENTITY
END
ELSE
    UPDATE markMaster SET lmyUserId = @pLmyUserId, lmyDateId = @pLmyDateId, resultDate = @pResultDate, closed = @pClosed WHERE mmId = @pMmId
SELECT @pMmId
GO
CREATE PROCEDURE select_examId_on_examCode_smId(@pExamCode varchar(10), @pSmId smallint) AS
SELECT ISNULL((SELECT TOP 1 em.examId FROM examMaster em JOIN examNames en ON em.nameId = en.nameId
    WHERE en.examCode = @pExamCode AND em.smId = @pSmId), 0)
GO
-- Removes an exam with its maximum marks, time table and scores.
CREATE PROCEDURE delete_examMaster_on_examId(@pExamId smallint) AS
DELETE FROM faSub2 WHERE fasId IN (SELECT fasId FROM faSub1 WHERE examId = @pExamId)
DELETE FROM faSub1 WHERE examId = @pExamId
DELETE FROM marksub WHERE mmId IN (SELECT mmId FROM markMaster WHERE examId = @pExamId)
DELETE FROM aspectMarkSub WHERE mmId IN (SELECT mmId FROM markMaster WHERE examId = @pExamId)
DELETE FROM markMaster WHERE examId = @pExamId
DELETE FROM examSub2 WHERE examSubId IN (SELECT examSubId FROM examSub1 WHERE examId = @pExamId)
DELETE FROM examSub1 WHERE examId = @pExamId
DELETE FROM examMaster WHERE examId = @pExamId
GO

------------------------------------------------------------------------------------------------
-- FaSubjects: aspects of subjects and their maximum marks
------------------------------------------------------------------------------------------------
-- [0] sasId, [1] display order, [2] code, [3] aspect, [4] aspectId, [5] smId, [6] subjectId
CREATE PROCEDURE show_code_aspect_Aspect(@pSmId smallint, @pSubjectId smallint) AS
SELECT sa.sasId, sa.displayOrder, a.code, a.aspect, sa.aspectId, sa.smId, sa.subjectId
FROM subjectAspectSub sa JOIN aspects a ON sa.aspectId = a.aspectId
WHERE sa.smId = @pSmId AND sa.subjectId = @pSubjectId ORDER BY sa.displayOrder
GO
-- Attaches (@pSasId 0) or changes an aspect of a subject; an aspect attached twice is refused with a
-- primary-key message, which the form shows as a duplicate.
CREATE PROCEDURE add_edit_subjectAspectSub(@pSasId smallint, @pSmId smallint, @pSubject varchar(50), @pAspect varchar(60), @pDisplayOrder smallint) AS
DECLARE @subjectId smallint, @aspectId smallint
SET @subjectId = (SELECT TOP 1 subjectId FROM subjects WHERE fSubject = @pSubject)
SET @aspectId = (SELECT TOP 1 aspectId FROM aspects WHERE aspect = @pAspect)
IF @subjectId IS NULL OR @aspectId IS NULL
BEGIN
    RAISERROR('Aspect or subject not found', 16, 1)
    RETURN
END
IF EXISTS (SELECT 1 FROM subjectAspectSub WHERE smId = @pSmId AND subjectId = @subjectId AND aspectId = @aspectId AND sasId <> @pSasId)
BEGIN
    RAISERROR('Violation of PRIMARY KEY constraint PK_subjectAspectSub', 16, 1)
    RETURN
END
IF @pSasId = 0
    INSERT INTO subjectAspectSub (smId, subjectId, aspectId, displayOrder) VALUES (@pSmId, @subjectId, @aspectId, @pDisplayOrder)
ELSE
    UPDATE subjectAspectSub SET aspectId = @aspectId, displayOrder = @pDisplayOrder WHERE sasId = @pSasId
GO
CREATE PROCEDURE delete_subjectAspectSub_SasId(@pSasId smallint) AS
DELETE FROM subjectAspectSub WHERE sasId = @pSasId
GO
-- The aspects of a subject with their maximum mark in the exam: aspectId, code, aspect, maxMark
CREATE PROCEDURE show_subject_aspects_with_faSub2(@pSmId int, @pSubjectId smallint, @pExamId int) AS
SELECT sa.aspectId, a.code, a.aspect, ISNULL(f2.maxMark, 0) 'maxMark'
FROM subjectAspectSub sa JOIN aspects a ON sa.aspectId = a.aspectId
    LEFT JOIN faSub1 f1 ON f1.examId = @pExamId AND f1.subjectId = sa.subjectId
    LEFT JOIN faSub2 f2 ON f2.fasId = f1.fasId AND f2.aspectId = sa.aspectId
WHERE sa.smId = @pSmId AND sa.subjectId = @pSubjectId ORDER BY sa.displayOrder
GO
CREATE PROCEDURE delete_faSub2_on_fasId(@pfasId smallint) AS
DELETE FROM faSub2 WHERE fasId = @pfasId
GO
CREATE PROCEDURE add_faSub2(@pfasId smallint, @pAspectId smallint, @pMaxmark smallint) AS
INSERT INTO faSub2 (fasId, aspectId, maxMark) VALUES (@pfasId, @pAspectId, @pMaxmark)
GO

------------------------------------------------------------------------------------------------
-- FaSubjects: scores
------------------------------------------------------------------------------------------------
-- The subjects of an exam for a division with their mark sheet:
-- [0] subjectId, [1] S#, [2] code, [3] subject, [4] main, [5] maxMark, [6] fasId, [7] displayOrder,
-- [8] examId, [9] mmId (0 = none yet), [10] result date, [11] closed
CREATE PROCEDURE show_semesterSubjects_with_faSub1_on_examId_division(@pSmId smallint, @pExamId smallint, @pDivision varchar(40)) AS
DECLARE @divisionId smallint
SET @divisionId = ISNULL((SELECT TOP 1 divisionId FROM divisions WHERE division = @pDivision), 0)
SELECT s.subjectId, '' 'S#', s.subjectCode, s.fSubject 'fsubject', ISNULL(ss.main, 'N') 'Main', f.maxMark, f.fasId, ss.displayOrder,
    f.examId, ISNULL(mm.mmId, 0) 'mmId', CONVERT(varchar, mm.resultDate, 103) 'Result Date', ISNULL(mm.closed, 'N') 'Closed'
FROM faSub1 f JOIN subjects s ON f.subjectId = s.subjectId
    LEFT JOIN semesterSubjects ss ON ss.smId = @pSmId AND ss.subjectId = f.subjectId
    LEFT JOIN markMaster mm ON mm.examId = f.examId AND mm.subjectId = f.subjectId AND mm.divisionId = @divisionId
WHERE f.examId = @pExamId ORDER BY ss.displayOrder, s.fSubject
GO
-- The aspects attached to a subject as "aspectId:code;..." (at most six), or "NA".
CREATE PROCEDURE get_semesterSubjects_aspect_codes(@pSmId smallint, @pSubjectId smallint) AS
DECLARE @s varchar(500), @order int, @sasId smallint, @n int
SET @s = ''
SET @n = 0
SET @sasId = (SELECT TOP 1 sasId FROM subjectAspectSub WHERE smId = @pSmId AND subjectId = @pSubjectId ORDER BY displayOrder, sasId)
WHILE @sasId IS NOT NULL AND @n < 6
BEGIN
    SET @s = @s + (CASE WHEN @s = '' THEN '' ELSE ';' END)
        + (SELECT CAST(sa.aspectId AS varchar(10)) + ':' + a.code FROM subjectAspectSub sa JOIN aspects a ON sa.aspectId = a.aspectId WHERE sa.sasId = @sasId)
    SET @order = (SELECT displayOrder FROM subjectAspectSub WHERE sasId = @sasId)
    SET @n = @n + 1
    SET @sasId = (SELECT TOP 1 sasId FROM subjectAspectSub WHERE smId = @pSmId AND subjectId = @pSubjectId
        AND (displayOrder > @order OR (displayOrder = @order AND sasId > @sasId)) ORDER BY displayOrder, sasId)
END
IF @s = '' SET @s = 'NA'
SELECT @s
GO
CREATE PROCEDURE get_aspect_maxMark_on_examId_subjectId(@pExamId int, @pSubjectId smallint) AS
SELECT f2.aspectId, f2.maxMark FROM faSub1 f1 JOIN faSub2 f2 ON f1.fasId = f2.fasId
WHERE f1.examId = @pExamId AND f1.subjectId = @pSubjectId
GO
-- Work rows of get_aspect_mark_sub_on_mmId (the stand-in takes no temp table here).
IF OBJECT_ID('aspectMarkText') IS NULL
    CREATE TABLE aspectMarkText (mmId int, studId int, aspectMarksub varchar(500))
GO
-- The aspect scores of a mark sheet, one row per pupil: studId, aspectMarksub "aspectId:mark,..."
CREATE PROCEDURE get_aspect_mark_sub_on_mmId(@pMmId int) AS
DELETE FROM aspectMarkText WHERE mmId = @pMmId
DECLARE @studId int, @aspectId smallint, @s varchar(500)
SET @studId = (SELECT MIN(studId) FROM aspectMarkSub WHERE mmId = @pMmId)
WHILE @studId IS NOT NULL
BEGIN
    SET @s = ''
    SET @aspectId = (SELECT MIN(aspectId) FROM aspectMarkSub WHERE mmId = @pMmId AND studId = @studId)
    WHILE @aspectId IS NOT NULL
    BEGIN
        SET @s = @s + (CASE WHEN @s = '' THEN '' ELSE ',' END) + CAST(@aspectId AS varchar(10)) + ':'
            + (SELECT TOP 1 CAST(mark AS varchar(20)) FROM aspectMarkSub WHERE mmId = @pMmId AND studId = @studId AND aspectId = @aspectId)
        SET @aspectId = (SELECT MIN(aspectId) FROM aspectMarkSub WHERE mmId = @pMmId AND studId = @studId AND aspectId > @aspectId)
    END
    INSERT INTO aspectMarkText (mmId, studId, aspectMarksub) VALUES (@pMmId, @studId, @s)
    SET @studId = (SELECT MIN(studId) FROM aspectMarkSub WHERE mmId = @pMmId AND studId > @studId)
END
SELECT studId, aspectMarksub FROM aspectMarkText WHERE mmId = @pMmId ORDER BY studId
GO
CREATE PROCEDURE add_aspectMarkSub(@pMmId int, @pStudId int, @pAspectId smallint, @pMark float) AS
DELETE FROM aspectMarkSub WHERE mmId = @pMmId AND studId = @pStudId AND aspectId = @pAspectId
INSERT INTO aspectMarkSub (mmId, studId, aspectId, mark) VALUES (@pMmId, @pStudId, @pAspectId, @pMark)
GO
CREATE PROCEDURE add_markSub(@pMmId int, @pStudId int, @pMark float) AS
DELETE FROM marksub WHERE mmId = @pMmId AND studId = @pStudId
INSERT INTO marksub (mmId, studId, mark) VALUES (@pMmId, @pStudId, @pMark)
GO
-- The pupils on the rolls of a class division with their mark on the sheet: studId, classNo, student, mark
CREATE PROCEDURE get_mark_sub_on_mmId(@pSmId smallint, @pMmId int, @pDivision varchar(40), @pRollStatusId smallint) AS
SELECT sm.studId, am.classNo, sm.student, ISNULL(ms.mark, 0) 'mark'
FROM admissionMaster am JOIN studentMaster sm ON am.studId = sm.studId JOIN divisions d ON am.divisionId = d.divisionId
    LEFT JOIN marksub ms ON ms.mmId = @pMmId AND ms.studId = am.studId
WHERE am.smId = @pSmId AND d.division = @pDivision AND sm.statusId = @pRollStatusId AND am.statusId IN (2, 4, 5, 11, 13)
ORDER BY am.classNo
GO

------------------------------------------------------------------------------------------------
-- ExamReport: progress card
------------------------------------------------------------------------------------------------
CREATE PROCEDURE select_weight_on_examCode_smId(@pExamCode varchar(10), @pSmId smallint) AS
SELECT ISNULL((SELECT TOP 1 em.weight FROM examMaster em JOIN examNames en ON em.nameId = en.nameId
    WHERE en.examCode = @pExamCode AND em.smId = @pSmId), 0)
GO
-- The subjects of a class with one empty column per exam: [0] S#, [1] subjectId, [2] Subject,
-- [3] FA1, [4] FA2, [5] SA1, [6] Total (term 1), [7] FA3, [8] FA4, [9] SA2, [10] Total (term 2), [11] Grand Total
CREATE PROCEDURE show_semesterSub_for_progressCard(@pSmId smallint) AS
SELECT '' 'S#', s.subjectId, s.fSubject 'Subject', '' 'FA1', '' 'FA2', '' 'SA1', '' 'Total', '' 'FA3', '' 'FA4', '' 'SA2', '' 'Total2', '' 'Grand Total'
FROM semesterSubjects ss JOIN subjects s ON ss.subjectId = s.subjectId
WHERE ss.smId = @pSmId ORDER BY ss.displayOrder, s.fSubject
GO
-- A pupil's marks in an exam: subjectId, mark, percentage (of the subject's maximum), grade and grade
-- point on the nine-point scale (A1 91-100 ... E2 up to 20).
CREATE PROCEDURE show_exam_mark_percentage_grade_for_progress_report(@pExamCode varchar(10), @pSmId smallint, @pStudId int, @pDivisionId smallint) AS
SELECT t.subjectId, t.mark, t.percentage,
    CASE WHEN t.percentage > 90 THEN 'A1' WHEN t.percentage > 80 THEN 'A2' WHEN t.percentage > 70 THEN 'B1' WHEN t.percentage > 60 THEN 'B2'
         WHEN t.percentage > 50 THEN 'C1' WHEN t.percentage > 40 THEN 'C2' WHEN t.percentage > 32 THEN 'D' WHEN t.percentage > 20 THEN 'E1' ELSE 'E2' END 'grade',
    CASE WHEN t.percentage > 90 THEN 10 WHEN t.percentage > 80 THEN 9 WHEN t.percentage > 70 THEN 8 WHEN t.percentage > 60 THEN 7
         WHEN t.percentage > 50 THEN 6 WHEN t.percentage > 40 THEN 5 WHEN t.percentage > 32 THEN 4 ELSE 0 END 'gradePoint'
FROM (SELECT mm.subjectId, ms.mark, ROUND(ms.mark * 100.0 / f.maxMark, 2) 'percentage'
      FROM examMaster em JOIN examNames en ON em.nameId = en.nameId
        JOIN markMaster mm ON mm.examId = em.examId AND mm.divisionId = @pDivisionId
        JOIN marksub ms ON ms.mmId = mm.mmId AND ms.studId = @pStudId
        JOIN faSub1 f ON f.examId = em.examId AND f.subjectId = mm.subjectId
      WHERE en.examCode = @pExamCode AND em.smId = @pSmId AND f.maxMark > 0) t
GO

------------------------------------------------------------------------------------------------
-- ExtraAssessmentMaster
------------------------------------------------------------------------------------------------
CREATE PROCEDURE select_captionMainPart_all AS
SELECT caption FROM captionMainPart ORDER BY displayOrder, caption
GO
CREATE PROCEDURE select_captionSubPart_on_captionMainPart(@pCaption varchar(100)) AS
SELECT sp.caption FROM captionSubPart sp JOIN captionMainPart mp ON sp.cmpId = mp.cmpId WHERE mp.caption = @pCaption ORDER BY sp.displayOrder, sp.caption
GO
CREATE PROCEDURE select_captionParticulars_on_captionSubPart(@pCaption varchar(100)) AS
SELECT cp.caption FROM captionParticulars cp JOIN captionSubPart sp ON cp.cspId = sp.cspId WHERE sp.caption = @pCaption ORDER BY cp.displayOrder, cp.caption
GO
-- [0] S#, [1] pgId, [2] Grade, [3] Indicator, [4] cpId
CREATE PROCEDURE select_particularsGrade_on_captionParticulars(@pCaption varchar(100)) AS
SELECT '' 'S#', pg.pgId, pg.grade 'Grade', pg.indicator 'Indicator', pg.cpId
FROM particularsGrade pg JOIN captionParticulars cp ON pg.cpId = cp.cpId WHERE cp.caption = @pCaption ORDER BY pg.grade
GO
CREATE PROCEDURE get_cpId_on_captionParticulars(@pCaption varchar(100)) AS
SELECT TOP 1 cpId FROM captionParticulars WHERE caption = @pCaption
GO
CREATE PROCEDURE add_edit_particularsGrade(@pPgId smallint, @pGrade varchar(5), @pIndicator varchar(250), @pCpId smallint) AS
IF @pPgId = 0
    INSERT INTO particularsGrade (cpId, grade, indicator) VALUES (@pCpId, @pGrade, @pIndicator)
ELSE
    UPDATE particularsGrade SET cpId = @pCpId, grade = @pGrade, indicator = @pIndicator WHERE pgId = @pPgId
GO
-- Every grade with its particular, sub part and main part, in tree order.
CREATE PROCEDURE fill_extraAssessment_tree AS
SELECT mp.caption 'mcaption', sp.caption 'scaption', cp.caption 'pcaption', pg.grade + ' - ' + pg.indicator 'gcaption', pg.pgId
FROM particularsGrade pg JOIN captionParticulars cp ON pg.cpId = cp.cpId JOIN captionSubPart sp ON cp.cspId = sp.cspId
    JOIN captionMainPart mp ON sp.cmpId = mp.cmpId
ORDER BY mp.displayOrder, mp.caption, sp.displayOrder, sp.caption, cp.displayOrder, cp.caption, pg.grade
GO
CREATE PROCEDURE get_eaMarkMaster_details_on_studId_smId(@pStudId int, @pSmId smallint) AS
SELECT mmId, resultDate FROM eaMarkMaster WHERE studId = @pStudId AND smId = @pSmId
GO
CREATE PROCEDURE get_eaMarkSub_mmId(@pMmId smallint) AS
SELECT pgId FROM eaMarkSub WHERE mmId = @pMmId
GO
-- Adds (@pMmId 0) or edits a pupil's assessment; on edit the earlier ticks are cleared, since the
-- form sends every ticked indicator again. Returns mmId.
CREATE PROCEDURE add_edit_eaMarkMaster(@pMmId smallint, @pSmId smallint, @pStudId int, @pLmyUserId smallint, @pLmyDateId int,
    @pResultDate smalldatetime, @pClosed varchar(1)) AS
IF @pMmId = 0
BEGIN
    INSERT INTO eaMarkMaster (smId, studId, lmyUserId, lmyDateId, resultDate, closed) VALUES (@pSmId, @pStudId, @pLmyUserId, @pLmyDateId, @pResultDate, @pClosed)
    SET @pMmId = @@IDENTITY
END
ELSE
BEGIN
    UPDATE eaMarkMaster SET lmyUserId = @pLmyUserId, lmyDateId = @pLmyDateId, resultDate = @pResultDate, closed = @pClosed WHERE mmId = @pMmId
    DELETE FROM eaMarkSub WHERE mmId = @pMmId
END
SELECT @pMmId
GO
CREATE PROCEDURE add_eaMarkSub(@pMmId smallint, @pPgId smallint) AS
INSERT INTO eaMarkSub (mmId, pgId) VALUES (@pMmId, @pPgId)
GO
