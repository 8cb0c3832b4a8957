/*
 * Builds redirect URLs in the same way as MelvatiaTransporteParametros, but in its own namespace.
 * The base keeps a target URL and redirects to it. The derived class collects parameters in a
 * SortedList through its indexer and appends them encoded, in sorted key order, reading the live
 * query string until one is set. It also reads the "accion" query value as an Acciones value.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;

namespace MELVATIA.Seguridad.PresentacionMVC.Componentes.TransporteParametros
{
	public abstract class BaseTransporteParametros
	{
		/// <summary>
		/// Each constructor overwrites this initial value.
		/// </summary>
		private string _strUrl = string.Empty;

		#region Constructores ----------------------------

		public BaseTransporteParametros()
		{
			// Without a current request, the target URL starts empty.
			if(HttpContext.Current != null)
				_strUrl = HttpContext.Current.Request.Url.ToString();
			else
				_strUrl = string.Empty;
		}
        
		public BaseTransporteParametros(String Url)
		{
			_strUrl = Url;
		}


		#endregion Constructores -------------------------
        public String Url
        {
            get { return _strUrl; }
            set { _strUrl = value; }
        }

        public abstract String this[String name] { get; set; }
		public abstract ICollection Keys{get;}

		public virtual void Redireccionar()
		{
			if(HttpContext.Current != null)
				HttpContext.Current.Response.Redirect(_strUrl);
		}
	}
    
    public class TransporteParametros : BaseTransporteParametros
	{
		private SortedList localQueryString;

		#region Constructores ----------------------------
		public TransporteParametros()
		{}
        
        public TransporteParametros(String Url) : base(Url)
		{}
		
		#endregion Constructores -------------------------
		#region Propiedades ------------------------------
        
        public override String this[String name]
		{
			get
			{
				// Until the first assignment, values come straight from the request's query
				// string; afterwards only values set through this indexer are returned.
				if (localQueryString == null)
				{
					if(HttpContext.Current != null)
						return HttpContext.Current.Request.QueryString[name];
					return null;
				}
				return localQueryString[name] != null ? localQueryString[name].ToString() : null;
			}
			set
			{
				if (localQueryString == null)
					localQueryString = new SortedList();

				// Assigning an existing name overwrites it, so each name is emitted once.
				if (!localQueryString.ContainsKey(name))
					localQueryString.Add(name, value);
				else
					localQueryString[name] = value;
			}
		}

		public override ICollection Keys
		{
			get
			{
				if (localQueryString == null)
				{
					if(HttpContext.Current != null)
						return HttpContext.Current.Request.QueryString.Keys;
					return null;
				}
				return localQueryString.Keys;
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
		public static bool Validar(Page page, String [] strParameters)
		{
			bool blnValidado = true;
			// Checks every name without stopping early; an empty list returns true.
			foreach(String parametro in strParameters)
			{
				if(page.Request.QueryString[parametro] == null)
				{
					blnValidado = false;
				}
			}
			return blnValidado;
		}

		/// <summary>
		/// Gets the valor del queryString 'Accion' or returns Ninguna if no existe.
		/// </summary>
		/// <param name="page">Pagina</param>
		/// <returns>Devuelve el valor del queryString Accion</returns>
		public static Acciones Accion(Page page)
		{
            Acciones accion = Acciones.Ninguna;
			int valor;
			// A missing or non-numeric "accion" yields Ninguna. Any integer is cast even when
			// Acciones has no member for it, so "3" becomes (Acciones)3.
			if(int.TryParse(page.Request.QueryString["accion"], out valor))
			{
				accion = (Acciones) valor;
			}
			return accion;
		}

		
		/// <summary>
		/// Obtiene el valor del parametro recibido de la url.
		/// </summary>
		/// <param name="page">Pagina</param>
		/// <param name="key">Nombre de la llave</param>
		/// <returns>Devuelve el valor del query string</returns>
		public static String ObtenerValorParametro(Page page, string key)
		{
			return page.Request.QueryString[key];
		}

		public override void Redireccionar()
		{
			if(localQueryString != null && localQueryString.Count > 0)
			{
				// Url is changed in place, so calling this twice appends the parameters twice. The
				// list starts with "?" unless the URL already has one, in which case it starts
				// with "&".
				Url = Url + (Url.IndexOf("?") == -1 ? "?" : "&");
				bool firstRun = true;
				foreach(DictionaryEntry data in localQueryString)
				{
					if(!firstRun)
						Url = Url + "&" ;
					else
						firstRun = false;
					// Key and value are URL-encoded separately, and a null value gives "key=".
					Url = Url + HttpContext.Current.Server.UrlEncode(data.Key.ToString());
					Url = Url + "=" + HttpContext.Current.Server.UrlEncode( data.Value != null ? data.Value.ToString():"");
				}
			}
			base.Redireccionar();
		}
		
		/// <summary>
		/// Builds the same text as Redireccionar on a local copy, leaving Url unchanged.
		/// </summary>
		public String ObtenerUrl()
		{
			String	strUrl = Url;
			if(localQueryString != null && localQueryString.Count > 0)
			{
				strUrl = strUrl + (strUrl.IndexOf("?") == -1 ? "?" : "&");
				bool firstRun = true;
				foreach(DictionaryEntry data in localQueryString)
				{
					if(!firstRun)
						strUrl = strUrl + "&" ;
					else
						firstRun = false;
					strUrl = strUrl + HttpContext.Current.Server.UrlEncode(data.Key.ToString());
					strUrl = strUrl + "=" + HttpContext.Current.Server.UrlEncode(data.Value != null ? data.Value.ToString() : "");
				}
			}
			return strUrl;
		}

		/// <summary>
		/// Raw "key=value" pairs joined by "&amp;", without "?" or encoding; empty when nothing was
		/// set.
		/// </summary>
		public String GetParameters()
		{
			String	strUrl = "";
			if(localQueryString != null && localQueryString.Count > 0)
			{
				bool firstRun = true;
				foreach(DictionaryEntry data in localQueryString)
				{
					if(!firstRun)
						strUrl = strUrl + "&" ;
					else
						firstRun = false;
					strUrl = strUrl + data.Key.ToString();
					strUrl = strUrl + "=" + (data.Value != null ? data.Value.ToString() : "");
				}
			}
			return strUrl;
		}

		#endregion Miembros ----------------------------
	}
}
