/*
 * Signs a file with the HBA through the connector's signature service and writes the returned
 * signature bytes to a second file. SignXMLDocument runs the steps in order: get or rebuild the
 * cached client, find the HBA card handle, read the input bytes, build a one-document request with
 * a fresh job number and request id, call the service and save the single expected result.
 * Failures return false with a message in ErrorMsg; the outer catch turns exceptions into that
 * message.
 */
using RALNOTOR.VellaliaSignatureService;
using RALNOTOR.ServiceClasses;
using System;
using System.IO;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows;

namespace RALNOTOR.ServiceClasses
{
    public static class TISignDocument
    {
        /// <summary>
        /// Shared by all calls and kept until it reaches the Faulted state; it is then aborted and
        /// rebuilt on the next call.
        /// </summary>
        static SignatureServicePortTypeClient _signClient = null;

        /// <summary>
        /// Reads the whole file; on failure bytes stay an empty array and err carries the full
        /// exception text.
        /// </summary>
        private static bool LoadXMLDocument(string fileName, out byte[] bytes, out string err)
        {
            err = "";
            bytes = new byte[0];
            try
            {
                bytes = File.ReadAllBytes(fileName);
                return true;
            }
            catch (Exception e)
            {
                err = e.ToString();
                return false;
            }
        }

        /// <summary>
        /// An existing output file is deleted first, then the bytes are written; any I/O error
        /// returns false with the exception text.
        /// </summary>
        private static bool SaveBytesToFile(byte[] bytes, string fileName, out string Err)
        {
            Err = "";
            try
            {
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }

                File.WriteAllBytes(fileName, bytes);
                return true;
            }
            catch (Exception e)
            {
                Err = e.ToString();
                return false;
            }
        }

        /// <summary>
        /// Builds three capital letters A to Z, a dash and a number from 100 to 999, e.g. QKD-417;
        /// the upper bounds of Random.Next are exclusive.
        /// </summary>
        private static string JobNumberGenerator()
        {
            Random rand = new Random();
            int number = rand.Next(100, 1000);
            string jobNumber = "";

            for (int i=1; i<4; i++)
            {
                char ch = (char)rand.Next(0x0041, 0x005B);
                jobNumber = jobNumber + ch.ToString();
            }

            jobNumber = jobNumber + "-" + number.ToString();

            return jobNumber;
        }

        public static bool SignXMLDocument(string aInXMLDocument, string aOutFileName, TIKonnektorSDS TIKonnektorKonfig, out string ErrorMsg)
        {
            ErrorMsg = "";

            try
            {
                // A faulted WCF client cannot be reused, so it is aborted rather than closed and
                // then cleared for the rebuild below.
                if (_signClient != null && _signClient.State == System.ServiceModel.CommunicationState.Faulted)
                {
                    _signClient.Abort();
                    _signClient = null;
                }

                if (_signClient == null)
                {
                    try
                    {
                        _signClient = TIUtils.GetSignatureService(TIKonnektorKonfig);
                    }
                    catch (Exception e)
                    {
                        ErrorMsg = "Signature Service des Konnektors nicht verfügbar: " + e.Message;
                        return false;
                    }
                }              
                
                string cardHandle = "";
                bool hbaPrompt;

                // Supplies the card handle and whether the HBA needs confirmation; its error
                // message is kept and prefixed.
                if (!TIPinHandling.GetHBACardHandle(TIKonnektorKonfig, out cardHandle, out hbaPrompt, out ErrorMsg, false))
                {
                    ErrorMsg = "HBA konnte nicht gefunden werden oder Fehler beim Zugriff auf HBA: " + ErrorMsg;
                    return false;
                }

                byte[] xmlDoc;
                if (!LoadXMLDocument(aInXMLDocument, out xmlDoc, out ErrorMsg))
                {
                    ErrorMsg = "XML Datei konnte nicht geladen werden oder Fehler beim Konvertieren: " + ErrorMsg;
                    return false;
                }

                SignDocumentRequest request = new SignDocumentRequest();

                request.SignDocument = new SignDocument();
                request.SignDocument.CardHandle = cardHandle;
                request.SignDocument.Context = new ContextType();
                request.SignDocument.Context.ClientSystemId = TIKonnektorKonfig.ClientSystemId;
                request.SignDocument.Context.MandantId = TIKonnektorKonfig.MandantId;
                request.SignDocument.Context.UserId = TIKonnektorKonfig.VellaliaUser;
                request.SignDocument.Context.WorkplaceId = TIKonnektorKonfig.WorkplaceId;
                request.SignDocument.JobNumber = JobNumberGenerator();

                SignRequest signRequest = new SignRequest();
                signRequest.OptionalInputs = new SignRequestOptionalInputs();
                // Asks for a CMS signature that embeds the signed content, with the file bytes as
                // the document and the input path as its short text.
                signRequest.OptionalInputs.SignatureType = "urn:ietf:rfc:5652";
                signRequest.OptionalInputs.IncludeEContent = true;
                signRequest.OptionalInputs.IncludeEContentSpecified = true;
                signRequest.Document = new DocumentType2();
                signRequest.Document.ID = "DOC_ID_01";
                signRequest.Document.RefType = "text/plain; charset=utf-8";
                signRequest.Document.Item = xmlDoc;
                signRequest.Document.ShortText = aInXMLDocument;
                signRequest.RequestID = Guid.NewGuid().ToString();

                // A card that needs confirmation is signed with TvMode CONFIRMED and revocation
                // info included; otherwise TvMode NONE is used without it.
                if (hbaPrompt == true)
                {
                    request.SignDocument.TvMode = TvMode.CONFIRMED;
                    signRequest.IncludeRevocationInfo = true;
                }
                else
                {
                    request.SignDocument.TvMode = TvMode.NONE;
                    signRequest.IncludeRevocationInfo = false;
                }
                
                request.SignDocument.SignRequest = new SignRequest[] { signRequest };

                SignDocumentResponse response = _signClient.SignDocument(request);

                // Exactly one response entry is accepted. Its signature object is cast to
                // Base64Signature and its bytes are saved, so any other item type throws and is
                // reported through the catch below.
                if (response.SignDocumentResponse1.Length == 1)
                {
                    return SaveBytesToFile(((Base64Signature)(response.SignDocumentResponse1[0].SignatureObject.Item)).Value, aOutFileName, out ErrorMsg);
                }
                else
                {
                    ErrorMsg = "Keine Signierung durch den Konnektor erfolgt.";
                    return false;
                }
            }
            catch (Exception ex)
            {
                ErrorMsg = "Fehler bei SignXMLDocument: " + ex.ToString();
                return false;
            }

        }
    }
}
