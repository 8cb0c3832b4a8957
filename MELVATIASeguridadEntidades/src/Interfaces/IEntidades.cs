/*
 * Entity contract with a nullable code and a name.
 */
namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IEntidades
    {
        int? CodigoEntidad { get; set; }
        string Nombre { get; set; }
    }
}
