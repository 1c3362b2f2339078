/*
 * Reflection helpers that find attributes, methods, fields, generic element types and types by
 * name, and that load assemblies into the current application domain. Field access walks up the
 * base-type chain one declared level at a time. Type lookup by name tries exact full names first,
 * then falls back to a scan that compares short names. That scan goes through GetTypes, which
 * keeps whichever types loaded when some of them fail. LoadReferences and LoadAssemblies both skip
 * assemblies already known by full name and ignore any load that throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

/// <summary>
/// 程序集、类型与成员的反射辅助方法（全局命名空间，各处不需 using 即可调用）
/// </summary>
public static class AssemblyHelper
{
    /// <summary>
    /// Instance members of any visibility; BindingFlags.Static is added only where a caller ORs it
    /// in.
    /// </summary>
    private const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>
    /// 成员上的特性（包括继承来的），没有时返回 null
    /// </summary>
    public static T GetAttribute<T>(MemberInfo member) where T : Attribute
    {
        // With inherit true, attributes on base members are included; Attribute.GetCustomAttribute
        // throws AmbiguousMatchException when more than one T applies.
        return (T)Attribute.GetCustomAttribute(member, typeof(T), true);
    }

    /// <summary>
    /// 按名称与参数类型查找方法，公开与非公开、实例与静态的都算
    /// </summary>
    public static MethodInfo GetMethod(Type type, string name, Type[] parameterTypes)
    {
        // The exact parameterTypes array selects one overload; the null binder means the default
        // binder is used.
        return type.GetMethod(name, AnyInstance | BindingFlags.Static, null, parameterTypes, null);
    }

    /// <summary>
    /// 读取对象的字段（可为私有字段，也可声明在基类中）
    /// </summary>
    public static object GetFieldValue(object target, string fieldName)
    {
        // FindField throws MissingFieldException when no type in the chain declares the field.
        return FindField(target.GetType(), fieldName).GetValue(target);
    }

    /// <summary>
    /// 设置对象的字段（可为私有字段，也可声明在基类中）
    /// </summary>
    public static void SetFieldValue(object target, string fieldName, object value)
    {
        FindField(target.GetType(), fieldName).SetValue(target, value);
    }

    private static FieldInfo FindField(Type type, string fieldName)
    {
        // GetField on a derived type does not return private fields of its base classes, so each
        // level is queried with DeclaredOnly; when a name is hidden, the nearest declaration wins.
        for (Type t = type; t != null; t = t.BaseType)
        {
            FieldInfo field = t.GetField(fieldName, AnyInstance | BindingFlags.DeclaredOnly);
            if (field != null) return field;
        }
        throw new MissingFieldException(type.FullName, fieldName);
    }

    /// <summary>
    /// 列表类型的元素类型：数组取元素类型，实现 IList&lt;T&gt; 的取 T，其它（如 ArrayList）为 object
    /// </summary>
    public static Type GetElementType(Type listType)
    {
        if (listType.IsArray) return listType.GetElementType();
        // Example: List<int> is not itself IList<>, but its interfaces include IList<int>, so int
        // is returned; ArrayList has only the non-generic IList and gets object.
        Type list = FindGeneric(listType, typeof(IList<>));
        return list == null ? typeof(object) : list.GetGenericArguments()[0];
    }

    /// <summary>
    /// 字典类型的键、值类型 [key, value]：实现 IDictionary&lt;K,V&gt; 的取 K、V，其它（如 Hashtable）为 object
    /// </summary>
    public static Type[] GetDictionaryElement(Type dictType)
    {
        Type dic = FindGeneric(dictType, typeof(IDictionary<,>));
        return dic == null ? new Type[] { typeof(object), typeof(object) } : dic.GetGenericArguments();
    }

    private static Type FindGeneric(Type type, Type definition)
    {
        // A type that is itself the constructed interface, such as IList<string>, does not list
        // itself among its own GetInterfaces, so it is checked first.
        if (type.IsGenericType && type.GetGenericTypeDefinition() == definition) return type;
        // The first matching interface wins, so a type implementing IList<> for two type arguments
        // yields whichever one the runtime lists first.
        foreach (Type item in type.GetInterfaces())
        {
            if (item.IsGenericType && item.GetGenericTypeDefinition() == definition) return item;
        }
        return null;
    }

    /// <summary>
    /// 在应用程序域已加载的程序集中按完整名称查找类型，找不到时再按短名称找；都找不到返回 null
    /// </summary>
    public static Type FindType(AppDomain domain, string typeName, bool ignoreCase)
    {
        // Unless the name is assembly-qualified, Type.GetType searches only the calling assembly
        // and mscorlib, so each loaded assembly is asked next.
        Type type = Type.GetType(typeName, false, ignoreCase);
        if (type != null) return type;
        Assembly[] assemblies = domain.GetAssemblies();
        foreach (Assembly item in assemblies)
        {
            type = item.GetType(typeName, false, ignoreCase);
            if (type != null) return type;
        }
        // The short-name pass starts only after every assembly has failed the full-name pass, so a
        // full-name match in a later assembly beats a short-name match in an earlier one.
        foreach (Assembly item in assemblies)
        {
            type = FindByName(item, typeName, ignoreCase);
            if (type != null) return type;
        }
        return null;
    }

    /// <summary>
    /// 在程序集中按完整名称查找类型，找不到时再按短名称找；都找不到返回 null
    /// </summary>
    public static Type FindType(Assembly assembly, string className, bool ignoreCase)
    {
        Type type = assembly.GetType(className, false, ignoreCase);
        return type ?? FindByName(assembly, className, ignoreCase);
    }

    private static Type FindByName(Assembly assembly, string name, bool ignoreCase)
    {
        // Ordinal comparison, so names are matched character by character with no culture rules.
        StringComparison comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
        foreach (Type item in GetTypes(assembly))
        {
            if (string.Equals(item.Name, name, comparison)) return item;
        }
        return null;
    }

    /// <summary>
    /// 程序集中是否有给定的类型；inherit 为 true 时其派生类（或接口的实现类）也算，
    /// nonPublic 为 false 时只看公开类型
    /// </summary>
    public static bool HasType(Assembly assembly, Type type, bool nonPublic, bool inherit)
    {
        foreach (Type item in GetTypes(assembly))
        {
            // IsPublic is false for every nested type, so public nested types need the separate
            // IsNestedPublic check.
            if (!nonPublic && !item.IsPublic && !item.IsNestedPublic) continue;
            // IsAssignableFrom also accepts derived classes and implementers of an interface type.
            if (item == type || (inherit && type.IsAssignableFrom(item))) return true;
        }
        return false;
    }

    private static Type[] GetTypes(Assembly assembly)
    {
        try
        {
            return assembly.GetTypes();
        }
        catch (ReflectionTypeLoadException ex)
        {
            // 部分类型加载失败时，其余的照常使用
            return Array.FindAll(ex.Types, t => t != null);
        }
    }

    /// <summary>
    /// 新建一个应用程序域，沿用当前域的目录与配置
    /// </summary>
    public static AppDomain CreateDomain(string name)
    {
        return AppDomain.CreateDomain(name, AppDomain.CurrentDomain.Evidence, AppDomain.CurrentDomain.SetupInformation);
    }

    /// <summary>
    /// 把当前域已加载程序集所引用的程序集（逐层）都加载进来，加载不了的跳过
    /// </summary>
    public static void LoadReferences()
    {
        // Names are marked before the load is tried, so each assembly is scanned once and a name
        // that fails to load is not retried.
        Dictionary<string, bool> loaded = new Dictionary<string, bool>();
        Queue<Assembly> pending = new Queue<Assembly>();
        foreach (Assembly item in AppDomain.CurrentDomain.GetAssemblies())
        {
            loaded[item.FullName] = true;
            pending.Enqueue(item);
        }
        // Breadth-first: each newly loaded assembly is queued, so references of references are
        // followed until no new names appear.
        while (pending.Count > 0)
        {
            foreach (AssemblyName name in pending.Dequeue().GetReferencedAssemblies())
            {
                if (loaded.ContainsKey(name.FullName)) continue;
                loaded[name.FullName] = true;
                try
                {
                    pending.Enqueue(Assembly.Load(name));
                }
                catch
                {
                }
            }
        }
    }

    /// <summary>
    /// 把程序目录（及私有目录）下还没加载的 .dll/.exe 程序集都加载进来，不是程序集的文件跳过
    /// </summary>
    public static void LoadAssemblies()
    {
        Dictionary<string, bool> loaded = new Dictionary<string, bool>();
        foreach (Assembly item in AppDomain.CurrentDomain.GetAssemblies())
            loaded[item.FullName] = true;

        List<string> dirs = new List<string>();
        dirs.Add(AppDomain.CurrentDomain.BaseDirectory);
        // PrivateBinPath may list several directories separated by semicolons, each taken relative
        // to the base directory.
        string privatePath = AppDomain.CurrentDomain.SetupInformation.PrivateBinPath;
        if (!string.IsNullOrEmpty(privatePath))
        {
            foreach (string item in privatePath.Split(';'))
                dirs.Add(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, item));
        }

        foreach (string dir in dirs)
        {
            if (!Directory.Exists(dir)) continue;
            foreach (string file in Directory.GetFiles(dir))
            {
                string ext = Path.GetExtension(file).ToLowerInvariant();
                if (ext != ".dll" && ext != ".exe") continue;
                try
                {
                    // GetAssemblyName reads a file's identity without loading it and throws for
                    // files that are not assemblies, which the empty catch skips.
                    AssemblyName name = AssemblyName.GetAssemblyName(file);
                    if (loaded.ContainsKey(name.FullName)) continue;
                    loaded[name.FullName] = true;
                    Assembly.Load(name);
                }
                catch
                {
                }
            }
        }
    }
}
