using RALNOTOR.ServiceClasses;
using Xunit;

namespace RALNOTOR.Tests
{
    public class NetworkEventTests
    {
        [Fact]
        public void VpnTopicGivesStatusTextAndUnknownTopicNone()
        {
            Assert.Equal("VPN der TI ist offline.", TIUtils.GetNetworkVPNInfoText("NETWORK/VPN_TI/DOWN"));
            Assert.Equal("Sichere Internet Services der TI sind online.", TIUtils.GetNetworkVPNInfoText("NETWORK/VPN_SIS/UP"));
            Assert.Equal("", TIUtils.GetNetworkVPNInfoText("NETWORK/VPN_TI/UNKNOWN"));
        }
    }
}
