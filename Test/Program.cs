using Furesoft.Web;
using System;
using System.Windows.Forms;

namespace Test
{
    class Program
    {
        static void Main(string[] args)
        {
            WebServer server = WebServer.Open("server://127.0.0.1:8080/");

            // set the web config
            server.WebConfig.DataDir = Application.StartupPath + @"\Data\";
            // Registered before Start so pages are handled from the first request.
            server.WebConfig.ScriptingLanguages.Add(new CSharp.Language());
            server.WebConfig.ScriptingLanguages.Add(new VBNet.Language());
            server.WebConfig.ScriptingLanguages.Add(new Python.Language());
            server.WebConfig.ScriptingLanguages.Add(new ECLang.Language());
            server.WebConfig.ScriptingLanguages.Add(new Boo.Language());
            server.WebConfig.ScriptingLanguages.Add(new JScriptNet.Language());
            server.WebConfig.ScriptingLanguages.Add(new Scheme.Language());
            server.Start();

            Console.WriteLine("A test webserver.");
            // Holds Main open until a key is pressed, so the program does not exit right after
            // Start.
            Console.ReadKey();
        }
    }
}
