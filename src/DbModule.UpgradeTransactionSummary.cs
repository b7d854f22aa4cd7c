/*
 * Brings the database forward by running a fixed sequence of one-time upgrade steps through the
 * shared command cmdT on the shared connection con. Each step first asks getSingleFieldT for the
 * count of its marker row in registryTable, and does nothing when that row is present. Most steps
 * assign a new transaction from con.BeginTransaction to cmdT.Transaction, run their statements,
 * write the marker and then commit. The two single-insert steps run without a transaction. The
 * steps must keep their order, because the Ver 3.4 step updates the showCustomerLogo row that the
 * Ver 2.8 step inserts, and every outcome is folded into the one returned status string.
 */
using System;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Data.SqlClient;

namespace School
{
    public static partial class DbModule//Secondary
    {
        /// <summary>
        /// Runs each pending upgrade step once and returns "Y" if none failed, or "Q" followed by
        /// the message of the last failure. A later success does not reset an earlier failure, and
        /// a later failure replaces the earlier message. Steps are independent, so one failing step
        /// does not stop the steps after it.
        /// </summary>
        public static string configureDatabase2()
        {
            // Starts as "Y" and changes only in a catch block, so the caller can tell that at
            // least one step failed without knowing which one.
            string lmyError = "Y";
            // Holds the SQL text of whichever command is about to run. Every step overwrites it
            // before copying it into cmdT.CommandText, so no step depends on anything an earlier
            // step left in it.
            string lmyQuery = "";
            // Each transactional step assigns this anew from con.BeginTransaction and uses it only
            // inside its own block. Each block ends the transaction with Commit or Rollback before
            // the next block calls BeginTransaction. This matters because SqlConnection does not
            // support parallel transactions and throws when a second one is begun while one is
            // still pending.
            SqlTransaction lmyTrans;


            #region //Database Ver 1.2
            // Every upgrade step is gated on a marker row in registryTable. Only the row count is
            // compared, and it comes back as the string "0", so the marker's value does not
            // matter. The marker is inserted inside the same transaction as the step's changes. A
            // rollback therefore removes it too, and the step runs again on the next start.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='tranSummaryMaster4'") == "0")//Database Ver 1.2
            {
                // The lookup table is created outside the transaction below, so it survives a
                // rollback of the procedure step. The tableExists check stops a retry from
                // creating it twice or inserting its 18 rows twice.
                if (!tableExists("tranSummaryEntry"))
                {
                    // typeId 1 to 18 must match the literal typeId in each UNION branch of
                    // get_inventory_tranSummary_master_between_Dates and the @pTypeId branches of
                    // the sub procedure. The show column is 'Y' or 'N'. The master procedure
                    // returns only rows whose typeId has show='Y', so a report row can be hidden
                    // by changing data, without recreating the procedure.
                    lmyQuery = "create table tranSummaryEntry(typeId smallint,fentry varchar(50),show char(1));" +
                                "insert into tranSummaryEntry values(1,'Fee Collection','Y');" +
                                "insert into tranSummaryEntry values(2,'Sales [Cash]','Y');" +
                                "insert into tranSummaryEntry values(3,'Sales [Credit/Customer]','N');" +
                                "insert into tranSummaryEntry values(4,'Purchases [Cash]','Y');" +
                                "insert into tranSummaryEntry values(5,'Purchases [Credit/Supplier]','Y');" +
                                "insert into tranSummaryEntry values(6,'Sales Returns [Cash/Credit]','Y');" +
                                "insert into tranSummaryEntry values(7,'Purchase Returns [Cash/Credit]','Y');" +
                                "insert into tranSummaryEntry values(8,'Payment to Supplier','Y');" +
                                "insert into tranSummaryEntry values(9,'Payment from Customer','N');" +
                                "insert into tranSummaryEntry values(10,'Payment to Sub Contractor','N');" +
                                "insert into tranSummaryEntry values(11,'Loan from Creditors','N');" +
                                "insert into tranSummaryEntry values(12,'Repayment to Creditors','N');" +
                                "insert into tranSummaryEntry values(13,'Advance/Loan to Debtors','N');" +
                                "insert into tranSummaryEntry values(14,'Repayment by Debtors','N');" +
                                "insert into tranSummaryEntry values(15,'Withdrawals from Bank','Y');" +
                                "insert into tranSummaryEntry values(16,'Deposits to Bank','Y');" +
                                "insert into tranSummaryEntry values(17,'Other Expenses','Y');" +
                                "insert into tranSummaryEntry values(18,'Other Incomes','Y');";
                    // This executes before BeginTransaction, so it is not part of the transaction
                    // committed or rolled back below.
                    cmdT.CommandText = lmyQuery; cmdT.ExecuteNonQuery();
                }

                // A single transaction covers the drop, the create and the marker insert. Either
                // all three take effect, or none do and the step is retried.
                lmyTrans = con.BeginTransaction();
                // The command must be enlisted in the open transaction, or SqlClient rejects
                // ExecuteNonQuery on a connection that has a pending transaction.
                cmdT.Transaction = lmyTrans;
                // Any exception from the three statements below rolls the step back and is
                // reported through lmyError. The method does not throw.
                try
                {
                    // The drop runs as its own command because SQL Server requires CREATE
                    // PROCEDURE to be the first statement in its batch. The existence check lets
                    // the same code run on a database where the procedure is missing.
                    lmyQuery = "IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_NAME='get_inventory_tranSummary_master_between_Dates' AND ROUTINE_SCHEMA='dbo' AND ROUTINE_TYPE='PROCEDURE') BEGIN " +
                                       " EXEC ('DROP PROCEDURE dbo.get_inventory_tranSummary_master_between_Dates') END";//Database Ver 1.2
                    // Runs the conditional drop so that the CREATE below does not fail when a
                    // procedure of that name is already there.
                    cmdT.CommandText = lmyQuery; cmdT.ExecuteNonQuery();

                    // Each UNION branch aggregates without GROUP BY, so it yields exactly one row
                    // even when nothing matches, and the CASE around each SUM turns that empty
                    // NULL into 0. The result therefore has one row for each typeId marked
                    // show='Y', ordered by typeId. The ids declared at the top are read from
                    // registrytable and heads on every call. When @pUsar is 'NA' the range stays 0
                    // to 9999, so users whose ids fall outside it are left out. Example for Sales
                    // [Cash]: amount 100, discount 10, expenses 5, fittings 3 and rounded 0.5 give
                    // nbAmount 98.5.
                    lmyQuery = "CREATE proc get_inventory_tranSummary_master_between_Dates(@pFrom smalldatetime,@pTo smalldatetime,@pUsar varchar(40)='NA')as " +

                                "declare @pDiscReceivedId smallint;set @pDiscReceivedId=(select entryvalue from registrytable where fentry='discountRcvdId') " +
                                "declare @pDiscAllowedId smallint;set @pDiscAllowedId=(select entryvalue from registrytable where fentry='discountAllowedId') " +
                                "declare @pBankChargesPaidId smallint;set @pBankChargesPaidId=(select entryvalue from registrytable where fentry='bankChargesPaidId') " +
                                "declare @pBankChargesCollectId smallint;set @pBankChargesCollectId=(select entryvalue from registrytable where fentry='bankChargesCollectedId') " +
                                "declare @pProcessChargedId smallint;set @pProcessChargedId=(select entryvalue from registrytable where fentry='processChargedId') " +
                                "declare @pProcessPaidId smallint;set @pProcessPaidId=(select entryvalue from registrytable where fentry='processPaidId') " +
                                "declare @pInterestPaidAccId smallint;set @pInterestPaidAccId=(select entryvalue from registrytable where fentry='InterestPaidAccId') " +
                                "declare @pinterestReceivedAccId smallint;set @pinterestReceivedAccId=(select entryvalue from registrytable where fentry='interestReceivedAccId') " +
                                "declare @pCashAtBankSubheadId smallint;set @pCashAtBankSubheadId=(select headId from heads where head='CASH AT BANK' AND headType='U') " +
                                "declare @pBankWithOverDraftSubHeadId smallint;set @pBankWithOverDraftSubHeadId=(select headId from heads where head='BANK WITH OVERDRAFT' AND headType='U') " +
                                "declare @pUsarId1 smallint,@pUsarId2 smallint;set @pUsarId1=0;set @pUsarId2=9999; if @pUsar<>'NA' begin set @pUsarId1=(select userId from users where usar=@pUsar);set @pUsarId2=@pUsarId1; end " +

                                " " +

                                "SELECT * FROM " +

                                "(" +

                                //Fee Payment/Collection
                                "select 0 'S#',1 'typeId','Fee Collection' 'Particulars',case when sum(totalPaid) is null then 0 else sum(totalPaid) end 'receipt',0 'payment', " +
                                "case when sum(principalDue) is null then 0 else sum(principalDue) end-case when sum(discount) is null then 0 else sum(discount) end+ " +
                                "case when sum(oldBalance) is null then 0 else sum(oldBalance) end 'nbAmount',case when sum(principalDue) is null then 0 else sum(principalDue) end 'prodCost', " +
                                "case when sum(discount) is null then 0 else sum(discount) end 'discount',0 'expense1',0 'expense2',0 'rounded' " +
                                "from FEEPAYMENTMASTER where " +
                                " paymentdate between @pFrom and @pTo and lmyUserId between @pUsarId1 and @pUsarId2 " +

                                "UNION " +

                                //Sales [Cash]
                                "select 0 'S#',2 'typeId','Sales [Cash]' 'Particulars',case when sum(received) is null then 0 else sum(received) end 'receipt',0 'payment', " +
                                "case when sum(amount) is null then 0 else sum(amount) end-case when sum(discount) is null then 0 else sum(discount) end+ " +
                                "case when sum(expenses) is null then 0 else sum(expenses) end+case when sum(fittings) is null then 0 else sum(fittings) end+ " +
                                "case when sum(rounded) is null then 0 else sum(rounded) end 'nbAmount',case when sum(amount) is null then 0 else sum(amount) end 'prodCost', " +
                                "case when sum(discount) is null then 0 else sum(discount) end 'discount',case when sum(expenses) is null then 0 else sum(expenses) end 'expense1', " +
                                "case when sum(fittings) is null then 0 else sum(fittings) end 'expense2',case when sum(rounded) is null then 0 else sum(rounded) end 'rounded' " +
                                "from salesMaster where accId<2 and salesdate between @pFrom and @pTo and lmyUserId between @pUsarId1 and @pUsarId2 " +

                                "UNION " +

                                //Sales [Credit]
                                "select 0 'S#',3 'typeId','Sales [Credit/Customer]' 'Particulars',case when sum(received) is null then 0 else sum(received) end 'receipt',0 'payment', " +
                                "case when sum(amount) is null then 0 else sum(amount) end-case when sum(discount) is null then 0 else sum(discount) end+ " +
                                "case when sum(expenses) is null then 0 else sum(expenses) end+case when sum(fittings) is null then 0 else sum(fittings) end+ " +
                                "case when sum(rounded) is null then 0 else sum(rounded) end 'nbAmount',case when sum(amount) is null then 0 else sum(amount) end 'prodCost', " +
                                "case when sum(discount) is null then 0 else sum(discount) end 'discount',case when sum(expenses) is null then 0 else sum(expenses) end 'expense1', " +
                                "case when sum(fittings) is null then 0 else sum(fittings) end 'expense2',case when sum(rounded) is null then 0 else sum(rounded) end 'rounded' " +
                                "from salesMaster where accId>1 and salesdate between @pFrom and @pTo and lmyUserId between @pUsarId1 and @pUsarId2 " +

                                "UNION " +

                                //Purchases [Cash]
                                "select 0 'S#',4 'typeId','Purchases [Cash]' 'Particulars',0 'receipt',case when sum(paid) is null then 0 else sum(paid) end 'payment', " +
                                "case when sum(amount) is null then 0 else sum(amount) end-case when sum(discount) is null then 0 else sum(discount) end+ " +
                                "case when sum(expenses) is null then 0 else sum(expenses) end+case when sum(expenses2) is null then 0 else sum(expenses2) end 'nbAmount', " +
                                "case when sum(amount) is null then 0 else sum(amount) end 'prodCost', " +
                                "case when sum(discount) is null then 0 else sum(discount) end 'discount',case when sum(expenses) is null then 0 else sum(expenses) end 'expense1', " +
                                "case when sum(expenses2) is null then 0 else sum(expenses2) end 'expense2',0 'rounded' " +
                                "from purchaseMaster where accId<2 and purchasedate between @pFrom and @pTo and usarId between @pUsarId1 and @pUsarId2 " +


                                "UNION " +

                                //Purchases [Credit]
                                "select 0 'S#',5 'typeId','Purchases [Credit/Supplier]' 'Particulars',0 'receipt',case when sum(paid) is null then 0 else sum(paid) end 'payment', " +
                                "case when sum(amount) is null then 0 else sum(amount) end-case when sum(discount) is null then 0 else sum(discount) end+ " +
                                "case when sum(expenses) is null then 0 else sum(expenses) end+case when sum(expenses2) is null then 0 else sum(expenses2) end 'nbAmount', " +
                                "case when sum(amount) is null then 0 else sum(amount) end 'prodCost',case when sum(discount) is null then 0 else sum(discount) end 'discount', " +
                                "case when sum(expenses) is null then 0 else sum(expenses) end 'expense1',case when sum(expenses2) is null then 0 else sum(expenses2) end 'expense2',0 'rounded' " +
                                "from purchaseMaster where accId>1 and purchasedate between @pFrom and @pTo and usarId between @pUsarId1 and @pUsarId2 " +


                                "UNION " +

                                //Sales Returns [Cash / Credit]
                                "select 0 'S#',6 'typeId','Sales Returns [Cash/Credit]' 'Particulars',0 'receipt',case when sum(paid) is null then 0 else sum(paid) end 'payment', " +
                                "case when sum(amount) is null then 0 else sum(amount) end-case when sum(expenses) is null then 0 else sum(expenses) end+ " +
                                "case when sum(fittings) is null then 0 else sum(fittings) end+case when sum(rounded) is null then 0 else sum(rounded) end 'nbAmount', " +
                                "case when sum(amount) is null then 0 else sum(amount) end 'prodCost',0 'discount',case when sum(expenses) is null then 0 else sum(expenses) end 'expense1', " +
                                "case when sum(fittings) is null then 0 else sum(fittings) end 'expense2',case when sum(rounded) is null then 0 else sum(rounded) end 'rounded' " +
                                "from salesreturnMaster where returndate between @pFrom and @pTo and lmyUserId between @pUsarId1 and @pUsarId2 " +

                                "UNION " +

                                //Purchase Returns [Cash / Credit]
                                "select 0 'S#',7 'typeId','Purchase Returns [Cash/Credit]' 'Particulars',case when sum(received) is null then 0 else sum(received) end 'receipt',0 'payment', " +
                                "case when sum(amount) is null then 0 else sum(amount) end-case when sum(expenses+expenses2) is null then 0 else sum(expenses+expenses2) end+ " +
                                "case when sum(expfromParty) is null then 0 else sum(expfromParty) end 'nbAmount',case when sum(amount) is null then 0 else sum(amount) end 'prodCost', " +
                                "0 'discount', case when sum(expenses+expenses2) is null then 0 else sum(expenses+expenses2) end 'expense1',case when sum(expfromParty) is null then 0 else sum(expfromParty) end 'expense2', " +
                                "0 'rounded' from purReturnMaster where returndate between @pFrom and @pTo and usarId between @pUsarId1 and @pUsarId2 " +

                                "UNION " +

                                //Payment to Supplier
                                "select 0 'S#',8 'typeId','Payment to Supplier' 'Particulars',0 'receipt', case when sum(j.payment) is null then 0 else sum(j.payment) end 'payment', " +
                                "0 'nbAmount',0 'prodCost',case when sum(j.discount) is null then 0 else sum(j.discount) end 'discount',case when sum(j.expenses1) is null then 0 else sum(j.expenses1) end 'expense1', " +
                                "case when sum(j.expenses2) is null then 0 else sum(j.expenses2) end 'expense2',0 'rounded'  " +

                                "from (select s.srcId,case when amount is null then 0 else amount end 'payment', " +
                                "case when j2.discount is null then 0 else j2.discount end 'discount', " +
                                "case when j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1', " +
                                "case when j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2' " +
                                "from journal j join sources s on j.srcId=s.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'discount' " +
                                " from journal j where j.debitAccId=1 and j.creditAccId=@pDiscReceivedId and j.otherAccId in (select accId From customers where csb='S')) j2 on s.srcId=j2.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses1' " +
                                " from journal j where j.debitAccId=@pBankChargesPaidId and j.creditAccId=1 and j.otherAccId in (select accId From customers where csb='S')) j3 on s.srcId=j3.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses2' " +
                                " from journal j where j.debitAccId=@pBankChargesPaidId and j.creditAccId=1 and j.otherAccId in (select accId From accounts WHERE "
                                 + "subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)))"
                                + " j4 on s.srcId=j4.srcId " +
                                "where s.fdate between @pFrom and @pTo and s.tt='S' and j.usarId between @pUsarId1 and @pUsarId2 " +
                                "and j.debitAccId in(select accId From customers where csb='S') and j.creditAccId=1 and j.otherAccId=1)j " +


                                "UNION  " +
                                //Payment from Customer
                                "select 0 'S#',9 'typeId','Payment from Customer' 'Particulars',case when sum(j.receipt) is null then 0 else sum(j.receipt) end 'receipt',0 'payment',0 'nbAmount', 0 'prodCost', " +
                                "case when sum(j.discount) is null then 0 else sum(j.discount) end 'discount',case when sum(j.expenses1) is null then 0 else sum(j.expenses1) end 'expense1', " +
                                "case when sum(j.expenses2) is null then 0 else sum(j.expenses2) end 'expense2',0 'rounded'  " +

                                "from (select s.srcId,case when amount is null then 0 else amount end 'receipt', " +
                                "case when j2.discount is null then 0 else j2.discount end 'discount', " +
                                "case when j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1', " +
                                "case when j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2' " +
                                "from journal j join sources s on j.srcId=s.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'discount' " +
                                " from journal j where j.debitAccId=@pDiscAllowedId and j.creditAccId=1 and j.otherAccId in (select accId From customers where csb='C')) j2 on s.srcId=j2.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses1' " +
                                " from journal j where j.debitAccId=@pBankChargesPaidId and j.creditAccId=1 and j.otherAccId in (select accId From accounts WHERE "
                                + "subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId))) j3 on s.srcId=j3.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses2' " +
                                " from journal j where j.debitAccId IN(select accId From customers where csb='C') and j.creditAccId=1 and j.otherAccId=@pBankChargesCollectId) j4 on s.srcId=j4.srcId " +
                                "where s.fdate between @pFrom and @pTo and s.tt='C' and j.usarId between @pUsarId1 and @pUsarId2 " +
                                "and j.debitAccId=1 and j.creditAccId in(select accId From customers where csb='C') " +
                                "and j.otherAccId=j.creditAccId) j " +

                                "UNION  " +
                                //Payment to Sub Contractor
                                "select 0 'S#',10 'typeId','Payment to Sub Contractor' 'Particulars',0 'receipt', case when sum(j.payment) is null then 0 else sum(j.payment) end 'payment', " +
                                "0 'nbAmount',0 'prodCost',case when sum(j.discount) is null then 0 else sum(j.discount) end 'discount',case when sum(j.expenses1) is null then 0 else sum(j.expenses1) end 'expense1', " +
                                "case when sum(j.expenses2) is null then 0 else sum(j.expenses2) end 'expense2',0 'rounded'  " +

                                "from (select s.srcId,case when amount is null then 0 else amount end 'payment', " +
                                "case when j2.discount is null then 0 else j2.discount end 'discount', " +
                                "case when j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1', " +
                                "case when j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2' " +
                                "from journal j join sources s on j.srcId=s.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'discount' " +
                                " from journal j where j.debitAccId=1 and j.creditAccId=@pDiscReceivedId and j.otherAccId in (select accId From customers where csb='T')) j2 on s.srcId=j2.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses1' " +
                                " from journal j where j.debitAccId=@pBankChargesPaidId and j.creditAccId=1 and j.otherAccId in (select accId From customers where csb='T')) j3 on s.srcId=j3.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses2' " +
                                " from journal j where j.debitAccId=@pBankChargesPaidId and j.creditAccId=1 and j.otherAccId in (select accId From accounts WHERE "
                                 + "subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId))) "
                                + " j4 on s.srcId=j4.srcId " +
                                "where s.fdate between @pFrom and @pTo and s.tt='S' and j.usarId between @pUsarId1 and @pUsarId2 " +
                                "and j.debitAccId in(select accId From customers where csb='T') and j.creditAccId=1 and j.otherAccId=1)j " +




                                "UNION  " +
                                //Loan from Creditors
                                "select 0 'S#',11 'typeId','Loan from Creditors' 'Particulars',case when sum(j.receipt) is null then 0 else sum(j.receipt) end 'receipt',0 'payment',0 'nbAmount', 0 'prodCost', " +
                                "case when sum(j.discount) is null then 0 else sum(j.discount) end 'discount',case when sum(j.expenses1) is null then 0 else sum(j.expenses1) end 'expense1', " +
                                "case when sum(j.expenses2) is null then 0 else sum(j.expenses2) end 'expense2',0 'rounded' " +
                                "from (select s.srcId,case when amount is null then 0 else amount end 'receipt', " +
                                "case when j2.discount is null then 0 else j2.discount end 'discount', " +
                                "case when j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1', " +
                                "case when j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2' " +
                                "from journal j join sources s on j.srcId=s.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'discount' " +
                                " from journal j where j.debitAccId=@pProcessPaidId and j.creditAccId=1 and j.otherAccId in (select accId From customers where csb='L')) j2 on s.srcId=j2.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses1' " +
                                " from journal j where j.debitAccId=@pBankChargesPaidId and j.creditAccId=1 and j.otherAccId in (select accId From accounts WHERE "
                                + "subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)))"
                                + " j3 on s.srcId=j3.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses2' " +
                                " from journal j where j.debitAccId IN(select accId From customers where csb='L') and j.creditAccId=1 and j.otherAccId=@pBankChargesCollectId) j4 on s.srcId=j4.srcId " +
                                "where s.fdate between @pFrom and @pTo and s.tt='C' and j.usarId between @pUsarId1 and @pUsarId2 " +
                                "and j.debitAccId=1 and j.creditAccId in(select accId From customers where csb='L') " +
                                "and j.otherAccId=j.creditAccId) j " +

                                "UNION  " +
                                //Repayment to Creditors
                                "select 0 'S#',12 'typeId','Repayment to Creditors' 'Particulars',0 'receipt', case when sum(j.payment) is null then 0 else sum(j.payment) end 'payment', " +
                                "0 'nbAmount',0 'prodCost',case when sum(j.discount) is null then 0 else sum(j.discount) end 'discount',case when sum(j.expenses1) is null then 0 else sum(j.expenses1) end 'expense1', " +
                                "case when sum(j.expenses2) is null then 0 else sum(j.expenses2) end 'expense2',0 'rounded'  " +

                                "from (select s.srcId,case when amount is null then 0 else amount end 'payment', " +
                                "case when j2.discount is null then 0 else j2.discount end 'discount', " +
                                "case when j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1', " +
                                "case when j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2' " +
                                "from journal j join sources s on j.srcId=s.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'discount' " +
                                " from journal j where j.debitAccId=@pInterestPaidAccId and j.creditAccId=1 and j.otherAccId in (select accId From customers where csb='L')) j2 on s.srcId=j2.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses1' " +
                                " from journal j where j.debitAccId=@pBankChargesPaidId and j.creditAccId=1 and j.otherAccId in (select accId From customers where csb='L')) j3 on s.srcId=j3.srcId  " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses2' " +
                                " from journal j where j.debitAccId=@pBankChargesPaidId and j.creditAccId=1 and j.otherAccId in (select accId From accounts WHERE "
                                 + "subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId))) "
                                + " j4 on s.srcId=j4.srcId " +
                                "where s.fdate between @pFrom and @pTo and s.tt='S' and j.usarId between @pUsarId1 and @pUsarId2 " +
                                "and j.debitAccId in(select accId From customers where csb='L') and j.creditAccId=1 and j.otherAccId=1)j " +

                                "UNION  " +
                                //Advance/Loan to Debtors
                                "select 0 'S#',13 'typeId','Advance/Loan to Debtors' 'Particulars',0 'receipt', case when sum(j.payment) is null then 0 else sum(j.payment) end 'payment', " +
                                "0 'nbAmount',0 'prodCost',case when sum(j.discount) is null then 0 else sum(j.discount) end 'discount',case when sum(j.expenses1) is null then 0 else sum(j.expenses1) end 'expense1', " +
                                "case when sum(j.expenses2) is null then 0 else sum(j.expenses2) end 'expense2',0 'rounded'  " +

                                "from (select s.srcId,case when amount is null then 0 else amount end 'payment', " +
                                "case when j2.discount is null then 0 else j2.discount end 'discount', " +
                                "case when j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1', " +
                                "case when j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2' " +
                                "from journal j join sources s on j.srcId=s.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'discount' " +
                                " from journal j where j.debitAccId=1 and j.creditAccId=@pProcessChargedId and j.otherAccId in (select accId From customers where csb='D')) j2 on s.srcId=j2.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses1' " +
                                " from journal j where j.debitAccId=@pBankChargesPaidId and j.creditAccId=1 and j.otherAccId in (select accId From customers where csb='D')) j3 on s.srcId=j3.srcId  " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses2' " +
                                " from journal j where j.debitAccId=@pBankChargesPaidId and j.creditAccId=1 and j.otherAccId in (select accId From accounts WHERE "
                                 + "subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId))) "
                                + " j4 on s.srcId=j4.srcId " +
                                "where s.fdate between @pFrom and @pTo and s.tt='S' and j.usarId between @pUsarId1 and @pUsarId2 " +
                                "and j.debitAccId in(select accId From customers where csb='D') and j.creditAccId=1 and j.otherAccId=1)j " +

                                "UNION " +
                                //Repayment from Debtors
                                "select 0 'S#',14 'typeId','Repayment by Debtors' 'Particulars',case when sum(j.receipt) is null then 0 else sum(j.receipt) end 'receipt',0 'payment',0 'nbAmount', 0 'prodCost', " +
                                "case when sum(j.discount) is null then 0 else sum(j.discount) end 'discount',case when sum(j.expenses1) is null then 0 else sum(j.expenses1) end 'expense1', " +
                                "case when sum(j.expenses2) is null then 0 else sum(j.expenses2) end 'expense2',0 'rounded' " +
                                "from (select s.srcId,case when amount is null then 0 else amount end 'receipt', " +
                                "case when j2.discount is null then 0 else j2.discount end 'discount', " +
                                "case when j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1', " +
                                "case when j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2' " +
                                "from journal j join sources s on j.srcId=s.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'discount' " +
                                " from journal j where j.debitAccId=1 and j.creditAccId=@pinterestReceivedAccId and j.otherAccId in (select accId From customers where csb='D')) j2 on s.srcId=j2.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses1' " +
                                " from journal j where j.debitAccId=@pBankChargesPaidId and j.creditAccId=1 and j.otherAccId in (select accId From accounts WHERE "
                                + "subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId))) "
                                +   " j3 on s.srcId=j3.srcId  " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses2' " +
                                " from journal j where j.debitAccId IN(select accId From customers where csb='D') " +
                                "and j.creditAccId=1 and j.otherAccId=@pBankChargesCollectId) j4 on s.srcId=j4.srcId " +
                                "where s.fdate between @pFrom and @pTo and s.tt='C' and j.usarId between @pUsarId1 and @pUsarId2 " +
                                "and j.debitAccId=1 and j.creditAccId in(select accId From customers where csb='D') " +
                                "and j.otherAccId=j.creditAccId) j " +



                                "UNION  " +
                                //Withdrawal [Bank to Cash]
                                "select 0 'S#',15 'typeId','Withdrawals from Bank' 'Particulars', case when sum(amount) is null then 0 else sum(amount) end 'receipt',0 'payment', 0 'nbAmount',0 'prodCost', "
                                +  "   0 'discount',0 'expense1',0 'expense2',0 'rounded' "
                                +"   from journal j join sources s on j.srcId=s.srcId "
                                +"   where s.fdate between @pFrom and @pTo and j.debitAccId=1 and j.creditAccId in(select accId From "
                                 +  "  accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)) and j.otherAccId=1  and j.usarId between @pUsarId1 and @pUsarId2 " +

                                "                         UNION " +
                                //Deposit [Cash to Bank]
                                "select 0 'S#',16 'typeId','Deposits to Bank' 'Particulars', 0 'receipt', case when sum(amount) is null then 0 else sum(amount) end 'payment', 0 'nbAmount',0 'prodCost',  "
                                +"   0 'discount',0 'expense1',0 'expense2',0 'rounded' "
                                 +  "  from journal j join sources s on j.srcId=s.srcId"
                                 +  " where s.fdate between @pFrom and @pTo and j.debitAccId in(select accId From accounts WHERE  "
                                 + "  subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)) and j.creditAccId=1 and j.otherAccId=1  "
                                                         + " and j.usarId between @pUsarId1 and @pUsarId2 " +

                                "UNION  " +
                                //Other Payments
                                "select 0 'S#',17 'typeId','Other Expenses' 'Particulars', 0 'receipt', case when sum(amount) is null then 0 else sum(amount) end 'payment'," +
                                "0 'nbAmount',0 'prodCost',0 'discount',0 'expense1',0 'expense2',0 'rounded' "
                                +  "  from journal j join sources s on j.srcId=s.srcId "
                                +  "  where s.fdate between @pFrom and @pTo and j.debitAccId not in(select accId From accounts WHERE subHeadId " +
                                "  in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)) and j.creditAccId=1 and j.otherAccId=1 and s.tt in('R','P','E') " +
                                 " and j.usarId between @pUsarId1 and @pUsarId2 " +

                                "UNION  " +
                                //Other Receipts/Incomes
                                "select 0 'S#',18 'typeId','Other Incomes' 'Particulars', case when sum(amount) is null then 0 else sum(amount) end 'receipt', 0 'payment', 0 'nbAmount',0 'prodCost', " +
                                 " 0 'discount',0 'expense1',0 'expense2',0 'rounded' "
                                +   " from journal j join sources s on j.srcId=s.srcId  "
                                 +  "  where s.fdate between @pFrom and @pTo and j.debitAccId=1 and j.creditAccId not in(select accId From accounts WHERE subHeadId "
                                  +  " in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)) and j.otherAccId=1 and s.tt in('R','P','E') "
                                   + " and j.usarId between @pUsarId1 and @pUsarId2)ts WHERE ts.typeId in (select typeId from tranSummaryEntry where show='Y') ORDER BY ts.typeId";
                    //Database Ver 1.2
                    cmdT.CommandText = lmyQuery; cmdT.ExecuteNonQuery();

                    //Database Ver 1.2
                    lmyQuery = "INSERT INTO registryTable VALUES ('tranSummaryMaster4','1')";//Database Ver 1.2
                    // The marker is written last, so it exists only if the procedure was created
                    // in the same transaction.
                    cmdT.CommandText = lmyQuery; cmdT.ExecuteNonQuery();

                    // Commit makes the drop, the create and the marker permanent together.
                    lmyTrans.Commit();
                }
                catch (Exception ex)
                {
                    // Rolling back removes the marker as well, so the step runs again on the next
                    // call.
                    lmyTrans.Rollback();
                    // Overwrites any message from an earlier step. Only the most recent failure is
                    // reported.
                    lmyError = "Q" + ex.Message.ToString();
                }

            }

            // The detail procedure is gated by its own marker, so it is created even when the
            // summary step above was already applied earlier.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='tranSummarySub6'") == "0")//Database Ver 2.1 a2
            {
                //Database Ver 2.1 a2
                lmyTrans = con.BeginTransaction();
                // Enlists the command in the new transaction. The command still refers to the
                // previous, finished transaction from the step above.
                cmdT.Transaction = lmyTrans;
                // The drop, the create and the marker insert commit or roll back as one unit.
                try
                {
                    // The drop is kept separate for the same reason as above: CREATE PROCEDURE
                    // must start its own batch.
                    lmyQuery = "IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_NAME='get_inventory_tranSummary_sub_between_Dates' AND ROUTINE_SCHEMA='dbo' AND ROUTINE_TYPE='PROCEDURE') BEGIN " +
                                       " EXEC ('DROP PROCEDURE dbo.get_inventory_tranSummary_sub_between_Dates') END";//Database Ver 2.1 a2
                    // Runs the conditional drop before the create.
                    cmdT.CommandText = lmyQuery; cmdT.ExecuteNonQuery();

                    // Returns the individual entries behind one summary row. @pTypeId selects the
                    // branch. It uses the same 1 to 18 numbering as tranSummaryEntry, and each
                    // branch repeats the filters of the matching UNION branch in the master
                    // procedure. For a typeId outside 1 to 18 no branch runs and no result set is
                    // returned. @pDc=2 formats each value with 2 decimals, and any other value
                    // uses 3. The CAST to DECIMAL rounds, so 12.3456 becomes '12.35' or '12.346'.
                    // Values are returned as varchar, so callers get text, not numbers. ref# joins
                    // entryNo, '-' and fdate in CONVERT style 3 (dd/mm/yy). The @pUsar handling is
                    // the same as in the master procedure: 'NA' means all users, and an unknown
                    // name matches nothing. Unlike the master procedure, this one does not filter
                    // on tranSummaryEntry.show, so hidden types can still be listed here.
                    lmyQuery = "CREATE proc get_inventory_tranSummary_sub_between_Dates" +
                                "(@pFrom smalldatetime,@pTo smalldatetime,@pUsar varchar(40)='NA',@pTypeId tinyint=1,@pDc tinyint=1)as " +

                                "declare @pDiscReceivedId smallint;set @pDiscReceivedId=(select entryvalue from registrytable where fentry='discountRcvdId') " +
                                "declare @pDiscAllowedId smallint;set @pDiscAllowedId=(select entryvalue from registrytable where fentry='discountAllowedId') " +
                                "declare @pBankChargesPaidId smallint;set @pBankChargesPaidId=(select entryvalue from registrytable where fentry='bankChargesPaidId') " +
                                "declare @pBankChargesCollectId smallint;set @pBankChargesCollectId=(select entryvalue from registrytable where fentry='bankChargesCollectedId') " +
                                "declare @pProcessChargedId smallint;set @pProcessChargedId=(select entryvalue from registrytable where fentry='processChargedId') " +
                                "declare @pProcessPaidId smallint;set @pProcessPaidId=(select entryvalue from registrytable where fentry='processPaidId') " +
                                "declare @pInterestPaidAccId smallint;set @pInterestPaidAccId=(select entryvalue from registrytable where fentry='InterestPaidAccId') " +
                                "declare @pinterestReceivedAccId smallint;set @pinterestReceivedAccId=(select entryvalue from registrytable where fentry='interestReceivedAccId') " +
                                "declare @pCashAtBankSubheadId smallint;set @pCashAtBankSubheadId=(select headId from heads where head='CASH AT BANK' AND headType='U') " +
                                "declare @pBankWithOverDraftSubHeadId smallint;set @pBankWithOverDraftSubHeadId=(select headId from heads where head='BANK WITH OVERDRAFT' AND headType='U') " +

                                "declare @pUsarId1 smallint,@pUsarId2 smallint;set @pUsarId1=0;set @pUsarId2=9999; " +
                                "if @pUsar<>'NA' begin set @pUsarId1=(select userId from users where usar=@pUsar);set @pUsarId2=@pUsarId1; end " +
                                " " +
                                "if @pTypeId=1 " +

                                "select 0 'S#',sm.entryNo+'-'+convert(varchar,s.fdate,3) 'ref#',s.entryNo2, " +
                                "case when @pDc=2 then convert(varchar,CAST(totalPaid AS DECIMAL(12,2))) else convert(varchar,CAST(totalPaid AS DECIMAL(12,3))) end 'receipt', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'payment', " +
                                "case when @pDc=2 then convert(varchar,CAST(principalDue-discount+oldBalance AS DECIMAL(12,2))) else convert(varchar,CAST(principalDue-discount+oldBalance AS DECIMAL(12,3))) end 'nbAmount', " +
                                "case when @pDc=2 then convert(varchar,CAST(principalDue AS DECIMAL(12,2))) else convert(varchar,CAST(principalDue AS DECIMAL(12,3))) end 'prodCost', " +
                                "case when @pDc=2 then convert(varchar,CAST(discount AS DECIMAL(12,2))) else convert(varchar,CAST(discount AS DECIMAL(12,3))) end 'discount', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'expense1', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'expense2', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'rounded' " +
                                "from FEEPAYMENTMASTER sm join sources s on sm.srcId=s.srcId " +
                                "where paymentdate between @pFrom and @pTo and lmyUserId between @pUsarId1 and @pUsarId2 " +
                                " " +
                                "else if @pTypeId=2  " +


                                "select 0 'S#',sm.entryNo+'-'+convert(varchar,s.fdate,3) 'ref#',s.entryNo2, " +
                                "case when @pDc=2 then convert(varchar,CAST(received AS DECIMAL(12,2))) else convert(varchar,CAST(received AS DECIMAL(12,3))) end 'receipt', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'payment', " +
                                "case when @pDc=2 then convert(varchar,CAST(amount-discount+expenses+fittings+rounded AS DECIMAL(12,2))) else convert(varchar,CAST(amount-discount+expenses+fittings+rounded AS DECIMAL(12,3))) end 'nbAmount', " +
                                "case when @pDc=2 then convert(varchar,CAST(amount AS DECIMAL(12,2))) else convert(varchar,CAST(amount AS DECIMAL(12,3))) end 'prodCost', " +
                                "case when @pDc=2 then convert(varchar,CAST(discount AS DECIMAL(12,2))) else convert(varchar,CAST(discount AS DECIMAL(12,3))) end 'discount', " +
                                "case when @pDc=2 then convert(varchar,CAST(expenses AS DECIMAL(12,2))) else convert(varchar,CAST(expenses AS DECIMAL(12,3))) end 'expense1', " +
                                "case when @pDc=2 then convert(varchar,CAST(fittings AS DECIMAL(12,2))) else convert(varchar,CAST(fittings AS DECIMAL(12,3))) end 'expense2', " +
                                "case when @pDc=2 then convert(varchar,CAST(rounded AS DECIMAL(12,2))) else convert(varchar,CAST(rounded AS DECIMAL(12,3))) end 'rounded' " +

                                "from salesMaster sm join sources s on sm.srcId=s.srcId " +

                                "where accId<2 and salesdate between @pFrom and @pTo and lmyUserId between @pUsarId1 and @pUsarId2 " +
                                " " +
                                "else if @pTypeId=3 " +
                                " " +
                                "select 0 'S#',sm.entryNo+'-'+convert(varchar,s.fdate,3) 'ref#',s.entryNo2, " +
                                "case when @pDc=2 then convert(varchar,CAST(received AS DECIMAL(12,2))) else convert(varchar,CAST(received AS DECIMAL(12,3))) end 'receipt', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'payment', " +
                                "case when @pDc=2 then convert(varchar,CAST(amount-discount+expenses+fittings+rounded AS DECIMAL(12,2))) else convert(varchar,CAST(amount-discount+expenses+fittings+rounded AS DECIMAL(12,3))) end 'nbAmount', " +
                                "case when @pDc=2 then convert(varchar,CAST(amount AS DECIMAL(12,2))) else convert(varchar,CAST(amount AS DECIMAL(12,3))) end 'prodCost', " +
                                "case when @pDc=2 then convert(varchar,CAST(discount AS DECIMAL(12,2))) else convert(varchar,CAST(discount AS DECIMAL(12,3))) end 'discount', " +
                                "case when @pDc=2 then convert(varchar,CAST(expenses AS DECIMAL(12,2))) else convert(varchar,CAST(expenses AS DECIMAL(12,3))) end 'expense1', " +
                                "case when @pDc=2 then convert(varchar,CAST(fittings AS DECIMAL(12,2))) else convert(varchar,CAST(fittings AS DECIMAL(12,3))) end 'expense2', " +
                                "case when @pDc=2 then convert(varchar,CAST(rounded AS DECIMAL(12,2))) else convert(varchar,CAST(rounded AS DECIMAL(12,3))) end 'rounded' " +

                                "from salesMaster sm join sources s on sm.srcId=s.srcId " +
                                "where accId>1 and salesdate between @pFrom and @pTo and lmyUserId between @pUsarId1 and @pUsarId2 " +
                                " " +
                                "else if @pTypeId=4  " +

                                "select 0 'S#',sm.entryNo+'-'+convert(varchar,s.fdate,3) 'ref#',s.entryNo2, " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'receipt', " +
                                "case when @pDc=2 then convert(varchar,CAST(paid AS DECIMAL(12,2))) else convert(varchar,CAST(paid AS DECIMAL(12,3))) end 'payment', " +
                                "case when @pDc=2 then convert(varchar,CAST(amount-discount+expenses+expenses2 AS DECIMAL(12,2))) else convert(varchar,CAST(amount-discount+expenses+expenses2 AS DECIMAL(12,3))) end 'nbAmount', " +
                                "case when @pDc=2 then convert(varchar,CAST(amount AS DECIMAL(12,2))) else convert(varchar,CAST(amount AS DECIMAL(12,3))) end 'prodCost', " +
                                "case when @pDc=2 then convert(varchar,CAST(discount AS DECIMAL(12,2))) else convert(varchar,CAST(discount AS DECIMAL(12,3))) end 'discount', " +
                                "case when @pDc=2 then convert(varchar,CAST(expenses AS DECIMAL(12,2))) else convert(varchar,CAST(expenses AS DECIMAL(12,3))) end 'expense1', " +
                                "case when @pDc=2 then convert(varchar,CAST(expenses2 AS DECIMAL(12,2))) else convert(varchar,CAST(expenses2 AS DECIMAL(12,3))) end 'expense2', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'rounded' " +
                                "from purchaseMaster sm join sources s on sm.srcId=s.srcId " +
                                "where accId<2 and purchasedate between @pFrom and @pTo and usarId between @pUsarId1 and @pUsarId2 " +
                                " " +
                                "else if @pTypeId=5  " +

                                "select 0 'S#',sm.entryNo+'-'+convert(varchar,s.fdate,3) 'ref#',s.entryNo2, " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'receipt', " +
                                "case when @pDc=2 then convert(varchar,CAST(paid AS DECIMAL(12,2))) else convert(varchar,CAST(paid AS DECIMAL(12,3))) end 'payment', " +
                                "case when @pDc=2 then convert(varchar,CAST(amount-discount+expenses+expenses2 AS DECIMAL(12,2))) else convert(varchar,CAST(amount-discount+expenses+expenses2 AS DECIMAL(12,3))) end 'nbAmount', " +
                                "case when @pDc=2 then convert(varchar,CAST(amount AS DECIMAL(12,2))) else convert(varchar,CAST(amount AS DECIMAL(12,3))) end 'prodCost', " +
                                "case when @pDc=2 then convert(varchar,CAST(discount AS DECIMAL(12,2))) else convert(varchar,CAST(discount AS DECIMAL(12,3))) end 'discount', " +
                                "case when @pDc=2 then convert(varchar,CAST(expenses AS DECIMAL(12,2))) else convert(varchar,CAST(expenses AS DECIMAL(12,3))) end 'expense1', " +
                                "case when @pDc=2 then convert(varchar,CAST(expenses2 AS DECIMAL(12,2))) else convert(varchar,CAST(expenses2 AS DECIMAL(12,3))) end 'expense2', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'rounded' " +
                                "from purchaseMaster sm join sources s on sm.srcId=s.srcId " +
                                "where accId>1 and purchasedate between @pFrom and @pTo and usarId between @pUsarId1 and @pUsarId2 " +

                                "else if @pTypeId=6 " +
                                " " +
                                "select 0 'S#',sm.entryNo+'-'+convert(varchar,s.fdate,3) 'ref#',s.entryNo2, " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'receipt', " +
                                "case when @pDc=2 then convert(varchar,CAST(paid AS DECIMAL(12,2))) else convert(varchar,CAST(paid AS DECIMAL(12,3))) end 'payment', " +
                                "case when @pDc=2 then convert(varchar,CAST(amount-expenses+fittings+rounded AS DECIMAL(12,2))) else convert(varchar,CAST(amount-expenses+fittings+rounded AS DECIMAL(12,3))) end 'nbAmount', " +
                                "case when @pDc=2 then convert(varchar,CAST(amount AS DECIMAL(12,2))) else convert(varchar,CAST(amount AS DECIMAL(12,3))) end 'prodCost', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'discount', " +
                                "case when @pDc=2 then convert(varchar,CAST(expenses AS DECIMAL(12,2))) else convert(varchar,CAST(expenses AS DECIMAL(12,3))) end 'expense1', " +
                                "case when @pDc=2 then convert(varchar,CAST(fittings AS DECIMAL(12,2))) else convert(varchar,CAST(fittings AS DECIMAL(12,3))) end 'expense2', " +
                                "case when @pDc=2 then convert(varchar,CAST(rounded AS DECIMAL(12,2))) else convert(varchar,CAST(rounded AS DECIMAL(12,3))) end 'rounded' " +
                                "from salesreturnMaster sm join sources s on sm.srcId=s.srcId " +
                                "where returndate between @pFrom and @pTo and lmyUserId between @pUsarId1 and @pUsarId2 " +

                                "else if @pTypeId=7 " +

                                "select 0 'S#',sm.entryNo+'-'+convert(varchar,s.fdate,3) 'ref#',s.entryNo2, " +
                                "case when @pDc=2 then convert(varchar,CAST(received AS DECIMAL(12,2))) else convert(varchar,CAST(received AS DECIMAL(12,3))) end 'receipt', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'payment', " +
                                "case when @pDc=2 then convert(varchar,CAST(amount-expenses-expenses2+expfromParty AS DECIMAL(12,2))) else convert(varchar,CAST(amount-expenses-expenses2+expfromParty AS DECIMAL(12,3))) end 'nbAmount', " +
                                "case when @pDc=2 then convert(varchar,CAST(amount AS DECIMAL(12,2))) else convert(varchar,CAST(amount AS DECIMAL(12,3))) end 'prodCost', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'discount',expenses+expenses2 'expense1', " +
                                "expfromParty 'expense2', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'rounded' " +
                                "from purReturnMaster sm join sources s on sm.srcId=s.srcId " +
                                "where returndate between @pFrom and @pTo and usarId between @pUsarId1 and @pUsarId2 " +
                                " " +
                                "else if @pTypeId=8 " +

                                "select 0 'S#',j.entryNo 'ref#',j.entryNo2, " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'receipt', " +
                                "case when @pDc=2 then convert(varchar,CAST(j.payment AS DECIMAL(12,2))) else convert(varchar,CAST(j.payment AS DECIMAL(12,3))) end 'payment', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'nbAmount', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'prodCost', " +
                                "case when @pDc=2 then convert(varchar,CAST(j.discount AS DECIMAL(12,2))) else convert(varchar,CAST(j.discount AS DECIMAL(12,3))) end 'discount', " +
                                "case when @pDc=2 then convert(varchar,CAST(j.expenses1 AS DECIMAL(12,2))) else convert(varchar,CAST(j.expenses1 AS DECIMAL(12,3))) end 'expense1', " +
                                "case when @pDc=2 then convert(varchar,CAST(j.expenses2 AS DECIMAL(12,2))) else convert(varchar,CAST(j.expenses2 AS DECIMAL(12,3))) end 'expense2', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'rounded' " +

                                "from (select s.srcId,s.entryNo+'-'+convert(varchar,s.fdate,3)'entryNo',s.entryNo2,case when amount is null then 0 else amount end 'payment', " +
                                "case when  j2.discount is null then 0 else j2.discount end 'discount', " +
                                "case when  j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1', " +
                                "case when  j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2' " +
                                "from journal j join sources s on j.srcId=s.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'discount' from journal j where j.debitAccId=1 " +
                                "and j.creditAccId=@pDiscReceivedId and j.otherAccId in (select accId From customers where csb='S')) j2 on s.srcId=j2.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses1' from journal j where " +
                                "j.debitAccId=@pBankChargesPaidId and j.creditAccId=1 and j.otherAccId in (select accId From customers where csb='S')) j3 on s.srcId=j3.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses2' from journal j where " +
                                "j.debitAccId=@pBankChargesPaidId and j.creditAccId=1 and j.otherAccId in (select accId From accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)))" +
                                "j4 on s.srcId=j4.srcId where s.fdate between @pFrom and @pTo and s.tt='S' and j.usarId between @pUsarId1 and @pUsarId2 " +
                                "and j.debitAccId in(select accId From customers where csb='S') and j.creditAccId=1 and j.otherAccId=1)j  " +

                                "else if @pTypeId=9 " +

                                "select 0 'S#',j.entryNo 'ref#',j.entryNo2,j.receipt 'receipt', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'payment', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'nbAmount', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'prodCost', " +
                                "case when @pDc=2 then convert(varchar,CAST(j.discount AS DECIMAL(12,2))) else convert(varchar,CAST(j.discount AS DECIMAL(12,3))) end 'discount', " +
                                "case when @pDc=2 then convert(varchar,CAST(j.expenses1 AS DECIMAL(12,2))) else convert(varchar,CAST(j.expenses1 AS DECIMAL(12,3))) end 'expense1', " +
                                "case when @pDc=2 then convert(varchar,CAST(j.expenses2 AS DECIMAL(12,2))) else convert(varchar,CAST(j.expenses2 AS DECIMAL(12,3))) end 'expense2', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'rounded' " +
                                "from (select s.srcId,s.entryNo+'-'+convert(varchar,s.fdate,3)'entryNo',s.entryNo2, " +
                                "case when  amount is null then 0 else amount end 'receipt', " +
                                "case when  j2.discount is null then 0 else j2.discount end 'discount', " +
                                "case when  j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1', " +
                                "case when  j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2' " +
                                "from journal j join sources s on j.srcId=s.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'discount' from journal j where j.debitAccId=@pDiscAllowedId " +
                                "and j.creditAccId=1 and j.otherAccId " +
                                "in (select accId From customers where csb='C')) j2 on s.srcId=j2.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses1' from journal j where j.debitAccId=@pBankChargesPaidId " +
                                "and j.creditAccId=1 and j.otherAccId  in (select accId From accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)))" +
                                "j3 on s.srcId=j3.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses2' from journal j where j.debitAccId IN(select accId From customers where csb='C') " +
                                "and j.creditAccId=1 and j.otherAccId=@pBankChargesCollectId) j4 on s.srcId=j4.srcId " +
                                "where s.fdate between @pFrom and @pTo and s.tt='C' " +
                                "and j.usarId between @pUsarId1 and @pUsarId2 and j.debitAccId=1 and j.creditAccId " +
                                "in(select accId From customers where csb='C') " +
                                "and j.otherAccId=j.creditAccId) j  " +

                                "else if @pTypeId=10 " +

                                "select 0 'S#',j.entryNo 'ref#',j.entryNo2, " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'receipt', " +
                                "case when @pDc=2 then convert(varchar,CAST(j.payment AS DECIMAL(12,2))) else convert(varchar,CAST(j.payment AS DECIMAL(12,3))) end 'payment', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'nbAmount', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'prodCost', " +
                                "case when @pDc=2 then convert(varchar,CAST(j.discount AS DECIMAL(12,2))) else convert(varchar,CAST(j.discount AS DECIMAL(12,3))) end 'discount', " +
                                "case when @pDc=2 then convert(varchar,CAST(j.expenses1 AS DECIMAL(12,2))) else convert(varchar,CAST(j.expenses1 AS DECIMAL(12,3))) end 'expense1', " +
                                "case when @pDc=2 then convert(varchar,CAST(j.expenses2 AS DECIMAL(12,2))) else convert(varchar,CAST(j.expenses2 AS DECIMAL(12,3))) end 'expense2', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'rounded' " +

                                "from (select s.srcId,s.entryNo+'-'+convert(varchar,s.fdate,3)'entryNo',s.entryNo2,case when amount is null then 0 else amount end 'payment', " +
                                "case when  j2.discount is null then 0 else j2.discount end 'discount', " +
                                "case when  j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1', " +
                                "case when  j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2' " +
                                "from journal j join sources s on j.srcId=s.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'discount' from journal j where j.debitAccId=1 " +
                                "and j.creditAccId=@pDiscReceivedId and j.otherAccId in (select accId From customers where csb='T')) j2 on s.srcId=j2.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses1' from journal j where " +
                                "j.debitAccId=@pBankChargesPaidId and j.creditAccId=1 and j.otherAccId in (select accId From customers where csb='T')) j3 on s.srcId=j3.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses2' from journal j where " +
                                "j.debitAccId=@pBankChargesPaidId and j.creditAccId=1 and j.otherAccId in (select accId From accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)))" +
                                "j4 on s.srcId=j4.srcId where s.fdate between @pFrom and @pTo and s.tt='S' and j.usarId between @pUsarId1 and @pUsarId2 " +
                                "and j.debitAccId in(select accId From customers where csb='T') and j.creditAccId=1 and j.otherAccId=1)j " +

                                "else if @pTypeId=11 " +

                                "select 0 'S#',j.entryNo 'ref#',j.entryNo2,j.receipt 'receipt', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'payment', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'nbAmount', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'prodCost', " +
                                "case when @pDc=2 then convert(varchar,CAST(j.discount AS DECIMAL(12,2))) else convert(varchar,CAST(j.discount AS DECIMAL(12,3))) end 'discount', " +
                                "case when @pDc=2 then convert(varchar,CAST(j.expenses1 AS DECIMAL(12,2))) else convert(varchar,CAST(j.expenses1 AS DECIMAL(12,3))) end 'expense1', " +
                                "case when @pDc=2 then convert(varchar,CAST(j.expenses2 AS DECIMAL(12,2))) else convert(varchar,CAST(j.expenses2 AS DECIMAL(12,3))) end 'expense2', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'rounded' " +

                                "from (select s.srcId,s.entryNo+'-'+convert(varchar,s.fdate,3)'entryNo',s.entryNo2, " +
                                "case when  amount is null then 0 else amount end 'receipt', " +
                                "case when  j2.discount is null then 0 else j2.discount end 'discount', " +
                                "case when  j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1', " +
                                "case when  j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2' " +
                                "from journal j join sources s on j.srcId=s.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'discount' from journal j where j.debitAccId=@pProcessPaidId " +
                                "and j.creditAccId=1 and j.otherAccId " +
                                "in (select accId From customers where csb='L')) j2 on s.srcId=j2.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses1' from journal j where j.debitAccId=@pBankChargesPaidId " +
                                "and j.creditAccId=1 and j.otherAccId  in (select accId From accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)))" +
                                "j3 on s.srcId=j3.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses2' from journal j where j.debitAccId IN(select accId From customers where csb='L') " +
                                "and j.creditAccId=1 and j.otherAccId=@pBankChargesCollectId) j4 on s.srcId=j4.srcId " +
                                "where s.fdate between @pFrom and @pTo and s.tt='C' " +
                                "and j.usarId between @pUsarId1 and @pUsarId2 and j.debitAccId=1 and j.creditAccId " +
                                "in(select accId From customers where csb='L') " +
                                "and j.otherAccId=j.creditAccId) j  " +

                                "else if @pTypeId=12 " +

                                "select 0 'S#',j.entryNo 'ref#',j.entryNo2, " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'receipt', " +
                                "case when @pDc=2 then convert(varchar,CAST(j.payment AS DECIMAL(12,2))) else convert(varchar,CAST(j.payment AS DECIMAL(12,3))) end 'payment', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'nbAmount', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'prodCost', " +
                                "case when @pDc=2 then convert(varchar,CAST(j.discount AS DECIMAL(12,2))) else convert(varchar,CAST(j.discount AS DECIMAL(12,3))) end 'discount', " +
                                "case when @pDc=2 then convert(varchar,CAST(j.expenses1 AS DECIMAL(12,2))) else convert(varchar,CAST(j.expenses1 AS DECIMAL(12,3))) end 'expense1', " +
                                "case when @pDc=2 then convert(varchar,CAST(j.expenses2 AS DECIMAL(12,2))) else convert(varchar,CAST(j.expenses2 AS DECIMAL(12,3))) end 'expense2', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'rounded' " +

                                "from (select s.srcId,s.entryNo+'-'+convert(varchar,s.fdate,3)'entryNo',s.entryNo2,case when amount is null then 0 else amount end 'payment', " +
                                "case when  j2.discount is null then 0 else j2.discount end 'discount', " +
                                "case when  j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1', " +
                                "case when  j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2' " +
                                "from journal j join sources s on j.srcId=s.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'discount' from journal j where j.debitAccId=@pInterestPaidAccId " +
                                "and j.creditAccId=1 and j.otherAccId in (select accId From customers where csb='L')) j2 on s.srcId=j2.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses1' from journal j where " +
                                "j.debitAccId=@pBankChargesPaidId and j.creditAccId=1 and j.otherAccId in (select accId From customers where csb='L')) j3 on s.srcId=j3.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses2' from journal j where " +
                                "j.debitAccId=@pBankChargesPaidId and j.creditAccId=1 and j.otherAccId in (select accId From accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)))" +
                                "j4 on s.srcId=j4.srcId where s.fdate between @pFrom and @pTo and s.tt='S' and j.usarId between @pUsarId1 and @pUsarId2 " +
                                "and j.debitAccId in(select accId From customers where csb='L') and j.creditAccId=1 and j.otherAccId=1)j  " +

                                "else if @pTypeId=13 " +

                                "select 0 'S#',j.entryNo 'ref#',j.entryNo2, " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'receipt', " +
                                "case when @pDc=2 then convert(varchar,CAST(j.payment AS DECIMAL(12,2))) else convert(varchar,CAST(j.payment AS DECIMAL(12,3))) end 'payment', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'nbAmount', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'prodCost', " +
                                "case when @pDc=2 then convert(varchar,CAST(j.discount AS DECIMAL(12,2))) else convert(varchar,CAST(j.discount AS DECIMAL(12,3))) end 'discount', " +
                                "case when @pDc=2 then convert(varchar,CAST(j.expenses1 AS DECIMAL(12,2))) else convert(varchar,CAST(j.expenses1 AS DECIMAL(12,3))) end 'expense1', " +
                                "case when @pDc=2 then convert(varchar,CAST(j.expenses2 AS DECIMAL(12,2))) else convert(varchar,CAST(j.expenses2 AS DECIMAL(12,3))) end 'expense2', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'rounded' " +

                                "from (select s.srcId,s.entryNo+'-'+convert(varchar,s.fdate,3)'entryNo',s.entryNo2,case when amount is null then 0 else amount end 'payment', " +
                                "case when  j2.discount is null then 0 else j2.discount end 'discount', " +
                                "case when  j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1', " +
                                "case when  j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2' " +
                                "from journal j join sources s on j.srcId=s.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'discount' from journal j where j.debitAccId=1 " +
                                "and j.creditAccId=@pProcessChargedId and j.otherAccId in (select accId From customers where csb='D')) j2 on s.srcId=j2.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses1' from journal j where " +
                                "j.debitAccId=@pBankChargesPaidId and j.creditAccId=1 and j.otherAccId in (select accId From customers where csb='D')) j3 on s.srcId=j3.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses2' from journal j where " +
                                "j.debitAccId=@pBankChargesPaidId and j.creditAccId=1 and j.otherAccId in (select accId From accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)))" +
                                "j4 on s.srcId=j4.srcId where s.fdate between @pFrom and @pTo and s.tt='S' and j.usarId between @pUsarId1 and @pUsarId2 " +
                                "and j.debitAccId in(select accId From customers where csb='D') and j.creditAccId=1 and j.otherAccId=1)j  " +

                                "else if @pTypeId=14 " +

                                "select 0 'S#',j.entryNo 'ref#',j.entryNo2,j.receipt 'receipt', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'payment', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'nbAmount', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'prodCost', " +
                                "case when @pDc=2 then convert(varchar,CAST(j.discount AS DECIMAL(12,2))) else convert(varchar,CAST(j.discount AS DECIMAL(12,3))) end 'discount', " +
                                "case when @pDc=2 then convert(varchar,CAST(j.expenses1 AS DECIMAL(12,2))) else convert(varchar,CAST(j.expenses1 AS DECIMAL(12,3))) end 'expense1', " +
                                "case when @pDc=2 then convert(varchar,CAST(j.expenses2 AS DECIMAL(12,2))) else convert(varchar,CAST(j.expenses2 AS DECIMAL(12,3))) end 'expense2', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'rounded' " +

                                "from (select s.srcId,s.entryNo+'-'+convert(varchar,s.fdate,3)'entryNo',s.entryNo2, " +
                                "case when  amount is null then 0 else amount end 'receipt', " +
                                "case when  j2.discount is null then 0 else j2.discount end 'discount', " +
                                "case when  j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1', " +
                                "case when  j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2' " +
                                "from journal j join sources s on j.srcId=s.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'discount' from journal j where j.debitAccId=1 " +
                                "and j.creditAccId=@pinterestReceivedAccId and j.otherAccId in (select accId From customers where csb='D')) j2 on s.srcId=j2.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses1' from journal j where " +
                                "j.debitAccId=@pBankChargesPaidId and j.creditAccId=1 and j.otherAccId in (select accId From accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)))" +
                                "j3 on s.srcId=j3.srcId " +
                                "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses2' from journal j where " +
                                "j.debitAccId IN(select accId From customers where csb='D') " +
                                " and j.creditAccId=1 and j.otherAccId=@pBankChargesCollectId) j4 on s.srcId=j4.srcId " +
                                "where s.fdate between @pFrom and @pTo and s.tt='C' " +
                                "and j.usarId between @pUsarId1 and @pUsarId2 and j.debitAccId=1 and j.creditAccId " +
                                "in(select accId From customers where csb='D') " +
                                "and j.otherAccId=j.creditAccId) j  " +

                                "else if @pTypeId=15 " +

                                "select 0 'S#',s.entryNo+'-'+convert(varchar,s.fdate,3) 'ref#',s.entryNo2," +
                                "case when @pDc=2 then convert(varchar,CAST(amount AS DECIMAL(12,2))) else convert(varchar,CAST(amount AS DECIMAL(12,3))) end 'receipt', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'payment', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'nbAmount', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'prodCost', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'discount', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'expense1', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'expense2', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'rounded' " +
                                "from journal j join sources s on j.srcId=s.srcId " +
                                "where s.fdate between @pFrom and @pTo and j.debitAccId=1 and j.creditAccId in(select accId From "
                                + "accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)) and j.otherAccId=1 " +
                                 "and j.usarId between @pUsarId1 and @pUsarId2 " +
                                " " +
                                "else if @pTypeId=16 " +
                                " " +
                                "select 0 'S#',s.entryNo+'-'+convert(varchar,s.fdate,3) 'ref#',s.entryNo2, " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'receipt', " +
                                "case when @pDc=2 then convert(varchar,CAST(amount AS DECIMAL(12,2))) else convert(varchar,CAST(amount AS DECIMAL(12,3))) end 'payment', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'nbAmount', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'prodCost', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'discount', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'expense1'," +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'expense2'," +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'rounded' " +
                                "from journal j join sources s on j.srcId=s.srcId " +
                                "where s.fdate between @pFrom and @pTo and j.debitAccId in(select accId From accounts WHERE "
                                + "  subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)) and j.creditAccId=1 and j.otherAccId=1 " +
                                "                         and j.usarId between @pUsarId1 and @pUsarId2 " +

                                "else if @pTypeId=17 " +

                                "select 0 'S#',s.entryNo+'-'+convert(varchar,s.fdate,3) 'ref#',s.entryNo2, " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'receipt', " +
                                "case when @pDc=2 then convert(varchar,CAST(amount AS DECIMAL(12,2))) else convert(varchar,CAST(amount AS DECIMAL(12,3))) end 'payment', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'nbAmount', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'prodCost', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'discount', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'expense1'," +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'expense2'," +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'rounded' " +
                                "from journal j join sources s on j.srcId=s.srcId " +
                                "where s.fdate between @pFrom and @pTo and j.debitAccId not in(select accId From accounts WHERE subHeadId "
                                +  "  in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)) and j.creditAccId=1 and j.otherAccId=1 and s.tt in('R','P','E') " +
                                "                        and j.usarId between @pUsarId1 and @pUsarId2 " +
                                "else if @pTypeId=18 " +
                                " " +
                                "select 0 'S#',s.entryNo+'-'+convert(varchar,s.fdate,3) 'ref#',s.entryNo2, " +
                                "case when @pDc=2 then convert(varchar,CAST(amount AS DECIMAL(12,2))) else convert(varchar,CAST(amount AS DECIMAL(12,3))) end 'receipt', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'payment', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'nbAmount', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'prodCost', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'discount', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'expense1', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'expense2', " +
                                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'rounded' " +
                                "from journal j join sources s on j.srcId=s.srcId " +
                                "where s.fdate between @pFrom and @pTo and j.debitAccId=1 and j.creditAccId not in(select accId From accounts WHERE subHeadId "
                                +  "  in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)) and j.otherAccId=1 and s.tt in('R','P','E') "
                                 + " and j.usarId between @pUsarId1 and @pUsarId2 ";//Database Ver 2.1 a2
                    // Creates the detail procedure inside the open transaction.
                    cmdT.CommandText = lmyQuery; cmdT.ExecuteNonQuery();

                    //Database Ver 2.1 a2
                    lmyQuery = "INSERT INTO registryTable VALUES ('tranSummarySub6','')";
                    // The marker value here is an empty string. Only the row's presence is
                    // checked, so this value is never read.
                    cmdT.CommandText = lmyQuery; cmdT.ExecuteNonQuery();

                    // The procedure and the marker become permanent together.
                    lmyTrans.Commit();
                }
                catch (Exception ex)
                {
                    // The marker is undone as well, so creation is retried on the next call.
                    lmyTrans.Rollback();
                    // Replaces any earlier error text.
                    lmyError = "Q" + ex.Message.ToString();
                }

            }


            //Database Ver 2.8
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='showCustomerLogo'") == "0")
            {
                // This step uses no transaction. It is a single insert, so there is nothing
                // partial to undo. A failure only leaves the marker absent, and the insert is
                // tried again next time.
                try
                {
                    // The setting row is also the step's own marker. The Ver 3.4 step below sets
                    // the same entry to '0' again.
                    lmyQuery = "INSERT INTO registryTable VALUES ('showCustomerLogo','0');";
                    // The command runs with no transaction here.
                    cmdT.CommandText = lmyQuery; cmdT.ExecuteNonQuery();
                }
                catch (Exception ex)
                { lmyError = "Q" + ex.Message.ToString(); }
            }
           
            //Database Ver 3.4
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='bundleMaster.semNameId'") == "0")//Database Ver 3.4
            {
                // The menu insert, the column rename and the marker commit together. If the rename
                // fails, the menu row is rolled back too, so a retry does not leave duplicate menu
                // rows.
                lmyTrans = con.BeginTransaction();
                // Enlists the command in this step's transaction.
                cmdT.Transaction = lmyTrans;
                // Any failure among the three commands undoes all of them.
                try
                {
                    // Adds the Printer Settings entry under Store Settings. The formName field
                    // packs several values separated by semicolons.
                    lmyQuery = "insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Store Settings','Printer Settings',30557,'Printer Settings;PrinterSettingsSales2;165;menu',999,999,1,165)";
                    // Runs the menubar insert inside this step's transaction. The permission
                    // number 165 appears both in the permissionId column and inside the
                    // semicolon-packed formName text, so a change to one should be matched in the
                    // other.
                    cmdT.CommandText = lmyQuery; cmdT.ExecuteNonQuery();

                    // sp_rename raises an error if bundleMaster.smId does not exist. That error
                    // rolls the whole step back, so the step is attempted again on every call
                    // until the rename succeeds.
                    lmyQuery = "sp_rename 'bundleMaster.smId','semNameId','Column'";
                    // The command text starts with a stored procedure name and has no EXEC, which
                    // T-SQL accepts when the call is the first statement of the batch. The
                    // 'Column' argument makes sp_rename treat 'bundleMaster.smId' as a column of
                    // that table. The new name is given without the table prefix. Once this
                    // commits, any statement that still names bundleMaster.smId fails.
                    cmdT.CommandText = lmyQuery; cmdT.ExecuteNonQuery();

                    // Two statements run in one batch. The marker is named after the renamed
                    // column, and showCustomerLogo is reset to '0' in the same transaction.
                    lmyQuery = "INSERT INTO registryTable VALUES ('bundleMaster.semNameId','1');update registrytable set entryvalue= '0' where fentry ='showCustomerLogo'";
                    // If no showCustomerLogo row exists, for example because the Ver 2.8 insert
                    // failed earlier in this call, the update affects zero rows and raises no
                    // error, so the step still commits. If the row does exist, it ends up as '0'
                    // whatever value it held before. The row count that ExecuteNonQuery returns
                    // for both statements is not used.
                    cmdT.CommandText = lmyQuery; cmdT.ExecuteNonQuery();

                    // The menu entry, the rename and the marker become permanent together.
                    lmyTrans.Commit();
                }
                catch (Exception ex)
                {
                    // Undoes the menu insert and the rename attempt together with the marker.
                    lmyTrans.Rollback();
                    // Replaces any earlier error text.
                    lmyError = "Q" + ex.Message.ToString();
                }
            }

            //DbVer 3.56 - KIT from students table
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='showKitFromStudent'") == "0")
            {
                // Like the showCustomerLogo step, this is a single insert that also serves as its
                // own marker, so it needs no transaction.
                try
                {
                    // Sets showKitFromStudent to '1'. The row's existence also keeps this step
                    // from running again.
                    lmyQuery = "INSERT INTO registryTable VALUES ('showKitFromStudent','1');";
                    // A failure here only replaces lmyError. The catch does not return, so the
                    // instalmentnames step below still runs in the same call. On a fresh database,
                    // this entry and showCustomerLogo are both inserted during one call.
                    cmdT.CommandText = lmyQuery; cmdT.ExecuteNonQuery();
                }
                catch (Exception ex)
                { lmyError = "Q" + ex.Message.ToString(); }
            }
            //DbVer 3.56 - instalmentnames update
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='instalmentnamesOK'") == "0")
            {
                // The delete and the reinsert must share a transaction. Otherwise a failed insert
                // would leave instalmentnames empty.
                lmyTrans = con.BeginTransaction();
                // Enlists the command in this step's transaction.
                cmdT.Transaction = lmyTrans;
                // A failure anywhere restores the old rows through the rollback.
                try
                {
                    // Clears every existing row, including any custom names, so the table ends up
                    // with exactly the 22 rows below.
                    lmyQuery = "delete from instalmentnames";
                    // The reinsert that follows uses VALUES with no column list. It therefore
                    // needs instalmentnames to have exactly three columns, in the order number,
                    // name and one-letter series code. If the table has any other layout, the
                    // insert fails and the rollback restores the rows deleted here. Until Commit
                    // or Rollback, the deleted rows stay locked by this transaction.
                    cmdT.CommandText = lmyQuery; cmdT.ExecuteNonQuery();
                    // Two series: 12 numbered instalments marked 'T' and 10 months marked 'V',
                    // June through March. The numbers 1 to 10 appear in both series, so a row is
                    // identified only by its number together with the third column.
                    lmyQuery = "insert into instalmentnames values(1,'Ist Instmnt','T');" +
                                "insert into instalmentnames values(2,'2nd Instmnt','T');" +
                                "insert into instalmentnames values(3,'3rd Instmnt','T');" +
                                "insert into instalmentnames values(4,'4th Instmnt','T');" +
                                "insert into instalmentnames values(5,'5th Instmnt','T');" +
                                "insert into instalmentnames values(6,'6th Instmnt','T');" +
                                "insert into instalmentnames values(7,'7th Instmnt','T');" +
                                "insert into instalmentnames values(8,'8th Instmnt','T');" +
                                "insert into instalmentnames values(9,'9th Instmnt','T');" +
                                "insert into instalmentnames values(10,'10th Instmnt','T');" +
                                "insert into instalmentnames values(11,'11th Instmnt','T');" +
                                "insert into instalmentnames values(12,'12th Instmnt','T');" +
                                "insert into instalmentnames values(1,'June','V');" +
                                "insert into instalmentnames values(2,'July','V');" +
                                "insert into instalmentnames values(3,'Aug','V');" +
                                "insert into instalmentnames values(4,'Sep','V');" +
                                "insert into instalmentnames values(5,'Oct','V');" +
                                "insert into instalmentnames values(6,'Nov','V');" +
                                "insert into instalmentnames values(7,'Dec','V');" +
                                "insert into instalmentnames values(8,'Jan','V');" +
                                "insert into instalmentnames values(9,'Feb','V');" +
                                "insert into instalmentnames values(10,'Mar','V');";
                    // Inserts all 22 rows in one batch inside the transaction.
                    cmdT.CommandText = lmyQuery; cmdT.ExecuteNonQuery();

                    // The marker is written only after the table has been refilled.
                    lmyQuery = "INSERT INTO registryTable VALUES ('instalmentnamesOK','1');";
                    // Because the table is wiped before it is refilled, running the step twice
                    // would still leave the same 22 rows. The marker stops a later call from
                    // deleting and rewriting names that were edited after the first run. If this
                    // insert itself fails, the refill is rolled back along with it.
                    cmdT.CommandText = lmyQuery; cmdT.ExecuteNonQuery();

                    // The delete, the reinsert and the marker become permanent together.
                    lmyTrans.Commit();
                }
                catch (Exception ex)
                {
                    // Puts back the rows that were deleted and leaves the marker absent, so the
                    // step is retried.
                    lmyTrans.Rollback();
                    // Replaces any earlier error text.
                    lmyError = "Q" + ex.Message.ToString();
                }
            }


            //DbVer 6.53A35
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='ItemsQtyReportOK'") == "0")
            {
                // The menu rows, the three procedures and the marker commit together. The
                // procedures use plain CREATE with no prior drop, so if any of them already exists
                // the CREATE fails and the menu inserts are rolled back too.
                lmyTrans = con.BeginTransaction();
                // Enlists the command in this step's transaction.
                cmdT.Transaction = lmyTrans;
                // Any failure among the five commands undoes all of them.
                try
                {
                    // Adds one parent menu entry and two child entries, with display orders 12300,
                    // 12310 and 12320 so the children sort after the parent. All three use
                    // permissionId 163.
                    lmyQuery = "insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Items - Qty Report','',12300,'',0,0,1,163);"+
                               "insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Items - Qty Report','Sales [Multi Item Wise]',12310,'Sales [Multi Item Quantity Wise Report];ItemMultiWiseReport;164;sales',0,0,1,163);"+
                               "insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Items - Qty Report','Purchases [Multi Item Wise]',12320,'Purchases [Multi Item Quantity Wise Report];ItemMultiWiseReport;164;purchase',0,0,1,163);";
                    // The three menu inserts run as one batch.
                    cmdT.CommandText = lmyQuery; cmdT.ExecuteNonQuery();

                    // If the commodity name is not found, the subquery yields NULL and cyId=NULL
                    // matches no rows, so the result is empty.
                    lmyQuery = "create PROC select_itemsGroup_all_on_commodity_distinct(@pCommodity VARCHAR(50)) AS " +
                               " SELECT itemGroup 'Category' FROM itemsGroup where cyId=(select cyId from commodities where commodity=@pCommodity)";
                    // Runs as its own command because CREATE PROC must begin its batch.
                    cmdT.CommandText = lmyQuery; cmdT.ExecuteNonQuery();

                    // Names that are not found become id 0, and the pair of ids picks the branch.
                    // Both set: one item group. Only the commodity set: every group of that
                    // commodity. Neither set: all items. A valid group with an unknown commodity
                    // (@pCyId=0, @pIgId>0) matches no branch and returns no result set. Amount
                    // sums rate*quantity + taxRs - discountRs, so rate 10, qty 3, tax 2, discount
                    // 1 gives 31. DECIMAL(9,2) holds at most 9999999.99, and a larger sum raises
                    // an overflow error when the procedure runs. @pDc=2 gives 2 decimals, and any
                    // other value gives 3. Only rows at @pLocationId are counted.
                    lmyQuery = "create proc get_stock_purchase_multi_itemwise_search(@pCommodity varchar(50),@pItemGroup varchar(60), @pDateFrom smalldatetime,@pDateTo smalldatetime,@pLocationId smallint,@pDc TINYINT=2) " +
                               "as " +
                               "Declare @pIgId int;set @pIgId=(select igId from itemsGroup where itemGroup=@pItemGroup) " +
                               "Declare @pCyId smallint;set @pCyId=(select cyId from commodities where commodity=@pCommodity) " +
                               "if @pIgId is null set @pIgId=0 " +
                               "if @pCyId is null set @pCyId=0 " +

                               "if @pCyId>0 and @pIgId>0 " +
	                           "BEGIN " +
	                           "select '0' 'S#', ig.igCode+convert(varchar,im.itemId) 'Code',im.item,sum(Quantity) 'Qty',u.unit 'Unit',     "+
		                      " case when @pDc=2 then convert(varchar,CAST(sum(ss.rate*ss.quantity+ss.taxRs-ss.discountRs) AS DECIMAL(9,2))) else convert(varchar,CAST(sum(ss.rate*ss.quantity+ss.taxRs-ss.discountRs) AS DECIMAL(9,3))) end 'Amount' "+
	                           "from purchaseSub ss JOIN itemsMaster im on ss.itemId=im.itemId and ss.igId=im.igId  "+
	                           "join itemsgroup ig ON ig.igId=im.igId join units u ON im.unitId=u.unitId join purchaseMaster sm on sm.srcId=ss.srcId" +
	                           "	where ss.igId=@pIgId and sm.purchasedate between @pDateFrom and @pDateTo and ss.locationId=@pLocationId GROUP BY ig.igCode,im.itemId,im.item,im.ruRatio,u.unit " +
	                           "END " +

                               "else if @pCyId>0 and @pIgId=0 " +
	                           "BEGIN " +
                               "select '0' 'S#', ig.igCode+convert(varchar,im.itemId) 'Code',im.item,sum(Quantity) 'Qty',u.unit 'Unit',    "+
		                      " case when @pDc=2 then convert(varchar,CAST(sum(ss.rate*ss.quantity+ss.taxRs-ss.discountRs) AS DECIMAL(9,2))) else convert(varchar,CAST(sum(ss.rate*ss.quantity+ss.taxRs-ss.discountRs) AS DECIMAL(9,3))) end 'Amount' " +
	                           "from purchaseSub ss JOIN itemsMaster im on ss.itemId=im.itemId and ss.igId=im.igId  " +
	                           "join itemsgroup ig ON ig.igId=im.igId join units u ON im.unitId=u.unitId join purchaseMaster sm on sm.srcId=ss.srcId" +
	                           "	where ss.igId in(select igId from itemsgroup where cyId=@pCyId) " +
                                "     and sm.purchasedate between @pDateFrom and @pDateTo and ss.locationId=@pLocationId GROUP BY ig.igCode,im.itemId,im.item,im.ruRatio,u.unit " +
	                           "END "+

                               "else if @pCyId=0 and @pIgId=0 "+
	                           "BEGIN "+
	                           "select '0' 'S#', ig.igCode+convert(varchar,im.itemId) 'Code',im.item,sum(Quantity) 'Qty',u.unit 'Unit',     "+
		                      " case when @pDc=2 then convert(varchar,CAST(sum(ss.rate*ss.quantity+ss.taxRs-ss.discountRs) AS DECIMAL(9,2))) else convert(varchar,CAST(sum(ss.rate*ss.quantity+ss.taxRs-ss.discountRs) AS DECIMAL(9,3))) end 'Amount' "+
	                           "from purchaseSub ss JOIN itemsMaster im on ss.itemId=im.itemId and ss.igId=im.igId  "+
	                           "join itemsgroup ig ON ig.igId=im.igId join units u ON im.unitId=u.unitId join purchaseMaster sm on sm.srcId=ss.srcId" +
	                           "	where sm.purchasedate between @pDateFrom and @pDateTo and ss.locationId=@pLocationId GROUP BY ig.igCode,im.itemId,im.item,im.ruRatio,u.unit "+
	                           "END";
                    // Creates the purchase quantity procedure inside the open transaction.
                    cmdT.CommandText = lmyQuery; cmdT.ExecuteNonQuery();

                    //DbVer 6.53A37 - vanFee,tfRate - take from prvs year
                    lmyQuery = "create proc edit_admissionMaster_van_feerate_similar_to_prevYear(@pAmId int) "+
                               "as "+
                               "declare @pStudId int;set @pStudId=(select studId from admissionMaster WHERE amId=@pAmId) "+
                               "declare @pPrevAmId int;set @pPrevAmId=(select max(amId) from admissionMaster WHERE studId=@pStudId and amId<@pAmId) "+
                               "declare @pTfRate float;set @pTfRate=(select tfRate from admissionMaster WHERE amId=@pPrevAmId) "+
                               "declare @pVanFee float;set @pVanFee=(select vanFee from admissionMaster WHERE amId=@pPrevAmId) "+
                               "if @pTfRate is null set @pTfRate=0;  if @pVanFee is null set @pVanFee=0; "+
                               "if @pTfRate>0 or @pVanFee>0 begin update admissionMaster set vanFee=@pVanFee,tfRate=@pTfRate where amId=@pAmId end";
                    // Copies tfRate and vanFee from the same student's previous admission, which
                    // is the highest amId below @pAmId. If there is no previous admission, both
                    // values become 0 and nothing is updated. The update runs only when at least
                    // one value is above 0, and then it writes both. For example, a previous
                    // tfRate of 0 and vanFee of 500 sets vanFee=500 and tfRate=0 on the current
                    // row.
                    cmdT.CommandText = lmyQuery; cmdT.ExecuteNonQuery();

                    // A single marker covers the menu rows and all three procedures.
                    lmyQuery = "INSERT INTO registryTable VALUES ('ItemsQtyReportOK','1');";
                    // Writes the marker inside the transaction, after the procedures.
                    cmdT.CommandText = lmyQuery; cmdT.ExecuteNonQuery();

                    // The menu rows, the procedures and the marker become permanent together.
                    lmyTrans.Commit();
                }
                catch (Exception ex)
                {
                    // Undoes the menu rows and any procedure already created, so the next run does
                    // not fail on an existing name.
                    lmyTrans.Rollback();
                    // Replaces any earlier error text.
                    lmyError = "Q" + ex.Message.ToString();
                }
            }
            #endregion//Database Ver 1.2
            
            // "Y" only if no step failed on this call. Steps skipped because their marker exists
            // count as success.
            return lmyError;
        }
    }
}
