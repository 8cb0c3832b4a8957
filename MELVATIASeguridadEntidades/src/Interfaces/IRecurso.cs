/*
 * Describes one resource of a system as a node in a tree: RecursoPadre points up to its parent,
 * Recursos holds its children, CodigoSistema ties it to a system and TipoRecurso takes its kind
 * from a catalog value.
 */
using System.Collections.Generic;

namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IRecurso : IEntidad
    {
        int? CodigoRecurso { get; set; }
        string ConsecutivoRecurso { get; set; }
        string NombreRecurso { get; set; }
        string TituloRecurso { get; set; }
        string DescripcionRecurso { get; set; }
        string Ruta { get; set; }
        int? OrdenRecurso { get; set; }
        int? CodigoSistema { get; set; }
        bool? IndicadorActivo { get; set; }
        bool? IndicadorBitacora { get; set; }
        IRecurso RecursoPadre { get; set; }
        List<IRecurso> Recursos { get; set; }
        IValorCatalogo TipoRecurso { get; set; }
    }
}
