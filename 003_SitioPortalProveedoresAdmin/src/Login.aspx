<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="SitioPortalProveedoresAdmin.Login" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Portal de proveedores - Ingreso</title>
    <link href="Content/bootstrap.min.css" rel="stylesheet" />
</head>
<body>
    <form id="form1" runat="server" class="container mt-5" style="max-width: 24rem">
        <h4 class="mb-3">Portal de proveedores - Administración</h4>
        <div class="form-group">
            <label for="txtUsuario">Usuario</label>
            <asp:TextBox ID="txtUsuario" runat="server" CssClass="form-control" />
        </div>
        <div class="form-group">
            <label for="txtClave">Contraseña</label>
            <asp:TextBox ID="txtClave" runat="server" TextMode="Password" CssClass="form-control" />
        </div>
        <asp:Button ID="btnIngresar" runat="server" Text="Ingresar" CssClass="btn btn-primary" OnClick="btnIngresar_Click" />
        <asp:Label ID="lblMensaje" runat="server" CssClass="d-block text-danger mt-3" />
    </form>
</body>
</html>
