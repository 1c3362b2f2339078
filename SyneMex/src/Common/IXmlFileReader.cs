/*
 * Loads one XML document and answers XPath lookups on it, mostly returning attributes as string
 * dictionaries. Most lookups go through findByName, which takes the first XPath match whose name
 * attribute equals the given value. childOf then steps down by relative XPath, and attributesOf
 * copies an element's attributes. Null passes through these helpers, so a missing element at any
 * step yields an empty dictionary or "" instead of an exception. xfrInit must run first; until
 * then xmlDoc is null and every lookup throws.
 */
using System.Collections.Generic;
using System.Xml;

namespace SyneMex.Common
{
    /// <summary>
    /// xml文件读取: the lookups that xmlFileReader hands on. An element is picked by its
    /// "name" attribute; a missing attribute reads as "" and a missing node as an empty dictionary.
    /// </summary>
    public class IXmlFileReader
    {
        /// <summary>
        /// xfrInit assigns this only after a successful load, so a failed load keeps the previous
        /// document.
        /// </summary>
        public XmlDocument xmlDoc;

        public void xfrInit(string filePath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(filePath);
            xmlDoc = doc;
        }

        public string getAttribute(string nodePath, string attrType, string attrName)
        {
            XmlElement node = findByName(nodePath, attrType);
            // GetAttribute returns "" for a missing attribute, so a missing node and a missing
            // attribute read the same.
            return node == null ? "" : node.GetAttribute(attrName);
        }

        public List<string> getAttributes(string nodePath, string attrName)
        {
            List<string> list = new List<string>();
            // Adds one entry per matching element, in document order; elements lacking the
            // attribute add "".
            foreach (XmlElement e in select(nodePath))
                list.Add(e.GetAttribute(attrName));
            return list;
        }

        public Dictionary<string, string> getAttrDictionary(string nodePath, string childName, string attrName)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            foreach (XmlElement e in select(nodePath + "/" + childName))
                dic[e.GetAttribute("name")] = e.GetAttribute(attrName);
            return dic;
        }

        public Dictionary<string, string> getRefrigerantConstants(string nodePath, string refName)
        {
            return attributesOf(findByName(nodePath, refName));
        }

        public Dictionary<string, string> getProductALLAttribute(string nodePath, string name)
        {
            return attributesOf(findByName(nodePath, name));
        }

        public bool setInnerText(string nodePath, string value)
        {
            // Changes only the in-memory document, replacing the first match's content with a
            // single text node; nothing here saves it.
            XmlNode node = xmlDoc.SelectSingleNode(nodePath);
            if (node == null)
                return false;
            node.InnerText = value;
            return true;
        }

        public string getInnerText(string nodePath)
        {
            XmlNode node = xmlDoc.SelectSingleNode(nodePath);
            return node == null ? "" : node.InnerText;
        }

        public Dictionary<string, string> getproimglist(string nodePath, string childname, string childattr)
        {
            return getAttrDictionary(nodePath, childname, childattr);
        }

        public Dictionary<string, string> getproimglist(string nodePath, string attr)
        {
            // "*" matches every child element under nodePath.
            return getAttrDictionary(nodePath, "*", attr);
        }

        public Dictionary<string, string> GetNodeAttrList(string nodePath)
        {
            // If the first match is not an element, such as an attribute node, the as cast yields
            // null and so an empty dictionary.
            return attributesOf(xmlDoc.SelectSingleNode(nodePath) as XmlElement);
        }

        public Dictionary<string, string> getattrlist(string nodePath, string v, string child)
        {
            return attributesOf(childOf(findByName(nodePath, v), child));
        }

        public Dictionary<string, string> getattrlist(string nodePath, string v, string child, string childpath)
        {
            return attributesOf(childOf(childOf(findByName(nodePath, v), child), childpath));
        }

        public Dictionary<string, string> getattrlist(string nodePath, string nodevalue, string childnode, string childnode1,
            string nodevalue1, string childnode2, string childname)
        {
            // Walks: element named nodevalue, its first childnode, the childnode1 element named
            // nodevalue1, then childnode2, then childname.
            XmlElement limits = childOf(findByName(nodePath, nodevalue), childnode);
            // The element overload of findByName dereferences its parent, hence the explicit null
            // check.
            XmlElement limitType = limits == null ? null : findByName(limits, childnode1, nodevalue1);
            return attributesOf(childOf(childOf(limitType, childnode2), childname));
        }

        public Dictionary<string, string> getAttrsDictionary(string rootPath, string productName, string tabName)
        {
            XmlElement tab = childOf(findByName(rootPath + "/Product", productName), tabName);
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (tab != null)
                foreach (XmlElement e in tab.SelectNodes("*"))
                    dic[e.GetAttribute("name")] = e.GetAttribute("url");
            return dic;
        }

        private IEnumerable<XmlElement> select(string nodePath)
        {
            foreach (XmlNode n in xmlDoc.SelectNodes(nodePath))
                if (n is XmlElement)
                    yield return (XmlElement)n;
        }

        private XmlElement findByName(string nodePath, string name)
        {
            return named(xmlDoc.SelectNodes(nodePath), name);
        }

        private static XmlElement findByName(XmlElement parent, string childName, string name)
        {
            return named(parent.SelectNodes(childName), name);
        }

        private static XmlElement named(XmlNodeList nodes, string name)
        {
            foreach (XmlNode n in nodes)
                if (n is XmlElement && ((XmlElement)n).GetAttribute("name") == name)
                    return (XmlElement)n;
            return null;
        }

        private static XmlElement childOf(XmlElement parent, string childName)
        {
            return parent == null ? null : parent.SelectSingleNode(childName) as XmlElement;
        }

        private static Dictionary<string, string> attributesOf(XmlElement e)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (e != null)
                foreach (XmlAttribute a in e.Attributes)
                    dic[a.Name] = a.Value;
            return dic;
        }
    }
}
