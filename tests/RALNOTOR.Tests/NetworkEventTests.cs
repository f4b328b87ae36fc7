/*
 * Checks that VPN network topics map to German status texts. Also checks that the event port's
 * client certificate callback accepts only when there are no SSL policy errors.
 */
using RALNOTOR.ServiceClasses;
using System.Net.Security;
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
            // A status other than UP or DOWN yields an empty string, not an error text.
            Assert.Equal("", TIUtils.GetNetworkVPNInfoText("NETWORK/VPN_TI/UNKNOWN"));
        }

        [Fact]
        public void EventPortTakesOnlyAValidClientCertificate()
        {
            // The sender, certificate and chain are all null here, so the outcome rests on the
            // policy errors alone.
            Assert.True(TISubscription.ValidateClientCertificate(null, null, null, SslPolicyErrors.None));
            Assert.False(TISubscription.ValidateClientCertificate(null, null, null, SslPolicyErrors.RemoteCertificateChainErrors));
        }
    }
}
