using System;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Xml;
using System.Threading;
using System.Security.Authentication;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;

using RALNOTOR.VellaliaEventService;

namespace RALNOTOR.ServiceClasses
{
    /// <summary>
    /// Owns both the listening side and the subscription side, so the port chosen in InitRest has
    /// to be the one advertised in EventTo.
    /// </summary>
    public class TISubscription
    {
        /// <summary>
        /// Main object used for debug logging, offline state and sending commands onward.
        /// </summary>
        private TIMain _TIMain;
        /// <summary>
        /// Connector configuration: port and SSL switches, certificate, CtID, callback override and
        /// credentials.
        /// </summary>
        private TIKonnektorSDS _TIKonnektorKonfig;

        /// <summary>
        /// Listener shared with the thread; Stop closes it so that a blocked AcceptTcpClient call
        /// ends.
        /// </summary>
        private TcpListener _TcpServer;
        private Thread _ListenThread;

        /// <summary>
        /// Subscription IDs returned by the event service, filled by SendSubscripe and emptied by
        /// SendUnsubscripe.
        /// </summary>
        private List<string> lSubscriptions = new List<string>();
        /// <summary>
        /// Static, so the port last chosen by any instance is the one SendSubscripe puts into the
        /// callback address.
        /// </summary>
        private static int cPORT = 20000;

        /// <summary>
        /// Topics subscribed with the CtID filter, so only events from the configured terminal are
        /// delivered.
        /// </summary>
        private static string[] SubToCt = { "CARD", "CT", "VSDM" };
        /// <summary>
        /// Topics subscribed with the plain "/EVT:Event" filter, so their events are delivered
        /// whatever terminal they name.
        /// </summary>
        private static string[] SubToAll = { "BOOTUP", "CERT", "NETWORK", "OPERATIONAL_STATE", "KSR", "DHCP", "MGM" };

        /// <summary>
        /// Carries the listener, the logger and the start signal into the thread through the single
        /// object parameter of Thread.Start.
        /// </summary>
        class ThreadData
        {
            public TcpListener TcpServer = null;
            public TIDebug AppDebug = null;
            public EventWaitHandle startWaitHandle;
        }

        // -------------------------------------------------------------------------

        public TISubscription(TIMain MainObject, TIKonnektorSDS TIKonnektorKonfig)
        {
            // Fields are set before InitRest and SendSubscripe, which both read them.
            _TIMain = MainObject;
            _TIKonnektorKonfig = TIKonnektorKonfig;

            // The listener runs before subscribing, so events sent right after Subscribe already
            // find an open port.
            InitRest();

            // No subscriptions are sent when the card terminal query fails, but the listener stays
            // up.
            if (GetCardTerminalIds())
            {
                SendSubscripe();
            }
        }

        private bool GetCardTerminalIds()
        {
            // Returns the result of TIVsdm.GetCardTerminals unchanged; the constructor uses it to
            // decide whether to subscribe.
            _TIMain.TIAppDebug.AddDebug(DebugType.Subscription, "Quering cardterminals data", false);
            return TIVsdm.GetCardTerminals(_TIKonnektorKonfig, _TIMain);
        }

        private static int FreeTcpPort()
        {
            // Port 0 makes the OS assign a free port, which is read from LocalEndpoint and then
            // released. The real listener binds it again later on all interfaces.
            TcpListener l = new TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// Picks the port, starts the listener on all interfaces and launches the accept thread. It
        /// waits up to 10 seconds for the thread to signal that it is running.
        /// </summary>
        private void InitRest()
        {
            int port;

            // With a dynamic port the callback address changes on every start, since SendSubscripe
            // builds it from cPORT.
            if (_TIKonnektorKonfig.EventService_StaticPort == false)
            {
                cPORT = FreeTcpPort();
            }
            else
            {
                cPORT = _TIKonnektorKonfig.EventService_Port;
            }
            port = cPORT;

            // AutoReset handle that the thread sets once its TLS settings are done, just before it
            // starts accepting.
            EventWaitHandle startWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);

            _TIMain.TIAppDebug.AddDebug(DebugType.Subscription, "Starting CETP server on port " + port.ToString(), false);

            try
            {
                IPAddress bindAdress = System.Net.IPAddress.Any;
                _TcpServer = new TcpListener(bindAdress, port);
                _TcpServer.Start();
                _TIMain.TIAppDebug.AddDebug(DebugType.Subscription, "CETP server started.", false);
            }
            catch (Exception ex)
            {
                _TIMain.TIAppDebug.AddDebug(DebugType.Subscription, "Exception starting CETP server: ", ex);
                _TIMain.TIAppDebug.AddDebug(DebugType.Exception, "Exception starting CETP server: ", ex);
                // Rethrown, so a port that is already taken makes the constructor fail before any
                // thread starts or subscription is sent.
                throw;
            }

            ThreadData threadData = new ThreadData();
            threadData.TcpServer = _TcpServer;
            threadData.AppDebug = _TIMain.TIAppDebug;
            threadData.startWaitHandle = startWaitHandle;

            _ListenThread = new Thread(StartListenThread);
            // Background thread, so it does not keep the process alive at exit.
            _ListenThread.IsBackground = true;
            _ListenThread.Start(threadData);

            // When the thread does not signal within 10 seconds, construction goes on anyway and
            // the handle is left undisposed.
            if (startWaitHandle.WaitOne(10000))
            {
                startWaitHandle.Dispose();
            }
        }

        /// <summary>
        /// Stops the listener first, which makes the blocked AcceptTcpClient throw and the thread
        /// leave its loop, then aborts the thread if it still runs. Errors from both steps are
        /// swallowed.
        /// </summary>
        public void Stop()
        {
            try
            {
                if (_TcpServer != null) { _TcpServer.Stop(); }
            }
            catch (Exception)
            {
            }

            if (_ListenThread != null)
            {
                try
                {
                    if (_ListenThread.IsAlive)
                    {
                        _ListenThread.Abort();
                    }
                }
                catch (Exception)
                {
                }
            }

            // Cleared even when the abort failed, so a second Stop call skips the thread step.
            _ListenThread = null;
        }

        /// <summary>
        /// Indents every line of a message with a tab for the debug log; "a\nb" becomes "\ta\n\tb".
        /// </summary>
        private static string FormatMessage(string OrigData)
        {
            string[] sp = OrigData.Split('\n');

            for (int i = 0; i < sp.Length; i++)
            {
                sp[i] = "\t" + sp[i];
            }

            return (string.Join("\n", sp));
        }

        /// <summary>
        /// Server-side TLS callback for the peer's certificate: it accepts only when the platform
        /// reports no policy errors.
        /// </summary>
        public static bool ValidateClientCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Accept loop on the background thread. Each connection is read as one frame, handed to
        /// ProcessCETP and closed, and the loop pauses 500 ms before accepting again. An exception
        /// outside the per-connection handlers ends the thread, which is also how Stop ends it.
        /// </summary>
        public void StartListenThread(object threadData)
        {
            TcpListener tcpServer = (threadData as ThreadData).TcpServer;
            TIDebug appDebug = (threadData as ThreadData).AppDebug;

            // One 1,024,000-byte buffer reused for all connections; each read starts again at
            // offset 0 because total is reset per connection.
            Byte[] buffer = new Byte[1024000];
            string data = null;
            SslStream sslStream = null;
            System.IO.Stream streamTcp = null;

            try
            {
                // These ServicePointManager settings are process-wide and apply to outgoing HTTP
                // connections. They are set before the start signal, so the constructor's later
                // subscribe calls see them.
                System.Net.ServicePointManager.Expect100Continue = true;
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

                (threadData as ThreadData).startWaitHandle.Set();

                while (true)
                {
                    // AcceptTcpClient blocks until a client connects, so only one connection is
                    // served at a time.
                    using (TcpClient client = tcpServer.AcceptTcpClient())
                    {
                        streamTcp = null;
                        // With SSL on, a failed handshake leaves streamTcp null. The connection is
                        // then closed without reading.
                        if (_TIKonnektorKonfig.EventService_SSL)
                        {
                            // The second argument false means that disposing the SslStream also
                            // closes the inner network stream.
                            sslStream = new SslStream(client.GetStream(), false, new RemoteCertificateValidationCallback(ValidateClientCertificate), null);
                            try
                            {
                                // Uses the first entry of EventCertificate as the server
                                // certificate, requires a client certificate, allows TLS 1.0 to
                                // 1.2 and skips revocation checks.
                                sslStream.AuthenticateAsServer(_TIKonnektorKonfig.EventCertificate[0],
                                    true, SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12, false);
                                streamTcp = sslStream;
                            }
                            catch (Exception ex)
                            {
                                appDebug.AddDebug(DebugType.Exception, "Get subscription TLS Handshake failed: ", ex);
                            }
                        }
                        else
                        {
                            streamTcp = client.GetStream();
                        }
                        if (streamTcp != null)
                        {
                            try
                            {
                                appDebug.AddDebug(DebugType.Subscription, "Connection opened by " + client.Client.RemoteEndPoint.ToString(), false);

                                StringBuilder sb = new StringBuilder();
                                int i = 0;
                                int total = 0;

                                // Loop to receive all the data sent by the client: "CETP", the length of the
                                // XML in four bytes (big-endian), then the XML.
                                if (streamTcp.CanRead)
                                {
                                    // Stops when the peer closes (Read returns 0) or when the
                                    // header plus payload are in. Bytes 4 to 7 hold the XML
                                    // length: 00 00 01 2C gives 300, so reading ends at total 308
                                    // or more.
                                    do
                                    {
                                        i = streamTcp.Read(buffer, total, buffer.Length - total);
                                        total += i;
                                    } while (i > 0 && (total < 8 || total < 8 + ((buffer[4] << 24) | (buffer[5] << 16) | (buffer[6] << 8) | buffer[7])));
                                    // The whole buffer, 8-byte header included, is decoded as
                                    // UTF-8; ProcessCETP removes the header again.
                                    sb.AppendFormat("{0}", Encoding.UTF8.GetString(buffer, 0, total));

                                    data = sb.ToString();

                                    appDebug.AddDebug(DebugType.Subscription, FormatMessage(data), false);

                                    // Runs on the listener thread, so no new connection is
                                    // accepted while an event is being handled.
                                    ProcessCETP(data);
                                }
                            }
                            catch (Exception ex)
                            {
                                appDebug.AddDebug(DebugType.Exception, "Get subscription message failed: ", ex);
                            }
                        }

                        // Closes the client and disposes the SslStream. sslStream is reset to null
                        // so that a later connection cannot dispose the same stream again.
                        try
                        {
                            client.Close();
                            if (sslStream != null)
                            {
                                sslStream.Dispose();
                                sslStream = null;
                            }
                        }
                        catch (Exception ex)
                        {
                            appDebug.AddDebug(DebugType.Exception, "Unable to close subscription channel: ", ex);
                        }
                    }
                    // Pause between connections; events arriving meanwhile wait in the listener's
                    // backlog.
                    Thread.Sleep(500);
                }
            }
            catch (Exception ex)
            {
                // Reached when the listener is stopped or a read outside the inner handlers fails;
                // the thread then ends.
                appDebug.AddDebug(DebugType.Exception, "Unexpected subscription error: ", ex);
            } // end of try
        }

        /// <summary>
        /// Subscribes first to the terminal-filtered topics, then to the unfiltered ones,
        /// collecting each SubscriptionID in lSubscriptions.
        /// </summary>
        private void SendSubscripe()
        {
            Subscribe subScribe = new Subscribe();
            // The same Subscribe object is reused for every call; only Topic and later Filter
            // change between calls.
            subScribe.Context = TIUtils.GetEventServiceContext(_TIKonnektorKonfig);
            subScribe.Subscription = new SubscriptionType();

            if (_TIKonnektorKonfig.Eventservice_Override_Callback_IP != "")
            {
                subScribe.Subscription.EventTo = "cetp://" + _TIKonnektorKonfig.Eventservice_Override_Callback_IP + ":" + cPORT.ToString();
                _TIMain.TIAppDebug.AddDebug(DebugType.Subscription, "Override callback address aktiv: " + _TIKonnektorKonfig.Eventservice_Override_Callback_IP, false);
            }
            else
            {
                subScribe.Subscription.EventTo = "cetp://" + Dns.GetHostName() + ":" + cPORT.ToString();
            }

            subScribe.Subscription.Topic = "CARD";
            // XPath filter that keeps only events with a CtID parameter equal to the configured
            // CtID. It is applied to every topic of SubToCt.
            subScribe.Subscription.Filter = "/EVT:Event/EVT:Message/EVT:Parameter[EVT:Key=\"CtID\" and EVT:Value=\"" + _TIKonnektorKonfig.CtID + "\"]";

            _TIMain.TIAppDebug.AddDebug(DebugType.Subscription, "Context Parameter => MandantId:" + _TIKonnektorKonfig.MandantId
                + " ClientSystemId:" + _TIKonnektorKonfig.ClientSystemId
                + " WorkplaceId:" + _TIKonnektorKonfig.WorkplaceId, false);

            _TIMain.TIAppDebug.AddDebug(DebugType.Subscription, "Subscription Parameter => EventTo:" + subScribe.Subscription.EventTo
                + " CtID.Value:" + _TIKonnektorKonfig.CtID, false);

            EventServicePortTypeClient client = null;
            try
            {
                client = TIUtils.GetEventService(_TIKonnektorKonfig);
            }
            catch (Exception ex)
            {
                _TIMain.TIAppDebug.AddDebug(DebugType.Exception, "Unable to get EventService: " + ex.Message, false);
                throw;
            }

            // Decides whether the unfiltered topics are subscribed too.
            bool bOK = true;

            foreach (string s in SubToCt)
            {
                subScribe.Subscription.Topic = s;

                try
                {
                    SubscribeResponse subscribeResp = client.Subscribe(subScribe);
                    string SubscriptionID = subscribeResp.SubscriptionID;
                    string SubScriptionstatus = subscribeResp.Status.Result;

                    lSubscriptions.Add(SubscriptionID);
                }
                catch (Exception ex)
                {
                    // bOK turns false only when no subscription has succeeded yet and the fault
                    // message, trimmed and upper-cased, is exactly "SYNTAXFEHLER". A failure on
                    // "CARD" with "Syntaxfehler " stops the loop, while a failure on "CT" after
                    // "CARD" succeeded is only logged.
                    bOK = true;
                    if (lSubscriptions.Count > 0)
                    {
                        bOK = true;
                    }
                    else if (ex.Message.Trim().ToUpper().Equals("SYNTAXFEHLER"))
                    {
                        bOK = false;
                    }
                    _TIMain.TIAppDebug.AddDebug(DebugType.Exception, "Subscribe Error: ", ex);
                    if (bOK == false)
                    {
                        break;
                    }
                }
            }

            // The unfiltered topics have no try block, so a fault on any of them propagates out of
            // SendSubscripe to the constructor or to the BOOTUP handler.
            if (bOK == true)
            {
                // Changed once for the whole second list; the CtID filter applies only to the
                // first.
                subScribe.Subscription.Filter = "/EVT:Event";

                foreach (string s in SubToAll)
                {
                    subScribe.Subscription.Topic = s;

                    SubscribeResponse subscribeResp = client.Subscribe(subScribe);
                    string SubscriptionID = subscribeResp.SubscriptionID;
                    string SubScriptionstatus = subscribeResp.Status.Result;

                    lSubscriptions.Add(SubscriptionID);
                }
                _TIMain.TIAppDebug.AddDebug(DebugType.Subscription, "Subscriptions send.", false);
            }
            else
            {
                _TIMain.TIAppDebug.AddDebug(DebugType.Subscription, "Subscribe faild, but connection available => check card states!", false);
            }

        }

        /// <summary>
        /// Cancels every stored subscription one by one. A failed call is logged and the loop goes
        /// on, and the list is cleared in all cases.
        /// </summary>
        public void SendUnsubscripe()
        {
            Unsubscribe subScribe = new Unsubscribe();
            subScribe.Context = TIUtils.GetEventServiceContext(_TIKonnektorKonfig);
            subScribe.SubscriptionID = "---";

            EventServicePortTypeClient client = null;

            try
            {
                // Failure to create the client is rethrown before anything is cleared, so the
                // stored IDs remain.
                client = TIUtils.GetEventService(_TIKonnektorKonfig);
            }
            catch (Exception ex)
            {
                _TIMain.TIAppDebug.AddDebug(DebugType.Exception, "Unable to get EventService: " + ex.Message, false);
                throw;
            }

            foreach (string s in lSubscriptions)
            {
                try
                {
                    subScribe.SubscriptionID = s;
                    string UnsubStatus = client.Unsubscribe(subScribe).Status.Result;
                }
                catch (Exception ex)
                {
                    _TIMain.TIAppDebug.AddDebug(DebugType.Exception, "Unable to unsubscripe: " + ex.Message, false);
                }
            }

            lSubscriptions.Clear();
            _TIMain.TIAppDebug.AddDebug(DebugType.Subscription, "Subscriptions deleted.", false);
        }

        /// <summary>
        /// Returns null when the key is absent, since TryGetValue sets its out value to the
        /// default.
        /// </summary>
        static string GetDicValue(Dictionary<string, string> Dictionary, string Key)
        {
            string value;

            Dictionary.TryGetValue(Key, out value);

            return (value);
        }

        /// <summary>
        /// Checks for the "CETP" marker, parses the XML after the 8-character header and collects
        /// Key/Value pairs under Message/Parameter. It then acts on the topic; topics with no case
        /// are ignored.
        /// </summary>
        private void ProcessCETP(string Message)
        {
            // z.B. Message = CETP|2.0^EVT:Event xmlns:EVT="http://ws.gematik.de/conn/EventService/v7.2" xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance">
            // <Topic>CARD/INSERTED</Topic> <MessageID>r9lyt7n2uvtv0ht4fzcn</MessageID> <Language>de</Language>
            //<Message><Severity>INFO</Severity> <Parameter><Key>TerminalSession</Key> <Value>yq6l0fw3lh8eeptga2kz</Value></Parameter>
            // <Parameter><Key>CtID</Key> <Value>T1-256-1E130V00</Value></Parameter> <Parameter><Key>SlotID</Key> </Parameter>
            // <Parameter><Key>SlotIndex</Key> <Value>1</Value></Parameter> <Parameter><Key>CardHandle</Key> <Value>330242&#xA;</Value></Parameter>
            //<Parameter><Key>CardType</Key> <Value>SMC-B</Value></Parameter></Message></evt:Event>

            // Message = CETP|2.0^EVT:Event xmlns:EVT="http://ws.gematik.de/conn/EventService/v7.2" xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance">
            // <Topic>VSDM/PROGRESS/INFO</Topic><MessageID>lona4jld39k6f9y8m7ic</MessageID> <Language>de</Language> <Message><Severity>INFO</Severity>
            // <Parameter><Key>CtID</Key> <Value>T1-256-1E130V00</Value></Parameter> <Parameter><Key>Info</Key> <Value>Einlesen der Versichertenkarte</Value></Parameter></Message></evt:Event>

            if (Message.Length < 8)
            {
                // Messages too short to hold the header are ignored.
                return;
            }

            if (Message.Substring(0, 4) == "CETP")
            {
                // Drops the first eight characters, the marker and the four decoded length bytes,
                // leaving the XML text.
                string OrigXML = Message.Substring(8, Message.Length - 8);
                string sTopic = "";

                Dictionary<string, string> Parameter = null;

                try
                {
                    XmlDocument OriginalXml = new XmlDocument();
                    // Whitespace is preserved, so values are read as sent, including any line
                    // break inside a value.
                    OriginalXml.PreserveWhitespace = true;
                    OriginalXml.LoadXml(OrigXML);

                    XmlElement root = OriginalXml.DocumentElement;

                    sTopic = TIXmlService.GetSingleNodeValue("Topic", root);

                    Parameter = new Dictionary<string, string>();

                    // Each Parameter element becomes a dictionary entry; an element with an empty
                    // key is skipped.
                    foreach (XmlNode Node in TIXmlService.GetNodes("Message/Parameter", root))
                    {
                        string sKey = TIXmlService.GetSingleNodeValue("Key", Node);

                        if (sKey != "")
                        {
                            // A key that appears twice makes Add throw, which is caught below, so
                            // the whole event is dropped.
                            Parameter.Add(sKey, TIXmlService.GetSingleNodeValue("Value", Node));
                        }
                    }
                }
                catch (Exception ex)
                {
                    _TIMain.TIAppDebug.AddDebug(DebugType.Exception, "Error parsing CETP message: " + ex.Message, false);
                    return;
                }
                // The normalised topic chooses the case, while sTopic keeps the full text for
                // suffix checks.
                string topic = sTopic;
                // Any longer topic starting with "NETWORK/VPN", such as "NETWORK/VPN/TI/DOWN",
                // maps to one case. A topic of exactly "NETWORK/VPN" already matches it.
                if (topic.Length > 11)
                {
                    if (topic.Substring(0, 11) == "NETWORK/VPN")
                    {
                        topic = "NETWORK/VPN";
                    }
                }
                // Every "OPERATIONAL_STATE/<code>" topic maps to one case; the code is checked
                // later on sTopic.
                if (topic.Length > 18)
                {
                    if (topic.Substring(0, 18) == "OPERATIONAL_STATE/")
                    {
                        topic = "OPERATIONAL_STATE/";
                    }
                }

                // False when the event names another terminal or has no CtID, because GetDicValue
                // then returns null.
                bool CtIDIsMe = (GetDicValue(Parameter, "CtID") == _TIKonnektorKonfig.CtID);


                switch (topic)
                {
                    case "CARD/INSERTED":

                        // Forwards "CARD/INSERTED^<slot>^<CardType>^MESSAGE", with the slot
                        // derived from card type, SlotID and whether the terminal is the
                        // configured one.
                        _TIMain.SendCommandToVellalia("CARD/INSERTED^" +
                        TIUtils.GetSlotIdViaCardType(GetDicValue(Parameter, "CardType"), GetDicValue(Parameter, "SlotID"), CtIDIsMe)
                        + "^" + GetDicValue(Parameter, "CardType") + "^MESSAGE");

                        // An UNKNOWN card type also sends an ERROR text listing possible causes.
                        if (GetDicValue(Parameter, "CardType") == "UNKNOWN")
                        {
                            _TIMain.SendCommandToVellalia("ERROR^Der Typ der Karte ist unbekannt." +
                                                        "\nMögliche Fehlerursachen können sein:" +
                                                        "\n- keine eGK / KVK gesteckt" +
                                                        "\n- Karte nicht lesbar" +
                                                        "\n- Karte falsch gesteckt" +
                                                        "\n- \"alte\" eGK gesteckt" +
                                                        "\n\nIm Fall einer \"alten\" EGK ist diese kein gültiger Leistungsanspruch. Bitte beim Versicherten nachfragen, ob diese Karte seine aktuelle eGK ist. Nur wenn der Versicherte keine aktuellere eGK besitzt, soll er an seine Krankenkasse verwiesen werden.");
                        }


                        //Jetzt neu machen, gerade nach einem VPN-Abbruch sollte da mal aktualisiert werden
                        if (GetDicValue(Parameter, "CardType") == "SMC-B")
                        {
                            string AT;
                            string PIN;
                            string IDP;
                            // For an SMC-B the card states are read again; the AT, PIN and IDP
                            // results are not used here.
                            TIVsdm.CheckCardStates(_TIKonnektorKonfig, _TIMain, out AT, out PIN, out IDP);
                        }

                        break;

                    case "CARD/REMOVED":

                        _TIMain.SendCommandToVellalia("CARD/REMOVED^" +
                        TIUtils.GetSlotIdViaCardType(GetDicValue(Parameter, "CardType"), GetDicValue(Parameter, "SlotID"), CtIDIsMe)
                        + "^" + GetDicValue(Parameter, "CardType") + "^MESSAGE");

                        if (GetDicValue(Parameter, "CardType") == "SMC-B")
                        {
                            string AT;
                            string PIN;
                            string IDP;
                            TIVsdm.CheckCardStates(_TIKonnektorKonfig, _TIMain, out AT, out PIN, out IDP);
                        }

                        break;

                    // VSDM progress events are forwarded as short commands without parameters.
                    case "VSDM/PROGRESS/READVSD":
                        _TIMain.SendCommandToVellalia("VSDM^READ");
                        break;

                    case "VSDM/PROGRESS/UPDATE":
                        _TIMain.SendCommandToVellalia("VSDM^UPDATE");
                        break;

                    // After a connector restart the configuration is reloaded and subscriptions
                    // are renewed. Each step has its own catch, so a failed reload still leads to
                    // a resubscribe attempt.
                    case "BOOTUP/BOOTUP_COMPLETE":
                        try
                        {
                            _TIMain.TIKonnektorKonfig.Init();
                        }
                        catch (Exception ex)
                        {
                            _TIMain.TIAppDebug.AddDebug(DebugType.Exception, "Unable to load SDS after BOOTUP/BOOTUP_COMPLETE", false);
                            _TIMain.SendCommandToVellalia("ERROR^Der Konnektor wurde neu gestartet. Eine Verbindung kann nicht aufgebaut werden!");
                            _TIMain.SendCommandToVellalia("CRITICAL^SDS^Keine Verbindung zum Konnektor-SDS-Service nach Neustart: " + ex.Message);
                        }

                        try
                        {
                            // Goes through the TISubscription held by the main object.
                            // Unsubscribing first drops the stored IDs, and subscribing again
                            // fills the list anew.
                            _TIMain.TISubscription.SendUnsubscripe();
                            _TIMain.TISubscription.SendSubscripe();
                        }
                        catch (Exception ex)
                        {
                            _TIMain.TIAppDebug.AddDebug(DebugType.Exception, "Unable to restart subscription after BOOTUP/BOOTUP_COMPLETE", false);
                            _TIMain.SendCommandToVellalia("ERROR^Der Konnektor wurde neu gestartet. Event-Service kann nicht neu gestartet werden.");
                            _TIMain.SendCommandToVellalia("CRITICAL^SUBSCRIPTION^Kein Neustart des Event-Service nach Neustart möglich: " + ex.Message);
                        }

                        break;

                    case "NETWORK/VPN":
                        // Offline is derived from the full topic: a suffix "DOWN" sets it, any
                        // other VPN topic clears it.
                        _TIMain.TIOffline = sTopic.EndsWith("DOWN");
                        string sRet = TIUtils.GetNetworkVPNInfoText(sTopic);
                        // A STATUS command with 0 for offline or 1 for online is sent only when
                        // TIUtils returns non-empty text for the topic.
                        if (sRet != "")
                        {
                            _TIMain.TIAppDebug.AddDebug(DebugType.Exception, "Network status changed: " + sTopic, false);
                            _TIMain.SendCommandToVellalia("STATUS^" + (_TIMain.TIOffline ? "0" : "1") + "^" + sRet);
                        }
                        break;
                    case "OPERATIONAL_STATE/":
                        // Acts only while offline and only for the listed error codes, matched as
                        // suffixes of the full topic. The ERROR text is the value of the
                        // "Bedeutung" parameter, which may be null.
                        if (_TIMain.TIOffline && (sTopic.EndsWith("/EC_FW_Not_Valid_Status_Blocked") |
                                                    sTopic.EndsWith("/EC_No_VPN_TI_Connection") |
                                                    sTopic.EndsWith("/EC_No_VPN_SIS_Connection") |
                                                    sTopic.EndsWith("/EC_No_Online_Connection") |
                                                    sTopic.EndsWith("/EC_IP_Adresses_Not_Available") |
                                                    sTopic.EndsWith("/EC_CRL_Out_Of_Date") |
                                                    sTopic.EndsWith("/EC_Firewall_Not_Reliable") |
                                                    sTopic.EndsWith("/EC_Random_Generator_Not_Reliable") |
                                                    sTopic.EndsWith("/EC_Secure_KeyStore_Not_Available") |
                                                    sTopic.EndsWith("/EC_Security_Log_Not_Writable") |
                                                    sTopic.EndsWith("/EC_Software_Integrity_Check_Failed") |
                                                    sTopic.EndsWith("/EC_Time_Difference_Intolerable") |
                                                    sTopic.EndsWith("/EC_Time_Sync_Pending_Critical") |
                                                    sTopic.EndsWith("/EC_TSL_Trust_Anchor_Out_Of_Date") |
                                                    sTopic.EndsWith("/EC_TSL_Out_Of_Date_Beyond_Grace_Period")))
                        {
                            _TIMain.TIAppDebug.AddDebug(DebugType.Exception, "Operational state changed at offline mode: " + sTopic, false);
                            _TIMain.SendCommandToVellalia("ERROR^" + GetDicValue(Parameter, "Bedeutung"));
                        }
                        break;
                    default:
                        break;
                }
            }
            return;
        }
    } // End-of-class


    /// <summary>
    /// Basic authentication client message inspector
    /// </summary>
    public class BasicSoapClientInspector : IClientMessageInspector
    {
        /// <summary>
        /// Built once in the constructor and attached to every outgoing request.
        /// </summary>
        HttpRequestMessageProperty prop;

        public BasicSoapClientInspector(string user, string pwd)
        {
            // Base64 of the ASCII bytes of "user:pwd"; user "a" and password "b" give "a:b" and so
            // "YTpi". Characters outside ASCII are encoded as '?'.
            String encoded = System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(user + ":" + pwd));
            prop = new HttpRequestMessageProperty();
            prop.Headers[HttpRequestHeader.Authorization] = "Basic " + encoded;
        }

        public void AfterReceiveReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
        {
        }

        public object BeforeSendRequest(ref System.ServiceModel.Channels.Message request, System.ServiceModel.IClientChannel channel)
        {
            // Sets or replaces the HTTP request property of the message, so any header set on it
            // before is overwritten by this one object.
            if (request != null)
                request.Properties[HttpRequestMessageProperty.Name] = prop;

            return null;
        }
    }

    /// <summary>
    /// Basic authentication client behavior
    /// </summary>
    public class BasicSoapInspectorBehavior : IEndpointBehavior
    {
        /// <summary>
        /// Credentials are read from this configuration each time the behavior is applied to a
        /// client runtime.
        /// </summary>
        private TIKonnektorSDS _TIKonnektorKonfig;

        public BasicSoapInspectorBehavior(TIKonnektorSDS TIKonnektorKonfig)
        {
            _TIKonnektorKonfig = TIKonnektorKonfig;
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.ClientRuntime clientRuntime)
        {
            // Registers a new inspector per client runtime, so each client built with this
            // behavior sends the Basic header. The other interface members do nothing.
            BasicSoapClientInspector requestInterceptor = new BasicSoapClientInspector(_TIKonnektorKonfig.UserName, _TIKonnektorKonfig.UserPassword);
            clientRuntime.MessageInspectors.Add(requestInterceptor);
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }

}
