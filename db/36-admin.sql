-- BackupAndRestore, TrialBalanceReport and hospitalHelp: their procedures, the errors and
-- solutions list, and the settings they read.

-- BackupAndRestore (btnDispalyError_Click): one row per table that holds srcIds of sources,
-- (S#, table, highest srcId). The form numbers S# itself and proposes the last row's value + 2 as
-- the new sources identity seed, so the rows come lowest first (empty tables, NULL, before all).
CREATE PROCEDURE get_max_srcId_from_trransaction_tables AS
SELECT '' 'S#', t.tableName 'Table', t.maxSrcId 'Max SrcId' FROM (
    SELECT 'sources' tableName, MAX(srcId) maxSrcId FROM sources
    UNION ALL SELECT 'journal', MAX(srcId) FROM journal
    UNION ALL SELECT 'salesMaster', MAX(srcId) FROM salesMaster
    UNION ALL SELECT 'salesReturnMaster', MAX(srcId) FROM salesReturnMaster
    UNION ALL SELECT 'purchaseMaster', MAX(srcId) FROM purchaseMaster
    UNION ALL SELECT 'purReturnMaster', MAX(srcId) FROM purReturnMaster
    UNION ALL SELECT 'feePaymentMaster', MAX(srcId) FROM feePaymentMaster
) t ORDER BY t.maxSrcId
GO

-- hospitalHelp: the Errors & Solutions page; Remarks holds ';'-separated lines.
CREATE TABLE errorsAndSolutions (
    errorId smallint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    error varchar(200),
    solution varchar(300),
    remarks varchar(500)
);
GO

-- The errors the program's own messages name, with the solutions those messages give.
INSERT INTO errorsAndSolutions (error, solution, remarks) VALUES ('Drive Error! while printing a PDF/Excel report', 'Avoid C Drive as Printing Media', 'See Printer Settings->Printing Media;Change Printing Media to E/F Drive');
INSERT INTO errorsAndSolutions (error, solution, remarks) VALUES ('Print Screen Error! [used by another process]', 'Close Open Document..', 'Close the report opened before and print again');
INSERT INTO errorsAndSolutions (error, solution, remarks) VALUES ('ERROR! [BACKUP] Timeout expired', 'Increase Backup Time', 'Backup & Restore->Time [Secs]');
GO

-- hospitalHelp (Load): rows (S#, Errors, Solutions, Remarks).
CREATE PROCEDURE select_all_errorsAndSolutions AS
SELECT errorId 'S#', error 'Errors', solution 'Solutions', remarks 'Remarks' FROM errorsAndSolutions ORDER BY errorId
GO

-- Settings: the trial balance's default category and its capital, stock-in-trade and adjustment
-- accounts (0: none chosen yet).
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'dfA/cCatId') INSERT INTO registryTable (fentry, entryValue) VALUES ('dfA/cCatId', '1')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'capitalAccId') INSERT INTO registryTable (fentry, entryValue) VALUES ('capitalAccId', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'stockInTradeAccId') INSERT INTO registryTable (fentry, entryValue) VALUES ('stockInTradeAccId', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'cbAdjustAccId') INSERT INTO registryTable (fentry, entryValue) VALUES ('cbAdjustAccId', '0')
GO
