/*
 * Checks that first-time setup leaves company 1 named TestDb.CompanyName, its user 1 named
 * TestDb.UserName, and a key stored in the license table.
 */
extern alias Nav;
using Xunit;

namespace Tests
{
    public class SetupTests
    {
        [Fact]
        public void FirstTimeSetupMakesTheCompanyUserAndTrial()
        {
            TestDb.EnsureSetup();
            Assert.Equal(TestDb.CompanyName, Ui.Scalar("SELECT Name FROM companies WHERE ID = 1"));
            Assert.Equal(TestDb.UserName, Ui.Scalar("SELECT UserName FROM users WHERE CompanyID = 1 AND UserID = 1"));
            Assert.NotNull(Ui.Scalar("SELECT `Key` FROM license"));
        }
    }
}
