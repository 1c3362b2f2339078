/*
 * Exposes a reflected field through the IPropertyInfo interface, so that code written for
 * properties can read and write fields in the same way; each member passes straight through to the
 * wrapped FieldInfo.
 */
using System;
using System.Reflection;

namespace PelmeRia.Reflect
{
    public class NFieldInfo : IPropertyInfo
    {
        FieldInfo _field;
        public NFieldInfo(FieldInfo field)
        {
            _field = field;
        }
        public string Name
        {
            get { return _field.Name; }
        }

        public Type PropertyType
        {
            get { return _field.FieldType; }
        }

        public object GetValue(object obj)
        {
            return _field.GetValue(obj);
        }

        public void SetValue(object obj, object value)
        {
            _field.SetValue(obj, value); ;
        }

        public bool IsReadOnly
        {
            // Always false, whatever modifiers the wrapped field has.
            get { return false; }
        }

        public bool IsDefind(Type attType, bool inherit)
        {
            return _field.IsDefined(attType, inherit);
        }

        public object CreateInstance()
        {
            // Creates an instance of the field's declared type, not of the type that declares the
            // field.
            return ReflectHelper.CreateInstance(PropertyType);
        }

        public Type ReflectedType
        {
            get { return _field.ReflectedType; }
        }

        public MemberInfo MemberInfo
        {
            get { return _field; }
        }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
