/*
 * Drives ConfigForm through its public controls, saves through SaveConfig, and reads the results
 * back from EMPLicense.INI. A second ConfigForm is then opened to check that the form loads the
 * same values back. Every key touched is restored afterwards, so the INI ends as it began.
 */
using System.Linq;
using EMPDBConfig;
using Xunit;

namespace EMP.Tests
{
    public class EMPDBConfigTests
    {
        // The server manager saves the connection settings under the keys and numbers EMP reads
        // (WS_CONNECT_MODE 2 = WS_ADDRESS/WS_PORT, DB_CONNECT_MODE 1 = DB_PINCODE) and shows them again when reopened.
        // Needs an X display (Xvfb; .ci/run starts one).
        [Fact]
        public void ConfigForm_SavesTheConnectionSettingsEMPReads_AndLoadsThemBack()
        {
            string[] keys = { "WS_CONNECT_MODE", "WS_SELECTED_SERVER_IP", "WS_SELECTED_SERVER_PORT", "WS_ADDRESS", "WS_PORT", "MaxWSRunningCount", "DB_CONNECT_MODE", "DB_PINCODE" };
            // Keeps each key's earlier value, or null when the key was absent, so the finally
            // block can put it back.
            var old = keys.ToDictionary(k => k, k => EMPLicense.INI.ReadIni(k, null));
            try
            {
                using (var f = new ConfigForm(new string[0]))
                {
                    f.WSMode2.Checked = true;
                    f.WSAddress.Text = " 127.0.0.1 ";
                    f.WSPort.Value = 9600;
                    f.DBMode1.Checked = true;
                    f.DBPinCode.Text = "123456";
                    Assert.True(f.SaveConfig());
                }
                Assert.Equal(2, EMPLicense.INI.ReadIni("WS_CONNECT_MODE", 0));
                Assert.Equal("127.0.0.1", EMPLicense.INI.ReadIni("WS_ADDRESS", ""));
                Assert.Equal(9600, EMPLicense.INI.ReadIni("WS_PORT", 0));
                Assert.Equal(1, EMPLicense.INI.ReadIni("DB_CONNECT_MODE", 0));

                // A fresh form has no state left from the first one, so these checks prove it
                // reads the values from the INI.
                using (var f = new ConfigForm(new string[0]))
                {
                    Assert.True(f.WSMode2.Checked);
                    Assert.Equal(9600m, f.WSPort.Value);
                    Assert.True(f.DBMode1.Checked);
                    Assert.Equal("123456", f.DBPinCode.Text);
                }
            }
            finally
            {
                foreach (var k in keys)
                {
                    // A key that was absent before is deleted rather than written back empty, so
                    // the INI has no key it lacked before.
                    if (old[k] == null) EMPLicense.INI.DeleteIni(k);
                    else EMPLicense.INI.WriteIni(k, old[k]);
                }
            }
        }
    }
}
