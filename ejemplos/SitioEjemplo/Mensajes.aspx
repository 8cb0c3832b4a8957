<%@ Page Language="C#" %>
<%@ Import Namespace="MELVATIA.Seguridad.PresentacionMVC.Componentes.ControlErrores.MensajeControlador" %>
<% string[] mensaje = Utilitario.ObtenerMensajeTransporteParametros(this); %>
<html><body><h1>Mensajes</h1><p><%= mensaje == null ? "" : Server.HtmlEncode(mensaje[1] + ": " + mensaje[0]) %></p></body></html>
