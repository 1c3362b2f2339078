using Microsoft.Win32;
using SyneMex.Common;
using Xunit;

namespace SyneMex.Tests
{
    public class LicenceTests
    {
        private const string Parent = "Software\\SELNEZO";
        private const string Key = Parent + "\\CurrentTime";

        /// <summary>
        /// The start's licence check with no serial stored (1) and with the expired serial the code
        /// itself makes (3). Whatever the machine held is put back; no passing key is ever stored.
        /// </summary>
        [Fact]
        public void LicenceCheckRefusesMissingAndExpiredSerial()
        {
            bool hadParent = Registry.CurrentUser.OpenSubKey(Parent) != null;
            object saved = Registry.CurrentUser.OpenSubKey(Key)?.GetValue("SerialNumber");
            try
            {
                using (RegistryKey k = Registry.CurrentUser.CreateSubKey(Key))
                    k.DeleteValue("SerialNumber", false);
                Assert.Equal(1, RegisterOp.InitRegedit());

                RegisterOp.WriteSetting("", "SerialNumber", RegisterOp.CreatSerialNumber());
                Assert.Equal(3, RegisterOp.InitRegedit());
            }
            finally
            {
                if (!hadParent)
                    Registry.CurrentUser.DeleteSubKeyTree(Parent, false);
                else
                    using (RegistryKey k = Registry.CurrentUser.CreateSubKey(Key))
                    {
                        if (saved == null)
                            k.DeleteValue("SerialNumber", false);
                        else
                            k.SetValue("SerialNumber", saved);
                    }
            }
        }
    }
}
