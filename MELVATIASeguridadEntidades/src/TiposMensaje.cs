namespace MELVATIA.Seguridad.Entidades
{
    /// <summary>
    /// Codigos de mensaje de la seguridad. Ok es el valor por defecto; Error es el estado HTTP de la
    /// respuesta de error; Error_NNNN son numeros de error de la base de datos.
    /// </summary>
    public enum TiposMensaje
    {
        Ok = 0,
        EXITO_SINPE = Ok,
        ERROR_DESCONOCIDO = -1,
        Nada = 1,
        Devuelve = 2,
        Estandar = 3,
        Fallo = 4,
        ErrorGeneral = 5,
        ERROR_INTERNO_SERVIDOR = 6,
        EXCEPCION_SIA = 7,
        ErrorLogicaNegocio = 8,
        ExcepcionNoControlada = 9,
        Persona_Fallo_BitacoraTransacciones = 10,
        ERROR_VALIDACION_OCSP = 11,
        CERTIFICADOS_NO_ENCONTRADOS = 12,
        CERTIFICADO_OCSP_REVOCADO = 13,
        CERTIFICADO_OCSP_DESCONOCIDO = 14,
        CERTIFICADO_TOKEN_INVALIDO = 15,
        CERTIFICADO_TOKEN_REVOCADO = 16,
        CodigoUsuarioFirmaInexistente = 17,
        CodigoCertificadoEnNulo = 18,
        CodigoCertificadoCaduco = 19,
        CLAVE_CUMPLE_LONGITUD_MENOR = 20,
        CLAVE_CUMPLE_LONGITUD_MAYOR = 21,
        CLAVE_INCLUIR_VOCALES = 22,
        CLAVE_INCLUIR_NUMERO = 23,
        Error = 500,
        Error_5028 = 5028,
        Error_5029 = 5029,
        Error_5030 = 5030,
        Error_5036 = 5036
    }

    public enum TiposAutenticacion
    {
        AutenticadorInterno_Inactivo = 1
    }
}
