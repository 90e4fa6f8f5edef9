<%@ Page Title="Adquisiciones" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="AdquisicionesProductosPendientes.aspx.cs" Inherits="SitioPortalProveedoresAdmin.AdquisicionesProductosPendientes" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h4>Solicitudes pendientes de adquisiciones</h4>
    <div class="form-row mb-3">
        <div class="col-md-3">
            <label for="<%= txtNumSolicitud.ClientID %>">Número de solicitud</label>
            <asp:TextBox ID="txtNumSolicitud" runat="server" CssClass="form-control" />
        </div>
        <div class="col-md-3">
            <label for="<%= txtRuc.ClientID %>">Proveedor (RUC o nombre)</label>
            <asp:TextBox ID="txtRuc" runat="server" CssClass="form-control" />
        </div>
        <div class="col-md-3 align-self-end">
            <asp:Button ID="btnBuscar" runat="server" Text="Buscar" CssClass="btn btn-primary" OnClick="btnBuscar_Click" />
            <asp:Button ID="btnLimpiar" runat="server" Text="Limpiar" CssClass="btn btn-secondary" OnClick="btnLimpiar_Click" />
        </div>
    </div>
    <asp:Label ID="lblgvSolicitudes" runat="server" />
    <asp:GridView ID="gvSolicitudes" runat="server" AutoGenerateColumns="false" CssClass="table table-sm table-bordered" OnPreRender="gvSolicitudes_PreRender">
        <Columns>
            <asp:TemplateField HeaderText="Acciones">
                <ItemTemplate>
                    <asp:ImageButton ID="btnVisualizar" runat="server" ImageUrl="~/images/ver.svg" AlternateText="Ver" OnClick="btnVisualizar_Click" />
                </ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="sa_idsolicitud" HeaderText="Solicitud" />
            <asp:BoundField DataField="sa_fecha_solicitud" HeaderText="Fecha" DataFormatString="{0:yyyy-MM-dd}" />
            <asp:BoundField DataField="nombre_comercial" HeaderText="Proveedor" />
            <asp:BoundField DataField="sa_descripcion" HeaderText="Producto" />
            <asp:BoundField DataField="tp_descripcion" HeaderText="Tipo" />
            <asp:BoundField DataField="nombre_comprador" HeaderText="Comprador" />
            <asp:BoundField DataField="sa_estado_administrador" HeaderText="Estado" />
        </Columns>
    </asp:GridView>
</asp:Content>
