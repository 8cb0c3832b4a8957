using MELVATIA.SIAP.AccesoDatos.Interfaces;
using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.SIAP.LogicaNegocios.Interfaces;
using MELVATIA.Seguridad.ManejadorDependencias;
using System.Collections.Generic;

namespace MELVATIA.SIAP.LogicaNegocios
{
    /// <summary>
    /// Clase que implementa la interfaz ILnDocumentosDenuncia con comportamientos para el objeto DocumentosDenuncia
    /// </summary>
    public class SIALnDocumentosDenuncia: ILnDocumentosDenuncia
    {
        #region Campos
        /// <summary>
        /// Campo que guarda referencia hacia el objeto que obtendra la información de la base de datos con respecto
        /// al objeto DocumentosDenuncia
        /// </summary>
        private readonly IAdDocumentosDenuncia _AdDocumentosDenuncia;
        #endregion
        #region Constructores
        /// <summary>
        /// Constructos por defecto de la clase SIALnDocumentosDenuncia
        /// </summary>
        public SIALnDocumentosDenuncia()
        {
            // Resolved once in the constructor; every method delegates to this instance.
            _AdDocumentosDenuncia = ContenedorTipos.ObtenerInstancia<IAdDocumentosDenuncia>();
        }
        #endregion

        #region Métodos de selección
        /// <summary>
        /// Consulta los documentos de una denuncia
        /// </summary>
        /// <param name="iDocumentoDenuncia">Parámetro que contiene la Información de la denuncia a consultar</param>
        /// <returns>Un arreglo de bytes que contiene la información a consultar</returns>
        public byte[] ConsultarDocsDenuncias(IDocumentoDenuncia iDocumentoDenuncia)
        {
            // The document list is returned as bytes exactly as the data layer produced it.
            return _AdDocumentosDenuncia.ConsultarDocsDenuncias(iDocumentoDenuncia);
        }

        /// <summary>
        /// Obtiene las columnas y los datos a modificar almacenados en la base de datos
        /// de un Documento de denuncia
        /// </summary>
        /// <param name="iDocumentoDenuncia">Información del documento de denuncia</param>
        /// <returns>Un arreglo de bytes con la información consultada</returns>
        public byte[] ObtenerDocumentoDenuncia(IDocumentoDenuncia iDocumentoDenuncia)
        {
            // Returns the stored columns and data of one document as bytes.
            return _AdDocumentosDenuncia.ObtenerDocumentoDenuncia(iDocumentoDenuncia);
        }

        /// <summary>
        /// Obtiene la información de un documento consultado
        /// </summary>
        /// <param name="iDocDenuncia">Información del documento a consultar</param>
        /// <returns>Un arreglo de bytes con la información resultado de la consulta</returns>
        public byte[] ObtenerDocumentosInformeDefecto(IDocumentoDenuncia iDocDenuncia)
        {
            // Forwards the report-document query unchanged.
            return _AdDocumentosDenuncia.ObtenerDocumentosInformeDefecto(iDocDenuncia);
        }

        /// <summary>
        /// Consulta los formatos activos del papel de trabajo
        /// </summary>
        /// <param name="IFormatos"></param>
        /// <returns></returns>
        public List<IFormatos> ConsultarFormatosPapelTrabajo(IFormatos IFormatos)
        {
            // Returns the formats list straight from the data layer.
            return _AdDocumentosDenuncia.ConsultarFormatosPapelTrabajo(IFormatos);
        }
        #endregion

        #region Métodos de actualización
        /// <summary>
        /// Actualiza la Información de la denuncia
        /// </summary>
        /// <param name="iDocumentoDenuncia">Parámetro que contiene la Información de la denuncia</param>
        /// <returns>Un mensja que indica la transacción de la actualización del registro</returns>
        public IMensajeSia ActualizarDocumento(IDocumentoDenuncia iDocumentoDenuncia)
        {
            // No checks are made before the update; the outcome is whatever the data layer
            // reports.
            return _AdDocumentosDenuncia.ActualizarDocumento(iDocumentoDenuncia);
        }

        /// <summary>
        /// Actualiza la Información del documento de denuncia
        /// </summary>
        /// <param name="iDocumentoDenuncia">Parámetro que contiene la Información de la denuncia</param>
        /// <returns>Un mensja que indica la transacción de la actualización del registro</returns>
        public IMensajeSia ActualizarIndActivo(IDocumentoDenuncia iDocumentoDenuncia)
        {
            // Changes the active flag through a separate data-layer call from the general update.
            return _AdDocumentosDenuncia.ActualizarIndActivo(iDocumentoDenuncia);
        }
        #endregion

        #region Métodos de eliminación
        /// <summary>
        /// Elimina el documento asociado a la denuncia
        /// </summary>
        /// <param name="iDocumentoDenuncia">Parámetro que contiene la Información de la denuncia</param>
        /// <returns>Un mensja que indica la transacción de la elimianción del registro</returns>
        public IMensajeSia EliminarDocumento(IDocumentoDenuncia iDocumentoDenuncia)
        {
            // The deletion result is passed back unchanged.
            return _AdDocumentosDenuncia.EliminarDocumento(iDocumentoDenuncia);
        }
        #endregion
        #region Métodos de insercion
        /// <summary>
        /// Ingresa un documento asociado a la denuncia
        /// </summary>
        /// <param name="iDocumentoDenuncia">Parámetro que contiene la Información de la denuncia</param>
        /// <returns>Un mensja que indica la transacción de la inserción del registro</returns>
        public IMensajeSia InsertarDocumento(IDocumentoDenuncia iDocumentoDenuncia)
        {
            // Inserts through the data layer, with no transaction added at this level.
            return _AdDocumentosDenuncia.InsertarDocumento(iDocumentoDenuncia);
        }
        #endregion
    }
}
