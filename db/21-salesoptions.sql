-- Store sales and printing settings (SalesOptions, SalesOptionsHidden).
-- select_entryValue / update_entryValue: one registryTable entry by its name.
-- The registryTable rows these two forms read and update, where no upgrade step inserts them;
-- a row that an earlier script already holds is left as it is.

CREATE PROCEDURE select_entryValue @pFEntry varchar(50) AS
SELECT entryValue FROM registryTable WHERE fentry = @pFEntry
GO
CREATE PROCEDURE update_entryValue @pFEntry varchar(50), @pEntryValue varchar(200) AS
UPDATE registryTable SET entryValue = @pEntryValue WHERE fentry = @pFEntry
GO

IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'collectTax') INSERT INTO registryTable (fentry, entryValue) VALUES ('collectTax', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'estimateRecorded') INSERT INTO registryTable (fentry, entryValue) VALUES ('estimateRecorded', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'saleOnNoStock') INSERT INTO registryTable (fentry, entryValue) VALUES ('saleOnNoStock', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showDiscountRateInSales') INSERT INTO registryTable (fentry, entryValue) VALUES ('showDiscountRateInSales', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'salesReturnOnlyOnce') INSERT INTO registryTable (fentry, entryValue) VALUES ('salesReturnOnlyOnce', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showBatchExpiry') INSERT INTO registryTable (fentry, entryValue) VALUES ('showBatchExpiry', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'cashSalesRounded') INSERT INTO registryTable (fentry, entryValue) VALUES ('cashSalesRounded', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'medicalStore') INSERT INTO registryTable (fentry, entryValue) VALUES ('medicalStore', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showElecode') INSERT INTO registryTable (fentry, entryValue) VALUES ('showElecode', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showInArabic') INSERT INTO registryTable (fentry, entryValue) VALUES ('showInArabic', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'customerFull') INSERT INTO registryTable (fentry, entryValue) VALUES ('customerFull', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showPatientDetails') INSERT INTO registryTable (fentry, entryValue) VALUES ('showPatientDetails', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'hospital') INSERT INTO registryTable (fentry, entryValue) VALUES ('hospital', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showPieceInKg') INSERT INTO registryTable (fentry, entryValue) VALUES ('showPieceInKg', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showWarrantyDetails') INSERT INTO registryTable (fentry, entryValue) VALUES ('showWarrantyDetails', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'vehicleNoInSales') INSERT INTO registryTable (fentry, entryValue) VALUES ('vehicleNoInSales', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showOldCatalogCode') INSERT INTO registryTable (fentry, entryValue) VALUES ('showOldCatalogCode', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'wholeSalesDealer') INSERT INTO registryTable (fentry, entryValue) VALUES ('wholeSalesDealer', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'school') INSERT INTO registryTable (fentry, entryValue) VALUES ('school', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'CBSEschool') INSERT INTO registryTable (fentry, entryValue) VALUES ('CBSEschool', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showSalesPages') INSERT INTO registryTable (fentry, entryValue) VALUES ('showSalesPages', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'emailServiceEnabled') INSERT INTO registryTable (fentry, entryValue) VALUES ('emailServiceEnabled', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'sendCustomerEmail') INSERT INTO registryTable (fentry, entryValue) VALUES ('sendCustomerEmail', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'sendDealerEmail') INSERT INTO registryTable (fentry, entryValue) VALUES ('sendDealerEmail', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'charity') INSERT INTO registryTable (fentry, entryValue) VALUES ('charity', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'quotaSalesAndDesignation') INSERT INTO registryTable (fentry, entryValue) VALUES ('quotaSalesAndDesignation', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'taxesFirm') INSERT INTO registryTable (fentry, entryValue) VALUES ('taxesFirm', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'bundleSales') INSERT INTO registryTable (fentry, entryValue) VALUES ('bundleSales', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'summaryPrinting') INSERT INTO registryTable (fentry, entryValue) VALUES ('summaryPrinting', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showCCcodeInInventoryPages') INSERT INTO registryTable (fentry, entryValue) VALUES ('showCCcodeInInventoryPages', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'showCustomerListOnLetter') INSERT INTO registryTable (fentry, entryValue) VALUES ('showCustomerListOnLetter', '0')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'retailBillCaption') INSERT INTO registryTable (fentry, entryValue) VALUES ('retailBillCaption', 'RETAIL INVOICE')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'estimateName') INSERT INTO registryTable (fentry, entryValue) VALUES ('estimateName', 'ESTIMATE')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'taxBillCaption1') INSERT INTO registryTable (fentry, entryValue) VALUES ('taxBillCaption1', 'TAX INVOICE')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'taxBillCaption2') INSERT INTO registryTable (fentry, entryValue) VALUES ('taxBillCaption2', '')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'dfCustomerLetter') INSERT INTO registryTable (fentry, entryValue) VALUES ('dfCustomerLetter', 'A')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'declarationLine1') INSERT INTO registryTable (fentry, entryValue) VALUES ('declarationLine1', '')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'declarationLine2') INSERT INTO registryTable (fentry, entryValue) VALUES ('declarationLine2', '')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'declarationLine3') INSERT INTO registryTable (fentry, entryValue) VALUES ('declarationLine3', '')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'declarationLine4') INSERT INTO registryTable (fentry, entryValue) VALUES ('declarationLine4', '')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'declarationLine5') INSERT INTO registryTable (fentry, entryValue) VALUES ('declarationLine5', '')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'declarationLine6') INSERT INTO registryTable (fentry, entryValue) VALUES ('declarationLine6', '')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'Greetings') INSERT INTO registryTable (fentry, entryValue) VALUES ('Greetings', '')
IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry = 'NewArrivals') INSERT INTO registryTable (fentry, entryValue) VALUES ('NewArrivals', '')
GO
