/*
 * Keeps a serial value and two dates in the current user's registry and in small encrypted files,
 * and checks the serial against today's date. Registry values under one fixed HKCU key pass
 * through Encryption.EncryPW and DisEncryPW with one key, while the hidden file and reg.ini each
 * use a key of their own. InitRegedit reads SerialNumber through getSetting, splits it at its last
 * dash with GetSoftEndDateAllCpuId, and compares the part after the dash with the first eight
 * characters of GetNowDate. WriteRegFile and GetRegFile share str1, str2 and str3 as fixed padding
 * around two dates, so both methods must keep the same layout.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SyneMex.Common
{
    /// <summary>
    /// 注册表操作接口。
    /// </summary>
    public static class RegisterOp
    {
        #region 注册表操作
        /// <summary>
        /// str1, str2 and str3 surround the two dates in reg.ini. GetRegFile finds each date by the
        /// lengths of str1 and str2, so changing either one stops files that were written earlier
        /// from reading correctly.
        /// </summary>
        private static string str1 = "sdfl34lwe3";
        private static string str2 = "fr4lks23dfl";
        private static string str3 = "wef34sdk";

        /// <summary>
        /// 检查注册信息及试用日期
        /// </summary>

        public static int InitRegedit()
        {
            /*
               任务：获取系统原有注册信息，如果存在，则判断试用日期合法性
             * 说明：
             *   注册表位置："HKEY_CURRENT_USER\\Software\\SELNEZO\\CurrentTime"
             */


            string SerialNumber = getSetting("", "SerialNumber", "-1");
            // getSetting gives "-1" when the key or value is missing, when the value is not a
            // string, and when it is the literal "-1", so each of these cases returns 1.
            if (SerialNumber == "-1") //表示不存在
            {
                return 1;
            }
            // The text before the last dash must be empty, so "-123" passes and "a-123" returns 2.
            // A value with no dash makes Substring throw ArgumentOutOfRangeException, and nothing
            // here catches it.
            string ssb = GetSoftEndDateAllCpuId(1, SerialNumber);
            string ssn = "";
            if (ssb != ssn)
            {
                return 2;
            }
            string s2 = GetNowDate().Substring(0, 8);

            string ss = GetSoftEndDateAllCpuId(0, SerialNumber);
            // For example, an end part of 123 and a today value of 120 give 3, which is still
            // valid. Equal values give 0 and also pass. A non-numeric part makes Convert.ToInt32
            // throw, and that exception is not caught here.
            int ii = Convert.ToInt32(ss) - Convert.ToInt32(s2);
            //日期判断
            if (ii < 0)
            {
                // 3 means the end date is before today.
                return 3;
            }
            return 0;
        }

        /// <summary>
        /// 获取当前时间字符串
        /// </summary>
        public static string GetNowDate()
        {
            // The custom format gives yyyyMMddHH, then a literal 24, the minutes, a literal i and
            // the seconds. Callers in this class use only the first eight characters, the yyyyMMdd
            // part.
            string stime = System.DateTime.Now.ToString("yyyyMMddHH24miss");  //HH24miss;

            return stime;
        }

        public static string CreatSerialNumber()
        {
            // Nothing comes before the dash, so this value passes the empty-prefix check in
            // InitRegedit.
            string SerialNumber = "-20110915";

            return SerialNumber;
        }

        /// <summary>
        /// i picks a part of SerialNumber: 1 gives the text before the last dash, 0 gives the text
        /// after it, and any other value gives an empty string. For "x-123", 1 gives "x" and 0
        /// gives "123". With no dash, 0 returns the whole string and 1 throws.
        /// </summary>
        public static string GetSoftEndDateAllCpuId(int i, string SerialNumber)
        {

            if (i == 1)//cpuid
            {
                string ssb = SerialNumber.Substring(0, SerialNumber.LastIndexOf("-"));
                return ssb;

            }
            else if (i == 0)//日期
            {
                string ssb = SerialNumber.Substring(SerialNumber.LastIndexOf("-") + 1);
                return ssb;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 读取隐藏文件解密
        /// </summary>
        /// <returns></returns>
        public static string GetHideFile()
        {
            string sans = "-1";

            string path = "C://Windows//osther.INI";
            try
            {
                string temstr = "";
                StreamReader sr = new StreamReader(path, System.Text.Encoding.Default);
                string line;
                // Only the first line is decrypted. An empty file leads to an empty string being
                // decrypted.
                if ((line = sr.ReadLine()) != null)
                {
                    temstr = line;

                }

                sans = Encryption.DisEncryPW(temstr, "HIDE_FILE_KEY_PLACEHOLDER");

                sr.Close();
            }
            catch (Exception ee)
            {
                // Any exception, including a missing file, gives "-1".
                sans = "-1";
                Console.WriteLine(ee.ToString());
            }

            return sans;

        }
        /// <summary>
        /// 写入隐藏文件加密
        /// </summary>

        public static int WriteHideFile(string strContent)
        {

            int sans = -1;
            string path = "C://Windows//osther.INI";
            try
            {
                // FileMode.Create replaces any existing file, so only the latest content is kept.
                // The method returns 1 when the write succeeds and -1 on any failure.
                FileStream fs = new FileStream(path, FileMode.Create);
                StreamWriter srtr = new StreamWriter(fs);

                string str = strContent;

                str = Encryption.EncryPW(str, "HIDE_FILE_KEY_PLACEHOLDER");

                srtr.WriteLine(str);
                srtr.Flush();
                srtr.Close();
                fs.Close();
                sans = 1;
            }
            catch (Exception ee)
            {
                sans = -1;
                Console.WriteLine(ee.ToString());
            }
            return sans;
        }

        /// <summary>
        /// path is the full file path here, while WriteRegFile takes a folder and adds reg.ini to
        /// it.
        /// </summary>
        public static string GetRegFile(string path)
        {
            string sans = "-1";


            string path2 = path;
            byte[] bytes = new byte[1000];
            char[] word = new char[1000];

            string temstr = "";

            string sBeginfile = "";
            string sEndfile = "";
            string ss = "";
            try
            {
                FileStream fs = new FileStream(path2, FileMode.Open);
                fs.Seek(0, SeekOrigin.Begin);

                // At most 1000 bytes are read, so a longer file is cut short. The buffer starts
                // out zeroed, so its unused tail decodes to NUL characters, and the next step
                // removes them.
                int read = fs.Read(bytes, 0, 1000);
                temstr = Encoding.UTF8.GetString(bytes);
                temstr = temstr.Replace("\0", "");//去掉所有余下的0字符

                temstr = Encryption.DisEncryPW(temstr, "REG_FILE_KEY_PLACEHOLDER");

                Console.WriteLine(word);
                // The plaintext is str1, a date, str2, a date, then str3. With str1 ten characters
                // long and str2 eleven, the dates start at offsets 10 and 29 and are eight
                // characters each. The first field is WriteRegFile's endtime and the second its
                // begintime, so the result is begintime, a dash, then endtime. Plaintext too short
                // for these offsets throws, and the method returns "-1".
                sBeginfile = temstr.Substring(str1.Length, 8);
                sEndfile = temstr.Substring(str1.Length + 8 + str2.Length, 8);
                sans = sEndfile + "-" + sBeginfile;
                fs.Close();
            }
            catch (Exception ee)
            {
                sans = "-1";
                Console.WriteLine(ee.ToString());
            }

            return sans;

        }

        public static int WriteRegFile(string path, string begintime, string endtime)
        {
            int sans = -1;

            // The file is always named reg.ini inside the given folder, and an existing file is
            // replaced.
            string path2 = path + "\\reg.ini";//
            try
            {
                FileStream fs = new FileStream(path2, FileMode.Create);
                StreamWriter srtr = new StreamWriter(fs);

                string str = "";

                // GetRegFile reads each date back as exactly eight characters, so both must be
                // eight long for the file to read correctly.
                str = str1 + endtime + str2 + begintime + str3;

                str = Encryption.EncryPW(str, "REG_FILE_KEY_PLACEHOLDER");

                srtr.Write(str);
                srtr.Flush();
                srtr.Close();
                fs.Close();
                sans = 1;
            }
            catch (Exception ee)
            {
                sans = -1;
                Console.WriteLine(ee.ToString());
            }

            return sans;
        }

        #region
        /// <summary>  
        /// 写入Setting  
        /// </summary>  
        public static void WriteSetting(string Section, string Key, string Setting)
        {
            //创建子目录  
            string path = Section;
            // Section is not used. Values always go under HKCU\Software\SELNEZO\CurrentTime, and
            // CreateSubKey makes that key if it is absent.
            RegistryKey installPath = Registry.CurrentUser.CreateSubKey("Software\\SELNEZO\\CurrentTime");
            // Errors while encrypting or writing are only written to the console, and the caller
            // gets no result to check.
            if (installPath != null)
            {
                try
                {
                    string swrite = Setting;
                    swrite = Encryption.EncryPW(swrite, "SETTING_KEY_PLACEHOLDER");
                    //写入记录值  
                    installPath.SetValue(Key, swrite);
                }
                catch (Exception e1)
                {

                    Console.WriteLine("WriteSetting=" + e1.ToString());
                }
                finally
                {
                    //关闭打开的记录  
                    installPath.Close();
                }
            }
        }

        /// <summary>  
        /// 读取Setting  
        /// </summary>  
        /// <param name="Section">操作节点</param>  
        /// <param name="Key">键</param>  
        /// <param name="Default">缺省值</param>  
        public static string getSetting(string Section, string Key, string Default)
        {
            // A null Default is treated as "-1".
            if (Default == null)
                Default = "-1";
            //创建子目录  
            string path = Section;

            // Section is ignored here, as in WriteSetting, and a missing key returns Default
            // unchanged.
            RegistryKey installPath = Registry.CurrentUser.OpenSubKey("Software\\SELNEZO\\CurrentTime");
            if (installPath != null)
            {
                // When the value is absent, GetValue returns Default. That Default is then
                // decrypted like a stored value unless it is "-1".
                object val = installPath.GetValue(Key, Default);
                installPath.Close();
                if (val != null)
                {
                    if (val is string)
                    {
                        string ss = val.ToString();

                        // A stored literal "-1" is returned without being decrypted.
                        if (ss.Equals("-1"))
                            return "-1";

                        ss = Encryption.DisEncryPW(ss, "SETTING_KEY_PLACEHOLDER");
                        return ss;
                    }
                    else
                        return "-1";
                }
                else
                    return "-1";
            }
            else
                return Default;
        }


        /// <summary>
        /// 注册表扩展函数------------------------------------------------------
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int setRegeditSettingNew(string Section, string Key, string value, int iFlagEncry)
        {
            int iret = 0;
            //创建子目录  
            if (Key != null && Key != "")
            {
                try
                {
                    // Section is a subkey path under HKCU, and CreateSubKey creates it if it is
                    // absent.
                    RegistryKey installPath = Registry.CurrentUser.CreateSubKey(Section);
                    installPath.SetValue(Key, value);
                    // The plain value is written first. With iFlagEncry set to 1, the encrypted
                    // form overwrites it, so the encrypted form is what stays stored.
                    if (iFlagEncry == 1)
                        installPath.SetValue(Key, Encryption.EncryPW(value, "SETTING_KEY_PLACEHOLDER"));
                    iret = 1;
                }
                catch (Exception)
                {
                    iret = 0;
                }
            }
            // Returns 1 on success, and 0 for a null or empty Key or for any exception.
            return iret;
        }
        public static string getRegeditSettingNew(string Section, string Key, string Default, int iFlagEncry)
        {
            if (Default == null)
                Default = "-1";

            string path = Section;

            // Follows the same rules as getSetting, but the key path comes from Section and
            // decryption happens only when iFlagEncry is 1. Read with the same flag that
            // setRegeditSettingNew used.
            RegistryKey installPath = Registry.CurrentUser.OpenSubKey(Section);
            if (installPath != null)
            {
                object val = installPath.GetValue(Key, Default);
                installPath.Close();
                if (val != null)
                {
                    if (val is string)
                    {
                        string ss = val.ToString();

                        if (ss.Equals("-1"))
                            return "-1";

                        if (iFlagEncry == 1)
                            ss = Encryption.DisEncryPW(ss, "SETTING_KEY_PLACEHOLDER");
                        return ss;
                    }
                    else
                        return "-1";
                }
                else
                    return "-1";
            }
            else
                return Default;
        }
        #endregion

        #endregion
    }
}
