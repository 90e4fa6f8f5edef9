<%@ Page Title="Revisión de documentos" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="RevisionDocumentos.aspx.cs" Inherits="SitioPortalProveedoresAdmin.RevisionDocumentos" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <style>
        /* Mono marks a disabled list with this class only (no disabled attribute). */
        select.aspNetDisabled { pointer-events: none; background-color: #e9ecef; }
    </style>
    <script>
        // The code-behind calls tabla() after filling the supplier grid; the grid is styled by its CssClass.
        function tabla() { }
    </script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager" runat="server" EnablePartialRendering="false" />
    <h4>Revisión de documentos de proveedores</h4>
    <ajaxToolkit:TabContainer ID="tcDocumentos" runat="server">
        <ajaxToolkit:TabPanel ID="tpAprobacion" runat="server" HeaderText="Aprobación">
            <ContentTemplate>
                <div class="form-row my-2">
                    <div class="col-md-3">
                        <label>Proveedor</label>
                        <asp:DropDownList ID="ddlProveedor" runat="server" CssClass="form-control" AutoPostBack="true" OnSelectedIndexChanged="ddlProveedor_SelectedIndexChanged" />
                    </div>
                    <div class="col-md-2">
                        <label>Laboratorio</label>
                        <asp:DropDownList ID="ddlLaboratorio" runat="server" CssClass="form-control" />
                    </div>
                    <div class="col-md-2">
                        <label>Código EAN</label>
                        <asp:TextBox ID="txtCodigoEan" runat="server" CssClass="form-control" />
                    </div>
                    <div class="col-md-2">
                        <label>Tipo de documento</label>
                        <asp:DropDownList ID="dllTipoDocumento" runat="server" CssClass="form-control" />
                    </div>
                    <div class="col-md-2">
                        <label>Producto</label>
                        <asp:TextBox ID="txtNombreProd" runat="server" CssClass="form-control" />
                    </div>
                    <div class="col-md-1 align-self-end">
                        <asp:ImageButton ID="btnBuscar" runat="server" ImageUrl="~/images/buscar.svg" AlternateText="Buscar" OnClick="btnBuscar_Click" />
                        <asp:ImageButton ID="btnLimpiar" runat="server" ImageUrl="~/images/limpiar.svg" AlternateText="Limpiar" OnClick="btnLimpiar_Click" />
                    </div>
                </div>
                <asp:GridView ID="gvDocumentos" runat="server" AutoGenerateColumns="false" CssClass="table table-sm table-bordered" OnRowDataBound="gvDocumentos_RowDataBound" EmptyDataText="No hay documentos.">
                    <Columns>
                        <asp:BoundField DataField="ad_id" HeaderText="N°" />
                        <asp:BoundField DataField="ad_codigo_ean" HeaderText="Código EAN" />
                        <asp:BoundField DataField="ad_tipo_documento" HeaderText="Tipo de documento" />
                        <asp:BoundField DataField="ad_nombre_producto" HeaderText="Producto" />
                        <asp:BoundField DataField="ad_codigo_documento" HeaderText="Código del documento" />
                        <asp:BoundField DataField="ad_fecha_inicio" HeaderText="Fecha inicio" DataFormatString="{0:yyyy/MM/dd}" />
                        <asp:BoundField DataField="ad_fecha_fin" HeaderText="Fecha fin" DataFormatString="{0:yyyy/MM/dd}" />
                        <asp:BoundField DataField="ad_fecha_extension" HeaderText="Fecha extensión" DataFormatString="{0:yyyy/MM/dd}" />
                        <asp:BoundField DataField="ad_estado" HeaderText="Estado" />
                        <asp:BoundField DataField="ad_razon_rechazo" HeaderText="Motivo de rechazo" />
                        <asp:BoundField DataField="ad_codigo_producto" HeaderText="Código del artículo" />
                        <asp:TemplateField HeaderText="Acciones">
                            <ItemTemplate>
                                <asp:ImageButton ID="btnAprobarDocumento" runat="server" ImageUrl="~/images/aprobar.svg" AlternateText="Aprobar" OnClick="btnAprobarDocumento_Click" />
                                <asp:ImageButton ID="btnRechazarDocumento" runat="server" ImageUrl="~/images/rechazar.svg" AlternateText="Rechazar" OnClick="btnRechazarDocumento_Click" />
                                <asp:ImageButton ID="btnDescargarDocumento" runat="server" ImageUrl="~/images/descargar.svg" AlternateText="Descargar" OnClick="btnDescargarDocumento_Click" />
                            </ItemTemplate>
                        </asp:TemplateField>
                    </Columns>
                </asp:GridView>
            </ContentTemplate>
        </ajaxToolkit:TabPanel>
        <ajaxToolkit:TabPanel ID="tpReporte" runat="server" HeaderText="Reporte">
            <ContentTemplate>
                <div class="form-row my-2">
                    <div class="col-md-3">
                        <label>Proveedor</label>
                        <div class="input-group">
                            <asp:TextBox ID="txtProveedor" runat="server" ReadOnly="true" CssClass="form-control" />
                            <div class="input-group-append"><asp:LinkButton ID="btnBuscarProveedor" runat="server" Text="..." CssClass="btn btn-outline-secondary" OnClick="btnAbrir_Dialogo" /></div>
                        </div>
                        <asp:Label ID="lblRucProveedor" runat="server" CssClass="small text-muted" />
                    </div>
                    <div class="col-md-2">
                        <label>Laboratorio</label>
                        <asp:DropDownList ID="ddlLaboratorio2" runat="server" CssClass="form-control" />
                    </div>
                    <div class="col-md-2">
                        <label>Código EAN</label>
                        <asp:TextBox ID="txtCodigoEan2" runat="server" CssClass="form-control" />
                    </div>
                    <div class="col-md-2">
                        <label>Tipo de documento</label>
                        <asp:DropDownList ID="ddlTipoDocumento2" runat="server" CssClass="form-control" AutoPostBack="true" OnSelectedIndexChanged="ddlTipoDocumento2_SelectedIndexChanged" />
                    </div>
                    <div class="col-md-2">
                        <label>Producto</label>
                        <asp:TextBox ID="txtNombreProducto2" runat="server" CssClass="form-control" />
                    </div>
                    <div class="col-md-1">
                        <label>Estado</label>
                        <asp:DropDownList ID="ddlEstadoDocumento" runat="server" CssClass="form-control">
                            <asp:ListItem Value="">Todos</asp:ListItem>
                            <asp:ListItem>PENDIENTE</asp:ListItem>
                            <asp:ListItem>APROBADO</asp:ListItem>
                            <asp:ListItem>RECHAZADO</asp:ListItem>
                        </asp:DropDownList>
                    </div>
                </div>
                <div class="mb-2">
                    <asp:ImageButton ID="btnBuscar2" runat="server" ImageUrl="~/images/buscar.svg" AlternateText="Buscar" OnClick="btnBuscar2_Click" />
                    <asp:ImageButton ID="btnLimpiar1" runat="server" ImageUrl="~/images/limpiar.svg" AlternateText="Limpiar" OnClick="btnLimpiar_Click" />
                    <asp:ImageButton ID="btnExcel" runat="server" ImageUrl="~/images/excel.svg" AlternateText="Exportar a Excel" OnClick="btnExcel_Click" />
                </div>
                <asp:GridView ID="gvDocumentos2" runat="server" AutoGenerateColumns="false" ShowHeaderWhenEmpty="true" CssClass="table table-sm table-bordered" OnRowDataBound="gvDocumentos2_RowDataBound" EmptyDataText="No hay documentos.">
                    <Columns>
                        <asp:BoundField DataField="ad_codigo" HeaderText="Código" />
                        <asp:BoundField DataField="nombre_razon" HeaderText="Proveedor" />
                        <asp:BoundField DataField="descripcion" HeaderText="Laboratorio" />
                        <asp:BoundField DataField="ad_codigo_ean" HeaderText="Código EAN" />
                        <asp:BoundField DataField="ad_tipo_documento" HeaderText="Tipo de documento" />
                        <asp:BoundField DataField="ad_nombre_producto" HeaderText="Producto" />
                        <asp:BoundField DataField="ad_codigo_documento" HeaderText="Código del documento" />
                        <asp:BoundField DataField="ad_fecha_inicio" HeaderText="Fecha inicio" DataFormatString="{0:yyyy/MM/dd}" />
                        <asp:BoundField DataField="ad_fecha_fin" HeaderText="Fecha fin" DataFormatString="{0:yyyy/MM/dd}" />
                        <asp:BoundField DataField="ad_fecha_extension" HeaderText="Fecha extensión" DataFormatString="{0:yyyy/MM/dd}" />
                        <asp:BoundField DataField="ad_estado" HeaderText="Estado" />
                        <asp:BoundField DataField="ad_dias" HeaderText="Días" />
                        <asp:TemplateField HeaderText="Acciones">
                            <ItemTemplate>
                                <asp:ImageButton ID="btnSolicitarRevision" runat="server" ImageUrl="~/images/solicitar.svg" AlternateText="Solicitar actualización" OnClick="btnSolicitarRevision_Click" />
                            </ItemTemplate>
                        </asp:TemplateField>
                    </Columns>
                </asp:GridView>
            </ContentTemplate>
        </ajaxToolkit:TabPanel>
    </ajaxToolkit:TabContainer>

    <div class="modal" id="modalAprobar" tabindex="-1">
        <div class="modal-dialog"><div class="modal-content">
            <div class="modal-header"><h5 class="modal-title">Aprobar documento</h5></div>
            <asp:UpdatePanel ID="UpdatePanel9" runat="server"><ContentTemplate>
                <div class="modal-body">¿Aprueba la actualización del documento? Se notificará al proveedor.</div>
                <div class="modal-footer">
                    <button type="button" class="btn btn-secondary" data-dismiss="modal">Cancelar</button>
                    <button id="btnAprobar" runat="server" class="btn btn-success" onserverclick="btnAprobar_ServerClick">Aprobar</button>
                </div>
            </ContentTemplate></asp:UpdatePanel>
        </div></div>
    </div>
    <div class="modal" id="modalRechazar" tabindex="-1">
        <div class="modal-dialog"><div class="modal-content">
            <div class="modal-header"><h5 class="modal-title">Rechazar documento</h5></div>
            <asp:UpdatePanel ID="UpdatePanel21" runat="server"><ContentTemplate>
                <div class="modal-body">
                    <label>Motivo</label>
                    <asp:TextBox ID="txtMensajeRechazar" runat="server" TextMode="MultiLine" Rows="3" CssClass="form-control" />
                </div>
                <div class="modal-footer">
                    <button type="button" class="btn btn-secondary" data-dismiss="modal">Cancelar</button>
                    <button id="btnConfirmarRechazar" runat="server" class="btn btn-danger" onserverclick="btnConfirmarRechazar_ServerClick">Rechazar</button>
                </div>
            </ContentTemplate></asp:UpdatePanel>
        </div></div>
    </div>
    <div class="modal" id="modalSolicitarActualizacion" tabindex="-1">
        <div class="modal-dialog"><div class="modal-content">
            <div class="modal-header"><h5 class="modal-title">Solicitar actualización del documento</h5></div>
            <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
                <div class="modal-body">
                    <label>Motivo</label>
                    <asp:TextBox ID="txtMotivo" runat="server" TextMode="MultiLine" Rows="3" CssClass="form-control" />
                </div>
                <div class="modal-footer">
                    <button type="button" class="btn btn-secondary" data-dismiss="modal">Cancelar</button>
                    <button id="btnConfirmarSolicitud" runat="server" class="btn btn-primary" onserverclick="btnConfirmarSolicitud_ServerClick">Enviar</button>
                </div>
            </ContentTemplate></asp:UpdatePanel>
        </div></div>
    </div>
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
                        <asp:TextBox ID="txtProveedorBus" runat="server" CssClass="form-control mr-2" OnTextChanged="txtProveedorBus_TextChanged" />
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
