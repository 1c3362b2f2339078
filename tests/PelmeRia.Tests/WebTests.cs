/*
 * Starts a local HttpListener that serves the same Chinese text as UTF-8 or as GBK, declaring the
 * charset only in a meta tag, and checks that WebUtil decodes each page correctly with an explicit
 * or an empty charset, reports the response URL, and saves pages to disk. Each test disposes the
 * server, which stops the serving thread. Two further tests check that PelmeRiaContext.Current is
 * one shared instance outside ASP.NET and follows the current request inside it.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using PelmeRia.Net;
using Xunit;

namespace PelmeRia.Tests
{
    public class WebTests
    {
        const string Text = "中文页面";

        /// <summary>
        /// Serves /gbk (GBK, charset in the page) and /utf8 on 127.0.0.1 until disposed.
        /// </summary>
        sealed class PageServer : IDisposable
        {
            readonly HttpListener listener = new HttpListener();
            public readonly string Url;

            public PageServer()
            {
                // Binding to port 0 makes the OS pick a free port; it is released and its number
                // reused for the HttpListener prefix.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Url = "http://127.0.0.1:" + port + "/";
                listener.Prefixes.Add(Url);
                listener.Start();
                // A background thread does not keep the test process alive if disposal is skipped.
                new Thread(Serve) { IsBackground = true }.Start();
            }

            void Serve()
            {
                try
                {
                    while (true)
                    {
                        // GetContext blocks until a request arrives; once Dispose closes the
                        // listener it throws, and the catch ends the loop.
                        HttpListenerContext context = listener.GetContext();
                        bool gbk = context.Request.Url.AbsolutePath == "/gbk";
                        string charset = gbk ? "gbk" : "utf-8";
                        string page = "<html><head><meta charset=\"" + charset + "\"></head><body>" + Text + "</body></html>";
                        byte[] body = Encoding.GetEncoding(charset).GetBytes(page);
                        context.Response.ContentType = "text/html";
                        // Setting the length before writing sends the body with a fixed length
                        // instead of chunked.
                        context.Response.ContentLength64 = body.Length;
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // the listener was stopped
                }
            }

            public void Dispose()
            {
                listener.Close();
            }
        }

        [Fact]
        public void PagesAreReadInTheirEncodingAndSaved()
        {
            using (var server = new PageServer())
            {
                Assert.Contains(Text, WebUtil.GetResponseHtml(server.Url + "utf8"));
                Assert.Contains(Text, WebUtil.GetResponseHtml(server.Url + "gbk", "GBK"));
                string responseUrl;
                // The Content-Type header has no charset and none is passed, so the GBK text
                // decodes only if the charset is taken from the page's meta tag.
                Assert.Contains(Text, WebUtil.GetResponseHtml(server.Url + "gbk", "", out responseUrl));
                Assert.Equal(server.Url + "gbk", responseUrl);

                string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                string file = Path.Combine(dir, "page.html");
                // dir is a fresh path that was never created here, so SavePage must create the
                // directory itself.
                WebUtil.SavePage(server.Url + "utf8", file);
                Assert.Contains(Text, File.ReadAllText(file, Encoding.UTF8));
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void AGbkPageIsSavedInItsOwnBytes()
        {
            using (var server = new PageServer())
            {
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".html");
                WebUtil.SavePage(server.Url + "gbk", file);
                // Reading the file as GBK succeeds only if the page's original bytes were saved
                // rather than text re-encoded in another charset.
                Assert.Contains(Text, File.ReadAllText(file, Encoding.GetEncoding("gbk")));
                File.Delete(file);
            }
        }

        [Fact]
        public void OutsideAspNetEveryCallerSharesOneContext()
        {
            PelmeRiaContext context = PelmeRiaContext.Current;
            Assert.Null(context.HttpContext);
            PelmeRiaContext other = null;
            // A different thread must get the very same instance while no HTTP request is current.
            var thread = new Thread(() => other = PelmeRiaContext.Current);
            thread.Start();
            Assert.True(thread.Join(5000));
            Assert.Same(context, other);
        }

        [Fact]
        public void EachRequestKeepsItsOwnContextEvenForTheSameUser()
        {
            // Both requests carry the same anonymous identity, so anything keyed only by user
            // would make them share one context.
            System.Web.HttpContext first = AnonymousRequest(), second = AnonymousRequest();
            try
            {
                System.Web.HttpContext.Current = first;
                PelmeRiaContext context = PelmeRiaContext.Current;
                System.Web.HttpContext.Current = second;
                // Switching the current request yields a new context, while the one captured under
                // first still points at first.
                Assert.Same(second, PelmeRiaContext.Current.HttpContext);
                Assert.Same(first, context.HttpContext);
            }
            finally
            {
                // Clears the static current request so later code on this thread sees none.
                System.Web.HttpContext.Current = null;
            }
        }

        static System.Web.HttpContext AnonymousRequest()
        {
            var request = new System.Web.HttpContext(new System.Web.HttpRequest("", "http://localhost/", ""), new System.Web.HttpResponse(TextWriter.Null));
            // An identity with an empty name and no roles stands for an anonymous user.
            request.User = new System.Security.Principal.GenericPrincipal(new System.Security.Principal.GenericIdentity(""), new string[0]);
            return request;
        }
    }
}
