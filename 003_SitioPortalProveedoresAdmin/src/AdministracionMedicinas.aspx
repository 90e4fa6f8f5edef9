<%@ Page Title="Tipos de medicina" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="AdministracionMedicinas.aspx.cs" Inherits="SitioPortalProveedoresAdmin.AdministracionMedicinas" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <%-- Under Mono, ScriptManager.RegisterStartupScript writes nothing unless the page has a ScriptManager. --%>
    <asp:ScriptManager runat="server" />
    <h4>Tipos de medicina</h4>
    <div class="form-inline mb-3">
        <label class="mr-2" for="<%= txtNombreMedicina.ClientID %>">Nombre del tipo de medicina</label>
        <asp:TextBox ID="txtNombreMedicina" runat="server" CssClass="form-control mr-2" />
        <asp:ImageButton ID="btnGuardar" runat="server" ImageUrl="~/images/guardar.svg" AlternateText="Guardar" OnClick="btn_GuardarMedicina" />
    </div>
    <asp:GridView ID="gvMedicina" runat="server" AutoGenerateColumns="false" DataKeyNames="tm_id" AllowPaging="true" PageSize="15"
        CssClass="table table-sm table-bordered" OnRowCommand="gvMedicina_RowCommand" OnRowEditing="gvMedicina_RowEditing"
        OnRowUpdating="gvMedicina_RowUpdating" OnRowCancelingEdit="gvMedicina_RowCancelingEdit" OnPageIndexChanging="gvMedicina_PageIndexChanging">
        <Columns>
            <asp:BoundField DataField="tm_id" HeaderText="Código" ReadOnly="true" />
            <asp:BoundField DataField="tm_descripcion" HeaderText="Descripción" />
            <asp:TemplateField HeaderText="Estado">
                <ItemTemplate><%# Eval("tm_estado") %></ItemTemplate>
                <EditItemTemplate>
                    <asp:DropDownList ID="ddlEstado" runat="server" SelectedValue='<%# Bind("tm_estado") %>'>
                        <asp:ListItem>ACTIVO</asp:ListItem>
                        <asp:ListItem>INACTIVO</asp:ListItem>
                    </asp:DropDownList>
                </EditItemTemplate>
            </asp:TemplateField>
            <asp:CommandField ShowEditButton="true" EditText="Editar" UpdateText="Guardar" CancelText="Cancelar" />
        </Columns>
    </asp:GridView>
</asp:Content>
