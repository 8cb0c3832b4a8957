<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqTituloPantallaError %>" /></title></head>
<body>
    <h2><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqTituloPantallaError %>" /></h2>
    <p><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, MensajeInformacionNoRecuperable %>" /></p>
    <p><a href="SIAPrincipal.aspx"><asp:Literal runat="server" Text="<%$ Resources:RecursoEtiquetas, EtqInicio %>" /></a></p>
</body>
</html>
