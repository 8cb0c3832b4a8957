/*
 * Holds one assignment of a person in charge of reviewing a complaint, with its dependency, active
 * flag, audit user and date fields and a review date range, exchanged as a WCF data contract. The
 * constructor fills Encargado from the type container, while ListaDependencias and ListaEncargados
 * start null until a caller sets them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
 using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.ManejadorDependencias;
namespace MELVATIA.SIAP.Entidades
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(MelvatiaEntidad))]
    public class SIAEncargadoRevisionDenuncia : MelvatiaEntidad, IEncargadoRevisionDenuncia
    {
        /// <summary>
        /// Only Encargado is created here. The DataContract serializer does not run constructors,
        /// so a deserialized instance keeps whatever Encargado the payload carried, which can be
        /// null.
        /// </summary>
        public SIAEncargadoRevisionDenuncia()
        {
            Encargado = ContenedorTipos.ObtenerInstancia<IExpedienteFuncionario>();  
        }

        [DataMember]
        public int? CodigoDenunciaEncargadoRevision
        {
            get;
            set;
        }

        [DataMember]
        public int? CodigoDependencia { get; set; }

        [DataMember]
        public int? CodigoDenuncia
        {
            get;
            set;
        }

        [DataMember]
        public int? CodigoEncargado
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so there are three states: null for unset, true or false.
        /// </summary>
        [DataMember]
        public bool? IndicadorActivo
        {
            get;
            set;
        }

        [DataMember]
        public IExpedienteFuncionario Encargado
        {
            get;
            set;
        }

        [DataMember]
        public List<IDependencia> ListaDependencias
        {
            get;
            set;
        }

        [DataMember]
        public List<IExpedienteFuncionario> ListaEncargados
        {
            get;
            set;
        }

        [DataMember]
        public string DependenciasXML
        {
            get;
            set;
        }
        [DataMember]
        public int? UsuarioAdicion
        {
            get;
            set;
        }
        [DataMember]
        public DateTime? FechaAdicion
        {
            get;
            set;
        }
        [DataMember]
        public int? UsuarioModificacion
        {
            get;
            set;
        }
        [DataMember]
        public DateTime? FechaModificacion
        {
            get;
            set;
        }
        [DataMember]
        public string EncargadosXMLConsulta
        {
            get;
            set;
        }
        /// <summary>
        /// Either review date may be null, and nothing in this class keeps the start before the
        /// end.
        /// </summary>
        [DataMember]
        public DateTime? FechaRevisionInicio
        {
            get;
            set;
        }
        [DataMember]
        public DateTime? FechaRevisionFinal
        {
            get;
            set;
        }
    }
}
