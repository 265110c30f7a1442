using CommonLibrary.Common;
using CommonLibrary.SystemSoftware;
using Xunit;

namespace RFID.Tests
{
    /// <summary>
    /// The firmware image that a download compares with the reader's version.
    /// </summary>
    public class SystemSoftwareTests
    {
        [Fact]
        public void FirmwareImageVersionIsTheNewestTheProgramNames()
        {
            Assert.Equal(CommonConstants.FirmwareVersion150, FirmwareManager.Instance.GetBinFileVersion());
            using (var stream = FirmwareManager.Instance.LoadResourceFile())
            {
                Assert.True(stream.Length > 9);
            }
        }
    }
}
