/*
 * Holds the settings for one connector and the service directory (SDS) it publishes. Init
 * downloads the SDS XML from SdsURL and authenticates with the client certificate loaded by
 * SetCertificate, or else with UserName and UserPassword over Basic authentication. It then parses
 * the product data, services and service versions through TIXmlService. Callers must set the URL,
 * credentials and certificate before Init, because Init reads them at call time; Init calls Clear
 * first, so a repeated call replaces earlier results. GetEndpointLocation later picks an endpoint
 * from the parsed services, and TIVsdm adds card terminal IDs to CtIDs, whose first entry then
 * overrides CtID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using System.Xml;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace RALNOTOR.ServiceClasses
{
    public class TIKonnektorSDS
    {
        /// <summary>
        /// Debug sink passed to the constructor. It must not be null, because Clear, Init and both
        /// certificate setters call AddDebug on it without a check.
        /// </summary>
        private TIDebug _AppDebug = null;

        /// <summary>
        /// Client certificate for the SDS download. It stays null until SetCertificate imports one;
        /// while it is non-null, Init uses it instead of the user name and password.
        /// </summary>
        private X509Certificate2Collection _Certificate = null;
        /// <summary>
        /// Filled by SetEventCertificate and only exposed through EventCertificate; Init does not
        /// read it.
        /// </summary>
        private X509Certificate2Collection _EventCertificate = null;
        public TIKonnektorSDS(TIDebug DebugTI)
        {
            _AppDebug = DebugTI;
        }
        /// <summary>
        /// Returns the live list, not a copy, so TIVsdm.GetCardTerminals adds terminal IDs to it
        /// directly. Clear does not touch it, so its entries survive a new Init.
        /// </summary>
        public List<string> CtIDs
        {
            get
            {
                return FCtIDs;
            }
        }

        /// <summary>
        /// True only for TI_CONN_TLS_CRED. Init does not consult this: it chooses Basic
        /// authentication from the certificate being null and UserName being non-empty.
        /// </summary>
        private bool GetUseBasicAuth()
        {
            return (ConnectionMode == TIConnectionMode.TI_CONN_TLS_CRED);
        }

        #region Wird aus dem SDS gelesen
        /// <summary>
        /// The fields in this region are filled by Init from the SDS and reset to "" by Clear. An
        /// element missing from the SDS leaves its field at "".
        /// </summary>
        private string _InformationDate = "";
        private string _ProductType = "";
        private string _ProductTypeVersion = "";
        private string _ProductVendorID = "";
        private string _ProductCode = "";
        private string _HWVersion = "";
        private string _FWVersion = "";
        private string _ProductVendorName = "";
        private string _ProductName = "";
        /// <summary>
        /// TLSMandatory and ClientAutMandatory keep the raw element text and are not converted to
        /// bool.
        /// </summary>
        private string _TLSMandatory = "";
        private string _ClientAutMandatory = "";
        /// <summary>
        /// Services in document order, each with its versions. Clear empties this list in place
        /// rather than replacing it, and DisplayText and GetEndpointLocation read it.
        /// </summary>
        private List<TIKonnektorService> _Services = new List<TIKonnektorService>();
        #endregion Wird aus dem SDS gelesen

        #region TI-spparser SDS-URL
        private string _user = "";
        #endregion TI-spparser SDS-URL

        #region TI-spparser Properties

        /// <summary>
        /// Read by TIVsdm.GetCardData: when Offline is false an online receipt is requested, and
        /// when NoPerformOnlineCheck is false an online check is requested.
        /// </summary>
        private bool _Offline;
        private bool _NoPerformOnlineCheck;
        private bool _LDAP_HTTPS;
        private int _LDAP_PORT;

        private bool _EventService_SSL;
        /// <summary>
        /// Alternativer zum vorgehen über die Callback-Ip-Adresse. Das Problem: Es wird auf wirklich allen Schnittstellen versucht Socket-Nachrichten 
        /// zu empfangen. Über diesen Wert, kann man jetzt einen Port angeben, der im Windows-Firewall wirklich speziell freigeschaltet wird.
        /// </summary>
        private bool _EventService_Staticport;
        private int _EventService_Port;
        /// <summary>
        /// Clear sets this to Offline. TIVsdm.CheckCardStates reads it after the SMC-B check to
        /// decide whether to change or verify the PIN.
        /// </summary>
        KonnektorState _StateReady;
        private TIConnectionMode _TIConnectionMode;
        #endregion TI-spparser Properties

        #region Parameter init SDS
        private string _Eventservice_Override_Callback_IP = "";
        private string _SdsURL = "";
        // Default-Werte um die Init-Funktion unglaubwürdig zu machen
        private string _UserName = "";
        private string _UserPassword = "";
        private string _MandantId = "";
        private string _ClientSystemId = "";
        private string _WorkplaceId = "";
        /// <summary>
        /// Configured terminal ID. The CtID getter returns it only while no terminal has been
        /// discovered into CtIDs.
        /// </summary>
        private string _CtID = "";
        // Aus dem SDS-File gelesener Wert
        // Liste der Kartenterminals
        List<string> FCtIDs = new List<string>();
        #endregion Parameter

        #region Eigenschaften
        public string InformationDate
        {
            get
            {
                return _InformationDate;
            }
            set
            {
                _InformationDate = value;
            }
        }

        public string ProductType
        {
            get
            {
                return _ProductType;
            }
            set
            {
                _ProductType = value;
            }
        }

        public string ProductTypeVersion
        {
            get
            {
                return _ProductTypeVersion;
            }
            set
            {
                _ProductTypeVersion = value;
            }
        }

        public string ProductVendorID
        {
            get
            {
                return _ProductVendorID;
            }
            set
            {
                _ProductVendorID = value;
            }
        }

        public string ProductCode
        {
            get
            {
                return _ProductCode;
            }
            set
            {
                _ProductCode = value;
            }
        }

        public string HWVersion
        {
            get
            {
                return _HWVersion;
            }
            set
            {
                _HWVersion = value;
            }
        }

        public string FWVersion
        {
            get
            {
                return _FWVersion;
            }
            set
            {
                _FWVersion = value;
            }
        }

        public string ProductVendorName
        {
            get
            {
                return _ProductVendorName;
            }
            set
            {
                _ProductVendorName = value;
            }
        }

        public string ProductName
        {
            get
            {
                return _ProductName;
            }
            set
            {
                _ProductName = value;
            }
        }

        public string TLSMandatory
        {
            get
            {
                return _TLSMandatory;
            }
            set
            {
                _TLSMandatory = value;
            }
        }

        public string ClientAutMandatory
        {
            get
            {
                return _ClientAutMandatory;
            }
            set
            {
                _ClientAutMandatory = value;
            }
        }

        public string SdsURL
        {
            get
            {
                return _SdsURL;
            }
            set
            {
                _SdsURL = value;
            }
        }

        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                _UserName = value;
            }
        }

        public string UserPassword
        {
            get
            {
                return _UserPassword;
            }
            set
            {
                _UserPassword = value;
            }
        }

        public string MandantId
        {
            get
            {
                return _MandantId;
            }
            set
            {
                _MandantId = value;
            }
        }

        public string ClientSystemId
        {
            get
            {
                return _ClientSystemId;
            }
            set
            {
                _ClientSystemId = value;
            }
        }

        public string WorkplaceId
        {
            get
            {
                return _WorkplaceId;
            }
            set
            {
                _WorkplaceId = value;
            }
        }

        /// <summary>
        /// Discovered terminals take precedence over the configured value. With _CtID "CT1" and
        /// CtIDs ["CT7", "CT9"] the getter returns "CT7"; with CtIDs empty it returns "CT1". The
        /// setter only changes the fallback.
        /// </summary>
        public string CtID
        {
            get
            {
                if (CtIDs.Count == 0)
                {
                    return _CtID;
                }
                else
                {
                    return CtIDs[0];
                }
            }
            set
            {
                _CtID = value;
            }
        }






        public bool Offline
        {
            get
            {
                return _Offline;
            }
            set
            {
                _Offline = value;
            }
        }

        /// <summary>
        /// Keine Auswertung von Onlineprüfnachweisen
        /// </summary>
        public bool NoPerformOnlineCheck
        {
            get
            {
                return _NoPerformOnlineCheck;
            }
            set
            {
                _NoPerformOnlineCheck = value;
            }
        }

        /// <summary>
        /// LDAP Anfragen per HTTPS
        /// </summary>
        public bool LDAP_HTTPS
        {
            get
            {
                return _LDAP_HTTPS;
            }
            set
            {
                _LDAP_HTTPS = value;
            }
        }

        /// <summary>
        /// LDAP Port
        /// </summary>
        public int LDAP_PORT
        {
            get
            {
                return _LDAP_PORT;
            }
            set
            {
                _LDAP_PORT = value;
            }
        }

        public string VellaliaUser
        {
            get
            {
                return _user;
            }
            set
            {
                _user = value;
            }
        }

        /// <summary>
        /// Recomputed from ConnectionMode on every read and has no setter.
        /// </summary>
        public bool UseBasicAuth
        {
            get
            {
                return GetUseBasicAuth();
            }
        }

        public bool EventService_SSL
        {
            get
            {
                return _EventService_SSL;
            }
            set
            {
                _EventService_SSL = value;
            }
        }

        /// <summary>
        /// Initial wird im Eventserevice-Client das TCP-Port per Zufall gesetzt. Mit diesem Attribut lässt sich ein statischer Port angeben
        /// gleichzeitig wird für den Eventservice die IP-Adresse des Kartenterminals verwendet!!!!
        /// </summary>
        public bool EventService_StaticPort
        {
            get
            {
                return _EventService_Staticport;
            }
            set
            {
                _EventService_Staticport = value;
            }
        }

        /// <summary>
        /// Gesetzt im SDS-Parser
        /// </summary>
        public string Eventservice_Override_Callback_IP
        {
            get
            {
                return _Eventservice_Override_Callback_IP;
            }
            set
            {
                _Eventservice_Override_Callback_IP = value;
            }
        }

        /// <summary>
        /// Wird gesetzt durch den SDS-Parser
        /// </summary>
        public int EventService_Port
        {
            get
            {
                return _EventService_Port;
            }
            set
            {
                _EventService_Port = value;
            }
        }

        // InitTIConnectionMode wird vereinfacht
        public TIConnectionMode ConnectionMode
        {
            get { return _TIConnectionMode; }
            set { _TIConnectionMode = value; }
        }

        // Ich habe keine Zeit mehr die SDS Geschichte in Klassen zu bringen, wir machen den QuickFixxxx
        public X509Certificate2Collection Certificate
        {
            get { return _Certificate; }
        }

        public X509Certificate2Collection EventCertificate
        {
            get { return _EventCertificate; }
        }
        public KonnektorState StateReady
        {
            get { return _StateReady; }
            set { _StateReady = value; }
        }
        #endregion Eigenschaften

        #region Funktionen
        /// <summary>
        /// A blank path or password returns at once and keeps any certificate already loaded.
        /// Otherwise a new collection replaces the old one before Import runs, so a failed import
        /// ends with _Certificate null. Init then falls back to Basic authentication when UserName
        /// is set, and to an unauthenticated request when it is not.
        /// </summary>
        public void SetCertificate(string pCertPath, string pCertPassword)
        {
            if (string.IsNullOrWhiteSpace(pCertPath) || string.IsNullOrWhiteSpace(pCertPassword))
            {
                return;
            }
            _AppDebug.AddDebug(DebugType.Subscription, "Cert. Path: \"" + pCertPath, false);

            try
            {
                try
                {
                    _Certificate = new X509Certificate2Collection();
                    // MachineKeySet puts the private key in the machine key store rather than the
                    // user profile. PersistKeySet keeps the key after the collection is released.
                    _Certificate.Import(pCertPath, pCertPassword, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.PersistKeySet);
                    
                }
                catch
                {
                    _Certificate = null;
                }
            }
            catch (Exception e)
            {
                _AppDebug.AddDebug(DebugType.Exception, "Certificate Error: " + e.Message + (e.InnerException == null ? string.Empty : Environment.NewLine + e.InnerException.Message), false);

            }
        }
        /// <summary>
        /// Follows the same rules as SetCertificate, but for the event certificate: a blank input
        /// keeps the old value, and a failed import leaves null.
        /// </summary>
        public void SetEventCertificate(string pCertPath, string pCertPassword)
        {
            if (string.IsNullOrWhiteSpace(pCertPath) || string.IsNullOrWhiteSpace(pCertPassword))
            {
                return;
            }
            _AppDebug.AddDebug(DebugType.Subscription, "Event Cert. Path: \"" + pCertPath, false);

            try
            {
                try
                {
                    _EventCertificate = new X509Certificate2Collection();
                    _EventCertificate.Import(pCertPath, pCertPassword, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.PersistKeySet);

                }
                catch
                {
                    _EventCertificate = null;
                }
            }
            catch (Exception e)
            {
                _AppDebug.AddDebug(DebugType.Exception, "Certificate Error: " + e.Message + (e.InnerException == null ? string.Empty : Environment.NewLine + e.InnerException.Message), false);

            }
        }


        /// <summary>
        /// Resets the product fields, the services and StateReady. It leaves the connection
        /// settings, both certificates and CtIDs unchanged.
        /// </summary>
        private void Clear() // z.B. bei neuer Init vorher aufrufen
        {
            _AppDebug.AddDebug(DebugType.CommonApp, "Clear SDS.", false);
            InformationDate = "";
            ProductType = "";
            ProductTypeVersion = "";
            ProductVendorID = "";
            ProductCode = "";
            HWVersion = "";
            FWVersion = "";
            ProductVendorName = "";
            ProductName = "";
            TLSMandatory = "";
            ClientAutMandatory = "";
            // Because Init clears before downloading, a download or parse failure leaves the
            // connector marked Offline.
            StateReady = KonnektorState.Offline;
            if (_Services != null)
            {
                _Services.Clear();
            }
        }

        public void Init()
        {
            // A parse failure part way through keeps the fields assigned up to that point, and the
            // services added before the failing element.
            Clear();
            _AppDebug.AddDebug(DebugType.CommonApp, "Init SDS.", false);
            string lstrResult = "";
            try
            {
                var myUri = new Uri(_SdsURL);

                // An empty _SdsURL makes the Uri constructor throw, and a scheme other than http
                // or https makes CreateHttp throw. The catch below turns both into
                // InvalidOperationException. The request uses the default GET method.
                var myHttpRequest = WebRequest.CreateHttp(myUri);

                // here we add our client certificate
                if (_Certificate != null)
                {
                    myHttpRequest.ClientCertificates = _Certificate;
                    myHttpRequest.PreAuthenticate = true;
                }
                else if (this.UserName != "")
                {
                    // Credentials are used only when no certificate is loaded and UserName is not
                    // empty.
                    NetworkCredential myNetworkCredential = new NetworkCredential(this.UserName, this.UserPassword);

                    // Create a credential cache to manage credentials for multiple servers.
                    CredentialCache myCredentialCache = new CredentialCache();
                    // This is a plain substring test on the URL text.
                    // ServicePointManager.SecurityProtocol applies to the whole process, so TLS
                    // 1.2 then holds for every later connection. The certificate branch keeps
                    // whatever protocol setting already exists.
                    if (_SdsURL.Contains("https"))
                    {
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    }
                    // The cache supplies these credentials only for URIs under this one and only
                    // for a Basic challenge.
                    myCredentialCache.Add(myUri, "Basic", myNetworkCredential);
                    // Lets the stored credentials be sent without waiting for a new challenge once
                    // the first one has been answered.
                    myHttpRequest.PreAuthenticate = true;
                    myHttpRequest.Credentials = myCredentialCache;
                }
                // GetResponse throws WebException for error status codes. A 401, for example, ends
                // in the InvalidOperationException below.
                var webResponse = myHttpRequest.GetResponse();
                using (var sr = new StreamReader(webResponse.GetResponseStream()))
                {
                    lstrResult = sr.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                // GetBaseException returns the innermost exception, or ex itself when there is no
                // inner one. In that case the message text appears twice.
                var bex = ex.GetBaseException();
                var message = bex != null ? (ex.Message + " inner: " + bex.Message) : ex.Message;
                _AppDebug.AddDebug(DebugType.Exception, "Unable to open SDS: " + message, false);
                // Callers receive only the message text; the original exception is not attached as
                // the inner exception.
                throw new InvalidOperationException("Fehler beim Aufruf der Konnektor-SDS-Konfiguration: " + message);
            }

            try
            { 
            XmlDocument SDSDocument = new XmlDocument();
                // Whitespace becomes text nodes. TIXmlService compares LocalName, and whitespace
                // nodes are named "#whitespace", so they never match a search.
                SDSDocument.PreserveWhitespace = true;
                SDSDocument.LoadXml(lstrResult);
            XmlElement root = SDSDocument.DocumentElement;

                // Looked up among the root element's children. If ProductInformation is missing,
                // llocProduct is null and the next call dereferences it. That throws
                // NullReferenceException, which the catch below rethrows as
                // InvalidOperationException.
                XmlNode llocProduct = TIXmlService.GetSingleNode("ProductInformation", root);
                InformationDate = TIXmlService.GetSingleNodeValue("InformationDate", llocProduct);
                ProductType = TIXmlService.GetSingleNodeValue("ProductTypeInformation/ProductType", llocProduct);
                ProductTypeVersion = TIXmlService.GetSingleNodeValue("ProductTypeInformation/ProductTypeVersion", llocProduct);
                ProductVendorID = TIXmlService.GetSingleNodeValue("ProductIdentification/ProductVendorID", llocProduct);
                ProductCode = TIXmlService.GetSingleNodeValue("ProductIdentification/ProductCode", llocProduct);
                HWVersion = TIXmlService.GetSingleNodeValue("ProductIdentification/ProductVersion/Local/HWVersion", llocProduct);
                FWVersion = TIXmlService.GetSingleNodeValue("ProductIdentification/ProductVersion/Local/FWVersion", llocProduct);
                ProductVendorName = TIXmlService.GetSingleNodeValue("ProductMiscellaneous/ProductVendorName", llocProduct);
                ProductName = TIXmlService.GetSingleNodeValue("ProductMiscellaneous/ProductName", llocProduct);

                // These lookups start at the document node, not at root, so the first path step is
                // compared with the document's top-level nodes. A miss yields "" here and an empty
                // list in GetNodes, not an exception.
                TLSMandatory = TIXmlService.GetSingleNodeValue("ConnectorServices/TLSMandatory", SDSDocument);
                ClientAutMandatory = TIXmlService.GetSingleNodeValue("ConnectorServices/ClientAutMandatory", SDSDocument);

                // If ServiceInformation occurs more than once, GetNodes returns only the services
                // under the last occurrence.
                List<XmlNode> llocServices = TIXmlService.GetNodes("ConnectorServices/ServiceInformation/Service", SDSDocument);
                foreach (XmlNode llocService in llocServices)
                {
                    TIKonnektorService lInsService = new TIKonnektorService();
                    // The empty search path reads the attribute from the Service element itself.
                    lInsService.ServiceName = TIXmlService.GetSingleNodeAttribute("", "Name", llocService);
                    lInsService.Abstract = TIXmlService.GetSingleNodeValue("Abstract", llocService);
                    List<XmlNode> llocVersions = TIXmlService.GetNodes("Versions/Version", llocService);
                    foreach (XmlNode llocVersion in llocVersions)
                    {
                        TIKonnektorServiceVersion lInsServiceVersion = new TIKonnektorServiceVersion();
                        lInsServiceVersion.Version = TIXmlService.GetSingleNodeAttribute("", "Version", llocVersion);
                        lInsServiceVersion.TargetNamespace = TIXmlService.GetSingleNodeAttribute("", "TargetNamespace", llocVersion);
                        lInsServiceVersion.Abstract = TIXmlService.GetSingleNodeValue("Abstract", llocVersion);
                        // Location is read from the Endpoint and EndpointTLS child elements. An
                        // absent element gives "", which drives the fallback in
                        // GetEndpointLocation.
                        lInsServiceVersion.EndpointLocation = TIXmlService.GetSingleNodeAttribute("Endpoint", "Location", llocVersion);
                        lInsServiceVersion.EndpointTLSLocation = TIXmlService.GetSingleNodeAttribute("EndpointTLS", "Location", llocVersion);
                        lInsService.Versions.Add(lInsServiceVersion);
                    }
                    _Services.Add(lInsService);
                }
            }
            catch (Exception e)
            {
                _AppDebug.AddDebug(DebugType.Exception, "Unable to parse SDS: " + e.Message, false);
                throw new InvalidOperationException("Fehler bei der Verarbeitung der Konnektor-SDS-Konfiguration: " + e.Message);
            }
            _AppDebug.AddDebug(DebugType.CommonApp, "SDS successfully processed.", false);
        }

        public string DisplayText()
        {
            // Fixed-width labels line up the values. The "TelematikStatus" line is fixed text and
            // does not depend on StateReady.
            string RetStr = "Produkttyp:           " + this.ProductType + "\r\n" +
                            "Produkttypversion:    " + this.ProductTypeVersion + "\r\n" +
                            "ID des Herstellers:   " + this.ProductVendorID + "\r\n" +
                            "Produktkürzel:        " + this.ProductCode + "\r\n" +
                            "Hardwareversion:      " + this.HWVersion + "\r\n" +
                            "Firmwareversion:      " + this.FWVersion  + "\r\n" +
                            "Name des Herstellers: " + this.ProductVendorName + "\r\n" +
                            "Produktname:          " + this.ProductName + "\r\n\r\n" +
                            "Server TLS gefordert: " + this.TLSMandatory + "\r\n" +
                            "Client TLS gefordert: " + this.ClientAutMandatory + "\r\n\r\n" + 
                            "TelematikStatus:      online\r\n\r\n";

            // The header appears only when at least one service was parsed; each version is listed
            // under its service.
            if (_Services.Count > 0)
            {
                RetStr += "Services            : \r\n";
            }
            foreach (TIKonnektorService lService in _Services)
            {
                RetStr += "- Service           : " + lService.ServiceName + "\r\n" +
                          "  Beschreibung      : " + lService.Abstract + "\r\n";
                foreach (TIKonnektorServiceVersion lVersion in lService.Versions)
                {
                    RetStr += "  -> Version        : " + lVersion.Version + "\r\n" +
                              "     Namespace      : "+ lVersion.TargetNamespace + "\r\n" +
                              "     Beschreibung   : "+ lVersion.Abstract + "\r\n" +
                              "     Endpoint       : "+ lVersion.EndpointLocation + "\r\n" +
                              "     Endpoint TLS   : "+ lVersion.EndpointTLSLocation + "\r\n";
                }
            }
            return RetStr;
        }

        /// <summary>
        /// Service names are matched exactly and case-sensitively, and only the first matching
        /// service is used. Its highest valid version comes from GetMaxVersion.
        /// </summary>
        public string GetEndpointLocation(string Service)
        {
            string lRetStr = "";
            foreach (TIKonnektorService lService in _Services)
            {
                if (lService.ServiceName == Service)
                {
                    try
                    {
                        // GetMaxVersion returns null when no version passes its filter, and
                        // IntVersion throws on a non-numeric part. Either case lands in the catch
                        // and gives "".
                        lRetStr = lService.GetMaxVersion().EndpointLocation;
                        break;
                    }
                    catch (Exception)
                    {
                        lRetStr = "";
                        break;
                    }
                }
            }
            // The second pass runs only when the plain endpoint is empty. For example, an
            // EventService with version 7.2.0 that has only an EndpointTLS element yields that TLS
            // location. An unknown service name gives "" from both passes.
            if (lRetStr== "")
            {
                foreach (TIKonnektorService lService in _Services)
                {
                    if (lService.ServiceName == Service)
                    {
                        try
                        {
                            lRetStr = lService.GetMaxVersion().EndpointTLSLocation;
                            break;
                        }
                        catch (Exception)
                        {
                            lRetStr = "";
                            break;
                        }
                    }
                }
            }
            return lRetStr;
        }
        #endregion Funktionen


    }
}
