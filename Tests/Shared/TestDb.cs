// The database and install folder that every part's tests share: MariaDB on 127.0.0.1 with the
// user that .ci/run creates, and testrun/ as the install folder that the parts find by walking up.
using System;
using System.IO;

namespace Tests
{
    public static class TestDb
    {
        public const string Server = "127.0.0.1";
        public const string Port = "3306";
        public const string User = "pos";
        public const string Password = "pos";
        public const string Database = "pos_test";

        public static string ConnectionString =>
            $"server={Server};port={Port};user id={User};password={Password};database={Database};SslMode=none;AllowPublicKeyRetrieval=true";

        /// <summary>testrun/, the folder above every test project's output folder.</summary>
        public static string InstallDir =>
            Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\')).FullName;
    }
}
