/*
 * Brings an existing school database up to a newer schema through a fixed chain of upgrade steps
 * run on the shared connection con and command cmdT. Each step runs only while a getSingleFieldT
 * count or a fieldExists check shows it is not yet applied. Most steps open a transaction, alter
 * or create tables, columns and procedures, migrate rows, insert their marker and commit. A step
 * that throws is rolled back and its message kept, and later steps still run. Steps outside any
 * try let errors leave the method. Later steps rely on objects made by earlier ones, so order
 * matters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    public static partial class DbModule
    {
        /// <summary>
        /// Applies a fixed series of upgrade steps to the school database and returns "Y" if none
        /// failed, or "Q" followed by the message of the last step that failed. Each step is
        /// guarded by a marker row in registryTable, or by a column or row check, so a step that
        /// has succeeded is skipped on later runs. A failed step is rolled back and runs again next
        /// time, and the steps after it still run in this call.
        /// </summary>
        public static string configureDatabase3()
        {
            // Starts as success. Each failed step overwrites it, so only the last error message is
            // reported.
            String retvalue = "Y";
            // Reassigned before every ExecuteNonQuery, so at any moment it holds only the batch
            // about to run. Nothing reads it before the first assignment, so its empty starting
            // value is never sent.
            String cmdText = "";
            // One transaction variable is reused by every step. Each step begins a fresh
            // transaction on the shared connection and attaches it to cmdT before running any
            // command.
            SqlTransaction tr;
            // The marker entry is checked as the text "0" returned by COUNT(*). Any other count
            // means the step was already recorded and is skipped.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='deleteAdmissionDetailsOK'") == "0")
            {
                // The command must be enlisted in the transaction. While a transaction is open on
                // the connection, SqlClient rejects commands that are not part of it.
                tr = con.BeginTransaction();
                cmdT.Transaction = tr;
                try
                {
                    // The Admn No, Regn No and division columns feed the admission history. Rows
                    // are ordered by batch start date, so a student's admissions list oldest
                    // first. The division text is left blank when divisionId is 0 because the left
                    // join finds no division row.
                    cmdText = "ALTER proc select_admissionMasterRecords_on_studid(@pStudId int)" +
                              "as select 0 'S#',am.amId,admissionNo'Admn No',am.regnNo'Regn No',am.divisionId,sn.semestername + ' ' + " +
                              " case when am.divisionId=0 then '' else dv.division end,am.classNo, newAdmn," +
                              " convert(varchar,am.admissionDate,103) 'Admn date',convert(varchar,am.joinDate,103) 'Join Date',batchname 'Batch'," +
                              " ss.statuse, convert(varchar,am.statusDate,103) 'W.e.f', course,vanUser'VanUser',cLabUser'CLabUser',vanfee'VanFee',tfExempted,tfRate,am.smId from " +
                              "admissionMaster am" +
                              "  join semesterMaster sem on sem.smId=am.smId " +
                              "  join semesterNames sn on sn.semNameId=sem.semNameId     " +
                              "      join batchmaster bm on bm.bmId=sem.bmId     " +
                              "      join studentCourses sc on sem.courseId=sc.courseId" +
                              "  left join divisions dv on dv.divisionId=am.divisionId" +
                              "  join studentStatus ss on am.statusId=ss.statusId where am.studId=@pStudId order by bm.datefrom";
                    // ALTER PROC only changes a procedure that already exists. On a database
                    // without select_admissionMasterRecords_on_studid this batch fails and the
                    // catch undoes the whole step. The class column built from semestername and
                    // division has no alias, so it reaches the reader unnamed. For class 'V' with
                    // division 'A' it reads 'V A'. With divisionId 0 it reads 'V ' with a trailing
                    // space. Dates come out as dd/mm/yyyy text through style 103.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // When @pActive is 'Y', the student's current class, division and status are
                    // reset to 0 first. The reset looks up studId through the admission row, so it
                    // has to run before that row is deleted.
                    cmdText = "ALTER proc delete_admissionDetails(@pAmId INT,@pActive char(1)='N') as " +
                              "if @pActive='Y' begin" +
                              " update studentMaster set smId=0,divisionid=0,statusId=0 where studId=(select studId FROM admissionMaster WHERE amId=@pAmId) end" +
                              " DELETE FROM admissionMaster WHERE amId=@pAmId;" +
                              "DELETE FROM admissionOptionalSub WHERE amId=@pAmId;";
                    // For example, delete_admissionDetails 25,'Y' first clears smId, divisionid
                    // and statusId on the student who owns admission 25, then deletes that
                    // admission and its optional subject rows. With the default 'N', only the two
                    // deletes run and the student row keeps its current class.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // @pMmId is 0 when no SMS batch exists for the message and date. In that case
                    // every student in the class, division and roll status is listed. If a batch
                    // exists and @pSending is 'N', every student is listed and Dob is reused to
                    // flag with 'Y' those already in the batch. Otherwise only students not yet in
                    // the batch are listed.
                    cmdText = "ALTER proc select_smsStudentMaster_send_details_on_smId_division_smsId_date(@pSmId smallint, " +
                              "@pSmsId smallint,@pfDate smalldatetime,@pDivision varchar(40),@pSending char(1),@pRollStatusId smallint)as" +
                              " declare @pMmId int" +
                              " set @pMmId=(select mmId from smsStudentMaster where smsId=@pSmsId and fdate=@pfDate)" +
                              "  if @pMmId is null set @pMmId=0 if @pMmId=0" +
                              "  select  sm.studId,0 'sl',student,usrNo,convert(varchar,regdate, 103)'Reg:Date',gender,'' AS Dob,  semestername 'class',sp.mobile 'contactNo'" +
                              " from studentmaster sm " +
                              " join semesterMaster sr on sm.smId=sr.smId" +
                              " LEFT JOIN studentParentSub sp ON sm.studId=sp.studId" +
                              " left join divisions d on sm.divisionId=d.divisionId " +
                              " left join semesterNames sn on sr.semnameId=sn.semnameId " +
                              " where sm.smId=@pSmId and d.division=@pDivision " +
                              " and sm.statusId=@pRollStatusId ELSE " +
                              " begin if @pSending='N'  " +
                              " select  sm.studId,0 'sl',student,usrNo,convert(varchar,regdate, 103)'Reg:Date', gender,  CASE WHEN smg.studId is NULL THEN 'N' ELSE 'Y' END AS Dob,  semestername 'class', sp.mobile 'contactNo'" +
                              " from studentmaster sm" +
                              " join semesterMaster sr on sm.smId=sr.smId" +
                              " LEFT JOIN studentParentSub sp ON sm.studId=sp.studId" +
                              " left join divisions d on sm.divisionId=d.divisionId " +
                              "  left join semesternames sn on sr.semnameId=sn.semnameId" +
                              " left join (select studId from smsStudentSub sb join smsStudentMaster ms on sb.mmId=ms.mmId " +
                              " where ms.mmId=@pMmId) smg on sm.studId=smg.studId " +
                              " where sm.smId=@pSmId and d.division=@pDivision and sm.statusId=@pRollStatusId else  " +
                              " select  sm.studId,0 'sl',student,usrNo,convert(varchar,regdate, 103)'Reg:Date', gender, " +
                              " '' AS Dob, semestername 'class',sp.mobile 'contactNo'" +
                              " from studentmaster sm " +
                              " join semesterMaster sr on sm.smId=sr.smId" +
                              " LEFT JOIN studentParentSub sp ON sm.studId=sp.studId" +
                              " left join divisions d on sm.divisionId=d.divisionId " +
                              "   left join semesternames sn on sr.semnameId=sn.semnameId" +
                              " where sm.smId=@pSmId and d.division=@pDivision AND " +
                              "  sm.studId not in (select studId from smsStudentSub sb " +
                              "            join smsStudentMaster ms on sb.mmId=ms.mmId where ms.mmId=@pMmId) and sm.statusId=@pRollStatusId end";
                    // A scalar subquery that finds no row yields NULL, and the NULL is then
                    // replaced with 0, so an unknown message or date takes the first branch. More
                    // than one smsStudentMaster row for the same smsId and fdate makes the
                    // subquery raise an error when the procedure runs. Although divisions is
                    // left-joined, the WHERE test on d.division drops students whose division has
                    // no row.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Works like the division-specific version but covers the whole class. It uses
                    // inner joins, so a student with no parent row or no class name is left out.
                    // The batch branches also require an admission row for the same class.
                    cmdText = "ALTER proc select_smsStudentMaster_send_details_on_smId_smsId_date(@pSmId smallint," +
                              "@pSmsId smallint, @pfDate smalldatetime,@pSending char(1)='Y',@pRollStatusId smallint)as" +
                              " declare @pMmId int;set @pMmId=(select mmId from smsStudentMaster where smsId=@pSmsId and fdate=@pfDate)" +
                              "  if @pMmId is null set @pMmId=0 if @pMmId=0" +
                              "  select  sm.studId,0 'sl',student,usrNo,convert(varchar,regdate, 103)'Reg:Date',gender,'' AS Dob, " +
                              " semestername 'class',sp.mobile 'contactNo' " +
                              " from studentmaster sm " +
                              "        join semesterMaster sr on sm.smId=sr.smId " +
                              "  JOIN studentParentSub sp ON sm.studId=sp.studId " +
                              "  join semesternames sn on sr.semnameId=sn.semnameId" +
                              " where sm.smId=@pSmId and sm.statusId=@pRollStatusId ELSE " +
                              " begin " +
                              " if @pSending='N'  " +
                              " select  sm.studId,0 'sl',student,usrNo,convert(varchar,regdate, 103)'Reg:Date', gender,  " +
                              " CASE WHEN smg.studId is NULL THEN 'N' ELSE 'Y' END AS Dob, semestername 'class', sp.mobile 'contactNo'  " +
                              " from studentmaster sm  " +
                              "   JOIN (SELECT smId,studId,classNo from admissionMaster where smId=@pSmId) amr on sm.smId=amr.smId and sm.studId=amr.studId" +
                              "  join semesterMaster sr on sm.smId=sr.smId  " +
                              "   JOIN studentParentSub sp ON sm.studId=sp.studId  " +
                              "   join semesternames sn on sr.semnameId=sn.semnameId" +
                              " left join (select studId from smsStudentSub sb join smsStudentMaster ms on sb.mmId=ms.mmId " +
                              "	    where ms.mmId=@pMmId) smg on sm.studId=smg.studId " +
                              "   where sm.smId=@pSmId and sm.statusId=@pRollStatusId else  " +
                              "  select  sm.studId,0 'sl',student,usrNo,convert(varchar,regdate, 103)'Reg:Date', gender,'' AS Dob,  " +
                              " semestername 'class',sp.mobile 'contactNo' " +
                              " from studentmaster sm " +
                              "  JOIN (SELECT smId,studId,classNo from admissionMaster where smId=@pSmId) amr on sm.smId=amr.smId and sm.studId=amr.studId" +
                              " join semesterMaster sr on sm.smId=sr.smId  " +
                              "  JOIN studentParentSub sp ON sm.studId=sp.studId  " +
                              "  join semesternames sn on sr.semnameId=sn.semnameId" +
                              "	    where sm.smId=@pSmId and sm.studId not in (select studId from smsStudentSub sb " +
                              " 	        join smsStudentMaster ms on sb.mmId=ms.mmId where ms.mmId=@pMmId)" +
                              " and sm.statusId=@pRollStatusId end";
                    // Here @pSending defaults to 'Y'. A caller that omits it gets, whenever a
                    // batch exists, only the students not yet in that batch. The first branch
                    // needs no admission row, while the two batch branches join admissionMaster
                    // for the same smId, so their lists can be shorter than the no-batch list for
                    // the same class.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();


                    // The marker row is inserted inside the same transaction as the procedure
                    // changes. Either the marker and all the changes commit together, or none of
                    // them do.
                    cmdText = "INSERT INTO registryTable VALUES('deleteAdmissionDetailsOK','1');";
                    // The INSERT has no column list, so its two values fill registryTable's
                    // columns in table order: the entry name first, then its value. The same form
                    // is used by every marker insert in this method.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                    // After Commit, the procedure changes and the marker are permanent together,
                    // and the next run's COUNT(*) check returns a non-zero count and skips this
                    // block. The finished transaction object is not used again until the next step
                    // assigns a new one to tr.
                    tr.Commit();
                }
                catch (Exception ex)
                {
                    // Rolls back every statement of this step, including any procedure changes
                    // already made. The marker row stays absent, so the step is retried on the
                    // next run.
                    tr.Rollback();
                    // The leading 'Q' separates an error result from the success value "Y". The
                    // message text follows directly, with no separator. A later failing step
                    // replaces this text, so the caller sees only the last failure.
                    retvalue = "Q" + ex.Message.ToString();
                }
            }

            // This step runs without a transaction or try block. An error here is raised to the
            // caller instead of being reported through retvalue.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='pdfFontName'") == "0")
            {
                // The column is widened and the default font is recorded in the same batch, so the
                // marker is written only when the ALTER statement succeeds.
                cmdText = "alter table smsevents alter column smsEvent varchar(100);" +
                          "INSERT INTO registryTable VALUES('pdfFontName','Arial');";
                cmdT.CommandText = cmdText;
                // No try surrounds this call. An error here leaves configureDatabase3 at once:
                // none of the later steps run and retvalue is never returned. Steps that already
                // committed stay committed.
                cmdT.ExecuteNonQuery();
            }

            // Re-creates a book status lookup procedure and rewrites several menubar captions,
            // forms and modes inside one transaction.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='menuCleanupOK'") == "0")
            {
                // The transaction begins only after the marker check passes, so a skipped step
                // leaves nothing open on con.
                tr = con.BeginTransaction();
                cmdT.Transaction = tr;
                try
                {
                    // The procedure is dropped only if it exists and is then recreated. This lets
                    // the CREATE below work on databases both with and without the procedure. The
                    // DROP runs through EXEC because CREATE PROC has to be the first statement in
                    // its own batch.
                    cmdText = "IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_NAME='select_bookStatus_on_statusId_between_status' AND ROUTINE_SCHEMA='dbo' AND ROUTINE_TYPE='PROCEDURE') " +
                              "BEGIN " +
                              " EXEC ('DROP PROCEDURE dbo.select_bookStatus_on_statusId_between_status')  " +
                              "END";
                    // INFORMATION_SCHEMA.ROUTINES is filtered on schema dbo and type PROCEDURE. A
                    // function with the same name, or a procedure in another schema, does not
                    // trigger the drop.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // The procedure returns fstatus for every bookstatus row whose statusId lies
                    // between the two bounds, inclusive. For example, bounds 2 and 4 return
                    // statuses 2, 3 and 4. Bounds given high first, such as 4 and 2, return no
                    // rows, because BETWEEN needs the lower value first.
                    cmdText = "create proc select_bookStatus_on_statusId_between_status(@pStatusId1 smallint,@pStatusId2 smallint)" +
                              "as select fstatus from bookstatus where statusId between @pStatusId1 and @pStatusId2";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Menu entries are addressed by displayOrder. The formname text holds four
                    // parts separated by ';': caption, form, permission and mode.
                    cmdText = "update menubar set formname='Exam Schedule;Examination;1;menu' where displayOrder=13310;update menubar set formname='Exam Assessment;ExtraAssessmentMaster;1;menu' where displayOrder=13370;update menubar set submenua='New Book',formname='Add New Book & Change Existing Books;LibraryBookManagement;1;menu' where displayOrder=12810;update menubar set formname='Book Lending;LibraryBookLending;1;lending' where displayOrder=12820;update menubar set formname='Book Renewal/Return;LibraryBookLending;1;return' where displayOrder=12830;update menubar set formname='School Settings;SchoolSettings;1;menu' where displayOrder=15100;delete from menubar where displayorder in(14030,15350,40025);" +
                              "INSERT INTO registryTable VALUES('menuCleanUpOK','1')";
                    // The six updates, the delete and the marker insert travel to SQL Server as
                    // one batch in one call. If any statement raises an error, ExecuteNonQuery
                    // throws and the rollback in the catch undoes the updates already applied in
                    // this step.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                    
                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    retvalue = "Q" + ex.Message.ToString();
                }
            }

            // Besides the bus list, this step seeds the backupTimeOut and autoBackup registry
            // entries. Its marker, autoBackupMedia, is written last with the value 'A'.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='autoBackupMedia'") == "0")
            {
                tr = con.BeginTransaction();
                cmdT.Transaction = tr;
                try
                {
                    // The column is added, the table is created and the procedure is created in
                    // separate batches before any statement refers to them. SQL Server would
                    // reject a batch that references busId in the same batch that adds the column.
                    cmdText = "INSERT INTO registrytable values('backupTimeOut','500'); INSERT INTO registrytable values('autoBackup','A'); " +
                              "ALTER TABLE studentmaster add busId smallint; create table buses(busId smallint identity,busNo varchar(40) unique);";
                    // buses.busId is an identity column and busNo is unique, so the same bus
                    // number can be stored only once. The new studentmaster.busId column is added
                    // without a default, so rows inserted later that omit it get NULL.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // busNo is varchar, so get_buses sorts as text. For example, 'B10' comes
                    // before 'B2'.
                    cmdText = "create proc get_buses as select busNo from buses order by busNo";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Sets busId to 0 for existing students so the new column is not NULL. It also
                    // registers buses as an editable master list.
                    cmdText = "update studentmaster set busId=0;insert into masters(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1) values ('BUS/VAN NUMBERS','buses','busId','busNo',40,'NA',0,1,'Bus/Van No [RC NO/Any Number]');INSERT INTO registryTable VALUES('autoBackupMedia','A');";
                    // The masters row names buses as the table, busId as its key field and busNo
                    // as its main field. Its field size of 40 matches busNo varchar(40).
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    retvalue = "Q" + ex.Message.ToString();
                }
            }

            // This step uses CREATE PROC, not ALTER. If
            // select_salesMasterDetails_on_studId_4deletion already exists, the batch fails, the
            // message goes to retvalue and the step is attempted again on the next run.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='deleteStudentMasterFullOK'") == "0")
            {
                tr = con.BeginTransaction();
                cmdT.Transaction = tr;
                try
                {
                    // @pDc chooses the number of decimal places in the output: 2 gives
                    // DECIMAL(9,2) and any other value gives DECIMAL(9,3). Balance = amount -
                    // discount + expenses + rounded - received. For example, 1000 - 50 + 20 + 0.5
                    // - 900 = 70.50 when @pDc is 2.
                    cmdText = "CREATE PROC select_salesMasterDetails_on_studId_4deletion(@pStudId int,@pDc smallint=2) AS  " +
                          " SELECT 0 'S#', sm.entryNo 'Bill No',convert(varchar,salesDate,103) 'Date', " +
                          " case when @pDc=2 then convert(varchar,CAST(sm.amount AS DECIMAL(9,2))) else convert(varchar,CAST(sm.amount AS DECIMAL(9,3))) end 'Total', " +
                          " case when @pDc=2 then convert(varchar,CAST(sm.discount AS DECIMAL(9,2))) else convert(varchar,CAST(sm.discount AS DECIMAL(9,3))) end 'Discount', " +
                          " case when @pDc=2 then convert(varchar,CAST(sm.expenses AS DECIMAL(9,2))) else convert(varchar,CAST(sm.expenses AS DECIMAL(9,3))) end 'Expenses', " +
                          " case when @pDc=2 then convert(varchar,CAST(sm.rounded AS DECIMAL(9,2))) else convert(varchar,CAST(sm.rounded  AS DECIMAL(9,3))) end 'Rounded', " +
                          " case when @pDc=2 then convert(varchar,CAST(sm.received AS DECIMAL(9,2))) else convert(varchar,CAST(received AS DECIMAL(9,3))) end 'Received', " +
                          " case when @pDc=2 then convert(varchar,CAST(sm.amount-sm.discount+sm.expenses+sm.rounded-sm.received AS DECIMAL(9,2)))" +
                          "                else convert(varchar,CAST(sm.amount-sm.discount+sm.expenses+sm.rounded-sm.received AS DECIMAL(9,3))) end 'Balance' FROM salesMaster sm WHERE  sm.accId=@pStudId";
                    // DECIMAL(9,2) holds at most seven digits before the point and DECIMAL(9,3) at
                    // most six. An amount of 1000000 or more makes the three-place CAST raise an
                    // arithmetic overflow error when the procedure runs. Rows are matched by
                    // sm.accId=@pStudId, so the student's id is used as the sales account id.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    cmdText = "INSERT INTO registryTable VALUES('deleteStudentMasterFullOK','1');";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    retvalue = "Q" + ex.Message.ToString();
                }
            }

            // The marker for this step is the finYear entry itself, with the value '2017-2018'.
            // The hostel step later overwrites that value. This does not make this step run again,
            // because only the row's existence is checked.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='finYear'") == "0")
            {
                tr = con.BeginTransaction();
                cmdT.Transaction = tr;
                try
                {

                    // When @pAmId is 0, a new admission row is inserted. Its lab-user flag is
                    // taken from registry entry allCompLabUser, and the procedure returns the new
                    // identity, or -1 if no row was inserted. When @pAmId is not 0, the row is
                    // updated and @pAmId is returned. In both cases the student's current class
                    // and division are updated unless @pUpdateStudentMaster is not 'Y'.
                    cmdText = "ALTER PROC add_edit_admissionMaster(@pAmId INT,@pAdmissionNo VARCHAR(25),@pStudId INT, " +
                              "@pSmId SMALLINT=0,@pDivisionId SMALLINT=0,@pStatusId SMALLINT, @pLmyUserId SMALLINT, @pRegnNo VARCHAR(25), " +
                              "@pAdmissionDate SMALLDATETIME,@pRemarks varchar(200)='NA',@pNewAdmn char(1)='N',@pVanFee FLOAT=0, " +
                              "@pClassNo smallint=0,@pJoiningDate SMALLDATETIME = @pAdmissionDate,@pStatusDate SMALLDATETIME =@pAdmissionDate, " +
                              "@pUpdateStudentMaster char(1)='Y',@pLmyDateId INT) AS declare @pSmIdExistsInAnotherAdmissionRecord smallint,@pLabUser  char(1)" +
                              " IF @pAmId=0 " +
                              "	BEGIN" +
                              "	    set @pLabUser=(select entryValue from registrytable where fentry='allCompLabUser')" +
                              "    INSERT INTO admissionMaster(admissionNo,studId,smId,divisionId,statusId,statusDate,joinDate, " +
                              "  lmyUserId,regnNo,admissionDate,remarks,newAdmn,vanFee,classNo,vanUser,cLabUser,tfExempted,lmyDateId)" +
                              "	VALUES(@pAdmissionNo,@pStudId,@pSmId,@pDivisionId,@pStatusId,@pStatusDate,@pJoiningDate, " +
                              "	@pLmyUserId,@pRegnNo,@pAdmissionDate,@pRemarks,@pNewAdmn,@pVanFee,@pClassNo,'N',@pLabUser,'N',@pLmyDateId)" +
                              " IF @@ROWCOUNT=1 SELECT @@IDENTITY ELSE SELECT -1" +
                              " END ELSE" +
                              "	 begin" +
                              "	UPDATE admissionMaster SET admissionNo=@pAdmissionNo,statusId=@pStatusId,statusDate=@pStatusDate,joinDate=@pJoiningDate,  " +
                              "  lmyUserId=@pLmyUserId,regnNo=@pRegnNo,admissionDate=@pAdmissionDate,remarks=@pRemarks, newAdmn=@pNewAdmn,classNo=@pClassNo,lmyDateId=@pLmyDateId" +
                              " WHERE amId=@pAmId SELECT @pAmId END" +
                              " if @pUpdateStudentMaster='Y' " +
                              " update studentMaster set smId=@pSmId,divisionId=@pDivisionId where studId=@pStudId";
                    // For example, calling with @pAmId 0 inserts a row and selects @@IDENTITY,
                    // while @pAmId 57 updates row 57 and selects 57. The update branch leaves
                    // studId, smId, divisionId, vanFee and cLabUser unchanged. If no
                    // allCompLabUser entry exists, the inserted cLabUser is NULL.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // allCompLabUser is inserted together with this procedure change, so the
                    // insert branch can read the entry. Existing admissions are all marked as lab
                    // users.
                    cmdText = "INSERT INTO registrytable values('allCompLabUser','Y');UPDATE admissionMaster SET clabuser='Y';INSERT INTO registryTable VALUES('finYear','2017-2018');";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    retvalue = "Q" + ex.Message.ToString();
                }
            }

            // Besides normalising menu formName values, this step creates employee, permission and
            // function-key procedures, the userFunctionKeys table and default key assignments. All
            // of these commit together with the menubarFormnameOK marker.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='menubarFormnameOK'") == "0")
            {
                // Rebuilds menubar formName values that have fewer than four parts so that they
                // carry the row's own permissionId and the mode "menu".
                String[] fOptions = null; String fType = ""; DataRow dr = null;
                // The adapter gets cmdT as its SelectCommand instead of a connection of its own.
                // Because con is already open, Fill runs the query on it and leaves it open
                // afterwards.
                SqlDataAdapter ad1 = new SqlDataAdapter();
                // After a successful Fill, ds1 holds one table, Tables[0], with every menubar
                // column and the rows in displayorder order.
                DataSet ds1 = new DataSet();

                // The menu rows are read before the transaction starts. If reading fails, the
                // error is recorded and the transaction still opens, working on whatever rows were
                // filled.
                try
                {
                    cmdText = "select * from menubar order by displayorder";
                    cmdT.CommandText = cmdText;
                    ad1.SelectCommand = cmdT;
                    // Fill adds a table to ds1 only when the query succeeds. On failure, ds1 stays
                    // without tables.
                    ad1.Fill(ds1);
                }
                catch (Exception ex)
                {
                    retvalue = "Q" + ex.Message.ToString();
                }

                tr = con.BeginTransaction();
                cmdT.Transaction = tr;
                try
                {
                    // ds1.Tables[0] exists only if Fill succeeded.
                    for (int i = 0; i < ds1.Tables[0].Rows.Count; i++)
                    {
                        dr = ds1.Tables[0].Rows[i];
                        // Split returns one more part than there are separators. 'Fees;FeeForm'
                        // gives two parts, a value without ';' gives one part, and an empty
                        // formName gives a single empty part, which the test below skips.
                        fOptions = dr["formName"].ToString().Split(';');
                        // Rows with an empty formName are skipped. For a qualifying row,
                        // fOptions[1] is read, so the value needs at least two parts. For example,
                        // "Fees;FeeForm" becomes "Fees;FeeForm;12;menu" when permissionId is 12.
                        if (fOptions.Length < 4 && !fOptions[0].Equals(""))
                        {
                            // A three-part value has its third part replaced. For example, 'A;B;7'
                            // becomes 'A;B;12;menu' when permissionId is 12. A non-empty formName
                            // with no ';' makes fOptions[1] throw. The catch then rolls back the
                            // whole step, including updates already made to earlier rows.
                            fType = fOptions[0] + ";" + fOptions[1] + ";" + dr["permissionId"].ToString() + ";menu";
                            // The row is found by displayorder. If two menubar rows share a
                            // displayorder, both receive the formName built from the row being
                            // visited.
                            cmdText = "update menubar set formName=@pFormName where displayorder=@pDisplayOrder";
                            // A separate parameterised command is used here so that cmdT, which is
                            // the adapter's SelectCommand, keeps its own text. It is bound to the
                            // same transaction.
                            SqlCommand cmdU = new SqlCommand(cmdText, con, tr);
                            // AddWithValue infers the SQL type from the .NET value. fType goes out
                            // as text, and the displayorder value keeps the type of its DataRow
                            // column.
                            cmdU.Parameters.AddWithValue("@pFormName", fType);
                            cmdU.Parameters.AddWithValue("@pDisplayOrder", dr["displayorder"]);
                            cmdU.ExecuteNonQuery();
                        }
                    }

                    // The Employee column joins name and last name with an empty separator, so 'A'
                    // and 'B' give 'AB', and a last name of 'NA' is dropped. An employee without a
                    // user row gets usar 'NA' and userId 0. The inner join on designations leaves
                    // out an employee whose designation has no row.
                    cmdText = "create proc get_employee_lastName_on_employeeNo(@pEmployeeNo varchar(25))" +
                              " as select employee + case when lastName='NA' then '' Else ''+ lastName End 'Employee', " +
                              " employeeid,designation, case when u.usar is null then 'NA' else u.usar end 'usar', " +
                              " case when u.userId is null then 0 else u.userId end 'userId' " +
                              " from employees e join designations d on e.designationId=d.designationId " +
                              " left join users u on e.employeeId=u.accId where employeeNo=@pEmployeeNo";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Permissions the employee's user holds are listed with 'Y' in the Type
                    // column. All other permissions are listed with a blank Type, except
                    // permission 9, which is never listed as ungranted.
                    cmdText = "create PROC select_all_Permissions_ON_employeeId(@pEmployeeId smallint) AS" +
                              "  SELECT 0 'S#',permissionId,Permission,'Y' 'Type[Y/N]', Remarks" +
                              "  FROM permissionss where permissIonId in(select permissIonId from userpermissions " +
                              " where userId=(select userId from users where accId=@pEmployeeId))" +
                              " UNION " +
                              " SELECT 0 'S#',permissionId,Permission,'' 'Type[Y/N]', Remarks" +
                              "  FROM permissionss where permissIonId NOT in (select permissIonId from userpermissions " +
                              " where userId=(select userId from users where accId=@pEmployeeId) UNION select 9) ORDER BY permission";
                    // Suppose a user holds permissions 3 and 9. Then 3 and 9 are listed with 'Y',
                    // and every other permission except 9 is listed with ''. An employee without a
                    // user makes the scalar subquery NULL, so the first part is empty and all
                    // permissions except 9 are listed blank. The users lookup expects at most one
                    // user per accId.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Deletes every userPermissions row of the user in one statement. A user with
                    // no rows is not an error.
                    cmdText = "ALTER PROC delete_userPermission_usarId(@pUserId SMALLINT) AS " +
                              "DELETE FROM userPermissions WHERE userId=@pUserId";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Inserts one permission row per call. Nothing in this procedure checks
                    // whether the pair already exists.
                    cmdText = "ALTER PROC add_userPermission(@pUserId SMALLINT,@pPermissionId SMALLINT) AS " +
                              "INSERT INTO userPermissions(userId,permissionId) VALUES(@pUserId,@pPermissionId)";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Each user can assign a function key only once, because (userId, fnKey) is
                    // the primary key.
                    cmdText = "CREATE TABLE userFunctionKeys(userId smallint,mbDisplayOrder int, fnKey tinyint,PRIMARY KEY(userId,fnKey))";
                    // mbDisplayOrder refers to a menubar row only by its displayOrder value, with
                    // no foreign key. Changing a menu item's displayOrder, as the hostel step does
                    // for several items, leaves any key on the old value pointing at no menu row.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Lists the menu items the employee's user is permitted to use. Items with an
                    // assigned key come first; every other permitted item appears with fnKey 0.
                    // The results are ordered by displayOrder.
                    cmdText = "create proc get_userFunctionKeys_on_employeeId(@pEmployeeId smallint) " +
                              "  as declare @pUserId smallint; set @pUserId =(select userId from users where accId=@pEmployeeId) " +
                              "  select mainmenu, submenua,fnKey,mb.displayOrder from userFunctionKeys fk" +
                              " join menubar mb on fk.mbDisplayOrder = mb.displayOrder " +
                              " where fk.userId=@pUserId and mb.permissionId in(select permissionId from userpermissions where userId=@pUserId)" +
                              " UNION " +
                              " select mainmenu, submenua,0 'fnKey',mb.displayOrder from menubar mb " +
                              " where mb.permissionId in(select permissionId from userpermissions where userId=@pUserId) " +
                              " and mb.displayOrder not in(select mbdisplayOrder " +
                              "                             from userFunctionKeys where  userId=@pUserId) ORDER BY displayOrder";
                    // For example, if the user may use items 10005 and 10115 and has F2 on 10005,
                    // the result lists 10005 with fnKey 2 and 10115 with fnKey 0. An employee with
                    // no user leaves @pUserId NULL and returns no rows.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Returns the resolved userId after the delete. When the employee has no user,
                    // it returns NULL and nothing is deleted.
                    cmdText = "create proc delete_userFunctionKeys_on_employeeId(@pEmployeeId smallint)" +
                              " as declare @pUserId smallint; set @pUserId =(select userId from users where accId=@pEmployeeId) " +
                              "  delete from userFunctionKeys where userId=@pUserId select @pUserId";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // A second row for the same user and fnKey breaks the primary key, and the
                    // call raises an error.
                    cmdText = "create proc add_userFunctionKeys(@pUserId smallint,@pMbDisplayOrder int,@pFnKey tinyint)" +
                              "as insert into userFunctionKeys(userId,mbDisplayOrder,fnKey) values(@pUserId,@pMbDisplayOrder,@pFnKey)";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // The caption gets the key appended. For example, submenua 'New Book' with
                    // fnKey 2 becomes 'New Book F2'. Keys on items whose permission the user no
                    // longer holds are left out, and the rows are ordered by fnKey.
                    cmdText = "create proc get_userFunctionKeys_on_userId(@pUserId smallint) " +
                              "  as select submenua + ' F' + convert(varchar,fnkey) 'submenua',formname,fnKey from " +
                              " userFunctionKeys fk join menubar mb on fk.mbDisplayOrder = mb.displayOrder " +
                              " where fk.userId=@pUserId and  mb.permissionId in(select permissionId from userpermissions where userId=@pUserId)" +
                              "  order by fnkey";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();


                    // Seeds default function keys for user 2 and then copies them to user 1. The
                    // copy runs after user 2's rows are inserted in the same batch.
                    cmdText = "INSERT INTO registrytable values('topMenuItems','Registration;Fee Rates;Fee Collection;Store;Collection Report')" +
                        ";insert into userFunctionKeys values(2,10005,2);insert into userFunctionKeys values(2,10115,3);insert into userFunctionKeys values(2,10125,4);insert into userFunctionKeys values(2,10130,5);insert into userFunctionKeys values(2,10411,6);insert into userFunctionKeys select 1,mbDisplayOrder,fnKey from userFunctionKeys where userId=2;" +
                              "INSERT INTO registryTable VALUES('menubarFormnameOK','1')";
                    // Users 1 and 2 each end up with keys F2 to F6 on the same five items. If
                    // either user already has any of these keys, the primary key rejects the batch
                    // and the step rolls back. topMenuItems holds five captions separated by ';'.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    retvalue = "Q" + ex.Message.ToString();
                }
            }

            // Replaces edit_UsrNo_on_studId so that a new student number is written to every table
            // in this procedure that stores or shows it.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='students.usrNoEdit6'") == "0")
            {
                tr = con.BeginTransaction();
                cmdT.Transaction = tr;
                try
                {
                    // Renames the student's number across customers, accounts, admissions and the
                    // student row. ssId and the photo file name are changed only when they were
                    // derived from the old usrNo, so both comparisons have to be made in the same
                    // UPDATE that sets usrNo.
                    cmdText = "ALTER PROC edit_UsrNo_on_studId(@pStudId int,@pStudent varchar(100),@pNewUsrNo varchar(40)) AS " +
                              "UPDATE customers SET custNo=@pNewUsrNo,customer=@pStudent+' ['+@pNewUsrNo+']' WHERE accId=@pStudId " +
                              "UPDATE accounts SET account=@pStudent+' ['+@pNewUsrNo+']' WHERE accId=@pStudId " +
                              "UPDATE admissionMaster SET admissionNo=@pNewUsrNo WHERE studId=@pStudId " +
                              "UPDATE studentmaster SET ssId=case when ssId=usrNo then @pNewUsrNo else ssId end,photofile=case when photofile=usrNo+'.jpg' then @pNewUsrNo+'.jpg' else photofile end,usrNo=@pNewUsrNo WHERE studId=@pStudId";
                    // For example, renaming student 'A' from 'S12' to 'S15' makes the customer and
                    // account names 'A [S15]' and every admissionNo 'S15', and turns photofile
                    // 'S12.jpg' into 'S15.jpg', while 'other.jpg' is kept. In one UPDATE every
                    // CASE reads the row's old values, which is why the tests still see 'S12'.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    cmdText = "INSERT INTO registryTable VALUES ('students.usrNoEdit6','1');";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    retvalue = "Q" + ex.Message.ToString();
                }
            }

            // Adds a total cost to bundles and makes the bundle procedures write and list it.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='bundleSaleIndividualRate'") == "0")
            {
                tr = con.BeginTransaction();
                cmdT.Transaction = tr;
                try
                {
                    // totalcost is added before add_edit_bundleMaster is altered to write it.
                    cmdText = "alter table bundlemaster add totalcost float";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // When an existing bundle is edited, its bundleSub items are deleted. The
                    // caller is expected to insert them again. A semester name of 'NA' stores
                    // semNameId 0.
                    cmdText = "ALTER PROC add_edit_bundleMaster(@pBundleId INT,@pBundle VARCHAR(50),@pLmyUserId SMALLINT,@pLmyDateId INT, " +
                              "@pDiscount FLOAT=0,@pSemesterName VARCHAR(50)='NA',@pTotalCost float)as " +
                              " declare @pSemNameId smallint;set @pSemNameId=0; if @pSemesterName <>'NA' set @pSemNameId=(select semNameId from semesternames where semesterName=@pSemesterName) " +
                              " IF @pBundleId=0" +
                              "	 	BEGIN " +
                              "		INSERT INTO bundleMaster(bundle,lmyUserId,lmyDateId,discount,semNameId,totalCost)" +
                              " VALUES(@pBundle,@pLmyUserId,@pLmyDateId,@pDiscount,@pSemNameId,@pTotalCost) " +
                              "	IF @@ROWCOUNT=1 SELECT @@IDENTITY ELSE SELECT -1 END ELSE " +
                              " BEGIN " +
                              "	DELETE FROM bundleSub WHERE bundleId=@pBundleId  " +
                              " UPDATE bundleMaster SET bundle=@pBundle,lmyUserId=@pLmyUserId,lmyDateId=@pLmyDateId,discount=@pDiscount, " +
                              "		semNameId=@pSemNameId,totalCost=@pTotalCost WHERE bundleId=@pBundleId" +
                              "		SELECT @pBundleId " +
                              "	END";
                    // With @pBundleId 0 and @pSemesterName 'NA', a bundle is inserted with
                    // semNameId 0 and its new id is returned. With @pBundleId 12, the bundle's
                    // items are removed, the row is updated and 12 is returned. A semester name
                    // with no row in semesternames leaves semNameId NULL.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Bundles without bundlesub rows show 0 items, and bundles without a matching
                    // class show '-Select One-'. With @pDc 2, a totalcost of 1234.5 prints as
                    // 1234.50. Any other @pDc prints 1234.500.
                    cmdText = "ALTER proc select_bundles_all(@pDc tinyint=2) as select 0 'S#',bm.bundleId,bundle," +
                                "case when sb.entries is null then 0 else sb.entries end 'No of Items', " +
                                "case when sn.semesterName is null then '-Select One-' else sn.semesterName end 'Issued For'," +
                                "CASE when @pDc=2 then convert(varchar,CAST(totalcost AS DECIMAL(12,2))) else convert(varchar,CAST(totalcost AS DECIMAL(12,3))) " +
                                "end 'Total Amount' from bundleMaster bm left join semesternames sn on bm.semNameId=sn.semNameId " +
                                "left join (select bundleId,count(*) 'entries' from bundlesub group by bundleId)sb on bm.bundleId=sb.bundleId order by bundle";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Gives existing bundles a total cost of 0 instead of NULL.
                    cmdText = "update bundlemaster set totalcost=0;INSERT INTO registryTable VALUES('bundleSaleIndividualRate','1');";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    retvalue = "Q" + ex.Message.ToString();
                }
            }

            // Replaces the procedure that returns one student's full record by usrNo.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='studentfulldetailsOK'") == "0")
            {
                tr = con.BeginTransaction();
                cmdT.Transaction = tr;
                try
                {
                    // The class text prefers the current class name from semesterMaster and adds
                    // the division when one exists. It falls back to the student's semNameId name
                    // when there is no class match.
                    cmdText = "ALTER PROC select_student_full_Details_on_usrNo(@pUsrNo VARCHAR(15))as " +
                              " SELECT usrNo,sm.studId,CONVERT(VARCHAR,regDate,103) 'regDate',student,gender,CONVERT(VARCHAR,dob,103) 'dob', " +
                              "  religion,caste,category,father,foc.occupation 'fOccupation',mother,moc.occupation 'mOccupation', " +
                              "  guardian,relation,sp.mobile 'contactNo',ssId,sa1.fAddress 'pFaddress',p1.place 'pPlace',country,fstate, ct1.city 'pCity', " +
                              " SM.remarks, CASE WHEN sn2.semesterName is NULL THEN sn.semesterName ELSE " +
                              "    case when division is null then sn2.semesterName else sn2.semesterName + ' - ' + division end END 'class', " +
                              "    sm.smId,sa2.fAddress 'cFaddress',p2.place 'cPlace',ct2.city 'cCity'," +
                              "  ss.statuse + ' on ' + convert(varchar,sm.statusdate,3) 'RollStatus',am.ClassStatus" +
                              " FROM studentMaster sm" +
                              " JOIN studentStatus ss on sm.statusId=ss.statusId " +
                              "        left join (SELECT smId,studId,ss.statuse + ' wef ' + convert(varchar,am.statusdate,3) 'classStatus' " +
                              " from admissionMaster am join studentStatus ss ON am.statusId=ss.statusId) am " +
                              " ON sm.smId=am.smId and sm.studid=am.studId" +
                              "    LEFT JOIN (select sm.smId,semesterName from semesterNames sn " +
                              " left join semesterMaster sm on sn.semNameId=sm.semNameId)sn2 on sn2.smId=sm.smId" +
                              "        LEFT JOIN studentParentSub sp ON sm.studId=sp.studId " +
                              " LEFT JOIN studentAddresSub sa1 ON sm.studId=sa1.studId AND sa1.addressType='P'" +
                              " LEFT JOIN studentAddresSub sa2 ON sm.studId=sa2.studId AND sa2.addressType='C'" +
                              " LEFT JOIN studentSubExtra sx ON sm.studId=sx.studId " +
                              " LEFT JOIN religions rg ON sm.religionId=rg.religionId " +
                              "	LEFT JOIN castes cs ON sm.casteId=cs.casteId" +
                              " LEFT JOIN categories cg ON sm.categoryId=cg.categoryId " +
                              "	LEFT JOIN occupations foc ON sp.fOccupationId=foc.occupationId" +
                              " LEFT JOIN occupations moc ON sp.mOccupationId=moc.occupationId" +
                              " LEFT JOIN relations rl ON sp.relationId=rl.relationId" +
                              " LEFT JOIN countries cn ON sa1.countryId=cn.countryId" +
                              " LEFT JOIN states st ON sa1.stateId=st.stateId" +
                              " LEFT JOIN cities ct1 ON sa1.cityId=ct1.cityId" +
                              " LEFT JOIN cities ct2 ON sa2.cityId=ct2.cityId" +
                              " LEFT JOIN semesterNames sn ON sm.semNameId=sn.semNameId" +
                              " LEFT JOIN divisions d on sm.divisionId=d.divisionId" +
                              " LEFT JOIN places p1 on sa1.placeId=p1.placeId" +
                              " LEFT JOIN places p2 on sa2.placeId=p2.placeId " +
                              "        WHERE usrNo=@pUsrNo";
                    // Every lookup except studentStatus is left-joined, so a student with missing
                    // parent, address or lookup rows still appears, with NULLs. RollStatus and
                    // ClassStatus use date style 3 (dd/mm/yy), while regDate and dob use style 103
                    // (dd/mm/yyyy). Class 'V' with division 'A' shows as 'V - A'. Several
                    // admission rows for the current class return several rows.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    cmdText = "INSERT INTO registryTable VALUES('studentfulldetailsOK','1');";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    retvalue = "Q" + ex.Message.ToString();
                }
            }

            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='cashnamesOK'") == "0")
            {
                tr = con.BeginTransaction();
                cmdT.Transaction = tr;
                try
                {
                    // select * returns whatever columns cashnames has at call time, in no set
                    // order. A source and location with no rows return an empty result.
                    cmdText = "create proc select_cashnames_on_srcId_locationId(@pSrcId int,@pLocationId smallint) as " +
                              "select * from cashnames where SrcId=@pSrcId and locationId=@pLocationId ";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    cmdText = "INSERT INTO registryTable VALUES('cashnamesOK','1');";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    retvalue = "Q" + ex.Message.ToString();
                }
            }

            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='interestReceivedAccId'") == "0")
            {
                // This row is added without a marker or transaction, and only when no such entry
                // exists.
                cmdText = "INSERT INTO registryTable VALUES('interestReceivedAccId','36');";
                cmdT.CommandText = cmdText;
                // Like the other steps outside a try, an error here ends the method with an
                // exception instead of a 'Q' result.
                cmdT.ExecuteNonQuery();
            }

            // The locations check uses the same fentry lookup as registryTable and adds the
            // voucher number series only once.
            if (getSingleFieldT("locations", "COUNT(*) 'entries'", "fentry='voucherNo'") == "0")
            {
                // The five values fill locations' columns by position. The employee step later
                // copies locations into locationsParent with SELECT *, so this voucherNo row is
                // copied as well.
                cmdText = "insert into locations values('voucherNo','V100',1,'VOUCHER NO',1);";
                cmdT.CommandText = cmdText;
                cmdT.ExecuteNonQuery();
            }

            // Adds the suffix " KIT" to every bundle name that does not already end with it, so
            // the suffix is never appended twice.
            if (getSingleFieldT("bundleMaster", "COUNT(*) 'entries'", "bundle='I STD KIT'") == "0")
            {
                // The update runs whenever no bundle is named exactly 'I STD KIT'. The LIKE
                // pattern needs a space before KIT: 'II STD' becomes 'II STD KIT', 'II STD KIT' is
                // left alone, and 'TOOLKIT' becomes 'TOOLKIT KIT'.
                cmdText = "update bundleMaster set bundle=bundle+' KIT' where bundle not like '% KIT'";
                cmdT.CommandText = cmdText;
                cmdT.ExecuteNonQuery();
            }

            // Adds the account-per-category table and the cb flag on sources, replaces the student
            // customer procedure, prunes menus and adjusts registry values, and ends with the
            // interestPaidAccId marker.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='interestPaidAccId'") == "0")
            {
                tr = con.BeginTransaction();
                cmdT.Transaction = tr;
                try
                {
                    // Account/category links whose account no longer exists are removed first.
                    cmdText = "delete from AccountVsCategory where accId not in(select accId from accounts);" +
                              "CREATE TABLE account4payment(accId smallint,catId smallint,PRIMARY KEY(accId,catId));" +
                              "alter table sources add cb char(1) default 'N';";
                    // account4payment allows each account and category pair only once through its
                    // composite key. The default 'N' on sources.cb applies to rows inserted later.
                    // The next batch sets the existing rows.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // With @pAdd 'Y', a customer row is inserted using fixed values 'NA' and 0 for
                    // the fields this procedure does not take, account 'Y' and csb 'P'. Any other
                    // @pAdd updates only custNo, customer, phone and adress of the row with
                    // @pAccId.
                    cmdText = "ALTER PROC add_edit_customers_from_StudentPage(@pAccId int,@pCustNo varchar(25),@pCustomer VARCHAR(200),@pPhone VARCHAR(15),@pAdress VARCHAR(200)," +
                              "@pAdd char(1)) AS if @pAdd='Y' INSERT INTO customers(accId,custNo,customer,placeId,stateId,phone,mobile,emailId,fax,website,adress," +
                              "openingTrays, account,contactName,remarks,districtId,countryId,csb,ContactdsgnId) VALUES (@pAccId,@pCustNo,@pCustomer,0,0,@pPhone,'NA','NA'," +
                              "'NA','NA',@pAdress,0,'Y','NA','NA',0,0,'P',0) else update customers set custNo=@pCustNo,Customer=@pCustomer,phone=@pPhone,adress=@pAdress " +
                              "where accId=@pAccId";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // The registry key is renamed to match the lower-case spelling checked for in
                    // the earlier interestReceivedAccId step.
                    cmdText = "update sources set cb='N';update customers set csb='P' where csb='C';update registrytable set fentry='interestReceivedAccId' where fentry='InterestReceivedAccId';delete "+
                              " FROM MENUBAR where " +
                          " displayOrder in(11164,11176,12120,13300,13310,13320,13322,13360,13370);update menubar set submenua='New Book' where displayOrder=12810;";
                    // Every existing source gets cb 'N', and customers marked csb 'C' become 'P'.
                    // The displayOrder 40025 freed by the menu cleanup step, together with the
                    // items deleted here, leaves room for the moves in the hostel step.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // These two statements only update registry rows that exist. If salesRowCount
                    // or showKitFromStudent is missing, nothing changes and no error is raised.
                    cmdText = "update registrytable set entryvalue='50' where fentry='salesRowCount';" +
                        "update registrytable set entryvalue='1' where fentry='showKitFromStudent';"+
                              "INSERT INTO registryTable VALUES('interestPaidAccId','38');";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    retvalue = "Q" + ex.Message.ToString();
                }
            }

            // Adds hostel fee columns, passes hostelFee through the fee procedures, moves menu
            // items and seeds display and fee registry entries.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='showHostelFee'") == "0")
            {
                tr = con.BeginTransaction();
                cmdT.Transaction = tr;
                try
                {
                    // The columns are added with defaults. The statements that follow then set
                    // existing rows explicitly to 'N' or 0, because adding a nullable column with
                    // a default leaves existing rows NULL.
                    cmdText = "alter table admissionMaster add hostelUser char(1) default 'N',hostelFee float default 0;" +
                              "alter table admissionVanFeeOnlySub add hostelFee float default 0;" +
                              "alter table admissionVanFeeSub add hostelFee float default 0;";
                    // Each column added with a default also gets a default constraint. Rows
                    // inserted later that omit the column still get 'N' or 0.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // For type 'V', a vanFee or hostelFee of -1 on the admission means the amount
                    // varies by instalment. It is read from admissionVanFeeOnlySub and then from
                    // admissionVanFeeSub. For type 'T', the lab fee applies only to lab users, and
                    // promotee fees apply only when newAdmn is 'N'. Other fees are scaled by
                    // tfRate percent; for example, fee 2000 at tfRate 50 gives 1000. A NULL result
                    // returns 0.
                    cmdText = "ALTER proc fee_due_on_smId_instalment_studId(@pSmId smallint,@pFeeId smallint,@pInstalment smallint,@pStudId int, " +
                              "@pFeeType char(1),@pAmId int=0)as declare @pFeeAmount float,@pVanFee float,@pLabUser char(1),@pNewAdmn char(1) " +
                              "declare @pPaFeeId1 smallint,@pPaFeeId2 smallint,@pPaFeeId3 smallint,@pTfRate float " +
                              "declare @pVanFeeId smallint,@pHostelFeeId smallint,@pLabFeeId smallint " +
                              "IF @pFeeType='T' begin " +
                              "	set @pPaFeeId1=(select entryValue from registrytable where fentry='promoteeAdmnFeeId1') " +
                              "	set @pPaFeeId2=(select entryValue from registrytable where fentry='promoteeAdmnFeeId2') " +
                              "	set @pPaFeeId3=(select entryValue from registrytable where fentry='promoteeAdmnFeeId3') " +
                              "  set @pLabFeeId=(select entryValue from registrytable where fentry='compLabFeeId') end" +
                              " if @pAmId=0 " +
                              " begin set @pAmId=(select amId from admissionMaster where smId=@pSmId and studId=@pStudId)end " +
                              "  set @pNewAdmn =(select newAdmn from admissionMaster where amId=@pAmId)" +
                              " IF @pFeeType='V'   " +
                              " BEGIN      " +
                              " set @pVanFeeId=(select entryValue from registrytable where fentry='vanFeeId')     " +
                              " set @pHostelFeeId=(select entryValue from registrytable where fentry='hostelFeeId')     " +
                              "  IF @pFeeId=@pVanFeeId" +
                              "  begin set @pVanFee=(select case when vanfee is null then 0 else vanfee end from admissionMaster where amId=@pAmId)  " +
                              "  if @pVanFee=-1 begin" +
                              "	  SET @pVanFee=(select vanFee from admissionVanFeeOnlySub where amId=@pAmId and instalment=@pInstalment) " +
                              "	  if @pVanFee is null " +
                              "		 SET @pVanFee=(select vanFee from admissionVanFeeSub where amId=@pAmId and instalment=@pInstalment) " +
                              "  end end else IF @pFeeId=@pHostelFeeId begin" +
                              "	   set @pVanFee=(select case when hostelfee is null then 0 else hostelfee end from admissionMaster where amId=@pAmId) " +
                              "	   if @pVanFee=-1 " +
                              "	   begin" +
                              "		  SET @pVanFee=(select hostelFee from admissionVanFeeOnlySub where amId=@pAmId and instalment=@pInstalment) " +
                              "		  if @pVanFee is null" +
                              "			 SET @pVanFee=(select hostelFee from admissionVanFeeSub where amId=@pAmId and instalment=@pInstalment) " +
                              "	   end  " +
                              "  end  " +
                              "  SET @pFeeAmount=@pVanFee END ELSE if @pFeeType='T' " +
                              "  BEGIN " +
                              "     IF @pFeeId=@pLabFeeId" +
                              "         BEGIN " +
                              "        set @pLabUser=(SELECT cLabUser from admissionMaster where amId=@pAmId)" +
                              "        if @pLabUser='V'" +
                              "           begin SET @pLabUser=(select cLabUser from admissionVanFeeSub where amId=@pAmId and instalment=@pInstalment) end" +
                              "        if @pLabUser='Y'" +
                              "           	SET @pFeeAmount=((select feeAmount from semFeeSub where sfmId=(select sfmId from semFeeMaster " +
                              "           	WHERE smId=@pSmId and instalment=@pInstalment and feeType='T')  and feeId=@pFeeId))" +
                              "       END" +
                              "    ELSE if @pFeeId=@pPaFeeId1 OR @pFeeId=@pPaFeeId2 OR @pFeeId=@pPaFeeId3" +
                              "            BEGIN         " +
                              "		 if @pNewAdmn ='N'	" +
                              "			SET @pFeeAmount=((select feeAmount from semFeeSub where sfmId=(select sfmId from semFeeMaster " +
                              "	  		WHERE smId=@pSmId and instalment=@pInstalment and feeType='T')  and feeId=@pFeeId))" +
                              "		   END" +
                              "    ELSE " +
                              "            BEGIN        " +
                              "		SET @pTfRate=(select tfRate from admissionMaster where amId=@pAmId)        " +
                              "		if @pTfRate is null set @pTfRate=0" +
                              " 	     if @pTfRate = -1  " +
                              "		     begin SET @pTfRate=(select tfRate from admissionVanFeeSub where amId=@pAmId and instalment=@pInstalment) end	" +
                              "		    " +
                              "           SET @pFeeAmount=((select feeAmount from semFeeSub where sfmId=(select sfmId from semFeeMaster " +
                              "		     WHERE smId=@pSmId and instalment=@pInstalment and feeType='T')  and feeId=@pFeeId))	" +
                              "		    " +
                              "              SET @pFeeAmount=(@pFeeAmount * @pTfRate)/100                                      END" +
                              "      END ELSE if @pFeeType='A' and @pNewAdmn='N'     " +
                              "   SET @pFeeAmount=0" +
                              " ELSE BEGIN   " +
                              "  SET @pFeeAmount=(select sum(sb.feeAmount) from semFeeMaster sm " +
                              "	     inner join semFeeSub sb on sm.sfmId=sb.sfmId" +
                              "       WHERE sm.smId=@pSmId and sm.instalment NOT IN" +
                              "  	      (select instalmentTo from feePaymentMaster where smId=@pSmId and studId=@pStudId and feeType=@pFeeType) " +
                              "               and sm.feeType=@pFeeType and sb.feeId=@pFeeId) END IF @pFeeAmount IS NULL SET @pFeeAmount=0 " +
                              "            SELECT @pFeeAmount 'feeAmount'";
                    // @pAmId is looked up from smId and studId when it is passed as 0. For types
                    // other than 'V' and 'T', type 'A' with newAdmn 'N' gives 0, and otherwise the
                    // fee is summed over the type's instalments missing from
                    // feePaymentMaster.instalmentTo, ignoring @pInstalment. For example, three
                    // instalments of 500 with instalment 1 paid give 1000.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Returns one row per 'T' instalment of the class, with empty strings in the
                    // four value columns. hostelFee is the column this step adds.
                    cmdText = "ALTER PROC vanFeeSub_on_smId_for_std(@pSmId int)AS select instalment,'' 'cLabUser','' 'vanFee','' 'tfRate','' 'hostelFee' from semfeeMaster " +
                              "where smId=@pSmId and feetype='T' ORDER BY instalment";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    cmdText = "ALTER PROC admissionMaster_vanFeeSubData_on_amId(@pAmId int)AS select cLabUser,vanFee,tfRate,hostelFee from admissionMaster where amId=@pAmId";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // @pHostelFee defaults to 0, so a call that leaves it out stores a hostel fee
                    // of 0 for the instalment.
                    cmdText = "ALTER PROC add_admissionVanFeeSub(@pAmId int,@pInstalment smallint,@pVanFee FLOAT, @pCLabUser char(1),@pTfExempted char(1)='N',@pTfRate float,@pHostelFee FLOAT=0) AS " +
                              "INSERT INTO admissionVanFeeSub(amId,instalment,vanFee,cLabUser,tfExempted,tfRate,hostelFee) " +
                              " VALUES (@pAmId,@pInstalment,@pVanFee,@pCLabUser,@pTfExempted,@pTfRate,@pHostelFee)";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // hostelFee is overwritten on every call. A call that leaves it out resets the
                    // admission's hostel fee to 0.
                    cmdText = "ALTER PROC update_admissionMaster_on_vanFeeSubData_entry(@pAmId int,@pVanFee FLOAT,@pCLabUser char(1),@pTfRate FLOAT,@pHostelFee FLOAT=0)" +
                              " AS update admissionMaster SET vanFee=@pVanFee,cLabUser=@pCLabUser,tfRate=@pTfRate,hostelFee=@pHostelFee WHERE amId=@pAmId";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Returns one row per 'V' instalment of the class, with empty strings for
                    // vanFee and hostelFee.
                    cmdText = "ALTER PROC vanFeeOnlySub_on_smId_for_std(@pSmId int)AS select instalment,'' 'vanFee','' 'hostelFee' from semfeeMaster " +
                              "where smId=@pSmId and feetype='V' ORDER BY instalment";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    cmdText = "ALTER PROC add_admissionVanFeeOnlySub(@pAmId int,@pInstalment smallint,@pVanFee FLOAT,@pHostelFee FLOAT=0) AS " +
                              "INSERT INTO admissionVanFeeOnlySub(amId,instalment,vanFee,hostelFee) VALUES (@pAmId,@pInstalment,@pVanFee,@pHostelFee)";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // As in the 'T' version, leaving out @pHostelFee resets the admission's hostel
                    // fee to 0.
                    cmdText = "ALTER PROC update_admissionMaster_on_vanFeeOnlySubData_entry(@pAmId int,@pVanFee FLOAT,@pHostelFee FLOAT=0) AS update admissionMaster" +
                              " SET vanFee=@pVanFee,hostelFee=@pHostelFee WHERE amId=@pAmId";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Menu items are moved by changing their displayOrder. These updates depend on
                    // the target displayOrder values being free.
                    cmdText = "update admissionMaster set hostelUser ='N',hostelFee=0;update admissionVanFeeOnlySub set hostelFee=0;update admissionVanFeeSub set hostelFee=0;" +
                              "update menubar set mainmenu='HR-Management',displayOrder=12560 where displayOrder=15320;" +
                              "update menubar set mainmenu='BACKUP',displayOrder=40025 where displayOrder=15325;" +
                              "update menubar set mainmenu='BACKUP',submenua='Sales Option [H]',formname='Sales Settings C;SalesOptionsHidden;157;menu', displayOrder=40027,permissionId=157 where displayOrder=30567;" +
                              "insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('BACKUP','CleanUp',40028,'CleanUp;CleanUpData;157;menu',0,0,0,157);" +
                              "update menubar set mainmenu='Settings',submenua='Store Settings',formname='Manage Store Pages/Printing;SalesOptions;165;menu;',displayOrder=15110 where displayOrder=30560;" +
                              "DELETE FROM MENUBAR where displayOrder in(15310,30565,15315,15330,15332);DELETE FROM MENUBAR where mainmenu='Store Settings';" +
                              "update users set usar='sysadmin', pazword='<PASSWORD_HASH_1>' where userid=1;update users set usar='m', pazword='<PASSWORD_HASH_2>' where userid=2;update users set usar='s', pazword='<PASSWORD_HASH_3>' where userid=3;";
                    // Deleting mainmenu 'Store Settings' comes after item 30560 has been moved to
                    // 'Settings', so the moved item survives. Its formname ends in ';', which
                    // splits into five parts and so stays outside the fewer-than-four rewrite. The
                    // batch also sets fixed user names and password values for users 1, 2 and 3.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // finYear is updated in place because the finYear step created the row. If
                    // that row is missing, the update changes nothing. compLabFeeId, vanFeeId and
                    // hostelFeeId are the entries that fee_due_on_smId_instalment_studId reads.
                    cmdText = "INSERT INTO registrytable values('showHostelFee','0');INSERT INTO registrytable values('compLabFeeId','2');INSERT INTO registrytable values('vanFeeId','1');" +
                              "INSERT INTO registrytable values('hostelFeeId','17');" +
                              "INSERT INTO registrytable values('grandTotalFont','Bauhaus 93');INSERT INTO registrytable values('companyFontName','Arial');INSERT INTO registrytable values('captionFontName','Arial');" +
                              "INSERT INTO registrytable values('contentFontName','Arial');INSERT INTO registrytable values('captionFontSize','14');INSERT INTO registrytable values('wintContentBold','0');" +
                              "INSERT INTO registrytable values('showFreeInPurchase','0');update registryTable set entryValue='2018-2019' where fentry='finYear';" +
                              "INSERT INTO registrytable values('showProdTabInPurchase','0');";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    retvalue = "Q" + ex.Message.ToString();
                }
            }

            // The column's presence is its own guard. It has to exist before the employee step,
            // because add_employeeAddressSub writes stateId and the detail procedures join states
            // on it.
            if (!fieldExists("employeeAddressSub", "stateId"))
            {
                cmdText = "alter table employeeAddressSub add stateId smallint default 0;";
                cmdT.CommandText = cmdText;
                // An error here is not caught, so the method ends before the employee and fee
                // steps.
                cmdT.ExecuteNonQuery();
            }
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='employeeMasterOK'") == "0")
            {
                // IDENTITY_INSERT is switched on before the transaction so the explicit statusId
                // values 4 and 21 can be inserted into empStatus below.
                cmdText="SET IDENTITY_INSERT empStatus ON";
                cmdT.CommandText = cmdText;
                // IDENTITY_INSERT is a session setting, so it still applies to empStatus while the
                // transaction below runs. Only one table per session can have it on at a time.
                cmdT.ExecuteNonQuery();

                tr = con.BeginTransaction();
                cmdT.Transaction = tr;
                try
                {
                    // locationsParent is created and then filled from locations. It needs the same
                    // column layout as locations, because the copy uses SELECT *.
                    cmdText = "alter table designations add ftype char(1),dpNo smallint;alter table employees add firmId smallint DEFAULT 1,payroll char(1) DEFAULT 'Y',smId int DEFAULT ((0)),cyUserId smallint,lmyDateId int,paidUpto smalldatetime  DEFAULT '2010-01-01',nof varchar(60),popId smallint,proofId smallint,proofNo varchar(50),esiNo varchar(50),pfNo varchar(50),insNo varchar(70),wcompanyId tinyint  DEFAULT 1,salaryAcId smallint DEFAULT 1,bankAcNo varchar(30) DEFAULT 'NA';CREATE TABLE locationsParent(fentry varchar(25),entryvalue varchar(75),locationId smallint,particulars varchar(50),typeId smallint,PRIMARY KEY(fentry,locationId));insert into locationsParent select * from locations";
                    // locationsParent's key is fentry and locationId. If locations holds two rows
                    // with the same pair, the copy fails and the step rolls back.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // dpNo is set from designationId so that existing designations keep their
                    // order when lists are sorted by dpNo.
                    cmdText = "update designations set ftype='S',dpNo=designationId;CREATE TABLE idProofs(proofId smallint IDENTITY,proof varchar(50));insert into idProofs values('Ration Card');insert into idProofs values('Driving License');insert into idProofs values('Passport');insert into idProofs "+
" values('Aadhar');insert into idProofs values('PAN Card');insert into idProofs "+
" values('E.C.I');insert into idProofs values('School');insert into idProofs "+
" values('Village');insert into idProofs values('Voter ID');";
                    // idProofs.proofId is IDENTITY with the default seed and step of 1, so the
                    // nine proofs get ids 1 to 9 in the order listed, from Ration Card to Voter
                    // ID.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Each existing employee gets a registration ('RG') status row dated on the
                    // joining day. The detail queries inner-join on that row, so an employee
                    // without it is left out.
                    cmdText = "alter table empStatus add fstatus2 varchar(100);" +
                        "insert into empStatus(statusId,statuse) values(4,'Re Joined');"+
                        "insert into empStatus(statusId,statuse) values(21,'Others');" +
                        "create table employeeStatusSub(employeeId smallint,fdate smalldatetime default getdate(),statusId smallint " +
                              "default 1,remarks varchar(200) default 'NA',tt varchar(2) default 'RG',keyId int,primary key(employeeId,fdate,statusId));insert into employeeStatusSub select employeeId,joiningdate,statusId," +
                              " 'NA','RG',employeeId from employees;" + 
                              "CREATE TABLE quitReasons(reasonId smallint,reason varchar(50) unique,termination char(1));" +
                              "insert into quitReasons values(5,'OTHER','Y');" +
                              "insert into quitReasons values(2,'POOR PERFORMANCE','Y');insert into quitReasons values(3,'MISBEHAVIOUR','Y');" +
                              "insert into quitReasons values(4,'UNAUTHORISED ABSENCE','Y');" +
                              "insert into quitReasons values(6,'NOT RETURNED AFTER VACATION','Y');insert into quitReasons values(8,'PERSONAL','N');" +
                              "insert into locationsParent values('employeeRequestNo','ER0',1,'Employee Request Ref No',1);" +
                              "insert into locations values('employeeRequestNo','ER0',1,'Employee Request Ref No',1);" +
                              "CREATE TABLE leaveNames(leaveId smallint,leaveName varchar(40) UNIQUE);CREATE TABLE leaveReasons(reasonId smallint,reason varchar(50) unique);" +
                              "CREATE TABLE leaveRules(leaveId smallint primary key,requiredMonth float,leaveDays float,accrued char(1),minMonth float,lmyUserId smallint,lmyDateId int);CREATE TABLE leaveStatus(statusId smallint,fstatus varchar(25));insert into leaveNames values(2,'CASUAL LEAVE');insert into leaveNames values(3,'SICK LEAVE');" +
                              "insert into leaveNames values(4,'ANNUAL LEAVE');" +
                              "insert into leaveReasons values(1,'UN WELL');" +
                              "insert into leaveReasons values(2,'FAMILY PROBLEM[S]');insert into leaveReasons values(5,'UN HEALH');" +
                              "insert into leaveReasons values(6,'PERSONAL PURPOSE');insert into leaveReasons values(7,'FOR LEAVE SURRENDER');" +
                              "insert into leaveRules values(2,12,12,'N',1,1,101038164);insert into leaveRules values(3,12,12,'N',1,1,101038164);insert into leaveRules values(4,12,30,'Y',1,1,101038164);";
                    // employeeStatusSub's key is employeeId, fdate and statusId, and keyId is set
                    // to the employee's own id. quitReasons and leave ids are given explicitly.
                    // employeeRequestNo is added to both locations and locationsParent after the
                    // copy, so each table gets it once.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // When @pDesignation is 'NA', designations 1 to 99 are included. Otherwise
                    // only the named designation is. Only employees with employeeId above 100 and
                    // statusId below 9 are listed.
                    cmdText = "CREATE PROC select_employeeDetails_on_designation_Lastname_Seperate(@pDesignation varchar(50)='NA') AS " +
                              " declare @pDsgnId1 smallint,@pDsgnId2 smallint; set @pDsgnId1=1;set @pDsgnId2=99;" +
                              " if @pDesignation <>'NA' begin set @pDsgnId1=(select designationId from designations where designation=@pDesignation);set @pDsgnId2=@pDsgnId1;end" +
                              "  SELECT e.slNo,e.employeeId,e.employeeNo,e.employee 'Employee',convert(varchar,e.joiningDate,103) 'joiningDate', designation,statuse,convert(varchar,e.statusDate,103) 'statusDate',qualification,e.gender," +
                              " convert(varchar,e.dob,103) 'dob',e.remarks,e.cvfile,c1.country,religion,e.lastName,mgStatus,pob,c2.country 'citizen', cvStatus,ss.specialisation,department,e.dependents,location,e.joiningTime,e.middleName,e2.employeeNo 'supervisorNo', e.statusId,experience,e.Salarywef,e.SwefAm," +
                              " e.payroll,passportNo,convert(varchar,ppExpiry,103) 'ppExpiry',  VisaNo,convert(varchar,VisaExpiry,103) 'VisaExpiry',iqamaNo,convert(varchar,iqExpiry,103) 'iqExpiry',insuranceNo, convert(varchar,insExpiry,103) 'insExpiry',ab.faddress,phone,mobile,email,s.fstate,case when pb.employeeId is null then 'N' else 'Y' end 'photofile'," +
                              " e.nof,p2.place 'pop',ip.proof,e.proofNo,e.esiNo,e.pfNo,e.insNo,convert(varchar,sb2.fdate,103) 'regdate'" +
                              " FROM employees e JOIN designations d ON e.designationId=d.designationId" +
                              " JOIN departments dp ON e.deptId=dp.deptId JOIN empStatus es ON e.statusId=es.statusId " +
                              "  JOIN locationMaster lm ON e.locationId=lm.locationId join employeeStatusSub sb2 on e.employeeId=sb2.employeeId and sb2.tt='RG'" +
                              " LEFT JOIN qualifications q ON e.qualificationId=q.qualificationId" +
                              " LEFT JOIN experiences ex ON e.experienceId=ex.experienceId left JOIN countries c1 ON e.countryId=c1.countryId" +
                              " left JOIN religions r ON e.religionId=r.religionId left JOIN maritalStatus mg ON e.mgStatusId=mg.mgStatusId left JOIN pobs p ON e.pobId=p.pobId" +
                              " left JOIN countries c2 ON e.citizenId=c2.countryId left JOIN civilStatus cs ON e.civilStatusId=cs.civilStatusId" +
                              " left JOIN specialisations ss ON e.specialisationId=ss.specialisationId" +
                              " LEFT JOIN employees e2 ON e.supervisorId=e2.employeeId left join employeeExpirySub sb on e.employeeId=sb.employeeId" +
                              " left join employeeAddressSub ab on e.employeeId=ab.employeeId left join states s on ab.stateId=s.stateId left join places p2 on e.popId=p2.placeId" +
                              " left join idProofs ip on e.proofId=ip.proofId left join employeePhotoSub pb on e.employeeId=pb.employeeId" +
                              " WHERE e.employeeId>100 and e.statusId<9 and e.designationId between @pDsgnId1 and @pDsgnId2" +
                              " ORDER BY d.dpNo,e.slNo";
                    // With @pDesignation 'NA', the range is 1 to 99. A name whose designationId is
                    // 7 sets both bounds to 7. An unknown name sets both bounds to NULL, and
                    // BETWEEN then matches nothing, so no rows come back. An employee with several
                    // address or expiry rows appears once per row.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // New employees get their id from MAX(employeeId) after the insert. The
                    // procedure returns 0 instead of the id when more than one employee has the
                    // same name.
                    cmdText = "ALTER PROC add_Edit_Employees(@pEmployeeId int,@pEmployeeNo VARCHAR(10),@pEmployee VARCHAR(50),@pQualification VARCHAR(50), @pExperience VARCHAR(200)," +
                              "@pDesignation VARCHAR(50),@pGender VARCHAR(1),@pDob SMALLDATETIME,@pLmyUserId SMALLINT,@pLmyDateId int, @pRegDate SMALLDATETIME,@pRemarks VARCHAR(200)," +
                              "@pParentId char(5),@pCvfile VARCHAR(100),@pCountry VARCHAR(50),@pReligion VARCHAR(50), @pLastName VARCHAR(50),@pMgStatus VARCHAR(50),@pPob VARCHAR(100)," +
                              "@pCitizen VARCHAR(50),@pCivilStatus VARCHAR(50), @pSpecialisation varchar(50),@pDepartment VARCHAR(50),@pDependents smallint,@pSlNo smallint,@pMiddleName varchar(50), " +
                              "@pRelation varchar(100),@pPayroll char(1)='Y',@pFirmId smallint=1,@pRmvPhoto char(1)='N',@pNof varchar(60),@pPop varchar(50), @pProof varchar(50),@pProofNo varchar(50)," +
                              "@pEsiNo varchar(40),@pPfNo varchar(40),@pInsNo varchar(70)) AS " +
                              " declare @pQualificationId smallint,@pExperienceId smallint,@pDesignationId smallint,@pCountryId smallint,"+
                              " @pReligionId smallint,@pmgStatusId smallint,@pPobId smallint,@pCitizenId smallint,@pCivilStatusId smallint, "+
                              " @pSpecialisationId smallint,@pDeptId smallint,@pRelationId smallint,@pPopId smallint,@pProofId smallint;" +
                              "SET @pQualificationId=0;SET @pExperienceId=0;" +
                              "SET @pDesignationId=0;SET @pCountryId=0;SET @pReligionId=0;" +
                              "SET @pmgStatusId=0;SET @pPobId=0;SET @pCitizenId=0;SET @pCivilStatusId=0;" +
                              "SET @pSpecialisationId=0;SET @pDeptId=0; SET @pPopId=0;SET @pProofId=0; set @pRelationId=(select relationId from relations where relation=@pRelation) set @pDesignationId=(SELECT designationId FROM designations WHERE designation=@pDesignation) " +
			                  "if @pQualification<>'NA' begin set @pQualificationId=(SELECT qualificationId FROM qualifications WHERE qualification=@pQualification) end" +
                              " if @pExperience<>'NA' begin set @pExperienceId=(SELECT ExperienceId FROM Experiences WHERE Experience=@pExperience)end " +
                              "if @pPob<>'NA' set @pPobId=(SELECT pobId FROM pobs WHERE pob=@pPob) " +
                              "if @pCountry<>'NA'  begin set @pCountryId=(SELECT countryId FROM countries WHERE country=@pCountry) end" +
                              " if @pReligion<>'NA' begin set @pReligionId=(SELECT religionId FROM religions WHERE religion=@pReligion) end" +
                              " if @pCitizen<>'NA'  begin set @pCitizenId=(SELECT countryId FROM countries WHERE country=@pCitizen) end" +
                              " if @pCivilStatus<>'NA'  begin set @pCivilStatusId=(SELECT civilStatusId FROM CivilStatus WHERE cvStatus=@pCivilStatus) end" +
                              " if @pSpecialisation<>'NA' begin set @pSpecialisationId=(SELECT SpecialisationId FROM Specialisations WHERE Specialisation=@pSpecialisation) end" +
                              " if @pDepartment<>'NA' begin set @pDeptId=(SELECT deptId FROM departments WHERE department=@pDepartment) end" +
                              " if @pMgStatus<>'NA'  begin set @pMgStatusId=(SELECT mgStatusId FROM  maritalStatus WHERE mgStatus=@pMgStatus) end" +
                              " if @pPop<>'NA' set @pPopId=(SELECT placeId FROM places WHERE place=@pPop) " +
                              " if @pProof<>'NA' set @pProofId=(SELECT proofId FROM idProofs WHERE proof=@pProof) "+
                              " IF @pEmployeeId=0" +
                              " BEGIN " +
                              "     INSERT INTO employees(employeeNo,joiningDate,employee,qualificationId,experienceId,designationId,gender,dob,lmyUserId,"+
                              "  remarks,parentId,cvfile,countryId,religionId,lastname,mgStatusId,pobId,citizenid,civilStatusId,specialisationId,deptId,"+
                              "  dependents,slNo,middleName,relationId,firmId,payroll,cyUserId,lmyDateId,nof,popId,proofId,proofNo,"+
                              "  esiNo,pfNo,insNo) VALUES(@pEmployeeNo,@pRegDate,@pEmployee,"+
                              "  @pQualificationId,@pExperienceId,@pDesignationId,@pGender,@pDob,@pLmyUserId,@pRemarks,@pParentId,@pCvfile,@pCountryId,"+
                              "  @pReligionId,@pLastName,@pMgStatusId,@pPobId,@pCitizenId,@pCivilStatusId,@pSpecialisationId,@pDeptId,@pDependents,"+
                              "  @pSlNo,@pMiddleName,@pRelationId,@pFirmId,@pPayroll,@pLmyUserId,@pLmyDateId,@pNof,@pPopId,@pProofId,"+
                              "  @pProofNo,@pEsiNo,@pPfNo,@pInsNo)" +
                              "    set @pEmployeeId=(select max(employeeId) from employees)  " +
                              "  insert into employeesVsDutySessions(employeeId,sessionId) values (@pEmployeeId,1)  " +
                              "  insert into employeeStatusSub(employeeId,fdate,keyId) values (@pEmployeeId,@pRegDate,@pEmployeeId)" +
                              " END ELSE BEGIN" +
                              " if @pRmvPhoto='Y' begin delete from employeePhotoSub WHERE employeeId=@pEmployeeId end "+
                              " delete from employeeAddressSub WHERE employeeId=@pEmployeeId and ksa='N' "+
                              " UPDATE EMPLOYEES SET employeeNo=@pEmployeeNo,employee=@pEmployee,qualificationId=@pQualificationId,experienceId=@pExperienceId,"+
                              "	designationId=@pDesignationId,gender=@pGender,dob=@pDob,lmyUserId=@pLmyUserId,remarks=@pRemarks,cvfile=@pCvfile,countryId=@pCountryId,"+
                              "	religionId=@pReligionId,lastName=@pLastName,mgStatusId=@pMgStatusId,pobId=@pPobId,citizenId=@pCitizenId,civilStatusId=@pCivilStatusId,"+
                              "	specialisationId=@pSpecialisationId,deptId=@pDeptId,dependents=@pDependents,slNo=@pSlNo,middleName=@pMiddleName,relationId=@pRelationId,"+
                              "	payroll=@pPayroll,lmyDateId=@pLmyDateId,nof=@pNof,popId=@pPopId,proofId=@pProofId, "+
                              "  proofNo=@pProofNo,esiNo=@pEsiNo,pfNo=@pPfNo,insNo=@pInsNo WHERE employeeId=@pEmployeeId " +
                              " UPDATE employeeStatusSub set fdate=@pRegDate where employeeId=@pEmployeeId and tt='RG'" +
                              " END if (select count(*) from employees where employee=@pEmployee)>1 set @pEmployeeId=0 SELECT @pEmployeeId";
                    // A new employee gets the row, duty session 1 and an employeeStatusSub row
                    // that takes the defaults statusId 1, tt 'RG' and remarks 'NA'. On edit,
                    // photos are removed only when @pRmvPhoto is 'Y', address rows with ksa 'N'
                    // are deleted, and the 'RG' date follows @pRegDate. A name looked up with no
                    // match leaves its id NULL.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // For relation, '-Select One-' is the empty marker, while for state it is
                    // 'NA'. Either one leaves the id at 0.
                    cmdText = "ALTER PROC add_employeeAddressSub (@pEmployeeId smallint,@pAddress VARCHAR(200),@pPhone VARCHAR(15),@pMobile VARCHAR(15)," +
                              " @pEmail VARCHAR(40),@pContactName VARCHAR(50),@pRelation VARCHAR(50),@pContactPhone VARCHAR(15),@pContactMobile VARCHAR(15),@pKsa char(1),"+
                              "@pState varchar(50)='NA') as declare @pRelationId smallint,@pStateId smallint;SET @pRelationId=0;SET @pStateId=0 "+
                              "if @pRelation<>'-Select One-' set @pRelationId=(SELECT relationId FROM relations WHERE relation=@pRelation) "+
                              "if @pState<>'NA' set @pStateId=(SELECT stateId FROM states WHERE fstate=@pState) "+
                              " INSERT INTO employeeAddressSub(employeeId,faddress,phone,mobile,email,contactName,relationId,"+
                              " contactphone,contactmobile,ksa,stateId) VALUES(@pEmployeeId,@pAddress,@pPhone,@pMobile,@pEmail,@pContactName,"+
                              " @pRelationId,@pContactPhone,@pContactMobile,@pKsa,@pStateId)";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // 'A' lists every designation, and any other letter filters by ftype. Both
                    // paths hide names starting with 'TEMP' and ids up to 10. Existing
                    // designations were given ftype 'S' earlier in this step, so 'S' lists the
                    // same rows as 'A' until other types are added.
                    cmdText = "ALTER PROC select_designations_all(@pType char(1)='A') AS"+
                              " if @pType='A' SELECT dpNo,designationId,designation,acronym,ftype FROM designations where substring(designation,1,4)<>'TEMP' "+
                              " and designationId>10 ORDER BY dpNo"+
                              " else SELECT dpNo,designationId,designation,acronym,ftype FROM designations where substring(designation,1,4)<>'TEMP' "+
                              " and designationId>10 and ftype=@pType ORDER BY dpNo";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Uses the same columns and joins as the designation list, but selects by
                    // employeeNo with no status filter, so employees with statusId 9 or above are
                    // returned too.
                    cmdText = "alter PROC select_employeeDetails_on_employeeNo_Lastname_Seperate(@pEmployeeNo VARCHAR(30)) AS" +
                        " SELECT e.slNo,e.employeeId,e.employeeNo,e.employee 'Employee',convert(varchar,e.joiningDate,103) 'joiningDate', designation,statuse,convert(varchar,e.statusDate,103) 'statusDate',qualification,e.gender," +
                        " convert(varchar,e.dob,103) 'dob',e.remarks,e.cvfile,c1.country,religion,e.lastName,mgStatus,pob,c2.country 'citizen', cvStatus,ss.specialisation,department,e.dependents,location,e.joiningTime,e.middleName,e2.employeeNo 'supervisorNo', e.statusId,experience,e.Salarywef,e.SwefAm," +
                        " e.payroll,passportNo,convert(varchar,ppExpiry,103) 'ppExpiry',  VisaNo,convert(varchar,VisaExpiry,103) 'VisaExpiry',iqamaNo,convert(varchar,iqExpiry,103) 'iqExpiry',insuranceNo, convert(varchar,insExpiry,103) 'insExpiry',ab.faddress,phone,mobile,email,s.fstate,case when pb.employeeId is null then 'N' else 'Y' end 'photofile'," +
                        " e.nof,p2.place 'pop',ip.proof,e.proofNo,e.esiNo,e.pfNo,e.insNo,convert(varchar,sb2.fdate,103) 'regdate'" +
                        " FROM employees e JOIN designations d ON e.designationId=d.designationId" +
                        " JOIN departments dp ON e.deptId=dp.deptId JOIN empStatus es ON e.statusId=es.statusId " +
                        "  JOIN locationMaster lm ON e.locationId=lm.locationId join employeeStatusSub sb2 on e.employeeId=sb2.employeeId and sb2.tt='RG'" +
                        " LEFT JOIN qualifications q ON e.qualificationId=q.qualificationId" +
                        " LEFT JOIN experiences ex ON e.experienceId=ex.experienceId left JOIN countries c1 ON e.countryId=c1.countryId" +
                        " left JOIN religions r ON e.religionId=r.religionId left JOIN maritalStatus mg ON e.mgStatusId=mg.mgStatusId left JOIN pobs p ON e.pobId=p.pobId" +
                        " left JOIN countries c2 ON e.citizenId=c2.countryId left JOIN civilStatus cs ON e.civilStatusId=cs.civilStatusId" +
                        " left JOIN specialisations ss ON e.specialisationId=ss.specialisationId" +
                        " LEFT JOIN employees e2 ON e.supervisorId=e2.employeeId left join employeeExpirySub sb on e.employeeId=sb.employeeId" +
                        " left join employeeAddressSub ab on e.employeeId=ab.employeeId left join states s on ab.stateId=s.stateId left join places p2 on e.popId=p2.placeId" +
                        " left join idProofs ip on e.proofId=ip.proofId left join employeePhotoSub pb on e.employeeId=pb.employeeId" +
                        " WHERE e.employeeId>100 and e.employeeNo=@pEmployeeNo";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // The marker is written with value '0'. The step is skipped whenever the row
                    // exists, whatever its value.
                    cmdText = "insert into permissionss values(833,'Payment/Receipt Edit','Edit all Payments, Receipts Etc');" +
                              "insert into permissionss values(834,'Payment/Receipt Date Change','Select Payment/Receipt Date other than shown in the System');" +
                              "insert into permissionss values(835,'Sales Edit after Save','Allow Sales to be Edited after it is Saved [See Sales Edit after Print]');" +
                              "insert into permissionss values(836,'Sales Date Change','Select Sales Date other than shown in the System');" +
                              "insert into permissionss values(837,'Payment Request Edit after Save','Allow Payment Request to be Edited after it is Saved');" +
                              "insert into permissionss values(838,'Payment Request Date Change','Select Payment Request Date other than shown in the System');" +
                              "insert into permissionss values(839,'Payment Approval Edit after Save','Allow Payment Approval after it is Saved');" +
                              "insert into permissionss values(840,'Payment Approval Date Change','Select Payment Approval Date other than shown in the System');" +
                              "insert into permissionss values(841,'Payments without Approval','Allow Payments directly without Prior Approval from Higher Authority');" +
                              "update accounts set account='SCHOOL FEE',formalname='School Fee' where accId=3;update journal set otheraccId=1 where otheraccId=0 and creditAccId=3;"+
                        "update registrytable set fentry='mainIncAccId' where fentry='schoolAccId';" +
                              "INSERT INTO registrytable values('employeeMasterOK','0');";
                    // The nine permissionss rows are inserted by position with explicit ids 833 to
                    // 841. The registry key schoolAccId is renamed to mainIncAccId and keeps its
                    // value. Journal rows crediting account 3 with otheraccId 0 get otheraccId 1.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    retvalue = "Q" + ex.Message.ToString();
                }
            }

            // Replaces the one-letter feeType column of three fee tables with a numeric typeId,
            // adds per-student fee tables and updates the procedures that filter by fee type.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='feeViaAccId'") == "0")
            {
                tr = con.BeginTransaction();
                cmdT.Transaction = tr;
                try
                {
                    // When a NOT NULL column with a default is added, SQL Server fills existing
                    // rows with that default, so every existing row starts with typeId 0 until the
                    // mapping below. semFeeStudentSub holds one amount per admission, instalment,
                    // type and fee.
                    cmdText = "CREATE TABLE semFeeStudentSub(amId int,instalment smallint,typeId tinyint,feeId smallint,feeamount float,primary key(amId,instalment,typeId,feeId))" +
                              ";CREATE TABLE semFeeStudentSub2(amId int,typeId tinyint,remarks varchar(200),primary key(amId,typeId));" +
                              "ALTER TABLE semFeeMaster add typeId smallint not null default 0;" +
                              "ALTER TABLE feepaymentmaster add typeId smallint not null default 0,pmId smallint;" +
                              "ALTER TABLE instalmentnames add typeId smallint not null default 0;alter table fees add cfns char(1),cfos char(1);";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // sp_rename runs in its own batch and inside the transaction, so it is undone
                    // if a later statement in this step fails.
                    cmdText = "sp_rename 'feeType','feeTypes'";
                    // A procedure can be called without EXEC when it is the first statement of its
                    // batch, which is why sp_rename is sent as bare text in its own call.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // The feetype letters are mapped to typeId before the feeType columns are
                    // dropped below. Changing this order would lose the mapping. Fee type 5 is
                    // removed from feeTypes.
                    cmdText = "update semFeeMaster set typeId=1 where feetype='A';update semFeeMaster set typeId=2 where feetype='T';update semFeeMaster set typeId=3 where feetype='E';update semFeeMaster set typeId=4 where feetype='V';update semFeeMaster set typeId=6 where feetype='O';" +
                              "update feepaymentmaster set typeId=1 where feetype='A';update feepaymentmaster set typeId=2 where feetype='T';update feepaymentmaster set typeId=3 where feetype='E';update feepaymentmaster set typeId=4 where feetype='V';update feepaymentmaster set typeId=6 where feetype='O';" +
                              "update feepaymentmaster set pmId=1;" +
                              "update instalmentnames set typeId=1 where feetype='A';update instalmentnames set typeId=2 where feetype='T';update instalmentnames set typeId=3 where feetype='E';update instalmentnames set typeId=4 where feetype='V';update instalmentnames set typeId=6 where feetype='O';" +
                              "update fees set cfns='Y',cfos='Y';update fees set cfos='N' where feeId=13;update fees set cfns='N' where feeId=14;delete from feeTypes where feeTypeId=5;";
                    // A maps to 1, T to 2, E to 3, V to 4 and O to 6. A row with any other letter
                    // keeps typeId 0. Every existing payment gets pmId 1. Fee 13 gets cfos 'N' and
                    // fee 14 gets cfns 'N', and every other fee is 'Y' for both.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // The old primary key is dropped before its feeType column, because SQL Server
                    // will not drop a column that a constraint uses. The new key (smId,
                    // instalment, typeId) takes over uniqueness.
                    cmdText = "ALTER TABLE semFeeMaster DROP constraint PK__semFeeMaster__3DF31CAF;" +
                              "ALTER TABLE semFeeMaster DROP COLUMN feeType;" +
                              "ALTER TABLE semFeeMaster add constraint PK_no_duplicate primary key(smId,instalment,typeId);";
                    // If no constraint with this exact name exists, the ALTER fails, and the
                    // rollback also undoes the rename and the typeId mapping above. Two rows with
                    // the same smId and instalment that mapped to the same typeId make the new key
                    // fail as well.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Unlike semFeeMaster, feepaymentmaster gets no replacement key in this step.
                    cmdText = "ALTER TABLE feepaymentmaster DROP constraint PK_no_duplicate_installment;ALTER TABLE feepaymentmaster DROP COLUMN feeType;";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // instalmentnames also gets no replacement key here, so after this batch it
                    // has no primary key from this code.
                    cmdText = "ALTER TABLE instalmentnames DROP constraint PK__instalmentNames__7F81B441;ALTER TABLE instalmentnames DROP COLUMN feeType;";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Returns the last instalment paid (0 if none), the last instalment due on or
                    // before @pDate (0 if none) and the highest instalment defined (0 if none) for
                    // the fee type. Opening balance rows, where ob is not 'N', are excluded from
                    // the paid count.
                    cmdText = "ALTER PROC get_fee_due_details_on_feeType(@pStudId int,@pSmId smallint,@pDate smalldatetime,@pTypeId smallint)" +
                              " as declare @pPaidUpto smallint,@pPaying smallint,@pMaxInstalment smallint " +
                              "set @pPaidUpto=(select MAX(instalmentTo) from feepaymentmaster where studId=@pStudId and smId=@pSmId and typeId=@pTypeId " +
                              "and ob='N')                                                                    if @pPaidUpto IS NULL "+
                              "SET @pPaidUpto=0 "+
                              "set @pPaying=(select MAX(instalment) "+
                              "from semFeeMaster where smId=@pSmId and dueDate1<=@pDate and typeId=@pTypeId)                                                              if @pPaying IS NULL "+
                              "SET @pPaying=0 "+
                              " set @pMaxInstalment=(select MAX(instalment) from semFeeMaster where smId=@pSmId and typeId=@pTypeId) if @pMaxInstalment IS NULL "+
                              "SET @pMaxInstalment=0 "+
                              " SELECT @pPaidUpto 'paidUpto',@pPaying 'paying',@pMaxInstalment 'maxInstalment'";
                    // For example, with instalments 1 to 4 of the type, instalments 1 to 3 due on
                    // or before @pDate, and payments up to instalment 2, the result is paidUpto 2,
                    // paying 3 and maxInstalment 4.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Returns 'Y' only when more than one instalment of the type has this due
                    // date. A single match returns 'N'.
                    cmdText = "alter proc check_is_duplicate_dueDate_on_smId_feetype(@pSmId smallint,@pDate smalldatetime,@pTypeId smallint)" +
                              "as declare @pEntries smallint,@pRetValue char(1); set @pRetValue='N'; set @pEntries=(select count(*) from semFeeMaster where smId=@pSmId and dueDate1=@pDate and typeId=@pTypeId) if @pEntries>1 set @pRetValue='Y'; select @pRetValue ";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // The marker is written last in the transaction, so it exists only if the
                    // rename, mapping, key changes and procedures all succeeded.
                    cmdText = "INSERT INTO registrytable values('feeViaAccId','1');";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    retvalue = "Q" + ex.Message.ToString();
                }
            }
            // Still "Y" only if no step set an error in this call.
            return retvalue;
        }//configureDatabase3
    }//DbModule
}
