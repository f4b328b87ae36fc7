/*
 * Bridges the practice system and the connector. Text commands arrive through the pipe server and
 * are queued by ProcessVellaliaCommand. A background thread runs them one at a time, splitting
 * each on '^' and dispatching to the configuration, card, PIN, directory and signing helpers, with
 * replies sent back through the pipe. A second background thread checks every 30 seconds whether
 * the practice system's process still exists and queues SHUTDOWN once it is gone. INIT fills the
 * shared TIKonnektorSDS configuration and then calls InitTI, which loads the SDS and creates the
 * event subscription. Stop tears down at most once, and Shutdown follows it by killing this
 * process.
 */
using RALNOTOR.ServiceClasses;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Threading;
using System.Xml.Serialization;

namespace RALNOTOR.ServiceClasses
{
    public class TIMain
    {
        /// <summary>
        /// Process id as text, or an empty string while no id above zero has been set.
        /// </summary>
        public string vellaliaProcessIDAsString
        {
            get 
            { 
                if (FVellaliaProcessId > 0)
                {
                    return FVellaliaProcessId.ToString();
                } 
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Set from the command line; zero means no id is known, which keeps the shutdown watch
        /// from firing.
        /// </summary>
        public int VellaliaProcessId
        {
            get
            {
                return FVellaliaProcessId;
            }
            set
            {
                FVellaliaProcessId = value;
            }
        }

        public int MyProcessId
        {
            get { return FMyProcessID; }
            set { FMyProcessID = value; }
        }

        public TIKonnektorSDS TIKonnektorKonfig
        {
            get { return _TIKonnektorKonfig; }
        }

        public TIDebug TIAppDebug
        {
            get { return _AppDebug; }
        }

        public TISubscription TISubscription
        {
            get { return _TISubscription; }
        }

        public bool TIOffline
        {
            get { return _TIOffline; }
            set { _TIOffline = value; }
        }

        private int FVellaliaProcessId = 0;

        /// <summary>
        /// Static, so each TIMain constructor overwrites the same window and delegate; the SHOW
        /// command reads them from the command thread.
        /// </summary>
        private static MainWindow.ShowForm _ShowDelegate;
        private static MainWindow _MainWindow;

        public bool Init { get; set; } = true;

        private PipeServer _TIPipeServer;
        private int FMyProcessID;
        private TIKonnektorSDS _TIKonnektorKonfig;
        private TISubscription _TISubscription;
        private TIDebug _AppDebug;
        private bool _TIOffline;
        /// <summary>
        /// Incoming command queue shared between pipe callers and the command thread; adding and
        /// draining happen under a lock on the list itself.
        /// </summary>
        private List<string> _CommandList = new List<string>();
        /// <summary>
        /// Auto-reset, so one Set wakes the command thread once; a Set made while it is busy leaves
        /// the handle signalled, and the next WaitOne returns at once, so no queued command waits
        /// for a later one.
        /// </summary>
        private EventWaitHandle _CommandWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
        private Thread _ProcessCommandThread;

        /// <summary>
        /// Both worker threads start here, before MainWindow assigns the process ids; the shutdown
        /// watch then sees id 0 on its first pass and does nothing. As background threads they do
        /// not keep the process alive.
        /// </summary>
        public TIMain(TIDebug appDebug, MainWindow mainWindow)
        {
            _AppDebug = appDebug;
            _MainWindow = mainWindow;
            _ShowDelegate = new MainWindow.ShowForm(mainWindow.Show);

            _TIKonnektorKonfig = new TIKonnektorSDS(_AppDebug);

            Thread _processCommandThread = new Thread(ProcessVellaliaCommandThread);
            _processCommandThread.IsBackground = true;
            _processCommandThread.Start(_AppDebug);

            Thread _checkShutdownThread = new Thread(ProcessVellaliaCheckShutdownThread);
            _checkShutdownThread.IsBackground = true;
            _checkShutdownThread.Start();
        }

        /// <summary>
        /// Counts Stop calls; any value above zero makes later calls return at once.
        /// </summary>
        private int StopCount = 0;

        /// <summary>
        /// Reads the Release value of the .NET 4 Full setup key and accepts values of 394254 or
        /// above. If the value is missing, GetValue returns the string default, the int cast
        /// throws, and the out value stays 0, so the check fails; a missing key yields null with
        /// the same outcome.
        /// </summary>
        public bool CheckDotNetVersion(out int dotNet_version)
        {
            dotNet_version = 0;

            //Fetching the Release of the installed .NET Framework
            try
            {
                dotNet_version = (int)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full", "Release", "Microsoft .NET 4.6.1 is not installed!");
            }
            catch (Exception)
            { }

            return (dotNet_version >= 394254);
        }

        /// <summary>
        /// Creates the pipe server and starts it with this instance as its command target; a start
        /// failure is logged and reported as false.
        /// </summary>
        public bool StartPipe()
        {
            TIAppDebug.AddDebug(DebugType.CommonPipe, "Starting pipe server.", false);
            _TIPipeServer = new PipeServer();
            try
            {
                _TIPipeServer.Start(_AppDebug, this);
            }
            catch (Exception ex)
            {
                TIAppDebug.AddDebug(DebugType.CommonPipe, "Error starting pipe server: " + ex.Message, false);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Called after each INIT has filled the configuration. It sets the process-wide TLS
        /// version and server certificate check, loads the SDS, creates the subscription when none
        /// exists, and reports INFO with the configuration text and this process id. Each failure
        /// sends an ERROR and a CRITICAL line naming SDS or SUBSCRIPTION and returns false.
        /// </summary>
        public bool InitTI()
        {
            // this is required on some target systems since .net 4.6.1, otherwise
            // TLS 1.0 would be used for client authentication
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // A server certificate is accepted only when the platform reports no policy error at
            // all.
            System.Net.ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };

            try
            {
                _TIKonnektorKonfig.Init();
            }
            catch (Exception e)
            {
                TIAppDebug.AddDebug(DebugType.Exception, "Error loading SDS: " + e.Message, false);
                SendCommandToVellalia("ERROR^" + e.Message);
                SendCommandToVellalia("CRITICAL^SDS^" + e.Message);
                return false;
            }

            // only if SDS cleanly loads - start subscription
            if (_TISubscription == null)
            {
                try
                {
                    _TISubscription = new TISubscription(this, TIKonnektorKonfig);
                }
                catch (Exception e)
                {
                    TIAppDebug.AddDebug(DebugType.Exception, "Error starting subscription: " + e.Message, false);
                    SendCommandToVellalia("ERROR^Fehler im Ereignisdienst: " + e.Message);
                    SendCommandToVellalia("CRITICAL^SUBSCRIPTION^" + e.Message);
                    return false;
                }
            }

            // gibt alle Konfigurations-Informationen an VELLALIA zurück
            SendCommandToVellalia("INFO^" + _TIKonnektorKonfig.DisplayText() + string.Format("^{0}", MyProcessId));

            return true;
        }

        /// <summary>
        /// Tears down in a fixed order: abort the command thread, send the unsubscribe, stop the
        /// pipe server when WithPipes is true, then stop and drop the subscription and call
        /// TIUtils.Finalize. Each step has its own try, so a failure in one does not skip the rest.
        /// </summary>
        public void Stop(bool WithPipes = true)
        {
            // Only the first call does any work, even when a later call passes a different
            // WithPipes value.
            if (StopCount > 0)
                return;

            StopCount++;

            // clean up
            try
            {
                if (_ProcessCommandThread != null)
                {
                    _ProcessCommandThread.Abort();
                }
            }
            catch (Exception e)
            {
                TIAppDebug.AddDebug(DebugType.Exception, "Unable to stop process command thread: " + e.Message, false);
            }

            try
            {
                if (_TISubscription != null)
                {
                    _TISubscription.SendUnsubscripe();
                }
            }
            catch (Exception e)
            {
                TIAppDebug.AddDebug(DebugType.Exception, "Error unsubscripe messages: " + e.Message, false);
            }

            if (WithPipes)
            {
                try
                {
                    if (_TIPipeServer != null)
                    {
                        _TIPipeServer.Stop();
                    }
                }
                catch (Exception)
                { }
            }

            try
            {
                if (_TISubscription != null)
                {
                    _TISubscription.Stop();
                    _TISubscription = null;
                }
                // Runs whether or not a subscription existed.
                TIUtils.Finalize();
            }
            catch (Exception)
            { }
        }

        private void ProcessVellaliaCheckShutdownThread(object DebugObject)
        {
            // check every 30s whether the VELLALIA process still exists
            while (true)
            {
                Process proc = null;

                try
                {
                    // wenn der Prozess nicht gefunden wird - dann wird eine Exception geschmissen
                    proc = Process.GetProcessById(VellaliaProcessId);
                }
                catch (Exception)
                {
                    // do nothing
                }               

                // GetProcessById throws when no process has the id, leaving proc null; that only
                // counts as a shutdown when an id was set. Resetting the id to 0 afterwards queues
                // SHUTDOWN once instead of every 30 seconds.
                if (FVellaliaProcessId != 0 && proc == null)
                {
                    // Goes through the same queue as pipe commands, so it runs on the command
                    // thread after anything already queued.
                    ProcessVellaliaCommand("SHUTDOWN");
                    FVellaliaProcessId = 0;
                }

                if (proc != null)
                {
                    // The process object is needed only for the existence test, so it is released
                    // at once.
                    proc.Dispose();
                }

                Thread.Sleep(30000);
            }
        }

        /// <summary>
        /// Drains the queue in batches: the list is copied and cleared under the lock, then each
        /// command runs outside it, so pipe callers can keep queuing while a slow command runs.
        /// Commands run in arrival order and never in parallel.
        /// </summary>
        private void ProcessVellaliaCommandThread(object DebugObject)
        {
            // move commands from incoming list to process list and process them
            while (true)
            {
                // Checked before waiting, so each pass first handles whatever is already queued.
                if (_CommandList.Count > 0)
                {
                    string[] _cmdList;
                    lock (_CommandList)
                    {
                        _cmdList = new string[_CommandList.Count];
                        _CommandList.CopyTo(_cmdList);
                        _CommandList.Clear();
                    }
                    foreach (string cmd in _cmdList)
                    {
                        InternalProcessVellaliaCommand(cmd);
                    }
                }

                _CommandWaitHandle.WaitOne();
            }
        }

        /// <summary>
        /// Sends nothing until StartPipe has created the pipe server, so replies produced before
        /// that are dropped.
        /// </summary>
        public void SendCommandToVellalia(string Command)
        {
            if (_TIPipeServer != null)
            {
                _TIPipeServer.SendCommand(Command);
            }
        }

        /// <summary>
        /// Callable from any thread; it only queues the command and wakes the command thread, so
        /// the caller never waits for the command to run.
        /// </summary>
        public void ProcessVellaliaCommand(string pCommand)
        {
            lock (_CommandList)
            {
                _CommandList.Add(pCommand);
            }

            _CommandWaitHandle.Set();
        }

        /// <summary>
        /// Only INIT lines are changed. In the INIT layout, fields 7, 9 and 17 are the user
        /// password, the certificate password and the event certificate password, and each one
        /// present becomes ***. Example: INIT^u^m^c^w^t^n^secret is logged as INIT^u^m^c^w^t^n^***.
        /// </summary>
        private static string MaskSecretsForLog(string Command)
        {
            if (Command == null || !Command.StartsWith("INIT^"))
                return Command;

            string[] parts = Command.Split(new char[] { '^' });
            foreach (int index in new int[] { 7, 9, 17 })
            {
                if (parts.Length > index)
                    parts[index] = "***";
            }
            return string.Join("^", parts);
        }

        private void InternalProcessVellaliaCommand(string Command)
        {
            // Logged before parsing, with secrets masked, so every received command appears in the
            // incoming log, including unknown ones.
            TIAppDebug.AddDebug(DebugType.IncomingData, MaskSecretsForLog(Command), true);

            // possible commands
            // SHUTDOWN
            // INIT ^ SDSUrl ^ MandantId ^ ClientSystemId ^ WorkplaceId ^ CtId ^ UserName ^ Userpassword [^ PKCSFile ^ PKCSPassword]
            // CARDDATA
            // CHECKCARDSTATES
            // CHANGEPIN
            // UNBLOCKPIN
            // VERIFYPIN
            // CARDTERMINALS
            // LOOKUPMAILFORIK^IK

            string[] _paramlist = Command.Split(new char[] { '^' });
            if (_paramlist.Length == 0)
                return;


            // Field layout by index: 1 SDS URL, 2 MandantId, 3 ClientSystemId, 4 WorkplaceId, 5
            // CtID, 6 user, 7 password, 8–9 certificate file and password, 10 offline, 11 no
            // online check, 12 LDAP over HTTPS, 13 LDAP port, 14 VellaliaUser, 15 connection mode,
            // 16–17 event certificate, 18 event SSL, 19 static port flag, 20 port, 21 callback IP.
            // Flags are true only for exactly J.
            if (_paramlist[0] == "INIT" && _paramlist.Length > 7)
            {
                Init = true;
                TIKonnektorKonfig.SdsURL = _paramlist[1];
                TIKonnektorKonfig.MandantId = _paramlist[2];
                TIKonnektorKonfig.ClientSystemId = _paramlist[3];
                TIKonnektorKonfig.WorkplaceId = _paramlist[4];
                TIKonnektorKonfig.CtID = _paramlist[5];
                TIKonnektorKonfig.UserName = _paramlist[6];
                TIKonnektorKonfig.UserPassword = _paramlist[7];

                string PfxFile = "";
                string PfxPassword = "";
                // Both certificate fields must be present; a message of nine fields ignores field
                // 8, and SetCertificate then gets empty strings.
                if (_paramlist.Length > 9)
                {
                    PfxFile = _paramlist[8];
                    PfxPassword = _paramlist[9];
                }

                TIKonnektorKonfig.SetCertificate(PfxFile, PfxPassword);

                if (_paramlist.Length > 10)
                {
                    TIKonnektorKonfig.Offline = _paramlist[10] == "J";
                }
                if (_paramlist.Length > 11)
                {
                    TIKonnektorKonfig.NoPerformOnlineCheck = _paramlist[11] == "J";
                }
                if (_paramlist.Length > 12)
                {
                    TIKonnektorKonfig.LDAP_HTTPS = _paramlist[12] == "J";
                }
                if (_paramlist.Length > 13)
                {
                    TIKonnektorKonfig.LDAP_PORT = Convert.ToInt32(_paramlist[13]);
                }
                if (_paramlist.Length > 14)
                {
                    TIKonnektorKonfig.VellaliaUser = _paramlist[14];
                }

                // An explicit field 15 is cast straight to TIConnectionMode. Without it the mode
                // is derived. A URL containing https in any case picks certificate TLS when a
                // certificate is loaded, credential TLS when a user name is set, and unsecured TLS
                // otherwise. Any other URL picks the unsecure mode. Example: an https SDS URL with
                // user set and Certificate left null gives TI_CONN_TLS_CRED.
                if (_paramlist.Length > 15)
                {
                    string sConMode = _paramlist[15];
                    TIKonnektorKonfig.ConnectionMode = (TIConnectionMode)int.Parse(sConMode);
                }
                else
                {
                    if (TIKonnektorKonfig.SdsURL.ToLower().Contains("https"))
                    {
                        if (TIKonnektorKonfig.Certificate != null)
                            TIKonnektorKonfig.ConnectionMode = TIConnectionMode.TI_CONN_TLS_CERT;
                        else if (TIKonnektorKonfig.UserName != "")
                            TIKonnektorKonfig.ConnectionMode = TIConnectionMode.TI_CONN_TLS_CRED;
                        else
                            TIKonnektorKonfig.ConnectionMode = TIConnectionMode.TI_COMM_TLS_UNSEC;
                    }
                    else
                        TIKonnektorKonfig.ConnectionMode = TIConnectionMode.TI_CONN_UNSECURE;
                }

                // Authentifizierung im Ereignisdienst
                if (_paramlist.Length > 17)
                {
                    PfxFile = _paramlist[16];
                    PfxPassword = _paramlist[17];

                    TIKonnektorKonfig.SetEventCertificate(PfxFile, PfxPassword);
                }
                if (_paramlist.Length > 18)
                {
                    TIKonnektorKonfig.EventService_SSL = _paramlist[18] == "J";
                }
                // Statischer Port + Portnummer
                if (_paramlist.Length > 19)
                {
                    TIKonnektorKonfig.EventService_StaticPort = _paramlist[19] == "J";
                }
                if (_paramlist.Length > 20)
                {
                    TIKonnektorKonfig.EventService_Port = int.Parse(_paramlist[20]);
                }
                // IP-Adresse des Moduls für den Konnektor (wenn NAT verwendet wird)
                if (_paramlist.Length > 21)
                {
                    TIKonnektorKonfig.Eventservice_Override_Callback_IP = _paramlist[21];
                }

                // The result of InitTI is not checked here; InitTI reports its own failures over
                // the pipe.
                InitTI();
                return;
            }
            // An INIT with seven fields or fewer, which leaves out the password, is rejected with
            // an error reply.
            if (_paramlist[0] == "INIT" && _paramlist.Length <= 7)
            {
                SendCommandToVellalia("ERROR^INIT-Befehl enthält nicht genügend Parameter!");
                return;
            }
            // Empty card data becomes an ERROR text. Anything not starting with ERROR is prefixed
            // with CARDDATA^, while errors get extra text and are logged. This reply goes through
            // SendData rather than SendCommand.
            if (_paramlist[0] == "CARDDATA")
            {
                string tmp = TIVsdm.GetCardData(TIKonnektorKonfig);
                if (tmp == "")
                {
                    tmp = "ERROR^Keine Kartendaten vorhanden";
                }

                if (tmp.Substring(0, 5) != "ERROR")
                {
                    tmp = "CARDDATA^" + tmp;
                }
                else
                {
                    // add additional error text if possible
                    tmp = TIUtils.AddAdditionalErrorText(tmp);
                    TIAppDebug.AddDebug(DebugType.Exception, tmp, false);
                }
                _TIPipeServer.SendData(tmp);
                return;
            }

            // Always sends three replies: slots 1 and 2 for SMCBKonnektor1 and 2, slot 3 for
            // HBAKonnektor. An empty handle reports CARD/REMOVED with an empty handle field, e.g.
            // CARD/REMOVED^2^^SERVICE.
            if (_paramlist[0] == "CHECKCARDSTATES")
            {
                string SMCBKonnektor1;
                string SMCBKonnektor2;
                string HBAKonnektor;
                TIVsdm.CheckCardStates(TIKonnektorKonfig, this, out SMCBKonnektor1, out SMCBKonnektor2, out HBAKonnektor);

                SendCommandToVellalia(SMCBKonnektor1 != "" ? "CARD/INSERTED^1^" + SMCBKonnektor1 + "^SERVICE" : "CARD/REMOVED^1^" + SMCBKonnektor1 + "^SERVICE");
                SendCommandToVellalia(SMCBKonnektor2 != "" ? "CARD/INSERTED^2^" + SMCBKonnektor2 + "^SERVICE" : "CARD/REMOVED^2^" + SMCBKonnektor2 + "^SERVICE");
                SendCommandToVellalia(HBAKonnektor != "" ? "CARD/INSERTED^3^" + HBAKonnektor + "^SERVICE" : "CARD/REMOVED^3^" + HBAKonnektor + "^SERVICE");
                return;
            }
            // The PIN helpers build the reply line themselves; an empty string means nothing is
            // sent.
            if (_paramlist[0] == "CHANGEPIN")
            {
                string tmp = TIPinHandling.ChangePIN("", TIKonnektorKonfig);
                if (tmp != "")
                { SendCommandToVellalia(tmp); }
                return;
            }
            if (_paramlist[0] == "UNBLOCKPIN")
            {
                string tmp = TIPinHandling.UnblockPIN("", TIKonnektorKonfig);
                if (tmp != "")
                { SendCommandToVellalia(tmp); }
                return;
            }
            if (_paramlist[0] == "VERIFYPIN")
            {
                string tmp = TIPinHandling.VerifyPIN("", TIKonnektorKonfig);
                if (tmp != "")
                { SendCommandToVellalia(tmp); }
                return;
            }
            if (_paramlist[0] == "CARDTERMINALS")
            {
                TIVsdm.GetCardTerminals(TIKonnektorKonfig, this);
                return;
            }

            // Shutdown ends by killing this process.
            if (_paramlist[0] == "SHUTDOWN")
            {
                Shutdown();
                return;
            }

            // Changes only the offline and online-check flags on the live configuration, without
            // re-running InitTI.
            if (_paramlist[0] == "MODIFY")
            {
                TIKonnektorKonfig.Offline = _paramlist[1] == "J";
                TIKonnektorKonfig.NoPerformOnlineCheck = _paramlist[2] == "J";
                return;
            }

            // The window belongs to the UI thread, so the call goes through its Dispatcher and
            // waits for it; only the exact text TRUE shows the window, and anything else hides it.
            if (_paramlist[0] == "SHOW")
            {
                if (_ShowDelegate != null)
                {
                    _MainWindow.Dispatcher.Invoke(_ShowDelegate, _paramlist[1] == "TRUE");
                    return;
                }
            }

            // On failure the mail field is emptied and the lookup's error text fills the third
            // field: LOOKUPMAILFORIKRESULT^<mail>^<error>.
            if (_paramlist[0] == "LOOKUPMAILFORIK")
            {
                if (_paramlist.Length > 1)
                {
                    string mail;
                    string error;
                    if (!TIVerzeichnisDienst.LookupMailForIK(_paramlist[1], TIKonnektorKonfig, out mail, out error))
                        mail = "";

                    string res = "LOOKUPMAILFORIKRESULT^" + mail + "^" + error;
                    SendCommandToVellalia(res);
                    return;
                }
            }

            // On a false return the error goes into the result field prefixed with Fehler:, and
            // the last field is empty; an exception instead leaves the result field empty and puts
            // the full exception text last.
            if (_paramlist[0] == "LDAPSEARCH")
            {
                if (_paramlist.Length > 1)
                { 
                    string filter = _paramlist[1];
                
                    try
                    {
                        string res;
                        string err;
                        if (!TIVerzeichnisDienst.LDAPSearchMailByFilter(filter, TIKonnektorKonfig, out res, out err))
                        {
                            res = "Fehler: " + err;
                        }

                        res = "LDAPSEARCHRESULT^" + res + "^";
                        SendCommandToVellalia(res);
                        return;
                    }
                    catch (Exception e)
                    {
                        string res = "LDAPSEARCHRESULT^^" + e.ToString();
                        SendCommandToVellalia(res);
                        return;
                    }
                }
            }

            // Needs input and output paths; the reply is SIGNXMLFILERESULT^OK on success or
            // SIGNXMLFILERESULT^<error text> otherwise.
            if (_paramlist[0] == "SIGNXMLFILE")
            {
                if (_paramlist.Length > 2)
                {
                    string InFileName = _paramlist[1];
                    string OutFileName = _paramlist[2];

                    string err;
                    if (TISignDocument.SignXMLDocument(InFileName, OutFileName, TIKonnektorKonfig, out err))
                        err = "OK";

                    string res = "SIGNXMLFILERESULT^" + err;
                    SendCommandToVellalia(res);
                    return;
                }
            }

            // Last recognised command; any other first field falls through every check and gets no
            // reply.
            if (_paramlist[0] == "CHANGEHBAPIN")
            {
                string tmp = TIPinHandling.ChangeHBAPIN("", _paramlist[1], TIKonnektorKonfig);
                if (tmp != "")
                { SendCommandToVellalia(tmp); }
                return;
            }
        }

        /// <summary>
        /// Stops everything and kills this process; if Stop or the first kill throws, the catch
        /// tries the kill again.
        /// </summary>
        public void Shutdown()
        {
            try
            {
                Stop();
                Process.GetProcessById(MyProcessId).Kill();
            }
            catch (Exception)
            {
                Process.GetProcessById(MyProcessId).Kill();
            }
        }
    }
}
