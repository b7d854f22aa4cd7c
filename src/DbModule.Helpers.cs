/*
 * Static database helpers for the forms. They read and write single values, make the next serial
 * number by raising the digits of a stored entry, return batch stock status codes and token
 * counts, and compute opening balances. They also check dependent tables before a deletion, test
 * whether schema objects exist, edit config files and encrypt strings with a key. Most queries go
 * through the shared commands cmdR, cmdT, cmdW and cmdRpP, resetting CommandText and parameters
 * and closing their readers, so calls must not overlap on the shared connection. setCompanyInfo
 * sets CModule.beginFinYear and CModule.cutoffdate, which the opening-balance methods compare
 * against, so it has to run first. Most methods hide errors and return a default such as "", "0"
 * or 0.
 */
#region using
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Configuration;
using System.Xml;
using System.Globalization;
using iTextSharp.text;
using iTextSharp.text.pdf;
#endregion
namespace School {
 public static partial class DbModule {
  /// <summary>
  /// Runs the named stored procedure with one VarChar parameter and returns the first column of the
  /// first row as text. No row, a null value or any error gives "".
  /// </summary>
  public static string getSingleFieldP(string procedureName, string paramName, string paramValue) {
   string fieldValue = "";
   SqlDataReader dr = null;
   try {
    // cmdRpP is shared, so its text and parameters are reset here and nothing left by the previous
    // caller goes with this call.
    cmdRpP.CommandText = procedureName;
    cmdRpP.Parameters.Clear();
    cmdRpP.Parameters.Add(paramName, SqlDbType.VarChar).Value = paramValue;
    dr = cmdRpP.ExecuteReader();
    if (dr.Read() && dr[0] != DBNull.Value) {
     fieldValue = dr[0].ToString();
    }
   }
   catch (Exception) { }
   finally { if (dr != null) dr.Close(); }
   return fieldValue;
  }
  /// <summary>
  /// Same path with an Int parameter. The first column is parsed as int, so a non-integer value, no
  /// row, a null or an error all give 0.
  /// </summary>
  public static int getSingleFieldP(string procedureName, string paramName, int paramValue) {
   int fieldValue = 0;
   SqlDataReader dr = null;
   try {
    cmdRpP.CommandText = procedureName;
    cmdRpP.Parameters.Clear();
    cmdRpP.Parameters.Add(paramName, SqlDbType.Int).Value = paramValue;
    dr = cmdRpP.ExecuteReader();
    if (dr.Read() && dr[0] != DBNull.Value) {
     fieldValue = int.Parse(dr[0].ToString());
    }
   }
   catch (Exception) { }
   finally { if (dr != null) dr.Close(); }
   return fieldValue;
  }
  /// <summary>
  /// Joins the three strings into SELECT field FROM table WHERE condition as given, so condition
  /// must be complete SQL with its own quotes, e.g. "fentry='finYear'". No row or a null value
  /// returns "0", not "", and callers such as setCompanyInfo receive that literal.
  /// </summary>
  public static string getSingleFieldT(string tableName, string fieldName, string condition) {
   string fieldValue = "0";
   SqlDataReader dr = null;
   try {
    cmdT.CommandText = "SELECT " + fieldName + " FROM " + tableName + " WHERE " + condition;
    dr = cmdT.ExecuteReader();
    if (dr.Read() && dr[0] != DBNull.Value) {
     fieldValue = dr[0].ToString();
    }
   }
   catch (Exception ex) {
     // On error the full exception is shown with the SQL text as caption, and "0" is still
     // returned.
     MessageBox.Show(ex.ToString(), cmdT.CommandText);
   }
   finally { if (dr != null) dr.Close(); }
   return fieldValue;
  }
  /// <summary>
  /// fieldValue is spliced in without quotes, so a text value must arrive with its own, e.g. "'Y'".
  /// Errors are rethrown to the caller, not hidden.
  /// </summary>
  public static void updateSingleFieldT(string tableName, string fieldName,
   string fieldValue, string condition) {
   try {
    cmdW.CommandText = "update " + tableName + " set " + fieldName + "="
    + fieldValue + " WHERE " + condition;
    cmdW.ExecuteNonQuery();
   }
   catch (Exception) { throw; }
  }
  /// <summary>
  /// Deletes every row matching condition. Errors, such as an empty condition leaving a bare WHERE,
  /// are rethrown to the caller.
  /// </summary>
  public static void deleteFromTable(string tableName, string condition) {
   try {
    cmdW.CommandText = "DELETE FROM " + tableName + " WHERE " + condition;
    cmdW.ExecuteNonQuery();
   }
   catch (Exception) { throw; }
  }

  /// <summary>
  /// Returns the number that starts at the first digit of the code, e.g. "ABC123" gives 123. A code
  /// without digits, or a null code, gives 0.
  /// </summary>
  public static int getItemId(string itemCode) {
   string prefix = "0";
   try {
    for (int i = 0; i < itemCode.Length; i++) {
     char achar = Convert.ToChar(itemCode.Substring(i, 1));
     if (char.IsDigit(achar)) {
      prefix = itemCode.Substring(i);
      break;
     }
    }
   }
   catch (Exception) { }
   // int.Parse sits outside the try, so every character after the first digit must be a digit:
   // "A1B" yields "1B" and throws to the caller.
   return int.Parse(prefix);
  }

  /// <summary>
  /// Reads the stored serial for this entry name and location and returns it with its trailing
  /// number raised by one, keeping the prefix.
  /// </summary>
  public static string getEntryNo(string entryNo, int locationId) {
   string fyearvalue = "";
   SqlDataReader dr = null;
   try {
    cmdR.CommandText = "select_entryValue_fromlocation";
    cmdR.Parameters.Clear();
    cmdR.Parameters.Add("@pFentry", SqlDbType.VarChar, 25).Value = entryNo;
    cmdR.Parameters.Add("@pLocationId", SqlDbType.Int).Value = locationId;
    dr = cmdR.ExecuteReader();
    if (dr.Read()) {
     fyearvalue = dr["entryValue"].ToString();
    }
    string foldervalue = "";
    string foldervalue1 = "0";
    // Scans from the right: each digit shortens the prefix, and the first non-digit cuts off the
    // number. "RC/0045" gives prefix "RC/" and number "0045", so the result is "RC/46" with the
    // leading zeros dropped.
    for (int i = fyearvalue.Length - 1; i >= 0; i--) {
     char achar = Convert.ToChar(fyearvalue.Substring(i, 1));
     if (!char.IsDigit(achar)) {
      foldervalue1 = fyearvalue.Substring(i + 1);
      break;
     }
     else {
      foldervalue = fyearvalue.Substring(0, i);
     }
    }
    // An all-digit value never meets a non-digit, so the prefix ends "" and the number is still
    // "0". The whole value then becomes the number, e.g. "99" gives "100".
    if (foldervalue == "" && foldervalue1 == "0") {
     foldervalue1 = fyearvalue.Substring(0, fyearvalue.Length);
    }
    // An empty number part, from a value ending in a letter or from no row, makes int.Parse throw.
    // The catch then returns fyearvalue as read, e.g. "AB" or "".
    foldervalue1 = (int.Parse(foldervalue1) + 1).ToString();
    fyearvalue = foldervalue + foldervalue1;
   }
   catch (Exception) { }
   finally { if (dr != null) dr.Close(); }
   return fyearvalue;
  }
  /// <summary>
  /// Splits at the first digit from the left instead: "SV12" becomes prefix "SV" and number "12",
  /// giving "SV13". A value without digits keeps the starting "0", so "SV" gives "SV1", and an
  /// empty or missing value gives "1".
  /// </summary>
  public static string getEntryNoFromServices(string entryNo) {
   string fyearvalue = "";
   SqlDataReader dr = null;
   try {
    cmdR.CommandText = "select_entryValue_fromServices";
    cmdR.Parameters.Clear();
    cmdR.Parameters.Add("@pServiceName", SqlDbType.VarChar).Value = entryNo;
    dr = cmdR.ExecuteReader();
    if (dr.Read()) {
     fyearvalue = dr["entryValue"].ToString();
    }
    string foldervalue = "";
    string foldervalue1 = "0";
    for (int i = 0; i < fyearvalue.Length; i++) {
     char achar = Convert.ToChar(fyearvalue.Substring(i, 1));
     if (char.IsDigit(achar)) {
      foldervalue1 = fyearvalue.Substring(i);
      break;
     }
     else {
      foldervalue = fyearvalue.Substring(0, (i + 1));
     }
    }
    foldervalue1 = (int.Parse(foldervalue1) + 1).ToString();
    fyearvalue = foldervalue + foldervalue1;
   }
   catch (Exception) { }
   finally { if (dr != null) dr.Close(); }
   return fyearvalue;
  }

  /// <summary>
  /// Returns headLength minus strLength spaces, e.g. spc(3, 8) gives five. When strLength is not
  /// smaller, the loop never runs and "" comes back.
  /// </summary>
  public static string spc(int strLength, int headLength) {
   string spaces = "";
   for (int i = 1; i <= (headLength - strLength); i++) {
    spaces = spaces + " ";
   }
   return spaces;
  }
  /// <summary>
  /// Picks a status code from up to three procedures on cmdR, always with location 1. Any error
  /// returns 0, which none of the listed codes use.
  /// </summary>
  public static int getBatchStockStatus(string batchNo, int itemId, int igId) {
   //1 = batch No Not exists
   //2 = NA batchNo Exists
   //3 = Batch No exists with stock = 0
   //4 = batch No exists with positive stock
   //5 = batch No not known

   int batchId = 0, returnValue = 0;
   int nao = 0;
   SqlDataReader dr = null;
   try {
    cmdR.CommandText = "select_batchId_on_itemId_IgId_batchNo";
    cmdR.Parameters.Clear();
    cmdR.Parameters.Add("@pItemId", SqlDbType.Int).Value = itemId;
    cmdR.Parameters.Add("@pIgId", SqlDbType.Int).Value = igId;
    cmdR.Parameters.Add("@pLocationId", SqlDbType.Int).Value = 1;
    cmdR.Parameters.Add("@pBatchNo", SqlDbType.VarChar, 20).Value = batchNo;

    // For an empty or "NA" batch only the batch lookup runs: no batchId gives 1, a found one gives
    // 5.
    if (batchNo == "" || batchNo == "NA") {
     dr = cmdR.ExecuteReader();
     if (dr.Read() && dr["batchId"] != DBNull.Value) {
      batchId = int.Parse(dr["batchId"].ToString());
     }
     // Closed here and not only in finally, because cmdR runs again below and this reader would
     // otherwise still be open.
     dr.Close();
     returnValue = batchId == 0 ? 1 : 5;
    }
    else {
     dr = cmdR.ExecuteReader();
     if (dr.Read() && dr["batchId"] != DBNull.Value) {
      batchId = int.Parse(dr["batchId"].ToString());
     }
     dr.Close();
     // A named batch with an id gives 4 at once. Without an id, the stock held under batch "NA" is
     // checked first.
     if (batchId == 0) {
      cmdR.CommandText = "select_stock_on_itemId_IgId_batchNo";
      cmdR.Parameters.Clear();
      cmdR.Parameters.Add("@pItemId", SqlDbType.Int).Value = itemId;
      cmdR.Parameters.Add("@pIgId", SqlDbType.Int).Value = igId;
      cmdR.Parameters.Add("@pLocationId", SqlDbType.Int).Value = 1;
      cmdR.Parameters.Add("@pBatchNo", SqlDbType.VarChar, 20).Value = "NA";
      dr = cmdR.ExecuteReader();
      if (dr.Read() && dr["stock"] != DBNull.Value) {
       nao = int.Parse(dr["stock"].ToString());
      }
      dr.Close();
      // Positive "NA" stock gives 2. Otherwise the existence check reuses the item, group and
      // location parameters with the real batch number put back in place of "NA": a count of 0
      // gives 1, any other count gives 3.
      if (nao > 0) returnValue = 2;
      else {
       cmdR.CommandText = "check_batchNoExists_on_itemId_IgId_batchNo";
       cmdR.Parameters["@pBatchNo"].Value = batchNo;
       // A null scalar makes ToString throw, which ends in the catch with 0.
       int nce = int.Parse(cmdR.ExecuteScalar().ToString());
       returnValue = nce == 0 ? 1 : 3;
      }
     }
     else {
      returnValue = 4;
     }
    }
   }
   catch (Exception) { }
   finally { if (dr != null) dr.Close(); }
   return returnValue;
  }

  /// <summary>
  /// Returns the procedure's TockenNo for the duty date and doctor, or "1" when that column is null
  /// or empty. No row or an error gives "". dutyDate is a string converted by the SmallDateTime
  /// parameter.
  /// </summary>
  public static string getNextTockenNo(string dutyDate, int doctorId) {
   string tockenNo = "";
   SqlDataReader dr = null;
   try {
    cmdR.CommandText = "select_nextTockenNo_on_DutyDate__DoctorId";
    cmdR.Parameters.Clear();
    cmdR.Parameters.Add("@pDutyDate", SqlDbType.SmallDateTime).Value = dutyDate;
    cmdR.Parameters.Add("@pDoctorId", SqlDbType.Int).Value = doctorId;
    dr = cmdR.ExecuteReader();
    if (dr.Read()) {
     if (dr["TockenNo"] == DBNull.Value || dr["TockenNo"].ToString() == "") {
      tockenNo = "1";
     }
     else {
      tockenNo = dr["TockenNo"].ToString();
     }
    }
   }
   catch (Exception) { }
   finally { if (dr != null) dr.Close(); }
   return tockenNo;
  }
  /// <summary>
  /// Same shape: a null or empty count becomes "0", and no row or an error gives "".
  /// </summary>
  public static string getTotalTockens(string dutyDate, int doctorId) {
   string tockens = "";
   SqlDataReader dr = null;
   try {
    cmdR.CommandText = "select_totalTockenNo_on_DutyDate__DoctorId";
    cmdR.Parameters.Clear();
    cmdR.Parameters.Add("@pDutyDate", SqlDbType.SmallDateTime, 25).Value = dutyDate;
    cmdR.Parameters.Add("@pDoctorId", SqlDbType.Int).Value = doctorId;
    dr = cmdR.ExecuteReader();
    if (dr.Read()) {
     if (dr["Tockens"] == DBNull.Value || dr["Tockens"].ToString() == "") {
      tockens = "0";
     }
     else {
      tockens = dr["Tockens"].ToString();
     }
    }
   }
   catch (Exception) { }
   finally { if (dr != null) dr.Close(); }
   return tockens;
  }

  /// <summary>
  /// Returns 0 for every input without running a query.
  /// </summary>
  public static int getBatchStockStatusz(string batchNo, int itemId, int igId) {
   int returnValue = 0;
   return returnValue;
  }
  /// <summary>
  /// Derives the 16-byte TripleDES key from the MD5 hash of the key's UTF-16 bytes and sets an IV
  /// of BlockSize/8 zero bytes, 8 for the 64-bit block. Both depend only on the key string, so
  /// Encryption and Decryption with the same key match.
  /// </summary>
  static TripleDES CreateDES(string key) {
   var md5 = new MD5CryptoServiceProvider();
   var des = new TripleDESCryptoServiceProvider();
   des.Key = md5.ComputeHash(Encoding.Unicode.GetBytes(key));
   des.IV = new byte[des.BlockSize / 8];
   return des;
  }
  /// <summary>
  /// Encrypts the UTF-16 bytes of the text and returns raw cipher bytes. Decryption takes a Base64
  /// string, so these bytes must be Base64-encoded before being passed back.
  /// </summary>
  public static byte[] Encryption(string PlainText, string key) {
   var des = CreateDES(key);
   ICryptoTransform ct = des.CreateEncryptor();
   byte[] input = Encoding.Unicode.GetBytes(PlainText);
   return ct.TransformFinalBlock(input, 0, input.Length);
  }

  /// <summary>
  /// Invalid Base64 throws a FormatException here, and nothing in this method catches it.
  /// </summary>
  public static string Decryption(string CypherText, string key) {
   byte[] b = Convert.FromBase64String(CypherText);
   var des = CreateDES(key);
   ICryptoTransform ct = des.CreateDecryptor();
   byte[] output = ct.TransformFinalBlock(b, 0, b.Length);
   return Encoding.Unicode.GetString(output);
  }

  /// <summary>
  /// Returns "Y" when fieldValue is not referenced, the message for the first referencing table
  /// otherwise, and "N" on any error. The deletions row for tableName holds three semicolon lists
  /// matched by position: column ids[i] of table foreignTables[i], with message msgs[i].
  /// </summary>
  public static string check4Deletion(string tableName, string fieldValue, string xtraCondition) {
   string strOk = "Y";
   SqlDataReader dr = null;
   int i = 0, totRows = 0;
   string resStr = "";
   string[] ids = { };
   string[] foreignTables = null;
   string[] msgs = null;
   try {
    cmdT.CommandText = "select * from deletions where tableName=@pTableName";
    cmdT.Parameters.Clear();
    cmdT.Parameters.Add("@pTableName", SqlDbType.VarChar).Value = tableName;
    dr = cmdT.ExecuteReader();
    if (dr.Read()) {
     resStr = dr["ids"].ToString();
     ids = resStr.Split(new char[] { ';' });
     resStr = dr["msgs"].ToString();
     msgs = resStr.Split(new char[] { ';' });
     resStr = dr["foreignTable"].ToString();
     foreignTables = resStr.Split(new char[] { ';' });
    }
    dr.Close();
    cmdT.Parameters.Clear();
    // With no deletions row, ids stays empty, the loop never runs and the result is "Y". Lists of
    // unequal length throw an index error, which gives "N".
    for (i = 0; i < ids.Length; i++) {
     // fieldValue and xtraCondition are joined in as SQL text, so text keys need their quotes and
     // xtraCondition must be a valid predicate. E.g. ids "a;b" with fieldValue 7 queries "a=7 AND
     // ..." and then "b=7 AND ...".
     cmdT.CommandText = "select count(*) from " + foreignTables[i]
      + " where " + ids[i] + "=" + fieldValue + " AND " + xtraCondition;
     dr = cmdT.ExecuteReader();
     if (dr.Read() && dr[0].ToString() != null) {
      totRows = int.Parse(dr[0].ToString());
      if (totRows > 0) {
       strOk = msgs[i];
       dr.Close();
       break;
      }
     }
     dr.Close();
    }
   }
   catch (Exception) { strOk = "N"; }
   return strOk;
  }
  /// <summary>
  /// currentTime must be integer text because it is parsed before the query. A non-number, no row
  /// or an error gives "".
  /// </summary>
  public static string currentRoomDetails(int ipId, string currentDate, string currentTime) {
   SqlDataReader dr = null;
   string valueStr = "";
   try {
    cmdR.CommandText = "select_current_RoomDetails_on_ipId";
    cmdR.Parameters.Clear();
    cmdR.Parameters.Add("@pIpId", SqlDbType.SmallInt).Value = ipId;
    cmdR.Parameters.Add("@pCurrentDate", SqlDbType.SmallDateTime).Value = currentDate;
    cmdR.Parameters.Add("@pCurrentTime", SqlDbType.Int).Value = int.Parse(currentTime);
    dr = cmdR.ExecuteReader();
    if (dr.Read()) {
     valueStr = dr["roomDetails"].ToString();
    }
   }
   catch (Exception) { }
   finally {
    if (dr != null) dr.Close();
   }
   return valueStr;
  }
  /// <summary>
  /// Loads the fentry/entryValue rows and copies five known entries into the static fields. Other
  /// entries are ignored, and fields with no row keep their defaults, such as "NA".
  /// </summary>
  public static void setCompanyInfo() {
   SqlDataReader dr = null;
   try {
    cmdR.CommandText = "get_company_info";
    cmdR.Parameters.Clear();
    dr = cmdR.ExecuteReader();
    while (dr.Read()) {
     if (dr["fentry"].ToString() == "companyName") {
      companyName = dr["entryValue"].ToString();
     }
     else if (dr["fentry"].ToString() == "secondLine") {
      secondLine = dr["entryValue"].ToString();
     }
     else if (dr["fentry"].ToString() == "thirdLine") {
      thirdLine = dr["entryValue"].ToString();
     }
     else if (dr["fentry"].ToString() == "dealerName") {
      dealerName = dr["entryValue"].ToString();
     }
     else if (dr["fentry"].ToString() == "dealsIn") {
      dealsIn = dr["entryValue"].ToString();
     }
    }
   }
   catch (Exception) { }
   finally { if (dr != null) dr.Close(); }
   // Separate try, so a failure above does not stop this part. Each getSingleFieldT call here
   // returns "0" for a missing entry.
   try {
    string z = getSingleFieldT("registryTable", "entryValue", "fentry='finYear'");
    mainCaption = companyName + " [" + z + "]";
    gCurrency = getSingleFieldT("registryTable", "entryValue", "fentry='currency'");
    dfLocation = getSingleFieldT("locationMaster", "location", "locationId=1");
    // pdfFontName holds the text "BaseFont." followed by the stored name, as a string.
    pdfFontName = "BaseFont." + getSingleFieldT("registryTable", "entryValue", "fentry='pdfFontName'");
    // The first four characters of finYear give the year whose April 1 becomes
    // CModule.beginFinYear. A shorter value or a non-numeric start throws to the outer catch,
    // which skips the cut-off date.
    CModule.beginFinYear = new DateTime(int.Parse(z.Substring(0, 4)), 4, 1);
    string osbcdate = getSingleFieldT("registryTable", "entryValue", "fentry='osbalancecutoffdate'");
    // The cut-off date is read by position as dd?mm?yyyy: characters 0-1 are the day, 3-4 the
    // month and 6-9 the year, with any separators. A bad value only shows the message.
    try { CModule.cutoffdate = new DateTime(int.Parse(osbcdate.Substring(6, 4)), int.Parse(osbcdate.Substring(3, 2)), int.Parse(osbcdate.Substring(0, 2))); }
    catch (Exception) { MessageBox.Show("Cut-off-Date Error..[see Voucher Entries->A/c Settings]", "[Contact Admin]", MessageBoxButtons.OK, MessageBoxIcon.Error); }
   }
   catch (Exception) { }
  }
  public static decimal getOpeningBalance2(int accId, string d, int locationId, int catId, int srcId) {
   decimal obdecimal = 0;
   string sDashboard = "N";
   string opFrmBeginDate = "";
   if (DateTime.Parse(d).CompareTo(CModule.cutoffdate) == 0 || DateTime.Parse(d).CompareTo(CModule.beginFinYear) == 0)
    sDashboard = "Y";
   else
    sDashboard = "N";

   opFrmBeginDate = sDashboard.Equals("Y") ?
    DateTime.Parse(d).ToLongDateString() : CModule.beginFinYear.ToLongDateString();

   try {
    cmdR.CommandText = "get_openingbalance";
    cmdR.Parameters.Clear();
    cmdR.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = accId;
    cmdR.Parameters.Add("@pOpDate", SqlDbType.SmallDateTime).Value = opFrmBeginDate;
    // @pDate is the day before d, sent as a long-date string in the current culture for the
    // parameter to convert.
    cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = DateTime.Parse(d).AddDays(-1).ToLongDateString();
    cmdR.Parameters.Add("@pOpEntry", SqlDbType.Char).Value = sDashboard;
    cmdR.Parameters.Add("@pCatId", SqlDbType.SmallInt).Value = catId;
    cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
    // A null scalar makes ToString throw, so the method returns 0.
    obdecimal = decimal.Parse(cmdR.ExecuteScalar().ToString());
   }
   catch (Exception) { }
   return obdecimal;
  }
  /// <summary>
  /// Like getOpeningBalance2, except the opening date is always the year start and "Y" is sent only
  /// when d equals it. Errors are shown in a message box and give 0.
  /// </summary>
  public static decimal getOpeningBalance(int accId, string d, int locationId, int catId, int srcId) {
   decimal obdecimal = 0;
   string sAllHeads = "";
   sAllHeads = DateTime.Parse(d).CompareTo(CModule.beginFinYear) == 0 ? "Y" : "N";
   try {
    cmdR.CommandText = "get_openingbalance";
    cmdR.Parameters.Clear();
    cmdR.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = accId;
    cmdR.Parameters.Add("@pOpDate", SqlDbType.SmallDateTime).Value = CModule.beginFinYear.ToLongDateString();
    cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = DateTime.Parse(d).AddDays(-1).ToLongDateString();
    cmdR.Parameters.Add("@pOpEntry", SqlDbType.Char).Value = sAllHeads;
    cmdR.Parameters.Add("@pCatId", SqlDbType.SmallInt).Value = catId;
    sAllHeads = cmdR.ExecuteScalar().ToString();
    // decimal.Parse with its default style rejects exponent notation, so a result such as "1E-05"
    // is read as 0 instead of failing.
    sAllHeads = sAllHeads.Contains("E-") ? "0" : sAllHeads;
    obdecimal = decimal.Parse(sAllHeads);
   }
   catch(Exception e) { MessageBox.Show(e.Message.ToString()); }
   return obdecimal;
  }
  public static float openingBalance(int accId, DateTime d, int locationId) {
   float obfloat = 0;
   string sAllHeads = "";
   SqlDataReader dr = null;
   sAllHeads = d.CompareTo(CModule.beginFinYear) != 0 ? "Y" : "N";
   try {
    cmdR.CommandText = "get_openingbalance";
    cmdR.Parameters.Clear();
    cmdR.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = accId;
    cmdR.Parameters.Add("@pOpDate", SqlDbType.SmallDateTime).Value = CModule.beginFinYear.ToLongDateString();
    cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = d.AddDays(-1).ToLongDateString();
    cmdR.Parameters.Add("@pOpeningEntry", SqlDbType.Char).Value = sAllHeads;
    dr = cmdR.ExecuteReader();
    if (dr.Read()) {
     obfloat = float.Parse(dr["opBalance"].ToString());
    }
   }
   catch (Exception) { }
   finally { if (dr != null) dr.Close(); }
   return obfloat;
  }
  /// <summary>
  /// Counts sysobjects rows whose id is the named object and which are procedures. Any nonzero
  /// count gives true, and an error gives false.
  /// </summary>
  private static bool procedureExists(string procedureName) {
   int totRows = 0;
   SqlDataReader dr = null;
   string strCds = "id = object_id(@pObjectName) and OBJECTPROPERTY(id, N'IsProcedure') = 1";
   try {
    cmdT.CommandText = "select count(*) from sysobjects where " + strCds;
    cmdT.Parameters.Clear();
    cmdT.Parameters.Add("@pObjectName", SqlDbType.NVarChar).Value = procedureName;
    dr = cmdT.ExecuteReader();
    if (dr.Read() && dr[0] != DBNull.Value) {
     totRows = int.Parse(dr[0].ToString());
    }
   }
   catch (Exception) { }
   finally { if (dr != null) dr.Close(); cmdT.Parameters.Clear(); }
   return totRows != 0 ? true : false;
  }
  /// <summary>
  /// Same check, testing the object for IsTable.
  /// </summary>
  private static bool tableExists(string tableName) {
   int totRows = 0;
   SqlDataReader dr = null;
   string strCds = "id = object_id(@pObjectName) and OBJECTPROPERTY(id, N'IsTable') = 1";
   try {
    cmdT.CommandText = "select count(*) from sysobjects where " + strCds;
    cmdT.Parameters.Clear();
    cmdT.Parameters.Add("@pObjectName", SqlDbType.NVarChar).Value = tableName;
    dr = cmdT.ExecuteReader();
    if (dr.Read() && dr[0] != DBNull.Value) {
     totRows = int.Parse(dr[0].ToString());
    }
   }
   catch (Exception) { }
   finally { if (dr != null) dr.Close(); cmdT.Parameters.Clear(); }
   return totRows != 0 ? true : false;
  }
  /// <summary>
  /// Same lookup as the three-argument overload without the extra AND condition: "Y" when
  /// unreferenced, the first matching message otherwise, and "N" on error.
  /// </summary>
  public static string check4Deletion(string tableName, string fieldValue) {
   string strOk = "Y";
   SqlDataReader dr = null;
   int i = 0, totRows = 0;
   string resStr = "";
   string[] ids = { };
   string[] foreignTables = null;
   string[] msgs = null;
   try {
    cmdT.CommandText = "select * from deletions where tableName=@pTableName";
    cmdT.Parameters.Clear();
    cmdT.Parameters.Add("@pTableName", SqlDbType.VarChar).Value = tableName;
    dr = cmdT.ExecuteReader();
    if (dr.Read()) {
     resStr = dr["ids"].ToString();
     ids = resStr.Split(new char[] { ';' });
     resStr = dr["msgs"].ToString();
     msgs = resStr.Split(new char[] { ';' });
     resStr = dr["foreignTable"].ToString();
     foreignTables = resStr.Split(new char[] { ';' });

    }
    dr.Close();
    cmdT.Parameters.Clear();
    for (i = 0; i < ids.Length; i++) {
     cmdT.CommandText = "select count(*) from " + foreignTables[i]
      + " where " + ids[i] + "=" + fieldValue;
     dr = cmdT.ExecuteReader();
     if (dr.Read() && dr[0].ToString() != null) {
      totRows = int.Parse(dr[0].ToString());
      if (totRows > 0) {
       strOk = msgs[i];
       dr.Close();
       break;
      }
     }
     dr.Close();
    }
   }
   catch (Exception) { strOk = "N"; }
   return strOk;
  }
  /// <summary>
  /// Writes KeyValue into the appSettings entry whose key equals KeyName in two files: the running
  /// domain's configuration file and School.exe.config in the startup folder. A key found nowhere
  /// leaves the values as they were, but the files are still saved, and any error stops the update
  /// silently.
  /// </summary>
  public static void UpdateAppSettings(string KeyName, string KeyValue) {
   try {
    XmlDocument xmldoc = new XmlDocument();
    // With XmlResolver null, external references such as a DTD are not fetched during Load.
    xmldoc.XmlResolver = null;
    xmldoc.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
    foreach (XmlElement xmlelem in xmldoc.DocumentElement) {
     if (xmlelem.Name == "appSettings") {
      foreach (XmlNode xmlnode in xmlelem.ChildNodes) {
       // Attributes[0] is taken as the key and Attributes[1] as the value, so each child needs two
       // attributes. A comment node has no attributes, which throws and ends the update there.
       if (xmlnode.Attributes[0].Value.ToString().Equals(KeyName)) {
        xmlnode.Attributes[1].Value = KeyValue;
        break;
       }
      }
     }
    }
    xmldoc.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
    // RefreshSection drops the cached appSettings so later ConfigurationManager reads in this
    // process see the new value.
    ConfigurationManager.RefreshSection("appSettings");
    xmldoc.Load(Application.StartupPath + "\\School.exe.config");
    foreach (XmlElement xmlelem in xmldoc.DocumentElement) {
     if (xmlelem.Name == "appSettings") {
      foreach (XmlNode xmlnode in xmlelem.ChildNodes) {
       if (xmlnode.Attributes[0].Value.ToString().Equals(KeyName)) {
        xmlnode.Attributes[1].Value = KeyValue;
        break;
       }
      }
     }
    }
    xmldoc.Save(Application.StartupPath + "\\School.exe.config");
   }
   catch (Exception) { }
  }
  /// <summary>
  /// Splits the stored serial as getEntryNo does, then the slNoFollowsYear registry entry decides
  /// which part grows: "1" raises the trailing number.
  /// </summary>
  public static string getEntryNoWithYear(string entryNo, int locationId) {
   string fyearvalue = "";
   SqlDataReader dr = null;
   string withyear = "0";
   try {
    withyear = getSingleFieldT("registryTable", "entryValue", "fentry='slNoFollowsYear'");
    cmdR.CommandText = "select_entryValue_fromlocation";
    cmdR.Parameters.Clear();
    cmdR.Parameters.Add("@pFentry", SqlDbType.VarChar).Value = entryNo;
    cmdR.Parameters.Add("@pLocationId", SqlDbType.Int).Value = locationId;
    dr = cmdR.ExecuteReader();
    if (dr.Read()) {
     fyearvalue = dr["entryValue"].ToString();
    }
    string foldervalue = "";
    string foldervalue1 = "0";
    for (int i = fyearvalue.Length - 1; i >= 0; i--) {
     char achar = Convert.ToChar(fyearvalue.Substring(i, 1));
     if (!char.IsDigit(achar)) {
      foldervalue1 = fyearvalue.Substring(i + 1);
      break;
     }
     else {
      foldervalue = fyearvalue.Substring(0, i);
     }
    }
    if (foldervalue == "" && foldervalue1 == "0") {
     foldervalue1 = fyearvalue.Substring(0, fyearvalue.Length);
    }
    // Otherwise, a prefix holding "/" loses its last character and is parsed and raised, so it
    // must be digits ending in "/": "12/5" gives "13/5". Any other prefix with "/" fails to parse,
    // and the value is returned as read.
    if (withyear == "1")
     foldervalue1 = (int.Parse(foldervalue1) + 1).ToString();
    else if (foldervalue.Contains("/")) {
     foldervalue = foldervalue.Substring(0, foldervalue.Length - 1);
     foldervalue = (int.Parse(foldervalue) + 1).ToString() + "/";
    }
    else
     foldervalue1 = (int.Parse(foldervalue1) + 1).ToString();
    fyearvalue = foldervalue + foldervalue1;
   }
   catch (Exception) { }
   finally { if (dr != null) dr.Close(); }
   return fyearvalue;
  }
  /// <summary>
  /// Same query as the five-argument overload, read through the reader's opBalance column. No row
  /// or any error gives 0 silently.
  /// </summary>
  public static decimal getOpeningBalance(int accId, string d, int locationId, int catId) {
   decimal obdecimal = 0;
   string sAllHeads = "";
   SqlDataReader dr = null;
   sAllHeads = DateTime.Parse(d).CompareTo(CModule.beginFinYear) == 0 ? "Y" : "N";
   try {
    cmdR.CommandText = "get_openingbalance";
    cmdR.Parameters.Clear();
    cmdR.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = accId;
    cmdR.Parameters.Add("@pOpDate", SqlDbType.SmallDateTime).Value = CModule.beginFinYear.ToLongDateString();
    cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = DateTime.Parse(d).AddDays(-1).ToLongDateString();
    cmdR.Parameters.Add("@pOpEntry", SqlDbType.Char).Value = sAllHeads;
    cmdR.Parameters.Add("@pCatId", SqlDbType.SmallInt).Value = catId;
    dr = cmdR.ExecuteReader();
    if (dr.Read()) {
     obdecimal = decimal.Parse(dr["opBalance"].ToString());
    }
    dr.Close();
   }
   catch (Exception) { }
   finally { if (dr != null) dr.Close(); }
   return obdecimal;
  }
  /// <summary>
  /// Applies the same rule to the given string instead of a stored one, still reading
  /// slNoFollowsYear. On error the input comes back unchanged.
  /// </summary>
  public static string getNetRefNoWithYear(string entryNo) {
   string fyearvalue = entryNo;
   string withyear = "0";
   try {
    withyear = getSingleFieldT("registryTable", "entryValue", "fentry='slNoFollowsYear'");
    string foldervalue = "";
    string foldervalue1 = "0";
    for (int i = fyearvalue.Length - 1; i >= 0; i--) {
     char achar = Convert.ToChar(fyearvalue.Substring(i, 1));
     if (!char.IsDigit(achar)) {
      foldervalue1 = fyearvalue.Substring(i + 1);
      break;
     }
     else {
      foldervalue = fyearvalue.Substring(0, i);
     }
    }
    if (foldervalue == "" && foldervalue1 == "0") {
     foldervalue1 = fyearvalue.Substring(0, fyearvalue.Length);
    }
    if (withyear == "1")
     foldervalue1 = (int.Parse(foldervalue1) + 1).ToString();
    else if (foldervalue.Contains("/")) {
     foldervalue = foldervalue.Substring(0, foldervalue.Length - 1);
     foldervalue = (int.Parse(foldervalue) + 1).ToString() + "/";
    }
    else
     foldervalue1 = (int.Parse(foldervalue1) + 1).ToString();
    fyearvalue = foldervalue + foldervalue1;
   }
   catch (Exception) { }
   return fyearvalue;
  }
  /// <summary>
  /// Uses its own SqlCommand on con, so cmdT's text and parameters are untouched. The batch returns
  /// 'Y' when sys.columns has the column on that table. Null names go as DBNull and match nothing,
  /// giving false, as any error does.
  /// </summary>
  public static bool fieldExists(string tableName, string columName) {
   SqlCommand cmd = new SqlCommand();
   string val = "N";
   try {
    cmd.Connection = con;
    cmd.CommandText = "declare @pRetValue char(1);set @pRetValue='N'; IF EXISTS(SELECT * FROM"
                     + " sys.columns WHERE Name = @pColumnName AND Object_ID = Object_ID(@pTableName)) BEGIN"
                     + " set @pRetValue='Y';END SELECT @pRetValue";
    cmd.Parameters.Add("@pColumnName", SqlDbType.NVarChar).Value = (object)columName ?? DBNull.Value;
    cmd.Parameters.Add("@pTableName", SqlDbType.NVarChar).Value = (object)tableName ?? DBNull.Value;
    val = cmd.ExecuteScalar().ToString();
   }
   catch (Exception) { }
   return !val.Equals("N") ? true : false;
  }
  /// <summary>
  /// Same rule with the slNoFollowsYear value passed in, so no query runs. "12/5" with "0" gives
  /// "13/5", and with "1" gives "12/6".
  /// </summary>
  public static string getEntryNoWithYear2(string entryNo, string slNoFollowsYear) {
   string fyearvalue = entryNo;
   string foldervalue = "";
   string foldervalue1 = "0";
   try {
    for (int i = fyearvalue.Length - 1; i >= 0; i--) {
     char achar = Convert.ToChar(fyearvalue.Substring(i, 1));
     if (!char.IsDigit(achar)) {
      foldervalue1 = fyearvalue.Substring(i + 1);
      break;
     }
     else {
      foldervalue = fyearvalue.Substring(0, i);
     }
    }
    if (foldervalue == "" && foldervalue1 == "0") {
     foldervalue1 = fyearvalue.Substring(0, fyearvalue.Length);
    }
    if (slNoFollowsYear == "1")
     foldervalue1 = (int.Parse(foldervalue1) + 1).ToString();
    else if (foldervalue.Contains("/")) {
     foldervalue = foldervalue.Substring(0, foldervalue.Length - 1);
     foldervalue = (int.Parse(foldervalue) + 1).ToString() + "/";
    }
    else
     foldervalue1 = (int.Parse(foldervalue1) + 1).ToString();
    fyearvalue = foldervalue + foldervalue1;
   }
   catch (Exception) { }
   return fyearvalue;
  }
  /// <summary>
  /// Builds a plain-text list: a header, then one line per row with a serial number, the
  /// designation in title case and the staff column, then a footer naming where designations are
  /// changed.
  /// </summary>
  public static string getDesignations() {
   SqlDataReader dr = null;
   int srno = 0;
   string resStr = CModule.Ljj("S#", 4) + "Designation\n";
   TextInfo ti = null;
   // ToTitleCase leaves all-capital words as they are, so the text is lowered first: "SENIOR
   // TEACHER" becomes "Senior Teacher". The fixed en-US culture gives the same casing on every
   // machine.
   ti = new CultureInfo("en-us", false).TextInfo;
   try {
    cmdR.CommandText = "get_designations_staff_labour";
    cmdR.Parameters.Clear();
    dr = cmdR.ExecuteReader();
    while (dr.Read()) {
     srno = srno + 1;
     resStr = resStr + CModule.Ljj(srno.ToString(), 4) + " "
     + ti.ToTitleCase(ti.ToLower(dr["designation"].ToString())) + " "
     + dr["staff"].ToString() + "\n";
    }
    dr.Close();
   }
   catch (Exception) {}
   // After an error, the lines built so far are still returned with the footer.
   return resStr + "\n [To Change, including Listing Order, HR Management->Staff/Labourers->Designations]";
  }
 }//eof DbModule
}//eof namespace
