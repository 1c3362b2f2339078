/*
 * Orders fields and properties by name for sorting reflected members. String.CompareTo uses the
 * current culture, and a null argument throws.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;
using System.Collections;

namespace PelmeRia.Serialization
{
    public class FieldInfoComparaer : IComparer<FieldInfo>
    {
        /// <summary>
        /// Shared instance, since the comparer holds no state.
        /// </summary>
        public static FieldInfoComparaer INSTANCE = new FieldInfoComparaer( );
        #region IComparer<FieldInfo> 成员

        public int Compare( FieldInfo x, FieldInfo y )
        {
            return x.Name.CompareTo( y.Name );
        }

        #endregion
    }

    public class PropertyInfoComparaer : IComparer<PropertyInfo>
    {
        /// <summary>
        /// Shared stateless instance, used the same way as the field comparer.
        /// </summary>
        public static PropertyInfoComparaer INSTANCE = new PropertyInfoComparaer( );
        #region IComparer<PropertyInfo> 成员

        public int Compare( PropertyInfo x, PropertyInfo y )
        {
            return x.Name.CompareTo( y.Name );
        }

        #endregion
    }
}
