using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades;
using System;
using System.Runtime.Serialization;

namespace MELVATIA.SIAP.Entidades
{
    /// <summary>
    /// Entidad para controlar los archivos asociados a una diligencia
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(MelvatiaEntidad))]
    public class SIAArchivos : MelvatiaEntidad, IArchivos
    {
        /// <summary>
        /// Consecutivo de un archivo
        /// </summary>
        [DataMember]
        public Nullable<int> CodigoArchivo { get; set; }

        /// <summary>
        /// Consecutivo de la notificación electrónica
        /// </summary>
        [DataMember]
        public Nullable<int> CodigoNotificacion { get; set; }

        /// <summary>
        /// Nombre de un archivo
        /// </summary>
        [DataMember]
        public string NombreArchivo { get; set; }

        /// <summary>
        /// Arreglo de bytes de un archivo
        /// </summary>
        [DataMember]
        public byte[] Archivo { get; set; }

        /// <summary>
        /// Usuario que adiciona un archivo en el sistema
        /// </summary>
        [DataMember]
        public Nullable<int> UsuarioAdicion { get; set; }

        /// <summary>
        /// Fecha de adición de un archivo
        /// </summary>
        [DataMember]
        public Nullable<DateTime> FechaAdicion { get; set; }

        /// <summary>
        /// Usuario que modifica un archivo
        /// </summary>
        [DataMember]
        public Nullable<int> UsuarioModificacion { get; set; }

        /// <summary>
        /// Fecha de modificación de un archivo
        /// </summary>
        [DataMember]
        public Nullable<DateTime> FechaModificacion { get; set; }

        /// <summary>
        /// Extensión de un archivo
        /// </summary>
        [DataMember]
        public string Extension { get; set; }

        /// <summary>
        /// Cédula del usuario que adicionó un archivo al sistema
        /// </summary>
        [DataMember]
        public string CedulaUsuarioAdicion { get; set; }

        /// <summary>
        /// Identificador de correo electrónico del usuario que adicionó un archivo al sistema
        /// </summary>
        [DataMember]
        public string CorreoUsuarioAdicion { get; set; }

    }

}
