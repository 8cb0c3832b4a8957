<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<html><body><h1>Error</h1><p><%= Html.Encode(ViewData["Mensaje"]) %></p></body></html>
