// Part of the SQL Server stand-in: the engine (databases as SQLite files) and its sessions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn.Engine
{
    public sealed class SqlEngine : ISqlEngine
    {
        internal readonly string DataFolder, ScriptsFolder;
        readonly Dictionary<string, DbState> dbs = new Dictionary<string, DbState>(StringComparer.OrdinalIgnoreCase);

        public SqlEngine(string dataFolder, string scriptsFolder)
        {
            DataFolder = Path.GetFullPath(dataFolder); ScriptsFolder = scriptsFolder;
            Directory.CreateDirectory(DataFolder);
        }

        public ISqlSession OpenSession(string database)
        {
            var db = Db(database);
            return new Session(this, db);
        }

        internal DbState Db(string database)
        {
            if (string.IsNullOrWhiteSpace(database)) database = "master";
            if (!Regex.IsMatch(database, @"^[A-Za-z0-9_\-\. ]+$") || database.Contains(".."))
                throw new SqlEngineException(new SqlError { Number = 4060, Class = 11, Message = "Cannot open database \"" + database + "\" requested by the login. The login failed." });
            DbState db;
            lock (dbs)
            {
                if (!dbs.TryGetValue(database, out db))
                {
                    var existing = Directory.GetFiles(DataFolder, "*.db").FirstOrDefault(f => Path.GetFileNameWithoutExtension(f).Equals(database, StringComparison.OrdinalIgnoreCase));
                    db = new DbState { Name = existing != null ? Path.GetFileNameWithoutExtension(existing) : database, Path = existing ?? Path.Combine(DataFolder, database + ".db") };
                    dbs[database] = db;
                }
            }
            lock (db.Lock)
            {
                if (!db.Ready)
                {
                    bool create = !File.Exists(db.Path);
                    if (create) CreateDatabase(db);
                    db.Ready = true;
                }
            }
            return db;
        }

        void CreateDatabase(DbState db)
        {
            var tmp = db.Path + ".new";
            if (File.Exists(tmp)) File.Delete(tmp);
            using (var s = new Session(this, db, tmp))
            {
                s.InitCatalog();
                if (!db.Name.Equals("master", StringComparison.OrdinalIgnoreCase) && ScriptsFolder != null && Directory.Exists(ScriptsFolder))
                {
                    foreach (var f in Directory.GetFiles(ScriptsFolder, "*.sql").OrderBy(x => Path.GetFileName(x), StringComparer.Ordinal))
                    {
                        foreach (var batch in SplitBatches(File.ReadAllText(f)))
                        {
                            if (batch.Trim().Length == 0) continue;
                            var r = s.ExecuteBatch(batch);
                            var err = r.Items.OfType<ErrorItem>().FirstOrDefault();
                            if (err != null)
                                Console.Error.WriteLine("[engine] " + Path.GetFileName(f) + ": error " + err.Error.Number + ": " + err.Error.Message + "\n  in: " + batch.Trim().Split('\n')[0]);
                        }
                    }
                }
                s.CloseConnection();
            }
            SqliteConnection.ClearAllPools();
            File.Move(tmp, db.Path, true);
        }

        public static IEnumerable<string> SplitBatches(string text)
        {
            var cur = new System.Text.StringBuilder();
            foreach (var line in text.Replace("\r\n", "\n").Split('\n'))
            {
                // Only a line holding GO alone ends a batch in this stub, while sqlcmd also
                // accepts a repeat count such as GO 5, which this stub keeps as ordinary text
                // inside the batch.
                if (Regex.IsMatch(line, @"^\s*GO\s*$", RegexOptions.IgnoreCase)) { yield return cur.ToString(); cur.Clear(); }
                else cur.Append(line).Append('\n');
            }
            yield return cur.ToString();
        }

        internal string MapPath(string p)
        {
            var m = Regex.Match(p, @"^([A-Za-z]):[\\/](.*)$");
            if (m.Success) p = Path.Combine(DataFolder, "drives", m.Groups[1].Value.ToLowerInvariant(), m.Groups[2].Value.Replace('\\', '/'));
            else p = p.Replace('\\', '/');
            var dir = Path.GetDirectoryName(Path.GetFullPath(p));
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            return p;
        }
    }

    internal sealed class DbState
    {
        public string Name, Path; public bool Ready;
        public readonly object Lock = new object();
        public readonly List<Session> Sessions = new List<Session>();
    }
}
