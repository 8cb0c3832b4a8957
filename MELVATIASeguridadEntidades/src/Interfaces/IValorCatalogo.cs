/*
 * A catalog value that can hang under a parent, by code in CodigoValorPadre or by object in
 * ValorPadre.
 */
namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IValorCatalogo
    {
        int? CodigoValor { get; set; }
        string NombreCatalogo { get; set; }
        string Valor { get; set; }
        int? CodigoValorPadre { get; set; }
        IValorCatalogo ValorPadre { get; set; }
    }
}
