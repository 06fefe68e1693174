/*
 * Runs a C# page. It compiles the source in memory and creates the first concrete Page subclass it
 * finds. It then points the page's output writer, request info, include and redirect actions at
 * the current request, and calls OnLoad.
 */
using System;
using System.IO;
using Furesoft.Web;
using Mono.Net;
using Microsoft.CSharp;

namespace CSharp
{
    public class Language : IScriptLanguage
    {
        public override void Execute(string src, HttpListenerContext p, WebConfig wc, StreamWriter sw)
        {
            // On a compile error, the compiler's messages are already in sw when the exception
            // reaches the server's error handler.
            var assembly = AssemblyInitializer.Init(new CSharpCodeProvider(), src, sw);
            var page = AssemblyPageResolver.Resolve(assembly);
            page.Response = sw;
            // An included page runs with the same context and writer, so its output lands where
            // the call is made.
            page.Info = new HttpInfo(Get.Create(p), p.Request.Url, wc.DataDir, p);
            page.IncludePage = f => new Language().Execute(File.ReadAllText(wc.DataDir + f), p, wc, sw);
            page.Redirect = f => p.Response.Redirect(f);
            page.OnLoad();
        }

        public override string Name
        {
            get { return "CSharp"; }
        }

        public override string Extension
        {
            get { return ".cs"; }
        }
    }
}
