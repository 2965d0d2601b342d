using System;
using System.Linq;
using Xunit;

namespace EMP.Tests
{
    public class EMPLicenseTests : IDisposable
    {
        // Keys of this run only, removed again afterwards.
        private readonly string k = "test_" + Guid.NewGuid().ToString("N");

        public void Dispose()
        {
            EMPLicense.INI.DeleteIni(k);
        }

        [Fact]
        public void ReadIni_GivesDefaultUntilWritten_AndIntsBackAsInts_IgnoringCase()
        {
            Assert.Equal(7, EMPLicense.INI.ReadIni(k, 7));
            EMPLicense.INI.WriteIni(k, 3);
            Assert.Equal(3, (int)EMPLicense.INI.ReadIni(k.ToUpper(), 1));
        }

        [Fact]
        public void WriteIni_StoresOtherValuesAsText()
        {
            EMPLicense.INI.WriteIni(k, true);
            Assert.Equal("True", EMPLicense.INI.ReadIni(k, null));
            EMPLicense.INI.WriteIni(k, "줄1\r\n\"줄2\"|x");
            Assert.Equal("줄1\r\n\"줄2\"|x", EMPLicense.INI.ReadIni(k, null));
        }

        [Fact]
        public void DeleteIni_BringsBackTheDefault()
        {
            EMPLicense.INI.WriteIni(k, "a");
            EMPLicense.INI.DeleteIni(k);
            Assert.Equal("def", EMPLicense.INI.ReadIni(k, "def"));
            Assert.Empty(EMPLicense.INI.ReadStringsIni(k, null));
        }

        [Fact]
        public void AddStringsIni_PutsNewestFirstOnce_AndKeepsAtMostMax()
        {
            foreach (string s in new[] { "a", "b", "c", "a" })
                EMPLicense.INI.AddStringsIni(k, s, 2);
            Assert.Equal(new[] { "a", "c" }, EMPLicense.INI.ReadStringsIni(k).ToArray());
        }

        [Fact]
        public void DelStringsIni2_RemovesOnlyItemsWithThePrefix()
        {
            EMPLicense.INI.WriteIni(k, "m1-u1-x|m1-u2-y|m1-u1-z");
            EMPLicense.INI.DelStringsIni2(k, "m1-u1-");
            Assert.True(EMPLicense.INI.CheckStringsIni(k, "m1-u2-y"));
            Assert.Single(EMPLicense.INI.ReadStringsIni(k));
        }

        [Fact]
        public void GetLicense_ReadsTheShippedSettings_AllAddressesLoopback()
        {
            var a = EMPLicense.EMPLicense.GetLicense();
            Assert.Equal(5672, a.MQServerPort);
            var urls = typeof(EMPLicense.EMPLicense).GetFields().Where(f => f.Name.StartsWith("bu") || f.Name.StartsWith("uu") || f.Name.EndsWith("url"))
                .Select(f => (string)f.GetValue(a)).ToList();
            Assert.NotEmpty(urls);
            Assert.All(urls, u => Assert.Equal("127.0.0.1", new Uri(u).Host));
            Assert.All(new[] { a.DefOrderDBHost, a.DefWSHost, a.MQServerHost }, h => Assert.Equal("127.0.0.1", h));
        }
    }
}
