<%@ Page Title="Creación de producto" Language="C#" MasterPageFile="~/MasterPage2.master" AutoEventWireup="true" CodeBehind="CreacionProducto.aspx.cs" Inherits="SitioPortalProveedoresAdmin.CreacionProducto" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script>
        // Called by the code-behind's scripts and the document buttons; portal.js lacks them.
        function warning(mensaje) { mostrarMensaje('Aviso', mensaje); }
        function activarLoader() { document.body.style.cursor = 'wait'; }
    </script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager" runat="server" EnablePartialRendering="false" />
    <div id="padregrande" runat="server">
        <h4>Solicitud de creación de producto</h4>
        <div class="form-row mb-2">
            <div class="col-md-2"><asp:Label ID="lblSolicitud" runat="server" Text="Solicitud N°: " Font-Bold="true" /><asp:Label ID="lblNrosolicitud" runat="server" /></div>
            <asp:UpdatePanel ID="UpdatePanel3" runat="server"><ContentTemplate>
                <div class="col"><asp:Label ID="lblDescripcion" runat="server" Text="Producto: " Font-Bold="true" /><asp:Label ID="lblarticulo" runat="server" /></div>
            </ContentTemplate></asp:UpdatePanel>
            <asp:UpdatePanel ID="UpdatePanel4" runat="server"><ContentTemplate>
                <div class="col ml-3"><asp:Label ID="Label1" runat="server" Text="Tipo de producto: " Font-Bold="true" /><asp:Label ID="lblTipoProductoSeleccionado" runat="server" /></div>
            </ContentTemplate></asp:UpdatePanel>
            <asp:UpdatePanel ID="UpdatePanel8" runat="server"><ContentTemplate>
                <div class="col ml-3"><asp:LinkButton ID="btnGuardarEnviarClick" runat="server" Visible="false" Text="Guardar y enviar" CssClass="btn btn-sm btn-success" CausesValidation="false" OnClick="btnGuardarEnviar" /></div>
            </ContentTemplate></asp:UpdatePanel>
        </div>

        <ajaxToolkit:TabContainer ID="TabContainer1" runat="server" AutoPostBack="true" OnActiveTabChanged="TabContainer1_ActiveTabChanged">
            <ajaxToolkit:TabPanel ID="TabPanel6" runat="server" HeaderText="Tipo de producto">
                <ContentTemplate>
                    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
                        <div class="col-md-5 my-2">
                            <div class="form-group">
                                <label id="lblTipoProducto" runat="server">Tipo de producto</label>
                                <asp:UpdatePanel ID="UpdatePanel5" runat="server"><ContentTemplate>
                                    <asp:DropDownList ID="ddlProducto" runat="server" CssClass="form-control" AutoPostBack="true" OnSelectedIndexChanged="changeTipoProducto" />
                                </ContentTemplate></asp:UpdatePanel>
                                <asp:Label ID="lblMensajeTipoProducto" runat="server" CssClass="small text-danger" />
                            </div>
                            <div class="form-group">
                                <label id="lblCompradorAsignado" runat="server">Comprador asignado</label>
                                <asp:DropDownList ID="ddlComprador" runat="server" CssClass="form-control" Enabled="false" />
                                <asp:Label ID="lblMensajeComprador" runat="server" CssClass="small text-danger" />
                            </div>
                            <div class="form-group">
                                <label id="lblrbCargaIndividualOMasiva" runat="server" style="color:gray">Tipo de ingreso</label>
                                <asp:RadioButtonList ID="rbCargaIndividualOMasiva" runat="server" RepeatDirection="Horizontal" Enabled="false" CellPadding="4">
                                    <asp:ListItem Value="0">Individual</asp:ListItem>
                                    <asp:ListItem Value="1">Masiva (archivo Excel)</asp:ListItem>
                                </asp:RadioButtonList>
                                <asp:Label ID="lblMensajeCargaIndividualOMasiva" runat="server" CssClass="small text-danger" />
                            </div>
                            <asp:Button ID="btnSiguienteTipo" runat="server" Text="Siguiente" CssClass="btn btn-primary" CausesValidation="false" OnClick="btnSiguienteCreacionProducto" />
                        </div>
                    </ContentTemplate></asp:UpdatePanel>
                </ContentTemplate>
            </ajaxToolkit:TabPanel>

            <ajaxToolkit:TabPanel ID="TabPanel1" runat="server" HeaderText="Descripción artículo">
                <ContentTemplate>
                    <div class="form-row my-2">
                        <div class="col-md-4 form-group">
                            <label>Laboratorio fabricante</label>
                            <asp:DropDownList ID="ddlLFabricante" runat="server" CssClass="form-control" AutoPostBack="true" OnSelectedIndexChanged="ddlLFabricante_SelectedIndexChanged" />
                            <asp:RequiredFieldValidator ID="rfddlLFabricante" runat="server" ControlToValidate="ddlLFabricante" InitialValue="-1" ValidationGroup="descripcionArt" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-4 form-group">
                            <label>País del laboratorio fabricante</label>
                            <asp:DropDownList ID="ddlPLFabricante" runat="server" CssClass="form-control" />
                            <asp:RequiredFieldValidator ID="rfddlPLFabricante" runat="server" ControlToValidate="ddlPLFabricante" InitialValue="-1" ValidationGroup="descripcionArt" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div id="divTxtNombreLaboratorioFabrica" runat="server" visible="false" class="col-md-4 form-group">
                            <label>Nombre del laboratorio fabricante</label>
                            <asp:TextBox ID="txtNombreLaboratorioFabrica" runat="server" CssClass="form-control" MaxLength="40" />
                            <asp:RequiredFieldValidator ID="rftxtNombreLaboratorioFabrica" runat="server" Enabled="false" ControlToValidate="txtNombreLaboratorioFabrica" ValidationGroup="descripcionArt" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                    </div>
                    <div class="form-row">
                        <div class="col-md-4 form-group">
                            <label>Nombre del producto</label>
                            <asp:UpdatePanel ID="UpdatePanel2" runat="server"><ContentTemplate>
                                <asp:TextBox ID="txtNombre" runat="server" CssClass="form-control" MaxLength="40" AutoPostBack="true" OnTextChanged="txtNombre_TextChanged" />
                                <asp:RequiredFieldValidator ID="rfTxtNombre" runat="server" ControlToValidate="txtNombre" ValidationGroup="descripcionArt" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                            </ContentTemplate></asp:UpdatePanel>
                        </div>
                        <div class="col-md-4 form-group">
                            <label>Presentación</label>
                            <asp:TextBox ID="txtPresentacion" runat="server" CssClass="form-control" MaxLength="20" />
                            <asp:RequiredFieldValidator ID="rfTxtPresentacion" runat="server" ControlToValidate="txtPresentacion" ValidationGroup="descripcionArt" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-4 form-group">
                            <label>Marca</label>
                            <asp:TextBox ID="txtMarca" runat="server" CssClass="form-control" MaxLength="40" />
                            <asp:RequiredFieldValidator ID="rftxtMarca" runat="server" ControlToValidate="txtMarca" ValidationGroup="descripcionArt" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                    </div>
                    <div class="form-row">
                        <div class="col-md-4 form-group">
                            <label>Condiciones de almacenamiento</label>
                            <asp:DropDownList ID="ddlCondiciones" runat="server" CssClass="form-control" />
                            <asp:RequiredFieldValidator ID="rfddlCondiciones" runat="server" ControlToValidate="ddlCondiciones" InitialValue="-1" ValidationGroup="descripcionArt" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-2 form-group">
                            <label>Fotosensible</label>
                            <asp:RadioButtonList ID="rbFotosensible" runat="server" RepeatDirection="Horizontal" CellPadding="4">
                                <asp:ListItem Value="1">Sí</asp:ListItem>
                                <asp:ListItem Value="0" Selected="True">No</asp:ListItem>
                            </asp:RadioButtonList>
                        </div>
                        <div class="col-md-2 form-group">
                            <label>Inflamable</label>
                            <asp:RadioButtonList ID="rbInflamable" runat="server" RepeatDirection="Horizontal" CellPadding="4">
                                <asp:ListItem Value="1">Sí</asp:ListItem>
                                <asp:ListItem Value="0" Selected="True">No</asp:ListItem>
                            </asp:RadioButtonList>
                        </div>
                    </div>
                    <div class="form-row">
                        <div class="col-md-3 form-group">
                            <label>Código de barras por unidad (EAN13)</label>
                            <asp:TextBox ID="txtCB13" runat="server" CssClass="form-control" MaxLength="13" />
                            <asp:RequiredFieldValidator ID="rfvEan13" runat="server" ControlToValidate="txtCB13" ValidationGroup="descripcionArt" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-3 form-group">
                            <label>Código de barras por caja (EAN14)</label>
                            <asp:TextBox ID="txtCB14" runat="server" CssClass="form-control" MaxLength="14" />
                            <asp:RequiredFieldValidator ID="rfvEan14" runat="server" ControlToValidate="txtCB14" ValidationGroup="descripcionArt" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-3 form-group">
                            <label>Master pack</label>
                            <asp:DropDownList ID="ddlMasterP" runat="server" CssClass="form-control" />
                            <asp:RequiredFieldValidator ID="rfddlMasterP" runat="server" ControlToValidate="ddlMasterP" InitialValue="-1" ValidationGroup="descripcionArt" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-3 form-group">
                            <label>Cantidad master pack</label>
                            <asp:TextBox ID="txtMasterP" runat="server" CssClass="form-control" MaxLength="3" />
                            <asp:RequiredFieldValidator ID="rftxtMasterP" runat="server" ControlToValidate="txtMasterP" ValidationGroup="descripcionArt" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                    </div>
                    <asp:Button ID="btnSiguiente1" runat="server" Text="Siguiente" CssClass="btn btn-primary" CommandName="TabPanel1" OnCommand="btnSiguiente" ValidationGroup="descripcionArt" />
                </ContentTemplate>
            </ajaxToolkit:TabPanel>

            <ajaxToolkit:TabPanel ID="TabPanel2" runat="server" HeaderText="Medicina">
                <ContentTemplate>
                    <div class="form-row my-2">
                        <div class="col-md-3 form-group">
                            <label>Régimen de precios</label>
                            <asp:DropDownList ID="ddlRegimenPrecio" runat="server" CssClass="form-control">
                                <asp:ListItem Value="-1">--Seleccione--</asp:ListItem>
                                <asp:ListItem>LIBRE</asp:ListItem>
                                <asp:ListItem>REGULADO</asp:ListItem>
                            </asp:DropDownList>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="ddlRegimenPrecio" InitialValue="-1" ValidationGroup="medicina" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-3 form-group">
                            <label>Clasificación del medicamento</label>
                            <asp:DropDownList ID="ddlCTipoMedicina" runat="server" CssClass="form-control">
                                <asp:ListItem Value="-1">--Seleccione--</asp:ListItem>
                                <asp:ListItem>MARCA</asp:ListItem>
                                <asp:ListItem>GENÉRICO</asp:ListItem>
                            </asp:DropDownList>
                        </div>
                        <div class="col-md-3 form-group">
                            <label>Tipo de medicina</label>
                            <asp:ListBox ID="lbTipoMedicina" runat="server" CssClass="form-control" SelectionMode="Multiple" Rows="3" />
                        </div>
                        <div class="col-md-3 form-group">
                            <label>Cadena de frío</label>
                            <asp:UpdatePanel ID="UpdatePanel10" runat="server"><ContentTemplate>
                                <asp:RadioButtonList ID="rbCadenaFrio" runat="server" RepeatDirection="Horizontal" CellPadding="4" AutoPostBack="true" OnSelectedIndexChanged="rbCadenaFrio_SelectedIndexChanged">
                                    <asp:ListItem Value="1">Sí</asp:ListItem>
                                    <asp:ListItem Value="0">No</asp:ListItem>
                                </asp:RadioButtonList>
                                <asp:RequiredFieldValidator ID="rfRbCadenaFrio" runat="server" ControlToValidate="rbCadenaFrio" ValidationGroup="medicina" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                            </ContentTemplate></asp:UpdatePanel>
                        </div>
                    </div>
                    <div class="form-row">
                        <div class="col-md-2 form-group">
                            <label>Temperatura mínima (°C)</label>
                            <asp:UpdatePanel ID="UpdatePanel11" runat="server"><ContentTemplate>
                                <asp:TextBox ID="txtmin" runat="server" CssClass="form-control" MaxLength="6" />
                                <asp:RequiredFieldValidator ID="rfTxtmin" runat="server" ControlToValidate="txtmin" ValidationGroup="medicina" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                                <asp:RegularExpressionValidator ID="reTxtmin" runat="server" ControlToValidate="txtmin" ValidationExpression="^-?\d{1,3}(\.\d{1,2})?$" ValidationGroup="medicina" ErrorMessage="Solo números" CssClass="small text-danger" Display="Dynamic" />
                            </ContentTemplate></asp:UpdatePanel>
                        </div>
                        <div class="col-md-2 form-group">
                            <label>Temperatura máxima (°C)</label>
                            <asp:UpdatePanel ID="UpdatePanel12" runat="server"><ContentTemplate>
                                <asp:TextBox ID="txtmax" runat="server" CssClass="form-control" MaxLength="6" />
                                <asp:RequiredFieldValidator ID="rfTxtmax" runat="server" ControlToValidate="txtmax" ValidationGroup="medicina" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                                <asp:RegularExpressionValidator ID="reTxtmax" runat="server" ControlToValidate="txtmax" ValidationExpression="^-?\d{1,3}(\.\d{1,2})?$" ValidationGroup="medicina" ErrorMessage="Solo números" CssClass="small text-danger" Display="Dynamic" />
                            </ContentTemplate></asp:UpdatePanel>
                        </div>
                        <div class="col-md-4 form-group">
                            <label>Principio activo</label>
                            <asp:TextBox ID="txtPrincipio" runat="server" CssClass="form-control" MaxLength="200" />
                            <asp:RequiredFieldValidator ID="rfvPrincipioActivo" runat="server" ControlToValidate="txtPrincipio" ValidationGroup="medicina" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                    </div>
                    <div class="form-row">
                        <div class="col-md-4 form-group">
                            <label>Clasificación ATC 1</label>
                            <asp:UpdatePanel ID="UpdatePanel14" runat="server"><ContentTemplate>
                                <asp:DropDownList ID="ddlCat1" runat="server" CssClass="form-control" AutoPostBack="true" OnSelectedIndexChanged="ddlCat1_OnSelectedIndexChanged" />
                                <asp:RequiredFieldValidator ID="rfddlCat1" runat="server" ControlToValidate="ddlCat1" InitialValue="-1" ValidationGroup="medicina" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                            </ContentTemplate></asp:UpdatePanel>
                        </div>
                        <div class="col-md-4 form-group">
                            <label>Clasificación ATC 2</label>
                            <asp:UpdatePanel ID="UpdatePanel15" runat="server"><ContentTemplate>
                                <asp:DropDownList ID="ddlCat2" runat="server" CssClass="form-control" AutoPostBack="true" OnSelectedIndexChanged="ddlCat2_OnSelectedIndexChanged" />
                                <asp:RequiredFieldValidator ID="rfddlCat2" runat="server" ControlToValidate="ddlCat2" InitialValue="-1" ValidationGroup="medicina" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                            </ContentTemplate></asp:UpdatePanel>
                        </div>
                        <div class="col-md-4 form-group">
                            <label>Clasificación ATC 3</label>
                            <asp:UpdatePanel ID="UpdatePanel16" runat="server"><ContentTemplate>
                                <asp:DropDownList ID="ddlCat3" runat="server" CssClass="form-control" AutoPostBack="true" OnSelectedIndexChanged="ddlCat3_OnSelectedIndexChanged" />
                                <asp:RequiredFieldValidator ID="rfddlCat3" runat="server" ControlToValidate="ddlCat3" InitialValue="-1" ValidationGroup="medicina" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                            </ContentTemplate></asp:UpdatePanel>
                        </div>
                        <div class="col-md-4 form-group">
                            <label>Clasificación ATC 4</label>
                            <asp:UpdatePanel ID="UpdatePanel17" runat="server"><ContentTemplate>
                                <asp:DropDownList ID="ddlCat4" runat="server" CssClass="form-control" AutoPostBack="true" OnSelectedIndexChanged="ddlCat4_OnSelectedIndexChanged" />
                                <asp:RequiredFieldValidator ID="rfddlCat4" runat="server" ControlToValidate="ddlCat4" InitialValue="-1" ValidationGroup="medicina" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                            </ContentTemplate></asp:UpdatePanel>
                        </div>
                        <div class="col-md-4 form-group">
                            <label>Clasificación ATC 5</label>
                            <asp:UpdatePanel ID="UpdatePanel18" runat="server"><ContentTemplate>
                                <asp:DropDownList ID="ddlCat5" runat="server" CssClass="form-control" />
                                <asp:RequiredFieldValidator ID="rfddlCat5" runat="server" ControlToValidate="ddlCat5" InitialValue="-1" ValidationGroup="medicina" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                            </ContentTemplate></asp:UpdatePanel>
                        </div>
                    </div>
                    <div class="form-row">
                        <div class="col-md-3 form-group">
                            <label>Forma farmacéutica</label>
                            <asp:UpdatePanel ID="UpdatePanel19" runat="server"><ContentTemplate>
                                <asp:DropDownList ID="ddlFFarmaceutica" runat="server" CssClass="form-control" AutoPostBack="true" OnSelectedIndexChanged="ddlFFarmaceutica_SelectedIndexChanged" />
                            </ContentTemplate></asp:UpdatePanel>
                            <asp:UpdatePanel ID="uptxtOtraFormaFarmaceutica" runat="server"><ContentTemplate>
                                <asp:TextBox ID="txtOtraFormaFarmaceutica" runat="server" CssClass="form-control mt-1" Visible="false" placeholder="Otra forma farmacéutica" />
                                <asp:RequiredFieldValidator ID="rftxtOtraFormaFarmaceutica" runat="server" Enabled="false" ControlToValidate="txtOtraFormaFarmaceutica" ValidationGroup="medicina" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                            </ContentTemplate></asp:UpdatePanel>
                        </div>
                        <div class="col-md-3 form-group">
                            <label>Concentración</label>
                            <asp:UpdatePanel ID="upddlConcentracion" runat="server"><ContentTemplate>
                                <asp:DropDownList ID="ddlConcentracion" runat="server" CssClass="form-control" AutoPostBack="true" OnSelectedIndexChanged="ddlConcentracion_SelectedIndexChanged" />
                            </ContentTemplate></asp:UpdatePanel>
                            <asp:UpdatePanel ID="uptxtOtraConcentracion" runat="server"><ContentTemplate>
                                <asp:TextBox ID="txtOtraConcentracion" runat="server" CssClass="form-control mt-1" Visible="false" placeholder="Otra concentración" />
                                <asp:RequiredFieldValidator ID="rftxtOtraConcentracion" runat="server" Enabled="false" ControlToValidate="txtOtraConcentracion" ValidationGroup="medicina" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                            </ContentTemplate></asp:UpdatePanel>
                        </div>
                    </div>
                    <div class="form-row">
                        <div class="col-md-3 form-group">
                            <label>Indicaciones</label>
                            <asp:TextBox ID="txtIndicaciones" runat="server" CssClass="form-control" TextMode="MultiLine" Rows="2" />
                            <asp:RequiredFieldValidator ID="rfTxtIndicaciones" runat="server" ControlToValidate="txtIndicaciones" ValidationGroup="medicina" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-3 form-group">
                            <label>Posología</label>
                            <asp:TextBox ID="txtPosologia" runat="server" CssClass="form-control" TextMode="MultiLine" Rows="2" />
                            <asp:RequiredFieldValidator ID="rfTxtPosologia" runat="server" ControlToValidate="txtPosologia" ValidationGroup="medicina" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-3 form-group">
                            <label>Contraindicaciones</label>
                            <asp:TextBox ID="txtContraInd" runat="server" CssClass="form-control" TextMode="MultiLine" Rows="2" />
                            <asp:RequiredFieldValidator ID="rfTxtContraInd" runat="server" ControlToValidate="txtContraInd" ValidationGroup="medicina" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-3 form-group">
                            <label>Efectos secundarios</label>
                            <asp:TextBox ID="txtEfectosSecundarios" runat="server" CssClass="form-control" TextMode="MultiLine" Rows="2" />
                            <asp:RequiredFieldValidator ID="rftxtEfectosSecundarios" runat="server" ControlToValidate="txtEfectosSecundarios" ValidationGroup="medicina" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                    </div>
                    <asp:Button ID="btnSiguiente2" runat="server" Text="Siguiente" CssClass="btn btn-primary" CommandName="TabPanel2" OnCommand="btnSiguiente" ValidationGroup="medicina" />
                </ContentTemplate>
            </ajaxToolkit:TabPanel>

            <ajaxToolkit:TabPanel ID="TabPanel3" runat="server" HeaderText="Otros">
                <ContentTemplate>
                    <div class="form-row my-2">
                        <div class="col-md-6 form-group">
                            <label>Recomendaciones</label>
                            <asp:TextBox ID="txtrecomenda" runat="server" CssClass="form-control" TextMode="MultiLine" Rows="2" MaxLength="200" />
                            <asp:RequiredFieldValidator ID="rftxtrecomenda" runat="server" ControlToValidate="txtrecomenda" ValidationGroup="otros" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-6 form-group">
                            <label>Productos similares en el mercado</label>
                            <asp:TextBox ID="txtProdSimilar" runat="server" CssClass="form-control" TextMode="MultiLine" Rows="2" MaxLength="200" />
                            <asp:RequiredFieldValidator ID="rftxtProdSimilar" runat="server" ControlToValidate="txtProdSimilar" ValidationGroup="otros" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                    </div>
                    <div class="form-row">
                        <div class="col-md-3 form-group">
                            <label>Peso del envase (g)</label>
                            <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtpeso" ValidationExpression="^\d{1,6}([.,]\d{1,2})?$" ValidationGroup="otros" ErrorMessage="Número con hasta dos decimales" CssClass="small text-danger" Display="Dynamic" />
                            <asp:TextBox ID="txtpeso" runat="server" CssClass="form-control" />
                            <asp:RequiredFieldValidator ID="rfTxtPeso" runat="server" ControlToValidate="txtpeso" ValidationGroup="otros" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-3 form-group">
                            <label>Tiempo de vida útil (meses)</label>
                            <asp:TextBox ID="txtTiempoVida" runat="server" CssClass="form-control" MaxLength="2" />
                            <asp:RequiredFieldValidator ID="rfTtxtTiempoVida" runat="server" ControlToValidate="txtTiempoVida" ValidationGroup="otros" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-3 form-group">
                            <asp:Label ID="Label3" runat="server" Text="Alto (cm)" AssociatedControlID="txtAlto" />
                            <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="txtAlto" ValidationExpression="^\d{1,6}([.,]\d{1,2})?$" ValidationGroup="otros" ErrorMessage="Número con hasta dos decimales" CssClass="small text-danger" Display="Dynamic" />
                            <asp:TextBox ID="txtAlto" runat="server" CssClass="form-control" />
                            <asp:RequiredFieldValidator ID="rfTxtAlto" runat="server" ControlToValidate="txtAlto" ValidationGroup="otros" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-3 form-group">
                            <label>Ancho (cm)</label>
                            <asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ControlToValidate="txtAncho" ValidationExpression="^\d{1,6}([.,]\d{1,2})?$" ValidationGroup="otros" ErrorMessage="Número con hasta dos decimales" CssClass="small text-danger" Display="Dynamic" />
                            <asp:TextBox ID="txtAncho" runat="server" CssClass="form-control" />
                            <asp:RequiredFieldValidator ID="rfTxtAncho" runat="server" ControlToValidate="txtAncho" ValidationGroup="otros" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-3 form-group">
                            <label>Profundidad (cm)</label>
                            <asp:RegularExpressionValidator ID="RegularExpressionValidator5" runat="server" ControlToValidate="txtProfundidad" ValidationExpression="^\d{1,6}([.,]\d{1,2})?$" ValidationGroup="otros" ErrorMessage="Número con hasta dos decimales" CssClass="small text-danger" Display="Dynamic" />
                            <asp:TextBox ID="txtProfundidad" runat="server" CssClass="form-control" />
                            <asp:RequiredFieldValidator ID="rfTxtProfundidad" runat="server" ControlToValidate="txtProfundidad" ValidationGroup="otros" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-3 form-group">
                            <label>Tipo de unidad de medida de la presentación</label>
                            <asp:DropDownList ID="dllUnidadMedida" runat="server" CssClass="form-control" />
                            <asp:RequiredFieldValidator ID="rfdllUnidadMedida" runat="server" ControlToValidate="dllUnidadMedida" InitialValue="-1" ValidationGroup="otros" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                    </div>
                    <div class="form-row">
                        <div class="col-md-3 form-group">
                            <label>Embalaje primario</label>
                            <asp:DropDownList ID="ddlEmbalajePrimario" runat="server" CssClass="form-control" />
                            <asp:RequiredFieldValidator ID="rfddlEmbalajePrimario" runat="server" ControlToValidate="ddlEmbalajePrimario" InitialValue="-1" ValidationGroup="otros" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-3 form-group">
                            <label>Cantidad embalaje primario</label>
                            <asp:TextBox ID="txtCantidadEmbalajePrimario" runat="server" CssClass="form-control" MaxLength="4" />
                            <asp:RegularExpressionValidator ID="retxtCantidadEmbalajePrimario" runat="server" ControlToValidate="txtCantidadEmbalajePrimario" ValidationExpression="^\d{1,4}$" ValidationGroup="otros" ErrorMessage="Solo números" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-3 form-group">
                            <label>Embalaje secundario</label>
                            <asp:DropDownList ID="ddlEmbalajeSecundario" runat="server" CssClass="form-control" />
                        </div>
                        <div class="col-md-3 form-group">
                            <label>Cantidad embalaje secundario</label>
                            <asp:TextBox ID="txtCantEmbalajeSecundario" runat="server" CssClass="form-control" MaxLength="4" />
                        </div>
                    </div>
                    <asp:Button ID="btnSiguiente3" runat="server" Text="Siguiente" CssClass="btn btn-primary" CommandName="TabPanel3" OnCommand="btnSiguiente" ValidationGroup="otros" />
                </ContentTemplate>
            </ajaxToolkit:TabPanel>

            <ajaxToolkit:TabPanel ID="TabPanel4" runat="server" HeaderText="Descripciones comerciales">
                <ContentTemplate>
                    <div class="form-row my-2">
                        <div class="col-md-3 form-group">
                            <label>Graba IVA</label>
                            <asp:RadioButtonList ID="rbIva" runat="server" RepeatDirection="Horizontal" CellPadding="4">
                                <asp:ListItem Value="1">Sí</asp:ListItem>
                                <asp:ListItem Value="0" Selected="True">No</asp:ListItem>
                            </asp:RadioButtonList>
                        </div>
                        <div class="col-md-3 form-group">
                            <label>Graba ICE</label>
                            <asp:RadioButtonList ID="rbIce" runat="server" RepeatDirection="Horizontal" CellPadding="4">
                                <asp:ListItem Value="1">Sí</asp:ListItem>
                                <asp:ListItem Value="0" Selected="True">No</asp:ListItem>
                            </asp:RadioButtonList>
                        </div>
                        <div class="col-md-3 form-group">
                            <label>Impuesto verde</label>
                            <asp:RadioButtonList ID="rbVerde" runat="server" RepeatDirection="Horizontal" CellPadding="4">
                                <asp:ListItem Value="1">Sí</asp:ListItem>
                                <asp:ListItem Value="0" Selected="True">No</asp:ListItem>
                            </asp:RadioButtonList>
                        </div>
                        <div class="col-md-3 form-group">
                            <label>Restringido a descuento</label>
                            <asp:RadioButtonList ID="rbDescuento" runat="server" RepeatDirection="Horizontal" CellPadding="4">
                                <asp:ListItem Value="1">Sí</asp:ListItem>
                                <asp:ListItem Value="0" Selected="True">No</asp:ListItem>
                            </asp:RadioButtonList>
                        </div>
                    </div>
                    <div class="form-row">
                        <div class="col-md-3 form-group">
                            <label>Descuento producto nuevo (%)</label>
                            <asp:TextBox ID="txtDescuentoProdNuevo" runat="server" CssClass="form-control" />
                            <asp:RegularExpressionValidator ID="retxtDescuentoProdNuevo" runat="server" ControlToValidate="txtDescuentoProdNuevo" ValidationExpression="^\d{1,3}([.,]\d{1,2})?$" ValidationGroup="descripciones" ErrorMessage="Número con hasta dos decimales" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-3 form-group">
                            <label>Descuento en compra (%)</label>
                            <asp:TextBox ID="txtDescuentoCompra" runat="server" CssClass="form-control" />
                            <asp:RegularExpressionValidator ID="retxtDescuentoCompra" runat="server" ControlToValidate="txtDescuentoCompra" ValidationExpression="^\d{1,3}([.,]\d{1,2})?$" ValidationGroup="descripciones" ErrorMessage="Número con hasta dos decimales" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-2 form-group">
                            <label>Bonificación en compra</label>
                            <asp:TextBox ID="txtBonificacionCompra" runat="server" CssClass="form-control" />
                            <asp:RegularExpressionValidator ID="retxtBonificacionCompra" runat="server" ControlToValidate="txtBonificacionCompra" ValidationExpression="^\d{1,4}([.,]\d{1,2})?$" ValidationGroup="descripciones" ErrorMessage="Número con hasta dos decimales" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-2 form-group">
                            <label>Bonificación: cantidad</label>
                            <asp:TextBox ID="txtBDCantidad" runat="server" CssClass="form-control" />
                            <asp:RegularExpressionValidator ID="retxtBDCantidad" runat="server" ControlToValidate="txtBDCantidad" ValidationExpression="^\d{1,4}$" ValidationGroup="descripciones" ErrorMessage="Solo números enteros" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-2 form-group">
                            <label>Bonificación: unidades</label>
                            <asp:TextBox ID="txtBDBonificacion" runat="server" CssClass="form-control" />
                            <asp:RegularExpressionValidator ID="retxtBDBonificacion" runat="server" ControlToValidate="txtBDBonificacion" ValidationExpression="^\d{1,4}$" ValidationGroup="descripciones" ErrorMessage="Solo números enteros" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                    </div>
                    <div class="form-row">
                        <div class="col-md-3 form-group">
                            <label>Costo</label>
                            <asp:RegularExpressionValidator ID="RegularExpressionValidator6" runat="server" ControlToValidate="txtcosto" ValidationExpression="^\d{1,6}([.,]\d{1,4})?$" ValidationGroup="descripciones" ErrorMessage="Número con hasta cuatro decimales" CssClass="small text-danger" Display="Dynamic" />
                            <asp:TextBox ID="txtcosto" runat="server" CssClass="form-control" />
                            <asp:RequiredFieldValidator ID="rfTxtcosto" runat="server" ControlToValidate="txtcosto" ValidationGroup="descripciones" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-3 form-group">
                            <label>Devolución por caducidad (meses)</label>
                            <asp:TextBox ID="txtdevCad" runat="server" CssClass="form-control" MaxLength="2" />
                            <asp:RequiredFieldValidator ID="rfTxtdevCad" runat="server" ControlToValidate="txtdevCad" ValidationGroup="descripciones" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-3 form-group">
                            <asp:Label ID="Label2" runat="server" Text="PVF (sin IVA)" AssociatedControlID="txtpvf" />
                            <asp:RegularExpressionValidator ID="RegularExpressionValidator7" runat="server" ControlToValidate="txtpvf" ValidationExpression="^\d{1,6}([.,]\d{1,4})?$" ValidationGroup="descripciones" ErrorMessage="Número con hasta cuatro decimales" CssClass="small text-danger" Display="Dynamic" />
                            <asp:TextBox ID="txtpvf" runat="server" CssClass="form-control" />
                            <asp:RequiredFieldValidator ID="rfTxtpvf" runat="server" ControlToValidate="txtpvf" ValidationGroup="descripciones" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-3 form-group">
                            <label>PVP (sin IVA)</label>
                            <asp:RegularExpressionValidator ID="RegularExpressionValidator8" runat="server" ControlToValidate="txtpvp" ValidationExpression="^\d{1,6}([.,]\d{1,4})?$" ValidationGroup="descripciones" ErrorMessage="Número con hasta cuatro decimales" CssClass="small text-danger" Display="Dynamic" />
                            <asp:TextBox ID="txtpvp" runat="server" CssClass="form-control" />
                            <asp:RequiredFieldValidator ID="rfTxtpvp" runat="server" ControlToValidate="txtpvp" ValidationGroup="descripciones" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                    </div>
                    <asp:Button ID="btnSiguiente4" runat="server" Text="Siguiente" CssClass="btn btn-primary" CommandName="TabPanel4" OnCommand="btnSiguiente" ValidationGroup="descripciones" />
                </ContentTemplate>
            </ajaxToolkit:TabPanel>

            <ajaxToolkit:TabPanel ID="TabPanel7" runat="server" HeaderText="Datos comercialización">
                <ContentTemplate>
                    <div class="form-row my-2">
                        <div class="col-md-3 form-group">
                            <label>Sabor</label>
                            <asp:TextBox ID="txtSabor" runat="server" CssClass="form-control" MaxLength="20" />
                            <asp:RequiredFieldValidator ID="rftxtSabor" runat="server" ControlToValidate="txtSabor" ValidationGroup="comercializacion" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-3 form-group">
                            <label>Aroma</label>
                            <asp:TextBox ID="txtAroma" runat="server" CssClass="form-control" MaxLength="20" />
                            <asp:RequiredFieldValidator ID="rftxtAroma" runat="server" ControlToValidate="txtAroma" ValidationGroup="comercializacion" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-3 form-group">
                            <label>Talla</label>
                            <asp:TextBox ID="txtTalla" runat="server" CssClass="form-control" MaxLength="20" />
                            <asp:RequiredFieldValidator ID="rftxtTalla" runat="server" ControlToValidate="txtTalla" ValidationGroup="comercializacion" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                        <div class="col-md-3 form-group">
                            <label>Modo de empleo</label>
                            <asp:TextBox ID="txtModoEmpleo" runat="server" CssClass="form-control" MaxLength="200" />
                            <asp:RequiredFieldValidator ID="rftxtModoEmpleo" runat="server" ControlToValidate="txtModoEmpleo" ValidationGroup="comercializacion" ErrorMessage="Campo obligatorio" CssClass="small text-danger" Display="Dynamic" />
                        </div>
                    </div>
                    <asp:Button ID="btnSiguiente7" runat="server" Text="Siguiente" CssClass="btn btn-primary" CommandName="TabPanel7" OnCommand="btnSiguiente" ValidationGroup="comercializacion" />
                </ContentTemplate>
            </ajaxToolkit:TabPanel>

            <ajaxToolkit:TabPanel ID="TabPanel5" runat="server" HeaderText="Carga de archivos">
                <ContentTemplate>
                    <p class="my-2">Presione el icono de cada documento para cargarlo (PDF de hasta 2 MB; las imágenes en PNG).</p>
                    <asp:GridView ID="gvDocumentos" runat="server" AutoGenerateColumns="false" CssClass="table table-sm table-bordered" OnRowCommand="gvDocumentos_RowCommand">
                        <Columns>
                            <asp:BoundField DataField="td_id" HeaderText="Id" />
                            <asp:BoundField DataField="td_descripcion" HeaderText="Documento" />
                            <asp:TemplateField HeaderText="Cargar">
                                <ItemTemplate><asp:PlaceHolder ID="PlaceHolder1" runat="server" /></ItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="Plantilla">
                                <ItemTemplate><asp:LinkButton ID="lkbArchivo" runat="server" CommandName="DescargarPlantillaFotos" /></ItemTemplate>
                            </asp:TemplateField>
                        </Columns>
                    </asp:GridView>
                    <div class="form-row">
                        <div class="col-md-6">
                            <h6>Imágenes cargadas</h6>
                            <asp:UpdatePanel ID="upActualizadorGrid" runat="server"><ContentTemplate>
                                <asp:GridView ID="gvDocumentosSolicitud" runat="server" AutoGenerateColumns="false" CssClass="table table-sm table-bordered" EmptyDataText="No hay imágenes cargadas.">
                                    <Columns>
                                        <asp:BoundField DataField="dsa_iddocumento" HeaderText="Id" />
                                        <asp:BoundField DataField="dsa_nombrearchivo" HeaderText="Archivo" />
                                        <asp:TemplateField HeaderText="Acciones">
                                            <ItemTemplate>
                                                <asp:ImageButton ID="btnVerImagen" runat="server" ImageUrl="~/images/ver.svg" Height="22" AlternateText="Ver" OnClick="visualizarImagenDocumentos" />
                                                <asp:ImageButton ID="btnEliminarImagen" runat="server" ImageUrl="~/images/cancelar.svg" Height="22" AlternateText="Eliminar" OnClick="eliminarImagenDocumentos" />
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                    </Columns>
                                </asp:GridView>
                            </ContentTemplate></asp:UpdatePanel>
                        </div>
                        <div class="col-md-6">
                            <asp:UpdatePanel ID="upActualizadorImagen" runat="server"><ContentTemplate>
                                <img id="visualizadorImagenGrid" runat="server" src="images/image.png" alt="Imagen" style="max-width:100%;max-height:240px" />
                                <div><asp:Label ID="lblImagenGrid" runat="server" CssClass="small" /></div>
                            </ContentTemplate></asp:UpdatePanel>
                        </div>
                    </div>
                </ContentTemplate>
            </ajaxToolkit:TabPanel>
        </ajaxToolkit:TabContainer>
    </div>

    <div class="modal" id="modalBusqueda" tabindex="-1">
        <div class="modal-dialog modal-lg"><div class="modal-content">
            <div class="modal-header"><h5 class="modal-title">Carga de documento</h5></div>
            <div class="modal-body">
                <div id="seccion1" runat="server" class="form-row">
                    <div class="col-md-6 form-group">
                        <label>Tipo de documento</label>
                        <asp:DropDownList ID="ddltipoDocumento" runat="server" CssClass="form-control" />
                    </div>
                    <div class="col-md-6 form-group">
                        <label id="titleCodigoDoc" runat="server" EnableViewState="false">Código del documento</label>
                        <asp:TextBox ID="codigoDocumento" runat="server" EnableViewState="false" CssClass="form-control" />
                        <asp:Label ID="mensajeCodigoDocumento" runat="server" CssClass="small" />
                    </div>
                </div>
                <div id="seccion2" runat="server" class="form-row">
                    <div class="col-md-6 form-group">
                        <label>Fecha de inicio</label>
                        <asp:TextBox ID="txtFechaInicio" runat="server" CssClass="form-control" placeholder="aaaa-mm-dd" />
                        <asp:Label ID="mensajeFechaInicio" runat="server" CssClass="small text-danger" />
                    </div>
                    <div class="col-md-6 form-group">
                        <label>Fecha de fin</label>
                        <asp:UpdatePanel ID="UpdatePanel6" runat="server"><ContentTemplate>
                            <asp:TextBox ID="txtFechaFin" runat="server" CssClass="form-control" placeholder="aaaa-mm-dd" AutoPostBack="true" OnTextChanged="completarFechaExtension" />
                            <asp:Label ID="mensajeFechafin" runat="server" CssClass="small text-danger" />
                        </ContentTemplate></asp:UpdatePanel>
                    </div>
                </div>
                <div id="seccion3" runat="server" class="form-row">
                    <div class="col-md-6 form-group">
                        <label>Fecha de extensión</label>
                        <asp:UpdatePanel ID="UpdatePanel7" runat="server"><ContentTemplate>
                            <asp:TextBox ID="txtFechaExtension" runat="server" CssClass="form-control" placeholder="aaaa-mm-dd" />
                            <asp:Label ID="mensajeFechaExtension" runat="server" CssClass="small text-danger" />
                        </ContentTemplate></asp:UpdatePanel>
                    </div>
                </div>
                <div id="seccion4" runat="server" class="form-group">
                    <label>Archivo (PDF)</label>
                    <asp:FileUpload ID="archivoUpload" runat="server" CssClass="form-control-file" accept=".pdf" />
                    <asp:Label ID="mensajeDocumento" runat="server" CssClass="small d-block" />
                    <asp:Label ID="lblDocumentoNombre" runat="server" CssClass="small d-block" />
                    <asp:LinkButton ID="btnVisualizarDocumento" runat="server" Text="Visualizar" CausesValidation="false" OnClick="AbrirArchivo" />
                    <asp:Image ID="visualizadorImagenDoc" runat="server" ImageUrl="~/images/image.png" Width="120" />
                </div>
                <div id="seccion5" runat="server" class="form-group">
                    <label>Imagen (PNG)</label>
                    <asp:FileUpload ID="archivoUploadImage" runat="server" CssClass="form-control-file" accept=".png" />
                    <asp:Label ID="lblImageNombre" runat="server" CssClass="small d-block" />
                    <asp:Label ID="mensajeDocumentoImagen" runat="server" CssClass="small d-block" />
                    <asp:LinkButton ID="btnVIsualizarImagen" runat="server" Text="Visualizar" CausesValidation="false" OnClick="AbrirArchivoImagen" />
                    <asp:Image ID="visualizadorImagen" runat="server" ImageUrl="~/images/image.png" Width="120" />
                </div>
            </div>
            <div class="modal-footer">
                <div id="seccion6" runat="server">
                    <asp:Button ID="btUpload" runat="server" Text="Guardar documento" CssClass="btn btn-primary" CausesValidation="false" OnClick="GuardarArchivos" />
                    <asp:Button ID="Button3" runat="server" Text="Cerrar" CssClass="btn btn-secondary" CausesValidation="false" OnClick="btnCerrar_Dialogo" />
                </div>
                <div id="seccion7" runat="server">
                    <asp:Button ID="Button4" runat="server" Text="Guardar imagen" CssClass="btn btn-primary" CausesValidation="false" OnClick="GuardarImagenes" />
                    <asp:Button ID="Button5" runat="server" Text="Cerrar" CssClass="btn btn-secondary" CausesValidation="false" OnClick="btnCerrar_DialogoImagen" />
                </div>
            </div>
        </div></div>
    </div>

    <div class="modal" id="guardarEnviar" tabindex="-1">
        <div class="modal-dialog"><div class="modal-content">
            <div class="modal-header"><h5 class="modal-title">Guardar y enviar</h5></div>
            <asp:UpdatePanel ID="UpdatePanel9" runat="server"><ContentTemplate>
                <div class="modal-body">¿Desea guardar y enviar la solicitud N° <asp:Label ID="lblIdSolicitudMensaje" runat="server" />? Se notificará al comprador.</div>
                <div class="modal-footer">
                    <button type="button" class="btn btn-secondary" data-dismiss="modal">Cancelar</button>
                    <asp:Button ID="btnConfirmarEnvio" runat="server" Text="Enviar" CssClass="btn btn-success" CausesValidation="false" OnClick="btnConfirmarGuardar" />
                </div>
            </ContentTemplate></asp:UpdatePanel>
        </div></div>
    </div>
</asp:Content>
