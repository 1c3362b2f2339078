/*
 * Turns an object graph into a self-describing byte stream and back, using reflection-built
 * TypeInfo3 descriptions that are cached per type. Serialize writes a "SER:V3" header and a length
 * slot, then WriteObject walks the graph; for each value it emits a few flag booleans, a type
 * description via WriteType and the payload. DeSerialize checks the header and drives ReadObject,
 * which mirrors each step with ReadType and ReadObjectData. A per-call context numbers every
 * written type and non-primitive object in order of first appearance, so repeats and cycles become
 * back-references, and both sides must register them in the same order. Common types get fixed
 * numeric keys from AddTypeMapping, and unknown type names are resolved through OnParseType and
 * cached by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using PelmeRia.Util;
using System.IO;
using PelmeRia.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace PelmeRia.Serialization
{
    /// <summary>
    /// 字节序列化 分析引擎
    /// </summary>
    public sealed class SerializeEngine3 : ISerializeEngine, IDisposable
    {

        #region ----- PrivateHandler ------

        public delegate object DeSerializeMethodHandler3(Stream stream, DeSerializeContext2 context);

        public delegate void SerializeMethodHandler3(Object target, Stream stream, SerializeContext3 context);

        #endregion

        #region ----- Fields ------

        /// <summary>
        /// 向量类型的自定义序列化器
        /// </summary>
        public readonly Dictionary<Type, CustomSerializer3> CustomSerialize = new Dictionary<Type, CustomSerializer3>();

        /// <summary>
        /// Types that own a fixed numeric key, mapped to their shared TypeInfo3; GetTypeInfo
        /// consults it first, and WriteType writes the key instead of a name for these types.
        /// </summary>
        private Dictionary<Type, TypeInfo3> typeMapping1 = new Dictionary<Type, TypeInfo3>();

        /// <summary>
        /// Reverse of typeMapping1, from key to description, used by ReadType through
        /// GetTypeInfo(int) when the stream carries a key.
        /// </summary>
        private Dictionary<int, TypeInfo3> typeMapping2 = new Dictionary<int, TypeInfo3>();

        /// <summary>
        /// Last key handed out; AddTypeMapping increments before each use, so keys start at 2 and
        /// are always positive, which WriteType relies on when it tests TypeKey &gt; 0.
        /// </summary>
        private int mappingKey = 1;

        /// <summary>
        /// A type implementing this interface, or the one below, writes and reads its own payload
        /// instead of being handled member by member.
        /// </summary>
        private Type ownerSerialize3 = typeof(ISerializable3);

        private Type ownerSerialize1 = typeof(ISerializable);

        /// <summary>
        /// Cache of every description built by GetTypeInfo. An entry is stored before its members
        /// are inspected, so a type whose field or property refers back to itself finds the
        /// half-built entry instead of recursing forever.
        /// </summary>
        private Dictionary<Type, TypeInfo3> loadedTypes = new Dictionary<Type, TypeInfo3>();



        /// <summary>
        /// Name of the instance field the runtime gives every enum to hold its underlying value; an
        /// enum is serialized as that single member.
        /// </summary>
        private string EnumFieldName = "value__";
        /// <summary>
        /// Key under which the enum member is stored, matching how other members are keyed by the
        /// hash of their name.
        /// </summary>
        private int EnumFieldNameHashCode = "value__".GetHashCode();

        private Type IListType = typeof(IList);
        private Type IDicType = typeof(IDictionary);

        /// <summary>
        /// Magic prefix of every stream; DeSerialize rejects input whose first four bytes differ.
        /// </summary>
        private static readonly byte[] SerializerHeader = new byte[] { (byte)'S', (byte)'E', (byte)'R', (byte)':' };
        private static readonly int SerializerHeaderLen = SerializerHeader.Length;

        #endregion

        #region ----- Members ------

        /// <summary>
        /// 初始化 SerializeEngine 类的新实例
        /// </summary>
        public SerializeEngine3()
        {
            // Custom serializers must be registered before any type that uses them is described,
            // because GetTypeInfo only checks CustomSerialize when it first builds and caches a
            // description.
            InitCustomSer();

            InitTypeMapping();

            try
            {
                // Any exception from loading references is swallowed so the engine can still be
                // constructed.
                AssemblyHelper.LoadReferences();
            }
            catch
            {
            }
        }

        #region --- InitCustomSer ---

        private void InitCustomSer()
        {
            // GetTypeInfo looks serializers up by exact runtime type, so Bitmap needs its own
            // entry even though it shares the Image serializer; other Image subclasses get no
            // custom handling.
            CustomSerializer3 cs = new CustomSerializer3 { Serialize = (target, stream, context) => StreamHelper.Write(stream, (Image)target), DeSerialize = (stream, context) => StreamHelper.ReadImage(stream) };
            CustomSerialize.Add(typeof(Image), cs);
            CustomSerialize.Add(typeof(Bitmap), cs);

            // Color and Matrix are written and read by StreamHelper rather than described through
            // reflection.
            cs = new CustomSerializer3 { Serialize = (target, stream, context) => StreamHelper.Write(stream, (Color)target), DeSerialize = (stream, context) => StreamHelper.ReadColor(stream) };
            CustomSerialize.Add(typeof(Color), cs);

            cs = new CustomSerializer3 { Serialize = (target, stream, context) => StreamHelper.Write(stream, (Matrix)target), DeSerialize = (stream, context) => StreamHelper.ReadMatrix(stream) };
            CustomSerialize.Add(typeof(Matrix), cs);
        }

        #endregion


        /// <summary>
        /// Key numbering follows call order, and each call uses seven consecutive keys: short gets
        /// 2 to 8, ushort 9 to 15, and int's base key is 30. Reordering, inserting or removing
        /// calls renumbers every later type, and streams written before the change would then
        /// decode keys to the wrong types.
        /// </summary>
        private void InitTypeMapping()
        {
            AddTypeMapping(typeof(short));
            AddTypeMapping(typeof(ushort));

            AddTypeMapping(typeof(byte));
            AddTypeMapping(typeof(char));

            AddTypeMapping(typeof(int));
            AddTypeMapping(typeof(uint));

            AddTypeMapping(typeof(long));
            AddTypeMapping(typeof(ulong));

            AddTypeMapping(typeof(double));
            AddTypeMapping(typeof(float));

            AddTypeMapping(typeof(sbyte));
            AddTypeMapping(typeof(decimal));

            AddTypeMapping(typeof(string));
            AddTypeMapping(typeof(bool));

            AddTypeMapping(typeof(DateTime));
            AddTypeMapping(typeof(TimeSpan));

            AddTypeMapping(typeof(List<>));
            AddTypeMapping(typeof(Dictionary<,>));
            AddTypeMapping(typeof(object));

            AddTypeMapping(typeof(CUSTOM_VALIDATE_RESULT));

            AddTypeMapping(typeof(IVector));
            AddTypeMapping(typeof(RectangleD));
            AddTypeMapping(typeof(IVector3));
            AddTypeMapping(typeof(IVector4));
            AddTypeMapping(typeof(Vector2D));
            AddTypeMapping(typeof(Vector3D));
            AddTypeMapping(typeof(Vector4D));
        }

        /// <summary>
        /// 添加给定类型的映射信息（包含一对多类型）
        /// </summary>
        public void AddTypeMapping(Type type)
        {
            #region 添加基础数据类型

            // Only the base type is checked; calling again with a type that is already mapped
            // returns before consuming any keys.
            if (this.typeMapping1.ContainsKey(type)) return;

            // The <= 0 test after each increment catches the counter wrapping past Int32.MaxValue
            // into negative values.
            Interlocked.Increment(ref this.mappingKey);

            if (this.mappingKey <= 0)
                throw new Exception("无法再添加更多的类型映射!");

            // The description is fetched or built (and cached in loadedTypes) before the key is
            // assigned, so the same object carries the key whichever dictionary later returns it.
            TypeInfo3 t = this.GetTypeInfo(type);

            t.TypeKey = this.mappingKey;

            this.typeMapping1.Add(type, t);
            this.typeMapping2.Add(this.mappingKey, t);

            #endregion

            #region 添加基础List泛型

            Interlocked.Increment(ref this.mappingKey);

            if (this.mappingKey <= 0)
                throw new Exception("无法再添加更多的类型映射!");

            // For int this gives List<int> the key 31.
            Type mapped = typeof(List<>).MakeGenericType(new Type[] { type });
            t = this.GetTypeInfo(mapped);

            t.TypeKey = this.mappingKey;

            this.typeMapping1.Add(mapped, t);
            this.typeMapping2.Add(this.mappingKey, t);

            #endregion

            #region 1-4维数组

            // Four array shapes: i = 0 gives the vector T[], and MakeArrayType(i) gives
            // multidimensional types of rank i. So i = 1 is the rank-1 non-vector array T[*],
            // followed by T[,] and T[,,]; for int these take keys 32 to 35.
            for (int i = 0; i < 4; i++)
            {
                Interlocked.Increment(ref this.mappingKey);

                if (this.mappingKey <= 0)
                    throw new Exception("无法再添加更多的类型映射!");

                if (i == 0)
                    mapped = type.MakeArrayType();
                else
                    mapped = type.MakeArrayType(i);

                t = this.GetTypeInfo(mapped);

                t.TypeKey = this.mappingKey;

                this.typeMapping1.Add(mapped, t);
                this.typeMapping2.Add(this.mappingKey, t);
            }

            #endregion

            #region 添加交错数组

            Interlocked.Increment(ref this.mappingKey);

            if (this.mappingKey <= 0)
                throw new Exception("无法再添加更多的类型映射!");

            // The jagged T[][] takes the seventh key, 36 for int.
            mapped = type.MakeArrayType().MakeArrayType();
            t = this.GetTypeInfo(mapped);

            t.TypeKey = this.mappingKey;

            this.typeMapping1.Add(mapped, t);
            this.typeMapping2.Add(this.mappingKey, t);

            #endregion
        }

        /// <summary>
        /// Builds or returns the description of a type, classifying it by the first match among:
        /// primitives, string, arrays, exact-type custom serializers, enums, then everything else.
        /// For the rest, CanCtor holds for value types and for classes with a public parameterless
        /// constructor. Only those get member lists, and only when they implement neither
        /// serialization interface. Members are public instance fields that are not const, readonly
        /// or static, plus public non-indexed properties with a getter and a setter, skipping any
        /// flagged by IsNoneSerialize or whose type cannot be constructed.
        /// </summary>
        public TypeInfo3 GetTypeInfo(Type targetType)
        {
            // Keyed types are checked before taking the lock; entries here are added only by
            // AddTypeMapping.
            if (typeMapping1.ContainsKey(targetType))
                return typeMapping1[targetType];

            // The whole build runs under one lock; recursive calls on the same thread re-enter it
            // because Monitor locks are reentrant.
            lock (loadedTypes)
            {
                if (loadedTypes.ContainsKey(targetType))
                    return loadedTypes[targetType];

                TypeInfo3 target = new TypeInfo3();
                target.TargetType = targetType;
                target.TypeHash = targetType.GetHashCode();
                target.IsPrimitive = IsPrimitiveType(targetType);
                target.FullName = targetType.FullName;
                // Stored before classification, so recursive calls for self-referencing member
                // types get back this same instance.
                loadedTypes[targetType] = target;

                if (target.IsPrimitive) target.CanCtor = true;
                else if (targetType == SystemTypes.String)
                {
                    target.CanCtor = true;
                    target.IsString = true;
                }
                else if (targetType.IsArray)
                {
                    target.CanCtor = true;
                    target.IsArray = true;
                    // The element description is built eagerly; WriteObject and ReadObject use its
                    // IsPrimitive to decide whether elements are written raw or each with a full
                    // header.
                    target.ElementType = GetTypeInfo(targetType.GetElementType());
                }
                else if (CustomSerialize.ContainsKey(targetType))
                {
                    target.CanCtor = true;
                    target.CustomSerializer = CustomSerialize[targetType];
                }
                else if (targetType.IsEnum)
                {
                    target.IsEnum = true;
                    // Kept so ReadObjectData can convert a stored value whose numeric type differs
                    // from the enum's current underlying type.
                    target.EnumDeclareType = targetType.GetEnumUnderlyingType();
                    target.CanCtor = true;
                    target.FieldsDic = new Dictionary<int, FieldInfo>();
                    target.FieldsDic.Add(EnumFieldNameHashCode, targetType.GetField(EnumFieldName));
                    target.FieldsCount = 1;
                }
                else
                {
                    // Structs always count as constructible; reference types need a public
                    // parameterless constructor, so interfaces and abstract classes get CanCtor
                    // false.
                    if (targetType.IsValueType)
                        target.CanCtor = true;
                    else
                        target.CanCtor = targetType.GetConstructor(Type.EmptyTypes) != null;

                    if (target.CanCtor)
                    {
                        // When either interface is implemented, no generic, member, list or
                        // dictionary information is gathered, because the object writes and reads
                        // its own payload.
                        target.IsISerializable3 = (ownerSerialize3.IsAssignableFrom(targetType));
                        target.IsISerializable1 = (ownerSerialize1.IsAssignableFrom(targetType));

                        if (!target.IsISerializable3 && !target.IsISerializable1)
                        {
                            if (targetType.IsGenericType)
                            {
                                Type[] ga = targetType.GetGenericArguments();
                                // Open definitions such as List<> have generic parameters whose
                                // FullName is null; leaving GenericArguments null makes WriteType
                                // describe them by key or name rather than recursively.
                                if (ga.Length == 0 || ga[0].FullName == null)
                                    target.GenericArguments = null;
                                else
                                {
                                    // GenericTypeDefinition plus the argument descriptions let
                                    // WriteType encode List<MyItem> as the definition List<>
                                    // followed by MyItem, instead of one long name.
                                    target.GenericTypeDefinition = GetTypeInfo(targetType.GetGenericTypeDefinition());
                                    target.GenericArguments = new TypeInfo3[ga.Length];

                                    for (int i = 0; i < target.GenericArguments.Length; i++)
                                    {
                                        target.GenericArguments[i] = GetTypeInfo(ga[i]);
                                    }

                                }
                            }

                            // IList and IDictionary are not exclusive: a type implementing both
                            // gets both flags, and WriteObjectData writes the list items before
                            // the dictionary entries.
                            if (IListType.IsAssignableFrom(targetType))
                            {
                                target.IsIList = true;
                                // The element type comes from AssemblyHelper.GetElementType; if it
                                // is not primitive, each item carries its own header in the
                                // stream.
                                target.ElementType = GetTypeInfo(AssemblyHelper.GetElementType(targetType));
                            }

                            if (IDicType.IsAssignableFrom(targetType))
                            {
                                target.IsDictionary = true;
                                Type[] ga = AssemblyHelper.GetDictionaryElement(targetType);
                                target.DicKeyType = GetTypeInfo(ga[0]);
                                target.DicValueType = GetTypeInfo(ga[1]);
                            }

                            PropertyInfo[] Ps = targetType.GetProperties();
                            FieldInfo[] flds = targetType.GetFields();
                            for (int i = 0; i < flds.Length; i++)
                            {
                                FieldInfo info = flds[i];

                                // Const, readonly and static fields are skipped, so they are
                                // neither written nor assigned on reading.
                                if (info.IsLiteral || info.IsInitOnly || info.IsStatic)
                                    continue;

                                if (IsNoneSerialize(info)) continue;

                                TypeInfo3 temp = this.GetTypeInfo(info.FieldType);

                                if (!temp.CanCtor) continue;

                                if (target.FieldsDic == null) target.FieldsDic = new Dictionary<int, FieldInfo>();

                                // Members are keyed by the hash of their name, and Add throws
                                // ArgumentException if two fields of the type share a hash.
                                target.FieldsDic.Add(info.Name.GetHashCode(), info);

                                target.FieldsCount++;
                            }

                            for (int i = 0; i < Ps.Length; i++)
                            {
                                PropertyInfo info = Ps[i];

                                // For List<int>, Count has no setter and the indexer has
                                // parameters, so Capacity is the only member recorded.
                                if (!info.CanRead || !info.CanWrite) continue;

                                ParameterInfo[] pis = info.GetIndexParameters();
                                if (pis != null && pis.Length > 0)
                                    continue;

                                if (IsNoneSerialize(info)) continue;

                                TypeInfo3 temp = this.GetTypeInfo(info.PropertyType);

                                if (!temp.CanCtor) continue;

                                if (target.PropertiesDic == null) target.PropertiesDic = new Dictionary<int, PropertyInfo>();

                                // Fields and properties live in separate dictionaries, so a
                                // property hash equal to a field hash does not throw here; on
                                // reading, the field wins because ReadObjectData checks FieldsDic
                                // first.
                                target.PropertiesDic.Add(info.Name.GetHashCode(), info);

                                target.PropertiesCount++;
                            }
                        }
                    }
                }


                return target;
            }
        }

        /// <summary>
        /// No check is made; a key absent from typeMapping2 throws from the dictionary indexer,
        /// which is how an unknown key in a stream surfaces.
        /// </summary>
        public TypeInfo3 GetTypeInfo(int typeKey)
        {
            return typeMapping2[typeKey];
        }

        #region ----- Dispose 释放资源 -----

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">是否正在进行，释放资源操作</param>
        private void Dispose(Boolean disposing)
        {
            // Nothing is released here; the engine holds only managed dictionaries.
            if (disposing)
            {
            }
        }

        ~SerializeEngine3()
        {
            // disposedFlag is 1 while the engine is live. Exchange sets it to 0, so only the first
            // of Dispose or the finalizer goes on.
            if (Interlocked.Exchange(ref disposedFlag, 0) != 1)
                return;

            this.Dispose(false);
        }

        /// <summary>
        /// 执行与释放或重置非托管资源相关的应用程序定义的任务
        /// </summary>
        public void Dispose()
        {
            if (Interlocked.Exchange(ref disposedFlag, 0) != 1)
                return;

            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 是否已被释放
        /// </summary>
        [Browsable(false)]
        public Boolean IsDisposed
        {
            // CompareExchange with equal value and comparand reads the flag atomically without
            // changing it; 0 means disposed.
            get { return Interlocked.CompareExchange(ref this.disposedFlag, 1, 1) == 0; }
        }

        /// <summary>
        /// 资源释放标识
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int disposedFlag = 1;

        #endregion

        /// <summary>
        /// Writes a type description and registers it in context.TypeReferences at the next index
        /// on first occurrence. The format is a bool for back-reference followed by the index.
        /// Otherwise it is false, then a bool for a fixed key followed by the key. Failing that
        /// comes false, then a bool for generic followed by the definition, the argument count and
        /// each argument, or else the type's full name as a string. Example: the first int is
        /// written as false, true, 30 and gets index 0; later ints write only true, 0.
        /// </summary>
        public void WriteType(TypeInfo3 info, Stream stream, SerializeContext3 context)
        {
            #region 写入完整类型描述

            //判断是否存在引用
            if (context.TypeReferences.ContainsKey(info.TargetType))
            {
                StreamHelper.Write(stream, true);
                StreamHelper.Write(stream, context.TypeReferences[info.TargetType]);
            }
            else
            {
                StreamHelper.Write(stream, false);
                if (info.TypeKey > 0)
                {
                    StreamHelper.Write(stream, true);
                    StreamHelper.Write(stream, info.TypeKey);
                    // The index equals the count before adding, so indices run 0, 1, 2 in order of
                    // first appearance; ReadType assigns them the same way.
                    context.TypeReferences.Add(info.TargetType, context.TypeReferences.Count);
                }
                else
                {
                    StreamHelper.Write(stream, false);
                    if (info.GenericArguments != null)
                    {
                        StreamHelper.Write(stream, true);
                        // The definition and arguments are registered before the generic type
                        // itself, and ReadType adds the constructed type only after reading them,
                        // which keeps indices aligned.
                        WriteType(info.GenericTypeDefinition, stream, context);
                        StreamHelper.Write(stream, (int)info.GenericArguments.Length);

                        for (int i = 0; i < info.GenericArguments.Length; i++)
                        {
                            WriteType(info.GenericArguments[i], stream, context);
                        }
                    }
                    else
                    {
                        StreamHelper.Write(stream, false);
                        StreamHelper.Write(stream, info.FullName);
                    }
                    context.TypeReferences.Add(info.TargetType, context.TypeReferences.Count);
                }

                #region 写入声明的成员

                // The member count and name hashes go out only on a type's first occurrence, so a
                // reader learns each type's member order once per stream; an enum sends a count of
                // 1 for its value field.
                if (!info.IsPrimitive &&
                    !info.IsISerializable3 && !info.IsISerializable1 &&
                    !info.IsString &&
                    info.CustomSerializer == null)
                {
                    StreamHelper.Write(stream, info.FieldsCount + info.PropertiesCount);

                    // WriteObjectData enumerates the same unchanged dictionaries, so the hash
                    // order written here matches the order in which values follow.
                    if (info.FieldsCount > 0)
                        foreach (int i in info.FieldsDic.Keys)
                        {
                            StreamHelper.Write(stream, i);
                        }

                    if (info.PropertiesCount > 0)
                        foreach (int i in info.PropertiesDic.Keys)
                        {
                            StreamHelper.Write(stream, i);
                        }
                }

                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Mirror of WriteType: returns the description and appends it to context.TypeReferences on
        /// each first occurrence. For member-bearing types it also stores the writer's hash list in
        /// context.MemberHashList, which ReadObjectData uses to match values to members.
        /// </summary>
        public TypeInfo3 ReadType(Stream stream, DeSerializeContext2 context)
        {
            #region 读取完整类型描述 完成解析

            if (StreamHelper.ReadBoolean(stream))
            {
                int reference = StreamHelper.ReadInt32(stream);
                // The index refers to a type already read in this stream; an index never assigned
                // throws from the dictionary.
                return context.TypeReferences[reference];
            }

            TypeInfo3 result;
            int len;
            //首先判断其能否以typeKey/泛型 来描述
            if (StreamHelper.ReadBoolean(stream))
            {
                len = StreamHelper.ReadInt32(stream);

                // The key is looked up in this engine's fixed table, so the writer and reader must
                // share the same InitTypeMapping order and any extra AddTypeMapping calls.
                result = GetTypeInfo(len);
                context.TypeReferences.Add(context.TypeReferences.Count, result);
            }
            else
            {
                if (StreamHelper.ReadBoolean(stream))
                {
                    TypeInfo3 gTypeInfo = ReadType(stream, context);

                    len = StreamHelper.ReadInt32(stream);
                    // Argument counts outside 1 to 99 are rejected before the array is allocated.
                    if (len >= 100 || len <= 0)
                    {
                        throw new Exception(StringHelper.f("在反序列化范型[{0}]时发生错误，范型参数个数不正确!", gTypeInfo.FullName));
                    }

                    Type[] garr = new Type[len];
                    for (int i = 0; i < len; i++)
                    {
                        garr[i] = ReadType(stream, context).TargetType;
                    }

                    // MakeGenericType throws if the arguments do not fit the definition's arity or
                    // constraints.
                    Type gType = gTypeInfo.TargetType.MakeGenericType(garr);
                    result = GetTypeInfo(gType);

                    context.TypeReferences.Add(context.TypeReferences.Count, result);
                }
                else
                {
                    String typeName = StreamHelper.ReadString(stream);

                    // Resolved names stay cached for the engine's lifetime, so a ParseType handler
                    // is not asked again for a name already in typeCache.
                    if (typeCache.ContainsKey(typeName))
                    {
                        result = typeCache[typeName];
                        context.TypeReferences.Add(context.TypeReferences.Count, result);
                    }
                    else
                    {
                        // A name that neither lookup nor handler resolves throws
                        // TypeLoadException, whatever throwExceptionOnfaild was.
                        Type type = OnParseType(typeName);

                        if (type != null)
                        {
                            result = GetTypeInfo(type);
                            this.AddTypeCache(typeName, result);

                            context.TypeReferences.Add(context.TypeReferences.Count, result);
                        }
                        else
                            throw new TypeLoadException(StringHelper.f("在反序列化时发生错误,找不到类型[{0}]", typeName));
                    }
                }
            }

            #endregion

            #region 读取描述的成员

            // Read only on a first occurrence, mirroring WriteType; a back-reference returned
            // earlier without touching these bytes.
            if (!result.IsPrimitive && !result.IsISerializable3 && !result.IsISerializable1 && !result.IsString && result.CustomSerializer == null)
            {
                len = StreamHelper.ReadInt32(stream);
                List<int> members = new List<int>();
                while (len-- > 0)
                {
                    members.Add(StreamHelper.ReadInt32(stream));
                }
                // Add throws if the same type's member list is recorded twice in one context.
                context.MemberHashList.Add(result.TargetType, members);
            }


            #endregion

            return result;
        }

        Dictionary<String, TypeInfo3> typeCache = new Dictionary<String, TypeInfo3>();

        /// <summary>
        /// Double-checked: the outer test avoids the lock once a name is present, and the inner
        /// test stops two threads that resolved the same name from both adding it; the first result
        /// wins.
        /// </summary>
        private void AddTypeCache(String typeName, TypeInfo3 type)
        {
            if (!typeCache.ContainsKey(typeName))
            {
                lock (typeCache)
                {
                    if (!typeCache.ContainsKey(typeName))
                        typeCache.Add(typeName, type);
                }
            }
        }

        /// <summary>
        /// Writes one value. The layout is a bool "null" (also written for unconstructible types),
        /// then a bool "reference" followed by an object index. Otherwise comes a bool that is true
        /// only for primitives, then the type description and the payload. Non-primitive values are
        /// registered in context.References before their content is written, so a cycle back to an
        /// object in progress becomes a reference instead of infinite recursion. Primitives are
        /// never registered and are always written in full.
        /// </summary>
        public void WriteObject(object target, Stream stream, SerializeContext3 context)
        {
            if (target == null)
            {
                StreamHelper.Write(stream, true);
                return;
            }

            // The reference layout is false, true, index.
            if (context.References.ContainsKey(target))
            {
                StreamHelper.Write(stream, false);
                StreamHelper.Write(stream, true);
                StreamHelper.Write(stream, context.References[target]);
                return;
            }

            Type type = target.GetType();

            // A runtime type declared outside any namespace is described by its base type, and is
            // read back as that base type.
            if (type.Namespace == null)
                type = type.BaseType;

            TypeInfo3 info = GetTypeInfo(type);

            // An unconstructible type emits only the null marker and comes back as null.
            if (!info.CanCtor)
            {
                StreamHelper.Write(stream, true);
                return;
            }

            if (info.IsPrimitive)
            {
                #region 序列化基础数据类型
                StreamHelper.Write(stream, false); //引用
                StreamHelper.Write(stream, false);  //可反序列化
                StreamHelper.Write(stream, true);  //数据有效
                WriteType(info, stream, context);
                WritePrimitiveObject(info.TargetType, target, stream);
                #endregion
            }
            else
            {
                // The index is taken before Add, so each object's index equals the number already
                // registered.
                int ref_key = context.References.Count;
                if (info.IsString)
                {
                    context.References.Add(target, ref_key);
                    StreamHelper.Write(stream, false); //引用
                    StreamHelper.Write(stream, false);  //可反序列化
                    StreamHelper.Write(stream, false);  //数据无效
                    WriteType(info, stream, context);
                    StreamHelper.Write(stream, (String)target);
                }
                else if (info.IsArray)
                {
                    #region 数组类型
                    context.References.Add(target, ref_key);
                    StreamHelper.Write(stream, false); //引用
                    StreamHelper.Write(stream, false);  //可反序列化
                    StreamHelper.Write(stream, false);  //数据无效


                    WriteType(info, stream, context);

                    IList list = (IList)target;
                    int len = list.Count;
                    Type EleType = type.GetElementType();

                    StreamHelper.Write(stream, len);

                    TypeInfo3 ele = GetTypeInfo(EleType);
                    // Example: int[] {1, 2} is written after its header as length 2 and two raw
                    // ints, with no per-element header; object[] elements each go through
                    // WriteObject with their own type.
                    if (ele.IsPrimitive)
                    {
                        for (int i = 0; i < len; i++)
                        {
                            WritePrimitiveObject(EleType, list[i], stream);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < len; i++)
                        {
                            WriteObject(list[i], stream, context);
                        }
                    }

                    #endregion

                }
                else if (info.CustomSerializer != null)
                {
                    context.References.Add(target, ref_key);
                    StreamHelper.Write(stream, false); //引用
                    StreamHelper.Write(stream, false);  //可反序列化
                    StreamHelper.Write(stream, false);  //数据无效

                    WriteType(info, stream, context);

                    // The custom serializer writes its payload directly; WriteType sent no member
                    // list for custom types.
                    info.CustomSerializer.Serialize(target, stream, context);
                }
                else if (info.IsISerializable3)
                {
                    context.References.Add(target, ref_key);
                    StreamHelper.Write(stream, false); //引用
                    StreamHelper.Write(stream, false);  //可反序列化
                    StreamHelper.Write(stream, false);  //数据无效

                    WriteType(info, stream, context);

                    ((ISerializable3)target).Serialize(stream, context);
                }
                else if (info.IsISerializable1)
                {
                    context.References.Add(target, ref_key);
                    StreamHelper.Write(stream, false); //引用
                    StreamHelper.Write(stream, false);  //可反序列化
                    StreamHelper.Write(stream, false);  //数据无效

                    WriteType(info, stream, context);

                    ((ISerializable)target).Serialize(stream);
                }
                else
                {
                    context.References.Add(target, ref_key);
                    StreamHelper.Write(stream, false); //引用
                    StreamHelper.Write(stream, false);  //可反序列化
                    StreamHelper.Write(stream, false);  //数据无效

                    WriteType(info, stream, context);

                    // Plain objects go through WriteObjectData, which writes values in the member
                    // order WriteType has just advertised.
                    WriteObjectData(target, info, context, stream);
                }
            }
        }

        /// <summary>
        /// Reads one value written by WriteObject and returns its description through typeInfo,
        /// which is null for null values. Arrays, ISerializable3, ISerializable and plain objects
        /// are added to context.References before their contents are read, so inner references back
        /// to the object resolve to this same instance. Strings and custom types are registered
        /// once their value exists.
        /// </summary>
        public object ReadObject(Stream stream, DeSerializeContext2 context, out TypeInfo3 typeInfo)
        {
            DeSerializeContext2.step++;
            long spos = stream.Position;

            stream.Position = spos;

            #region 对象标志读取 & 完成判定

            if (StreamHelper.ReadBoolean(stream))
            {
                typeInfo = null;
                return null;
            }

            // The reference index returns the earlier instance itself.
            if (StreamHelper.ReadBoolean(stream))
            {
                int reference = StreamHelper.ReadInt32(stream);
                ReferenceObject info = context.References[reference];
                typeInfo = info.TypeInfo;
                return info.Value;
            }

            // The third flag is read to keep the stream aligned with what WriteObject wrote.
            bool IsSerialize = StreamHelper.ReadBoolean(stream);

            typeInfo = ReadType(stream, context);

            #endregion

            if (typeInfo.IsPrimitive)
            {
                #region 完成基础数据类型解析

                // Primitives are returned boxed and not registered, matching WriteObject, which
                // never registered them.
                return ReadPrimitiveObject(typeInfo.TargetType, stream, context);

                #endregion
            }

            int ref_key = context.References.Count;

            object result = null;

            if (typeInfo.IsString)
            {
                result = StreamHelper.ReadString(stream);
                context.References.Add(ref_key, new ReferenceObject(typeInfo, result));
                return result;
            }
            else if (typeInfo.IsArray)
            {
                #region 完成数组解析

                int len = StreamHelper.ReadInt32(stream);

                // Activator.CreateInstance with the length creates an array of that many elements,
                // filled afterwards through IList.
                IList list = (IList)Activator.CreateInstance(typeInfo.TargetType, len);
                result = list;
                context.References.Add(ref_key, new ReferenceObject(typeInfo, result));

                if (typeInfo.ElementType.IsPrimitive)
                {
                    for (int i = 0; i < len; i++)
                    {
                        list[i] = ReadPrimitiveObject(typeInfo.ElementType.TargetType, stream, context);
                    }
                }
                else
                {
                    for (int i = 0; i < len; i++)
                    {
                        TypeInfo3 arrTypeInfo;
                        list[i] = ReadObject(stream, context, out arrTypeInfo);
                    }
                }


                return result;
                #endregion
            }
            else if (typeInfo.CustomSerializer != null)
            {
                #region 完成自定义数据结构解析

                result = typeInfo.CustomSerializer.DeSerialize(stream, context);
                context.References.Add(ref_key, new ReferenceObject(typeInfo, result));

                return result;
                #endregion
            }
            else if (typeInfo.IsISerializable3)
            {
                #region 使用ISerializable3解析类型

                // Created through its public parameterless constructor, looked up by name in the
                // type's own assembly; the object then reads its own payload.
                result = typeInfo.TargetType.Assembly.CreateInstance(typeInfo.FullName);//典型反序列化行为
                context.References.Add(ref_key, new ReferenceObject(typeInfo, result));

                ((ISerializable3)result).DeSerialize(stream, context);

                return result;
                #endregion
            }
            else if (typeInfo.IsISerializable1)
            {
                #region 使用ISerializable解析类型

                result = typeInfo.TargetType.Assembly.CreateInstance(typeInfo.FullName);//典型反序列化行为
                context.References.Add(ref_key, new ReferenceObject(typeInfo, result));

                ((ISerializable)result).DeSerialize(stream);

                return result;
                #endregion
            }
            else
            {
                #region 完成类型数据结构解析

                result = typeInfo.TargetType.Assembly.CreateInstance(typeInfo.FullName);//典型反序列化行为
                context.References.Add(ref_key, new ReferenceObject(typeInfo, result));

                // ReadObjectData fills the members in the stream's order, then list items and
                // dictionary entries.
                ReadObjectData(result, typeInfo, stream, context);

                return result;
                #endregion
            }
        }

        /// <summary>
        /// Writes only the raw value, with no header. The caller must pass the value's exact type,
        /// and a type not listed here writes nothing.
        /// </summary>
        private void WritePrimitiveObject(Type targetType, object target, Stream stream)
        {
            if (targetType == SystemTypes.Boolean)
                StreamHelper.Write(stream, (Boolean)target);
            else if (targetType == SystemTypes.Char)
                StreamHelper.Write(stream, (Char)target);
            else if (targetType == SystemTypes.Byte)
                StreamHelper.Write(stream, (Byte)target);
            else if (targetType == SystemTypes.Decimal)
                StreamHelper.Write(stream, (Decimal)target);
            else if (targetType == SystemTypes.Double)
                StreamHelper.Write(stream, (Double)target);
            else if (targetType == SystemTypes.Int16)
                StreamHelper.Write(stream, (Int16)target);
            else if (targetType == SystemTypes.Int32)
                StreamHelper.Write(stream, (Int32)target);
            else if (targetType == SystemTypes.Int64)
                StreamHelper.Write(stream, (Int64)target);
            else if (targetType == SystemTypes.SByte)
                StreamHelper.Write(stream, (SByte)target);
            else if (targetType == SystemTypes.Single)
                StreamHelper.Write(stream, (Single)target);
            else if (targetType == SystemTypes.UInt16)
                StreamHelper.Write(stream, (UInt16)target);
            else if (targetType == SystemTypes.UInt32)
                StreamHelper.Write(stream, (UInt32)target);
            else if (targetType == SystemTypes.UInt64)
                StreamHelper.Write(stream, (UInt64)target);
            else if (targetType == SystemTypes.DateTime)
                StreamHelper.Write(stream, (DateTime)target);
            else if (targetType == SystemTypes.TimeSpan)
                StreamHelper.Write(stream, (TimeSpan)target);
        }

        /// <summary>
        /// Counterpart of WritePrimitiveObject that also accepts strings; any unlisted type returns
        /// null without consuming bytes.
        /// </summary>
        private object ReadPrimitiveObject(Type targetType, Stream stream, DeSerializeContext2 context)
        {
            if (targetType == SystemTypes.Boolean)
                return StreamHelper.ReadBoolean(stream);
            else if (targetType == SystemTypes.Char)
                return StreamHelper.ReadChar(stream);
            else if (targetType == SystemTypes.Byte)
                return StreamHelper.ReadByte(stream);
            else if (targetType == SystemTypes.Decimal)
                return StreamHelper.ReadDecimal(stream);
            else if (targetType == SystemTypes.Double)
                return StreamHelper.ReadDouble(stream);
            else if (targetType == SystemTypes.Int16)
                return StreamHelper.ReadInt16(stream);
            else if (targetType == SystemTypes.Int32)
                return StreamHelper.ReadInt32(stream);
            else if (targetType == SystemTypes.Int64)
                return StreamHelper.ReadInt64(stream);
            else if (targetType == SystemTypes.SByte)
                return StreamHelper.ReadSByte(stream);
            else if (targetType == SystemTypes.Single)
                return StreamHelper.ReadSingle(stream);
            else if (targetType == SystemTypes.UInt16)
                return StreamHelper.ReadUInt16(stream);
            else if (targetType == SystemTypes.UInt32)
                return StreamHelper.ReadUInt32(stream);
            else if (targetType == SystemTypes.UInt64)
                return StreamHelper.ReadUInt64(stream);
            else if (targetType == SystemTypes.DateTime)
            {
                // Version 1 streams store DateTime as an OLE Automation date double; later
                // versions use StreamHelper's DateTime format.
                if (context.Version == 1)
                    return DateTime.FromOADate(StreamHelper.ReadDouble(stream));
                else
                    return StreamHelper.ReadDateTime(stream);
            }
            else if (targetType == SystemTypes.TimeSpan)
                return StreamHelper.ReadTimeSpan(stream);
            else if (targetType == SystemTypes.String)
                return StreamHelper.ReadString(stream);

            return null;
        }

        /// <summary>
        /// Emits fields, then properties, then list items, then dictionary entries, the order in
        /// which ReadObjectData reads them back. Each field and property value goes through
        /// WriteObject, so it carries its own header, and nulls and shared objects are preserved.
        /// </summary>
        private void WriteObjectData(Object target, TypeInfo3 typeInfo, SerializeContext3 context, Stream stream)
        {
            if (typeInfo.FieldsCount > 0)
            {
                foreach (KeyValuePair<int, FieldInfo> p in typeInfo.FieldsDic)
                {
                    WriteObject(p.Value.GetValue(target), stream, context);
                }
            }

            if (typeInfo.PropertiesCount > 0)
            {
                foreach (KeyValuePair<int, PropertyInfo> p in typeInfo.PropertiesDic)
                {
                    WriteObject(p.Value.GetValue(target, null), stream, context);
                }
            }

            if (typeInfo.IsIList)
            {
                #region 序列化 IList
                // Example: List<int> {5, 6} gives, after the Capacity value, the count 2 and two
                // raw ints.
                IList arr = (IList)target;
                int len = arr.Count;
                StreamHelper.Write(stream, len);
                if (typeInfo.ElementType.IsPrimitive)
                {
                    for (int i = 0; i < len; i++)
                    {
                        WritePrimitiveObject(typeInfo.ElementType.TargetType, arr[i], stream);
                    }
                }
                else
                {
                    for (int i = 0; i < len; i++)
                    {
                        WriteObject(arr[i], stream, context);
                    }
                }
                #endregion
            }

            if (typeInfo.IsDictionary)
            {
                #region 序列化 Dictionary
                IDictionary dic = (IDictionary)target;

                StreamHelper.Write(stream, dic.Count);

                bool p1 = typeInfo.DicKeyType.IsPrimitive;
                bool p2 = typeInfo.DicValueType.IsPrimitive;

                // Four layouts depend on whether the key and value types are primitive: primitive
                // sides are written raw and the others through WriteObject. ReadObjectData picks
                // the same branch from the same flags.
                if (p1 && p2)
                {
                    foreach (Object key in dic.Keys)
                    {
                        Object target2 = key;
                        WritePrimitiveObject(typeInfo.DicKeyType.TargetType, target2, stream);
                        WritePrimitiveObject(typeInfo.DicValueType.TargetType, dic[target2], stream);
                    }
                }
                else if (p1 && !p2)
                {
                    foreach (Object key in dic.Keys)
                    {
                        Object target2 = key;
                        WritePrimitiveObject(typeInfo.DicKeyType.TargetType, target2, stream);
                        WriteObject(dic[target2], stream, context);
                    }
                }
                else if (!p1 && !p2)
                {
                    foreach (Object key in dic.Keys)
                    {
                        Object target2 = key;
                        WriteObject(target2, stream, context);
                        WriteObject(dic[target2], stream, context);
                    }
                }
                else
                {
                    foreach (Object key in dic.Keys)
                    {
                        Object target2 = key;
                        target = target2;
                        WriteObject(target2, stream, context);
                        WritePrimitiveObject(typeInfo.DicValueType.TargetType, dic[target2], stream);
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Fills a freshly created object. Values are read in the writer's member order from
        /// context.MemberHashList and matched by name hash. A value whose member no longer exists
        /// is still read, which keeps the stream aligned, and then dropped. Members absent from the
        /// stream keep their constructed values. Any failure is rethrown with the type and the last
        /// member assigned.
        /// </summary>
        private void ReadObjectData(Object result, TypeInfo3 typeInfo, Stream stream, DeSerializeContext2 context)
        {
            MemberInfo m = null;
            try
            {
                List<int> members = null;

                if (context.MemberHashList.ContainsKey(typeInfo.TargetType))
                    members = context.MemberHashList[typeInfo.TargetType];

                if (members != null)
                {
                    if (!typeInfo.IsEnum)
                    {
                        for (int j = 0; j < members.Count; j++)
                        {
                            int hash = members[j];
                            TypeInfo3 temp;
                            // Read before the lookup, so unmatched members still consume their
                            // bytes.
                            object value = ReadObject(stream, context, out temp);

                            // Fields are tried first, so a hash found in both dictionaries sets
                            // the field.
                            if (typeInfo.FieldsDic != null && typeInfo.FieldsDic.ContainsKey(hash))
                            {
                                FieldInfo info = typeInfo.FieldsDic[hash];
                                m = info;
                                info.SetValue(result, value);
                            }
                            else
                            {
                                if (typeInfo.PropertiesDic != null && typeInfo.PropertiesDic.ContainsKey(hash))
                                {
                                    PropertyInfo info = typeInfo.PropertiesDic[hash];
                                    m = info;
                                    info.SetValue(result, value, null);
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < members.Count; j++)
                        {
                            int hash = members[j];
                            TypeInfo3 temp;
                            object value = ReadObject(stream, context, out temp);

                            if (typeInfo.FieldsDic != null && typeInfo.FieldsDic.ContainsKey(hash))
                            {
                                FieldInfo info = typeInfo.FieldsDic[hash];
                                m = info;
                                // If the stored number's type differs from the enum's current
                                // underlying type (say, written as int but now byte), it is
                                // converted first so SetValue gets the expected type.
                                if (temp.TargetType == typeInfo.EnumDeclareType)
                                    info.SetValue(result, value);
                                else
                                {
                                    value = Oct.ConvertNumber(temp.TargetType, value, typeInfo.EnumDeclareType);
                                    info.SetValue(result, value);
                                }
                            }
                            else
                            {
                                if (typeInfo.PropertiesDic != null && typeInfo.PropertiesDic.ContainsKey(hash))
                                {
                                    PropertyInfo info = typeInfo.PropertiesDic[hash];
                                    m = info;
                                    info.SetValue(result, value, null);
                                }
                            }
                        }
                    }
                }

                if (typeInfo.IsIList)
                {
                    #region 反序列化 IList

                    int len = StreamHelper.ReadInt32(stream);

                    IList arr = (IList)result;
                    // Fixed-size lists such as arrays are filled by index, others by Add; Add
                    // appends after any items the constructor already placed in the list.
                    bool arrFixSize = arr.IsFixedSize;

                    if (typeInfo.ElementType.IsPrimitive)
                    {
                        if (arrFixSize)
                        {
                            for (int i = 0; i < len; i++)
                            {
                                arr[i] = ReadPrimitiveObject(typeInfo.ElementType.TargetType, stream, context);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < len; i++)
                            {
                                arr.Add(ReadPrimitiveObject(typeInfo.ElementType.TargetType, stream, context));
                            }
                        }
                    }
                    else
                    {
                        if (arrFixSize)
                        {
                            for (int i = 0; i < len; i++)
                            {
                                TypeInfo3 temp;
                                arr[i] = ReadObject(stream, context, out temp);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < len; i++)
                            {
                                TypeInfo3 temp;
                                arr.Add(ReadObject(stream, context, out temp));
                            }
                        }
                    }


                    #endregion
                }

                if (typeInfo.IsDictionary)
                {
                    #region 反序列化 Dictionary

                    int len = StreamHelper.ReadInt32(stream);

                    IDictionary dic = (IDictionary)result;

                    bool p1 = typeInfo.DicKeyType.IsPrimitive;
                    bool p2 = typeInfo.DicValueType.IsPrimitive;

                    if (p1 && p2)
                    {
                        for (int i = 0; i < len; i++)
                        {
                            Object key = ReadPrimitiveObject(typeInfo.DicKeyType.TargetType, stream, context);
                            Object value = ReadPrimitiveObject(typeInfo.DicValueType.TargetType, stream, context);
                            // IDictionary.Add throws on a duplicate key.
                            dic.Add(key, value);
                        }
                    }
                    else if (p1 && !p2)
                    {
                        for (int i = 0; i < len; i++)
                        {
                            Object key = ReadPrimitiveObject(typeInfo.DicKeyType.TargetType, stream, context);
                            TypeInfo3 arrTypeInfo;
                            Object value = ReadObject(stream, context, out arrTypeInfo);
                            dic.Add(key, value);
                        }
                    }
                    else if (!p1 && !p2)
                    {
                        for (int i = 0; i < len; i++)
                        {
                            TypeInfo3 arrTypeInfo;
                            Object key = ReadObject(stream, context, out arrTypeInfo);
                            Object value = ReadObject(stream, context, out arrTypeInfo);

                            dic.Add(key, value);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < len; i++)
                        {
                            TypeInfo3 arrTypeInfo;
                            Object key = ReadObject(stream, context, out arrTypeInfo);
                            Object value = ReadPrimitiveObject(typeInfo.DicValueType.TargetType, stream, context);

                            dic.Add(key, value);
                        }
                    }

                    #endregion
                }
            }
            catch (Exception ex)
            {
                // m holds the last member assigned, which may not be the one that failed, for
                // example when the error comes from list or dictionary items.
                if (m != null)
                {
                    throw new Exception(StringHelper.f("在反序列化类型[{0}]的字段[{1}]时发生错误:\r\n{2}", typeInfo, m, ex.Message), ex);
                }
                else
                {
                    throw new Exception(StringHelper.f("在反序列化类型[{0}]时发生错误:\r\n{1}", typeInfo, ex.Message), ex);
                }
            }
        }

        #endregion

        #region ----- Public ------

        #region events
        public event ParseTypeEventHandler ParseType;

        /// <summary>
        /// Looks the name up across the current AppDomain, then passes the name and that result,
        /// possibly null, to the ParseType handler; a non-null return from the handler replaces the
        /// result.
        /// </summary>
        private Type OnParseType(String typeName)
        {
            Type result = AssemblyHelper.FindType(AppDomain.CurrentDomain, typeName, true);

            if (ParseType != null)
            {
                Type _result = ParseType(typeName, result);

                if (_result != null)
                    result = _result;
            }

            return result;
        }
        #endregion

        /// <summary>
        /// Covers CLR primitive types plus DateTime, TimeSpan and Decimal; string is handled
        /// separately.
        /// </summary>
        public static Boolean IsPrimitiveType(Type targetType)
        {
            return targetType.IsPrimitive || targetType == SystemTypes.DateTime || targetType == SystemTypes.TimeSpan || targetType == SystemTypes.Decimal;
        }

        /// <summary>
        /// Matches any attribute whose ToString contains "NonSer"; for attributes that do not
        /// override ToString this is the type name, so NonSerializedAttribute excludes a member.
        /// </summary>
        private Boolean IsNoneSerialize(MemberInfo info)
        {
            Object[] temp = info.GetCustomAttributes(true);

            if (temp != null && temp.Length > 0)
            {
                for (int i = 0; i < temp.Length; i++)
                {
                    String str = temp[i].ToString();
                    if (str.IndexOf("NonSer") != -1)
                    {
                        return true;
                    }
                }
            }

            return false;
        }


        #region 简化创建行为

        /// <summary>
        /// Serializes into a new MemoryStream and returns all its bytes, header and length slot
        /// included.
        /// </summary>
        public Byte[] Serialize(Object target)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                this.Serialize(target, ms);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Reads one object from buffer starting at offset and moves offset past it, so objects
        /// written back to back can be read in turn.
        /// </summary>
        public Object DeSerialize(Byte[] buffer, ref int offset, Boolean throwExceptionOnfaild)
        {
            using (MemoryStream ms = new MemoryStream(buffer))
            {
                ms.Position = offset;
                Object result = this.DeSerialize(ms, throwExceptionOnfaild);
                offset = (int)ms.Position;
                return result;
            }
        }


        public Object DeSerialize(Byte[] buffer, ref int offset)
        {
            return this.DeSerialize(buffer, ref offset, true);
        }

        /// <summary>
        /// offset is a copy here, so the caller's value is not advanced.
        /// </summary>
        public Object DeSerialize(Byte[] buffer, int offset, Boolean throwExceptionOnfaild)
        {
            return this.DeSerialize(buffer, ref offset, throwExceptionOnfaild);
        }


        public Object DeSerialize(Byte[] buffer, int offset)
        {
            return this.DeSerialize(buffer, ref offset, true);
        }


        /// <summary>
        /// Starts at offset 0 and throws on a bad header.
        /// </summary>
        public Object DeSerialize(Byte[] buffer)
        {
            int len = 0;
            return this.DeSerialize(buffer, ref len);
        }

        #region 增加对无异常体系的支持
        /// <summary>
        /// Throws on a bad header.
        /// </summary>
        public Object DeSerialize(Stream stream)
        {
            return this.DeSerialize(stream, true);
        }
        #endregion

        #endregion

        #region 序列化
        /// <summary>
        /// Stream layout: "SER:", 'V', '3', a 4-byte length, then the object. The length slot is
        /// written as 0 and patched after the object, so the stream must be seekable and the Int32
        /// write must take the 4 bytes that temp - 4 assumes. Example: if the object takes 37
        /// bytes, 37 goes into the slot and the position returns to the end.
        /// </summary>
        public void Serialize(Object target, Stream stream)
        {
            StreamHelper.Write(stream, SerializerHeader, false);
            StreamHelper.Write(stream, (byte)'V');
            StreamHelper.Write(stream, (byte)'3');
            StreamHelper.Write(stream, 0);
            // Marks where the object data starts, just after the length slot.
            int temp = (int)stream.Position;

            SerializeContext3 context = new SerializeContext3();

            WriteObject(target, stream, context);

            int Length = (int)stream.Position - temp;
            stream.Position = temp - 4;
            StreamHelper.Write(stream, Length);
            stream.Position += Length;

            context.Dispose();
            context = null;
        }

        #endregion

        #region 反序列化
        /// <summary>
        /// Checks the header, picks the version and reads one object with a fresh context. Here
        /// throwExceptionOnfaild governs only the header check, and bytes consumed before a
        /// mismatch are not put back.
        /// </summary>
        public object DeSerialize(Stream stream, Boolean throwExceptionOnfaild)
        {
            #region 读取序列化头

            int index = 0;
            int _data;
            for (; index < SerializerHeaderLen; index++)
            {
                _data = stream.ReadByte();
                if (_data != SerializerHeader[index])
                {
                    if (throwExceptionOnfaild)
                        throw new ArgumentException("给定的序列化数据格式不正确！");

                    return null;
                }
            }

            int header1 = stream.ReadByte();
            int header2 = stream.ReadByte();

            // A 'V' followed by a digit other than '2' or '3' leaves version 1 and does not
            // rewind.
            int version = 1;

            if (header1 == (int)'V')
            {
                switch (header2)
                {
                    case (int)'2':
                        version = 2;
                        break;
                    case (int)'3':
                        version = 3;
                        break;
                }
            }
            else
            {
                version = 1;
                // Version 1 streams have the length straight after "SER:", so the two bytes just
                // read are pushed back.
                stream.Position -= 2;
            }

            // Every version has its length next, after "SER:" (version 1) or "SER:Vn".
            int Length = StreamHelper.ReadInt32(stream);


            int position = (int)stream.Position;

            #endregion

            // Each call gets a fresh context, so type and object indices start at 0 per stream,
            // matching Serialize.
            DeSerializeContext2 context = new DeSerializeContext2();
            context.Version = version;
            context.ThrowException = throwExceptionOnfaild;

            TypeInfo3 temp;
            object result = ReadObject(stream, context, out temp);

            context.Dispose();
            context = null;

            return result;
        }
        #endregion
        #endregion
    }
}
