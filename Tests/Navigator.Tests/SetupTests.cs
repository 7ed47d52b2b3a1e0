extern alias Nav;
using MySql.Data.MySqlClient;
using Xunit;

namespace Tests
{
    public class SetupTests
    {
        [Fact]
        public void FirstTimeSetupMakesTheCompanyUserAndTrial()
        {
            TestDb.EnsureSetup();
            using (MySqlConnection cnn = new MySqlConnection(TestDb.ConnectionString))
            {
                cnn.Open();
                Assert.Equal(TestDb.CompanyName, new MySqlCommand("SELECT Name FROM companies WHERE ID = 1", cnn).ExecuteScalar());
                Assert.Equal(TestDb.UserName, new MySqlCommand("SELECT UserName FROM users WHERE CompanyID = 1 AND UserID = 1", cnn).ExecuteScalar());
                Assert.NotNull(new MySqlCommand("SELECT `Key` FROM license", cnn).ExecuteScalar());
            }
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(TestDb.InstallDir, "Configuration.xml")));
        }
    }
}
