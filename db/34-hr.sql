-- Issue 20: the tables, procedures and settings rows that SalaryHeads and HrUserSettings call and
-- neither db/ nor the upgrade steps hold, written from their callers.

-- Salary and deduction heads (select_SalaryHeads_All, add_edit_salaryheads); a head name is
-- unique, and the form reads "UQ" in the error text as a duplicate.
CREATE TABLE salaryHeads (
    shId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    salaryHead varchar(50) NOT NULL,
    payment char(1),
    slNo smallint,
    frequency varchar(20),
    minDays smallint,
    inLeave float,
    inSls float,
    inFull char(1),
    cutRule smallint,
    pytType char(1),
    ddnType varchar(30),
    editable char(1),
    CONSTRAINT UQ_salaryHeads_salaryHead UNIQUE (salaryHead)
);
GO
-- A salary revision per employee and w.e.f. date; a second one on the same date is refused, and
-- the form reads "PK" in the error text as a duplicate w.e.f.
CREATE TABLE salaryMaster (
    smId int IDENTITY(1,1) NOT NULL,
    wef smalldatetime NOT NULL,
    employeeId int NOT NULL,
    lmyUserId smallint,
    lmyDateId int,
    Closed char(1) DEFAULT 'N',
    CONSTRAINT PK_salaryMaster PRIMARY KEY (employeeId, wef)
);
GO
CREATE TABLE salarySub (
    smId int NOT NULL,
    shId smallint NOT NULL,
    amount float,
    CONSTRAINT PK_salarySub PRIMARY KEY (smId, shId)
);
GO
-- Lists the two forms fill their boxes from. SalaryHeads selects the fourth frequency (index 3)
-- at load, so at least four are needed.
CREATE TABLE paymentFrequency (frequencyId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY, frequency varchar(20));
GO
INSERT INTO paymentFrequency (frequency) VALUES ('DAILY');
INSERT INTO paymentFrequency (frequency) VALUES ('WEEKLY');
INSERT INTO paymentFrequency (frequency) VALUES ('FORTNIGHTLY');
INSERT INTO paymentFrequency (frequency) VALUES ('MONTHLY');
INSERT INTO paymentFrequency (frequency) VALUES ('YEARLY');
GO
CREATE TABLE deductionTypes (ftype varchar(30) NOT NULL PRIMARY KEY);
GO
INSERT INTO deductionTypes (ftype) VALUES ('ADVANCE');
INSERT INTO deductionTypes (ftype) VALUES ('LOAN');
INSERT INTO deductionTypes (ftype) VALUES ('TAX');
INSERT INTO deductionTypes (ftype) VALUES ('OTHERS');
GO
IF OBJECT_ID('days') IS NULL
    CREATE TABLE days (dayId tinyint NOT NULL PRIMARY KEY, fday varchar(10))
GO
IF NOT EXISTS (SELECT 1 FROM days)
BEGIN
    INSERT INTO days (dayId, fday) VALUES (1, 'SUNDAY')
    INSERT INTO days (dayId, fday) VALUES (2, 'MONDAY')
    INSERT INTO days (dayId, fday) VALUES (3, 'TUESDAY')
    INSERT INTO days (dayId, fday) VALUES (4, 'WEDNESDAY')
    INSERT INTO days (dayId, fday) VALUES (5, 'THURSDAY')
    INSERT INTO days (dayId, fday) VALUES (6, 'FRIDAY')
    INSERT INTO days (dayId, fday) VALUES (7, 'SATURDAY')
END
GO
-- The employee photo that SalaryHeads shows (get_employeePhotoSub_on_employeeId).
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'employeePhotoSub' AND COLUMN_NAME = 'photofile')
    ALTER TABLE employeePhotoSub ADD photofile image
GO
-- SalaryHeads allows salary rates only for the statuses from 'Regd Only' to 'On Annual Leave'
-- (by id); WORKING (1) and Re Joined (4) lie between them.
SET IDENTITY_INSERT empStatus ON;
IF NOT EXISTS (SELECT 1 FROM empStatus WHERE statuse = 'Regd Only') INSERT INTO empStatus (statusId, statuse) VALUES (0, 'Regd Only');
IF NOT EXISTS (SELECT 1 FROM empStatus WHERE statuse = 'On Annual Leave') INSERT INTO empStatus (statusId, statuse) VALUES (5, 'On Annual Leave');
SET IDENTITY_INSERT empStatus OFF;
GO
-- A salary head used by salary rates cannot be removed (DbModule.check4Deletion).
INSERT INTO deletions (tableName, ids, foreignTable, msgs) VALUES ('salaryHeads', 'shId', 'salarySub', 'Salary Rates');
GO

-- Settings read at load: SalaryHeads by a select over registryTable, HrUserSettings each with
-- select_entryValue and ExecuteScalar().ToString() (a missing row ends the load).
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'salaryCutMin') INSERT INTO registryTable (fentry, entryValue) VALUES ('salaryCutMin', '50')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = '30DaysMonth') INSERT INTO registryTable (fentry, entryValue) VALUES ('30DaysMonth', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'paisaHas2DigitsOnly') INSERT INTO registryTable (fentry, entryValue) VALUES ('paisaHas2DigitsOnly', '1')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'basicPayId') INSERT INTO registryTable (fentry, entryValue) VALUES ('basicPayId', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'hraId') INSERT INTO registryTable (fentry, entryValue) VALUES ('hraId', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'gosiId') INSERT INTO registryTable (fentry, entryValue) VALUES ('gosiId', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'askB4SavingHr') INSERT INTO registryTable (fentry, entryValue) VALUES ('askB4SavingHr', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'finDeptId') INSERT INTO registryTable (fentry, entryValue) VALUES ('finDeptId', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'salaryBankId') INSERT INTO registryTable (fentry, entryValue) VALUES ('salaryBankId', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'salaryPaymentModeId') INSERT INTO registryTable (fentry, entryValue) VALUES ('salaryPaymentModeId', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'firstDow') INSERT INTO registryTable (fentry, entryValue) VALUES ('firstDow', 'SUNDAY')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'dependentDfAge') INSERT INTO registryTable (fentry, entryValue) VALUES ('dependentDfAge', '50')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'govtFeeLabel') INSERT INTO registryTable (fentry, entryValue) VALUES ('govtFeeLabel', 'Govt Fee')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'employeeDfAge') INSERT INTO registryTable (fentry, entryValue) VALUES ('employeeDfAge', '1')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'osBalanceCutOffDate') INSERT INTO registryTable (fentry, entryValue) VALUES ('osBalanceCutOffDate', '01-04-2017')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'Salary4sameMonthbyDF') INSERT INTO registryTable (fentry, entryValue) VALUES ('Salary4sameMonthbyDF', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showAbsetCutSeperately') INSERT INTO registryTable (fentry, entryValue) VALUES ('showAbsetCutSeperately', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showInterestInLoanRemittanceReport') INSERT INTO registryTable (fentry, entryValue) VALUES ('showInterestInLoanRemittanceReport', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showPassportDetails') INSERT INTO registryTable (fentry, entryValue) VALUES ('showPassportDetails', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showDependancyDetails') INSERT INTO registryTable (fentry, entryValue) VALUES ('showDependancyDetails', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'empNoAutoGenerated') INSERT INTO registryTable (fentry, entryValue) VALUES ('empNoAutoGenerated', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'absentCutShId') INSERT INTO registryTable (fentry, entryValue) VALUES ('absentCutShId', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'dfEmpDesignationId') INSERT INTO registryTable (fentry, entryValue) VALUES ('dfEmpDesignationId', '0')
GO

-- ---------- SalaryHeads ----------
CREATE PROCEDURE select_paymentFrequency_all AS
SELECT frequencyId, frequency FROM paymentFrequency ORDER BY frequencyId
GO
IF OBJECT_ID('get_empStatus_all') IS NULL
EXEC('CREATE PROCEDURE get_empStatus_all AS
SELECT statusId, statuse FROM empStatus ORDER BY statusId')
GO
CREATE PROCEDURE get_deductionTypes_all AS
SELECT ftype FROM deductionTypes ORDER BY ftype
GO
-- The heads in listing order: id, S#, head, payment Y/N, frequency, min days, in leave %, in SLS %,
-- paid in full Y/N, cut rule, payment type (S/C/D), deduction type, a date id (none kept) and
-- editable Y/N, as the g2 column constants index them.
CREATE PROCEDURE select_SalaryHeads_All AS
SELECT shId 'id', slNo 'S#', salaryHead 'Salary/Deduction Head', payment 'Salary', frequency 'Frequency',
 minDays 'Min Days', inLeave 'In Leave[%]', inSls 'In SLS[%]', inFull 'Full', cutRule 'Cut Rule', pytType 'Type',
 ddnType 'Deduction Type', 0 'dih', editable 'Editable'
FROM salaryHeads ORDER BY slNo, salaryHead
GO
CREATE PROCEDURE add_edit_salaryheads(@pShId smallint, @pSalaryHead varchar(50), @pPayment char(1), @pSlNo smallint,
 @pFrequency varchar(20), @pMinDays smallint, @pInleave float, @pInSls float, @pInfull char(1), @pCutRule smallint,
 @pPytType char(1), @pDdnType varchar(30), @pEditable char(1), @pAdd char(1)) AS
IF @pAdd = 'Y'
    INSERT INTO salaryHeads (salaryHead, payment, slNo, frequency, minDays, inLeave, inSls, inFull, cutRule, pytType, ddnType, editable)
    VALUES (@pSalaryHead, @pPayment, @pSlNo, @pFrequency, @pMinDays, @pInleave, @pInSls, @pInfull, @pCutRule, @pPytType, @pDdnType, @pEditable)
ELSE
    UPDATE salaryHeads SET salaryHead = @pSalaryHead, payment = @pPayment, slNo = @pSlNo, frequency = @pFrequency,
     minDays = @pMinDays, inLeave = @pInleave, inSls = @pInSls, inFull = @pInfull, cutRule = @pCutRule,
     pytType = @pPytType, ddnType = @pDdnType, editable = @pEditable
    WHERE shId = @pShId
GO
CREATE PROCEDURE delete_salary_head(@pShId smallint) AS
DELETE FROM salaryHeads WHERE shId = @pShId
GO
-- The employee by number: the columns SalaryHeads reads, after the two that the course and exam
-- forms read (designation, employee).
ALTER PROCEDURE select_employeeDetails_on_employeeNo(@pEmployeeNo varchar(30)) AS
SELECT d.designation, e.employee, e.statusId, e.employeeId, convert(varchar, e.joiningDate, 103) 'joiningDate',
 convert(varchar, e.salaryWef, 103) 'salaryWef', e.swefAm 'swefam', s.statuse, convert(varchar, e.statusDate, 103) 'statusDate'
FROM employees e LEFT JOIN designations d ON e.designationId = d.designationId LEFT JOIN empStatus s ON e.statusId = s.statusId
WHERE e.employeeNo = @pEmployeeNo
GO
-- The supervisors' list reads the name as well as the number.
ALTER PROCEDURE select_employees_on_permission @pPermission varchar(100), @pUserId smallint AS
SELECT e.employeeNo, e.employee FROM employees e
WHERE e.employeeId > 100 AND EXISTS (SELECT 1 FROM userpermissions up JOIN permissionss p ON up.permissionId = p.permissionId
 WHERE up.userId = @pUserId AND p.permission = @pPermission)
ORDER BY e.employeeNo
GO
CREATE PROCEDURE get_employeePhotoSub_on_employeeId(@pEmployeeId smallint) AS
SELECT photofile FROM employeePhotoSub WHERE employeeId = @pEmployeeId AND photofile IS NOT NULL
GO
-- An employee's salary revisions, latest first: S#, smId, W.e.f (dd/mm/yyyy), gross, deductions,
-- net, the entry's date id, who entered it, closed Y/N and the employee's current revision.
CREATE PROCEDURE get_salaryMaster_on_employeeId(@pEmployeeId smallint) AS
DECLARE @s varchar(2000)
SET @s = 'SELECT 0 ''S#'', sm.smId, convert(varchar, sm.wef, 103) ''W.e.f'',
 CAST(ISNULL(pmt.grossSalary, 0) AS DECIMAL(12,2)) ''Gross Salary'',
 CAST(ISNULL(ddn.deductions, 0) AS DECIMAL(12,2)) ''Total Deductions'',
 CAST(ISNULL(pmt.grossSalary, 0) - ISNULL(ddn.deductions, 0) AS DECIMAL(12,2)) ''Net Salary'',
 sm.lmyDateId, u.usar ''Data Entry'', sm.Closed, e.smId ''currentSmId''
FROM salaryMaster sm JOIN employees e ON sm.employeeId = e.employeeId
 LEFT JOIN users u ON sm.lmyUserId = u.userId
 LEFT JOIN (SELECT smId, SUM(amount) ''grossSalary'' FROM salarySub sb JOIN salaryHeads sh ON sb.shId = sh.shId WHERE payment = ''Y'' GROUP BY smId) pmt ON sm.smId = pmt.smId
 LEFT JOIN (SELECT smId, SUM(amount) ''deductions'' FROM salarySub sb JOIN salaryHeads sh ON sb.shId = sh.shId WHERE payment = ''N'' GROUP BY smId) ddn ON sm.smId = ddn.smId
WHERE sm.employeeId = ' + CONVERT(varchar, @pEmployeeId) + '
ORDER BY sm.wef DESC'
EXEC(@s)
GO
-- The amounts of one revision, with 2 or 3 decimals (@pDc).
CREATE PROCEDURE select_salarysub_on_smId(@pSmId smallint, @pDc tinyint) AS
SELECT shId, CASE WHEN @pDc = 2 THEN convert(varchar, CAST(amount AS DECIMAL(12,2))) ELSE convert(varchar, CAST(amount AS DECIMAL(12,3))) END 'amount'
FROM salarySub WHERE smId = @pSmId
GO
-- Adds a revision (@pSmId 0) or edits one (its amounts are sent again, so the old ones go);
-- @pActive 'Y' makes it the employee's current rate, 'N' takes that mark off it. Returns the smId.
CREATE PROCEDURE add_edit_salaryMaster(@pSmId int, @pWef smalldatetime, @pEmployeeId int, @pLmyUserId smallint, @pLmyDateId int, @pActive char(1)) AS
IF @pSmId = 0
BEGIN
    INSERT INTO salaryMaster (wef, employeeId, lmyUserId, lmyDateId, Closed) VALUES (@pWef, @pEmployeeId, @pLmyUserId, @pLmyDateId, 'N')
    SET @pSmId = @@IDENTITY
END
ELSE
BEGIN
    UPDATE salaryMaster SET wef = @pWef, lmyUserId = @pLmyUserId, lmyDateId = @pLmyDateId WHERE smId = @pSmId
    DELETE FROM salarySub WHERE smId = @pSmId
END
DECLARE @s varchar(200)
IF @pActive = 'Y'
    SET @s = 'UPDATE employees SET smId = ' + CONVERT(varchar, @pSmId) + ' WHERE employeeId = ' + CONVERT(varchar, @pEmployeeId)
ELSE
    SET @s = 'UPDATE employees SET smId = 0 WHERE employeeId = ' + CONVERT(varchar, @pEmployeeId) + ' AND smId = ' + CONVERT(varchar, @pSmId)
EXEC(@s)
SELECT @pSmId
GO
CREATE PROCEDURE add_salarySub(@pSmId int, @pShId smallint, @pAmount float) AS
INSERT INTO salarySub (smId, shId, amount) VALUES (@pSmId, @pShId, @pAmount)
GO
-- (employees.smId, employees.firmId and designations.ftype come with the upgrade steps, after db/ has
-- run, so these bodies name them in EXEC() text.)
-- The staff list: @pType D (designation @pEntry), S (staff designations), L (labourers), N (all).
CREATE PROCEDURE get_employees_list_on_Designation_or_type(@pType char(1), @pEntry varchar(50), @pFirmId smallint) AS
DECLARE @s varchar(2000)
SET @s = 'SELECT 0 ''S#'', e.employeeId, e.employeeNo ''Emp#'', e.employee ''Name'', d.designation ''Designation'',
 convert(varchar, e.joiningDate, 103) ''DoJ'', ISNULL(s.statuse, '''') + ISNULL('' on '' + convert(varchar, e.statusDate, 103), '''') ''Status''
FROM employees e LEFT JOIN designations d ON e.designationId = d.designationId LEFT JOIN empStatus s ON e.statusId = s.statusId
WHERE e.employeeId > 100 AND e.firmId = ' + CONVERT(varchar, @pFirmId)
IF @pType = 'D' SET @s = @s + ' AND d.designation = ''' + REPLACE(@pEntry, '''', '''''') + ''''
IF @pType = 'S' SET @s = @s + ' AND d.ftype = ''S'''
IF @pType = 'L' SET @s = @s + ' AND d.ftype = ''L'''
SET @s = @s + ' ORDER BY d.dpNo, e.slNo, e.employeeNo'
EXEC(@s)
GO

-- ---------- HrUserSettings ----------
IF OBJECT_ID('select_departments_all') IS NULL
EXEC('CREATE PROCEDURE select_departments_all AS
SELECT deptId, department FROM departments ORDER BY department')
GO
IF OBJECT_ID('get_paymentmodes') IS NULL
EXEC('CREATE PROCEDURE get_paymentmodes AS
SELECT paymentModeId, paymentMode ''paymentmode'' FROM paymentModes ORDER BY paymentModeId')
GO
IF OBJECT_ID('get_bank_accounts') IS NULL
EXEC('CREATE PROCEDURE get_bank_accounts AS
SELECT accId, account FROM accounts WHERE subHeadId IN (SELECT headId FROM heads WHERE head IN (''CASH AT BANK'', ''BANK WITH OVERDRAFT'')) ORDER BY account')
GO
IF OBJECT_ID('select_days_all') IS NULL
EXEC('CREATE PROCEDURE select_days_all AS
SELECT dayId, fday FROM days ORDER BY dayId')
GO
