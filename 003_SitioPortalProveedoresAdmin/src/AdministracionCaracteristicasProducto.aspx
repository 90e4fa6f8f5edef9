<%@ Page Title="Unidades y embalajes" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="AdministracionCaracteristicasProducto.aspx.cs" Inherits="SitioPortalProveedoresAdmin.AdministracionCaracteristicasProducto" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <%-- Under Mono, ScriptManager.RegisterStartupScript writes nothing unless the page has a ScriptManager. --%>
    <asp:ScriptManager runat="server" />
    <h4>Unidades de medida y tipos de embalaje</h4>
    <div class="row">
        <div class="col-lg-4">
            <h5>Unidades de medida</h5>
            <div class="form-inline mb-2">
                <asp:TextBox ID="txtNombreUnidadMedida" runat="server" CssClass="form-control mr-2" placeholder="Nombre" />
                <asp:ImageButton ID="btnGuardarUnidadMedida" runat="server" ImageUrl="~/images/guardar.svg" AlternateText="Guardar" OnClick="btnGuardarunidadMedida_Click" />
            </div>
            <div class="table-responsive">
            <asp:GridView ID="gvUnidadMedida" runat="server" AutoGenerateColumns="false" DataKeyNames="tu_id" AllowPaging="true" PageSize="10"
                CssClass="table table-sm table-bordered" OnRowEditing="gvUnidadMedida_RowEditing" OnRowUpdating="gvUnidadMedida_RowUpdating"
                OnRowCancelingEdit="gvUnidadMedida_RowCancelingEdit" OnPageIndexChanging="gvUnidadMedida_PageIndexChanging">
                <Columns>
                    <asp:BoundField DataField="tu_id" HeaderText="Código" ReadOnly="true" />
                    <asp:BoundField DataField="tu_descripcion" HeaderText="Descripción" />
                    <asp:TemplateField HeaderText="Estado">
                        <ItemTemplate><%# Eval("tu_estado") %></ItemTemplate>
                        <EditItemTemplate>
                            <asp:DropDownList ID="ddlEstado" runat="server" SelectedValue='<%# Bind("tu_estado") %>'>
                                <asp:ListItem>Activo</asp:ListItem>
                                <asp:ListItem>Inactivo</asp:ListItem>
                            </asp:DropDownList>
                        </EditItemTemplate>
                    </asp:TemplateField>
                    <asp:CommandField ShowEditButton="true" EditText="Editar" UpdateText="Guardar" CancelText="Cancelar" />
                </Columns>
            </asp:GridView>
            </div>
        </div>
        <div class="col-lg-4">
            <h5>Tipos de embalaje primario</h5>
            <div class="form-inline mb-2">
                <asp:TextBox ID="txtEmbalajePrimario" runat="server" CssClass="form-control mr-2" placeholder="Nombre" />
                <asp:ImageButton ID="btnGuardarEmbalajePrimario" runat="server" ImageUrl="~/images/guardar.svg" AlternateText="Guardar" OnClick="btnGuardarEmbalajePrimario_Click" />
            </div>
            <div class="table-responsive">
            <asp:GridView ID="gvEmbalajePrimario" runat="server" AutoGenerateColumns="false" DataKeyNames="tep_id" AllowPaging="true" PageSize="10"
                CssClass="table table-sm table-bordered" OnRowEditing="gvEmbalajePrimario_RowEditing" OnRowUpdating="gvEmbalajePrimario_RowUpdating"
                OnRowCancelingEdit="gvEmbalajePrimario_RowCancelingEdit" OnPageIndexChanging="gvEmbalajePrimario_PageIndexChanging">
                <Columns>
                    <asp:BoundField DataField="tep_id" HeaderText="Código" ReadOnly="true" />
                    <asp:BoundField DataField="tep_descripcion" HeaderText="Descripción" />
                    <asp:TemplateField HeaderText="Estado">
                        <ItemTemplate><%# Eval("tep_estado") %></ItemTemplate>
                        <EditItemTemplate>
                            <asp:DropDownList ID="ddlEstado" runat="server" SelectedValue='<%# Bind("tep_estado") %>'>
                                <asp:ListItem>Activo</asp:ListItem>
                                <asp:ListItem>Inactivo</asp:ListItem>
                            </asp:DropDownList>
                        </EditItemTemplate>
                    </asp:TemplateField>
                    <asp:CommandField ShowEditButton="true" EditText="Editar" UpdateText="Guardar" CancelText="Cancelar" />
                </Columns>
            </asp:GridView>
            </div>
        </div>
        <div class="col-lg-4">
            <h5>Tipos de embalaje secundario</h5>
            <div class="form-inline mb-2">
                <asp:TextBox ID="txtEmbalajeSecundario" runat="server" CssClass="form-control mr-2" placeholder="Nombre" />
                <asp:ImageButton ID="btnGuardarEmbalajeSecundario" runat="server" ImageUrl="~/images/guardar.svg" AlternateText="Guardar" OnClick="btnGuardarEmbalajeSecundario_Click" />
            </div>
            <div class="table-responsive">
            <asp:GridView ID="gvEmbalajeSecundario" runat="server" AutoGenerateColumns="false" DataKeyNames="tes_id" AllowPaging="true" PageSize="10"
                CssClass="table table-sm table-bordered" OnRowEditing="gvEmbalajeSecundario_RowEditing" OnRowUpdating="gvEmbalajeSecundario_RowUpdating"
                OnRowCancelingEdit="gvEmbalajeSecundario_RowCancelingEdit" OnPageIndexChanging="gvEmbalajeSecundario_PageIndexChanging">
                <Columns>
                    <asp:BoundField DataField="tes_id" HeaderText="Código" ReadOnly="true" />
                    <asp:BoundField DataField="tes_descripcion" HeaderText="Descripción" />
                    <asp:TemplateField HeaderText="Estado">
                        <ItemTemplate><%# Eval("tes_estado") %></ItemTemplate>
                        <EditItemTemplate>
                            <asp:DropDownList ID="ddlEstado" runat="server" SelectedValue='<%# Bind("tes_estado") %>'>
                                <asp:ListItem>Activo</asp:ListItem>
                                <asp:ListItem>Inactivo</asp:ListItem>
                            </asp:DropDownList>
                        </EditItemTemplate>
                    </asp:TemplateField>
                    <asp:CommandField ShowEditButton="true" EditText="Editar" UpdateText="Guardar" CancelText="Cancelar" />
                </Columns>
            </asp:GridView>
            </div>
        </div>
    </div>
</asp:Content>
