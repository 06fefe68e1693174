/*
 * Compiles JScript page source with the JScript code provider, resolves a page object from the
 * resulting assembly, gives it the response writer, request info, include and redirect callbacks,
 * then calls its load handler.
 */
using System.IO;
using Furesoft.Web;
using Mono.Net;
using Microsoft.JScript;

namespace JScriptNet
{
	public class Language : IScriptLanguage
	{
		public override void Execute(string src, HttpListenerContext p, WebConfig wc, StreamWriter sw)
		{
			var provider = new JScriptCodeProvider();
			var assembly = AssemblyInitializer.Init(provider, src, sw);
			var page = AssemblyPageResolver.Resolve(assembly);
			page.Response = sw;
			page.Info = new HttpInfo(Get.Create(p), p.Request.Url, wc.DataDir, p);
			// Each include runs a new Language on the file at DataDir plus the given name, writing
			// to the same StreamWriter, so the included output lands in the current response.
			page.IncludePage = (f) => new Language().Execute(File.ReadAllText(wc.DataDir + f), p, wc, sw);
			page.Redirect = (f) => p.Response.Redirect(f);
			page.OnLoad();
		}
		
		public override string Name {
			get {
				return "JScriptNet";
			}
		}
		
		public override string Extension {
			get {
				return ".jsn";
			}
		}
	}
}
