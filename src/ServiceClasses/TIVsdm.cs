/*
 * Reads card data and card states through the connector's web services, using the endpoints and
 * settings in a TIKonnektorSDS. GetCardData lists the inserted cards through the event service,
 * then reads an eGK together with the SMC-B through the VSD service or a KVK through the KVK
 * service. It returns a caret-separated string starting with EGK, KVK or ERROR. CheckCardStates
 * maps cards to display slots and runs the SMC-B PIN steps, reporting through TIMain.
 * GetCardTerminals fills CtIDs, which CheckCardStates then uses through CtID.
 */
using RALNOTOR.VellaliaEventService;
using RALNOTOR.VellaliaKVKService;
using RALNOTOR.VellaliaVSDService;
using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace RALNOTOR.ServiceClasses
{
    public static class TIVsdm
    {
        /// <summary>
        /// Cached across calls to GetCardData so the event client is built once; it is dropped and
        /// taken again from TIUtils once it is faulted, or closed because TIUtils aborted it.
        /// </summary>
        static EventServicePortTypeClient myEventClient = null;
        // Parameter: CT-ID:eGK:SMC-B:KVK
        public static string GetCardData(TIKonnektorSDS TIKonnektorKonfig)
        {
            // Stays "" when neither an eGK nor a KVK is inserted, for example with only an SMC-B,
            // so the caller gets an empty string rather than ERROR.
            string result = "";


            // A faulted WCF channel rejects every later call, so it must be discarded before reuse
            // rather than retried. TIUtils aborts it when it builds the next one.
            if ((myEventClient != null) && (myEventClient.State == System.ServiceModel.CommunicationState.Faulted || myEventClient.State == System.ServiceModel.CommunicationState.Closed))
            {
                // Reset Eventclient and check again
                myEventClient = null;
            }

            // get eventservice client
            if (myEventClient == null)
            {
                try
                {
                    // On failure the method returns and myEventClient stays null, so the next call
                    // tries to build the client again.
                    myEventClient = TIUtils.GetEventService(TIKonnektorKonfig);
                }
                catch (Exception e)
                {
                    return "ERROR^TIUtils.GetEventService: " + e.Message;
                }
            }

            RALNOTOR.VellaliaEventService.GetCards getCards1 = new GetCards();
            try
            {
                // The context is rebuilt from the current configuration on every call.
                getCards1.Context = TIUtils.GetEventServiceContext(TIKonnektorKonfig);
            }
            catch (Exception e)
            {
                return "ERROR^GetEventServiceContext: " + e.Message;
            }
            GetCardsResponse getCardsResponse1 = null;
            try
            {
                // A failure here keeps the cached client. If the channel faulted, the State check
                // at the start of the next call discards it.
                getCardsResponse1 = myEventClient.GetCards(getCards1);
            }
            catch (Exception e)
            {
                return "ERROR^EventService.GetCards: " + e.Message;
            }

            string lstrstatus1 = getCardsResponse1.Status.ToString();//e.g. OK

            // Parameter: CT-ID:eGK:SMC-B:KVK
            string Param_eGK = "";
            string Param_SMC = "";
            string Param_KVK = "";
            // A later card of the same type overwrites an earlier one, so with two eGKs listed the
            // last handle is used.
            foreach (CardInfoType cardInfoType in getCardsResponse1.Cards)
            {
                if (cardInfoType.CardType == RALNOTOR.VellaliaEventService.CardTypeType.EGK)
                {
                    Param_eGK = cardInfoType.CardHandle;
                }
                if(cardInfoType.CardType== RALNOTOR.VellaliaEventService.CardTypeType.SMCB)
                {
                    Param_SMC = cardInfoType.CardHandle;
                }
                if (cardInfoType.CardType == RALNOTOR.VellaliaEventService.CardTypeType.KVK)
                {
                    Param_KVK = cardInfoType.CardHandle;
                }
            }
            // Card read Funktionen der VSDService so angelegt, dass immer eine SMC-B für das Lesen der KVKEGK und KVKKVK gebraucht wird.
            if ((Param_eGK != "") && (Param_SMC != ""))
            {
                // Wenn der erste Anlauf mit der eGK fehlschlägt, so wird noch einmal eine Anfrage an den Konnektor gesendet.
                bool card_try = false;//Nach dem ersten PIN wurde das zweite Mal versucht, die Karte zu lesen um fehlerausschluss zu minimieren.
                // First failure containing "Zeitlimit": card_try becomes true and result stays "",
                // so the loop runs once more after Init. Failure on that second pass, or a first
                // failure of any other kind, sets an ERROR result and card_try to false, ending
                // the loop. Success ends it by filling result.
                do
                {
                    VSDServicePortTypeClient VSDClient = null;
                    try
                    {
                        // A fresh VSD client is requested on every pass, so the retry gets a
                        // client obtained after Init.
                        VSDClient = TIUtils.GetVSDService(TIKonnektorKonfig);
                    }
                    catch (Exception e)
                    {
                        return "ERROR^TIUtils.GetVSDService: " + e.Message;
                    }

                    ReadVSD readVSD1 = new ReadVSD();
                    readVSD1.EhcHandle = Param_eGK;
                    readVSD1.HpcHandle = Param_SMC;
                    readVSD1.ReadOnlineReceipt = (TIKonnektorKonfig.Offline == false);
                    readVSD1.PerformOnlineCheck = (TIKonnektorKonfig.NoPerformOnlineCheck == false);
                    readVSD1.Context = TIUtils.GetVSDServiceContext(TIKonnektorKonfig);
                    try
                    {
                        ReadVSDResponse readVSDResponse1 = VSDClient.ReadVSD(readVSD1);

                        string allgemeine = TIUtils.DeZip(readVSDResponse1.AllgemeineVersicherungsdaten);
                        string persoenliche = TIUtils.DeZip(readVSDResponse1.PersoenlicheVersichertendaten);
                        string geschuetzte = TIUtils.DeZip(readVSDResponse1.GeschuetzteVersichertendaten);
                        string status = readVSDResponse1.VSD_Status.Status;
                        string timestamp = readVSDResponse1.VSD_Status.Timestamp.ToString();
                        string version = readVSDResponse1.VSD_Status.Version;

                        string pruef = "";
                        // When Pruefungsnachweis is null the last field is empty, but the EGK
                        // string still has its eight caret-separated fields.
                        if (readVSDResponse1.Pruefungsnachweis != null)
                        {
                            pruef = TIUtils.DeZip(readVSDResponse1.Pruefungsnachweis);
                        }
                        result = "EGK^" + allgemeine + "^" + persoenliche + "^" + geschuetzte + "^" + status + "^" + timestamp + "^" + version + "^" + pruef;
                    }
                    catch (Exception e)
                    {
                        // die exceptions behalte ich drin falls noch was passiert von dem ich noch nichts weiß dann weiß ich wenigstens was ich machen soll
                        if (card_try == false && e.Message.Contains("Zeitlimit")) //Ein zweites mal versuchen
                        {
                            // Init is called outside any try block, so an exception from a failed
                            // SDS reload propagates out of GetCardData.
                            card_try = true;
                            // Konnektor initialisieren falls die erste Abfrage schief ging, so wird im zweiten aufruf auf der Basis vom ersten berechnet.
                            TIKonnektorKonfig.Init();
                        }
                        else
                        {
                            result = "ERROR^VSDClient.ReadVSD: Fehlermeldung des Konnektors:" + e.Message;
                            card_try = false;
                        }

                    }
                } while (card_try == true && result == "");
            }
            // This error is set only when the eGK branch above did not run.
            if ((Param_eGK != "") && (Param_SMC == ""))
            {
                result = "ERROR^Zum Lesen einer eGK wird eine SMC-B benötigt!";
            }
            // Runs after the eGK branch. With an eGK, an SMC-B and a KVK all present, the KVK
            // result replaces the EGK result; KVK errors return at once.
            if (Param_KVK != "")
            {
                // Nur für KVK, wird bisher noch nicht benötigt
                KVKServicePortTypeClient KVKClient = null;
                try
                {
                    KVKClient = TIUtils.GetKVKService(TIKonnektorKonfig);
                }
                catch (Exception e)
                {
                    return "ERROR^TIUtils.GetKVKService: " + e.Message;
                }

                // Privat KVK einlesen (wird nicht gefordert)
                try
                {
                    ReadKVK readKVK1 = new ReadKVK();
                    readKVK1.KVKHandle = Param_KVK;
                    readKVK1.Context = TIUtils.GetKVKServiceContext(TIKonnektorKonfig);

                    ReadKVKResponse readKVKResponse1 = KVKClient.ReadKVK(readKVK1);

                    // The raw KVK bytes are decoded with the UTF-7 encoding and appended after
                    // "KVK^".
                    result = "KVK^" + System.Text.Encoding.UTF7.GetString(readKVKResponse1.KVK);
                }
                catch (Exception e)
                {
                    return "ERROR^ReadKVK:" + e.Message;
                }
            }
            return result;
        }
        public static void CheckCardStates(TIKonnektorSDS TIKonnektorKonfig, TIMain MainTI, out string pSlot1, out string pSlot2, out string pSlot3)
        {
            // Clearing first means every early return leaves all three slots "", and a slot with
            // no card stays "".
            pSlot1 = "";
            pSlot2 = "";
            pSlot3 = "";

            // get eventservice client
            RALNOTOR.VellaliaEventService.EventServicePortTypeClient EventClient = null;

            try
            {
                // A new event client is built on every call instead of reusing GetCardData's
                // cached one.
                EventClient = TIUtils.GetEventService(TIKonnektorKonfig);
            }
            catch (Exception e)
            {
                MainTI.SendCommandToVellalia("ERROR^" + e.Message);
                return;
            }

            RALNOTOR.VellaliaEventService.GetCards getCards1 = new GetCards();
            getCards1.Context = TIUtils.GetEventServiceContext(TIKonnektorKonfig);
            RALNOTOR.VellaliaEventService.GetCardsResponse getCardsResponse1;
            try
            {
                getCardsResponse1 = EventClient.GetCards(getCards1);
            }
            catch (Exception e)
            {
                MainTI.SendCommandToVellalia("ERROR^Lesen der Gerätekarten nicht möglich: " + e.Message);
                return;
            }

            string gstrHandle_SMCB = "";
            // Stecker und ihre Funktionen rausfinden.
            foreach (RALNOTOR.VellaliaEventService.CardInfoType cardInfoType in getCardsResponse1.Cards)
            {
                // CtID is the first discovered terminal once GetCardTerminals has run, and the
                // configured value before that.
                bool istCTeigene = (cardInfoType.CtId == TIKonnektorKonfig.CtID);
                string TIDisplay = TIUtils.GetSlotIdViaCardType(cardInfoType.CardType.ToString(), cardInfoType.SlotId, istCTeigene);

                // Only the display IDs "1", "2" and "3" are used, and a later card mapped to the
                // same slot overwrites an earlier one.
                if (TIDisplay == "1") { pSlot1 = cardInfoType.CardType.ToString(); }
                if (TIDisplay == "2") { pSlot2 = cardInfoType.CardType.ToString(); }
                if (TIDisplay == "3") { pSlot3 = cardInfoType.CardType.ToString(); }

                if (cardInfoType.CardType == RALNOTOR.VellaliaEventService.CardTypeType.UNKNOWN)
                {
                    MainTI.SendCommandToVellalia("ERROR^Es wurde ein unbekannter Kartentyp in Schacht " + cardInfoType.SlotId + " identifiziert.");
                }
                // If several SMC-Bs are listed, the last handle is the one checked.
                if (cardInfoType.CardType == RALNOTOR.VellaliaEventService.CardTypeType.SMCB)
                {
                    gstrHandle_SMCB = cardInfoType.CardHandle;
                }
            }

            if (gstrHandle_SMCB != "")
            {
                // An empty message means there is nothing to report; any other text is forwarded
                // unchanged.
                string lstrMsg = TIPinHandling.CheckSMCB(gstrHandle_SMCB, TIKonnektorKonfig);
                if (lstrMsg != "")
                {
                    MainTI.SendCommandToVellalia(lstrMsg);
                }
                // The state is read again after CheckSMCB, so the order matters: check first, then
                // change an invalid PIN, then verify if it became or already was verifiable.
                if (TIKonnektorKonfig.StateReady == KonnektorState.OnlinePinInvalid)
                {
                    lstrMsg = TIPinHandling.ChangePIN(gstrHandle_SMCB, TIKonnektorKonfig);
                    if (lstrMsg != "")
                    {
                        MainTI.SendCommandToVellalia(lstrMsg);
                    }
                }
                if (TIKonnektorKonfig.StateReady == KonnektorState.OnlinePinVerifiable)
                {
                    lstrMsg = TIPinHandling.VerifyPIN(gstrHandle_SMCB, TIKonnektorKonfig);
                    if (lstrMsg != "")
                    {
                        MainTI.SendCommandToVellalia(lstrMsg);
                    }
                }

            }
        }
        public static bool GetCardTerminals(TIKonnektorSDS TIKonnektorKonfig, TIMain MainTI)
        {
            bool lblnresult = false;

            // get eventservice client
            RALNOTOR.VellaliaEventService.EventServicePortTypeClient EventClient = TIUtils.GetEventService(TIKonnektorKonfig);

            // GetEventService above is not inside a try block, so a failure to build the client
            // reaches the caller instead of returning false.
            RALNOTOR.VellaliaEventService.GetCardTerminals getCardTerminals1 = new GetCardTerminals();
            getCardTerminals1.Context = TIUtils.GetEventServiceContext(TIKonnektorKonfig);
            RALNOTOR.VellaliaEventService.GetCardTerminalsResponse getCardTerminalsResponse1;
            try
            {
                getCardTerminalsResponse1 = EventClient.GetCardTerminals(getCardTerminals1);
            }
            catch ( Exception e)
            {
                MainTI.TIAppDebug.AddDebug(DebugType.Exception, "ERROR^GetCardTerminals^" + e.Message ,false);
                return lblnresult;
            }
            // True whenever a response arrives, even one with no terminals; a failed call returned
            // false above.
            lblnresult = (getCardTerminalsResponse1 != null);
            MainTI.TIAppDebug.AddDebug(DebugType.Cards, "ALL CARDTERMINALS DATA:", false);
            foreach (CardTerminalInfoType cardTerminalInfoType in getCardTerminalsResponse1.CardTerminals)
            {
                // Terminals are logged and added only while MainTI.Init is true, and it is reset
                // below, so only the first call after Init is set collects IDs. CtIDs is not
                // cleared here, so another pass with Init true appends again and can create
                // duplicates, while its first entry keeps acting as CtID.
                if (MainTI.Init == true)
                {
                    MainTI.TIAppDebug.AddDebug(DebugType.Cards,
                        cardTerminalInfoType.Name + " => " +
                        cardTerminalInfoType.CtId + " => " +
                        string.Format("{0} => ", cardTerminalInfoType.Connected) +
                        cardTerminalInfoType.Slots + " => " +
                        string.Format("{0}/{1} => ", cardTerminalInfoType.IPAddress.Item, cardTerminalInfoType.IPAddress.ItemElementName) +
                        string.Format("{0} => ", cardTerminalInfoType.ProductInformation.InformationDate) +
                        string.Format("{0}/{1}/{2} => ", cardTerminalInfoType.ProductInformation.ProductIdentification.ProductCode, cardTerminalInfoType.ProductInformation.ProductIdentification.ProductVendorID, cardTerminalInfoType.ProductInformation.ProductIdentification.ProductVersion.Item) +
                        cardTerminalInfoType.ProductInformation.ProductMiscellaneous.ProductName + "/" + cardTerminalInfoType.ProductInformation.ProductMiscellaneous.ProductVendorName + " => " +
                        cardTerminalInfoType.ProductInformation.ProductTypeInformation.ProductType + "/" + cardTerminalInfoType.ProductInformation.ProductTypeInformation.ProductTypeVersion
                        , false);

                    MainTI.TIAppDebug.AddDebug(DebugType.Cards, "Found Terminal: " + cardTerminalInfoType.Name + " ID:" + cardTerminalInfoType.CtId, false);

                    TIKonnektorKonfig.CtIDs.Add(cardTerminalInfoType.CtId);
                }
            }
            MainTI.Init = false;
            return lblnresult;
        }
    }
}
