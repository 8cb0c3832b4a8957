namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    /// <summary>
    /// Entidad que lleva los datos de bitacora y el recurso desde el que se usa.
    /// </summary>
    public interface IEntidad
    {
        IBitacora Bitacora { get; set; }
        int? Recurso { get; set; }
        string Serializar();
    }
}
