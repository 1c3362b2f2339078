/*
 * One interface over fields and properties. It lets callers get and set values, check read-only
 * state and attributes, and reach the underlying MemberInfo without caring which kind of member it
 * is.
 */
using System;
using System.Reflection;

namespace PelmeRia.Reflect
{
    /// <summary>
    /// 字段和属性的统一访问接口
    /// </summary>
    public interface IPropertyInfo
    {
        string Name { get; }

        Type PropertyType { get; }

        object GetValue(object obj);

        void SetValue(object obj, object value);

        bool IsReadOnly { get; }

        bool IsDefind(Type attType, bool inherit);

        object CreateInstance();

        Type ReflectedType { get; }

        MemberInfo MemberInfo { get; }
    }
}
