/*
 * Static helpers that connect the presentation layer to the security services: recording audit
 * transactions, computing the session expiry time, and fetching resources denied to or authorized
 * for a user. Entities come from ContenedorTipos and the system and process-user codes from
 * appSettings keys. Each remote call opens its client in a using block, so the client is disposed
 * right after the call. The denied-resources list is cached in the ASP.NET session, so only the
 * first lookup in a session reaches the proxy.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Web;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.ManejadorDependencias;
using MELVATIA.Seguridad.Servicios.Proxies;
using System.Configuration;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.SIAP.Entidades.Utilitario;
using MELVATIA.SIAP.Presentacion.SIAWcfMELVATIASeguridad;

namespace MELVATIA.SIAP.Presentacion.Utilitarios
{
    public class MelvatiaSeguridadRecursos
    {
        /// <summary>
        /// Adicionamos a la bitacora
        /// </summary>
        /// <param name="iEntidadServicio"></param>
        /// <param name="accion"></param>
        /// <param name="operacion"></param>
        /// <param name="entidadSerializada"></param>
        public static void RegistrarTransaccion(IEntidad iEntidadServicio, MelvatiaTransaccion.ACCIONES accion, string operacion = null, string entidadSerializada = null)
        {
            // A null or empty operation name is replaced by the calling method, written as its
            // reflected type, a dot and its name, for example MyApp.Controller.Guardar.
            operacion = operacion == null || operacion.Length == 0 ? ObtenerClaseMetodoLlamada() : operacion;
            try
            {
                IRecurso oRecurso = ContenedorTipos.ObtenerInstancia<IRecurso>();
                oRecurso.CodigoRecurso = iEntidadServicio?.Recurso;

                IEntidad oEntidad = ContenedorTipos.ObtenerInstancia<IEntidad>();
                // iEntidadServicio must not be null, because the resource code is read with ?. but
                // the bitacora is read directly. The user and entity codes in the bitacora are
                // then set to the configured process user and system codes; a missing key converts
                // to 0 and a non-numeric one throws FormatException.
                oEntidad.Bitacora = iEntidadServicio.Bitacora;
                oEntidad.Bitacora.Usuario = Convert.ToInt32(ConfigurationManager.AppSettings["CodigoUsuarioProcesos"]);
                oEntidad.Bitacora.Entidad = Convert.ToInt32(ConfigurationManager.AppSettings["CodigoSistema"]);

                // Text supplied by the caller takes precedence over serializing the entity; either
                // way it passes through ObtenerTextoTagsCorrectos before being sent.
                if (string.IsNullOrEmpty(entidadSerializada))
                {
                    entidadSerializada = Utilitario.ObtenerTextoTagsCorrectos(iEntidadServicio.Serializar());
                }
                else
                {
                    entidadSerializada = Utilitario.ObtenerTextoTagsCorrectos(entidadSerializada);
                }
                using (var _svcseguridad = new SIAWcfMELVATIASeguridadClient())
                {
                    _svcseguridad.RegistrarTransaccion(oEntidad, (int)accion, operacion, oRecurso, entidadSerializada);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Obtenemo el método ejecutado
        /// </summary>
        /// <returns></returns>
        private static string ObtenerClaseMetodoLlamada()
        {
            // Skipping two frames passes over this method and RegistrarTransaccion, so frame 0 is
            // whoever called RegistrarTransaccion.
            MethodBase oMethod = new StackTrace(2).GetFrame(0).GetMethod();
            return oMethod != null ? oMethod.ReflectedType + "." + oMethod.Name : string.Empty;
        }

        public static DateTime ObtenerControlarTiempoSesion()
        {
            // Expiry is the current local time plus TiempoInactividad minutes, e.g. 20 at 10:00
            // gives 10:20; a missing key converts to 0 and yields the current time.
            return DateTime.Now.AddMinutes(Convert.ToDouble(ConfigurationManager.AppSettings["TiempoInactividad"]));
        }

        static readonly IUsuario usuario = ContenedorTipos.ObtenerInstancia<IUsuario>();
        static IMensaje mensaje = ContenedorTipos.ObtenerInstancia<IMensaje>();

        public static List<IRecurso> ObtenerRecursosNoAutorizados(IUsuario oUsuario, IRecurso oRecurso)
        {
            try
            {
                ISistema sistema = ContenedorTipos.ObtenerInstancia<ISistema>();
                sistema.CodigoSistema = ObtenerCodigoSistemaPorDefecto();
                List<IRecurso> listaRecursos = ContenedorTipos.ObtenerInstancia<List<IRecurso>>();
                // The cached list is keyed only by the session, so later calls in the same session
                // return it whatever oUsuario is passed; without a session the proxy is queried on
                // every call.
                if (HttpContext.Current.Session != null)
                {
                    if (HttpContext.Current.Session["listaRecursosDenegados"] == null)
                    {
                        using (MelvatiaPxyRecurso oProxyRecurso = new MelvatiaPxyRecurso())
                        {
                            listaRecursos = oProxyRecurso.ObtenerNoAutorizadosPorUsuario(sistema, oUsuario, null).ToList();
                        }

                        HttpContext.Current.Session["listaRecursosDenegados"] = listaRecursos;
                    }
                    else
                    {
                        listaRecursos = (List<IRecurso>)HttpContext.Current.Session["listaRecursosDenegados"];
                    }
                }
                else
                {
                    using (MelvatiaPxyRecurso oProxyRecurso = new MelvatiaPxyRecurso())
                    {
                        listaRecursos = oProxyRecurso.ObtenerNoAutorizadosPorUsuario(sistema, oUsuario, null).ToList();
                    }
                }

                return listaRecursos;
            }
            catch (Exception)
            { }

            // Any exception, including a failed proxy call or a missing HttpContext, ends here, so
            // callers must handle a null list.
            return null;
        }

        /// <summary>
        /// Always returns a value despite the nullable type; a missing setting gives 0.
        /// </summary>
        static int? ObtenerCodigoSistemaPorDefecto()
        {
            return Convert.ToInt32(ConfigurationManager.AppSettings["CodigoSistema"]);
        }

        public static IRecurso ObtenerPorConsecutivo(string ConsecutivoRecurso)
        {
            ISistema sistema = ContenedorTipos.ObtenerInstancia<ISistema>();
            sistema.CodigoSistema = ObtenerCodigoSistemaPorDefecto();
            List<IRecurso> listaRecursos = ContenedorTipos.ObtenerInstancia<List<IRecurso>>();

            IRecurso oRecurso = ContenedorTipos.ObtenerInstancia<IRecurso>();
            oRecurso.ConsecutivoRecurso = ConsecutivoRecurso;
            byte[] recursosComprimidos = null;
            using (var _svcseguridad = new SIAWcfMELVATIASeguridadClient())
            {
                recursosComprimidos = _svcseguridad.ObtenerRecursosAutorizadosPorConsecutivo(sistema, oRecurso);
            }
            // The service's byte array is handed to Descomprimir of the security components'
            // ComprimirDescomprimir and cast to a list; FirstOrDefault returns null when the list
            // is empty.
            List<IRecurso> listaDeRecursosDescomprimido = (List<IRecurso>)new MELVATIA.Seguridad.PresentacionMVC.Componentes.ComprimirDescomprimir().Descomprimir(recursosComprimidos);
            return listaDeRecursosDescomprimido.FirstOrDefault();
        }
    }

    }
