// SQL Server stand-in: the contract between the TDS front end (Tds/) and the T-SQL engine (Engine/).
// The front end decodes requests into these calls and encodes the results as TDS tokens.
using System;
using System.Collections.Generic;

namespace SqlServerStandIn.Engine
{
    /// <summary>SQL Server type of a column, parameter or value.</summary>
    public enum SqlType { Int, SmallInt, TinyInt, BigInt, Bit, Decimal, Money, Float, Real, DateTime, SmallDateTime, Date, Char, VarChar, NChar, NVarChar, Text, NText, VarBinary, Image, UniqueIdentifier }

    public sealed class ColumnInfo
    {
        public string Name = "";
        public SqlType Type;
        /// <summary>Character or byte length for char/binary types; -1 for (max).</summary>
        public int MaxLength;
        public byte Precision;
        public byte Scale;
        public bool Nullable = true;
    }

    public sealed class ResultSet
    {
        public List<ColumnInfo> Columns = new List<ColumnInfo>();
        /// <summary>Values as .NET objects: int, short, byte, long, bool, decimal, double, float, DateTime, string, byte[], Guid; DBNull.Value or null for NULL.</summary>
        public List<object[]> Rows = new List<object[]>();
    }

    public sealed class SqlError
    {
        public int Number;
        public byte Class = 16;
        public byte State = 1;
        public string Message = "";
        public string Procedure = "";
        public int Line = 1;
    }

    /// <summary>One item of a response, in the order the statements produced it.</summary>
    public abstract class ResultItem { }
    public sealed class RowsItem : ResultItem { public ResultSet Set = new ResultSet(); }
    /// <summary>A statement that counts rows (INSERT/UPDATE/DELETE, SELECT): DONE/DONEINPROC with this count.</summary>
    public sealed class CountItem : ResultItem { public long Count; }
    public sealed class ErrorItem : ResultItem { public SqlError Error = new SqlError(); }
    public sealed class InfoItem : ResultItem { public SqlError Info = new SqlError(); }

    public sealed class Param
    {
        /// <summary>With its '@'.</summary>
        public string Name = "";
        public SqlType Type;
        public int MaxLength;
        public byte Precision;
        public byte Scale;
        public object Value = DBNull.Value;
        public bool IsOutput;
    }

    public sealed class BatchResult
    {
        public List<ResultItem> Items = new List<ResultItem>();
        /// <summary>For RPC: the output parameters after the call, in the order received.</summary>
        public List<Param> Outputs = new List<Param>();
        /// <summary>For RPC: the procedure's RETURN value (0 when it returns none).</summary>
        public int? ReturnStatus;
        /// <summary>Set when the database of the session changed (USE, login).</summary>
        public string NewDatabase;
    }

    public interface ISqlEngine
    {
        /// <summary>Opens a session on a database; it is created from db/*.sql when it does not exist yet.
        /// Throws SqlEngineException (number 4060) when the name is invalid.</summary>
        ISqlSession OpenSession(string database);
    }

    public interface ISqlSession : IDisposable
    {
        string Database { get; }
        /// <summary>A T-SQL batch (SQLBatch packet).</summary>
        BatchResult ExecuteBatch(string sql);
        /// <summary>An RPC call: a procedure by name, or sp_executesql (first parameter the statement, second the declarations, then the values).</summary>
        BatchResult ExecuteRpc(string procedureName, IList<Param> parameters);
        void BeginTransaction();
        void CommitTransaction();
        void RollbackTransaction();
        bool InTransaction { get; }
    }

    public sealed class SqlEngineException : Exception
    {
        public SqlError Error;
        public SqlEngineException(SqlError error) : base(error.Message) { Error = error; }
    }
}
