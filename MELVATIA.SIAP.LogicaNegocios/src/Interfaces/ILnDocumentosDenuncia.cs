/*
 * Declares the document operations for a denuncia. The four write operations (ActualizarDocumento,
 * ActualizarIndActivo, EliminarDocumento, InsertarDocumento) return IMensajeSia, three queries
 * return raw byte arrays, and the work-paper format query returns a typed list.
 */
using MELVATIA.SIAP.Entidades.Interfaces;
using System.Collections.Generic;

namespace MELVATIA.SIAP.LogicaNegocios.Interfaces
{
    /// <summary>
    /// Interfaz que define el comportamiento de la entidad DocumentosDenuncia
    /// </summary>
    public interface ILnDocumentosDenuncia
    {
        IMensajeSia ActualizarDocumento(IDocumentoDenuncia iDocumentoDenuncia);
        IMensajeSia ActualizarIndActivo(IDocumentoDenuncia iDocumentoDenuncia);
        IMensajeSia EliminarDocumento(IDocumentoDenuncia iDocumentoDenuncia);
        IMensajeSia InsertarDocumento(IDocumentoDenuncia iDocumentoDenuncia);
        byte[] ConsultarDocsDenuncias(IDocumentoDenuncia iDocumentoDenuncia);
        byte[] ObtenerDocumentoDenuncia(IDocumentoDenuncia iDocumentoDenuncia);
        byte[] ObtenerDocumentosInformeDefecto(IDocumentoDenuncia iDocDenuncia);
        List<IFormatos> ConsultarFormatosPapelTrabajo(IFormatos IFormatos);
    }
}
