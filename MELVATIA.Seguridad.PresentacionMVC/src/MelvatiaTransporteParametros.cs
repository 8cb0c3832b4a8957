/*
 * Builds redirect URLs that carry query-string parameters. The abstract base keeps the target URL,
 * which defaults to the current request's URL, and redirects to it. The derived class keeps
 * parameters set through its indexer in a SortedList and appends them URL-encoded, in sorted key
 * order, when redirecting or building a URL. Until a parameter is set, reads go to the current
 * request's query string. Static helpers check and read query values of a Web Forms Page.
 */
using System.Collections;
using System.Web;
using System.Web.UI;

namespace MELVATIA.Seguridad.PresentacionMVC.Componentes
{
    public abstract class SolvenorBaseTransporteParametros
    {
        /// <summary>
        /// Starts as the current request URL, or empty when there is no HttpContext.
        /// </summary>
        private string _strUrl;

        public abstract string this[string name] { get; set; }
        public abstract ICollection Keys { get; }
        #region Constructores ----------------------------

        protected SolvenorBaseTransporteParametros()
        {
            if (HttpContext.Current != null)
                _strUrl = HttpContext.Current.Request.Url.ToString();
            else
                _strUrl = string.Empty;
        }

        /// <summary>
        /// Takes the given URL as the target without reading the request.
        /// </summary>
        protected SolvenorBaseTransporteParametros(string url)
        {
            _strUrl = url;
        }


        #endregion Constructores -------------------------
        public string Url
        {
            get { return _strUrl; }
            set { _strUrl = value; }
        }

        public virtual void Redireccionar()
        {
            // Does nothing without a current request; Response.Redirect with one argument ends the
            // response after sending the redirect.
            if (HttpContext.Current != null)
                HttpContext.Current.Response.Redirect(_strUrl);
        }
    }

    public class MelvatiaTransporteParametros : SolvenorBaseTransporteParametros
    {
        /// <summary>
        /// Null until the first assignment through the indexer, which switches the indexer and Keys
        /// from the live query string to this list.
        /// </summary>
        private SortedList _localQueryString;

        #region Constructores ----------------------------
        public MelvatiaTransporteParametros()
        { }

        public MelvatiaTransporteParametros(string url)
            : base(url)
        { }

        #endregion Constructores -------------------------
        #region Propiedades ------------------------------

        public override string this[string name]
        {
            get
            {
                // Before anything is set, values in the request URL are visible; after any
                // assignment, only values set here are seen.
                if (_localQueryString == null)
                {
                    if (HttpContext.Current != null)
                        return HttpContext.Current.Request.QueryString[name];
                    return null;
                }
                return _localQueryString[name] != null ? _localQueryString[name].ToString() : null;
            }
            set
            {
                if (_localQueryString == null)
                    _localQueryString = new SortedList();

                // Assigning an existing name replaces its value, so each name is emitted once.
                if (!_localQueryString.ContainsKey(name))
                    _localQueryString.Add(name, value);
                else
                    _localQueryString[name] = value;
            }
        }

        public override ICollection Keys
        {
            get
            {
                if (_localQueryString == null)
                {
                    if (HttpContext.Current != null)
                        return HttpContext.Current.Request.QueryString.Keys;
                    return null;
                }
                return _localQueryString.Keys;
            }
        }

        #endregion Propiedades ---------------------------

        #region Miembros -------------------------------

        /// <summary>
        /// Valida que los parametros esten todos en el QueryString
        /// </summary>
        /// <param name="page">Pagina</param>
        /// <param name="strParameters">Listado de parametros a validar</param>
        /// <returns>Devuelve True si los parametros estan en QueryString</returns>
        public static bool Validar(Page page, string[] strParameters)
        {
            var blnParameter = true;
            // Every name is checked, even after a miss; an empty array gives true, and a parameter
            // with an empty value counts as present.
            foreach (var param in strParameters)
            {
                if (page.Request.QueryString[param] == null)
                {
                    blnParameter = false;
                }
            }
            return blnParameter;
        }


        /// <summary>
        /// Obtiene el valor del parametro recibido de la url.
        /// </summary>
        /// <param name="page">Pagina</param>
        /// <param name="key">Nombre de la llave</param>
        /// <returns>Devuelve el valor del query string</returns>
        public static string ObtenerValorParametro(Page page, string key)
        {
            return page.Request.QueryString[key];
        }

        public override void Redireccionar()
        {
            if (_localQueryString != null && _localQueryString.Count > 0)
            {
                // Url itself is extended, so each call appends the parameters again. Example: Url
                // "/Pagina?x=1" with b=2 and a=1 set becomes "/Pagina?x=1&a=1&b=2".
                Url += Url.IndexOf("?") == -1 ? "?" : "&";
                var firstRun = true;
                foreach (DictionaryEntry data in _localQueryString)
                {
                    if (!firstRun)
                        Url += "&";
                    else
                        firstRun = false;
                    // Key and value are both URL-encoded, and a null value is written as empty,
                    // giving "name=".
                    Url += HttpContext.Current.Server.UrlEncode(data.Key.ToString()) + "=" + HttpContext.Current.Server.UrlEncode(data.Value != null ? data.Value.ToString() : "");
                }
            }
            base.Redireccionar();
        }

        /// <summary>
        /// Builds the same string as Redireccionar but on a copy, so Url stays unchanged and
        /// repeated calls agree.
        /// </summary>
        public string ObtenerUrl()
        {
            var strUrl = Url;
            if (_localQueryString != null && _localQueryString.Count > 0)
            {
                strUrl += strUrl.IndexOf("?") == -1 ? "?" : "&";
                var firstRun = true;
                foreach (DictionaryEntry data in _localQueryString)
                {
                    if (!firstRun)
                        strUrl += "&";
                    else
                        firstRun = false;
                    strUrl += HttpContext.Current.Server.UrlEncode(data.Key.ToString()) + "=" + HttpContext.Current.Server.UrlEncode(data.Value != null ? data.Value.ToString() : "");
                }
            }
            return strUrl;
        }

        /// <summary>
        /// Returns only the "name=value" pairs joined by "&amp;", with no "?" and no encoding; the
        /// result is empty when nothing was set.
        /// </summary>
        public string GetParameters()
        {
            var strUrl = "";
            if (_localQueryString != null && _localQueryString.Count > 0)
            {
                var firstRun = true;
                foreach (DictionaryEntry data in _localQueryString)
                {
                    if (!firstRun)
                        strUrl += "&";
                    else
                        firstRun = false;
                    strUrl += data.Key + "=" + (data.Value != null ? data.Value.ToString() : "");
                }
            }
            return strUrl;
        }

        #endregion Miembros ----------------------------
    }


}
