/*
 * Reads string values from an INI file through the Win32 profile API, using the shared static
 * IniPath and Section, which callers set before calling Reader. Each read echoes key=value to the
 * console and yields the given default when the key is absent.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace SyneMex.Common
{
  public static class IniFileReader
  {
    [DllImport("kernel32", CharSet = CharSet.Unicode)]
    private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
    [DllImport("kernel32")]
    private static extern bool SetConsoleOutputCP(uint wCodePageID);
    private static string section;
    private static string iniPath;
    public static string IniPath
    {
      set
      {
        iniPath = value;
      }
      get
      {
        return iniPath;
      }
    }
    public static string Section
    {
      set
      {
        section = value;
      }
      get
      {
        return section;
      }
    }
    public static string Reader(string key, string defaultValue)
    {

      SetConsoleOutputCP(65001);
      // The 500-character buffer matches the size passed below, so longer values come back
      // truncated.
      StringBuilder temp = new StringBuilder(500);
      string iniReaderValue = "";

      try
      {
        int i = GetPrivateProfileString(Section, key, defaultValue, temp, 500, IniPath);
        byte[] utf8Bytes = Encoding.UTF8.GetBytes(temp.ToString());
        iniReaderValue = Encoding.UTF8.GetString(utf8Bytes);
        Console.WriteLine(key + "=" + iniReaderValue);
      }
      catch (Exception ex)
      {
        Console.Out.WriteLine("IniFileReader.Reader:" + ex.ToString());
      }
      // Stays empty if the lookup throws.
      return iniReaderValue;
    }
  }
}
