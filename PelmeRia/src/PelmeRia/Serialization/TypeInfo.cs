/*
 * Cached reflection result for one type: members to copy, constructibility, and whether it
 * implements ISerializable.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;

namespace PelmeRia.Serialization
{
    public class TypeInfo
    {
        [NonSerialized]
        public FieldInfo[ ] Fields;
        public PropertyInfo[ ] Properties;
        public bool CanCtor;
        public bool IsISerializable;
        public Type TargetType;
    }
}
