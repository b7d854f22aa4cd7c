/*
 * Upgrades an existing SQL Server database to a newer schema by running a fixed sequence of
 * guarded steps through the shared command cmdT on connection con. Each step first checks a marker
 * and runs only when that marker is absent. Most markers are fentry rows in registryTable, and a
 * few are a table or a column. Most steps write their own marker in the same batch or transaction
 * as their changes, so a later call skips them. Steps run in source order, and most run inside
 * their own SqlTransaction. The method returns "Y", or "Q" followed by an exception message when a
 * step fails.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Management;

namespace School
{
    public static partial class DbModule
    {
        /// <summary>
        /// Runs each pending step once, top to bottom. s holds the text that will be returned and
        /// s1 holds the SQL batch being sent. Most catch blocks return at once, which stops the
        /// method at the first failing step and leaves the later steps for the next call. Two
        /// failures do not stop it: the hsnCodes creation and the feePaymentMasterDay step only
        /// record the message in s. The final return can therefore start with "Q" even when every
        /// later step succeeded.
        /// </summary>
        public static string configureDatabase33()
        {
            // s stays "Y" unless a catch replaces it with "Q" plus the exception message. Callers
            // can test the first character to tell success from failure.
            string s = "Y", s1 = "";

            // The guard compares the text returned by getSingleFieldT with "0". Its arguments form
            // a COUNT(*) over registryTable filtered on fentry. printVoucherReceipt2 is inserted
            // only by the last batch of this step, inside the transaction, so the step counts as
            // done only after that transaction commits.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='printVoucherReceipt2'") == "0")
            {
                try
                {
                    // hsnCodes and the new itemsGroup.hsnId column are created before the
                    // transaction begins, so the rollback further down does not undo them. The
                    // tableExists check keeps a repeated run from creating them again. Because
                    // both statements share one batch, hsnId is not added when hsnCodes already
                    // exists.
                    if (!tableExists("hsnCodes"))
                    {
                        s1 = "CREATE TABLE hsnCodes(hsnId smallint identity,hsnCode varchar(40) unique);alter table itemsGroup add hsnId smallint default 0;";
                        cmdT.CommandText = s1;
                        cmdT.ExecuteNonQuery();
                    }

                }
                catch (Exception ee3)
                {
                    // A failure here only sets s. The method goes on into the transactional part
                    // of the step and may still return "Y"-less text at the end.
                    s = "Q" + ee3.Message.ToString();
                }

                // Every command of this step from here on runs in st. cmdT.Transaction has to be
                // assigned because SqlCommand will not execute on a connection that has a pending
                // local transaction unless the command is enlisted in it.
                SqlTransaction st = con.BeginTransaction();
                cmdT.Transaction = st;

                try
                {
                    //ALTERING TABLE itemsMaster
                    s1 = "ALTER TABLE itemsMaster add hsnCode varchar(20) default 'NA',instock char(1) default 'Y';";
                    // Adds hsnCode with default 'NA' and instock with default 'Y'. The defaults
                    // apply only to rows inserted later. Existing rows get these values from the
                    // update in the last batch of this step. That update must sit in a separate
                    // batch because SQL Server compiles a whole batch before running it and cannot
                    // resolve a column added within that same batch.
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // The redefined procedure returns the journal lines in which the account
                    // appears as the debit, credit or other side, from @pDate onward. Lines with a
                    // zero debit or credit id are left out, as are lines whose account is neither
                    // 1 nor @pAccount. The date is formatted with style 3 (dd/mm/yy). Rows are
                    // ordered by date, source and slno so that entries of one source stay
                    // together.
                    s1 = "ALTER PROC select_journalEntries_on_accId_fromdate(@pAccId INT,@pDate SMALLDATETIME,@pAccount tinyint=1)	AS SELECT j.srcId,convert(varchar,fdate,3) 'date',entryNo,j.debitAccId,d.account 'daccount', j.creditAccId,c.account 'caccount',amount,entryNo2,s.tt	FROM journal j INNER JOIN sources s ON j.srcId=s.srcId		join accounts d on j.debitAccId=d.accId  join accounts c on j.creditAccId=c.accId   WHERE (j.debitAccId=@pAccId OR j.creditAccId=@pAccId  OR j.otherAccId=@pAccId)         AND (s.fdate>=@pDate AND j.debitAccId>0 AND j.creditAccId>0 and j.account in(1,@pAccount)) ORDER BY fdate,srcId,slno";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // The procedure turns each lookup text into its id, and the id stays 0 when
                    // the text is the placeholder '-Select One-' or 'NA'. Types, sizes, contents
                    // and warranties are created on first use by inserting the text and then
                    // reading its new id back. Example: if @pSize is a size not yet in sizes, it
                    // is inserted and @pSizeId becomes the new sizeId. eleCodes, colors, makers
                    // and units are only looked up, so an unknown text leaves that id null.
                    s1 = "ALTER PROC add_edit_itemsMaster(@pInsert CHAR(1),@pItemId INT,@pOldItemId INT,@pItem VARCHAR(50),@pIgId INT," +
                                           "@pUnit VARCHAR(50),@pRuRatio INT,@pPr FLOAT,@pMwp FLOAT,@pSp1 FLOAT,@pDiscount FLOAT,@pSp2 FLOAT,@pSp3 FLOAT," +
                                           "@pSize VARCHAR(50),@pColor VARCHAR(50),@pType VARCHAR(50),@pMaker VARCHAR(50),@pPrA FLOAT," +
                                           "@pAccount TINYINT,@pCoCommissionRate FLOAT,@pSchDrug TINYINT,@pExFromRol TINYINT,@pExempted TINYINT," +
                                           "@pMedical TINYINT,@pStockOk TINYINT,@pBrandId int,@pContent VARCHAR(50),@pEleCode varchar(50)," +
                                           "@pLocationId smallint,@pWarranty varchar(100))" +
                                           "AS declare @pEleCodeId smallint,@pTypeId int,@pColorId SMALLINT,@pMakerId SMALLINT," +
                                           "@pUnitId INT,@pSizeId SMALLINT,@pContentId int,@pAccId SMALLINT,@pWarrantyId smallint " +

                                           "set @pEleCodeId=0;set @pTypeId=0;set @pColorId=0;set @pMakerId=0;" +
                                           "set @pUnitId=0;set @pSizeId=0;set @pContentId=0;set @pAccId=0;set @pWarrantyId=0;" +

                                           "if @pEleCode<>'-Select One-' begin set @pEleCodeId=(SELECT eleCodeId FROM eleCodes WHERE eleCode=@pEleCode) end " +

                                           "if @pType<>'NA'      begin      set @pTypeId=(select typeId from types where tipe=@pType)      " +
                                           "  if @pTypeId is null       begin        insert into types(tipe)values(@pType)       " +
                                           "    set @pTypeId=(select typeId from types where tipe=@pType)      end   end " +
                                           "if @pColor<>'-Select One-'    begin set @pColorId=(select colorId from colors where colour=@pColor) end " +
                                           "if @pMaker <>'-Select One-'    begin set @pMakerId=(select makerId from makers where maker=@pMaker) end " +
                                           "if @pUnit <>'-Select One-'    begin set @pUnitId=(select unitId from units where unit= @pUnit) end " +

                                           "if @pSize<>'NA'    begin      set @pSizeId=(select sizeId from sizes where sise=@pSize)      " +
                                           "if @pSizeId is null       begin        insert into sizes(sise)values(@pSize)         " +
                                           "   set @pSizeId=(select sizeId from sizes where sise=@pSize)       end    end " +

                                           "if @pContent<>'NA'    begin      set @pContentId=(select contentId from contents where fcontent=@pContent)      " +
                                           " if @pContentId is null       begin        insert into contents(fcontent,igId)values(@pContent,@pIgId)         " +
                                           "  set @pContentId=(select contentId from contents where fcontent=@pContent)      end   end " +

                                           "if @pWarranty<>'NA'    begin      set @pWarrantyId=(select warrantyId from warranties where warranty=@pWarranty)      " +
                                           "if @pWarrantyId is null       begin        insert into warranties(warranty)values(@pWarranty) ";

                    // This string continues the warranty branch started above and then adds the
                    // insert path. @pInsert = 'Y' inserts a new itemsMaster row using @pItemId as
                    // the item id.
                    s1 += "        set @pWarrantyId=(select warrantyId from warranties where warranty=@pWarranty)       end    end " +

                    "IF @pInsert='Y' 	BEGIN INSERT INTO itemsMaster(itemId,item,igId,unitId,ruRatio,pr,mwp,sp1,discount,sp2,sp3,sizeId,colorId,typeId, 	" +
                    "makerId,prA,account,coCommissionRate,schDrug,exFromRol,exempted,medical,stockOk,    brandId,contentId,eleCodeId,warrantyId) " +
                    "		VALUES(@pItemId,@pItem,@pIgId,@pUnitId,@pRuRatio,@pPr,@pMwp,@pSp1,@pDiscount,@pSp2,@pSp3,@pSizeId, 		" +
                    "@pColorId,@pTypeId,@pMakerId,@pPrA,@pAccount,@pCoCommissionRate,@pSchDrug,@pExFromRol,@pExempted, 		" +
                    "@pMedical,@pStockOk,@pBrandId,@pContentId,@pEleCodeId,@pWarrantyId) 	END";

                    // Any @pInsert value other than 'Y' updates the row found by @pIgId and
                    // @pOldItemId. Because itemId is set to @pItemId, an item can be renumbered
                    // within its group.
                    s1 += "	ELSE 	BEGIN 		UPDATE  itemsMaster SET itemId=@pItemId,item=@pItem,igId=@pIgId,unitId=@pUnitId,ruRatio=@pRuRatio, 		" +
                    "pr=@pPr,mwp=@pMwp,sp1=@pSp1,discount=@pDiscount,sp2=@pSp2,sp3=@pSp3,sizeId=@pSizeId,colorId=@pColorId, 		" +
                    "typeId=@pTypeId,makerId=@pMakerId,account=@pAccount, 		" +
                    "coCommissionRate=@pCoCommissionRate,schDrug=@pSchDrug,exFromRol=@pExFromRol,exempted=@pExempted, 		" +
                    "medical=@pMedical,stockOk=@pStockOk,brandId=@pBrandId,contentId=@pContentId,eleCodeId=@pEleCodeId, 		" +
                    "warrantyId=@pWarrantyId WHERE igId=@pIgId AND itemId=@pOldItemId 	END";

                    // The whole procedure text is assembled in s1 and sent as one command. CREATE
                    // and ALTER PROCEDURE must be the only statement in their batch, which is why
                    // each procedure in this method gets its own ExecuteNonQuery.
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // The deletes run in a set order. Sources are removed first, while the journal
                    // rows still exist to identify them. Then the journal rows, the category links
                    // and finally the account itself are removed. Deleting the journal first would
                    // leave the sources subquery with nothing to match.
                    s1 = "ALTER PROC delete_accountsDetails_on_accId (@pAccId SMALLINT)" +
                         "AS DELETE FROM sources where srcId in (select srcId FROM journal WHERE debitAccId=@pAccId OR  creditAccId=@pAccId); " +
                         "DELETE FROM journal WHERE debitAccId=@pAccId OR  creditAccId=@pAccId; Delete From accountVsCategory where accId=@pAccId; Delete From accounts where accId=@pAccId";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // The identity of accounts is reseeded to the highest id below 100, so the
                    // three new accounts get ids just above it. Each registry entry records
                    // @pAccId plus 1, 2 or 3 as the id of its account, and each id is also linked
                    // to category 1 in AccountVsCategory. Example: if the highest id below 100 is
                    // 70, the registry receives 71, 72 and 73, which is what the inserts receive
                    // when the identity steps by one. The last reseed moves the identity back to
                    // the overall maximum, so later inserts come after every existing id,
                    // including any at 100 or above.
                    s1 = "declare @pAccId smallint;set @pAccId=(select max(accId) from accounts where accId<100);dbcc checkident('accounts', reseed, @pAccId);" +
                    "INSERT INTO accounts(account,mainHeadId,subHeadId,balancePeriod,balanceNature,balanceType,accountType,closingBalance, parentAccId,formalName,akount,lmyUserId,lmyDate,catId) values ('TRANSPORTING EXP [SUP]',65,0,2,2,1,2,0,0,'Transporting Exp [Sup]',1,1,'01-04-13/07:43',1);" +
                    "update registrytable set entryvalue=@pAccId+1 where fentry='freightPaidAcId';INSERT INTO AccountVsCategory values(@pAccId+1,1,'N',1);" +

                    "INSERT INTO accounts(account,mainHeadId,subHeadId,balancePeriod,balanceNature,balanceType,accountType,closingBalance, parentAccId,formalName,akount,lmyUserId,lmyDate,catId) values ('LOAD/UNLOAD EXP [LOC]',65,0,2,2,1,2,0,0,'Load/Unload Exp [Loc]',1,1,'01-04-13/07:43',1);" +
                    "update registrytable set entryvalue=@pAccId+2 where fentry='loadUnloadPaidId';INSERT INTO AccountVsCategory values(@pAccId+2,1,'N',1);" +

                    "INSERT INTO accounts(account,mainHeadId,subHeadId,balancePeriod,balanceNature,balanceType,accountType,closingBalance, parentAccId,formalName,akount,lmyUserId,lmyDate,catId) values ('INTEREST RECEIVED',66,0,3,2,2,2,0,0,'Interest Received',1,1,'01-04-13/07:43',1);" +
                    "update registrytable set entryvalue=@pAccId+3 where fentry='interestReceivedAccId';INSERT INTO AccountVsCategory values(@pAccId+3,1,'N',1);" +
                    // reseed identity
                    "set @pAccId=(select max(accId) from accounts);dbcc checkident('accounts', reseed, @pAccId);" +
                    "update registrytable set entryvalue='7' where fentry='purchaseAccId';update registrytable set entryvalue='66' where fentry='discountRcvdId'";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    //Deleting Few ITEMS IN menubar
                    s1 = "update MENUBAR set mainmenu='Items - Qty Report',displayOrder=12330 where displayOrder=12705;" +
                    //Deleting Entries Only In MENUBAR 
                    "delete FROM MENUBAR where displayOrder in(10432,12700,12705,12715,12717,12720,12722,12750,12210);" +
                    "insert into deletions values('accounts','debitAccId;creditAccId','journal;journal','Journal/Receipt/Payment;Journal/Receipt/Payment');" +

                    "update registrytable set entryvalue='1' where fentry='dfFeeTypeId';update registrytable set entryvalue='1' where fentry='dfSupplierCatId';" +
                    "update accountVsCategory set catId=1 where catid=0;update customerVsCategory set catId=1 where catid=0;" +
                    "update MENUBAR set formname='Suppliers Vs Payment;SuppliersPayment;22;sup' where displayorder=12130;" +
                    "insert into registrytable values('printVoucherReceiptGap','5');update registrytable set entryvalue='Product Name' where fentry='productName';" +

                    "update itemsMaster set hsnCode='NA',instock='Y';CREATE TABLE chequeStatus(statusId smallint primary key,fstatus varchar(40) unique);" +

                    "insert into chequeStatus values(1,'Pending');insert into chequeStatus values(2,'Cashed');insert into chequeStatus values(3,'Bounced');" +
                    "insert into chequeStatus values(4,'Re-Submitted');insert into chequeStatus values(5,'Cancelled');" +
                    "insert into registrytable values('printVoucherReceipt2','1');";
                    // The batch edits and removes menu rows chosen by displayOrder. It adds a
                    // deletions row for accounts that pairs the two journal columns with their
                    // tables and labels by position. It moves catId 0 to 1 in both category link
                    // tables, fills the two new itemsMaster columns, and creates chequeStatus with
                    // five fixed states. chequeStatus has no existence check, so this batch can
                    // succeed only while that table is absent. printVoucherReceipt2 is written
                    // last.
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // Committing makes every change of the step permanent together, including the
                    // printVoucherReceipt2 marker.
                    st.Commit();

                }

                catch (Exception ee3)
                {
                    // The rollback undoes every statement that ran in st, including the ALTER PROC
                    // and ALTER TABLE changes, so a later call retries the whole step. Only
                    // hsnCodes and itemsGroup.hsnId, which were created outside the transaction,
                    // remain.
                    st.Rollback();

                    s = "Q" + ee3.Message.ToString();
                    // The full exception text is stored with every single quote removed, because
                    // it is placed directly inside a quoted SQL literal. Example: Invalid column
                    // name 'x' is stored as Invalid column name x. Every error row uses msgId 1.
                    s1 = "INSERT INTO configureDatabaseErrMsg values(1,'" + ee3.ToString().Replace("'", "") + "')";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // Returning here skips all later steps, so they cannot run on top of a step
                    // that did not complete.
                    return s;   //To Indicate THE ERROR MESSAGE PASSED TO CALLER

                }

            }



            // This step is marked by salePurchasereturnOK, which is inserted as the last statement
            // inside its transaction.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='salePurchasereturnOK'") == "0")
            {
                // The error log table is created outside the transaction, so it survives a
                // rollback and can receive the message of a failed step. errMsg holds up to 2500
                // characters.
                if (!tableExists("configureDatabaseErrMsg"))
                {
                    s1 = "create table configureDatabaseErrMsg(msgId tinyint,errMsg nvarchar(2500))";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();
                }



                // From this point the step's commands run in the new transaction st.
                SqlTransaction st = con.BeginTransaction();
                cmdT.Transaction = st;

                try
                {
                    // Adds billNo to both return line tables and taxesAsSum to purReturnMaster.
                    // The procedures redefined below read and write these columns, so they have to
                    // exist before those procedures are created.
                    s1 = "ALTER TABLE salesReturnSub add billNo varchar(20);ALTER TABLE purReturnSub add billNo varchar(20);alter table purReturnMaster add taxesAsSum float;";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // The procedure returns 'Y' when a sale with that entryNo, wsale flag and
                    // account exists. Otherwise it describes the sale stored under that entry
                    // number. Example: asking for wsale 'Y' for a bill saved with wsale 'N' and
                    // account 1 returns "<bill> is R/Sale Bill, cannot be Returned here..". When
                    // no sale has that number, the subquery yields null and the concatenation
                    // becomes null, which triggers the "not a Valid Sale/Estimate Ref No" message.
                    s1 = "CREATE PROC check_salesReturn_matches_Sales(@pBillNo varchar(40)='NA',@pWsale char(1),@pAccount tinyint=1) AS " +
                    "declare @pRetValue varchar(100);set @pRetValue='Y'; " +

                    "if (select srcId from salesMaster where entryNo=@pBillNo and wsale=@pWsale and account=@pAccount) is null " +
                    "begin" +
                    "   set @pRetValue=@pBillNo + ' is ' +" +
                    "(select case when wsale='Y' then 'W/Sale' else 'R/Sale' end + ' ' +" +
                    "      case when account=1 then 'Bill' else 'Estimate' end + ', cannot be Returned here..'" +
                    "from salesMaster where entryNo=@pBillNo) end " +

                    "if @pRetValue is null set @pRetValue=@pBillNo + ' is not a Valid Sale/Estimate Ref No..' select @pRetValue";

                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // The procedure overwrites stocka with @pStock instead of adjusting it. It is
                    // therefore for setting a counted stock figure for one item, group and
                    // location.
                    s1 = "create proc update_current_stock_itemsStock(@pItemId int,@pIgId int,@pLocationId smallint,@pStock float) as " +
                    " update itemsstock set stocka=@pStock where ItemId=@pItemId and IgId=@pIgId and locationId=@pLocationId";

                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // The procedure inserts the return line, now including taxRate and billNo. It
                    // then adds quantity plus gift back to both the batch stock and the location
                    // stock. Example: quantity 5 and gift 1 raise both stockA values by 6.
                    s1 = "ALTER PROC add_salesReturnSub_itemsBatchStock__itemsStock_stock (@pSrcId INT,@pItemId INT,@pIgId SMALLINT,@pQuantity FLOAT,			" +
                    "@pRate FLOAT,@pStockA INT,@pDiscountRs FLOAT,@pTaxRs FLOAT,@pGift FLOAT,@pSlNo SMALLINT,@pLocationId SMALLINT,@pAccId SMALLINT,			" +
                    "@pBatchId INTEGER,@pbag int,@pUtt char(1),@pTaxRate float=0,@pBillNo varchar(20)) AS 			" +
                    "INSERT INTO salesReturnSub(srcId,itemId,igId,quantity,rate,discountRs,taxRs,gift,slNo,locationId,accId,batchId,bag, 			" +
                    "utt,taxRate,billNo)			" +
                    "VALUES (@pSrcId,@pItemId,@pIgId,@pQuantity,@pRate,@pDiscountRs,@pTaxRs,@pGift,@pSlNo,@pLocationId, 			" +
                    "@pAccId,@pBatchId,@pbag,@pUtt,@pTaxRate,@pBillNo)						" +

                    "UPDATE itemsBatchStock SET stockA=stockA+(@pQuantity+@pGift) where batchId=@pBatchId 			" +

                    "UPDATE itemsStock SET stockA=stockA+(@pQuantity+@pGift)    where itemId=@pItemId AND igId=@pIgId AND locationId=@pLocationId";

                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // The procedure reads wSale from the return master. When it is 'Y', quantity,
                    // gift and unit are shown in purchase units by dividing by ruRatio. @pDc = 2
                    // formats money with 2 decimals and any other value with 3. Amount is
                    // (Quantity/ruRatio)*rate - discountRs + taxRs + exciseDutyRs; for example
                    // 24/12*10 - 2 + 1.8 + 0 gives 19.80 with @pDc 2. Expiry takes characters 4 to
                    // 8 of the dd/mm/yy text, which leaves mm/yy.
                    s1 = "ALTER PROC select_salesReturnSubDetails_on_SrcId_locationId (@pSrcId INT,@plocationId smallint,@pDc TINYINT)  AS			" +
                    "declare @pWSale char(1);set @pWSale=(select wSale from salesReturnMaster WHERE srcId=@pSrcId and locationId=@plocationId) 			" +
                    "SELECT slNo 'S#',cm.code 'ComCode',igCode+CONVERT(VARCHAR(10),im.itemId) 'ProdCode', CASE WHEN @pWSale='Y' THEN quantity/ruRatio ELSE quantity END 			" +
                    "'Quantity', case when @pDc=2 then convert(varchar,CAST(pb.rate AS DECIMAL(9,2))) else convert(varchar,CAST(pb.rate AS DECIMAL(9,3))) end 'Rate', 			" +
                    "ibk.batchNo 'BatchNo',substring(CONVERT(varchar,ibk.expiryDate,3),4,5) 'Expiry', case when @pDc=2 then convert(varchar,CAST(pb.discountRs AS DECIMAL(9,2))) else convert(varchar,CAST(pb.discountRs AS DECIMAL(9,3))) end 'DiscountRs', 			" +
                    "case when @pDc=2 then convert(varchar,CAST(taxRs AS DECIMAL(9,2))) else convert(varchar,CAST(taxRs AS DECIMAL(9,3))) end 'TaxRs', case when @pDc=2 then convert(varchar,CAST(pb.exciseDutyRs AS DECIMAL(9,2))) else convert(varchar,CAST(pb.exciseDutyRs AS DECIMAL(9,3))) end 'EDutyRs', case when @pDc=2 then convert(varchar,CAST(((Quantity/ruRatio)*pb.rate)-pb.discountRs+pb.taxRs+pb.exciseDutyRs AS DECIMAL(9,2))) 			" +
                    " else convert(varchar,CAST(((Quantity/ruRatio)*pb.rate)-pb.discountRs+pb.taxRs+pb.exciseDutyRs AS DECIMAL(9,3))) end 'Amount',			" +
                    "ibk.mrp,CASE WHEN @pWSale='Y' THEN gift/ruRatio ELSE gift END 'Gift',item 'Product',CASE WHEN @pWSale='Y' THEN pu.unit ELSE ru.unit END 'Unit',			" +
                    "ik.stockA 'Stock',pb.igId,pb.itemId,m.code 'makerCode',ruRatio,cm.profit,pb.batchId,CASE WHEN @pWSale='Y' THEN pu.upn ELSE ru.upn END 'upn',pb.accId,ig.bhMust,			" +
                    "CASE WHEN pb.utt='W' THEN pu.upn 			" +
                    "ELSE ru.upn END 'upn',pb.utt,pu.unit 'pUnit', convert(varchar,CAST(pb.taxRate AS DECIMAL(9,2))) 'taxRate',pb.billNo FROM salesReturnSub pb JOIN itemsMaster im ON pb.itemId=im.itemId AND pb.igId=im.igId  			" +
                    "JOIN itemsSub ib ON pb.itemId=ib.itemId AND pb.igId=ib.igId 			" +
                    "LEFT JOIN itemsGroup ig ON pb.igId=ig.igId			" +
                    "LEFT JOIN commodities cm ON  ig.cyId=cm.cyId			" +
                    "LEFT JOIN itemsStock ik ON pb.itemId=ik.itemId AND pb.igId=ik.igId and pb.locationId=ik.locationId			" +
                    "LEFT JOIN itemsBatchStock ibk ON pb.batchId=ibk.batchId			" +
                    "LEFT JOIN units pu ON im.unitId=pu.unitId LEFT JOIN units ru ON ib.unitId=ru.unitId left join makers m on im.makerId=m.makerId 			" +
                    "WHERE pb.srcId=@pSrcId and pb.locationId=@plocationId  ORDER BY slNo";

                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // This works like the sales check but without a wholesale flag. It returns 'Y'
                    // for a matching purchase, names the stored kind (Tax Invoice or Estimate)
                    // when the account differs, and returns the invalid-reference message when no
                    // purchase has that entry number.
                    s1 = "create PROC check_purReturn_matches_purchase(@pBillNo varchar(40)='NA',@pAccount tinyint=1) AS " +

                    "declare @pRetValue varchar(100);set @pRetValue='Y';" +
                    " if (select srcId from purchaseMaster where entryNo=@pBillNo and account=@pAccount) is null " +
                    " begin " +
                    " set @pRetValue=@pBillNo + ' is ' +(select " +
                    "case when account=1 then 'Tax Invoice' else 'Estimate' end" +
                    "       + ', cannot be Returned here..' " +
                    "from purchaseMaster where entryNo=@pBillNo) end" +

                    " if @pRetValue is null set @pRetValue=@pBillNo + ' is not a Valid Tax Invoice/Estimate Ref No..' " +
                    " select @pRetValue;";

                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // @pAdd = 'Y' inserts the master row. An edit first deletes every purReturnSub
                    // line and journal row of that srcId and location and then updates the master.
                    // The caller must therefore write the lines and the journal again after an
                    // edit. An employee number of '-Select One-' leaves returnedById at 0.
                    s1 = "ALTER  PROC add_edit_purReturnMaster (@pSrcId INT,@pEntryNo VARCHAR(15),@pAmount float,@pReturnDate SMALLDATETIME,			" +
                    "@pAccId SMALLINT,@pUsarId SMALLINT,@pInterState CHAR(1),@pDiscount FLOAT=0,@pExpenses FLOAT,@pReceived float,			" +
                    "@pLocationId SMALLINT,@pPaymentModeId SMALLINT=1,@pPurSrcId INT=0,@plmyuserId smallint,@pCtId smallint,@plmyDateId int,			" +
                    "@pReturnedByEmpNo varchar(25),@pRemoteSrcId int=0,@pExpenses2 float=0,@pExpFromParty FLOAT=0,			" +
                    "@pAccount smallint,@pTaxesAsSum float=0,@pAdd char(1)) 			" +

                    "AS declare @pReturnedById int;set @pReturnedById=0 if @pReturnedByEmpNo <> '-Select One-' 			" +
                    "Begin set @pReturnedById=(select employeeId from employees where employeeNo=@pReturnedByEmpNo) end 			" +

                    "if @pAdd='Y' begin INSERT INTO purReturnMaster(srcId,entryNo,amount,returnDate,accId,usarId,interState,discount,expenses, 			" +
                    "received,locationId,paymentModeId,account,purSrcId,lmyuserId,lmydateId,ctId,remoteSrcId,returnedById,expenses2, 			" +
                    "expFromParty,taxesAsSum) VALUES (@pSrcId,@pEntryNo,@pAmount,@pReturnDate,@pAccId,@pUsarId,@pInterState,@pDiscount, 			" +
                    "@pExpenses,@pReceived,@pLocationId,@pPaymentModeId,@pAccount,@pPurSrcId,@plmyuserId,@plmydateId,@pCtId,@pRemoteSrcId, 			" +
                    "@pReturnedById,@pExpenses2,@pExpFromParty,@pTaxesAsSum) 			" +
                    "end			" +
                    "else 			" +
                    "BEGIN			" +
                    "DELETE from  purReturnSub WHERE srcId=@pSrcId and locationId=@pLocationId			" +
                    "DELETE from  JOURNAL WHERE srcId=@pSrcId and locationId=@pLocationId			" +

                    "update purReturnMaster set amount=@pAmount,returnDate=@pReturnDate,accId=@pAccId,usarId=@pUsarId, 			" +
                    "interState=@pInterState,discount=@pDiscount,expenses=@pExpenses,received=@pReceived, 			" +
                    "paymentModeId=@pPaymentModeId,purSrcId=@pPurSrcId,lmyuserId=@plmyuserId,lmydateId=@plmydateId, 			" +
                    "remoteSrcId=@pRemoteSrcId,returnedById=@pReturnedById,expenses2=@pExpenses2,expFromParty=@pExpFromParty, 			" +
                    "taxesAsSum=@pTaxesAsSum WHERE srcId=@pSrcId and locationId=@pLocationId 			" +

                    "END";

                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // Unlike the sales return procedure, only @pQuantity is subtracted, not the
                    // gift. Location stock is matched on item, group and location. The batch row
                    // is matched on batchId when @pRemoteSrcId is 0 and on remoteBatchId
                    // otherwise, in both cases within the same location.
                    s1 = "ALTER PROC add_purReturnSub_edit_itemsBatchStock_edit_itemstock(@pSrcId INT=0,@pItemId INT,@pIgId SMALLINT,@pQuantity FLOAT,	" +
                    "@pRate FLOAT,@pDiscountRs FLOAT,@pGift FLOAT,@pSlNo SMALLINT,@pLocationId SMALLINT,@pDamage FLOAT,	" +
                    "@pTaxRs FLOAT,@pBatchId INTEGER,@pRemoteSrcId int=0,@pTaxRate float=0,	" +
                    "@pBillNo VARCHAR(40)='NA') 	" +

                    "AS INSERT INTO purReturnSub(srcId,itemId,igId,quantity,rate,discountRs,gift,slNo,	" +
                    "locationId,damage,taxRs,batchId,taxRate,billNo) 	" +

                    "VALUES (@pSrcId,@pItemId,@pIgId,@pQuantity,@pRate,@pDiscountRs,@pGift,@pSlNo,@pLocationId,	" +
                    "@pDamage,@pTaxRs,@pBatchId,@pTaxRate,@pBillNo)	" +

                    "UPDATE itemsStock SET stockA=stockA-@pQuantity where itemId=@pItemId AND igId=@pIgId AND locationId=@pLocationId	" +

                    "if @pRemoteSrcId=0    UPDATE itemsBatchStock SET stockA=stockA-@pQuantity where batchId=@pBatchId AND locationId=@pLocationId 	" +
                    "else    UPDATE itemsBatchStock SET stockA=stockA-@pQuantity where remoteBatchId=@pBatchId AND locationId=@pLocationId";

                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // The procedure returns 'N' when the return is allowed and a message
                    // otherwise. An unknown bill gives 'Invalid Bill No', and a bill from another
                    // supplier gives the supplier message. Otherwise it compares the purchased
                    // quantity of the item on that bill with the total already in purReturnSub for
                    // that billNo. Example: 10 purchased against 12 returned yields "Total Return
                    // Qty: 12 Exceeds Purchase Qty: 10 [...]". An item missing from the invoice
                    // sums to 0 and is always refused.
                    s1 = "CREATE PROC check_purchaseReturn_exceeds_qty(@pItemId INT,@pIgId SMALLINT,@pBillNo varchar(40)='NA',@pAccId INT) " +
                    "AS declare @pSoldQty float,@pReturnQty float,@pRetValue varchar(200);set @pRetValue='N'; " +
                    " declare @pSrcId int;set @pSrcId=(select srcId from purchaseMaster where entryNo=@pBillNo); " +
                    "if @pSrcId is null begin set @pRetValue='Invalid Bill No' end else " +
                    "if @pSrcId>0 begin " +
                    " declare @pCustId int;set @pCustId=(select accId from purchaseMaster where srcId=@pSrcId); " +
                    "if @pCustId<>@pAccId set @pRetValue='Purchase Invoice not Received from the Selected Supplier' end " +

                    "if @pRetValue='N' begin " +
                    " set @pSoldQty=(select sum(quantity) from purchaseSub where itemId=@pItemId and igId=@pIgId and srcId=@pSrcId)" +
                    "set @pReturnQty=(select sum(quantity) from purReturnSub where itemId=@pItemId and igId=@pIgId and billNo=@pBillNo)" +

                    "if @pSoldQty is null set @pSoldQty =0; if @pReturnQty is null set @pReturnQty =0; " +
                    "if @pSoldQty=0 OR @pSoldQty<@pReturnQty begin set @pRetValue='Total Return Qty: ' + convert(varchar,@pReturnQty) + ' Exceeds Purchase Qty: '" +
                    " + convert(varchar,@pSoldQty) + ' [Check Previous Returns from this Invoice. Ensure this Item appears in the Invoice]' end end " +

                    "select @pRetValue;";



                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // The marker is written inside the transaction as the last statement, so it
                    // exists only if every change above committed.
                    s1 = "INSERT INTO registrytable values('salePurchasereturnOK','1');";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    st.Commit();

                }

                catch (Exception ee3)
                {
                    st.Rollback();

                    s = "Q" + ee3.Message.ToString();
                    s1 = "INSERT INTO configureDatabaseErrMsg values(1,'" + ee3.ToString().Replace("'", "") + "')";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    return s;   //To Indicate THE ERROR MESSAGE PASSED TO CALLER

                }
            }

            // This step is marked by similaraccountsIncOk, written in its last batch.
            if (getSingleFieldT("registrytable", "COUNT(*) 'entries'", "fentry='similaraccountsIncOk'") == "0")
            {
                SqlTransaction st = con.BeginTransaction();
                cmdT.Transaction = st;

                try
                {
                    // This definition is replaced by a second ALTER of the same procedure further
                    // down in this step. After the commit, only the later text remains in the
                    // database.
                    s1 = "ALTER PROC add_edit_semesterNames(@pSemNameId SMALLINT,@pSemesterName VARCHAR(40),@pRelatedCourseId smallint=0," +
                    "@pAcronym varchar(6),@pCurrentBmId varchar(5)='0',@pPsemNameId smallint,@pDisplayOrder smallint) AS  " +

                    " set @pCurrentBmId=(select entryvalue from registrytable where fentry='dfbatchId') " +

                    " IF @pSemNameId=0 " +
                    "	BEGIN 		" +
                    "INSERT INTO semesterNames(semesterName,relatedCourseId,acronym,currentBmId,pSemNameId) " +
                    "       VALUES(@pSemesterName,@pRelatedCourseId,@pAcronym,@pCurrentBmId,@pPsemNameId) IF @@ROWCOUNT=1 SELECT @@IDENTITY ELSE SELECT -1 	END	" +
                    "ELSE 	BEGIN UPDATE semesterNames SET semesterName=@pSemesterName,acronym=@pAcronym,currentBmId=@pCurrentBmId, pSemNameId=@pPsemNameId " +

                    "WHERE semNameId=@pSemNameId       SELECT @pSemNameId END";

                    // Executes the first definition of add_edit_semesterNames within the step's
                    // transaction.
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();



                    s1 = "ALTER proc select_classDivision_detail_on_smId (@pSmId int) as select cdId,0 'S#',division'Division',fsubject'Medium',strength'Strength',block 'Block',roomno'Hall No', employeeNo+','+ employee'Class Teacher',cd.remarks'Remarks'   from classdivisions  cd  left join divisions dv on  dv.divisionid=cd.divisionid left join rooms rm on rm.roomId=cd.roomId  left join blocks bl on bl.blockId=rm.blockId left join  subjects sb on sb.subjectId=cd.languageId left join employees em on em.employeeId=cd.empId where cd.smId=@pSmId";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // The final definition also stores displayOrder. In both branches currentBmId
                    // is overwritten with the registry value dfbatchId, whatever the caller
                    // passes. An insert returns @@IDENTITY, or -1 when no row was inserted, and an
                    // update returns the id it was given.
                    s1 = "ALTER PROC add_edit_semesterNames(@pSemNameId SMALLINT,@pSemesterName VARCHAR(40),@pRelatedCourseId smallint=0,             " +
                    "@pAcronym varchar(6),@pCurrentBmId varchar(5)='0',@pPsemNameId smallint,@pDisplayOrder smallint) AS           " +

                    "set @pCurrentBmId=(select entryvalue from registrytable where fentry='dfbatchId')         " +

                    "IF @pSemNameId=0       " +
                    "	BEGIN     " +
                    "		INSERT INTO semesterNames(semesterName,relatedCourseId,acronym,currentBmId,pSemNameId,displayOrder)    " +
                    "       VALUES(@pSemesterName,@pRelatedCourseId,@pAcronym,@pCurrentBmId,@pPsemNameId,@pDisplayOrder) " +
                    "IF @@ROWCOUNT=1 SELECT @@IDENTITY ELSE SELECT -1  	END ELSE 	BEGIN " +
                    "		UPDATE semesterNames SET semesterName=@pSemesterName,acronym=@pAcronym,currentBmId=@pCurrentBmId,     " +
                    "pSemNameId=@pPsemNameId,displayOrder=@pDisplayOrder WHERE semNameId=@pSemNameId     SELECT @pSemNameId END";

                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();


                    // The procedure finds the semester rows of the previous and current batch for
                    // the same course and semester name, and a missing one counts as 0. When both
                    // exist, the fee masters are copied with each due date and the super date
                    // moved one year later, and the old sfmId is kept in tempId. The fee lines are
                    // then copied by joining on tempId. tempId is reset to 0 across the table
                    // first, so only rows from this copy carry a link to a source row. The result
                    // is 'Y', 'No, Prev Year Data' or 'No, Invalid Entry'.
                    s1 = "ALTER PROC copy_prevYear_batch_fee_to_currentYear_smId_based(@pCourse varchar(40),@pPrevBatchName varchar(40), " +
                    "@pSemName varchar(40),@pCurrBatchName varchar(40)) AS " +

                    "declare @pPrevSmId smallint,@pCurrSmId smallint,@pRetValue varchar(40); set @pRetValue='Y' " +
                    "set @pPrevSmId=(SELECT smId FROM semesterMaster sm   " +
                    "  LEFT JOIN semesterNames sn ON sm.semNameId=sn.semNameId  " +
                    "  LEFT JOIN batchMaster bm ON sm.bmId=bm.bmId " +
                    " LEFT JOIN studentCourses sc ON sm.courseId=sc.courseId " +
                    "WHERE sc.course=@pCourse and bm.batchName=@pPrevBatchName and sn.semesterName=@pSemName) " +
                    "if @pPrevSmId is null set @pPrevSmId=0 " +
                    "if @pPrevSmId>0 begin " +
                    "set @pCurrSmId=(SELECT smId FROM semesterMaster sm " +
                    "	 LEFT JOIN semesterNames sn ON sm.semNameId=sn.semNameId " +
                    " LEFT JOIN batchMaster bm ON sm.bmId=bm.bmId " +
                    "LEFT JOIN studentCourses sc ON sm.courseId=sc.courseId " +
                    "WHERE sc.course=@pCourse and bm.batchName=@pCurrBatchName and sn.semesterName=@pSemName) " +
                    "if @pCurrSmId is null set @pCurrSmId=0 end " +
                    "if @pPrevSmId>0 and @pCurrSmId>0 begin " +
                    "update semFEEmaster set tempId=0 insert into semFeeMaster(smId,instalment,typeId,duedate1,fine1,duedate2,fine2,superdate,superfine,tempId) " +
                    " select @pCurrSmId,instalment,typeId,dateadd(year,1,duedate1),fine1,dateadd(year,1,duedate2), " +

                    " fine2,dateadd(year,1,superdate),superfine,sfmId from semFEEmaster where smId=@pPrevSmId " +
                    "      insert into semFEESUB select sm.sfmId,feeId,feeamount from semFEEmaster sm join semFEESUB sb on sm.tempId=sb.sfmId " +
                    "   where sm.smId=@pCurrSmId " +

                    "end else " +
                    "begin if @pPrevSmId=0  " +
                    "  set @pRetValue='No, Prev Year Data'" +

                    "else if @pCurrSmId=0  " +
                    "  set @pRetValue='No, Invalid Entry' " +
                    "end " +
                    "select @pRetValue";

                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    //MISC UPDATION
                    s1 = "update similaraccounts set balancetype=2 where mainheadid=64 and balancetype=1;" +
                    "update accounts set balancetype=2 where mainheadid=64 and balancetype=1;" +

                    "INSERT INTO registrytable values('similaraccountsIncOk','1');";
                    // Accounts and similaraccounts under main head 64 whose balancetype is 1 are
                    // switched to 2. The marker is written in the same batch.
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    st.Commit();

                }

                catch (Exception ee3)
                {
                    st.Rollback();

                    s = "Q" + ee3.Message.ToString();
                    s1 = "INSERT INTO configureDatabaseErrMsg values(1,'" + ee3.ToString().Replace("'", "") + "')";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    return s;   //To Indicate THE ERROR MESSAGE PASSED TO CALLER

                }
            }

            // This step is marked by getsemDetailsonbatch, inserted after the procedure in the
            // same transaction.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='getsemDetailsonbatch'") == "0")
            {
                SqlTransaction st = con.BeginTransaction();
                cmdT.Transaction = st;

                try
                {
                    // The procedure returns semNameId and relatedCourseId for each semester name
                    // whose currentBmId is the batch with the given name. The result has one row
                    // per such semester and no rows for an unknown batch.
                    s1 = "create proc get_semDetails_on_batch(@pBatchName varchar(50)) as select semNameId,relatedCourseId   from semesterNames sn join batchMaster bn on sn.currentBmId=bn.bmId where bn.batchName=@pBatchName";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    s1 = "INSERT INTO registrytable values('getsemDetailsonbatch','1');";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    st.Commit();
                }

                catch (Exception ee3)
                {
                    st.Rollback();

                    s = "Q" + ee3.Message.ToString();
                    s1 = "INSERT INTO configureDatabaseErrMsg values(1,'" + ee3.ToString().Replace("'", "") + "')";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    return s;   //To Indicate THE ERROR MESSAGE PASSED TO CALLER

                }
            }

            // This step uses no explicit transaction. If the second batch fails after the first
            // succeeds, the procedure change stays but the marker is missing, and the ALTER simply
            // runs again on the next call.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='menuExpansionNdx'") == "0")
            {
                // Due is the sum of feeAmount over type 1 fee masters of the semester. Paid is the
                // sum of totalPaid over the student's type 1 payments in that semester. A sum over
                // no rows is null and is turned into 0, so a student with no admission fee gets 0
                // and 0.
                s1 = "ALTER proc get_admission_fee_details_on_smId_studId(@pSmId smallint,@pStudId int) as declare @pAdmissionFeeDue float,@pAdmissionFeePaid float set @pAdmissionFeeDue=(select sum(feeAmount) from semFeeMaster sm inner join semFeeSub sb on sm.sfmId=sb.sfmId     where sm.smId=@pSmId and sm.typeId=1) set @pAdmissionFeePaid=(select sum(totalPaid) from feePaymentMaster where studId=@pStudId and smId=@pSmId and typeId=1) if @pAdmissionFeeDue is null set @pAdmissionFeeDue=0 if @pAdmissionFeePaid is null set @pAdmissionFeePaid=0 select @pAdmissionFeeDue 'admissionFeeDue',@pAdmissionFeePaid 'admissionFeePaid'";
                cmdT.CommandText = s1;
                cmdT.ExecuteNonQuery();

                // Adds prevYearCollections with value 0 together with the menuExpansionNdx marker.
                s1 = "insert into registrytable values('prevYearCollections',0);INSERT INTO registrytable values('menuExpansionNdx','1');";
                cmdT.CommandText = s1;
                cmdT.ExecuteNonQuery();
            }

            // This block runs only while the getsemDetailsonbatch entry is absent. Its last batch
            // writes the same two registry entries as the menuExpansionNdx step.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='getsemDetailsonbatch'") == "0")
            {
                SqlTransaction st = con.BeginTransaction();
                cmdT.Transaction = st;

                try
                {
                    // The procedure returns the lowest displayorder among menubar rows with the
                    // given main menu text, or no row when none match.
                    s1 = "ALTER proc get_menubar_displayOrder_on_mainMenu(@pMainMenu varchar(40)) as select top 1 displayorder from menubar where mainMenu=@pMainMenu order by displayorder";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // The procedure returns the opening debit and credit of every account under
                    // the named main head and subhead. A subhead of 'NA' keeps @pSubHeadId at 0,
                    // which selects accounts that have no subhead. Opening amounts are journal
                    // lines on @pDate whose other side is 0 and whose firmId equals the category
                    // id. Only account 1 and the accounts linked to that category are included. A
                    // missing amount shows as 0, formatted with 2 or 3 decimals by @pDc.
                    s1 = "CREATE PROC get_openingBalance_of_accounts_under_mainHead_subhead(@pCategory varchar(50),@pDate smalldatetime, @pDc tinyint,@pMainHead varchar(50),@pSubHead varchar(50))" +
                    "as Declare @pCatId smallint,@pMainHeadId smallint,@pSubHeadId smallint; set @pSubHeadId=0;" +
                    "set @pCatId=(select catId from accountcategories where fcategory=@pCategory) " +
                    "set @pMainHeadId=(select headId from heads where head=@pMainHead and headType='M') " +

                    "if @pSubHead<>'NA' begin set @pSubHeadId=(select headId from heads where head=@pSubHead and headType='U') end " +

                    "select 0 'S#',a.accId,@pCatId 'catId',a.account 'Name of Account [A/c Name]', " +
                    "case when @pDc=2 then convert(varchar,CAST(case when j.amount is null then 0 else j.amount end AS DECIMAL(12,2))) else convert(varchar,CAST(case when j.amount is null then 0 else j.amount end AS DECIMAL(12,3))) end 'debitAmount', " +
                    "case when @pDc=2 then convert(varchar,CAST(case when j2.amount is null then 0 else j2.amount end AS DECIMAL(12,2))) else convert(varchar,CAST(case when j2.amount is null then 0 else j2.amount end AS DECIMAL(12,3))) end 'creditAmount'  " +
                    "from accounts a  LEFT JOIN (select debitAccId,amount from journal j join sources s on j.srcId=s.srcId where s.fdate=@pDate and creditAccId=0 and j.firmId=@pCatId)j on a.accId=j.debitAccId " +
                    "LEFT JOIN (select creditAccId,amount from journal j join sources s on j.srcId=s.srcId where s.fdate=@pDate and debitAccId=0 and j.firmId=@pCatId)j2 on a.accId=j2.creditAccId " +
                    "where a.mainHeadId=@pMainHeadId and a.subHeadId=@pSubHeadId and (a.accId=1 or a.accId in(select accId from accountVsCategory where catId=@pCatId)) order BY a.mainHeadId,a.subheadId,a.account";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // This variant covers every main head with headId up to 50. It reports the
                    // same opening amounts as Receivale and Payable, and its journal subqueries do
                    // not filter on firmId.
                    s1 = "alter PROC get_openingBalance_of_accounts_under_real_mainHeads(@pCategory varchar(50),@pDate smalldatetime,@pDc tinyint)" +
                    "as Declare @pCatId smallint;set @pCatId=(select catId from accountcategories where fcategory=@pCategory) " +
                    "select 0 'S#',a.accId,@pCatId 'catId',a.account 'Name of Account [A/c Name]', " +
                    "case when @pDc=2 then convert(varchar,CAST(case when j.amount is null then 0 else j.amount end AS DECIMAL(12,2))) else convert(varchar,CAST(case when j.amount is null then 0 else j.amount end AS DECIMAL(12,3))) end 'Receivale', " +
                    "case when @pDc=2 then convert(varchar,CAST(case when j2.amount is null then 0 else j2.amount end AS DECIMAL(12,2))) else convert(varchar,CAST(case when j2.amount is null then 0 else j2.amount end AS DECIMAL(12,3))) end 'Payable'  " +
                    "from accounts a  LEFT JOIN (select debitAccId,amount from journal j join sources s on j.srcId=s.srcId where s.fdate=@pDate and creditAccId=0)j on a.accId=j.debitAccId " +
                    "LEFT JOIN (select creditAccId,amount from journal j join sources s on j.srcId=s.srcId where s.fdate=@pDate and debitAccId=0)j2 on a.accId=j2.creditAccId " +
                    "where a.mainHeadId in(select headId from heads where headtype='M' and headId<=50) and (a.accId=1 or a.accId in(select accId from accountVsCategory where catId=@pCatId)) order BY a.mainHeadId,a.subheadId,a.account";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // With @pOpEntry = 'Y', the procedure reads the single opening debit and
                    // credit lines dated @pOpDate. Otherwise it sums every debit and every credit
                    // of the account from @pOpDate to @pDate inclusive. Either way it returns
                    // debit minus credit, with nulls treated as 0. Example: debits of 500 and
                    // credits of 200 give 300.
                    s1 = "alter proc get_openingbalance(@pAccId smallint,@pDate smalldatetime,@pOpDate smalldatetime,@pOpEntry char(1)='N',@pCatId smallint=1) as " +
                    " declare @pDebitBalance float,@pCreditBalance float; set @pCreditBalance=0;set @pDebitBalance=0;  " +

                    "IF @pOpEntry='Y'   " +
                    "BEGIN   set @pDebitBalance=(select amount from journal j join sources s on j.srcId=s.srcId where debitAccId=@pAccId and   " +
                    "creditAccId=0 and firmId=@pCatId and fdate=@pOpDate)" +
                    "  set @pCreditBalance=(select amount from journal j join sources s on j.srcId=s.srcId where debitAccId=0 and   creditAccId=@pAccId and " +
                    "firmId=@pCatId and fdate=@pOpDate)   END " +

                    " ELSE  BEGIN  " +
                    "set @pDebitBalance=(select sum(amount) from journal j join sources s on j.srcId=s.srcId where debitAccId=@pAccId " +
                    "  and fdate between @pOpDate and @pDate and firmId=@pCatId)" +
                    "  set @pCreditBalance=(select sum(amount) from journal j join sources s on j.srcId=s.srcId where creditAccId=@pAccId  " +
                    " and fdate between @pOpDate and @pDate and firmId=@pCatId)  END  " +

                    "if @pDebitBalance is null  set @pDebitBalance=0 if @pCreditBalance is null set @pCreditBalance=0 select @pDebitBalance-@pCreditBalance 'opBalance'";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // This works like get_openingbalance but sums over every account whose
                    // subHeadId is the named subhead (headType 'U') instead of one account. It
                    // therefore gives one combined balance for all bank accounts under that
                    // subhead.
                    s1 = "create proc get_openingbalance_bank(@pBankSubHead varchar(50),@pDate smalldatetime,@pOpDate smalldatetime=@pDate,@pOpEntry char(1)='N',@pCatId smallint=0) as declare @pDebitBalance float,@pCreditBalance float; set @pCreditBalance=0;set @pDebitBalance=0; " +

                    "declare @pCashAtBankSubheadId smallint;set @pCashAtBankSubheadId=(select headId from heads where head=@pBankSubHead AND headType='U') " +

                    "IF @pOpEntry='Y'   " +
                    "BEGIN   " +
                    "set @pDebitBalance=(select sum(amount) from journal j join sources s on j.srcId=s.srcId where debitAccId in(select accId from accounts where subHeadId=@pCashAtBankSubheadId) and " +
                    "  creditAccId=0 and firmId=@pCatId and fdate=@pOpDate)" +
                    "  set @pCreditBalance=(select sum(amount) from journal j join sources s on j.srcId=s.srcId where debitAccId=0 and " +
                    "  creditAccId in(select accId from accounts where subHeadId=@pCashAtBankSubheadId) and firmId=@pCatId and fdate=@pOpDate)   END " +  
                     " ELSE  " +
                     "  BEGIN  " +
                     "  set @pDebitBalance=(select sum(amount) from journal j join sources s on j.srcId=s.srcId where debitAccId in(select accId from accounts where subHeadId=@pCashAtBankSubheadId) " +
                     "  and fdate between @pOpDate and @pDate and firmId=@pCatId)" +
                     "  set @pCreditBalance=(select sum(amount) from journal j join sources s on j.srcId=s.srcId where creditAccId in(select accId from accounts where subHeadId=@pCashAtBankSubheadId) " +
                     "  and fdate between @pOpDate and @pDate and firmId=@pCatId)  " +
                     "END  " +
                     "if @pDebitBalance is null  set @pDebitBalance=0 if @pCreditBalance is null set @pCreditBalance=0 select @pDebitBalance-@pCreditBalance 'opBalance';";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    s1 = "insert into registrytable values('prevYearCollections',0);INSERT INTO registrytable values('menuExpansionNdx','1');";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // Commits the reporting procedures and the two registry entries together.
                    st.Commit();
                }
                catch (Exception ee3)
                {
                    st.Rollback();

                    s = "Q" + ee3.Message.ToString();
                    s1 = "INSERT INTO configureDatabaseErrMsg values(1,'" + ee3.ToString().Replace("'", "") + "')";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    return s;   //To Indicate THE ERROR MESSAGE PASSED TO CALLER

                }
            }

            // This step is marked by punchingAndSms, inserted with value 0. The guard only counts
            // rows, so the value does not affect whether the step runs again.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='punchingAndSms'") == "0")
            {
                SqlTransaction st = con.BeginTransaction();
                cmdT.Transaction = st;

                try
                {
                    // Creates the attendance tables. The master's primary key on date, semester
                    // and division allows one register per division per day. The sub tables are
                    // linked only by id columns and declare no keys.
                    s1 = "CREATE TABLE studAttendanceMaster(amId int IDENTITY,fdate smalldatetime,smId smallint,divisionId smallint,cyUserId smallint,lmyUserId smallint,lmyDateId int,remarks varchar(200),PRIMARY KEY(fdate,smId,divisionId));" +
                    "CREATE TABLE studAttendanceSub(amId int,studId smallint,present char(1),present2 float,smsSent tinyint default 0)" +
                    "CREATE TABLE studAttendanceSub2(dateId int,linkId int,fstatus tinyint,studId smallint default 0,intime char(5),outtime char(5))";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // Adds a stateId and a bankDetails entry to companytable, SMS settings to
                    // companytablesms with placeholder 'NA' values except countryCode, and the
                    // punching and SMS flags and timer values to registryTable.
                    s1 = "insert into companytable values('stateId','5');insert into companytable values('bankDetails','A/c No:xxxxxxxxxxxxx  Bank:Example Bank,Main Branch,  IFSC:XXXX0000000');" +

                    "insert into companytablesms values('phoneNoInSms','NA',14);insert into companytablesms values('SMSUserIdCap','NA',14);" +
                    "insert into companytablesms values('SMSPwdCap','NA',14);insert into companytablesms values('senderIdCap','NA',14);" +
                    "insert into companytablesms values('toCap','NA',14);insert into companytablesms values('msgCap','NA',14);" +
                    "insert into companytablesms values('route','NA',14);insert into companytablesms values('routeCap','NA',14);" +
                    "insert into companytablesms values('countryCode','91',14);" +

                    "insert into registryTable values('punchingAndSms',0);insert into registryTable values('punchingTimerDelay',3);" +
                    "insert into registryTable values('punchingInOutClear',0);insert into registryTable values('sendOutSms',0);" +
                    "insert into registryTable values('sendGroupSms',0);insert into registryTable values('sendInSms',0);" +
                    "insert into registryTable values('smsTimerDelay',2);";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    st.Commit();
                }
                catch (Exception ee3)
                {
                    st.Rollback();

                    s = "Q" + ee3.Message.ToString();
                    s1 = "INSERT INTO configureDatabaseErrMsg values(1,'" + ee3.ToString().Replace("'", "") + "')";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    return s;   //To Indicate THE ERROR MESSAGE PASSED TO CALLER

                }
            }

            // This step is marked by empPunchingSms, written at the end of its last batch.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='empPunchingSms'") == "0")
            {
                SqlTransaction st = con.BeginTransaction();
                cmdT.Transaction = st;

                try
                {
                    // The procedure inserts a designation when @pAdd = 'Y' and otherwise updates
                    // the row with @pDesignationId. Because the table is rebuilt with an identity
                    // column below, inserts take their id from that identity.
                    s1 = "create proc add_edit_designations(@pDesignationId smallint,@pDesignation varchar(50),@pAcronym varchar(10), " +
                    " @pType char(1),@pDpNo smallint,@pAdd char(1))as " +
                    " if @pAdd='Y' " +
                    " insert into designations(designation,acronym,ftype,dpNo) values(@pDesignation,@pAcronym,@pType,@pDpNo) " +
                    " else  " +
                    "  update designations set designation=@pDesignation,acronym=@pAcronym,ftype=@pType,dpNo=@pDpNo where " +
                    " designationId=@pDesignationId ";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // The procedure upserts the employee's address row for the given ksa value. It
                    // counts the existing rows and inserts when there are none, otherwise it
                    // updates them. '-Select One-' for relation and 'NA' for state leave those ids
                    // at 0.
                    s1 = "ALTER PROC add_employeeAddressSub(@pEmployeeId smallint,@pAddress VARCHAR(200),@pPhone VARCHAR(15),@pMobile VARCHAR(15),@pEmail VARCHAR(40),	" +
                    "@pContactName VARCHAR(50),@pRelation VARCHAR(50),@pContactPhone VARCHAR(15),@pContactMobile VARCHAR(15),@pKsa char(1),@pState varchar(50)='NA') as		" +
                    "declare @pRelationId smallint,@pStateId smallint,@pEntries tinyint;SET @pRelationId=0;SET @pStateId=0		" +
                    "if @pRelation<>'-Select One-' set @pRelationId=(SELECT relationId FROM relations WHERE relation=@pRelation)		" +
                    "if @pState<>'NA' set @pStateId=(SELECT stateId FROM states WHERE fstate=@pState)set @pEntries=(SELECT count(*) FROM employeeAddressSub WHERE employeeId=@pEmployeeId and ksa=@pKsa)		" +
                    "if @pEntries is null or @pEntries=0 			" +
                    "BEGIN 			" +
                    "INSERT INTO employeeAddressSub(employeeId,faddress,phone,mobile,email,contactName,relationId, 			" +
                    "contactphone,contactmobile,ksa,stateId)		" +
                    "VALUES(@pEmployeeId,@pAddress,@pPhone,@pMobile,@pEmail,@pContactName, 			" +
                    "@pRelationId,@pContactPhone,@pContactMobile,@pKsa,@pStateId) 			" +
                    "END 			" +
                    "else BEGIN 			" +
                    "update employeeAddressSub set faddress=@pAddress,phone=@pPhone,mobile=@pMobile,email=@pEmail,contactName=@pContactName,	" +
                    "relationId=@pRelationId,contactphone=@pContactPhone,contactmobile=@pContactMobile,stateId=@pStateId 	" +
                    "WHERE employeeId=@pEmployeeId and ksa=@pKsa 	" +
                    "END";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // The current designations are copied with SELECT *, which works only while
                    // the old table has exactly these five columns in this order. The original is
                    // then dropped so that it can be recreated.
                    s1 = "CREATE TABLE designations2(designationId smallint,designation varchar(50),acronym varchar(40),ftype char(1),dpNo smallint);insert into designations2 select * from designations;drop TABLE designations;";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // Rows are reinserted without their old ids, so they get new identity values
                    // starting at 10. Employees and supplier contacts follow their designation to its
                    // new id by name; employees whose designationId is no longer found are set to 15.
                    s1 = "CREATE TABLE designations(designationId smallint IDENTITY (10,1),designation varchar(50) unique,acronym varchar(40),ftype char(1),dpNo smallint);insert into designations select designation,acronym,ftype,dpNo from designations2;"
                    + "update employees set designationId=(select n.designationId from designations n join designations2 o on n.designation=o.designation where o.designationId=employees.designationId) where designationId in(select designationId from designations2);"
                    + "update customers set ContactdsgnId=(select n.designationId from designations n join designations2 o on n.designation=o.designation where o.designationId=customers.ContactdsgnId) where ContactdsgnId in(select designationId from designations2);"
                    + "update employees set designationId=15 where designationId not in(select designationId from designations);drop TABLE designations2;delete from MENUBAR where  displayOrder=12540;insert into deletions values('customers','accId;accId;accId;accId;accId;debitaccId;creditaccId;accId','salesMaster;salesReturnMaster;purchaseMaster;purReturnMaster;pOrderMaster;journal;journal;nonCashSources','Sale;Sales Return;Purchase;Purchase Return;Purchase Order;Payment;Payment;Payment-Check etc');insert into registryTable values('enablePunchingSms',0);insert into registryTable values('empPunchingSms',1);";
                    // The new unique constraint on designation makes a duplicate name in the old
                    // table fail the insert, which rolls back the whole step. The deletions row
                    // lists eight columns, eight tables and eight labels that match by position.
                    // enablePunchingSms is written here as 0, so the later step that writes 1 does
                    // nothing when this step ran first.
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    st.Commit();
                }

                catch (Exception ee3)
                {
                    st.Rollback();

                    s = "Q" + ee3.Message.ToString();
                    s1 = "INSERT INTO configureDatabaseErrMsg values(1,'" + ee3.ToString().Replace("'", "") + "')";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    return s;   //To Indicate THE ERROR MESSAGE PASSED TO CALLER

                }
            }

            // This step has no registry marker. The existence of the accounts.rpb column is the
            // marker, so the step reruns after a rollback.
            if (!fieldExists("accounts", "rpb"))
            {
                SqlTransaction st = con.BeginTransaction();
                cmdT.Transaction = st;

                try
                {
                    // The column is added in its own batch. The updates below refer to it, and SQL
                    // Server compiles a whole batch before running it, so it could not resolve rpb
                    // if both were in one batch.
                    s1 = "alter table accounts add rpb char(1)";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // The order of the updates matters. Balance type 2 becomes 'R' and type 1
                    // becomes 'P'. Then every account under the CASH AT BANK or BANK WITH
                    // OVERDRAFT subheads is set to 'B', overriding its earlier value. Accounts
                    // with any other balancetype keep rpb null.
                    s1 = "update accounts set rpb='R' where balancetype=2;" +
                    "update accounts set rpb='P' where balancetype=1;" +
                    "update accounts set rpb='B' where SUBHEADID IN(SELECT HEADID FROM HEADS where head in('CASH AT BANK','BANK WITH OVERDRAFT'))";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // With @pAccId = 0 the procedure inserts the account and returns its new
                    // identity, or -1 when no row was inserted. Otherwise it updates the account
                    // and returns @pAccId. rpb defaults to 'B' when the caller does not pass it.
                    s1 = "ALTER PROC add_edit_accounts(@pAccId SMALLINT,@pAccount VARCHAR(60),@pMainHeadId TINYINT,	" +
                    "@pSubHeadId TINYINT,@pBalancePeriod TINYINT,@pBalanceNature TINYINT,@pBalanceType TINYINT,	" +
                    "@pAccountType TINYINT,@pParentAccId TINYINT,@pFormalName VARCHAR(60),@pAkount TINYINT=1, 	" +
                    "@pLmyUserId smallint,@pLmyDate VARCHAR(15),@pCatId smallint,@pRpb CHAR(1)='B') AS	" +
                    "if @pAccId=0 	BEGIN 	" +
                    " INSERT INTO accounts(account ,mainHeadId, subHeadId ,balancePeriod,balanceNature,balanceType, 	" +
                    " accountType,parentAccId,formalName, 	akount,LmyUserId,lmyDate,catId,rpb) VALUES 	" +
                    " (@pAccount,@pMainHeadId,@pSubHeadId,@pBalancePeriod,@pBalanceNature,@pBalanceType, @pAccountType, 	" +
                    "  @pParentAccId,@pFormalName,@pAkount,@pLmyUserId,@pLmyDate,@pCatId,@pRpb) 	" +
                    " IF @@ROWCOUNT=1 SELECT @@IDENTITY ELSE SELECT -1  	END ELSE 	BEGIN 	" +
                    "update accounts set account=@pAccount ,mainHeadId=@pMainHeadId, 	" +
                    "subHeadId=@pSubHeadId ,balancePeriod=@pBalancePeriod,balanceNature=@pBalanceNature, 	" +
                    "balanceType=@pBalanceType,accountType=@pAccountType,parentAccId=@pParentAccId, 	" +
                    "formalName=@pFormalName,akount=@pAkount,LmyUserId=@pLmyUserId,lmyDate=@pLmyDate,catId=@pCatId,rpb=@pRpb 	" +
                    "WHERE accId=@pAccId  	SELECT @pAccId  	END";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // When the charity or medicalStore registry value is 1, the procedure lists
                    // every account except customers. Otherwise it also leaves out accounts found
                    // in teams. Balance period, nature and type codes are turned into text, and a
                    // missing subhead or parent shows as 'NA'.
                    s1 = "ALTER PROC select_accounts_all AS " +

                    "declare @pCharity char(1),@pMedicalStore char(1)	" +
                    "set @pCharity=(select entryvalue from registrytable where fentry='charity')	" +
                    "set @pMedicalStore=(select entryvalue from registrytable where fentry='medicalStore')	" +

                    "if @pCharity=1 or @pMedicalStore=1 	" +
                    "select 0 'S#',  a1.accId,a1.account,mh.head 'mainHead', case when a1.subHeadId=0  	" +
                    "then 'NA' else sh.head end as 'subHead', case when a1.parentAccId=0 then 'NA' else a2.account  	" +
                    "end as 'parentAccount',a1.formalName,case a1.balancePeriod when 1 then 'Daily' when 2 then 'Monthly' when 3 then 'Annually' end 	" +
                    " as balancePeriod, " +
                    "case a1.balanceNature when 1	then 'Balanced' when 2 then 'Totaled' end as balanceNature,  	" +
                    "case a1.balanceType when 1 then 'Debit' when 2 then 'Credit' end as balanceType,a1.accountType,a1.akount,a1.rpb from accounts a1 	" +
                    "LEFT JOIN accounts a2 ON a1.parentAccId=a2.accId INNER JOIN heads mh on a1.mainHeadId=mh.headId and mh.headType='M'  	" +
                    "LEFT JOIN heads sh on a1.subHeadId=sh.headId and sh.headType='U' where a1.accid not in (select accId from customers) 	" +
                    "order by a1.account 	" +

                    "else select 0 'S#',  a1.accId,a1.account,mh.head 'mainHead', case when a1.subHeadId=0  	" +
                    "then 'NA' else sh.head end as 'subHead', case when a1.parentAccId=0 then 'NA' else a2.account end as 'parentAccount',a1.formalName, 	" +
                    "case a1.balancePeriod when 1 then 'Daily' when 2 then 'Monthly' when 3 then 'Annually' end as balancePeriod, case a1.balanceNature when 1  	" +
                    "then 'Balanced' when 2 then 'Totaled' end as balanceNature,case a1.balanceType when 1 then 'Debit' when 2 then 'Credit' end as balanceType, 	" +
                    "a1.accountType,a1.akount,a1.rpb from accounts a1 LEFT JOIN accounts a2 ON a1.parentAccId=a2.accId   	" +
                    "INNER JOIN heads mh on a1.mainHeadId=mh.headId and mh.headType='M' LEFT JOIN heads sh on a1.subHeadId=sh.headId and sh.headType='U' 	" +
                    "where a1.accId not in (select accId from customers UNION select accId from teams) 	" +
                    "order by a1.account";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    // This is the same listing as select_accounts_all, limited to accounts linked
                    // to the category with the given fcategory name.
                    s1 = "ALTER PROC select_accounts_all_on_account_Category(@pCategory varchar(50)) AS " +
                    "declare @pCharity char(1),@pMedicalStore char(1)	" +
                    "set @pCharity=(select entryvalue from registrytable where fentry='charity')	" +
                    "set @pMedicalStore=(select entryvalue from registrytable where fentry='medicalStore')	" +
                    "if @pCharity=1 or @pMedicalStore=1 	" +

                    "select 0 'S#',a1.accId,a1.account,mh.head 'mainHead', case when a1.subHeadId=0 then 'NA' else sh.head end as 'subHead', 	" +
                    "case when a1.parentAccId=0 then 'NA' else a2.account end as 'parentAccount',a1.formalName,  	" +
                    "case a1.balancePeriod when 1 then 'Daily' when 2 then 'Monthly' when 3 then 'Annually' end as balancePeriod,  	" +
                    "case a1.balanceNature when 1 then 'Balanced' when 2 then 'Totaled' end as balanceNature, 	" +
                    "case a1.balanceType when 1 then 'Debit' when 2 then 'Credit' end as balanceType,a1.accountType,a1.akount,a1.rpb  	" +
                    "from accounts a1  LEFT JOIN accounts a2 ON a1.parentAccId=a2.accId INNER JOIN heads mh on a1.mainHeadId=mh.headId and mh.headType='M' 	" +
                    "LEFT JOIN heads sh on a1.subHeadId=sh.headId and sh.headType='U' 	" +
                    "where a1.accId in(select accId from accountVsCategory av join accountCategories ac  	" +
                    "on av.catId=ac.catId where ac.fcategory=@pCategory) and a1.accid not in (select accId from customers) 	" +
                    "order by a1.account 	" +

                    "ELSE select 0 'S#',a1.accId,a1.account,mh.head 'mainHead', case when a1.subHeadId=0 then 'NA' else sh.head end as 'subHead',  	" +
                    "case when a1.parentAccId=0 then 'NA' else a2.account end as 'parentAccount',a1.formalName,  	" +
                    "case a1.balancePeriod when 1 then 'Daily' when 2 then 'Monthly' when 3 then 'Annually' end as balancePeriod,  	" +
                    "case a1.balanceNature when 1 then 'Balanced' when 2 then 'Totaled' end as balanceNature,  	" +
                    "case a1.balanceType when 1 then 'Debit' when 2 then 'Credit' end as balanceType,a1.accountType,a1.akount,a1.rpb  	" +
                    "from accounts a1  LEFT JOIN accounts a2 ON a1.parentAccId=a2.accId 	" +
                    "INNER JOIN heads mh on a1.mainHeadId=mh.headId and mh.headType='M'  	" +
                    "LEFT JOIN heads sh on  a1.subHeadId=sh.headId and sh.headType='U' where a1.accId in(select accId from accountVsCategory av  	" +
                    "join accountCategories ac on av.catId=ac.catId where ac.fcategory=@pCategory) 	" +
                    "and a1.accid not in (select accId from customers UNION select accId from teams) 	" +
                    "order by a1.account";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    st.Commit();
                }

                catch (Exception ee3)
                {
                    st.Rollback();

                    s = "Q" + ee3.Message.ToString();
                    s1 = "INSERT INTO configureDatabaseErrMsg values(1,'" + ee3.ToString().Replace("'", "") + "')";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    return s;   //To Indicate THE ERROR MESSAGE PASSED TO CALLER

                }
            }

            // This step only adds the feePaymentMasterDay setting with value 150, inside its own
            // transaction.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='feePaymentMasterDay'") == "0")
            {
                SqlTransaction st = con.BeginTransaction();
                cmdT.Transaction = st;

                try
                {
                    s1 = "INSERT INTO registrytable values('feePaymentMasterDay','150');";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    st.Commit();
                }

                catch (Exception ee3)
                {
                    // A failure here is rolled back and recorded in s, but it is not logged and
                    // does not stop the method. The remaining steps still run, and the returned
                    // text starts with "Q".
                    st.Rollback();

                    s = "Q" + ee3.Message.ToString();
                }
            }

            // The following three steps add or change registry and user data without a
            // transaction. Each batch commits as it runs, and the marker sits in the same batch.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='shotKitAuto'") == "0")
            {
                s1 = "INSERT INTO registrytable values('shotKitAuto','0');";
                cmdT.CommandText = s1;
                cmdT.ExecuteNonQuery();
            }

            // The entry is written as '1' only when no earlier step created it.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='enablePunchingSms'") == "0")
            {
                s1 = "INSERT INTO registrytable values('enablePunchingSms','1');";
                cmdT.CommandText = s1;
                cmdT.ExecuteNonQuery();
            }

            // Sets the login names and stored password values of user rows 2 and 3, then writes
            // the usarIdAdminOK marker so that this happens only once.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='usarIdAdminOK'") == "0")
            {
                s1 = "update users set usar='admin', pazword='<ADMIN_PASSWORD_ENCRYPTED>' where userId=2;" +
                "update users set usar='staff',pazword='<STAFF_PASSWORD_ENCRYPTED>' where userId=3;" +
                "INSERT INTO registrytable values('usarIdAdminOK','1');";
                cmdT.CommandText = s1;
                cmdT.ExecuteNonQuery();
            }

            // This step is marked by salesMasterPmId.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='salesMasterPmId'") == "0")
            {
                SqlTransaction st = con.BeginTransaction();
                cmdT.Transaction = st;

                try
                {

                    // Renames salesMaster.paymentModeId to pmId. The rename runs inside the
                    // transaction, so a failure in the marker insert also undoes the rename.
                    s1 = "sp_rename 'salesMaster.paymentModeId','pmId','column'";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    //MISC UPDATION
                    s1 = "INSERT INTO registrytable values('salesMasterPmId','1');";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    st.Commit();
                }
                catch (Exception ee3)
                {
                    st.Rollback();

                    s = "Q" + ee3.Message.ToString();
                    s1 = "INSERT INTO configureDatabaseErrMsg values(1,'" + ee3.ToString().Replace("'", "") + "')";
                    cmdT.CommandText = s1;
                    cmdT.ExecuteNonQuery();

                    return s;   //To Indicate THE ERROR MESSAGE PASSED TO CALLER

                }
            }

            // Reached after every pending step has run. The value is "Y" unless the hsnCodes
            // creation or the feePaymentMasterDay step failed, in which case it is "Q" plus the
            // last recorded message.
            return s;
        }
    }
}
