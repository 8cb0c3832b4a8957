/*
 * Renders form elements only when the signed-in user is authorized for them. Each helper loads the
 * authorized children of a parent resource from the resource service, once per request and per
 * parent. It emits its tag only when a child's NombreRecurso matches the given name; otherwise it
 * returns null, so the view writes nothing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Servicios.Proxies;

namespace MELVATIA.Seguridad.PresentacionMVC.Componentes
{
    public static class MelvatiaHtmlExtensions
    {

        public static MvcHtmlString TextBoxSeguro(this HtmlHelper htmlHelper, string recursoPadre, string nombre, string value)
        {
            // Se cargan los recursos que fueron autorizados
            var recursos = htmlHelper.IniciarRecursos(recursoPadre);
            // Exact, case-sensitive comparison with the name that becomes the input's name
            // attribute.
            if (!recursos.Any(r => r.NombreRecurso == nombre))
                return null;
            var tag = new TagBuilder("input");
            tag.Attributes["type"] = "text";
            tag.Attributes["name"] = nombre;
            // TagBuilder attribute-encodes the value when the tag is rendered.
            tag.Attributes["value"] = value;
            return MvcHtmlString.Create(tag.ToString(TagRenderMode.SelfClosing));

        }

        private static List<IRecurso> IniciarRecursos(this HtmlHelper htmlHelper, string recursoPadre)
        {
            // Los recursos autorizados del usuario se guardan en la solicitud, por recurso padre
            var llave = "MelvatiaRecursos/" + recursoPadre;
            // A stored empty list still counts as loaded, so a parent with no authorized children
            // is not queried twice in one request.
            var recursos = htmlHelper.ViewContext.HttpContext.Items[llave] as List<IRecurso>;
            if (recursos == null)
            {
                using (var proxy = new MelvatiaPxyRecurso())
                {
                    var usuario = new MelvatiaUsuario {IdentificacionUsuario = htmlHelper.ViewContext.HttpContext.User.Identity.Name };
                    var recurso = new MelvatiaRecurso {NombreRecurso = recursoPadre };

                    recursos = proxy.ObtenerAutorizadosPorUsuarioRecurso(usuario, recurso).ToList();
                }
                // HttpContext.Items lives only for the current request, so permission changes take
                // effect on the next request.
                htmlHelper.ViewContext.HttpContext.Items[llave] = recursos;
            }
            return recursos;
        }

        public static MvcHtmlString LabelSeguro(this HtmlHelper htmlHelper, string recursoPadre, string nombre, string value)
        {
            var recursos = htmlHelper.IniciarRecursos(recursoPadre);
            if (recursos.Any(r => r.NombreRecurso == nombre))
            {            
                TagBuilder tag = new TagBuilder("label");
                // SetInnerText HTML-encodes the label text.
                tag.SetInnerText(value);
                tag.Attributes["for"] = nombre;
                return MvcHtmlString.Create(tag.ToString(TagRenderMode.Normal));
            }
            else
                return null;
        }

        public static MvcHtmlString ActionLinkSeguro(this HtmlHelper html, string recursoPadre, string action, string controller, string text)
        {
            // The action name, not the controller, is what must appear among the authorized
            // resources.
            if (!html.IniciarRecursos(recursoPadre).Any(r => r.NombreRecurso == action))
                return null;
            // "~/" resolves against the application root. For example, controller Usuario and
            // action Editar give the application path followed by "/Usuario/Editar".
            var url = UrlHelper.GenerateContentUrl("~/" + controller + "/" + action, html.ViewContext.HttpContext);

            var anchor = new TagBuilder("a");
            anchor.Attributes.Add("href", url);
            anchor.InnerHtml = string.Format("<span><span>{0}</span></span>", text);
            return new MvcHtmlString(anchor.ToString());
        }
    }
}
