namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    /// <summary>
    /// Datos de auditoria: sistema, entidad, equipo, usuario y modulo.
    /// </summary>
    public interface IBitacora
    {
        string Aplicacion { get; set; }
        int Entidad { get; set; }
        string Maquina { get; set; }
        int? Usuario { get; set; }
        string Modulo { get; set; }
    }
}
