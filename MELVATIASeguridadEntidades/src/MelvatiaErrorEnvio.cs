/*
 * Holds an exception's source, stack trace and message, plus a message code, as plain strings that
 * the data contract serializer can carry.
 */
using System;
using System.Runtime.Serialization;

namespace MELVATIA.Seguridad.Entidades
{
    /// <summary>
    /// Datos de una excepcion que viajan al servicio de errores.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MelvatiaErrorEnvio
    {
        /// <summary>
        /// ex must not be null, since its members are read directly; dataXml is left null for the
        /// caller to fill.
        /// </summary>
        public MelvatiaErrorEnvio(Exception ex, TiposMensaje codigo)
        {
            this.codigo = codigo;
            Source = ex.Source;
            StackTrace = ex.StackTrace;
            Message = ex.Message;
        }

        [DataMember]
        public TiposMensaje codigo { get; set; }

        [DataMember]
        public string Source { get; set; }

        [DataMember]
        public string StackTrace { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string dataXml { get; set; }
    }
}
