/*
 * Copies values into an object by property name, from an IDictionary, a NameValueCollection or
 * another object. Each key is first passed through an optional rename handler, then parsed into a
 * ProName. When that ProName has a Parent, the value is written into that child property's object,
 * which is created on demand. Every write goes through SetValue: CustomMappings get the first
 * chance, and Converters.ChangeType with a plain set is the fallback. The static GetValue
 * overloads read values back, following the same Parent path.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Reflection;
using System.Collections.Specialized;
using PelmeRia.Util;
using System.Collections;
using PelmeRia.Reflect;
using System.Linq.Expressions;

namespace PelmeRia.Mapping
{
    public class ObjectMapping
    {
        /// <summary>
        /// Tried in list order by SetValue. An empty list means every value goes through the
        /// default conversion.
        /// </summary>
        public List<ICustomMapping> CustomMappings { set; get; }
        public ObjectMapping()
        {
            CustomMappings = new List<ICustomMapping>();
        }

        /// <summary>
        /// Applied to each key before parsing. When it is null, keys are used as they are.
        /// </summary>
        private Func<string, string> _keyMappingHandler = null;

        public ObjectMapping(Func<string, string> keyMappingHandler)
            : this()
        {
            _keyMappingHandler = keyMappingHandler;
        }

        public void HashToObject(IDictionary hash, object obj)
        {
            // The target's property table is built once and reused for every entry. Keys matching
            // no property are skipped quietly in SetProValue.
            var propInfos = PropertyInfoFactory.GetPropertiesHash(obj, null, true, true);
            foreach (DictionaryEntry item in hash)
            {
                string key = item.Key.ToString();
                if (_keyMappingHandler != null)
                {
                    key = _keyMappingHandler(key);
                }
                var proName = new ProName(key);
                SetProValue(obj, item.Value, propInfos, proName);
            }
        }
        public void HashToObject(NameValueCollection hash, object obj)
        {
            // Each value comes from the collection's indexer, which joins several values under one
            // key with commas.
            var dict = new Dictionary<string, Object>();
            foreach (string key in hash.Keys)
            {
                dict.Add(key, hash[key]);
            }
            HashToObject(dict, obj);
        }


        /// <summary>
        /// 相同名字,相同类的忽略大小写赋值..
        /// </summary>
        public void ObjectToObject(object from, object to)
        {
            // A null source or target makes the call a no-op.
            if (from == null || to == null)
            {
                return;
            }
            var fromInfo = PropertyInfoFactory.GetProperties(from, null, true, true);
            var toInfo = PropertyInfoFactory.GetPropertiesHash(to, null, true, true);

            foreach (var itemProInfo in fromInfo)
            {
                // Types are compared only by their short Name. For example, List<int> and
                // List<string> both have the Name "List`1" and so count as matching.
                if (toInfo.ContainsKey(itemProInfo.Name)
                    && toInfo[itemProInfo.Name].PropertyType.Name == itemProInfo.PropertyType.Name)
                {
                    toInfo[itemProInfo.Name].SetValue(to, itemProInfo.GetValue(from));
                }
            }
        }


        /// <summary>
        /// 设置属性
        /// </summary>
        private void SetProValue(object obj, object value, Dictionary<string, IPropertyInfo> proes, ProName proName)
        {
            // With no parent, the value is set only if the property exists; otherwise it is
            // silently dropped.
            if (proName.Parent == null)
            {
                if (proes.ContainsKey(proName.Name))
                {
                    SetValue(obj, value, proes[proName.Name], proName);
                }
            }
            else
            {
                if (proes.ContainsKey(proName.Parent))
                {
                    object objTmp = proes[proName.Parent].GetValue(obj);
                    if (objTmp == null)
                    {
                        // A null child is replaced by a new instance. If none can be created, the
                        // value is dropped.
                        objTmp = proes[proName.Parent].CreateInstance();
                        if (objTmp == null)
                        {
                            return;
                        }
                        // The new child is stored on obj before recursing, so the nested write
                        // lands on an object reachable from obj.
                        proes[proName.Parent].SetValue(obj, objTmp);
                    }
                    // Uses the child's runtime property table, then recurses with Name parsed
                    // again as a ProName.
                    var proesTmp = PropertyInfoFactory.GetPropertiesHash(objTmp, null, true, true);
                    SetProValue(objTmp, value, proesTmp, new ProName(proName.Name));
                }
            }
        }

        /// <summary>
        /// 设置单个
        /// </summary>
        public void SetValue(object obj, object value, IPropertyInfo proInfo, ProName proName)
        {

            // Every matching mapping runs in order. One with IsContinue set lets later mappings,
            // and finally the default conversion, run too. The first match without it ends the
            // call. Example: if A (continue) and B (stop) both match, A and B run, and ChangeType
            // is skipped.
            foreach (var item in CustomMappings)
            {
                if (item.CanMapping(proInfo, proName, value))
                {
                    item.Mapping(obj, value, proInfo, proName);
                    if (item.IsContinue)
                    {
                        continue;
                    }
                    return;
                }
            }
            // Reached only when no mapping matched, or when every mapping that matched asked to
            // continue.
            object tmp = Converters.ChangeType(value, proInfo.PropertyType);
            proInfo.SetValue(obj, tmp);
        }

        #region 获取值
        static public object GetValue(object obj, IPropertyInfo pro)
        {
            var proName = new ProName(pro.Name);
            return GetValue(obj, pro, proName);
        }

        static public object GetValue<TModel, TValue>(object obj, Expression<Func<TModel, TValue>> expression)
        {
            // Takes the first entry built from the expression: its key is parsed as the name path,
            // and its value is the property to read.
            var pro= ReflectHelper.CreatePropertyInfo(expression).FirstOrDefault();
            return GetValue(obj, pro.Value, new ProName(pro.Key));
        }

        static private object GetValue(object obj, IPropertyInfo pro, ProName proName)
        {
            // A name without a parent is read directly from obj through pro.
            if (proName.Parent == null)
            {
                return pro.GetValue(obj);
            }

            var proInfos = PropertyInfoFactory.GetPropertiesHash(obj, null, true, true);
            // A parent name missing from obj's properties makes the dictionary indexer throw
            // KeyNotFoundException. A null parent value makes the method return null.
            var objTmp = proInfos[proName.Parent].GetValue(obj);
            if (objTmp != null)
            {
               return  GetValue(objTmp, pro, new ProName(proName.Name));
            }
            return null;
        }
        #endregion

    }
}
