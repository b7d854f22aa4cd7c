// SQL Server stand-in: the TCP listener (one thread per connection) and the SQL Browser answer on UDP 1434.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SqlServerStandIn.Engine;

namespace SqlServerStandIn.Tds
{
    public sealed class TdsServer
    {
        public const string InstanceName = "SQLEXPRESS";
        readonly ISqlEngine engine;
        readonly int port;
        TcpListener listener;
        UdpClient browser;
        readonly HashSet<TdsConnection> connections = new HashSet<TdsConnection>();
        volatile bool stopping;
        int spid = 50;

        public TdsServer(ISqlEngine engine, int port) { this.engine = engine; this.port = port; }

        public void Start()
        {
            // Another instance on this machine (a test run, say) keeps the ports: wait until it is gone.
            // Every address of the machine is listened on, so that its own name reaches this server too.
            for (DateTime until = DateTime.Now.AddMinutes(20); ; Thread.Sleep(500))
            {
                try { listener = new TcpListener(IPAddress.Any, port); listener.Start(); break; }
                catch (SocketException) when (DateTime.Now < until) { }
            }
            new Thread(AcceptLoop) { IsBackground = true, Name = "tds-accept" }.Start();
            for (int tries = 0; ; tries++, Thread.Sleep(500))
            {
                try
                {
                    browser = new UdpClient(new IPEndPoint(IPAddress.Any, 1434));
                    new Thread(BrowserLoop) { IsBackground = true, Name = "sql-browser" }.Start();
                    break;
                }
                catch (SocketException e) when (tries >= 20)
                {
                    Console.Error.WriteLine("warning: SQL Browser not started on UDP 1434 (" + e.Message + "); connect with Server=127.0.0.1," + port);
                    break;
                }
                catch (SocketException) { }
            }
        }

        public void Stop()
        {
            stopping = true;
            try { listener?.Stop(); } catch (Exception) { }
            try { browser?.Close(); } catch (Exception) { }
            lock (connections) foreach (var c in connections) c.Close();
            for (int i = 0; i < 50; i++) { lock (connections) if (connections.Count == 0) break; Thread.Sleep(20); }
        }

        void AcceptLoop()
        {
            while (!stopping)
            {
                Socket s;
                try { s = listener.AcceptSocket(); }
                catch (Exception) { if (stopping) return; continue; }
                s.NoDelay = true;
                var conn = new TdsConnection(s, engine, (ushort)Interlocked.Increment(ref spid));
                lock (connections) connections.Add(conn);
                new Thread(() =>
                {
                    try { conn.Run(); }
                    finally { lock (connections) connections.Remove(conn); }
                }) { IsBackground = true, Name = "tds-connection" }.Start();
            }
        }

        void BrowserLoop()
        {
            while (!stopping)
            {
                try
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] req = browser.Receive(ref from);
                    if (req.Length == 0) continue;
                    bool answer = req[0] == 0x02 || req[0] == 0x03;
                    if (req[0] == 0x04)
                    {
                        string name = Encoding.ASCII.GetString(req, 1, req.Length - 1).TrimEnd('\0');
                        answer = string.Equals(name, InstanceName, StringComparison.OrdinalIgnoreCase);
                    }
                    if (!answer) continue;
                    // The Browser answer here always carries a fixed version string and only this
                    // one instance and port, whereas the SQL Server Browser reports each installed
                    // instance with its real version.
                    string text = "ServerName;" + Environment.MachineName + ";InstanceName;" + InstanceName +
                                  ";IsClustered;No;Version;11.0.0.0;tcp;" + port + ";;";
                    byte[] data = Encoding.ASCII.GetBytes(text);
                    var resp = new byte[3 + data.Length];
                    resp[0] = 0x05; resp[1] = (byte)data.Length; resp[2] = (byte)(data.Length >> 8);
                    Array.Copy(data, 0, resp, 3, data.Length);
                    browser.Send(resp, resp.Length, from);
                }
                catch (Exception) { if (stopping) return; }
            }
        }
    }
}
