/*
 * Opens a SQL Server Express connection from app settings, prepares shared command objects on it,
 * sets the current user's registry date formats, then runs a chain of database configuration steps
 * and returns a status string. The connection, the commands and sqlmode are static fields, so
 * connect must run before anything that uses them.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Management;

namespace School
{
    public static partial class DbModule
    {
        /// <summary>
        /// Stays open after connect returns so the command objects below can keep using it.
        /// </summary>
        public static SqlConnection con;
        static SqlCommand cmdR;
        static SqlCommand cmdW;
        /// <summary>
        /// connect sets cmdR and cmdRpP to stored procedure type, while cmdT and cmdW keep the
        /// default text type.
        /// </summary>
        static SqlCommand cmdRpP;
        static SqlCommand cmdT;

        public static String sqlmode;

        /// <summary>
        /// Common method to esatblish database connection.
        /// </summary>
        public static String connect()
        {

            // "C" marks that no connection exists yet, and the catch block checks for it.
            String connection = "C";
            try
            {
                String databaseName = ConfigurationManager.AppSettings["dbName"];
                String serverName = ConfigurationManager.AppSettings["serverName"];
                String conStr;
                // If the sqlAuthentication key is missing, Equals on null throws before any
                // connection, so "C" is returned.
                if (ConfigurationManager.AppSettings["sqlAuthentication"].Equals("1"))
                {
                    // The instance name is appended to the server, so serverName "PC1" gives
                    // "PC1\SQLEXPRESS".
                    conStr = "Server=" + serverName +  "\\SQLEXPRESS;database=" + databaseName + ";uid=sa;pwd=<password>"; 
                    // Both branches set "0", so sqlmode does not show which authentication was
                    // chosen.
                    sqlmode = "0";
                }
                else
                {
                    conStr =  "Data Source=" + serverName + "\\SQLEXPRESS;database=" + databaseName + ";Integrated Security=true;";
                    sqlmode = "0";
                }
                con = new SqlConnection(conStr);
                con.Open();

                cmdR = new SqlCommand();
                cmdR.Connection = con;
                cmdR.CommandType = CommandType.StoredProcedure;

                cmdRpP = new SqlCommand();
                cmdRpP.Connection = con;
                cmdRpP.CommandType = CommandType.StoredProcedure;

                cmdT = new SqlCommand();
                cmdT.Connection = con;

                cmdW = new SqlCommand();
                cmdW.Connection = con;
                // "D" marks a ready connection, so later failures in the registry or configuration
                // steps are returned as "Q" plus the message.
                connection = "D";
                // OpenSubKey returns null if the key is absent, so SetValue would then throw and
                // be reported as "Q".
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Control Panel\International", true);
                regKey.SetValue("sShortDate", "dd/MM/yyyy");
                regKey.SetValue("sLongDate", "dddd,MMMM dd,yyyy");

                // Each step overwrites the status, so only the last step's result is returned; an
                // exception in any step skips the rest and returns "Q" with its message.
                connection = configureDatabase();
                connection = configureDatabase2();
                connection = configureDatabase3();
                connection = configureDatabase32();
                connection = configureDatabase33();
                connection = configureDatabase4();
            }
            catch (Exception ex)
            {
                // "C" stays when no connection was made; past that the failure is told as "Q".
                if (!connection.Equals("C")) connection = "Q" + ex.Message.ToString();
            }
            // The result is "C", "Q" followed by an error message, or whatever configureDatabase4
            // returned.
            return connection;
        }

    }
}
