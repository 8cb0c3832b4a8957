using MELVATIA.Seguridad.Entidades;
using System;
using System.Net;
using System.Text;

namespace MELVATIA.SIAP.Entidades.Utilitario
{
    /// <summary>
    /// Proporciona un conjunto de m俸odos utilitarios.
    /// </summary>
    public class Utilitario
    {
        /// <summary>
        /// Extrae el texto de la carta de remisi鏮 del texto enviado desde los formularios
        /// de los m貴ulos del SIAP y devuelve nuevamente el texto con el encabezado XML y los tags correctamente mapeados.
        /// </summary>
        /// <param name="texto">Texto con el encabezado XML y los tags on codificaci鏮 HTML.</param>
        /// <returns>Texto de la descripci鏮 con los tags </returns>
        public static string ObtenerTextoTagsCorrectos(string texto)
        {
            // The XML header is removed as an exact string. A header that differs in quotes,
            // spacing or encoding is left in the text.
            const string cadenaEncabezadoXML = "<?xml version=\"1.0\" encoding=\"iso-8859-1\"?>";
            // Decoding must come first, because the header and the br tags only appear as real
            // markup after HTML decoding.
            var resultado = new StringBuilder(WebUtility.HtmlDecode(texto));
            // A bare br tag is closed so the text can be read as XML.
            resultado.Replace("<br>", "<br/>");
            resultado.Replace(cadenaEncabezadoXML, "");
            return resultado.ToString();
        }
        /// <summary>
        /// Shortens text for display to 200 characters plus "...". A 250-character text becomes 203
        /// characters, while a text of exactly 200 comes back unchanged. A null text throws.
        /// </summary>
        public static string ObtenerTextoPresentacion(string texto)
        {
            if (texto.Length > 200)
                return texto.Substring(0, 200) + "...";
            return texto;
        }

        /// <summary>
        /// Same as ObtenerTextoPresentacion with a limit of 100: a 150-character text comes back as
        /// 103 characters.
        /// </summary>
        public static string ObtenerTextoPresentacion100(string texto)
        {
            if (texto.Length > 100)
                return texto.Substring(0, 100) + "...";
            return texto;
        }
    }
}
