/*
 * Pins the integer values of three ServiceType members.
 */
using torneTec.DAQServices;
using Xunit;

namespace Security.Tests
{
    public class ServiceTypeTests
    {
        [Fact]
        public void ServiceTypesKeepTheConfigurationApiNumbers()
        {
            // Casting to int means renumbering or reordering these members fails the test.
            Assert.Equal(0, (int)ServiceType.UNKNOWN_SERVICE);
            Assert.Equal(1, (int)ServiceType.CLIB_SERVICE);
            Assert.Equal(2, (int)ServiceType.DS_DAQ_SERVICE);
        }
    }
}
