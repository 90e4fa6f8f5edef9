<%@ Page Title="Menú" Language="C#" MasterPageFile="~/MasterPage.master" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Empleado"] == null)
            Response.Redirect("Login.aspx");
    }
</script>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h4>Bienvenido</h4>
    <p>Elija una opción del menú.</p>
</asp:Content>
