/*
 * Extension methods that join cookies into header text and read, clear or merge a CookieContainer.
 * GetCookieEnumator walks the container's private fields through AssemblyHelper. ToCookieDic,
 * GetCookieHeader and GetCookieCollection are all built on that walk.
 */
using System.Collections;
using System.Collections.Generic;
using System.Net;
using PelmeRia.Util;

public static class ____CookieHelper
{
    public static string GetString(this IEnumerable<Cookie> cookies)
    {
        string str = string.Empty;
        foreach (var cookie in cookies)
        {
            // Pairs are joined with "; ", as in "a=1; b=2", whereas GetCookieHeader joins them
            // with ";" and no space.
            if (str != string.Empty) str += "; ";
            str += ___Helper.fm("{0}={1}", cookie.Name, cookie.Value);
        }
        return str;
    }

    public static IEnumerable GetCookieEnumator(this CookieContainer cookies)
    {
        // This depends on the container's private field names: a domain table whose values each
        // hold a sorted list of CookieCollection objects.
        var jar = (Hashtable)AssemblyHelper.GetFieldValue(cookies, "m_domainTable");
        // Being an iterator, this reads the fields lazily, only as the caller enumerates.
        foreach (DictionaryEntry item in jar)
        {
            SortedList list = (SortedList)AssemblyHelper.GetFieldValue(item.Value, "m_list");
            foreach (CookieCollection cc in list.Values)
            {//find cookie
                foreach (Cookie c in cc)
                {
                    yield return c;
                }
            }
        }
    }
    public static Dictionary<string, Cookie> ToCookieDic(this CookieContainer cookies)
    {
        // A null container yields null here, while GetCookieHeader gives an empty string and
        // GetCookieCollection an empty collection.
        if (cookies == null) return null;
        Dictionary<string, Cookie> dic = new Dictionary<string, Cookie>();
        foreach (Cookie cookie in cookies.GetCookieEnumator())
        {
            // Same-named cookies from different domains collapse into one entry; the last one
            // enumerated wins.
            dic[cookie.Name] = cookie;
        }
        return dic;
    }

    /// <summary>
    /// 清空容器
    /// </summary>
    /// <param name="cookies"></param>
    public static void Clear(this CookieContainer cookies)
    {
        Hashtable dic = (Hashtable)AssemblyHelper.GetFieldValue(cookies, "m_domainTable");
        foreach (DictionaryEntry item in dic)
        {
            SortedList list = (SortedList)AssemblyHelper.GetFieldValue(item.Value, "m_list");
            // Each domain's list is emptied while the table is still being enumerated. The table
            // itself is cleared only after the loop, since clearing it inside would break the
            // enumeration.
            list.Clear();
        }
        // The container's own count is reset by hand, because the cookies were removed directly
        // from its fields rather than through the container.
        AssemblyHelper.SetFieldValue(cookies, "m_count", 0);
        dic.Clear();
    }

    public static void Add(this CookieContainer cookies, string name, string value, string domain = "www.baidu.com")
    {
        Cookie cookie = new Cookie(name, value, "/", domain);
        cookies.Add(cookie);
    }
    /// <summary>
    /// 联合
    /// </summary>
    /// <param name="cookies"></param>
    /// <param name="cookieDic"></param>
    public static void Union(this CookieContainer cookies, Dictionary<string, Cookie> cookieDic)
    {
        if (cookieDic != null)
        {
            foreach (var item in cookieDic.Values)
            {
                cookies.Add(item);
            }
        }
    }

    public static string GetCookieHeader(this CookieContainer cookies)
    {
        if (cookies == null) return string.Empty;
        string cookieStr = string.Empty;
        foreach (Cookie c in cookies.GetCookieEnumator())
        {//find cookie
            if (cookieStr!=string.Empty) cookieStr += ";";
            cookieStr += c.Name + "=" + c.Value;
        }

        return cookieStr;
    }

    /// <summary>
    /// 从容器里获取cookie集合
    /// </summary>
    /// <param name="cookies"></param>
    /// <returns></returns>
    public static CookieCollection GetCookieCollection(this CookieContainer cookies)
    {
        if (cookies == null) return new CookieCollection();
        CookieCollection c = new CookieCollection();
        foreach (Cookie cookie in cookies.GetCookieEnumator())
        {
            c.Add(cookie);
        }
        return c;
    }

    public static string GetCookieHeader(this CookieCollection cookies)
    {
        string cookieStr = string.Empty;
        foreach (Cookie c in cookies)
        {//find cookie
            if (cookieStr != string.Empty) cookieStr += ";";
            cookieStr += c.Name + "=" + c.Value;
        }
        return cookieStr;
    }
}
