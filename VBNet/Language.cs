/*
 * Runs a VB.NET page source for an HTTP request. It builds an assembly from the source with a
 * VBCodeProvider, resolves a page object from it, wires the page's writer, request info, include
 * and redirect callbacks, then calls the page's load handler.
 */
using System.IO;
using Furesoft.Web;
using Mono.Net;
using Microsoft.VisualBasic;

namespace VBNet
{
    public class Language : IScriptLanguage
    {
        #region IScriptLanguage Members

        public override void Execute(string src, HttpListenerContext p,
            WebConfig wc, StreamWriter sw)
        {
            #region Init
            VBCodeProvider provider = new VBCodeProvider();
            var assembly = AssemblyInitializer.Init(provider, src, sw);
            #endregion
            #region Furesoft.Web Stuff
            var page = AssemblyPageResolver.Resolve(assembly);
            page.Response = sw;
            page.Info = new HttpInfo(Get.Create(p), p.Request.Url, wc.DataDir, p);
            // Include paths are appended to DataDir by plain concatenation, and a fresh Language
            // runs them with the same context and writer, so their output lands inline.
            page.IncludePage = (f) => new Language().Execute(File.ReadAllText(wc.DataDir + f),
                 p, wc, sw);
            page.Redirect = f => p.Response.Redirect(f);
            #endregion
            #region Pageload
            // Runs only after every page property above is set.
            page.OnLoad();
            #endregion
        }

        public override string Name
        {
            get { return "VBNet"; }
        }

        public override string Extension
        {
            get { return ".vb"; }
        }

        #endregion
    }
}
