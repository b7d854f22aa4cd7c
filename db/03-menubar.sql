-- Menu rows (MainForm builds its menu from the rows whose permissionId the user holds, in
-- displayOrder). formName = 'Caption;ClassName;permissionId;mode'; the mode becomes the form's
-- Tag. One row per mode that a form reads from its Tag. The rows the upgrade steps INSERT
-- themselves (14000..14170, 14050, 12300..12320, 15332, 30557, 40000, 40028) are not here; the
-- rows the steps UPDATE, move or DELETE by displayOrder are, as they stood before the steps
-- (notes say which step changes them). Classes the first commit lacks are named where a step or
-- a function key expects the row; MainForm leaves such rows out of the menu.

INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Students', 'Registration', 10005, 'Registration;StudentRegistration;107;menu', 0, 0, 1, 107);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Students', 'Division Allotment', 10010, 'Division Allotment;DivisionAllotment;107;normal', 0, 0, 1, 107);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Students', 'Student Reports', 10020, 'Student Reports;StudentReports;107;menu', 0, 0, 1, 107);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Students', 'Student Reports [SMS]', 10025, 'Student Reports [SMS];StudentReports;107;sms', 0, 0, 1, 107);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Students', 'Attendance', 10030, 'Attendance;StudAttendanceRr;107;menu', 0, 0, 1, 107);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Students', 'Send Messages', 10040, 'Send Messages;SendMessages;107;menu', 0, 0, 1, 107);
-- 10115: F3; class not in the first commit
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Fees', 'Fee Rates', 10115, 'Fee Rates;InstallmentRates;108;menu', 0, 0, 1, 108);
-- 10120: configureDatabase32 rewrites it
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Fees', 'Student Rates', 10120, 'Installment Rates Vs Student Rates;DivisionAllotment;1;vanFee', 0, 0, 1, 1);
-- 10125: F4; class not in the first commit
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Fees', 'Fee Collection', 10125, 'Fee Collection;FeeCollection;108;menu', 0, 0, 1, 108);
-- 10130: F5
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Sales', 'Store', 10130, 'Store;RetailSales;101;normalSales', 0, 0, 1, 101);
-- 10411: F6
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Fees', 'Fee Pending/Collection List', 10411, 'Fee Pending List;FeePendancyList;108;menu', 0, 0, 1, 108);
-- 10432: deleted by configureDatabase33
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Fees', 'Pending List', 10432, 'Pending List;FeePendancyList;108;menu', 0, 0, 1, 108);
-- 11164: deleted by configureDatabase3
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Students', 'Student List', 11164, 'Student List;StudentReports;107;menu', 0, 0, 1, 107);
-- 11166: deleted by configureDatabase32
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Students', 'Class Allotment', 11166, 'Class Allotment;DivisionAllotment;107;normal', 0, 0, 1, 107);
-- 11176: deleted by configureDatabase3
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Students', 'SMS to Parents', 11176, 'SMS to Parents;StudentReports;107;sms', 0, 0, 1, 107);
-- 11185: deleted by configureDatabase32
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Students', 'New Student', 11185, 'New Student;StudentRegistration;107;menu', 0, 0, 1, 107);
-- 11555: deleted by configureDatabase
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Accounts', 'Trial Balance', 11555, 'Trial Balance;TrialBalanceReport;167;menu', 0, 0, 1, 167);
-- 11557: deleted by configureDatabase
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Accounts', 'Receipts', 11557, 'Receipts;SuppliersPayment;22;cust', 0, 0, 1, 22);
-- 12120: deleted by configureDatabase3
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Accounts', 'Customer Receipts [old]', 12120, 'Customer Receipts;SuppliersPayment;22;cust', 0, 0, 1, 22);
-- 12130: configureDatabase33 rewrites it
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Accounts', 'Suppliers Vs Payment', 12130, 'Suppliers Vs Payment;SuppliersPayment;22;sup', 0, 0, 1, 22);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Accounts', 'Customer Receipts', 12140, 'Customer Receipts;SuppliersPayment;22;cust', 0, 0, 1, 22);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Accounts', 'Sub Contractor Payments', 12150, 'Sub Contractor Payments;SuppliersPayment;22;team', 0, 0, 1, 22);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Accounts', 'Staff Payments', 12160, 'Staff Payments;SuppliersPayment;22;emp', 0, 0, 1, 22);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Accounts', 'Loans Received', 12170, 'Loans Received;SuppliersPayment;22;loanin', 0, 0, 1, 22);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Accounts', 'Loans Repaid', 12175, 'Loans Repaid;SuppliersPayment;22;loanout', 0, 0, 1, 22);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Accounts', 'Advances Received', 12180, 'Advances Received;SuppliersPayment;22;advin', 0, 0, 1, 22);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Accounts', 'Advances Paid', 12185, 'Advances Paid;SuppliersPayment;22;advout', 0, 0, 1, 22);
-- 12210: deleted by configureDatabase33
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Accounts', 'Trial Balance [old]', 12210, 'Trial Balance;TrialBalanceReport;167;menu', 0, 0, 1, 167);
-- 12540: deleted by configureDatabase33
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('HR-Management', 'Staff Attendance', 12540, 'Staff Attendance;StudAttendanceRr;109;menu', 0, 0, 1, 109);
-- 12700: deleted by configureDatabase33
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Reports', 'Stock Reports', 12700, 'Stock Report;ItemsTransactionReport;106;inventory', 0, 0, 1, 106);
-- 12705: moved to 12330 by configureDatabase33
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Reports', 'Product Transactions', 12705, 'Product Transactions;ItemsTransactionReport;163;inventory', 0, 0, 1, 163);
-- 12715: deleted by configureDatabase33
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Reports', 'Transfer Report', 12715, 'Stock Transfer Report;StockTransferReport;106;transfer', 0, 0, 1, 106);
-- 12717: deleted by configureDatabase33
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Reports', 'Receipt Report', 12717, 'Stock Receipt Report;StockTransferReport;106;receipt', 0, 0, 1, 106);
-- 12720: deleted by configureDatabase33
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Reports', 'Sales Report', 12720, 'Sales Report;SalesReport;102;menu', 0, 0, 1, 102);
-- 12722: deleted by configureDatabase33
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Reports', 'Purchase Report', 12722, 'Purchase Report;PurchaseReport2;104;menu', 0, 0, 1, 104);
-- 12750: deleted by configureDatabase33
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Reports', 'Products Search', 12750, 'Products Search;ItemsSearch;105;menu', 0, 0, 1, 105);
-- 12810: class not in the first commit
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Library', 'Books', 12810, 'Books;LibraryBookManagement;1;menu', 0, 0, 1, 1);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Library', 'Book Lending', 12820, 'Book Lending;LibraryBookLending;1;lending', 0, 0, 1, 1);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Library', 'Book Renewal/Return', 12830, 'Book Renewal/Return;LibraryBookLending;1;return', 0, 0, 1, 1);
-- 13300: deleted by configureDatabase3
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Exams', 'Subjects [old]', 13300, 'Subjects;FaSubjects;1;menu', 0, 0, 1, 1);
-- 13310: deleted by configureDatabase3
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Exams', 'Exam Schedule', 13310, 'Exam Schedule;Examination;1;menu', 0, 0, 1, 1);
-- 13320: deleted by configureDatabase3
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Exams', 'Exam Report [old]', 13320, 'Exam Report;ExamReport;1;menu', 0, 0, 1, 1);
-- 13322: deleted by configureDatabase3
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Exams', 'Marks [old]', 13322, 'Marks;FaSubjects;1;menu', 0, 0, 1, 1);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Exams', 'Subjects & Marks', 13330, 'Subjects & Marks;FaSubjects;1;menu', 0, 0, 1, 1);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Exams', 'Exam Report', 13340, 'Exam Report;ExamReport;1;menu', 0, 0, 1, 1);
-- 13360: deleted by configureDatabase3
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Exams', 'Grades [old]', 13360, 'Grades;ExtraAssessmentMaster;1;menu', 0, 0, 1, 1);
-- 13370: deleted by configureDatabase3
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Exams', 'Exam Assessment [old]', 13370, 'Exam Assessment;ExtraAssessmentMaster;1;menu', 0, 0, 1, 1);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Exams', 'Exam Assessment', 13380, 'Exam Assessment;ExtraAssessmentMaster;1;menu', 0, 0, 1, 1);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Settings', 'School Settings', 15100, 'School Settings;SchoolSettings;1;menu', 0, 0, 1, 1);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Settings', 'Courses', 15120, 'Courses;Courses;1;menu', 0, 0, 1, 1);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Settings', 'Rooms', 15130, 'Rooms;RoomManagement;1;menu', 0, 0, 1, 1);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Settings', 'Backup & Restore', 15300, 'Backup & Restore;BackupAndRestore;158;menu', 0, 0, 1, 158);
-- 15305: class not in the first commit
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Settings', 'A/c Options', 15305, 'A/c Options;AccountOptions;166;menu', 0, 0, 1, 166);
-- 15310: deleted by configureDatabase3
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Settings', 'Masters [old]', 15310, 'Masters;Master2FrnLocal;158;menu', 0, 0, 1, 158);
-- 15315: deleted by configureDatabase3
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Settings', 'Entry Numbers [old]', 15315, 'Entry Numbers;MasterEntryNos;158;menu', 0, 0, 1, 158);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Settings', 'HR Settings', 15320, 'HR Settings;HrUserSettings;109;menu', 0, 0, 1, 109);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Settings', 'Store Settings [DOS]', 15325, 'Store Settings [DOS];SalesOptions;165;dos', 0, 0, 1, 165);
-- 15330: class not in the first commit; deleted by configureDatabase3
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Settings', 'User Settings', 15330, 'User Settings;ImUserSettings;158;menu', 0, 0, 1, 158);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Settings', 'Entry Numbers', 15340, 'Entry Numbers;MasterEntryNos;158;menu', 0, 0, 1, 158);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Settings', 'Masters', 15345, 'Masters;Master2FrnLocal;158;menu', 0, 0, 1, 158);
-- 15347: deleted by configureDatabase3
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Settings', 'Backup [old]', 15347, 'Backup;BackupAndRestore;158;menu', 0, 0, 1, 158);
-- 15350: deleted by configureDatabase3
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Settings', 'Rooms [old]', 15350, 'Rooms;RoomManagement;1;menu', 0, 0, 1, 1);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Sales', 'Retail Sales', 16010, 'Sales;RetailSales;101;normalSales', 0, 0, 1, 101);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Sales', 'Wholesale', 16020, 'Sales [Wholesale];RetailSales;101;normalSalesWs', 0, 0, 1, 101);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Sales', 'Estimate', 16030, 'Sales [Estimate];RetailSales;101;normalSalesEstimate', 0, 0, 1, 101);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Sales', 'Sales Returns', 16040, 'Sales Returns;RetailSales;101;salesReturns', 0, 0, 1, 101);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Sales', 'Wholesale Returns', 16050, 'Sales Returns [Wholesale];RetailSales;101;salesReturnsWs', 0, 0, 1, 101);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Sales', 'Estimate Returns', 16060, 'Sales Returns [Estimate];RetailSales;101;salesReturnsEstimate', 0, 0, 1, 101);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Sales', 'External Sales', 16070, 'Sales [External];RetailSales;101;External', 0, 0, 1, 101);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Sales', 'Sales Report', 16080, 'Sales Report;SalesReport;102;menu', 0, 0, 1, 102);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Sales', 'Sales Returns Report', 16090, 'Sales Returns Report;SalesReport;102;returns', 0, 0, 1, 102);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Purchases', 'Purchase', 16110, 'Purchase;Purchases;103;purchase:1', 0, 0, 1, 103);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Purchases', 'Purchase Returns', 16120, 'Purchase Returns;Purchases;103;purReturns:1', 0, 0, 1, 103);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Purchases', 'Purchase Estimate', 16130, 'Purchase [Estimate];Purchases;103;purchaseEstimate:1', 0, 0, 1, 103);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Purchases', 'Partner Purchase', 16140, 'Purchase [Partner];Purchases;103;ptnrPurchase:1', 0, 0, 1, 103);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Purchases', 'Purchase Order', 16150, 'Purchase Order;PurchasesOrder;103;menu', 0, 0, 1, 103);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Purchases', 'Purchase Report', 16160, 'Purchase Report;PurchaseReport2;104;menu', 0, 0, 1, 104);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Purchases', 'Purchase Returns Report', 16170, 'Purchase Returns Report;PurchaseReport2;104;returns', 0, 0, 1, 104);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Purchases', 'Suppliers', 16180, 'Suppliers;Suppliers;105;menu', 0, 0, 1, 105);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock', 'Stock Transfer', 16210, 'Stock Transfer;StockTransfer;105;transfer:1', 0, 0, 1, 105);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock', 'Stock Receipt', 16220, 'Stock Receipt;StockTransfer;105;receipt:1', 0, 0, 1, 105);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock', 'Material Issue', 16230, 'Material Issue;StockTransfer;105;issue:1', 0, 0, 1, 105);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock', 'Material Return', 16240, 'Material Return;StockTransfer;105;return:1', 0, 0, 1, 105);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock', 'Raw Material Consumption', 16250, 'Raw Material Consumption;StockTransfer;105;consumption:1', 0, 0, 1, 105);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock', 'Finished Products', 16260, 'Finished Products;StockTransfer;105;finished:1', 0, 0, 1, 105);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock', 'Daily Usage', 16270, 'Daily Usage;StockTransfer;105;dailyusage:1', 0, 0, 1, 105);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock', 'Products', 16280, 'Products;ItemsManagement;105;inventory', 0, 0, 1, 105);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock', 'Products [Man Power]', 16281, 'Products [Man Power];ItemsManagement;105;manpower', 0, 0, 1, 105);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock', 'Products [Equipment]', 16282, 'Products [Equipment];ItemsManagement;105;equipment', 0, 0, 1, 105);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock', 'Products [Civil]', 16283, 'Products [Civil];ItemsManagement;105;civil', 0, 0, 1, 105);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock', 'Product Groups', 16285, 'Product Groups;ItemGroupManagement;105;menu', 0, 0, 1, 105);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock', 'Product Search', 16286, 'Product Search;ItemsSearch;105;menu', 0, 0, 1, 105);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock', 'Products Vs Location', 16287, 'Products Vs Location;ItemsVsLocation;105;inventory', 0, 0, 1, 105);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock', 'Man Power Vs Location', 16288, 'Man Power Vs Location;ItemsVsLocation;105;manpower', 0, 0, 1, 105);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock', 'Equipment Vs Location', 16289, 'Equipment Vs Location;ItemsVsLocation;105;equipment', 0, 0, 1, 105);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock', 'Products Vs Supplier', 16290, 'Products Vs Supplier;ItemsVsSupplier;105;inventory', 0, 0, 1, 105);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock', 'Man Power Vs Supplier', 16291, 'Man Power Vs Supplier;ItemsVsSupplier;105;manpower', 0, 0, 1, 105);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock', 'Equipment Vs Supplier', 16292, 'Equipment Vs Supplier;ItemsVsSupplier;105;equipment', 0, 0, 1, 105);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('HR', 'Staff/Labourers', 16310, 'Staff/Labourers;SalaryHeads;109;emp', 0, 0, 1, 109);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('HR', 'Salary Heads', 16320, 'Salary Heads;SalaryHeads;109;menu', 0, 0, 1, 109);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Hospital', 'Pharmacy [In-Patients]', 16410, 'Pharmacy [In-Patients];RetailSales;110;hosIntSales', 0, 0, 1, 110);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Hospital', 'Pharmacy [Out-Patients]', 16420, 'Pharmacy [Out-Patients];RetailSales;110;hosExtSales', 0, 0, 1, 110);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Hospital', 'Pharmacy Returns [In-Patients]', 16430, 'Pharmacy Returns [In-Patients];RetailSales;110;hosIntSalesReturns', 0, 0, 1, 110);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Hospital', 'Pharmacy Returns [Out-Patients]', 16440, 'Pharmacy Returns [Out-Patients];RetailSales;110;hosExtSalesReturns', 0, 0, 1, 110);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Hospital', 'Hospital', 16450, 'Hospital;hospitalHelp;110;menu', 0, 0, 1, 110);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock Reports', 'Transfer Report', 16510, 'Stock Transfer Report;StockTransferReport;106;transfer', 0, 0, 1, 106);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock Reports', 'Receipt Report', 16520, 'Stock Receipt Report;StockTransferReport;106;receipt', 0, 0, 1, 106);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock Reports', 'Material Issue Report', 16530, 'Material Issue Report;StockTransferReport;106;issue', 0, 0, 1, 106);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock Reports', 'Material Return Report', 16540, 'Material Return Report;StockTransferReport;106;return', 0, 0, 1, 106);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock Reports', 'Consumption Report', 16550, 'Raw Material Consumption Report;StockTransferReport;106;consumption', 0, 0, 1, 106);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock Reports', 'Finished Products Report', 16560, 'Finished Products Report;StockTransferReport;106;finished', 0, 0, 1, 106);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock Reports', 'Product Transactions', 16570, 'Product Transactions;ItemsTransactionReport;106;inventory', 0, 0, 1, 106);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock Reports', 'Man Power Transactions', 16571, 'Man Power Transactions;ItemsTransactionReport;106;manpower', 0, 0, 1, 106);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Stock Reports', 'Equipment Transactions', 16572, 'Equipment Transactions;ItemsTransactionReport;106;equipment', 0, 0, 1, 106);
-- 30555: deleted by configureDatabase32
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Store Settings', 'Printer Settings [old]', 30555, 'Printer Settings;SalesOptions;165;dos', 0, 0, 1, 165);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Store Settings', 'Store Pages/Printing', 30560, 'Manage Store Pages/Printing;SalesOptions;165;menu', 0, 0, 1, 165);
-- 30565: deleted by configureDatabase3
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Store Settings', 'Bill Captions [old]', 30565, 'Bill Captions;SalesOptions;165;menu', 0, 0, 1, 165);
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Store Settings', 'Sales Settings [H]', 30567, 'Sales Settings C;SalesOptionsHidden;157;menu', 0, 0, 1, 157);
-- 30570: deleted by configureDatabase
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Store Settings', 'Store Settings [old]', 30570, 'Store Settings;SalesOptions;165;menu', 0, 0, 1, 165);
-- 30575: deleted by configureDatabase
INSERT INTO menubar (mainMenu, subMenuA, displayOrder, formName, toolbarId, menuBarId, typeId, permissionId) VALUES ('Store Settings', 'Hidden Settings [old]', 30575, 'Hidden Settings;SalesOptionsHidden;157;menu', 0, 0, 1, 157);
GO
