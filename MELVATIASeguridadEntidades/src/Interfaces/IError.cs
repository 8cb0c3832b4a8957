namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    /// <summary>
    /// Error que se envia al servicio central de errores.
    /// </summary>
    public interface IError
    {
        MelvatiaErrorEnvio Error { get; set; }
        string Sistema { get; set; }
        int Entidad { get; set; }
        int? Recurso { get; set; }
        int? Usuario { get; set; }
        string NombreClase { get; set; }
        string NombreMetodo { get; set; }
        TiposMensaje TipoError { get; set; }
    }
}
