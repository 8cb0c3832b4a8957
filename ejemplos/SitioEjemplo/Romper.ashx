<%@ WebHandler Language="C#" Class="Romper" %>
using System;
using System.Web;

// Error no controlado: lo atiende ModuloError (bitacora de errores y pagina de mensajes).
public class Romper : IHttpHandler
{
    public bool IsReusable { get { return true; } }

    public void ProcessRequest(HttpContext contexto)
    {
        throw new InvalidOperationException("Falla de ejemplo sin controlar");
    }
}
