using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace PelmeRia.Properties
{
    /// <summary>
    /// 强类型资源访问类
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("PelmeRia.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static byte[] AssemblyResource
        {
            get
            {
                object obj = ResourceManager.GetObject("AssemblyResource", resourceCulture);
                return (byte[])obj;
            }
        }

        internal static byte[] CharDictionary
        {
            get
            {
                object obj = ResourceManager.GetObject("CharDictionary", resourceCulture);
                return (byte[])obj;
            }
        }

        internal static byte[] HomophoneDictionary
        {
            get
            {
                object obj = ResourceManager.GetObject("HomophoneDictionary", resourceCulture);
                return (byte[])obj;
            }
        }

        internal static string NLog
        {
            get { return ResourceManager.GetString("NLog", resourceCulture); }
        }

        internal static byte[] PinyinDictionary
        {
            get
            {
                object obj = ResourceManager.GetObject("PinyinDictionary", resourceCulture);
                return (byte[])obj;
            }
        }

        internal static byte[] StrokeDictionary
        {
            get
            {
                object obj = ResourceManager.GetObject("StrokeDictionary", resourceCulture);
                return (byte[])obj;
            }
        }
    }
}
