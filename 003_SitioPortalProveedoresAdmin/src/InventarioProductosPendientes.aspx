<%@ Page Title="Inventario" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="InventarioProductosPendientes.aspx.cs" Inherits="SitioPortalProveedoresAdmin.InventarioProductosPendientes" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script>
        // The code-behind calls tabla() after filling the supplier grid; the grid is styled by its CssClass.
        function tabla() { }
    </script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h4>Solicitudes pendientes del análisis de inventario</h4>
    <div class="form-row mb-3">
        <div class="col-md-2">
            <label>Fecha desde</label>
            <asp:TextBox ID="txtFechaDesde" runat="server" placeholder="aaaa-mm-dd" CssClass="form-control" />
            <asp:Label ID="mensajeFechaDesde" runat="server" CssClass="small" />
        </div>
        <div class="col-md-2">
            <label>Fecha hasta</label>
            <asp:TextBox ID="txtFechaHasta" runat="server" placeholder="aaaa-mm-dd" CssClass="form-control" />
            <asp:Label ID="mensajeFechaHasta" runat="server" CssClass="small" />
        </div>
        <div class="col-md-2 align-self-end">
            <asp:Button ID="btnBuscar" runat="server" Text="Buscar" CssClass="btn btn-primary" OnClick="btnBuscar_Click" />
        </div>
        <div class="col-md-3">
            <label>Proveedor</label>
            <div class="input-group">
                <asp:TextBox ID="txtProveedor" runat="server" ReadOnly="true" CssClass="form-control" />
                <div class="input-group-append"><asp:LinkButton ID="LinkButton2" runat="server" Text="..." CssClass="btn btn-outline-secondary" OnClick="btnAbrir_Dialogo" /></div>
            </div>
            <asp:Label ID="lblRuc" runat="server" CssClass="small text-muted" />
        </div>
    </div>
    <asp:Label ID="lblgvSolicitudes" runat="server" />
    <asp:GridView ID="gvSolicitudes" runat="server" AutoGenerateColumns="false" CssClass="table table-sm table-bordered" OnRowCommand="gvSolicitudes_RowCommand" OnPreRender="gvSolicitudes_PreRender">
        <Columns>
            <asp:TemplateField HeaderText="Acciones">
                <ItemTemplate>
                    <asp:ImageButton ID="btnVisualizar" runat="server" ImageUrl="~/images/ver.svg" AlternateText="Ver" OnClick="btnVisualizar_Click" />
                    <asp:ImageButton ID="btnArchivo" runat="server" ImageUrl="~/images/adjunto.svg" AlternateText="Análisis de inventario" CommandArgument='<%# Container.DataItemIndex %>' />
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
    <div class="modal" id="modalCargaArchivos" tabindex="-1">
        <div class="modal-dialog"><div class="modal-content">
            <div class="modal-header"><h5 class="modal-title">Análisis de inventario</h5></div>
            <div class="modal-body">
                <p><asp:Label ID="Label3" runat="server" Text="Solicitud: " /><asp:Label ID="lblIdSolicitud" runat="server" /></p>
                <p><asp:Label ID="Label4" runat="server" Text="Archivo cargado: " /><asp:Label ID="lblNombreArchivo" runat="server" /></p>
                <asp:Label ID="lblIndex" runat="server" style="display: none" />
                <asp:FileUpload ID="archivoUpload" runat="server" CssClass="form-control-file" accept=".pdf,.doc,.docx" />
                <small class="text-muted">.pdf, .doc o .docx de hasta 2 MB</small><br />
                <asp:Label ID="mensajeDocumento" runat="server" />
            </div>
            <div class="modal-footer">
                <button type="button" class="btn btn-secondary" data-dismiss="modal">Cancelar</button>
                <asp:LinkButton ID="btUpload" runat="server" Text="Cargar" CssClass="btn btn-primary" OnClick="btUpload_Click" />
            </div>
        </div></div>
    </div>
    <div class="modal" id="modalCargado" tabindex="-1">
        <div class="modal-dialog"><div class="modal-content">
            <div class="modal-body">El análisis de inventario se ha cargado.</div>
            <div class="modal-footer"><button type="button" class="btn btn-primary" data-dismiss="modal">Aceptar</button></div>
        </div></div>
    </div>
</asp:Content>
