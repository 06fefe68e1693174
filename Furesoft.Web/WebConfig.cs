using System.Collections.Generic;

namespace Furesoft.Web
{
    public class WebConfig
    {
        /// <summary>
        /// The folder the server serves; a request's path is joined to it as it is, so it ends
        /// with a separator.
        /// </summary>
        public string DataDir { get; set; }

        public List<IScriptLanguage> ScriptingLanguages { get; private set; }

        public WebConfig()
        {
            ScriptingLanguages = new List<IScriptLanguage>();
        }
    }
}
