using System;
using System.Resources;
using System.Runtime.Serialization;
using MELVATIA.Seguridad.Entidades.Interfaces;

namespace MELVATIA.Seguridad.Entidades
{
    [Serializable]
    [DataContract]
    public class MelvatiaMensaje : MelvatiaEntidad, IMensaje
    {
        private static readonly ResourceManager Textos = new ResourceManager("MELVATIA.Seguridad.Entidades.RecursoMelvatiaMensaje", typeof(MelvatiaMensaje).Assembly);

        [DataMember]
        public TiposMensaje Codigo { get; set; }

        [DataMember]
        public string Descripcion { get; set; }

        /// <summary>
        /// Texto del codigo (RecursoMelvatiaMensaje.resx) con sus numeros: {0} claves, {1} minimo, {2} maximo.
        /// Un codigo sin texto propio da el texto de ErrorGeneral.
        /// </summary>
        public string parseoErrorCodigo(TiposMensaje codigo, int numeroClaves = 0, int minimo = 0, int maximo = 0)
        {
            string texto = Textos.GetString(codigo.ToString()) ?? Textos.GetString(TiposMensaje.ErrorGeneral.ToString());
            return string.Format(texto, numeroClaves, minimo, maximo);
        }
    }
}
