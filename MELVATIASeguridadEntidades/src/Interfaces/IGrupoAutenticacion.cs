/*
 * Authentication group contract holding nullable group and authentication type codes.
 */
namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IGrupoAutenticacion
    {
        int? CodGrupoAutenticacion { get; set; }
        int? CodTipoAutenticacion { get; set; }
    }
}
