/*
 * Wraps a single IXmlFileReader to answer lookups against one XML configuration file: product
 * attributes, menu names, refrigerant constants, default values, localisation keys and tab
 * contents. xfInit must run first, since it creates the inner reader and records the file path
 * that setInnerValue later saves back to. Most methods pass their arguments straight to the inner
 * reader, some adding a fixed "/root/Products/" or "/root/Refrigerants/Refrigerant" prefix. A few
 * reshape the result by splitting on ':' or ',' or by parsing numbers according to the language
 * flag.
 */
using System.Collections.Generic;
using System.Xml;

namespace SyneMex.Common
{
    /// <summary>
    /// xml文件读取功能实现类
    /// </summary>
    public class xmlFileReader
    {
	/// <summary>
	/// Path given to xfInit, assigned only after the inner reader loaded it without throwing;
	/// setInnerValue saves the document to this path.
	/// </summary>
	private string FilePath;

        /// <summary>
        /// ixmlFileReader 的实例对象
        /// </summary>
        private IXmlFileReader xmlReader;

        /// <summary>
        /// 初始化对象
        /// </summary>
        /// <param name="filePath">文件绝对路径</param>
        public void xfInit(string filePath)
        {
            try
            {
                // A new inner reader is built on every call, so calling xfInit again replaces the
                // previously loaded document.
                xmlReader = new IXmlFileReader();

                xmlReader.xfrInit(filePath);

                // Set after xfrInit, so a load that throws leaves the previous path in place.
                FilePath = filePath;

            }
            catch (XmlException ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 获取某类产品的菜单名称列表
        /// </summary>
        /// <param name="nodePath"></param>
        /// <param name="attrType"></param>
        /// <param name="attrName"></param>
        /// <returns>产品名称数组</returns>
        public List<string> getMenuNameList(string nodePath, string attrType, string attrName)
        {
            List<string> menuNameList = new List<string>();
            // The attribute value is expected to hold a reference such as "src:root.Menus.Item";
            // formatString turns it into "root/Menus/Item", and the "name" attribute is then
            // collected from nodes at that path.
            string SourceURLpath = xmlReader.getAttribute(nodePath, attrType, attrName);
            SourceURLpath = formatString(SourceURLpath);
            menuNameList = xmlReader.getAttributes(SourceURLpath, "name");
            return menuNameList;
        }

        /// <summary>
        /// String -> String
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string formatString(string str)
        {
            string formatedStr = string.Empty;
            string[] resultArry;
            char[] separatorCharArr = { ':' };

            // RemoveEmptyEntries drops empty pieces, so "src::root.Menus" still yields ["src",
            // "root.Menus"].
            resultArry = str.Split(separatorCharArr, System.StringSplitOptions.RemoveEmptyEntries);

            // Only the second piece is kept, and text after any further colon is lost; input with
            // fewer than two non-empty pieces throws IndexOutOfRangeException.
            formatedStr = resultArry[1].ToString();

            // Turns a dotted name into a slash path, e.g. "root.Menus.Item" becomes
            // "root/Menus/Item".
            formatedStr = formatedStr.Replace('.', '/');

            return formatedStr;
        }

        /// <summary>
        /// 获取工质种类列表
        /// </summary>
        /// <param name="nodePath"></param>
        /// <param name="attrType"></param>
        /// <param name="attrName"></param>
        /// <returns></returns>
        public string[] getRefrigerantList(string nodePath, string attrType, string attrName)
        {
            string value = xmlReader.getAttribute(nodePath, attrType, attrName);
            string[] defaultValueArr;
            // Empty entries and spaces are kept, so "R22, R134a" gives ["R22", " R134a"].
            defaultValueArr = value.Split(',');
            return defaultValueArr;
        }

        /// <summary>
        /// 获取默认值
        /// </summary>
        /// <param name="nodePath"></param>
        /// <param name="childName"></param>
        /// <returns></returns>
        public Dictionary<string, string> getDefaultValue(string nodePath, string childName)
        {
            // Same lookup as getOutputKeys but reading the "default" attribute of each child.
            return xmlReader.getAttrDictionary(nodePath, childName, "default");
        }

        /// <summary>
        /// 读取工质常数
        /// </summary>
        /// <param name="ConstantName"></param>
        /// <param name="RefrigerantType"></param>
        /// <returns></returns>
        public double getRefrigerantConstant(string ConstantName, string RefrigerantType)
        {
            string value = string.Empty;

            // The full constant set for the refrigerant is read again on every call.
            Dictionary<string, string> dic = xmlReader.getRefrigerantConstants
                ("/root/Refrigerants/Refrigerant", RefrigerantType);

            // Linear scan with case-sensitive Equals; if no key matches, value stays empty and the
            // parse below throws FormatException.
            foreach (KeyValuePair<string, string> kp in dic)
            {
                if (kp.Key.Equals(ConstantName))
                {
                    value = kp.Value;
                    break;
                }
            }

            // double.Parse uses the current culture, so the text is adapted to it: with flag 1 it
            // is parsed as stored; otherwise "0.5" becomes "0,5", which reads as 0.5 only where
            // comma is the decimal separator.
            int IsEnglish = GlobalConst.isEnglish();

            if (IsEnglish == 1)
                return double.Parse(value);
            else
                return double.Parse(value.Replace(".", ","));
        }

        /// <summary>
        /// 读取工质常数
        /// </summary>
        /// <param name="ConstantName"></param>
        /// <param name="RefrigerantType"></param>
        /// <returns></returns>
        public string getRefrigerantConstantStr(string ConstantName, string RefrigerantType)
        {
            // Same lookup as getRefrigerantConstant but returns the raw text, or an empty string
            // when the constant name is absent.
            string value = string.Empty;
            Dictionary<string, string> dic = xmlReader.getRefrigerantConstants
                ("/root/Refrigerants/Refrigerant", RefrigerantType);

            foreach (KeyValuePair<string, string> kp in dic)
            {
                if (kp.Key.Equals(ConstantName))
                {
                    value = kp.Value;
                    break;
                }
            }
            return value;
        }

        /// <summary>
        /// 读取工质常数
        /// </summary>
        /// <param name="RefrigerantName"></param>
        /// <returns>Dictionary</returns>
        public Dictionary<string, string> getRefrigerantConstantStr(string RefrigerantName)
        {
            Dictionary<string, string> dic ;
            // Returns every constant of the named refrigerant at once, letting callers avoid
            // repeated reads.
            dic = xmlReader.getRefrigerantConstants("/root/Refrigerants/Refrigerant", RefrigerantName);
            return dic;
        }

        /// <summary>
        /// 获取产品属性
        /// </summary>
        /// <param name="ProductName">产品名称</param>
        /// <param name="Attribute">产品的某一属性</param>
        /// <returns></returns>
        public string getProductAttribute(string productType, string ProductName, string Attribute)
        {
            string value = string.Empty;
            // productType is appended to a fixed root, e.g. "OSScrew" gives
            // "/root/Products/OSScrew".
            value = xmlReader.getAttribute("/root/Products/" + productType, ProductName, Attribute);
            return value;
        }

        /// <summary>
        /// 获取某产品的所有属性
        /// </summary>
        /// <param name="productType"></param>
        /// <param name="ProductName"></param>
        /// <returns></returns>
        public Dictionary<string, string> getProductALLAttribute(string productType, string ProductName)
        {
            return xmlReader.getProductALLAttribute("/root/Products/" + productType, ProductName);
        }

        /// <summary>
        /// 获取节点的所有属性
        /// </summary>
        /// <param name="nodepath"></param>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        public Dictionary<string, string> getNodeALLAttribute(string nodepath, string nodeName)
        {
            // Same inner call as getProductALLAttribute, but the caller supplies the whole node
            // path instead of a product type.
            return xmlReader.getProductALLAttribute(nodepath, nodeName);
        }

        /// <summary>
        /// 设置内容
        /// </summary>
        /// <param name="nodePath"></param>
        /// <param name="InnerValue"></param>
        /// <returns></returns>
        public bool setInnerValue(string nodePath, string InnerValue)
        {
            bool ret = true;
            try
            {
                // The document is saved whenever it exists, even if setInnerText returned false,
                // so the file on disk always matches the in-memory document.
                ret = xmlReader.setInnerText(nodePath, InnerValue);
                if(xmlReader.xmlDoc!=null)
                    xmlReader.xmlDoc.Save(FilePath);
            }
            catch (System.Exception)
            {
                // Any exception from the update or from Save, such as a write failure, is reported
                // as false instead of being raised.
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// 获取节点内容
        /// </summary>
        /// <param name="nodePath"></param>
        /// <returns></returns>
        public string getInnerValue(string nodePath)
        {
            string ret = string.Empty;
            // Returns whatever text the inner reader finds at the path, without any saving or
            // conversion.
            ret = xmlReader.getInnerText(nodePath);
            return ret;
        }

        /// <summary>
        /// 获取产品属性
        /// </summary>
        /// <param name="ProductName">产品名称</param>
        /// <param name="Attribute">产品的某一属性</param>
        /// <returns></returns>
        public string getProductAttribute1(string productType, string ProductName, string Attribute)
        {
            string value = string.Empty;
            // Unlike getProductAttribute, productType is used as the full node path with no
            // "/root/Products/" prefix.
            value = xmlReader.getAttribute(productType, ProductName, Attribute);
            return value;
        }
        #region 获取国际化字符串；

        public Dictionary<string, string> getOutputKeys(string nodePath, string childName)
        {
            // Reads the "languageURL" attribute of each child to build the localisation key table.
            return xmlReader.getAttrDictionary(nodePath, childName, "languageURL");
        }
        #endregion

        #region 2013/4/18 修改

        /// <summary>
        ///用资料图片显示选择框   
        /// </summary>
        /// <param name="nodePath"></param>
        /// <returns></returns>
        public Dictionary<string, string> getproname(string nodePath, string childname, string childattr)
        {
            // Three-argument form selects children by name and attribute; the two-argument
            // overload below filters by attribute only.
            return xmlReader.getproimglist(nodePath, childname, childattr);
        }

        /// <summary>
        /// 用于专题进展图片显示框
        /// </summary>
        /// <param name="nodePath"></param>
        /// <returns></returns>
        public Dictionary<string, string> getproname(string nodePath, string attr)
        {
            return xmlReader.getproimglist(nodePath, attr);
        }

        public Dictionary<string, string> getNodeAttr(string nodePath)
        {
            // Returns the attributes of the node at nodePath as reported by the inner reader.
            return xmlReader.GetNodeAttrList(nodePath);
        }

        #endregion

        /// <summary>
        /// 获取一级菜单下子节点属性配置
        /// </summary>
        /// <param name="nodePath"></param>
        /// <param name="proatrrvalue"></param>
        /// <param name="childname"></param>
        /// <returns></returns>
        public Dictionary<string, string> getnodeAttrList(string nodePath, string proatrrvalue, string childname)
        {
            // The three overloads of getnodeAttrList differ only in how many path segments and
            // matching values they forward to getattrlist.
            return xmlReader.getattrlist(nodePath, proatrrvalue, childname);
        }

        /// <summary>
        /// 获取一级菜单下子节点属性配置
        /// </summary>
        /// <param name="nodePath"></param>
        /// <param name="proatrrvalue"></param>
        /// <param name="childname"></param>
        /// <param name="childpath"></param>
        /// <returns></returns>
        public Dictionary<string, string> getnodeAttrList(string nodePath, string proatrrvalue, string childname, string childpath)
        {
            return xmlReader.getattrlist(nodePath, proatrrvalue, childname, childpath);
        }

        /// <summary>
        /// 获取二级菜单下子节点属性配置
        /// </summary>
        /// <param name="nodePath"></param>
        /// <param name="childname"></param>
        /// <returns></returns>
        public Dictionary<string, string> getnodeAttrList(string nodePath, string nodevalue, string childnode, string childnode1, string nodevalue1, string childnode2, string childname)
        {
            // The seven arguments are passed in the same order to getattrlist, so their order must
            // match it.
            return xmlReader.getattrlist(nodePath, nodevalue, childnode, childnode1, nodevalue1, childnode2, childname);
        }

        /// <summary>
        /// 根据产品类型，产品名称，TabName 获取该TAB页中的JSP信息，并返回生产JSP URL 用KEY,VALUE 返回URL
        /// </summary>
        /// <param name="productType">产品类型</param>
        /// <param name="productName">产品名称</param>
        /// <param name="tabName">TAB页Name</param>
        /// <returns></returns>
        public Dictionary<string, string> getTabContent(string productType,string productName, string tabName)
        {
            string rootPath = "/root/Products/";
            // Code "1" is an alias for the OSScrew product type, e.g. ("1", "A", "Tab") reads
            // under "/root/Products/OSScrew"; a null productType throws NullReferenceException
            // here.
            if (productType.Equals("1"))
            {
                rootPath += "OSScrew";
            }
            else
            {
                rootPath += productType;
            }
            // productName and tabName select the product node and tab whose attributes form the
            // returned key/value table.
            return xmlReader.getAttrsDictionary(rootPath, productName, tabName);
        }

        /// <summary>
        /// 获取节点属性和属性值
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <returns>键值对</returns>
        public Dictionary<string, string> getAttributeDic(XmlNode xmlNode) {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // Works on any node directly, without the inner reader; a node that is not an element
            // throws InvalidCastException, and a null node throws NullReferenceException at
            // HasAttributes.
            XmlElement xe = (XmlElement)xmlNode;
            if (xe.HasAttributes) {
                foreach (XmlAttribute xa in xe.Attributes) {
                    // Keys are the attributes' qualified names, prefix included; an element
                    // without attributes yields an empty dictionary.
                    dic.Add(xa.Name, xa.Value);
                }
            }
            return dic;
        }
    }  
}
