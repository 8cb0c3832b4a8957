using MELVATIA.Seguridad.Entidades.Interfaces;
using System;

namespace MELVATIA.SIAP.Entidades.Interfaces
{
    /// <summary>
    /// Representa la interface de la entidad Denuncia.
    /// </summary>
    public interface IDenuncia : IEntidad
    {
        /// <summary>
        /// C鏚igo de la denuncia.
        /// </summary>
        int? CodigoDenuncia { get; set; }

        /// <summary>
        /// N鷐ero de denuncia.
        /// </summary>
        string NumeroDenuncia { get; set; }

        /// <summary>
        /// Indica si es una denuncia an髇ima.
        /// </summary>
        bool? IndicadorAnonima { get; set; }

        /// <summary>
        /// Fecha de la denuncia.
        /// </summary>
        DateTime? FechaDenuncia { get; set; }

        /// <summary>
        /// Fecha de la denuncia.
        /// </summary>
        DateTime? FechaDenunciaPresentacion { get; }

        /// <summary>
        /// Funcionario externo que registr la denuncia. 
        /// </summary>
        IExpedienteFuncionario RegistradoPor { get; set; }

        /// <summary>
        /// Estado de la denuncia.
        /// </summary>
        IDetalleCampoCodificado EstadoDenuncia { get; set; }

        /// <summary>
        /// C鏚igo del estado de la denuncia.
        /// </summary>
        int? EstadoDenunciaCodigo { get; }

        /// <summary>
        /// Descripci鏮 del estado de la denuncia.
        /// </summary>
        string EstadoDenunciaDsc { get; }

        /// <summary>
        /// Tipo de denuncia.
        /// </summary>
        ITipoDenuncia TipoDenuncia { get; set; }

        /// <summary>
        /// Tipo de resoluci髇.
        /// </summary>
        ITipoResolucion TipoResolucion { get; set; }

        /// <summary>
        /// Decisi髇 de la denuncia.
        /// </summary>
        string Decision { get; set; }

        /// <summary>
        /// Fecha en que se toma la decisi髇 de la denuncia.
        /// </summary>
        DateTime? FechaResolucion { get; set; }

        /// <summary>
        /// Indica si se ha comunicado(enviado por correo) formalmente la decisi髇 de la denuncia al denunciante.
        /// </summary>
        bool? IndComunicadoResolucion { get; set; }
        /// <summary>
        /// Fecha en que se toma la decisi髇 de la denuncia.
        /// </summary>
        DateTime? FechaResolucionPresentacion { get; }

        /// <summary>
        /// Referencia de la denuncia.
        /// </summary>
        string Referencia { get; set; }

        /// <summary>
        /// Rerefencia de la denuncia para mostrar en la UI.
        /// </summary>
        string ReferenciaPresentacion { get; }

        /// <summary>
        /// Contenido de la denuncia.
        /// </summary>
        string Detalle { get; set; }

        /// <summary>
        /// Lugar del incidente de la denuncia.
        /// </summary>
        string LugarIncidente { get; set; }

        /// <summary>
        /// Lugar del incidente de la denuncia para mostrarlo en la UI.
        /// </summary>
        string LugarIncidentePresentacion { get; }

        /// <summary>
        /// Correo al cual se le notificar la resoluci髇 de la denuncia.
        /// </summary>
        string CorreoResolucion { get; set; }

        /// <summary>
        /// Indica si se ha notificado formalmente al responsable de la organizaci髇 la recepci髇 de la denuncia.
        /// </summary>
        bool? IndRecepcionDenuncia { get; set; }

        /// <summary>
        /// Indica si se ha notificado() formalmente la resoluci髇 de la denuncia al denunciante.
        /// </summary>
        bool? IndComunicadoResDen { get; set; }

        /// <summary>
        /// Indica si se ha notificado(enviado por correo) formalmente la resoluci髇 de la denuncia al funcionario.
        /// </summary>
        bool? IndComunicadoResFun { get; set; }

        /// <summary>
        /// Denunciante que interpone la denuncia.
        /// </summary>
        IDenunciante Denunciante { get; set; }

        /// <summary>
        /// Revisor de la denuncia.
        /// </summary>
        IEncargadoRevisionDenuncia Revisor { get; set; }

        /// <summary>
        /// C鏚igo de denunciante.
        /// </summary>
        int? DenuncianteCodigo { get; }

        /// <summary>
        /// C鏚igo del tipo de identificaci髇 del denunciante.
        /// </summary>
        int? DenuncianteCodigoTipoIdentificacion { get; }

        /// <summary>
        /// Descripci鏮 del tipo de identificaci髇 del denunciante.
        /// </summary>
        string DenuncianteDescripcionTipoIdentificacion { get; }

        /// <summary>
        /// Identificaci髇 del denunciante.
        /// </summary>
        string DenuncianteIdentificacion { get; }

        /// <summary>
        /// Nombre del denuncinate.
        /// </summary>
        string DenuncianteNombre { get; }

        /// <summary>
        /// Apellidos del denunciante.
        /// </summary>
        string DenuncianteApellidos { get; }

        /// <summary>
        /// Direccion del denunciante.
        /// </summary>
        string DenuncianteDireccion { get; }

        /// <summary>
        /// Correo del denunciante.
        /// </summary>
        string DenuncianteCorreo { get; }

        /// <summary>
        /// Telefono del denunciante.
        /// </summary>
        string DenuncianteTelefono { get; }

        /// <summary>
        /// Usuario de ingreso del registro.
        /// </summary>
        int? UsuarioAdicion { get; set; }

        /// <summary>
        /// Fecha de ingreso del registro.
        /// </summary>
        DateTime? FechaAdicion { get; set; }

        /// <summary>
        /// Fecha de ingreso del registro.
        /// </summary>
        DateTime? FechaAdicionPresentacion { get; }

        /// <summary>
        /// Usuario de modificaci髇 del registro.
        /// </summary>
        int? UsuarioModificacion { get; set; }

        /// <summary>
        /// Fecha de modificaci髇 del registro.
        /// </summary>
        DateTime? FechaModificacion { get; set; }

        /// <summary>
        /// C鏚igo de cantidad de documentos para esta denuncia
        /// </summary>
        int? CantidadDocumentos { get; set; }
        
        #region DenunciasyExpedientes

        /// <summary>
        /// Datos para generar el reporte (XML).
        /// </summary>
        string DatosReporteXML { get; set; }

        /// <summary>
        /// Esquema de revisi髇 de la denuncia, contiene la lista de guias de revisi髇 y los elementos a validar.
        /// </summary>
        string EsquemaRevisionXML { get; set; }

        /// <summary>
        /// Listado de los elementos disponibles en las guias de revision.
        /// </summary>
        string GuiasRevisionXML { get; set; }

        /// <summary>
        /// C鏚igo de la guia de revision de la denuncia. Columna utilizada en los m俸odos que devuelven el listado de denuncias.
        /// </summary>
        int? CodigoGuiaRevision { get; set; }

        /// <summary>
        /// Enteriende que si es conslta de solicitudes para un ente externo.
        /// </summary>
        bool? IndEnteExterno { get; set; }

        /// <summary>
        /// Enteriende que si es conslta de solicitudes para un ente externo.
        /// </summary>
        bool? IndPermisoVerTodos { get; set; }

        /// <summary>
        /// Indica cual fecha filtrar.
        /// </summary>
        bool? IndFecDen { get; set; }

        /// <summary>
        /// Indica cual fecha filtrar.
        /// </summary>
        bool? IndFecReg { get; set; }

        /// <summary>
        /// Fecha inicio del rango.
        /// </summary>
        DateTime? FechaInicio { get; set; }

        /// <summary>
        /// Fecha fin del rango.
        /// </summary>
        DateTime? FechaFin { get; set; }

        /// <summary>
        /// Role flags of the user doing the query, used as filters when complaints are listed.
        /// These are yes/no flags, not the role codes held by SIARol.
        /// </summary>
        bool? RolAuditor { get; set; }

        /// <summary>
        /// Whether the user issues complaint resolutions.
        /// </summary>
        bool? RolEmisorDenuncias { get; set; }

        /// <summary>
        /// Whether the user supervises complaints.
        /// </summary>
        bool? RolSupervisorDenuncias { get; set; }

        /// <summary>
        /// Whether the user processes complaints.
        /// </summary>
        bool? RolTramitadorDenuncias { get; set; }

        #endregion
    }
}
