/*
 * Hands Boo source and a Boo CodeDom provider to an initializer to get an assembly, resolves a
 * Page from it, wires that page to the request, response writer and data directory, then calls
 * OnLoad.
 */
using System.CodeDom.Compiler;
using System.IO;
using Furesoft.Web;
using System.Reflection;
using Mono.Net;
using Boo.Lang.CodeDom;

namespace Boo
{
	public class Language:IScriptLanguage
	{
		public override void Execute (string src, HttpListenerContext p, WebConfig wc, StreamWriter sw)
		{
			CodeDomProvider provider = new BooCodeProvider ();
			Assembly assembly = AssemblyInitializer.Init(provider,src, sw);
			Page page = AssemblyPageResolver.Resolve(assembly);
			page.Response = sw;
			page.Info = new HttpInfo(Get.Create(p),p.Request.Url, wc.DataDir, p);
			// Included files run through a fresh Language with the same writer, so their output
			// lands inline; the path is DataDir plus f with no separator added.
			page.IncludePage = f => new Language().Execute(File.ReadAllText(wc.DataDir + f), p, wc, sw);
			page.Redirect = f => p.Response.Redirect (f);
			// OnLoad comes last so the page sees every member set above.
			page.OnLoad();
		}

		public override string Name {
			get {
				return "Boo";
			}
		}

		public override string Extension {
			get {
				return ".boo";
			}
		}
	}
}
