/*
 * Holds shared constants: the value added to a Celsius temperature to get kelvin, and the software
 * version string.
 */
using System.Xml.Serialization;
using SyneMex.Common;

namespace SyneMex.Models
{
    /// <summary>
    /// 程序中常量定义
    /// </summary>
    public static class GlobalConst
    {
        /// <summary>
        /// 绝对温度 273.15
        /// </summary>
        public const double T_CONSTANT = 273.15;

        public const string SOFTVER = "V3.0.3";
    }
}
