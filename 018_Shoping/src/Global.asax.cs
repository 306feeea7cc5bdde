/*
 * Hooks the application lifecycle. Only Application_Start does work: it registers a script
 * resource named "jquery" with ScriptManager so that pages can refer to jQuery by that name. The
 * session, request, error and end handlers are empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.SessionState;

namespace Shoping
{
    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            // Runs once per application start; ScriptManager uses the local Path or DebugPath
            // unless its EnableCdn is set, and then it uses the CDN paths.
            ScriptManager.ScriptResourceMapping.AddDefinition("jquery", new ScriptResourceDefinition
            {
                Path = "~/scripts/jquery-3.6.3.js",
                DebugPath = "~/scripts/jquery-3.6.3.js",
                CdnPath = "http://ajax.aspnetcdn.com/ajax/jQuery/jquery-3.6.3.js",
                CdnDebugPath = "http://ajax.aspnetcdn.com/ajax/jQuery/jquery-3.6.3.js"
            });//加载jQuery资源
        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {

        }

        protected void Session_End(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }
    }
}
