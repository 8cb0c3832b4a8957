/*
 * Business layer for security bookkeeping and alert notifications, built on one data-access object
 * resolved in the constructor. Transaction and error logging, role, resource and system lookups
 * pass straight through to it. AdministrarAlertas and AdministrarAlertasAnonimo share one flow
 * inside a TransactionScope: rewrite comma-separated recipient codes as <Usuarios> XML, check
 * total attachment size against the TamanoMaximoAdjuntos setting, insert the notification, then
 * insert each named attachment under the returned code. The scope completes only when the insert
 * did not return "-1" and the attachment result is 1 at the end; any exception is logged and
 * rethrown as MelvatiaExcepcion.
 */
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.ManejadorDependencias;
using MELVATIA.SIAP.AccesoDatos.Interfaces;
using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.SIAP.LogicaNegocios.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Transactions;
using System.Web.Configuration;

namespace MELVATIA.SIAP.LogicaNegocios
{

    /// <summary>
    /// La Clase Implementa la interfaz ILnMELVATIASeguridad.
    /// </summary>
    public class SIALnMELVATIASeguridad : ILnMELVATIASeguridad
    {
        #region metodos
        #region privados
        /// <summary>
        /// Contiene la referencia a la instancia 
        /// de la clase de acceso a datos de seguridad
        /// </summary>
        private readonly IAdMELVATIASeguridad _adMELVATIASeguridad;
        /// <summary>
        /// Constructor por defecto
        /// </summary>
        public SIALnMELVATIASeguridad()
        {
            // Resolved once when the instance is built and shared by every method of this class.
            _adMELVATIASeguridad = ContenedorTipos.ObtenerInstancia<IAdMELVATIASeguridad>();
        }
        #endregion
        #region publicos
        #region transaccionales
        /// <summary>
        /// Permite registrar las transacciones de una entidad especificada.
        /// </summary>
        /// <param name="iEntidad">objeto con datos de la entidad a la que se le realizo la transaccion </param>
        /// <param name="TipoTransaccion">Tipo de transaccion realizada</param>
        /// <param name="Operacion"></param>
        /// <param name="iRecurso"></param>
        /// <param name="entidadSerializada">representación serializada de la entidad que se modifico</param>
        /// <returns></returns>
        public IMensajeSia RegistrarTransaccion(IEntidad iEntidad, int TipoTransaccion, string Operacion, IRecurso iRecurso, string entidadSerializada)
        {
            // Arguments are forwarded as given; this layer does no checks, so validation and
            // failure handling belong to the data layer.
            return _adMELVATIASeguridad.RegistrarTransaccion(iEntidad, TipoTransaccion, Operacion, iRecurso, entidadSerializada);
        }
        /// <summary>
        /// Registra error
        /// </summary>
        /// <param name="iError"></param>
        /// <returns></returns>
        public IMensajeSia RegistrarError(IMelvatiaError iError)
        {
            //objeto MensajeSia con datos del error
            return _adMELVATIASeguridad.RegistrarError(iError);
        }
        #endregion transaccionales
        #region consultas
        /// <summary>
        /// Obtiene los roles y permisos a los que tiene acceso el funcionario
        /// </summary>
        /// <param name="iUsuario"></param>
        /// <returns></returns>
        public byte[] ConsultarUsuariosRoles(IUsuario iUsuario)
        {
            // The byte array is returned as produced; this layer does not inspect its contents.
            return _adMELVATIASeguridad.ConsultarUsuariosRoles(iUsuario);
        }
        /// <summary>
        /// Obtiene los recursos autorizados por consecutivo
        /// </summary>
        /// <param name="iSistema"></param>
        /// <param name="iRecurso"></param>
        /// <returns></returns>
        public byte[] ObtenerRecursosAutorizadosPorConsecutivo(ISistema iSistema, IRecurso iRecurso)
        {
            return _adMELVATIASeguridad.ObtenerRecursosAutorizadosPorConsecutivo(iSistema, iRecurso);
        }
        /// <summary>
        /// Consulta un sistema
        /// </summary>
        /// <param name="Isistema"></param>
        /// <returns></returns>
        public ISistema ObtenerSistema(ISistema Isistema)
        {
            return _adMELVATIASeguridad.ObtenerSistema(Isistema);
        }

        /// <summary>
        /// Rewrites Destinatario and DestinatarioCC on the caller's object into XML and sets
        /// CodigoNotificacion, ImagenAdjunto and NombreAdjunto on it, so submitting the same object
        /// again would feed XML into the comma parser and fail.
        /// </summary>
        public string AdministrarAlertas(INotificacion Inotificacion)
        {
            // Unless Complete is called before disposal, the work enlisted in this scope is rolled
            // back.
            using (TransactionScope transaccion = new TransactionScope())
            {
                // The catch sits inside the using, so when anything throws, the scope is disposed
                // without Complete as the MelvatiaExcepcion propagates.
                try { 

                    //serializamos los destinatarios: se deja asi para proxima implementación de destinatarios NO funcionarios
                    if (Inotificacion.Destinatario != null)
                    {
                        // Null and empty lists are left as they are; a non-empty one is rewritten,
                        // e.g. "5,7,5" becomes a <Usuarios> element with the two users 5 and 7.
                        if (Inotificacion.Destinatario.Length > 0)
                        {
                            Inotificacion.Destinatario = ObtenerDestinariosParaXML(Inotificacion.Destinatario);
                        }
                    }
                    if (Inotificacion.DestinatarioCC != null)
                    {
                        if (Inotificacion.DestinatarioCC.Length > 0)
                        {
                            Inotificacion.DestinatarioCC = ObtenerDestinariosCCXML(Inotificacion.DestinatarioCC);
                        }
                    }
                    if (Inotificacion.Adjuntos != null)
                    {
                        // The size check covers every attachment, including ones with an empty
                        // NombreAdjunto that the insert loop later skips.
                        if (!VerificarTamanoAdjuntos(Inotificacion.Adjuntos))
                        {
                            // Thrown inside the try, so the caller receives it as a
                            // MelvatiaExcepcion rather than a plain Exception.
                            throw new Exception("El tamaño de mensaje excede lo permitido.");
                        }
                    }
                    //insertamos los datos de la notificacion
                    string codigosNotificacion = _adMELVATIASeguridad.AdministrarAlertas(Inotificacion);
                    //ingresamos los adjuntos
                    if (codigosNotificacion != "-1")
                    {
                        // Only the first comma-separated code is used, e.g. "42,43" gives 42; a
                        // non-numeric first entry makes Convert.ToInt32 throw and the scope is not
                        // completed.
                        Inotificacion.CodigoNotificacion = Convert.ToInt32(codigosNotificacion.Split(',')[0]);
                        // Starts at 1, so a notification with no attachments, or only unnamed
                        // ones, still completes the transaction.
                        int resultado = 1;
                        if (Inotificacion.Adjuntos != null)
                        {
                            foreach (IAdjunto adj in Inotificacion.Adjuntos)
                            {
                                // Entries whose name is exactly empty are skipped and leave
                                // resultado unchanged.
                                if (adj.NombreAdjunto != "")
                                {
                                    // The attachment insert reads from the notification itself, so
                                    // each attachment is copied into these fields first; after the
                                    // loop they hold the last inserted attachment.
                                    Inotificacion.ImagenAdjunto = adj.ImagenAdjunto;
                                    Inotificacion.NombreAdjunto = adj.NombreAdjunto;
                                    // Overwritten on each pass, so only the final inserted
                                    // attachment's result decides whether the scope completes.
                                    resultado = _adMELVATIASeguridad.InsertarAdjuntosAlerta(Inotificacion);
                                }
                            }
                        }
                        if (resultado == 1)
                        { 
                            // se completa la transacción generada en e1 ámbito
                            transaccion.Complete();
                        }
                    }
                    // Returned on both paths, so a code other than "-1" still comes back when the
                    // final attachment result was not 1 and the scope was left uncompleted.
                    return codigosNotificacion;
                }
                catch (Exception excepcion)
                {
                    // Passes the exception, the notification and this method's name to the shared
                    // data-access handler, and keeps only the Descripcion of the message it
                    // returns.
                    IMensajeSia error = MELVATIA.SIAP.AccesoDatos.Utilitarios.Utilitario.AdministrarExcepcionAccesoDatos(excepcion, Inotificacion, "SIALnMELVATIASeguridad.AdministrarAlertas");

                    throw new MelvatiaExcepcion(error.Descripcion);
                }
            }
        }
        /// <summary>
        /// Same flow as AdministrarAlertas, but through the anonymous data-access calls, and it
        /// also aborts on any attachment insert that returns -1.
        /// </summary>
        public string AdministrarAlertasAnonimo(INotificacion Inotificacion)
        {
            using (TransactionScope transaccion = new TransactionScope())
            {
                try
                {
                    //serializamos los destinatarios: se deja asi para proxima implementación de destinatarios NO funcionarios
                    if (Inotificacion.Destinatario != null)
                    {
                        if (Inotificacion.Destinatario.Length > 0)
                        {
                            Inotificacion.Destinatario = ObtenerDestinariosParaXML(Inotificacion.Destinatario);
                        }
                    }
                    if (Inotificacion.DestinatarioCC != null)
                    {
                        if (Inotificacion.DestinatarioCC.Length > 0)
                        {
                            Inotificacion.DestinatarioCC = ObtenerDestinariosCCXML(Inotificacion.DestinatarioCC);
                        }
                    }
                    if (Inotificacion.Adjuntos != null)
                    {
                        if (!VerificarTamanoAdjuntos(Inotificacion.Adjuntos))
                        {
                            throw new Exception("El tamaño de mensaje excede lo permitido.");
                        }
                    }
                    //insertamos los datos de la notificacion
                    string codigosNotificacion = _adMELVATIASeguridad.AdministrarAlertasAnonimo(Inotificacion);
                    //ingresamos los adjuntos
                    if (codigosNotificacion != "-1")
                    {
                        // Same first-code rule as AdministrarAlertas: "42,43" gives 42.
                        Inotificacion.CodigoNotificacion = Convert.ToInt32(codigosNotificacion.Split(',')[0]);
                        int resultado = 1;
                        if (Inotificacion.Adjuntos != null)
                        {
                            foreach (IAdjunto adj in Inotificacion.Adjuntos)
                            {
                                if (adj.NombreAdjunto != "")
                                {
                                    Inotificacion.ImagenAdjunto = adj.ImagenAdjunto;
                                    Inotificacion.NombreAdjunto = adj.NombreAdjunto;
                                    resultado = _adMELVATIASeguridad.InsertarAdjuntosAlertaAnonimo(Inotificacion);
                                    // A -1 from any attachment throws at once, so the scope is not
                                    // completed and earlier enlisted inserts roll back with it.
                                    if (resultado == -1)
                                        throw new Exception();
                                }
                            }
                        }
                        // Since -1 already threw, completion is skipped only when the last
                        // inserted attachment returned a value other than 1 or -1.
                        if (resultado == 1)
                        { 
                            // se completa la transacción generada en e1 ámbito
                            transaccion.Complete();
                        }
                    }
                    return codigosNotificacion;
                }
                catch (Exception excepcion)
                {
                    IMensajeSia error = MELVATIA.SIAP.AccesoDatos.Utilitarios.Utilitario.AdministrarExcepcionAccesoDatos(excepcion, Inotificacion, "SIALnMELVATIASeguridad.AdministrarAlertasAnonimo");

                    throw new MelvatiaExcepcion(error.Descripcion);
                }
            }

        }


        /// <summary>
        /// Obtiene lista serializada de "CodigoUsuario"
        /// de los usuarios que se enviaran la notificación
        /// </summary>
        /// <param name="destinariosCC"></param>
        /// <returns>lista serializada</returns>
        private string ObtenerDestinariosCCXML(string destinariosCC)
        {
            StringBuilder sb = new StringBuilder();
            char[] delimiter = { ',' };
            // Splits on commas only; an empty entry, as in "5,", makes Convert.ToInt16 throw
            // FormatException, and a code above 32767 throws OverflowException, both ending the
            // alert call.
            string[] codigosUsuario = destinariosCC.Split(delimiter);
            List<MelvatiaUsuario> usuarios = new List<MelvatiaUsuario>();

            sb.Append("<Usuarios>");
            foreach (var codigo in codigosUsuario)
            {
                // Duplicates are dropped and first-seen order is kept: "7,5,7" yields users 7 then
                // 5.
                if (!usuarios.Any(x => x.CodigoUsuario == Convert.ToInt16(codigo)))
                {
                    MelvatiaUsuario usuario = new MelvatiaUsuario();
                    usuario.CodigoUsuario= Convert.ToInt16(codigo);
                    usuarios.Add(usuario);
                }
            }

            foreach (MelvatiaUsuario usuario in usuarios)
            {
                // SerializarEntidad is called with "CodigoUsuario" for each user, in list order,
                // between the single pair of <Usuarios> tags.
                sb.Append(usuario.SerializarEntidad("CodigoUsuario"));
            }

            sb.Append("</Usuarios>");
            return sb.ToString();
        }
        /// <summary>
        /// Obtiene lista serializada de "CodigoUsuario"
        /// de los usuarios que se enviaran la notificación
        /// </summary>
        /// <param name="destinariosPara"></param>
        /// <returns>lista serializada</returns>
        private string ObtenerDestinariosParaXML(string destinariosPara)
        {
            // Mirrors ObtenerDestinariosCCXML line for line; a change to parsing or XML layout
            // must be made in both to keep Destinatario and DestinatarioCC in the same format.
            StringBuilder sb = new StringBuilder();
            char[] delimiter = { ',' };
            string[] codigosUsuario = destinariosPara.Split(delimiter);
            List<MelvatiaUsuario> usuarios = new List<MelvatiaUsuario>();

            sb.Append("<Usuarios>");
            foreach (var codigo in codigosUsuario)
            {
                if (!usuarios.Any(x => x.CodigoUsuario == Convert.ToInt16(codigo)))
                {
                    MelvatiaUsuario usuario = new MelvatiaUsuario();
                    usuario.CodigoUsuario = Convert.ToInt16(codigo);
                    usuarios.Add(usuario);
                }
            }

            foreach (MelvatiaUsuario usuario in usuarios)
            {
                sb.Append(usuario.SerializarEntidad("CodigoUsuario"));
            }

            sb.Append("</Usuarios>");
            return sb.ToString();
        }

        private bool VerificarTamanoAdjuntos(List<IAdjunto> lstAdjuntos)
        {
            // The limit is read on every call and is compared in megabytes.
            string tamanioMaximo = WebConfigurationManager.AppSettings["TamanoMaximoAdjuntos"];
            double tamAdjuntos = 0;
            foreach (IAdjunto adj in lstAdjuntos)
            {
                // Byte length divided by 1024 * 1024 gives megabytes; the running total is tested
                // after each attachment, so the first one that reaches the limit returns false.
                tamAdjuntos += adj.ImagenAdjunto.Length / (1024.0 * 1024.0);
                // Reaching the limit exactly also fails: with a limit of 5, attachments of 3 MB
                // and 2 MB total 5 and return false.
                if (tamAdjuntos >= Convert.ToDouble(tamanioMaximo))
                {
                    return false;
                }
            }

            // An empty list returns true, since the limit is only converted inside the loop.
            return true;
        }
        #endregion consultas
        #endregion publicos
        #endregion

    }
}
