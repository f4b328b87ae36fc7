/*
 * Holds one version entry of a service from the SDS: the version string, namespace, description,
 * and plain and TLS endpoints. IntVersion turns the version into an integer so the highest version
 * can be chosen.
 */
using System;

namespace RALNOTOR.ServiceClasses
{
    class TIKonnektorServiceVersion
    {
        private string _Version = "";
        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        private string _TargetNamespace = "";
        public string TargetNamespace
        {
            get { return _TargetNamespace; }
            set { _TargetNamespace = value; }
        }

        private string _Abstract = "";
        public string Abstract
        {
            get { return _Abstract; }
            set { _Abstract = value; }
        }

        private string _EndpointLocation = "";
        public string EndpointLocation
        {
            get { return _EndpointLocation; }
            set { _EndpointLocation = value; }
        }

        private string _EndpointTLSLocation = "";
        public string EndpointTLSLocation
        {
            get { return _EndpointTLSLocation; }
            set { _EndpointTLSLocation = value; }
        }

        /// <summary>
        /// aus der Version wird ein Integer generiert. Format: Value1 * 1000000 + Value2 * 1000 + Value3
        /// Bsp.: 4.2.0 ist 4002000
        /// </summary>
        public int IntVersion()
        {
            string[] lVersion = _Version.Split('.');
            // Any other shape, such as "5.2" or "", yields 0, which GetMaxVersion's strict
            // greater-than test never selects. A non-numeric part makes Int32.Parse throw
            // FormatException instead.
            if (lVersion.Length != 3)
            {
                return 0;
            }
            return(Int32.Parse(lVersion[0]) * 1000 * 1000 +
                    Int32.Parse(lVersion[1]) * 1000 +
                    Int32.Parse(lVersion[2])
                    );
        }
    }
}
