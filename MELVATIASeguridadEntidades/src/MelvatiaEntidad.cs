using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Linq;
using MELVATIA.Seguridad.Entidades.Interfaces;

namespace MELVATIA.Seguridad.Entidades
{
    /// <summary>
    /// Base de las entidades: datos de bitacora, recurso y su forma XML para transacciones y errores.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(MelvatiaBitacora))]
    public class MelvatiaEntidad : IEntidad
    {
        [DataMember]
        public IBitacora Bitacora { get; set; }

        [DataMember]
        public int? Recurso { get; set; }

        /// <summary>
        /// XML de la entidad con todos sus DataMember, sin encabezado.
        /// </summary>
        public string Serializar()
        {
            StringWriter texto = new StringWriter();
            using (XmlWriter escritor = XmlWriter.Create(texto, new XmlWriterSettings { OmitXmlDeclaration = true }))
                new DataContractSerializer(GetType()).WriteObject(escritor, this);
            return texto.ToString();
        }

        /// <summary>
        /// XML de la entidad con solo las propiedades indicadas, separadas por coma,
        /// por ejemplo "CodigoUsuario" da &lt;MelvatiaUsuario&gt;&lt;CodigoUsuario&gt;5&lt;/CodigoUsuario&gt;&lt;/MelvatiaUsuario&gt;.
        /// </summary>
        public string SerializarEntidad(string propiedades)
        {
            return new XElement(GetType().Name, propiedades.Split(',').Select(p => p.Trim())
                .Select(p => new XElement(p, GetType().GetProperty(p).GetValue(this, null))))
                .ToString(SaveOptions.DisableFormatting);
        }
    }
}
