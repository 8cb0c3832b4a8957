using MELVATIA.Seguridad.Entidades.Interfaces;
using System;

namespace MELVATIA.SIAP.Entidades.Interfaces
{
    /// <summary>
    /// Entidad Documento de Denuncia.
    /// </summary>
    public interface IDocumentoDenuncia : IEntidad
    {
        /// <summary>
        /// Usuario que registra el Documento de Denuncia.
        /// </summary>
        IUsuario Usuario { get; set; }

        /// <summary>
        /// C鏚igo del documento de denuncia.
        /// </summary>
        int? CodigoDocumentoDenuncia { get; set; }

        /// <summary>
        /// Identificaci髇 de quien registra el documento.
        /// </summary>
        string RegistradoPor { get; set; }

        /// <summary>
        /// Descripcion del archivo.
        /// </summary>
        string DescripcionArchivo { get; set; }

        /// <summary>
        /// Nombre del archivo.
        /// </summary>
        string NombreArchivo { get; set; }

        /// <summary>
        /// Ruta del archivo.
        /// </summary>
        string UbicacionArchivo { get; set; }

        /// <summary>
        /// Entidad del f醨mato del documento.
        /// </summary>
        IFormatos Formato { get; set; }

        /// <summary>
        /// N鷐ero de codigo de formato del documento de denuncia.
        /// </summary>
        int? CodigoFormato { get; }

        /// <summary>
        /// Descripcion de formaro del documento de denuncia.
        /// </summary>
        string DescripcionFormato { get; }

        /// <summary>
        /// Indica si esta activo el documento de denuncia.
        /// </summary>
        bool? IndicadorActivo { get; set; }

        /// <summary>
        /// Usuario que ingresa el registro del documento de denucia.
        /// </summary>
        int? UsuarioAdicion { get; set; }

        /// <summary>
        /// Fecha en la que se ingresa el registro del documento de denuncia.
        /// </summary>
        DateTime? FechaAdicion { get; set; }

        /// <summary>
        /// Fecha en la que se ingresa el registro del documento de denuncia formateada.
        /// </summary>
        DateTime? FechaAdicionPresentacion { get; }

        /// <summary>
        /// Usuario que modifica el registro del documento de denuncia.
        /// </summary>
        int? UsuarioModificacion { get; set; }

        /// <summary>
        /// Fecha en la que se modifica el registro del documento de denuncia.
        /// </summary>
        DateTime? FechaModificacion { get; set; }

        /// <summary>
        /// C鏚igo de la denuncia..
        /// </summary>
        int? CodigoDenuncia { get; set; }

        /// <summary>
        /// N鷐ero de documento.
        /// </summary>
        int? NumeroDocumento { get; set; }

        /// <summary>
        /// Arreglo de bytes del documento
        /// </summary>
        byte[] Archivo { get; set; }

        /// <summary>
        /// Cadena de caracteres del archivo a descargar.
        /// </summary>
        string ArchivoBase64Descarga { get; set; }

        /// <summary>
        /// Cadena de caracteres del archivo.
        /// </summary>
        string ArchivoBase64 { get; }

        /// <summary>
        /// C鏚igo de documento de recepci髇.
        /// </summary>
        int? CodigoDocumentoRecepcion { get; set; }

        /// <summary>
        /// Firmantes en XML.
        /// </summary>
        string FirmantesXML { get; set; }

        /// <summary>
        /// Determina si el documento est finalizado.
        /// </summary>
        bool? IndicadorFinalizado { get; set; }

        /// <summary>
        /// C鏚igo de documento de resoluci髇 del denunciante.
        /// </summary>
        int? CodigoDocumentoResolucionDenunciante { get; set; }

        /// <summary>
        /// C鏚igo del documento de resoluci髇 de funcionarios.
        /// </summary>
        int? CodigoDocumentoResolucionFuncionarios { get; set; }
    }
}
