/*
 * Serves a file kept in the session as a browser download. DocumentoDenuncia looks in the
 * complaint document list stored under a session key ending with the caller's Tab-GUID header and
 * picks the entry whose code matches the codigo query value. It copies that entry's name, bytes
 * and format description into an IArchivos and passes it to DescargaArchivo. DescargaArchivo
 * adjusts the name for the browser, strips characters that would break a header, and writes the
 * bytes as an attachment with a content type from ObtenerContentType before ending the response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.SIAP.Entidades;
using System.Web.UI;
using System.Resources;
using MELVATIA.SIAP.Presentacion.Utilitarios;
using MELVATIA.SIAP.Presentacion.SIAWcfDocumentosDenuncia;
using MELVATIA.Seguridad.ManejadorDependencias;

namespace MELVATIA.SIAP.Presentacion.Api 
{
    [System.Web.Http.AllowAnonymous()]
    public class DescargarArchivoController : System.Web.Http.ApiController
    {
        /// <summary>
        /// Tab suffix for session keys; it stays empty when the request has no Tab-GUID header, so
        /// the key is then the bare prefix.
        /// </summary>
        String tabGui = "";
        /// <summary>
        /// Reads HttpContext.Current, so the controller can only be built while an HTTP request is
        /// in progress.
        /// </summary>
        public DescargarArchivoController()
        {
            tabGui = HttpContext.Current.Request.Headers["Tab-GUID"] != null ? HttpContext.Current.Request.Headers["Tab-GUID"] : "";

        }
        [System.Web.Http.HttpGet()]
        public void DocumentoDenuncia()
        {
            // Each browser tab keeps its own document list because the key ends with that tab's
            // GUID.
            string LlaveSesionRegistrosDocumento = LlavesSesion.DocumentosDenuncia + tabGui;
            // A missing codigo parameter converts to 0, while a non-numeric one throws
            // FormatException before any session lookup.
            int Codigo = Convert.ToInt32(System.Web.HttpContext.Current.Request.QueryString["codigo"]);
            IDocumentoDenuncia archivo = ContenedorTipos.ObtenerInstancia<IDocumentoDenuncia>();
            if (SIASession.SessionHasValue(LlaveSesionRegistrosDocumento))
            {
                var documentos = (List<IDocumentoDenuncia>)HttpContext.Current.Session[LlaveSesionRegistrosDocumento];
                // Linear scan; when codes repeat, the first matching document is served.
                for(int i=0; i < documentos.Count; i++)
                {
                    if (documentos[i].CodigoDocumentoDenuncia == Codigo)
                    {
                        archivo = documentos[i];
                        break;
                    }
                }
            }
            // Ends without writing a body when the chosen document has no name, for example when
            // nothing matched and the container instance kept here has no NombreArchivo set.
            if(archivo.NombreArchivo == null)
            {
                return;
            }
            IArchivos archivos = ContenedorTipos.ObtenerInstancia<IArchivos>();
            archivos.NombreArchivo = archivo.NombreArchivo;
            archivos.Archivo = archivo.Archivo;
            // The format description is used as the extension, so ObtenerContentType must
            // recognise it, e.g. "pdf" or ".pdf".
            archivos.Extension = archivo.Formato.Descripcion;
            this.DescargaArchivo(archivos);
        }

        public void DescargaArchivo(IArchivos archivos, HttpRequest pRequest = null)
        {
            // Browser tweaks run before the general cleanup. In Firefox, "Acta final, 2.pdf"
            // becomes "Acta_final,_2.pdf", and the cleanup then turns the comma into '-', giving
            // "Acta_final-_2.pdf". In Chrome the comma becomes '_' instead, giving "Acta final_
            // 2.pdf".
            if (HttpContext.Current.Request.Browser.Type.Contains("Firefox"))
            {
                archivos.NombreArchivo = archivos.NombreArchivo.Replace(" ", "_");
            }
            if (HttpContext.Current.Request.Browser.Type.Contains("Chrome"))
            {
                archivos.NombreArchivo = archivos.NombreArchivo.Replace(",", "_");
            }
            archivos.NombreArchivo = EliminarCaracteresInvalidosNombreArchivo(archivos.NombreArchivo);
            byte[] arrayDatosArchivo = archivos.Archivo;
            archivos.NombreArchivo = EliminarCaracteresInvalidosNombreArchivo(archivos.NombreArchivo);
            HttpContext.Current.Response.Buffer = true;
            HttpContext.Current.Response.Charset = "";
            HttpContext.Current.Response.Cache.SetCacheability(HttpCacheability.NoCache);
            // The name goes unquoted into the header, which is why commas, semicolons, quotes and
            // line breaks are replaced or removed above.
            HttpContext.Current.Response.AddHeader("content-disposition", "attachment;filename=" + archivos.NombreArchivo);
            HttpContext.Current.Response.AddHeader("File-Name", archivos.NombreArchivo);
            HttpContext.Current.Response.AddHeader("Content-Type", ObtenerContentType(archivos.Extension));
            HttpContext.Current.Response.ContentType = ObtenerContentType(archivos.Extension);
            HttpContext.Current.Response.BinaryWrite(arrayDatosArchivo);
            HttpContext.Current.Response.Flush();
            // Response.End stops request processing right after the flush, so later pipeline
            // stages add nothing to the file bytes.
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Exact, case-sensitive match against a fixed list, with or without the leading dot.
        /// "docx" and ".docx" both map to the Word type, but "PDF" falls through to string.Empty,
        /// which then becomes the response content type.
        /// </summary>
        public string ObtenerContentType(string Extension)
        {
            if (Extension == ".xls" || Extension == "xls")
            {
                return "application/vnd.ms-excel";
            }
            if (Extension == ".doc" || Extension == "doc")
            {
                return "application/msword";
            }
            if (Extension == ".pdf" || Extension == "pdf")
            {
                return "application/pdf";
            }
            if (Extension == ".docx" || Extension == "docx")
            {
                return "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
            }
            if (Extension == ".xlsx" || Extension == "xlsx")
            {
                return "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
            }
            if (Extension == ".ppt" || Extension == "ppt")
            {
                return "application/vnd.ms-powerpoint";
            }
            if (Extension == ".pptx" || Extension == "pptx")
            {
                return "application/vnd.openxmlformats-officedocument.presentationml.presentation";
            }
            if (Extension == ".png" || Extension == "png")
            {
                return "image/png";
            }
            if (Extension == ".jpeg" || Extension == "jpeg" || Extension == ".jpg" || Extension == "jpg")
            {
                return "image/jpeg";
            }
            if (Extension == ".html" || Extension == "html" || Extension == ".htm" || Extension == "htm")
            {
                return "text/html";
            }
            if (Extension == ".mp3" || Extension == "mp3")
            {
                return "audio/mpeg";
            }
            if (Extension == ".rar" || Extension == "rar")
            {
                return "application/x-rar-compressed";
            }
            if (Extension == ".zip" || Extension == "zip")
            {
                return "application/zip";
            }
            if (Extension == ".gif" || Extension == "gif")
            {
                return "image/gif";
            }
            if (Extension == ".txt" || Extension == "txt")
            {
                return "text/plain";
            }
            if (Extension == ".msg" || Extension == "msg")
            {
                return "application/vnd.ms-outlook";
            }
            if (Extension == ".mp4" || Extension == "mp4")
            {
                return "video/mp4";
            }
            if (Extension == ".mpg" || Extension == "mpg")
            {
                return "video/mpeg";
            }
            if (Extension == ".mpp" || Extension == "mpp")
            {
                return "application/vnd.ms-project";
            }


            return string.Empty;
        }

        /// <summary>
        /// Replaces path- and header-unsafe characters with '-' and removes CR and LF so the name
        /// stays on one header line. Each Replace is a single pass: four spaces become two, not
        /// one. In "a....pdf", the three-dot rule turns "...." into "..", and the two-dot rule then
        /// gives "a.pdf". A null name throws.
        /// </summary>
        public string EliminarCaracteresInvalidosNombreArchivo(string nombre)
        {
            nombre = nombre.Replace('/', '-');
            nombre = nombre.Replace("\r", "");
            nombre = nombre.Replace("\n", "");
            nombre = nombre.Replace('*', '-');
            nombre = nombre.Replace('~', '-');
            nombre = nombre.Replace('%', '-');
            nombre = nombre.Replace('&', '-');
            nombre = nombre.Replace('{', '-');
            nombre = nombre.Replace('}', '-');
            nombre = nombre.Replace('<', '-');
            nombre = nombre.Replace('>', '-');
            nombre = nombre.Replace('?', '-');
            nombre = nombre.Replace('\u00BF', '-');
            nombre = nombre.Replace('+', '-');
            nombre = nombre.Replace('|', '-');
            nombre = nombre.Replace(':', '-');
            nombre = nombre.Replace('"', '-');
            nombre = nombre.Replace('#', '-');
            nombre = nombre.Replace(',', '-');
            nombre = nombre.Replace(';', '-');
            nombre = nombre.Replace("  ", " ");
            nombre = nombre.Replace("...", ".");
            nombre = nombre.Replace("..", ".");
            return nombre;
        }
    }
}
