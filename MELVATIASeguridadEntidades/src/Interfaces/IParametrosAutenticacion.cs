namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    /// <summary>
    /// Politica de claves del grupo de autenticacion.
    /// </summary>
    public interface IParametrosAutenticacion
    {
        int? NumLongitudMinimaClave { get; set; }
        int? NumLongitudMaximaClave { get; set; }
        int? NumMaximoClavesEnHistorico { get; set; }
        bool? IndPermitirVocalesEnClave { get; set; }
        bool? IndPermitirNumerosEnClave { get; set; }
    }
}
