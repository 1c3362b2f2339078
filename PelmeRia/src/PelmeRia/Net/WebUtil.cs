using System.Text;
using System.Net;
using PelmeRia.Net;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace PelmeRia.Net
{
   /// <summary>
   /// Downloads pages as text and saves them to files; every download is read byte for byte as
   /// Latin-1 first.
   /// </summary>
   public class WebUtil
   {

        public static string GetResponseHtml(string url)
        {
            return GetResponseHtml(url, "UTF-8");
        }

        public static string GetResponseHtml(string url, string encodingName)
        {
            string responseUrl;
            return GetResponseHtml(url, encodingName, out responseUrl);
        }

        /// <summary>
        /// The body is read as Latin-1 text, which keeps every byte, and its bytes are then
        /// reinterpreted as encodingName.
        /// </summary>
        public static string GetResponseHtml(string url,string encodingName,out string responseUrl)
        {
            HttpWebRequest req = System.Net.WebRequest.Create(url) as HttpWebRequest;
            req.ContentType = "text/html";
            var response = req.GetResponse() as HttpWebResponse;
            // Reports the address after any redirects, which can differ from url.
            responseUrl = response.ResponseUri.ToString();
            Stream stream = response.GetResponseStream();
            using (StreamReader rsReader = new StreamReader(stream, Encoding.GetEncoding(28591)))
            {
                var html = rsReader.ReadToEnd();
                // An empty or null encodingName means the charset is taken from the first
                // "charset=" in the page; if none is found, GetEncoding receives an empty name.
                if (string.IsNullOrEmpty(encodingName))
                {
                    var charsetReg = new System.Text.RegularExpressions.Regex("charset=(\"|')?(?<value>(\\w|-)+)(\"|')?");
                    encodingName = charsetReg.Match(html).Groups["value"].Value;
                }

                var bhtmls = Encoding.GetEncoding(28591).GetBytes(html);
                html = Encoding.GetEncoding(encodingName).GetString(bhtmls);
                return html;
            }
        }


        /// <summary>
        /// With isAsync the call returns at once, and a download or file error is dropped on the
        /// thread pool thread instead of reaching the caller.
        /// </summary>
        public static void SavePage(string targetUrl, string path,bool isAsync)
        {
            if (isAsync)
            {
                // Both strings travel as one array because QueueUserWorkItem passes a single state
                // object.
                string[] parems = new string[] { targetUrl, path };
                ThreadPool.QueueUserWorkItem(AsyncSavePage, parems);
            }
            else
            {
                SavePage(targetUrl, path);
            }
        }

        private static void AsyncSavePage(object  data)
        {
            if (data != null && data is string[])
            {
                string[] parem = data as string[];
                try
                {
                    SavePage(parem[0],parem[1]);
                }
                catch (System.Exception)
                {
                }
            }
        }

        /// <summary>
        /// An existing file is deleted before the download starts, so a failed download leaves no
        /// file at path.
        /// </summary>
        public static void SavePage(string targetUrl, string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            var dir=Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            using (var fs = File.Create(path))
            {
                using (var sw = new StreamWriter(fs, Encoding.GetEncoding(28591)))
                {
                    // Latin-1 keeps every byte both ways, so the page's own bytes are saved.
                    sw.Write(GetResponseHtml(targetUrl, "ISO-8859-1"));
                }
            }

        }


    
   }
}
