/*
 * Lets an object name the Type that reflection should use for it.
 */
using System;

namespace PelmeRia.Reflect
{
    /// <summary>
    /// 对象自己给出用于反射的类型
    /// </summary>
    public interface IRealType
    {
        Type GetRealType();
    }
}
