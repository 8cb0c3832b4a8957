namespace MELVATIA.Seguridad.Enumerados
{
    /// <summary>
    /// Tipos de usuario; sus valores son los codigos del catalogo de tipos de usuario.
    /// </summary>
    public enum EnumTipoUsuario
    {
    }
}
