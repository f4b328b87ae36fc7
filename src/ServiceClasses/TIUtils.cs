/*
 * Builds WCF SOAP clients for the connector's event, KVK, VSD, card and signature services, plus
 * the matching context objects and small helpers for slot numbers, error texts and network event
 * texts. Each Get*Service method reads the endpoint from the TIKonnektorSDS configuration and, for
 * https endpoints, gets its binding from GetBinding and attaches Basic credentials or a client
 * certificate. The event, KVK, VSD and card clients are cached in static fields that their Get
 * methods and Finalize share; signature clients are built fresh on each call. CallWebService
 * bypasses WCF and posts a hand-built Subscribe envelope over HttpWebRequest.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;

namespace RALNOTOR.ServiceClasses
{
    static class TIUtils
    {
        /// <summary>
        /// Cached event client, null until the first GetEventService call and reset by Finalize or
        /// after a fault. The three fields below follow the same lifecycle, each served by its own
        /// Get method.
        /// </summary>
        private static VellaliaEventService.EventServicePortTypeClient _eventService = null;
        private static VellaliaKVKService.KVKServicePortTypeClient _kvkService = null;
        private static VellaliaVSDService.VSDServicePortTypeClient _vsdService = null;
        private static VellaliaCardService.CardServicePortTypeClient _cardService = null;

        /// <summary>
        /// Disposes and drops all four cached clients, so the next Get call builds new ones.
        /// </summary>
        public static void Finalize()
        {
            ((IDisposable)_eventService)?.Dispose();
            _eventService = null;

            ((IDisposable)_kvkService)?.Dispose();
            _kvkService = null;
            ((IDisposable)_vsdService)?.Dispose();
            _vsdService = null;
            ((IDisposable)_cardService)?.Dispose();
            _cardService = null;
        }

        /// <summary>
        /// Used only for https endpoints. UseBasicAuth takes precedence over ConnectionMode and
        /// yields a custom binding: SOAP 1.1 with UTF-8 text encoding over HTTPS with Basic
        /// authentication. Without it, a BasicHttpBinding is configured by
        /// ConfigureHTTPSBindingNonBasic. Both variants require an https address.
        /// </summary>
        private static Binding GetBinding(TIKonnektorSDS TIKonnektorKonfig)
        {
            if (TIKonnektorKonfig.UseBasicAuth)
            {
                return new CustomBinding
                {
                    Elements =
                    {
                        new TextMessageEncodingBindingElement( MessageVersion.Soap11, Encoding.UTF8 ),
                        new HttpsTransportBindingElement
                        {
                            AuthenticationScheme = System.Net.AuthenticationSchemes.Basic
                        }
                    }
                };
            }
            else
            {
                var BasicHTTP = new BasicHttpBinding();
                ConfigureHTTPSBindingNonBasic( BasicHTTP, TIKonnektorKonfig );
                return BasicHTTP;
            }
        }
        /// <summary>
        /// Transport mode puts TLS on the HTTP transport. The client credential type follows
        /// ConnectionMode: TLS_CERT expects a client certificate, which the Get methods attach
        /// later, TLS_CRED expects Basic, and any other mode sends no client credentials.
        /// </summary>
        private static void ConfigureHTTPSBindingNonBasic( BasicHttpBinding binding, TIKonnektorSDS TIKonnektorKonfig )
        {
            binding.Security.Mode = BasicHttpSecurityMode.Transport;
            if( TIKonnektorKonfig.ConnectionMode == TIConnectionMode.TI_CONN_TLS_CERT )
            {
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Certificate;
            }
            else if( TIKonnektorKonfig.ConnectionMode == TIConnectionMode.TI_CONN_TLS_CRED )
            {
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
            }
            else
            {
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            }
            // Opening and sending each time out after 30 seconds; the other binding timeouts keep
            // their defaults.
            binding.OpenTimeout = new TimeSpan( 0, 0, 30 );
            binding.SendTimeout = new TimeSpan( 0, 0, 30 );
        }

        /// <summary>
        /// Decompresses gzip bytes and decodes the result as UTF-7 text. Input without a gzip
        /// header makes the read throw an InvalidDataException.
        /// </summary>
        public static String DeZip( byte[] pBytes )
        {
            var MemStream = new MemoryStream( pBytes );
            var GZipStream = new GZipStream( MemStream, CompressionMode.Decompress );
            var StreamReader = new StreamReader( GZipStream,Encoding.UTF7 );
            return StreamReader.ReadToEnd();
        }
        /// <summary>
        /// Splits the first command off a list whose commands are separated by a three-character
        /// marker: a pipe, the character with code 169, and another pipe. With S as that marker,
        /// "A"+S+"B"+S+"C" returns "A" and leaves "B"+S+"C" in NewCommandList. With no marker the
        /// result is "" and NewCommandList is the input unchanged, so a last command without a
        /// trailing marker is never returned here. A null CommandList throws.
        /// </summary>
        public static String ExtractNextPipeCommand(String CommandList, out String NewCommandList)
        {
            String Result = "";
            NewCommandList = CommandList;
            var index = CommandList.IndexOf("|" + Convert.ToChar(169) + "|");
            if (index >= 0)
            {
                Result = CommandList.Substring(0,index);
                // Skips the three marker characters; the length argument takes the rest of the
                // string.
                NewCommandList = CommandList.Substring(index + 3, CommandList.Length - index - 3);
            }
            return Result;
        }
        /// <summary>
        /// Int32.TryParse decides: "42" gives 42, while null, empty, "4x" or an out-of-range value
        /// such as "99999999999" gives Default.
        /// </summary>
        public static Int32 StrToIntDef(String Value, Int32 Default)
        {
            Int32 Result;
            if (Int32.TryParse(Value, out Result))
            {
                return Result;
            }
            return Default;
        }
        /// <summary>
        /// Maps a card type and its reported slot to the slot to use, as a string. The starting
        /// value is the slot reparsed through StrToIntDef, so "02" becomes "2" and unparsable text
        /// becomes "0". A null CardType, and any type that matches no branch, keep that value.
        /// </summary>
        public static String GetSlotIdViaCardType(String CardType, String OriginalSlot, Boolean isLocalTerminal)
        {
            String Result = Convert.ToString(StrToIntDef(OriginalSlot,0));

            if (CardType != null)
            {
                // Hyphens are stripped before matching, so "SMC-B" compares as "SMCB" and
                // "HBA-qSig" as "HBAqSig". Matching is case sensitive.
                CardType = CardType.Replace("-", "");
                if (CardType == "EGK" |
                    CardType == "KVK"
                    )
                {
                    Result = Convert.ToString(StrToIntDef(OriginalSlot,0));
                }
                else if (CardType == "SMCB" |
                    CardType == "HSMB" |
                    CardType == "SMB"
                    )
                {
                    // For the SMC-B family, a remote terminal always gives "3". A local terminal
                    // keeps slot "1" or "2" and maps any other slot to "3". The test uses the raw
                    // string, so a local "01" yields "3".
                    if (!isLocalTerminal)
                    {
                        Result = "3";
                    }
                    else if (OriginalSlot == "1" | OriginalSlot == "2")
                    {
                        Result = Convert.ToString(StrToIntDef(OriginalSlot,0));
                    }
                    else
                    {
                        Result = "3";
                    }
                }
                else if (CardType == "HBA" |
                     CardType == "HBAqSig" |
                    CardType == "HBAx"
                    )
                {
                    // HBA types give "0" on a remote terminal and the parsed slot on a local one.
                    if (!isLocalTerminal)
                    {
                        Result = "0";
                    }
                    else
                    {
                        Result = Convert.ToString(StrToIntDef(OriginalSlot,0));
                    }
                }
                else if (CardType == "UNKNOWN")
                {
                    Result = Convert.ToString(StrToIntDef(OriginalSlot,0));
                }
                else if (CardType == "SMCKT" | CardType == "ZOD_2.0")
                {
                  // These two types always give "0", whatever the slot or terminal.
                  Result = "0";
                }
            }
            return Result;
        }

        /// <summary>
        /// Unlike the other Get*Service methods, nothing is cached: every call creates a new
        /// signature client, and its lifetime belongs to the caller. An empty endpoint location
        /// raises an ArgumentException whose German message says no usable endpoint version is
        /// defined in the service directory.
        /// </summary>
        public static VellaliaSignatureService.SignatureServicePortTypeClient GetSignatureService(TIKonnektorSDS TIKonnektorKonfig)
        {
            VellaliaSignatureService.SignatureServicePortTypeClient Result = null;

            String endpointLocation = TIKonnektorKonfig.GetEndpointLocation("SignatureService");
            if (endpointLocation == "")
            {
                throw new ArgumentException("Eine verarbeitbare/gültige Endpunkt-Version für den Dienst \"SignatureService\" " +
                    "ist nicht im Dienstverzeichnis definiert! Die Konnektorkonfiguration muss geprüft werden!");
            }
            var EndPointAddress = new EndpointAddress(endpointLocation);
            // The scheme test is a substring match anywhere in the URL. Other endpoints use the
            // parameterless constructor, which takes its binding from application configuration;
            // only the address is then replaced.
            if (endpointLocation.Contains("https"))
            {
                Result = new VellaliaSignatureService.SignatureServicePortTypeClient(GetBinding(TIKonnektorKonfig), EndPointAddress);
                if (TIKonnektorKonfig.UseBasicAuth)
                {
                    // With UseBasicAuth, a BasicSoapInspectorBehavior built from the configuration
                    // joins the endpoint. The user name and password are set as client credentials
                    // for the Basic transport binding from GetBinding.
                    Result.ChannelFactory.Endpoint.EndpointBehaviors.Add(new BasicSoapInspectorBehavior(TIKonnektorKonfig));
                    Result.ClientCredentials.UserName.UserName = TIKonnektorKonfig.UserName;
                    Result.ClientCredentials.UserName.Password = TIKonnektorKonfig.UserPassword;
                }
                else if (TIKonnektorKonfig.ConnectionMode == TIConnectionMode.TI_CONN_TLS_CERT)
                {
                    // In certificate mode only the first entry of Certificate is presented as the
                    // TLS client certificate.
                    Result.ClientCredentials.ClientCertificate.Certificate = TIKonnektorKonfig.Certificate[0];
                }
            }
            else
            {
                Result = new VellaliaSignatureService.SignatureServicePortTypeClient();
                Result.Endpoint.Address = EndPointAddress;
            }
            return Result;
        }
        /// <summary>
        /// Returns the cached event client. A faulted channel cannot be reused in WCF, so it is
        /// aborted and rebuilt. Configuration changes made after the first call have no effect
        /// until Finalize or a fault.
        /// </summary>
        public static VellaliaEventService.EventServicePortTypeClient GetEventService(TIKonnektorSDS TIKonnektorKonfig)
        {
            if (_eventService?.State == CommunicationState.Faulted)
            {
                _eventService.Abort();
                _eventService = null;
            }
            if (_eventService == null)
            {
                // The endpoint is looked up only when a new client is built; a cached client keeps
                // the address it was created with.
                String endpointLocation = TIKonnektorKonfig.GetEndpointLocation("EventService");
                if (endpointLocation == "")
                {
                    throw new ArgumentException("Eine verarbeitbare/gültige Endpunkt-Version für den Dienst \"EventService\" " +
                        "ist nicht im Dienstverzeichnis definiert! Die Konnektorkonfiguration muss geprüft werden!");
                }
                var EndPointAddress = new EndpointAddress(endpointLocation);
                if (endpointLocation.Contains("https"))
                {
                    _eventService = new VellaliaEventService.EventServicePortTypeClient(GetBinding(TIKonnektorKonfig), EndPointAddress);
                    if (TIKonnektorKonfig.UseBasicAuth)
                    {
                        _eventService.ChannelFactory.Endpoint.EndpointBehaviors.Add(new BasicSoapInspectorBehavior(TIKonnektorKonfig));
                        _eventService.ClientCredentials.UserName.UserName = TIKonnektorKonfig.UserName;
                        _eventService.ClientCredentials.UserName.Password = TIKonnektorKonfig.UserPassword;                    
                    }
                    else if (TIKonnektorKonfig.ConnectionMode == TIConnectionMode.TI_CONN_TLS_CERT)
                    {
                        _eventService.ClientCredentials.ClientCertificate.Certificate = TIKonnektorKonfig.Certificate[0];
                    }                    
                }
                else
                {
                    // The plain-http client is cached like the https one, so this instance is
                    // returned until it faults or Finalize runs.
                    _eventService = new VellaliaEventService.EventServicePortTypeClient();
                    _eventService.Endpoint.Address = EndPointAddress;
                }
            }
            return _eventService;
        }
        /// <summary>
        /// Same caching, fault recovery and credential setup as GetEventService, applied to the KVK
        /// client held in _kvkService.
        /// </summary>
        public static VellaliaKVKService.KVKServicePortTypeClient GetKVKService(TIKonnektorSDS TIKonnektorKonfig)
        {
            if (_kvkService?.State == CommunicationState.Faulted)
            {
                _kvkService.Abort();
                _kvkService = null;
            }
            if (_kvkService == null)
            {
                String endpointLocation = TIKonnektorKonfig.GetEndpointLocation("KVKService");
                if (endpointLocation == "")
                {
                    throw new ArgumentException("Eine verarbeitbare/gültige Endpunkt-Version für den Dienst \"KVKService\" " +
                        "ist nicht im Dienstverzeichnis definiert! Die Konnektorkonfiguration muss geprüft werden!");
                }
                var EndPointAddress = new EndpointAddress(endpointLocation);
                if (endpointLocation.Contains("https"))
                {
                    _kvkService = new VellaliaKVKService.KVKServicePortTypeClient(GetBinding(TIKonnektorKonfig), EndPointAddress);
                    if (TIKonnektorKonfig.UseBasicAuth)
                    {
                        _kvkService.ChannelFactory.Endpoint.EndpointBehaviors.Add(new BasicSoapInspectorBehavior(TIKonnektorKonfig));
                        _kvkService.ClientCredentials.UserName.UserName = TIKonnektorKonfig.UserName;
                        _kvkService.ClientCredentials.UserName.Password = TIKonnektorKonfig.UserPassword;
                    }
                    else if (TIKonnektorKonfig.ConnectionMode == TIConnectionMode.TI_CONN_TLS_CERT)
                    {
                        _kvkService.ClientCredentials.ClientCertificate.Certificate = TIKonnektorKonfig.Certificate[0];
                    }
                }
                else
                {
                    _kvkService = new VellaliaKVKService.KVKServicePortTypeClient();
                    _kvkService.Endpoint.Address = EndPointAddress;
                }
            }
            return _kvkService;
        }
        /// <summary>
        /// Same pattern for the VSD client in _vsdService. The configuration passed on later calls
        /// is ignored while a healthy client is cached.
        /// </summary>
        public static VellaliaVSDService.VSDServicePortTypeClient GetVSDService(TIKonnektorSDS TIKonnektorKonfig)
        {
            if (_vsdService?.State == CommunicationState.Faulted)
            {
                _vsdService.Abort();
                _vsdService = null;
            }
            if (_vsdService == null)
            {
                String endpointLocation = TIKonnektorKonfig.GetEndpointLocation("VSDService");
                if (endpointLocation == "")
                {
                    throw new ArgumentException("Eine verarbeitbare/gültige Endpunkt-Version für den Dienst \"VSDService\" " +
                        "ist nicht im Dienstverzeichnis definiert! Die Konnektorkonfiguration muss geprüft werden!");
                }
                var EndPointAddress = new EndpointAddress(endpointLocation);
                if (endpointLocation.Contains("https"))
                {
                    _vsdService = new VellaliaVSDService.VSDServicePortTypeClient(GetBinding(TIKonnektorKonfig), EndPointAddress);
                    if (TIKonnektorKonfig.UseBasicAuth)
                    {
                        _vsdService.ChannelFactory.Endpoint.EndpointBehaviors.Add(new BasicSoapInspectorBehavior(TIKonnektorKonfig));
                        _vsdService.ClientCredentials.UserName.UserName = TIKonnektorKonfig.UserName;
                        _vsdService.ClientCredentials.UserName.Password = TIKonnektorKonfig.UserPassword;
                    }
                    else if (TIKonnektorKonfig.ConnectionMode == TIConnectionMode.TI_CONN_TLS_CERT)
                    {
                        _vsdService.ClientCredentials.ClientCertificate.Certificate = TIKonnektorKonfig.Certificate[0];

                    }
                }
                else
                {
                    _vsdService = new VellaliaVSDService.VSDServicePortTypeClient();
                    _vsdService.Endpoint.Address = EndPointAddress;
                }
            }
            return _vsdService;
        }
        /// <summary>
        /// Same pattern for the card client in _cardService. Finalize is the only way to force a
        /// rebuild without a fault.
        /// </summary>
        public static VellaliaCardService.CardServicePortTypeClient GetCardService(TIKonnektorSDS TIKonnektorKonfig)
        {
            if (_cardService?.State == CommunicationState.Faulted)
            {
                _cardService.Abort();
                _cardService = null;
            }
            if (_cardService == null)
            {
                String endpointLocation = TIKonnektorKonfig.GetEndpointLocation("CardService");
                if (endpointLocation == "")
                {
                    throw new ArgumentException("Eine verarbeitbare/gültige Endpunkt-Version für den Dienst \"CardService\" " +
                        "ist nicht im Dienstverzeichnis definiert! Die Konnektorkonfiguration muss geprüft werden!");
                }
                var EndPointAddress = new EndpointAddress(endpointLocation);
                if (endpointLocation.Contains("https"))
                {
                    _cardService = new VellaliaCardService.CardServicePortTypeClient(GetBinding(TIKonnektorKonfig), EndPointAddress);
                    if (TIKonnektorKonfig.UseBasicAuth)
                    {
                        _cardService.ChannelFactory.Endpoint.EndpointBehaviors.Add(new BasicSoapInspectorBehavior(TIKonnektorKonfig));
                        _cardService.ClientCredentials.UserName.UserName = TIKonnektorKonfig.UserName;
                        _cardService.ClientCredentials.UserName.Password = TIKonnektorKonfig.UserPassword;                    
                    }
                    else if (TIKonnektorKonfig.ConnectionMode == TIConnectionMode.TI_CONN_TLS_CERT)
                    {
                        _cardService.ClientCredentials.ClientCertificate.Certificate = TIKonnektorKonfig.Certificate[0];
                    }                    
                }
                else
                {
                    _cardService = new VellaliaCardService.CardServicePortTypeClient();
                    _cardService.Endpoint.Address = EndPointAddress;
                }
            }
            return _cardService;
        }

        /// <summary>
        /// Builds a new context from the configured MandantId, ClientSystemId and WorkplaceId. Each
        /// service has its own ContextType class, hence one method per service.
        /// </summary>
        public static VellaliaEventService.ContextType GetEventServiceContext(TIKonnektorSDS TIKonnektorKonfig)
        {
            return new VellaliaEventService.ContextType
            {
                MandantId = TIKonnektorKonfig.MandantId,
                ClientSystemId = TIKonnektorKonfig.ClientSystemId,
                WorkplaceId = TIKonnektorKonfig.WorkplaceId
            };
        }
        public static VellaliaVSDService.ContextType GetVSDServiceContext(TIKonnektorSDS TIKonnektorKonfig)
        {
            return new VellaliaVSDService.ContextType
            {
                MandantId = TIKonnektorKonfig.MandantId,
                ClientSystemId = TIKonnektorKonfig.ClientSystemId,
                WorkplaceId = TIKonnektorKonfig.WorkplaceId
            };
        }
        public static VellaliaKVKService.ContextType GetKVKServiceContext(TIKonnektorSDS TIKonnektorKonfig)
        {
            return new VellaliaKVKService.ContextType
            {
                MandantId = TIKonnektorKonfig.MandantId,
                ClientSystemId = TIKonnektorKonfig.ClientSystemId,
                WorkplaceId = TIKonnektorKonfig.WorkplaceId
            };
        }
        /// <summary>
        /// The card context also carries UserId, taken from the configured UserName, which the
        /// other three contexts leave out.
        /// </summary>
        public static VellaliaCardService.ContextType GetCardServiceContext(TIKonnektorSDS TIKonnektorKonfig)
        {
            return new VellaliaCardService.ContextType
            {
                MandantId = TIKonnektorKonfig.MandantId,
                ClientSystemId = TIKonnektorKonfig.ClientSystemId,
                WorkplaceId = TIKonnektorKonfig.WorkplaceId,
                UserId = TIKonnektorKonfig.UserName
            };
        }

        /// <summary>
        /// Appends German hints for known substrings of a connector error message; several hints
        /// can apply in turn. "X nicht lesbar" becomes "X nicht lesbar. " followed by the hint to
        /// contact the health insurer, and "Timeout", matching nothing, becomes "Timeout.".
        /// OrigError must not be null.
        /// </summary>
        public static String AddAdditionalErrorText(String OrigError)
        {
            String Result = OrigError;
            if (OrigError.Contains("kein Prüfungsnachweis auf der eGK vorhanden"))
            {
                Result = Result + ". " + "Eine Online-Prüfung der eGK ist notwendig.";
            }
            if (OrigError.Contains("nicht konsistent"))
            {
                Result = Result + ". " + "Möglicherweise wurde die Online-Aktualisierung abgebrochen. Bitte wiederholen Sie die Online-Aktualisierung.";
            }
            if (OrigError.Contains("nicht lesbar"))
            {
                Result = Result + ". " + "Der/die Patient/in muss sich bitte mit der Krankenkasse in Verbindung setzen.";
            }
            // Every hint sentence ends with a period, so this adds one only when no hint matched
            // and the original text lacks it.
            if (!(Result.EndsWith(".")))
            {
                Result = Result + ".";
            }

            return Result;
        }
        /// <summary>
        /// Translates the four up and down events for the TI VPN and the secure internet services
        /// into German status texts. Any other topic, including null, returns an empty string.
        /// </summary>
        public static String GetNetworkVPNInfoText(String pEvent)
        {
            switch(pEvent)
            {
                case "NETWORK/VPN_TI/DOWN":
                    {
                        return "VPN der TI ist offline.";
                    }
                case "NETWORK/VPN_SIS/DOWN":
                    {
                        return "Sichere Internet Services der TI sind offline.";
                    }
                case "NETWORK/VPN_TI/UP":
                    {
                        return "VPN der TI ist online.";
                    }
                case "NETWORK/VPN_SIS/UP":
                    {
                        return "Sichere Internet Services der TI sind online.";
                    }
                default:
                    {
                        return "";
                    }
            }
        }

        /// <summary>
        /// Posts a hand-written Subscribe request to the EventService endpoint and returns the raw
        /// SOAP response text. The asynchronous call is waited on at once, so the method blocks
        /// like a synchronous request. An HTTP error status surfaces as a WebException from
        /// EndGetResponse.
        /// </summary>
        public static String CallWebService(TIKonnektorSDS TIKonnektorKonfig)
        {
            var Uri = TIKonnektorKonfig.GetEndpointLocation("EventService");
            var soapEnvelopeXml = CreateSoapEnvelope(TIKonnektorKonfig);
            var webRequest = CreateWebRequest(Uri);
            // The request body has to be written before the response is requested, because
            // BeginGetResponse sends the request.
            InsertSoapEnvelopeIntoWebRequest(soapEnvelopeXml, webRequest);

            IAsyncResult asyncResult = webRequest.BeginGetResponse(null, null);

            asyncResult.AsyncWaitHandle.WaitOne();

            String soapResult;
            using (WebResponse webResponse = webRequest.EndGetResponse(asyncResult))
            {
                using (StreamReader rd = new StreamReader(webResponse.GetResponseStream()))
                {
                    soapResult = rd.ReadToEnd();
                }
                return soapResult;
            }
        }
        /// <summary>
        /// Prepares a POST with an XML content type and UTF-8 charset;
        /// InsertSoapEnvelopeIntoWebRequest writes the body later.
        /// </summary>
        private static HttpWebRequest CreateWebRequest(String url)
        {
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.ContentType = @"text/xml;charset=""utf-8""";
            webRequest.Accept = @"text/xml";
            webRequest.Method = "POST";
            return webRequest;
        }
        private static System.Xml.XmlDocument CreateSoapEnvelope(TIKonnektorSDS TIKonnektorKonfig)
        {
            var LIP = System.Net.Dns.GetHostName();
            System.Xml.XmlDocument soapEnvelopeDocument = new System.Xml.XmlDocument();
            // Replacement happens on the raw text before LoadXml parses it, so the values become
            // part of the XML source as written. The filter passes only events whose parameters
            // have CtID equal to the configured CtID and CardType EGK, with severity Info. The
            // filter's own "T1" token is replaced with CtID before the filter is inserted.
            soapEnvelopeDocument.LoadXml(@"
<SOAP-ENV:Envelope  xmlns:SOAP-ENV=""http://schemas.xmlsoap.org/soap/envelope/""  
                    xmlns:SOAP-ENC=""http://schemas.xmlsoap.org/soap/encoding/""  
                    xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance""  
                    xmlns:xsd=""http://www.w3.org/2001/XMLSchema"">  
    <SOAP-ENV:Body>    
        <m:Subscribe xmlns:m=""http://ws.gematik.de/conn/EventService/v7.0"" 
            xmlns:m0=""http://ws.gematik.de/conn/ConnectorContext/v2.0"" 
            xmlns:m1=""http://ws.gematik.de/conn/ConnectorCommon/v5.0""
            xsi:schemaLocation=""http://ws.gematik.de/conn/EventService/v7.0                   
                                ../conn/EventService.xsd
                                http://ws.gematik.de/conn/ConnectorContext/v2.0
                                ../conn/ConnectorContext.xsd  
                                http://ws.gematik.de/conn/ConnectorCommon/v5.0
                                ../conn/ConnectorCommmon.xsd"">    
            <m0:Context>        
                <m1:MandantId>m0001</m1:MandantId>        
                <m1:ClientSystemId>csid0001</m1:ClientSystemId>        
                <m1:WorkplaceId>wpid007</m1:WorkplaceId>    
            </m0:Context>    
            <m:Subscription>      
                <m:EventTo>MYEVENTTO</m:EventTo>         
                <m:Topic>CARD/INSERTED/</m:Topic>         
                <m:Filter>MYFILTER</m:Filter>
            </m:Subscription>    
        </m:Subscribe>  
    </SOAP-ENV:Body>
</SOAP-ENV:Envelope>"
                .Replace("m0001", TIKonnektorKonfig.MandantId)
                .Replace("csid0001", TIKonnektorKonfig.ClientSystemId)
                .Replace("wpid007", TIKonnektorKonfig.WorkplaceId)
                .Replace("MYEVENTTO", "cet://" + LIP + ":20000")
                .Replace("MYFILTER", @"/EVT:Event/EVT:Message/EVT:Parameter[EVT:Key=""CtID"" and EVT:Value=""T1"" and ../EVT:Parameter[EVT:Key=""CardType"" and EVT:Value=""EGK""] and ../../EVT:Severity=""Info""]"
                .Replace("T1", TIKonnektorKonfig.CtID)));

            return soapEnvelopeDocument;
        }
        /// <summary>
        /// Serializes the document into the request stream; disposing the stream completes the body
        /// so the response can be requested.
        /// </summary>
        private static void InsertSoapEnvelopeIntoWebRequest(System.Xml.XmlDocument soapEnvelopeXml, HttpWebRequest webRequest)
        {
            using (Stream stream = webRequest.GetRequestStream())
            {
                soapEnvelopeXml.Save(stream);
            }
        }
    }
}
