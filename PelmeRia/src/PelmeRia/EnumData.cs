/*
 * Pairs an enum item's display name with its value object.
 */
namespace PelmeRia
{
    /// <summary>
    /// 枚举项：名称和值
    /// </summary>
    public class EnumData
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }
}
