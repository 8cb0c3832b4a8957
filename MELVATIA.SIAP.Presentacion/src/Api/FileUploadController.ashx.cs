/*
 * Receives one uploaded file and keeps it in the session for a later step. UploadFile and
 * CargarArchivo take the same path: they derive two session keys from resource prefixes and names
 * sent by the client, then take the posted "Archivo" file. They check its extension against the
 * active formats returned by the documents WCF service and its size against that format's megabyte
 * limit, and on success store the bytes and original file name under those keys. A request with no
 * files clears both keys, as ClearFile does. Rejections come back as IMensajeSia codes, and
 * exceptions are registered and turned into a message.
 */
using System;
using System.Collections.Generic;
using System.Web;
using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.SIAP.Entidades;
using System.Linq;
using System.IO;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.ManejadorBitacora;
using MELVATIA.SIAP.Presentacion.SIAWcfDocumentosDenuncia;
using MELVATIA.Seguridad.AdministraErrores;
using MELVATIA.Seguridad.ManejadorDependencias;

namespace MELVATIA.SIAP.Presentacion.Api 
{
    [System.Web.Http.AllowAnonymous()]
    public class FileUploadController : System.Web.Http.ApiController
    {
        #region Constantes
        private const string FirmantesSession = "lstFirmantesArchivo";
        #endregion

        [System.Web.Http.HttpPost()]
        public IMensajeSia UploadFile()
        {
            IMensajeSia RespuestaMensaje = ContenedorTipos.ObtenerInstancia<IMensajeSia>();
            // Both keys are derived before the try so the storing and clearing branches share
            // them. A missing parameter does not throw here; it just yields the bare prefix.
            string ArchivoSession = LlaveSesion(Resources.RecursoEtiquetas.SessionArchivoDenuncia, HttpContext.Current.Request.Params["variableSessionArchivo"]);
            string NombreArchivoSession = LlaveSesion(Resources.RecursoEtiquetas.SessionNombreArchivoDenuncia, HttpContext.Current.Request.Params["variableSessionNombreArchivo"]);
            try 
            {
                // If files are posted but none is named "Archivo", both session entries are left
                // untouched and the message is returned without a code being set.
                if (HttpContext.Current.Request.Files.AllKeys.Any())
                {
                    // Obtener el archivo seleccionado
                    var httpPostedFile = HttpContext.Current.Request.Files["Archivo"];
                    // Validar que se haya seleccionado un archivo
                    if (httpPostedFile != null)
                    {
                        // The extension is the text after the last dot; a name with no dot, such
                        // as "informe", is checked whole as the extension.
                        string[] arrExtension = httpPostedFile.FileName.Split('.');
                        IFormatos iFormatos = ValidarFormato(arrExtension[arrExtension.Length - 1]);

                        if (iFormatos != null)
                        {
                            // Captured before ValidarTamano, whose rejection result is a different
                            // object, so the error text can quote this format's limit.
                            int TamannoFormato = iFormatos.TamannoMaximo;
                            iFormatos = ValidarTamano(iFormatos, httpPostedFile.ContentLength);
                            // A null CodigoFormato is how ValidarTamano marks the file as too
                            // large.
                            if (iFormatos.CodigoFormato != null)
                            {
                                byte[] fileData;
                                using (var binaryReader = new BinaryReader(httpPostedFile.InputStream))
                                {
                                    // Reads exactly ContentLength bytes; disposing the
                                    // BinaryReader also disposes the posted stream.
                                    fileData = binaryReader.ReadBytes(httpPostedFile.ContentLength);
                                }
                                // Bytes and name are stored together under the caller-chosen keys,
                                // replacing any earlier upload kept under the same keys.
                                HttpContext.Current.Session[ArchivoSession] = fileData;
                                HttpContext.Current.Session[NombreArchivoSession] = httpPostedFile.FileName;
                                RespuestaMensaje.Codigo = SIAMensaje.Tiposmensaje.EXITOSO;

                            }
                            else
                            {
                                RespuestaMensaje.Codigo = SIAMensaje.Tiposmensaje.ERROR_TAMANNO_MAXIMO_EXCEDIDO;
                                // The limit is appended in megabytes, e.g. a 5 MB format gives the
                                // parsed error text followed by " 5 MB.".
                                RespuestaMensaje.Descripcion = RespuestaMensaje.parseoErrorCodigo(RespuestaMensaje.Codigo, TiposMensaje.Error, 0, 0, 0) + " " + TamannoFormato + " MB.";
                            }
                        }
                        else
                        {
                            RespuestaMensaje.Codigo = SIAMensaje.Tiposmensaje.ERROR_FORMATO_ARCHIVO_INVALIDO;
                            RespuestaMensaje.Descripcion = RespuestaMensaje.parseoErrorCodigo(RespuestaMensaje.Codigo, TiposMensaje.Error, 0, 0, 0);
                        }
                    }
                }
                else
                {
                    // A post with no files at all resets the stored upload.
                    HttpContext.Current.Session[ArchivoSession] = null;
                    HttpContext.Current.Session[NombreArchivoSession] = null;
                }
            }
            catch(Exception ex)
            {
                IMensaje mensajeError = ContenedorTipos.ObtenerInstancia<IMensaje>();
                mensajeError.Codigo = TiposMensaje.Fallo;
                IEntidad entidadError = ContenedorTipos.ObtenerInstancia<IEntidad>();
                MelvatiaManejadorBitacora.Inicializar(entidadError, true, "127.0.0.1", 0);
                // Exceptions from reading the file or from the WCF format lookup are registered
                // under "FileUploadController" and converted into the returned message instead of
                // propagating.
                RespuestaMensaje = SIAMensaje.ObtenerInstanciaMensajeSia(MelvatiaAdministradorErrores.RegistrarError(entidadError, mensajeError, ex, "FileUploadController"));
            }
            return RespuestaMensaje;
        }

        [System.Web.Http.HttpPost()]
        public void ClearFile()
        {
            // Uses the same key derivation as the upload actions, so the same variable names clear
            // exactly what those actions stored.
            string ArchivoSession = LlaveSesion(Resources.RecursoEtiquetas.SessionArchivoDenuncia, HttpContext.Current.Request.Params["variableSessionArchivo"]);
            string NombreArchivoSession = LlaveSesion(Resources.RecursoEtiquetas.SessionNombreArchivoDenuncia, HttpContext.Current.Request.Params["variableSessionNombreArchivo"]);
            HttpContext.Current.Session[ArchivoSession] = null;
            HttpContext.Current.Session[NombreArchivoSession] = null;
        }

        /// <summary>
        /// Mantiene el nombre de la variable de sesión que envía el cliente entre las del archivo de la denuncia
        /// </summary>
        private static string LlaveSesion(string prefijo, string nombre)
        {
            // Adds the prefix only when the name does not already start with it, compared
            // ordinally and so case-sensitively. With prefix P, both "P1" and "1" yield "P1", "p1"
            // yields "Pp1", and a null name yields "P".
            return nombre != null && nombre.StartsWith(prefijo, StringComparison.Ordinal) ? nombre : prefijo + nombre;
        }

        /// <summary>
        /// Lower-cases the extension and compares it with each active format's lower-cased
        /// Extension, returning the first match or null. Callers pass text without a dot, so only
        /// formats stored without a leading dot can match. Every call opens a new service client
        /// and fetches the whole list.
        /// </summary>
        private IFormatos ValidarFormato(string Formato)
        {
            Formato = Formato.ToLower();
            IFormatos formato = ContenedorTipos.ObtenerInstancia<IFormatos>();
            MelvatiaManejadorBitacora.Inicializar(formato, true, "127.0.0.1", 0);
            formato.IndicadorActivo = true;
            List<IFormatos> lstFormatos = new List<IFormatos>();
            using (SIAWcfDocumentosDenunciaClient proxyArchivos = new SIAWcfDocumentosDenunciaClient())
            {
                lstFormatos = proxyArchivos.ConsultarFormatosPapelTrabajo(formato);
            }
            if (lstFormatos.Any(r => r.Extension.ToLower().Equals(Formato)))
            {
                return lstFormatos.Where(r => r.Extension.ToLower().Equals(Formato)).ToList().FirstOrDefault();
            }
            return null;
        }

        private IFormatos ValidarTamano(IFormatos formatoArchivo, int Tamano)
        {
            // Converts bytes to megabytes by dividing by 1024 twice and requires strictly less
            // than the limit. With a 5 MB limit, 5,242,880 bytes is exactly 5.0 and is rejected,
            // while 5,242,879 bytes passes.
            if (((Tamano / 1024.0) / 1024.0) < formatoArchivo.TamannoMaximo)
            {
                return formatoArchivo;
            }
            // On rejection a new instance is returned with a null CodigoFormato and the same
            // limit, leaving the looked-up format object unchanged.
            IFormatos formato = ContenedorTipos.ObtenerInstancia<IFormatos>();
            formato.CodigoFormato = null;
            formato.TamannoMaximo = formatoArchivo.TamannoMaximo;
            return formato;
        }

        [System.Web.Http.HttpPost()]
        public IMensajeSia CargarArchivo()
        {
            // Follows the same steps and session keys as UploadFile, so either action fills the
            // entries that ClearFile and the later readers use.
            IMensajeSia RespuestaMensaje = ContenedorTipos.ObtenerInstancia<IMensajeSia>();
            string ArchivoSession = LlaveSesion(Resources.RecursoEtiquetas.SessionArchivoDenuncia, HttpContext.Current.Request.Params["variableSessionArchivo"]);
            string NombreArchivoSession = LlaveSesion(Resources.RecursoEtiquetas.SessionNombreArchivoDenuncia, HttpContext.Current.Request.Params["variableSessionNombreArchivo"]);
            try
            {
                if (HttpContext.Current.Request.Files.AllKeys.Any())
                {
                    // Obtener el archivo seleccionado
                    var archivoCargado = HttpContext.Current.Request.Files["Archivo"];
                    // Validar que se haya seleccionado un archivo
                    if (archivoCargado != null)
                    {
                        string[] partesNombre = archivoCargado.FileName.Split('.');
                        IFormatos formatoArchivo = ValidarFormato(partesNombre[partesNombre.Length - 1]);

                        if (formatoArchivo != null)
                        {
                            int TamannoMaximoFormato = formatoArchivo.TamannoMaximo;
                            formatoArchivo = ValidarTamano(formatoArchivo, archivoCargado.ContentLength);
                            if (formatoArchivo.CodigoFormato != null)
                            {
                                byte[] contenidoArchivo = null;
                                using (var lectorArchivo = new BinaryReader(archivoCargado.InputStream))
                                {
                                    contenidoArchivo = lectorArchivo.ReadBytes(archivoCargado.ContentLength);
                                }
                                HttpContext.Current.Session[ArchivoSession] = contenidoArchivo;
                                HttpContext.Current.Session[NombreArchivoSession] = archivoCargado.FileName;
                                RespuestaMensaje.Codigo = SIAMensaje.Tiposmensaje.EXITOSO;
                            }
                            else
                            {
                                RespuestaMensaje.Codigo = SIAMensaje.Tiposmensaje.ERROR_TAMANNO_MAXIMO_EXCEDIDO;
                                // The unit suffix comes from the EtqMB resource rather than the
                                // literal " MB." used by UploadFile.
                                RespuestaMensaje.Descripcion = RespuestaMensaje.parseoErrorCodigo(RespuestaMensaje.Codigo, TiposMensaje.Error, 0, 0, 0) + " " + TamannoMaximoFormato + Recursos.Recursos.EtqMB;
                            }
                        }
                        else
                        {
                            RespuestaMensaje.Codigo = SIAMensaje.Tiposmensaje.ERROR_FORMATO_ARCHIVO_INVALIDO;
                            RespuestaMensaje.Descripcion = RespuestaMensaje.parseoErrorCodigo(RespuestaMensaje.Codigo, TiposMensaje.Error, 0, 0, 0);
                        }
                    }
                }
                else
                {
                    // As in UploadFile, a post with no files clears the stored upload.
                    HttpContext.Current.Session[ArchivoSession] = null;
                    HttpContext.Current.Session[NombreArchivoSession] = null;
                }
            }
            catch (Exception ex)
            {
                IMensaje mensajeError = ContenedorTipos.ObtenerInstancia<IMensaje>();
                mensajeError.Codigo = TiposMensaje.Fallo;
                IEntidad entidadError = ContenedorTipos.ObtenerInstancia<IEntidad>();
                MelvatiaManejadorBitacora.Inicializar(entidadError, true, "127.0.0.1", 0);
                RespuestaMensaje = SIAMensaje.ObtenerInstanciaMensajeSia(MelvatiaAdministradorErrores.RegistrarError(entidadError, mensajeError, ex, "FileUploadController"));
            }
            return RespuestaMensaje;
        }
    }
}
