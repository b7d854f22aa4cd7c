// Stands in for the outside HTTP SMS gateway that the SMS pages send to (CModule.apicall: a GET with the
// user, password, sender, numbers and message as query pairs, whose names and URL are the SMS settings in
// companytablesms). It keeps each request as a file and answers "OK <n>"; the callers count any answer
// other than "0" as sent.
//
// Usage: dotnet Sms.dll [--port 8070] [--dir /tmp/sms]
// Listens on 127.0.0.1 only. Each request: <dir>/sms-<n>.txt, the path on its first line, then one
// "name=value" line per query pair, URL-decoded.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace SmsStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port = 8070;
            string dir = Path.Combine(Path.GetTempPath(), "sms");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--dir": dir = args[i + 1]; break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            Directory.CreateDirectory(dir);
            int counter = Directory.GetFiles(dir, "sms-*.txt").Length;
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("SMS gateway stand-in listening on http://127.0.0.1:" + port + "/, keeping requests in " + dir);
            while (true)
            {
                var c = listener.GetContext();
                int n = ++counter;
                var lines = new[] { c.Request.Url.AbsolutePath }.Concat(c.Request.Url.Query.TrimStart('?').Split('&')
                    .Where(p => p.Length > 0).Select(p => WebUtility.UrlDecode(p)));
                File.WriteAllLines(Path.Combine(dir, "sms-" + n + ".txt"), lines);
                byte[] answer = Encoding.ASCII.GetBytes("OK " + n);
                c.Response.ContentType = "text/plain";
                c.Response.OutputStream.Write(answer, 0, answer.Length);
                c.Response.Close();
            }
        }
    }
}
