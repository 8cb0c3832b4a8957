/*
 * Exposes the documents of a complaint (update, active flag, delete, insert and queries) and the
 * catalogue of working-paper formats. Most methods forward to one ILnDocumentosDenuncia resolved
 * at construction. ConsultarFormatosPapelTrabajo instead uses a shared cache under
 * LlavesCache.FormatosPapelTrabajo, filters by format code and active flag, and writes an audit
 * entry when it serves a cached list. A MelvatiaExcepcion is converted by
 * Utilitario.LanzarFaultException into the exception that is thrown.
 */
namespace MELVATIA.SIAP.Servicios
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using MELVATIA.Seguridad.Entidades;
    using MELVATIA.Seguridad.ManejadorCache;
    using MELVATIA.Seguridad.ManejadorDependencias;
    using MELVATIA.SIAP.Entidades.Interfaces;
    using MELVATIA.SIAP.LogicaNegocios.Interfaces;
    using MELVATIA.SIAP.Servicios.Interfaces;
    using MELVATIA.SIAP.Servicios.Utilitarios;

    public class SIAWcfDocumentosDenuncia : ISIAWcfDocumentosDenuncia
    {
        /// <summary>
        /// Shared by every document method except ConsultarFormatosPapelTrabajo, which resolves its
        /// own local instance.
        /// </summary>
        private readonly ILnDocumentosDenuncia lnDocumentosDenuncia;

        public SIAWcfDocumentosDenuncia()
        {
            lnDocumentosDenuncia = ContenedorTipos.ObtenerInstancia<ILnDocumentosDenuncia>();
        }

        public IMensajeSia ActualizarDocumento(IDocumentoDenuncia iDocumentoDenuncia)
        {
            try
            {
                return lnDocumentosDenuncia.ActualizarDocumento(iDocumentoDenuncia);
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }

        public IMensajeSia ActualizarIndActivo(IDocumentoDenuncia iDocumentoDenuncia)
        {
            try
            {
                return lnDocumentosDenuncia.ActualizarIndActivo(iDocumentoDenuncia);
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }

        public IMensajeSia EliminarDocumento(IDocumentoDenuncia iDocumentoDenuncia)
        {
            try
            {
                return lnDocumentosDenuncia.EliminarDocumento(iDocumentoDenuncia);
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }

        public IMensajeSia InsertarDocumento(IDocumentoDenuncia iDocumentoDenuncia)
        {
            try
            {
                return lnDocumentosDenuncia.InsertarDocumento(iDocumentoDenuncia);
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }

        /// <summary>
        /// Queries return a byte array built by the business layer, while writes return an
        /// IMensajeSia.
        /// </summary>
        public byte[] ConsultarDocsDenuncias(IDocumentoDenuncia iDocumentoDenuncia)
        {
            try
            {
                return lnDocumentosDenuncia.ConsultarDocsDenuncias(iDocumentoDenuncia);
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }

        public byte[] ObtenerDocumentoDenuncia(IDocumentoDenuncia iDocumentoDenuncia)
        {
            try
            {
                return lnDocumentosDenuncia.ObtenerDocumentoDenuncia(iDocumentoDenuncia);
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }

        public byte[] ObtenerDocumentosInformeDefecto(IDocumentoDenuncia iDocDenuncia)
        {
            try
            {
                return lnDocumentosDenuncia.ObtenerDocumentosInformeDefecto(iDocDenuncia);
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }

        /// <summary>
        /// Three paths: cache hit, cache miss with caching on (fetch unfiltered, store), and cache
        /// miss with caching off (pass the caller's entity through). Filtering then runs only when
        /// caching is enabled.
        /// </summary>
        public List<IFormatos> ConsultarFormatosPapelTrabajo(IFormatos IFormatos)
        {
            try
            {
                // A null result means the format list has not been cached yet.
                var lstFormatosPapelTrabajo = MelvatiaServicioCache.ObtenerDeCache<List<IFormatos>>(LlavesCache.FormatosPapelTrabajo);
                List<IFormatos> formatosPapelTrabajo;
                if (lstFormatosPapelTrabajo == null)
                {
                    // This local hides the class field of the same name, so a separate instance is
                    // resolved for this call.
                    var lnDocumentosDenuncia = ContenedorTipos.ObtenerInstancia<ILnDocumentosDenuncia>();
                    if (Cache.UsoCache())
                    {
                        // Only Bitacora and Recurso are copied, so the query carries none of the
                        // caller's filters and the whole list can be cached for every later
                        // request.
                        IFormatos iFormatoPapel = ContenedorTipos.ObtenerInstancia<IFormatos>();
                        iFormatoPapel.Bitacora = IFormatos.Bitacora;
                        iFormatoPapel.Recurso = IFormatos.Recurso;
                        formatosPapelTrabajo = lnDocumentosDenuncia.ConsultarFormatosPapelTrabajo(iFormatoPapel);
                        // The unfiltered list is stored. The later Where(...).ToList() calls build
                        // new lists and leave the cached copy whole.
                        MelvatiaServicioCache.AgregarACache(LlavesCache.FormatosPapelTrabajo, formatosPapelTrabajo);
                    }
                    else
                    {
                        formatosPapelTrabajo = lnDocumentosDenuncia.ConsultarFormatosPapelTrabajo(IFormatos);
                    }
                }
                else
                {
                    formatosPapelTrabajo = lstFormatosPapelTrabajo;
                    // A cached list never reaches the business layer, so the Auditar transaction
                    // is registered here under this method's name.
                    Utilitario.RegistrarTransaccion(IFormatos, MelvatiaTransaccion.ACCIONES.Auditar, "SIAWcfDocumentosDenuncia.ConsultarFormatosPapelTrabajo", null, null);
                }

                // When caching is disabled, the list is returned exactly as obtained, with no
                // filter applied.
                if (Cache.UsoCache())
                {
                    if (IFormatos.CodigoFormato != null)
                    {
                        // Example: a CodigoFormato of 3 keeps only formats whose CodigoFormato
                        // equals 3. A null code skips this step.
                        int codigo = System.Convert.ToInt32(IFormatos.CodigoFormato);
                        formatosPapelTrabajo = formatosPapelTrabajo.Where(s => s.CodigoFormato == codigo).ToList();
                    }

                    if (IFormatos.IndicadorActivo != null)
                    {
                        // Value is read only after the null check. A value of true keeps only
                        // active formats.
                        bool estado = IFormatos.IndicadorActivo.Value;
                        formatosPapelTrabajo = formatosPapelTrabajo.Where(s => s.IndicadorActivo == estado).ToList();
                    }
                }

                return formatosPapelTrabajo;
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }
    }
}
