/*
 * Builds and memoizes per-type reflection data: whether a type can be created, whether it
 * implements ISerializable, and the name-sorted public fields and read-write properties to copy.
 * GetTypeInfo checks a shared dictionary under a lock, builds a TypeInfo outside it, then stores
 * it only if no entry exists yet. Members are dropped when an attribute's type name starts with
 * NonSer.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace PelmeRia.Serialization
{
    public static class TypeInfoCache
    {
        public static TypeInfo GetTypeInfo( Type targetType )
        {
            // Building happens outside this lock, so two threads can build the same type at once.
            lock ( loadedTypes )
            {
                if ( loadedTypes.ContainsKey( targetType ) )
                    return loadedTypes[ targetType ];
            }

            TypeInfo info = new TypeInfo( );
            info.TargetType = targetType;
            // Enums keep only their value__ backing field and skip member discovery below; their
            // Properties stays null.
            if ( targetType.IsEnum )
            {
                info.CanCtor = true;
                info.Fields = new FieldInfo[ ] { targetType.GetField( "value__" ) };
            }
            // Enums are value types too and also land here. Reference types count as constructible
            // only with a public parameterless constructor.
            if ( targetType.IsValueType )
            {
                info.CanCtor = true;

            }
            else
                info.CanCtor = ( targetType.GetConstructor( Type.EmptyTypes ) != null );

            // ISerializable types and non-constructible types leave Properties null, and Fields
            // null too unless the type is an enum.
            if ( info.CanCtor && !targetType.IsEnum )
            {
                info.IsISerializable = ownerSerialize.IsAssignableFrom( targetType );
                if ( !info.IsISerializable )
                {
                    // Public members only, statics included; static fields are dropped in the loop
                    // below.
                    info.Properties = targetType.GetProperties( );
                    info.Fields = targetType.GetFields( );


                    Array.Sort( info.Fields, MemberInfoComparaer.Instance );
                    Array.Sort( info.Properties, MemberInfoComparaer.Instance );

                    List<FieldInfo> fields = new List<FieldInfo>( );
                    for ( int i = 0; i < info.Fields.Length; i++ )
                    {
                        FieldInfo f = info.Fields[ i ];

                        // Constant, readonly and static fields cannot be set per instance, so they
                        // are skipped.
                        if ( f.IsLiteral || f.IsInitOnly || f.IsStatic )
                            continue;

                        Type t = f.FieldType;
                        // String and primitive members skip this ToString test but still face the
                        // attribute type-name test below.
                        if ( t != SystemTypes.String && !SerializeEngine3.IsPrimitiveType( t ) && IsNoneSerialize( f ) )
                            continue;

                        object[ ] obj = f.GetCustomAttributes( true );
                        bool hasAttribute = false;
                        foreach ( object o in obj )
                        {
                            if ( o == null )
                                continue;
                            // Matches by attribute type name, not by type, so any attribute whose
                            // name starts with NonSer excludes the member, whatever its namespace.
                            if ( o.GetType( ).Name.StartsWith( "NonSer" ) )
                            {
                                hasAttribute = true;
                                break;
                            }
                        }
                        if ( hasAttribute )
                            continue;

                        fields.Add( f );
                    }

                    // Name order makes the member sequence independent of the order reflection
                    // returns.
                    fields.Sort( FieldInfoComparaer.INSTANCE );
                    info.Fields = fields.ToArray( );

                    List<PropertyInfo> propertys = new List<PropertyInfo>( );
                    for ( int i = 0; i < info.Properties.Length; i++ )
                    {
                        PropertyInfo p = info.Properties[ i ];
                        // A property is kept only if its value can be both read and written back.
                        if ( !p.CanRead || !p.CanWrite )
                            continue;

                        ParameterInfo[ ] ps = p.GetIndexParameters( );
                        // Indexers need arguments to read, so they are excluded.
                        if ( ps != null && ps.Length > 0 )
                            continue;

                        Type t = p.PropertyType;
                        if ( t != SystemTypes.String && !SerializeEngine3.IsPrimitiveType( t ) && IsNoneSerialize( p ) )
                            continue;

                        object[ ] obj = p.GetCustomAttributes( true );
                        bool hasAttribute = false;
                        foreach ( object o in obj )
                        {
                            if ( o == null )
                                continue;
                            if ( o.GetType( ).Name.StartsWith( "NonSer" ) )
                            {
                                hasAttribute = true;
                                break;
                            }
                        }
                        if ( hasAttribute )
                            continue;

                        propertys.Add( p );
                    }

                    propertys.Sort( PropertyInfoComparaer.INSTANCE );
                    info.Properties = propertys.ToArray( );
                }
            }

            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter( loadedTypes, ref lockTaken );

                // If another thread stored an entry first, that entry stays and this call returns
                // its own freshly built copy.
                if ( !loadedTypes.ContainsKey( targetType ) )
                    loadedTypes.Add( targetType, info );
            }
            finally
            {
                if ( lockTaken ) System.Threading.Monitor.Exit( loadedTypes );
            }

            return info;
        }

        private static bool IsNoneSerialize( MemberInfo info )
        {
            // An attribute's ToString gives its full type name unless overridden, e.g.
            // System.NonSerializedAttribute, which contains NonSer.
            object[ ] att = info.GetCustomAttributes( true );

            if ( att != null && att.Length > 0 )
            {
                for ( int i = 0; i < att.Length; i++ )
                {
                    string s = att[ i ].ToString( );
                    if ( s.IndexOf( "NonSer" ) != -1 )
                    {
                        return true;
                    } 
                }
            }
            return false;
        }

        /// <summary>
        /// Shared by all threads; each read and write of it happens under a lock on the dictionary
        /// itself.
        /// </summary>
        private static Dictionary<Type, TypeInfo> loadedTypes = new Dictionary<Type, TypeInfo>( );

        private static Type ownerSerialize = typeof( ISerializable );
    }
}
