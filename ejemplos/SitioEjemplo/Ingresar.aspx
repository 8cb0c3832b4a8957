<%@ Page Language="C#" %>
<%-- Emisor WS-Federation de prueba (el Centro de Recursos no existe aqui): crea la sesion y vuelve a UrlAplicacion --%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(Request.QueryString["usuario"]))
        {
            System.Web.Security.FormsAuthentication.SetAuthCookie(Request.QueryString["usuario"], false);
            Response.Redirect(Request.QueryString["UrlAplicacion"]);
        }
    }
</script>
<html><head><meta charset="utf-8" /></head><body><h1>Emisor de prueba</h1>
<form method="get">
<% foreach (string llave in Request.QueryString.AllKeys) { %><p><%= Server.HtmlEncode(llave + " = " + Request.QueryString[llave]) %><input type="hidden" name="<%= llave %>" value="<%= Server.HtmlEncode(Request.QueryString[llave]) %>" /></p><% } %>
Usuario: <input name="usuario" value="jsolis" /> <input type="submit" value="Ingresar" />
</form></body></html>
