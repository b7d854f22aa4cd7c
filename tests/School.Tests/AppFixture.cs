using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace School.Tests
{
    /// <summary>The program as its start joins it: the SQL Server stand-in on a new database made from db/,
    /// DbModule.connect(), the login, setCompanyInfo() and a shown MainForm.</summary>
    public sealed class AppFixture : IDisposable
    {
        public const string User = "manager", Password = "manager";
        public static readonly string Root = FindRoot();
        /// <summary>This run's folder for the stand-ins' data and the tests' files, removed at the end.</summary>
        public static readonly string Temp = Path.Combine(Path.GetTempPath(), "school-tests-" + Guid.NewGuid().ToString("N"));
        readonly Process server;
        public readonly string ConnectResult;
        public readonly MainForm Main;
        /// <summary>Texts of the message boxes the program showed, answered with <see cref="Answer"/>.</summary>
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.Yes;
        readonly Timer boxes = new Timer { Interval = 30 };

        public AppFixture()
        {
            string data = NewTempDir("data");
            server = StartServer(data);
            boxes.Tick += AnswerBoxes;
            boxes.Start();
            Registry.CurrentUser.CreateSubKey(@"Control Panel\International").Close();
            // The forms load pictures from Application.StartupPath + "\\Images\\" (the test host's folder
            // here): Mono's libgdiplus takes that as one literal file name, while file streams under
            // MONO_IOMAP find it in an Images folder; both are made, as the build does beside School.exe.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Images"));
            foreach (var img in Directory.GetFiles(Path.Combine(Root, "Images")))
            {
                File.Copy(img, Path.Combine(Application.StartupPath, "Images", Path.GetFileName(img)), true);
                Process.Start(new ProcessStartInfo("cp", "\"" + img + "\" \"" + Application.StartupPath + "\\Images\\" + Path.GetFileName(img) + "\"") { UseShellExecute = false }).WaitForExit();
            }
            ConnectResult = DbModule.connect();
            int userId = Login.check(User, Password);
            Assert.True(userId > 0, "login of the seeded user");
            Login.logOn(userId, 1);
            DbModule.setCompanyInfo();
            CModule.systemDate = DateTime.Today;
            Main = new MainForm();
            Main.Show();
            Application.DoEvents();
        }

        /// <summary>Answers the modal message boxes (Mono's MessageBoxForm) while the code waits on them.</summary>
        void AnswerBoxes(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f.GetType().Name != "MessageBoxForm" || !f.Visible) continue;
                var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Messages.Add((string)text?.GetValue(f));
                var buttons = f.Controls.OfType<Button>().ToList();
                (buttons.FirstOrDefault(b => b.DialogResult == Answer || b.Text.Replace("&", "") == Answer.ToString())
                    ?? buttons.FirstOrDefault(b => b.Text.Replace("&", "") == "OK") ?? buttons.First()).PerformClick();
            }
        }

        /// <summary>A new folder of this run's <see cref="Temp"/>.</summary>
        public static string NewTempDir(string name)
        {
            string dir = Path.Combine(Temp, name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static string FindRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "School.sln"))) dir = dir.Parent;
            return dir.FullName;
        }

        static Process StartServer(string data) =>
            StartStandIn("SqlServer", "--data \"" + data + "\" --scripts \"" + Path.Combine(Root, "db") + "\" --exit-with-stdin");

        /// <summary>The SMTP stand-in on port 587, where the mail server name the forms use resolves (an /etc/hosts line).</summary>
        public static Process StartSmtp(string dir) => StartStandIn("Smtp", "--port 587 --host smtp.gmail.com --dir \"" + dir + "\"");

        /// <summary>The SMS gateway stand-in: each request the SMS pages send becomes a file in dir.</summary>
        public static Process StartSms(int port, string dir) => StartStandIn("Sms", "--port " + port + " --dir \"" + dir + "\"");

        /// <summary>Starts a built stand-in of stubs/ and waits until it says it is listening.</summary>
        static Process StartStandIn(string name, string args)
        {
            string dll = Path.Combine(Root, "stubs/" + name + "/bin/Debug/net10.0/" + name + ".dll");
            var psi = new ProcessStartInfo("dotnet", "\"" + dll + "\" " + args)
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            var p = Process.Start(psi);
            string line;
            while ((line = p.StandardOutput.ReadLine()) != null && !line.Contains("listening")) { }
            Assert.NotNull(line);
            new System.Threading.Thread(() => { while (p.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();
            p.BeginErrorReadLine();
            return p;
        }

        /// <summary>Opens a form the way a menu entry does: the class by name, its mode as Tag, as an MDI child.</summary>
        public Form Open(string className, string mode)
        {
            var f = Main.openMenuForm(className + ";" + className + ";1;" + mode);
            Application.DoEvents();
            return f;
        }

        /// <summary>Opens a form as Open does, with another user logged in; the user before is put back.</summary>
        public Form OpenAs(short user, string className, string mode)
        {
            short before = DbModule.loginUserId;
            DbModule.loginUserId = user;
            try { return Open(className, mode); }
            finally { DbModule.loginUserId = before; }
        }

        /// <summary>Rows the stand-in holds, read on a connection of the test's own.</summary>
        public static DataTable Query(string sql)
        {
            var t = new DataTable();
            using (var c = new SqlConnection(DbModule.con.ConnectionString))
            using (var a = new SqlDataAdapter(sql, c)) a.Fill(t);
            return t;
        }

        public static object Scalar(string sql)
        {
            var t = Query(sql);
            return t.Rows.Count == 0 ? null : t.Rows[0][0];
        }

        public void Dispose()
        {
            boxes.Stop();
            try { Main.Close(); DbModule.con.Close(); } catch { }
            try { if (!server.HasExited) { server.Kill(); server.WaitForExit(5000); } } catch { }
            try { Directory.Delete(Temp, true); } catch { }
        }
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppFixture> { }
}
