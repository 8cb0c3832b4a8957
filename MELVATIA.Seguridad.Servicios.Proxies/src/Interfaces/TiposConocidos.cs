/*
 * Supplies the known types named by every ServiceKnownType attribute in these contracts, so the
 * serializer can carry the concrete classes behind interface-typed parameters and results. A class
 * used through an interface but missing from this list cannot be deserialized.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using MELVATIA.Seguridad.Entidades;

namespace MELVATIA.Seguridad.Servicios.Interfaces
{
    /// <summary>
    /// Clases concretas que viajan en los parametros y resultados tipados como interfaz de los contratos.
    /// </summary>
    public static class TiposConocidos
    {
        /// <summary>
        /// Builds a new array of the same twenty classes on each call.
        /// </summary>
        public static IEnumerable<Type> Obtener(ICustomAttributeProvider proveedor)
        {
            return new[]
            {
                typeof(MelvatiaEntidad), typeof(MelvatiaBitacora), typeof(MelvatiaMensaje), typeof(MelvatiaUsuario),
                typeof(MelvatiaSistema), typeof(MelvatiaRecurso), typeof(MelvatiaNotificacion), typeof(MelvatiaValorCatalogo),
                typeof(MelvatiaEntidades), typeof(MelvatiaParametrosAutenticacion), typeof(MelvatiaGrupoAutenticacion),
                typeof(MelvatiaAdjunto), typeof(MelvatiaError), typeof(MelvatiaErrorEnvio), typeof(MelvatiaTransaccion),
                typeof(MelvatiaMensajePendienteEnviar), typeof(MelvatiaPerfil), typeof(MelvatiaRecursoPerfil),
                typeof(MelvatiaRol), typeof(MelvatiaServicioMensajeria)
            };
        }
    }
}
