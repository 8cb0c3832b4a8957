/*
 * Models a dependencia that can point to a parent through DependenciaSuperior, so IDependencia
 * objects form a hierarchy. It carries selection, active and validator flags, a Codigos string,
 * validity dates and audit fields, all serialized through DataContract.
 */
using MELVATIA.SIAP.Entidades.Interfaces;
using System;
using System.Runtime.Serialization;

namespace MELVATIA.SIAP.Entidades
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(MELVATIA.Seguridad.Entidades.MelvatiaEntidad))]
    public class SIADependencia : MELVATIA.Seguridad.Entidades.MelvatiaEntidad, IDependencia
    {
        [DataMember]
        public int? CodigoDependencia { get; set; }

        /// <summary>
        /// IndicadorSeleccionado is an int? here, unlike the bool? IndicadorActivo and
        /// IndicadorValidador.
        /// </summary>
        [DataMember]
        public int? IndicadorSeleccionado { get; set; }

        [DataMember]
        public string Codigos { get; set; }

        [DataMember]
        public int? CodigoUsuario { get; set; }

        [DataMember]
        public string Descripcion { get; set; }

        [DataMember]
        public string Nombre { get; set; }

        [DataMember]
        public bool? IndicadorActivo { get; set; }

        [DataMember]
        public int? CodigoAsociado { get; set; }

        /// <summary>
        /// The parent is held as a whole object. Its name also travels separately in
        /// NombreDependenciaSuperior, which this class does not keep in step with
        /// DependenciaSuperior.
        /// </summary>
        [DataMember]
        public IDependencia DependenciaSuperior { get; set; }

        /// <summary>
        /// Null when there is no parent object or the parent has no code; otherwise the parent's
        /// code, so a parent with code 12 yields 12. It is not serialized.
        /// </summary>
        public int? CodigoDependenciaSuperior
        {
            get
            {
                if (DependenciaSuperior != null && DependenciaSuperior.CodigoDependencia.HasValue)
                {
                    return DependenciaSuperior.CodigoDependencia;
                }
                else
                {
                    return null;
                }
            }
        }

        [DataMember]
        public string NombreDependenciaSuperior { get; set; }

        [DataMember]
        public DateTime? FechaInicioVigencia { get; set; }

        [DataMember]
        public DateTime? FechaFinVigencia { get; set; }

        [DataMember]
        public int? UsuarioAdicion { get; set; }

        [DataMember]
        public DateTime? FechaAdicion { get; set; }

        [DataMember]
        public int? UsuarioModificacion { get; set; }

        [DataMember]
        public DateTime? FechaModificacion { get; set; }

        [DataMember]
        public bool? IndicadorValidador { get; set; }
    }
}
