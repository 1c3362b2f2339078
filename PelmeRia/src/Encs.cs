using System.Text;

/// <summary>
/// 枚举了所有系统支持的编码类型
/// </summary>
public class Encs
{
    /// <summary>
    /// 中文国标编码，cp936
    /// </summary>
    public static readonly Encoding GBK = Encoding.GetEncoding("GB2312");
    /// <summary>
    /// 中文国标编码，cp936
    /// </summary>
    public static readonly Encoding GB2312 = Encoding.GetEncoding("GB2312");
    /// <summary>
    /// 中文国标编码，cp936
    /// </summary>
    public static readonly Encoding ANSI = Encoding.GetEncoding("GB2312");
    /// <summary>
    /// 多国语言编码，cp65001
    /// </summary>
    public static readonly Encoding UTF8 = Encoding.UTF8;
    /// <summary>
    /// 美国标准信息交换代码编码，cp20127
    /// </summary>
    public static readonly Encoding ASCII = Encoding.ASCII;
    /// <summary>
    /// Unicode little-endian编码，cp1200
    /// </summary>
    public static readonly Encoding Unicode = Encoding.Unicode;
    /// <summary>
    /// Unicode（UTF32）小尾顺序编码，cp12000
    /// </summary>
    public static readonly Encoding UTF32 = Encoding.UTF32;
    /// <summary>
    /// Unicode (UTF-7)，cp65000
    /// </summary>
    public static readonly Encoding UTF7 = Encoding.UTF7;
    /// <summary>
    /// Unicode big-endian编码，cp1201
    /// </summary>
    public static readonly Encoding BigEndianUnicode = Encoding.BigEndianUnicode;
    /// <summary>
    /// 国家标准化组织编码标准。 cp54936。中文应该用这个好一点
    /// </summary>
    public static readonly Encoding GB18030 = Encoding.GetEncoding("GB18030");
}
