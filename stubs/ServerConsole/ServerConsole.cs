// Stand-in for the bundled database server console (DB32\bin\ServerConsole.exe) that the Navigator's
// Local first-time setup starts: runs Debian's MariaDB (mariadbd, started as "mysqld") on port 3307 with its
// data in DB32/data beside this program's bin folder, the database pos3 and root without a password, set
// as the code expects its server (lower_case_table_names=1, sql_mode=NO_ENGINE_SUBSTITUTION). It listens
// on 127.0.0.1 and on this machine's own address as the Navigator finds it (GetCurrentIP: the first IPv4
// address of the host name), from where root may log in too. The first start creates the data folder
// (mariadb-install-db). The server stops with this program: when it ends (Ctrl+C, kill) the server gets
// SIGTERM (setpriv --pdeathsig) and shuts down cleanly. `kill $(cat DB32/mysqld.pid)` stops the server directly.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace ServerConsole
{
    internal static class Program
    {
        // The server settings the code relies on: table names in any case, a non-strict sql_mode.
        private const string Settings = "--lower-case-table-names=1 --sql-mode=NO_ENGINE_SUBSTITUTION";

        private static int Main(string[] args)
        {
            // Started as DB32\bin\ServerConsole.exe, Mono keeps the backslashes in the path and gives the
            // install folder as BaseDirectory, so the folders come from the program's own path.
            string bin = Path.GetDirectoryName(Path.GetFullPath(typeof(Program).Assembly.Location.Replace('\\', '/')));
            string db32 = Path.GetDirectoryName(bin);
            string data = Path.Combine(db32, "data");
            string user = Environment.UserName;

            if (!Directory.Exists(Path.Combine(data, "mysql")))
            {
                Console.WriteLine("Creating the database folder " + data);
                int rc = Run("mariadb-install-db", string.Format("--no-defaults --datadir=\"{0}\" --user={1} --auth-root-authentication-method=normal --skip-test-db {2}", data, user, Settings));
                if (rc != 0) { Console.WriteLine("mariadb-install-db failed: " + rc); return rc; }
            }

            string[] addresses = new[] { "127.0.0.1" }.Concat(Dns.GetHostEntry(Dns.GetHostName()).AddressList
                .Where(a => a.AddressFamily == AddressFamily.InterNetwork).Select(a => a.ToString())).Distinct().ToArray();
            string init = Path.Combine(db32, "init.sql");
            File.WriteAllText(init, "CREATE DATABASE IF NOT EXISTS pos3;\n" + string.Concat(addresses.Select(a => string.Format(
                "CREATE USER IF NOT EXISTS 'root'@'{0}';\nGRANT ALL PRIVILEGES ON *.* TO 'root'@'{0}' WITH GRANT OPTION;\n", a))));
            string mysqld = File.Exists("/usr/sbin/mysqld") ? "/usr/sbin/mysqld" : "/usr/sbin/mariadbd";
            string serverArgs = string.Format("--no-defaults --datadir=\"{0}\" --port=3307 --bind-address={6} --socket=\"{1}\" --pid-file=\"{2}\" --log-error=\"{3}\" --init-file=\"{4}\" --user={5} {7}",
                data, Path.Combine(db32, "mysqld.sock"), Path.Combine(db32, "mysqld.pid"), Path.Combine(db32, "mysqld.err"), init, user, string.Join(",", addresses), Settings);
            ProcessStartInfo psi = File.Exists("/usr/bin/setpriv")
                ? new ProcessStartInfo("/usr/bin/setpriv", "--pdeathsig SIGTERM -- " + mysqld + " " + serverArgs)
                : new ProcessStartInfo(mysqld, serverArgs);
            psi.UseShellExecute = false;
            Process server = Process.Start(psi);
            Console.WriteLine("Database server started on {0} port 3307 (pid {1}); Ctrl+C stops it.", string.Join(", ", addresses), server.Id);
            server.WaitForExit();
            Console.WriteLine("Database server stopped.");
            return server.ExitCode;
        }

        private static int Run(string file, string arguments)
        {
            using (Process p = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false }))
            {
                p.WaitForExit();
                return p.ExitCode;
            }
        }
    }
}
