/*
 * Gathers facts about the local machine for the main form: its first IPv4 address, its name, and
 * whether the command line holds nothing but the program's own path. The first two show any
 * exception in a message box and return an empty string instead. IsServer strips quotes from the
 * command line and turns the assembly location into an unescaped backslash path before comparing
 * them.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Net;
using System.Reflection;


namespace Program
{
    public partial class frmMain : Form
    {
        public string GetCurrentIP()
        {
            try
            {
                var host = Dns.GetHostEntry(Dns.GetHostName());
                // "InterNetwork" is the IPv4 address family, and FirstOrDefault yields null when
                // the host has no IPv4 address.
                var ip = host.AddressList.Where(addr => addr.AddressFamily.ToString() == "InterNetwork").Select(addr => addr.ToString()).FirstOrDefault();

                return ip;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return String.Empty;
            }
        }


        public string GetComputerName()
        {
            try
            {
                return Environment.MachineName;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return String.Empty;
            }
        }


        public bool IsServer()
        {
            string commandLine = System.Environment.CommandLine;
            string commandLineNoQuotes = commandLine.Replace("\"", "").Trim();

            string ApplicationPath = new Uri(Assembly.GetExecutingAssembly().CodeBase).AbsolutePath;
            string backslashPath = ApplicationPath.Replace("/", "\\");
            // AbsolutePath escapes spaces and other characters; all escapes are undone here.
            string unescapedPath = Uri.UnescapeDataString(backslashPath).Trim();

            // Only the lengths are compared, so any trailing argument makes this false.
            if (commandLineNoQuotes.Length == unescapedPath.Length) return true;
            else return false;
        }


        protected override void Dispose(bool disposing)
        {
            // The components container may be null when the form has no designer components.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
