/*
 * Opens the shared MySQL connection cnnMySql, binds the shared command cmmMySql to it and returns
 * an int status. ConnectToLocalServer first runs StartLocalServer, which may launch a bundled
 * server process and wait for it, then connects, optionally forcing the host to localhost.
 * ConnectToOnlineServer connects directly. Both pass their arguments on to ConnectToDatabase in
 * that method's own parameter order.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Navigator
{
    public partial class MainForm : Form
    {
        //***************************************************
        // Connect to MySQL Server 
        //***************************************************
        private int ConnectToDatabase(string server, string port, string database, string username, string password)
        {
            int success = -1; // -1 = Failed, 1 = Success, otherwise the MySQL error number
            MySqlConnectionStringBuilder connectionBuilder = new MySqlConnectionStringBuilder();
            connectionBuilder["server"] = server;
            connectionBuilder["port"] = port;
            connectionBuilder["database"] = database;
            connectionBuilder["uid"] = username;
            connectionBuilder["pwd"] = password;
            // Limits each open attempt to a 30 second wait.
            connectionBuilder["connectiontimeout"] = 30;
            string connectionString = connectionBuilder.ConnectionString;
            try
            {
                // A connection string can't be changed while the connection is open, so any
                // earlier session is closed first and the same cnnMySql object is reused.
                if (cnnMySql.State == System.Data.ConnectionState.Open) cnnMySql.Close();
                cnnMySql.ConnectionString = connectionString;
                cnnMySql.Open();
                // Rebinding cmmMySql keeps later queries, such as the connection monitor's probe,
                // on this connection.
                cmmMySql.Connection = cnnMySql;
                success = 1;
            }
            catch (MySqlException ee)
            {
                // Only error numbers 0, 1045 and 1042 replace the -1. Any other MySqlException
                // leaves -1, and exceptions of other types are not caught here.
                if (ee.Number == 0 | ee.Number == 1045 | ee.Number == 1042)
                {
                    success = ee.Number;
                }
            }
            return success;
        }
        private bool StartLocalServer(string arguments)
        {
            // Returns true without launching anything when there is no DB32 folder, when
            // IsServer() is false, or when a mysqld process is already running. It returns false
            // only when Process.Start returns false or throws.
            bool success = false;
            // Launch server if it is bundled in the program folder
            if (Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "DB32") && IsServer())
            {
                if (!IsProcessRunning("mysqld"))
                {
                    try
                    {
                        Process db = new Process();
                        db.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + @"DB32\bin\ServerConsole.exe";
                        db.StartInfo.Arguments = arguments;
                        success = db.Start();
                        // Blocks the calling thread for 8 seconds, so the connect that follows in
                        // ConnectToLocalServer is attempted only after the launch.
                        System.Threading.Thread.Sleep(8000);
                    }
                    catch (Exception ee)
                    {
                        ShowMessage("Failed starting the server (mysqld.exe).", "Error message: " + ee.Message, "", string.Empty, false, false, true, MessageColor.Red);
                    }
                }
                else success = true;
            }
            else success = true;

            return success;
        }

        private int ConnectToLocalServer(string server, string username, string password, string database, string port, bool isPortable)
        {
            // A failed start skips the connect and leaves the -1 failure code.
            bool success = StartLocalServer("1");
            int returnValue = -1;
            if (success)
            {
                // In portable mode the given server name is ignored and the bundled server is
                // reached as localhost.
                if (isPortable) server = "localhost";

                //Connect to the local mysql server
                returnValue = ConnectToDatabase(server, port, database, username, password);
            }
            return returnValue;
        }

        private int ConnectToOnlineServer(string server, string username, string password, string database, string port)
        {
            return ConnectToDatabase(server, port, database, username, password);
        }
    }
}
