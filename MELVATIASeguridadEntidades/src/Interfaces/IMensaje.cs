namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    /// <summary>
    /// Mensaje de respuesta con su codigo y su texto.
    /// </summary>
    public interface IMensaje
    {
        TiposMensaje Codigo { get; set; }
        string Descripcion { get; set; }
        string parseoErrorCodigo(TiposMensaje codigo, int numeroClaves = 0, int minimo = 0, int maximo = 0);
    }
}
