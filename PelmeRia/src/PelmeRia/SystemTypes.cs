/*
 * Caches common Type objects and builds the C# source spelling of any type. GetTypeString handles
 * arrays and generic parameters itself. GetName walks from the outermost declaring type inward,
 * giving each level its namespace or outer-type prefix and its own slice of the generic arguments.
 * Primitives come out under their CLR names, so int becomes System.Int32, not int.
 */
using System.Linq;

namespace PelmeRia
{
    /// <summary>
    /// 系统常用类型，以及类型的 C# 写法
    /// </summary>
    public class SystemTypes
    {
        public static readonly System.Type String = typeof(string);
        public static readonly System.Type Color = typeof(System.Drawing.Color);
        public static readonly System.Type Boolean = typeof(bool);
        public static readonly System.Type Char = typeof(char);
        public static readonly System.Type Byte = typeof(byte);
        public static readonly System.Type SByte = typeof(sbyte);
        public static readonly System.Type Int16 = typeof(short);
        public static readonly System.Type UInt16 = typeof(ushort);
        public static readonly System.Type Int32 = typeof(int);
        public static readonly System.Type UInt32 = typeof(uint);
        public static readonly System.Type Int64 = typeof(long);
        public static readonly System.Type UInt64 = typeof(ulong);
        public static readonly System.Type Single = typeof(float);
        public static readonly System.Type Double = typeof(double);
        public static readonly System.Type Decimal = typeof(decimal);
        public static readonly System.Type DateTime = typeof(System.DateTime);
        public static readonly System.Type TimeSpan = typeof(System.TimeSpan);

        /// <summary>
        /// 类型在 C# 源代码里的完整写法，如 System.Collections.Generic.List&lt;System.Int32&gt;
        /// </summary>
        public static string GetTS(System.Type type)
        {
            return GetTypeString(type, true);
        }

        /// <summary>
        /// 类型的 C# 写法；fullName 为 false 时不带命名空间
        /// </summary>
        public static string GetTypeString(System.Type type, bool fullName)
        {
            // Ranks become commas: a rank-2 int array gives System.Int32[,], and a jagged int[][]
            // recurses through the element type to give System.Int32[][].
            if (type.IsArray)
                return GetTypeString(type.GetElementType(), fullName) + "[" + new string(',', type.GetArrayRank() - 1) + "]";
            if (type.IsGenericParameter)
                return type.Name;
            return GetName(type, type.GetGenericArguments(), fullName);
        }

        /// <summary>
        /// args always holds the full argument list of the innermost type. Each recursion into
        /// DeclaringType reuses that list and takes only the slice its own level declares.
        /// </summary>
        private static string GetName(System.Type type, System.Type[] args, bool fullName)
        {
            string prefix;
            if (type.IsNested)
                prefix = GetName(type.DeclaringType, args, fullName) + ".";
            else
                prefix = fullName && !string.IsNullOrEmpty(type.Namespace) ? type.Namespace + "." : "";
            string name = type.Name;
            int tick = name.IndexOf('`');
            if (tick < 0)
                return prefix + name;
            // 嵌套类型的泛型参数包括外层类型的参数，这里只取本层的
            int skip = type.IsNested ? type.DeclaringType.GetGenericArguments().Length : 0;
            // For List`1 over int, count is 1, giving List<System.Int32>. For Outer`1+Inner`1
            // closed over A and B, Inner skips Outer's one argument and takes B, giving
            // Outer<A>.Inner<B>.
            int count = int.Parse(name.Substring(tick + 1));
            var own = args.Skip(skip).Take(count).Select(a => GetTypeString(a, fullName));
            return prefix + name.Substring(0, tick) + "<" + string.Join(",", own) + ">";
        }
    }
}
