using System.CodeDom;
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
			CodeDomProvider code = new BooCodeProvider ();
			Assembly da = AssemblyInitializer.Init(code,src, sw);
			Page pp = AssemblyPageResolver.Resolve(da);
			pp.Response = sw;
			pp.Info = new HttpInfo(Get.Create(p),p.Request.Url, wc.DataDir, p);
			// Included pages are compiled and run by a fresh Language with the same context,
			// config and writer, and the name is joined to DataDir by plain string concatenation.
			pp.IncludePage = f => new Language().Execute(File.ReadAllText(wc.DataDir + f), p, wc, sw);
			pp.Redirect = f => p.Response.Redirect (f);
			// Runs only after Response, Info, IncludePage and Redirect are set.
			pp.OnLoad();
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
