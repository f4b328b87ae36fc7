/*
 * Walks an XmlNode tree with slash-separated paths of element names, comparing each step with a
 * child's LocalName so namespace prefixes are ignored. A miss gives null, "" or an empty list
 * rather than an exception. SubAnalysis splits off the first step, and GetSingleNode and GetNodes
 * recurse on the rest.
 */
using System.Collections.Generic;
using System.Xml;

namespace RALNOTOR.ServiceClasses
{
    static class TIXmlService
    {
        #region Requests
        static private void SubAnalysis(string OrigSearchFor, out string OutSearchFor, out string OutSubSearch)
        {
            OutSubSearch = "";
            OutSearchFor = OrigSearchFor;

            // "A/B/C" splits into "A" and "B/C". A leading slash sits at index 0 and is not split,
            // so "/A" is searched as one name and matches no element.
            int lintIndex = OrigSearchFor.IndexOf('/');
            if (lintIndex > 0)
            {
                OutSubSearch = OrigSearchFor.Substring(lintIndex + 1, OrigSearchFor.Length - lintIndex - 1);
                OutSearchFor = OrigSearchFor.Substring(0, lintIndex);
            }
        }

        static public XmlNode GetSingleNode(string SearchFor, XmlNode Node)
        {
            // Parameter /Konnektor/ sucht nach ": Konnektor"
            // im Param /Konnektor  sucht nur nach " Konnektor"

            string lstrSubSearch;
            SubAnalysis(SearchFor, out SearchFor, out lstrSubSearch);

            XmlNode llocRes = null;
            // Node must not be null. Only direct children are compared, and the first match wins.
            XmlNode llocNode = Node.FirstChild;
            while (llocNode != null)
            {
                if (llocNode.LocalName == SearchFor)
                {
                    llocRes = llocNode;
                    break;
                }
                llocNode = llocNode.NextSibling;
            }
            if (lstrSubSearch != "" && llocRes != null)
            {
                llocRes = GetSingleNode(lstrSubSearch, llocRes);
            }
            return llocRes;
        }

        static public string GetSingleNodeValue(string SearchFor, XmlNode Node)
        {
            XmlNode llocNode = GetSingleNode(SearchFor, Node);
            if (llocNode != null)
            {
                // InnerText joins the text of all descendants of the matched element.
                return llocNode.InnerText;
            }
            return "";
        }

        static public List<XmlNode> GetNodes(string SearchFor, XmlNode Node)
        {
            List<XmlNode> llstXmlNodeListRes = new List<XmlNode>();
            string lstrSubSearch;
            SubAnalysis(SearchFor, out SearchFor, out lstrSubSearch);

            XmlNode llocNode = Node.FirstChild;
            if (llocNode == null)
            {
                return llstXmlNodeListRes;
            }
            while (llocNode != null)
            {
                if (llocNode.LocalName == SearchFor)
                {
                    if (lstrSubSearch == "")
                    {
                        llstXmlNodeListRes.Add(llocNode);
                    }
                    else
                    {
                        // Each matching element replaces the list, so only the last match's
                        // results are kept.
                        llstXmlNodeListRes = GetNodes(lstrSubSearch, llocNode);
                    }
                }
                llocNode = llocNode.NextSibling;
            }
            return llstXmlNodeListRes;
        }

        static public string GetSingleNodeAttribute(string SearchFor, string Attribute, XmlNode Node)
        {
            XmlNode llocNode = null;
            if (SearchFor == "")
            {
                llocNode = Node;
            }
            else
            {
                llocNode = GetSingleNode(SearchFor, Node);
            }
            if (llocNode == null)
            {
                return "";
            }
            if (llocNode.Attributes == null)
            {
                return "";
            }
            string lstrAttr = "";
            foreach (XmlAttribute lAttr in llocNode.Attributes)
            {
                // Name is the qualified name, prefix included, so "Location" does not match
                // "p:Location"; the first match wins.
                if (lAttr.Name == Attribute)
                {
                    lstrAttr = lAttr.InnerText;
                    break;
                }
            }
            return lstrAttr;
        }
        #endregion Requests
    }
}
