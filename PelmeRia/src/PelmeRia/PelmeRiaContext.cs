using System;
using System.Collections.Generic;
using System.Web;

namespace PelmeRia
{
    public class PelmeRiaContext
    {
        private static PelmeRiaContext _default = new PelmeRiaContext(null);
        private static Dictionary<string, PelmeRiaContext> _sessionContext = new Dictionary<string, PelmeRiaContext>();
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
                    string userName = HttpContext.Current.User.Identity.Name;
                    lock (_sessionContext)
                    {
                        // One context per user name, kept for the life of the process. Requests
                        // with the same name share it.
                        if (!_sessionContext.ContainsKey(userName))
                        {
                            _sessionContext.Add(userName, new PelmeRiaContext(HttpContext.Current));
                        }
                        // Rebound on every access so HttpContext always points at the latest
                        // request for that user.
                        _sessionContext[userName].HttpContext = HttpContext.Current;
                        return _sessionContext[userName];
                    }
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
