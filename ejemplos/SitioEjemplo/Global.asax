<%@ Application Language="C#" Inherits="SitioEjemplo.Global" %>
