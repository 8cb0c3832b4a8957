<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<html><head><meta charset="utf-8" /></head><body>
<h1>Ejemplo MELVATIA Seguridad</h1>
<p>Usuario: <%= Html.Encode(User.Identity.Name) %></p>
<p>LabelSeguro SIAImbRegistrarDenuncia: <%= Html.LabelSeguro("SIARegistrarDenuncias", "SIAImbRegistrarDenuncia", "Registrar denuncia") %></p>
<p>LabelSeguro SIAImbGenerarInformeDenuncia: <%= Html.LabelSeguro("SIARegistrarDenuncias", "SIAImbGenerarInformeDenuncia", "Generar informe") %></p>
<p>TextBoxSeguro SIAImbGenerarInformeDenuncia: <%= Html.TextBoxSeguro("SIARegistrarDenuncias", "SIAImbGenerarInformeDenuncia", "Texto del informe") %></p>
<p>ValidarRecurso REC4227.REC4231: <%= MelvatiaControladorBase.ValidarRecurso("REC4227.REC4231") %>, REC4227.REC4240: <%= MelvatiaControladorBase.ValidarRecurso("REC4227.REC4240") %></p>
<p>ActionLinkSeguro Fallar (no es un recurso concedido): <%= Html.ActionLinkSeguro("SIARegistrarDenuncias", "Fallar", "Home", "MelvatiaExcepcion") %></p>
<p><a href="<%= Url.Content("~/Home/Fallar") %>">MelvatiaExcepcion</a> <a href="<%= Url.Content("~/Romper.ashx") %>">Error no controlado</a></p>
<% using (Html.BeginForm("CerrarSession", "Home")) { %><%= Html.AntiForgeryToken() %><input type="submit" value="Cerrar sesión" /><% } %>
</body></html>
