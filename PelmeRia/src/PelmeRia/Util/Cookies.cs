/*
 * Keeps cookies in a dictionary keyed by cookie name alone. The set can be filled from Set-Cookie
 * style strings, from other cookie sets or from a CookieContainer, and it picks the cookies that
 * apply to a request URI by domain, path and expiry. Single adds go through Add(Cookie), which
 * fills a default Domain and Path and decides which of two same-named cookies to keep. Bulk adds
 * silence its per-cookie event through raiseEvent and raise one CookieChanged for the whole batch.
 * The set can also be written to a stream and read back, with a count written ahead of the cookie
 * fields.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.IO;

namespace PelmeRia.Util
{
    /// <summary>
    /// cookie集合
    /// </summary>
    public class Cookies : IEnumerable<Cookie>, Serialization.ISerializable3, Serialization.ISerializable
    {
        /// <summary>
        /// Keyed by Name only, so cookies with the same name but different domains or paths
        /// overwrite one another.
        /// </summary>
        Dictionary<string,Cookie> innerDic = new Dictionary<string,Cookie>();
        /// <summary>
        /// Turned off by bulk operations so that Add(Cookie) does not fire once per cookie.
        /// </summary>
        bool raiseEvent = true;

        public event CookieChangedEventHandler CookieChanged;
        public void Add(Cookie cookie)
        {
            // "*" marks a cookie that Get(Uri) matches for every host.
            if (string.IsNullOrEmpty(cookie.Domain)) cookie.Domain = "*";
            if (string.IsNullOrEmpty(cookie.Path)) cookie.Path = "/";
            if (innerDic.ContainsKey(cookie.Name))
            {
                var oldCookie = innerDic[cookie.Name];
                // An existing cookie is replaced only if the newcomer expires no earlier, so a
                // session cookie (Expires at DateTime.MinValue) never replaces a dated one. The
                // event still fires when nothing was replaced.
                if(cookie.Expires>= oldCookie.Expires)
                    innerDic[cookie.Name] = cookie;
            }
            else innerDic[cookie.Name] = cookie;
            if (raiseEvent)
            {
                if (CookieChanged != null) CookieChanged(new Cookie[] { cookie });
            }
        }

        public void Add(IEnumerable<Cookie> cookies)
        {
            raiseEvent = false;
            foreach (var cookie in cookies)
            {
                Add(cookie);
            }
            raiseEvent = true;
            // Raised once with the whole input sequence, including cookies that Add(Cookie) chose
            // not to keep.
            if (CookieChanged != null) CookieChanged(cookies);
        }

        /// <summary>
        /// 添加cookie字符串
        /// </summary>
        /// <param name="cookieStr"></param>
        public void Add(string cookieStr)
        {
            var cookies= Parse(cookieStr);
            Add(cookies);
        }

        public Cookie Get(string name)
        {
            if (innerDic.ContainsKey(name)) return innerDic[name];
            return null;
        }

		public Cookie[] Get(Uri uri)
		{
			List<Cookie> list = new List<Cookie>();
			// Paths are compared against PathAndQuery in lower case, so a cookie path matches
			// regardless of case and the query string counts as part of the path.
			String path = uri.PathAndQuery.ToLower();
			String host = uri.Host.ToLower();
			foreach (var cookie in this)
			{
				// With a leading dot, ".example.com" matches subdomains but not the bare host
				// "example.com", since that host neither equals it nor ends with it.
				string domain = cookie.Domain.ToLower();
				// A suffix match ends at a dot: "example.com" matches "www.example.com", not "badexample.com".
				if (cookie.Domain == "*" || domain == host || host.EndsWith(domain.StartsWith(".") ? domain : "." + domain))
				{
					// Expires at DateTime.MinValue means no expiry was set, so such cookies are
					// never filtered out as expired.
					if (cookie.Expires != DateTime.MinValue)
					{
						if (cookie.Expires < DateTime.Now)
						{
							continue;
						}
					}
					// The path match is a plain prefix test: cookie path "/a" also matches request
					// path "/ab".
					if (cookie.Path == "/" || path.StartsWith(cookie.Path.ToLower())) list.Add(cookie);
				}
			}
			return list.ToArray();
		}

		public Cookie[] Get(HttpRequestParm header)
		{
			return Get(header.Uri);
		}

        public void Add(CookieContainer container)
        {
            var cookies = new List<Cookie>();
            foreach (Cookie c in container.GetCookieEnumator())
            {
                cookies.Add(c);
            }
            Add(cookies);
        }

        public bool ContainsKey(string name)
        {
            return innerDic.ContainsKey(name);
        }

        public System.Collections.Generic.IEnumerator<Cookie> GetEnumerator()
        {
            return innerDic.Values.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return innerDic.Values.GetEnumerator();
        }

        public int Count
        {
            get { return innerDic.Count; }
        }

        /// <summary>
        /// 两个集合的联立，除了name相同的，相关的属性都会被覆盖
        /// </summary>
        /// <param name="cookies"></param>
        public void Union(Cookies cookies)
        {
            // Unlike Add, entries are replaced unconditionally and Domain and Path are not
            // defaulted, so an empty domain stays empty.
            raiseEvent = false;
            foreach (var cookie in cookies)
            {
                innerDic[cookie.Name] = cookie;
            }
            raiseEvent = true;
            if (CookieChanged != null) CookieChanged(cookies);
        }

        public void Clear()
        {
            // No CookieChanged event is raised for clearing.
            innerDic.Clear();
        }

        public void Serialize(System.IO.Stream stream, Serialization.SerializeContext3 context)
        {
            this.Serialize(stream);
        }

        public void DeSerialize(System.IO.Stream stream, Serialization.DeSerializeContext2 context)
        {
            this.DeSerialize(stream);
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="stream"></param>
        public void Serialize(Stream stream)
        {
            long position = StreamHelper.BeginSerialize(stream, 1);
            long firstPos = stream.Position;
            int childCount = 0;            
            // A placeholder for the cookie count, patched once the loop has counted the cookies.
            StreamHelper.Write(stream, 0);
            foreach (Cookie cookie in this.innerDic.Values)
            {
                // The field order here must match DeSerialize exactly, since DeSerialize reads the
                // fields back by position.
                StreamHelper.Write(stream,cookie.Comment);
                StreamHelper.Write(stream,cookie.Discard);
                StreamHelper.Write(stream,cookie.Domain);
                StreamHelper.Write(stream,cookie.Expired);
                StreamHelper.Write(stream,cookie.Expires);
                StreamHelper.Write(stream,cookie.HttpOnly);
                StreamHelper.Write(stream,cookie.Name);
                StreamHelper.Write(stream,cookie.Path);
                StreamHelper.Write(stream,cookie.Port);
                StreamHelper.Write(stream,cookie.Secure);
                StreamHelper.Write(stream,cookie.Value);
                StreamHelper.Write(stream,cookie.Version);
                childCount++;
            }
            // The count is written over the placeholder, then the stream goes back to the end of
            // the data, so EndSerialize records the whole length and leaves the stream after it.
            long endPos = stream.Position;
            stream.Position = firstPos;
            StreamHelper.Write(stream, childCount);
            stream.Position = endPos;
            StreamHelper.EndSerialize(stream, position);
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="stream"></param>
        public void DeSerialize(Stream stream)
        {
            var obj = StreamHelper.BeginDeSerialize(stream);
            int num = StreamHelper.ReadInt32(stream);
            for (int i = 0; i < num; i++)
            {
                var cookie = new Cookie();
                cookie.Comment=StreamHelper.ReadString(stream);
                cookie.Discard=StreamHelper.ReadBoolean(stream);
                cookie.Domain=StreamHelper.ReadString(stream);
                cookie.Expired=StreamHelper.ReadBoolean(stream);
                cookie.Expires=StreamHelper.ReadDateTime(stream); 
                cookie.HttpOnly=StreamHelper.ReadBoolean(stream);
                cookie.Name=StreamHelper.ReadString(stream);
                cookie.Path=StreamHelper.ReadString(stream);
                cookie.Port=StreamHelper.ReadString(stream);
                cookie.Secure=StreamHelper.ReadBoolean(stream);
                cookie.Value=StreamHelper.ReadString(stream);
                cookie.Version=StreamHelper.ReadInt32(stream);
                // Entries are merged into the existing ones by name, with no expiry check and no
                // event; call Clear first to load only the stream's cookies.
                innerDic[cookie.Name] = cookie;
            }
            StreamHelper.EndDeSerialize(stream, obj);
        }

        /// <summary>
        /// 解释cookie字符串(set-cookie)为cookie集合
        /// </summary>
        /// <param name="cookieStr"></param>
        /// <returns></returns>
        public static Cookie[] Parse(string cookieStr)
        {
            string cookieHead = string.Empty;
            var cp = cookieStr;
            // Every ';'-separated block is either a name=value pair or an attribute. Attributes
            // found anywhere in the string apply to all pairs, so "a=1; b=2; Path=/x" gives both
            // cookies the path /x.
            var list0 = cp.Split(';');
            string expires = string.Empty;
            string path = string.Empty;
            string domain = string.Empty;
            string secure = string.Empty;
            string httpOnly = string.Empty;
            string maxAge = string.Empty;
            List<Cookie> cookieList = new List<Cookie>();
            foreach (var block in list0)
            {
                if (string.IsNullOrEmpty(block))
                {
                    continue;
                }
                var detailStr = block.Split('=');
                // Names are trimmed and matched case-insensitively against attribute names, but
                // values keep their surrounding spaces, so "Path= /x" yields " /x".
                var key0 = detailStr[0].Trim();
                var key = key0.ToLower();
                var v = string.Empty;
                if (detailStr.Length > 1)
                {
                    v = detailStr[1];
                    if (detailStr.Length > 2)
                    {//如果cookie里包含=符号
                        // Rejoins a value that contained '=': "t=ab==" splits into
                        // ["t","ab","",""] and is rebuilt as "ab==".
                        for (int i = 2; i < detailStr.Length; i++)
                        {
                            if (detailStr[i] == string.Empty) v += "=";
                            else v += "=" + detailStr[i];
                        }
                    }
                    if (cookieHead != string.Empty) cookieHead += "; ";
                    cookieHead += key0 + "=" + v;
                }
                else
                {
                    if (cookieHead != string.Empty) cookieHead += "; ";
                    cookieHead += block.Trim();
                }
                switch (key)
                {
                    case "expires":
                        expires = v;
                        break;
                    case "path":
                        path = v;
                        break;
                    case "domain":
                        domain = v;
                        break;
                    case "secure":
                        secure = v == string.Empty ? "true" : v;
                        break;
                    case "httponly":
                        httpOnly = v == string.Empty ? "true" : v;
                        break;
                    case "max-age":
                        maxAge = v;
                        break;
                    // A whitespace-only block gives an empty key and is ignored.
                    case "":
                        break;
                    default:
                        // Any key that is not a known attribute is taken as a cookie name, with
                        // Path "/" and Domain "*" until attributes override them.
                        var cookie = new Cookie(key0, v, "/", "*");
                        cookieList.Add(cookie);
                        break;
                }
            }
            foreach (var c in cookieList)
            {
                Cookie x = c;
                if (!string.IsNullOrEmpty(expires)) x.Expires = Oct.ToDateTime(expires);

                if (!string.IsNullOrEmpty(domain)) x.Domain = domain;
                if (!string.IsNullOrEmpty(path)) x.Path = path;
                // Max-Age is applied after Expires, so when both are present Max-Age decides the
                // expiry, counted in seconds from now.
                if (!string.IsNullOrEmpty(maxAge))
                {
                    x.Expires = DateTime.Now.AddSeconds(Oct.ToInt32(maxAge));
                }
                // Convert.ToBoolean accepts only "true" or "false"; a bare "Secure" flag was
                // taken as "true" above.
                if (!string.IsNullOrEmpty(secure)) x.Secure = Convert.ToBoolean(secure);
                if (!string.IsNullOrEmpty(httpOnly)) x.HttpOnly = Convert.ToBoolean(httpOnly);
            }
            return cookieList.ToArray();
        }

        public static Cookies FromCookieStr(string cookieStr)
        {
            // Adding through the bulk overload raises one CookieChanged, which nothing can be
            // subscribed to yet.
            Cookies cs = new Cookies();
            var cookies = Parse(cookieStr);
            cs.Add(cookies);
            return cs;
        }

    }
}
