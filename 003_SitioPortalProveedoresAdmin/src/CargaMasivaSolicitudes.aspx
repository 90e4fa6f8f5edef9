<%@ Page Title="Carga masiva de solicitudes" Language="C#" MasterPageFile="~/MasterPage2.master" AutoEventWireup="true" CodeBehind="CargaMasivaSolicitudes.aspx.cs" Inherits="SitioPortalProveedoresAdmin.CargaMasivaSolicitudes" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager" runat="server" EnablePartialRendering="false" />
    <h4>Carga masiva de solicitudes de creación de productos</h4>
    <div id="seccion1" runat="server" class="mb-3">
        <div id="Div3" runat="server">
            1. Descargue la plantilla, llénela (una fila por producto) y guárdela en formato .xlsx:
            <asp:LinkButton ID="btnDescargarPlantilla" runat="server" Text="Descargar plantilla" CssClass="btn btn-sm btn-outline-success ml-2" OnClick="btnGenerarPlantilla" />
        </div>
    </div>
    <div id="seccion2" runat="server">
        <div class="form-row">
            <div class="col-md-4 form-group">
                <label>2. Archivo a cargar</label>
                <asp:FileUpload ID="fuCargaMasiva" runat="server" CssClass="form-control-file" accept=".xlsx,.xls" />
                <asp:Label ID="mensajeCargaMasiva" runat="server" CssClass="small d-block" />
            </div>
            <div class="col-md-4 form-group">
                <label>Comprador asignado</label>
                <asp:DropDownList ID="ddlComprador" runat="server" CssClass="form-control" />
                <asp:Label ID="lblMensajeComprador" runat="server" CssClass="small text-danger" />
            </div>
            <div class="col-md-4 form-group align-self-end">
                <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
                    <asp:Button ID="btnCargarLote" runat="server" Text="Cargar y validar" CssClass="btn btn-primary" OnClick="btnCargaMasiva_Click" />
                </ContentTemplate></asp:UpdatePanel>
            </div>
        </div>
        <div id="Div1" runat="server" class="mb-2">
            <asp:Button ID="btnGuardarDialog" runat="server" Text="Guardar solicitudes" CssClass="btn btn-success" Visible="false" OnClick="btnGuardarDialogo" />
            <asp:Button ID="btnCancelar" runat="server" Text="Cancelar" CssClass="btn btn-secondary" OnClick="btnCancelarClick" />
        </div>
        <div id="Div2" runat="server">
            <asp:Label ID="lblMensajeError" runat="server" CssClass="text-danger d-block mb-2" />
        </div>
        <div id="divGvSolicitudes" runat="server">
            <asp:GridView ID="gvSolicitudes" runat="server" AutoGenerateColumns="false" CssClass="table table-sm table-bordered">
                <Columns>
                    <asp:BoundField DataField="sa_idsolicitud" HeaderText="N° solicitud" />
                    <asp:BoundField DataField="sa_nombre_tipo_producto" HeaderText="Tipo de producto" />
                    <asp:BoundField DataField="sa_nombre_laboratorio" HeaderText="Laboratorio fabricante" />
                    <asp:BoundField DataField="sa_descripcion" HeaderText="Producto" />
                    <asp:BoundField DataField="sa_presentacion" HeaderText="Presentación" />
                    <asp:BoundField DataField="sa_marca_descripcion" HeaderText="Marca" />
                    <asp:BoundField DataField="sa_codigoBarra" HeaderText="EAN13" />
                    <asp:BoundField DataField="sa_costo" HeaderText="Costo" />
                    <asp:BoundField DataField="sa_pvp" HeaderText="PVP" />
                </Columns>
            </asp:GridView>
        </div>
        <div id="divGvErrores" runat="server">
            <asp:GridView ID="gdError" runat="server" AutoGenerateColumns="false" CssClass="table table-sm table-bordered table-danger">
                <Columns>
                    <asp:BoundField DataField="nombre_producto" HeaderText="Producto" />
                    <asp:BoundField DataField="tipo_producto" HeaderText="Tipo de producto" />
                    <asp:BoundField DataField="error" HeaderText="Errores" />
                </Columns>
            </asp:GridView>
        </div>
    </div>

    <div class="modal" id="exampleModalCenter" tabindex="-1">
        <div class="modal-dialog"><div class="modal-content">
            <div class="modal-header"><h5 class="modal-title">Guardar solicitudes</h5></div>
            <div class="modal-body">Se guardarán las solicitudes cargadas, asignadas al comprador <asp:Label ID="lblCompradorAsignado" runat="server" Font-Bold="true" />. ¿Desea continuar?</div>
            <asp:UpdatePanel ID="UpdatePanel2" runat="server"><ContentTemplate>
                <div class="modal-footer">
                    <button type="button" class="btn btn-secondary" data-dismiss="modal">Cancelar</button>
                    <asp:Button ID="btnGuardar" runat="server" Text="Guardar" CssClass="btn btn-success" OnClick="btnGuardarClick" />
                </div>
            </ContentTemplate></asp:UpdatePanel>
        </div></div>
    </div>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>Procesando...</ProgressTemplate></asp:UpdateProgress>
</asp:Content>
