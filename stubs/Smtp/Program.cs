// Stands in for the outside SMTP mail server (submission port 587 with STARTTLS and AUTH) that ItemsSearch's
// e-mail button sends the stock report to; it keeps each message, and each attachment, as files.
//
// Usage: dotnet Smtp.dll [--port 587] [--dir /tmp/smtp-mail] [--host <name the client connects to>]
// Listens on 127.0.0.1 only. The client's mail server name must resolve to 127.0.0.1 (an /etc/hosts line).
// For STARTTLS a self-signed certificate for --host is made on the first start in <dir> (server.pfx, kept for
// later starts) and written to <dir>/server.crt (PEM) for the client to trust (Mono: cert-sync --user server.crt). Any AUTH PLAIN/LOGIN user and password is accepted.
// Each message: <dir>/mail-<n>.eml, its first lines "X-Stand-In:", "X-Envelope-From:" and "X-Envelope-To:",
// then the data as received; each attachment: <dir>/mail-<n>.<file name>.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace SmtpStandIn
{
    static class Program
    {
        static string dir = Path.Combine(Path.GetTempPath(), "smtp-mail");
        static string host = "localhost";
        static X509Certificate2 cert;
        static int counter;

        static int Main(string[] args)
        {
            int port = 587;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--dir": dir = args[i + 1]; break;
                    case "--host": host = args[i + 1]; break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            Directory.CreateDirectory(dir);
            AllowOldTls();
            string pfx = Path.Combine(dir, "server.pfx");
            if (File.Exists(pfx)) cert = X509CertificateLoader.LoadPkcs12FromFile(pfx, null);
            if (cert == null || cert.GetNameInfo(X509NameType.DnsName, false) != host)
            {
                cert = MakeCertificate(host);
                File.WriteAllBytes(pfx, cert.Export(X509ContentType.Pfx));
            }
            File.WriteAllText(Path.Combine(dir, "server.crt"), cert.ExportCertificatePem() + "\n");
            counter = Directory.GetFiles(dir, "mail-*.eml").Length;

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SMTP stand-in listening on 127.0.0.1:" + port + ", mail in " + dir);
            Console.Out.Flush();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Task.Run(() =>
                {
                    try { using (client) Session(client.GetStream()); }
                    catch (Exception e) { Console.Error.WriteLine("session: " + e.Message); }
                });
            }
        }

        [DllImport("libc", SetLastError = true)]
        static extern int setenv(string name, string value, int overwrite);

        /// <summary>Mono's SmtpClient asks for TLS 1.0 only, which the system OpenSSL refuses at its default
        /// security level: before OpenSSL is first loaded, point it at a configuration that allows it.</summary>
        static void AllowOldTls()
        {
            if (Environment.GetEnvironmentVariable("OPENSSL_CONF") != null) return;
            string conf = Path.Combine(dir, "openssl.cnf");
            File.WriteAllText(conf, "openssl_conf = default_conf\n[default_conf]\nssl_conf = ssl_sect\n[ssl_sect]\n" +
                "system_default = system_default_sect\n[system_default_sect]\nMinProtocol = TLSv1\nCipherString = DEFAULT:@SECLEVEL=0\n");
            setenv("OPENSSL_CONF", conf, 1);
        }

        static X509Certificate2 MakeCertificate(string name)
        {
            using (RSA rsa = RSA.Create(2048))
            {
                var req = new CertificateRequest("CN=" + name, rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                var san = new SubjectAlternativeNameBuilder();
                san.AddDnsName(name);
                req.CertificateExtensions.Add(san.Build());
                req.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
                req.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.KeyCertSign, false));
                req.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
                using (X509Certificate2 c = req.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(5)))
                    return X509CertificateLoader.LoadPkcs12(c.Export(X509ContentType.Pfx), null);
            }
        }

        static void Session(Stream stream)
        {
            var io = new LineIo(stream);
            bool tls = false;
            string from = null;
            var to = new List<string>();
            io.Write("220 " + host + " ESMTP stand-in ready");
            while (true)
            {
                string line = io.ReadLine();
                if (line == null) return;
                string verb = line.Split(' ')[0].ToUpperInvariant();
                switch (verb)
                {
                    case "EHLO":
                        io.Write("250-" + host);
                        if (!tls) io.Write("250-STARTTLS");
                        io.Write("250-AUTH PLAIN LOGIN");
                        io.Write("250 8BITMIME");
                        break;
                    case "HELO": io.Write("250 " + host); break;
                    case "STARTTLS":
                        // Sender and recipients given before STARTTLS are kept on the new stream,
                        // whereas RFC 3207 has the server discard what it learned from the client
                        // before the TLS handshake.
                        if (tls) { io.Write("503 already secure"); break; }
                        io.Write("220 go ahead");
                        var ssl = new SslStream(stream, false);
                        ssl.AuthenticateAsServer(new SslServerAuthenticationOptions
                        {
                            ServerCertificate = cert,
#pragma warning disable SYSLIB0039 // the client (Mono's SmtpClient) asks for TLS 1.0 only
                            EnabledSslProtocols = SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12,
#pragma warning restore SYSLIB0039
                        });
                        stream = ssl; io = new LineIo(ssl); tls = true;
                        break;
                    case "AUTH":
                        string[] a = line.Split(' ');
                        if (a.Length > 1 && a[1].ToUpperInvariant() == "LOGIN")
                        {
                            io.Write("334 VXNlcm5hbWU6"); if (io.ReadLine() == null) return;
                            io.Write("334 UGFzc3dvcmQ6"); if (io.ReadLine() == null) return;
                        }
                        else if (a.Length == 2) { io.Write("334 "); if (io.ReadLine() == null) return; }
                        // AUTH gets 235 on a plain connection too and any number of times, whereas
                        // RFC 4954 servers answer 503 to a further AUTH after a successful one.
                        io.Write("235 accepted");
                        break;
                    case "MAIL": from = Address(line); to.Clear(); io.Write("250 ok"); break;
                    // RCPT is accepted even before MAIL, where an RFC 5321 server answers 503 for
                    // the bad sequence; a DATA sent then still gets 503 from its own check because
                    // the sender is null.
                    case "RCPT": to.Add(Address(line)); io.Write("250 ok"); break;
                    case "DATA":
                        if (from == null || to.Count == 0) { io.Write("503 need MAIL and RCPT"); break; }
                        io.Write("354 end with <CRLF>.<CRLF>");
                        var data = new StringBuilder();
                        while (true)
                        {
                            string d = io.ReadLine();
                            if (d == null) return;
                            if (d == ".") break;
                            data.Append(d.StartsWith("..") ? d.Substring(1) : d).Append("\r\n");
                        }
                        Store(from, to, data.ToString());
                        io.Write("250 queued");
                        from = null; to.Clear();
                        break;
                    case "RSET": from = null; to.Clear(); io.Write("250 ok"); break;
                    case "NOOP": io.Write("250 ok"); break;
                    case "QUIT": io.Write("221 bye"); return;
                    default: io.Write("502 not implemented"); break;
                }
            }
        }

        static string Address(string line)
        {
            int s = line.IndexOf('<'), e = line.IndexOf('>');
            return s >= 0 && e > s ? line.Substring(s + 1, e - s - 1) : line.Substring(line.IndexOf(':') + 1).Trim();
        }

        static void Store(string from, List<string> to, string data)
        {
            int n = Interlocked.Increment(ref counter);
            string baseName = Path.Combine(dir, "mail-" + n);
            string head = "X-Stand-In: SMTP stand-in for the outside mail server (stubs/Smtp)\r\nX-Envelope-From: " + from + "\r\nX-Envelope-To: " + string.Join(", ", to) + "\r\n";
            File.WriteAllText(baseName + ".eml", head + data, Encoding.Latin1);
            foreach (var part in Attachments(data))
            {
                string file = Path.GetFileName(part.Key);
                if (file.Length == 0) continue;
                File.WriteAllBytes(baseName + "." + file, part.Value);
            }
            Console.WriteLine("stored " + baseName + ".eml from " + from + " to " + string.Join(", ", to));
            Console.Out.Flush();
        }

        /// <summary>The base64 parts of a multipart message that carry a file name, decoded.</summary>
        static List<KeyValuePair<string, byte[]>> Attachments(string data)
        {
            var found = new List<KeyValuePair<string, byte[]>>();
            SplitHead(data, out string headers, out string body);
            Match b = Regex.Match(headers, "boundary=\"?([^\";\r\n]+)\"?", RegexOptions.IgnoreCase);
            if (!b.Success) return found;
            string[] parts = body.Split(new[] { "--" + b.Groups[1].Value }, StringSplitOptions.None);
            foreach (string p in parts)
            {
                SplitHead(p.TrimStart('\r', '\n'), out string ph, out string pb);
                Match name = Regex.Match(ph, "(?:file)?name=\"?([^\";\r\n]+)\"?", RegexOptions.IgnoreCase);
                if (!name.Success || !Regex.IsMatch(ph, "content-transfer-encoding:\\s*base64", RegexOptions.IgnoreCase)) continue;
                try { found.Add(new KeyValuePair<string, byte[]>(name.Groups[1].Value.Trim(), Convert.FromBase64String(Regex.Replace(pb, "\\s", "")))); }
                catch (FormatException) { }
            }
            return found;
        }

        static void SplitHead(string text, out string headers, out string body)
        {
            int i = text.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            headers = i < 0 ? text : Regex.Replace(text.Substring(0, i), "\r\n[ \t]+", " ");
            body = i < 0 ? "" : text.Substring(i + 4);
        }

        /// <summary>CRLF lines over a byte stream, read one byte at a time so that STARTTLS can take over the stream.</summary>
        sealed class LineIo
        {
            readonly Stream s;
            public LineIo(Stream s) { this.s = s; }
            public string ReadLine()
            {
                var buf = new MemoryStream();
                while (true)
                {
                    int c = s.ReadByte();
                    if (c < 0) return buf.Length == 0 ? null : Encoding.Latin1.GetString(buf.ToArray());
                    if (c == '\n') break;
                    buf.WriteByte((byte)c);
                }
                byte[] a = buf.ToArray();
                int len = a.Length > 0 && a[a.Length - 1] == '\r' ? a.Length - 1 : a.Length;
                return Encoding.Latin1.GetString(a, 0, len);
            }
            public void Write(string line)
            {
                byte[] b = Encoding.Latin1.GetBytes(line + "\r\n");
                s.Write(b, 0, b.Length);
                s.Flush();
            }
        }
    }
}
