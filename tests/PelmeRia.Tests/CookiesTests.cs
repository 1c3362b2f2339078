/*
 * Exercises the Cookies jar and the CookieContainer helpers from the caller's side. Set-Cookie
 * text is parsed into Cookie objects and stored in a jar that filters by host, path and expiry.
 * The jar merges cookies and raises change events, and it writes to and reads back from a stream.
 * Several assertions show which cookie wins when two share a name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using PelmeRia.Util;
using Xunit;

namespace PelmeRia.Tests
{
    public class CookiesTests
    {
        /// <summary>
        /// Two years ahead at noon UTC, so cookies using it stay unexpired whenever the tests run;
        /// Later is its RFC 1123 text, the date form Set-Cookie uses.
        /// </summary>
        static readonly DateTime LaterDate = new DateTime(DateTime.UtcNow.Year + 2, 6, 15, 12, 0, 0, DateTimeKind.Utc);
        static readonly string Later = LaterDate.ToString("R");

        [Fact]
        public void SetCookieTextIsParsedWithItsAttributes()
        {
            // Attributes after the pairs apply to every cookie in the text, and only the first '='
            // splits a pair, so b keeps the value x==.
            Cookie[] cookies = Cookies.Parse("a=1; b=x==; path=/x; domain=.h.com; expires=" + Later);
            Assert.Equal(new[] { "a", "b" }, cookies.Select(c => c.Name));
            Assert.Equal("x==", cookies[1].Value);
            foreach (Cookie c in cookies)
                Assert.Equal("/x .h.com " + LaterDate.Year, c.Path + " " + c.Domain + " " + c.Expires.Year);

            // max-age wins over expires.
            Cookie aged = Cookies.Parse("c=3; expires=" + Later + "; max-age=60")[0];
            // An expiry near now plus 60 seconds shows that max-age replaced the far-off expires
            // date; the ten-second margin covers the time between parsing and this check.
            Assert.InRange(aged.Expires, DateTime.Now.AddSeconds(50), DateTime.Now.AddSeconds(70));
        }

        [Fact]
        public void BareSecureAndHttpOnlyFlagsMeanTrue()
        {
            Cookie cookie = Cookies.Parse("a=1; Secure; HttpOnly")[0];
            Assert.True(cookie.Secure);
            Assert.True(cookie.HttpOnly);
        }

        [Fact]
        public void CookiesAreFoundByDomainPathAndExpiry()
        {
            var jar = new Cookies();
            jar.Add("a=1; path=/x; domain=h.com");
            jar.Add("b=2; domain=other.com");
            jar.Add("c=3");
            jar.Add("d=4; expires=Fri, 15 Jun 2001 12:00:00 GMT");
            jar.Add("e=5; path=/y");
            Assert.Equal(new[] { "a", "c" }, jar.Get(new Uri("http://www.h.com/X/y")).Select(c => c.Name).OrderBy(n => n));
            // A host that only ends with the domain's text is another site.
            Assert.Equal(new[] { "c" }, jar.Get(new Uri("http://badh.com/x")).Select(c => c.Name));
        }

        [Fact]
        public void UnionOverwritesByNameAndChangesAreReported()
        {
            var jar = Cookies.FromCookieStr("a=1; b=2");
            var changed = new List<string>();
            jar.CookieChanged += cookies => changed.AddRange(cookies.Select(c => c.Name));
            jar.Union(Cookies.FromCookieStr("b=3; c=4"));
            Assert.Equal("1 3 4", string.Join(" ", jar.OrderBy(c => c.Name).Select(c => c.Value)));
            jar.Add("d=5; e=6");
            jar.Add(new Cookie("a", "7"));
            // Union reports only b and c, the overwritten and the new cookie, not the unchanged a;
            // both Add overloads report too, in call order.
            Assert.Equal(new[] { "b", "c", "d", "e", "a" }, changed);

            // A cookie that expires sooner than the one kept under its name is not taken.
            jar.Add("f=1; expires=" + Later);
            jar.Add("f=2; expires=Fri, 15 Jun 2001 12:00:00 GMT");
            Assert.Equal("1", jar.Get("f").Value);
        }

        [Fact]
        public void SerializedCookiesReadBackAndTheStreamGoesOnAfterThem()
        {
            var jar = new Cookies();
            jar.Add("a=1; path=/x; domain=h.com; expires=" + Later);
            jar.Add("b=2");
            var stream = new MemoryStream();
            jar.Serialize(stream);
            // The marker written after the jar checks that DeSerialize reads exactly the bytes
            // Serialize wrote and leaves the stream positioned just past them.
            stream.Write(12345);
            stream.Position = 0;

            var back = new Cookies();
            back.DeSerialize(stream);
            Assert.Equal(12345, stream.ReadInt32());
            Cookie a = back.Get("a");
            Assert.Equal("1 /x h.com", a.Value + " " + a.Path + " " + a.Domain);
            Assert.Equal(jar.Get("a").Expires, a.Expires);
            Assert.Equal("2", back.Get("b").Value);
        }

        [Fact]
        public void CookieContainersAreReadAndClearedThroughTheirTable()
        {
            var container = new CookieContainer();
            container.Add("a", "1", "h.com");
            container.Add(new Uri("http://other.com/p"), new Cookie("b", "2"));
            Assert.Equal(new[] { "a", "b" }, container.ToCookieDic().Keys.OrderBy(k => k));
            // The header joins pairs with ';' and no space, so splitting yields the exact
            // name=value strings.
            Assert.Equal(new[] { "a=1", "b=2" }, container.GetCookieHeader().Split(';').OrderBy(s => s));
            var jar = new Cookies();
            jar.Add(container);
            Assert.Equal(2, jar.Count);

            container.Clear();
            Assert.Equal(0, container.Count);
            Assert.Empty(container.ToCookieDic());
            Assert.Equal("", container.GetCookieHeader());
        }
    }
}
