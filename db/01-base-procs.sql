-- Procedures the start-up code needs before the upgrade steps run.
--
-- Part 1: every procedure that an upgrade step ALTERs before any statement creates it. ALTER
-- PROCEDURE replaces the whole body, so an empty placeholder with the same name is all the step
-- needs; the step then writes the real body (the unguarded ALTERs of configureDatabase4 do so on
-- every start).
--
-- Part 2: procedures that the start-up code and the forms call and that no step creates, written
-- from their callers in src/.

CREATE PROCEDURE add_AccountVsCategory AS RETURN 0
GO
CREATE PROCEDURE add_account_details_from_similarAccount AS RETURN 0
GO
CREATE PROCEDURE add_admissionVanFeeOnlySub AS RETURN 0
GO
CREATE PROCEDURE add_admissionVanFeeSub AS RETURN 0
GO
CREATE PROCEDURE add_edit_accounts AS RETURN 0
GO
CREATE PROCEDURE add_edit_admissionMaster AS RETURN 0
GO
CREATE PROCEDURE add_edit_bundleMaster AS RETURN 0
GO
CREATE PROCEDURE add_edit_cashNames AS RETURN 0
GO
CREATE PROCEDURE add_edit_customers_from_StudentPage AS RETURN 0
GO
CREATE PROCEDURE add_Edit_Employees AS RETURN 0
GO
CREATE PROCEDURE add_edit_fees AS RETURN 0
GO
CREATE PROCEDURE add_edit_instalmentnames AS RETURN 0
GO
CREATE PROCEDURE add_edit_itemsMaster AS RETURN 0
GO
CREATE PROCEDURE add_edit_purchaseMaster AS RETURN 0
GO
CREATE PROCEDURE add_edit_purReturnMaster AS RETURN 0
GO
CREATE PROCEDURE add_edit_rooms AS RETURN 0
GO
CREATE PROCEDURE add_edit_salesMaster AS RETURN 0
GO
CREATE PROCEDURE add_edit_semesterNames AS RETURN 0
GO
CREATE PROCEDURE add_edit_semFeeMaster AS RETURN 0
GO
CREATE PROCEDURE add_edit_sources AS RETURN 0
GO
CREATE PROCEDURE add_edit_studentAddresSub AS RETURN 0
GO
CREATE PROCEDURE add_edit_studentSubExtra AS RETURN 0
GO
CREATE PROCEDURE add_employeeAddressSub AS RETURN 0
GO
CREATE PROCEDURE add_purReturnSub_edit_itemsBatchStock_edit_itemstock AS RETURN 0
GO
CREATE PROCEDURE add_salesReturnSub_itemsBatchStock__itemsStock_stock AS RETURN 0
GO
CREATE PROCEDURE add_userPermission AS RETURN 0
GO
CREATE PROCEDURE admissionMaster_vanFeeSubData_on_amId AS RETURN 0
GO
CREATE PROCEDURE check_is_duplicate_dueDate_on_smId_feetype AS RETURN 0
GO
CREATE PROCEDURE copy_prevYear_batch_fee_to_currentYear_smId_based AS RETURN 0
GO
CREATE PROCEDURE delete_accountsDetails_on_accId AS RETURN 0
GO
CREATE PROCEDURE delete_admissionDetails AS RETURN 0
GO
CREATE PROCEDURE delete_fees_on_feeType AS RETURN 0
GO
CREATE PROCEDURE delete_journal_Sorces_on_journalId AS RETURN 0
GO
CREATE PROCEDURE delete_userPermission_usarId AS RETURN 0
GO
CREATE PROCEDURE edit_admissionMaster_on_division_allotment AS RETURN 0
GO
CREATE PROCEDURE edit_UsrNo_on_studId AS RETURN 0
GO
CREATE PROCEDURE fee_due_on_smId_instalment_studId AS RETURN 0
GO
CREATE PROCEDURE fine_due_on_smId_instalment AS RETURN 0
GO
CREATE PROCEDURE get_account_details_on_account AS RETURN 0
GO
CREATE PROCEDURE get_admission_fee_details_on_smId_studId AS RETURN 0
GO
CREATE PROCEDURE get_bank_openingBalance_on_opening_date AS RETURN 0
GO
CREATE PROCEDURE get_cash_openingBalance_on_opening_date AS RETURN 0
GO
CREATE PROCEDURE get_currentInstalemt_on_smId_date AS RETURN 0
GO
CREATE PROCEDURE get_debit_credit_amounts_on_accId_dates AS RETURN 0
GO
CREATE PROCEDURE get_fee_due_details_on_feeType AS RETURN 0
GO
CREATE PROCEDURE get_installment_name_on_feeType_installment AS RETURN 0
GO
CREATE PROCEDURE get_instalmentnames_on_feeType AS RETURN 0
GO
CREATE PROCEDURE get_menubar_displayOrder_on_mainMenu AS RETURN 0
GO
CREATE PROCEDURE get_nextInstallment_on_feeType AS RETURN 0
GO
CREATE PROCEDURE get_openingbalance AS RETURN 0
GO
CREATE PROCEDURE get_payment_history_on_studId_feetype_smId AS RETURN 0
GO
CREATE PROCEDURE get_sfmIds_in_batch AS RETURN 0
GO
CREATE PROCEDURE get_sfmIds_in_course_and_batch AS RETURN 0
GO
CREATE PROCEDURE get_smIds_in_batch AS RETURN 0
GO
CREATE PROCEDURE get_smIds_in_course_and_batch AS RETURN 0
GO
CREATE PROCEDURE get_transaction_summary_accounts AS RETURN 0
GO
CREATE PROCEDURE select_accounts_all AS RETURN 0
GO
CREATE PROCEDURE select_accounts_all_on_account_Category AS RETURN 0
GO
CREATE PROCEDURE select_account_catogories_all AS RETURN 0
GO
CREATE PROCEDURE select_account_for_receipts_payments AS RETURN 0
GO
CREATE PROCEDURE select_admissionMasterRecords_on_studid AS RETURN 0
GO
CREATE PROCEDURE select_admissionMaster_on_smId_for_division_allotment AS RETURN 0
GO
CREATE PROCEDURE select_bundles_all AS RETURN 0
GO
CREATE PROCEDURE select_classDivision_detail_on_smId AS RETURN 0
GO
CREATE PROCEDURE select_count_journal_entries_between_dates_on_accId AS RETURN 0
GO
CREATE PROCEDURE select_designations_all AS RETURN 0
GO
CREATE PROCEDURE select_employeeDetails_on_employeeNo_Lastname_Seperate AS RETURN 0
GO
CREATE PROCEDURE select_employees_on_designation AS RETURN 0
GO
CREATE PROCEDURE select_fees_all AS RETURN 0
GO
CREATE PROCEDURE select_fees_on_feeType AS RETURN 0
GO
CREATE PROCEDURE select_fees_on_feeType_all AS RETURN 0
GO
CREATE PROCEDURE select_feeType_all AS RETURN 0
GO
CREATE PROCEDURE select_installmentChart_details AS RETURN 0
GO
CREATE PROCEDURE select_itemsGroup_all_on_itemGroup AS RETURN 0
GO
CREATE PROCEDURE select_journalEntries_on_accId_fromdate AS RETURN 0
GO
CREATE PROCEDURE select_journal_entries_between_dates AS RETURN 0
GO
CREATE PROCEDURE select_journal_entries_between_dates_on_accId AS RETURN 0
GO
CREATE PROCEDURE select_journal_entries_on_receiptNo AS RETURN 0
GO
CREATE PROCEDURE select_max_Instalment_on_smId_feeType AS RETURN 0
GO
CREATE PROCEDURE select_purchaseMasterDetails_on_entryNo AS RETURN 0
GO
CREATE PROCEDURE select_room_on_block AS RETURN 0
GO
CREATE PROCEDURE select_salesMasterDetails_on_entryNo AS RETURN 0
GO
CREATE PROCEDURE select_salesReturnSubDetails_on_SrcId_locationId AS RETURN 0
GO
CREATE PROCEDURE select_semesterMaster_all_on_course AS RETURN 0
GO
CREATE PROCEDURE select_semesterMaster_all_on_course_batch AS RETURN 0
GO
CREATE PROCEDURE select_semFeeMaster_on_smId_instalment AS RETURN 0
GO
CREATE PROCEDURE select_smsStudentMaster_send_details_on_smId_division_smsId_date AS RETURN 0
GO
CREATE PROCEDURE select_smsStudentMaster_send_details_on_smId_smsId_date AS RETURN 0
GO
CREATE PROCEDURE select_studentDetails_on_usrNo_regnPage AS RETURN 0
GO
CREATE PROCEDURE select_student_full_Details_on_usrNo AS RETURN 0
GO
CREATE PROCEDURE select_subjects_all AS RETURN 0
GO
CREATE PROCEDURE update_admissionMaster_on_vanFeeOnlySubData_entry AS RETURN 0
GO
CREATE PROCEDURE update_admissionMaster_on_vanFeeSubData_entry AS RETURN 0
GO
CREATE PROCEDURE vanFeeOnlySub_on_smId_for_std AS RETURN 0
GO
CREATE PROCEDURE vanFeeSub_on_smId_for_std AS RETURN 0
GO

-- ---------------------------------------------------------------------------------------------
-- Part 2
-- ---------------------------------------------------------------------------------------------

-- DbModule.setCompanyInfo: rows (fentry, entryValue); it picks companyName, secondLine,
-- thirdLine, dealerName and dealsIn.
CREATE PROCEDURE get_company_info AS
SELECT fentry, entryValue FROM companyTable
GO

-- DbModule.getEntryNo/getEntryNoWithYear: the running number of an entry at a location, read as
-- dr["entryValue"]. StudentReports sends @pFentry alone.
CREATE PROCEDURE select_entryValue_fromlocation(@pFentry varchar(25), @pLocationId int = 1) AS
SELECT entryValue FROM locations WHERE fentry = @pFentry AND locationId = @pLocationId
GO

-- DbModule.getEntryNoFromServices: the running number of a service, read as dr["entryValue"].
CREATE PROCEDURE select_entryValue_fromServices(@pServiceName varchar(50)) AS
SELECT entryValue FROM services WHERE serviceName = @pServiceName
GO

-- A setting from registryTable; the forms read it with ExecuteScalar (some send @pFentry).
CREATE PROCEDURE select_entryValue(@pFEntry varchar(50)) AS
SELECT entryValue FROM registryTable WHERE fentry = @pFEntry
GO

-- Saves a setting (@pEntryValue is sent with up to 200 characters); a setting not there yet is
-- added.
CREATE PROCEDURE update_entryValue(@pFEntry varchar(50), @pEntryValue varchar(200)) AS
IF EXISTS (SELECT 1 FROM registryTable WHERE fentry = @pFEntry)
    UPDATE registryTable SET entryValue = @pEntryValue WHERE fentry = @pFEntry
ELSE
    INSERT INTO registryTable (fentry, entryValue) VALUES (@pFEntry, @pEntryValue)
GO

-- hospitalHelp: a scalar above 0 when the user holds the named permission.
CREATE PROCEDURE check_users_form_authorization_on_permission(@pUserId smallint, @pPermission varchar(100)) AS
SELECT COUNT(*) FROM userpermissions up JOIN permissionss p ON up.permissionId = p.permissionId
WHERE up.userId = @pUserId AND p.permission = @pPermission
GO

-- DivisionAllotmentStudent, LibraryBookLending: the same check, read as a string.
CREATE PROCEDURE check_permission_on_userId_permission(@pUserId int, @pPermission varchar(100)) AS
SELECT COUNT(*) FROM userpermissions up JOIN permissionss p ON up.permissionId = p.permissionId
WHERE up.userId = @pUserId AND p.permission = @pPermission
GO

-- PurchasesOrder: 'employeeNo;name' of the user's own employee when the user holds the named
-- permission, otherwise ''.
CREATE PROCEDURE check_permission_on_userId(@pPermission varchar(100), @pUserId smallint) AS
DECLARE @pResult varchar(200)
SET @pResult = ''
IF EXISTS (SELECT 1 FROM userpermissions up JOIN permissionss p ON up.permissionId = p.permissionId
           WHERE up.userId = @pUserId AND p.permission = @pPermission)
    SELECT @pResult = e.employeeNo + ';' + e.employee
    FROM users u JOIN employees e ON u.accId = e.employeeId WHERE u.userId = @pUserId
SELECT @pResult
GO

-- Names the user added through a master dialog, as rows (tableName, fdata).
CREATE PROCEDURE select_tempMasters(@pLmyUserId smallint) AS
SELECT tableName, fdata FROM tempMasters WHERE lmyUserId = @pLmyUserId
GO

CREATE PROCEDURE add_tempMasters(@pTablename varchar(50), @pfdata varchar(200), @pLmyUserId smallint) AS
INSERT INTO tempMasters (tableName, fdata, lmyUserId) VALUES (@pTablename, @pfdata, @pLmyUserId)
GO

CREATE PROCEDURE delete_tempMasters(@pLmyUserId smallint) AS
DELETE FROM tempMasters WHERE lmyUserId = @pLmyUserId
GO

-- DbModule.getDesignations: rows (designation, staff) in listing order. ftype and dpNo only come
-- with configureDatabase3, so the query is compiled when it runs, not when it is created.
CREATE PROCEDURE get_designations_staff_labour AS
EXEC ('SELECT designation, CASE ftype WHEN ''L'' THEN ''Labourer'' ELSE ''Staff'' END ''staff'' FROM designations ORDER BY dpNo, designation')
GO

-- DbModule.getBatchStockStatus: the batch of an item with this batch number at the location.
CREATE PROCEDURE select_batchId_on_itemId_IgId_batchNo(@pItemId int, @pIgId int, @pLocationId int, @pBatchNo varchar(20)) AS
SELECT batchId FROM itemsBatchStock
WHERE itemId = @pItemId AND igId = @pIgId AND locationId = @pLocationId AND batchNo = @pBatchNo
GO

-- DbModule.getBatchStockStatus: the stock held under this batch number, read with int.Parse.
CREATE PROCEDURE select_stock_on_itemId_IgId_batchNo(@pItemId int, @pIgId int, @pLocationId int, @pBatchNo varchar(20)) AS
SELECT CONVERT(int, SUM(stockA)) 'stock' FROM itemsBatchStock
WHERE itemId = @pItemId AND igId = @pIgId AND locationId = @pLocationId AND batchNo = @pBatchNo
GO

-- DbModule.getBatchStockStatus: how many batches of the item carry this batch number (scalar).
CREATE PROCEDURE check_batchNoExists_on_itemId_IgId_batchNo(@pItemId int, @pIgId int, @pLocationId int, @pBatchNo varchar(20)) AS
SELECT COUNT(*) FROM itemsBatchStock
WHERE itemId = @pItemId AND igId = @pIgId AND locationId = @pLocationId AND batchNo = @pBatchNo
GO
