<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="SitioPortalProveedoresAdmin.Default" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Portal de proveedores</title></head>
<body><form id="form1" runat="server"></form></body>
</html>
