<%@ Page Language="C#" MasterPageFile="~/SIAMasterPage.Master" Inherits="MELVATIA.SIAP.Presentacion.SIAConsultarDenuncia" %>
<%@ Import Namespace="System.Configuration" %>
<asp:Content ContentPlaceHolderID="MainContentPlaceHolder" runat="server">
    <h2><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqConsultarDenuncia %>" /></h2>
    <p>
        <label for="txtNumeroDenuncia"><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqNumeroDenunciaDosPts %>" /></label>
        <input type="text" id="txtNumeroDenuncia" maxlength="50" />
        <asp:Label ID="errNumeroDenuncia" runat="server" ClientIDMode="Static" />
    </p>
    <div class="g-recaptcha" data-sitekey="<%= ConfigurationManager.AppSettings["ReCaptchaLlaveSitio"] %>"></div>
    <asp:Label ID="errCaptcha" runat="server" ClientIDMode="Static" />
    <p><button type="button" id="btnConsultar"><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqBuscar %>" /></button></p>
    <p id="pMensaje"></p>
    <table id="tblDenuncia" hidden="hidden">
        <tr><th><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqFechaDenuncia %>" /></th><td id="tdFecha"></td></tr>
        <tr><th><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqReferenciaDosPuntos %>" /></th><td id="tdReferencia"></td></tr>
        <tr><th><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqEstadoDenuncia %>" /></th><td id="tdEstado"></td></tr>
    </table>
    <input type="hidden" id="hdfErrorCaptcha" value="<%$ Resources:RecursoEtiquetas, EtqErrorCaptcha %>" runat="server" ClientIDMode="Static" />
    <input type="hidden" id="hdfNoEncontrada" value="<%$ Resources:RecursoEtiquetas, MsjDenunciaNoEncontrada %>" runat="server" ClientIDMode="Static" />
</asp:Content>
<asp:Content ContentPlaceHolderID="ScriptContent" runat="server">
    <script src="<%= ConfigurationManager.AppSettings["ReCaptchaUrlScript"] %>"></script>
    <script src="Scripts/SIAConsultarDenuncia.js"></script>
</asp:Content>
