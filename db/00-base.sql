-- Base tables as they stood before the upgrade steps (DbModule.connect(): configureDatabase,
-- configureDatabase2, 3, 32, 33 and 4). Every table an upgrade step touches, and every table the
-- procedure bodies of the steps read, with the columns those statements use, in the state BEFORE
-- the steps change them:
--   * a column a step ADDs is absent here (e.g. studentMaster.bmId, sources.tt, fees.feeprint);
--   * a column a step renames is here under its old name (studentSubextra.hobbies/remarks,
--     bundleMaster.smId, salesMaster.paymentModeId/patientId/remoteSrcId; table feeType);
--   * a column a step drops is here (studentSubextra.phone/mobile, salesMaster.traysIn/traysOut,
--     semFeeMaster/feePaymentMaster/instalmentnames.feeType);
--   * tables a step creates are absent (accountCategories, AccountVsCategory, parentBatch, ...).
-- Column order matters where a step inserts without a column list (registryTable, companyTable,
-- companytablesms, locations, deletions, designations, instalmentnames, blocks, rooms, customers,
-- cashnames, semFeeSub, studentAddresSub, permissionss, userpermissions).
-- The three primary keys that configureDatabase3 drops by name carry those names here.

-- An account name is unique: Suppliers reads "UQ" in the error of a second one as a duplicate name.
CREATE TABLE accounts (
    accId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    account varchar(100) UNIQUE,
    formalName varchar(100),
    mainHeadId smallint,
    subHeadId smallint,
    balancePeriod tinyint,
    balanceNature tinyint,
    balanceType tinyint,
    accountType tinyint,
    closingBalance float,
    parentAccId smallint,
    catId smallint,
    akount tinyint,
    lmyUserId smallint,
    lmyDate varchar(15)
);
GO

CREATE TABLE admissionMaster (
    amId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    admissionNo varchar(25),
    regnNo varchar(25),
    studId int,
    smId smallint,
    divisionId smallint,
    classNo smallint,
    statusId smallint,
    statusDate smalldatetime,
    admissionDate smalldatetime,
    joinDate smalldatetime,
    newAdmn char(1),
    vanUser char(1),
    vanFee float,
    tfRate float DEFAULT 100,
    tfExempted char(1),
    cLabUser char(1),
    remarks varchar(200),
    lmyUserId smallint,
    lmyDateId int
);
GO

CREATE TABLE admissionOptionalSub (
    amId int
);
GO

CREATE TABLE admissionVanFeeOnlySub (
    amId int,
    instalment smallint,
    vanFee float
);
GO

CREATE TABLE admissionVanFeeSub (
    amId int,
    instalment smallint,
    vanFee float,
    tfRate float,
    tfExempted char(1),
    cLabUser char(1)
);
GO

CREATE TABLE batchMaster (
    bmId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    batchName varchar(40),
    dateFrom smalldatetime
);
GO

-- configureDatabase seeds: insert into blocks values('Block 1')
CREATE TABLE blocks (
    blockId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    block varchar(40)
);
GO

CREATE TABLE bookLending (
    blId int,
    studId int
);
GO

CREATE TABLE bookLendingSub (
    blId int
);
GO

CREATE TABLE bookrenewal (
    blId int
);
GO

CREATE TABLE bookstatus (
    statusId smallint NOT NULL PRIMARY KEY,
    fstatus varchar(40)
);
GO

-- configureDatabase2 renames smId to semNameId; configureDatabase3 adds totalcost.
CREATE TABLE bundleMaster (
    bundleId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    bundle varchar(50),
    smId smallint,
    discount float,
    lmyUserId smallint,
    lmyDateId int
);
GO

CREATE TABLE bundleSub (
    bundleId int
);
GO

CREATE TABLE carriers (
    carrierId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    carrier varchar(50)
);
GO

-- configureDatabase4: insert into cashnames select srcId,'Out Sale',1,'NA',... (10 columns)
CREATE TABLE cashnames (
    srcId int,
    fName varchar(100),
    locationId smallint,
    tin varchar(15),
    cst varchar(15),
    phone varchar(15),
    mobile varchar(15),
    fax varchar(15),
    email varchar(40),
    edNo varchar(40)
);
GO

CREATE TABLE castes (
    casteId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    caste varchar(50),
    religionId smallint
);
GO

CREATE TABLE categories (
    categoryId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    category varchar(40)
);
GO

CREATE TABLE cities (
    cityId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    city varchar(50),
    stateId smallint
);
GO

CREATE TABLE civilStatus (
    civilStatusId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cvStatus varchar(50)
);
GO

CREATE TABLE classdivisions (
    cdId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    smId smallint,
    divisionId smallint,
    roomId smallint,
    languageId smallint,
    empId int,
    strength smallint,
    remarks varchar(200)
);
GO

CREATE TABLE colors (
    colorId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    colour varchar(50)
);
GO

CREATE TABLE commodities (
    cyId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    commodity varchar(50),
    code varchar(10),
    profit float
);
GO

-- Company details, read by get_company_info (fentry, entryValue); configureDatabase33 inserts
-- ('stateId','5') and ('bankDetails',...).
CREATE TABLE companyTable (
    fentry varchar(50) NOT NULL,
    entryValue varchar(200)
);
GO

-- configureDatabase33/4 insert (fentry, entryValue, n).
CREATE TABLE companytablesms (
    fentry varchar(50) NOT NULL,
    entryValue varchar(200),
    n smallint
);
GO

CREATE TABLE contents (
    contentId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fcontent varchar(50),
    igId int
);
GO

-- Created by configureDatabase33 only when it is missing (tableExists), and written by the
-- catch blocks of configureDatabase32 and of configureDatabase33's first block, which run before
-- that: present from the start, a failure there is logged instead of escaping connect().
CREATE TABLE configureDatabaseErrMsg (
    msgId tinyint,
    errMsg nvarchar(2500)
);
GO

CREATE TABLE countries (
    countryId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    country varchar(50)
);
GO

-- configureDatabase32 inserts 21 values without a column list:
-- VALUES(1,'B1','CASH',0,0,'NA','NA','NA','NA','NA','NA',0,'Y','NA','NA',0,0,'B','NA',0,'NA').
-- Columns 19 and 21 are used by no statement; only their place and kind are known.
CREATE TABLE customers (
    accId int NOT NULL,
    custNo varchar(25),
    customer varchar(200),
    placeId smallint,
    stateId smallint,
    phone varchar(15),
    mobile varchar(15),
    emailId varchar(50),
    fax varchar(15),
    website varchar(50),
    adress varchar(200),
    openingTrays int,
    account char(1),
    contactName varchar(50),
    remarks varchar(200),
    districtId smallint,
    countryId smallint,
    csb char(1),
    tinNo varchar(50),
    ContactdsgnId smallint,
    cstNo varchar(50)
);
GO

CREATE TABLE customerVsCategory (
    accId int,
    catId smallint
);
GO

-- Read by DbModule.check4Deletion; configureDatabase33 inserts 4 values.
CREATE TABLE deletions (
    tableName varchar(50),
    ids varchar(250),
    foreignTable varchar(250),
    msgs varchar(250)
);
GO

CREATE TABLE departments (
    deptId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    department varchar(50)
);
GO

-- configureDatabase inserts (designation, acronym); configureDatabase3 adds ftype, dpNo;
-- configureDatabase33 copies it with SELECT * into designations2 (5 columns) and rebuilds it with
-- IDENTITY(10,1). The same seed here keeps the ids through that rebuild.
CREATE TABLE designations (
    designationId smallint IDENTITY(10,1) NOT NULL PRIMARY KEY,
    designation varchar(50),
    acronym varchar(10)
);
GO

CREATE TABLE divisions (
    divisionId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    division varchar(40)
);
GO

CREATE TABLE eleCodes (
    eleCodeId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    eleCode varchar(50)
);
GO

-- configureDatabase3 adds stateId.
CREATE TABLE employeeAddressSub (
    employeeId int,
    faddress varchar(200),
    phone varchar(15),
    mobile varchar(15),
    email varchar(40),
    contactName varchar(50),
    relationId smallint,
    contactPhone varchar(15),
    contactMobile varchar(15),
    ksa char(1)
);
GO

CREATE TABLE employeeExpirySub (
    employeeId int,
    passportNo varchar(50),
    ppExpiry smalldatetime,
    visaNo varchar(50),
    visaExpiry smalldatetime,
    iqamaNo varchar(50),
    iqExpiry smalldatetime,
    insuranceNo varchar(50),
    insExpiry smalldatetime
);
GO

CREATE TABLE employeePhotoSub (
    employeeId int
);
GO

-- Employees up to 100 are the system users' own rows (the lists show employeeId>100), so new
-- ones start at 101. configureDatabase3 adds firmId, payroll, smId, cyUserId, lmyDateId,
-- paidUpto, nof, popId, proofId, proofNo, esiNo, pfNo, insNo, wcompanyId, salaryAcId, bankAcNo.
CREATE TABLE employees (
    employeeId int IDENTITY(101,1) NOT NULL PRIMARY KEY,
    employeeNo varchar(30),
    employee varchar(75),
    middleName varchar(50),
    lastName varchar(50),
    designationId smallint,
    deptId smallint,
    statusId smallint,
    statusDate smalldatetime,
    joiningDate smalldatetime,
    joiningTime varchar(10),
    slNo smallint,
    gender varchar(1),
    dob smalldatetime,
    remarks varchar(200),
    cvfile varchar(100),
    qualificationId smallint,
    experienceId smallint,
    countryId smallint,
    religionId smallint,
    mgStatusId smallint,
    pobId smallint,
    citizenId smallint,
    civilStatusId smallint,
    specialisationId smallint,
    supervisorId int,
    locationId smallint,
    dependents smallint,
    salaryWef smalldatetime,
    swefAm char(1),
    parentId char(5),
    relationId smallint,
    lmyUserId smallint
);
GO

CREATE TABLE employeesVsDutySessions (
    employeeId int,
    sessionId smallint
);
GO

-- configureDatabase3 switches IDENTITY_INSERT on to add statusId 4 and 21, and adds fstatus2.
CREATE TABLE empStatus (
    statusId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    statuse varchar(50)
);
GO

CREATE TABLE experiences (
    experienceId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    experience varchar(200)
);
GO

-- configureDatabase3 adds typeId and pmId, drops PK_no_duplicate_installment and feeType;
-- configureDatabase4 adds pob.
CREATE TABLE feePaymentMaster (
    srcId int NOT NULL,
    entryNo varchar(15),
    studId int NOT NULL,
    smId smallint NOT NULL,
    divisionId smallint,
    paymentDate smalldatetime,
    instalmentFrom smallint NOT NULL,
    instalmentTo smallint,
    feeType char(1) NOT NULL,
    principalDue float,
    fineDue float,
    finePaid float,
    discount float,
    totalPaid float,
    oldBalance float,
    suspense float,
    ob char(1),
    remarks varchar(50),
    lmyUserId smallint,
    lmyDate varchar(25),
    CONSTRAINT PK_no_duplicate_installment PRIMARY KEY (studId, smId, instalmentFrom, feeType)
);
GO

CREATE TABLE feePaymentSub (
    srcId int
);
GO

-- configureDatabase3 adds cfns, cfos; configureDatabase4 adds feeprint.
CREATE TABLE fees (
    feeId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fee varchar(40),
    amount float,
    displayOrder smallint
);
GO

CREATE TABLE feesVsfeeType (
    feeId smallint,
    feeTypeId smallint
);
GO

-- configureDatabase3 renames this table to feeTypes; configureDatabase32 adds maxbalance.
CREATE TABLE feeType (
    feeTypeId smallint NOT NULL PRIMARY KEY,
    feeType varchar(40),
    caption varchar(40)
);
GO

CREATE TABLE heads (
    headId smallint NOT NULL PRIMARY KEY,
    head varchar(50),
    headType char(1),
    dualHeadId smallint,
    slNo smallint
);
GO

-- configureDatabase and configureDatabase2 insert (instalment, fname, feeType) without a column
-- list; configureDatabase3 adds typeId, drops PK__instalmentNames__7F81B441 and feeType;
-- configureDatabase4 renames typeId to feetypeId.
CREATE TABLE instalmentnames (
    instalment smallint NOT NULL,
    fname varchar(75),
    feeType char(1) NOT NULL,
    CONSTRAINT PK__instalmentNames__7F81B441 PRIMARY KEY (instalment, feeType)
);
GO

CREATE TABLE itemsBatchStock (
    batchId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    itemId int,
    igId int,
    locationId smallint,
    batchNo varchar(20),
    expiryDate smalldatetime,
    mrp float,
    stockA float,
    remoteBatchId int
);
GO

CREATE TABLE itemsCatelogCode (
    itemId int,
    igId int,
    catelogCode varchar(50)
);
GO

CREATE TABLE itemsCatelogOldcode (
    itemId int,
    igId int
);
GO

-- configureDatabase32 adds discountM, updateLbr, mrpsale; configureDatabase33 adds hsnId.
CREATE TABLE itemsGroup (
    igId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    itemGroup varchar(60),
    igCode varchar(10),
    cyId smallint,
    discount float,
    taxOnMrp tinyint,
    bhMust char(1)
);
GO

-- configureDatabase33 adds hsnCode, instock.
CREATE TABLE itemsMaster (
    itemId int NOT NULL,
    igId int NOT NULL,
    item varchar(50),
    unitId int,
    ruRatio int,
    pr float,
    prA float,
    mwp float,
    sp1 float,
    sp2 float,
    sp3 float,
    discount float,
    sizeId smallint,
    colorId smallint,
    typeId int,
    makerId smallint,
    account tinyint,
    coCommissionRate float,
    schDrug tinyint,
    exFromRol tinyint,
    exempted tinyint,
    medical tinyint,
    stockOk tinyint,
    brandId int,
    contentId int,
    eleCodeId smallint,
    warrantyId smallint,
    PRIMARY KEY (itemId, igId)
);
GO

CREATE TABLE itemsStock (
    itemId int,
    igId int,
    locationId smallint,
    stockA float
);
GO

CREATE TABLE itemsSub (
    itemId int,
    igId int,
    unitId int
);
GO

CREATE TABLE itemsXtraNames (
    itemId int,
    igId int
);
GO

-- Account ids on either side may be student ids (configureDatabase32 deletes those rows).
CREATE TABLE journal (
    journalId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    srcId int,
    slNo int,
    debitAccId int,
    creditAccId int,
    otherAccId int,
    amount float,
    account tinyint,
    firmId smallint,
    subFirmId smallint,
    locationId smallint,
    usarId smallint,
    lmyDateId int
);
GO

CREATE TABLE locationMaster (
    locationId smallint NOT NULL PRIMARY KEY,
    location varchar(50)
);
GO

-- Running entry numbers per location (select_entryValue_fromlocation). The steps insert 5 values
-- without a column list and copy it with SELECT * into locationsParent
-- (fentry, entryvalue, locationId, particulars, typeId, PRIMARY KEY(fentry, locationId)).
CREATE TABLE locations (
    fentry varchar(25) NOT NULL,
    entryValue varchar(75),
    locationId smallint NOT NULL,
    caption varchar(50),
    n smallint,
    PRIMARY KEY (fentry, locationId)
);
GO

CREATE TABLE makers (
    makerId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    maker varchar(50),
    code varchar(10)
);
GO

CREATE TABLE maritalStatus (
    mgStatusId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    mgStatus varchar(50)
);
GO

CREATE TABLE marksub (
    studId int
);
GO

-- Master lists edited through the one-field master page.
CREATE TABLE masters (
    discription varchar(100),
    tableName varchar(50),
    keyField varchar(50),
    mainField varchar(50),
    fieldSize smallint,
    foreignTable varchar(100),
    editMin smallint,
    deleteMin smallint,
    caption1 varchar(100)
);
GO

CREATE TABLE masters2Frn (
    discription varchar(100),
    tableName varchar(50),
    keyField varchar(50),
    mainField1 varchar(50),
    fieldSize1 smallint,
    foreignTable varchar(100),
    editMin smallint,
    deleteMin smallint,
    notes varchar(200),
    caption1 varchar(100),
    foreignKeyField varchar(50),
    foreignKeyMainField varchar(50),
    foreignKeyTable varchar(50),
    caption2 varchar(100)
);
GO

CREATE TABLE masters2Local (
    discription varchar(100),
    tableName varchar(50),
    keyField varchar(50),
    mainField varchar(50),
    fieldSize smallint,
    foreignTable varchar(100),
    editMin smallint,
    deleteMin smallint,
    caption1 varchar(100),
    subField varchar(50),
    subFieldType char(1),
    subFieldMinSize smallint,
    subFieldMaxSize smallint,
    caption2 varchar(100)
);
GO

-- formName = 'Caption;ClassName;permissionId;mode'. displayOrder is the key the steps address
-- rows by; a step inserting a displayOrder that exists fails.
CREATE TABLE menubar (
    displayOrder int NOT NULL PRIMARY KEY,
    mainMenu varchar(50),
    subMenuA varchar(60),
    formName varchar(150),
    toolbarId smallint,
    menuBarId smallint,
    typeId smallint,
    permissionId smallint
);
GO

CREATE TABLE occupations (
    occupationId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    occupation varchar(50)
);
GO

CREATE TABLE paymentModes (
    paymentModeId smallint NOT NULL PRIMARY KEY,
    paymentMode varchar(50)
);
GO

-- configureDatabase3 inserts (permissionId, permission, remarks) 833..841.
CREATE TABLE permissionss (
    permissionId smallint NOT NULL PRIMARY KEY,
    permission varchar(100),
    remarks varchar(200)
);
GO

CREATE TABLE places (
    placeId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    place varchar(50),
    stateId smallint
);
GO

CREATE TABLE pobs (
    pobId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    pob varchar(100)
);
GO

-- configureDatabase adds expenses2. An invoice number is unique per supplier: Purchases reads
-- "no_duplicate" in the error of a second one as a duplicate invoice.
CREATE TABLE purchaseMaster (
    srcId int NOT NULL PRIMARY KEY,
    entryNo varchar(40),
    purchaseDate smalldatetime,
    accId int,
    amount float,
    discount float,
    expenses float,
    paid float,
    interState char(1),
    locationId smallint,
    paymentModeId smallint,
    cSales char(1),
    traysIn smallint,
    traysOut smallint,
    account tinyint,
    ast float,
    taxesAsSum float,
    ctId smallint,
    receivedById int,
    usarId smallint,
    lmyUserId smallint,
    lmyDateId int,
    CONSTRAINT no_duplicate_invoice_of_supplier UNIQUE (entryNo, accId)
);
GO

CREATE TABLE purchaseSub (
    srcId int,
    itemId int,
    igId int,
    batchId int,
    locationId smallint,
    quantity float,
    rate float,
    taxRs float,
    discountRs float
);
GO

-- configureDatabase adds expenses2, expFromParty; configureDatabase33 adds taxesAsSum.
CREATE TABLE purReturnMaster (
    srcId int NOT NULL PRIMARY KEY,
    entryNo varchar(15),
    returnDate smalldatetime,
    accId int,
    purSrcId int,
    amount float,
    discount float,
    expenses float,
    received float,
    interState char(1),
    locationId smallint,
    paymentModeId smallint,
    account tinyint,
    ast float DEFAULT 0,
    ctId smallint,
    remoteSrcId int,
    returnedById int,
    usarId smallint,
    lmyUserId smallint,
    lmyDateId int
);
GO

-- configureDatabase33 adds billNo.
CREATE TABLE purReturnSub (
    srcId int,
    slNo smallint,
    itemId int,
    igId int,
    batchId int,
    locationId smallint,
    quantity float,
    rate float,
    discountRs float,
    taxRs float,
    taxRate float,
    exciseDutyRs float,
    gift float,
    damage float
);
GO

CREATE TABLE qualifications (
    qualificationId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    qualification varchar(100)
);
GO

-- Settings and the upgrade markers; the steps insert (fentry, entryValue) without a column list
-- and guard their inserts with COUNT checks.
CREATE TABLE registryTable (
    fentry varchar(50) NOT NULL,
    entryValue varchar(200)
);
GO

CREATE TABLE relations (
    relationId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    relation varchar(50)
);
GO

CREATE TABLE religions (
    religionId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    religion varchar(50)
);
GO

CREATE TABLE roomcategory (
    categoryId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    category varchar(40)
);
GO

-- configureDatabase seeds: insert into rooms values('Class I',1,1)
CREATE TABLE rooms (
    roomId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    roomNo varchar(15),
    categoryId smallint,
    blockId smallint
);
GO

-- configureDatabase32 adds dpno; configureDatabase33 renames paymentModeId to pmId;
-- configureDatabase4 drops traysIn, traysOut and renames patientId to semNameId and
-- remoteSrcId to divisionId.
CREATE TABLE salesMaster (
    srcId int NOT NULL PRIMARY KEY,
    entryNo varchar(40),
    salesDate smalldatetime,
    salesTime varchar(5),
    accId int,
    employeeId int,
    patientId smallint,
    remoteSrcId int,
    amount float,
    discount float,
    discountRate float,
    expenses float,
    fittings float,
    rounded float,
    received float,
    wSale char(1),
    account tinyint,
    paymentModeId smallint,
    carrierId smallint,
    cstSale smallint,
    careOfId smallint,
    coCommissionRs float,
    ast float,
    suspenseStatus smallint,
    suspenseAmount float,
    cancel smallint,
    cancelDate smalldatetime,
    emailStatus int,
    vehicleNo varchar(25),
    estimateNo varchar(25),
    orderNo varchar(50),
    deliveryNo varchar(50),
    traysIn smallint,
    traysOut smallint,
    locationId smallint,
    lmyUserId smallint,
    lmyDateId int
);
GO

CREATE TABLE salesReturnMaster (
    srcId int NOT NULL PRIMARY KEY,
    entryNo varchar(50),
    returnDate smalldatetime,
    accId int,
    amount float,
    paid float,
    expenses float,
    fittings float,
    rounded float,
    wSale char(1),
    locationId smallint,
    lmyUserId smallint
);
GO

-- configureDatabase33 adds billNo.
CREATE TABLE salesReturnSub (
    srcId int,
    slNo smallint,
    itemId int,
    igId int,
    batchId int,
    locationId smallint,
    accId int,
    quantity float,
    rate float,
    discountRs float,
    taxRs float,
    taxRate float,
    exciseDutyRs float,
    gift float,
    bag int,
    utt char(1)
);
GO

CREATE TABLE salesSub (
    srcId int,
    itemId int,
    igId int,
    locationId smallint,
    quantity float,
    rate float,
    taxRs float,
    discountRs float,
    utt char(1)
);
GO

CREATE TABLE schedules (
    scheduleId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    scheduleWithEntryNo varchar(50),
    salesTax float
);
GO

CREATE TABLE schedulesWef (
    igId int,
    scheduleId smallint,
    wef smalldatetime
);
GO

CREATE TABLE semesterMaster (
    smId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    semNameId smallint,
    bmId smallint,
    courseId smallint,
    dateFrom smalldatetime,
    dateTo smalldatetime,
    totalSeats smallint,
    filledSeats smallint,
    totalFee float
);
GO

CREATE TABLE semesterNames (
    semNameId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    semesterName varchar(40),
    acronym varchar(6),
    displayOrder smallint,
    pSemNameId smallint,
    relatedCourseId smallint,
    currentBmId smallint
);
GO

-- configureDatabase3 adds typeId, drops PK__semFeeMaster__3DF31CAF and feeType, and adds
-- PK_no_duplicate(smId, instalment, typeId).
CREATE TABLE semFeeMaster (
    sfmId int IDENTITY(1,1) NOT NULL,
    smId smallint NOT NULL,
    instalment smallint NOT NULL,
    feeType char(1) NOT NULL,
    dueDate1 smalldatetime,
    fine1 float,
    dueDate2 smalldatetime,
    fine2 float,
    superDate smalldatetime,
    superFine float,
    tempId int,
    CONSTRAINT PK__semFeeMaster__3DF31CAF PRIMARY KEY (smId, instalment, feeType)
);
GO

-- configureDatabase33: insert into semFEESUB select sm.sfmId,feeId,feeamount ...
CREATE TABLE semFeeSub (
    sfmId int,
    feeId smallint,
    feeAmount float
);
GO

-- Copied into accounts by add_account_details_from_similarAccount.
CREATE TABLE similarAccounts (
    account varchar(50),
    mainHeadId smallint,
    subHeadId smallint,
    balancePeriod tinyint,
    balanceNature tinyint,
    balanceType tinyint,
    accountType tinyint,
    closingBalance float,
    parentAccId smallint
);
GO

CREATE TABLE sizes (
    sizeId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    sise varchar(50)
);
GO

-- configureDatabase3 would widen smsEvent to varchar(100), but on a new database its block never
-- runs (its marker pdfFontName is already written by configureDatabase), so it starts that wide.
CREATE TABLE smsevents (
    smsEvent varchar(100)
);
GO

CREATE TABLE smsFeePendingSub (
    amId int,
    lmyDate varchar(25)
);
GO

CREATE TABLE smsStudentMaster (
    mmId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    smsId smallint,
    fdate smalldatetime
);
GO

CREATE TABLE smsStudentSub (
    mmId int,
    studId int
);
GO

-- configureDatabase adds tt; configureDatabase3 adds cb; configureDatabase4 adds currencyId.
CREATE TABLE sources (
    srcId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    entryNo varchar(50),
    entryNo2 varchar(100),
    fdate smalldatetime,
    locationId smallint
);
GO

CREATE TABLE specialisations (
    specialisationId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    specialisation varchar(50)
);
GO

CREATE TABLE states (
    stateId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fstate varchar(50),
    countryId smallint
);
GO

CREATE TABLE studAttendenceMaster (
    amId int
);
GO

CREATE TABLE studAttendenceSub (
    amId int
);
GO

-- configureDatabase adds talukId, pin and copies rows with
-- insert into studentAddresSub select studId,'C',faddress,placeId,countryId,stateid,cityId,talukId,pin
CREATE TABLE studentAddresSub (
    studId int,
    addressType char(1),
    faddress varchar(100),
    placeId smallint,
    countryId smallint,
    stateId smallint,
    cityId smallint
);
GO

CREATE TABLE studentCourses (
    courseId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    course varchar(40)
);
GO

-- configureDatabase adds bmId, groupId, modeId, placeid; configureDatabase3 adds busId.
CREATE TABLE studentMaster (
    studId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    usrNo varchar(40),
    ssId varchar(50),
    regDate smalldatetime,
    student varchar(50),
    gender char(1),
    dob smalldatetime,
    smId smallint,
    divisionId smallint,
    semNameId smallint,
    statusId smallint,
    statusDate smalldatetime,
    religionId smallint,
    casteId smallint,
    categoryId smallint,
    photofile image,
    remarks varchar(200)
);
GO

CREATE TABLE studentOptionalSub (
    studId int
);
GO

-- configureDatabase adds mobile.
CREATE TABLE studentParentSub (
    studId int,
    father varchar(50),
    fOccupationId smallint,
    mother varchar(50),
    mOccupationId smallint,
    guardian varchar(50),
    relationId smallint,
    phone varchar(15)
);
GO

CREATE TABLE studentPhotoSub (
    studId int,
    photofile image
);
GO

CREATE TABLE studentstatus (
    statusId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    statuse varchar(50)
);
GO

-- configureDatabase renames hobbies to birthMark and remarks to hobby, and drops phone, mobile.
CREATE TABLE studentSubExtra (
    studId int,
    hobbies varchar(100),
    remarks varchar(100),
    phone varchar(15),
    mobile varchar(15)
);
GO

CREATE TABLE studMonthlyAttendance (
    studId int
);
GO

CREATE TABLE subjects (
    subjectId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    subjectCode varchar(10),
    fSubject varchar(50),
    fLanguage char(1),
    displayOrder smallint
);
GO

CREATE TABLE teams (
    accId int
);
GO

CREATE TABLE types (
    typeId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    tipe varchar(50)
);
GO

CREATE TABLE units (
    unitId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    unit varchar(50),
    upn varchar(20)
);
GO

-- configureDatabase refills users 1 and 2 from permissionss on every start.
CREATE TABLE userpermissions (
    userId smallint NOT NULL,
    permissionId smallint NOT NULL,
    PRIMARY KEY (userId, permissionId)
);
GO

-- pazword = Convert.ToBase64String(DbModule.Encryption(password, DbModule.key));
-- accId is the user's employees.employeeId.
CREATE TABLE users (
    userId smallint NOT NULL PRIMARY KEY,
    usar varchar(40),
    pazword varchar(100),
    accId int
);
GO

CREATE TABLE warranties (
    warrantyId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    warranty varchar(100)
);
GO

-- Tables of the start-up procedures in 01-base-procs.sql that no step touches.

-- Names a form added through a master dialog, per user (select_tempMasters, add_tempMasters,
-- delete_tempMasters).
CREATE TABLE tempMasters (
    tableName varchar(50),
    fdata varchar(200),
    lmyUserId smallint
);
GO

-- Running bill numbers per service (select_entryValue_fromServices).
CREATE TABLE services (
    serviceName varchar(50) NOT NULL PRIMARY KEY,
    entryValue varchar(75)
);
GO
