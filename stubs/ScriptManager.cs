// Stand-in for the two System.Web.Extensions members that 018's Global.asax.cs calls
// (ScriptManager.ScriptResourceMapping and ScriptResourceDefinition). Mono's System.Web.Extensions
// lacks them, so this file is compiled into the 018 build in place of that reference. It keeps the
// registered definitions by name; Mono's validators don't read them.
using System.Collections.Generic;

namespace System.Web.UI
{
    public class ScriptManager
    {
        private static readonly ScriptResourceMapping mapping = new ScriptResourceMapping();

        public static ScriptResourceMapping ScriptResourceMapping
        {
            get { return mapping; }
        }
    }

    public class ScriptResourceMapping
    {
        private readonly Dictionary<string, ScriptResourceDefinition> definitions =
            new Dictionary<string, ScriptResourceDefinition>();

        public void AddDefinition(string name, ScriptResourceDefinition definition)
        {
            definitions[name] = definition;
        }
    }

    public class ScriptResourceDefinition
    {
        public string Path { get; set; }
        public string DebugPath { get; set; }
        public string CdnPath { get; set; }
        public string CdnDebugPath { get; set; }
    }
}
