/*
 * Tests registration of the add-in keys under the current user, and the trial state worked out
 * from the stored first-use age. The registration test starts by unregistering and presets one
 * value, so it can check that existing values are kept. The license tests reset the settings and
 * then build an FLicense to read its state and message.
 */
using System;
using System.Text;
using Microsoft.Win32;
using Xunit;

namespace SmartIndenter.Tests
{
    public class RegistrationAndLicenseTests
    {
        private const string AddinsKey = @"Software\Microsoft\VBA\VBE\6.0\Addins\IndenterVBA.Connect";
        private const string Addins64Key = @"Software\Microsoft\VBA\VBE\6.0\Addins64\IndenterVBA.Connect";

        [Fact]
        public void RegisterWritesBothAddinKeysAndKeepsExistingValuesAndUnregisterRemovesThem()
        {
            // Unregistering first gives a known start whatever an earlier run left.
            COMAddinRegistration.UnregisterFunction(typeof(Connect));
            // A value preset under Addins64 shows that Register keeps existing values there and
            // writes no Description.
            Registry.SetValue(@"HKEY_CURRENT_USER\" + Addins64Key, "LoadBehavior", 0, RegistryValueKind.DWord);

            COMAddinRegistration.RegisterFunction(typeof(Connect));

            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(AddinsKey))
            {
                Assert.Equal("Smart Indenter for VBA", key.GetValue("Description"));
                Assert.Equal("Smart Indenter for VBA", key.GetValue("FriendlyName"));
                Assert.Equal(3, key.GetValue("LoadBehavior"));
            }
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Addins64Key))
            {
                Assert.Equal(0, key.GetValue("LoadBehavior"));
                Assert.Null(key.GetValue("Description"));
            }

            // Unregister removes both keys entirely, including the one that existed before.
            COMAddinRegistration.UnregisterFunction(typeof(Connect));
            Assert.Null(Registry.CurrentUser.OpenSubKey(AddinsKey));
            Assert.Null(Registry.CurrentUser.OpenSubKey(Addins64Key));
        }

        [Fact]
        public void FreshInstallIsInTrialForThirtyDays()
        {
            AddInHost.ResetSettings();
            // Straight after a reset, the whole thirty days remain.
            FLicense license = AddInHost.NewLicense();
            Assert.Equal(LicenseState.InTrial, license.State);
            Assert.Equal("Trial version, 30 days remaining", license.LicenseMessage);
        }

        [Fact]
        public void TrialExpiresThirtyDaysAfterTheStoredFirstUse()
        {
            // Forty days after first use is past the thirty-day trial.
            AddInHost.ResetSettings(firstUseDaysAgo: 40);
            FLicense license = AddInHost.NewLicense();
            Assert.Equal(LicenseState.TrialExpired, license.State);
        }
    }
}
