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

        private static List<IRecurso> _recursos;
        private static string _nombreRecursoPadre;

        public static MvcHtmlString TextBoxSeguro(this HtmlHelper htmlHelper, string recursoPadre, string nombre, string value)
        {
            // Se cargan los recursos que fueron autorizados
            htmlHelper.IniciarRecursos(recursoPadre);
            var tag = new TagBuilder("input");
            tag.Attributes["type"] = "text";
            tag.Attributes["name"] = nombre;
            tag.Attributes["value"] = value;
            return MvcHtmlString.Create(tag.ToString(TagRenderMode.SelfClosing));

        }

        private static void IniciarRecursos(this HtmlHelper htmlHelper, string recursoPadre)
        {
            if (_recursos == null || (_nombreRecursoPadre != null && _nombreRecursoPadre != recursoPadre))
            {
                _nombreRecursoPadre = recursoPadre;
                using (var proxy = new MelvatiaPxyRecurso())
                {
                    var usuario = new MelvatiaUsuario {IdentificacionUsuario = htmlHelper.ViewContext.HttpContext.User.Identity.Name };
                    var recurso = new MelvatiaRecurso {NombreRecurso = _nombreRecursoPadre };

                    _recursos = proxy.ObtenerAutorizadosPorUsuarioRecurso(usuario, recurso).ToList();
                }
            }
        }

        public static MvcHtmlString LabelSeguro(this HtmlHelper htmlHelper, string recursoPadre, string nombre, string value)
        {
            htmlHelper.IniciarRecursos(recursoPadre);
            if (_recursos.Any(r => r.NombreRecurso == nombre))
            {            
                TagBuilder tag = new TagBuilder("label");
                tag.SetInnerText(value);
                tag.Attributes["for"] = nombre;
                return MvcHtmlString.Create(tag.ToString(TagRenderMode.Normal));
            }
            else
                return null;
        }

        public static MvcHtmlString ActionLinkSeguro(this HtmlHelper html, string recursoPadre, string action, string controller, string text)
        {
            var url = UrlHelper.GenerateContentUrl("~/" + controller + "/" + action, html.ViewContext.HttpContext);

            var anchor = new TagBuilder("a");
            anchor.Attributes.Add("href", url);
            anchor.InnerHtml = string.Format("<span><span>{0}</span></span>", text);
            return new MvcHtmlString(anchor.ToString());
        }
    }
}
