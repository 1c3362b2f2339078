namespace PelmeRia.IO
{
    /// <summary>
    /// 控制台输出被重定向时，每次写出的文本
    /// </summary>
    public delegate void ConsoleRedirectedEventHandler(string text);
}
