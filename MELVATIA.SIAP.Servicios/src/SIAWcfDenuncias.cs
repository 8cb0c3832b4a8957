/*
 * Exposes complaint operations (query, default report data, complainant lookup, finalize, insert
 * and notification query) by delegating each call to one ILnDenuncias instance. Each method
 * forwards its argument unchanged. A MelvatiaExcepcion is converted by
 * Utilitario.LanzarFaultException into the exception that is thrown, and other exceptions pass
 * through.
 */
namespace MELVATIA.SIAP.Servicios
{
    using MELVATIA.Seguridad.Entidades;
    using MELVATIA.Seguridad.ManejadorDependencias;
    using MELVATIA.SIAP.Entidades.Interfaces;
    using MELVATIA.SIAP.LogicaNegocios.Interfaces;
    using MELVATIA.SIAP.Servicios.Interfaces;
    using MELVATIA.SIAP.Servicios.Utilitarios;

    public class SIAWcfDenuncias : ISIAWcfDenuncias
    {
        /// <summary>
        /// Resolved once per service instance and shared by every method, so the methods need no
        /// lookup of their own.
        /// </summary>
        private readonly ILnDenuncias _lnDenuncias;

        public SIAWcfDenuncias()
        {
            // If ContenedorTipos cannot supply ILnDenuncias, the failure surfaces here at
            // construction rather than inside a method.
            _lnDenuncias = ContenedorTipos.ObtenerInstancia<ILnDenuncias>();
        }

        /// <summary>
        /// Query results come back as a byte array built by the business layer, and this layer does
        /// not interpret them.
        /// </summary>
        public byte[] ConsultarDenuncia(IDenuncia iDenuncia)
        {
            try
            {
                return _lnDenuncias.ConsultarDenuncia(iDenuncia);
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }

        public byte[] ObtenerDatosInformeDefecto(IDenuncia iDenuncia)
        {
            try
            {
                return _lnDenuncias.ObtenerDatosInformeDefecto(iDenuncia);
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }

        public byte[] ConsultarDenunciante(IDenunciante iDenunciante)
        {
            try
            {
                return _lnDenuncias.ConsultarDenunciante(iDenunciante);
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }

        /// <summary>
        /// Write operations return an IMensajeSia from the business layer instead of a byte array.
        /// </summary>
        public IMensajeSia FinalizarDenuncia(IDenuncia iDenuncia)
        {
            try
            {
                return _lnDenuncias.FinalizarDenuncia(iDenuncia);
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }

        public IMensajeSia InsertarDenuncia(IDenuncia iDenuncia)
        {
            try
            {
                return _lnDenuncias.InsertarDenuncia(iDenuncia);
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }

        public byte[] ConsultarDenunciaNotificacion(IDenuncia iDenuncia)
        {
            try
            {
                return _lnDenuncias.ConsultarDenunciaNotificacion(iDenuncia);
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }
    }
}
