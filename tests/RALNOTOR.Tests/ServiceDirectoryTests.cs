/*
 * Unit tests for two behaviours: picking the highest supported version of a Konnektor service, and
 * reading values and attributes from a prefixed service directory XML by slash-separated local
 * names. A helper builds service objects in memory, and the XML test parses one inline document
 * and queries it with several kinds of context node.
 */
using RALNOTOR.ServiceClasses;
using System.Xml;
using Xunit;

namespace RALNOTOR.Tests
{
    public class ServiceDirectoryTests
    {
        /// <summary>
        /// Builds a service with one version entry per string, in the given order, so the tests can
        /// check that the result does not depend on input order.
        /// </summary>
        private static TIKonnektorService Service(string name, params string[] versions)
        {
            TIKonnektorService service = new TIKonnektorService { ServiceName = name };
            foreach (string version in versions)
            {
                // The endpoint is derived from the version, e.g. "8.1.0" gives "endpoint 8.1.0".
                service.Versions.Add(new TIKonnektorServiceVersion { Version = version, EndpointLocation = "endpoint " + version });
            }
            return service;
        }

        [Fact]
        public void MaxVersionIsHighestOfTheSupportedVersions()
        {
            // 8.1.2 is listed but not returned, so the test expects it to be outside CardService's
            // supported set, leaving 8.1.1 as the highest.
            Assert.Equal("8.1.1", Service("CardService", "8.1.0", "8.1.2", "8.1.1").GetMaxVersion().Version);
            // 7.3.0 is higher but not returned, and 7.2.0 beats 7.0.0.
            Assert.Equal("7.2.0", Service("EventService", "7.2.0", "7.3.0", "7.0.0").GetMaxVersion().Version);
            // When none of the given versions is accepted, the expected result is null rather than
            // an arbitrary entry.
            Assert.Null(Service("VSDService", "5.1.0", "5.3.0").GetMaxVersion());
            // Services without a restriction take any version.
            Assert.Equal("7.5.0", Service("SignatureService", "7.4.0", "7.5.0").GetMaxVersion().Version);
        }

        [Fact]
        public void XmlLookupFindsPrefixedNestedValuesAndAttributes()
        {
            XmlDocument sds = new XmlDocument();
            // Whitespace text nodes are kept, so the later count of 2 shows that only Service
            // elements are counted.
            sds.PreserveWhitespace = true;
            sds.LoadXml(
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" +
                "<CONN:ConnectorServices xmlns:CONN=\"http://ws.gematik.de/conn/ServiceDirectory/v3.1\" xmlns:PI=\"http://ws.gematik.de/int/version/ProductInformation/v1.1\" xmlns:SI=\"http://ws.gematik.de/conn/ServiceInformation/v2.0\">\n" +
                "  <PI:ProductInformation>\n" +
                "    <PI:ProductIdentification><PI:ProductVersion><PI:Local><PI:HWVersion>1.0.0</PI:HWVersion><PI:FWVersion>4.2.1</PI:FWVersion></PI:Local></PI:ProductVersion></PI:ProductIdentification>\n" +
                "  </PI:ProductInformation>\n" +
                "  <CONN:TLSMandatory>true</CONN:TLSMandatory>\n" +
                "  <SI:ServiceInformation>\n" +
                "    <SI:Service Name=\"EventService\"><SI:Versions>\n" +
                "      <SI:Version Version=\"7.2.0\"><SI:EndpointTLS Location=\"https://konnektor/ws/EventService\"/></SI:Version>\n" +
                "    </SI:Versions></SI:Service>\n" +
                "    <SI:Service Name=\"CardService\"/>\n" +
                "  </SI:ServiceInformation>\n" +
                "</CONN:ConnectorServices>");

            XmlNode product = TIXmlService.GetSingleNode("ProductInformation", sds.DocumentElement);
            Assert.Equal("4.2.1", TIXmlService.GetSingleNodeValue("ProductIdentification/ProductVersion/Local/FWVersion", product));
            // With the document as context, the path starts at the root element's local name, and
            // prefixes are left out.
            Assert.Equal("true", TIXmlService.GetSingleNodeValue("ConnectorServices/TLSMandatory", sds));
            // A path with no matching element is expected to give an empty string, not null.
            Assert.Equal("", TIXmlService.GetSingleNodeValue("ConnectorServices/ClientAutMandatory", sds));

            var services = TIXmlService.GetNodes("ConnectorServices/ServiceInformation/Service", sds);
            Assert.Equal(2, services.Count);
            // An empty element path reads the attribute from the context node itself.
            Assert.Equal("EventService", TIXmlService.GetSingleNodeAttribute("", "Name", services[0]));
            XmlNode version = TIXmlService.GetNodes("Versions/Version", services[0])[0];
            Assert.Equal("https://konnektor/ws/EventService", TIXmlService.GetSingleNodeAttribute("EndpointTLS", "Location", version));
            // A missing element is expected to give an empty attribute value.
            Assert.Equal("", TIXmlService.GetSingleNodeAttribute("Endpoint", "Location", version));
        }
    }
}
