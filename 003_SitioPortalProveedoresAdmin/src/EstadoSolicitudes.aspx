<%@ Page Title="Estado de solicitudes" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="EstadoSolicitudes.aspx.cs" Inherits="SitioPortalProveedoresAdmin.EstadoSolicitudes" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager" runat="server" EnablePartialRendering="false" />
    <h4>Estado de mis solicitudes</h4>
    <div class="form-row mb-3">
        <div id="seccion1" runat="server" class="col-md-5 form-row">
            <div class="col">
                <label>Fecha desde</label>
                <asp:TextBox ID="txtFechaDesde" runat="server" CssClass="form-control fecha" placeholder="aaaa-mm-dd" />
                <asp:Label ID="mensajeFechaDesde" runat="server" CssClass="small" />
            </div>
            <div class="col">
                <label>Fecha hasta</label>
                <asp:TextBox ID="txtFechaHasta" runat="server" CssClass="form-control fecha" placeholder="aaaa-mm-dd" />
                <asp:Label ID="mensajeFechaHasta" runat="server" CssClass="small" />
            </div>
        </div>
        <div id="seccion2" runat="server" class="col-md-5 form-row">
            <div class="col">
                <label>Estado</label>
                <asp:DropDownList ID="ddlEstado" runat="server" CssClass="form-control">
                    <asp:ListItem>CREADO</asp:ListItem>
                    <asp:ListItem>EN REVISION</asp:ListItem>
                    <asp:ListItem>DEVUELTO</asp:ListItem>
                    <asp:ListItem>RECHAZADO</asp:ListItem>
                    <asp:ListItem>APROBADO</asp:ListItem>
                </asp:DropDownList>
            </div>
            <div class="col">
                <label>Tipo de producto</label>
                <asp:DropDownList ID="ddlTipoProducto" runat="server" CssClass="form-control" />
            </div>
        </div>
        <div class="col-md-2 align-self-end">
            <asp:ImageButton ID="btnBuscar" runat="server" ImageUrl="~/images/buscar.svg" AlternateText="Buscar" ToolTip="Filtrar" OnClick="FlistrarSolicitudes" />
            <asp:Button ID="btnNuevaSolicitud" runat="server" Text="Nueva solicitud" CssClass="btn btn-primary ml-2" OnClick="btnCrearProducto" />
        </div>
    </div>
    <div id="seccion3" runat="server">
        <asp:Label ID="lblMensajeCargaMasiva" runat="server" CssClass="d-block text-success" />
        <asp:Label ID="lblgvSolicitudes" runat="server" />
        <asp:GridView ID="gvSolicitudes" runat="server" AutoGenerateColumns="false" CssClass="table table-sm table-bordered" OnRowCommand="gvSolicitudes_RowCommand" OnPreRender="gvSolicitudes_PreRender">
            <Columns>
                <asp:TemplateField HeaderText="Acciones">
                    <ItemTemplate>
                        <asp:ImageButton ID="btnEditar" runat="server" ImageUrl="~/images/editar.svg" Width="60" AlternateText="Editar" ToolTip="Editar solicitud" OnClick="btnEditarSolicitud" />
                        <asp:ImageButton ID="btnMessage" runat="server" ImageUrl="~/images/ver.svg" Width="40" AlternateText="Mensaje" ToolTip="Mensaje del Negociador" CommandName="mensaje" CommandArgument='<%# Container.DataItemIndex %>' />
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="sa_idsolicitud" HeaderText="Solicitud" />
                <asp:BoundField DataField="sa_fecha_solicitud" HeaderText="Fecha" DataFormatString="{0:yyyy-MM-dd}" />
                <asp:BoundField DataField="sa_descripcion" HeaderText="Producto" />
                <asp:BoundField DataField="tp_descripcion" HeaderText="Tipo" />
                <asp:BoundField DataField="sa_estado" HeaderText="Estado" />
                <asp:BoundField DataField="nombre_comprador" HeaderText="Comprador" />
            </Columns>
        </asp:GridView>
    </div>

    <div class="modal" id="exampleModalCenter" tabindex="-1">
        <div class="modal-dialog modal-dialog-centered"><div class="modal-content">
            <div class="modal-header"><h5 class="modal-title">Mensaje del negociador</h5></div>
            <div class="modal-body"><asp:Label ID="lblmensaje" runat="server" /></div>
            <div class="modal-footer"><button type="button" class="btn btn-primary" data-dismiss="modal">Aceptar</button></div>
        </div></div>
    </div>
</asp:Content>
