/*
 * Wraps a PropertyInfo behind IPropertyInfo, forwarding name, type, value access and attribute
 * checks to it.
 */
using System;
using System.Reflection;

namespace PelmeRia.Reflect
{
    [Serializable]
    public class NPropertyInfo : IPropertyInfo
    {
        private PropertyInfo _property;


        public NPropertyInfo(PropertyInfo property)
        {
            _property = property;
        }

        public string Name
        {
            get { return _property.Name; }
        }

        public Type PropertyType
        {
            get { return _property.PropertyType; }
        }

        /// <summary>
        /// No index arguments are passed, so this reads ordinary, non-indexed properties.
        /// </summary>
        public object GetValue(object obj)
        {
            return _property.GetValue(obj, null);
        }


        /// <summary>
        /// A property without a setter is silently left unchanged rather than raising an error;
        /// IsReadOnly reports the same case.
        /// </summary>
        public void SetValue(object obj, object value)
        {
            if (_property.CanWrite)
            {
                _property.SetValue(obj, value, null);
            }
        }

        public bool IsReadOnly
        {
            get { return !_property.CanWrite; }
        }

        /// <summary>
        /// Looks up the property's type by full name in that type's own assembly;
        /// Assembly.CreateInstance needs a public parameterless constructor and returns null if the
        /// name is not found there.
        /// </summary>
        public object CreateInstance()
        {
            return this.PropertyType.Assembly.CreateInstance(this.PropertyType.FullName);
        }

        public bool IsDefind(Type type, bool inherit)
        {
            return _property.IsDefined(type, inherit);
        }

        public Type ReflectedType
        {
            get { return _property.ReflectedType; }
        }

        public MemberInfo MemberInfo
        {
            get { return _property; }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
