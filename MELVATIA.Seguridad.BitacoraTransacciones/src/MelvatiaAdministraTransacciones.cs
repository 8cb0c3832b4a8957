using System.Collections.Generic;
using System.Linq;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using System.ServiceModel;
using MELVATIA.Seguridad.AdministraErrores;
using MELVATIA.Seguridad.ManejadorDependencias;
using MELVATIA.Seguridad.Servicios.Proxies;
using System;

namespace MELVATIA.Seguridad.BitacoraTransacciones
{
    public class MelvatiaAdministraTransacciones
    {
        #region Propiedades

        /// <summary>
        /// Resolved for each instance, so callers with their own instance do not share it.
        /// </summary>
        readonly IMensaje Imensaje = ContenedorTipos.ObtenerInstancia<IMensaje>();
        #endregion

        #region Metodos

        public List<ITransaccion> Consultar(ITransaccion Itransaccion, DateTime? fechaInicio, DateTime? fechaFinal)
        {
            try
            {
                using (MelvatiaPxyTransaccion proxy = new MelvatiaPxyTransaccion())
                    return proxy.Consultar(Itransaccion, fechaInicio, fechaFinal);
            }
            catch (FaultException excepcionDeNegocio)
            {
                                
                Imensaje.Codigo = TiposMensaje.Estandar;
                // The returned message is not used; the exception text comes from this
                // instance's Imensaje instead.
                MelvatiaAdministradorErrores.RegistrarError((IEntidad)Itransaccion, Imensaje, excepcionDeNegocio,"MelvatiaAdministraTransacciones");
                // Only FaultException is translated into MelvatiaExcepcion; any other exception
                // from the proxy propagates unchanged.
                throw new MelvatiaExcepcion(Imensaje.Descripcion);
            }
        }

        /// <summary>
        /// Obtiene el recurso que tiene el consecutivo seleccionado
        /// </summary>
        /// <param name="ConsecutivoRecurso">Consecutivo de la ventana</param>
        /// <param name="CodigoSistema">Codigo del sistema</param>
        public static IRecurso ObtenerPorConsecutivo(string ConsecutivoRecurso, int CodigoSistema)
        {
            ISistema sistema = ContenedorTipos.ObtenerInstancia<ISistema>();
            sistema.CodigoSistema = CodigoSistema;

            List<IRecurso> recursos = ContenedorTipos.ObtenerInstancia<List<IRecurso>>();
            IRecurso recurso = ContenedorTipos.ObtenerInstancia<IRecurso>();
            recurso.ConsecutivoRecurso = ConsecutivoRecurso;

            // The proxy is disposed right after the call, so the list is materialized with ToList
            // inside the using block.
            using (MelvatiaPxyRecurso proxy = new MelvatiaPxyRecurso())
                recursos = proxy.ObtenerAutorizadosPorConsecutivo(sistema, recurso).ToList();

            // Returns null when the service finds no authorized resource for that sequence number;
            // when several match, only the first is returned.
            return recursos.FirstOrDefault();
             
        }

        /// <summary>
        /// Registra en la bitacora de transacciones la accion sobre la entidad ya serializada
        /// </summary>
        /// <param name="iEntidad">Entidad con los datos de bitacora</param>
        /// <param name="accion">Tipo de transaccion</param>
        /// <param name="operacion">Operacion que se registra</param>
        /// <param name="recurso">Recurso desde el que se hace</param>
        /// <param name="entidadSerializada">Entidad completa en XML</param>
        public static void Enviar(IEntidad iEntidad, int accion, string operacion, IRecurso recurso, string entidadSerializada)
        {
            using (MelvatiaPxyTransaccion proxy = new MelvatiaPxyTransaccion())
                proxy.AdministrarExterna(iEntidad, accion, operacion, recurso, entidadSerializada);
        }

        #endregion

    }
}
