<%@ WebService Language="C#" Class="MELVATIA.SIAP.Presentacion.Servicio.Denuncias.ServicioDenuncias" %>
