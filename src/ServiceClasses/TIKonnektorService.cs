using System.Collections.Generic;

namespace RALNOTOR.ServiceClasses
{
    /// <summary>
    /// A named connector service with all versions the SDS lists for it.
    /// </summary>
    class TIKonnektorService
    {
        private string _ServiceName = "";
        public string ServiceName
        {
            get { return _ServiceName; }
            set { _ServiceName = value; }
        }

        private string _Abstract = "";
        public string Abstract
        {
            get { return _Abstract; }
            set { _Abstract = value; }
        }

        private List<TIKonnektorServiceVersion> _Versions = new List<TIKonnektorServiceVersion>();
        public List<TIKonnektorServiceVersion> Versions
        {
            get { return _Versions; }
            set { _Versions = value; }
        }

        // Einschränkung, am 28.11.19 sind nachfolgende Versionen gültig
        private bool IsVersionValid(string Version)
        {
            // Names not listed below accept every version.
            if (ServiceName == "EventService")
            {
                return(Version == "7.2.0");
            }
            if (ServiceName == "VSDService")
            {
                return (Version == "5.2.0");
            }
            if (ServiceName == "KVKService")
            {
                return (Version == "4.0.0");
            }
            if (ServiceName == "CardService")
            {
                // Die ComforPower hat kein Cardservice. die nachfolgenden Versionen werden vom clienten auch nicht unterstützt.
                return ((Version == "8.1.1") || (Version == "8.1.0"));
            }
            return true;
        }

        /// <summary>
        /// wir unterstützen nicht alle Versionen der Dienste und müssen eine Betrachtung der
        /// Versionen, auf die gültige einschränken. Danach holen wir uns aus diesen Diensten die höchste Version,
        /// so dass der service robuster ist.
        /// </summary>
        public TIKonnektorServiceVersion GetMaxVersion()
        {
            // Returns null when no version is accepted or all give 0; callers that dereference the
            // result then get a NullReferenceException.
            TIKonnektorServiceVersion lResult = null;
            int lMaxIntVersion = 0;
            foreach (TIKonnektorServiceVersion lVersion in _Versions)
            {
                if (IsVersionValid(lVersion.Version))
                {
                    // Strictly greater, so among equal versions the first listed is kept.
                    if (lVersion.IntVersion() > lMaxIntVersion)
                    {
                        lResult = lVersion;
                        lMaxIntVersion = lResult.IntVersion();
                    }
                }
            }
            return lResult;
        }
    }
}
