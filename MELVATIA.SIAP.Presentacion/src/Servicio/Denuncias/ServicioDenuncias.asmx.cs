/*
 * Serves the public complaint (denuncia) form as script-callable ASMX methods. They check the
 * captcha, attachment formats and sizes, and minimum text lengths; they return texts,
 * identification types and input masks; and they register and look up complaints through WCF
 * clients. Attachments are staged per browser tab in session and kept numbered 1..n.
 * InsertarDenuncia saves the complaint, writes each staged document under the new complaint code,
 * clears the tab's keys, finalizes the complaint and e-mails users by role. Most methods stamp a
 * container entity with MelvatiaManejadorBitacora.Inicializar, call a service, and wrap exceptions
 * through Pagina.ControlarErrorWebService.
 */
using MELVATIA.SIAP.Entidades;
using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.SIAP.Presentacion.Recursos;
using Resources;
using MELVATIA.SIAP.Presentacion.SIAWcfConfiguracionAlertas;
using MELVATIA.SIAP.Presentacion.SIAWcfConfiguracionTextos;
using MELVATIA.SIAP.Presentacion.SIAWcfDenuncias;
using MELVATIA.SIAP.Presentacion.SIAWcfDetalleCampoCodificado;
using MELVATIA.SIAP.Presentacion.SIAWcfDocumentosDenuncia;
using MELVATIA.SIAP.Presentacion.SIAWcfParametroGeneral;
using MELVATIA.SIAP.Presentacion.Utilitarios;
using MELVATIA.Seguridad.ManejadorBitacora;
using MELVATIA.Seguridad.ManejadorDependencias;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Services;
using Newtonsoft.Json;

namespace MELVATIA.SIAP.Presentacion.Servicio.Denuncias
{
    /// <summary>
    /// ScriptService lets browser script call these methods. Session-enabled methods share state
    /// through the tab-suffixed keys below. The others work only from their arguments and backend
    /// services.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class ServicioDenuncias : System.Web.Services.WebService
    {
        /// <summary>
        /// Each session key is a fixed prefix plus the tab GUID, so two tabs in one session keep
        /// separate drafts. With no header the suffix is empty and all tabs share the same keys.
        /// The getters rebuild the key on every access, after the constructor has set tabGui.
        /// </summary>
        private string SessionDenuncia { get { return LlavesSesion.Denuncia + tabGui; } }
        /// <summary>
        /// Holds the List&lt;IDocumentoDenuncia&gt; staged for the complaint being drafted. Its
        /// entries carry CodigoDocumentoDenuncia and NumeroDocumento equal to their position, 1..n.
        /// </summary>
        private string SessionLstDocumentosDenuncia { get { return LlavesSesion.DocumentosDenuncia + tabGui; } }
        /// <summary>
        /// Bytes and file name of the latest upload. InsertarDocumentoDenuncia and
        /// ActualizarDocumentoDenuncia read them, and within this class only
        /// CerrarSesionDenunciaTab clears them.
        /// </summary>
        private string SessionArchivoDenuncia { get { return RecursoEtiquetas.SessionArchivoDenuncia + tabGui; } }
        private string SessionNombreArchivoDenuncia { get { return RecursoEtiquetas.SessionNombreArchivoDenuncia + tabGui; } }
        /// <summary>
        /// Page helper used for reCAPTCHA checks, the processing user's code and plain-text
        /// extraction. The two notification methods create their own instance instead.
        /// </summary>
        Pagina pagina = new Pagina();
        string tabGui = "";

        public ServicioDenuncias()
        {
            // Reads the Tab-GUID header once per request; a missing header yields an empty suffix.
            tabGui = Context.Request.Headers["Tab-GUID"] != null ? Context.Request.Headers["Tab-GUID"] : "";
        }

        [WebMethod(EnableSession = true)]
        public void CerrarSesionDenunciaTab()
        {
            // Clears all four per-tab keys. InsertarDenuncia calls this only after its document
            // loop, which still needs the staged list.
            Session[SessionDenuncia] = null;
            Session[SessionLstDocumentosDenuncia] = null;
            Session[SessionArchivoDenuncia] = null;
            Session[SessionNombreArchivoDenuncia] = null;
        }


        /// <summary>
        /// Looks up a complainant by identification, optionally narrowed by complaint code. The
        /// service replies with a compressed payload that ComprimirDescomprimir expands and the
        /// cast turns back into an IDenunciante.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public IDenunciante ConsultarDenunciante(string identificacion, int? codigoDenuncia)
        {
            try
            {
                IDenunciante param = ContenedorTipos.ObtenerInstancia<IDenunciante>();
                MelvatiaManejadorBitacora.Inicializar(param, true, "127.0.0.1", 0);
                param.Identificacion = identificacion;
                param.CodigoDenuncia = codigoDenuncia;

                using (var client = new SIAWcfDenuncias.SIAWcfDenunciasClient())
                {
                    param = (IDenunciante)new ComprimirDescomprimir().Descomprimir(client.ConsultarDenunciante(param));
                }
                return param;
            }
            catch (Exception ex)
            {
                // The wrapped exception carries the request path plus PathInfo, so the error can
                // be tied to the called method. The same catch closes most methods below.
                throw Pagina.ControlarErrorWebService(ex, HttpContext.Current.Request.FilePath + HttpContext.Current.Request.PathInfo);
            }
        }

        /// <summary>
        /// Notifies users holding the complaint-processor role that a complaint was filed, skipping
        /// the user running the request. Nothing is sent unless ConsultarAlertasEnvioCorreo returns
        /// at least one active configuration for the TramiteDenuncia alert.
        /// </summary>
        private void NotificarTramiteDenuncia(string NumeroDenuncia, string Referencia, string NombreDenunciante)
        {
            IConfiguracionAlerta param = ContenedorTipos.ObtenerInstancia<IConfiguracionAlerta>();
            MelvatiaManejadorBitacora.Inicializar(param, true, "127.0.0.1", 0);

            List<IConfiguracionAlerta> Alertas = new List<IConfiguracionAlerta>();
            param.CodigoAlerta = Convert.ToInt32(MELVATIA.SIAP.Entidades.Notificaciones.TramiteDenuncia);
            param.IndicadorActivo = true;

            using (var client = new SIAWcfConfiguracionAlertasClient())
            {
                Alertas = client.ConsultarAlertasEnvioCorreo(param);
            }

            List<IDenuncia> Denuncias = new List<IDenuncia>();
            IDenuncia Denuncia = ContenedorTipos.ObtenerInstancia<IDenuncia>();
            MelvatiaManejadorBitacora.Inicializar(Denuncia, true, "127.0.0.1", 0);
            Denuncia.NumeroDenuncia = NumeroDenuncia;

            using (var client = new SIAWcfDenuncias.SIAWcfDenunciasClient())
            {
                var respuesta = client.ConsultarDenunciaNotificacion(Denuncia);
                // The notification lookup comes back compressed and expands to the list of
                // complaints for this number.
                Denuncias = (List<IDenuncia>)new ComprimirDescomprimir().Descomprimir(respuesta);
            }

            // Only the last complaint in the list decides the flag; with an empty list it stays
            // false.
            bool? IndTipoEnte = false;

            foreach (IDenuncia item in Denuncias)
            {
                IndTipoEnte = item.IndEnteExterno;
            }

            // The alert configuration works as an on/off switch: an empty list means no users are
            // even looked up.
            if (Alertas.Count > 0)
            {
                // obtener el codigo del usuario conectado
                Pagina pagina = new Pagina();
                int CodigoUsuarioConectado = pagina.ObtenerCodigoUsuarioProcesos();

                MELVATIA.Seguridad.Entidades.Interfaces.IUsuario paramUsuario = ContenedorTipos.ObtenerInstancia<MELVATIA.Seguridad.Entidades.Interfaces.IUsuario>();
                MelvatiaManejadorBitacora.Inicializar(paramUsuario, true, "127.0.0.1", 0);
                ISIARol roles = pagina.ObtenerCodigosRol();
                // Only one role code goes into ListaRoles, so the join yields that single code
                // with no commas.
                paramUsuario.ListaRoles = string.Join(",", new object[] { roles.RolTramitadorDenuncias });
                var lstUsuarios = pagina.ConsultarUsuariosPorRoles(paramUsuario);

                MELVATIA.Seguridad.Entidades.Interfaces.ISistema sistema = ContenedorTipos.ObtenerInstancia<MELVATIA.Seguridad.Entidades.Interfaces.ISistema>();
                MelvatiaManejadorBitacora.Inicializar(sistema, true, "127.0.0.1", 0);

                string NombreSistema = string.Empty;
                // This compares a nullable bool, and null is not equal to false. So a null
                // IndEnteExterno picks the external-complaints name, just as true does.
                if (IndTipoEnte == false)
                {
                    // The internal case uses NombreSistema of the entity obtained and initialized
                    // just above; no service is queried for it.
                    NombreSistema = sistema.NombreSistema;
                }
                else
                {
                    NombreSistema = "Denuncias Externas";
                }

                foreach (var usuario in lstUsuarios)
                {
                    // Every matched user except the one running the request gets a notification
                    // carrying the number, reference, complainant name and system name.
                    if (usuario.CodigoUsuario != CodigoUsuarioConectado)
                    {
                        Utilitarios.Notificaciones.EnviarNotificacionTramiteDenuncia(usuario.CodigoUsuario, NumeroDenuncia, Referencia, NombreDenunciante, NombreSistema);
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same alert-gated pattern as NotificarTramiteDenuncia, but targets the
        /// system-administrator role. InsertarDenuncia calls it only when the complaint was saved
        /// with the fallback resolution address.
        /// </summary>
        private void NotificarDenunciaSinCorreo(string NumeroDenuncia)
        {
            IConfiguracionAlerta param = ContenedorTipos.ObtenerInstancia<IConfiguracionAlerta>();
            MelvatiaManejadorBitacora.Inicializar(param, true, "127.0.0.1", 0);

            List<IConfiguracionAlerta> Alertas = new List<IConfiguracionAlerta>();

            param.CodigoAlerta = Convert.ToInt32(MELVATIA.SIAP.Entidades.Notificaciones.NotificacionDenunciaSinCorreo);
            param.IndicadorActivo = true;

            using (var client = new SIAWcfConfiguracionAlertasClient())
            {
                Alertas = client.ConsultarAlertasEnvioCorreo(param);
            }
            if (Alertas.Count > 0)
            {
                // obtener el codigo del usuario conectado
                Pagina pagina = new Pagina();
                int CodigoUsuarioConectado = pagina.ObtenerCodigoUsuarioProcesos();

                MELVATIA.Seguridad.Entidades.Interfaces.IUsuario paramUsuario = ContenedorTipos.ObtenerInstancia<MELVATIA.Seguridad.Entidades.Interfaces.IUsuario>();
                MelvatiaManejadorBitacora.Inicializar(paramUsuario, true, "127.0.0.1", 0);
                ISIARol roles = pagina.ObtenerCodigosRol();
                paramUsuario.ListaRoles = string.Join(",", new object[] { roles.RolAdministradorSistema });
                var lstUsuarios = pagina.ConsultarUsuariosPorRoles(paramUsuario);

                foreach (var usuario in lstUsuarios)
                {
                    if (usuario.CodigoUsuario != CodigoUsuarioConectado)
                    {
                        Utilitarios.Notificaciones.EnviarNotificacionDenunciaSinCorreo(usuario.CodigoUsuario, NumeroDenuncia);
                    }
                }
            }
        }

        /// <summary>
        /// Closes registration of a saved complaint on the backend. Only a successful result gets a
        /// user-facing message and triggers the processor notification; any other result is
        /// returned as the backend sent it. InsertarDenuncia keeps only its Descripcion.
        /// </summary>
        private IMensajeSia FinalizarDenuncia(int CodigoDenuncia, string NumeroDenuncia, string Referencia, string NombreDenunciante)
        {
            try
            {
                IDenuncia param = ContenedorTipos.ObtenerInstancia<IDenuncia>();
                MelvatiaManejadorBitacora.Inicializar(param, true, "127.0.0.1", 0);

                MELVATIA.Seguridad.Entidades.Interfaces.IRecurso recurso = MelvatiaSeguridadRecursos.ObtenerPorConsecutivo(CodigosRecursos.SIAImbFinalizarRegistro);

                // A missing security resource leaves Recurso null instead of throwing, through the
                // null-conditional access.
                param.Recurso = recurso?.CodigoRecurso;
                param.CodigoDenuncia = CodigoDenuncia;

                IMensajeSia Mensaje;
                using (var client = new SIAWcfDenuncias.SIAWcfDenunciasClient())
                {
                    Mensaje = client.FinalizarDenuncia(param);
                }

                if (Mensaje.Codigo == SIAMensaje.Tiposmensaje.EXITOSO)
                {
                    // The description is rebuilt from scratch: the information prefix, then the
                    // finished message with {numeroDenuncia} replaced by the number, then a space
                    // and the report-download text.
                    Mensaje.Descripcion = TiposMensajeControlado.Informacion;
                    Mensaje.Descripcion += string.Format(Recursos.Recursos.MensajeDenunciaFinalizadaCorrectamente.Replace("{numeroDenuncia}", NumeroDenuncia));
                    Mensaje.Descripcion += " " + Recursos.Recursos.MensajeDescargandoReporteDenuncia;

                    // Notification runs only after a successful finalization. An exception inside
                    // it reaches the catch below and turns the whole call into an error, even
                    // though the complaint is already finalized.
                    NotificarTramiteDenuncia(NumeroDenuncia, Referencia, NombreDenunciante);
                }

                return Mensaje;
            }
            catch (Exception ex)
            {
                throw Pagina.ControlarErrorWebService(ex, HttpContext.Current.Request.FilePath + HttpContext.Current.Request.PathInfo);
            }
        }

        /// <summary>
        /// Registers a complaint in this order: captcha, date, default resolution address, backend
        /// insert, optional administrator alert, upload of the tab's staged documents, session
        /// cleanup and automatic finalization. A failed captcha or a failed insert returns early,
        /// so none of the later steps run.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public IMensajeSia InsertarDenuncia(bool IndicadorAnonima, string Fecha, string Referencia, string Detalle, string LugarIncidente, string CorreoResolucion,
            int? TipoIdentificacion, string Identificacion, string CodigoDenunciante, string Nombre, string Apellidos, string Direccion, string Correo, string Telefono, string Captcha)
        {
            try
            {
                IMensajeSia mensajeSia = ContenedorTipos.ObtenerInstancia<IMensajeSia>();
                // A failed captcha returns only the ERROR_CAPTCHA_INVALIDO code, with no
                // description, before anything is saved.
                if (!pagina.ValidarReCaptcha(Captcha))
                {
                    mensajeSia.Codigo = SIAMensaje.Tiposmensaje.ERROR_CAPTCHA_INVALIDO;
                    return mensajeSia;
                }

                DateTime? FechaDenuncia = null;
                // Only an exact empty string skips parsing. Any other text must follow dd/MM/yyyy;
                // a different layout makes ParseExact throw into the catch.
                if (Fecha != string.Empty)
                {
                    FechaDenuncia = DateTime.ParseExact(Fecha, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                }
                IDenuncia Denuncia = ContenedorTipos.ObtenerInstancia<IDenuncia>();
                MelvatiaManejadorBitacora.Inicializar(Denuncia, true, "127.0.0.1", 0);

                MELVATIA.Seguridad.Entidades.Interfaces.IRecurso Operacion = MelvatiaSeguridadRecursos.ObtenerPorConsecutivo(CodigosRecursos.SIAImbRegistrarDenuncia);
                Denuncia.Recurso = Operacion?.CodigoRecurso;

                Denuncia.IndicadorAnonima = IndicadorAnonima;
                Denuncia.FechaDenuncia = FechaDenuncia;
                Denuncia.Referencia = Referencia;
                Denuncia.Detalle = Detalle;
                Denuncia.LugarIncidente = LugarIncidente;

                bool IndicadorCorreoDefecto = false;
                // An empty resolution address is replaced by the configured default. If that
                // parameter has no value or fails CorreoValido, a fixed fallback address is used
                // and IndicadorCorreoDefecto records it. The null test must stay first, because
                // CorreoValido hands its input to Regex.
                if (CorreoResolucion == "")
                {
                    IParametroGeneral correo = GetCorreoDefectoDenucia();

                    if (correo.Valor == null || !CorreoValido(correo.Valor))
                    {
                        correo.Valor = "denuncias@correo.example";
                        IndicadorCorreoDefecto = true;
                    }

                    CorreoResolucion = correo.Valor;
                }

                Denuncia.CorreoResolucion = CorreoResolucion;

                Denuncia.Denunciante.TipoIdentificacion.Codigo = TipoIdentificacion;
                Denuncia.Denunciante.Identificacion = Identificacion;
                Denuncia.Denunciante.Nombre = Nombre;
                Denuncia.Denunciante.Apellidos = Apellidos;
                Denuncia.Denunciante.Direccion = Direccion;
                Denuncia.Denunciante.Correo = Correo;
                Denuncia.Denunciante.Telefono = Telefono;
                // The audit user comes from the page helper, as in the document methods.
                Denuncia.Bitacora.Usuario = pagina.ObtenerCodigoUsuarioProcesos();

                // obtenemos el nombre de denunciante 
                string NombreDenunciante = "";
                // This display name goes only into the processor notification; anonymous
                // complaints use a fixed label instead of the submitted name.
                if (IndicadorAnonima)
                {
                    NombreDenunciante = "Anónimo";
                }
                else
                {
                    NombreDenunciante = Nombre + " " + Apellidos;
                }

                using (var client = new SIAWcfDenuncias.SIAWcfDenunciasClient())
                {
                    mensajeSia = client.InsertarDenuncia(Denuncia);
                }

                // On success the registration message is set here, but the finalization step at
                // the end overwrites Descripcion. Any failure returns the backend message
                // untouched and skips documents and finalization.
                if (mensajeSia.Codigo == SIAMensaje.Tiposmensaje.EXITOSO)
                {
                    mensajeSia.Descripcion = TiposMensajeControlado.Informacion;
                    mensajeSia.Descripcion += string.Format(Recursos.Recursos.DenunciaRegistradaCorrectamente);
                }
                else
                {
                    return mensajeSia;
                }

                if (IndicadorCorreoDefecto)
                {
                    // DatosObjeto holds the complaint number, also used for file names and
                    // finalization. Datos holds the numeric code.
                    NotificarDenunciaSinCorreo(mensajeSia.DatosObjeto.ToString());
                }

                if (SIASession.SessionHasValue(SessionLstDocumentosDenuncia))
                {
                    // Each staged document gets the new complaint code and a file name rebuilt
                    // with the complaint number, then is written through its own client. Inactive
                    // entries are sent too, since the loop does not filter them. After the loop
                    // the tab's keys are cleared and FinalizarDenuncia's description replaces the
                    // current one.
                    foreach (var item in (List<IDocumentoDenuncia>)Session[SessionLstDocumentosDenuncia])
                    {
                        item.CodigoDenuncia = Convert.ToInt32(mensajeSia.Datos);
                        item.NombreArchivo = ObtenernombreArchivo(mensajeSia.DatosObjeto.ToString(), item.DescripcionArchivo, item.Formato.Descripcion).Descripcion;

                        using (var client = new SIAWcfDocumentosDenunciaClient())
                        {
                            client.InsertarDocumento(item);
                        }
                    }
                }
                // vaciamos las sesiones
                CerrarSesionDenunciaTab();

                // finalizamos la denuncia automaticamente 
                mensajeSia.Descripcion = this.FinalizarDenuncia(Convert.ToInt32(mensajeSia.Datos), mensajeSia.DatosObjeto.ToString(), Referencia, NombreDenunciante).Descripcion;

                // The returned code is still the insert's; only the description comes from
                // finalization.
                return mensajeSia;
            }
            catch (Exception ex)
            {
                throw Pagina.ControlarErrorWebService(ex, HttpContext.Current.Request.FilePath + HttpContext.Current.Request.PathInfo);
            }
        }

        /// <summary>
        /// Returns the complaint status catalog. A state of 0 returns the whole list; any other
        /// value keeps only entries whose Codigo equals it, which may leave the list empty.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public List<IDetalleCampoCodificado> ConsultarEstadosDenuncia(int estadoDenuncia)
        {
            try
            {
                IDetalleCampoCodificado param = ContenedorTipos.ObtenerInstancia<IDetalleCampoCodificado>();
                MelvatiaManejadorBitacora.Inicializar(param, true, "127.0.0.1", 0);

                int codigoTipoCampoCodificado = (int)CamposCodificados.EstadosDenuncia;

                param.CodigoCampoCodificado = codigoTipoCampoCodificado;

                List<IDetalleCampoCodificado> lstvalDetalleCampo = new List<IDetalleCampoCodificado>();
                using (var client = new SIAWcfDetalleCampoCodificadoClient())
                {
                    lstvalDetalleCampo = client.ConsultarDetallePorCampoCodificado(param);
                }

                if (estadoDenuncia != 0)
                {
                    lstvalDetalleCampo = lstvalDetalleCampo.Where(s => s.Codigo == estadoDenuncia).ToList();
                }

                return lstvalDetalleCampo;
            }
            catch (Exception ex)
            {
                throw Pagina.ControlarErrorWebService(ex, HttpContext.Current.Request.FilePath + HttpContext.Current.Request.PathInfo);
            }
        }

        /// <summary>
        /// Returns fresh copies of the staged documents with their metadata and format fields, but
        /// not the Archivo bytes, so file content stays in session. With no staged list it returns
        /// an empty list.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public List<IDocumentoDenuncia> ConsultarDocumentosDenuncia()
        {
            try
            {
                List<IDocumentoDenuncia> Documentos = new List<IDocumentoDenuncia>();

                // validamos si existe la lista
                if (SIASession.SessionHasValue(SessionLstDocumentosDenuncia))
                {
                    List<IDocumentoDenuncia> lstDocumentoDenuncia = ((List<IDocumentoDenuncia>)Session[SessionLstDocumentosDenuncia]);

                    for (int i = 0; i < lstDocumentoDenuncia.Count; i++)
                    {
                        IDocumentoDenuncia doc = ContenedorTipos.ObtenerInstancia<IDocumentoDenuncia>();

                        doc.CodigoDocumentoDenuncia = lstDocumentoDenuncia[i].CodigoDocumentoDenuncia;
                        doc.DescripcionArchivo = lstDocumentoDenuncia[i].DescripcionArchivo;
                        doc.NombreArchivo = lstDocumentoDenuncia[i].NombreArchivo;
                        doc.UbicacionArchivo = lstDocumentoDenuncia[i].UbicacionArchivo;
                        doc.Formato.CodigoFormato = lstDocumentoDenuncia[i].Formato.CodigoFormato;
                        doc.Formato.Descripcion = lstDocumentoDenuncia[i].Formato.Descripcion;
                        doc.IndicadorActivo = lstDocumentoDenuncia[i].IndicadorActivo;
                        doc.Formato.Extension = lstDocumentoDenuncia[i].Formato.Extension;
                        doc.NumeroDocumento = lstDocumentoDenuncia[i].NumeroDocumento;
                        doc.RegistradoPor = lstDocumentoDenuncia[i].RegistradoPor;
                        doc.UsuarioAdicion = lstDocumentoDenuncia[i].UsuarioAdicion;
                        doc.FechaAdicion = lstDocumentoDenuncia[i].FechaAdicion;
                        doc.UsuarioModificacion = lstDocumentoDenuncia[i].UsuarioModificacion;
                        doc.FechaModificacion = lstDocumentoDenuncia[i].FechaModificacion;

                        Documentos.Add(doc);
                    }
                }

                return Documentos;
            }
            catch (Exception ex)
            {
                throw Pagina.ControlarErrorWebService(ex, HttpContext.Current.Request.FilePath + HttpContext.Current.Request.PathInfo);
            }
        }

        /// <summary>
        /// Returns just the Texto of the active registration-instructions entry.
        /// GetTextoInstrucciones runs the same query but returns the whole entity, or null when
        /// nothing matches.
        /// </summary>
        [WebMethod]
        public string ConsultarTextoInstrucciones()
        {
            try
            {
                IConfiguracionTexto param = ContenedorTipos.ObtenerInstancia<IConfiguracionTexto>();
                MelvatiaManejadorBitacora.Inicializar(param, true, "127.0.0.1", 0);
                param.CodigoTexto = Convert.ToInt32(ConfiguracionTextos.InstruccionesRegistroDenuncia);
                param.IndicadorActivo = true;

                using (var client = new SIAWcfConfiguracionTextosClient())
                {
                    param = client.ConsultarConfiguracionTexto(param).FirstOrDefault();
                }
                return param.Texto;
            }
            catch (Exception ex)
            {
                throw Pagina.ControlarErrorWebService(ex, HttpContext.Current.Request.FilePath + HttpContext.Current.Request.PathInfo);
            }
        }

        /// <summary>
        /// Replaces a staged document in the session list with a new entity built from the
        /// arguments; nothing is sent to the backend. The entry keeps its code, number and added
        /// date, and keeps its old file unless new bytes and a name are present under the tab's
        /// upload keys. An unknown code leaves the list unchanged.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public IMensajeSia ActualizarDocumentoDenuncia(int codigoDocumentoDenuncia, bool indicadorActivo, string descripcion, int? codigoformato, string formato)
        {
            try
            {
                IDocumentoDenuncia param = ContenedorTipos.ObtenerInstancia<IDocumentoDenuncia>();
                MelvatiaManejadorBitacora.Inicializar(param, true, "127.0.0.1", 0);
                param.CodigoDocumentoDenuncia = codigoDocumentoDenuncia;
                param.DescripcionArchivo = descripcion;
                // The file name is built with an empty complaint number, since the complaint has
                // none yet; InsertarDenuncia rebuilds it with the real number.
                param.NombreArchivo = ObtenernombreArchivo("", descripcion, formato).Descripcion;
                param.Formato.CodigoFormato = codigoformato;
                param.Formato.Descripcion = formato;
                param.IndicadorActivo = indicadorActivo;

                if (codigoformato != null)
                {
                    param.Formato.CodigoFormato = codigoformato;
                }

                param.Bitacora.Usuario = pagina.ObtenerCodigoUsuarioProcesos();

                MELVATIA.Seguridad.Entidades.Interfaces.IRecurso Operacion = MelvatiaSeguridadRecursos.ObtenerPorConsecutivo(CodigosRecursos.SIAImbActualizarDocDenuncia);
                param.Recurso = Operacion?.CodigoRecurso;

                // Both upload keys must be set for the uploaded file to be taken, and any bytes
                // still held there from an earlier upload in this tab are taken as well.
                if (Session[SessionNombreArchivoDenuncia] != null && Session[SessionArchivoDenuncia] != null)
                {
                    param.UbicacionArchivo = (string)Session[SessionNombreArchivoDenuncia];
                    param.Archivo = (byte[])Session[SessionArchivoDenuncia];
                }

                IMensajeSia mensajeSia = ContenedorTipos.ObtenerInstancia<IMensajeSia>();

                List<IDocumentoDenuncia> lstDocumentos = null;
                if (SIASession.SessionHasValue(SessionLstDocumentosDenuncia))
                {
                    lstDocumentos = ((List<IDocumentoDenuncia>)Session[SessionLstDocumentosDenuncia]);

                    for (int i = 0; i < lstDocumentos.Count; i++)
                    {
                        if (lstDocumentos[i].CodigoDocumentoDenuncia == codigoDocumentoDenuncia)
                        {
                            param.CodigoDocumentoDenuncia = lstDocumentos[i].CodigoDocumentoDenuncia;
                            param.NumeroDocumento = lstDocumentos[i].NumeroDocumento;
                            param.FechaAdicion = lstDocumentos[i].FechaAdicion;
                            // Archivo is null here only when no upload was taken above, so the old
                            // location and bytes carry over.
                            if (param.Archivo == null)
                            {
                                param.UbicacionArchivo = lstDocumentos[i].UbicacionArchivo;
                                param.Archivo = lstDocumentos[i].Archivo;
                            }
                            // The list slot now points to param, so any field not set above comes
                            // from the new entity, not from the old entry.
                            lstDocumentos[i] = param;
                            break;
                        }
                    }
                }

                return mensajeSia;
            }
            catch (Exception ex)
            {
                throw Pagina.ControlarErrorWebService(ex, HttpContext.Current.Request.FilePath + HttpContext.Current.Request.PathInfo);
            }
        }

        /// <summary>
        /// Changes only IndicadorActivo of the first staged document with the given code, in the
        /// list read from session; the list is not written back. A missing list or an unknown code
        /// changes nothing, and every path returns the same unfilled message.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public IMensajeSia ActualizarIndActivoDocumento(int codigoDocumentoDenuncia, bool indicadorActivo)
        {
            try
            {
                IMensajeSia mensajeSia = ContenedorTipos.ObtenerInstancia<IMensajeSia>();
                List<IDocumentoDenuncia> lstDocumentos = null;

                // validamos si existe la lista
                if (SIASession.SessionHasValue(SessionLstDocumentosDenuncia))
                {
                    lstDocumentos = ((List<IDocumentoDenuncia>)Session[SessionLstDocumentosDenuncia]);

                    for (int i = 0; i < lstDocumentos.Count; i++)
                    {
                        if (lstDocumentos[i].CodigoDocumentoDenuncia == codigoDocumentoDenuncia)
                        {
                            lstDocumentos[i].IndicadorActivo = indicadorActivo;
                            break;
                        }
                    }

                    return mensajeSia;
                }

                return mensajeSia;
            }
            catch (Exception ex)
            {
                throw Pagina.ControlarErrorWebService(ex, HttpContext.Current.Request.FilePath + HttpContext.Current.Request.PathInfo);
            }
        }

        /// <summary>
        /// Removes the first staged document with the given code, then renumbers the rest so codes
        /// and numbers stay 1..n. For example, removing code 2 from codes 1,2,3 turns the former 3
        /// into 2, so later lookups by code match positions. The staged list must already exist in
        /// session.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public IMensajeSia EliminarDocumento(int codigoDocumentoDenuncia)
        {
            try
            {
                List<IDocumentoDenuncia> lstDocumentos = new List<IDocumentoDenuncia>();
                lstDocumentos = ((List<IDocumentoDenuncia>)Session[SessionLstDocumentosDenuncia]);

                for (int i = 0; i < lstDocumentos.Count; i++)
                {
                    if (lstDocumentos[i].CodigoDocumentoDenuncia == codigoDocumentoDenuncia)
                    {
                        lstDocumentos.RemoveAt(i);
                        break;
                    }
                }

                // reorganizamos los numeros 
                for (int i = 0; i < lstDocumentos.Count; i++)
                {
                    lstDocumentos[i].CodigoDocumentoDenuncia = i + 1;
                    lstDocumentos[i].NumeroDocumento = i + 1;
                }
                Session[SessionLstDocumentosDenuncia] = lstDocumentos;

                IMensajeSia mensajeSia = ContenedorTipos.ObtenerInstancia<IMensajeSia>();
                mensajeSia.Codigo = SIAMensaje.Tiposmensaje.EXITOSO;

                return mensajeSia;
            }
            catch (Exception ex)
            {
                throw Pagina.ControlarErrorWebService(ex, HttpContext.Current.Request.FilePath + HttpContext.Current.Request.PathInfo);
            }
        }

        /// <summary>
        /// Stages a new attachment from the last upload held in session (name and bytes) plus the
        /// description and format sent by the client. Nothing reaches the backend until
        /// InsertarDenuncia runs.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public IMensajeSia InsertarDocumentoDenuncia(string descripcion, int? codigoformato, string formato)
        {
            try
            {
                IDocumentoDenuncia param = ContenedorTipos.ObtenerInstancia<IDocumentoDenuncia>();
                MelvatiaManejadorBitacora.Inicializar(param, true, "127.0.0.1", 0);

                param.DescripcionArchivo = descripcion;
                param.UbicacionArchivo = (string)Session[SessionNombreArchivoDenuncia];
                param.IndicadorActivo = true;
                param.NombreArchivo = ObtenernombreArchivo("", descripcion, formato).Descripcion;
                param.Formato.CodigoFormato = codigoformato;
                param.Formato.Descripcion = formato;
                param.FechaAdicion = DateTime.Now;
                param.Archivo = (byte[])Session[SessionArchivoDenuncia];
                param.Bitacora.Usuario = pagina.ObtenerCodigoUsuarioProcesos();

                MELVATIA.Seguridad.Entidades.Interfaces.IRecurso Operacion = MelvatiaSeguridadRecursos.ObtenerPorConsecutivo(CodigosRecursos.SIAImbRegistrarDocDenuncia);

                param.Recurso = Operacion?.CodigoRecurso;

                IMensajeSia mensajeSia = ContenedorTipos.ObtenerInstancia<IMensajeSia>();
                mensajeSia.Codigo = SIAMensaje.Tiposmensaje.EXITOSO;

                List<IDocumentoDenuncia> lstDocumentos = new List<IDocumentoDenuncia>();

                // validamos si existe la lista
                if (SIASession.SessionHasValue(SessionLstDocumentosDenuncia))
                {
                    lstDocumentos = ((List<IDocumentoDenuncia>)Session[SessionLstDocumentosDenuncia]);

                    // Appending and then renumbering gives the new entry position n+1 and
                    // normalizes earlier entries too; a list of 2 becomes 1,2,3 with the new one
                    // as 3.
                    lstDocumentos.Add(param);

                    // reorganizamos los numeros 
                    for (int i = 0; i < lstDocumentos.Count; i++)
                    {
                        lstDocumentos[i].CodigoDocumentoDenuncia = i + 1;
                        lstDocumentos[i].NumeroDocumento = i + 1;
                    }
                }
                else
                {
                    // The tab's first document starts at 1, matching what renumbering would give.
                    param.CodigoDocumentoDenuncia = 1;
                    param.NumeroDocumento = 1;
                    lstDocumentos.Add(param);
                }

                Session[SessionLstDocumentosDenuncia] = lstDocumentos;

                return mensajeSia;
            }
            catch (Exception ex)
            {
                throw Pagina.ControlarErrorWebService(ex, HttpContext.Current.Request.FilePath + HttpContext.Current.Request.PathInfo);
            }
        }

        /// <summary>
        /// Builds an attachment file name from a template: the configured text parameter, or the
        /// resource template when none is returned or its value is empty. {NumeroDenuncia} and
        /// {DescripcionArchivo} are filled in, {NumeroDocumento} is removed, the base is cut to 110
        /// characters and the extension is appended. The result is returned in the Descripcion of
        /// an IFormatos.
        /// </summary>
        [WebMethod]
        public IFormatos ObtenernombreArchivo(string NumeroDenuncia, string DscArchivo, string ExtArchivo)
        {
            try
            {
                IParametroGeneral param = ContenedorTipos.ObtenerInstancia<IParametroGeneral>();
                MelvatiaManejadorBitacora.Inicializar(param, true, "127.0.0.1", 0);

                IFormatos formato = ContenedorTipos.ObtenerInstancia<IFormatos>();
                MelvatiaManejadorBitacora.Inicializar(formato, true, "127.0.0.1", 0);

                param.CodigoParametroGeneral = Convert.ToInt32(ParametrosGenerales.EstructuraNombreArchivoDenuncia);

                param.TipoParametro = ContenedorTipos.ObtenerInstancia<IDetalleCampoCodificado>();
                param.TipoParametro.CodigoDetalle = Convert.ToInt32(TiposParametros.Cadena);

                using (var client = new SIAWcfParametroGeneralClient())
                {
                    param = client.ConsultarParametroGeneral(param).FirstOrDefault();
                }

                string nameArchivo = Recursos.Recursos.NombreArchivoDenuncia;

                if (param != null)
                {
                    nameArchivo = param.Valor.Length != 0 ? param.Valor : nameArchivo;
                }
                nameArchivo = nameArchivo.Replace("{NumeroDenuncia}", NumeroDenuncia);
                // Only the placeholder text itself is removed here; the template characters around
                // it stay in the name.
                nameArchivo = nameArchivo.Replace("{NumeroDocumento}", "");
                nameArchivo = nameArchivo.Replace("{DescripcionArchivo}", DscArchivo);

                // The cut happens before the dot and extension are added, so a 150-character base
                // with extension pdf ends up 110 + 1 + 3 = 114 characters long.
                if (nameArchivo.Length > 110)
                {
                    formato.Descripcion = nameArchivo.Substring(0, 110) + "." + ExtArchivo;
                }
                else
                {
                    formato.Descripcion = nameArchivo + "." + ExtArchivo;
                }

                return formato;
            }
            catch (Exception ex)
            {
                throw Pagina.ControlarErrorWebService(ex, HttpContext.Current.Request.FilePath + HttpContext.Current.Request.PathInfo);
            }
        }

        /// <summary>
        /// Checks an extension against the active formats from the document service, ignoring case,
        /// and returns the first matching format or null. The argument is only lowercased; unlike
        /// in ValidarTamano, no dot is removed.
        /// </summary>
        [WebMethod]
        public IFormatos ValidarFormato(string Formato)
        {
            try
            {
                Formato = Formato.ToLower();

                IFormatos param = ContenedorTipos.ObtenerInstancia<IFormatos>();
                MelvatiaManejadorBitacora.Inicializar(param, true, "127.0.0.1", 0);
                param.IndicadorActivo = true;

                List<IFormatos> formatoArchivo = new List<IFormatos>();
                using (var client = new SIAWcfDocumentosDenunciaClient())
                {
                    formatoArchivo = client.ConsultarFormatosPapelTrabajo(param);
                }

                if (formatoArchivo.Any(r => r.Extension.ToLower().Equals(Formato)))
                {
                    return (formatoArchivo.Where(r => r.Extension.ToLower().Equals(Formato))).ToList().FirstOrDefault();
                }

                return null;
            }
            catch (Exception ex)
            {
                throw Pagina.ControlarErrorWebService(ex, HttpContext.Current.Request.FilePath + HttpContext.Current.Request.PathInfo);
            }
        }

        /// <summary>
        /// Looks up the active format for an extension and checks a size in bytes against its
        /// TamannoMaximo, in megabytes. It returns null for an unknown extension and the format
        /// itself when the file is under the limit. Otherwise it returns a new format with null
        /// CodigoFormato and the limit copied, so the caller can tell "too large" from "unknown"
        /// and show the limit.
        /// </summary>
        [WebMethod]
        public IFormatos ValidarTamano(string Formato, int Tamano)
        {
            try
            {
                IFormatos param = ContenedorTipos.ObtenerInstancia<IFormatos>();
                MelvatiaManejadorBitacora.Inicializar(param, true, "127.0.0.1", 0);
                param.IndicadorActivo = true;

                // Every dot is removed and case is ignored, so ".PDF" and "pdf" become the same
                // key.
                string formatoArchivo = Formato.Replace(".", string.Empty);
                formatoArchivo = formatoArchivo.ToLower();
                var tamanno = (double)Tamano;
                // For example, 3,145,728 bytes / 1024 / 1024 = 3.0 MB. With a limit of 3 the
                // strict less-than below rejects it; with a limit of 5 it passes.
                tamanno = tamanno / 1024 / 1024; //BYTES A MEGA BYTES 

                List<IFormatos> formatoArchivocDB = new List<IFormatos>();

                using (var client = new SIAWcfDocumentosDenunciaClient())
                {
                    formatoArchivocDB = client.ConsultarFormatosPapelTrabajo(param);
                }

                param = ((formatoArchivocDB.Where(r => r.Extension.ToLower().Equals(formatoArchivo))).ToList()).FirstOrDefault();
                if (param == null)
                {
                    return null;
                }

                if (tamanno < param.TamannoMaximo)
                {
                    return param;
                }
                else
                {
                    //POR FORMATO INVALIDO 
                    IFormatos formatoInvalido = ContenedorTipos.ObtenerInstancia<IFormatos>();
                    formatoInvalido.CodigoFormato = null;
                    formatoInvalido.TamannoMaximo = param.TamannoMaximo;

                    return formatoInvalido;
                }
            }
            catch (Exception ex)
            {
                throw Pagina.ControlarErrorWebService(ex, HttpContext.Current.Request.FilePath + HttpContext.Current.Request.PathInfo);
            }
        }

        [WebMethod]
        public IConfiguracionTexto GetTextoInstrucciones()
        {
            try
            {
                IConfiguracionTexto param = ContenedorTipos.ObtenerInstancia<IConfiguracionTexto>();
                MelvatiaManejadorBitacora.Inicializar(param, true, "127.0.0.1", 0);
                param.CodigoTexto = Convert.ToInt32(ConfiguracionTextos.InstruccionesRegistroDenuncia);
                param.IndicadorActivo = true;

                using (var client = new SIAWcfConfiguracionTextosClient())
                {
                    param = (client.ConsultarConfiguracionTexto(param)).FirstOrDefault();
                }
                return param;
            }
            catch (Exception ex)
            {
                throw Pagina.ControlarErrorWebService(ex, HttpContext.Current.Request.FilePath + HttpContext.Current.Request.PathInfo);
            }
        }

        /// <summary>
        /// Returns the active facts-form text entity, or null. The inner try only rethrows, so
        /// errors surface just as in the other methods.
        /// </summary>
        [WebMethod]
        public IConfiguracionTexto GetTextoFormularioHechos()
        {
            try
            {
                IConfiguracionTexto param = ContenedorTipos.ObtenerInstancia<IConfiguracionTexto>();
                MelvatiaManejadorBitacora.Inicializar(param, true, "127.0.0.1", 0);
                param.CodigoTexto = Convert.ToInt32(ConfiguracionTextos.FormularioHechosDenuncia);
                param.IndicadorActivo = true;
                using (var client = new SIAWcfConfiguracionTextosClient())
                {
                    param = client.ConsultarConfiguracionTexto(param).FirstOrDefault();
                }

                return param;
            }
            catch (Exception ex)
            {
                try
                {
                    throw Pagina.ControlarErrorWebService(ex, HttpContext.Current.Request.FilePath + HttpContext.Current.Request.PathInfo);
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Checks the length of text sent by the client. The argument is JSON that decodes to a
        /// string which is itself JSON, hence two DeserializeObject calls and string casts. The
        /// page helper's plain-text result then decides the code.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public IMensajeSia ValidarMinimos(string texto, int? valorMinimo)
        {
            try
            {
                string textoDecodificado = (string)JsonConvert.DeserializeObject(texto);
                textoDecodificado = (string)JsonConvert.DeserializeObject(textoDecodificado);
                string textoPlano = pagina.ObtenerTextoPlano(textoDecodificado);
                IMensajeSia respuesta = ContenedorTipos.ObtenerInstancia<IMensajeSia>();
                MelvatiaManejadorBitacora.Inicializar(respuesta, true, "127.0.0.1", 0);
                respuesta.Codigo = SIAMensaje.Tiposmensaje.EXITOSO;

                // The empty check comes first, so an empty text always reports "required" rather
                // than a minimum error. A null valorMinimo makes the lifted comparison false, so
                // then only emptiness is checked. With a minimum of 20, 12 plain characters give
                // ERROR_VALIDAR_MINIMOS with 20 in the message.
                if (textoPlano.Length == 0)
                {
                    respuesta.Codigo = SIAMensaje.Tiposmensaje.ERROR_REQUERIDO;
                    respuesta.Descripcion = Recursos.Recursos.EtqRequerido;
                }
                else if (textoPlano.Length < valorMinimo)
                {
                    respuesta.Codigo = SIAMensaje.Tiposmensaje.ERROR_VALIDAR_MINIMOS;
                    respuesta.Descripcion = string.Format(Recursos.Recursos.ValidacionMinimos, valorMinimo);
                }

                return respuesta;
            }
            catch (Exception ex)
            {
                throw Pagina.ControlarErrorWebService(ex, HttpContext.Current.Request.FilePath + HttpContext.Current.Request.PathInfo);
            }
        }

        /// <summary>
        /// Reads the general parameter holding the default resolution address and returns its first
        /// row, or null if there is none; InsertarDenuncia then reads Valor.
        /// </summary>
        private IParametroGeneral GetCorreoDefectoDenucia()
        {
            try
            {
                IParametroGeneral param = ContenedorTipos.ObtenerInstancia<IParametroGeneral>();
                MelvatiaManejadorBitacora.Inicializar(param, true, "127.0.0.1", 0);
                param.CodigoParametroGeneral = Convert.ToInt32(ParametrosGenerales.CorreoNotificacionesDefectoDenuncia);

                using (var client = new SIAWcfParametroGeneralClient())
                {
                    param = client.ConsultarParametroGeneral(param).FirstOrDefault();
                }

                return param;
            }
            catch (Exception ex)
            {
                throw Pagina.ControlarErrorWebService(ex, HttpContext.Current.Request.FilePath + HttpContext.Current.Request.PathInfo);
            }
        }

        /// <summary>
        /// Maps an identification type code, sent as text, to its input mask by comparing it with
        /// each enum's integer written as a string. The match is textual, so leading zeros, spaces
        /// or an unknown code fall through to an empty string.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string ObtenerMascara(string tipoIdentificacion)
        {
            try
            {
                if (tipoIdentificacion == Convert.ToInt32(TiposIdentificacion.Cedula).ToString())
                {
                    return Recursos.Recursos.MascaraCedula;
                }
                else if (tipoIdentificacion == Convert.ToInt32(TiposIdentificacion.CedulaResidencia).ToString())
                {
                    return Recursos.Recursos.MascaraCedulaResidencia;
                }
                else if (tipoIdentificacion == Convert.ToInt32(TiposIdentificacion.Pasaporte).ToString())
                {
                    return Recursos.Recursos.MascaraPasaporte;
                }
                else if (tipoIdentificacion == Convert.ToInt32(TiposIdentificacion.Juridica).ToString())
                {
                    return Recursos.Recursos.MascaraCedulaJuridica;
                }

                return string.Empty;
            }
            catch (Exception ex)
            {
                throw Pagina.ControlarErrorWebService(ex, HttpContext.Current.Request.FilePath + HttpContext.Current.Request.PathInfo);
            }
        }
        
        /// <summary>
        /// Returns the identification-type catalog, taken from inside the using before the client
        /// is disposed.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public List<IDetalleCampoCodificado> ConsultarTiposIdentificacion()
        {
            try
            {
                IDetalleCampoCodificado param = ContenedorTipos.ObtenerInstancia<IDetalleCampoCodificado>();
                MelvatiaManejadorBitacora.Inicializar(param, true, "127.0.0.1", 0);

                param.CodigoCampoCodificado = Convert.ToInt16(CamposCodificados.TiposIdentificacion);
                using (var client = new SIAWcfDetalleCampoCodificadoClient())
                {
                    return client.ConsultarDetallePorCampoCodificado(param);
                }
            }
            catch (Exception ex)
            {
                throw Pagina.ControlarErrorWebService(ex, HttpContext.Current.Request.FilePath + HttpContext.Current.Request.PathInfo);
            }
        }

        /// <summary>
        /// Looks up a complaint by number for a public query. A failed captcha returns null rather
        /// than an error message; otherwise the compressed reply is expanded and cast back to
        /// IDenuncia.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public IDenuncia ConsultarDenuncia(string NumeroDenuncia, string Captcha)
        {
            try
            {
                if (!pagina.ValidarReCaptcha(Captcha))
                {
                    return null;
                }
                IDenuncia param = ContenedorTipos.ObtenerInstancia<IDenuncia>();
                MelvatiaManejadorBitacora.Inicializar(param, true, "127.0.0.1", 0);
                param.NumeroDenuncia = NumeroDenuncia;

                using (var client = new SIAWcfDenuncias.SIAWcfDenunciasClient())
                {
                    param = (IDenuncia)new ComprimirDescomprimir().Descomprimir(client.ConsultarDenuncia(param));
                }
                return param;
            }
            catch (Exception ex)
            {
                throw Pagina.ControlarErrorWebService(ex, HttpContext.Current.Request.FilePath + HttpContext.Current.Request.PathInfo);
            }
        }
        /// <summary>
        /// Accepts a string only when the address pattern matches and removing every match leaves
        /// nothing. Text or spaces before or after the address are left behind, so the result is
        /// false. Regex throws on null input, which is why InsertarDenuncia tests for null first.
        /// </summary>
        private bool CorreoValido(string email)
        {            
            string expresion = @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";
            if (System.Text.RegularExpressions.Regex.IsMatch(email, expresion))
            {
                if (System.Text.RegularExpressions.Regex.Replace(email, expresion, string.Empty).Length == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

        }

    }
}
