/*
 * Reads and changes the PIN state of SMC-B and HBA cards through the connector's card and event
 * services. Each PIN operation first resolves a card handle if none is given. It then gets a card
 * service client and request context from TIUtils for the given configuration, sends one request,
 * and maps the result to a new StateReady value on that configuration. Results are caret-separated
 * strings: "ERROR^text" for service failures, "PINSTATUS^state number^text" for most outcomes, or
 * an empty string when there is nothing to report. The two lookup methods scan the event service's
 * card list for the first matching card.
 */
using System;

namespace RALNOTOR.ServiceClasses
{
    public static class TIPinHandling
    {
        #region Card-Service PIN-Handling
        /// <summary>
        /// Prüfe SMC-B PIN
        /// </summary>
        public static string CheckSMCB(string SMCBHandle, TIKonnektorSDS TIKonnektorKonfig)
        {
            // Stays empty when the card reports VERIFIED or a status that none of the checks below
            // match.
            string strRet = "";

            VellaliaCardService.CardServicePortTypeClient CardService = null;

            try
            {
                // Exceptions from creating the client and from the service call are each turned
                // into an ERROR^ result instead of propagating.
                CardService = TIUtils.GetCardService(TIKonnektorKonfig);
            }
            catch (Exception e)
            {
                return "ERROR^Karten-Service des Konnektors nicht verfügbar: " + e.Message;
            }

            // Status SM-C ermitteln
            VellaliaCardService.GetPinStatus P = new VellaliaCardService.GetPinStatus();
            P.Context = TIUtils.GetCardServiceContext(TIKonnektorKonfig);
            P.CardHandle = SMCBHandle;
            P.PinTyp = "PIN.SMC";

            VellaliaCardService.GetPinStatusResponse S;

            try
            {
                S = CardService.GetPinStatus(P);
            }
            catch (Exception e)
            {
                return "ERROR^Schwerwiegender Fehler beim Ermitteln der PIN-Status: " + e.Message;
            }


            // These are separate ifs, but one status value can match at most one of them. Here |
            // on bools evaluates both sides and gives the same result as ||. Transport PIN and
            // empty PIN both map to OnlinePinInvalid and differ only in the instruction text.
            if (S.PinStatus == VellaliaCardService.PinStatusEnum.TRANSPORT_PIN | S.PinStatus == VellaliaCardService.PinStatusEnum.EMPTY_PIN)
            {
                // StateReady is set before the string is built, so the number after PINSTATUS^ is
                // the integer value of the new state.
                TIKonnektorKonfig.StateReady = KonnektorState.OnlinePinInvalid;
                if (S.PinStatus == VellaliaCardService.PinStatusEnum.TRANSPORT_PIN)
                {
                    strRet = "PINSTATUS^" + ((int)TIKonnektorKonfig.StateReady).ToString() + "^Die SMC-B ist noch mit der Transport-PIN geschützt! Bitte geben Sie die Transport-PIN aus dem PIN-Brief ein und im Anschluss zweimal Ihre eigene PIN.";
                }
                else
                {
                    strRet = "PINSTATUS^" + ((int)TIKonnektorKonfig.StateReady).ToString() + "^Die SMC-B ist noch ohne PIN geschützt! Bitte geben Sie im Anschluss zweimal Ihre eigene PIN ein.";
                }
                // Appended only when the response carries a count, giving for example " Noch 3
                // mögliche Versuche." when three tries remain.
                if (S.LeftTries != null) strRet += " Noch " + S.LeftTries + " mögliche Versuche.";
            }
            if (S.PinStatus == VellaliaCardService.PinStatusEnum.BLOCKED)
            {
                TIKonnektorKonfig.StateReady = KonnektorState.OnlinePinBlocked;

                strRet = "PINSTATUS^" + ((int)TIKonnektorKonfig.StateReady).ToString() + "^SMC-B wurde gesperrt! Die Karte muss mit PUK entsperrt werden!";
            }
            // VERIFIABLE maps to OnlinePinVerifiable, with a request to enter the PIN at the
            // terminal.
            if (S.PinStatus == VellaliaCardService.PinStatusEnum.VERIFIABLE)
            {
                TIKonnektorKonfig.StateReady = KonnektorState.OnlinePinVerifiable;

                strRet = "PINSTATUS^" + ((int)TIKonnektorKonfig.StateReady).ToString() + "^SMC-B muss am Kartenterminal freigeschaltet werden! Bitte PIN eingeben!";
            }
            if (S.PinStatus == VellaliaCardService.PinStatusEnum.VERIFIED)
            {
                // A verified PIN updates the state but produces no message, so the caller gets an
                // empty string.
                TIKonnektorKonfig.StateReady = KonnektorState.OnlinePinVerified;
            }

            return strRet;
        }

        /// <summary>
        /// Ändern der HBA PIN mit Aufruf des Kartenterminals
        /// </summary>
        /// <param name="PINTyp">PIN.CH .QES .RSK .STORE</param>
        public static string ChangeHBAPIN(string HBAHandle, string PINTyp, TIKonnektorSDS TIKonnektorKonfig)
        {
            // Also serves as the error output of the handle lookup below; a successful lookup
            // leaves it empty.
            string strRet = "";

            if (PINTyp == "") PINTyp = "PIN.CH";

            // Only an HBA in the configured terminal is accepted, since SMCBifNoHBA is false. The
            // boolean result and isHBA are not used; a failed lookup shows up as an empty handle.
            if (HBAHandle == "") GetHBACardHandle(TIKonnektorKonfig, out HBAHandle, out bool isHBA, out strRet, false);

            // With no HBA found, this returns the error text as an ERROR^ string.
            if (HBAHandle == "") return "ERROR^" + strRet;
            // A caller-supplied handle that starts with ERROR is returned unchanged as the result.
            if (HBAHandle.StartsWith("ERROR")) return HBAHandle;

            VellaliaCardService.CardServicePortTypeClient CardService = null;

            try
            {
                CardService = TIUtils.GetCardService(TIKonnektorKonfig);
            }
            catch (Exception e)
            {
                return "ERROR^Karten-Service des Konnektors nicht verfügbar: " + e.Message;
            }

            // PIN des HBA ändern
            VellaliaCardService.ChangePin P = new VellaliaCardService.ChangePin();
            // The context is built by TIUtils from the same configuration on every call.
            P.Context = TIUtils.GetCardServiceContext(TIKonnektorKonfig);
            P.CardHandle = HBAHandle;
            P.PinTyp = PINTyp;

            VellaliaCardService.PinResponseType R;
            try
            {
                R = CardService.ChangePin(P);
            }
            catch (Exception e)
            {
                return "ERROR^Schwerwiegender Fehler beim Ändern der PIN: " + e.Message;
            }

            // ERROR, WASBLOCKED and REJECTED are treated alike as OnlinePinInvalid, with the
            // remaining tries appended when the response carries them.
            if (R.PinResult == VellaliaCardService.PinResultEnum.ERROR | R.PinResult == VellaliaCardService.PinResultEnum.WASBLOCKED | R.PinResult == VellaliaCardService.PinResultEnum.REJECTED)
            {
                TIKonnektorKonfig.StateReady = KonnektorState.OnlinePinInvalid;
                strRet = "PINSTATUS^" + ((int)TIKonnektorKonfig.StateReady).ToString() + "^Fehler beim Entsperren des HBA!";
                if (R.LeftTries != null) strRet += " Noch " + R.LeftTries + " mögliche Versuche.";
            }
            if (R.PinResult == VellaliaCardService.PinResultEnum.NOWBLOCKED)
            {
                TIKonnektorKonfig.StateReady = KonnektorState.OnlinePinBlocked;

                strRet = "PINSTATUS^" + ((int)TIKonnektorKonfig.StateReady).ToString() + "^HBA wurde gesperrt! Die Karte muss mit der PUK entsperrt werden!";
            }
            if (R.PinResult == VellaliaCardService.PinResultEnum.OK)
            {
                // A successful change sets OnlinePinVerifiable, not OnlinePinVerified, and the
                // message asks for the PIN to be entered at the terminal.
                TIKonnektorKonfig.StateReady = KonnektorState.OnlinePinVerifiable;

                strRet = "PINSTATUS^" + ((int)TIKonnektorKonfig.StateReady).ToString() + "^HBA erfolgreich entsperrt! Bitte PIN am Terminal eingeben!";
            }
            // TRANSPORT_PIN also maps to OnlinePinInvalid, like the failure results, but without a
            // tries count.
            if (R.PinResult == VellaliaCardService.PinResultEnum.TRANSPORT_PIN)
            {
                TIKonnektorKonfig.StateReady = KonnektorState.OnlinePinInvalid;

                strRet = "PINSTATUS^" + ((int)TIKonnektorKonfig.StateReady).ToString() + "^HBA muss mit der Transport-PIN entsperrt werden!";
            }

            // A result not matched above returns the empty string and leaves StateReady unchanged;
            // the same holds in the other PIN operations.
            return strRet;
        }

        /// <summary>
        /// Ändern der SMC-B PIN mit Aufruf des Kartenterminals
        /// </summary>
        public static string ChangePIN(string SMCBHandle, TIKonnektorSDS TIKonnektorKonfig)
        {
            string strRet = "";

            // Without a handle, the first SMC-B in the event service's list is used, from any
            // terminal.
            if (SMCBHandle == "") SMCBHandle = GetSMCBHandle(TIKonnektorKonfig);

            // If no SMC-B is found, this returns an empty string, whereas ChangeHBAPIN reports an
            // ERROR^ text in the same case.
            if (SMCBHandle == "") return "";
            // GetSMCBHandle reports service failures as ERROR^ strings, which become this method's
            // result unchanged.
            if (SMCBHandle.StartsWith("ERROR")) return SMCBHandle;

            VellaliaCardService.CardServicePortTypeClient CardService = null;

            try
            {
                CardService = TIUtils.GetCardService(TIKonnektorKonfig);
            }
            catch (Exception e)
            {
                return "ERROR^Karten-Service des Konnektors nicht verfügbar: " + e.Message;
            }

            // PIN der SMC-B ändern
            VellaliaCardService.ChangePin P = new VellaliaCardService.ChangePin();
            P.Context = TIUtils.GetCardServiceContext(TIKonnektorKonfig);
            P.CardHandle = SMCBHandle;
            // Unlike ChangeHBAPIN, the PIN type here is fixed to PIN.SMC.
            P.PinTyp = "PIN.SMC";

            VellaliaCardService.PinResponseType R;
            try
            {
                R = CardService.ChangePin(P);
            }
            catch (Exception e)
            {
                return "ERROR^Schwerwiegender Fehler beim Ändern der PIN: " + e.Message;
            }

            // Maps results the same way as ChangeHBAPIN, with SMC-B in the messages.
            if (R.PinResult == VellaliaCardService.PinResultEnum.ERROR | R.PinResult == VellaliaCardService.PinResultEnum.WASBLOCKED | R.PinResult == VellaliaCardService.PinResultEnum.REJECTED)
            {
                TIKonnektorKonfig.StateReady = KonnektorState.OnlinePinInvalid;
                strRet = "PINSTATUS^" + ((int)TIKonnektorKonfig.StateReady).ToString() + "^Fehler beim Entsperren der SMC-B!";
                if (R.LeftTries != null) strRet += " Noch " + R.LeftTries + " mögliche Versuche.";
            }
            if (R.PinResult == VellaliaCardService.PinResultEnum.NOWBLOCKED)
            {
                TIKonnektorKonfig.StateReady = KonnektorState.OnlinePinBlocked;

                strRet = "PINSTATUS^" + ((int)TIKonnektorKonfig.StateReady).ToString() + "^SMC-B wurde gesperrt! Die Karte muss mit PUK entsperrt werden!";
            }
            if (R.PinResult == VellaliaCardService.PinResultEnum.OK)
            {
                TIKonnektorKonfig.StateReady = KonnektorState.OnlinePinVerifiable;

                strRet = "PINSTATUS^" + ((int)TIKonnektorKonfig.StateReady).ToString() + "^SMC-B erfolgreich entsperrt! Bitte PIN am Terminal eingeben!";
            }
            if (R.PinResult == VellaliaCardService.PinResultEnum.TRANSPORT_PIN)
            {
                TIKonnektorKonfig.StateReady = KonnektorState.OnlinePinInvalid;

                strRet = "PINSTATUS^" + ((int)TIKonnektorKonfig.StateReady).ToString() + "^SMC-B muss mit der Transport-PIN entsperrt werden!";
            }

            return strRet;
        }


        /// <summary>
        /// Freischalten der SMC-B PIN mit Aufruf des Kartenterminals
        /// </summary>
        public static string VerifyPIN(string SMCBHandle, TIKonnektorSDS TIKonnektorKonfig)
        {
            string strRet = "";

            // Resolves the handle and returns early as ChangePIN does: empty when no SMC-B exists,
            // ERROR^ text passed through.
            if (SMCBHandle == "") SMCBHandle = GetSMCBHandle(TIKonnektorKonfig);

            if (SMCBHandle == "") return "";
            if (SMCBHandle.StartsWith("ERROR")) return SMCBHandle;

            VellaliaCardService.CardServicePortTypeClient CardService = null;

            try
            {
                CardService = TIUtils.GetCardService(TIKonnektorKonfig);
            }
            catch (Exception e)
            {
                return "ERROR^Karten-Service des Konnektors nicht verfügbar: " + e.Message;
            }

            // PIN der SMC-B verifizieren
            VellaliaCardService.VerifyPin P = new VellaliaCardService.VerifyPin();
            P.Context = TIUtils.GetCardServiceContext(TIKonnektorKonfig);
            P.CardHandle = SMCBHandle;
            P.PinTyp = "PIN.SMC";

            VellaliaCardService.PinResponseType R;
            try
            {
                R = CardService.VerifyPin(P);
            }
            catch (Exception e)
            {
                return "ERROR^Schwerwiegender Fehler beim Verifizieren der PIN: " + e.Message;
            }

            if (R.PinResult == VellaliaCardService.PinResultEnum.ERROR | R.PinResult == VellaliaCardService.PinResultEnum.WASBLOCKED | R.PinResult == VellaliaCardService.PinResultEnum.REJECTED)
            {
                TIKonnektorKonfig.StateReady = KonnektorState.OnlinePinInvalid;
                strRet = "PINSTATUS^" + ((int)TIKonnektorKonfig.StateReady).ToString() + "^Fehler bei der Freischaltung der SMC-B!";
                if (R.LeftTries != null) strRet += " Noch " + R.LeftTries + " mögliche Versuche.";
            }
            if (R.PinResult == VellaliaCardService.PinResultEnum.NOWBLOCKED)
            {
                TIKonnektorKonfig.StateReady = KonnektorState.OnlinePinBlocked;

                strRet = "PINSTATUS^" + ((int)TIKonnektorKonfig.StateReady).ToString() + "^SMC-B wurde gesperrt!";
            }
            // Here success sets OnlinePinVerified, whereas a successful ChangePIN or UnblockPIN
            // sets only OnlinePinVerifiable.
            if (R.PinResult == VellaliaCardService.PinResultEnum.OK)
            {
                TIKonnektorKonfig.StateReady = KonnektorState.OnlinePinVerified;

                strRet = "PINSTATUS^" + ((int)TIKonnektorKonfig.StateReady).ToString() + "^SMC-B erfolgreich freigeschalten.";
            }
            if (R.PinResult == VellaliaCardService.PinResultEnum.TRANSPORT_PIN)
            {
                TIKonnektorKonfig.StateReady = KonnektorState.OnlinePinInvalid;

                strRet = "PINSTATUS^" + ((int)TIKonnektorKonfig.StateReady).ToString() + "^SMC-B muss mit der Transport-PIN entsperrt werden!";
            }

            return strRet;
        }

        /// <summary>
        /// Entsperren der SMC-B PIN mit Aufruf des Kartenterminals
        /// </summary>
        public static string UnblockPIN(string SMCBHandle, TIKonnektorSDS TIKonnektorKonfig)
        {
            string strRet = "";

            // Resolves the handle the same way as ChangePIN and VerifyPIN.
            if (SMCBHandle == "") SMCBHandle = GetSMCBHandle(TIKonnektorKonfig);

            if (SMCBHandle == "") return "";
            if (SMCBHandle.StartsWith("ERROR")) return SMCBHandle;

            VellaliaCardService.CardServicePortTypeClient CardService = null;

            try
            {
                CardService = TIUtils.GetCardService(TIKonnektorKonfig);
            }
            catch (Exception e)
            {
                return "ERROR^Karten-Service des Konnektors nicht verfügbar: " + e.Message;
            }

            // Entsperren SM-B
            VellaliaCardService.UnblockPin P = new VellaliaCardService.UnblockPin();
            P.Context = TIUtils.GetCardServiceContext(TIKonnektorKonfig);
            P.CardHandle = SMCBHandle;
            P.PinTyp = "PIN.SMC";

            VellaliaCardService.PinResponseType R;
            try
            {
                R = CardService.UnblockPin(P);
            }
            catch (Exception e)
            {
                return "ERROR^Schwerwiegender Fehler beim Entsperren der PIN: " + e.Message;
            }

            // The same three failure results as in the other PIN operations map to
            // OnlinePinInvalid.
            if (R.PinResult == VellaliaCardService.PinResultEnum.ERROR | R.PinResult == VellaliaCardService.PinResultEnum.WASBLOCKED | R.PinResult == VellaliaCardService.PinResultEnum.REJECTED)
            {
                TIKonnektorKonfig.StateReady = KonnektorState.OnlinePinInvalid;

                strRet = "PINSTATUS^" + ((int)TIKonnektorKonfig.StateReady).ToString() + "^Fehler bei der Entsperrung der SMC-B!";
                if (R.LeftTries != null) strRet += " Noch " + R.LeftTries + " mögliche Versuche.";
            }
            if (R.PinResult == VellaliaCardService.PinResultEnum.NOWBLOCKED)
            {
                TIKonnektorKonfig.StateReady = KonnektorState.OnlinePinBlocked;

                strRet = "PINSTATUS^" + ((int)TIKonnektorKonfig.StateReady).ToString() + "^SMC-B wurde gesperrt!";
            }
            // Success sets OnlinePinVerifiable, so the card still shows as needing verification
            // afterwards.
            if (R.PinResult == VellaliaCardService.PinResultEnum.OK)
            {
                TIKonnektorKonfig.StateReady = KonnektorState.OnlinePinVerifiable;

                strRet = "PINSTATUS^" + ((int)TIKonnektorKonfig.StateReady).ToString() + "^SMC-B erfolgreich entsperrt!";
            }
            if (R.PinResult == VellaliaCardService.PinResultEnum.TRANSPORT_PIN)
            {
                TIKonnektorKonfig.StateReady = KonnektorState.OnlinePinInvalid;

                strRet = "PINSTATUS^" + ((int)TIKonnektorKonfig.StateReady).ToString() + "^SMC-Bmuss mit der Transport-PIN entsperrt werden!";
            }

            return strRet;
        }

        /// <summary>
        /// Direktes Ermitteln des SMC-B-Handles über den Event-Service
        /// </summary>
        public static string GetSMCBHandle(TIKonnektorSDS TIKonnektorKonfig)
        {
            // Stays empty when the list holds no SMC-B; the SMC-B PIN operations then return an
            // empty string.
            string SRet = "";

            VellaliaEventService.EventServicePortTypeClient EventService = null;

            try
            {
                EventService = TIUtils.GetEventService(TIKonnektorKonfig);
            }
            catch (Exception e)
            {
                return "ERROR^Event-Service des Konnektors nicht verfügbar: " + e.Message;
            }

            VellaliaEventService.GetCards _GetCards = new VellaliaEventService.GetCards();
            // Unlike GetHBACardHandle, this search ignores the terminal id and only matches the
            // SMCB card type, not SMB or HSMB.
            _GetCards.Context = TIUtils.GetEventServiceContext(TIKonnektorKonfig);

            VellaliaEventService.GetCardsResponse _GetCardsResponse;

            try
            {
                _GetCardsResponse = EventService.GetCards(_GetCards);
            }
            catch (Exception e)
            {
                return "ERROR^Schwerwiegender Fehler beim Ermitteln der Gerätekarten: " + e.Message;
            }

            // Cards are checked in the order the service returns them, which decides the winner
            // when several match.
            foreach (VellaliaEventService.CardInfoType CIT in _GetCardsResponse.Cards)
            {
                if (CIT.CardType == VellaliaEventService.CardTypeType.SMCB)
                {
                    SRet = CIT.CardHandle;
                    break;
                }
            }

            // Returns a card handle, an empty string, or an ERROR^ message, so callers must check
            // for all three.
            return SRet;
        }

        /// <summary>
        /// Direktes Ermitteln des HBA-Handles über den Event-Service
        /// </summary>
        public static bool GetHBACardHandle(TIKonnektorSDS TIKonnektorKonfig, out string handle, out bool isHBA, out string error, bool SMCBifNoHBA = true)
        {
            // All outputs are reset first, so after any failure the caller sees an empty handle,
            // isHBA false and a non-empty error.
            handle = "";
            error = "";
            isHBA = false;

            VellaliaEventService.EventServicePortTypeClient EventService = null;

            try
            {
                EventService = TIUtils.GetEventService(TIKonnektorKonfig);
            }
            catch (Exception e)
            {
                // Service failures set error without an ERROR^ prefix and return false;
                // ChangeHBAPIN adds the prefix itself.
                error = "Event-Service des Konnektors nicht verfügbar: " + e.Message;
                return false;
            }

            VellaliaEventService.GetCards _GetCards = new VellaliaEventService.GetCards();
            _GetCards.Context = TIUtils.GetEventServiceContext(TIKonnektorKonfig);

            VellaliaEventService.GetCardsResponse _GetCardsResponse;

            try
            {
                _GetCardsResponse = EventService.GetCards(_GetCards);
            }
            catch (Exception e)
            {
                error = "Schwerwiegender Fehler beim Ermitteln der Gerätekarten: " + e.Message;
                return false;
            }

            foreach (VellaliaEventService.CardInfoType CIT in _GetCardsResponse.Cards)
            {
                // The first pass accepts only HBA or HBAqSig cards in the terminal whose id
                // matches the configured CtID.
                if (CIT.CtId == TIKonnektorKonfig.CtID)
                {
                    if (CIT.CardType == VellaliaEventService.CardTypeType.HBA | CIT.CardType == VellaliaEventService.CardTypeType.HBAqSig)
                    {
                        handle = CIT.CardHandle;
                        isHBA = true;
                        return true;
                    }
                }
            }

            // If allowed, the second pass falls back to the first SMB, SMCB or HSMB card in any
            // terminal. It returns true with isHBA still false, so isHBA tells the fallback apart
            // from a real HBA.
            if (SMCBifNoHBA)
            {
                foreach (VellaliaEventService.CardInfoType CIT in _GetCardsResponse.Cards)
                {
                    if (CIT.CardType == VellaliaEventService.CardTypeType.SMB | CIT.CardType == VellaliaEventService.CardTypeType.SMCB | CIT.CardType == VellaliaEventService.CardTypeType.HSMB)
                    {
                        handle = CIT.CardHandle;
                        return true;
                    }
                }

                // The error text depends on whether the fallback was allowed; ChangeHBAPIN
                // disables it and so gets the HBA-only message.
                error = "Keine HBA oder SMC-B Karte gefunden.";
            }
            else
                error = "Kein HBA gefunden.";


            return false;
        }




        #endregion
    }
}
