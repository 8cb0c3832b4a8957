namespace MELVATIA.SIAP.Entidades
{

    /// <summary>
    /// Campos codificados del sistema.
    /// </summary>
    public enum CamposCodificados
    {
        /// <summary>
        /// The values are stored codes that are matched against the data, so renumbering a member
        /// breaks lookups.
        /// </summary>
        TiposIdentificacion = 5,
        EstadosDenuncia = 52
    }

    /// <summary>
    /// Acciones especiales del Servicio o del SIAP.
    /// </summary>
    public enum Acciones
    {
        /// <summary>
        /// Agregar recurso.
        /// </summary>
        Agregar = 1,
        /// <summary>
        /// Actualiza recurso.
        /// </summary>
        Actualizar = 2,
        /// <summary>
        /// Eliminar recurso.
        /// </summary>
        Eliminar = 3,
        /// <summary>
        /// Concluye recurso.
        /// </summary>
        Concluir = 4,
        /// <summary>
        /// Registros de recursos.
        /// </summary>
        Registrar = 5,
        /// <summary>
        /// Revisa recurso.
        /// </summary>
        Revisar = 6,
        /// <summary>
        /// Valida recurso.
        /// </summary>
        Validar = 7,

        /// <summary>
        /// As with the members above, the numbers are fixed codes. New actions should take new
        /// numbers, not reuse existing ones.
        /// </summary>
        ActualizarMultiples = 8,

        Aprobar = 9,

        Consultar = 10,

        Revocar = 11,

        ActualizarResponsables = 12,

        AccionGradoAvance = 13,

        AccionActualizarRecomendacion = 14,

        Descargar = 15,

        AgregarActualizar = 16,

        ParaOficializar = 17,
        Replicar = 18
    };
    /// <summary>
    /// Text configuration codes. Each value is the key of a stored text, so the values are not
    /// contiguous.
    /// </summary>
    public enum ConfiguracionTextos
    {
        EncabezadoReportes = 6,
        PiePaginaReportes = 7,
        InstruccionesRegistroDenuncia = 12,
        FormularioHechosDenuncia = 32,
        FormularioResolucionDenuncia = 33
    }
    /// <summary>
    /// Image slots used in reports.
    /// </summary>
    public enum ImagenesReporte
    {
        Encabezado = 1,
        PiePagina = 2
    }


    /// <summary>
    /// Notification codes, identified by their stored key.
    /// </summary>
    public enum Notificaciones
    {

        /// <summary>
        /// Notice sent when a complaint is processed.
        /// </summary>
        TramiteDenuncia = 158,
        /// <summary>
        /// Notice used when the complaint has no email address.
        /// </summary>
        NotificacionDenunciaSinCorreo = 169,
    }
    public enum ParametrosGenerales
    {
        /// <summary>
        /// Constante que representa al par醡etro general en el cual est definido el orden de los nombres de los funcionarios.
        /// </summary>
        OrdenNombreFuncionarios = 1,

        /// <summary>
        /// Constante que representa al par醡etro general que almacena si se usar lineas de encabezado a los reportes.
        /// </summary>
        IndicadorLineaEncabezadoReporte = 48,

        /// <summary>
        /// Constante que representa al par醡etro general que almacena si se usar lineas de pie de p醙ina a los reportes.
        /// </summary>
        IndicadorLineaPiePaginaReporte = 49,

        /// <summary>
        /// Constante que representa al par醡etro general que almacena el dise駉 de encabezado de los reportes.
        /// </summary>
        ReporteFormatoEncabezado = 58,

        /// <summary>
        /// Constante que representa al par醡etro general que almacena el dise駉 de pie de p醙ina a los reportes.
        /// </summary>
        ReporteFormatoPiePagina = 59,

        /// <summary>
        /// Constante que representa al par醡etro general que indica si los s醔ados estan deshabilitados.
        /// </summary>
        HabilitarDiasSabadosCalendario = 85,

        /// <summary>
        /// Constante que representa al par醡etro general que indica si los domingos estan deshabilitados.
        /// </summary>
        HabilitarDiasDomingosCalendario = 86,

        /// <summary>
        /// Constante que representa al par醡etro general que indica el tipo de fuente para enviar al servicio de google charts.
        /// </summary>
        TipoFuenteInformes = 95,

        /// <summary>
        /// Constante que representa al par醡etro general que indica el tama駉 de la fuente para enviar al servicio de google charts.
        /// </summary>
        TamannoFuenteInformes = 96,


        /**********************************************
         * PARAMETROS GENERALES DE DENUNCIAS
         **********************************************/        

        /// <summary>
        /// Constante que representa al par醡etro general que almacena el formato de como se presenta
        /// el n鷐ero de denuncia en la UI y en los reportes.
        /// </summary>
        EstructuraNumeroDenuncia = 120,
        /// <summary>
        /// Constante que representa al par醡etro general que almacena la estructura de como estar
        /// conformado el nombre de los archivos (Incluidos los XML) de las denuncias.
        /// </summary>
        EstructuraNombreArchivoDenuncia = 121,
        /// <summary>
        /// Constante que representa al par醡etro general que indica el correo por defecto
        /// en el cual se le debe notificar al denunciante los sucesos de su denuncia.
        /// </summary>
        CorreoNotificacionesDefectoDenuncia = 137,
        /// <summary>
        /// Constante que representa al par醡etro general que indica el mensaje que se mostrar al
        /// denunciante cuando finalice el registro de la denuncia.
        /// </summary>
        MensajeConfirmacionFinalizarRegistroDenuncia = 146,

        /// <summary>
        /// Parameter keys for the title of the registration screen and for whether guidelines are
        /// shown. Both must match existing stored parameters.
        /// </summary>
        TituloPantallaRegistroDenuncia = 147,

        IndicadorMostrarLineamientos = 230,

        RutaSIAPDocumentosDenuncia = 231,

        RutaRepDocumentosDenuncia = 232

    }
    /// <summary>
    /// Codes of the consecutive-number series; complaint numbers are drawn from this one.
    /// </summary>
    public enum TipoConsecutivo
    {
        NumeroDenuncia = 227
    }

    /// <summary>
    /// The values are detail codes inside the coded field TiposIdentificacion (5), not consecutive
    /// positions. Juridica jumps to 229.
    /// </summary>
    public enum TiposIdentificacion
    {
        Cedula = 11,
        CedulaResidencia = 12,
        Pasaporte = 13,
        Juridica = 229
    }

    /// <summary>
    /// Tipos de par醡etros generales.
    /// </summary>
    public enum TiposParametros
    {
        /// <summary>
        /// Par醡etros generales que se utilizan en los m俸odos tecnicos CheckIn/CheckOut,
        /// visualizar documento, guardar documento y encriptar documento.
        /// </summary>
        Tecnico = 1,

        /// <summary>
        /// Par醡etros generales que se utilizan en los m俸odos de negocio de obtener e ingresar auditor韆.
        /// </summary>
        Negocio = 2,

        GENERAL = 3,

        Cadena = 4
    }
    /// <summary>
    /// Detail codes of the complaint states, which run from 221 to 226. The order of the numbers
    /// does not have to be the order of the workflow.
    /// </summary>
    public enum EstadoDenuncia
    {
        /// <summary>
        /// Indica estado registrada. 
        /// </summary>
        Registrada = 221,

        /// <summary>
        /// Indica estado para tramite. 
        /// </summary>
        ParaTramite = 222,

        /// <summary>
        /// Indica estado en revision. 
        /// </summary>
        EnRevision = 223,

        /// <summary>
        /// Indica estado revisada. 
        /// </summary>
        Revisada = 224,

        /// <summary>
        /// Indica estado desestimada. 
        /// </summary>
        Desestimada = 225,

        /// <summary>
        /// Indica estado admitida. 
        /// </summary>
        Admitida = 226
    }

}
