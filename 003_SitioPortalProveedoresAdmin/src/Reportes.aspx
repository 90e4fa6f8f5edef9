<%@ Page Title="Reportes" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="Reportes.aspx.cs" Inherits="SitioPortalProveedoresAdmin.Reportes" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script>
        // The code-behind calls tabla() after filling the supplier grid; the grid is styled by its CssClass.
        function tabla() { }
    </script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h4>Reporte de solicitudes de productos</h4>
    <div class="form-row mb-2">
        <div class="col-md-2">
            <label>Año</label>
            <asp:DropDownList ID="cAnio" runat="server" CssClass="form-control" />
        </div>
        <div class="col-md-2">
            <label>Mes</label>
            <asp:DropDownList ID="cMes" runat="server" CssClass="form-control">
                <asp:ListItem Value="0">Todos</asp:ListItem>
                <asp:ListItem Value="1">Enero</asp:ListItem>
                <asp:ListItem Value="2">Febrero</asp:ListItem>
                <asp:ListItem Value="3">Marzo</asp:ListItem>
                <asp:ListItem Value="4">Abril</asp:ListItem>
                <asp:ListItem Value="5">Mayo</asp:ListItem>
                <asp:ListItem Value="6">Junio</asp:ListItem>
                <asp:ListItem Value="7">Julio</asp:ListItem>
                <asp:ListItem Value="8">Agosto</asp:ListItem>
                <asp:ListItem Value="9">Septiembre</asp:ListItem>
                <asp:ListItem Value="10">Octubre</asp:ListItem>
                <asp:ListItem Value="11">Noviembre</asp:ListItem>
                <asp:ListItem Value="12">Diciembre</asp:ListItem>
            </asp:DropDownList>
        </div>
        <div class="col-md-3">
            <label id="P1" runat="server">Nombre del producto</label>
            <asp:TextBox ID="txtNombreProducto" runat="server" CssClass="form-control" />
        </div>
        <div class="col-md-3">
            <label id="P2" runat="server">Tipo de producto</label>
            <asp:DropDownList ID="ddlProducto" runat="server" CssClass="form-control" />
        </div>
    </div>
    <div class="form-row mb-3">
        <div class="col-md-3">
            <label>Proveedor</label>
            <div class="input-group">
                <asp:TextBox ID="txtProveedor" runat="server" ReadOnly="true" CssClass="form-control" />
                <div class="input-group-append"><asp:LinkButton ID="btnAbrir" runat="server" Text="..." CssClass="btn btn-outline-secondary" OnClick="btnAbrir_Dialogo" /></div>
            </div>
            <asp:Label ID="lblRuc" runat="server" CssClass="small text-muted" />
        </div>
        <div class="col-md-3">
            <label id="P3" runat="server">Estado</label>
            <asp:DropDownList ID="ddlEstadoAdministrador" runat="server" CssClass="form-control" />
        </div>
        <div class="col-md-2">
            <label id="P4" runat="server">Número de solicitud</label>
            <asp:TextBox ID="txtNumeroSolicitud" runat="server" CssClass="form-control" />
        </div>
        <div class="col-md-2">
            <label id="P5" runat="server">Comprador</label>
            <asp:DropDownList ID="ddlComprador" runat="server" CssClass="form-control" />
        </div>
        <div class="col-md-2 align-self-end">
            <asp:Button ID="btnBuscar" runat="server" Text="Buscar" CssClass="btn btn-primary" OnClick="btnBuscar_Click" />
        </div>
    </div>
    <div id="mensajeSolicitudes" runat="server"><asp:Label ID="lblgvSolicitudes" runat="server" /></div>
    <div id="cabeceraTabla" runat="server" class="mb-2">
        <asp:ImageButton ID="btnExportarExcel" runat="server" ImageUrl="~/images/excel.svg" AlternateText="Exportar a Excel" OnClick="btnExportarExcel_Click" />
    </div>
    <asp:GridView ID="gvSolicitudes" runat="server" AutoGenerateColumns="false" CssClass="table table-sm table-bordered" OnPreRender="gvSolicitudes_PreRender">
        <Columns>
            <asp:TemplateField HeaderText="Acciones">
                <ItemTemplate>
                    <asp:ImageButton ID="btnVisualizar" runat="server" ImageUrl="~/images/ver.svg" AlternateText="Ver" OnClick="btnVisualizar_Click" />
                    <asp:ImageButton ID="btnDescargar" runat="server" ImageUrl="~/images/descargar.svg" AlternateText="Análisis de inventario" OnClick="btnDescargar_Click" />
                </ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="sa_idsolicitud" HeaderText="Solicitud" />
            <asp:BoundField DataField="sa_fecha_solicitud" HeaderText="Fecha" DataFormatString="{0:yyyy-MM-dd}" />
            <asp:BoundField DataField="nombre_comercial" HeaderText="Proveedor" />
            <asp:BoundField DataField="sa_descripcion" HeaderText="Producto" />
            <asp:BoundField DataField="tp_descripcion" HeaderText="Tipo" />
            <asp:BoundField DataField="nombre_comprador" HeaderText="Comprador" />
            <asp:BoundField DataField="sa_estado" HeaderText="Estado proveedor" />
            <asp:BoundField DataField="sa_estado_administrador" HeaderText="Estado" />
            <asp:BoundField DataField="sa_codigo" HeaderText="Código" />
        </Columns>
    </asp:GridView>

    <asp:ScriptManager ID="scriptmanager1" runat="server" EnablePartialRendering="false" />
    <div class="modal" id="modalBusqueda" tabindex="-1">
        <div class="modal-dialog modal-lg"><div class="modal-content">
            <div class="modal-header"><h5 class="modal-title">Buscar proveedor</h5></div>
            <div class="modal-body">
                <asp:UpdatePanel ID="upRbOpcionesBusqueda" runat="server"><ContentTemplate>
                    <asp:RadioButtonList ID="rbOpcionesBusqueda" runat="server" RepeatDirection="Horizontal" CellPadding="4" AutoPostBack="true" OnSelectedIndexChanged="Seleccion_Busqueda">
                        <asp:ListItem Value="1" Selected="True">Razón social</asp:ListItem>
                        <asp:ListItem Value="2">Identificación</asp:ListItem>
                        <asp:ListItem Value="3">Nombre comercial</asp:ListItem>
                    </asp:RadioButtonList>
                </ContentTemplate></asp:UpdatePanel>
                <asp:UpdatePanel ID="uptxtProveedorBus" runat="server"><ContentTemplate>
                    <div class="form-inline my-2">
                        <asp:TextBox ID="txtProveedorBus" runat="server" MaxLength="100" CssClass="form-control mr-2" OnTextChanged="txtProveedorBus_TextChanged" />
                        <asp:Button ID="btnBuscarProv" runat="server" Text="Buscar" CssClass="btn btn-primary" OnClick="btn_BuscarProveedor" />
                    </div>
                </ContentTemplate></asp:UpdatePanel>
                <asp:GridView ID="gvProveedores" runat="server" AutoGenerateColumns="false" CssClass="table table-sm" OnRowCommand="gvProveedores_RowCommand">
                    <Columns>
                        <asp:TemplateField HeaderText="Tipo"><ItemTemplate><asp:Button ID="linkTipo" runat="server" Text='<%# Eval("tipo_idproveedor") %>' CommandName="seleccionar" CommandArgument='<%# Container.DataItemIndex %>' CssClass="btn btn-link p-0" /></ItemTemplate></asp:TemplateField>
                        <asp:TemplateField HeaderText="Identificación"><ItemTemplate><asp:Button ID="linkId" runat="server" Text='<%# Eval("numero_idproveedor") %>' CommandName="seleccionar" CommandArgument='<%# Container.DataItemIndex %>' CssClass="btn btn-link p-0" /></ItemTemplate></asp:TemplateField>
                        <asp:TemplateField HeaderText="Razón social"><ItemTemplate><asp:Button ID="linkRazon" runat="server" Text='<%# Eval("nombre_razon") %>' CommandName="seleccionar" CommandArgument='<%# Container.DataItemIndex %>' CssClass="btn btn-link p-0" /></ItemTemplate></asp:TemplateField>
                        <asp:TemplateField HeaderText="Nombre comercial"><ItemTemplate><asp:Button ID="linkComercial" runat="server" Text='<%# Eval("nombre_comercial") %>' CommandName="seleccionar" CommandArgument='<%# Container.DataItemIndex %>' CssClass="btn btn-link p-0" /></ItemTemplate></asp:TemplateField>
                    </Columns>
                </asp:GridView>
            </div>
            <div class="modal-footer"><asp:Button ID="btnCerrar" runat="server" Text="Cerrar" CssClass="btn btn-secondary" OnClick="btnCerrar_Dialogo" /></div>
        </div></div>
    </div>
</asp:Content>
