/*
 * Builds, at run time, a wrapper class around any object so that its members can be edited through
 * component-model attributes. ProxyObject writes C# source for a class that implements
 * IProxyObject. The class gets one property for each public field and each public read/write
 * property of the target type, except members marked with NoneProxyAttribute. The source is
 * compiled in memory with CSharpCodeProvider, and the returned instance is bound to the target
 * object. Each generated setter writes through to the wrapped object and raises MemberChanged with
 * the new and old values. The same file also holds bounding-rectangle helpers for Vector2D
 * sequences, a mail settings container and TypeInfo3, a record of reflection facts about a type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.ComponentModel;
using PelmeRia.Serialization;
using System.ComponentModel.Design;
using PelmeRia.Designer;
using PelmeRia.Util;
using System.Drawing.Design;
using System.Drawing;
using PelmeRia.Drawing;

namespace PelmeRia
{
    public class ProxyObject
    {
        public static IProxyObject BuildProxyObject(object proxiedObject)
        {
            if (proxiedObject == null)
                return null;
            // Proxies the object's runtime type rather than the static type of the caller's
            // variable, so members declared only on a subclass are included.
            return BuildProxyObject(proxiedObject.GetType(), proxiedObject);
        }
        public static IProxyObject BuildProxyObject(Type type, object proxiedObject)
        {
            CSharpCodeProvider codeProvider = new CSharpCodeProvider();
            CompilerParameters parms = new CompilerParameters();
            Assembly[] asms = AppDomain.CurrentDomain.GetAssemblies();
            foreach (Assembly item in asms)
            {
                // The compiler takes references as file paths, so dynamic assemblies and
                // assemblies without a location are skipped.
                if (item.IsDynamic || string.IsNullOrEmpty(item.Location))
                    continue;
                parms.ReferencedAssemblies.Add(item.Location);
            }
            parms.ReferencedAssemblies.Add(type.Assembly.Location);
            // UITypeEditor, named by the generated Editor attribute, may not be loaded yet.
            parms.ReferencedAssemblies.Add(typeof(UITypeEditor).Assembly.Location);
            StringBuilder builder = new StringBuilder();
            int tabCount = 0;
            // For a type named Shape this gives Shape___PROXY. The class is emitted with no
            // namespace, which is why the compiled type is later looked up by this bare name.
            string className = type.Name + "___PROXY";
            // Nested types report FullName with '+', which is not valid in C# source, so
            // "App.Outer+Inner" becomes "App.Outer.Inner".
            string objType = type.FullName.Replace("+", ".");
            builder.AppendLine("using System;", tabCount);
            builder.AppendLine("using System.Reflection;", tabCount);
            builder.AppendLine("using {0};".format(typeof(PelmeRia.IProxyObject).Namespace), tabCount);
            builder.AppendLine(string.Empty, tabCount);
            builder.AppendLine("public class {0}:IProxyObject".format(className, objType), tabCount);
            builder.AppendLine("{", tabCount);
            tabCount++;
            // The backing field has the exact target type, so the generated accessors use plain
            // member access instead of reflection.
            builder.AppendLine("{0} proxiedObject;".format(objType), tabCount);
            // GetFields without binding flags returns only public fields.
            foreach (FieldInfo item in type.GetFields())
            {
                var noproxy = AssemblyHelper.GetAttribute<NoneProxyAttribute>(item);
                if (noproxy != null) continue;
                // The member's Description and Category are carried over; an editor set on the
                // member is not.
                AddProperty(item.Name, item.FieldType, builder, tabCount, AssemblyHelper.GetAttribute<DescriptionAttribute>(item), AssemblyHelper.GetAttribute<CategoryAttribute>(item));
            }
            foreach (PropertyInfo item in type.GetProperties())
            {
                var noproxy = AssemblyHelper.GetAttribute<NoneProxyAttribute>(item);
                if (noproxy != null) continue;
                // The generated setter both reads and writes the member, so read-only and
                // write-only properties are left out.
                if (!item.CanWrite || !item.CanRead)
                    continue;
                AddProperty(item.Name, item.PropertyType, builder, tabCount, AssemblyHelper.GetAttribute<DescriptionAttribute>(item), AssemblyHelper.GetAttribute<CategoryAttribute>(item));
            }
            builder.AppendLine("public event ProxyObjectMemberChangedEventHandler MemberChanged;", tabCount);
            builder.AppendLine();
            builder.AppendLine("[System.ComponentModel.BrowsableAttribute(false)]");
            builder.AppendLine("public object ProxiedObject", tabCount);
            builder.AppendLine("{", tabCount);
            tabCount++;
            builder.AppendLine("get", tabCount);
            builder.AppendLine("{", tabCount);
            tabCount++;
            builder.AppendLine("return this.proxiedObject;", tabCount);
            tabCount--;
            builder.AppendLine("}", tabCount);
            builder.AppendLine("set", tabCount);
            builder.AppendLine("{", tabCount);
            tabCount++;
            builder.AppendLine("this.proxiedObject = ({0})value;".format(objType, tabCount));
            tabCount--;
            builder.AppendLine("}", tabCount);
            tabCount--;
            builder.AppendLine("}", tabCount);
            tabCount--;
            builder.AppendLine("}", tabCount);
            string source = builder.ToString();
            parms.GenerateInMemory = true;
            CompilerResults results = codeProvider.CompileAssemblyFromSource(parms, source);
            // On a compile error the messages are joined and written to the console, and the
            // method then returns null.
            if (results.Errors.Count > 0)
            {
                string errors = string.Empty;
                foreach (var item in results.Errors)
                {
                    errors += item.ToString();
                }
                Console.WriteLine("动态编译出错了！\r\n");
                Console.WriteLine(errors);
            }
            else
            {
                
                Assembly assembly = results.CompiledAssembly;
                Type resultType = assembly.GetType(className);
                // The generated class has only the implicit parameterless constructor, so the
                // wrapped object is attached afterwards through ProxiedObject.
                IProxyObject result = (IProxyObject)Activator.CreateInstance(resultType);
                // When no object is given, a fresh instance of the type is created, which needs a
                // public parameterless constructor on it.
                if (proxiedObject == null)
                    result.ProxiedObject = Activator.CreateInstance(type);
                else
                    result.ProxiedObject = proxiedObject;
                return result;
            }
            return null;
        }
        /// <summary>
        /// Emits one proxy property. Only DescriptionAttribute and CategoryAttribute entries are
        /// copied, and null entries are skipped.
        /// </summary>
        static void AddProperty(string fieldName, Type fieldType, StringBuilder builder, int tabCount, params Attribute[] attributes)
        {
            if (attributes != null)
            {
                foreach (var item in attributes)
                {
                    if (item == null)
                        continue;
                    // The test is an exact type match, so subclasses of these attributes are not
                    // copied.
                    if (item.GetType() == typeof(DescriptionAttribute))
                        builder.AppendLine("[System.ComponentModel.DescriptionAttribute(\"{0}\")]".format(((DescriptionAttribute)item).Description), tabCount);
                    if (item.GetType() == typeof(CategoryAttribute))
                        builder.AppendLine("[System.ComponentModel.CategoryAttribute(\"{0}\")]".format(((CategoryAttribute)item).Category), tabCount);
                }
            }
            // Members of complex types get ObjectEditor as their editor. Primitives, strings,
            // arrays, IList types and Color keep their default editing.
            if (!SerializeEngine3.IsPrimitiveType(fieldType) && fieldType != SystemTypes.String && !fieldType.IsArray && !typeof(IList).IsAssignableFrom(fieldType) && fieldType != SystemTypes.Color)
                builder.AppendLine("[System.ComponentModel.Editor(typeof(PelmeRia.Designer.ObjectEditor), typeof(System.Drawing.Design.UITypeEditor))]", tabCount);
            builder.AppendLine("public {1} {0}".format(fieldName, SystemTypes.GetTS(fieldType)), tabCount);
            builder.AppendLine("{", tabCount);
            tabCount++;
            builder.AppendLine("get", tabCount);
            builder.AppendLine("{", tabCount);
            tabCount++;
            builder.AppendLine("return proxiedObject.{0};".format(fieldName), tabCount);
            tabCount--;
            builder.AppendLine("}", tabCount);
            builder.AppendLine("set", tabCount);
            builder.AppendLine("{", tabCount);
            tabCount++;
            // The generated setter compares with object.Equals before assigning, which compiles
            // for every member type, including structs without an == operator.
            builder.AppendLine("if(!object.Equals(value, proxiedObject.{0}))".format(fieldName), tabCount);
            builder.AppendLine("{", tabCount);
            tabCount++;
            // The old value is read only when there are subscribers. Otherwise the setter just
            // assigns.
            builder.AppendLine("if(MemberChanged != null)", tabCount);
            builder.AppendLine("{", tabCount);
            tabCount++;
            builder.AppendLine("var oldValue = proxiedObject.{0};".format(fieldName), tabCount);
            // The new value is stored before the event is raised, so handlers already see the
            // changed object.
            builder.AppendLine("proxiedObject.{0} = value;".format(fieldName), tabCount);
            builder.AppendLine("MemberChanged(this,\"{0}\",value,oldValue);".format(fieldName), tabCount);
            tabCount--;
            builder.AppendLine("}", tabCount);
            builder.AppendLine("else", tabCount);
            // tabCount + 1 indents the single statement of the else branch.
            builder.AppendLine("proxiedObject.{0} = value;".format(fieldName), tabCount + 1);
            tabCount--;
            builder.AppendLine("}", tabCount);
            tabCount--;
            builder.AppendLine("}", tabCount);
            tabCount--;
            builder.AppendLine("}", tabCount);
        }
    }
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public sealed class NoneProxyAttribute : Attribute
    {
    }
}
namespace PelmeRia.Util
{
    /// <summary>
    /// Both overloads fold a set of points into its minimum and maximum X and Y. The List overload
    /// is picked for List&lt;Vector2D&gt; arguments and runs the same loop.
    /// </summary>
    public static class Vector2Extension
    {
        /// <summary>
        /// 获取外包矩形
        /// </summary>
        public static RectangleD GetRect(this IEnumerable<Vector2D> lst)
        {
            // The mins start at MaxValue and the maxes at MinValue, so the first point sets all
            // four. With no non-null points, these extremes are returned unchanged.
            double xMin = double.MaxValue;
            double xMax = double.MinValue;
            double yMin = double.MaxValue;
            double yMax = double.MinValue;
            foreach (var item in lst)
            {
                // Null points are ignored and do not pull the bounds toward zero.
                if (item == null)
                    continue;
                if (xMin > item.X) xMin = item.X;
                if (yMin > item.Y) yMin = item.Y;
                if (xMax < item.X) xMax = item.X;
                if (yMax < item.Y) yMax = item.Y;
            }
            // For points (1,5) and (3,2) this passes xMin 1, yMin 2, xMax 3, yMax 5 to RectangleD
            // in that order.
            return new RectangleD(xMin, yMin, xMax, yMax);
        }
        /// <summary>
        /// 获取外包矩形
        /// </summary>
        public static RectangleD GetRect(this List<Vector2D> lst)
        {
            double xMin = double.MaxValue;
            double xMax = double.MinValue;
            double yMin = double.MaxValue;
            double yMax = double.MinValue;
            foreach (var item in lst)
            {
                if (item == null)
                    continue;
                if (xMin > item.X) xMin = item.X;
                if (yMin > item.Y) yMin = item.Y;
                if (xMax < item.X) xMax = item.X;
                if (yMax < item.Y) yMax = item.Y;
            }
            return new RectangleD(xMin, yMin, xMax, yMax);
        }
    }
}
namespace PelmeRia.Util
{
    /// <summary>
    /// Holds mail-sending settings as public fields. Only Mailler, Priority, DkimSelector and the
    /// three dictionaries have initial values. The other fields start out null or false.
    /// </summary>
    public class SendMailParms
    {
        public string UserName;
        public string Password;
        public string SMTPServer;
        /// <summary>
        /// 默认值：Foxmail 7.0.1.92[cn]
        /// </summary>
        public string Mailler = "Foxmail 7.0.1.92[cn]";
        public string ReplyTo;
        public string From;
        public string Sender;
        public string FromName;
        public string To;
        /// <summary>
        /// Holds several recipients with their own display names, alongside the single To and
        /// ToName pair.
        /// </summary>
        public MailReceiverTo[] Tos;
        public string ToName;
        public string Subject;
        public string Content;
        /// <summary>
        /// The priority starts at 3.
        /// </summary>
        public int Priority = 3;
        /// <summary>
        /// 附件集合
        /// </summary>
        public System.Collections.Generic.Dictionary<string, byte[]> Attachments = new System.Collections.Generic.Dictionary<string, byte[]>();
        /// <summary>
        /// 链接文件集合
        /// </summary>
        public System.Collections.Generic.Dictionary<string, byte[]> LinkedResource = new System.Collections.Generic.Dictionary<string, byte[]>();
        /// <summary>
        /// 自定义头部标记集
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> Headers = new System.Collections.Generic.Dictionary<string, string>();
        /// <summary>
        /// DkimSelector defaults to "dkim". The key and the header list for signing start out null.
        /// </summary>
        public string DkimSelector = "dkim";
        public string DkimPrivateKey;
        public string[] SigHeader ;
        public string EHLOMessage;
        public bool EnableSsl;
    }
    public class MailReceiverTo
    {
        public string Address;
        public string Name;
    }
}
namespace PelmeRia.Serialization
{
    /// <summary>
    /// Collects reflection facts about a single type. The element, dictionary key and value, and
    /// generic parts are described by nested TypeInfo3 records.
    /// </summary>
    public class TypeInfo3
    {
        /// <summary>
        /// Fields and properties are stored by int key, with FieldsCount and PropertiesCount kept
        /// alongside.
        /// </summary>
        public Dictionary<int, FieldInfo> FieldsDic;
        public Dictionary<int, PropertyInfo> PropertiesDic;
        public bool CanCtor;
        public bool IsISerializable3;
        public bool IsISerializable1;
        public Type TargetType;
        public int TypeKey;
        public int FieldsCount;
        public int PropertiesCount;
        public bool IsPrimitive;
        public bool IsEnum;
        public Type EnumDeclareType;
        public bool IsArray;
        public bool IsIList;
        public TypeInfo3 ElementType;
        public bool IsString;
        public CustomSerializer3 CustomSerializer;
        public TypeInfo3[] GenericArguments;
        public TypeInfo3 GenericTypeDefinition;
        public string FullName;
        public bool IsDictionary;
        public TypeInfo3 DicKeyType;
        public TypeInfo3 DicValueType;
        public int TypeHash;

        /// <summary>
        /// Shows the wrapped type's name as produced by SystemTypes.GetTypeString.
        /// </summary>
        public override string ToString()
        {
            return SystemTypes.GetTypeString(TargetType, false);
        }
    }
}
