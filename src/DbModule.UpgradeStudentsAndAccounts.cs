/*
 * Brings the school database up to the schema and reference data the rest of the program reads,
 * and reports the outcome as "Y" or as "Q" plus an error text. configureDatabase first rebuilds
 * the permission rows of users 1 and 2. It then walks a fixed series of upgrade steps, each
 * guarded by a marker row in registryTable and run in its own transaction on the shared con
 * connection through the shared cmdT command. An untransacted block of guarded seed inserts sits
 * between the steps. The steps must keep this order, because later ones use tables, columns and
 * procedures that earlier ones create.
 */
using System;
using System.Linq;
using System.Data.SqlClient;

namespace School
{
    public static partial class DbModule
    {
        /// <summary>
        /// Applies each schema step whose marker row is missing from registryTable. Returns "Y"
        /// when every attempted step succeeds. Otherwise returns "Q" plus an exception message.
        /// Later failures overwrite earlier ones, so only the last message survives. A failed step
        /// does not stop the later steps.
        /// </summary>
        public static String configureDatabase()
        {
            // returnValue only ever changes from "Y" to a "Q" message, and each failing block
            // overwrites the previous message. sqlQuery is reused for every statement in the
            // method and is reassigned before each use.
            String returnValue = "Y", sqlQuery = "";
            try {
                // Runs on every call and outside any transaction. Users 1 and 2 get their
                // permission rows rebuilt from permissionss, and rows left by deleted users are
                // removed. User 1 gets every permission and user 2 gets all but 157. A failure
                // here only sets the "Q" result; the schema steps below still run.
                sqlQuery = "delete from userpermissions  where userId in(1,2);delete from userpermissions  where userId not in(select userId from users);" +
                    "INSERT INTO userpermissions select 1,permissionId from permissionss;INSERT INTO userpermissions select 2,permissionId from permissionss WHERE permissionId not in(157);";
                // The four statements go to the server as one batch under autocommit, with no
                // transaction. Each statement commits as it finishes, so statements that completed
                // before an error are not undone. Because this block is not behind a marker, the
                // next call repeats the whole rebuild anyway.
                cmdT.CommandText = sqlQuery;
                // ExecuteNonQuery raises a SqlException for the first error the server reports,
                // and the catch below turns it into the "Q" result.
                cmdT.ExecuteNonQuery();
            }
            catch (Exception exp) {
                // The "Q" prefix tells the caller the result is an error message rather than "Y".
                returnValue = "Q" + exp.Message.ToString();
            }

            // A step runs only while its marker is absent. The marker is inserted as the last
            // statement of the same transaction, so a rollback also removes it and the whole step
            // is retried on the next call.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='tutorialQry1Ok'") == "0")
            {
                // Every statement in this step must go through cmdT with this transaction set.
                // Otherwise it would be outside the rollback and could leave the schema
                // half-upgraded.
                SqlTransaction transaction = con.BeginTransaction();
                // SqlClient requires a command on a connection with a pending local transaction to
                // carry that transaction. Without this assignment, every ExecuteNonQuery in the
                // step would throw InvalidOperationException instead of running.
                cmdT.Transaction = transaction;
                try
                {
                    // CREATE PROC and ALTER PROC must be the only statement in their batch. Each
                    // procedure is therefore sent in its own ExecuteNonQuery and never joined to
                    // other statements with ';'.
                    sqlQuery = "ALTER PROC select_semesterMaster_all_on_course(@pCourse varchar(40)) " +
                                          " AS " +
                                          " SELECT smId,0 'S#',sn.semestername,batchName 'Batch',convert(varchar,sm.dateFrom,103) 'From', " +
                                          " convert(varchar,sm.dateTo,103) 'To', " +
                                          "      totalSeats 'Total Seats',filledseats 'Filled Seats',totalFee 'Total Fee',sn2.semestername 'Promotion',sn.acronym 'Short Form'" +
                                          " FROM semesterMaster sm LEFT JOIN semesterNames sn ON sm.semNameId=sn.semNameId LEFT JOIN semesterNames sn2 ON sn.psemNameId=sn2.semNameId " +
                                          " LEFT JOIN batchMaster bm ON sm.bmId=bm.bmId " +
                                          " LEFT JOIN studentCourses sc ON sm.courseId=sc.courseId " +
                                          " where sc.course=@pCourse order by sm.dateFrom,sn.displayOrder";
                    // ALTER PROC replaces the body of a procedure that must already exist. If it
                    // is missing, the step fails here and everything before it in the step is
                    // rolled back.
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();

                    // Unlike the previous procedure, inner joins here require a matching semester
                    // name, batch and course for a row to appear.
                    sqlQuery = "ALTER PROC select_semesterMaster_all_on_course_batch(@pCourse varchar(40),@pBatchName varchar(40)) AS " +
                                          "select smId,0 'S#',sn.semestername,batchName 'Batch',convert(varchar,sm.dateFrom,103) 'From', convert(varchar,sm.dateTo,103) 'To', " +
                                          "      totalSeats 'Total Seats',filledseats 'Filled Seats',totalFee 'Total Fee',sn2.semestername 'Promotion',sn.acronym 'Short Form'" +
                                          " FROM semesterMaster sm JOIN semesterNames sn ON sm.semNameId=sn.semNameId LEFT JOIN semesterNames sn2 ON sn.psemNameId=sn2.semNameId " +
                                          " JOIN batchMaster bm ON sm.bmId=bm.bmId " +
                                          " JOIN studentCourses sc ON sm.courseId=sc.courseId" +
                                          " where sc.course=@pCourse and bm.batchName=@pBatchName  order by sm.dateFrom,sn.displayOrder";
                    // Returns the same columns in the same order as the course-only procedure
                    // above. Apart from the inner joins, the only difference is the extra
                    // batch-name filter.
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();

                    // groupId is an identity column, so the three groups get ids 1, 2 and 3 in
                    // insert order. studentMaster.groupId=0 means "no group", because no identity
                    // value is 0.
                    sqlQuery = "create table bloodGroup(groupId smallint identity,fgroup varchar(40) unique); " +
                                      "insert into bloodGroup values('O Positive'); " +
                                      "insert into bloodGroup values('B Positive'); " +
                                      "insert into bloodGroup values('A Positive');";
                    // CREATE TABLE fails if bloodGroup already exists, and the unique fgroup
                    // column rejects repeated names, so this batch can succeed only once. After a
                    // commit, the marker keeps it from being sent again.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // Sorting by name rather than groupId lists 'A Positive' first although its
                    // groupId is 3. Only names are returned, so ids are resolved by name, as
                    // edit_studentMaster_4_bloodgroup_etc does in a later step.
                    sqlQuery = "create proc get_bloodGroup_all as select fgroup from bloodGroup order by fgroup";
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();


                    ////Admission Mode

                    sqlQuery = "create table admissionMode(modeId smallint identity,fmode varchar(40) unique); " +
                                      "insert into admissionMode values('Regular'); " +
                                      "insert into admissionMode values('Private'); " +
                                      "insert into admissionMode values('Open School'); " +
                                      "insert into admissionMode values('Tuition')";
                    // modeId follows insert order: 1 'Regular', 2 'Private', 3 'Open School', 4
                    // 'Tuition'. The student backfill in the next step and the registry default
                    // both write 1.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // Alphabetical order gives 'Open School', 'Private', 'Regular', 'Tuition',
                    // which differs from the id order, so a position in this list is not the
                    // modeId.
                    sqlQuery = "create proc get_admissionMode_all as select fmode from admissionMode order by fmode";
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();


                    // Taluks link to states by stateId. The lookup procedures below resolve names
                    // to ids, so a taluk name must be unique across all states.
                    sqlQuery = "create table taluks(talukId smallint identity,taluk varchar(40) unique,stateId smallint) ";
                    // The table starts empty. The masters2Frn row inserted later in this step
                    // describes it with talukId as key, taluk as main field and stateId as the
                    // foreign key into states.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // The subquery must yield at most one stateId. If two states share a name, the
                    // call fails. An unknown name matches no rows.
                    sqlQuery = "create PROC select_taluks_all_on_state(@pState varchar(50)) AS SELECT * FROM taluks " +
                            " where stateId= (select stateId from states where fstate=@pState) ORDER BY taluk";
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // Follows the same pattern as the taluk lookup. The country name must match at
                    // most one countries row, and an unknown country returns no states because
                    // comparing countryId with NULL is never true.
                    sqlQuery = "create PROC select_states_all_on_country(@pCountry varchar(50))" +
                            "as  SELECT * FROM states " +
                            " where countryId= (select countryId from countries where country=@pCountry) ORDER BY fstate";
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // Cities, and places below, use the same state-name subquery. A state name
                    // that appears twice therefore makes all three state-based lookups fail, not
                    // only this one.
                    sqlQuery = "create PROC select_cities_all_on_state(@pState varchar(50)) AS " +
                            " SELECT * FROM cities " +
                            " where stateId= (select stateId from states where fstate=@pState) ORDER BY city";
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // Rows are linked to a state only through stateId, so places whose stateId is
                    // NULL or unmatched never appear. Results are ordered by place name.
                    sqlQuery = "create PROC select_places_all_on_state(@pState varchar(50)) AS " +
                            " SELECT * FROM places where stateId= (select stateId from states where fstate=@pState) ORDER BY place";
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // These default ids assume the first identity rows created above, e.g.
                    // admission mode 1 = 'Regular'. Reordering those inserts changes what the
                    // defaults point to.
                    sqlQuery = "insert into registrytable values('dfAdmnModeId',1);" +
                                      "insert into registrytable values('dfCityId',2);" +
                                      "insert into registrytable values('dfPlaceId',1);" +
                                      "insert into registrytable values('dfTalukId',1);" +
                                      "update registrytable set entryvalue=1 where fentry='dfStateId';" +
                                      "update registrytable set entryvalue=1 where fentry='dfNationalityId';" +
                                      "update menubar set formName='User Settings;ImUserSettings;158' where displayOrder=15330;" +
                                      "insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Settings','User Settings 2',15332,'User Settings;ImUserSettings2;158',0,0,0,158);" +
                                      "update menubar set permissionId=158 where displayOrder=15332;" +
                                      "insert into masters2Frn(discription,tableName,keyField,mainField1,fieldSize1,foreignTable, " +
                                      "editMin,deleteMin,notes,caption1,foreignKeyField,foreignKeyMainField,foreignKeyTable,caption2) values('TALUK NAMES','taluks','talukId','taluk',50,'studentAddresSub',1,1, " +
                                      "'Name of Taluk within a State [Ex., Kollam in Kerala]','Name of Taluk','stateId','fstate','states','Name of State');" +
                                      "insert into masters(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1) " +
                                      "values ('COUNTRY NAMES','countries','countryId','country',60,'studentAddresSub;states',0,1,'Country Name');";
                    // formName packs several ';'-separated values. Both the updated row at
                    // displayOrder 15330 and the new row at 15332 end in 158, the same number the
                    // new row carries as permissionId.
                    cmdT.CommandText = sqlQuery;
                    // The whole batch runs inside the step's transaction. An error in any of these
                    // inserts or updates surfaces from ExecuteNonQuery, the catch rolls everything
                    // back, and none of the registry defaults, menu rows or masters rows survive.
                    cmdT.ExecuteNonQuery();

                    // Written last so the marker exists only if every statement above succeeded.
                    sqlQuery = "INSERT INTO registryTable VALUES ('tutorialQry1Ok','1')";
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();
                    // Commit makes the new tables, procedures, defaults and the marker permanent
                    // together. From the next call on, this step is skipped.
                    transaction.Commit();
                }
                catch (Exception exp)
                {
                    // Rollback undoes the created tables and procedures as well, because SQL
                    // Server DDL is transactional.
                    transaction.Rollback();
                    returnValue = "Q" + exp.Message.ToString();
                }
            }

            // Runs whether or not the first step committed. The details procedure this step alters
            // reads bloodGroup and admissionMode, and only the first step creates those tables.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='tutorialQry2Ok'") == "0")
            {
                SqlTransaction transaction = con.BeginTransaction();
                cmdT.Transaction = transaction;
                try
                {
                    // The defaults 'Y' and 'N' make a call without arguments list both kinds of
                    // subject.
                    sqlQuery = "ALTER PROC select_subjects_all(@pLanguage1 char(1)='Y',@pLanguage2 char(1)='N') " +
                                            " AS " +
                                            " SELECT subjectId,displayOrder 'S#',subjectCode 'Code',fSubject'Subject',fLanguage'Language' " +
                                            " FROM subjects " +
                                            " WHERE flanguage in(@pLanguage1,@pLanguage2) order by displayOrder";
                    // Example: with the defaults, subjects whose flanguage is 'Y' or 'N' are
                    // listed. A call with ('Y','Y') lists only the 'Y' subjects, and ('N','N')
                    // only the 'N' ones.
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();

                    // The masters rows and the examMonths table are sent as one batch. masters
                    // only stores 'examMonths' as text, so the table can be created after the row
                    // that names it.
                    sqlQuery = " create table institutions(instId smallint identity,institution varchar(200) unique); " +
                                      " insert into institutions values('Greenfield Public Academy, Riverton'); " +
                                      " insert into institutions values('Oakridge Senior College, Lakeside'); " +
                            " insert into masters(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1) " +
                            " values ('INSTITUTIONS [TC IN/OUT]',";

                    // The description of each masters row is appended by the concatenation before
                    // it, so every row is split across two pieces that must stay in insert-list
                    // order. foreigntable names studentsTcSub, which this step creates further
                    // down.
                    sqlQuery += "'institutions','instId','institution',200,'studentsTcSub',0,1,'Institution Name');" +
                            " insert into masters(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1) " +
                            " values ('NAME OF MONTHS/COMBINATIONS',";

                    // fieldsize 100 matches the fmonth varchar(100) column that the examMonths
                    // table created in this same batch uses.
                    sqlQuery += "'examMonths','monthId','fmonth',100,'studentsTcSub',0,1,'Month/Combination [Ex., March/April]');" +
                            " insert into masters(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1) " +
                            " values ('NAME OF SOCIO-ECONOMIC CATEGORIES',";
                    // Like the other masters rows, this one stores table and column names as plain
                    // text. SQL Server does not check them against the schema when the row is
                    // inserted.
                    sqlQuery += "'categories','categoryId','category',40,'studentmaster',0,1,'Name of Category');" +
                            " insert into masters(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1) " +
                            " values ('BLOOD GROUPS',";
                    // fieldsize 40 matches bloodGroup.fgroup, a varchar(40) column created in the
                    // first step.
                    sqlQuery += "'bloodGroup','groupId','fgroup',40,'studentmaster',0,1,'Blood Group');";

                    // monthId follows insert order (January = 1), and get_examMonths_all sorts by
                    // monthId. The list therefore stays in calendar order, not alphabetical.
                    sqlQuery += "CREATE TABLE examMonths(monthId smallint IDENTITY,fmonth varchar(100)); " +
                                      "insert into examMonths values('January'); " +
                                      "insert into examMonths values('February'); " +
                                      "insert into examMonths values('March'); " +
                                      "insert into examMonths values('April'); " +
                                      "insert into examMonths values('May'); " +
                                      "insert into examMonths values('June'); " +
                                      "insert into examMonths values('July');";
                    // One round trip sends the institutions table, its two seed rows, the four
                    // masters rows and examMonths with its rows. institution is unique, so this
                    // batch cannot be repeated once it has committed.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();


                    // Only month names are returned. monthId stays internal and is used just for
                    // ordering.
                    sqlQuery = "create proc get_examMonths_all as select fmonth from examMonths order by monthId";
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // Institutions come back alphabetically with the name as the only column.
                    // add_edit_studentsTcSub below turns a chosen name back into instId.
                    sqlQuery = "create proc get_institutions_all as select institution from institutions order by institution";
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // The primary key (studId,tcIn) allows at most one row per student for each
                    // tcIn value. tcNo must be unique across all students.
                    sqlQuery = "create table studentsTcSub(studId int,instId smallint, modeId smallint,qualificationId smallint,subjectId smallint, " +
                                      "regNo varchar(50),fmonth varchar(40),fyear smallint,tcNo varchar(50) unique,tcDate smalldatetime,tcIn char(1), " +
                                      "remarks varchar(200), primary key (studId,tcIn))";
                    // tcIn is char(1) and part of the key, so each student can hold one row per
                    // tcIn code. fmonth is stored as text, not as an examMonths id.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // Names are resolved to ids inside the procedure. 'NA' for qualification or
                    // subject stores 0. An unmatched institution or mode name stores NULL.
                    sqlQuery = "create PROC  add_edit_studentsTcSub(" +
                        "@pStudId int,@pInstitution varchar(200),@pMode varchar(40), @pQlfn varchar(100),@pSubject varchar(50),@pRegNo varchar(50),@pMonth varchar(40),@pYear smallint, @pTcNo varchar(50),@pTcDate smalldatetime,@pTcIn char(1),@pRemarks varchar(200),@pAdd char(1))" +
                        "as " +
                        "declare @pInstId smallint, @pModeId smallint,@pQlfnId smallint,@pSubjectId smallint;" +
                        "set @pQlfnId=0;set @pSubjectId=0; " +
                        "SET @pInstId=(select instId from institutions where institution=@pInstitution) " +
                        "SET @pModeId=(select modeId from admissionMode where fmode=@pMode) if @pQlfn<>'NA' begin SET @pQlfnId=(select qualificationId from qualifications where qualification=@pQlfn)end  " +
                        "if @pSubject<>'NA' begin SET @pSubjectId=(select subjectId from subjects where fsubject=@pSubject)end " +
                        "if @pAdd='Y' " +
                        " insert into studentsTcSub(studId,instId,modeId,qualificationId,subjectId,regNo,fmonth,fyear,tcNo,tcDate,tcIn,remarks) " +
                        "                values(@pStudId,@pInstId,@pModeId,@pQlfnId,@pSubjectId,@pRegNo,@pMonth,@pYear,@pTcNo,@pTcDate,@pTcIn,@pRemarks) " +
                        "ELSE  " +
                        "  UPDATE studentsTcSub SET instId=@pInstId,modeId=@pModeId,qualificationId=@pQlfnId,subjectId=@pSubjectId,  " +
                        "  regNo=@pRegNo,fmonth=@pMonth,fyear=@pYear,tcNo=@pTcNo,tcDate=@pTcDate,remarks=@pRemarks WHERE studId=@pStudId AND tcIn=@pTcIn";
                    // Any @pAdd other than 'Y' takes the update path, which finds the row by
                    // studId and tcIn, the table's key. An update therefore never moves a row to
                    // another tcIn value. On insert, a repeated (studId,tcIn) or tcNo raises an
                    // error to the caller.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // One row per student (studId is the primary key). Branch, second language and
                    // both subjects all point into subjects.
                    sqlQuery = "create table studentCourseSub(studId int primary key,branchId smallint,secondLangId smallint, " +
                                      "subjectId1 smallint,subjectId2 smallint,remarks varchar(200),uniUserId varchar(20),uniPwd varchar(20))";
                    // The four id columns are filled from subject names by
                    // add_edit_studentCourseSub below. remarks, uniUserId and uniPwd are stored as
                    // given.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // Branch is always looked up, with no 'NA' check, so 'NA' or an unknown name
                    // stores NULL. The other three store 0 for 'NA'.
                    sqlQuery = "create proc add_edit_studentCourseSub(@pStudId int,@pBranch varchar(50),@pSecondLang varchar(50)," +
                                      "@pSubject1 varchar(50), @pSubject2 varchar(50),@pRemarks varchar(200),@pUniUserId varchar(20),@pUniPwd varchar(20),@pAdd char(1))" +
                                      "as declare @pBranchId smallint, @pSecondLangId smallint,@pSubjectId1 smallint,@pSubjectId2 smallint " +
                                      "set @pSecondLangId=0;set @pSubjectId1=0;set @pSubjectId2=0; " +
                                      "SET @pBranchId=(select subjectId from subjects where fsubject=@pBranch) " +
                                      "if @pSecondLang<>'NA' begin SET @pSecondLangId=(select subjectId from subjects where fsubject=@pSecondLang) end " +
                                      "if @pSubject1<>'NA' begin SET @pSubjectId1=(select subjectId from subjects where fsubject=@pSubject1) end  " +
                                      "if @pSubject2<>'NA' begin SET @pSubjectId2=(select subjectId from subjects where fsubject=@pSubject2) end  " +
                                      "if @pAdd='Y'  insert into studentCourseSub(studId,branchId,secondLangId,subjectId1,subjectId2,remarks,uniUserId,uniPwd) " +
                                      "values(@pStudId,@pBranchId,@pSecondLangId,@pSubjectId1,@pSubjectId2,@pRemarks,@pUniUserId,@pUniPwd) else  " +
                                      "update studentCourseSub set branchId=@pBranchId,secondLangId=@pSecondLangId,subjectId1=@pSubjectId1, " +
                                      "subjectId2=@pSubjectId2,remarks=@pRemarks,uniUserId=@pUniUserId,uniPwd=@pUniPwd WHERE studId=@pStudId ";
                    // An insert fails for a studId that already has a row, because studId is the
                    // primary key. The update path finds the row by studId alone. Example: a
                    // branch of 'NA' stores branchId NULL, while a second language of 'NA' stores
                    // 0.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();


                    // The new columns are added in a batch of their own. A batch that adds a
                    // column cannot also reference it, so the backfill below must be a separate
                    // ExecuteNonQuery.
                    sqlQuery = "alter table studentMaster add bmId smallint,groupId smallint,modeId smallint,placeid smallint " +
                                      "alter table studentAddresSub add talukId smallint,pin varchar(10)";
                    // Both ALTER TABLE statements share one batch because neither refers to a
                    // column the other adds.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // Existing students get the ids that the new data treats as defaults: batch 1
                    // and admission mode 1 ('Regular'). Blood group and place get 0, meaning none.
                    // Addresses get taluk 0 and pin 'NA'.
                    sqlQuery = "update studentMaster set bmId=1,groupId=0,modeId=1,placeId=0 " +
                                      "update studentAddresSub set talukId=0,pin='NA'";
                    // Neither update has a WHERE clause, so every existing row of both tables gets
                    // these values. The columns were created empty by the previous batch.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // 'NA' for place, country, state or taluk stores 0. City has no name parameter
                    // resolved here, so @pCityId always stays 0.
                    sqlQuery = "ALTER PROC add_edit_studentAddresSub(@pStudId INT,@pAdrType CHAR(1),@pAddress VARCHAR(100),@pPlace varchar(50), @pCountry varchar(50),@pState varchar(50)," +
                            "@pCity varchar(50),@pTaluk varchar(50),@pPin varchar(10),@pAdd CHAR(1))" +
                            "AS  Declare @pPlaceId smallint,@pCountryId SMALLINT, @pStateId SMALLINT,@pCityId SMALLINT,@pTalukId smallint; " +
                            "set @pPlaceId=0;set @pCountryId=0;set @pStateId=0;set @pCityId=0;set @pTalukId=0; " +
                            "if @pPlace<>'NA' begin set @pPlaceId=(select placeId from places where place=@pPlace)end " +
                            "if @pCountry<>'NA' begin set @pCountryId=(select countryId from countries where country=@pCountry)end " +
                            "if @pState<>'NA' begin set @pStateId=(select stateId from states where fstate=@pState)end " +
                            "if @pTaluk<>'NA' begin set @pTalukId=(select talukId from taluks where taluk=@pTaluk)end " +
                            "IF @pAdd='Y'	 " +
                            "BEGIN " +
                            "	INSERT INTO studentAddresSub(studId,addressType,faddress,placeId,countryId,stateId,cityId,talukId,pin) " +
                            "	VALUES(@pStudId,@pAdrType,@pAddress,@pPlaceId,@pCountryId,@pStateId,@pCityId,@pTalukId,@pPin) " +
                            "END ELSE " +
                            "BEGIN " +
                            "	UPDATE studentAddresSub SET faddress=@pAddress,placeId=@pPlaceId,countryId=@pCountryId,stateId=@pStateId,       " +
                            "cityId=@pCityId,talukId=@pTalukId,pin=@pPin WHERE studId=@pStudId and addressType=@pAdrType END";
                    // Rows are identified by studId plus addressType, so a student can hold one
                    // row per type. Example: @pPlace='NA' and a taluk name with no taluks row
                    // store placeId 0 and talukId NULL, because SET from a subquery with no rows
                    // yields NULL.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // The renames must come before add_edit_studentSubExtra is altered, because
                    // the new body refers to birthMark and hobby.
                    sqlQuery = "sp_rename 'studentSubextra.hobbies','birthMark','COLUMN'";
                    // A batch whose first word is a procedure name runs it without EXEC, so
                    // sp_rename can be sent as is. The rename is part of the step's transaction
                    // and is undone on rollback.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // hobby takes over the old remarks column. Its contents are replaced with 'NA'
                    // a few statements later.
                    sqlQuery = "sp_rename 'studentSubextra.remarks','hobby','COLUMN'";
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // Order matters. The parent phone is first copied to mobile, then phone is
                    // refilled from studentSubextra. Only after that are the studentSubextra phone
                    // columns dropped. Swapping these steps loses one of the numbers.
                    sqlQuery = "alter table studentParentSub add mobile varchar(15)";
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();
                    // Separate batch, because mobile was added by the previous statement.
                    sqlQuery = "update studentParentSub set mobile=phone";
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();
                    // The join touches only students with a studentSubextra row. For the rest,
                    // phone keeps the old value that was just copied to mobile, so both columns
                    // hold the same number.
                    sqlQuery = "update ps set ps.phone=se.phone from studentParentSub ps join studentSubextra se on ps.studId=se.studId";
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();
                    // Once the columns are dropped, nothing still reads them. The renamed columns
                    // are reset to 'NA' for every student.
                    sqlQuery = "alter table studentSubextra drop column phone; " +
                    "alter table studentSubextra drop column mobile; " +
                    "UPDATE studentSubextra SET birthMark='NA',hobby='NA'";
                    // The two drops and the reset run in one batch. Nothing in it refers to a
                    // column added in the same batch.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    sqlQuery = "ALTER PROC add_edit_studentSubExtra(@pStudId INT,@pBirthMark VARCHAR(100),@pHobbies VARCHAR(100),@pAdd CHAR(1))" +
                            "AS  IF @pAdd='Y'	" +
                            " INSERT INTO studentSubExtra(studId,birthMark,hobby)" +
                            "VALUES(@pStudId,@pBirthMark,@pHobbies) ELSE UPDATE studentSubExtra SET birthMark=@pBirthMark,hobby=@pHobbies WHERE studId=@pStudId";
                    // The parameter keeps the name @pHobbies but feeds the hobby column, and
                    // @pBirthMark feeds birthMark. @pAdd='Y' inserts, and any other value updates
                    // by studId.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // When a ssId other than 'NA' is given, it replaces @pUsrNo. If no student has
                    // that ssId, @pUsrNo becomes NULL and no row is returned.
                    sqlQuery = "ALTER PROC select_studentDetails_on_usrNo_regnPage(@pUsrNo VARCHAR(15),@pSsId VARCHAR(50)='NA') as " +
                        "if @pSsId<>'NA' begin set @pUsrNo=(select usrNo from studentMaster where ssId=@pSsId) end " +
                        "SELECT usrNo,sm.studId,CONVERT(VARCHAR,regDate,103) 'regDate',student,gender,CONVERT(VARCHAR,dob,103) 'dob', " +
                        "religion,caste,category,sp.guardian,relation,ssId,bm.batchName 'studyYear',bg.fgroup 'bloodGroup',fmode 'admnMode',   " +
                        "sn.semesterName 'joiningTo',sm.smId,sm.divisionId,r.relation,ssId,p.place 'pob',sx.birthMark,sx.hobby,sm.remarks FROM studentMaster sm " +
                        " JOIN studentParentSub sp ON sm.studId=sp.studId " +
                        "		   JOIN semesterNames sn ON sm.semNameId=sn.semNameId " +
                        "		 join admissionMode am on sm.modeId=am.modeId JOIN relations r ON sp.relationId=r.relationId " +
                        "join studentstatus ss on sm.statusId=ss.statusId " +
                        "LEFT JOIN studentSubExtra sx ON sm.studId=sx.studId " +
                        "left join batchMaster bm on sm.bmId=bm.bmId " +
                        "LEFT JOIN religions rg ON sm.religionId=rg.religionId " +
                        " LEFT JOIN castes cs ON sm.casteId=cs.casteId " +
                        " LEFT JOIN categories cg ON sm.categoryId=cg.categoryId " +
                        "			 LEFT JOIN places p on sm.placeId=p.placeId left join bloodGroup bg on sm.groupId=bg.groupId WHERE usrNo=@pUsrNo  ";
                    // Inner joins on studentParentSub, semesterNames, admissionMode, relations and
                    // studentstatus drop any student who lacks one of those rows. The modeId=1
                    // backfill above therefore keeps existing students visible through the
                    // admissionMode join.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();


                    // Left joins keep the parent row when an occupation or relation id has no
                    // match, returning NULL names. phone and mobile are the two columns filled by
                    // the phone move above.
                    sqlQuery = "create PROC select_studentParentSub_on_studId(@pStudId int) as " +
                        " SELECT father,foc.occupation 'foccupation',mother,moc.occupation 'moccupation'," +
                        "  guardian,relation,sp.phone,sp.mobile" +
                        "	 FROM studentParentSub sp " +
                        " " +
                        "	LEFT JOIN occupations foc ON sp.fOccupationId=foc.occupationId " +
                        " 	LEFT JOIN occupations moc ON sp.mOccupationId=moc.occupationId " +
                        " 	LEFT JOIN relations r ON sp.relationId=r.relationId " +
                        " 	WHERE studId=@pStudId";
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();


                    // @pAdrType defaults to 'P', so callers that omit it read the permanent
                    // address.
                    sqlQuery = "create PROC select_studentAddressSub_on_studId(@pStudId int,@pAdrType char(1)='P') as " +
                        " SELECT faddress,place,country,fstate,city,taluk,pin" +
                        " FROM studentAddresSub sa " +
                        " " +
                        " LEFT JOIN countries cn ON sa.countryId=cn.countryId " +
                        " 	LEFT JOIN states st ON sa.stateId=st.stateId " +
                        "	LEFT JOIN cities ct ON sa.cityId=ct.cityId   " +
                        "  LEFT JOIN taluks t ON sa.talukId=t.talukId " +
                        " LEFT JOIN places p on sa.placeId=p.placeId WHERE studId=@pStudId and sa.addressType=@pAdrType ";
                    // A student with no address of the requested type returns no rows. An
                    // unmatched place, country, state, city or taluk id shows as a NULL name.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // Each of the four subject ids joins its own copy of subjects, so an id of 0
                    // or NULL shows as a NULL name. A student without a studentCourseSub row
                    // returns no rows.
                    sqlQuery = "create PROC select_studentCourseSub_on_studId(@pStudId int) as " +
                            " select s1.fsubject 'branch',s2.fsubject 'secondLang',s3.fsubject 'subject1',s4.fsubject 'subject2', " +
                            " remarks,uniUserId,uniPwd from studentCourseSub sb " +
                            " left join subjects s1 on sb.branchId=s1.subjectId " +
                            " left join subjects s2 on sb.secondLangId=s2.subjectId " +
                            " left join subjects s3 on sb.subjectId1=s3.subjectId " +
                            " left join subjects s4 on sb.subjectId2=s4.subjectId WHERE studId=@pStudId";
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();


                    // Inner joins on institutions and admissionMode hide TC rows whose institution
                    // or mode id is NULL or 0.
                    sqlQuery = "create PROC select_studentsTcSub_on_studId(@pStudId int) as " +
                            " select t.institution,m.fmode 'admnMode',q.qualification,s.fsubject,regNo,fmonth,fyear,tcNo, convert(varchar,tcDate,103) 'tcDate',tcIn,remarks" +
                            " from studentsTcSub sb " +
                            " join institutions t on sb.instId=t.instId " +
                            " join admissionMode m on sb.modeId=m.modeId " +
                            " left join qualifications q on sb.qualificationId=q.qualificationId " +
                            " left join subjects s on sb.subjectId=s.subjectId WHERE studId=@pStudId";
                    // A TC row saved with an unknown institution or mode name is stored by
                    // add_edit_studentsTcSub, but this procedure never returns it.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();


                    sqlQuery = "INSERT INTO registryTable VALUES ('tutorialQry2Ok','1')";
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();

                    transaction.Commit();
                }
                catch (Exception exp)
                {
                    // Rollback also undoes the sp_rename calls and the column drops, so the phone
                    // numbers stay where they were before the step.
                    transaction.Rollback();
                    returnValue = "Q" + exp.Message.ToString();
                }
            }

            // Groups room, batch and student-detail changes under one marker, dfParentBmIdOk.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='dfParentBmIdOk'") == "0")
            {
                SqlTransaction transaction = con.BeginTransaction();
                cmdT.Transaction = transaction;
                try
                {
                    // Both updates change only masters metadata rows, for divisions and blocks. No
                    // table data changes.
                    sqlQuery = "update masters set discription='CLASS DIVISIONS/BRANCHES/GROUPS' where tablename='divisions'; " +
                        "update masters set mainfield='block' where tablename='blocks'";
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // Returns category names only, alphabetically. The room procedures below
                    // resolve these names back to categoryId.
                    sqlQuery = "create PROC select_roomcategory_all AS SELECT  category FROM roomcategory order by category";
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // 'NA' is the "any category" value. The two branches differ only in the
                    // category filter.
                    sqlQuery = "ALTER PROC select_room_on_block(@pBlock VARCHAR(40),@pCategory VARCHAR(40)='NA') AS " +
                        "if @pCategory='NA' " +
                        "select 0 'S#',roomId, roomNo 'Room/Hall No',category 'Category' " +
                        " from rooms rm JOIN blocks bk ON bk.blockId=rm.blockId " +
                        " join  roomcategory c on rm.categoryId=c.categoryId  " +
                        "WHERE block=@pBlock order by roomNo else " +
                        "select 0 'S#',roomId, roomNo 'Room/Hall No',category 'Category' " +
                        " from rooms rm JOIN blocks bk ON bk.blockId=rm.blockId " +
                        " join  roomcategory c on rm.categoryId=c.categoryId  " +
                        "WHERE block=@pBlock and c.category=@pCategory order by roomNo";
                    // Inner joins on blocks and roomcategory drop rooms whose block or category id
                    // has no match. Example: a block name alone lists all its rooms, and adding a
                    // category name keeps only rooms of that category.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // @pRoomId=0 inserts. Otherwise the row is updated, but only the number and
                    // category change, never the block.
                    sqlQuery = "ALTER PROC add_edit_rooms(@pRoomId smallint,@pRoomno varchar(15),@pCategory varchar(50),@pBlock varchar(50))AS " +
                        "declare @pCategoryId SMALLINT,@pBlockId SMALLINT;set @pCategoryId=0; set @pBlockId=0; " +
                        "set @pCategoryId=(select categoryId from roomCategory where category=@pCategory) " +
                        "set @pBlockId=(select blockId from blocks where block=@pBlock) " +
                        "IF @pRoomId=0   " +
                        " INSERT INTO rooms(roomno,categoryId,blockId) " +
                        "VALUES(@pRoomno,@pCategoryId,@pBlockId)  " +
                        "   else " +
                        "   update rooms set Roomno=@pRoomno,CategoryId=@pCategoryId where roomId=@pRoomId        " +
                        " ";

                    // SET from a subquery with no rows gives NULL, so an unknown category or block
                    // name overwrites the initial 0 and stores NULL. Example: a new room whose
                    // block name is not in blocks gets blockId NULL.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // bmId is an identity, but the copy below supplies its values explicitly.
                    // dspNo is the sort key for get_parentBatch_all.
                    sqlQuery = "CREATE TABLE parentBatch(bmId smallint IDENTITY,batchName varchar(40),dspNo smallint)";
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    sqlQuery = "create proc get_parentBatch_all as select batchName from parentBatch order by dspNo";
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // IDENTITY_INSERT keeps each parentBatch.bmId equal to the batchMaster.bmId it
                    // came from. studentMaster.bmId, filled with 1 above, therefore keeps pointing
                    // to the same batch after the details query switches to parentBatch. dspNo
                    // starts equal to bmId, so display order matches the old id order.
                    sqlQuery = "SET IDENTITY_INSERT parentBatch ON " +
                        "insert into parentBatch(bmId,batchName,dspNo) select bmId,batchName,bmId from batchMaster " +
                        "SET IDENTITY_INSERT parentBatch OFF";

                    // After explicit inserts, SQL Server moves the identity seed past the highest
                    // inserted bmId, so rows added later continue after the copied ids. Only one
                    // table per session may have IDENTITY_INSERT on, which is why it is switched
                    // off in the same batch.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    sqlQuery = "INSERT INTO registrytable values('dfParentBmId','1'); " +
                                      "INSERT INTO registrytable values('regnPrintTitle','ADMISSION APPLICATION FORM'); " +
                                      "insert into masters2Local(discription,tablename,keyfield,mainField,fieldSize,foreignTable, " +
                                      "editMin,deleteMin,caption1, " +
                                      "subfield,subfieldType,subfieldMinSize,subfieldMaxSize,caption2) " +
                                      "values('STUDY YEAR/PARENT BATCH NAMES','parentBatch','bmId','batchName',50,'studentMaster',0,1,'STUDY YEAR', " +
                                      "'dspNo','N',1,1,'Display#')";
                    // dfParentBmId starts at 1, the same bmId the previous step wrote into every
                    // studentMaster row. The masters2Local row records dspNo as a sub-field next
                    // to batchName.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // Stores the bmId of the named batch as the new default. An unknown name
                    // writes NULL into the entry.
                    sqlQuery = "create proc update_dfParentBatchId(@pStudyYear varchar(40)) " +
                        "as update registrytable set entryvalue=(select bmId from parentBatch where batchName=@pStudyYear) where fentry='dfParentBmId' ";
                    // The dfParentBmId entry must exist for the update to change anything. It is
                    // inserted by the batch just before this one.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // Dropping first lets CREATE succeed whether or not the procedure already
                    // exists. DROP runs through EXEC so it compiles only when the procedure is
                    // there.
                    sqlQuery = "IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_NAME='" +
                                                                                "edit_studentMaster_4_bloodgroup_etc' AND ROUTINE_SCHEMA='dbo' AND ROUTINE_TYPE='PROCEDURE') " +
                                                                                "BEGIN " +
                                                                                "    EXEC ('DROP PROCEDURE dbo.edit_studentMaster_4_bloodgroup_etc') " +
                                                                                "END";
                    // INFORMATION_SCHEMA.ROUTINES is checked for a dbo procedure with exactly this
                    // name. With no match, nothing is dropped and the batch does nothing.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // 'NA' leaves study year, blood group and birthplace at 0. Admission mode is
                    // always looked up, so an unmatched mode writes NULL.
                    sqlQuery = "create proc edit_studentMaster_4_bloodgroup_etc(@pStudId int,@pStudyYear varchar(40),@pBloodGroup varchar(40), " +
                        "@pAdmnMode varchar(40),@pPob varchar(40),@pRemarks varchar(200))as " +
                        "declare @pBmId smallint,@pGroupId smallint,@pModeId smallint,@pPobId smallint; " +
                        "set @pBmId=0;set @pGroupId=0;set @pPobId=0; " +
                        "if @pStudyYear<>'NA'   begin SET @pBmId=(select bmId from parentBatch where batchName=@pStudyYear) end  " +
                        "if @pBloodGroup<>'NA' begin SET @pGroupId=(select groupId from bloodGroup where fgroup=@pBloodGroup) end  " +
                        "SET @pModeId=(select modeId from admissionMode where fmode=@pAdmnMode) " +
                        "if @pPob<>'NA'  begin SET @pPobId=(select placeId from places where place=@pPob) end   " +
                        "update studentMaster set bmId=@pBmId,groupId=@pGroupId,modeId=@pModeId,placeId=@pPobId,remarks=@pRemarks  WHERE studId=@pStudId";
                    // Every call rewrites all five columns, remarks included, for the one studId.
                    // Example: 'NA' for study year, blood group and birthplace with mode 'Regular'
                    // sets bmId, groupId and placeId to 0 and modeId to 1.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();


                    // The same query as before, except that studyYear now comes from parentBatch
                    // instead of batchMaster.
                    sqlQuery = "ALTER PROC select_studentDetails_on_usrNo_regnPage(@pUsrNo VARCHAR(15),@pSsId VARCHAR(50)='NA') as " +
                        "if @pSsId<>'NA' begin set @pUsrNo=(select usrNo from studentMaster where ssId=@pSsId) end " +
                        "SELECT usrNo,sm.studId,CONVERT(VARCHAR,regDate,103) 'regDate',student,gender,CONVERT(VARCHAR,dob,103) 'dob', " +
                        "religion,caste,category,sp.guardian,relation,ssId,bm.batchName 'studyYear',bg.fgroup 'bloodGroup',fmode 'admnMode',   " +
                        "sn.semesterName 'joiningTo',sm.smId,sm.divisionId,r.relation,ssId,p.place 'pob',sx.birthMark,sx.hobby,sm.remarks " +
                        "FROM studentMaster sm  JOIN studentParentSub sp ON sm.studId=sp.studId " +
                        "		   JOIN semesterNames sn ON sm.semNameId=sn.semNameId " +
                        "		 join admissionMode am on sm.modeId=am.modeId JOIN relations r ON sp.relationId=r.relationId " +
                        "join studentstatus ss on sm.statusId=ss.statusId " +
                        "LEFT JOIN studentSubExtra sx ON sm.studId=sx.studId " +
                        " left join parentBatch bm on sm.bmId=bm.bmId " +
                        "LEFT JOIN religions rg ON sm.religionId=rg.religionId " +
                        " LEFT JOIN castes cs ON sm.casteId=cs.casteId " +
                        " LEFT JOIN categories cg ON sm.categoryId=cg.categoryId " +
                        "	 LEFT JOIN places p on sm.placeId=p.placeId left join bloodGroup bg on sm.groupId=bg.groupId WHERE usrNo=@pUsrNo ";
                    // Students whose bmId is 0 or has no parentBatch row still appear, because
                    // that join is a left join. Their studyYear is then NULL.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // Returns the student's smId, or NULL when the student has no row. The
                    // division is written only when both smId and the division id are greater than
                    // 0. studentMaster and admissionmaster are then updated together.
                    sqlQuery = "create proc edit_studentMASTER_admissionmaster_from_branch2division(@pStudId int,@pBranch varchar(50))" +
                        "as " +
                        "declare @pSmId int;" +
                        "SET @pSmId=(select smId from studentMASTER where studId=@pStudId) " +
                        "if @pSmId>0 " +
                        "begin " +
                        "declare @pDivisionId smallint;" +
                        "SET @pDivisionId=(select divisionId from divisions where division=@pBranch) " +
                        "if @pDivisionId>0 " +
                        "begin " +
                        "update studentMASTER set divisionid=@pDivisionId where studId=@pStudId " +
                        "update admissionmaster set divisionid=@pDivisionId where studId=@pStudId and smId=@pSmId  " +
                        "    end " +
                        "end " +
                        "select @pSmId";
                    // Comparisons with NULL are never true, so an unknown studId or an unmatched
                    // division name skips both updates. A caller can recognise the unknown-studId
                    // case by the NULL result.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // Unset designations default to earlier ones (@pDsgn3..5 to @pDsgn2, which
                    // defaults to @pDesignation). A single-name call therefore passes the same
                    // name five times.
                    sqlQuery = "ALTER PROC select_employees_on_designation (@pDesignation VARCHAR(50),@pDsgn2 VARCHAR(50)=@pDesignation, " +
                                                    "@pDsgn3 VARCHAR(50)=@pDsgn2,@pDsgn4 VARCHAR(50)=@pDsgn2,@pDsgn5 VARCHAR(50)=@pDsgn2)" +
                                                    "AS " +
                                                    " SELECT  e.employeeId,0 'S#',e.employeeNo,e.employee,a.phone " +
                                                    " FROM employees e left join employeeAddressSub a on e.employeeId=a.employeeId " +
                                                    " WHERE e.designationId in (select designationId from designations where designation in (@pDesignation,@pDsgn2,@pDsgn3,@pDsgn4,@pDsgn5)) ORDER BY employee";
                    // Example: ('TEACHER') searches that designation alone, while
                    // ('TEACHER','ATTENDER') matches both because the last three parameters repeat
                    // 'ATTENDER'. The left join keeps employees with no address row and shows
                    // their phone as NULL.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();


                    sqlQuery = "IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_NAME='" +
                                                                              "delete_studentPhotoSub' AND ROUTINE_SCHEMA='dbo' AND ROUTINE_TYPE='PROCEDURE') " +
                                                                            "BEGIN " +
                                                                            "    EXEC ('DROP PROCEDURE dbo.delete_studentPhotoSub') " +
                                                                            "END";
                    // Uses the same drop-if-present pattern as above, so the CREATE that follows
                    // works whether or not delete_studentPhotoSub existed before.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    sqlQuery = "create proc delete_studentPhotoSub (@pStudId int) as delete from studentPhotoSub where studId=@pStudId";
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    sqlQuery = "INSERT INTO registryTable VALUES ('dfParentBmIdOk','1')";
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();
                    transaction.Commit();
                }
                catch (Exception exp)
                {
                    // Rollback also removes parentBatch and its copied rows, together with the
                    // registry default and the masters2Local row that refer to it.
                    transaction.Rollback();
                    returnValue = "Q" + exp.Message.ToString();
                }
            }

            // This step also writes the tutorialQry3Ok and tutorialQry4Ok markers, so those
            // checks, if present, see them as already applied.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='add_studentPhotoSubOk'") == "0")
            {
                SqlTransaction transaction = con.BeginTransaction();
                cmdT.Transaction = transaction;
                try
                {
                    sqlQuery = "IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_NAME='" +
                                                                                "add_studentPhotoSub' AND ROUTINE_SCHEMA='dbo' AND ROUTINE_TYPE='PROCEDURE') " +
                                                                                "BEGIN " +
                                                                                "    EXEC ('DROP PROCEDURE dbo.add_studentPhotoSub') " +
                                                                                "END";
                    // The procedure is dropped and recreated rather than altered, so this works
                    // whether or not it existed before the step.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // @pPhotoFile uses the image type for binary data. The procedure only inserts,
                    // and removal goes through delete_studentPhotoSub from the previous step.
                    sqlQuery = "create proc add_studentPhotoSub (@pStudId int,@pPhotoFile image) as " +
                                                    "insert into studentPhotoSub(studId,photofile) values(@pStudId,@pPhotoFile)";
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();


                    // Copies every 'P' address as a 'C' address. Running it a second time would
                    // duplicate the 'C' rows, which is why it sits behind this step's marker.
                    sqlQuery = "insert into studentAddresSub select studId,'C' as addressType,faddress,placeId,countryId,stateid,cityId,talukId,pin from studentAddresSub where addressType='P'";
                    // The insert names no columns, so the select list must follow
                    // studentAddresSub's column order. talukId and pin come last because the
                    // second step added them with ALTER TABLE. A student with no 'P' row gets no
                    // 'C' row.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    sqlQuery = "INSERT INTO registryTable VALUES ('add_studentPhotoSubOk','1');" +
                    "INSERT INTO registryTable VALUES ('tutorialQry3Ok','1');" +
                    "INSERT INTO registryTable VALUES ('tutorialQry4Ok','1');";
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();
                    transaction.Commit();
                }
                catch (Exception exp)
                {
                    transaction.Rollback();
                    returnValue = "Q" + exp.Message.ToString();
                }
            }


            // Only caption text changes. The step's transaction and marker make the three updates
            // apply together and at most once.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='courseBatchSTDCaptionOk'") == "0")
            {
                SqlTransaction transaction = con.BeginTransaction();
                cmdT.Transaction = transaction;
                try
                {


                    // Only the caption values change. The entry names courseName, batchName and
                    // semester stay the same.
                    sqlQuery = "update registrytable set entryvalue='Scheme' where fentry='courseName';" +
                        "update registrytable set entryvalue='Academic Year' where fentry='batchName';" +
                        "update registrytable set entryvalue='Course' where fentry='semester'";
                    // An update that matches no row changes nothing and raises no error. If an
                    // entry is missing, the step still commits and writes its marker.
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();



                    sqlQuery = "INSERT INTO registryTable VALUES ('courseBatchSTDCaptionOk','1');";
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();
                    transaction.Commit();
                }
                catch (Exception exp)
                {
                    transaction.Rollback();
                    returnValue = "Q" + exp.Message.ToString();
                }
            }



            // Seed data is applied outside any transaction. Each insert is guarded by its own
            // count check, so repeat calls add nothing twice. The first exception skips the
            // remaining seeds.
            try
            {

                // The count check compares against the string "0", the text form returned by
                // getSingleFieldT.
                if (getSingleFieldT("designations", "COUNT(*) 'entries'", "designation='PRINCIPAL'") == "0")
                {
                    // With no column list, the values fill the columns in table order: the name,
                    // then the short code. Each insert runs under autocommit and stays even if a
                    // later seed fails.
                    sqlQuery = "INSERT INTO designations VALUES ('PRINCIPAL','PRNCPL')";
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();
                }

                if (getSingleFieldT("designations", "COUNT(*) 'entries'", "designation='ATTENDER'") == "0")
                {
                    sqlQuery = "INSERT INTO designations VALUES ('ATTENDER','ATNDR')";
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();
                }

                if (getSingleFieldT("designations", "COUNT(*) 'entries'", "designation='TEACHER'") == "0")
                {
                    sqlQuery = "INSERT INTO designations VALUES ('TEACHER','TCHR')";
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();
                }

                // Seeds only when the table has no instalment above 0. Two rows use instalment 1
                // and are told apart by the last column, 'A' or 'T'.
                if (getSingleFieldT("instalmentnames", "COUNT(*) 'entries'", "instalment>0") == "0")
                {
                    // The five rows go in as one batch only when the table is empty or every
                    // instalment is 0 or below. Example: a table holding only an instalment-0 row
                    // still gets seeded.
                    sqlQuery = "insert into instalmentnames values(1,'Admission Fee','A');" +
                        "insert into instalmentnames values(1,'1st Installment','T');" +
                        "insert into instalmentnames values(2,'2nd Installment','T');" +
                        "insert into instalmentnames values(3,'3rd Installment','T');" +
                        "insert into instalmentnames values(4,'4th Installment','T')";
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();
                }

                if (getSingleFieldT("masters2Frn", "COUNT(*) 'entries'", "tableName='castes'") == "0")
                {
                    // The check on tableName='castes' lets this description be added once.
                    // religionId, religion and religions tie each caste to its religion by name.
                    sqlQuery = "insert into masters2Frn(discription,tableName,keyField,mainField1,fieldSize1,foreignTable, " +
                        "editMin,deleteMin,notes,caption1,foreignKeyField,foreignKeyMainField,foreignKeyTable,caption2) " +
                        " values('CASTE NAMES UNDER RELIGIONS','castes','casteId','caste',50,'studentMaster',0,1, " +
                        "'Name of Caste within a Religion [Ex., Catholic under Christian]','Name of Caste',"+
                        "'religionId','religion','religions','Name of Religion')"; 
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();
                }

                if (getSingleFieldT("divisions", "COUNT(*) 'entries'", "division='HISTORY'") == "0")
                {
                    sqlQuery = "insert into divisions values('HISTORY');" +
                        "insert into divisions values('CO-OPERATION');" +
                        "insert into divisions values('COMMERCE');" +
                        "insert into divisions values('HUMANITIES');" +
                        "update registrytable set entryvalue=1 where fentry='dfBatchId'";
                }

                // The room row's values are given by position, so they must follow the rooms
                // column order.
                if (getSingleFieldT("blocks", "COUNT(*) 'entries'", "block='BLOCK 1'") == "0")
                {
                    sqlQuery = "insert into blocks values('Block 1');" +
                        "insert into rooms values('Class I',1,1)";
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();
                }
            }
            catch (Exception exp)
            {
                // Any failing seed jumps here, and the seeds after it wait until a later call.
                // Seeds that already ran stay, because no transaction is open.
                returnValue = "Q" + exp.Message.ToString();
            }

            // This step uses its first real registry entry, trialBalanceFrom, as its marker. Since
            // that insert runs inside the same transaction, a rollback leaves the step pending.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='trialBalanceFrom'") == "0")  
            {
                SqlTransaction transaction = con.BeginTransaction();
                cmdT.Transaction = transaction;
                try
                {
                    // The new purchase columns are filled with 0 at the end of the step, in a
                    // later batch, because a batch cannot use columns it adds.
                    sqlQuery = "alter table purchaseMaster add expenses2 float;" +
                                      "alter table purReturnMaster add expenses2 float,expFromParty float;" +
                                      "delete from menubar where displayorder in(30570,30575,11555,11557,14030);";
                    // The ALTER TABLE statements and the menu deletes share a batch. The new
                    // columns are only declared here and stay NULL until the last batch of the
                    // step sets them.
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();

                    // Menu rows are ordered by displayOrder. Existing entries move under BACKUP by
                    // renumbering them into the 40000 range, and rows with an empty subMenuA act
                    // as headers (40000, 14000, 14100).
                    sqlQuery = "insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('BACKUP','',40000,'',0,0,0,158);" +
                                      "update menubar set mainmenu='BACKUP',displayOrder=40010 where displayOrder=15300;" +
                                      "update menubar set mainmenu='BACKUP',displayOrder=40020 where displayOrder=15340;" +
                                      "update menubar set mainmenu='BACKUP',displayOrder=40025 where displayOrder=15347;" +
                                      "update menubar set mainmenu='BACKUP',displayOrder=40030 where displayOrder=15345;" +
                                      "insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Voucher Entreis','',14000,'',0,0,0,0);" +
                                      "insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Voucher Entries','New Accounts',14010,'Add/Edit Accounts;AccountsManagement;166;menu',999,999,1,166);" +
                                      "insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Voucher Entries','Receipt Payment',14020,'Receipt Payment;ReceiptsPayments;166;General',999,999,1,166);" +
                                      "insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Voucher Entries','Opening Balance',14030,'Opening Balance;OpeningBalance;166;realAc',999,999,1,166);" +
                                      "insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Voucher Entries','Transaction Summary',14040,'Transaction Summary;TransactionSummary;166;menu',999,999,1,166);" +
                                      "update menubar set  mainmenu='Voucher Entries',formName='Fin A/c Options [A/c Heads];AccountOptions;166;menu', displayOrder=14090,permissionId=166 where displayOrder=15305;" +
                                      "insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Fin Accounting','',14100,'',0,0,0,0);" +
                                      "insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Fin Accounting','Transaction Summary',14110,'Transaction Summary;TransactionSummary;167;menu',999,9,1,167);" +
                                      "insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Fin Accounting','Cash Book',14120,'Cash Book;CashBookReport;167;menu',999,9,1,167);" +
                                      "insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Fin Accounting','Main Ledger',14130,'MAIN LEDGER;LedgerReport;167;menu',999,9,1,167);" +
                                      "insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Fin Accounting','Trial Balances',14140,'Trial Balances;TrialBalanceReport;167;menu',999,9,1,167);" +
                                      "insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Fin Accounting','Trading A/c',14150,'Trading A/c;TradingReport;167;menu',999,9,1,167);" +
                                      "insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Fin Accounting','Profit & Loss A/c',14160,'Profit & Loss A/c;ProfitandLossReport;167;menu',999,9,1,167);" +
                                      "insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Fin Accounting','Balance Sheet',14170,'Balance Sheet;BalanceSheet;167;menu',999,9,1,167);" +
                                      "CREATE TABLE accountCategories(catId smallint IDENTITY,fcategory varchar(50));" +
                                      "insert into accountCategories values('GENERAL');" +
                                      "insert into accountCategories values('Receipt/Payment');" +
                                      "CREATE TABLE AccountVsCategory(accId smallint,catId smallint,rpAccount char(1),dp smallint DEFAULT 100,PRIMARY KEY(accId,catId));";
                    // AccountVsCategory's primary key (accId,catId) allows one link per account
                    // and category, and dp defaults to 100 when an insert leaves it out.
                    // accountCategories ids follow insert order: 1 'GENERAL' and 2
                    // 'Receipt/Payment'.
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();

                    // Every account except accId 1 is linked to category 1 ('GENERAL') as a
                    // receipt/payment account. Customers and accounts under main heads 91 to 94
                    // are then marked 'N'.
                    sqlQuery = "insert into AccountVsCategory select accId,1,'Y',1 from accounts where accId>1;" +
                        "update AccountVsCategory set rpAccount='N' where accId in(select accId from customers);" +
                        "update AccountVsCategory set rpAccount='N' where accId in(select accId from accounts where mainHeadId in(91,92,93,94));";
                    // The explicit dp of 1 replaces the default 100 for these first links. Both
                    // 'N' updates run after the insert, so an account that is both a customer and
                    // under head 91 simply ends as 'N'.
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();

                    // 'N', the default, hides the 'Receipt/Payment' category. Any other value
                    // lists all categories in id order.
                    sqlQuery = "alter proc select_account_catogories_all(@pAll char(1)='N') as " +
                                "if @pAll='N'  " +
                                "select fcategory from accountCategories where fcategory<>'Receipt/Payment' order by catId else  " +
                                "select fcategory from accountCategories order by catId";
                    // Example: with the two seeded categories, a call with no argument returns
                    // only 'GENERAL', and @pAll='Y' returns 'GENERAL' then 'Receipt/Payment'.
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();

                    // Each branch lists accounts linked to the category first, with SL=dp and
                    // yn='Y'. Unlinked accounts follow with SL=0 and yn=''. accId 1 is always
                    // excluded.
                    sqlQuery = "CREATE proc select_accounts_on_category(@pCategory varchar(50),@pShowAll char(1)='Y',@pOrderByClause char(1)='H') as " +
                                "DECLARE @pCatId smallint;" +
                                "set  @pCatId=(select catId from accountCategories where fcategory=@pCategory) " +
                                "IF @pOrderByClause='H' " +
                                " BEGIN " +
                                "if @pShowAll='Y' " +
                                "  begin " +
                                "select aw.dp 'SL',a.accId,account 'Income/Expense Head','Y' 'yn',aw.rpAccount,a.mainHeadId,a.subHeadId " +
                                "from accounts a join AccountVsCategory aw on a.accId=aw.accId and aw.catId=@pCatId where a.accId>1 " +
                                " UNION " +
                                "	select 0 'SL',accId,account 'Income/Expense Head','' 'yn','' 'rpAccount',a.mainHeadId,a.subHeadId " +
                                "	from accounts a where accId not in (select accId from AccountVsCategory aw where aw.catId=@pCatId UNION select 1 'accId') " +
                                " ORDER BY mainHeadId,subHeadId   " +
                                " end " +
                                "	 " +
                                " else " +
                                "  begin select aw.dp 'SL',a.accId,account 'Income/Expense Head','Y' 'yn',aw.rpAccount,a.mainHeadId,a.subHeadId " +
                                " from accounts a join AccountVsCategory aw on a.accId=aw.accId and aw.catId=@pCatId where a.accId not in(select accId from customers UNION select 1 'accId') UNION " +
                                "select 0 'SL',accId,account 'Income/Expense Head','' 'yn','' 'rpAccount',a.mainHeadId,a.subHeadId " +
                                " from accounts a where accId not in(select accId from customers " +
                                " UNION select 1 'accId' UNION select accId from AccountVsCategory aw where aw.catId=@pCatId) " +
                                " ORDER BY mainHeadId,subHeadId " +
                                " end  " +
                                " END " +
                                " ELSE IF @pOrderByClause='N'  " +
                                " BEGIN " +
                                "if @pShowAll='Y' " +
                                "  begin  " +
                                " select aw.dp 'SL',a.accId,account 'Income/Expense Head','Y' 'yn',aw.rpAccount,a.mainHeadId,a.subHeadId " +
                                " from accounts a join AccountVsCategory aw on a.accId=aw.accId and aw.catId=@pCatId where a.accId>1  " +
                                " UNION " +
                                "	 select 0 'SL',accId,account 'Income/Expense Head','' 'yn','' 'rpAccount',a.mainHeadId,a.subHeadId " +
                                " from accounts a where accId not in (select accId from AccountVsCategory aw where aw.catId=@pCatId UNION select 1 'accId') " +
                                " ORDER BY account " +
                                " end " +
                                "	else " +
                                " begin   " +
                                "	select aw.dp 'SL',a.accId,account 'Income/Expense Head','Y' 'yn',aw.rpAccount,a.mainHeadId,a.subHeadId " +
                                "	from accounts a join AccountVsCategory aw on a.accId=aw.accId and aw.catId=@pCatId   " +
                                " where a.accId not in(select accId from customers UNION select 1 'accId') " +
                                " UNION " +
                                "	select 0 'SL',accId,account 'Income/Expense Head','' 'yn','' 'rpAccount',a.mainHeadId,a.subHeadId " +
                                "	from accounts a where accId not in(select accId from customers UNION select 1 'accId' " +
                                " UNION select accId from AccountVsCategory aw where aw.catId=@pCatId) " +
                                "	ORDER BY account" +
                                " end " +
                                " END " +
                                "" +
                                " ELSE IF @pOrderByClause='D' " +
                                " BEGIN " +
                                "   if @pShowAll='Y'  " +
                                "  begin  " +
                                "     select aw.dp 'SL',a.accId,account 'Income/Expense Head','Y' 'yn',aw.rpAccount,a.mainHeadId,a.subHeadId " +
                                " from accounts a join AccountVsCategory aw on a.accId=aw.accId and aw.catId=@pCatId where a.accId>1 UNION " +
                                "		select 0 'SL',accId,account 'Income/Expense Head','' 'yn','' 'rpAccount',a.mainHeadId,a.subHeadId " +
                                "		from accounts a where accId not in " +
                                " 	(select accId from AccountVsCategory aw where aw.catId=@pCatId UNION select 1 'accId') " +
                                "		ORDER BY SL  " +
                                " end " +
                                "	else   " +
                                "   begin   " +
                                "	select aw.dp 'SL',a.accId,account 'Income/Expense Head','Y' 'yn',aw.rpAccount,a.mainHeadId,a.subHeadId " +
                                "	from accounts a join AccountVsCategory aw on a.accId=aw.accId and aw.catId=@pCatId     " +
                                "where a.accId not in(select accId from customers UNION select 1 'accId') UNION " +
                                "select 0 'SL',accId,account 'Income/Expense Head','' 'yn','' 'rpAccount',a.mainHeadId,a.subHeadId " +
                                "		from accounts a where accId not in(select accId from customers UNION select 1 'accId' " +
                                " UNION select accId from AccountVsCategory aw where aw.catId=@pCatId) " +
                                "	ORDER BY SL " +
                                "    end " +
                                " END";

                    // @pShowAll='Y' includes customers, and any other value leaves them out of
                    // both halves. @pOrderByClause sorts by head ids ('H'), by account name ('N')
                    // or by SL ('D'). Any other letter returns nothing. UNION also removes
                    // duplicate rows. An unknown category name makes @pCatId NULL, so every
                    // account except 1 appears unlinked.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // The sources rows are removed first because they are found through the
                    // journal rows deleted in the next statement.
                    sqlQuery = "ALTER PROC delete_accountsDetails_on_accId (@pAccId SMALLINT)AS  " +
                                "DELETE FROM sources where srcId in (select srcId FROM journal  WHERE debitAccId=@pAccId OR creditAccId=@pAccId) " +
                                "DELETE FROM journal  WHERE debitAccId=@pAccId OR  creditAccId=@pAccId " +
                                "                   Delete From accounts where accId=@pAccId";
                    // The account row is deleted last, after every journal row that names it on
                    // either side.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // Each row places a sub head under a main head. A sub head may sit under both
                    // main heads, e.g. 73 and 55 appear under both 11 and 12.
                    sqlQuery = "CREATE TABLE headsVsMainSub(mainHeadId smallint,subHeadId smallint, " +
                                                    " primary key(mainHeadId,subHeadId)); " +
                                                    "INSERT INTO headsVsMainSub VALUES(11,81); " +
                                                    "INSERT INTO headsVsMainSub VALUES(11,20); " +
                                                    "INSERT INTO headsVsMainSub VALUES(11,21); " +
                                                    "INSERT INTO headsVsMainSub VALUES(11,11); " +
                                                    "INSERT INTO headsVsMainSub VALUES(11,12); " +
                                                    "INSERT INTO headsVsMainSub VALUES(11,14); " +
                                                    "INSERT INTO headsVsMainSub VALUES(11,73); " +
                                                    "INSERT INTO headsVsMainSub VALUES(11,13); " +
                                                    "INSERT INTO headsVsMainSub VALUES(11,75); " +
                                                    "INSERT INTO headsVsMainSub VALUES(11,55); " +
                                                    "INSERT INTO headsVsMainSub VALUES(11,1); " +
                                                    "INSERT INTO headsVsMainSub VALUES(11,2); " +
                                                    "INSERT INTO headsVsMainSub VALUES(11,32); " +
                                                    "INSERT INTO headsVsMainSub VALUES(11,38); " +
                                                    "INSERT INTO headsVsMainSub VALUES(11,5); " +
                                                    "INSERT INTO headsVsMainSub VALUES(12,71); " +
                                                    "INSERT INTO headsVsMainSub VALUES(12,51); " +
                                                    "INSERT INTO headsVsMainSub VALUES(12,52); " +
                                                    "INSERT INTO headsVsMainSub VALUES(12,72); " +
                                                    "INSERT INTO headsVsMainSub VALUES(12,54); " +
                                                    "INSERT INTO headsVsMainSub VALUES(12,88); " +
                                                    "INSERT INTO headsVsMainSub VALUES(12,53); " +
                                                    "INSERT INTO headsVsMainSub VALUES(12,73); " +
                                                    "INSERT INTO headsVsMainSub VALUES(12,74); " +
                                                    "INSERT INTO headsVsMainSub VALUES(12,55); " +
                                                    "INSERT INTO headsVsMainSub VALUES(12,65); " +
                                                    "INSERT INTO headsVsMainSub VALUES(12,61); ";

                    // The primary key (mainHeadId,subHeadId) rejects a repeated pair, so every
                    // pair in this list must be distinct for the batch, and the step, to succeed.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();


                    // Sub heads are heads with headtype 'U', main heads those with 'M'. A main
                    // head name that matches more than one 'M' row makes the subquery fail.
                    sqlQuery = "create PROC get_subHeads_under_mainhead(@pMainhead varchar(50))as select head from heads where headtype='U' " +
                                                        "and headId in (select subheadId from headsVsMainSub where mainHeadId=" +
                                                        "   (select headId from heads where head=@pMainhead and headtype='M')) order by head";
                    // Example: a main-head name whose 'M' row has headId 11 returns the names of
                    // the 'U' heads among sub heads 81, 20, 21 and the others listed under 11. A
                    // name with no 'M' row returns nothing.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();


                    sqlQuery = "alter PROC get_subHeads_under_mainhead(@pMainhead varchar(50))as select head from heads where headtype='U' " +
                                                        "and headId in " +
                                                        " (select subheadId from headsVsMainSub where mainHeadId=   " +
                                                        "   (select headId from heads where head=@pMainhead and headtype='M')) order by head";
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // The subquery picks account ids from the named category. The outer delete
                    // then removes those accounts' links to every category, not only this one.
                    sqlQuery = "create proc delete_accounts_on_category (@pCategory varchar(50)) as " +
                        "delete from AccountVsCategory where accId " +
                        " in " +
                        " (select accId from AccountVsCategory a join accountCategories ac on a.catId=ac.catId " +
                        " where ac.fcategory=@pCategory)";
                    // Example: if account 7 is linked to categories 1 and 2 and this is called for
                    // category 2, both links of account 7 are deleted.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // Only links with rpAccount='Y' are listed, so customers and the accounts
                    // under main heads 91 to 94, marked 'N' above, are left out.
                    sqlQuery = "create PROC select_accounts_all_on_account_Category_rpOnly(@pCategory varchar(50)) AS  " +
                                                "select account from accounts a   where a.accId in(select accId from accountVsCategory av join accountCategories ac on av.catId=ac.catId" +
                                                "  where  ac.fcategory=@pCategory and av.rpAccount='Y') order by a.account";
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();


                    // The caption is unique, so the seeded 'SCHOOL FEE' row blocks a second entry
                    // with the same text.
                    sqlQuery = "CREATE TABLE cashCounterCaptions(captionId smallint identity,caption varchar(60) unique) " +
                                      "insert into CAshCounterCaptions(caption) values('SCHOOL FEE') " +
                                      "insert into masters(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1) " +
                                      "values ('Cash Counter Particulars','cashCounterCaptions','captionId','caption',60,'NA',0,1,'Particulars')";
                    // The masters row gives 'NA' as foreigntable, whereas the other masters rows
                    // in this method name a referencing table.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // Captions come back alphabetically. With only the seeded row, the list is
                    // just 'SCHOOL FEE'.
                    sqlQuery = "CREATE proc get_cashCounterCaptions as select caption from cashCounterCaptions order by caption";
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // New sources rows default to tt='T'. The reclassification of existing rows is
                    // in the next batch, because this batch adds the column.
                    sqlQuery = "ALTER TABLE sources ADD tt char(1) default 'T' " +
                                      "INSERT INTO locations  VALUES('voucherNo','V0',1,'PAYMENT VOUCHER REF NO',1)";
                    // The default applies only to rows inserted later without tt. Existing rows
                    // get NULL from this ALTER and are filled by the next batch.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // All existing sources become 'R', then those referenced by sales, purchase,
                    // returns or fee payments are set back to 'T'. The two updates must stay in
                    // this order.
                    sqlQuery = "UPDATE sources SET tt='R' " +
                                      "UPDATE sources SET tt='T' where srcId in " +
                                      "(select srcId from salesMaster UNION select srcId from purchaseMaster UNION select srcId from salesreturnMaster " +
                                      "UNION select srcId from purReturnMaster UNION select srcId from FEEPAYMENTMASTER)";
                    // Example: a source referenced by a sales bill ends as 'T'. A source
                    // referenced by none of the five tables stays 'R'.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // Insert when @pSrcId=0. It returns the new srcId, or -1 when no row was
                    // inserted. An update matches only when locationId also matches, yet still
                    // returns @pSrcId even if nothing changed.
                    sqlQuery = "ALTER proc add_edit_sources(@pSrcId int,@pEntryNo varchar(50),@pDate smalldatetime,@pLocationId SMALLINT=0, " +
                          "@pEntryNo2 varchar(100)='NA',@pTt char(1)='T') AS  " +
                          "if @pSrcId=0  " +
                          "begin " +
                          "  INSERT INTO sources(entryNo,fdate,locationId,entryNo2,tt)  VALUES(@pEntryNo,@pDate,@pLocationId,@pEntryNo2,@pTt) " +
                          "IF @@ROWCOUNT=1 SELECT @@IDENTITY ELSE SELECT -1 " +
                          "end  " +
                          "ELSE " +
                          "begin  update sources set entryNo=@pEntryNo,fdate=@pDate,entryNo2=@pEntryNo2 " +
                          "       WHERE srcId =@pSrcId and locationId=@pLocationId	 SELECT @pSrcId end";
                    // locationId is matched in the WHERE but never set, so an update cannot move a
                    // source to another location. tt is written only on insert.
                    cmdT.CommandText = sqlQuery; cmdT.ExecuteNonQuery();

                    // Counts the same rows that select_journal_entries_between_dates lists, so
                    // paging or totals agree. An entry counts when either side is a
                    // receipt/payment account of the category.
                    sqlQuery = "CREATE PROC count_select_journal_entries_between_dates(" +
                        "@pFrom smalldatetime,@pTo smalldatetime, @pCategory varchar(75),@pTt char(1))as " +
                        "declare @pCatId smallint,@pEntries int " +
                        "set @pCatId=(select catId from accountCategories where fcategory=@pCategory) " +
                        "set @pEntries=(select count(*) from journal j left join accounts da on j.debitAccId =da.accId   " +
                        "left join accounts ca on j.creditAccId =ca.accId left join sources s on j.srcId=s.srcId " +
                        "left join users u on j.usarId=u.userId where s.tt=@pTt and s.fdate between @pFrom and @pTo " +
                        "and (j.debitAccId in (select accId from accountVsCategory where catId=@pCatId and rpAccount='Y') OR j.creditAccId in " +
                        "(select accId from accountVsCategory where catId=@pCatId and rpAccount='Y'))) if @pEntries is null set @pEntries=0 select @pEntries";
                    // Filtering on s.tt and s.fdate makes the left join to sources act as an inner
                    // join, so journal rows without a source are never counted. @pEntries is 0
                    // when nothing matches.
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();

                    // Account 1 is the counter side. When it is the debit, the row is a receipt
                    // ('Y') and particulars shows the credited account. Otherwise particulars
                    // shows the debited account.
                    sqlQuery = "ALTER PROC select_journal_entries_between_dates(@pFrom smalldatetime,@pTo smalldatetime, @pCategory varchar(75),@pTt char(1))as " +
                                "declare @pCatId smallint;set @pCatId=(select catId from accountCategories where fcategory=@pCategory)  " +
                                "select j.srcId,journalId,CASE WHEN debitAccId=1 THEN ca.account ELSE da.account END 'particulars',s.entryNo, s.entryNo2, convert(varchar,fdate,3) 'tranDate', " +
                                "amount, CASE WHEN debitAccId=1 THEN 'Y' ELSE 'N' END 'receipt', u.usar,j.lmyDateId from journal j left join accounts da on j.debitAccId =da.accId  " +
                                "left join accounts ca on  j.creditAccId =ca.accId   left join sources s on j.srcId=s.srcId left join users u on j.usarId=u.userId " +
                                "where s.tt=@pTt and s.fdate between @pFrom and @pTo and (j.debitAccId in(select accId from accountVsCategory where catId=@pCatId and  rpAccount='Y') " +
                                " OR j.creditAccId in(select accId from accountVsCategory where catId=@pCatId and rpAccount='Y'))  ORDER BY fdate,j.slNo";
                    // Style 3 formats tranDate as dd/mm/yy, while the receipt-number search uses
                    // style 103, dd/mm/yyyy. Example: a row debiting account 1 shows the credited
                    // account's name and receipt 'Y'.
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();

                    // The entry number matches as a substring, e.g. '12' also finds '112' and
                    // 'A12B'.
                    sqlQuery = "ALTER PROC select_journal_entries_on_receiptNo(@pEntryNo varchar(25),@pCategory varchar(75),@pTt char(1))as " +
                        "declare @pCatId smallint; set @pCatId=(select catId from accountCategories where fcategory=@pCategory)  " +
                        "select j.srcId,journalId,CASE WHEN debitAccId=1 THEN ca.account ELSE da.account END  'particulars', s.entryNo,s.entryNo2,convert(varchar,fdate,103) 'tranDate', " +
                        "amount, CASE WHEN debitAccId=1  THEN 'Y' ELSE 'N' END 'receipt',u.usar,j.lmyDateId " +
                        "from journal j  left join accounts da on j.debitAccId =da.accId  left join accounts ca on  j.creditAccId =ca.accId " +
                        "left join sources s on j.srcId=s.srcId left join users u " +
                        " on j.usarId=u.userId  " +
                        "where s.tt=@pTt and s.entryNo like '%'+@pEntryNo+'%' and " +
                        "(j.debitAccId  in(select accId from accountVsCategory where catId=@pCatId and rpAccount='Y') " +
                        "OR j.creditAccId in (select accId from accountVsCategory where catId=@pCatId  and rpAccount='Y')) " +
                        "ORDER BY fdate,j.slNo";
                    cmdT.CommandText = sqlQuery;
                    // There is no date range here. '%' or '_' inside @pEntryNo act as LIKE
                    // wildcards rather than literal characters.
                    cmdT.ExecuteNonQuery();

                    sqlQuery = "create PROC count_select_journal_entries_on_receiptNo(@pEntryNo varchar (25),@pCategory varchar(75),@pTt char(1))as " +
                        "declare @pCatId smallint,@pEntries int; " +
                        " set @pCatId=(select catId from accountCategories  " +
                        "where fcategory=@pCategory) set @pEntries=(select count(*) from journal j left join accounts da " +
                        " on j.debitAccId =da.accId left join accounts ca  on j.creditAccId =ca.accId left join sources s " +
                        " on j.srcId=s.srcId left join users u on j.usarId=u.userId " +
                        " where s.tt=@pTt and s.entryNo like '%'+@pEntryNo+'%' and (j.debitAccId " +
                        "in " +
                        "(select accId from accountVsCategory " +
                        " where catId=@pCatId and rpAccount='Y') OR j.creditAccId in (select accId from accountVsCategory " +
                        " where catId=@pCatId and rpAccount='Y'))) " +
                        "if @pEntries is null set @pEntries=0  select @pEntries";
                    // Pairs with select_journal_entries_on_receiptNo: the joins and filter are the
                    // same, so the count equals the number of rows that listing returns.
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();

                    // Journal-style listing: both sides are shown, and an account id of 0 shows as
                    // an empty name instead of NULL.
                    sqlQuery = "create PROC select_journal_entries_between_dates_4journal(@pFrom smalldatetime,@pTo smalldatetime, @pCategory varchar(75),@pTt char(1))as " +
                                "declare @pCatId smallint;set @pCatId=(select catId from accountCategories where fcategory=@pCategory)  " +
                                "select j.srcId,journalId,CASE WHEN debitAccId=0 THEN '' else da.account END 'particulars', CASE WHEN creditAccId=0 THEN '' else ca.account END 'particulars2',   s.entryNo,s.entryNo2, convert(varchar,fdate,3) 'tranDate', " +
                                "amount, CASE WHEN debitAccId=1 THEN 'Y' ELSE 'N' END 'receipt', u.usar,j.lmyDateId from journal j left join accounts da on j.debitAccId =da.accId  " +
                                "left join accounts ca on  j.creditAccId =ca.accId   left join sources s on j.srcId=s.srcId left join users u on j.usarId=u.userId " +
                                "where s.tt=@pTt and s.fdate between @pFrom and @pTo and (j.debitAccId in(select accId from accountVsCategory where catId=@pCatId and  rpAccount='Y') " +
                                " OR j.creditAccId in(select accId from accountVsCategory where catId=@pCatId and rpAccount='Y'))  ORDER BY fdate,j.slNo";
                    // The receipt flag still tests debitAccId=1. In this two-sided view, a row
                    // whose debit side is not account 1 shows 'N' even when both sides are named.
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();

                    sqlQuery = "create PROC select_journal_entries_on_receiptNo_4journal(@pEntryNo varchar(25),@pCategory varchar(75),@pTt char(1))as " +
                       "declare @pCatId smallint; set @pCatId=(select catId from accountCategories where fcategory=@pCategory)  " +
                       "select j.srcId,journalId, CASE WHEN debitAccId=0 THEN '' else da.account END 'particulars', CASE WHEN creditAccId=0 THEN '' else ca.account END 'particulars2',  s.entryNo,s.entryNo2,convert(varchar,fdate,103) 'tranDate', " +
                       "amount, CASE WHEN debitAccId=1  THEN 'Y' ELSE 'N' END 'receipt',u.usar,j.lmyDateId " +
                       "from journal j  left join accounts da on j.debitAccId =da.accId  left join accounts ca on  j.creditAccId =ca.accId " +
                       "left join sources s on j.srcId=s.srcId left join users u " +
                       " on j.usarId=u.userId  " +
                       "where s.tt=@pTt and s.entryNo like '%'+@pEntryNo+'%' and " +
                       "(j.debitAccId  in(select accId from accountVsCategory where catId=@pCatId and rpAccount='Y') " +
                       " OR j.creditAccId in (select accId from accountVsCategory where catId=@pCatId  and rpAccount='Y')) " +
                       "ORDER BY fdate,j.slNo";
                    // Same rules as the date-based journal view, with the substring search on
                    // entryNo and style 103 dates.
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();
                    // Deletes the journal row and its source in one call. The caller passes both
                    // ids, and they are not checked against each other.
                    sqlQuery = "ALTER proc delete_journal_Sorces_on_journalId(@pJournalId int,@pSrcId int)as delete from journal where journalId=@pJournalId delete from sources where srcId=@pSrcId";

                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();



                    sqlQuery = "ALTER PROC select_account_for_receipts_payments (@pCategory varchar(50) )" +
                                        "AS " +
                                        "declare @pCatId smallint " +
                                        "set @pCatId=(select catId from accountCategories " +
                                        "	 where fcategory=@pCategory) " +
                                        "SELECT account FROM accounts WHERE accId  " +
                                        "IN  " +
                                        "(SELECT AccId FROM AccountVsCategory where catId=@pCatId)ORDER BY account";

                    // Every account linked to the category is listed, whatever its rpAccount
                    // value. An unknown category name gives a NULL @pCatId and therefore no rows.
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();

                    sqlQuery = "alter proc get_account_details_on_account(@pAccount varchar(75)) as " +
                                "select accId,balanceType from accounts " +
                                " where account=@pAccount";

                    // Returns accId and balanceType for the account with exactly this name, or no
                    // row when the name is unknown.
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();


                    // The opening balance is the amount of the single-sided journal entry, with
                    // one account id 0, posted on @pDate against account 1. More than one match
                    // makes the SET fail. @pDc=2 formats with two decimals, e.g. 12.5 -> "12.50";
                    // any other value uses three, "12.500".
                    sqlQuery = "alter PROC [dbo].[get_cash_openingBalance_on_opening_date] (@pCatId smallint,@pDate smalldatetime,@pDc tinyint)as " +
                                "declare @pSumAmount float " +
                                "set @pSumAmount=(select j.amount from ACCOUNTS a   LEFT JOIN (select debitAccId,creditAccId, amount from journal j " +
                                "join sources s on j.srcId=s.srcId where s.fdate=@pDate and j.firmId=@pCatId  " +
                                "and ((j.debitAccId=0 and j.creditAccId>0) OR (j.debitAccId>0 and j.creditAccId=0))) j on a.accId=j.debitAccId " +
                                " OR a.accId=j.creditAccId where accId=1) " +
                                "if @pSumAmount is null set @pSumAmount=0 " +
                                "select CASE when @pDc=2 then convert(varchar,CAST(@pSumAmount AS  DECIMAL(12,2))) else convert(varchar,CAST(@pSumAmount AS DECIMAL(12,3))) end 'sumAmount'";


                    // Only rows of account 1 are considered, and journal.firmId is compared with
                    // @pCatId. Example: a one-sided entry of 1200 with debitAccId 1 and
                    // creditAccId 0 on @pDate gives '1200.00' when @pDc=2. With no entry, the
                    // result is '0.00' or '0.000'.
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();

                    // Sums the single-sided opening entries on @pDate for bank accounts of the
                    // category, whose sub head is 'CASH AT BANK' or 'BANK WITH OVERDRAFT'.
                    sqlQuery = "ALTER PROC get_bank_openingBalance_on_opening_date(@pCatId smallint,@pDate smalldatetime,@pDc tinyint)as " +
                "select CASE WHEN sum(j.amount) IS NULL THEN 0 ELSE sum(j.amount) END from ACCOUNTS a " +
                "  LEFT JOIN (select debitAccId,creditAccId, amount from journal j " +
                "join sources s on j.srcId=s.srcId where s.fdate=@pDate and j.firmId=@pCatId and ((j.debitAccId=0 and j.creditAccId>0) OR " +
                " (j.debitAccId>0 and j.creditAccId=0))) j " +
                "on a.accId=j.debitAccId OR a.accId=j.creditAccId where accId in(select accId from accountVsCategory where catId=@pCatId) " +
                " and a.subHeadId in (select headId from heads where headtype='U' and head in ('CASH AT BANK','BANK WITH OVERDRAFT'))";

                    // A NULL sum, when nothing matches, is returned as 0. An account counts only
                    // if it is linked to the category and its sub head is one of the two bank
                    // heads.
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();

                    // @pCatId=0 lists all accounts except the three fixed ones by name. Otherwise
                    // it lists accounts linked to the category or owned by it, ordered by dp.
                    sqlQuery = "ALTER proc get_transaction_summary_accounts(@pCatId smallint) as " +
                                "if @pCatId=0   " +
                                "select accId,account from accounts where account not in('CASH','DEPRECIATION','PROFIT & LOSS ACCOUNT')    " +
                                "order by account   else   select a.accId,account from accounts a join AccountVsCategory aw on a.accId=aw.accId  " +
                                "where account not in('CASH','DEPRECIATION','PROFIT & LOSS ACCOUNT')    and (aw.catId=@pCatId OR a.catId=@pCatId)  " +
                                "order by aw.dp";

                    // With a category, an account counts when one of its AccountVsCategory rows
                    // has that catId or its own catId equals it. Because of the inner join, an
                    // account with no AccountVsCategory row is never listed.
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();

                    // 'NA' for user widens the user filter to ids 0..9999. @pSubFirmId=0 widens
                    // the sub-firm filter to 0..9. A named user or given sub firm narrows each
                    // range to one value.
                    sqlQuery = "ALTER PROC get_debit_credit_amounts_on_accId_dates(@pAccId smallint,@pFrom smalldatetime," +
                        " @pTo smalldatetime, @pCatId smallint,@pSubFirmId smallint=0,@pUsar varchar(40)='NA') as " +
                        " declare @pDebitAmount float,@pCreditAmount float,@pUsarId1 smallint,@pUsarId2 smallint,@pSubFirmId2 smallint;" +
                        " set @pUsarId1=0;set @pUsarId2=9999; set @pSubFirmId2=@pSubFirmId; " +
                        " if @pUsar<>'NA' begin set @pUsarId1=(select userId from users where usar=@pUsar);set @pUsarId2=@pUsarId1; end " +
                        " if @pSubFirmId=0 begin " +
                        " set @pSubFirmId=0; set @pSubFirmId2=9; end " +
                        " sET @pDebitAmount=(select sum(amount) from journal j join sources s on j.srcId=s.srcId  " +
                        " where j.debitAccId=1 AND j.creditAccId=@pAccId and j.firmId=@pCatId AND s.fdate  " +
                        " between @pFrom and @pTo  " +
                        " and j.subFirmId between @pSubFirmId and @pSubFirmId2 and j.usarId between @pUsarId1 and @pUsarId2) " +
                        " SET @pCreditAmount=(select sum(amount) from journal j join sources s on j.srcId=s.srcId  " +
                        " where j.debitAccId=@pAccId AND j.creditAccId=1 and j.firmId=@pCatId AND s.fdate between @pFrom and @pTo  " +
                        " and j.subFirmId between @pSubFirmId and @pSubFirmId2 and j.usarId between @pUsarId1 and @pUsarId2) " +
                        " if @pDebitAmount is null set @pDebitAmount=0  " +
                        " if @pCreditAmount is null set @pCreditAmount=0  " +
                        " select @pDebitAmount 'debitAmount',@pCreditAmount 'creditAmount'";
                    // Example: with @pUsar='NA' and @pSubFirmId=0, users 0 to 9999 and sub firms 0
                    // to 9 count. debitAmount sums entries from @pAccId into account 1, and
                    // creditAmount the reverse. An unknown user name makes both bounds NULL, so no
                    // row matches and both amounts are 0.
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();

                    // Here the default user range starts at 1, not 0. Users are matched with
                    // BETWEEN on the two bounds, so with 'NA' every user id from 1 to 9999 counts.
                    sqlQuery = "ALTER PROC select_count_journal_entries_between_dates_on_accId(@pAccId smallint,@pFrom smalldatetime, " +
                        " @pTo smalldatetime,@pSubFirmId smallint=0,@pUsar varchar(40)='NA') as " +
                        " declare @pEntries smallint, @pUsarId1 smallint,@pUsarId2 smallint;" +
                        " set @pUsarId1=1;set @pUsarId2=9999; " +
                        " if @pUsar<>'NA' begin set @pUsarId1=(select userId from users where usar=@pUsar);set @pUsarId2=@pUsarId1; end " +
                        " if @pSubFirmId=0 " +
                        " begin set @pEntries=(select count(*) " +
                        " from journal j left join accounts da on j.debitAccId =da.accId " +
                        "       left join accounts ca on j.creditAccId =ca.accId " +
                        " join sources s on j.srcId=s.srcId left join users u on j.usarId=u.userId " +
                        " where ((j.debitAccId=@pAccId and j.creditAccId=1) OR  (j.debitAccId=1 and j.creditAccId=@pAccId)) AND   " +
                        " s.fdate between @pFrom and @pTo and j.usarId between @pUsarId1 and @pUsarId2) end  " +
                        " else  " +
                        " begin set @pEntries=(select count(*) from journal j " +
                        " left join accounts da on j.debitAccId =da.accId   " +
                        " left join accounts ca on j.creditAccId =ca.accId " +
                        " join sources s on j.srcId=s.srcId " +
                        " left join users u on j.usarId=u.userId where ((j.debitAccId=@pAccId and j.creditAccId=1) OR  " +
                        " (j.debitAccId=1  and j.creditAccId=@pAccId)) AND s.fdate between @pFrom and @pTo and j.subFirmId=@pSubFirmId  " +
                        " and j.usarId between @pUsarId1 and @pUsarId2) end  " +
                        " if @pEntries is null set @pEntries=0 select @pEntries";
                    // Unlike the amounts procedure, @pSubFirmId=0 drops the sub-firm filter
                    // entirely instead of using 0 to 9, and no category filter applies. Only
                    // entries between @pAccId and account 1 count.
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();

                    // Particulars joins entryNo and entryNo2 with '/', leaving entryNo2 empty when
                    // it is 'NA', e.g. 'R15/' or 'R15/CHQ7'.
                    sqlQuery = "ALTER PROC select_journal_entries_between_dates_on_accId (@pAccId smallint," +
                        "@pFrom smalldatetime, @pTo smalldatetime, @pSubFirmId smallint=0,@pUsar varchar(40)='NA') as " +
                        "declare @pUsarId1 smallint,@pUsarId2 smallint;set @pUsarId1=1;set @pUsarId2=9999; " +
                        "if @pUsar<>'NA' begin set @pUsarId1=(select userId from users where usar=@pUsar);set @pUsarId2=@pUsarId1; end " +
                        "if @pSubFirmId=0  " +
                        "   select j.srcId,entryNo +'/'+ " +
                        "      case when entryNo2='NA' then '' else entryNo2 end 'Particulars', " +
                        "    convert(varchar,fdate,3) 'tranDate',amount, CASE WHEN debitAccId=1 THEN 'Y' ELSE 'N' END 'Receipt', " +
                        "    u.usar,j.lmyDateId" +
                        "  from journal j   " +
                        "   left join accounts da on j.debitAccId =da.accId" +
                        " left join accounts ca on j.creditAccId =ca.accId  " +
                        " left join sources s on j.srcId=s.srcId  " +
                        " left join users u on j.usarId=u.userId " +
                        " where ((j.debitAccId=@pAccId and j.creditAccId=1) OR (j.debitAccId=1 and j.creditAccId=@pAccId))   " +
                        " AND s.fdate between @pFrom and @pTo and j.usarId between @pUsarId1 and @pUsarId2" +
                        " ORDER BY fdate,j.slNo" +
                        " else   " +
                        " select j.srcId,entryNo +'/'+     " +
                        " case when entryNo2='NA' then '' else entryNo2 end 'Particulars'," +
                        " convert(varchar,fdate,3) 'tranDate',amount,   " +
                        " CASE WHEN debitAccId=1 THEN 'Y' ELSE 'N' END 'Receipt'," +
                        " u.usar,j.lmyDateId " +
                        " from journal j   " +
                        " left join accounts da on j.debitAccId =da.accId " +
                        " left join accounts ca on j.creditAccId =ca.accId   " +
                        " join sources s on j.srcId=s.srcId" +
                        "  left join users u on j.usarId=u.userId " +
                        "  where ((j.debitAccId=@pAccId and j.creditAccId=1) OR (j.debitAccId=1 and j.creditAccId=@pAccId))   " +
                        "	AND s.fdate between @pFrom and @pTo and j.subFirmId=@pSubFirmId and j.usarId between @pUsarId1 and " +
                        "	@pUsarId2    ORDER BY fdate,j.slNo";
                    cmdT.CommandText = sqlQuery;
                    // The @pSubFirmId=0 branch left-joins sources and the other inner-joins it.
                    // The fdate filter still drops rows without a source in both branches.
                    cmdT.ExecuteNonQuery();

                    // Sets the balance type and moves the account to the dual of its current main
                    // head, taken from heads.dualHeadId.
                    sqlQuery = "create proc update_balanceType_mainHead_from_trialBalances(@pAccount varchar(75),@pBalanceType smallint)" +
                                "as update a set a.balanceType=@pBalanceType,mainHeadId=h.dualHeadId  " +
                                "from accounts a join heads h on a.mainHeadId=h.headId where a.account=@pAccount";
                    cmdT.CommandText = sqlQuery;
                    // The inner join skips accounts whose main head has no heads row. An account
                    // name shared by several rows updates all of them.
                    cmdT.ExecuteNonQuery();


                    // One row per date. Each of the three values defaults to 0, so inserting one
                    // field leaves the others at 0.
                    sqlQuery = "create table finalBalances(fdate smalldatetime primary key,clStock float default 0,trading float default 0,pandL float default 0)";
                    cmdT.CommandText = sqlQuery;
                    // fdate is the primary key, so add_edit_finalBalances below keeps exactly one
                    // row per date.
                    cmdT.ExecuteNonQuery();

                    // Inserts a row for a new date or updates the existing one. Only 'clStock',
                    // 'trading' and 'pandL' are acted on; any other field name changes nothing.
                    sqlQuery = "create proc add_edit_finalBalances(@pDate smalldatetime, @pValue float,@pField varchar(10))" +
                                    "as declare @pEntries smallint; set @pEntries =(select count(*) from finalBalances where fdate=@pDate) " +
                                    "if @pEntries is null or @pEntries=0 set @pEntries=0 " +
                                    "if @pEntries=0 begin  if @pField='clStock'   " +
                                    "	begin insert into finalBalances(fdate,clStock) values(@pDate,@pValue) end   " +
                                    "	   else if @pField='trading'   " +
                                    "	begin insert into finalBalances(fdate,trading) values(@pDate,@pValue) end   " +
                                    "	   else if @pField='pandL'  " +
                                    "	begin insert into finalBalances(fdate,pandL) values(@pDate,@pValue) end   " +
                                    "	   end    " +
                                    "else begin  if @pField='clStock'  " +
                                    "	begin update finalBalances set clStock=@pValue where fdate=@pDate end   " +
                                    "	   else if @pField='trading'   " +
                                    "	begin update finalBalances set trading=@pValue where fdate=@pDate end   " +
                                    "	   else if @pField='pandL'   " +
                                    "	begin update finalBalances set pandL=@pValue where fdate=@pDate end   " +
                                    "	   end   ";
                    cmdT.CommandText = sqlQuery;
                    // Example: ('trading', 500) on a new date inserts a row with trading 500 and
                    // clStock and pandL at 0. A second call with ('pandL', 80) on that date then
                    // updates only pandL.
                    cmdT.ExecuteNonQuery();

                    // Returns 0 when the date has no row or the field name is unknown.
                    sqlQuery = "create proc get_finalBalances(@pDate smalldatetime, @pField varchar(10))" +
                                    "as declare @pRetValue float " +
                                    "if @pField='clStock'   begin set @pRetValue = (select clStock from finalBalances where fdate=@pDate) end   " +
                                    "   else if @pField='trading'   begin set @pRetValue = (select trading from finalBalances where fdate=@pDate) end " +
                                    "	   else if @pField='pandL'   " +
                                    "	begin set @pRetValue = (select pandL from finalBalances where fdate=@pDate) end if @pRetValue is null " +
                                    " set @pRetValue=0 select @pRetValue";
                    // Example: after the calls above, 'trading' returns 500 and 'clStock' returns
                    // 0. An unknown field name leaves @pRetValue NULL, which becomes 0.
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();

                    // These names are kept as text in this table. The pdfFontName entry below must
                    // be one of them.
                    sqlQuery = "create table pdfFontNames(fname varchar(40) unique);" +
                                                            "insert into pdfFontNames values('TIMES_BOLD');" +
                                                            "insert into pdfFontNames values('COURIER_BOLD');" +
                                                            "insert into pdfFontNames values('COURIER');" +
                                                            "insert into pdfFontNames values('HELVETICA');" +
                                                            "insert into pdfFontNames values('HELVETICA_BOLD');" +
                                                            "insert into pdfFontNames values('TIMES_ROMAN');";
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();

                    sqlQuery = "create proc get_pdfFontNames_all as select fname from pdfFontNames order by fname;";
                    // The order is alphabetical, so TIMES_BOLD, the seeded default, is not first
                    // in the list.
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();

                    // The trial balance dates are stored as text in dd-mm-yyyy form. Whatever
                    // reads them must parse that order.
                    sqlQuery = "INSERT INTO registrytable values('trialBalanceFrom','01-04-2016');" +
                                                            "INSERT INTO registrytable values('trialBalanceTo','31-03-2017');" +
                        "INSERT INTO registrytable values('pdfFontName','TIMES_BOLD');" +
                        "update purchaseMaster set expenses2=0;update purReturnMaster set expenses2=0,expFromParty=0";
                    // The two updates have no WHERE clause, so the new columns become 0 for every
                    // existing purchase row and purchase-return row.
                    cmdT.CommandText = sqlQuery;
                    cmdT.ExecuteNonQuery();

                    // Commit persists the menu rework, the accounting tables and procedures, and
                    // the trialBalanceFrom entry as one unit.
                    transaction.Commit();
                }
                catch (Exception exp)
                {
                    // Rollback also undoes the menubar deletes and renumbering, so the menu keeps
                    // its earlier layout.
                    transaction.Rollback();
                    returnValue = "Q" + exp.Message.ToString();
                }
            }

            // "Y" only when no step in this call threw an exception.
            return returnValue;
        }
    }
}
