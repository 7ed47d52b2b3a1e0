/*
 * Checks the database connection on each timer tick unless suspendConnectionMonitor is set. While
 * isConnected, it runs a small query on the shared command. Any exception marks the connection
 * lost and, if no message is visible and the form isn't minimized, queues a lost-connection
 * message. While disconnected, each tick rebuilds the connection from the stored server fields. On
 * success it sets isConnected and dismisses that message with an OK result.
 */
using MySql.Data.MySqlClient;
using System;
using System.Windows.Forms;

namespace Navigator
{
    public partial class MainForm : Form
    {
        #region Connection monitor
        private void TimerConnectionStatus_Tick(object sender, EventArgs e)
        {
            if (!suspendConnectionMonitor)
            {
                try
                {
                    if (isConnected)
                    {
                        // Any query serves as a probe here: only whether it throws matters, and
                        // the result is discarded.
                        cmmMySql.CommandText = "SELECT MIN(ID) FROM `users` WHERE ID >= 0";
                        cmmMySql.ExecuteScalar();
                        // Clears the probe text so the shared command doesn't carry it. If
                        // ExecuteScalar throws, this line is skipped.
                        cmmMySql.CommandText = string.Empty;
                    }
                    else
                    {
                        // Unlike ConnectToDatabase, no connectiontimeout is set here, so the
                        // builder's default timeout applies.
                        MySqlConnectionStringBuilder connectionBuilder = new MySqlConnectionStringBuilder();
                        connectionBuilder["server"] = serverName;
                        connectionBuilder["port"] = portName;
                        connectionBuilder["database"] = databaseName;
                        connectionBuilder["uid"] = userName;
                        connectionBuilder["pwd"] = passWord;
                        string connectionString = connectionBuilder.ConnectionString;
                        if (cnnMySql.State == System.Data.ConnectionState.Open)
                        {
                            cnnMySql.Close();
                        }

                        cnnMySql.ConnectionString = connectionString;
                        cnnMySql.Open();
                        cmmMySql.Connection = cnnMySql;
                        isConnected = true;
                        FrmMessage.DialogResult = DialogResult.OK;
                        FrmMessage.Hide();
                    }
                }
                catch (Exception)
                {
                    isConnected = false;

                    // The Visible check keeps repeated failing ticks from queuing the message
                    // again.
                    if (!FrmMessage.Visible && !(WindowState == FormWindowState.Minimized))
                    {
                        // Shown after this tick returns: the timer is not raised again while its
                        // Tick runs, and a later tick reconnects.
                        BeginInvoke(new Action(() => ShowMessage("Connection with database is lost!", "Please check if the server is off, or if a network cable was unplugged.\nThis message will go away when then connection is restored, or click Close to quit QUALALIA", string.Empty, string.Empty, false, false, true, MessageColor.Red)));
                    }
                    suspendConnectionMonitor = false;
                }
            }

        }
        #endregion
    }
}
