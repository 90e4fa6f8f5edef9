<%@ Page Title="Compradores y proveedores" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="SPPAempladministracion.aspx.cs" Inherits="SitioPortalProveedoresAdmin.AdministracionParametrizacionCompradores" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptmanager1" runat="server" />
    <h4>Asignación de compradores y proveedores</h4>
    <asp:MultiView ID="mtvContenedor" runat="server" ActiveViewIndex="0">
        <asp:View ID="vVista1" runat="server">
            <div class="form-row mb-2">
                <div class="col-md-3">
                    <label>RUC <asp:Label ID="lblTipoIdProveedor" runat="server" CssClass="badge badge-secondary" /></label>
                    <div class="input-group">
                        <asp:TextBox ID="txtRuc" runat="server" CssClass="form-control" />
                        <div class="input-group-append">
                            <asp:LinkButton ID="LinkButton2" runat="server" CssClass="btn btn-outline-secondary" OnClick="btnAbrir_Dialogo">Buscar</asp:LinkButton>
                        </div>
                    </div>
                </div>
                <div class="col-md-4"><label>Nombre comercial</label><asp:TextBox ID="txtProveedor" runat="server" CssClass="form-control" /></div>
                <div class="col-md-5"><label>Razón social</label><asp:TextBox ID="txtRazon" runat="server" CssClass="form-control" /></div>
            </div>
            <div class="mb-3">
                <asp:Button ID="btnGuardar" runat="server" Text="Guardar" CssClass="btn btn-primary" OnClick="btnGuardar_Click" />
                <asp:Button ID="btnLimpiar" runat="server" Text="Limpiar" CssClass="btn btn-secondary" OnClick="btnLimpiar_Click" />
                <asp:Button ID="btnPorComprador" runat="server" Text="Por comprador" CssClass="btn btn-outline-primary" OnClick="btnPorComprador_Click" />
                <asp:Button ID="btnReplicar" runat="server" Text="Copiar proveedores entre compradores" CssClass="btn btn-outline-primary" OnClick="btnReplicar_Click" />
            </div>
            <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                <ContentTemplate>
                    <asp:GridView ID="gvCompradores" runat="server" AutoGenerateColumns="false" CssClass="table table-sm table-bordered" OnRowDataBound="gvCompradores_RowDataBound">
                        <Columns>
                            <asp:TemplateField HeaderText="Comprador">
                                <ItemTemplate>
                                    <asp:Label ID="lblTipoCompradorValue" runat="server" Text='<%# Eval("tipo_comprador") %>' Visible="false" /><%# Eval("nombre_completo") %>
                                </ItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="¿Asignado?">
                                <ItemTemplate>
                                    <asp:RadioButtonList ID="rblEsComprador" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rblEsComprador_SelectedIndexChanged">
                                        <asp:ListItem Value="SI">&nbsp;Sí&nbsp;&nbsp;</asp:ListItem>
                                        <asp:ListItem Value="NO">&nbsp;No</asp:ListItem>
                                    </asp:RadioButtonList>
                                </ItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="Cédula">
                                <ItemTemplate>
                                    <asp:Label ID="lblCedulaComprador" runat="server" Text='<%# Eval("numero_idcomprador") %>' />
                                    <asp:Label ID="lblEsComprador" runat="server" Text='<%# Eval("es_comprador") %>' Visible="false" />
                                </ItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="Tipo">
                                <ItemTemplate>
                                    <asp:DropDownList ID="ddlTipoComprador" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlTipoComprador_SelectedIndexChanged">
                                        <asp:ListItem>Ninguno</asp:ListItem>
                                        <asp:ListItem>Alterno</asp:ListItem>
                                        <asp:ListItem>Principal</asp:ListItem>
                                    </asp:DropDownList>
                                </ItemTemplate>
                            </asp:TemplateField>
                        </Columns>
                    </asp:GridView>
                </ContentTemplate>
            </asp:UpdatePanel>
        </asp:View>
        <asp:View ID="vVista2" runat="server">
            <div class="form-row mb-2">
                <div class="col-md-5"><label>Comprador</label><asp:DropDownList ID="ddlComprador" runat="server" CssClass="form-control" AutoPostBack="true" OnSelectedIndexChanged="ddlComprador_SelectedIndexChanged" /></div>
                <div class="col-md-3"><label>Cédula <asp:Label ID="lblTipoIDComprador" runat="server" CssClass="badge badge-secondary" /></label><asp:TextBox ID="txtRucComprador" runat="server" CssClass="form-control" /></div>
                <div class="col-md-4"><label>Nombre</label><asp:TextBox ID="txtNombreComprador" runat="server" CssClass="form-control" /></div>
            </div>
            <div class="mb-3">
                <asp:Button ID="btnGuardarProveedores" runat="server" Text="Guardar" CssClass="btn btn-primary" OnClick="btnGuardarProveedores_Click" />
                <asp:Button ID="btnPorProveedor" runat="server" Text="Por proveedor" CssClass="btn btn-outline-primary" OnClick="btnPorProveedor_Click" />
            </div>
            <asp:UpdatePanel ID="upGvProveedoresDeComprador" runat="server">
                <ContentTemplate>
                    <asp:GridView ID="gvProveedoresDeComprador" runat="server" AutoGenerateColumns="false" CssClass="table table-sm table-bordered">
                        <Columns>
                            <asp:TemplateField HeaderText="¿Asignado?">
                                <ItemTemplate>
                                    <asp:RadioButtonList ID="rblEsProveedor" runat="server" RepeatDirection="Horizontal">
                                        <asp:ListItem Value="SI" Selected="True">&nbsp;Sí&nbsp;&nbsp;</asp:ListItem>
                                        <asp:ListItem Value="NO">&nbsp;No</asp:ListItem>
                                    </asp:RadioButtonList>
                                    <asp:Label ID="lblTipoID" runat="server" Text='<%# Eval("tipo_idproveedor") %>' Visible="false" />
                                </ItemTemplate>
                            </asp:TemplateField>
                            <asp:BoundField DataField="nombre_razon" HeaderText="Razón social" />
                            <asp:TemplateField HeaderText="Identificación">
                                <ItemTemplate><asp:Label ID="lblIdProveedor" runat="server" Text='<%# Eval("numero_idproveedor") %>' /></ItemTemplate>
                            </asp:TemplateField>
                            <asp:BoundField DataField="nombre_comercial" HeaderText="Nombre comercial" />
                        </Columns>
                    </asp:GridView>
                </ContentTemplate>
            </asp:UpdatePanel>
        </asp:View>
    </asp:MultiView>

    <div class="modal" id="modalBusqueda" tabindex="-1">
        <div class="modal-dialog modal-lg"><div class="modal-content">
            <div class="modal-header"><h5 class="modal-title">Búsqueda de proveedor</h5></div>
            <div class="modal-body">
                <asp:UpdatePanel ID="upRbOpcionesBusqueda" runat="server">
                    <ContentTemplate>
                        <asp:RadioButtonList ID="rbOpcionesBusqueda" runat="server" RepeatDirection="Horizontal" CssClass="mb-2" AutoPostBack="true" OnSelectedIndexChanged="Seleccion_Busqueda">
                            <asp:ListItem Value="1" Selected="True">&nbsp;Razón social&nbsp;&nbsp;</asp:ListItem>
                            <asp:ListItem Value="2">&nbsp;RUC&nbsp;&nbsp;</asp:ListItem>
                            <asp:ListItem Value="3">&nbsp;Nombre comercial</asp:ListItem>
                        </asp:RadioButtonList>
                    </ContentTemplate>
                </asp:UpdatePanel>
                <div class="form-inline mb-2">
                    <asp:UpdatePanel ID="uptxtProveedorBus" runat="server" RenderMode="Inline">
                        <ContentTemplate>
                            <asp:TextBox ID="txtProveedorBus" runat="server" CssClass="form-control mr-2" OnTextChanged="txtProveedorBus_TextChanged" />
                        </ContentTemplate>
                    </asp:UpdatePanel>
                    <asp:Button ID="btnBuscarProv" runat="server" Text="Buscar" CssClass="btn btn-primary" OnClick="btn_BuscarProveedor" />
                </div>
                <asp:GridView ID="gvProveedores" runat="server" AutoGenerateColumns="false" CssClass="table table-sm" OnRowCommand="gvProveedores_RowCommand">
                    <Columns>
                        <asp:TemplateField HeaderText="Tipo"><ItemTemplate><asp:Button ID="linkTipo" runat="server" CssClass="btn btn-link btn-sm" Text='<%# Eval("tipo_idproveedor") %>' CommandName="seleccionar" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate></asp:TemplateField>
                        <asp:TemplateField HeaderText="Identificación"><ItemTemplate><asp:Button ID="linkId" runat="server" CssClass="btn btn-link btn-sm" Text='<%# Eval("numero_idproveedor") %>' CommandName="seleccionar" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate></asp:TemplateField>
                        <asp:TemplateField HeaderText="Razón social"><ItemTemplate><asp:Button ID="linkRazon" runat="server" CssClass="btn btn-link btn-sm" Text='<%# Eval("nombre_razon") %>' CommandName="seleccionar" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate></asp:TemplateField>
                        <asp:TemplateField HeaderText="Nombre comercial"><ItemTemplate><asp:Button ID="linkComercial" runat="server" CssClass="btn btn-link btn-sm" Text='<%# Eval("nombre_comercial") %>' CommandName="seleccionar" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate></asp:TemplateField>
                    </Columns>
                </asp:GridView>
            </div>
            <div class="modal-footer">
                <asp:Button ID="btnCerrarDialogo" runat="server" Text="Cerrar" CssClass="btn btn-secondary" OnClick="btnCerrar_Dialogo" />
            </div>
        </div></div>
    </div>

    <div class="modal" id="modalMensaje" tabindex="-1">
        <div class="modal-dialog"><div class="modal-content">
            <div class="modal-body">
                <asp:UpdatePanel ID="UpdatePanel2" runat="server"><ContentTemplate><asp:Label ID="lblMensaje" runat="server" /></ContentTemplate></asp:UpdatePanel>
            </div>
            <div class="modal-footer"><button type="button" class="btn btn-primary" data-dismiss="modal">Aceptar</button></div>
        </div></div>
    </div>

    <div class="modal" id="modalReplicar" tabindex="-1">
        <div class="modal-dialog modal-lg"><div class="modal-content">
            <div class="modal-header"><h5 class="modal-title">Copiar proveedores entre compradores</h5></div>
            <div class="modal-body">
                <div class="row">
                    <div class="col-md-6">
                        <h6>Comprador que recibe los proveedores</h6>
                        <asp:UpdatePanel ID="upgvCompradores1" runat="server">
                            <ContentTemplate>
                                <asp:GridView ID="gvCompradores1" runat="server" AutoGenerateColumns="false" CssClass="table table-sm">
                                    <Columns>
                                        <asp:TemplateField><ItemTemplate><asp:CheckBox ID="cbSeleccionCompradores1" runat="server" /></ItemTemplate></asp:TemplateField>
                                        <asp:TemplateField HeaderText="Cédula"><ItemTemplate><asp:Label ID="lblCedulaComprador" runat="server" Text='<%# Eval("numero_idcomprador") %>' /></ItemTemplate></asp:TemplateField>
                                        <asp:TemplateField HeaderText="Nombre"><ItemTemplate><asp:Label ID="lblNombreComprador" runat="server" Text='<%# Eval("nombre_completo") %>' /></ItemTemplate></asp:TemplateField>
                                    </Columns>
                                </asp:GridView>
                            </ContentTemplate>
                        </asp:UpdatePanel>
                    </div>
                    <div class="col-md-6">
                        <h6>Comprador del que se copian</h6>
                        <asp:UpdatePanel ID="upgvCompradores2" runat="server">
                            <ContentTemplate>
                                <asp:GridView ID="gvCompradores2" runat="server" AutoGenerateColumns="false" CssClass="table table-sm">
                                    <Columns>
                                        <asp:TemplateField><ItemTemplate><asp:CheckBox ID="cbSeleccionCompradores2" runat="server" /></ItemTemplate></asp:TemplateField>
                                        <asp:TemplateField HeaderText="Cédula"><ItemTemplate><asp:Label ID="lblCedulaComprador" runat="server" Text='<%# Eval("numero_idcomprador") %>' /></ItemTemplate></asp:TemplateField>
                                        <asp:TemplateField HeaderText="Nombre"><ItemTemplate><asp:Label ID="lblNombreComprador" runat="server" Text='<%# Eval("nombre_completo") %>' /></ItemTemplate></asp:TemplateField>
                                    </Columns>
                                </asp:GridView>
                            </ContentTemplate>
                        </asp:UpdatePanel>
                    </div>
                </div>
            </div>
            <div class="modal-footer">
                <asp:Button ID="btnCopiar" runat="server" Text="Copiar" CssClass="btn btn-primary" OnClick="btnCopiar_Click" />
                <asp:Button ID="btnCopiarReemplazar" runat="server" Text="Copiar y reemplazar" CssClass="btn btn-warning" OnClick="btnCopiarReemplazar_Click" />
                <button type="button" class="btn btn-secondary" data-dismiss="modal">Cerrar</button>
            </div>
        </div></div>
    </div>

    <div class="modal" id="modalConfirmación" tabindex="-1">
        <div class="modal-dialog"><div class="modal-content">
            <asp:UpdatePanel ID="UpdatePanel3" runat="server">
                <ContentTemplate>
                    <div class="modal-body"><asp:Label ID="lblConfirmacion" runat="server" /></div>
                    <div class="modal-footer">
                        <asp:Button ID="btnConfirmar" runat="server" Text="Confirmar" CssClass="btn btn-primary" OnClick="btnConfirmar_Click" />
                        <asp:Button ID="btnCerrar" runat="server" Text="Cancelar" CssClass="btn btn-secondary" OnClick="btnCerrar_Click" />
                    </div>
                </ContentTemplate>
                <Triggers>
                    <asp:PostBackTrigger ControlID="btnConfirmar" />
                    <asp:PostBackTrigger ControlID="btnCerrar" />
                </Triggers>
            </asp:UpdatePanel>
        </div></div>
    </div>
    <script>
        // Called after a search and after each change in the buyers' grid: the grids already carry their table style.
        function tabla() { }
        function estiloTablaCompradores() { }
    </script>
</asp:Content>
