/*
 * Orders any reflected member by its name with a culture-sensitive string comparison; a null
 * member throws.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;
using System.Collections;

namespace PelmeRia.Serialization
{
    public class MemberInfoComparaer : IComparer<MemberInfo>
    {
        /// <summary>
        /// Shared stateless instance passed to Array.Sort.
        /// </summary>
        public static MemberInfoComparaer Instance = new MemberInfoComparaer( );
        #region IComparer<MemberInfo> 成员

        public int Compare( MemberInfo x, MemberInfo y )
        {
            return x.Name.CompareTo( y.Name );
        }

        #endregion
    }

}
