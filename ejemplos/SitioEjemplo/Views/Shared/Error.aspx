<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<html><head><meta charset="utf-8" /></head><body><h1>Error</h1><p><%= Html.Encode(ViewData["Mensaje"]) %></p></body></html>
