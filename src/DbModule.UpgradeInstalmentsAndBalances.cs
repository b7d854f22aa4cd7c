/*
 * Brings an existing school database up to a newer schema by running a fixed series of upgrade
 * blocks on the shared connection con and command cmdT. Each block is guarded by its own
 * registryTable key: getSingleFieldT counts the rows for that key, and the block runs only when
 * the returned string is "0". A block usually opens a transaction, sends procedure changes and
 * data corrections as separate commands, writes its key last and commits. The first five
 * transactional blocks record a failure and carry on, while the later blocks also log the
 * exception to configureDatabaseErrMsg and return at once. The caller gets "Y" or "Q" followed by
 * a message.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    public static partial class DbModule
    {  
        /**********************************
        * Method: configureDatabase32()    *
        ************************************/
        public static string configureDatabase32() // to 3.2 version
        {
            // The result is "Y" only if every block that ran succeeded. Otherwise it is "Q"
            // followed by the last error message.
            string noProblem="Y",myDbQry="";

            // This is reassigned at the start of each transactional block and is never shared
            // between blocks.
            SqlTransaction sqlTrans;
            // Info: Support for I STD and II STD into one student's entry
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='entryAdmissionTo'") == "0")
            {

                // The transaction starts only after the marker check, so a block whose key already
                // exists never opens one.
                sqlTrans = con.BeginTransaction();
                // cmdT is one shared command object, so every statement in the block must be
                // enlisted in this transaction.
                cmdT.Transaction = sqlTrans;

                // Everything from the first ALTER to the marker insert sits in this one try. If
                // any single statement fails, the rest of the block is skipped, including the
                // marker, and the block is tried again on the next call.
                try
                {
                    // Each procedure change is sent as a separate command because ALTER PROC must
                    // be alone in its batch. ALTER fails if the procedure does not exist, which
                    // rolls back this whole block.
                    myDbQry = "ALTER PROC select_fees_on_feeType(@pFeeType varchar(40))" +
                            "AS " +
                            "SELECT * " +
                            "FROM fees " +
                            "where feeId in " +
                            "(select feeId from feesVsfeeTYPE where " +
                            "   feeTypeId= " +
                            "   (select feeTypeId from feeTypes where feeType=@pFeeType)) "+
                            " ORDER BY displayOrder";
                    // The procedure returns whole fees rows for the fee type named by @pFeeType,
                    // ordered by displayOrder. The innermost select must give at most one
                    // feeTypeId, because more than one row raises an error when the procedure
                    // runs. An unknown name makes the comparison null, so no fee matches and the
                    // result is empty.
                    cmdT.CommandText = myDbQry;
                    cmdT.ExecuteNonQuery();

                    // Every fee is listed once. Fees linked to the type get 'Y' in yn and all
                    // others get an empty yn, because the two halves use IN and NOT IN over the
                    // same set. For example, with an unknown @pFeeType the linked set is empty, so
                    // the first half returns nothing and the second half returns every fee. The
                    // ORDER BY applies to the combined UNION result.
                    myDbQry = "ALTER PROC select_fees_on_feeType_all(@pFeeType varchar(40)) " +
                            "AS " +
                            "SELECT displayOrder,feeId,fee,'Y' 'yn' " +
                            "FROM fees " +
                            "where feeId in " +
                            "(select feeId from feesVsfeeTYPE where " +
                            "   feeTypeId= " +
                            "   (select feeTypeId from feeTypes where feeType=@pFeeType)) " +
                            " UNION "+
                            "SELECT displayOrder,feeId,fee,'' 'yn' " +
                            "FROM fees " +
                            "where feeId NOT in " +
                            "(select feeId from feesVsfeeTYPE where " +
                            "   feeTypeId= " +
                            "   (select feeTypeId from feeTypes where feeType=@pFeeType))" +
                            " ORDER BY displayOrder";
                    // The same shared command object is reused by setting CommandText again, so no
                    // parameters or results carry over between these definition changes.
                    cmdT.CommandText = myDbQry;
                    cmdT.ExecuteNonQuery();

                    // For typeId 2 or 4, fines are summed over the instalment range whose first
                    // due date is before @pDate. Other types exclude instalments the student has
                    // already paid up to. No match returns 0.
                    myDbQry = "ALTER proc fine_due_on_smId_instalment" +
                              "(@pSmId smallint,@pDate smalldatetime,@pFromInstalment smallint," +
                              "                @pToInstalment smallint,@pStudId int,@pTypeId smallint)" +
                              "as "+
                             "declare @pFineAmount float "+
                             "if @pTypeId=2 OR @pTypeId=4 " +
                             "begin "+
                             "      SET @pFineAmount=(select sum(fine1) from semFeeMaster " +
                             "          WHERE smId=@pSmId and dueDate1<@pDate and instalment between @pFromInstalment and @pToInstalment " +
                             "                                                                     and typeId=@pTypeId) "+
                             " end ELSE BEGIN    SET @pFineAmount=(select sum(fine1) from semFeeMaster " +
                            "          WHERE smId=@pSmId and dueDate1<@pDate and instalment not in " +
                            "         (select instalmentTo from feePaymentMaster where smId=@pSmId and studId=@pStudId and typeId=@pTypeId)" +
                            "                                                                     and typeId=@pTypeId) END "+
                             " IF @pFineAmount IS NULL SET @pFineAmount=0 "+
                             " SELECT @pFineAmount 'fineAmount'";
                    // For example, with typeId 2, instalments 1 to 3 and fines of 10, 10 and 15
                    // whose dueDate1 are all before @pDate, the result is 35. In the other branch
                    // the @pFromInstalment and @pToInstalment bounds are not used at all. Only
                    // instalments named as instalmentTo in this student's own payments of that
                    // type are left out.
                    cmdT.CommandText = myDbQry;
                    cmdT.ExecuteNonQuery();

                    // Returns 0 instead of null when the semester has no instalments of that type.
                    myDbQry = "ALTER proc select_max_Instalment_on_smId_feeType(@pSmId smallint,@pTypeId smallint)" +
                             "as" +
                             " declare @pInstalment smallint;set @pInstalment =(select max(instalment)" +
                             " from  semFeemaster sm\t where sm.smId=@pSmId AND sm.typeId=@pTypeId)" +
                            " if @pInstalment is null set @pInstalment =0" +
                             " select @pInstalment";
                    // For example, a semester with instalments 1, 2 and 3 of the given type
                    // returns 3. The value comes back as a single unnamed column, so readers must
                    // take it by position and not by name.
                    cmdT.CommandText = myDbQry;
                    cmdT.ExecuteNonQuery();

                    // The semester id is found from the course, batch and semester names through a
                    // four-table join. If no semester matches, the SELECT is skipped, so the
                    // procedure returns no result set at all rather than an empty one. If more
                    // than one semester matches, the scalar assignment raises an error. Dates are
                    // formatted with style 103, which is day/month/year.
                    myDbQry = "ALTER PROC select_semFeeMaster_on_smId_instalment(@pCourse varchar(40),@pBatchName varchar(40),@pSemName varchar(40), " +
                                "@pInstalment SMALLINT,@pTypeId smallint) " +
                                "AS " +
                                "declare @pSmId smallint;set @pSmId=(SELECT smId FROM semesterMaster sm " +
                                "JOIN semesterNames sn ON sm.semNameId=sn.semNameId JOIN batchMaster bm ON sm.bmId=bm.bmId " +
                                "JOIN studentCourses sc ON sm.courseId=sc.courseId " +
                                "WHERE sc.course=@pCourse and bm.batchName=@pBatchName and sn.semesterName=@pSemName) "+
                                "if @pSmId is not null " +
                                "   SELECT sfmId,smId,convert(varchar,dueDate1,103) 'dueDate1',convert(varchar,dueDate2,103) 'dueDate2',convert(varchar,superDate,103) 'superDate', " +
                                "   fine1,fine2,superFine fROM semFeeMaster where smId=@pSmId and instalment=@pInstalment and typeId=@pTypeId";
                    // The instalment row is chosen by semester, instalment number and typeId
                    // together, so one semester can hold the same instalment number once for each
                    // fee type.
                    cmdT.CommandText = myDbQry;
                    cmdT.ExecuteNonQuery();

                    // A @pDc of 2 gives two decimals, and any other value gives three. Instalments
                    // with no semFeeSub lines still appear, through the left join.
                    myDbQry = "ALTER proc select_installmentChart_details(@pSmId smallint,@pDc smallint,@pTypeId smallint)as " +
                              "select sm.instalment,CONVERT(VARCHAR,duedate1,103)'duedate', " +
                              "  case when @pDc=2 then convert(varchar,CAST(sb.feeAmount AS DECIMAL(9,2))) else convert(varchar,CAST(sb.feeAmount AS DECIMAL(9,3))) end 'feeAmount', " +
                              "case when @pDc=2 then convert(varchar,CAST(fine1 AS DECIMAL(9,2))) else convert(varchar,CAST(fine1 AS DECIMAL(9,3))) end 'fine1', " +
                              "CONVERT(VARCHAR,duedate2,103) 'duedate2',case when @pDc=2 then convert(varchar,CAST(fine2 AS DECIMAL(9,2))) " +
                                "else convert(varchar,CAST(fine2 AS DECIMAL(9,3))) end 'fine2', " +
                              "CONVERT(VARCHAR,superDate,103) 'superDate',case when @pDc=2 then convert(varchar,CAST(superfine AS DECIMAL(9,2))) else " +
                              "convert(varchar,CAST(superfine AS DECIMAL(9,3))) end 'superfine',sm.sfmId from " +
                              " semFeemaster sm left join (select sfmId,sum(feeAmount) 'feeAmount' FROM semFeesub group by sfmId) sb on sm.sfmId=sb.sfmId " +
                              "where sm.smId=@pSmId AND sm.typeId=@pTypeId order by instalment";
                    // Fee lines are summed per sfmId before the join, so an instalment with
                    // several semFeeSub lines shows one total. For example, a total of 1250.5
                    // shows as '1250.50' when @pDc is 2 and as '1250.500' otherwise. An instalment
                    // with no lines shows a null feeAmount, while its dates and fines still
                    // appear.
                    cmdT.CommandText = myDbQry;
                    cmdT.ExecuteNonQuery();

                    // Info: For Fee Master new entry
                    myDbQry = "ALTER proc get_smIds_in_course_and_batch(@pCourse varchar(40),@pBatchName varchar(40)," +
                              "                                         @pInstalment smallint,@pTypeId smallint)" +
                              "as" +
                             " DECLARE @pSmIds VARCHAR(100);" +
                             " SELECT @pSmIds = COALESCE(@pSmIds + ';', '') + convert(varchar,smId)" +
                              "   FROM semesterMaster sm join studentCourses sc on sm.courseId=sc.courseId " +
                              " join batchMaster bm on sm.bmId=bm.bmId " +
                              "where sc.course=@pCourse and bm.batchName=@pBatchName and smId not in " +
                              "        (select smId from semFeeMaster where instalment=@pInstalment and typeId=@pTypeId) "+
                              "select @pSmIds";
                    // COALESCE starts from an empty string, so the first id gets no leading
                    // separator. For example, smIds 4, 7 and 9 give '4;7;9'. Semesters that
                    // already have a semFeeMaster row for this instalment and type are left out.
                    // When none qualify the result is null, and the list is held in VARCHAR(100).
                    cmdT.CommandText = myDbQry;
                    cmdT.ExecuteNonQuery();

                    // This is the batch-wide form of the list above. Every semester in the batch
                    // is considered, whatever its course, and @pInstalment defaults to 1 when the
                    // caller leaves it out.
                    myDbQry = "ALTER proc get_smIds_in_batch(@pBatchName varchar(40),@pInstalment smallint=1,@pTypeId smallint)" +
                              "as" +
                             " DECLARE @pSmIds VARCHAR(100);" +
                             "SELECT @pSmIds = COALESCE(@pSmIds + ';', '') + convert(varchar,smId)" +
                              "   FROM semesterMaster sm join batchMaster bm on sm.bmId=bm.bmId " +
                              "where bm.batchName=@pBatchName and smId not in " +
                              "        (select smId from semFeeMaster where instalment=@pInstalment and typeId=@pTypeId) " +
                              "select @pSmIds";
                    // The output uses the same ';'-joined shape as get_smIds_in_course_and_batch,
                    // so callers can split both results in the same way.
                    cmdT.CommandText = myDbQry;
                    cmdT.ExecuteNonQuery();

                    // Info: For instalment chart saving,selection action
                    myDbQry = "ALTER proc get_sfmIds_in_batch(@pBatchName varchar(40),@pInstalment smallint,@pTypeId smallint)" +
                             "as" +
                             " DECLARE @pSfmIds VARCHAR(100);" +
                             "SELECT @pSfmIds = COALESCE(@pSfmIds + ';', '') + convert(varchar,sfmId) " +
                             "     FROM semFeeMaster where instalment=@pInstalment and typeId=@pTypeId and smId in " +
                             "   (select smId from semesterMaster sm join batchMaster bm on sm.bmId=bm.bmId " +
                             "                 where bm.batchName=@pBatchName) "+
                             "select @pSfmIds";
                    // This is the opposite selection to the smId lists. It returns the
                    // semFeeMaster ids that already exist for this instalment and type in any
                    // semester of the batch, ';'-joined, or null when none exist.
                    cmdT.CommandText = myDbQry;
                    cmdT.ExecuteNonQuery();

                    // Info: For editing 
                    myDbQry = "ALTER proc get_sfmIds_in_course_and_batch(@pCourse varchar(40),@pBatchName varchar(40),@pInstalment smallint,@pTypeId smallint)" +
                             "as" +
                             " DECLARE @pSfmIds VARCHAR(100);" +
                             "SELECT @pSfmIds = COALESCE(@pSfmIds + ';', '') + convert(varchar,sfmId)" +
                             "   FROM semFeeMaster where instalment=@pInstalment and typeId=@pTypeId and smId in " +
                             " (select smId from semesterMaster sm join studentCourses sc on sm.courseId=sc.courseId join batchMaster bm on sm.bmId=bm.bmId " +
                             "                 where sc.course=@pCourse and bm.batchName=@pBatchName) "+
                             "select @pSfmIds";
                    // The course is added to the filter here. Together with
                    // get_smIds_in_course_and_batch, one list gives the semesters still missing
                    // the instalment and this one gives the existing rows to edit.
                    cmdT.CommandText = myDbQry;
                    cmdT.ExecuteNonQuery();

                    // A zero @pSfmId inserts a new instalment row and returns its identity, or -1
                    // if no row went in. Any other value first deletes that row's semFeeSub lines,
                    // then updates the master and returns the same id. Callers must therefore
                    // re-insert the fee lines after every edit.
                    myDbQry = "ALTER PROC add_edit_semFeeMaster(@pSfmId SMALLINT,@pSmId SMALLINT,@pInstalment SMALLINT,@pDueDate1 SMALLDATETIME, " +
                             "@pFine1 FLOAT,@pDueDate2 SMALLDATETIME=@pDueDate1, @pFine2 FLOAT=@pFine1,@pSuperDate SMALLDATETIME=@pDueDate1, " +
                             "@pSuperFine FLOAT=@pFine1,@pTypeId smallint)" +
                             "as" +
                             " IF @pSfmId=0 " +
                             "	BEGIN INSERT INTO semFeeMaster(smId,Instalment,typeId,dueDate1,fine1,dueDate2,fine2,superDate,superFine) " +
                             "	VALUES(@pSmId,@pInstalment,@pTypeId,@pDueDate1,@pFine1,@pDueDate2, @pFine2,@pSuperDate,@pSuperFine)  " +
                             "   IF @@ROWCOUNT=1 SELECT @@IDENTITY ELSE SELECT -1 END " +
                             "ELSE BEGIN delete from semFeeSub WHERE sfmId=@pSfmId UPDATE semFeeMaster " +
                             "SET instalment=@pInstalment,dueDate1=@pDueDate1,fine1=@pFine1,dueDate2=@pDueDate2, " +
                             "fine2=@pFine2,superDate=@pSuperDate,superFine=@pSuperFine WHERE sfmId=@pSfmId SELECT @pSfmId END";
                    // The edit path changes only the instalment, dates and fines. The row's smId
                    // and typeId are never updated, so moving an instalment to another semester or
                    // fee type needs a new row. The insert path returns @@IDENTITY, the last
                    // identity value produced in the session.
                    cmdT.CommandText = myDbQry;
                    cmdT.ExecuteNonQuery();

                    // Returns the highest instalment whose first due date has been reached, or 0
                    // if none has.
                    myDbQry = "ALTER proc get_currentInstalemt_on_smId_date(@pSmId int,@pDate smalldatetime,@pTypeId smallint)" +
                    "as" +
                    " declare @pInstalment smallint;set @pInstalment=(select max(instalment) FROM semFeeMaster" +
                    "                 where smId=@pSmId and typeId=@pTypeId and duedate1<=@pDate) " +
                    " if @pInstalment is null set @pInstalment=0" +
                    " SELECT @pInstalment";
                    // For example, if instalments 1 and 2 have dueDate1 on or before @pDate and
                    // instalment 3 falls after it, the result is 2. This uses <= where the fine
                    // procedure uses <, so an instalment due exactly on @pDate already counts as
                    // current but adds no fine yet.
                    cmdT.CommandText = myDbQry;
                    cmdT.ExecuteNonQuery();

                    // These data corrections are not idempotent; for example, 'Bill#12' becomes
                    // 'S/Bill#12' on every run. They rely on the registry marker inserted in the
                    // same transaction to run only once.
                    myDbQry = "insert into semFeeStudentSub(amId,instalment,typeId,feeId,feeamount) select amId,instalment,4,1,vanfee from admissionVanFeeOnlySub where amid>0;"+
                        "insert into semFeeStudentSub(amId,instalment,typeId,feeId,feeamount) " +
                              "select am.amId,sm.instalment,2,3,(sb.feeamount*am.tfrate)/100 from semFeeMaster sm " +
                              "join semFeeSub sb on sm.sfmid=sb.sfmId " +
                              "join admissionMaster am on sm.smId=am.smId where sm.typeId=2 and am.tfrate<>100 and sb.feeId=3; " +
                              "update sources set entryno = 'S/' + entryNo where entryno like 'Bill#%';"+

                              "update menubar set submenua='Student Rates',formname='Installment Rates Vs Student Rates;DivisionAllotment;1;vanFee' where displayOrder=10120;"+
                              "delete from menubar where displayOrder in(11166,11185)"
                              ;
                    // The first insert copies each van fee into semFeeStudentSub as typeId 4,
                    // feeId 1, skipping amId 0. The second inserts a per-student amount for feeId
                    // 3 of typeId 2, scaled by tfrate: a fee of 1000 at tfrate 50 gives 500.
                    // Students at tfrate 100 get no row. The menubar rows are changed in the same
                    // batch.
                    cmdT.CommandText = myDbQry;
                    cmdT.ExecuteNonQuery();

                    // CREATE PROC must be the only statement in its batch. So the drop is a
                    // conditional EXEC here, and the create is sent as its own command next. This
                    // lets the block re-create the procedure whether or not it already exists.
                    myDbQry = "IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_NAME='delete_itemsGroup' AND ROUTINE_SCHEMA='dbo' AND ROUTINE_TYPE='PROCEDURE') " +
                                "BEGIN  EXEC ('DROP PROCEDURE dbo.delete_itemsGroup') END";
                    cmdT.CommandText = myDbQry;
                    cmdT.ExecuteNonQuery();
                    // Deleting a group also removes its schedulesWef rows.
                    myDbQry = "create PROC delete_itemsGroup (@pIgId int) AS " +
                              "DELETE FROM itemsGroup WHERE igId=@pIgId;" +
                              "DELETE FROM schedulesWef WHERE igId=@pIgId";
                    cmdT.CommandText = myDbQry;
                    cmdT.ExecuteNonQuery();

                    // The marker is written inside the same transaction as the work. A rollback
                    // removes it too, so the block runs again on the next call.
                    myDbQry = "INSERT INTO registrytable values('entryAdmissionTo','I STD');";
                    cmdT.CommandText = myDbQry;
                    cmdT.ExecuteNonQuery();

                    // Commit is the last step, so the procedure changes, the data corrections and
                    // the entryAdmissionTo marker become visible together.
                    sqlTrans.Commit();
                }
                catch (Exception ex)
                {
                    //Handle exception.
                    sqlTrans.Rollback();
                    // A failure here does not stop the method. Later blocks still run, and a later
                    // failure overwrites this message.
                    noProblem = "Q" + ex.Message.ToString();
                }
            }

            // This insert is outside any try, so an error here propagates to the caller instead of
            // becoming a "Q" result.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='usrNoPrefix'") == "0")
            {
                // This runs only while the usrNoPrefix key is missing, so an existing prefix value
                // is never overwritten. 'NA' is written as its starting value.
                myDbQry = "INSERT INTO registrytable values('usrNoPrefix','NA');";
                cmdT.CommandText = myDbQry;
                cmdT.ExecuteNonQuery();
            }

            // Each block checks for its own registry key, so the batches run in order once each. A
            // block that failed earlier is retried on the next call.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='commonVanFeeOK2'") == "0")
            {

                // A new transaction is begun for this block, and cmdT is pointed at it so that
                // both statements below are enlisted.
                sqlTrans = con.BeginTransaction();
                cmdT.Transaction = sqlTrans;

                try
                {
                    // The choices work as follows: 'A' lists all students in the semester, 'L'
                    // lists only those already placed in a division, and any other value lists
                    // those with divisionId 0. @pOrderByClassNo 'Y' sorts by classNo, and any
                    // other value sorts by name. Only admission statuses 2, 4, 5, 11 and 13 are
                    // listed.
                    myDbQry = "ALTER proc select_admissionMaster_on_smId_for_division_allotment(@pSmId smallint,@pChoice char(1), @pOrderByClassNo char(1)='Y',@pRollStatusId smallint) " +
                              "as" +
                              " IF @pChoice='A' " +
                              "  BEGIN " +
                              "  IF @pOrderByClassNo='Y' " +
                              "		select '' 'sl',sm.studId,amId,0 'DivisionId',usrNo,student+' '+case gender when 'M' then 'S/o ' else 'D/o ' end + father 'student', " +
                              "		gender,convert(varchar,dob,103) 'DoB',admissionNo,regnNo,division,ps.mobile, " +
                              "		case classNo when 0 then '' else classNo end 'classNo',tfRate,ss.statuse'Status',b.busNo,am.vanFee " +
                              "		from admissionMaster am join studentMaster sm on am.studId=sm.studId " +
                              "			 left join studentParentSub ps on am.studId=ps.studId " +
                              "			 left join divisions d on am.divisionId=d.divisionId            left join studentStatus ss on am.statusId=ss.statusId          left join buses b on sm.busId=b.busId " +
                              "	where am.smId=@pSmId and sm.statusId=@pRollStatusId and am.statusId in(2,4,5,11,13) ORDER BY classNo ELSE   select '' 'sl',sm.studId,amId,0 'DivisionId',usrNo,student+' '+case gender when 'M' then 'S/o ' else 'D/o ' end + father 'student', " +
                              "		gender,convert(varchar,dob,103) 'DoB',admissionNo,regnNo,division,ps.mobile, " +
                              "		case classNo when 0 then '' else classNo end 'classNo',tfRate,ss.statuse'Status',b.busNo,am.vanFee " +
                              "	from admissionMaster am join studentMaster sm on am.studId=sm.studId " +
                              "		 left join studentParentSub ps on am.studId=ps.studId " +
                              "		 left join divisions d on am.divisionId=d.divisionId         left join studentStatus ss on am.statusId=ss.statusId       left join buses b on sm.busId=b.busId where am.smId=@pSmId and sm.statusId=@pRollStatusId and am.statusId in(2,4,5,11,13) ORDER BY sm.student END " +
                              "ELSE BEGIN  if @pChoice='L' " +
                              "BEGIN	  IF @pOrderByClassNo='Y' " +
                              "  select '' 'sl',sm.studId,amId,0 'divisionId',usrNo,student+' '+case gender when 'M' then 'S/o ' else 'D/o ' end + father 'student', " +
                              "		gender,convert(varchar,dob,103) 'DoB',admissionNo,regnNo,division,ps.mobile, " +
                              "		case classNo when 0 then '' else classNo end 'classNo',tfRate,ss.statuse'Status',b.busNo,am.vanFee " +
                              "	   from admissionMaster am join studentMaster sm on am.studId=sm.studId " +
                              "        left join studentParentSub ps on am.studId=ps.studId " +
                              "	 left join divisions d on am.divisionId=d.divisionId " +
                              "	 left join studentStatus ss on am.statusId=ss.statusId     left join buses b on sm.busId=b.busId " +
                              "		where am.smId=@pSmId and am.divisionId>0 and sm.statusId=@pRollStatusId and am.statusId in(2,4,5,11,13) ORDER BY classNo ELSE  select '' 'sl',sm.studId,amId,0 'divisionId',usrNo,student+' '+case gender when 'M' then 'S/o ' else 'D/o ' end + father 'student', " +
                              "  gender,convert(varchar,dob,103) 'DoB',admissionNo,regnNo,division,ps.mobile, " +
                              "  case classNo when 0 then '' else classNo end 'classNo',tfRate,ss.statuse'Status',b.busNo,am.vanFee from admissionMaster am join studentMaster sm on am.studId=sm.studId " +
                              "  left join studentParentSub ps on am.studId=ps.studId  left join divisions d on am.divisionId=d.divisionId " +
                              "  left join studentStatus ss on am.statusId=ss.statusId  left join buses b on sm.busId=b.busId " +
                              "  where am.smId=@pSmId and am.divisionId>0 and sm.statusId=@pRollStatusId and am.statusId in(2,4,5,11,13) ORDER BY sm.student END ELSE   begin" +
                              "		IF @pOrderByClassNo='Y'   \t select '' 'sl', sm.studId,amId,0 'divisionId',usrNo,student+' '+case gender when 'M' then 'S/o ' else 'D/o ' end + father 'student', " +
                              "		gender,convert(varchar,dob,103) 'DoB',admissionNo,regnNo,division,ps.mobile, " +
                              "		case classNo when 0 then '' else classNo end 'classNo',tfRate,ss.statuse'Status',b.busNo,am.vanFee  from admissionMaster am join studentMaster sm on am.studId=sm.studId  " +
                              "  left join studentParentSub ps on am.studId=ps.studId left join divisions d on am.divisionId=d.divisionId left join (select distinct studId from marksub) ms on am.studId=ms.studId  left join studentStatus ss on am.statusId=ss.statusId left join buses b on sm.busId=b.busId where am.smId=@pSmId and am.divisionId=0 and sm.statusId=@pRollStatusId and am.statusId in(2,4,5,11,13) ORDER BY classNo" +
                              " else   select '' 'sl',sm.studId,amId,0 'divisionId',usrNo,student+' '+case gender when 'M' then 'S/o ' else 'D/o ' end + father 'student', " +
                              "		gender,convert(varchar,dob,103) 'DoB',admissionNo,regnNo,division,ps.mobile, " +
                              "		case classNo when 0 then '' else classNo end 'classNo',tfRate,ss.statuse'Status',b.busNo,am.vanFee from admissionMaster am join studentMaster sm on am.studId=sm.studId" +
                              "  left join studentParentSub ps on am.studId=ps.studId left join divisions d on am.divisionId=d.divisionId " +
                              "  left join (select distinct studId from marksub) ms on am.studId=ms.studId  left join studentStatus ss on am.statusId=ss.statusId left join buses b on sm.busId=b.busId" +
                              "  where am.smId=@pSmId and am.divisionId=0 and sm.statusId=@pRollStatusId and am.statusId in(2,4,5,11,13) ORDER BY sm.student end END";
                    // In every branch the student column joins name, 'S/o ' for gender 'M' or 'D/o
                    // ' for any other gender, and the father's name. For example, a son named Ravi
                    // with father Kumar gives 'Ravi S/o Kumar'. DivisionId is always returned as
                    // 0, whatever the stored division, and sl is an empty string. The marksub join
                    // uses distinct studIds, so it never repeats a student, and it adds no column.
                    cmdT.CommandText = myDbQry;
                    cmdT.ExecuteNonQuery();

                    // The marker is sent as its own command after the procedure change, and only
                    // inside the same transaction, so it is never written on its own.
                    myDbQry = "INSERT INTO registrytable values('commonVanFeeOK2','1');";
                    cmdT.CommandText = myDbQry;
                    cmdT.ExecuteNonQuery();

                    // After this commit the block is skipped on every later call, because the
                    // check above finds the commonVanFeeOK2 row.
                    sqlTrans.Commit();
                }
                catch (Exception ex)
                {
                    //Handle exception.
                    sqlTrans.Rollback();
                    // This block, like the one above, only records the message. The method goes on
                    // to the opening-position blocks below.
                    noProblem = "Q" + ex.Message.ToString();
                }
            }

            // This block adds the opening financial position support. It only runs while the
            // OpFinPositionOK key is missing.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='OpFinPositionOK'") == "0")
            {

                sqlTrans = con.BeginTransaction();
                cmdT.Transaction = sqlTrans;

                try
                {
                    // headId 50 or below marks the main heads this system treats as real accounts.
                    // The same cut-off is used again in
                    // get_openingBalance_of_accounts_under_real_mainHeads.
                    myDbQry="create proc get_real_mainHeads as " +
                            "select head from heads where headtype='M' and headId<=50 " +
                            "order by headtype, headId";
                    // This is a plain CREATE, not the drop-and-create pair used elsewhere. The
                    // block therefore succeeds only on a database where get_real_mainHeads does
                    // not yet exist, and otherwise the whole block rolls back.
                    cmdT.CommandText = myDbQry;
                    cmdT.ExecuteNonQuery();

                    // Opening balances are the journal rows whose other side is account 0. Both
                    // the debit and credit halves are deleted for the category, heads and date. A
                    // @pSubHead of 'NA' matches accounts with subHeadId 0.
                    myDbQry = "CREATE PROC delete_openingBalance_of_accounts_under_mainHead_subhead(@pCategory varchar(50),@pDate smalldatetime, @pMainHead varchar(50),@pSubHead varchar(50))" +
                              "as" +
                              " Declare @pCatId smallint,@pMainHeadId smallint,@pSubHeadId smallint; set @pSubHeadId=0;" +
                              "set @pCatId=(select catId from accountcategories where fcategory=@pCategory)" +
                              "set @pMainHeadId=(select headId from heads where head=@pMainHead and headType='M')" +
                              "if @pSubHead<>'NA' begin set @pSubHeadId=(select headId from heads where head=@pSubHead and headType='U') end " +
                              "delete j from journAl j join accounts a on j.debitAccId=a.accId       " +
                              "  where  j.creditAccId=0 and a.mainHeadId=@pMainHeadId and a.subHeadId=@pSubHeadId  and      " +
                              "  a.accId in(select accId from accountVsCategory where catId=@pCatId)     " +
                              "  and j.srcId in(select srcId from sources where fdate=@pDate)" +
                              "delete j from journal j join accounts a on j.creditAccId=a.accId    " +
                              "where  j.debitAccId=0 and a.mainHeadId=@pMainHeadId and a.subHeadId=@pSubHeadId  and      " +
                              "  a.accId in(select accId from accountVsCategory where catId=@pCatId)      " +
                              "  and j.srcId in(select srcId from sources where fdate=@pDate)";
                    // Names that are not found give null ids, so a wrong category or main head
                    // name deletes nothing. For example, @pSubHead 'NA' keeps subHeadId at 0 and
                    // only accounts without a sub head are cleared. Any other unknown sub head
                    // name gives a null id and clears nothing.
                    cmdT.CommandText = myDbQry;
                    cmdT.ExecuteNonQuery();

                    // With @pAdd 'Y', a new account is copied from the similarAccounts row with
                    // the name @pSimilarName. The given name and formal name are used, and the
                    // audit fields get fixed values. It returns the new identity, or -1 unless
                    // exactly one row went in. Any other @pAdd only renames @pAccId and returns it
                    // unchanged.
                    myDbQry = "ALTER proc add_account_details_from_similarAccount(@pAccId int,@pAccount varchar(100), @pFormalName varchar(100),@pSimilarName varchar(50),@pAdd char(1))" +
                              " as" +
                              " if @pAdd='Y' begin " +
                              "INSERT INTO accounts(account,mainHeadId,subheadId,balancePeriod,balanceNature, " +
                              "      balanceType,accountType,closingBalance,parentaccId,formalName,lmyUserId,lmydate)   " +
                              "SELECT @pAccount AS account,mainHeadId,subheadId,balancePeriod,balanceNature, " +
                              "  balanceType,accountType,closingBalance,parentaccId,@pFormalName,2,'01-04-13/07:43' " +
                              "FROM similarAccounts WHERE account=@pSimilarName IF @@ROWCOUNT=1 SELECT @@IDENTITY ELSE SELECT -1 " +
                              "end else begin" +
                              "	UPDATE accounts SET account=@pAccount,formalName=@pFormalName WHERE accId=@pAccId" +
                              "	select @pAccId" +
                              " end";
                    // The ALTER fails if the procedure does not exist, which rolls back the block
                    // together with the get_real_mainHeads creation above.
                    cmdT.CommandText = myDbQry;
                    cmdT.ExecuteNonQuery();

                    // Journal rows that point at student ids are removed on either side. Debits
                    // and credits are handled by two separate deletes.
                    myDbQry = "insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Voucher Entries','Opening Fin Position',14050,'Opening Financial Position [Real A/c];OpeningBalance;167;menu',999,9,1,167);" +
                              "insert into accountVsCategory values(1,1,'N',1);" +
                              "update accounts set lmyUserId=2,lmydate='01-04-13/07:43';" +
                              "update journal set usarId=2;"+
                              "delete from journal where debitAccId in(select studId from studentmaster);" +
                              "delete from journal where creditAccId in(select studId from studentmaster);" +
                              "INSERT INTO registrytable values('OpFinPositionOK','1');";
                    // The batch adds the 'Opening Fin Position' menu entry and links account 1 to
                    // category 1. It stamps every account and every journal row with user 2. The
                    // marker is the last statement of the same batch, so any error in an earlier
                    // statement raises an exception and leaves it unwritten.
                    cmdT.CommandText = myDbQry;
                    cmdT.ExecuteNonQuery();

                    // The commit makes the two new procedures, the altered procedure and the
                    // journal cleanup permanent together.
                    sqlTrans.Commit();
                }
                catch (Exception ex)
                {
                    //Handle exception.
                    sqlTrans.Rollback();
                    // A failure in this block is recorded but does not stop the method.
                    noProblem = "Q" + ex.Message.ToString();
                }
            }

            // This block only replaces get_openingbalance and writes its own key. It is separate
            // from OpFinPositionOK, so each part is retried independently.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='OpFinPositionOK2'") == "0")
            {

                sqlTrans = con.BeginTransaction();
                cmdT.Transaction = sqlTrans;

                try
                {
                    // A @pCatId of 0 widens the firm range to 1 through 99. With @pOpEntry 'Y'
                    // only the single opening row on @pOpDate is read; otherwise all postings from
                    // @pOpDate to @pDate are summed. Missing sums count as 0. For example, debits
                    // of 500 and credits of 200 give 300.
                    myDbQry="ALTER proc get_openingbalance(@pAccId smallint,@pDate smalldatetime,@pOpDate smalldatetime=@pDate,@pOpEntry char(1),@pCatId smallint=0) " +
                    "as " +
                    " declare @pDebitBalance float,@pCreditBalance float,@pCatId2 smallint; set @pCreditBalance=0;"+
                    "set @pDebitBalance=0;  set @pCatId2=@pCatId; IF @pCatId=0 begin set @pCatId=1; set @pCatId2=99; end "+
                    " IF @pOpEntry='Y'   BEGIN   " +
                    "set @pDebitBalance=(select amount from journal j join sources s on j.srcId=s.srcId where debitAccId=@pAccId " +
                    "  and   creditAccId=0 and firmId between @pCatId and @pCatId2 and fdate=@pOpDate) " +
                    " set @pCreditBalance=(select amount from journal j join sources s on j.srcId=s.srcId where debitAccId=0 " +
                    "  and   creditAccId=@pAccId and firmId between @pCatId and @pCatId2 and fdate=@pOpDate)  " +
                    " END " +
                    " ELSE" +
                    " BEGIN " +
                    " set @pDebitBalance=(select sum(amount) from journal j join sources s on j.srcId=s.srcId where debitAccId=@pAccId  " +
                    " and fdate between @pOpDate and @pDate and firmId between @pCatId and @pCatId2)  " +
                    " set @pCreditBalance=(select sum(amount) from journal j join sources s on j.srcId=s.srcId where creditAccId=@pAccId  " +
                    " and fdate between @pOpDate and @pDate and firmId between @pCatId and @pCatId2) " +
                    "END " +
                    " if @pDebitBalance is null " +
                    " set @pDebitBalance=0" +
                    " if @pCreditBalance is null set @pCreditBalance=0" +
                    " select @pDebitBalance-@pCreditBalance 'opBalance'";
                    // With @pOpEntry 'Y', each side must match at most one opening row on
                    // @pOpDate, because a second row makes the scalar subquery raise an error. The
                    // result is debit minus credit, so a positive opBalance is a debit balance and
                    // a negative one is a credit balance.
                    cmdT.CommandText = myDbQry;
                    cmdT.ExecuteNonQuery();

                    // The key is written only after the ALTER succeeds, in the same transaction.
                    myDbQry = "INSERT INTO registrytable values('OpFinPositionOK2','1');";
                    cmdT.CommandText = myDbQry;
                    cmdT.ExecuteNonQuery();

                    // Once committed, the next call skips straight to the runningCashBalanceMethod
                    // check.
                    sqlTrans.Commit();
                }
                catch (Exception ex)
                {
                    //Handle exception.
                    sqlTrans.Rollback();
                    // A failure here is recorded, and the method still goes on to the cash balance
                    // block.
                    noProblem = "Q" + ex.Message.ToString();
                }
            }

            // This block sets the cash-balance tags on existing sources and normalizes receipt
            // numbers. It only runs while the runningCashBalanceMethod key is missing.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='runningCashBalanceMethod'") == "0")
            {

                sqlTrans = con.BeginTransaction();
                cmdT.Transaction = sqlTrans;

                try
                {
                    // Each statement tags a source as 'P' or 'R' by the account on the relevant
                    // side. It applies only to tt R, C and S. A source matched by several
                    // statements keeps the value from the last matching statement.
                    myDbQry="update s set s.cb='P' from sources s join journal j on s.srcId=j.srcId where j.debitAccId in(select accId from accounts where mainHeadid in(select headId from heads where head in('DIRECT EXPENSES','EXPENSES','FACTORY EXPENSES','INDIRECT EXPENSES','MFG EXPENSES') and headtype='M')) and s.tt in('R','C','S');" +
                            "update s set s.cb='P' from sources s join journal j on s.srcId=j.srcId where j.debitAccId in(select accId from accounts where subHeadid in(select headId from heads where  head in('BANK WITH OVERDRAFT','CASH AT BANK') and headtype='U')) and s.tt in('R','C','S');" +
                            "update s set s.cb='R' from sources s join journal j on s.srcId=j.srcId where j.creditAccId in(select accId from accounts where subHeadid in(select headId from heads where  head in('BANK WITH OVERDRAFT','CASH AT BANK') and headtype='U')) and s.tt in('R','C','S');"+
                    "update s set s.cb='P' from sources s join journal j on s.srcId=j.srcId where j.debitAccId in(select accId from customers where csb in('T','S')) and s.tt in('R','C','S');"+
                    "update s set s.cb='R' from sources s join journal j on s.srcId=j.srcId where j.debitAccId in(select accId from customers where csb='C') and s.tt in('R','C','S');" +
    "update s set s.cb='R' from sources s join journal j on s.srcId=j.srcId where j.creditAccId in(select accId from accounts where subHeadid in(select headId from heads where  head in('INDIRECT INCOMES','INCOMES','MFG INCOMES') and headtype='U')) and s.tt in('R','C','S');" +
                    "update s set s.cb='P' from sources s join journal j on s.srcId=j.srcId where j.debitAccId in(select accId from accounts where subHeadid in(select headId from heads where  head in('FIXED ASSETS') and headtype='U')) and s.tt in('R','C','S');";
                    // The statements run in the order written within one batch. For example, a
                    // source that debits an expense main head and credits an income sub head first
                    // gets 'P' and then 'R' from the later income statement, so it ends as 'R'.
                    // Sources of any other tt keep their cb unchanged.
                    cmdT.CommandText = myDbQry;
                    cmdT.ExecuteNonQuery();
    
                    // The first update reshapes one known receipt number so that the general rule
                    // below can handle it.
                    myDbQry = "update feepaymentmaster set entryNo='1673C' where srcId=590 and entryNo='1673 A';" +
                            "UPDATE feepaymentmaster set entryNo=right(entryNo,len(entryNo)-(patindex('%[A-Z]%',entryNo)-1))+LEFT(entryNo,len(entryNo)-1) WHERE patindex('%[A-Z]%',entryNo)>1;" +
                            "update s set entryNo='Rcpt No:'+fp.entryNo from sources s join feepaymentmaster fp on s.srcId=fp.srcId;" +
                              "update s set entryNo2=st.usrNo + ',' +st.student from sources s join salesmaster sm on s.srcId=sm.srcId " +
                              "join studentMaster st on sm.accId=st.studId;" +
                              "insert into registrytable values('todaysOpCashBalance','1');insert into registrytable values('todaysClCashBalance','1');" +
                              "delete from menubar where displayOrder in(30555);";
                    // For example, '1673C' has its first letter at position 5 and a length of 5.
                    // right(...,1) gives 'C' and left(...,4) gives '1673', so the result is
                    // 'C1673', and its source entryNo becomes 'Rcpt No:C1673'. Sales to students
                    // get entryNo2 of usrNo, a comma and the student's name.
                    cmdT.CommandText = myDbQry;
                    cmdT.ExecuteNonQuery();

                    // The key sits in its own command but in the same transaction, so the receipt
                    // renumbering above is never repeated after a commit.
                    myDbQry = "INSERT INTO registrytable values('runningCashBalanceMethod','1');";
                    cmdT.CommandText = myDbQry;
                    cmdT.ExecuteNonQuery();

                    // This commit makes the cb tags, the entry number changes and the two new cash
                    // balance keys permanent together.
                    sqlTrans.Commit();
                }
                catch (Exception ex)
                {
                    //Handle exception.
                    sqlTrans.Rollback();
                    // This is the last block that only records a failure. Every block below also
                    // logs the error and returns.
                    noProblem = "Q" + ex.Message.ToString();
                }
            }

                // This block removes fee payments with typeId 0 and journal rows that disagree
                // with their payment. It only runs while the feePayDeleteJournalOK key is missing.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='feePayDeleteJournalOK'") == "0")
                {

                    // A fresh transaction wraps the deletes, so an error in any one of them
                    // restores all the removed rows.
                    sqlTrans = con.BeginTransaction();
                    cmdT.Transaction = sqlTrans;

                    try
                    {
                        // The child rows are deleted before feePaymentmaster. All three subqueries
                        // read the typeId=0 masters, so deleting the masters first would make them
                        // match nothing.
                        myDbQry="delete from journal where srcId in (select srcId from feepaymentmaster where typeId=0);" +
                        "delete from sources where srcId in (select srcId from feepaymentmaster where typeId=0);" +
                        "delete from feePaymentSub where srcId in (select srcId from feepaymentmaster where typeId=0);"+
                         "delete from feePaymentmaster where typeId=0;"+
                        "delete from journal where journalId in (select journalId from journal j join feepaymentmaster p on j.srcId=p.srcId where p.totalpaId<>j.amount)";
                        // The last statement removes a fee payment's journal rows whose amount
                        // differs from the payment's totalpaId. For example, a payment with a
                        // total of 500 keeps a 500 posting and loses a 450 posting on the same
                        // srcId.
                        cmdT.CommandText = myDbQry;
                        cmdT.ExecuteNonQuery();

                    // The key is written only after all five deletes have run in this transaction.
                    myDbQry = "INSERT INTO registrytable values('feePayDeleteJournalOK','1');";
                        cmdT.CommandText = myDbQry;
                        cmdT.ExecuteNonQuery();

                        // After the commit, the typeId 0 payments and their journal and source
                        // rows are gone for good.
                        sqlTrans.Commit();
                    }
                    catch (Exception ex)
                    {
                        //Handle exception.
                        sqlTrans.Rollback();
                        // This block still lets the method continue after a failure.
                        noProblem = "Q" + ex.Message.ToString();
                    }
                }

                // This block adds the opening balance listing, the customer-free account list and
                // the tempSrcIds table. It only runs while the tempSrcIdsOK key is missing.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='tempSrcIdsOK'") == "0")
                {

                    // From this block onward, a failure also writes the exception to
                    // configureDatabaseErrMsg before the method returns.
                    sqlTrans = con.BeginTransaction();
                    cmdT.Transaction = sqlTrans;

                    try
                    {
                        // The drop uses EXEC inside the IF, so the statement is valid whether or
                        // not the procedure exists, and the CREATE below can be sent on its own.
                        myDbQry="IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_NAME='get_openingBalance_of_accounts_under_real_mainHeads' AND ROUTINE_SCHEMA='dbo' AND ROUTINE_TYPE='PROCEDURE') " +
                                "BEGIN  EXEC ('DROP PROCEDURE get_openingBalance_of_accounts_under_real_mainHeads') END";
                        cmdT.CommandText = myDbQry;
                        cmdT.ExecuteNonQuery();

                        myDbQry = "CREATE PROC get_openingBalance_of_accounts_under_real_mainHeads(@pCategory varchar(50),@pDate smalldatetime,@pDc tinyint)" +
                    "as" +
                    " Declare @pCatId smallint;set @pCatId=(select catId from accountcategories where fcategory=@pCategory) " +
                    "select 0 'S#',a.accId,@pCatId 'catId',a.account 'Name of Account [A/c Name]', case when @pDc=2 then convert(varchar,CAST(case when j.amount is null then 0 else j.amount end AS DECIMAL(12,2))) " +
                    "else convert(varchar,CAST(case when j.amount is null then 0 else j.amount end AS DECIMAL(12,3))) end 'Receivale',case when @pDc=2 then " +
                    "convert(varchar,CAST(case when j2.amount is null then 0 else j2.amount end AS DECIMAL(12,2))) else convert(varchar,CAST(case when j2.amount is null " +
                    "then 0 else j2.amount end AS DECIMAL(12,3))) end 'Payable'  " +
                    "from accounts a  " +
                    "LEFT JOIN (select debitAccId,amount from journal j join sources s on j.srcId=s.srcId where s.fdate=@pDate and creditAccId=0)j on a.accId=j.debitAccId " +
                    "LEFT JOIN (select creditAccId,amount from journal j join sources s on j.srcId=s.srcId where s.fdate=@pDate and debitAccId=0)j2 on a.accId=j2.creditAccId " +
                    "where a.mainHeadId in(select headId from heads where headtype='M' and headId<=50) " +
                    "and a.accId in(select accId from accountVsCategory where catId=@pCatId) " +
                    "order BY a.mainHeadId,a.subheadId,a.account";
                        // Every account under a main head numbered 50 or below in the category is
                        // listed, even one without opening rows, which shows 0 on both sides. For
                        // example, an opening debit of 1500 shows 'Receivale' '1500.00' when @pDc
                        // is 2. An account with two opening rows on the date appears once for each
                        // row, through the left join.
                        cmdT.CommandText = myDbQry;
                        cmdT.ExecuteNonQuery();

                        // Account 1 is always excluded, along with customer and team accounts.
                        myDbQry = "create proc get_accounts_except_customer_team " +
                            " as" +
                            " select accId,account from accounts " +
                            " where accId not in(select accId from customers UNION select accId from teams " +
                            " UNION select 1 'accId') " +
                            " ORDER BY account";
                        // This is a plain CREATE, so the block succeeds only if
                        // get_accounts_except_customer_team does not already exist. The accounts
                        // are ordered by account name.
                        cmdT.CommandText = myDbQry;
                        cmdT.ExecuteNonQuery();

                        // CREATE TABLE fails if tempSrcIds already exists, and that failure rolls
                        // back the whole block. The batch also sets registry key pAndLaccId to
                        // '40', links head 12 with 2 in headsVsMainSub, and sets slno 4000 on main
                        // head 99.
                        myDbQry = "CREATE TABLE tempSrcIds(srcId int);" +
                                "insert into headsVsMainSub values(12,2);" +
                                "update heads set slno=4000 where headid=99 and headtype='M';" +
                                "INSERT INTO registrytable values('pAndLaccId','40');" +
                                "INSERT INTO registrytable values('tempSrcIdsOK','1');";
                        cmdT.CommandText = myDbQry;
                        cmdT.ExecuteNonQuery();

                        // Committing here ends the last block that can run before an early return
                        // becomes possible.
                        sqlTrans.Commit();
                    }
                    catch (Exception ex)
                    {
                        //Handle exception.
                        sqlTrans.Rollback();
                        // From this block on, a failure is logged and the method returns at once,
                        // so later blocks wait for the next call.
                        noProblem = "Q" + ex.Message.ToString();
                        // Info: To log if diff big btn chables
                        myDbQry = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        // The log insert reuses cmdT after the rollback, with CommandText replaced
                        // by the parameterized insert.
                        cmdT.CommandText = myDbQry;
                        // cmdT is shared, so parameters are cleared before and after. Otherwise
                        // @pErrMsg would be sent with the next statement.
                        cmdT.Parameters.Clear();
                        // The full exception text goes in as a parameter. Single quotes are still
                        // stripped from the stored text.
                        cmdT.Parameters.AddWithValue("@pErrMsg", ex.ToString().Replace("'", ""));
                        // The logged row holds the full ex.ToString(), with the stack trace. The
                        // returned value holds only ex.Message.
                        cmdT.ExecuteNonQuery();
                        cmdT.Parameters.Clear();

                        // The later blocks are not attempted on this call. They wait until a call
                        // in which this block succeeds.
                        return noProblem;
                    }
                }

                // May 2015
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='feetypesMaxBalance'") == "0")
                {

                    // This block adds the maxbalance column to feetypes. It only runs while the
                    // feetypesMaxBalance key is missing.
                    sqlTrans = con.BeginTransaction();
                    cmdT.Transaction = sqlTrans;

                    try
                    {
                        // maxbalance is added here and only filled by a later, separate command
                        // for the same reason: the ALTER and its first use must be in different
                        // batches.
                        myDbQry = "ALTER TABLE feetypes add maxbalance float";
                        // The column is added with no default, so existing fee types hold null
                        // until the update below.
                        cmdT.CommandText = myDbQry;
                        cmdT.ExecuteNonQuery();

                        // This ALTER must come after the column is added, because the new
                        // procedure selects maxbalance.
                        myDbQry="ALTER proc select_feeType_all as " +
                        "select 0 'S#',feetypeId,feetype,caption,maxbalance from feeTypes order by feetypeId";
                        cmdT.CommandText = myDbQry;
                        cmdT.ExecuteNonQuery();

                        // Every fee type, existing or not, gets a maxbalance of 5000, and the
                        // marker is the last statement of this batch.
                        myDbQry = "update feetypes set maxbalance=5000;" +
                        "INSERT INTO registrytable values('feetypesMaxBalance','1');";
                        cmdT.CommandText = myDbQry;
                        cmdT.ExecuteNonQuery();

                        // After the commit, the column, the procedure and the 5000 values all
                        // persist together.
                        sqlTrans.Commit();
                    }
                    catch (Exception ex)
                    {
                        //Handle exception.
                        sqlTrans.Rollback();
                        // The message is kept in noProblem for the return value, and the full text
                        // is logged below in the same way as in the previous block.
                        noProblem = "Q" + ex.Message.ToString();
                        // Info: To log if diff big btn chables
                        myDbQry = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.CommandText = myDbQry;
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.AddWithValue("@pErrMsg", ex.ToString().Replace("'", ""));
                        cmdT.ExecuteNonQuery();
                        cmdT.Parameters.Clear();

                        // The return stops the later blocks from running until this block succeeds
                        // on a later call.
                        return noProblem;
                    }
                }

                // Jun 11 2015
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='tuitionFeeId'") == "0")
                {

                    // The transaction wraps a single insert, so the same log-and-return path
                    // covers a failure here as in the larger blocks.
                    sqlTrans = con.BeginTransaction();
                    cmdT.Transaction = sqlTrans;

                    try
                    {
                       // This only stores '3' under the tuitionFeeId key, and that key is also the
                       // marker that stops the block from running again.
                       myDbQry=  "INSERT INTO registrytable values('tuitionFeeId','3');";
                        cmdT.CommandText = myDbQry;
                        cmdT.ExecuteNonQuery();

                        sqlTrans.Commit();
                    }
                    catch (Exception ex)
                    {
                        //Handle exception.
                        sqlTrans.Rollback();
                        // As in the blocks above, a failed insert rolls back, logs and ends the
                        // method.
                        noProblem = "Q" + ex.Message.ToString();
                        // Info: To log if diff big btn chables
                        myDbQry = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.CommandText = myDbQry;
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.AddWithValue("@pErrMsg", ex.ToString().Replace("'", ""));
                        cmdT.ExecuteNonQuery();
                        cmdT.Parameters.Clear();

                        return noProblem;
                    }
                }

                // Jun 12 2015
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='suspenseAcId'") == "0")
                {

                    // This block adds dpno to sales and rebuilds the sales and fee journal
                    // postings. It only runs while the suspenseAcId key is missing.
                    sqlTrans = con.BeginTransaction();
                    cmdT.Transaction = sqlTrans;

                    try
                    {
                        // To save dp no
                        myDbQry="alter table salesMaster add dpno smallint";
                        // The column is filled at the end of this block by a separate command,
                        // which keeps the ALTER and its first use in different batches.
                        cmdT.CommandText = myDbQry;
                        cmdT.ExecuteNonQuery();

                        // Info: For creating the taxable amount by reccomputing all the sales bills
                        myDbQry = "IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_NAME='get_stock_sales_multi_itemwise_search' AND ROUTINE_SCHEMA='dbo' AND ROUTINE_TYPE='PROCEDURE') " +
                                  "BEGIN  EXEC ('DROP PROCEDURE get_stock_sales_multi_itemwise_search') END";
                        // The drop uses the same EXEC-in-IF shape, so the CREATE below works
                        // whether or not the procedure already exists.
                        cmdT.CommandText = myDbQry;
                        cmdT.ExecuteNonQuery();
                        // With customer 'NA', account ids 0 through 32000 are included. A customer
                        // name that is not found leaves the lower bound null, so no rows match.
                        // Item group and commodity names that are not found count as 0, and 0
                        // means "all".
                        myDbQry="CREATE proc get_stock_sales_multi_itemwise_search(@pCommodity varchar(50),@pItemGroup varchar(60), @pDateFrom smalldatetime,@pDateTo smalldatetime,@pLocationId smallint,@pDc TINYINT=2,@pCustomer varchar(100)='NA') as " +
                    "Declare @pIgId int;set @pIgId=(select igId from itemsGroup where itemGroup=@pItemGroup) " +
                    "Declare @pCyId smallint;set @pCyId=(select cyId from commodities where commodity=@pCommodity) " +
                    "Declare @pAccId1 smallint,@pAccId2 smallint; set @pAccId1=0; set @pAccId2=32000; " +
                    " if @pCustomer <>'NA' begin set @pAccId1=(select accId from customers where customer=@pCustomer); set @pAccId2=@pAccId1;end "+
                    "if @pIgId is null set @pIgId=0 if @pCyId is null set @pCyId=0 if @pCyId>0 and @pIgId>0 BEGIN " +
                    "	select '0' 'S#', ig.igCode+convert(varchar,im.itemId) 'Code',im.item,sum(Quantity)/im.ruRatio 'Qty',u.unit 'Unit', " +
                    "     case when @pDc=2 then convert(varchar,CAST(sum(ss.rate*case when ss.utt='R' then ss.quantity else ss.quantity/im.ruRatio end+ss.taxRs-ss.discountRs) AS DECIMAL(9,2)))  " +
                    " else convert(varchar,CAST(sum(ss.rate*case when ss.utt='R' then ss.quantity else ss.quantity/im.ruRatio end+ss.taxRs-ss.discountRs) AS DECIMAL(9,3))) end 'Amount'" +
                    "	from salesSub ss JOIN itemsMaster im on ss.itemId=im.itemId and ss.igId=im.igId  " +
                    "  join itemsgroup ig ON ig.igId=im.igId join units u ON im.unitId=u.unitId join SalesMaster sm on sm.srcId=ss.srcId" +
                    "	 where ss.igId=@pIgId and sm.cancel=0 and sm.salesDate between @pDateFrom and @pDateTo and sm.locationId=@pLocationId and sm.accId between @pAccId1 and @pAccId2 " +
                    " GROUP BY ig.igCode,im.itemId,im.item,im.ruRatio,u.unit END else if @pCyId>0 and @pIgId=0 BEGIN " +
                    "	select '0' 'S#', ig.igCode+convert(varchar,im.itemId) 'Code',im.item,sum(Quantity)/im.ruRatio 'Qty',u.unit 'Unit', " +
                    "     case when @pDc=2 then convert(varchar,CAST(sum(ss.rate*case when ss.utt='R' then ss.quantity else ss.quantity/im.ruRatio end+ss.taxRs-ss.discountRs) AS DECIMAL(9,2)))  " +
                    " else convert(varchar,CAST(sum(ss.rate*case when ss.utt='R' then ss.quantity else ss.quantity/im.ruRatio end+ss.taxRs-ss.discountRs) AS DECIMAL(9,3))) end 'Amount' from salesSub ss JOIN itemsMaster im on ss.itemId=im.itemId and ss.igId=im.igId " +
                    " join itemsgroup ig ON ig.igId=im.igId  join units u ON im.unitId=u.unitId " +
                    "	join SalesMaster sm on sm.srcId=ss.srcId	" +
                    "				 where ss.igId in(select igId from itemsgroup where cyId=@pCyId) and sm.accId between @pAccId1 and @pAccId2 " +
                    "     and sm.cancel=0 and sm.salesDate between @pDateFrom and @pDateTo and sm.locationId=@pLocationId GROUP BY ig.igCode,im.itemId,im.item,im.ruRatio,u.unit END else if @pCyId=0 and @pIgId=0 BEGIN " +
                    "	select '0' 'S#', ig.igCode+convert(varchar,im.itemId) 'Code',im.item,sum(Quantity)/im.ruRatio 'Qty',u.unit 'Unit', " +
                    "     case when @pDc=2 then convert(varchar,CAST(sum(ss.rate*case when ss.utt='R' then ss.quantity else ss.quantity/im.ruRatio end+ss.taxRs-ss.discountRs) AS DECIMAL(9,2)))  " +
                    " else convert(varchar,CAST(sum(ss.rate*case when ss.utt='R' then ss.quantity else ss.quantity/im.ruRatio end+ss.taxRs-ss.discountRs) AS DECIMAL(9,3))) end 'Amount' from salesSub ss JOIN itemsMaster im on ss.itemId=im.itemId and ss.igId=im.igId join itemsgroup ig ON ig.igId=im.igId " +
                    " join units u ON im.unitId=u.unitId	join SalesMaster sm on sm.srcId=ss.srcId 	" +
                    "				 where sm.cancel=0 and sm.salesDate between @pDateFrom and @pDateTo and sm.locationId=@pLocationId " +
                    "    and sm.accId between @pAccId1 and @pAccId2 " +
                    " GROUP BY ig.igCode,im.itemId,im.item,im.ruRatio,u.unit END";
                        // Qty is sum(Quantity) divided by ruRatio. Amount is rate times quantity,
                        // plus tax, minus discount, with the quantity first divided by ruRatio
                        // unless utt is 'R'. For example, rate 10, quantity 24, ruRatio 12, tax 1
                        // and no discount give 10×2+1 = 21. Cancelled bills are left out. A
                        // commodity of 0 with a known item group matches no branch and returns no
                        // result set.
                        cmdT.CommandText = myDbQry;
                        cmdT.ExecuteNonQuery();

                        // Info: To sync taxableamt between sm and salessub table
                       myDbQry =  "update sm set amount=sb.amt,received=sb.amt from salesmaster sm join " +
                        " (select srcId, sum(ss.rate*case when ss.utt='R' then ss.quantity else ss.quantity/im.ruRatio end+ss.taxRs-ss.discountRs)  'amt' from salessub ss JOIN itemsMaster im on ss.itemId=im.itemId and " +
                        "ss.igId=im.igId group by srcid)sb on sm.srcid=sb.srcid where sm.amount <> sb.amt " +
                        " update j set amount=sm.amount from journal j join salesmaster sm on sm.srcid=j.srcid";
                       // Each sale's amount and received are reset to the line total wherever the
                       // two differ. Then every journal row of every sale takes the sale's amount.
                       // For example, a sale stored as 100 whose lines add up to 105 becomes 105
                       // in salesmaster and in its journal rows.
                       cmdT.CommandText = myDbQry;
                       cmdT.ExecuteNonQuery();

                        // The order matters. Sources are deleted first, because the journal
                        // subquery that finds them is emptied by the next statement. Payments are
                        // then removed once their source row is gone.
                        myDbQry = "delete from sources where srcId in (select srcId from journal where creditAccId=3 and srcId not in(select srcId from feePaymentmaster));" +
                            "delete from journal where creditAccId=3 and srcId not in(select srcId from feePaymentmaster);" +
                            "delete from feePaymentmaster where srcid not in(select srcId from sources)";
                        cmdT.CommandText = myDbQry;
                        cmdT.ExecuteNonQuery();

                        // All fee journal rows are removed first and then rebuilt from
                        // feePaymentmaster. Running this twice would double every fee posting if
                        // the old rows were not deleted, so this delete has to stay ahead of the
                        // inserts.
                        myDbQry = "delete from journal where srcId in(select srcId from feePaymentmaster);" +
                            "insert into journal(debitAccId,creditAccId,srcId,amount) select 1,3,srcId,principaldue from feePaymentmaster where principaldue>0;" +
                            "insert into journal(debitAccId,creditAccId,srcId,amount) select 65,1,srcId,discount from feePaymentmaster where discount>0;" +
                            "insert into journal(debitAccId,creditAccId,srcId,amount) select 6,1,srcId,suspense from feePaymentmaster where suspense>0;" +
                            "insert into journal(debitAccId,creditAccId,srcId,amount) select 1,6,srcId,(-1*suspense) from feePaymentmaster where suspense<0;" +
                            "insert into journal(debitAccId,creditAccId,srcId,amount) select pmId,1,srcId,totalpaid from feePaymentmaster where totalpaid>0 and pmId>1;" +
                            "update journal set firmId=1,usarid=2,locationid=1,lmydateid=102765697 where lmydateid is null;" +
                            "update journal set slNo=journalId-2600 where srcid in (select srcId from feePaymentmaster);";
                        // For example, a payment with principaldue 1000, discount 50, suspense 0,
                        // totalpaid 950 and pmId 2 gets three rows: 1→3 for 1000, 65→1 for 50 and
                        // 2→1 for 950. A suspense of -20 gives a 1→6 row of 20. Payments with pmId
                        // 1 or lower get no totalpaid row. The new rows are found by their null
                        // lmydateid and stamped with firm, user and location.
                        cmdT.CommandText = myDbQry;
                        cmdT.ExecuteNonQuery();

                        // dpNo keeps everything from the first digit onward. For example, 'DP45'
                        // has its first digit at position 3 and length 4, so right(...,2) gives
                        // '45'. An entryNo with no digit returns the whole string, the int
                        // conversion then fails, and the whole batch rolls back.
                        myDbQry = "update salesMaster set dpNo=convert(int,right(entryNo,len(entryNo)-(patindex('%[0-9]%',entryNo)-1)));" +
                            "insert into registrytable values('fineCollectedId','49');insert into registrytable values('suspenseAcId','6');insert into registrytable values('xtraPageInReceiptPayment','0');" +
                            "update accounts set account='FINE COLLECTED',formalname='Fine Collected' where accId=49;" +
                        "update accounts set account='SUSPENSE A/C',formalname='Suspense A/c' where accId=6;";
                        // The renames match the registry values written in the same batch:
                        // fineCollectedId points to account 49 and suspenseAcId to account 6.
                        cmdT.CommandText = myDbQry;
                        cmdT.ExecuteNonQuery();

                        // The commit makes the new column, the two procedures, the journal rebuild
                        // and the registry keys permanent together, including the suspenseAcId
                        // marker.
                        sqlTrans.Commit();
                    }
                    catch (Exception ex)
                    {
                        //Handle exception.
                        sqlTrans.Rollback();
                        noProblem = "Q" + ex.Message.ToString();
                        // Info: To log if diff big btn chables
                        myDbQry = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.CommandText = myDbQry;
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.AddWithValue("@pErrMsg", ex.ToString().Replace("'", ""));
                        cmdT.ExecuteNonQuery();
                        cmdT.Parameters.Clear();

                        // A failure in the journal rebuild stops the method here. The later
                        // suspense and fee-type blocks are not attempted.
                        return noProblem;
                    }
                }

                // Sep 03 2015
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='suspenseCreditOk'") == "0")
                {
                    // This block deletes the debit postings to account 6 on fee payments whose
                    // source has ob 'Y', and sets purchasesRowCount to 50 and astRate to 0 in the
                    // registry.
                    try
                    {
                        // Runs without a transaction, so statements that finished before a failure
                        // stay applied and the marker is not written.
                        myDbQry = "delete from journal where srcid in(select m.srcid from feepaymentmaster m join sources s on m.srcid=s.srcid where ob='Y') and debitaccId=6;" +
                            "update registrytable set entryvalue='50' where fentry='purchasesRowCount';update registrytable set entryvalue='0' where fentry='astRate'" +
                        "insert into registrytable values('suspenseCreditOk','1');";
                        // The marker insert is the last statement of this batch. An error in the
                        // delete or the updates leaves the block unmarked, so it runs again next
                        // time.
                        cmdT.CommandText = myDbQry;
                        cmdT.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        //Handle exception.
                        noProblem = "Q" + ex.Message.ToString();
                        // Info: To log if diff big btn chables
                        myDbQry = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.CommandText = myDbQry;
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.AddWithValue("@pErrMsg", ex.ToString().Replace("'", ""));
                        cmdT.ExecuteNonQuery();
                        cmdT.Parameters.Clear();

                        // There is no rollback here, so any statements that finished before the
                        // error stay applied when the method returns.
                        return noProblem;
                    }
                }
                // Sep 04 2015
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='dfFeeTypeId'") == "0")
                {

                    // This block adds discount and update columns to item groups, reorders the
                    // semesters, and changes the purchase procedures. It only runs while the
                    // dfFeeTypeId key is missing.
                    sqlTrans = con.BeginTransaction();
                    cmdT.Transaction = sqlTrans;

                    try
                    {
                        // For discount and FOC counter
                        myDbQry = "alter table itemsgroup add discountM float default 0,updateLbr char(1) default 'N',mrpsale tinyint default 0;" +
                            "update semesterNames set displayorder=1 where semestername='PLAY SCHOOL';update semesterNames set displayorder=2 where semestername='LKG';update semesterNames set displayorder=3 where semestername='UKG';" +
    "update semesterNames set displayorder=4 where semestername='I STD';update semesterNames set displayorder=5 where semestername='II STD';update semesterNames set displayorder=6 where semestername='III STD';" +
    "update semesterNames set displayorder=7 where semestername='IV STD';update semesterNames set displayorder=8 where semestername='V STD';update semesterNames set displayorder=9 where semestername='VI STD';" +
    "update semesterNames set displayorder=10 where semestername='VII STD';update semesterNames set displayorder=11 where semestername='VIII STD';update semesterNames set displayorder=12 where semestername='IX STD';" +
    "update semesterNames set displayorder=13 where semestername='X STD';update semesterNames set displayorder=14 where semestername='XI STD';update semesterNames set displayorder=15 where semestername='XII STD';";
                        // The three new columns are nullable with defaults, so the defaults fill
                        // only rows inserted later, and existing item groups are set by the update
                        // at the end of this block. The semester display order runs from 1 for
                        // 'PLAY SCHOOL' to 15 for 'XII STD'.
                        cmdT.CommandText = myDbQry;
                        cmdT.ExecuteNonQuery();

                        // This joins ids with ',' and does not exclude any instalment, unlike the
                        // ';'-joined lists above.
                        myDbQry = "CREATE proc get_smIds_in_batch_for_pendingList(@pBatchName varchar(40))as DECLARE @pSmIds VARCHAR(100);"+
                            "SELECT @pSmIds = COALESCE(@pSmIds + ',', '') + convert(varchar,smId) " +
                            "FROM semesterMaster sm join batchMaster bm on sm.bmId=bm.bmId where bm.batchName=@pBatchName " +
                            " select @pSmIds";
                        // For example, smIds 4, 7 and 9 in the batch give '4,7,9'. A batch with no
                        // semesters returns null. This is a plain CREATE, so it fails if the
                        // procedure already exists.
                        cmdT.CommandText = myDbQry;
                        cmdT.ExecuteNonQuery();

                        myDbQry = "ALTER PROC select_itemsGroup_all_on_itemGroup(@pItemGroup VARCHAR(75)) " +
                                  "AS " +
                                  "SELECT 0 'S#',ig.igId,commodity 'Commodity',itemGroup 'Category',igCode 'Code'," +
                                  "CAST(ig.discount AS DECIMAL(9,2)) 'Discount', CAST(ig.discountM AS DECIMAL(9,2)) 'DiscountM'," +
                                  "scheduleWithEntryNo 'Schedule',CAST(salesTax AS DECIMAL(9,2)) 'Taxes', " +
                                  "CONVERT(VARCHAR,wef,103) 'wef', case when mrpSale=1 then 'Y' else 'N' end 'MrpSale',case when taxOnMrp=1 then 'Y' else 'N' end 'Mp', bhMust, "+
                                  "case when ik.bhEntries is null then 0 else ik.bhEntries end 'bhEntries',updateLbr " +
                                  "FROM itemsGroup ig JOIN commodities cm ON ig.cyId=cm.cyId join " +
                                  "(select igId,scheduleId, max(wef) 'wef' from  schedulesWef group by igId,scheduleId) sw " +
                                  " ON ig.igId=sw.igId  JOIN schedules s ON sw.scheduleId=s.scheduleId " +
                                  " left join(select igId,count(*) 'bhEntries' from itemsbatchStock where batchNo<>'NA' group by igId)ik on ig.igId=ik.IgId " +
                                  " WHERE itemGroup like @pItemGroup+'%' ORDER BY commodity,igCode";
                        // This ALTER reads discountM and updateLbr, so it must run after the ALTER
                        // TABLE above. Only the latest wef per group and schedule is used, and
                        // groups without any schedulesWef row are left out by the inner join.
                        // bhEntries counts batch stock rows whose batchNo is not 'NA', and 0 when
                        // there are none.
                        cmdT.CommandText = myDbQry;
                        cmdT.ExecuteNonQuery();

                        // The purchase search is dropped and re-created in the same way as the
                        // sales search, so both stay in step.
                        myDbQry = "IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_NAME='get_stock_purchase_multi_itemwise_search' AND ROUTINE_SCHEMA='dbo' AND ROUTINE_TYPE='PROCEDURE') " +
                                  "BEGIN  EXEC ('DROP PROCEDURE get_stock_purchase_multi_itemwise_search') END";
                        cmdT.CommandText = myDbQry;
                        cmdT.ExecuteNonQuery();
                        // Purchases start the account range at 1, where sales start at 0.
                        myDbQry="CREATE proc get_stock_purchase_multi_itemwise_search(@pCommodity varchar(50),@pItemGroup varchar(60), @pDateFrom smalldatetime,@pDateTo smalldatetime,@pLocationId smallint,@pDc TINYINT=2,@pCustomer varchar(100)='NA') as " +
                    "Declare @pIgId int;set @pIgId=(select igId from itemsGroup where itemGroup=@pItemGroup) " +
                    "Declare @pCyId smallint;set @pCyId=(select cyId from commodities where commodity=@pCommodity) " +
                    "Declare @pAccId1 smallint,@pAccId2 smallint; set @pAccId1=1; set @pAccId2=32000; " +
                    " if @pCustomer <>'NA' begin set @pAccId1=(select accId from customers where customer=@pCustomer); set @pAccId2=@pAccId1;end "+
                    "if @pIgId is null set @pIgId=0 if @pCyId is null set @pCyId=0 if @pCyId>0 and @pIgId>0 BEGIN " +
                    "	select '0' 'S#', ig.igCode+convert(varchar,im.itemId) 'Code',im.item,sum(Quantity) 'Qty',u.unit 'Unit', " +
                    "     case when @pDc=2 then convert(varchar,CAST(sum(ss.rate*ss.quantity+ss.taxRs-ss.discountRs) AS DECIMAL(9,2)))  " +
                    " else convert(varchar,CAST(sum(ss.rate*ss.quantity+ss.taxRs-ss.discountRs) AS DECIMAL(9,3))) end 'Amount' from purchaseSub ss JOIN itemsMaster im on ss.itemId=im.itemId and ss.igId=im.igId " +
                    " join itemsgroup ig ON ig.igId=im.igId join units u ON im.unitId=u.unitId join purchaseMaster sm on sm.srcId=ss.srcId" +
                    "	 where ss.igId=@pIgId and sm.purchasedate between @pDateFrom and @pDateTo and sm.locationId=@pLocationId " +
                    "     and sm.accId between @pAccId1 and @pAccId2 GROUP BY ig.igCode,im.itemId,im.item,im.ruRatio,u.unit END else if @pCyId>0 and @pIgId=0 BEGIN " +
                    "	select '0' 'S#', ig.igCode+convert(varchar,im.itemId) 'Code',im.item,sum(Quantity) 'Qty',u.unit 'Unit', " +
                    "     case when @pDc=2 then convert(varchar,CAST(sum(ss.rate*ss.quantity+ss.taxRs-ss.discountRs) AS DECIMAL(9,2)))" +
                    " else convert(varchar,CAST(sum(ss.rate*ss.quantity+ss.taxRs-ss.discountRs) AS DECIMAL(9,3))) end 'Amount' " +
                    "	from purchaseSub ss " +
                    "	JOIN itemsMaster im on ss.itemId=im.itemId and ss.igId=im.igId   join itemsgroup ig ON ig.igId=im.igId " +
                    " join units u ON im.unitId=u.unitId " +
                    "	join purchaseMaster sm on sm.srcId=ss.srcId	 " +
                    "	where ss.igId in(select igId from itemsgroup where cyId=@pCyId) and sm.accId between @pAccId1 and @pAccId2 " +
                    "        and sm.purchasedate between @pDateFrom and @pDateTo and sm.locationId=@pLocationId   GROUP BY ig.igCode,im.itemId,im.item,im.ruRatio,u.unit END else if @pCyId=0 and @pIgId=0 BEGIN " +
                    "	select '0' 'S#', ig.igCode+convert(varchar,im.itemId) 'Code',im.item,sum(Quantity) 'Qty',u.unit 'Unit', " +
                    "     case when @pDc=2 then convert(varchar,CAST(sum(ss.rate*ss.quantity+ss.taxRs-ss.discountRs) AS DECIMAL(9,2)))  " +
                    " else convert(varchar,CAST(sum(ss.rate*ss.quantity+ss.taxRs-ss.discountRs) AS DECIMAL(9,3))) end 'Amount' from purchaseSub ss JOIN itemsMaster im on ss.itemId=im.itemId and ss.igId=im.igId " +
                    " join itemsgroup ig ON ig.igId=im.igId join units u ON im.unitId=u.unitId	join purchaseMaster sm on sm.srcId=ss.srcId 	" +
                    "	 where sm.purchasedate between @pDateFrom and @pDateTo and sm.locationId=@pLocationId and sm.accId between @pAccId1 and @pAccId2 GROUP BY ig.igCode,im.itemId,im.item,im.ruRatio,u.unit END";
                        // Unlike the sales search, Qty is not divided by ruRatio, the amount
                        // always uses rate times quantity, and there is no cancel filter. For
                        // example, rate 10, quantity 24 and tax 1 give 241. The same branch rule
                        // applies: a commodity of 0 with a known item group returns no result set.
                        cmdT.CommandText = myDbQry;
                        cmdT.ExecuteNonQuery();

                        // May be just for getting from customer master to displayed itemwise bills. May 09 15
                        myDbQry = "ALTER PROC add_edit_purchaseMaster (@pSrcId INT,@pEntryNo VARCHAR(15),@pAmount FLOAT,@pPurchaseDate SMALLDATETIME,@pAccId SMALLINT,@pInterState CHAR(1),@pDiscount FLOAT,@pExpenses FLOAT," +
"@pPaid FLOAT,@pLocationId SMALLINT,@pPaymentMode varchar(50),@pcSales char(1)='N',@pTraysIn smallint=0,@pTraysOut smallint=0,@pAccount tinyint=1,@pAst float,@plmyuserId smallint,@plmyDateId int," +
"@pCtId smallint,@pTaxesAsSum float,@pReceivedByEmpNo varchar(25),@pExpenses2 FLOAT=0,@pAdd char(1)) AS " +
"declare @pPaymentModeId int,@pReceivedById int;set  @pReceivedById=0 set  @pPaymentModeId=(select PaymentModeId from paymentModes where paymentMode = @pPaymentMode) " +
"if @pReceivedByEmpNo <> '-Select One-' Begin set @pReceivedById=(select employeeId from employees where employeeNo=@pReceivedByEmpNo) end " +
"if @pAdd='Y' begin " +
" INSERT INTO purchaseMaster(srcId,entryNo,amount,purchaseDate,accId,usarId,interState,discount,expenses,paid,locationId, paymentModeId" +
",cSales,traysIn,traysOut,account,ast,lmyuserId,lmydateId,taxesAsSum,ctId,receivedById,expenses2)" +
"	VALUES (@pSrcId,@pEntryNo,@pAmount,@pPurchaseDate,@pAccId,@plmyuserId,@pInterState,@pDiscount,@pExpenses,@pPaid,@pLocationId,  " +
" @pPaymentModeId,@pcSales,@ptraysIn,@ptraysOut,@paccount,@past,@plmyuserId,@plmydateId,@pTaxesAsSum, " +
" @pCtId,@pReceivedById,@pExpenses2) end else BEGIN DELETE from  purchaseSub WHERE srcId=@pSrcId and locationId=@pLocationId" +
" DELETE from  journal WHERE srcId=@pSrcId and locationId=@pLocationId  " +
"  update purchaseMaster set amount=@pAmount,purchaseDate=@pPurchaseDate,accId=@pAccId, interState=@pInterState, discount=@pDiscount,expenses=@pExpenses," +
"paid=@pPaid,paymentModeId=@pPaymentModeId,cSales=@pcSales,traysIn=@ptraysIn," +
"traysOut=@ptraysOut,account=@paccount,ast=@past,lmyuserId=@plmyuserId,lmydateId=@plmydateId,taxesAsSum=@pTaxesAsSum, " +
"receivedById=@pReceivedById,expenses2=@pExpenses2 WHERE srcId=@pSrcId and locationId=@pLocationId END";
                        // With @pAdd 'Y' a new purchase is inserted, with usarId taken from
                        // @plmyuserId. Any other value first deletes the purchase's lines and
                        // journal rows for that srcId and location, then updates the master, so
                        // the caller must insert both again. The payment mode is looked up by
                        // name. The receiver is looked up by employee number, or left at 0 when
                        // '-Select One-' is passed.
                        cmdT.CommandText = myDbQry;
                        cmdT.ExecuteNonQuery();

                        myDbQry = "ALTER PROC select_purchaseMasterDetails_on_entryNo(@pEntryNo VARCHAR(15),@pCtId smallint) " +
        "AS SELECT srcId,pm.amount AS total,convert(varchar,purchaseDate,103) 'purchaseDate', s.customer,usarId,interState,pm.discount,pm.expenses,pm.paid,pm.locationId,pd.paymentMode,ast,taxesAsSum," +
        "e.employeeNo, employee + case when lastName='NA' then '' Else ''+ lastName end 'employee',pm.expenses2 " +
        "FROM purchaseMaster pm " +
        "LEFT JOIN paymentModes pd ON pd.paymentModeId=pm.paymentModeId " +
        "LEFT JOIN customers s on pm.accId=s.accId LEFT JOIN employees e on pm.receivedById=e.employeeId " +
        "WHERE entryNo=@pEntryNo and pm.ctId=@pCtId";
                        // All three joins are left joins, so a purchase whose payment mode,
                        // customer or receiver is missing still comes back, with nulls in those
                        // columns. The entry number is matched only within @pCtId.
                        cmdT.CommandText = myDbQry;
                        cmdT.ExecuteNonQuery();

                        // A 'CASH' customer row is inserted with accId 1. This runs once, guarded
                        // by the dfFeeTypeId marker.
                        myDbQry = "insert into registrytable values('loadUnloadPaidId','73');insert into registrytable values('freightPaidAcId','77');" +
                            "insert into registrytable values('productListOnCNBM','N');"+

    "insert into accountVsCategory select accId,1,'N',1 from customers where csb='S';"+
    "update journal set slNo=srcId+slNo;"+
"insert into customers VALUES(1,'B1','CASH',0,0,'NA','NA','NA','NA','NA','NA',0,'Y','NA','NA',0,0,'B','NA',0,'NA');"+
"update itemsgroup set discountM=0,updateLbr='N',mrpsale=0;"+
"insert into registrytable values('dfFeeTypeId','2');";
                        // Existing item groups get discountM 0, updateLbr 'N' and mrpsale 0,
                        // matching the defaults added above. Supplier customers are linked to
                        // category 1. Every journal slNo is shifted by its srcId. The dfFeeTypeId
                        // marker, set to '2', is the last statement.
                        cmdT.CommandText = myDbQry;
                        cmdT.ExecuteNonQuery();

                        // The commit makes the new columns, the procedures, the CASH customer and
                        // the registry keys permanent together.
                        sqlTrans.Commit();
                    }
                    catch (Exception ex)
                    {
                        //Handle exception.
                        sqlTrans.Rollback();
                        noProblem = "Q" + ex.Message.ToString();
                        // Info: To log if diff big btn chables
                        myDbQry = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.CommandText = myDbQry;
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.AddWithValue("@pErrMsg", ex.ToString().Replace("'", ""));
                        cmdT.ExecuteNonQuery();
                        cmdT.Parameters.Clear();

                        // Returning here ends the upgrade until this block succeeds on a later
                        // call.
                        return noProblem;
                    }
                }

            // Reached only when no logging block failed. The value may still carry a "Q" message
            // from the earlier blocks.
            return noProblem;
        }
    }
}
