<%@ Application CodeBehind="Global.asax.cs" Inherits="SitioPortalProveedoresAdmin.Global" Language="C#" %>
