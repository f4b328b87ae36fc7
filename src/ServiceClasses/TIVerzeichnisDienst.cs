/*
 * Looks up mail addresses in an LDAP directory under "dc=data,dc=vzd" and returns them as
 * delimited strings. Both public methods share one static connection from getConnection, opened
 * and bound anonymously on first use. They report failure through a false return plus the
 * exception text instead of throwing. LDAPSearchMailByFilter takes a complete caller-built filter
 * and pairs each address with a display text; LookupMailForIK builds its own filter from an
 * escaped IK and returns bare addresses.
 */
using System;
using System.DirectoryServices.Protocols;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace RALNOTOR.ServiceClasses
{
    public static class TIVerzeichnisDienst
    {
        /// <summary>
        /// Shared connection. Once set, no member here replaces or closes it, so later changes to
        /// SdsURL, LDAP_PORT or LDAP_HTTPS are not picked up.
        /// </summary>
        static LdapConnection Conn;
        private static LdapConnection getConnection(TIKonnektorSDS TIKonnektorKonfig)
        {
            if (Conn == null)
            {
                // Only the host of SdsURL is used; the port comes from LDAP_PORT. A failing Bind
                // throws into the calling method's try block.
                System.Uri baseUri = new Uri(TIKonnektorKonfig.SdsURL);
                Conn = new LdapConnection(new LdapDirectoryIdentifier(baseUri.Host, TIKonnektorKonfig.LDAP_PORT));
                Conn.AuthType = AuthType.Anonymous;
                Conn.SessionOptions.ProtocolVersion = 3;
                if (TIKonnektorKonfig.LDAP_HTTPS)
                {
                    Conn.SessionOptions.SecureSocketLayer = true;
                }
                Conn.Bind();
            }
            return Conn;
        }

        /// <summary>
        /// True only when the collection exists, holds the attribute, and the attribute has at
        /// least one value.
        /// </summary>
        private static bool hasAttribute(SearchResultAttributeCollection col, String atrib)
        {
            if ((col != null) && col.Contains(atrib) && (col[atrib].Count > 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Escapes backslash, asterisk, both parentheses and NUL as a backslash plus two hex
        /// digits, so "12*(" becomes "12\2a\28". Null and empty input are returned unchanged.
        /// </summary>
        private static String EscapeLdapFilterValue(String Value)
        {
            if (String.IsNullOrEmpty(Value))
            {
                return Value;
            }
            var Builder = new StringBuilder();
            foreach (char Ch in Value)
            {
                switch (Ch)
                {
                    case '\\':
                        Builder.Append(@"\5c");
                        break;
                    case '*':
                        Builder.Append(@"\2a");
                        break;
                    case '(':
                        Builder.Append(@"\28");
                        break;
                    case ')':
                        Builder.Append(@"\29");
                        break;
                    case '\0':
                        Builder.Append(@"\00");
                        break;
                    default:
                        Builder.Append(Ch);
                        break;
                }
            }
            return Builder.ToString();
        }

        /// <summary>
        /// The filter is sent to the server as given. Every entry with a mail attribute adds one
        /// item per address, and items are joined with "$". Each item is a display text, "|", then
        /// the name in quotes followed by the address in angle brackets. The name comes from sn, or
        /// from cn when sn is missing or empty.
        /// </summary>
        public static Boolean LDAPSearchMailByFilter(String _filter, TIKonnektorSDS TIKonnektorKonfig, out String _searchresult, out String _err)
        {
            _searchresult = "";
            _err = "";
            try
            {
                var searchBase = "dc=data,dc=vzd";
                var Collector = "";

                SearchRequest request = new SearchRequest(searchBase, _filter, SearchScope.Subtree, "mail", "cn", "l", "street", "postalCode", "sn", "givenName");
                SearchResponse response = (SearchResponse)getConnection(TIKonnektorKonfig).SendRequest(request);

                if (response != null)
                {
                    Boolean IsFirstLookup = true;
                    foreach (SearchResultEntry entry in response.Entries)
                    {
                        if (entry.Attributes.Count > 0)
                        {
                            if (hasAttribute(entry.Attributes, "mail"))
                            {
                                String Detail = "";
                                String SN = "";
                                String GivenName = "";
                                if (hasAttribute(entry.Attributes, "givenName"))
                                {
                                    GivenName = (string)entry.Attributes["givenName"].GetValues(typeof(string)).GetValue(0);
                                }
                                if (hasAttribute(entry.Attributes, "sn"))
                                {
                                    SN = (string)entry.Attributes["sn"].GetValues(typeof(string)).GetValue(0);
                                }
                                if (SN != "")
                                {
                                    if (GivenName != "")
                                    {
                                        Detail = GivenName + " " + SN;
                                    }
                                    else
                                    {
                                        Detail = SN;
                                    }
                                }
                                else if (hasAttribute(entry.Attributes, "cn"))
                                {
                                    SN = (string)entry.Attributes["cn"].GetValues(typeof(string)).GetValue(0);
                                }
                                SN = SN.Trim();
                                // When a name and street, postalCode and l are all present, the
                                // display text becomes for example "Lab aus Main St 1 in 10115
                                // Town"; otherwise it is just the name.
                                if (SN != "" & hasAttribute(entry.Attributes, "street") & hasAttribute(entry.Attributes, "postalCode") & hasAttribute(entry.Attributes, "l"))
                                {
                                    Detail = SN + " aus " + entry.Attributes["street"].GetValues(typeof(string)).GetValue(0)?.ToString() + " in " + entry.Attributes["postalCode"].GetValues(typeof(string)).GetValue(0)?.ToString() + " " + entry.Attributes["l"].GetValues(typeof(string)).GetValue(0)?.ToString();
                                }
                                else
                                {
                                    Detail = SN;
                                }
                                if (entry.Attributes["mail"].Count > 0)
                                {
                                    foreach (string mail in entry.Attributes["mail"].GetValues(typeof(string)))
                                    {
                                        var Str = "";
                                        // With no usable name (empty or "-"), the address itself
                                        // becomes the display text, giving "a@x|a@x". Otherwise
                                        // the item looks like "Lab|\"Lab\"<a@x>".
                                        if (SN == "" || SN == "-")
                                        {
                                            Detail = mail;
                                            Str = Detail + "|" + mail;
                                        }
                                        else
                                        {
                                            Str = Detail + "|" + @"""" + SN + @"""" + "<" + mail + ">";
                                        }
                                        if (IsFirstLookup)
                                        {
                                            Collector = Str;
                                            IsFirstLookup = false;
                                        }
                                        else
                                        {
                                            Collector = Collector + "$" + Str;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // True with an empty string means the search ran but found no address. On any
                // exception the result stays empty, false is returned, and _err holds the full
                // exception text.
                _searchresult = Collector;
                return true;
            }
            catch (System.Exception E)
            {
                _err = E.ToString();
                return false;
            }
        }

        /// <summary>
        /// Collects all mail values of entries whose domainID equals IK and whose entryType is 5,
        /// joined with ";". An IK of "12*" is escaped into the filter
        /// "(&amp;(domainID=12\2a)(entryType=5)(mail=*))", so the asterisk matches literally, not
        /// as a wildcard.
        /// </summary>
        public static Boolean LookupMailForIK(String IK, TIKonnektorSDS TIKonnektorKonfig, out String Mail, out String error)
        {
            Mail = "";
            error = "";
            try
            {
                var filter = "(&(domainID=" + EscapeLdapFilterValue(IK) + ")(entryType=5)(mail=*))";
                var searchBase = "dc=data,dc=vzd";
                var Collector = "";

                SearchRequest request = new SearchRequest(searchBase, filter, SearchScope.Subtree, "mail");
                SearchResponse response = (SearchResponse)getConnection(TIKonnektorKonfig).SendRequest(request);

                if (response != null)
                {
                    Boolean IsFirstLookup = true;
                    foreach (SearchResultEntry entry in response.Entries)
                    {
                        if (entry.Attributes.Count > 0 && entry.Attributes.Contains("mail") && entry.Attributes["mail"].Count > 0)
                        {
                            foreach (string mail in entry.Attributes["mail"].GetValues(typeof(string)))
                            {
                                if (IsFirstLookup)
                                {
                                    Collector = mail;
                                    IsFirstLookup = false;
                                }
                                else
                                {
                                    Collector = Collector + ";" + mail;
                                }
                            }
                        }
                    }
                }

                // Follows the same convention as LDAPSearchMailByFilter: true with "" when nothing
                // matched, false with the exception text in error.
                Mail = Collector;
                return true;
            }
            catch (System.Exception E)
            {
                error = E.ToString();
                return false;
            }
        }
    }
}
