/*
 * Builds and reads URL query parameters for page navigation. BaseTransporteParametros holds a
 * target Url, taken from the current request by the parameterless constructor, and redirects to
 * it. TransporteParametros collects values written through its indexer in a SortedList that is
 * created on the first write, and appends them in key order when building a URL or redirecting.
 * Until that first write, the indexer and Keys read the current request's query string. Static
 * helpers check for required query parameters and read the numeric accion parameter as an Acciones
 * value.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;

namespace MELVATIA.Seguridad
{
    /// <summary>
    /// Base para el transporte de parámetros en la url.
    /// </summary>
    public abstract class BaseTransporteParametros
    {
        public string Url { get; set; } = string.Empty;


        public abstract string this[string name]
        {
            get;
            set;
        }
        public abstract ICollection Keys
        {
            get;

        }

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public BaseTransporteParametros()
        {
            // Outside a request, Url stays empty.
            if (HttpContext.Current != null)
            {
                this.Url = HttpContext.Current.Request.Url.ToString();
            }
        }

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="Url">Url de la página</param>
        public BaseTransporteParametros(string Url)
        {
            this.Url = Url;
        }
        /// <summary>
        /// Redireccionar la página
        /// </summary>
        public virtual void Redireccionar()
        {
            if (HttpContext.Current != null)
            {
                // Response.Redirect with one argument ends the current response, so code after a
                // call to Redireccionar does not run in this request.
                HttpContext.Current.Response.Redirect(this.Url);
            }
        }
        
    }

    public class TransporteParametros : BaseTransporteParametros
    {

        /// <summary>
        /// Null until the indexer's setter first runs, and that null state decides whether reads
        /// come from the request or from this list.
        /// </summary>
        private SortedList localQueryString;

        public TransporteParametros()
        { }

        public TransporteParametros(string Url) : base(Url)
        { }

        /// <summary>
        /// Obtener la url con todos los objetos
        /// </summary>
        /// <returns>La url con todos los parámetros agregados</returns>
        public string ObtenerUrl()
        {
            string sUrlValue = this.Url;
            if (this.localQueryString != null && this.localQueryString.Count > 0)
            {
                // Joins with '&' when the Url already has a query part, so Url 'p.aspx?x=1' with
                // {id: '5'} gives 'p.aspx?x=1&id=5'. Keys and values are URL-encoded, and a null
                // value becomes an empty value.
                if (sUrlValue.IndexOf("?") == -1)
                {
                    sUrlValue += "?";
                }
                else
                {
                    sUrlValue += "&";
                }
                bool isFirst = true;
                // SortedList yields keys in sorted order, so b=2 set before a=1 still comes out as
                // a=1&b=2.
                foreach (DictionaryEntry httpKeyValue in this.localQueryString)
                {
                    if (!isFirst)
                    {
                        sUrlValue += "&";
                    }
                    else
                    {
                        isFirst = false;
                    }
                    sUrlValue += HttpContext.Current.Server.UrlEncode(httpKeyValue.Key.ToString()) + "=" + HttpContext.Current.Server.UrlEncode(httpKeyValue.Value != null ? httpKeyValue.Value.ToString() : "");
                }
            }
            return sUrlValue;
        }
        /// <summary>
        /// Obtener los parámetros como cadena
        /// </summary>
        /// <returns>Parámetros separados por &amp;</returns>
        public string GetParameters()
        {
            // Joins the same way as ObtenerUrl, but without the base Url, without the leading '?'
            // or '&' and without URL encoding; with no parameters it returns an empty string.
            string sUrlValue = "";
            if (this.localQueryString != null && this.localQueryString.Count > 0)
            {
                bool isFirst = true;
                foreach (DictionaryEntry httpKeyValue in this.localQueryString)
                {
                    if (!isFirst)
                    {
                        sUrlValue += "&";
                    }
                    else
                    {
                        isFirst = false;
                    }
                    sUrlValue += httpKeyValue.Key.ToString() + "=" + (httpKeyValue.Value != null ? httpKeyValue.Value.ToString() : "");
                }
            }
            return sUrlValue;
        }


        /// <summary>
        /// Redireccionar a la Página
        /// </summary>
        public override void Redireccionar()
        {
            // Unlike ObtenerUrl, this appends to the Url property itself, so the change stays on
            // the object after the call.
            if (this.localQueryString != null && this.localQueryString.Count > 0)
            {
                if (this.Url.IndexOf("?") == -1)
                {
                    this.Url += "?";
                }
                else
                {
                    this.Url += "&";
                }
                bool isFirst = true;
                foreach (DictionaryEntry httpKeyValue in this.localQueryString)
                {
                    if (!isFirst)
                    {
                        this.Url += "&";
                    }
                    else
                    {
                        isFirst = false;
                    }
                    this.Url += HttpContext.Current.Server.UrlEncode(httpKeyValue.Key.ToString()) + "=" + HttpContext.Current.Server.UrlEncode(httpKeyValue.Value != null ? httpKeyValue.Value.ToString() : "");
                }
            }
            base.Redireccionar();
        }

        #region Overridens
        public override string this[string name]
        {
            get
            {
                // Once any value has been set, only local values are read and the request's query
                // string is no longer consulted. Outside a request, with nothing set, the result
                // is null.
                if (this.localQueryString == null)
                {
                    if (HttpContext.Current != null)
                    {
                        return HttpContext.Current.Request.QueryString[name];
                    }
                    return null;
                }
                return this.localQueryString[name] != null ? this.localQueryString[name].ToString() : null;

            }
            set
            {
                if (this.localQueryString == null)
                {
                    this.localQueryString = new SortedList();
                }
                // Setting a name that already exists overwrites its value instead of adding a
                // second entry.
                if (!this.localQueryString.ContainsKey(name))
                {
                    this.localQueryString.Add(name, value);
                }
                else
                {
                    this.localQueryString[name] = value;
                }
            }
        }

        public override ICollection Keys
        {
            get
            {
                // Switches between the request's keys and the local keys on the same rule as the
                // indexer.
                if (this.localQueryString == null)
                {
                    if (HttpContext.Current != null)
                    {
                        return HttpContext.Current.Request.QueryString.Keys;
                    }
                    return null;
                }
                return this.localQueryString.Keys;
            }
        }
        #endregion

        #region Metodos Staticos
        /// <summary>
        /// Validar si tiene un arreglo de datos
        /// </summary>
        /// <param name="pagina">Página a validar</param>
        /// <param name="parametros">Parámetros requeridos</param>
        /// <returns>True si todos los parámetros existen</returns>
        public static bool Validar(Page pagina, string[] parametros)
        {
            // True only if every named parameter is in the page's query string; an empty array
            // returns true.
            bool resultado = true;

            foreach (string parametro in parametros)
            {
                if (pagina.Request.QueryString[parametro] == null)
                {
                    resultado = false;
                }
            }
            return resultado;
        }

        public static Acciones Accion(Page pagina)
        {
            Acciones resultado = Acciones.Ninguna;
            int accion;
            // A missing or non-integer accion gives Ninguna. Any integer is cast as is, so 9
            // yields an Acciones value with no name.
            if (int.TryParse(pagina.Request.QueryString["accion"], out accion))
            {
                resultado = (Acciones)accion;
            }
            return resultado;
        }

        /// <summary>
        /// Null when the key is absent.
        /// </summary>
        public static string ObtenerValorParametro(Page pagina, string llave)
        {
            return pagina.Request.QueryString[llave];
        }
        #endregion
    }

    /// <summary>
    /// Numeric values read from the accion query parameter by Accion.
    /// </summary>
    public enum Acciones
    {
        Ninguna = 0,
        Insertar = 1,
        Actualizar = 2,
        Continuar = 3,
        Consultar = 4,
        Seleccionar = 5
    }
}
