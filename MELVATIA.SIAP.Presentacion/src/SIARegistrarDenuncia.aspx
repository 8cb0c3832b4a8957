<%@ Page Language="C#" MasterPageFile="~/SIAMasterPage.Master" Inherits="MELVATIA.SIAP.Presentacion.SIARegistrarDenuncia" %>
<%@ Import Namespace="System.Configuration" %>
<%@ Register TagPrefix="SIA" Namespace="MELVATIA.SIAP.Controles.Boton" Assembly="MELVATIA.SIAP.Controles.Boton" %>
<%@ Register TagPrefix="ASPNetSpell" Namespace="ASPNetSpell" Assembly="ASPNetSpell" %>
<asp:Content ContentPlaceHolderID="MainContentPlaceHolder" runat="server">
    <asp:HiddenField ID="hdfGuid" runat="server" ClientIDMode="Static" />
    <asp:HiddenField ID="hdfCodigoDenunciante" runat="server" ClientIDMode="Static" />
    <asp:HiddenField ID="hdfMostrarLineamientos" runat="server" ClientIDMode="Static" />
    <asp:HiddenField ID="hdfDocumentoValido" runat="server" ClientIDMode="Static" />
    <asp:HiddenField ID="txtDetalleDenuncia" runat="server" ClientIDMode="Static" />
    <input type="hidden" id="hdfSessionArchivo" value="<%$ Resources:RecursoEtiquetas, SessionArchivoDenuncia %>" runat="server" ClientIDMode="Static" />
    <input type="hidden" id="hdfSessionNombreArchivo" value="<%$ Resources:RecursoEtiquetas, SessionNombreArchivoDenuncia %>" runat="server" ClientIDMode="Static" />
    <input type="hidden" id="hdfErrorCaptcha" value="<%$ Resources:RecursoEtiquetas, EtqErrorCaptcha %>" runat="server" ClientIDMode="Static" />
    <input type="hidden" id="hdfCorreoInvalido" value="<%$ Resources:RecursoEtiquetas, EtqCorreoInvalido %>" runat="server" ClientIDMode="Static" />
    <input type="hidden" id="hdfErrorArchivo" value="<%$ Resources:RecursoEtiquetas, EtqErrorArchivoSeleccionado %>" runat="server" ClientIDMode="Static" />
    <input type="hidden" id="hdfErrorTamano" value="<%$ Resources:RecursoEtiquetas, EtqErrorArchivoSeleccionadoTamanoMaximo %>" runat="server" ClientIDMode="Static" />
    <input type="hidden" id="hdfEliminarRegistro" value="<%$ Resources:RecursoEtiquetas, EtqMsjEliminarUnRegistroGenerico %>" runat="server" ClientIDMode="Static" />
    <input type="hidden" id="hdfEtqActualizar" value="<%$ Resources:RecursoEtiquetas, EtqActualizar %>" runat="server" ClientIDMode="Static" />
    <input type="hidden" id="hdfEtqDescargar" value="<%$ Resources:RecursoEtiquetas, EtqDescargar %>" runat="server" ClientIDMode="Static" />

    <div id="divLineamientos" hidden="hidden">
        <h2><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqLineamientoDenunciaTitulo %>" /></h2>
        <p><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqMensajeLineamientosDenuncia %>" /></p>
        <button type="button" id="btnAceptarLineamientos"><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqAceptar %>" /></button>
    </div>

    <div id="divRegistro">
        <h2><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, TituloPantallaRegistroDenuncia %>" /></h2>
        <p>
            <SIA:SIABoton ID="imbInstrucciones" runat="server" ClientIDMode="Static" AlternateText="<%$ Resources:RecursoEtiquetas, EtqVerInstrucciones %>" />
            <asp:Label ID="lblMensajeInstrucciones" runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqMensajeInstruccionesDenuncia %>" />
        </p>
        <div id="divInstrucciones" hidden="hidden">
            <div id="divTextoInstrucciones"></div>
            <a href="DescargarArchivo.aspx?InsDenunciaRegistro=1&amp;word=false&amp;pdf=true"><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqDescargarComoPdf %>" /></a>
            <a href="DescargarArchivo.aspx?InsDenunciaRegistro=1&amp;word=true&amp;pdf=false"><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqDescargarComoWord %>" /></a>
        </div>

        <fieldset>
            <legend><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqTabDenuncia %>" /></legend>
            <p><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqFechaDosPts %>" />
                <input type="text" id="txtFechaDenuncia" placeholder="dd/mm/aaaa" maxlength="10" /> <span id="errFechaDenuncia"></span></p>
            <p><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqReferenciaDosPuntos %>" />
                <input type="text" id="txtReferenciaDenuncia" maxlength="250" /> <asp:Label ID="errReferenciaDenuncia" runat="server" ClientIDMode="Static" /></p>
            <p><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqDetalleDenunciaDosPts %>" /><br />
                <textarea id="edtDetalleDenuncia" rows="6" cols="80"></textarea>
                <ASPNetSpell:SpellButton ID="sbEdtDetalleDenuncia" runat="server" />
                <asp:Label ID="errDetalleDenunciaEditor" runat="server" ClientIDMode="Static" />
                <asp:Label ID="errDetalleDenuncia" runat="server" ClientIDMode="Static" /></p>
            <p><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqLugarIncidenteDosPts %>" />
                <input type="text" id="txtLugarIncidente" maxlength="250" /> <asp:Label ID="errLugarIncidente" runat="server" ClientIDMode="Static" /></p>
            <p><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqCorreoResolucionDenunciaDosPts %>" />
                <input type="text" id="txtCorreoResolucion" maxlength="100" /> <asp:Label ID="errCorreoResolucion" runat="server" ClientIDMode="Static" /></p>
            <p><label><input type="checkbox" id="chkDenunciaAnonima" /> <asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqDenunciaAnonima %>" /></label></p>
        </fieldset>

        <fieldset id="fsDenunciante">
            <legend><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqTabDenunciante %>" /></legend>
            <p><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqTipoIdentificacionDosPuntos %>" />
                <select id="ddlTipoIdentificacion"><option value=""></option></select> <asp:Label ID="errTipoIdentificacion" runat="server" ClientIDMode="Static" /></p>
            <p><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqIdentificacionDosPuntos %>" />
                <input type="text" id="txtIdentificacionDenunciante" maxlength="50" /> <asp:Label ID="errIdentificacionDenunciante" runat="server" ClientIDMode="Static" /></p>
            <p><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqNombreDosPuntos %>" />
                <input type="text" id="txtNombreDenunciante" maxlength="100" /> <asp:Label ID="errNombreDenunciante" runat="server" ClientIDMode="Static" /></p>
            <p><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqApellidosDosPuntos %>" />
                <input type="text" id="txtApellidosDenunciante" maxlength="100" /> <asp:Label ID="errApellidosDenunciante" runat="server" ClientIDMode="Static" /></p>
            <p><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqDireccionDosPts %>" />
                <input type="text" id="txtDireccion" maxlength="250" /> <asp:Label ID="errDireccion" runat="server" ClientIDMode="Static" /></p>
            <p><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqCorreoDosPts %>" />
                <input type="text" id="txtCorreoDenunciante" maxlength="100" /> <asp:Label ID="errCorreoDenunciante" runat="server" ClientIDMode="Static" /></p>
            <p><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqTelefonoHabitacionDosPts %>" />
                <input type="text" id="txtTelefonoDenunciante" maxlength="20" /> <asp:Label ID="errTelefonoDenunciante" runat="server" ClientIDMode="Static" /></p>
        </fieldset>

        <fieldset>
            <legend><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqDocumentosDenuncia %>" /></legend>
            <p>
                <SIA:SIABoton ID="imbCargarDocumentoDenunciaTab" runat="server" ClientIDMode="Static" AlternateText="<%$ Resources:RecursoEtiquetas, EtqCargarDosPts %>" />
                <SIA:SIABoton ID="imbActualizarDocumentoDenunciaTab" runat="server" ClientIDMode="Static" AlternateText="<%$ Resources:RecursoEtiquetas, EtqVerDocumentosDenucia %>" />
                <asp:Label ID="lblErrorDocsTab" runat="server" ClientIDMode="Static" />
            </p>
            <table id="tblDocumentos" border="1">
                <thead><tr>
                    <th><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqNumeroDocumento %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqDescripcion %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqNombreDelArchivo %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqFormato %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqActivo %>" /></th>
                    <th></th>
                </tr></thead>
                <tbody></tbody>
            </table>
            <div id="divDocumento" hidden="hidden">
                <p><asp:Label ID="labelUbicacion" runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqUbicacionDosPuntos %>" />
                    <input type="file" id="fuplArchivo" runat="server" ClientIDMode="Static" />
                    <input type="text" id="txtUbicacion" runat="server" ClientIDMode="Static" readonly="readonly" />
                    <asp:Label ID="lblUbicacionRequerido" runat="server" ClientIDMode="Static" Text="*" /></p>
                <p><asp:Label ID="lblNombre" runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqNombreDosPuntos %>" />
                    <input type="text" id="txtNombreDocumento" runat="server" ClientIDMode="Static" readonly="readonly" /></p>
                <p><asp:Label ID="lblNombreArchivo" runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqNombreDelArchivo %>" />
                    <textarea id="txtNombre" runat="server" ClientIDMode="Static" readonly="readonly" rows="2" cols="60"></textarea></p>
                <p><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqNumeroDocumentoDosPts %>" />
                    <input type="text" id="txtNumeroDocumento" runat="server" ClientIDMode="Static" readonly="readonly" /></p>
                <p><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqDescripcionDosPuntos %>" />
                    <textarea id="txtDescripcionDocumento" runat="server" ClientIDMode="Static" rows="2" cols="60" maxlength="250"></textarea>
                    <asp:Label ID="errDescripcionDocumento" runat="server" ClientIDMode="Static" /></p>
                <p><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqFormatoDosPuntos %>" />
                    <input type="text" id="txtFormato" runat="server" ClientIDMode="Static" readonly="readonly" />
                    <asp:Label ID="errFormato" runat="server" ClientIDMode="Static" /></p>
                <p><label><input type="checkbox" id="cbxEstadoDocumento" runat="server" ClientIDMode="Static" checked="checked" />
                    <asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqActivo %>" /></label></p>
                <p><asp:Label ID="lblDocumentoDenunciaRequerido" runat="server" ClientIDMode="Static" /></p>
                <p>
                    <SIA:SIABoton ID="imbCargarDocumentoDenuncia" runat="server" ClientIDMode="Static" AlternateText="<%$ Resources:RecursoEtiquetas, EtqGuardar %>" />
                    <SIA:SIABoton ID="imbActualizarDocumentoDenuncia" runat="server" ClientIDMode="Static" AlternateText="<%$ Resources:RecursoEtiquetas, EtqActualizar %>" />
                    <button type="button" id="btnCancelarDocumento"><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqCancelar %>" /></button>
                </p>
            </div>
        </fieldset>

        <div class="g-recaptcha" data-sitekey="<%= ConfigurationManager.AppSettings["ReCaptchaLlaveSitio"] %>"></div>
        <asp:Label ID="errCaptcha" runat="server" ClientIDMode="Static" />
        <div hidden="hidden">
            <asp:Label ID="lblConfirmarGuardar" runat="server" ClientIDMode="Static"><%= MensajeConfirmacionFinalizarRegistro() %></asp:Label>
            <asp:Label ID="errCorreoNotificacionConfirmar" runat="server" ClientIDMode="Static" Text="<%$ Resources:RecursoEtiquetas, EtqMsjConfirmarRegistroDenunciaSinCorreo %>" />
        </div>
        <p><button type="button" id="btnFinalizar"><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqFinalizarRegistro %>" /></button></p>
        <p id="pMensaje"></p>
    </div>

    <div id="divResultado" hidden="hidden">
        <p id="pResultado"></p>
        <p><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqNumeroDenunciaDosPts %>" /> <strong id="strNumeroDenuncia"></strong></p>
        <p><a id="lnkReporte" href="#"><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqGenerarReportePdf %>" /></a></p>
        <p><a id="lnkReporteWord" href="#"><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqGenerarReporteWord %>" /></a>
            <label><input type="checkbox" id="chkAdjuntarDocumentos" /> <asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqAdjuntarDocumentosInforme %>" /></label></p>
    </div>
</asp:Content>
<asp:Content ContentPlaceHolderID="ScriptContent" runat="server">
    <script src="<%= ConfigurationManager.AppSettings["ReCaptchaUrlScript"] %>"></script>
    <script src="Scripts/SIARegistrarDenuncia.js"></script>
</asp:Content>
