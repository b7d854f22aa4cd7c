-- StudentReports and StudAttendanceRr (issue 17): the tables, rows and procedures these forms use
-- that neither the base schema, the upgrade steps nor an earlier script holds.

-- SMS templates (StudentReports' cmbSms3; added through Master3FieldLocal "smservices").
-- A template's name carries the words its content fills in: DATE, "DATE and DATE", "DATE to
-- DATE", "at TIME", EVENT, FEENAME. blocked 'Y' keeps a template out of the lists.
CREATE TABLE smservices (
    smsId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    sms varchar(100),
    content varchar(500),
    blocked char(1) DEFAULT 'N'
);
GO
-- The three-field masters Master3FieldLocal edits (table, key, fields, captions).
CREATE TABLE masters3Local (
    discription varchar(100),
    tableName varchar(50),
    keyField varchar(50),
    field1 varchar(50),
    field2 varchar(50),
    field3 varchar(50),
    caption1 varchar(100),
    caption2 varchar(100),
    caption3 varchar(100),
    default3 varchar(20)
);
GO
INSERT INTO masters3Local (discription, tableName, keyField, field1, field2, field3, caption1, caption2, caption3, default3)
VALUES ('SMS TEMPLATES', 'smservices', 'smsId', 'sms', 'content', 'blocked', 'SMS Name', 'Content', 'Blocked [Y/N]', 'N')
GO
-- SMS events and fee names (cmbEvent3): fevent 'Y' an event, 'N' a fee name. Master2FieldLocal
-- ("smsevents") needs a key field.
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'smsevents' AND COLUMN_NAME = 'smsEventId')
EXEC('ALTER TABLE smsevents ADD smsEventId int IDENTITY(1,1)')
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'smsevents' AND COLUMN_NAME = 'fevent')
EXEC('ALTER TABLE smsevents ADD fevent char(1)')
GO
IF NOT EXISTS (SELECT 1 FROM masters2Local WHERE tableName = 'smsevents')
INSERT INTO masters2Local (discription, tableName, keyField, mainField, fieldSize, foreignTable, editMin, deleteMin, caption1,
 subField, subFieldType, subFieldMinSize, subFieldMaxSize, caption2)
VALUES ('SMS EVENTS/FEE NAMES', 'smsevents', 'smsEventId', 'smsEvent', 100, 'NA', 0, 0, 'Event/Fee Name', 'fevent', 'C', 1, 1, 'Event[Y]/Fee[N]')
GO
-- Working companies of employees (StudAttendanceRr tab 5; employees.wcompanyId defaults to 1).
CREATE TABLE woCompanies (
    wcompanyId tinyint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    company varchar(75)
);
GO
INSERT INTO woCompanies (company) VALUES ('MAIN')
GO
-- Employees' daily attendance (StudAttendanceRr tabs 3 and 4): present P, A, M or N.
CREATE TABLE empAttendance (
    employeeId int,
    fdate smalldatetime,
    present char(1)
);
GO
-- Roll statuses, numbered as the studentStatus enum (src/studentStatus.cs).
IF NOT EXISTS (SELECT 1 FROM studentstatus)
BEGIN
SET IDENTITY_INSERT studentstatus ON;
INSERT INTO studentstatus (statusId, statuse) VALUES (1, 'ADMITTED');
INSERT INTO studentstatus (statusId, statuse) VALUES (2, 'NEW STUDENT');
INSERT INTO studentstatus (statusId, statuse) VALUES (4, 'CONTINUING');
INSERT INTO studentstatus (statusId, statuse) VALUES (5, 'SUSPENDED');
INSERT INTO studentstatus (statusId, statuse) VALUES (27, 'PASSED OUT');
INSERT INTO studentstatus (statusId, statuse) VALUES (28, 'TC ISSUED');
SET IDENTITY_INSERT studentstatus OFF;
END
GO

-- Filter lists.
CREATE PROCEDURE select_religions_all AS
SELECT religion FROM religions ORDER BY religion
GO
CREATE PROCEDURE select_categories_all AS
SELECT category FROM categories ORDER BY category
GO
CREATE PROCEDURE select_states_on_country(@pCountry varchar(50)) AS
SELECT st.fstate FROM states st JOIN countries cn ON st.countryId = cn.countryId WHERE cn.country = @pCountry ORDER BY st.fstate
GO
CREATE PROCEDURE select_castes_on_religion(@pReligion varchar(50)) AS
SELECT cs.caste FROM castes cs JOIN religions rg ON cs.religionId = rg.religionId WHERE rg.religion = @pReligion ORDER BY cs.caste
GO
CREATE PROCEDURE select_cities_on_state(@pState varchar(50)) AS
SELECT ct.city FROM cities ct JOIN states st ON ct.stateId = st.stateId WHERE st.fstate = @pState ORDER BY ct.city
GO

-- SMS templates and their log (smsStudentMaster: one row a template and date; smsStudentSub: the
-- students it went to).
CREATE PROCEDURE select_sms_all AS
SELECT sms FROM smservices WHERE blocked <> 'Y' OR blocked IS NULL ORDER BY sms
GO
CREATE PROCEDURE get_smsId_on_sms(@pSms varchar(100)) AS
SELECT smsId FROM smservices WHERE sms = @pSms
GO
CREATE PROCEDURE get_content_on_sms(@pSms varchar(100)) AS
SELECT content FROM smservices WHERE sms = @pSms
GO
-- The log row of a template on a date; 0 when it was not sent that day.
CREATE PROCEDURE get_mmId_on_smsId_date(@pSmsId smallint, @pfDate smalldatetime) AS
DECLARE @pMmId int
SET @pMmId = (SELECT mmId FROM smsStudentMaster WHERE smsId = @pSmsId AND fdate = @pfDate)
IF @pMmId IS NULL SET @pMmId = 0
SELECT @pMmId
GO
-- Adds the log row of a template and date (or finds it) and gives its mmId.
CREATE PROCEDURE add_edit_smsStudentMaster(@pSmsId smallint, @pfDate smalldatetime, @pLmyUserId smallint, @pLmyDate varchar(25)) AS
DECLARE @pMmId int
SET @pMmId = (SELECT mmId FROM smsStudentMaster WHERE smsId = @pSmsId AND fdate = @pfDate)
IF @pMmId IS NULL
BEGIN
    INSERT INTO smsStudentMaster (smsId, fdate) VALUES (@pSmsId, @pfDate)
    SET @pMmId = @@IDENTITY
END
SELECT @pMmId
GO
-- The latest day a template was sent: the date, students it went to, students of those classes.
CREATE PROCEDURE get_latest_unblocked_studentmaster_sms_details_on_sms(@pSms varchar(100)) AS
DECLARE @pMmId int
SET @pMmId = (SELECT TOP 1 ms.mmId FROM smsStudentMaster ms JOIN smservices s ON ms.smsId = s.smsId
    WHERE s.sms = @pSms AND (s.blocked <> 'Y' OR s.blocked IS NULL) ORDER BY ms.fdate DESC, ms.mmId DESC)
IF @pMmId IS NOT NULL
SELECT convert(varchar, ms.fdate, 106) 'date',
    (SELECT COUNT(*) FROM smsStudentSub WHERE mmId = @pMmId) 'entries',
    (SELECT COUNT(*) FROM studentMaster WHERE smId IN (SELECT sm.smId FROM studentMaster sm JOIN smsStudentSub sb ON sm.studId = sb.studId WHERE sb.mmId = @pMmId)) 'total'
FROM smsStudentMaster ms WHERE ms.mmId = @pMmId
GO
CREATE PROCEDURE smsEvents_all_on_fevent(@pEvent varchar(1)) AS
SELECT smsEvent FROM smsevents WHERE fevent = @pEvent OR fevent IS NULL ORDER BY smsEvent
GO
-- Mobile numbers of the working employees of a designation, comma separated ('NA' for none).
CREATE PROCEDURE get_emp_mobileNos_on_designation(@pDesignation varchar(50)) AS
DECLARE @pNos varchar(2000)
SET @pNos = ''
SELECT @pNos = @pNos + CASE WHEN @pNos = '' THEN '' ELSE ',' END + ec.mobile
FROM employees e JOIN designations d ON e.designationId = d.designationId JOIN employeeAddressSub ec ON e.employeeId = ec.employeeId
WHERE d.designation = @pDesignation AND e.statusId = 1 AND ec.mobile IS NOT NULL AND ec.mobile <> ''
IF @pNos = '' SET @pNos = 'NA'
SELECT @pNos
GO

-- Employees for the monthly register, by type: D a department/course name, E a batch... the form
-- sends A (all), D or E with the chosen text; all working payroll employees of the firm are listed
-- ([2] name, [3] employee number, [5] days present in the period).
CREATE PROCEDURE get_employees_list_for_attendance(@pType char(1), @pEntry varchar(75), @pFirmId smallint, @pWoCyId1 tinyint,
    @pFrom smalldatetime, @pTo smalldatetime, @pToDay smalldatetime) AS
-- employees.firmId and wcompanyId come from an upgrade step, after this script: named at run time.
EXEC sp_executesql N'SELECT e.employeeId, 0 ''sl'', e.employee, e.employeeNo, d.designation,
    (SELECT COUNT(*) FROM empAttendance a WHERE a.employeeId = e.employeeId AND a.present = ''P'' AND a.fdate BETWEEN @pFrom AND @pTo) ''total''
FROM employees e LEFT JOIN designations d ON e.designationId = d.designationId
WHERE e.employeeId > 100 AND e.firmId = @pFirmId AND e.statusId = 1 AND (@pWoCyId1 = 0 OR e.wcompanyId = @pWoCyId1)
ORDER BY e.employee', N'@pFirmId smallint, @pWoCyId1 tinyint, @pFrom smalldatetime, @pTo smalldatetime', @pFirmId, @pWoCyId1, @pFrom, @pTo
GO
CREATE PROCEDURE get_attendanceSub_on_employeeId_between_dates(@pFrom smalldatetime, @pTo smalldatetime, @pEmployeeId smallint) AS
SELECT DAY(fdate) 'dy', present FROM empAttendance WHERE employeeId = @pEmployeeId AND fdate BETWEEN @pFrom AND @pTo
GO
-- Duty-cum-salary report: type E an employee number, D a designation, S staff, L labour, N all.
-- Duty counts P as 1 and M/N as 0.5; no overtime, advance, salary or deduction records exist here, so
-- those show 0.
CREATE PROCEDURE get_employee_duty_cum_payment_report_master(@pType char(1), @pEntry varchar(75), @pFirmId smallint,
    @pFrom smalldatetime, @pTo smalldatetime, @pDc tinyint) AS
-- employees.firmId, payroll and designations.ftype come from an upgrade step: named at run time.
EXEC sp_executesql N'SELECT 0 ''S#'', e.employeeId, e.employee ''Name'',
    (SELECT COUNT(*) FROM empAttendance a WHERE a.employeeId = e.employeeId AND a.present = ''P'' AND a.fdate BETWEEN @pFrom AND @pTo)
    + 0.5 * (SELECT COUNT(*) FROM empAttendance a WHERE a.employeeId = e.employeeId AND a.present IN (''M'', ''N'') AND a.fdate BETWEEN @pFrom AND @pTo) ''Duty'',
    0.0 ''Overtime'', 0.0 ''Advance'', 0.0 ''Salary'', 0.0 ''Deductions''
FROM employees e LEFT JOIN designations d ON e.designationId = d.designationId
WHERE e.employeeId > 100 AND e.firmId = @pFirmId AND e.payroll = ''Y''
    AND (@pType NOT IN (''E'', ''D'') OR (@pType = ''E'' AND e.employeeNo = @pEntry) OR (@pType = ''D'' AND d.designation = @pEntry))
    AND (@pType NOT IN (''S'', ''L'') OR d.ftype = @pType)
ORDER BY e.employee', N'@pType char(1), @pEntry varchar(75), @pFirmId smallint, @pFrom smalldatetime, @pTo smalldatetime',
    @pType, @pEntry, @pFirmId, @pFrom, @pTo
GO
CREATE PROCEDURE get_employee_duty_cum_payment_report_sub(@pEmployeeId smallint, @pFrom smalldatetime, @pTo smalldatetime, @pDc tinyint) AS
SELECT 0 'S#', 1 'n', 'Days Present' 'Particulars', convert(varchar, COUNT(*)) 'Value'
FROM empAttendance WHERE employeeId = @pEmployeeId AND present = 'P' AND fdate BETWEEN @pFrom AND @pTo
UNION ALL
SELECT 0, 2, 'Half Days', convert(varchar, COUNT(*))
FROM empAttendance WHERE employeeId = @pEmployeeId AND present IN ('M', 'N') AND fdate BETWEEN @pFrom AND @pTo
UNION ALL
SELECT 0, 3, 'Days Absent', convert(varchar, COUNT(*))
FROM empAttendance WHERE employeeId = @pEmployeeId AND present = 'A' AND fdate BETWEEN @pFrom AND @pTo
GO
