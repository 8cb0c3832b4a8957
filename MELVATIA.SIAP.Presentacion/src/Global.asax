<%@ Application Language="C#" Inherits="MELVATIA.SIAP.Presentacion.Global" %>
