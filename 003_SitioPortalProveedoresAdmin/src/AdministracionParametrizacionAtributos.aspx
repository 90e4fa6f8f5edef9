<%@ Page Title="Atributos de proveedores" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="AdministracionParametrizacionAtributos.aspx.cs" Inherits="SitioPortalProveedoresAdmin.AdministracionParametrizacionAtributos" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptmanager1" runat="server" />
    <h4>Atributos tributarios de proveedores</h4>
    <div class="form-row mb-2">
        <div class="col-md-3">
            <label>RUC</label>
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
        <asp:Button ID="btnAgregar" runat="server" Text="Agregar" CssClass="btn btn-primary" OnClick="btnAgregar_Click" />
        <asp:Button ID="btnLimpiar" runat="server" Text="Limpiar" CssClass="btn btn-secondary" OnClick="btnLimpiar_Click" />
    </div>
    <h5><asp:Label ID="lblAtributos" runat="server" Text="Proveedores y sus atributos" /></h5>
    <asp:GridView ID="gvAtributos" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" CssClass="table table-sm table-bordered"
        OnRowEditing="gvAtributos_RowEditing" OnRowUpdating="gvAtributos_RowUpdating" OnRowCancelingEdit="gvAtributos_RowCancelingEdit"
        OnPageIndexChanging="gvAtributos_PageIndexChanging" OnPreRender="gvAtributos_PreRender">
        <Columns>
            <asp:CommandField ShowEditButton="true" ButtonType="Image" EditText="Editar" UpdateText="Actualizar" CancelText="Cancelar"
                EditImageUrl="~/images/editar.svg" UpdateImageUrl="~/images/actualizar.svg" CancelImageUrl="~/images/cancelar.svg" />
            <asp:TemplateField HeaderText="RUC">
                <ItemTemplate><asp:Label ID="lblruc" runat="server" Text='<%# Eval("numero_idproveedor") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="nombre_razon" HeaderText="Razón social" ReadOnly="true" />
            <asp:TemplateField HeaderText="Contribuyente especial">
                <ItemTemplate><%# (Eval("contribuyente_especial") as string) == "1" ? "Sí" : "No" %></ItemTemplate>
                <EditItemTemplate><asp:CheckBox ID="cbContribuyenteEspecial" runat="server" Checked='<%# (Eval("contribuyente_especial") as string) == "1" %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Sin fines de lucro">
                <ItemTemplate><%# (bool?)Eval("prov_sin_fines_lucro") == true ? "Sí" : "No" %></ItemTemplate>
                <EditItemTemplate><asp:CheckBox ID="cbFinesLucro" runat="server" Checked='<%# (bool?)Eval("prov_sin_fines_lucro") == true %>' AutoPostBack="true" OnCheckedChanged="cbFinesLucro_CheckedChanged" /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Exportador habitual">
                <ItemTemplate><%# (bool?)Eval("prov_exportador_habitual") == true ? "Sí" : "No" %></ItemTemplate>
                <EditItemTemplate><asp:CheckBox ID="cbExpHabitual" runat="server" Checked='<%# (bool?)Eval("prov_exportador_habitual") == true %>' AutoPostBack="true" OnCheckedChanged="cbExpHabitual_CheckedChanged" /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Pago con tarjeta">
                <ItemTemplate><%# (bool?)Eval("prov_pago_tarjeta") == true ? "Sí" : "No" %></ItemTemplate>
                <EditItemTemplate><asp:CheckBox ID="cbPagoTarjeta" runat="server" Checked='<%# (bool?)Eval("prov_pago_tarjeta") == true %>' AutoPostBack="true" OnCheckedChanged="cbPagoTarjeta_CheckedChanged" /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="RIMPE emprendedores">
                <ItemTemplate><%# (bool?)Eval("prov_rimpe_emprendedores") == true ? "Sí" : "No" %></ItemTemplate>
                <EditItemTemplate><asp:CheckBox ID="cbRimpeEmprededores" runat="server" Checked='<%# (bool?)Eval("prov_rimpe_emprendedores") == true %>' AutoPostBack="true" OnCheckedChanged="cbRimpeEmprededores_CheckedChanged" /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="RIMPE negocios populares">
                <ItemTemplate><%# (bool?)Eval("prov_rimpe_negocios_populares") == true ? "Sí" : "No" %></ItemTemplate>
                <EditItemTemplate><asp:CheckBox ID="cbRimpeNegociosPopulares" runat="server" Checked='<%# (bool?)Eval("prov_rimpe_negocios_populares") == true %>' AutoPostBack="true" OnCheckedChanged="cbRimpeNegociosPopulares_CheckedChanged" /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Gran contribuyente">
                <ItemTemplate><%# (bool?)Eval("prov_gran_contribuyente") == true ? "Sí" : "No" %></ItemTemplate>
                <EditItemTemplate><asp:CheckBox ID="cbGranContribuyente" runat="server" Checked='<%# (bool?)Eval("prov_gran_contribuyente") == true %>' AutoPostBack="true" OnCheckedChanged="cbGranContribuyente_CheckedChanged" /></EditItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>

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
    <script>
        // Called after a search: the results grid already carries its table style.
        function tabla() { }
    </script>
</asp:Content>
