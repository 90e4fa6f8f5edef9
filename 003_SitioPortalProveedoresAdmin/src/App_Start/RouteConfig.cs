using System.Web.Mvc;
using System.Web.Routing;

namespace SitioPortalProveedoresAdmin
{
    public class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            // The site is Web Forms pages only: no route but leaving handler (.axd) requests alone.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
        }
    }
}
