using System.Collections.Generic;
using Mono.Net;

namespace Furesoft.Web
{
    /// <summary>
    /// The query values of a request, by name.
    /// </summary>
    public class Get : Dictionary<string, string>
    {
        public static Get Create(HttpListenerContext p)
        {
            var get = new Get();
            foreach (string key in p.Request.QueryString)
            {
                if (key != null)
                    get[key] = p.Request.QueryString[key];
            }
            return get;
        }
    }
}
