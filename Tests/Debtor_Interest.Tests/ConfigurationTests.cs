extern alias DebtorInterest;
using Xunit;

namespace Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void ReadsThePasswordTheNavigatorSaved()
        {
            // The Navigator writes Configuration.xml's password with the suite's EncryptDecrypt.
            string saved = Program.EncryptDecrypt.Encrypt("s3cret");
            Assert.Equal("s3cret", DebtorInterest::Program.EncryptDecrypt.Decrypt(saved));
        }
    }
}
