/*
 * Runs once when the application starts: registers all MVC areas first, then adds the
 * application's routes to the global route table.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace SitioPortalProveedoresAdmin
{
    public class Global : HttpApplication
    {
        void Application_Start(object sender, EventArgs e)
        {
            // Code that runs on application startup
            AreaRegistration.RegisterAllAreas();
            RouteConfig.RegisterRoutes(RouteTable.Routes);
        }
    }
}
