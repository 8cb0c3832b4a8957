<%@ WebHandler Language="C#" Class="SiteVerify" %>
// Sustituto (stand-in) del servicio de verificacion de reCAPTCHA (recaptcha/api/siteverify): exito para un
// token (parametro response, por GET o POST) no vacio, fallo para uno vacio; mismo JSON que el servicio real.
using System;
using System.Web;

public class SiteVerify : IHttpHandler
{
    public bool IsReusable
    {
        get { return true; }
    }

    public void ProcessRequest(HttpContext context)
    {
        context.Response.ContentType = "application/json";
        context.Response.Write(string.IsNullOrEmpty(context.Request["response"])
            ? "{\"success\": false, \"error-codes\": [\"missing-input-response\"]}"
            : "{\"success\": true, \"challenge_ts\": \"" + DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ") + "\", \"hostname\": \"" + context.Request.Url.Host + "\"}");
    }
}
