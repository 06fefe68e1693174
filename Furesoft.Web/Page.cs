using System;
using System.IO;

namespace Furesoft.Web
{
    /// <summary>
    /// A compiled page: the language sets Response, Info, IncludePage and Redirect, then calls
    /// OnLoad.
    /// </summary>
    public abstract class Page
    {
        public StreamWriter Response;
        public HttpInfo Info;
        public Action<string> IncludePage;
        public Action<string> Redirect;

        public abstract void OnLoad();
    }
}
