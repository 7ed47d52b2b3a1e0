// Stand-in SMTP server (a mail sink) for the e-mail jobs: listens on 127.0.0.1, accepts every message
// (any AUTH LOGIN/PLAIN login; no TLS) and saves each one as <time>-<n>.eml, with X-Sink-From and
// X-Sink-To lines for the envelope, in the folder given. A client that speaks first with an HTTP
// request (an SMTP client waits for the greeting) gets "200 OK": the e-mail screens' internet check
// (the programs' InternetCheckAddress setting) is pointed here, at http://127.0.0.1:<port>/.
// Usage: mono MailSink.exe [port=2525] [folder=$POS_STUBS_DIR/mail, else /tmp/pos-stubs/mail]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MailSink
{
    internal static class Program
    {
        private static string folder;
        private static int count;

        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 2525;
            string dir = Environment.GetEnvironmentVariable("POS_STUBS_DIR");
            if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Path.GetTempPath(), "pos-stubs");
            folder = args.Length > 1 ? args[1] : Path.Combine(dir, "mail");
            Directory.CreateDirectory(folder);
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("MailSink listening on 127.0.0.1:{0}, saving to {1}", port, folder);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(TcpClient client)
        {
            try
            {
                using (client)
                using (NetworkStream ns = client.GetStream())
                using (StreamReader r = new StreamReader(ns, new UTF8Encoding(false)))
                using (StreamWriter w = new StreamWriter(ns, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true })
                {
                    if (client.Client.Poll(300000, SelectMode.SelectRead) && client.Available > 0)
                    {
                        string request = r.ReadLine() ?? string.Empty;
                        while (!string.IsNullOrEmpty(r.ReadLine())) { }
                        Console.WriteLine("http: " + request);
                        w.Write("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nOK");
                        return;
                    }
                    w.WriteLine("220 localhost MailSink ready");
                    string from = string.Empty;
                    StringBuilder to = new StringBuilder();
                    string line;
                    while ((line = r.ReadLine()) != null)
                    {
                        string cmd = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
                        if (cmd == "EHLO") { w.WriteLine("250-localhost"); w.WriteLine("250-AUTH LOGIN PLAIN"); w.WriteLine("250 8BITMIME"); }
                        else if (cmd == "HELO") w.WriteLine("250 localhost");
                        else if (cmd == "AUTH")
                        {
                            string[] parts = line.Split(' ');
                            if (parts.Length > 1 && parts[1].ToUpperInvariant() == "LOGIN")
                            {
                                // Any credentials pass: the username and password lines are read
                                // and dropped, and 235 always follows. A real SMTP server checks
                                // them and answers a wrong login with an error.
                                if (parts.Length < 3) { w.WriteLine("334 VXNlcm5hbWU6"); r.ReadLine(); }
                                w.WriteLine("334 UGFzc3dvcmQ6"); r.ReadLine();
                            }
                            else if (parts.Length < 3) { w.WriteLine("334 "); r.ReadLine(); }
                            w.WriteLine("235 Authentication successful");
                        }
                        else if (cmd == "MAIL") { from = line.Substring(line.IndexOf(':') + 1).Trim(); to.Clear(); w.WriteLine("250 OK"); }
                        else if (cmd == "RCPT") { to.Append(to.Length > 0 ? ", " : "").Append(line.Substring(line.IndexOf(':') + 1).Trim()); w.WriteLine("250 OK"); }
                        else if (cmd == "DATA")
                        {
                            w.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                            StringBuilder msg = new StringBuilder();
                            msg.Append("X-Sink-From: ").Append(from).Append("\r\nX-Sink-To: ").Append(to).Append("\r\n");
                            while ((line = r.ReadLine()) != null && line != ".")
                                msg.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
                            string file = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-" + Interlocked.Increment(ref count) + ".eml");
                            File.WriteAllText(file, msg.ToString());
                            Console.WriteLine("saved " + file);
                            w.WriteLine("250 OK queued");
                        }
                        else if (cmd == "QUIT") { w.WriteLine("221 Bye"); break; }
                        else if (cmd == "STAR") w.WriteLine("454 TLS not available");
                        else w.WriteLine("250 OK");
                    }
                }
            }
            catch (Exception ex) { Console.WriteLine("connection error: " + ex.Message); }
        }
    }
}
