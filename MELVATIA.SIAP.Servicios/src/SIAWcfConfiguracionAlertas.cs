/*
 * Returns alert configurations used for email sending. When caching is enabled, the full list is
 * kept in a shared cache under LlavesCache.Alertas and narrowed for each request by alert code and
 * active flag. The business-layer object is resolved from ContenedorTipos only when the cache
 * returns nothing. A MelvatiaExcepcion is converted by Utilitario.LanzarFaultException into the
 * exception that is thrown, and any other exception passes through unchanged.
 */
namespace MELVATIA.SIAP.Servicios
{
    using System.Collections.Generic;
    using System.Linq;
    using MELVATIA.Seguridad.Entidades;
    using MELVATIA.Seguridad.ManejadorCache;
    using MELVATIA.Seguridad.ManejadorDependencias;
    using MELVATIA.SIAP.Entidades.Interfaces;
    using MELVATIA.SIAP.LogicaNegocios.Interfaces;
    using MELVATIA.SIAP.Servicios.Interfaces;
    using MELVATIA.SIAP.Servicios.Utilitarios;

    public class SIAWcfConfiguracionAlertas : ISIAWcfConfiguracionAlertas
    {
        public List<IConfiguracionAlerta> ConsultarAlertasEnvioCorreo(IConfiguracionAlerta Iconfiguracion)
        {
            List<IConfiguracionAlerta> lstConfAlerta;
            try
            {
                // A null result means no list is cached yet, so the business layer must be
                // queried.
                var lstConfiguracionAlerta = MelvatiaServicioCache.ObtenerDeCache<List<IConfiguracionAlerta>>(LlavesCache.Alertas);
                if (lstConfiguracionAlerta == null)
                {
                    var lnConfiguracionAlerta = ContenedorTipos.ObtenerInstancia<ILnConfiguracionAlerta>();
                    // With caching enabled, the list is fetched unfiltered, stored, then filtered
                    // here. With caching disabled, the caller's entity goes straight to the
                    // business layer and its result is returned as is.
                    if (Cache.UsoCache())
                    {
                        // The query entity carries only Bitacora, Recurso and a fresh
                        // IndicadorEmision, so the fetched list holds no caller filters and can
                        // serve later requests with any filter.
                        IConfiguracionAlerta ConfiguracionAlerta = ContenedorTipos.ObtenerInstancia<IConfiguracionAlerta>();
                        ConfiguracionAlerta.IndicadorEmision = ContenedorTipos.ObtenerInstancia<ICampoCodificado>();

                        ConfiguracionAlerta.Bitacora = Iconfiguracion.Bitacora;
                        ConfiguracionAlerta.Recurso = Iconfiguracion.Recurso;

                        lstConfAlerta = lnConfiguracionAlerta.ConsultarAlertasEnvioCorreo(ConfiguracionAlerta);
                        // The list is stored before filtering, and each Where(...).ToList() builds
                        // a new list, so the cached copy keeps every entry.
                        MelvatiaServicioCache.AgregarACache(LlavesCache.Alertas, lstConfAlerta);
                        if (Iconfiguracion.CodigoAlerta != null)
                        {
                            // Example: a CodigoAlerta of 7 keeps only entries whose CodigoAlerta
                            // equals 7. A null code skips this filter.
                            int Cod_Alerta = System.Convert.ToInt32(Iconfiguracion.CodigoAlerta);
                            lstConfAlerta = lstConfAlerta.Where(s => s.CodigoAlerta == Cod_Alerta).ToList();
                        }

                        if (Iconfiguracion.IndicadorActivo != null)
                        {
                            lstConfAlerta = lstConfAlerta.Where(s => s.IndicadorActivo == Iconfiguracion.IndicadorActivo).ToList();
                        }
                    }
                    else
                    {
                        lstConfAlerta = lnConfiguracionAlerta.ConsultarAlertasEnvioCorreo(Iconfiguracion);
                    }
                }
                else
                {
                    // On a cache hit, the same two filters run over the cached list and the
                    // business layer is not called.
                    lstConfAlerta = lstConfiguracionAlerta;
                    if (Iconfiguracion.CodigoAlerta != null)
                    {
                        int Cod_Alerta = System.Convert.ToInt32(Iconfiguracion.CodigoAlerta);
                        lstConfAlerta = lstConfAlerta.Where(s => s.CodigoAlerta == Cod_Alerta).ToList();
                    }

                    if (Iconfiguracion.IndicadorActivo != null)
                    {
                        lstConfAlerta = lstConfAlerta.Where(s => s.IndicadorActivo == Iconfiguracion.IndicadorActivo).ToList();
                    }
                }

                return lstConfAlerta;
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }
    }
}
