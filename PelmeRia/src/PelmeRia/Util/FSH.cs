/*
 * Static helpers for a WinForms program: path building, recursive clearing, copying, counting,
 * enumerating and deleting of directories, byte, text, INI and serialized-object file I/O, and
 * open, save and folder dialogs. When no default is passed, each dialog remembers the last choice
 * per calling method. It reads the caller's frame from Environment.StackTrace, turns it into a
 * registry value name with EncryptHelper.MD5Encrypt, and loads the previous path from that dialog
 * kind's subkey before showing. It stores the new choice after OK. Several methods resolve
 * relative paths against AppDomain BaseDirectory, while OpenFile uses the entry assembly's folder
 * instead. WriteObject with a positive delay keeps the latest object per file name in a shared
 * dictionary and hands one write to ThreadHelper.InvokeOnce.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;

namespace PelmeRia.Util
{
    /// <summary>
    /// Adds no members; static members are reached through a derived class name too, so FSH.X calls
    /// the same helper as FileSystemHelper.X.
    /// </summary>
    public class FSH : FileSystemHelper
    {
    }

    public class FileSystemHelper
    {
        internal const string RegistryPath = @"SOFTWARE\Ixsavo\FileSystemHelper";
        /// <summary>
        /// Open, save and folder dialogs each keep their own subkey, so the same caller hash stores
        /// a separate last path per dialog kind.
        /// </summary>
        internal const string FileOpenRegPath = @"SOFTWARE\Ixsavo\FileSystemHelper\OpenFile";
        internal const string FileSaveRegPath = @"SOFTWARE\Ixsavo\FileSystemHelper\SaveFile";
        internal const string FolderOpenRegPath = @"SOFTWARE\Ixsavo\FileSystemHelper\OpenFolder";

        /// <summary>
        /// 窗体之间弹出对话框传递的窗体参数
        /// </summary>
        public static IWin32Window owner;

        #region 基本函数

        /// <summary>清空目录</summary>
        /// <param name='directory'>目录，如果是相对路径则为相对运行程序集的物理路径</param>
        /// <param name='deleteSubDirectory'>是否同时删除子目录</param>
        public static void ClearDirectory(string directory, bool deleteSubDirectory = true)
        {
            // Null or empty input is a no-op. A relative path such as "temp" becomes BaseDirectory
            // + "temp", and a missing directory returns quietly.
            if (string.IsNullOrEmpty(directory)) return;
            if (!System.IO.Path.IsPathRooted(directory)) directory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, directory);
            if (!Directory.Exists(directory)) return;

            // Only files directly in the directory are deleted here; the directory itself is never
            // removed.
            string[] files = Directory.GetFiles(directory);
            foreach (string file in files)
            {
                File.Delete(file);
            }

            // With deleteSubDirectory false, nested folders and everything in them stay untouched.
            if (!deleteSubDirectory) return;

            string[] directories = Directory.GetDirectories(directory);
            foreach (string subDir in directories)
            {
                // Recursive delete removes each subdirectory with all its content in one call.
                Directory.Delete(subDir, true);
            }
        }

        /// <summary>获取文件的物理路径</summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetFile(string fileName)
        {
            // Same as GetPath with no extra segments.
            return FileSystemHelper.GetPath(fileName);
        }

        /// <summary>选择文件夹路径</summary>
        /// <param name="caption"></param>
        /// <param name="defaultFolder"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ShowFolderSelector(string caption, string defaultFolder, string key)
        {
            // The dialog is disposed at the end whether or not the user picked a folder.
            FolderBrowserDialog fd = new FolderBrowserDialog();
            // Remembering applies only when the caller gives no default; a supplied default
            // disables both the registry read and the registry write.
            bool rememberDir = defaultFolder == null || defaultFolder == string.Empty;
            string regKey = null;

            #region 访问注册表

            //获取故调用路径
            try
            {
                // Takes the text after the last "ShowFolderSelector" frame, skips to the next line
                // (the caller's frame) and cuts at its first ")". For example "   at
                // App.Form1.btnBrowse_Click(Object sender, EventArgs e) in ..." becomes "at
                // App.Form1.btnBrowse_Click(Object sender, EventArgs e)".
                if (rememberDir)
                {
                    //获取当前路径调用方法
                    string stack = Environment.StackTrace.Substring(Environment.StackTrace.LastIndexOf("ShowFolderSelector"));
                    // If a marker is missing, IndexOf returns -1 and a Substring call throws; the
                    // catch then turns remembering off.
                    stack = stack.Substring(stack.IndexOf("\r\n") + 2);
                    stack = stack.Substring(0, stack.IndexOf(")") + 1).Trim();
                    // The hashed caller signature is the registry value name, and a non-null key
                    // is appended so one caller can keep several remembered folders.
                    regKey = EncryptHelper.MD5Encrypt(stack);
                    if (key != null) regKey += key;
                }
            }
            catch
            {
                //架构不一样时将导致栈错误
                rememberDir = false;
            }

            if (rememberDir)
            {
                // Replaces the empty default with whatever this caller stored last time.
                defaultFolder = Oct.ToString(RegistryHelper.GetValue(FolderOpenRegPath, regKey));
            }

            #endregion

            fd.SelectedPath = defaultFolder;
            fd.Description = caption;
            string folder = null;
            // Any result other than Cancel counts as a choice.
            if (fd.ShowDialog(owner) != DialogResult.Cancel)
            {
                folder = fd.SelectedPath;
                // Only non-empty selections are written back, so an empty path never overwrites
                // the remembered one.
                if (rememberDir && folder != null && folder != string.Empty)
                {
                    RegistryHelper.SetValue(FolderOpenRegPath, regKey, folder);
                }
            }
            fd.Dispose();
            fd = null;
            return folder;
        }

        /// <summary>获取文件的物理路径</summary>
        /// <param name="path">完整或相对路径</param>
        /// <param name="paths">二级目录集合（子目录）</param>
        /// <returns></returns>
        public static string GetPath(string path, params string[] paths)
        {
            // Delegates path building to ___Helper.GetPath with the extra segments.
            return ___Helper.GetPath(path, paths);
        }

        /// <summary> 拷贝文件夹，和子文件夹</summary>
        public static void CopyDirectory(string sourceDirName, string destDirName)  //文件夹的拷贝 
        {
            // A newly created target copies the source folder's attributes; an existing target
            // keeps its own.
            if (!Directory.Exists(destDirName))  //如果目标目录不存在则创建一个目录创建一个目标目录
            {
                Directory.CreateDirectory(destDirName);
                File.SetAttributes(destDirName, File.GetAttributes(sourceDirName));  //设置目标目录的属性
            }

            // Ensures a trailing separator so plain concatenation forms child paths, e.g. "D:\out"
            // becomes "D:\out\" and "a.txt" then gives "D:\out\a.txt".
            if (destDirName[destDirName.Length - 1] != Path.DirectorySeparatorChar)   //如果目标路径不是以路径结束符"/"结束则用连接目标路径 此if可省略 如果输入的是路径则用后面代码加上后缀\ 
                destDirName = destDirName + Path.DirectorySeparatorChar;

            string[] files = Directory.GetFiles(sourceDirName); //如果目标目录存在则获取目标目录下的所有文件
            foreach (string fileName in files)                  //循环取出目标文件名 
            {
                // Overwrite is on, so files already in the target are replaced.
                File.Copy(fileName, destDirName + System.IO.Path.GetFileName(fileName), true);  //利用静态方法复制过来进而替换覆盖
                // Each copied file is reset to Normal, so read-only or hidden flags from the
                // source are not carried over and a later overwrite of the copy is not blocked by
                // them.
                File.SetAttributes(destDirName + System.IO.Path.GetFileName(fileName), FileAttributes.Normal); //给对应文件复制文件属性并设置属性为正常
            }

            string[] dirs = Directory.GetDirectories(sourceDirName);  // 是否有东西要拷？目录取出目录下面的子目录
            foreach (string dirName in dirs)
            {
                // Recurses with the same folder name under the target, building the whole tree
                // depth-first.
                CopyDirectory(dirName, destDirName + System.IO.Path.GetFileName(dirName));  //递归的过程继续调用自己进而取出该目录下的目录
            }
        }

        /// <summary>取得文件数量</summary>
        /// <param name="dirInfo"></param>
        /// <returns></returns>
        public static int GetFilesCount(DirectoryInfo dirInfo)
        {
            // Counts files at every depth but not directories; a root with 2 files and one
            // subfolder holding 3 files gives 5.
            int count = 0;
            count += dirInfo.GetFiles().Length;
            foreach (DirectoryInfo dir in dirInfo.GetDirectories())
            {
                count += GetFilesCount(dir);
            }
            return count;
        }

        /// <summary>选择文件夹路径</summary>
        /// <param name="caption">对话框标题</param>        
        /// <returns>用户选择的文件夹</returns>
        public static string ShowFolderSelector(string caption)
        {
            // Passing null as default turns on caller-based remembering with no extra key.
            return ShowFolderSelector(caption, null, null);
        }

        /// <summary>选择文件夹路径</summary>
        /// <param name="caption">对话框标题</param>      
        /// <param name="key">注册表索引</param>
        /// <returns></returns>
        public static string ShowFolderSelector(string caption, string key)
        {
            return ShowFolderSelector(caption, null, key);
        }

        /// <summary>
        /// 选择保存文件路径。 使用key来保存和读取上次目录，可以为空，或不提供(不保存上次的值)
        /// </summary>
        /// <param name="caption">对话框标题</param>
        /// <param name="defaultFile">默认文件名</param>
        /// <param name="filter">筛选参数</param>
        /// <returns>(key为空时默认)注册表的[调用方法]项，或(key不为空时)的[key]项必须有值。</returns>
        public static string ShowFileSave(string caption, string defaultFile, string filter)
        {
            SaveFileDialog fd = new SaveFileDialog();
            // As in ShowFolderSelector, a given default file disables remembering; this overload
            // takes no key, so the caller hash alone names the registry value.
            bool rememberPath = defaultFile == null || defaultFile == string.Empty;
            string regKey = null;

            #region 访问上次注册表
            try
            {
                if (rememberPath)
                {
                    //获取当前路径调用方法
                    string stack = Environment.StackTrace.Substring(Environment.StackTrace.LastIndexOf("ShowFileSave"));
                    stack = stack.Substring(stack.IndexOf("\r\n") + 2);
                    stack = stack.Substring(0, stack.IndexOf(")") + 1).Trim();
                    regKey = EncryptHelper.MD5Encrypt(stack);
                }
            }
            catch
            {
                //架构不一样时将导致栈错误
                rememberPath = false;
            }

            if (rememberPath)
            {
                // The last saved full path becomes the proposed file name.
                defaultFile = Oct.ToString(RegistryHelper.GetValue(FileSaveRegPath, regKey));
            }
            #endregion

            fd.FileName = defaultFile;
            fd.Title = caption;
            fd.Filter = filter;

            string path = null;
            // The chosen path is returned only when the dialog is not cancelled; otherwise null.
            if (fd.ShowDialog(owner) != DialogResult.Cancel)
            {
                path = fd.FileName;
                #region 保存上次选择的对象到注册表
                // Stores the full chosen path, not just its folder, under the caller's value in
                // the save subkey.
                if (rememberPath && path != null && path.Length > 0)
                {
                    RegistryHelper.SetValue(FileSaveRegPath, regKey, path);
                }
                #endregion
            }
            fd.Dispose();
            fd = null;
            return path;
        }

        /// <summary>选择文件保存路径，并记住上次保存的路径</summary>
        /// <param name="caption">对话框标题</param>
        /// <returns></returns>
        public static string ShowFileSave(string caption)
        {
            // No default and no filter, so the caller's last save path is proposed.
            return ShowFileSave(caption, null, null);
        }

        /// <summary>物理路径合并</summary>
        /// <param name="path"></param>
        /// <param name="paths"></param>
        /// <returns></returns>
        public static string Combine(string path, params string[] paths)
        {
            // Folds Path.Combine left to right, e.g. ("C:\a", "b", "c") gives "C:\a\b\c". A rooted
            // later segment replaces everything before it, and with null or no segments the path
            // comes back unchanged.
            string result = path;
            if (paths != null && paths.Length > 0)
            {
                foreach (var item in paths)
                {
                    result = System.IO.Path.Combine(result, item);
                }
            }
            return result;
        }

        /// <summary>选择文件保存路径</summary>
        /// <param name="caption">对话框标题</param>
        /// <param name="filter">筛选参数</param>
        /// <returns></returns>
        public static string ShowFileSave(string caption, string filter)
        {
            // Null default turns on remembering for the caller.
            return ShowFileSave(caption, null, filter);
        }

        /// <summary>
        /// 选择打开文件。 使用key来保存和读取上次目录，可以为空，或不提供(不保存上次的值)
        /// </summary>
        /// <param name="caption">对话框标题</param>
        /// <param name="defaultFile">默认文件名</param>
        /// <param name="filter">筛选条件</param>
        /// <returns>如果没找到文件路径则返回空</returns>
        public static string ShowFileOpen(string caption, string defaultFile, string filter)
        {
            // Runs the single-select form and returns its first path, or null when the dialog was
            // cancelled.
            string[] result = ShowFileOpen(caption, defaultFile, filter, false);
            if (result != null && result.Length > 0) return result[0];
            return null;
        }

        /// <summary>
        /// 选择打开文件。 使用key来保存和读取上次目录，可以为空，或不提供(不保存上次的值)
        /// </summary>
        /// <param name="caption">对话框标题</param>
        /// <param name="defaultFile">默认文件名</param>
        /// <param name="filter">筛选条件</param>
        /// <param name="multiSelect">可否多选</param>
        /// <returns>如果没找到文件路径则返回空</returns>
        public static string[] ShowFileOpen(string caption, string defaultFile, string filter, bool multiSelect)
        {
            OpenFileDialog fd = new OpenFileDialog();
            // Remembering follows the same rule as the save dialog: only when no default file is
            // given.
            bool rememberPath = defaultFile == null || defaultFile == string.Empty;
            string regKey = null;

            #region 访问上次注册表
            try
            {
                if (rememberPath)
                {
                    //获取当前路径调用方法
                    string stack = Environment.StackTrace.Substring(Environment.StackTrace.LastIndexOf("ShowFileOpen"));
                    stack = stack.Substring(stack.IndexOf("\r\n") + 2);
                    stack = stack.Substring(0, stack.IndexOf(")") + 1).Trim();
                    regKey = EncryptHelper.MD5Encrypt(stack);
                }
            }
            catch
            {
                //架构不一样时将导致栈错误
                rememberPath = false;
            }

            if (rememberPath)
            {
                defaultFile = Oct.ToString(RegistryHelper.GetValue(FileOpenRegPath, regKey));
            }
            #endregion

            // Multiselect must be set before showing so FileNames can hold several entries.
            fd.Multiselect = multiSelect;
            fd.FileName = defaultFile;
            fd.Title = caption;
            if (filter != null && filter != string.Empty)
            {
                // An "all files" entry is always appended, e.g. "文本(*.txt)|*.txt" becomes
                // "文本(*.txt)|*.txt|所有文件(*.*)|*.*"; with no filter that entry is the only one.
                fd.Filter = filter + "|所有文件(*.*)|*.*";
            }
            else
            {
                fd.Filter = "所有文件(*.*)|*.*";
            }

            string[] path = null;
            if (fd.ShowDialog(owner) != DialogResult.Cancel)
            {
                // FileNames holds every selected file; in single-select mode it holds one.
                path = fd.FileNames;

                #region 保存上次选择的对象到注册表
                if (rememberPath && path != null && path.Length > 0)
                {
                    // Only the first selected file is remembered, even when several were picked.
                    RegistryHelper.SetValue(FileOpenRegPath, regKey, path[0]);
                }
                #endregion
            }
            fd.Dispose();
            fd = null;
            return path;
        }

        /// <summary>
        /// 选择打开文件。 使用key来保存和读取上次目录，可以为空，或不提供(不保存上次的值)
        /// </summary>
        /// <param name="caption">对话框标题</param>        
        /// <param name="multiSelect">可否多选</param>
        /// <returns>如果没找到文件路径则返回空</returns>
        public static string[] ShowFileOpen(string caption, string filter, bool multiSelect)
        {
            // Null default enables remembering for the caller.
            return ShowFileOpen(caption, null, filter, multiSelect);
        }

        /// <summary>
        /// 选择打开文件。 使用key来保存和读取上次目录，可以为空，或不提供(不保存上次的值)
        /// </summary>
        /// <param name="caption">对话框标题</param>        
        /// <param name="filter">筛选条件</param>
        /// <returns>如果没找到文件路径则返回空</returns>
        public static string ShowFileOpen(string caption, string filter)
        {
            return ShowFileOpen(caption, null, filter);
        }

        /// <summary>
        /// 选择打开文件。 使用key来保存和读取上次目录，可以为空，或不提供(不保存上次的值)
        /// </summary>
        /// <param name="caption">对话框标题</param>
        /// <returns>如果没找到文件路径则返回空</returns>
        public static string ShowFileOpen(string caption)
        {
            return ShowFileOpen(caption, null, null);
        }

        /// <summary>删除指定路径的文件</summary>
        /// <param name="fileName">文件路径</param>
        /// <returns>返回是否删除成功</returns>
        public static bool DeleteFile(string fileName)
        {
            // Returns true when the file does not exist; false only when File.Delete throws, and
            // the exception is swallowed.
            bool result = true;
            if (File.Exists(fileName))
            {
                try { File.Delete(fileName); result = true; }
                catch { result = false; }
            }
            return result;
        }

        /// <summary>创建指定路径的文件夹</summary>
        /// <param name="directory">文件路径</param>
        public static void CreateDirectory(string directory)
        {
            // Removes a file sitting at the same path first, since such a file stops a directory
            // of that name from being created; the delete result is ignored.
            DeleteFile(directory);
            if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);
        }

        /// <summary>
        /// 判断文件是否被占用
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>true:被占用 false:未被占用</returns>
        public static bool IsFileUsing(string fileName)
        {
            // A missing file is reported as not in use.
            if (!File.Exists(fileName)) return false;

            // Tries to open the file with full access through Native.CreateFile; a handle value of
            // -1 or lower counts as in use, while a valid handle is closed right away and false
            // returned.
            IntPtr vHandle = Native.CreateFile(fileName, DesiredAccess.GENERIC_ALL, FileShare.ReadWrite, 0, FileMode.OpenOrCreate, 0, 0);
            if (vHandle.ToInt32() > -1)
            {
                Native.CloseHandle(vHandle);
                return false;
            }
            else
                return true;
        }

        #endregion

        #region 文件夹路径

        /// <summary>
        /// 选择图片保存路径
        /// </summary>
        /// <param name="caption">对话框标题</param>
        /// <returns>用户选择的文件路径</returns>
        public static string ShowImageSave(string caption)
        {
            //图片后缀
            return ShowFileSave(caption, "JPG压缩格式(*.jpg)|*.jpg|位图文件(*.bmp)|*.bmp|PNG格式(*.png)|*.png|GIF格式(*.GIF)|*.gif");
        }

        #endregion        

        #region 枚举目录/文件

        /// <summary>
        /// Callback receiving one full directory or file path.
        /// </summary>
        public delegate void EnumFileSystemMethodHandler(string target);

        /// <summary>枚举指定根目录下所有目录，并回调处理</summary>
        /// <param name="rootDir"></param>
        /// <param name="method"></param>
        public static void EnumDirectory(string rootDir, EnumFileSystemMethodHandler method)
        {
            // The root itself is not reported. All direct children go to the callback before any
            // is descended into, so root with A (containing A1) and B yields A, B, A1.
            string[] dirs = Directory.GetDirectories(rootDir);
            foreach (string dir in dirs)
            {
                method(dir);
            }

            foreach (string dir in dirs)
            {
                EnumDirectory(dir, method);
            }
        }

        /// <summary>枚举指定根目录下所有文件，并回调处理</summary>
        /// <param name="rootDir"></param>
        /// <param name="pattern">匹配格式，形如*.*</param>
        /// <param name="method"></param>
        /// <returns></returns>
        public static void EnumFiles(string rootDir, string pattern, EnumFileSystemMethodHandler method)
        {
            // Null pattern means every file.
            if (pattern == null) pattern = "*.*";

            // Files of a folder are reported before those of its subfolders, depth-first.
            string[] fs = Directory.GetFiles(rootDir, pattern);
            foreach (string f in fs)
            {
                method(f);
            }

            string[] dirs = Directory.GetDirectories(rootDir);
            foreach (string dir in dirs)
            {
                EnumFiles(dir, pattern, method);
            }
        }

        #endregion

        #region 删除目录

        /// <summary>删除文件夹（包含该文件的所有文件）</summary>
        /// <param name="dirName">目录名，物理目录，不能是相对路径</param>
        /// <param name="checkForExists">如果你不确定是否存在，那么最好检查一下。将浪费点时间</param>        
        public static void DeleteDirectory(string dirName, bool checkForExists)
        {
            // Existence is checked only at the top; recursive calls pass false because their
            // directories were just listed. Without the check, a missing directory throws from
            // GetDirectories.
            if (checkForExists && !Directory.Exists(dirName)) return;

            #region 先处理子目录
            // Subdirectories are deleted bottom-up before the final recursive delete removes this
            // directory and its files.
            string[] dirs = Directory.GetDirectories(dirName);
            if (dirs != null && dirs.Length > 0)
            {
                for (int i = 0; i < dirs.Length; i++)
                {
                    DeleteDirectory(dirs[i], false);
                }
            }
            #endregion

            Directory.Delete(dirName, true);
        }

        /// <summary>删除文件夹（包含该文件的所有文件）</summary>
        /// <param name="dirName">目录名</param>
        public static void DeleteDirectory(string dirName)
        {
            // Checks existence first, so a missing directory is a no-op.
            DeleteDirectory(dirName, true);
        }

        #endregion

        #region 替换扩展名

        /// <summary>替换文件名的扩展名</summary>
        /// <param name="fileName">原始文件全名</param>
        /// <param name="extention">不带点的类型扩展名，如果为zip，则为将原文件扩展名替换成.zip</param>
        /// <returns></returns>
        public static string ReplaseExtention(string fileName, string extention)
        {
            // Replaces only the last extension and expects no dot, e.g. ("C:\d\a.tar.gz", "zip")
            // gives "C:\d\a.tar.zip"; passing ".zip" would give "a.tar..zip".
            return Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName) + "." + extention);
        }

        #endregion

        public static bool IsValidatePath(string value)
        {
            // Any exception counts as invalid; a null value, for example, gives a null fileName
            // whose IndexOf throws, and false is returned.
            try
            {
                // The name part is checked against invalid file-name characters and the folder
                // part against invalid path characters, since the two sets differ.
                string fileName = Path.GetFileName(value);
                string directory = Path.GetDirectoryName(value);
                char[] charfn = Path.GetInvalidFileNameChars();
                for (int i = 0; i < charfn.Length; i++)
                {
                    if (fileName.IndexOf(charfn[i]) != -1)
                        return false;
                }

                char[] charpn = Path.GetInvalidPathChars();
                for (int i = 0; i < charpn.Length; i++)
                {
                    if (directory.IndexOf(charpn[i]) != -1)
                        return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Debug.Write("PelmeRia.FileSystemHelper.IsValidatePath验证时出现合法异常!" + ex.Message);
                return false;
            }
        }



        #region 常见操作
        /// <summary>
        /// 把文件内容读取到内存
        /// </summary>
        /// <param name="filename">文件名</param>
        /// <returns>内存字节集合，读取失败时返回 null</returns>
        public static byte[] ReadFile(string filename)
        {
            // Returns null for a missing file instead of throwing.
            if (!File.Exists(filename))
                return null;

            // Sharing ReadWrite lets the file be read while other processes hold it open for
            // writing.
            FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            try
            {
                // The buffer is sized to the file length and filled with one Read call; the stream
                // is disposed in finally even if reading throws.
                byte[] bytes = new byte[stream.Length];
                stream.Read(bytes, 0, (int)stream.Length);
                return bytes;
            }
            finally
            {
                if (stream != null)
                    stream.Dispose();
            }
        }

        /// <summary> 修复路径参数中的路径格式，防止参数中带的终端符、斜杆前后空格造成目录读取失败 </summary>
        /// <param name="path">路径 </param>
        public static void FixPath(ref string path)
        {
            // Null stays null. CR, LF and tab characters are removed anywhere in the string, not
            // only at the ends.
            if (path == null) return;
            path = path.Replace("\r", "");
            path = path.Replace("\n", "");
            path = path.Replace("\t", "");
            // Anything without a drive letter at index 1 is treated as relative, e.g.
            // "data\cfg.ini\r\n" becomes BaseDirectory + "data\cfg.ini".
            if (path.Length < 2 || path[1] != ':')
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
        }

        #endregion

        #region 磁盘读写更加底层
        /// <summary>反射调用者(主体)所在的根目录</summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string RootPath(string path)
        {
            // Delegates to ___Helper.RootPath.
            return ___Helper.RootPath(path);
        }

        #region 写文件
        /// <summary>在指定禄径中搜索一特定的文件</summary>
        /// <param name="fileName"></param>
        /// <param name="dirs"></param>
        /// <returns></returns>
        public static string FindFile(string fileName, IEnumerable<string> dirs)
        {
            // A path with a drive letter is returned as-is without checking that it exists.
            if (fileName.Length > 1 && fileName[1] == ':') return fileName; //物理路径无需寻找

            // Search order: caller-given folders, then each PrivateBinPath entry split on ';',
            // then the folders of the entry, executing and calling assemblies, then the direct
            // subfolders of the calling assembly's folder; the first existing match wins and null
            // means none.
            if (dirs != null)
            {
                foreach (var item in dirs)
                {
                    string dir = item;
                    string tmp = Path.Combine(dir, fileName);
                    if (File.Exists(tmp)) return tmp;
                }
            }

            if (AppDomain.CurrentDomain.SetupInformation.PrivateBinPath != null)
            {
                string[] dir1 = AppDomain.CurrentDomain.SetupInformation.PrivateBinPath.Split(';');
                foreach (string item in dir1)
                {
                    string dir = item;
                    string tmp = Path.Combine(dir, fileName);
                    if (File.Exists(tmp)) return tmp;
                }
            }

            Assembly assm = Assembly.GetEntryAssembly();
            string str = Path.Combine(Path.GetDirectoryName(assm.Location), fileName);
            if (File.Exists(str)) return str;

            assm = Assembly.GetExecutingAssembly();
            str = Path.Combine(Path.GetDirectoryName(assm.Location), fileName);
            if (File.Exists(str)) return str;

            assm = Assembly.GetCallingAssembly();
            str = Path.Combine(Path.GetDirectoryName(assm.Location), fileName);
            if (File.Exists(str)) return str;

            // Only one level of subfolders is searched here, not the whole tree.
            var d = Directory.GetDirectories(Path.GetDirectoryName(assm.Location));
            foreach (var item in d)
            {
                string dir = item;
                string tmp = Path.Combine(dir, fileName);
                if (File.Exists(tmp)) return tmp;
            }
            return null;
        }

        /// <summary>在指定禄径中搜索一特定的文件</summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string FindFile(string fileName)
        {
            // Runs the search with no extra folders, starting from PrivateBinPath.
            return FindFile(fileName, null);
        }

        /// <summary>打开文件</summary>
        /// <param name="fileName">文件名</param>
        /// <param name="access">文件访问方式，方法执行时将修正该项</param>
        /// <returns>文件流</returns>
        public static Stream OpenFile(string fileName, out FileAccess access)
        {
            // Tries read-write first with others allowed to read; on any exception falls back to
            // read-only with read-write sharing, and access tells the caller which mode it got. An
            // exception in the fallback propagates.
            Stream rss;
            try
            {
                rss = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
                access = FileAccess.ReadWrite;
            }
            catch
            {
                rss = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite);
                access = FileAccess.Read;
            }
            return rss;
        }

        /// <summary>打开文件</summary>
        /// <param name="fileName">文件名</param>
        /// <param name="access">文件打开访问方式，默认为读写</param>
        /// <param name="cacheSize">缓存大小，默认为4096</param>
        /// <returns>文件流</returns>
        public static FileStream OpenFile(string fileName, FileAccess access = FileAccess.ReadWrite, int cacheSize = 4096)
        {
            // Relative names resolve against the entry assembly's folder, not BaseDirectory, and
            // the parent folder is created even for Read.
            if (!Path.IsPathRooted(fileName)) fileName = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), fileName);

            string dir = Path.GetDirectoryName(fileName);
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);

            FileStream stream = null;
            switch (access)
            {
                // Read uses FileMode.Open, so a missing file throws; write modes use OpenOrCreate.
                // Every branch opens the stream in asynchronous mode with the given buffer size.
                case FileAccess.Read:
                    stream = new FileStream(fileName, FileMode.Open, access, FileShare.ReadWrite, cacheSize, true);
                    break;
                case FileAccess.ReadWrite:
                    stream = new FileStream(fileName, FileMode.OpenOrCreate, access, FileShare.Read, cacheSize, true);
                    break;
                case FileAccess.Write:
                    stream = new FileStream(fileName, FileMode.OpenOrCreate, access, FileShare.Read, cacheSize, true);
                    break;
            }
            return stream;
        }

        /// <summary>向磁盘写入字节内容</summary>
        /// <param name="fileName">文件名</param>
        /// <param name="bytes">字节</param>
        /// <param name="backup">备份。备份文件名在原有文件名基础上加 .bak。</param>
        public static void WriteAllBytes(string fileName, byte[] bytes, bool backup=false)
        {
            // Writing and optional .bak backup are done by ___Helper.SaveToFile.
            ___Helper.SaveToFile(bytes, fileName, backup);
        }

        /// <summary>向磁盘写入字节内容</summary>
        /// <param name="fileName">文件名</param>
        /// <param name="bytes">字节集</param>
        /// <param name="offset">字节集数据获取起始位</param>
        /// <param name="len">数据长度</param>
        /// <param name="backup">备份。备份文件名在原有文件名基础上加 .bak。</param>
        public static void WriteAllBytes(string fileName, byte[] bytes, int offset, int len, bool backup=false)
        {
            // Writes len bytes starting at offset through ___Helper.SaveToFile.
            ___Helper.SaveToFile(bytes, fileName, offset, len, backup);
        }

        /// <summary>向磁盘写入字节内容</summary>
        /// <param name="fileName">文件名</param>
        /// <param name="bytes">字节集</param>
        public static void WriteAllBytes(string fileName, byte[] bytes)
        {
            // Same as the overload above with backup off.
            ___Helper.SaveToFile(bytes, fileName, false);
        }

        /// <summary>向磁盘写入所有文本内容</summary>
        /// <param name="fileName">文件名</param>
        /// <param name="text">文本内容</param>
        /// <param name="encoding">编码类型，默认为utf8</param>
        public static void WriteAllText(string fileName, string text, Encoding encoding = null)
        {
            // Null encoding falls back to Encs.UTF8; relative names resolve against BaseDirectory
            // and a missing parent folder is created before the file is overwritten.
            if (encoding == null) encoding = Encs.UTF8;
            string file = fileName;
            if (!Path.IsPathRooted(fileName)) file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);

            string dir = Path.GetDirectoryName(file);
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            File.WriteAllText(file, text, encoding);
        }
        #endregion

        #region 读文件
        /// <summary>从磁盘读取字节集数据</summary>
        /// <param name="fileName">文件名</param>
        /// <returns>字节集合</returns>
        public static byte[] ReadAllBytes(string fileName)
        {
            // Reading is done by ___Helper.ReadBytes.
            return ___Helper.ReadBytes(fileName);
        }
        #endregion

        #region Ini操作


        /// <summary>从指定的段中获取指定key的值，返回字符串。</summary>
        /// <param name="section">INI文件中的段落 </param>
        /// <param name="key">INI文件中的关键字 </param>
        /// <param name="spath">INI文件名</param>
        public static string ReadIniValue(string section, string key, string spath)
        {
            // The value is read into a 1024-character buffer with an empty string as the default
            // passed for a missing key.
            StringBuilder temp = new StringBuilder(1024);
            Native.GetPrivateProfileString(section, key, "", temp, 1024, spath);
            return temp.ToString();
        }

        #endregion

        #region 文件内容格式验证和转换
        /// <summary>
        /// 格式化JS文件代码
        /// </summary>
        /// <param name="file"></param>
        public static void FormatJS(string file)
        {
            // A missing file is a no-op, and any exception while reading, formatting or writing is
            // swallowed.
            try
            {
                if (!File.Exists(file)) return;
                string text = File.ReadAllText(file);
                // The file is rewritten as UTF8 with the text returned by StringHelper.FormatJS.
                File.WriteAllText(file, StringHelper.FormatJS(text), Encs.UTF8);
            }
            catch { }
        }
        #endregion

        #region 对象的直接读写

        /// <summary>
        /// Holds the latest pending write for one file name; WriteObject overwrites its fields
        /// while holding the same lock that Do uses.
        /// </summary>
        private class WritObjectDelayArg
        {
            public string fileName;
            public object obj;
            public bool backup;
            public void Do()
            {
                byte[] bytes;
                // Locking on this keeps WriteObject from swapping obj, fileName or backup in the
                // middle of serialization.
                lock (this)
                {
                    // Null cannot be locked, so a null object is serialized without the inner
                    // lock; otherwise the object is locked so other code locking it cannot change
                    // it mid-serialization.
                    if (obj == null) bytes = SerializeHelper.Serialize(obj);
                    else
                    {
                        lock (obj)
                        {
                            bytes = SerializeHelper.Serialize(obj);
                        }
                    }
                }
                // The file write happens after both locks are released.
                ___Helper.SaveToFile(bytes, fileName, backup);
            }
        }

        /// <summary>
        /// Shared by all callers and keyed by file name, so repeated delayed writes to one file
        /// reuse one entry.
        /// </summary>
        private static Dictionary<string, WritObjectDelayArg> WriteObjectDic = new Dictionary<string, WritObjectDelayArg>();

        /// <summary>把对象序列化到文件</summary>
        /// <param name="obj">对象</param>
        /// <param name="fileName">文件名</param>
        /// <param name="backup">是否备份，备份文件名在原有文件名基础上加 .bak。</param>
        public static void WriteObject(object obj, string fileName, bool backup, int delay)
        {
            // A delay of zero or less writes immediately on the calling thread.
            if (delay <= 0) WriteObject(obj, fileName, backup);
            else
            {
                // Fetches this file's entry through GetValue with true as its second argument.
                var arg = WriteObjectDic.GetValue(fileName, true);
                lock (arg)
                {
                    arg.backup = backup;
                    arg.fileName = fileName;
                    arg.obj = obj;
                    // The entry's fields hold the newest object and backup flag, so whenever Do
                    // runs it writes the latest state for that file.
                    ThreadHelper.InvokeOnce(arg.Do, delay);
                }
            }
        }

        /// <summary>把对象序列化到文件</summary>
        /// <param name="obj">对象</param>
        /// <param name="fileName">文件名</param>
        /// <param name="backup">是否备份，备份文件名在原有文件名基础上加 .bak。</param>
        public static void WriteObject(object obj, string fileName, bool backup)
        {
            byte[] bytes;
            // Same locking rule as the delayed writer: null is serialized without a lock, anything
            // else under a lock on the object.
            if (obj == null) bytes = SerializeHelper.Serialize(obj);
            else
            {
                lock (obj)
                {
                    bytes = SerializeHelper.Serialize(obj);
                }
            }
            ___Helper.SaveToFile(bytes, fileName, backup);
        }

        /// <summary>从文件中反序列化出一个对象 </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>对象</returns>
        public static object ReadObject(string fileName)
        {
            // A null read result gives null instead of passing null to DeSerialize.
            byte[] bytes = ___Helper.ReadBytes(fileName);
            if (bytes == null) return null;
            return PelmeRia.Util.SerializeHelper.DeSerialize(bytes);
        }

        /// <summary>从文件中反序列化出一个对象 </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>对象</returns>
        public static T ReadObject<T>(string fileName)
        {
            // A null read result gives default(T); otherwise the cast throws InvalidCastException
            // when the stored object is not a T.
            byte[] bytes = ___Helper.ReadBytes(fileName);
            if (bytes == null) return default(T);
            return (T)PelmeRia.Util.SerializeHelper.DeSerialize(bytes);
        }

        #endregion
        #endregion
    }
}
