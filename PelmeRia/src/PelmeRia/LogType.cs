/*
 * Log levels, numbered 0 (Info) through 4 (Fatal) in the order they are declared.
 */
namespace PelmeRia
{
    /// <summary>
    /// 日志级别
    /// </summary>
    public enum LogType
    {
        Info,
        Debug,
        Warn,
        Error,
        Fatal
    }
}
