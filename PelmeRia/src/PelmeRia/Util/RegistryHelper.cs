/*
 * Reads and writes named values under HKEY_CURRENT_USER subkeys, opening and disposing the key on
 * each call.
 */
using Microsoft.Win32;

namespace PelmeRia.Util
{
    /// <summary>
    /// 当前用户注册表（HKEY_CURRENT_USER）的读写
    /// </summary>
    public static class RegistryHelper
    {
        /// <summary>
        /// 读取值，项或值不存在时返回 null
        /// </summary>
        public static object GetValue(string keyPath, string valueName)
        {
            // OpenSubKey opens the key read-only and returns null for a missing key, which is
            // passed on as null.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(keyPath))
            {
                return key == null ? null : key.GetValue(valueName);
            }
        }

        /// <summary>
        /// 写入值，项不存在时创建
        /// </summary>
        public static void SetValue(string keyPath, string valueName, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyPath))
            {
                // The value is written as a string, replacing any existing value of that name.
                key.SetValue(valueName, value);
            }
        }
    }
}
