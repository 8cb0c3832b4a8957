/*
 * Declares the denuncia operations. Queries return raw byte arrays, while FinalizarDenuncia and
 * InsertarDenuncia return an IMensajeSia result.
 */
using MELVATIA.SIAP.Entidades.Interfaces;

namespace MELVATIA.SIAP.LogicaNegocios.Interfaces
{
    /// <summary>
    /// Interfaz que define el comportamiento de la entidad Denuncias
    /// </summary>
    public interface ILnDenuncias
    {
        byte[] ConsultarDenuncia(IDenuncia iDenuncia);
        IMensajeSia FinalizarDenuncia(IDenuncia iDenuncia);
        byte[] ConsultarDenunciante(IDenunciante iDenunciante);
        byte[] ObtenerDatosInformeDefecto(IDenuncia iDenuncia);
        IMensajeSia InsertarDenuncia(IDenuncia iDenuncia);
        byte[] ConsultarDenunciaNotificacion(IDenuncia iDenuncia);
    }
}
