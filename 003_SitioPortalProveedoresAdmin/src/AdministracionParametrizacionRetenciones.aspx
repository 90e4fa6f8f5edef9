<%@ Page Title="Códigos de retención" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="AdministracionParametrizacionRetenciones.aspx.cs" Inherits="SitioPortalProveedoresAdmin.AdministracionParametrizacionRetenciones" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager" runat="server" />
    <h4>Códigos de retención por categoría de contribuyente</h4>
    <table class="table table-sm table-bordered">
        <thead><tr><th>Categoría</th><th>Retención en la fuente</th><th>Retención de IVA</th></tr></thead>
        <tbody>
            <tr><td>Contribuyente especial</td>
                <td><asp:DropDownList ID="ddlceFuente" runat="server" CssClass="form-control form-control-sm" />
                    <asp:RequiredFieldValidator ID="rfddlceFuente" runat="server" ControlToValidate="ddlceFuente" InitialValue="-1" EnableClientScript="false" ErrorMessage="Campo obligatorio" CssClass="text-danger small" Display="Dynamic" /></td>
                <td><asp:DropDownList ID="ddlceiva" runat="server" CssClass="form-control form-control-sm" />
                    <asp:RequiredFieldValidator ID="rfddlceiva" runat="server" ControlToValidate="ddlceiva" InitialValue="-1" EnableClientScript="false" ErrorMessage="Campo obligatorio" CssClass="text-danger small" Display="Dynamic" /></td></tr>
            <tr><td>No contribuyente especial</td>
                <td><asp:DropDownList ID="ddlnceFuente" runat="server" CssClass="form-control form-control-sm" />
                    <asp:RequiredFieldValidator ID="rfddlnceFuente" runat="server" ControlToValidate="ddlnceFuente" InitialValue="-1" EnableClientScript="false" ErrorMessage="Campo obligatorio" CssClass="text-danger small" Display="Dynamic" /></td>
                <td><asp:DropDownList ID="ddlnceIva" runat="server" CssClass="form-control form-control-sm" />
                    <asp:RequiredFieldValidator ID="rfddlnceIva" runat="server" ControlToValidate="ddlnceIva" InitialValue="-1" EnableClientScript="false" ErrorMessage="Campo obligatorio" CssClass="text-danger small" Display="Dynamic" /></td></tr>
            <tr><td>Sin fines de lucro</td>
                <td><asp:DropDownList ID="ddlsflFuente" runat="server" CssClass="form-control form-control-sm" />
                    <asp:RequiredFieldValidator ID="rfddlsflFuente" runat="server" ControlToValidate="ddlsflFuente" InitialValue="-1" EnableClientScript="false" ErrorMessage="Campo obligatorio" CssClass="text-danger small" Display="Dynamic" /></td>
                <td></td></tr>
            <tr><td>Pago con tarjeta de crédito</td>
                <td><asp:DropDownList ID="ddlptcFuente" runat="server" CssClass="form-control form-control-sm" />
                    <asp:RequiredFieldValidator ID="rfddlptcFuente" runat="server" ControlToValidate="ddlptcFuente" InitialValue="-1" EnableClientScript="false" ErrorMessage="Campo obligatorio" CssClass="text-danger small" Display="Dynamic" /></td>
                <td><asp:DropDownList ID="ddlptcIva" runat="server" CssClass="form-control form-control-sm" />
                    <asp:RequiredFieldValidator ID="rfddlptcIva" runat="server" ControlToValidate="ddlptcIva" InitialValue="-1" EnableClientScript="false" ErrorMessage="Campo obligatorio" CssClass="text-danger small" Display="Dynamic" /></td></tr>
            <tr><td>Exportador habitual</td>
                <td></td>
                <td><asp:DropDownList ID="ddlehIva" runat="server" CssClass="form-control form-control-sm" />
                    <asp:RequiredFieldValidator ID="rfddlehIva" runat="server" ControlToValidate="ddlehIva" InitialValue="-1" EnableClientScript="false" ErrorMessage="Campo obligatorio" CssClass="text-danger small" Display="Dynamic" /></td></tr>
            <tr><td>Impuesto a consumos especiales (ICE)</td>
                <td><asp:DropDownList ID="ddliceFuente" runat="server" CssClass="form-control form-control-sm" />
                    <asp:RequiredFieldValidator ID="rfddliceFuente" runat="server" ControlToValidate="ddliceFuente" InitialValue="-1" EnableClientScript="false" ErrorMessage="Campo obligatorio" CssClass="text-danger small" Display="Dynamic" /></td>
                <td></td></tr>
            <tr><td>RIMPE emprendedores</td>
                <td><asp:DropDownList ID="ddlrimpeEmprendedorFuente" runat="server" CssClass="form-control form-control-sm" />
                    <asp:RequiredFieldValidator ID="rfddlrimpeEmprendedorFuente" runat="server" ControlToValidate="ddlrimpeEmprendedorFuente" InitialValue="-1" EnableClientScript="false" ErrorMessage="Campo obligatorio" CssClass="text-danger small" Display="Dynamic" /></td>
                <td><asp:DropDownList ID="ddlrimpeEmprendedorIva" runat="server" CssClass="form-control form-control-sm" />
                    <asp:RequiredFieldValidator ID="rfddlrimpeEmprendedorIva" runat="server" ControlToValidate="ddlrimpeEmprendedorIva" InitialValue="-1" EnableClientScript="false" ErrorMessage="Campo obligatorio" CssClass="text-danger small" Display="Dynamic" /></td></tr>
            <tr><td>RIMPE negocios populares</td>
                <td><asp:DropDownList ID="ddlrimpeNegocioPopularFuente" runat="server" CssClass="form-control form-control-sm" />
                    <asp:RequiredFieldValidator ID="rfddlrimpeNegocioPopularFuente" runat="server" ControlToValidate="ddlrimpeNegocioPopularFuente" InitialValue="-1" EnableClientScript="false" ErrorMessage="Campo obligatorio" CssClass="text-danger small" Display="Dynamic" /></td>
                <td></td></tr>
            <tr><td>Gran contribuyente</td>
                <td><asp:DropDownList ID="ddlGranContribuyenteFuente" runat="server" CssClass="form-control form-control-sm" />
                    <asp:RequiredFieldValidator ID="rfddlGranContribuyenteFuente" runat="server" ControlToValidate="ddlGranContribuyenteFuente" InitialValue="-1" EnableClientScript="false" ErrorMessage="Campo obligatorio" CssClass="text-danger small" Display="Dynamic" /></td>
                <td><asp:DropDownList ID="ddlGranContribuyenteIva" runat="server" CssClass="form-control form-control-sm" />
                    <asp:RequiredFieldValidator ID="rfddlGranContribuyenteIva" runat="server" ControlToValidate="ddlGranContribuyenteIva" InitialValue="-1" EnableClientScript="false" ErrorMessage="Campo obligatorio" CssClass="text-danger small" Display="Dynamic" /></td></tr>
        </tbody>
    </table>
    <asp:LinkButton ID="btnGuardar" runat="server" CssClass="btn btn-primary" OnClick="btnGuardar_Click">Guardar</asp:LinkButton>
</asp:Content>
