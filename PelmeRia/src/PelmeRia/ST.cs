namespace PelmeRia
{
    ///<summary>系统常用类型,此类型避免系统在进行类型转换时与类名冲突</summary>
    public class ST : SystemTypes { }
}
