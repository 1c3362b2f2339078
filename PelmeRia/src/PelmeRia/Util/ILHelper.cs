/*
 * Emits a dynamic method that reads several properties of one object into an object array in a
 * single call. This lets code read the same properties over and over without paying for a
 * reflection call on each value.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;

namespace PelmeRia.Util
{
    /// <summary>
    /// 用 IL 生成的访问器，代替反射取值
    /// </summary>
    public static class ILHelper
    {
        /// <summary>
        /// 生成一个委托：传入对象，按 props 的顺序返回这些属性的值（值类型装箱）
        /// </summary>
        public static Func<object, object[]> PropertiesFunc(PropertyInfo[] props)
        {
            // Passing true skips visibility checks, so the non-public getters that
            // GetGetMethod(true) can return are still callable.
            var method = new DynamicMethod("PropertiesFunc", typeof(object[]), new Type[] { typeof(object) }, typeof(ILHelper).Module, true);
            var il = method.GetILGenerator();
            il.DeclareLocal(typeof(object[]));
            il.Emit(OpCodes.Ldc_I4, props.Length);
            il.Emit(OpCodes.Newarr, typeof(object));
            il.Emit(OpCodes.Stloc_0);
            for (int i = 0; i < props.Length; i++)
            {
                var prop = props[i];
                var owner = prop.DeclaringType;
                il.Emit(OpCodes.Ldloc_0);
                il.Emit(OpCodes.Ldc_I4, i);
                il.Emit(OpCodes.Ldarg_0);
                if (owner.IsValueType)
                {
                    // Unbox yields a pointer into the boxed struct, which the non-virtual call
                    // uses as its this argument.
                    il.Emit(OpCodes.Unbox, owner);
                    il.Emit(OpCodes.Call, prop.GetGetMethod(true));
                }
                else
                {
                    // An object that is not of the declaring type makes castclass throw
                    // InvalidCastException when the delegate runs.
                    il.Emit(OpCodes.Castclass, owner);
                    il.Emit(OpCodes.Callvirt, prop.GetGetMethod(true));
                }
                // Value-type results are boxed so that stelem.ref can store them in the object
                // array.
                if (prop.PropertyType.IsValueType)
                    il.Emit(OpCodes.Box, prop.PropertyType);
                il.Emit(OpCodes.Stelem_Ref);
            }
            il.Emit(OpCodes.Ldloc_0);
            il.Emit(OpCodes.Ret);
            return (Func<object, object[]>)method.CreateDelegate(typeof(Func<object, object[]>));
        }
    }
}
