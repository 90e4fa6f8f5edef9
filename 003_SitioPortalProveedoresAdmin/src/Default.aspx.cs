/*
 * Sends every request for the default page straight to the login page, rendering nothing itself.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SitioPortalProveedoresAdmin
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           
            // This one-argument redirect also ends the response, so no further page processing
            // runs.
            Response.Redirect("Login.aspx");            
        }
    }
}
