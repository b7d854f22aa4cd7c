-- Start-up rows in their plainest working form. The markers of the upgrade steps are NOT here:
-- each step inserts its own marker when it has run (a marker found here would skip the step).
-- Left out on purpose because a step inserts them and a copy here would collide or skip work:
-- registryTable finYear, pdfFontName, trialBalanceFrom and the other step entries; locations
-- voucherNo and employeeRequestNo; companyTable stateId and bankDetails; customers accId 1;
-- permissionss 833..841; empStatus 4 and 21.

-- Company (get_company_info -> DbModule.setCompanyInfo). dealsIn 'NA' prints nothing.
INSERT INTO companyTable (fentry, entryValue) VALUES ('companyName', 'SCHOOL NAME');
INSERT INTO companyTable (fentry, entryValue) VALUES ('secondLine', 'Address');
INSERT INTO companyTable (fentry, entryValue) VALUES ('thirdLine', 'Phone');
INSERT INTO companyTable (fentry, entryValue) VALUES ('dealerName', 'NA');
INSERT INTO companyTable (fentry, entryValue) VALUES ('dealsIn', 'NA');
GO

-- The head office: locationId 1 (setCompanyInfo reads its name as dfLocation).
INSERT INTO locationMaster (locationId, location) VALUES (1, 'HEAD OFFICE');
GO

-- Running entry numbers of location 1 that the forms read through DbModule.getEntryNo and
-- getEntryNoWithYear (the last number used; the next one is that plus one).
INSERT INTO locations (fentry, entryValue, locationId, caption, n) VALUES ('billNo', 'B0', 1, 'SALES BILL NO', 1);
INSERT INTO locations (fentry, entryValue, locationId, caption, n) VALUES ('creditNoteNo', 'CN0', 1, 'SALES RETURN NO', 1);
INSERT INTO locations (fentry, entryValue, locationId, caption, n) VALUES ('purInvoiceNO', 'PI0', 1, 'PURCHASE INVOICE NO', 1);
INSERT INTO locations (fentry, entryValue, locationId, caption, n) VALUES ('debitNoteNo', 'DN0', 1, 'PURCHASE RETURN NO', 1);
INSERT INTO locations (fentry, entryValue, locationId, caption, n) VALUES ('purOrderNo', 'PO0', 1, 'PURCHASE ORDER NO', 1);
INSERT INTO locations (fentry, entryValue, locationId, caption, n) VALUES ('receiptNo', 'R0', 1, 'RECEIPT NO', 1);
INSERT INTO locations (fentry, entryValue, locationId, caption, n) VALUES ('usrNo', 'S0', 1, 'ADMISSION NO', 1);
INSERT INTO locations (fentry, entryValue, locationId, caption, n) VALUES ('bookIssueNo', 'BK0', 1, 'BOOK ISSUE NO', 1);
INSERT INTO locations (fentry, entryValue, locationId, caption, n) VALUES ('transferNo', 'T0', 1, 'STOCK TRANSFER NO', 1);
INSERT INTO locations (fentry, entryValue, locationId, caption, n) VALUES ('StockReceiptNo', 'SR0', 1, 'STOCK RECEIPT NO', 1);
INSERT INTO locations (fentry, entryValue, locationId, caption, n) VALUES ('MaterialIssueNo', 'MI0', 1, 'MATERIAL ISSUE NO', 1);
INSERT INTO locations (fentry, entryValue, locationId, caption, n) VALUES ('MaterialReturnNo', 'MR0', 1, 'MATERIAL RETURN NO', 1);
INSERT INTO locations (fentry, entryValue, locationId, caption, n) VALUES ('consumptionNo', 'RC0', 1, 'RAW MATERIAL CONSUMPTION NO', 1);
INSERT INTO locations (fentry, entryValue, locationId, caption, n) VALUES ('finProductsNo', 'FP0', 1, 'FINISHED PRODUCTS NO', 1);
GO

-- Settings that the steps update without inserting, that the procedures of the steps read, and
-- that DbModule.setCompanyInfo / getEntryNoWithYear read (currency, osBalanceCutoffDate in
-- dd-MM-yyyy, slNoFollowsYear). schoolAccId is renamed mainIncAccId by configureDatabase3.
INSERT INTO registryTable (fentry, entryValue) VALUES ('currency', 'Rs.');
INSERT INTO registryTable (fentry, entryValue) VALUES ('osBalanceCutoffDate', '01-04-2017');
INSERT INTO registryTable (fentry, entryValue) VALUES ('slNoFollowsYear', '0');
INSERT INTO registryTable (fentry, entryValue) VALUES ('courseName', 'Course');
INSERT INTO registryTable (fentry, entryValue) VALUES ('batchName', 'Batch');
INSERT INTO registryTable (fentry, entryValue) VALUES ('semester', 'Semester');
INSERT INTO registryTable (fentry, entryValue) VALUES ('dfBatchId', '1');
INSERT INTO registryTable (fentry, entryValue) VALUES ('dfNationalityId', '1');
INSERT INTO registryTable (fentry, entryValue) VALUES ('dfStateId', '1');
INSERT INTO registryTable (fentry, entryValue) VALUES ('dfSupplierCatId', '1');
INSERT INTO registryTable (fentry, entryValue) VALUES ('productName', 'Product');
INSERT INTO registryTable (fentry, entryValue) VALUES ('astRate', '0');
INSERT INTO registryTable (fentry, entryValue) VALUES ('salesRowCount', '50');
INSERT INTO registryTable (fentry, entryValue) VALUES ('purchasesRowCount', '50');
INSERT INTO registryTable (fentry, entryValue) VALUES ('charity', '0');
INSERT INTO registryTable (fentry, entryValue) VALUES ('medicalStore', '0');
INSERT INTO registryTable (fentry, entryValue) VALUES ('schoolAccId', '3');
INSERT INTO registryTable (fentry, entryValue) VALUES ('purchaseAccId', '7');
INSERT INTO registryTable (fentry, entryValue) VALUES ('discountRcvdId', '66');
INSERT INTO registryTable (fentry, entryValue) VALUES ('discountAllowedId', '65');
INSERT INTO registryTable (fentry, entryValue) VALUES ('bankChargesPaidId', '0');
INSERT INTO registryTable (fentry, entryValue) VALUES ('bankChargesCollectedId', '0');
INSERT INTO registryTable (fentry, entryValue) VALUES ('processChargedId', '0');
INSERT INTO registryTable (fentry, entryValue) VALUES ('processPaidId', '0');
INSERT INTO registryTable (fentry, entryValue) VALUES ('promoteeAdmnFeeId1', '0');
INSERT INTO registryTable (fentry, entryValue) VALUES ('promoteeAdmnFeeId2', '0');
INSERT INTO registryTable (fentry, entryValue) VALUES ('promoteeAdmnFeeId3', '0');
GO

-- The account heads. Main heads (headType 'M'): ids up to 50 are the real heads
-- (get_real_mainHeads; isRealAc of TrialBalanceReport names 11-18, 26, 27 and 50); 1 and 2 hold the
-- students' and suppliers' accounts (similarAccounts); above 50 the nominal heads
-- (configureDatabase33 puts its expenses under 65 and interest received under 66; 64 is a credit
-- head, 99 comes last). An account whose balance is on the other side than its balanceType goes to
-- its head's dualHeadId (the trial balance, its year-end). Sub heads (headType 'U') sit under main
-- heads through the upgrade step's headsVsMainSub rows (5 under 11, 51 under 12); a bank account is
-- one under CASH AT BANK or BANK WITH OVERDRAFT. The trial balance lists accounts by main head, in
-- slNo order.
INSERT INTO heads (headId, head, headType, dualHeadId, slNo) VALUES (1, 'SUNDRY DEBTORS', 'M', 2, 1);
INSERT INTO heads (headId, head, headType, dualHeadId, slNo) VALUES (2, 'SUNDRY CREDITORS', 'M', 1, 2);
INSERT INTO heads (headId, head, headType, dualHeadId, slNo) VALUES (11, 'CURRENT ASSETS', 'M', 12, 11);
INSERT INTO heads (headId, head, headType, dualHeadId, slNo) VALUES (12, 'CURRENT LIABILITIES', 'M', 11, 12);
INSERT INTO heads (headId, head, headType, dualHeadId, slNo) VALUES (13, 'FIXED ASSETS', 'M', 12, 13);
INSERT INTO heads (headId, head, headType, dualHeadId, slNo) VALUES (15, 'LOANS & ADVANCES (ASSET)', 'M', 16, 15);
INSERT INTO heads (headId, head, headType, dualHeadId, slNo) VALUES (16, 'LOANS (LIABILITY)', 'M', 15, 16);
INSERT INTO heads (headId, head, headType, dualHeadId, slNo) VALUES (17, 'DEPOSITS (ASSET)', 'M', 18, 17);
INSERT INTO heads (headId, head, headType, dualHeadId, slNo) VALUES (18, 'DEPOSITS (LIABILITY)', 'M', 17, 18);
INSERT INTO heads (headId, head, headType, dualHeadId, slNo) VALUES (26, 'CAPITAL ACCOUNT', 'M', 26, 26);
INSERT INTO heads (headId, head, headType, dualHeadId, slNo) VALUES (27, 'RESERVES & SURPLUS', 'M', 27, 27);
INSERT INTO heads (headId, head, headType, dualHeadId, slNo) VALUES (50, 'SUSPENSE', 'M', 50, 50);
INSERT INTO heads (headId, head, headType, dualHeadId, slNo) VALUES (63, 'PURCHASE ACCOUNTS', 'M', 64, 63);
INSERT INTO heads (headId, head, headType, dualHeadId, slNo) VALUES (64, 'DIRECT INCOMES', 'M', 65, 64);
INSERT INTO heads (headId, head, headType, dualHeadId, slNo) VALUES (65, 'DIRECT EXPENSES', 'M', 64, 65);
INSERT INTO heads (headId, head, headType, dualHeadId, slNo) VALUES (66, 'INDIRECT INCOMES', 'M', 67, 66);
INSERT INTO heads (headId, head, headType, dualHeadId, slNo) VALUES (67, 'INDIRECT EXPENSES', 'M', 66, 67);
INSERT INTO heads (headId, head, headType, dualHeadId, slNo) VALUES (99, 'PROFIT & LOSS A/C', 'M', 99, 99);
INSERT INTO heads (headId, head, headType, dualHeadId, slNo) VALUES (5, 'CASH AT BANK', 'U', 51, 5);
INSERT INTO heads (headId, head, headType, dualHeadId, slNo) VALUES (51, 'BANK WITH OVERDRAFT', 'U', 5, 51);
GO

-- The system accounts (ids below 100) that the steps post to or name: 1 cash, 3 the school fee
-- (mainIncAccId), 6 suspense, 7 purchases, 38 interest paid, 40 profit & loss, 49 fine
-- collected, 65 discount allowed, 66 discount received. configureDatabase33 adds its accounts
-- after the highest id below 100 (select max(accId) ... where accId<100; NULL on an empty table
-- makes that step fail). Each sits under the main head of its kind.
SET IDENTITY_INSERT accounts ON;
INSERT INTO accounts (accId, account, formalName, mainHeadId, subHeadId, balancePeriod, balanceNature, balanceType, accountType, closingBalance, parentAccId, catId, akount, lmyUserId, lmyDate)
    VALUES (1, 'CASH', 'Cash', 11, 0, 1, 1, 1, 1, 0, 0, 1, 1, 1, '01-04-17/00:00');
INSERT INTO accounts (accId, account, formalName, mainHeadId, subHeadId, balancePeriod, balanceNature, balanceType, accountType, closingBalance, parentAccId, catId, akount, lmyUserId, lmyDate)
    VALUES (3, 'SCHOOL FEE', 'School Fee', 64, 0, 3, 2, 2, 2, 0, 0, 1, 1, 1, '01-04-17/00:00');
INSERT INTO accounts (accId, account, formalName, mainHeadId, subHeadId, balancePeriod, balanceNature, balanceType, accountType, closingBalance, parentAccId, catId, akount, lmyUserId, lmyDate)
    VALUES (6, 'SUSPENSE A/C', 'Suspense A/c', 50, 0, 1, 1, 1, 1, 0, 0, 1, 1, 1, '01-04-17/00:00');
INSERT INTO accounts (accId, account, formalName, mainHeadId, subHeadId, balancePeriod, balanceNature, balanceType, accountType, closingBalance, parentAccId, catId, akount, lmyUserId, lmyDate)
    VALUES (7, 'PURCHASES', 'Purchases', 63, 0, 2, 2, 1, 2, 0, 0, 1, 1, 1, '01-04-17/00:00');
INSERT INTO accounts (accId, account, formalName, mainHeadId, subHeadId, balancePeriod, balanceNature, balanceType, accountType, closingBalance, parentAccId, catId, akount, lmyUserId, lmyDate)
    VALUES (38, 'INTEREST PAID', 'Interest Paid', 67, 0, 2, 2, 1, 2, 0, 0, 1, 1, 1, '01-04-17/00:00');
INSERT INTO accounts (accId, account, formalName, mainHeadId, subHeadId, balancePeriod, balanceNature, balanceType, accountType, closingBalance, parentAccId, catId, akount, lmyUserId, lmyDate)
    VALUES (40, 'PROFIT & LOSS ACCOUNT', 'Profit & Loss Account', 99, 0, 1, 1, 1, 1, 0, 0, 1, 1, 1, '01-04-17/00:00');
INSERT INTO accounts (accId, account, formalName, mainHeadId, subHeadId, balancePeriod, balanceNature, balanceType, accountType, closingBalance, parentAccId, catId, akount, lmyUserId, lmyDate)
    VALUES (49, 'FINE COLLECTED', 'Fine Collected', 66, 0, 3, 2, 2, 2, 0, 0, 1, 1, 1, '01-04-17/00:00');
INSERT INTO accounts (accId, account, formalName, mainHeadId, subHeadId, balancePeriod, balanceNature, balanceType, accountType, closingBalance, parentAccId, catId, akount, lmyUserId, lmyDate)
    VALUES (65, 'DISCOUNT ALLOWED', 'Discount Allowed', 67, 0, 2, 2, 1, 2, 0, 0, 1, 1, 1, '01-04-17/00:00');
INSERT INTO accounts (accId, account, formalName, mainHeadId, subHeadId, balancePeriod, balanceNature, balanceType, accountType, closingBalance, parentAccId, catId, akount, lmyUserId, lmyDate)
    VALUES (66, 'DISCOUNT RECEIVED', 'Discount Received', 66, 0, 3, 2, 2, 2, 0, 0, 1, 1, 1, '01-04-17/00:00');
SET IDENTITY_INSERT accounts OFF;
GO

-- Permissions. Ids 1, 22, 157, 158 and 163..167 are the ones the steps' own menu rows use; the
-- others gate the menu rows of 03-menubar.sql. configureDatabase gives user 1 all of them and
-- user 2 all but 157 on every start.
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (1, 'MENU - SCHOOL', 'Courses, Divisions, Exams, Library, Rooms, School Settings');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (22, 'MENU - RECEIPTS/PAYMENTS', 'Payments to and Receipts from Parties');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (101, 'MENU - SALES', 'Sales Bills and Returns');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (102, 'MENU - SALES REPORTS', 'Sales Reports');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (103, 'MENU - PURCHASES', 'Purchases, Returns and Purchase Orders');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (104, 'MENU - PURCHASE REPORTS', 'Purchase Reports');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (105, 'MENU - STOCK', 'Products, Suppliers and Stock Movements');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (106, 'MENU - STOCK REPORTS', 'Stock Reports');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (107, 'MENU - STUDENTS', 'Students, Attendance and Messages');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (108, 'MENU - FEES', 'Fees');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (109, 'MENU - HR', 'Staff, Salary and HR Settings');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (110, 'MENU - HOSPITAL', 'Hospital');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (157, 'MENU - SYSTEM', 'Hidden Sales Settings and Clean Up');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (158, 'MENU - SETTINGS', 'Settings, Masters and Backup');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (163, 'MENU - ITEMS QTY REPORT', 'Items Quantity Reports');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (164, 'ITEMS QTY REPORT', 'Items Quantity Reports');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (165, 'MENU - STORE SETTINGS', 'Store Pages and Printing');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (166, 'MENU - VOUCHER ENTRIES', 'Accounts and Vouchers');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (167, 'MENU - FIN ACCOUNTING', 'Financial Statements');
-- Permissions the code asks about by name (check_users_form_authorization_on_permission,
-- check_permission_on_userId[_permission], select_employees_on_permission).
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (701, 'HR MANAGEMENT', 'Employees');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (702, 'USERS', 'Users');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (703, 'PERMISSION SETTINGS', 'Permissions of Users');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (704, 'COMPLAINT MANAGEMENT', 'Complaints');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (705, 'SERVICE DETAILS', 'Services');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (706, 'SURGERY DETAILS', 'Surgeries');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (707, 'SURGERY TO DEPT', 'Surgeries of Departments');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (708, 'OPERATION THEATRE', 'Operation Theatre');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (709, 'LAB MANAGEMENT', 'Laboratory');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (710, 'MEDICINE LIST', 'Medicines');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (711, 'INVENTORY MANAGEMENT', 'Inventory');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (712, 'ROOM MANAGEMENT', 'Rooms');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (713, 'BILL PREPERATION', 'Bills');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (714, 'CONSULATATION DETAILS', 'Consultations');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (715, 'REPORTS - PATIENTS', 'Patient Reports');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (716, 'LAB DETAILS', 'Laboratory Details');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (717, 'CHECKUP DETAILS', 'Check-ups');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (718, 'REGISTRATION', 'Registration');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (719, 'CONSULTING ROOM', 'Consulting Room');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (720, 'SALES', 'Pharmacy Sales');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (721, 'PRESCRIPTION', 'Prescriptions');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (722, 'ROOM ALLOTMENT', 'Room Allotment');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (723, 'ADVANCE BOOKING', 'Advance Booking');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (724, 'STUDENT MODULE', 'Students');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (725, 'LIBRARY MODULE', 'Library');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (726, 'PURCHASE ORDER - PREPARATION', 'Prepare Purchase Orders');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (727, 'SUPERVISE STAFF/LABOURER', 'Supervise Staff/Labourers');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (728, 'Material Request To STC - REQUEST GENERATION [T]', 'Material Requests [T]');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (729, 'Material Request To STC - REQUEST GENERATION [E]', 'Material Requests [E]');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (730, 'Material Request To STC - REQUEST GENERATION [O]', 'Material Requests [O]');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (731, 'DAILY WORK SUPERVISOR-CIVIL [T]', 'Daily Work Supervisor [T]');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (732, 'DAILY WORK SUPERVISOR-CIVIL [E]', 'Daily Work Supervisor [E]');
INSERT INTO permissionss (permissionId, permission, remarks) VALUES (733, 'DAILY WORK SUPERVISOR-CIVIL [O]', 'Daily Work Supervisor [O]');
GO

-- The users' own employees (ids up to 100 stay out of the staff lists), their designation and
-- status. employeeStatusSub is filled from employees by configureDatabase3, so joiningDate and
-- statusId must be set.
SET IDENTITY_INSERT designations ON;
INSERT INTO designations (designationId, designation, acronym) VALUES (10, 'ADMINISTRATOR', 'ADMN');
SET IDENTITY_INSERT designations OFF;
GO
SET IDENTITY_INSERT empStatus ON;
INSERT INTO empStatus (statusId, statuse) VALUES (1, 'WORKING');
SET IDENTITY_INSERT empStatus OFF;
GO
SET IDENTITY_INSERT employees ON;
INSERT INTO employees (employeeId, employeeNo, employee, lastName, designationId, statusId, joiningDate, locationId)
    VALUES (1, 'E1', 'SYSTEM ADMINISTRATOR', 'NA', 10, 1, '2017-04-01', 1);
INSERT INTO employees (employeeId, employeeNo, employee, lastName, designationId, statusId, joiningDate, locationId)
    VALUES (2, 'E2', 'ADMINISTRATOR', 'NA', 10, 1, '2017-04-01', 1);
INSERT INTO employees (employeeId, employeeNo, employee, lastName, designationId, statusId, joiningDate, locationId)
    VALUES (3, 'E3', 'STAFF', 'NA', 10, 1, '2017-04-01', 1);
SET IDENTITY_INSERT employees OFF;
DBCC CHECKIDENT ('employees', RESEED, 100);
GO

-- Users 1 sysadmin, 2 admin, 3 staff; each password is the user name, stored as the login checks
-- it: Base64(DbModule.Encryption(password, DbModule.key)) with key "School".
INSERT INTO users (userId, usar, pazword, accId) VALUES (1, 'sysadmin', 'uEvoLTBLKrjXyOm/LNKhutNOrPLI3sBX', 1);
INSERT INTO users (userId, usar, pazword, accId) VALUES (2, 'admin', 'jbMse2mYOqqK2pwy3EnICA==', 2);
INSERT INTO users (userId, usar, pazword, accId) VALUES (3, 'staff', 'LSuoJfmtv43vM1Q+bpc94w==', 3);
-- The upgrade steps set the passwords of users 1-3 to values of their own; user 4 (manager, password
-- manager) is the one to log in with, holding every permission there is when the database is made.
INSERT INTO users (userId, usar, pazword, accId) VALUES (4, 'manager', 'CaPQP6XSgFXNTXQAOyj7Og==', 1);
GO

-- User 1 holds every permission, user 2 all but 157, user 3 sales and students.
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 1);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 22);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 101);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 102);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 103);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 104);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 105);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 106);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 107);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 108);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 109);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 110);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 157);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 158);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 163);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 164);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 165);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 166);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 167);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 701);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 702);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 703);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 704);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 705);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 706);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 707);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 708);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 709);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 710);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 711);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 712);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 713);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 714);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 715);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 716);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 717);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 718);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 719);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 720);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 721);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 722);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 723);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 724);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 725);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 726);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 727);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 728);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 729);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 730);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 731);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 732);
INSERT INTO userpermissions (userId, permissionId) VALUES (1, 733);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 1);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 22);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 101);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 102);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 103);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 104);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 105);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 106);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 107);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 108);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 109);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 110);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 158);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 163);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 164);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 165);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 166);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 167);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 701);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 702);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 703);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 704);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 705);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 706);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 707);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 708);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 709);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 710);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 711);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 712);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 713);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 714);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 715);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 716);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 717);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 718);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 719);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 720);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 721);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 722);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 723);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 724);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 725);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 726);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 727);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 728);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 729);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 730);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 731);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 732);
INSERT INTO userpermissions (userId, permissionId) VALUES (2, 733);
INSERT INTO userpermissions (userId, permissionId) VALUES (3, 101);
INSERT INTO userpermissions (userId, permissionId) VALUES (3, 107);
GO
INSERT INTO userpermissions (userId, permissionId) SELECT 4, permissionId FROM permissionss;
