/*
 * One resource of a system as a serializable tree node, with its parent in RecursoPadre and its
 * children in Recursos, both typed by interface; its ToString is its own XML.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using MELVATIA.Seguridad.Entidades.Interfaces;

namespace MELVATIA.Seguridad.Entidades
{
    /// <summary>
    /// Listing itself as a known type lets RecursoPadre and Recursos, declared as IRecurso, hold
    /// MelvatiaRecurso instances through serialization.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(MelvatiaRecurso))]
    [KnownType(typeof(MelvatiaValorCatalogo))]
    public class MelvatiaRecurso : MelvatiaEntidad, IRecurso
    {
        [DataMember]
        public int? CodigoRecurso { get; set; }

        [DataMember]
        public string ConsecutivoRecurso { get; set; }

        [DataMember]
        public string NombreRecurso { get; set; }

        [DataMember]
        public string TituloRecurso { get; set; }

        [DataMember]
        public string DescripcionRecurso { get; set; }

        [DataMember]
        public string Ruta { get; set; }

        [DataMember]
        public int? OrdenRecurso { get; set; }

        [DataMember]
        public int? CodigoSistema { get; set; }

        [DataMember]
        public bool? IndicadorActivo { get; set; }

        [DataMember]
        public bool? IndicadorBitacora { get; set; }

        [DataMember]
        public IRecurso RecursoPadre { get; set; }

        [DataMember]
        public List<IRecurso> Recursos { get; set; }

        [DataMember]
        public IValorCatalogo TipoRecurso { get; set; }

        /// <summary>
        /// Los recursos se agregan como fragmentos XML a las listas de autorizados.
        /// </summary>
        public override string ToString()
        {
            // Serializar writes every DataMember without an XML declaration, so joining several
            // resources as strings gives a run of sibling elements, each with its parent and
            // children nested inside.
            return Serializar();
        }
    }
}
