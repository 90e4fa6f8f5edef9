/*
 * Adds one global MVC filter so that HandleErrorAttribute handles unhandled exceptions from any
 * action.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.UI;

namespace SitioPortalProveedoresAdmin.App_Start
{
    public class FilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }
    }
}
