/*
 * Checks that DALROZA's encryption round-trips a mixed Korean and ASCII string, that the encrypted
 * text differs from the input, and that decrypting an empty string throws ArgumentException.
 */
using System;
using Xunit;

namespace EMP.Tests
{
    public class DALROZATests
    {
        [Fact]
        public void EncryptThenDecryptGivesTheTextBack()
        {
            var aes = new DALROZA.DALROZA();
            string enc = aes.EncryptString("emp-비밀번호");
            Assert.NotEqual("emp-비밀번호", enc);
            Assert.Equal("emp-비밀번호", aes.DecryptString(enc));
        }

        [Fact]
        public void DecryptRefusesEmptyText()
        {
            Assert.Throws<ArgumentException>(() => new DALROZA.DALROZA().DecryptString(""));
        }
    }
}
