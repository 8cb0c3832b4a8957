/*
 * Shared helpers for the service layer. They write to the Windows event log, send transaction
 * records to the security audit trail when UsarSeguridad is on, turn a MelvatiaExcepcion into a
 * WCF fault, and build a comma-separated list of user codes.
 */
using MELVATIA.SIAP.Entidades.Utilitario;
using MELVATIA.Seguridad.AdministraErrores;
using MELVATIA.Seguridad.BitacoraTransacciones;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.ManejadorCache;
using MELVATIA.Seguridad.ManejadorDependencias;
using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.SIAP.LogicaNegocios;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.Web;

namespace MELVATIA.SIAP.Servicios.Utilitarios
{
    public class Utilitario
    {
        /// <summary>
        /// Global switch, false by default and shared by every caller in the process; while it is
        /// false, RegistrarTransaccion returns at once and sends nothing.
        /// </summary>
        public static bool UsarSeguridad = false;
        /// <summary>
        /// Creates the event source in the Application log if it is missing, then writes the entry;
        /// any exception, such as from lacking the rights to create a source, is swallowed, so
        /// logging never interrupts the caller.
        /// </summary>
        public static void RegistrarEvento(string mensaje, string source)
        {
            try
            {
                if (!EventLog.SourceExists(source))
                {
                    EventLog.CreateEventSource(source, "Application");
                }
                EventLog.WriteEntry(source, mensaje);
            }
            catch { }
        }

        /// <summary>
        /// Método que se encarga de registrar una transaccion por medio del Cliente de Seguridad
        /// </summary>
        /// <param name="IentidadServicio">Entidad de Negocio</param>
        /// <param name="accion">Codigo de Transaccion</param>
        /// <param name="operacion">Mensaje a guardar en la Bitacora</param>
        /// <param name="Irecurso">Recurso en que se realiza la acción, si es Null se coloca el recurso de la entidad del Negocio</param>
        /// <param name="entidadSerializada">En caso de que se requiere la entidad serializada para la bitacora se envia, si es Null se coloca la entidad del Negocio</param>
        public static void RegistrarTransaccion(IEntidad IentidadServicio, MelvatiaTransaccion.ACCIONES accion, string operacion, IRecurso Irecurso = null, string entidadSerializada = null)
        {
            if (!UsarSeguridad)
                return;

            try
            {
                // When no resource is given, one is built whose code is taken from the business
                // entity's Recurso.
                if (Irecurso == null)
                {
                    Irecurso = new MelvatiaRecurso();
                    Irecurso.CodigoRecurso = IentidadServicio.Recurso;
                }

                // A fresh entity from the container carries only the caller's Bitacora. The full
                // business entity travels as text instead: entidadSerializada, or
                // IentidadServicio.Serializar() when that is null or empty, both passed through
                // ObtenerTextoTagsCorrectos.
                IEntidad entidad = ContenedorTipos.ObtenerInstancia<IEntidad>();

                entidad.Bitacora = IentidadServicio.Bitacora;

                //Guardar la informción completa de la entidad
                if (entidadSerializada == null || entidadSerializada.Length == 0)
                    MelvatiaAdministraTransacciones.Enviar(entidad, (int)accion, operacion, Irecurso, SIAP.Entidades.Utilitario.Utilitario.ObtenerTextoTagsCorrectos(IentidadServicio.Serializar()));
                else
                    MelvatiaAdministraTransacciones.Enviar(entidad, (int)accion, operacion, Irecurso, SIAP.Entidades.Utilitario.Utilitario.ObtenerTextoTagsCorrectos(entidadSerializada));
            }
            catch (Exception ex)
            {
                // A failure is logged as an error with code Persona_Fallo_BitacoraTransacciones
                // rather than passed on; building the path needs HttpContext.Current, so this
                // branch assumes it runs inside an HTTP request.
                IMensaje mensaje = ContenedorTipos.ObtenerInstancia<IMensaje>();
                mensaje.Codigo = TiposMensaje.Persona_Fallo_BitacoraTransacciones;
                MelvatiaAdministradorErrores.RegistrarError(IentidadServicio, mensaje, ex, HttpContext.Current.Request.FilePath + HttpContext.Current.Request.PathInfo);
            }
        }

        /// <summary>
        /// Procedimiento que se encarga de Construir el Mensaje de error a retornar
        /// </summary>
        /// <param name="excepcion">Excepción Generada</param>
        public static FaultException LanzarFaultException(MelvatiaExcepcion excepcion)
        {
            // Builds the fault but does not throw it, so the caller must throw the returned value.
            // The detail is a new IMensajeSia from the container, not filled from the exception;
            // the reason is Mensaje.Descripcion when Mensaje is set, otherwise the exception's
            // Message.
            MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia mensajeFault = ContenedorTipos.ObtenerInstancia<MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia>();

            if (excepcion.Mensaje != null)
                return new FaultException<MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia>(mensajeFault, new FaultReason(excepcion.Mensaje.Descripcion));
            else
                return new FaultException<MELVATIA.SIAP.Entidades.Interfaces.IMensajeSia>(mensajeFault, new FaultReason(excepcion.Message));
        }

        /// <summary>
        /// Joins user codes with commas. Users come first, skipping any whose code also appears
        /// among the funcionarios; then every funcionario follows. Both passes skip
        /// CodigoDestinatario, and when it is null any user with a code is kept. Example: users
        /// 1,2,3, funcionarios 2,4 and destinatario 4 give "1,3,2".
        /// </summary>
        public static String ConcatenarDestinariosCC(List<IUsuario> lstUsuarios = null, List<IExpedienteFuncionario> lstFuncionarios = null, int? CodigoDestinatario = null)
        {
            string destinatarios = String.Empty;

            if (lstUsuarios != null)
            {
                foreach (IUsuario usuario in lstUsuarios)
                {
                    // Starting from an empty list means that a null lstFuncionarios leaves every
                    // user eligible.
                    List<IExpedienteFuncionario> resultado = new List<IExpedienteFuncionario>();
                    if (lstFuncionarios != null)
                        resultado = lstFuncionarios.Where(r => r.CodigoUsuario == usuario.CodigoUsuario).ToList();

                    if (resultado == null || resultado.Count == 0)
                        if (CodigoDestinatario != usuario.CodigoUsuario)
                            destinatarios = (destinatarios.Length == 0) ? usuario.CodigoUsuario.ToString() : destinatarios + "," + usuario.CodigoUsuario.ToString();
                    
                }
            }

            if (lstFuncionarios != null)
            {
                // Codes are not deduplicated: a code repeated in lstFuncionarios appears
                // repeatedly in the result.
                foreach (IExpedienteFuncionario expFunc in lstFuncionarios)
                {
                    if (CodigoDestinatario != expFunc.CodigoUsuario)
                        destinatarios = (destinatarios.Length == 0) ? expFunc.CodigoUsuario.ToString() : destinatarios + "," + expFunc.CodigoUsuario.ToString();
                }
            }

            // The result is an empty string when both lists are null or every code was skipped.
            return destinatarios;
        }
    }
}
