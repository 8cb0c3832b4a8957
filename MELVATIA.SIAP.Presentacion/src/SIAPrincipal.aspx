<%@ Page Language="C#" MasterPageFile="~/SIAMasterPage.Master" Inherits="MELVATIA.SIAP.Presentacion.SIAPrincipal" %>
<asp:Content ContentPlaceHolderID="MainContentPlaceHolder" runat="server">
    <h2><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqDenuncias %>" /></h2>
    <ul>
        <li><a href="SIARegistrarDenuncia.aspx"><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqRegistrarDenuncia %>" /></a></li>
        <li><a href="SIAConsultarDenuncia.aspx"><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqConsultarDenuncia %>" /></a></li>
    </ul>
</asp:Content>
