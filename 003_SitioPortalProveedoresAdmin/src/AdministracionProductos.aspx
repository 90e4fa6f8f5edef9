<%@ Page Title="Tipos de producto" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="AdministracionProductos.aspx.cs" Inherits="SitioPortalProveedoresAdmin.AdministracionProductos" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <%-- Under Mono, ScriptManager.RegisterStartupScript writes nothing unless the page has a ScriptManager. --%>
    <asp:ScriptManager runat="server" />
    <h4>Tipos de producto</h4>
    <div class="form-inline mb-3">
        <label class="mr-2" for="<%= txtNombreProducto.ClientID %>">Nombre del tipo de producto</label>
        <asp:TextBox ID="txtNombreProducto" runat="server" CssClass="form-control mr-2" />
        <asp:ImageButton ID="btnGuardar" runat="server" ImageUrl="~/images/guardar.svg" AlternateText="Guardar" OnClick="btn_GuardarProducto" />
    </div>
    <asp:GridView ID="gvProducto" runat="server" AutoGenerateColumns="false" DataKeyNames="tp_id" AllowPaging="true" PageSize="15"
        CssClass="table table-sm table-bordered" OnRowCommand="gvProducto_RowCommand" OnRowEditing="gvProducto_RowEditing"
        OnRowUpdating="gvProducto_RowUpdating" OnRowCancelingEdit="gvProducto_RowCancelingEdit" OnPageIndexChanging="gvProducto_PageIndexChanging">
        <Columns>
            <asp:BoundField DataField="tp_id" HeaderText="Código" ReadOnly="true" />
            <asp:BoundField DataField="tp_descripcion" HeaderText="Descripción" />
            <asp:TemplateField HeaderText="Estado">
                <ItemTemplate><%# Eval("tp_estado") %></ItemTemplate>
                <EditItemTemplate>
                    <asp:DropDownList ID="ddlEstado" runat="server" SelectedValue='<%# Bind("tp_estado") %>'>
                        <asp:ListItem>ACTIVO</asp:ListItem>
                        <asp:ListItem>INACTIVO</asp:ListItem>
                    </asp:DropDownList>
                </EditItemTemplate>
            </asp:TemplateField>
            <asp:CommandField ShowEditButton="true" EditText="Editar" UpdateText="Guardar" CancelText="Cancelar" />
        </Columns>
    </asp:GridView>
</asp:Content>
