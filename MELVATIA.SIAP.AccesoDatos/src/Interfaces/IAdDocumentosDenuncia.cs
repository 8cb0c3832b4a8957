    /*
     * Data-access contract for documents tied to a denuncia, each method keyed by an
     * IDocumentoDenuncia entity except one. Insert, update, delete and the active-flag update
     * return an IMensajeSia, and the consult and obtain methods return raw byte arrays. A separate
     * query takes an IFormatos and returns a list of IFormatos.
     */
    using MELVATIA.SIAP.Entidades.Interfaces;
    using System.Collections.Generic;

    namespace MELVATIA.SIAP.AccesoDatos.Interfaces
{
    public interface IAdDocumentosDenuncia
    {
        IMensajeSia ActualizarDocumento(IDocumentoDenuncia iDocumentoDenuncia);

        IMensajeSia ActualizarIndActivo(IDocumentoDenuncia iDocumentoDenuncia);

        IMensajeSia EliminarDocumento(IDocumentoDenuncia iDocumentoDenuncia);

        IMensajeSia InsertarDocumento(IDocumentoDenuncia iDocumentoDenuncia);

        byte[] ConsultarDocsDenuncias(IDocumentoDenuncia iDocumentoDenuncia);

        byte[] ObtenerDocumentoDenuncia(IDocumentoDenuncia iDocumentoDenuncia);

        byte[] ObtenerDocumentosInformeDefecto(IDocumentoDenuncia iDocDenuncia);

        List<IFormatos> ConsultarFormatosPapelTrabajo(IFormatos iFormatos);
    }
}
