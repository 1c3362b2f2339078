/*
 * Hook for assigning a value to a member: callers test CanMapping first, then call Mapping with
 * the target object and the value.
 */
using PelmeRia.Reflect;

namespace PelmeRia.Mapping
{
    /// <summary>
    /// 自定义赋值：CanMapping 为真时由 Mapping 赋值，IsContinue 为真时继续尝试后面的映射
    /// </summary>
    public interface ICustomMapping
    {
        bool CanMapping(IPropertyInfo proInfo, ProName proName, object value);

        void Mapping(object obj, object value, IPropertyInfo proInfo, ProName proName);

        bool IsContinue { get; }
    }
}
