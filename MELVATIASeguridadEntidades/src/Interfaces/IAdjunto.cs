/*
 * Attachment contract pairing the file's bytes with its name.
 */
namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IAdjunto
    {
        byte[] ImagenAdjunto { get; set; }
        string NombreAdjunto { get; set; }
    }
}
