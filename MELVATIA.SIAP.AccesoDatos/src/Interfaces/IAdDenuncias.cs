    /*
     * Data-access contract for denuncias. Queries take a denuncia or denunciante entity and return
     * raw byte arrays, while insert and finalize return an IMensajeSia result.
     */
    using MELVATIA.SIAP.Entidades.Interfaces;

    namespace MELVATIA.SIAP.AccesoDatos.Interfaces
{
    public interface IAdDenuncias
    {         
        byte[] ConsultarDenuncia(IDenuncia iDenuncia);

        IMensajeSia FinalizarDenuncia(IDenuncia iDenuncia);

        byte[] ConsultarDenunciante(IDenunciante iDenunciante);

        byte[] ObtenerDatosInformeDefecto(IDenuncia iDenuncia);

        IMensajeSia InsertarDenuncia(IDenuncia iDenuncia);

        byte[] ConsultarDenunciaNotificacion(IDenuncia iDenuncia);
    }
}
