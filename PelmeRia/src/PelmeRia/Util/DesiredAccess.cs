namespace PelmeRia.Util
{
    /// <summary>
    /// CreateFile 的访问权限
    /// </summary>
    public enum DesiredAccess : uint
    {
        GENERIC_ALL = 0x10000000,
    }
}
