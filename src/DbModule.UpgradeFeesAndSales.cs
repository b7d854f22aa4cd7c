/*
 * Upgrades an existing school and sales database to a newer layout by running DDL statements and
 * data backfills through the shared command cmdT on the shared connection con. Each one-time step
 * is guarded by a key: the step runs only when getSingleFieldT returns "0" for a COUNT(*) on that
 * key, and the step inserts the key itself so later calls skip it. The first two guarded groups
 * run inside a SqlTransaction and report failure through the returned flag. Most other steps run
 * bare, so an exception leaves the method, or they sit in try blocks whose empty catch turns a
 * repeated column add into a no-op. Procedures that are recreated call checkAndRemoveProc with
 * their name before CREATE PROC; the others are changed with ALTER PROC, which needs the procedure
 * to exist already.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Management;
using System.Security.Cryptography;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Microsoft.Win32;

namespace School
{
    public static partial class DbModule
    {
        /// <summary>
        /// Returns "Y" when neither transactional group failed. Otherwise it returns "Q" followed
        /// by the exception message of the later group that rolled back. If the first group fails
        /// and the second succeeds, the first group's message is still returned. Failures in the
        /// non-transactional steps never reach this flag: they either throw out of the method,
        /// skipping every later step, or are swallowed by empty catch blocks.
        /// </summary>
        public static string configureDatabase4()
        {
            string retFlag = "Y";
            string sqlCommand = "";

            // Reused for both guarded groups. Each group begins a fresh transaction on con and
            // attaches it to cmdT, so every statement in that group commits or rolls back as one
            // unit.
            SqlTransaction sqlTrans;
            // The key feesVsfeeTypeOK4 is inserted by the last batch of this group, inside the
            // same transaction. It therefore exists only when every statement here committed, and
            // after a rollback the whole group is tried again on the next call.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='feesVsfeeTypeOK4'") == "0")
            {
                // BeginTransaction needs con to be open already; this method never opens or closes
                // the connection itself.
                sqlTrans = con.BeginTransaction();
                // SqlClient refuses to run a command on a connection with a pending local
                // transaction unless the command carries that transaction, so without this
                // assignment ExecuteNonQuery would throw.
                cmdT.Transaction = sqlTrans;

                try
                {
                    // DROP COLUMN fails when the column is already gone, and that failure rolls
                    // back the whole group. The group can only succeed against a salesMaster that
                    // still has traysIn and traysOut.
                    sqlCommand = "alter table salesMaster drop column traysIn;";
                    cmdT.CommandText = sqlCommand;
                    cmdT.ExecuteNonQuery();

                    sqlCommand = "alter table salesMaster drop column traysOut";
                    cmdT.CommandText = sqlCommand;
                    cmdT.ExecuteNonQuery();

                    // sp_rename with 'column' renames the column in place and keeps its data, so
                    // existing patientId values become semNameId and remoteSrcId values become
                    // divisionId. Every procedure below already uses the new names.
                    sqlCommand = "sp_rename 'salesMaster.patientId','semNameId','column'";
                    cmdT.CommandText = sqlCommand;
                    cmdT.ExecuteNonQuery();

                    sqlCommand = "sp_rename 'salesMaster.remoteSrcId','divisionId','column'";
                    cmdT.CommandText = sqlCommand;
                    cmdT.ExecuteNonQuery();

                    // With @pAdd='Y' it inserts a new salesMaster row. Otherwise it first deletes
                    // the salesSub lines and journal rows of that srcId and location and then
                    // updates the master, so callers on the edit path must write the lines and
                    // journal again afterwards. Employee and carrier names are turned into ids by
                    // lookup, and the placeholder '-Select One-' leaves the id at 0. @pCustomerId
                    // is stored in accId.
                    sqlCommand = "ALTER PROC add_edit_salesMaster" +
        "(@pSrcId int,@pEntryNo VARCHAR(15),@pAmount FLOAT,@pSalesDate SMALLDATETIME,@pCustomerId " +
         "smallint,@pemployee varchar(75),@pwSale char(1)='N',@pDiscount FLOAT,@pexpenses float," +
            "@pRounded FLOAT,@pLocationId SMALLINT,@pPmId smallint,@pCarrierCo varchar(50),@pAccount tinyint=1," +
            "@pCstSale smallint=0,@pcareOfId smallint,@pCoCommissionRs float=0,@pAst float,@pSuspenseStatus smallint=0 ," +
            "@pSuspenseAmount float=0,@pCancel smallint=0,@pSalesTime varchar(5),@pFittings float," +
            "@pEmailStatus int,@pVehicleNo varchar(25),@pEstimateNo varchar(25),@pSemnameId smallint=0," +
           "@pLmyUserId smallint,@pLmyDateId int,@pDiscountRate float=0,@pOrderNo varchar(50)='NA',@pDeliveryNo varchar(50)='NA'," +
          "@pReceived float=0,@pDivisionId smallint=0,@pAdd char(1)) " +
            "AS declare @pEmployeeId smallint,@pcarrierId smallint;set @pEmployeeId=0;set @pcarrierId=0;" +
            "if @pEmployee <>'-Select One-' " +
            " begin set @pEmployeeId=(SELECT employeeId FROM employees WHERE employee=@pemployee ) end " +
            "if @pcarrierCo <>'-Select One-' " +
            " begin set @pcarrierId =(SELECT carrierId FROM carriers WHERE carrier=@pcarrierCo ) end " +
            "if @pAdd='Y' " +
              "INSERT INTO salesMaster(srcId,entryNo,amount,salesDate,accId,employeeId,wSale,discount,expenses,rounded," +
              "locationId,pmId,carrierId,       account,cstSale,careOfId,coCommissionRs,ast,suspenseStatus,suspenseAmount," +
              "cancel,salesTime,fittings,emailStatus,vehicleNo,estimateNo,semNameId,     lmyUserId,lmyDateId,divisionId,discountRate," +
              "orderNo,deliveryNo,received) VALUES(@pSrcId,@pEntryNo,@pAmount,@pSalesDate,@pCustomerId ,@pemployeeId,@pwSale,   @pDiscount,@pexpenses," +
              "@pRounded,@pLocationId,@pPmId,@pcarrierId,@paccount,@pcstSale,@pcareOfId,@pcoCommissionRs,@past, @psuspenseStatus," +
              "@psuspenseAmount,@pcancel,@pSalesTime,@pfittings,@pemailStatus,@pvehicleNo,@pEstimateNo,@psemNameId,@plmyUserId,@plmyDateId,   @pDivisionId," +
              "@pDiscountRate,@pOrderNo,@pDeliveryNo,@pReceived) else " +
              "BEGIN       delete from salesSub WHERE srcId=@pSrcId and locationId=@pLocationId;" +
                  "delete from journal WHERE srcId=@pSrcId and locationId=@pLocationId " +
              "update salesMaster set amount=@pAmount,salesDate=@pSalesDate,accId=@pCustomerId ,employeeId=@pemployeeId,wSale=@pwSale,discount=@pDiscount," +
                  "expenses=@pexpenses,rounded=@pRounded,pmId=@pPmId,carrierId=@pcarrierId,account=@paccount,cstSale=@pcstSale,careOfId=@pcareOfId," +
                  "coCommissionRs=@pcoCommissionRs,ast=@past,suspenseStatus=@psuspenseStatus,suspenseAmount=@psuspenseAmount,cancel=@pcancel," +
                  "salesTime=@pSalesTime,fittings=@pfittings,emailStatus=@pemailStatus,vehicleNo=@pvehicleNo,estimateNo=@pestimateNo,semNameId=@psemNameId," +
                 "lmyUserId=@plmyUserId,lmyDateId=@plmyDateId,divisionId=@pDivisionId,discountRate=@pDiscountRate,orderNo=@pOrderNo,received=@pReceived WHERE srcId=@pSrcId and locationId=@pLocationId" +
              "          END";
                    cmdT.CommandText = sqlCommand;
                    cmdT.ExecuteNonQuery();

                    // Keeps one cashNames row per srcId and location, holding the buyer name and
                    // contact fields of a sale; every contact field defaults to 'NA'. The edit
                    // branch matches on srcId and locationId only, so it changes nothing when no
                    // such row exists.
                    sqlCommand = "ALTER proc add_edit_cashNames(@pSrcId int,@pfName varchar(100),@pLocationId smallint=1,@pTin varchar(15)='NA',@pCst varchar(15)='NA'," +
                          "@pPhone varchar(15)='NA',@pMobile varchar(15)='NA',@pFax varchar(15)='NA',@pEmail varchar(40)='NA',@pEdNo varchar(40)='NA',@pAdd char(1)) as " +
                          "if @pAdd='Y' begin   insert into cashNames(srcId,fName,locationId,tin,cst,phone,mobile,fax,Email,edNo)" +
                     "     values (@pSrcId,@pfName,@pLocationId,@pTin,@pCst,@pPhone,@pMobile,@pFax,@pEmail,@pEdNo) end else " +
                      "begin update cashNames set SrcId=@pSrcId,fname=@pfName,locationId=@pLocationId,tin=@pTin,cst=@pCst,phone=@pPhone," +
                        "mobile = @pMobile,fax=@pFax,Email=@pEmail,edNo=@pEdNo where SrcId=@pSrcId and locationId=@pLocationId end";
                    cmdT.CommandText = sqlCommand;
                    cmdT.ExecuteNonQuery();

                    // Removes every feesVsfeeType link for the fee type named @pFeeType. The name
                    // is turned into its feeTypeId by a subquery, and an unknown name yields NULL,
                    // so no rows match and nothing is deleted.
                    sqlCommand = "ALTER PROC delete_fees_on_feeType" +
                      "(@pFeeType varchar(40)) " +
                       "AS delete FROM feesVsfeeType where feeTypeId=(select feeTypeId from feeTypes where feeType=@pFeeType)";
                    cmdT.CommandText = sqlCommand;
                    cmdT.ExecuteNonQuery();

                    // Backfills sales that were saved without a semester: for salesMaster rows in
                    // a fixed date window with semNameId=0, the source's entryNo2 becomes
                    // 'semester-division' taken from the student. The master then takes semNameId
                    // and divisionId from studentmaster. The entryNo2 update has to run first
                    // because its filter reads sm.semnameId=0, which the second statement
                    // overwrites.
                    sqlCommand =
                    "update s set entryNo2=sn.semestername + '-' + d.division from sources s join salesMaster sm on s.srcId=sm.srcId " +
                    "join studentmaster st on sm.accId=st.studId join semesternames sn on st.semnameId=sn.semnameId " +
                    "join divisions d on st.divisionId=d.divisionId where sm.semnameId=0 and sm.salesdate between '2022-03-01' and '2022-06-30';" +
                    "update sm set sm.semnameId=st.semnameId,sm.divisionId=st.divisionId from salesMaster sm join studentmaster st on sm.accId=st.studId " +
                    "where sm.semnameId=0 and sm.salesdate between '2022-03-01' and '2022-06-30';";
                    cmdT.CommandText = sqlCommand;
                    cmdT.ExecuteNonQuery();

                    // Gives every walk-in sale (accId=0) that has no cashNames row a default row
                    // named 'Out Sale' at location 1, with 'NA' in every contact field. The NOT IN
                    // filter skips srcIds that already have a row. This positional insert supplies
                    // ten values, matching the ten columns that add_edit_cashNames names.
                    sqlCommand =
                    "insert into cashnames select srcId,'Out Sale',1,'NA','NA','NA','NA','NA','NA','NA' from salesMaster where srcId not in(select srcId from cashnames) and accId=0;" +
                    "INSERT INTO registryTable VALUES ('feesVsfeeTypeOK4','1');";
                    cmdT.CommandText = sqlCommand;
                    cmdT.ExecuteNonQuery();

                    // Commit makes the drops, renames, procedure changes, backfills and the
                    // feesVsfeeTypeOK4 key permanent together.
                    sqlTrans.Commit();
                }
                catch (Exception ex)
                {
                    // Rollback undoes every statement of the group, including the column drops and
                    // renames, so the group runs again in full on the next call.
                    sqlTrans.Rollback();
                    // The prefix 'Q' marks failure to the caller. A failure in the second group
                    // replaces this message.
                    retFlag = "Q" + ex.Message.ToString();
                }
            }


            // The second transactional group, guarded by feesVsfeeTypeOK7. It runs whether or not
            // the first group succeeded, and it has its own commit and rollback.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='feesVsfeeTypeOK7'") == "0")
            {
                sqlTrans = con.BeginTransaction();
                cmdT.Transaction = sqlTrans;

                try
                {
                    // Loads one sale by entry number. The student text gets ' [usrNo]' appended
                    // only when usrNo is not null. stdDvn is derived by stripping the buyer name
                    // from the source's entryNo2: for accId>1 the 'student [usrNo]' text is
                    // removed, otherwise the cashNames fName, so 'X [12] V-A' becomes ' V-A'. When
                    // usrNo is null the search text is null, and REPLACE then returns null.
                    // Semester, division and employee are LEFT JOINs, so a sale with 0 ids still
                    // returns a row. Payment mode and source are inner joins.
                    sqlCommand =
                     "ALTER PROC select_salesMasterDetails_on_entryNo(@pEntryNo VARCHAR(15)) AS " +
                     "SELECT sm.srcId,sm.amount AS total,convert(varchar,salesDate,103) 'salesDate',sm.discount,sm.expenses,rounded,e.employee,  " +
                         "st.usrNo,st.student + case when st.usrNo is null then '' else ' ['+st.usrNo+']' end 'student',sm.accId," +
                         "a2.account 'pmode', sm.semNameId,case when sm.accId>1 then replace(s.entryno2,st.student + ' [' + usrNo + ']','') " +
                         "else replace(s.entryno2,cn.fname,'') end 'stdDvn', " +
                         "vehicleNo,estimateNo,discountRate,orderNo,deliveryNo,received,cancel,convert(varchar,cancelDate,103) 'cancelDate',sm.amount," +
                         "sm.divisionId,sn.semesterName,d.division " +
                         "FROM salesMaster sm JOIN accounts a2 ON sm.pmId=a2.accId " +
                         "JOIN sources s ON sm.srcId=s.srcId " +
                         "LEFT JOIN employees e ON sm.employeeId=e.employeeId " +
                         "left join semesternames sn on sm.semnameId=sn.semnameId " +
                         "left join divisions d on sm.divisionId=d.divisionId " +
                         "LEFT JOIN cashnames cn ON sm.srcId=cn.srcId left join studentMaster st on sm.accId=st.studId " +
               "WHERE sm.entryNo=@pEntryNo";
                    cmdT.CommandText = sqlCommand;
                    cmdT.ExecuteNonQuery();

                    // Takes semNameId for student sales in a fixed window from the student's
                    // semesterMaster row, then rewrites entryNo2 as 'student [usrNo]
                    // semester-division' using the same joins. Unlike the earlier backfill, there
                    // is no semNameId=0 filter, so every matching sale in the window is
                    // overwritten. Sales to buyers with no studentMaster row are untouched because
                    // all the joins are inner.
                    sqlCommand =
                    "update sm set sm.semnameId=se.semnameId from salesMaster sm join studentMaster st on sm.accId=st.studId" +
                    " join semesterMaster se on st.smId=se.smId where sm.salesdate between '2022-03-01' and '2022-07-31';" +
                    "update s set s.entryNo2=st.student + ' [' + usrNo + '] ' +  sn.semestername+'-'+ d.division from salesMaster sm join studentMaster st on sm.accId=st.studId" +
                    " join semesterMaster se on st.smId=se.smId join sources s on sm.srcId=s.srcId join semesternames sn on se.semnameId=sn.semnameId" +
                    " join divisions d on st.divisionId=d.divisionId where sm.salesdate between '2022-03-01' and '2022-07-31';" +
                    "INSERT INTO registryTable VALUES ('feesVsfeeTypeOK7','1');";
                    cmdT.CommandText = sqlCommand;
                    cmdT.ExecuteNonQuery();

                    // Commits group two together with its feesVsfeeTypeOK7 key.
                    sqlTrans.Commit();
                }
                catch (Exception ex)
                {
                    sqlTrans.Rollback();
                    retFlag = "Q" + ex.Message.ToString();
                }
            }

            // From here on the steps run without a transaction. An exception in an unguarded step
            // is not caught: it leaves the method and skips every later step.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='transEditHistoryOK'") == "0")
            {
                // Creates transEditHistory with no key and no defaults. The registry insert in the
                // same batch records that the table exists.
                sqlCommand = "create table transEditHistory(srcId int,fpage char(3),entryNo varchar(50),entryNo2 varchar(200),pamount float,camount float,fedit tinyint,userId smallint,lmydateId int);" +
                    "INSERT INTO registryTable VALUES ('transEditHistoryOK','1');";
                cmdT.CommandText = sqlCommand;
                cmdT.ExecuteNonQuery();
            }

            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='schoolSettings'") == "0")
            {
                // Seeds schoolSettings once as a single ';'-separated string holding eleven
                // values. The literal ends with ';', so splitting it on ';' yields a twelfth,
                // empty field.
                sqlCommand = "insert into registrytable values('schoolSettings','14;10;20;0;0;0;0;0;0;0;0;');";
                cmdT.CommandText = sqlCommand;
                cmdT.ExecuteNonQuery();
            }

            // The batch adds fdate to transEditHistory, so it relies on the transEditHistoryOK
            // step above having created the table. It also resets the osBalanceCutoffDate registry
            // value and records the receiptPymtRefNo++ key.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='receiptPymtRefNo++'") == "0")
            {
                sqlCommand = "alter table transEditHistory add fdate varchar(25)" +
                    "update registrytable set entryvalue='01-04-2019' where fentry='osBalanceCutoffDate';" +
                    "INSERT INTO registrytable values('receiptPymtRefNo++','1');";
                cmdT.CommandText = sqlCommand;
                cmdT.ExecuteNonQuery();

                // This runs as a separate command because a statement in the same batch as the
                // ALTER TABLE could not name the new column at compile time. It fills fdate with
                // 'NA' on the existing rows, which would otherwise stay NULL.
                sqlCommand = "update transEditHistory set fdate='NA';";
                cmdT.CommandText = sqlCommand;
                cmdT.ExecuteNonQuery();
            }



            // Returns one value, opBalance, equal to debits minus credits for an account within
            // firm @pCatId. With @pOpEntry='Y' it reads only the opening rows dated @pOpDate,
            // where the other side is account 0. Otherwise it sums every journal row from @pOpDate
            // through @pDate. A side with no rows counts as 0, so debits of 500 and credits of 200
            // give 300, and no rows at all give 0.
            sqlCommand =
                "alter proc get_openingbalance(@pAccId smallint,@pDate smalldatetime,@pOpDate smalldatetime,@pOpEntry char(1)='N',@pCatId smallint=1) as " +
                "declare @pDebitBalance float,@pCreditBalance float; set @pCreditBalance=0;set @pDebitBalance=0;  IF @pOpEntry='Y'   BEGIN   set @pDebitBalance=" +
                "(select amount from journal j join sources s on j.srcId=s.srcId where debitAccId=@pAccId and   creditAccId=0 and firmId=@pCatId and fdate=@pOpDate)" +
                "  set @pCreditBalance=(select amount from journal j join sources s on j.srcId=s.srcId where debitAccId=0 and   creditAccId=@pAccId and firmId=@pCatId and " +
                "fdate=@pOpDate)   END  ELSE  BEGIN  set @pDebitBalance=(select sum(amount) from journal j join sources s on j.srcId=s.srcId where debitAccId=@pAccId   and fdate" +
                " between @pOpDate and @pDate and firmId=@pCatId)   set @pCreditBalance=(select sum(amount) from journal j join sources s on j.srcId=s.srcId where " +
                "creditAccId=@pAccId   and fdate between @pOpDate and @pDate and firmId=@pCatId)  END  if @pDebitBalance is null  set @pDebitBalance=0 if @pCreditBalance " +
                "is null set @pCreditBalance=0 select @pDebitBalance-@pCreditBalance 'opBalance'";
            // ALTER PROC replaces the body on every call, so this procedure is reset to the text
            // above each time the method runs.
            cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery();


            // Returns the purchase-return header for an entry number within ctId, which defaults
            // to 1, together with the customer, payment mode and returning employee. The LEFT
            // JOINs keep the header even when the customer, payment mode or employee row is
            // absent.
            sqlCommand =
                "create PROC select_purchaseReturnMasterDetails_on_entryNo" +
                "(@pEntryNo VARCHAR(15),@pCtId smallint=1) AS SELECT srcId,pm.amount AS total,returnDate,s.customer,usarId,interState,pm.discount,pm.expenses," +
                "pm.received,pm.locationId, pd.paymentMode,ast,e.employeeNo,employee + case when lastName='NA' then '' Else ''+ lastName end 'employee'," +
                "pm.expenses2, pm.expFromParty,pm.account,pm.interState,pm.taxesAsSum FROM purReturnMaster pm LEFT JOIN paymentModes pd ON pd.paymentModeId=pm.paymentModeId" +
                " LEFT JOIN customers s on pm.accId=s.accId LEFT JOIN employees e on pm.returnedById=e.employeeId WHERE entryNo=@pEntryNo and pm.ctId=@pCtId";
            // CREATE PROC fails in SQL Server while a procedure of that name still exists.
            // checkAndRemoveProc is called with the name first, and the same call precedes each
            // CREATE PROC below.
            checkAndRemoveProc("select_purchaseReturnMasterDetails_on_entryNo");
            cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery();


            // Lists the lines of one purchase return in slNo order. Quantity, gift and damage are
            // divided by ruRatio, so 24 stored units with a ruRatio of 12 show as 2. Money columns
            // come back as text, with two decimals when @pDc=2 and three otherwise. Amount is
            // (quantity*rate - discountRs)/ruRatio. Stock adds the returned quantity back onto
            // current stock: it reads itemsStock when the group's bhMust is 'N' and the batch
            // stock otherwise.
            sqlCommand = "create PROC select_purReturnSubDetails_on_SrcId_locationId (@pSrcId INT,@plocationId smallint=1,@pDc TINYINT=2) " +
            "AS SELECT slNo 'S#', cm.code 'Com Code',igCode+CONVERT(VARCHAR(10),im.itemId) 'Prod Code',quantity/ruRatio 'Quantity', " +
            "case when @pDc=2 then convert(varchar,CAST(pb.rate AS DECIMAL(9,2))) else convert(varchar,CAST(pb.rate AS DECIMAL(9,3))) end 'Rate', ibk.batchNo 'Batch No',substring(CONVERT(varchar,ibk.expiryDate,103),4,5) 'Expiry'," +
            "case when @pDc=2 then convert(varchar,CAST(pb.discountRs AS DECIMAL(9,2))) else convert(varchar,CAST(pb.discountRs AS DECIMAL(9,3))) end 'Discount Rs'," +
            "case when @pDc=2 then convert(varchar,CAST(taxRs AS DECIMAL(9,2))) else convert(varchar,CAST(taxRs AS DECIMAL(9,3))) end 'Tax Rs'," +
            "case when @pDc=2 then convert(varchar,CAST(pb.exciseDutyRs AS DECIMAL(9,2))) else convert(varchar,CAST(pb.exciseDutyRs AS DECIMAL(9,3))) end 'E/Duty Rs'," +
            "case when @pDc=2 then convert(varchar,CAST((((quantity*pb.rate)-pb.discountRs)/ruRatio) AS DECIMAL(9,2))) else convert(varchar,CAST((((quantity*pb.rate)-pb.discountRs)/ruRatio) AS DECIMAL(9,3))) end 'Amount',ibk.mrp,gift/ruRatio 'Gift',item 'Product',ut.unit 'Unit', " +
            "CASE WHEN ig.bhMust='N' THEN ik.stockA+pb.Quantity ELSE ibk.stockA+pb.Quantity END 'Stock',pb.igId,pb.itemId,m.code 'makerCode',ruRatio,cm.profit,pb.batchId," +
            "ut.upn,pb.damage/ruRatio 'Damage',m.makerId,case when ic.catelogCode is null then '' else ic.catelogCode End 'catelogCode',ig.bhMust,pb.taxRate,pb.billNo " +
            "FROM purReturnSub pb LEFT JOIN itemsMaster im ON pb.itemId=im.itemId AND pb.igId=im.igId " +
            " LEFT JOIN itemsCatelogCode ic ON pb.itemId=ic.itemId AND pb.igId=ic.igId " +
            "LEFT JOIN itemsGroup ig ON pb.igId=ig.igId LEFT JOIN commodities cm ON  ig.cyId=cm.cyId" +
            " LEFT JOIN itemsStock ik ON pb.itemId=ik.itemId AND pb.igId=ik.igId and pb.locationId=ik.locationId LEFT JOIN itemsBatchStock ibk ON pb.batchId=ibk.batchId LEFT JOIN units ut ON im.unitId=ut.unitId " +
            "left join makers m on im.makerId=m.makerId " +
            " WHERE pb.srcId=@pSrcId and pb.locationId=@plocationId ORDER BY slNo";
            checkAndRemoveProc("select_purReturnSubDetails_on_SrcId_locationId");
            cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery();


            // Adds the purReturnSub quantities for this srcId and location back to the item stock
            // and batch stock. Running it twice for the same entry would add the stock twice.
            sqlCommand = "create proc update_stock_on_purReturn_remove(@pSrcId int,@pLocationId smallint) as " +
            "update ik set ik.stockA=ik.stockA+pb.quantity from itemsStock ik inner join purReturnSub pb  on ik.itemId=pb.itemId and ik.igId=pb.igId " +
            " where pb.srcId=@pSrcId and pb.locationId=@pLocationId " +
            "update ibk set ibk.stockA=ibk.stockA+pb2.quantity  from itemsbatchstock ibk inner join  purReturnSub pb2 on ibk.batchId=pb2.batchId " +
            " where pb2.srcId=@pSrcId and pb2.locationId=@pLocationId";
            checkAndRemoveProc("update_stock_on_purReturn_remove");
            cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery();


            // Deletes a purchase return's journal, sources and line rows for one srcId and
            // location, then the master row. It leaves stock as it is. A caller that restores
            // stock has to run update_stock_on_purReturn_remove before this, while the
            // purReturnSub rows it reads still exist.
            sqlCommand = "create proc remove_purReturnMaster_on_srcId(@psrcId int,@pLocationId int) as " +
            "delete from journal where srcId=@psrcId and LocationId=@pLocationId " +
            "delete from sources where srcId=@psrcId and LocationId=@pLocationId " +
            "delete from purReturnSub where srcId=@psrcId and LocationId=@pLocationId " +
            "delete from purReturnMaster where srcId=@psrcId and LocationId=@pLocationId";
            checkAndRemoveProc("remove_purReturnMaster_on_srcId");
            cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery();

            // ALTER TABLE ADD throws once feeprint exists, and the empty catch turns that into a
            // no-op. This step therefore runs on every call but only takes effect once.
            try
            {
                sqlCommand = "alter table FEES add feeprint nvarchar(200);";
                cmdT.CommandText = sqlCommand;
                cmdT.ExecuteNonQuery();
            }
            catch (Exception)
            {

            }

            // Copies fee into feeprint for every row once, so fees saved before the column existed
            // get a print caption. The registry key stops later calls from overwriting captions
            // that were edited since.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='feeprintNULLcorrected'") == "0")
            {
                sqlCommand = "update fees set feeprint=fee;" +
                    "INSERT INTO registrytable values('feeprintNULLcorrected','1');";
                cmdT.CommandText = sqlCommand;
                cmdT.ExecuteNonQuery();
            }

            // Renames instalmentnames.typeId to feetypeId. The ALTER PROC statements below name
            // feetypeId, so they depend on this rename having run before them.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='billPdfPrintOK'") == "0")
            {
                sqlCommand = "sp_rename 'instalmentnames.typeId','feetypeId','COLUMN'";
                cmdT.CommandText = sqlCommand;
                cmdT.ExecuteNonQuery();

                // Sets the print caption of fee 1, removes the instalmentnames entry from masters
                // and adds a masters2Frn row that ties instalment names to a fee type through
                // feetypes. It also seeds the two fee-bill settings strings, all in one batch that
                // ends with the billPdfPrintOK key.
                sqlCommand = "update  fees set feeprint='SCHOOL FEE' WHERE feeId=1;" +
                    "delete from masters where tablename='instalmentnames';" +
                    "INSERT INTO registrytable values('feeSettings','Bill No;Bill Date;Student Name;Cashier;0;1;1;Class No;Bill for the Month')" +
                    ";INSERT INTO registrytable values('feeSettings2','Arial;Arial;18;10;15;10;15;0;500;Arial;14');" +
                    "insert into masters2Frn(discription,tableName,keyField,mainField1,fieldSize1,foreignTable,editMin,deleteMin,notes,caption1,foreignKeyField," +
                    "foreignKeyMainField,foreignKeyTable,caption2)  values('INSTALMENT NAMES','instalmentnames','instalment','fname',50,'semFeeMaster'," +
                    "0,1,'INSTALLMENT NAME [Ex., June/1st Instalment]','INSTALLMENT NAME','feetypeId','feeType','feetypes','Fee Type[Ex., Admission/Admission]');" +
                    "INSERT INTO registrytable values('billPdfPrintOK','1');";
                cmdT.CommandText = sqlCommand;
                cmdT.ExecuteNonQuery();
            }

            // Instalment names are keyed by the pair (instalment, feeTypeId). The edit branch
            // matches both and can only change fname, so moving a name to another fee type needs a
            // new insert.
            sqlCommand = "ALTER proc add_edit_instalmentnames(@pInstalment smallint,@pName varchar(75),@pTypeId smallint,@pAdd char(1)) as " +
                  "if @pAdd='Y' insert into instalmentnames(instalment,fname,feeTypeId) values(@pInstalment,@pName,@pTypeId) else " +
                  " update instalmentnames set fname=@pName where instalment=@pInstalment and feeTypeId=@pTypeId";
            cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery();

            // Finds the student's latest fee payment of one fee type, ordering by paymentDate and
            // then by the highest srcId to break ties. It returns that payment's balances with a
            // label built as 'semester, batch, course-division'. When the student has no payment
            // of that type, @pSrcId stays NULL and the final select returns no row. The divisions
            // join is a LEFT JOIN, but a NULL division makes the whole STD text NULL.
            sqlCommand = "create proc get_last_suspense_on_studId(@pStudId INT,@pTypeId smallint) AS\r\nDECLARE @pSrcId INT, @pStandard VARCHAR(200); \r\nSET @pSrcId=(SELECT TOP 1 srcId FROM feepaymentmaster WHERE studId=@pStudId and typeId=@pTypeId ORDER BY paymentDate DESC,srcId DESC) \r\nSET @pStandard=(SELECT semesterName + ', ' + batchname + ', ' +  course FROM semesterMaster sm JOIN semesterNames sn ON sm.semNameId=sn.semNameId  JOIN batchMaster bm ON sm.bmId=bm.bmId JOIN studentCourses sc ON sm.courseId=sc.courseId WHERE	smId=(SELECT smId FROM feepaymentMaster WHERE srcId=@pSrcId)) SELECT fm.srcId,smId,entryNo + ', ' + CONVERT(VARCHAR,paymentDate,103) 'RefNo',principalDue,totalPaid,oldBalance,suspense, instalmentFrom,instalmentTo,ft.caption 'FeeType',@pStandard+'-'+division AS 'STD',ob,finedue FROM feePaymentMaster fm left JOIN divisions dv ON fm.divisionId=dv.divisionId JOIN feeTypes ft ON fm.typeId=ft.feeTypeId WHERE srcId=@pSrcId";
            checkAndRemoveProc("get_last_suspense_on_studId");
            cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery();

            // Lists the admissions of one semester and named division for division allotment. They
            // are ordered by classNo when @pOrderByClassNo='Y' and by student name otherwise. With
            // @pCurrentBatch='Y' it keeps only students whose studentMaster status is
            // @pRollStatusId and whose admission status is 2, 4, 5, 11 or 13; any other value
            // drops both filters. The student text adds 'S/o ' for gender 'M' and 'D/o '
            // otherwise, then the father's name. divisionId is always returned as the constant 0.
            sqlCommand = "create proc select_admissionMaster_on_smId_division_for_division_allotment(@pSmId smallint,@pDivision varchar(40), @pOrderByClassNo char(1)='Y',@pRollStatusId smallint,@pCurrentBatch char(1)='Y') as " +
                  "if @pCurrentBatch ='Y' BEGIN IF @pOrderByClassNo='Y' begin " +
        "select '' 'sl',sm.studId,amId,0 'divisionId', usrNo,student+' '+case gender when 'M' then 'S/o ' else 'D/o ' end + father 'student', " +
        "gender,convert(varchar,dob,103) 'DoB',admissionNo,regnNo,division,ps.mobile, " +
        "case classNo when 0 then '' else classNo end 'classNo',tfRate,ss.statuse'Status',b.busNo,am.vanFee " +
        "from admissionMaster am join studentMaster sm on am.studId=sm.studId " +
          "left join studentParentSub ps on am.studId=ps.studId " +
        " left join divisions d on am.divisionId=d.divisionId   " +
          "left join studentStatus ss on am.statusId=ss.statusId  left join buses b on sm.busId=b.busId  where am.smId=@pSmId and sm.statusId=@pRollStatusId and am.statusId in(2,4,5,11,13) and d.division=@pDivision ORDER BY classNo end else begin " +
        "  select '' 'sl',sm.studId,amId,0 'divisionId', usrNo,student+' '+case gender when 'M' then 'S/o ' else 'D/o ' end + father 'student', " +
        "gender,convert(varchar,dob,103) 'DoB',admissionNo,regnNo,division,ps.mobile, " +
        "case classNo when 0 then '' else classNo end 'classNo',tfRate,ss.statuse'Status',b.busNo,am.vanFee " +
        "from admissionMaster am left join studentMaster sm on am.studId=sm.studId   " +
          " left join studentParentSub ps on am.studId=ps.studId " +
         "left join divisions d on am.divisionId=d.divisionId left join studentStatus ss on am.statusId=ss.statusId left join buses b on sm.busId=b.busId " +
                  "where am.smId=@pSmId and sm.statusId=@pRollStatusId and am.statusId in(2,4,5,11,13) and d.division=@pDivision  ORDER BY sm.student end " +
                  "END ELSE BEGIN IF @pOrderByClassNo='Y' begin " +
        "select '' 'sl',sm.studId,amId,0 'divisionId', usrNo,student+' '+case gender when 'M' then 'S/o ' else 'D/o ' end + father 'student', " +
        "gender,convert(varchar,dob,103) 'DoB',admissionNo,regnNo,division,ps.mobile, " +
        "case classNo when 0 then '' else classNo end 'classNo',tfRate,ss.statuse'Status',b.busNo,am.vanFee " +
        "from admissionMaster am join studentMaster sm on am.studId=sm.studId " +
          "left join studentParentSub ps on am.studId=ps.studId " +
        " left join divisions d on am.divisionId=d.divisionId   " +
          "left join studentStatus ss on am.statusId=ss.statusId  left join buses b on sm.busId=b.busId  where am.smId=@pSmId and d.division=@pDivision ORDER BY classNo end else begin " +
        "  select '' 'sl',sm.studId,amId,0 'divisionId', usrNo,student+' '+case gender when 'M' then 'S/o ' else 'D/o ' end + father 'student', " +
        "gender,convert(varchar,dob,103) 'DoB',admissionNo,regnNo,division,ps.mobile, " +
        "case classNo when 0 then '' else classNo end 'classNo',tfRate,ss.statuse'Status',b.busNo,am.vanFee " +
        "from admissionMaster am left join studentMaster sm on am.studId=sm.studId   " +
          " left join studentParentSub ps on am.studId=ps.studId " +
         "left join divisions d on am.divisionId=d.divisionId left join studentStatus ss on am.statusId=ss.statusId left join buses b on sm.busId=b.busId " +
                  "where am.smId=@pSmId and d.division=@pDivision  ORDER BY sm.student end END";
            checkAndRemoveProc("select_admissionMaster_on_smId_division_for_division_allotment");
            cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery();


            // Adds the account-to-category link only when no row for that pair exists, so repeated
            // calls don't duplicate it. The accounts.catId update runs every time, leaving the
            // account pointing at the last category passed.
            sqlCommand = "alter proc add_AccountVsCategory(@pAccId smallint,@pCatId smallint,@pRpAccount char(1),@pDp smallint=0) as " +
                  "declare @pEntries smallint;set @pEntries=" +
                  "(select accId from AccountVsCategory where accId=@pAccId and catId=@pCatId) if @pEntries is null begin " +

                  "insert into AccountVsCategory(accId,catId,rpAccount,dp) values(@pAccId,@pCatId,@pRpAccount,@pDp) end  update accounts set catId=@pCatId where accId=@pAccId";
            cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery();


            // Returns the instalment name for an (instalment, fee type) pair as a single unnamed
            // column, or 'NA' when no such row exists.
            sqlCommand = "ALTER  proc get_installment_name_on_feeType_installment(@pInstalment smallint,@pTypeId smallint) as " +
                "declare @pRetValue varchar(75); set @pRetValue=(select fname from instalmentnames where instalment=@pInstalment and feetypeId=@pTypeId) if " +
                "@pRetValue is null set @pRetValue='NA' select @pRetValue";
            cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery();

            // Lists one fee type's instalments in instalment order, under the headers 'Inst#' and
            // 'Instalment Name'.
            sqlCommand = "ALTER  proc get_instalmentnames_on_feeType(@pTypeId smallint) as " +
                   "select Instalment 'Inst#',fname 'Instalment Name' from instalmentnames where feetypeId=@pTypeId order by instalment";
            cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery();

            // Returns the next free instalment number for a fee type, which is the highest
            // existing number plus one. Instalments 1, 2 and 3 give 4, and a type with none gives
            // 1.
            sqlCommand = "ALTER  proc get_nextInstallment_on_feeType(@pTypeId smallint)as declare @pInstalment smallint;" +
                   "set @pInstalment=(select max(Instalment) from instalmentnames where feetypeId=@pTypeId) if @pInstalment is null set @pInstalment=1 else set @pInstalment=@pInstalment+1 select @pInstalment";
            cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery();

            // Lists the accounts under a main head and an optional sub head, with their opening
            // debit and credit on one date. Category and heads are looked up by name.
            // @pSubHead='NA' keeps sub head id 0, which matches accounts with no sub head. Opening
            // amounts are the journal rows dated @pDate whose other side is account 0. Account 1
            // passes the category filter regardless of accountVsCategory. Absent amounts show as
            // 0, with 2 or 3 decimals depending on @pDc.
            sqlCommand =
                "CREATE PROC get_openingBalance_of_accounts_under_mainHead_subhead(@pCategory varchar(50),@pDate smalldatetime, @pDc tinyint,@pMainHead varchar(50),@pSubHead varchar(50))as " +
          "Declare @pCatId smallint,@pMainHeadId smallint,@pSubHeadId smallint; set @pSubHeadId=0; set @pCatId=(select catId from accountcategories where fcategory=@pCategory) " +
          "set @pMainHeadId=(select headId from heads where head=@pMainHead and headType='M') if " +
          "@pSubHead<>'NA' begin set @pSubHeadId=(select headId from heads where head=@pSubHead and headType='U') end " +
          "select 0 'S#',a.accId,@pCatId 'catId',a.account 'Name of Account [A/c Name]', case when @pDc=2 then convert(varchar,CAST(case when j.amount is null then 0 else j.amount end AS DECIMAL(12,2))) else " +
          "convert(varchar,CAST(case when j.amount is null then 0 else j.amount end AS DECIMAL(12,3))) end 'debitAmount',case when @pDc=2 then convert(varchar,CAST(case when j2.amount is null then 0 else j2.amount end AS DECIMAL(12,2))) else " +
          "convert(varchar,CAST(case when j2.amount is null then 0 else j2.amount end AS DECIMAL(12,3))) end 'creditAmount' " +
          " from accounts a " +
          " LEFT JOIN (select debitAccId,amount from journal j join sources s on j.srcId=s.srcId where s.fdate=@pDate and creditAccId=0)j on a.accId=j.debitAccId " +
          "LEFT JOIN (select creditAccId,amount from journal j join sources s on j.srcId=s.srcId where s.fdate=@pDate and debitAccId=0)j2 on a.accId=j2.creditAccId " +
          "where a.mainHeadId=@pMainHeadId and a.subHeadId=@pSubHeadId  and (a.accId=1 or a.accId in(select accId from accountVsCategory where catId=@pCatId)) order BY a.mainHeadId,a.subheadId,a.account";
            checkAndRemoveProc("get_openingBalance_of_accounts_under_mainHead_subhead");
            cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery();

            // Returns every fee payment of a student across all fee types, oldest first.
            // Particulars reads 'Balance Payment' when ob='Y'. It is blank for fee types 1, 3 and
            // 6. A type 2 or 4 payment covering one instalment shows that instalment's name, and
            // other payments show 'from-to' names. The fee type in brackets is appended in every
            // case. Total is principalDue plus oldBalance, and New Balance is the stored suspense.
            sqlCommand = "CREATE PROC get_payment_history_on_studId(@pStudId int,@pDc smallint=2) as " +
            " SELECT fp.srcId,0 'S#',entryNo 'Ref#',CONVERT(VARCHAR,paymentDate,103) 'Date', " +
            "case when ob='Y' then 'Balance Payment' " +
            " when fp.typeId in(1,3,6) then '' " +
            " when fp.typeId in(2,4) AND ob='N' AND instalmentFrom=instalmentTo then nm2.fname " +
            "ELSE nm1.fname +  '-' +  nm2.fname END + ' ['+f.feeType+']' 'Particulars', " +
            " case when @pDc=2 then convert(varchar,CAST(principalDue AS DECIMAL(9,2))) else convert(varchar,CAST(principalDue AS DECIMAL(9,3))) end 'Principal Due', " +
            " case when @pDc=2 then convert(varchar,CAST(fineDue AS DECIMAL(9,2))) else convert(varchar,CAST(fineDue AS DECIMAL(9,3))) end 'Fine Due', " +
            " case when @pDc=2 then convert(varchar,CAST(finePaid AS DECIMAL(9,2))) else convert(varchar,CAST(finePaid AS DECIMAL(9,3))) end 'Fine Charged', " +
            " case when @pDc=2 then convert(varchar,CAST(oldBalance AS DECIMAL(9,2))) else convert(varchar,CAST(oldBalance AS DECIMAL(9,3))) end 'Old Balance',   " +
            "case when @pDc=2 then convert(varchar,CAST(principalDue+oldBalance AS DECIMAL(9,2))) else convert(varchar,CAST(principalDue+oldBalance AS DECIMAL(9,3))) end 'Total',  " +
            "case when @pDc=2 then convert(varchar,CAST(discount AS DECIMAL(9,2))) else convert(varchar,CAST(discount AS DECIMAL(9,3))) end 'Discount',   " +
            "case when @pDc=2 then convert(varchar,CAST(totalPaid AS DECIMAL(9,2))) else convert(varchar,CAST(totalPaid AS DECIMAL(9,3))) end 'Payment',  " +
            "case when @pDc=2 then convert(varchar,CAST(suspense AS DECIMAL(9,2))) else convert(varchar,CAST(suspense AS DECIMAL(9,3))) end 'New Balance', " +
            "instalmentFrom, instalmentTo,ob 'O/B Pay' " +
            "FROM feePaymentMaster fp join feetypes f on fp.typeId=f.feeTypeId " +
            " LEFT JOIN instalmentnames nm1 ON fp.instalmentFrom=nm1.instalment and fp.typeId=nm1.feeTypeId  " +
            "LEFT JOIN instalmentnames nm2 ON fp.instalmentTo=nm2.instalment and fp.typeId=nm2.feeTypeId  " +
            "WHERE fp.studId=@pStudId order by paymentDate asc,instalmentFrom asc,ob asc";
            checkAndRemoveProc("get_payment_history_on_studId");
            cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery();

            // @pFeeId 0 inserts a new fee, and any other id updates that fee. feePrint is 'NA'
            // when the caller omits it.
            sqlCommand = "alter proc add_edit_fees(@pFeeId smallint,@pFee varchar(40),@pAmount float,@pDisplayOrder smallint,@pFeePrint  varchar(40)='NA',@pCfns char(1),@pCfos char(1)) as " +
                  "if @pFeeId=0  INSERT INTO fees(fee,amount,displayOrder,cfns,cfos,feePrint) VALUES(@pFee,@pAmount,@pDisplayOrder,@pCfns,@pCfos,@pFeePrint) ELSE " +
                      "update fees set fee=@pFee,amount=@pAmount,displayOrder=@pDisplayOrder,cfns=@pCfns,cfos=@pCfos,feePrint=@pFeePrint WHERE feeId=@pFeeId";
            cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery();

            // Returns the fees in display order, now including feeprint.
            sqlCommand = "ALTER PROC select_fees_all AS " +
                 "SELECT displayOrder,feeId,fee,amount,cfns,cfos,feeprint FROM fees ORDER BY displayOrder";
            cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery();

            try
            {
                // The tableExists check guards the whole step, so studentObSub and the pob column
                // are added together only while that table is absent. The empty catch hides any
                // failure, and the step is then tried again on the next call.
                if (!tableExists("studentObSub"))
                {
                    sqlCommand =
                    "create table studentObSub(studId int primary key,particulars varchar(200) default 'NA'," +
                    "amount float default 0,particulars2 varchar(200) default 'NA',amount2 float default 0," +
                    "paid char(1) default 'N',lmyUserId smallint default 1,lmyDateId int default 111111);" +
                    "alter table feePaymentMaster add pob char(1) default 'N';";
                    cmdT.CommandText = sqlCommand;
                    cmdT.ExecuteNonQuery();

                    // Existing payments get pob='N' because the column default only applies to
                    // later inserts that omit the column. Each existing student gets a
                    // studentObSub row filled with the column defaults. This is a separate command
                    // so it can name the new pob column.
                    sqlCommand = "update feePaymentMaster set pob='N';INSERT INTO studentObSub(studId) select studId from studentmaster";
                    cmdT.CommandText = sqlCommand;
                    cmdT.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {

            }

            try
            {
                // Adds rms to semFeeStudentSub and marks every existing row 'R'. Once rms exists
                // the ALTER throws and the catch skips the update, so markings made later are not
                // reset.
                sqlCommand =
                    "alter table semFeeStudentSub add rms char(1);";
                cmdT.CommandText = sqlCommand;
                cmdT.ExecuteNonQuery();

                sqlCommand =
                    "update semFeeStudentSub set rms='R';";
                cmdT.CommandText = sqlCommand;
                cmdT.ExecuteNonQuery();
            }
            catch (Exception)
            {

            }
            #region create proc edit_admissionMaster_on_division_allotment
            // With @pNormal='Y' it allots a division: @pDivision is looked up in divisions, and
            // the result is written with classNo to admissionMaster and studentMaster. Otherwise
            // @pDivision is a bus number, whose busId goes to studentMaster.busId, and the
            // term-fee rate and van fee are stored. The student's term and van fee rows are then
            // rebuilt unless a row for that fee is marked rms 'S'. 'NA' or an unknown name leaves
            // the id at 0.
            sqlCommand = "ALTER proc edit_admissionMaster_on_division_allotment(@pAmId int,@pDivision varchar(40),@pClassNo smallint," +
            "@pTfRate float=0,@pVanFee float=0,@pTermFeeId smallint=3,@pVanFeeId smallint=1,@pSmId smallint=0,@pNormal char(1)='Y') as " +
            "declare @pDivisionId smallint,@pStudId int,@pEntries smallint,@pTfTypId smallint,@pVfTypId smallint,@pRetValue varchar(3);set @pRetValue='D'; " +
            "if @pDivision<>'NA' BEGIN if @pNormal='Y' " +
            " begin set @pDivisionId=(select divisionId from divisions WHERE division=@pDivision) end else " +
            " begin set @pDivisionId=(select busId from buses WHERE busNo=@pDivision) end END set @pStudId=(select studId from admissionMaster WHERE amId=@pAmId); " +
            "if @pDivisionId is null set @pDivisionId=0 " +
            " if @pNormal='Y' BEGIN   update admissionMaster set divisionId=@pDivisionId,classNo=@pClassNo where amId=@pAmId;   " +
            "update studentMaster set divisionId=@pDivisionId where studId=@pStudId; END " +
             "ELSE " +
             "BEGIN set @pTfTypId=(select feetypeId from feesVsfeeTYPE WHERE feeId=@pTermFeeId);set @pVfTypId=(select feetypeId from feesVsfeeTYPE WHERE feeId=@pVanFeeId); " +
             "update admissionMaster set tfrate=@pTfRate,vanFee=@pVanFee where amId=@pAmId;" +
             "update studentMaster set busId=@pDivisionId where studId=@pStudId; " +
                "set @pEntries=(select count(*) from semFeeStudentSub where amId=@pAmId and feeId=@pTermFeeId and rms in('S')) " +
                "if @pEntries is null or @pEntries=0 BEGIN delete from semFeeStudentSub where amId=@pAmId and feeId=@pTermFeeId;delete from semFeeStudentSub2 where amId=@pAmId and typeId=@pTfTypId; " +
                    "insert into semFeeStudentSub(amId,instalment,typeId,feeId,feeAmount,rms) " +
                    "select @pAmId,instalment,@pTfTypId,@pTermFeeId, (sb.feeamount*@pTfRate)/100,'M' from semFeeMaster sm join semFeeSub sb on sm.sfmId=sb.sfmId " +
                    "where smId=@pSmId and typeId=@pTfTypId and sb.feeId=@pTermFeeId; " +
                    "insert into semFeeStudentSub2(amId,typeId,remarks) values(@pAmId,@pTfTypId,'From Main Page');set @pRetValue=@pRetValue+'T'; END " +
                    "set @pEntries=(select count(*) from semFeeStudentSub where amId=@pAmId and feeId=@pVanFeeId and rms in('S')) if @pEntries is null or @pEntries=0 BEGIN " +
                    "delete from semFeeStudentSub where amId=@pAmId and feeId=@pVanFeeId; insert into semFeeStudentSub(amId,instalment,typeId,feeId,feeAmount,rms) " +
                    "select @pAmId,instalment,@pVfTypId,@pVanFeeId,@pVanFee,'M' from semFeeMaster where smId=@pSmId and typeId=@pVfTypId;set @pRetValue=@pRetValue+'V'; " +
                    "if @pTfTypId<>@pVfTypId begin delete from semFeeStudentSub2 where amId=@pAmId and typeId=@pVfTypId; " +
                    "insert into semFeeStudentSub2(amId,typeId,remarks) values(@pAmId,@pVfTypId,'From Main Page'); end END END set @pEntries=(select count(*) from admissionMaster WHERE smId=@pSmId and " +
                    "divisionId=@pDivisionId and classNo=@pClassNo) if @pNormal='Y' and @pEntries>1 " +
                    " SELECT 'N' ELSE SELECT @pRetValue";
            // The result is 'N' when a normal allotment leaves more than one admission in the
            // semester with the same division and class number. Otherwise it starts as 'D' and
            // gains 'T' when term fees were rebuilt and 'V' when van fees were, so 'DTV' means
            // both. Each term fee is the semester amount times @pTfRate percent, so 2000 at 25
            // gives 500.
            cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery(); 
            #endregion

            // Removes one semester fee plan and every student copy of it. Student rows of all
            // admissions in that semester are matched on the text key 'instalment:typeId', so
            // instalment 2 of type 4 matches '2:4'. semFeeStudentSub2 rows of the same fee type
            // are deleted too, followed by the plan's lines and header. Each subquery reads the
            // header, so it has to be deleted last.
            sqlCommand = "create proc delete_semFeeMaster_on_sfmId(@pSfmId int) as " +
            "declare @pSmId smallint;set @pSmId=(select smId from semFeeMaster where sfmId=@pSfmId) " +
            "delete from semFeeStudentSub where amId in(select amId from admissionMaster where smId=@pSmId) " +
            "and convert(varchar,instalment)+':'+convert(varchar,typeId)= " +
            "(select convert(varchar,instalment)+':'+convert(varchar,typeId) from semFeeMaster where sfmId=@pSfmId) " +
             "delete from semFeeStudentSub2 where amId in(select amId from admissionMaster where smId=@pSmId) " +
                "and typeId=(select typeId from semFeeMaster where sfmId=@pSfmId) " +
            "delete from semFeeSub where sfmId=@pSfmId;delete from semFeeMaster where sfmId=@pSfmId";
            checkAndRemoveProc("delete_semFeeMaster_on_sfmId"); cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery();

            // Returns oldBalance from the student's payment with the earliest paymentDate for that
            // semester and fee type. No row comes back when no such payment exists.
            sqlCommand = "create proc get_prev_year_transfered_balance(@pStudId smallint,@pSmId smallint,@pTypeId smallint) as " +
            "select top 1 oldbalance from feepaymentmaster where studId=@pStudId and smId=@pSmId and typeId=@pTypeId order by paymentdate";
            checkAndRemoveProc("get_prev_year_transfered_balance"); cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery();

            // Returns 'caption;amount' for one fee of one instalment. The student's own
            // semFeeStudentSub amount wins. When there is none, the semester plan amount is used,
            // and 0 when neither exists, so a plan amount of 1500 under caption 'Tuition' yields
            // 'Tuition;1500'. An unknown fee type makes the caption NULL, which makes the whole
            // result NULL.
            sqlCommand = "create proc fee_due_on_amId_instalment_feeType_feeId(@pAmId int,@pSmId int,@pTypeId SmallInt,@pInstalment smallint,@pFeeId smallint)" +
            "as declare @pAmount float;set @pAmount=(select feeamount from semFeeStudentSub sb where sb.amId=@pAmId and sb.typeId=@pTypeId " +
                "and instalment=@pInstalment and feeId=@pFeeId) declare @pFeeType varchar(50);set @pFeeType=(select caption from feeTypes where " +
                "feeTypeId=@pTypeId) if @pAmount is null begin set @pAmount=(select feeamount from semFeeMaster sm join semFeeSub sb on sm.sfmId=sb.sfmId " +
                "where smId=@pSmId and sm.typeId=@pTypeId and instalment=@pInstalment and feeId=@pFeeId) end " +
                "if @pAmount is null set @pAmount=0 select @pFeeType+';'+convert(varchar,@pAmount)";
            checkAndRemoveProc("fee_due_on_amId_instalment_feeType_feeId");
            cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery();

            // Without a bus number it lists a semester's students with the given roll status,
            // ordered by classNo: all divisions when @pdivisionId is 0, one division otherwise.
            // With a bus number it lists that bus's students across semesters, by name, with the
            // semester in brackets. Payments of @pTypeId are summed per semester and student.
            // totalDue is principalDue plus finePaid, and Balance is totalDue - (totalPaid +
            // totalLess), so 1000 due, 700 paid and 100 discount give 200. Students with no
            // payments show '0.00'.
            sqlCommand = "create proc select_StudentsList_for_fee_pending_details_smId_divisionId(@pSmId int,@pdivisionId smallint=0" +
            ",@pTypeId smallint,@pRollStatusId smallint,@pBusNo varchar(40)='NA')as " +
            "IF @pBusNo='NA' begin " +
            " IF @pdivisionId=0 " +
            "	select am.studid,am.classNo 'classNo',fm.lpDate,usrNo,student 'Student', " +
            "	CASE WHEN fm.totalDue IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm.totalDue AS DECIMAL(9,2))) END 'totalDue', " +
            "	CASE WHEN fm.totalPaid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm.totalPaid AS DECIMAL(9,2))) END 'totalPaid', " +
            "	CASE WHEN fm.totalPaid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm.totalLess AS DECIMAL(9,2))) END 'totalLess', " +
            "	CASE WHEN fm.totalPaid IS NULL OR fm.totalDue IS NULL then '0.00' else convert(varchar,CAST(fm.totalDue-(fm.totalPaid+fm.totalLess) AS DECIMAL(9,2))) END 'Balance', " +
            "	CASE WHEN fm.paidUpto IS NULL THEN 0 ELSE fm.paidUpto END 'paidUpto',substring(sms.lmyDate,1,8) 'smsOn',am.amId,pb.phone,'' sendSms,am.smId,am.newAdmn,'' 'details' " +
            "	from admissionMaster am" +
            "	join studentmaster sm on am.studId=sm.studId " +
            "	left join studentParentSub pb on sm.studId=pb.studId left join smsFeePendingSub sms on am.amId=sms.amId " +
            "	LEFT join (select smId,studId, MAX(instalmentTo) 'paidUpto',convert(varchar,MAX(paymentDate),3) 'lpDate', " +
            "		 SUM(principalDue+finepaid) 'totalDue',sum(totalPaid) 'totalPaid',SUM(discount) 'totalLess' " +
            "		 FROM feePaymentMaster where typeId=@pTypeId group by smId,studId) fm ON fm.smId=am.smId and fm.studId=am.studId " +
            "	where am.smId=@pSmId and sm.statusId=@pRollStatusId ORDER BY am.classNo else " +
            "	select am.studid,am.classNo 'classNo',fm.lpDate,usrNo,student 'Student', " +
            "	CASE WHEN fm.totalDue IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm.totalDue AS DECIMAL(9,2))) END 'totalDue', " +
            "	CASE WHEN fm.totalPaid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm.totalPaid AS DECIMAL(9,2))) END 'totalPaid', " +
            "	CASE WHEN fm.totalPaid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm.totalLess AS DECIMAL(9,2))) END 'totalLess', " +
            "	CASE WHEN fm.totalPaid IS NULL OR fm.totalDue IS NULL then '0.00' else convert(varchar,CAST(fm.totalDue-(fm.totalPaid+fm.totalLess) AS DECIMAL(9,2))) END 'Balance', " +
            "	CASE WHEN fm.paidUpto IS NULL THEN 0 ELSE fm.paidUpto END 'paidUpto',substring(sms.lmyDate,1,8) 'smsOn',am.amId,pb.phone,'' sendSms,am.smId,am.newAdmn,'' 'details' " +
            "	from admissionMaster am" +
            "	join studentmaster sm on am.studId=sm.studId " +
            "	left join studentParentSub pb on sm.studId=pb.studId left join smsFeePendingSub sms on am.amId=sms.amId " +
            "	LEFT join (select smId,studId, MAX(instalmentTo) 'paidUpto',convert(varchar,MAX(paymentDate),3) 'lpDate', " +
            "		 SUM(principalDue+finepaid) 'totalDue',sum(totalPaid) 'totalPaid',SUM(discount) 'totalLess' " +
            "		 FROM feePaymentMaster where typeId=@pTypeId group by smId,studId)fm ON fm.smId=am.smId and fm.studId=am.studId " +
            "	where am.smId=@pSmId and am.divisionId=@pdivisionId and sm.statusId=@pRollStatusId ORDER BY am.classNo end " +
            " ELSE " +
            "	select am.studid,am.classNo 'classNo',fm.lpDate,usrNo,student +' ['+semestername+']' 'Student', " +
            "	CASE WHEN fm.totalDue IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm.totalDue AS DECIMAL(9,2))) END 'totalDue', " +
            "	CASE WHEN fm.totalPaid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm.totalPaid AS DECIMAL(9,2))) END 'totalPaid', " +
            "	CASE WHEN fm.totalPaid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm.totalLess AS DECIMAL(9,2))) END 'totalLess', " +
            "	CASE WHEN fm.totalPaid IS NULL OR fm.totalDue IS NULL then '0.00' else convert(varchar,CAST(fm.totalDue-(fm.totalPaid+fm.totalLess) AS DECIMAL(9,2))) END 'Balance', " +
            "	CASE WHEN fm.paidUpto IS NULL THEN 0 ELSE fm.paidUpto END 'paidUpto',substring(sms.lmyDate,1,8) 'smsOn',am.amId,pb.phone,'' sendSms,am.smId,am.newAdmn,'' 'details' " +
            "	from studentmaster sm join buses b on sm.busId=b.busId " +
            "	join admissionMaster am on sm.studId=am.studId and sm.smId=am.smId " +
            "  join semesterMaster s2 on sm.smId=s2.smId join semesternames sn on s2.semnameid=sn.semnameid " +
            "	left join studentParentSub pb on sm.studId=pb.studId left join smsFeePendingSub sms on am.amId=sms.amId " +
            "LEFT join (select smId,studId, MAX(instalmentTo) 'paidUpto',convert(varchar,MAX(paymentDate),3) 'lpDate', " +
            "		 SUM(principalDue+finepaid) 'totalDue',sum(totalPaid) 'totalPaid',SUM(discount) 'totalLess' " +
            "		 FROM feePaymentMaster where typeId=@pTypeId group by smId,studId) fm ON fm.smId=am.smId and fm.studId=am.studId " +
            "	where b.busNo=@pBusNo and sm.statusId=@pRollStatusId ORDER BY student";
            checkAndRemoveProc("select_StudentsList_for_fee_pending_details_smId_divisionId"); cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery();

            // Adding parent details also inserts the student's studentObSub row.
            // select_admissionMasterDetails_in_usrNo inner-joins that row, so without it the
            // lookup returns nothing for the student. The edit branch only updates
            // studentParentSub.
            sqlCommand = "create proc add_edit_studentParentSub(@pAdd CHAR(1),@pStudId INT,@pFather VARCHAR(50)='NA', " +
            "@pfOccupationId SMALLINT=0,@pMother VARCHAR(50)='NA',@pmOccupationId SMALLINT=0, " +
            "@pGuardian VARCHAR(50),@pRelationId SMALLINT,@pPhone VARCHAR(15)='NA',@pMobile VARCHAR(15)='NA')as " +
            " IF @pAdd='Y'	begin  INSERT INTO studentParentSub(studId,father,fOccupationId,mother,mOccupationId,guardian,relationId,phone,mobile) " +
            "VALUES(@pStudId,@pFather,@pfOccupationId,@pMother,@pmOccupationId,@pGuardian,@pRelationId,@pPhone,@pMobile) " +
            "INSERT INTO studentObSub(studId) values(@pStudId) end " +
            "ELSE	 UPDATE studentParentSub SET father=@pFather,fOccupationId=@pfOccupationId,mother=@pMother, " +
            "mOccupationId=@pmOccupationId,guardian=@pGuardian,relationId=@pRelationId,phone=@pPhone,mobile=@pMobile " +
            " WHERE studId=@pStudId";
            checkAndRemoveProc("add_edit_studentParentSub"); cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery();

            // Deletes a student and everything tied to them, in groups: admissions with their
            // optional, van-fee and attendance rows; fee payments with their sources and journal
            // rows; sales and sales returns under accId equal to the studId; customer, account and
            // student sub-tables; and library lending. In each group the child rows are deleted
            // while the master rows still exist, because the subqueries select srcId, amId or blId
            // from those masters.
            sqlCommand = "CREATE PROC delete_studentMasterDetails_permanat_deletion(@pStudId int) AS " +
            "delete from admissionOptionalSub where amId in(select amId from admissionMaster where studId=@pStudId); " +
            "delete from admissionVanFeeOnlySub where amId in(select amId from admissionMaster where studId=@pStudId); " +
            "delete from admissionVanFeeSub where amId in(select amId from admissionMaster where studId=@pStudId); " +
            "delete from studAttendenceMaster where amId in(select amId from admissionMaster where studId=@pStudId); " +
            "delete from studAttendenceSub where amId in(select amId from admissionMaster where studId=@pStudId); " +
            "delete from admissionMaster where studId=@pStudId; " +

            "delete from feePaymentSub where srcId in(select srcId FROM feePaymentMaster where studId=@pStudId); " +
            "delete from sources where srcId in(select srcId FROM feePaymentMaster where studId=@pStudId); " +
            "delete from journal where srcId in(select srcId FROM feePaymentMaster where studId=@pStudId); " +
            "delete FROM feePaymentMaster where studId=@pStudId; " +

            "delete from salesSub where srcId in(select srcId FROM salesMaster where accId=@pStudId); " +
            "delete from sources where srcId in(select srcId FROM salesMaster where accId=@pStudId); " +
            "delete from journal where srcId in(select srcId FROM salesMaster where accId=@pStudId); " +
            "delete from salesMaster where accId=@pStudId; " +

            "delete from salesReturnSub where srcId in(select srcId FROM salesReturnMaster where accId=@pStudId); " +
            "delete from sources where srcId in(select srcId FROM salesReturnMaster where accId=@pStudId); " +
            "delete from journal where srcId in(select srcId FROM salesReturnMaster where accId=@pStudId); " +
            "delete from salesReturnMaster where accId=@pStudId;" +

          "delete from customerVsCategory where accId=@pStudId; " +
          "delete from customers where accId=@pStudId;" +
          "delete from studentMaster where studId=@pStudId; " +
          "delete from accounts where accId=@pStudId;" +
          "delete from accountVsCategory where accId=@pStudId; " +
          "delete from studentSubExtra where studId=@pStudId;" +
          "delete from studentParentSub where studId=@pStudId; " +
          "delete from studentPhotoSub where studId=@pStudId;" +
          "delete from studentAddresSub where studId=@pStudId; " +
          "delete from studentCourseSub where studId=@pStudId;" +
          "delete from studentsTcSub where studId=@pStudId; " +
          "delete from studentOptionalSub where studId=@pStudId;" +
          "delete from studMonthlyAttendance where studId=@pStudId; " +
            "delete from smsStudentSub where studId=@pStudId;" +
            "delete from studentObSub where studId=@pStudId; " +

            "delete from bookLendingSub where blId in(select blId from bookLending where studId=@pStudId); " +
            "delete from bookrenewal where blId in(select blId from bookLending where studId=@pStudId);" +
          "delete from bookLending where studId=@pStudId";

            checkAndRemoveProc("delete_studentMasterDetails_permanat_deletion");
            cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery();

            // Removes a student's studentObSub row. After this,
            // select_admissionMasterDetails_in_usrNo returns no row for that student because of
            // its inner join.
            sqlCommand = "CREATE PROC delete_studentObSub_on_studId(@pStudId int) AS delete from studentObSub where studId=@pStudId";
            checkAndRemoveProc("delete_studentObSub_on_studId");
            cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery();

            // Looks a student up by usrNo and returns profile fields, current admission fields and
            // studentObSub fields. The admission is matched on both smId and studId, so only the
            // admission for the student's current semester appears, and its columns are NULL when
            // there is none. The address comes from the row with addressType 'P'. admissionSeeking
            // is the semester named by studentMaster.semNameId.
            sqlCommand = "CREATE PROC select_admissionMasterDetails_in_usrNo(@pUsrNo Varchar(30)) as " +
      "select sm.studId,am.amId,student,father,gender,convert(varchar,regDate,103)'regDate',convert(varchar,dob,103)'dob' , " +
      "am.regnNo,am.admissionNo,convert(varchar,am.admissiondate,103) 'Admissiondate',division,am.classNo, sn.semestername,batchname,course,am.remarks,am.vanFee," +
      "sn2.semestername 'admissionSeeking', sm.smId,sm.divisionId,tfRate,am.statusId,am.newAdmn,sm.statusId 'smStatusId',ss.statuse,sn.acronym,sm.semNameId, particulars2,amount2,paid  " +
      "from studentMaster sm JOIN studentStatus ss on sm.statusId=ss.statusId  JOIN studentObSub ob ON sm.studId=ob.studId         left join (SELECT smId,studId,amId,regnNo,admissionNo,"+
      "admissiondate,classNo,vanfee,tfrate,am.statusId,   ss.statuse + ' wef ' + convert(varchar,am.statusdate,3) 'classStatus',remarks,newAdmn    "+
      "from admissionMaster am join studentStatus ss ON am.statusId=ss.statusId) am ON sm.smId=am.smId and sm.studid=am.studId                "+
      "LEFT JOIN studentParentSub sp ON sm.studId=sp.studId LEFT JOIN studentAddresSub sa ON sm.studId=sa.studId AND sa.addressType='P' "+
      "left join divisions dv on dv.divisionId=sm.divisionId  "+
      "left join semesterMaster sem on sem.smId=sm.smId left join semesterNames sn on sn.semNameId=sem.semNameId "+
      "left join semesterNames sn2 on sn2.semNameId=sm.semNameId left join batchmaster bm on bm.bmId=sem.bmId "+
      "        left join studentCourses sc on sem.courseId=sc.courseId where usrNo=@pUsrNo";
            checkAndRemoveProc("select_admissionMasterDetails_in_usrNo");
            cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery();

            // When @pInstalmentFrom is 0, both ends are set to one past the highest instalmentTo
            // already paid for that student, semester, fee type and ob flag. A previous maximum of
            // 2 gives 3 to 3, and no payments give 1 to 1. The edit path clears the feePaymentSub
            // and journal rows of the srcId before updating, so the caller must write them again.
            // @pPrevOb='Y' marks the student's studentObSub row paid. The final select counts the
            // payments that share this student, date, type and pob value.
            sqlCommand = "CREATE PROC add_edit_feePaymentMaster(@pSrcId INT,@pEntryNo VARCHAR(15),@pStudId INT,@pPaymentDate SMALLDATETIME, " +
          "@pFineDue float,@pFinePaid float,@pDiscount FLOAT,@pTotalPaid FLOAT,@pLmyUserId SMALLINT,@pSuspense float, @pPrincipalDue float," +
          "@pSmId INT,@pInstalmentFrom smallINT=0,@pInstalmentTo smallINT=0,@pDivisionId SMALLINT, @pTypeId smallint,@pRemarks varchar(50)," +
          "@pOldBalance float=0,@pOb char(1)='N',@pPrevOb char(1)='N',@pPmId smallint,@pAdd char(1)) as " +
          "if @pInstalmentFrom=0 begin     set @pInstalmentFrom=(select max(instalmentTo) from feePaymentMaster " +
                 "             where smId=@pSmId and studId=@pStudId and typeId=@pTypeId and ob=@pOb)" +
                "    if @pInstalmentFrom is null set @pInstalmentFrom=0 " +
                "    set @pInstalmentFrom=@pInstalmentFrom+1;set @pInstalmentTo=@pInstalmentFrom; end " +
          "IF @pAdd='Y'	 BEGIN   INSERT INTO feePaymentMaster(srcId,entryNo,studId,paymentDate,fineDue,finePaid,discount,totalPaid,lmyUserId,  " +
         " suspense,principalDue,smId,instalmentFrom,instalmentTo,divisionId,typeId,remarks,oldBalance,ob,pmId,pob) " +
         "  VALUES(@pSrcId,@pEntryNo,@pStudId,@pPaymentDate,@pFineDue,@pFinePaid,@pDiscount,@pTotalPaid,@pLmyUserId, " +
         "  @pSuspense,@pPrincipalDue,@pSmId,@pInstalmentFrom,@pInstalmentTo,@pDivisionId,@pTypeId,@pRemarks, " +
         "  @pOldBalance,@pOb,@pPmId,@pPrevOb) END" +
          "    ELSE BEGIN delete from feePaymentSub WHERE srcId=@pSrcId;delete from journal WHERE srcId=@pSrcId; " +
                 "UPDATE feePaymentMaster SET paymentDate=@ppaymentDate,fineDue=@pFineDue,  " +
         "finePaid=@pFinePaid,discount=@pDiscount,totalPaid=@pTotalPaid,  " +
         "lmyUserId=@pLmyUserId,lmyDate=getdate(),suspense=@pSuspense,principalDue=@pPrincipalDue,  " +
         "instalmentFrom=@pInstalmentFrom,instalmentTo=@pInstalmentTo,remarks=@pRemarks,  " +
         "oldBalance=@pOldBalance,pmId=@pPmId WHERE srcId=@pSrcId" +
          "     END " +
                "if @pPrevOb='Y' begin update studentObSub set paid='Y' where studId=@pStudId end" +
                " select count(*) from feePaymentMaster where studId=@pStudId and paymentDate=@pPaymentDate and typeId=@pTypeId and pob=@pPrevOb";
            checkAndRemoveProc("add_edit_feePaymentMaster");
            cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery();

            // Works like get_payment_history_on_studId but for one fee type and one semester, and
            // it adds the Cash/Bank account found through pmId. Rows with pob='Y' read 'Previous
            // Year Balance' and, because of pob desc, sort first among rows with the same date and
            // instalmentFrom. The inner join on accounts drops any payment whose pmId has no
            // account row.
            sqlCommand = "ALTER proc get_payment_history_on_studId_feetype_smId(@pStudId int,@pTypeId smallint,@pSmId int,@pDc smallint=2)as " +
            "SELECT fp.srcId,0 'S#',entryNo 'Ref#',CONVERT(VARCHAR,paymentDate,103) 'Date', case when pob='Y' then 'Previous Year Balance' when ob='Y' then 'Balance Payment ['+f.feeType+']' when fp.typeId in(1,3,6) then '' when fp.typeId in(2,4) AND ob='N' AND instalmentFrom=instalmentTo then nm2.fname ELSE nm1.fname +  '-' +  nm2.fname + ' ['+f.feeType+']' end " +
            "'Particulars', case when @pDc=2 then convert(varchar,CAST(principalDue AS DECIMAL(9,2))) else convert(varchar,CAST(principalDue AS DECIMAL(9,3))) end 'Principal Due', " +
            "case when @pDc=2 then convert(varchar,CAST(fineDue AS DECIMAL(9,2))) else convert(varchar,CAST(fineDue AS DECIMAL(9,3))) end 'Fine Due', " +
            "case when @pDc=2 then convert(varchar,CAST(finePaid AS DECIMAL(9,2))) else convert(varchar,CAST(finePaid AS DECIMAL(9,3))) end 'Fine Charged', " +
            "case when @pDc=2 then convert(varchar,CAST(oldBalance AS DECIMAL(9,2))) else convert(varchar,CAST(oldBalance AS DECIMAL(9,3))) end 'Old Balance',  " +
            "case when @pDc=2 then convert(varchar,CAST(principalDue+oldBalance AS DECIMAL(9,2))) else convert(varchar,CAST(principalDue+oldBalance AS DECIMAL(9,3))) end 'Total', " +
            "case when @pDc=2 then convert(varchar,CAST(discount AS DECIMAL(9,2))) else convert(varchar,CAST(discount AS DECIMAL(9,3))) end 'Discount', " +
            "case when @pDc=2 then convert(varchar,CAST(totalPaid AS DECIMAL(9,2))) else convert(varchar,CAST(totalPaid AS DECIMAL(9,3))) end 'Payment', " +
            "case when @pDc=2 then convert(varchar,CAST(suspense AS DECIMAL(9,2))) else convert(varchar,CAST(suspense AS DECIMAL(9,3))) end 'New Balance', " +
            "instalmentFrom,instalmentTo,ob 'O/B Pay',a.account 'Cash/Bank' " +
            "FROM feePaymentMaster fp join feetypes f on fp.typeId=f.feeTypeId join accounts a on fp.pmId=a.accId LEFT JOIN instalmentnames nm1 ON fp.instalmentFrom=nm1.instalment " +
            "and fp.typeId=nm1.feetypeId " +
            "LEFT JOIN instalmentnames nm2 ON fp.instalmentTo=nm2.instalment and fp.typeId=nm2.feetypeId WHERE fp.studId=@pStudId AND fp.typeId=@pTypeId and " +
            "fp.smId=@pSmId order by paymentDate asc,instalmentFrom asc,pob desc,ob asc";
            cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery();

            // Rewrites one item's (itemId, igId) key to a new pair in eleven tables, including the
            // sales, return and purchase lines, so the item's history moves with it to the new
            // group. itemsMaster is updated last.
            sqlCommand = "create PROC change_category_in_itemsDetails(@pOldItemId int,@pOldIgId int,@pNewItemId int,@pNewIgId int) AS " +
            "update itemsSub set itemId=@pNewItemId,igId=@pNewIgId WHERE itemId=@pOldItemId and igId=@pOldIgId; " +
            "update itemsStock set itemId=@pNewItemId,igId=@pNewIgId WHERE itemId=@pOldItemId and igId=@pOldIgId; " +
            "update itemsBatchStock set itemId=@pNewItemId,igId=@pNewIgId WHERE itemId=@pOldItemId and igId=@pOldIgId; " +
            "update itemsCatelogCode set itemId=@pNewItemId,igId=@pNewIgId WHERE itemId=@pOldItemId and igId=@pOldIgId; " +
            "update itemsCatelogOldcode set itemId=@pNewItemId,igId=@pNewIgId WHERE itemId=@pOldItemId and igId=@pOldIgId; " +
            "update itemsXtraNames set itemId=@pNewItemId,igId=@pNewIgId WHERE itemId=@pOldItemId and igId=@pOldIgId; " +
            "update salesSub set itemId=@pNewItemId,igId=@pNewIgId WHERE itemId=@pOldItemId and igId=@pOldIgId; " +
            "update salesReturnSub set itemId=@pNewItemId,igId=@pNewIgId WHERE itemId=@pOldItemId and igId=@pOldIgId; " +
            "update purchaseSub set itemId=@pNewItemId,igId=@pNewIgId WHERE itemId=@pOldItemId and igId=@pOldIgId;" +
            "update purReturnSub set itemId=@pNewItemId,igId=@pNewIgId WHERE itemId=@pOldItemId and igId=@pOldIgId;" +
            "update itemsMaster set itemId=@pNewItemId,igId=@pNewIgId WHERE itemId=@pOldItemId and igId=@pOldIgId;";
            checkAndRemoveProc("change_category_in_itemsDetails");
            cmdT.CommandText = sqlCommand;
            cmdT.ExecuteNonQuery();

            // Seeds journalRows with '50' only once, so a value changed later is left alone on
            // later calls.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='journalRows'") == "0")
            {
                sqlCommand = "INSERT INTO registrytable values('journalRows','50');";
                cmdT.CommandText = sqlCommand;
                cmdT.ExecuteNonQuery();
            }

            // Creates tempDailyStudColln once. The key inserted in the same batch stops it from
            // being created again.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='tempDailyStudCollnOK'") == "0")
            {
                sqlCommand = "create table tempDailyStudColln(studId smallint,nowIn varchar(50),fdate smalldatetime, entryNo varchar(25),admn float,tuition float,van float,sales float,ft char(1));" +
                    "INSERT INTO registrytable values('tempDailyStudCollnOK','1');";
                cmdT.CommandText = sqlCommand;
                cmdT.ExecuteNonQuery();
            }

            // This guard reads companytablesms rather than registryTable, keyed by fentry 'party',
            // and it inserts a three-column row.
            if (getSingleFieldT("companytablesms", "COUNT(*) 'entries'", "fentry='party'") == "0")
            {
                sqlCommand = "INSERT INTO companytablesms values('party','1',14);";
                cmdT.CommandText = sqlCommand;
                cmdT.ExecuteNonQuery();
            }

            // Adds currencyId to sources with a default of 0, then sets every existing row to 1.
            // The update is a separate command so it can name the new column. Once the column
            // exists the ALTER throws and the update is skipped, so currencies set later are kept.
            // New rows inserted without currencyId still get the default 0.
            try
            {
                sqlCommand = "alter table sources add currencyId smallint default 0;";
                cmdT.CommandText = sqlCommand;
                cmdT.ExecuteNonQuery();

                sqlCommand = "update sources set currencyId=1;";
                cmdT.CommandText = sqlCommand;
                cmdT.ExecuteNonQuery();
            }
            catch (Exception)
            {

            }

            // Only the two transactional groups can change retFlag; every later step either throws
            // or leaves it as it is.
            return retFlag;
        }
    }
}
