<%@ Page Title="Usuarios del portal" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="AdministracionUsuarios.aspx.cs" Inherits="SitioPortalProveedoresAdmin.AdministracionUsuarios" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager runat="server" />
    <h4>Usuarios del portal de proveedores</h4>
    <div class="form-row mb-2">
        <div class="col-md-3">
            <label>RUC del proveedor</label>
            <div class="input-group">
                <asp:TextBox ID="txtRucProveedor" runat="server" CssClass="form-control" />
                <div class="input-group-append">
                    <asp:LinkButton ID="btnBuscarProveedor" runat="server" CssClass="btn btn-outline-secondary" OnClick="btnAbrir_Dialogo">Buscar</asp:LinkButton>
                </div>
            </div>
        </div>
        <div class="col-md-5"><label>Proveedor</label><asp:TextBox ID="txtProveedor" runat="server" CssClass="form-control" /></div>
        <div class="col-md-4">
            <label>Laboratorio</label>
            <asp:DropDownList ID="dlLaboratorio" runat="server" CssClass="form-control" AppendDataBoundItems="true">
                <asp:ListItem Value="|">--Seleccione--</asp:ListItem>
            </asp:DropDownList>
        </div>
    </div>
    <div class="form-row mb-2">
        <div class="col-md-3"><label>Nombres</label><asp:TextBox ID="txtNombres" runat="server" CssClass="form-control" /></div>
        <div class="col-md-3"><label>Apellidos</label><asp:TextBox ID="txtApellidos" runat="server" CssClass="form-control" /></div>
        <div class="col-md-3"><label>Correo</label><asp:TextBox ID="txtCorreo" runat="server" CssClass="form-control" /></div>
        <div class="col-md-3"><label>Teléfono</label><asp:TextBox ID="txtTelefono" runat="server" CssClass="form-control" /></div>
    </div>
    <div class="form-row mb-3 align-items-end">
        <div class="col-md-3"><label>Nombre de usuario</label><asp:TextBox ID="txtNombreUsuario" runat="server" CssClass="form-control" /></div>
        <div class="col-md-9">
            <asp:Button ID="btnGenerarUsuario" runat="server" Text="Generar usuario" CssClass="btn btn-secondary" OnClick="btn_GenerarUsuario" />
            <asp:Button ID="btnGuardarUsuario" runat="server" Text="Guardar" CssClass="btn btn-primary" OnClick="btn_GuardarUsuario" />
            <asp:Button ID="btnExportar" runat="server" Text="Exportar a Excel" CssClass="btn btn-outline-success" OnClick="ExportGridUsuariosToExcel" />
        </div>
    </div>
    <asp:GridView ID="gvUsuarios" runat="server" AutoGenerateColumns="false" DataKeyNames="usrpc_usuario" AllowPaging="true" PageSize="15"
        CssClass="table table-sm table-bordered" OnRowDataBound="gvUsuarios_RowDataBound" OnRowEditing="gvUsuarios_RowEditing"
        OnRowUpdating="gvUsuarios_RowUpdating" OnRowCancelingEdit="gvUsuarios_RowCancelingEdit" OnPageIndexChanging="gvUsuarios_PageIndexChanging">
        <Columns>
            <asp:CommandField ShowEditButton="true" EditText="Editar" UpdateText="Guardar" CancelText="Cancelar" />
            <asp:BoundField DataField="usrpc_numero_idproveedor" HeaderText="RUC" ReadOnly="true" />
            <asp:BoundField DataField="usrpc_usuario" HeaderText="Usuario" ReadOnly="true" />
            <asp:BoundField DataField="usrpc_nombres_contacto" HeaderText="Nombres" ReadOnly="true" />
            <asp:BoundField DataField="usrpc_apellidos_contacto" HeaderText="Apellidos" ReadOnly="true" />
            <asp:BoundField DataField="usrpc_laboratorio" HeaderText="Laboratorio" ReadOnly="true" />
            <asp:BoundField DataField="usrpc_correo_contacto" HeaderText="Correo" />
            <asp:BoundField DataField="usrpc_telefono_contacto" HeaderText="Teléfono" />
            <asp:TemplateField HeaderText="Estado">
                <ItemTemplate><%# Eval("usrpc_estado") %></ItemTemplate>
                <EditItemTemplate>
                    <asp:DropDownList ID="ddlEstado" runat="server" SelectedValue='<%# Bind("usrpc_estado") %>'>
                        <asp:ListItem>Activo</asp:ListItem>
                        <asp:ListItem>Inactivo</asp:ListItem>
                    </asp:DropDownList>
                </EditItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>

    <div class="modal" id="modalBusqueda" tabindex="-1">
        <div class="modal-dialog modal-lg"><div class="modal-content">
            <div class="modal-header"><h5 class="modal-title">Búsqueda de proveedor</h5></div>
            <div class="modal-body">
                <asp:UpdatePanel ID="upBusqueda" runat="server">
                    <ContentTemplate>
                        <asp:RadioButtonList ID="rbOpcionesBusqueda" runat="server" RepeatDirection="Horizontal" CssClass="mb-2" AutoPostBack="true" OnSelectedIndexChanged="Seleccion_Busqueda">
                            <asp:ListItem Value="1">&nbsp;Razón social&nbsp;&nbsp;</asp:ListItem>
                            <asp:ListItem Value="2">&nbsp;RUC&nbsp;&nbsp;</asp:ListItem>
                            <asp:ListItem Value="3">&nbsp;Nombre comercial</asp:ListItem>
                        </asp:RadioButtonList>
                        <div class="form-inline mb-2">
                            <asp:TextBox ID="txtProveedorBus" runat="server" CssClass="form-control mr-2" OnTextChanged="txtProveedorBus_TextChanged" />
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
                    </ContentTemplate>
                    <Triggers><asp:PostBackTrigger ControlID="gvProveedores" /></Triggers>
                </asp:UpdatePanel>
            </div>
            <div class="modal-footer">
                <asp:Button ID="btnCerrarDialogo" runat="server" Text="Cerrar" CssClass="btn btn-secondary" OnClick="btnCerrar_Dialogo" />
            </div>
        </div></div>
    </div>
    <script>
        // The functions the code-behind's startup scripts and row links call.
        function tabla() { }
        function cargarEstiloTabla() { }
        function activarLoader() { document.body.style.cursor = 'wait'; return true; }
        function ocultarLoader() { document.body.style.cursor = ''; }
        function validarCorreo(valido) { if (valido === 'False') error('El correo ingresado no es válido.'); }
        function validarTelefono(valido) { if (valido === 'False') error('El teléfono debe tener 10 dígitos.'); }
    </script>
</asp:Content>
