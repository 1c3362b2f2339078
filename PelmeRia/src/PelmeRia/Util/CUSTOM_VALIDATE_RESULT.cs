namespace PelmeRia.Util
{
    /// <summary>
    /// 自定义验证结果
    /// </summary>
    public enum CUSTOM_VALIDATE_RESULT
    {
        版本不正确,
    }
}
