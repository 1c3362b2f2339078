using System;
using System.Collections.Generic;
using System.Web;

namespace PelmeRia
{
    public class PelmeRiaContext
    {
        private static PelmeRiaContext _default = new PelmeRiaContext(null);
        public static PelmeRiaContext Current
        {
            get
            {
                // Outside a request, or with no user, every caller shares one default instance.
                if (HttpContext.Current == null || HttpContext.Current.User == null)
                {
                    return _default;
                }
                else
                {
                    // One context per request, kept in the request's Items, so two requests never
                    // share one, not even of the same user or of anonymous visitors (empty name).
                    var items = HttpContext.Current.Items;
                    if (!items.Contains(typeof(PelmeRiaContext)))
                    {
                        items[typeof(PelmeRiaContext)] = new PelmeRiaContext(HttpContext.Current);
                    }
                    return (PelmeRiaContext)items[typeof(PelmeRiaContext)];
                }
            }
        }
        public HttpContext HttpContext { get; private set; }
        public String CurrentUser { get; set; }

        private PelmeRiaContext(HttpContext context)
        {
            HttpContext = context;
        }

    }
}
