<%@ Page Language="C#" %>
<%@ Import Namespace="MELVATIA.Seguridad.PresentacionMVC.Componentes.ControlErrores.MensajeControlador" %>
<% string[] mensaje = Utilitario.ObtenerMensajeTransporteParametros(this); %>
<html><head><meta charset="utf-8" /></head><body><h1>Mensajes</h1><p><%= mensaje == null ? "" : Server.HtmlEncode(mensaje[1] + ": " + mensaje[0]) %></p></body></html>
