<%@ Page Title="Tipos de documento" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="AdministracionDocumentos.aspx.cs" Inherits="SitioPortalProveedoresAdmin.AdministracionDocumentos" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <%-- Under Mono, ScriptManager.RegisterStartupScript writes nothing unless the page has a ScriptManager. --%>
    <asp:ScriptManager runat="server" />
    <h4>Tipos de documento</h4>
    <div class="form-inline mb-3">
        <label class="mr-2" for="<%= txtNombreDocumento.ClientID %>">Nombre del tipo de documento</label>
        <asp:TextBox ID="txtNombreDocumento" runat="server" CssClass="form-control mr-2" />
        <asp:ImageButton ID="btnGuardar" runat="server" ImageUrl="~/images/guardar.svg" AlternateText="Guardar" OnClick="btn_GuardarDocumento" />
    </div>
    <asp:GridView ID="gvDocumento" runat="server" AutoGenerateColumns="false" DataKeyNames="td_id" AllowPaging="true" PageSize="15"
        CssClass="table table-sm table-bordered" OnRowDataBound="gvDocumento_RowDataBound" OnRowCommand="gvDocumento_RowCommand"
        OnRowEditing="gvDocumento_RowEditing" OnRowUpdating="gvDocumento_RowUpdating" OnRowCancelingEdit="gvDocumento_RowCancelingEdit"
        OnPageIndexChanging="gvDocumento_PageIndexChanging">
        <Columns>
            <asp:CommandField ShowEditButton="true" EditText="Editar" UpdateText="Guardar" CancelText="Cancelar" />
            <asp:BoundField DataField="td_id" HeaderText="Código" ReadOnly="true" />
            <asp:BoundField DataField="td_descripcion" HeaderText="Descripción" />
            <asp:TemplateField HeaderText="Estado">
                <ItemTemplate><%# Eval("td_estado") %></ItemTemplate>
                <EditItemTemplate>
                    <asp:DropDownList ID="ddlEstado" runat="server" SelectedValue='<%# Bind("td_estado") %>'>
                        <asp:ListItem>ACTIVO</asp:ListItem>
                        <asp:ListItem>INACTIVO</asp:ListItem>
                    </asp:DropDownList>
                </EditItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="td_plantilla" ReadOnly="true" />
            <asp:TemplateField HeaderText="Requiere plantilla">
                <ItemTemplate>
                    <asp:ImageButton ID="img" runat="server" ImageUrl="~/images/cheque.png" AlternateText="Requiere plantilla" OnClick="btnReqPlantilla_Click" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
