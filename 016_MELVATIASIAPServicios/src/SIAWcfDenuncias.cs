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
        private readonly ILnDenuncias _lnDenuncias;

        public SIAWcfDenuncias()
        {
            _lnDenuncias = ContenedorTipos.ObtenerInstancia<ILnDenuncias>();
        }

        public byte[] ConsultarDenuncia(IDenuncia iDenuncia)
        {
            byte[] denuncia;
            try
            {
                denuncia = _lnDenuncias.ConsultarDenuncia(iDenuncia);
                return denuncia;
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }

        public byte[] ObtenerDatosInformeDefecto(IDenuncia iDenuncia)
        {
            byte[] informeDefecto;
            try
            {
                informeDefecto = _lnDenuncias.ObtenerDatosInformeDefecto(iDenuncia);
                return informeDefecto;
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }

        public byte[] ConsultarDenunciante(IDenunciante iDenunciante)
        {
            byte[] denunciante;
            try
            {
                denunciante = _lnDenuncias.ConsultarDenunciante(iDenunciante);
                return denunciante;
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }

        public IMensajeSia FinalizarDenuncia(IDenuncia iDenuncia)
        {
            IMensajeSia resultado;
            try
            {
                resultado = _lnDenuncias.FinalizarDenuncia(iDenuncia);
                return resultado;
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }

        public IMensajeSia InsertarDenuncia(IDenuncia iDenuncia)
        {
            IMensajeSia iMensaje;
            try
            {
                iMensaje = _lnDenuncias.InsertarDenuncia(iDenuncia);
                return iMensaje;
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }

        public byte[] ConsultarDenunciaNotificacion(IDenuncia iDenuncia)
        {
            byte[] denunciaNotificacion;
            try
            {
                denunciaNotificacion = _lnDenuncias.ConsultarDenunciaNotificacion(iDenuncia);
                return denunciaNotificacion;
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }
    }
}
