<%@ Page Title="Comité" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="ComiteProductosPendientes.aspx.cs" Inherits="SitioPortalProveedoresAdmin.ComiteProductosPendientes" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script>
        // The addresses typed for the approval mail go to the hidden field as the JSON list of {tag} the
        // code-behind reads ("-1" when there is none).
        function correosAprobacion(caja) {
            var correos = caja.value.split(/[\s,;]+/).filter(function (c) { return c; }).map(function (c) { return { tag: c }; });
            document.getElementById('<%= lblCorreos.ClientID %>').value = correos.length ? JSON.stringify(correos) : '-1';
        }
    </script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager" runat="server" EnablePartialRendering="false" />
    <h4>Solicitudes pendientes del comité</h4>
    <div class="form-row mb-3">
        <div class="col-md-3">
            <asp:Label ID="Label2" runat="server" Text="Número de solicitud" AssociatedControlID="txtNumSolicitud" />
            <asp:TextBox ID="txtNumSolicitud" runat="server" CssClass="form-control" />
        </div>
        <div class="col-md-3">
            <asp:Label ID="Label3" runat="server" Text="Proveedor (RUC o nombre)" AssociatedControlID="txtRuc" />
            <asp:TextBox ID="txtRuc" runat="server" CssClass="form-control" />
        </div>
        <div class="col-md-3 align-self-end">
            <asp:Button ID="btnBuscar" runat="server" Text="Buscar" CssClass="btn btn-primary" OnClick="btnBuscar_Click" CausesValidation="false" />
            <asp:Button ID="btnLimpiar" runat="server" Text="Limpiar" CssClass="btn btn-secondary" OnClick="btnLimpiar_Click" CausesValidation="false" />
        </div>
    </div>
    <asp:Label ID="lblgvSolicitudes" runat="server" />
    <asp:GridView ID="gvSolicitudes" runat="server" AutoGenerateColumns="false" CssClass="table table-sm table-bordered" OnPreRender="gvSolicitudes_PreRender">
        <Columns>
            <asp:TemplateField HeaderText="Acciones">
                <ItemTemplate>
                    <asp:ImageButton ID="btnVisualizar" runat="server" ImageUrl="~/images/ver.svg" AlternateText="Ver" OnClick="btnVisualizar_Click" CausesValidation="false" />
                    <asp:ImageButton ID="btnDescargar" runat="server" ImageUrl="~/images/descargar.svg" AlternateText="Análisis de inventario" OnClick="btnDescargar_Click" CausesValidation="false" />
                    <asp:ImageButton ID="btnAprobar" runat="server" ImageUrl="~/images/aprobar.svg" AlternateText="Aprobar" OnClick="btnAprobar_Click" CausesValidation="false" />
                    <asp:ImageButton ID="btnDevolver" runat="server" ImageUrl="~/images/devolver.svg" AlternateText="Devolver" OnClick="btnDevolver_Click" CausesValidation="false" />
                    <asp:ImageButton ID="btnRechazar" runat="server" ImageUrl="~/images/rechazar.svg" AlternateText="Rechazar" OnClick="btnRechazar_Click" CausesValidation="false" />
                </ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="sa_idsolicitud" HeaderText="Solicitud" />
            <asp:BoundField DataField="sa_fecha_solicitud" HeaderText="Fecha" DataFormatString="{0:yyyy-MM-dd}" />
            <asp:BoundField DataField="nombre_comercial" HeaderText="Proveedor" />
            <asp:BoundField DataField="sa_descripcion" HeaderText="Producto" />
            <asp:BoundField DataField="tp_descripcion" HeaderText="Tipo" />
            <asp:BoundField DataField="nombre_comprador" HeaderText="Comprador" />
            <asp:TemplateField HeaderText="Sucursales sin restricción">
                <ItemTemplate><asp:DropDownList ID="ddlSucursales" runat="server" CssClass="form-control form-control-sm" /></ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>

    <div class="modal" id="modalAprobar" tabindex="-1">
        <div class="modal-dialog"><div class="modal-content">
            <div class="modal-header"><h5 class="modal-title">Aprobar solicitud</h5></div>
            <asp:UpdatePanel ID="UpdatePanel9" runat="server"><ContentTemplate>
                <div class="modal-body">
                    <label>Fecha de aprobación</label>
                    <asp:TextBox ID="txtFecha" runat="server" placeholder="aaaa-mm-dd" CssClass="form-control" />
                    <asp:RequiredFieldValidator ID="rftxtFecha" runat="server" ControlToValidate="txtFecha" ValidationGroup="aprobar" ErrorMessage="Ingrese la fecha." CssClass="text-danger small" Display="Dynamic" />
                    <asp:Label ID="Label1" runat="server" Text="Responsable de la línea" AssociatedControlID="ddlLinea" CssClass="mt-2" />
                    <asp:DropDownList ID="ddlLinea" runat="server" CssClass="form-control" />
                    <asp:RequiredFieldValidator ID="rfddlLinea" runat="server" ControlToValidate="ddlLinea" InitialValue="-1" ValidationGroup="aprobar" ErrorMessage="Seleccione el responsable." CssClass="text-danger small" Display="Dynamic" />
                    <label class="mt-2">Correos a notificar (separados por coma)</label>
                    <input type="text" id="txtCorreos" runat="server" class="form-control" onchange="correosAprobacion(this)" />
                    <asp:Label ID="lblMensajeCorreo" runat="server" CssClass="text-danger small" />
                    <input type="text" id="lblCorreos" runat="server" value="-1" style="display: none" />
                    <input type="text" id="lblCorreosValores" runat="server" style="display: none" />
                </div>
                <div class="modal-footer">
                    <button type="button" class="btn btn-secondary" data-dismiss="modal">Cancelar</button>
                    <button id="btnConfirmarAprobar" runat="server" type="button" class="btn btn-success" validationgroup="aprobar" onserverclick="btnConfirmarAprobar_ServerClick">Aprobar</button>
                </div>
            </ContentTemplate></asp:UpdatePanel>
        </div></div>
    </div>
    <div class="modal" id="modalDevolver" tabindex="-1">
        <div class="modal-dialog"><div class="modal-content">
            <div class="modal-header"><h5 class="modal-title">Devolver solicitud</h5></div>
            <asp:UpdatePanel ID="UpdatePanel19" runat="server"><ContentTemplate>
                <div class="modal-body">
                    <p id="P19" runat="server">Devolver la solicitud:</p>
                    <asp:RadioButtonList ID="rbCorreo" runat="server">
                        <asp:ListItem Value="1">Al proveedor</asp:ListItem>
                        <asp:ListItem Value="2">A revisión de adquisiciones</asp:ListItem>
                    </asp:RadioButtonList>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="rbCorreo" ValidationGroup="devolver" ErrorMessage="Seleccione a quién se devuelve." CssClass="text-danger small" Display="Dynamic" />
                    <label class="mt-2">Motivo</label>
                    <asp:TextBox ID="txtMensajeDevolver" runat="server" TextMode="MultiLine" Rows="3" CssClass="form-control" />
                </div>
                <div class="modal-footer">
                    <button type="button" class="btn btn-secondary" data-dismiss="modal">Cancelar</button>
                    <button id="btnConfirmarDevolver" runat="server" type="button" class="btn btn-warning" validationgroup="devolver" onserverclick="btnConfirmarDevolver_ServerClick">Devolver</button>
                </div>
            </ContentTemplate></asp:UpdatePanel>
        </div></div>
    </div>
    <div class="modal" id="modalRechazar" tabindex="-1">
        <div class="modal-dialog"><div class="modal-content">
            <div class="modal-header"><h5 class="modal-title">Rechazar solicitud</h5></div>
            <asp:UpdatePanel ID="UpdatePanel21" runat="server"><ContentTemplate>
                <div class="modal-body">
                    <label>Motivo</label>
                    <asp:TextBox ID="txtMensajeRechazar" runat="server" TextMode="MultiLine" Rows="3" CssClass="form-control" />
                </div>
                <div class="modal-footer">
                    <button type="button" class="btn btn-secondary" data-dismiss="modal">Cancelar</button>
                    <button id="btnConfirmarRechazar" runat="server" type="button" class="btn btn-danger" causesvalidation="false" onserverclick="btnConfirmarRechazar_ServerClick">Rechazar</button>
                </div>
            </ContentTemplate></asp:UpdatePanel>
        </div></div>
    </div>
</asp:Content>
