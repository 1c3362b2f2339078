/*
 * Wraps five kernel32 and user32 calls. Each first tries the Windows entry point and switches to
 * managed code only when the DLL or entry point is missing. In that fallback, CreateFile records
 * its FileStream in openFiles under the OS handle, and CloseHandle must receive that same handle
 * to dispose the stream. GetPrivateProfileString falls back to ReadIniValue, a line-by-line INI
 * scan.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace PelmeRia.Util
{
    /// <summary>
    /// Windows API（kernel32、user32）。没有这些入口的系统上（如 Linux 上的 Mono），
    /// 每个方法改做能让调用方照常工作的等价操作。
    /// </summary>
    public static class Native
    {
        /// <summary>
        /// Matches the Win32 failure value, so callers test for one value on either path.
        /// </summary>
        private static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

        [DllImport("kernel32.dll", EntryPoint = "CreateFile", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr CreateFileApi(string fileName, DesiredAccess access, FileShare share, IntPtr security, FileMode mode, int flags, IntPtr template);

        [DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true)]
        private static extern bool CloseHandleApi(IntPtr handle);

        [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileString", CharSet = CharSet.Auto)]
        private static extern int GetPrivateProfileStringApi(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        [DllImport("user32.dll", EntryPoint = "GetDesktopWindow")]
        private static extern IntPtr GetDesktopWindowApi();

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindowApi(IntPtr hWnd);

        /// <summary>
        /// Only a missing DLL or entry point triggers a fallback; any other exception propagates to
        /// the caller.
        /// </summary>
        private static bool IsMissing(Exception ex)
        {
            return ex is DllNotFoundException || ex is EntryPointNotFoundException;
        }

        /// <summary>
        /// 没有 kernel32 时由 CreateFile 打开、等 CloseHandle 关闭的文件
        /// </summary>
        private static readonly Dictionary<IntPtr, FileStream> openFiles = new Dictionary<IntPtr, FileStream>();

        /// <summary>
        /// 打开文件，失败时返回 -1（INVALID_HANDLE_VALUE）。没有 kernel32 时以独占方式打开，
        /// 文件正被别处使用即失败。
        /// </summary>
        public static IntPtr CreateFile(string fileName, DesiredAccess access, FileShare share, int security, FileMode mode, int flags, int template)
        {
            try
            {
                // security and template arrive as ints and are wrapped in IntPtr, so 0 reaches the
                // API as a null pointer.
                return CreateFileApi(fileName, access, share, new IntPtr(security), mode, flags, new IntPtr(template));
            }
            catch (Exception ex) when (IsMissing(ex))
            {
                FileStream stream;
                try
                {
                    // Whatever access and share were requested, the fallback opens the file
                    // read-write with no sharing. A read-only file, or one already open elsewhere,
                    // therefore throws here and yields -1.
                    stream = new FileStream(fileName, mode, FileAccess.ReadWrite, FileShare.None);
                }
                catch
                {
                    return INVALID_HANDLE_VALUE;
                }
                // The OS handle is the key that CloseHandle looks up. Keeping the stream in the
                // table keeps it reachable, so it is not collected with its handle closed early.
                IntPtr handle = stream.SafeFileHandle.DangerousGetHandle();
                lock (openFiles)
                    openFiles[handle] = stream;
                return handle;
            }
        }

        /// <summary>
        /// 关闭 CreateFile 打开的句柄
        /// </summary>
        public static bool CloseHandle(IntPtr handle)
        {
            try
            {
                return CloseHandleApi(handle);
            }
            catch (Exception ex) when (IsMissing(ex))
            {
                FileStream stream;
                lock (openFiles)
                {
                    // A handle that this class did not open returns false and is left alone.
                    if (!openFiles.TryGetValue(handle, out stream)) return false;
                    openFiles.Remove(handle);
                }
                // Disposing outside the lock keeps other opens and closes from waiting on file
                // I/O.
                stream.Dispose();
                return true;
            }
        }

        /// <summary>
        /// 读取 INI 文件中 [section] 下 key 的值到 retVal（至多 size - 1 个字符），没有时为 def；
        /// 返回写入的字符数。没有 kernel32 时直接读文件：节名、键名不分大小写，值去掉首尾空白。
        /// </summary>
        public static int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath)
        {
            try
            {
                return GetPrivateProfileStringApi(section, key, def, retVal, size, filePath);
            }
            catch (Exception ex) when (IsMissing(ex))
            {
                // Fallback order: the file's value, then def, then empty text when def is null
                // too.
                string value = ReadIniValue(section, key, filePath) ?? def ?? string.Empty;
                // With size 5, the value abcdefg becomes abcd and the method returns 4; a size of
                // 0 or 1 gives empty text and 0.
                if (value.Length > size - 1) value = value.Substring(0, Math.Max(0, size - 1));
                // Clearing first means retVal is replaced rather than appended to.
                retVal.Length = 0;
                retVal.Append(value);
                return value.Length;
            }
        }

        /// <summary>
        /// Scans the lines in the system default encoding and returns the first matching key inside
        /// a header that names section. Keys before any header never match, and a repeated header
        /// for the same section resumes the search.
        /// </summary>
        private static string ReadIniValue(string section, string key, string filePath)
        {
            if (!File.Exists(filePath)) return null;
            bool inSection = false;
            foreach (string item in File.ReadAllLines(filePath, Encoding.Default))
            {
                string line = item.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    continue;
                }
                int index = line.IndexOf('=');
                // Lines outside the section, comments starting with ;, and lines without = are
                // skipped.
                if (!inSection || line.StartsWith(";") || index < 0) continue;
                // The key ends at the first =, so a=b=c yields b=c, and a line Host = x matches
                // the key host and yields x.
                if (string.Equals(line.Substring(0, index).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(index + 1).Trim();
            }
            return null;
        }

        /// <summary>
        /// 桌面窗口句柄；没有 user32 时为 IntPtr.Zero（Graphics.FromHwnd 视之为整个屏幕）
        /// </summary>
        public static IntPtr GetDesktopWindow()
        {
            try
            {
                return GetDesktopWindowApi();
            }
            catch (Exception ex) when (IsMissing(ex))
            {
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// 把窗口带到前台；没有 user32 时不做任何事，返回 false
        /// </summary>
        public static bool SetForegroundWindow(IntPtr hWnd)
        {
            try
            {
                return SetForegroundWindowApi(hWnd);
            }
            catch (Exception ex) when (IsMissing(ex))
            {
                return false;
            }
        }
    }
}
