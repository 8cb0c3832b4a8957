using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace MELVATIA.Seguridad.PresentacionMVC.Componentes
{
    /// <summary>
    /// Clase que permite comprimir o descomprimir objetos
    /// </summary>
    public class ComprimirDescomprimir
    {
        /// <summary>
        /// Comprime un objeto
        /// </summary>
        /// <param name="obj">Objeto que se comprime</param>
        /// <returns>Byte[]</returns>
        public byte[] Comprimir(object obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream compresionStream = new GZipStream(ms, CompressionMode.Compress, true))
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(compresionStream, obj);
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Descomprime un byte[]
        /// </summary>
        /// <param name="data">archivo comprimido</param>
        /// <returns>Object</returns>
        public object Descomprimir(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream(data))
            {
                using (GZipStream compresionStream = new GZipStream(ms, CompressionMode.Decompress, true))
                {
                    BinaryFormatter formatter = new BinaryFormatter { Binder = new EnlazadorTiposPermitidos() };
                    return formatter.Deserialize(compresionStream);
                }
            }
        }
    }

    /// <summary>
    /// Solo deja deserializar las entidades MELVATIA y los tipos de datos que las componen
    /// (primitivos, cadenas, fechas, decimales, nulables, enumerados, arreglos y colecciones genéricas)
    /// </summary>
    public class EnlazadorTiposPermitidos : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type tipo = Type.GetType(typeName + ", " + assemblyName, true);
            Type basico = tipo.IsArray ? tipo.GetElementType() : tipo;
            if (basico.Assembly.GetName().Name.StartsWith("MELVATIA.") || basico.Namespace == "System.Collections.Generic" || basico.IsPrimitive || basico.IsEnum
                || basico == typeof(string) || basico == typeof(DateTime) || basico == typeof(decimal) || Nullable.GetUnderlyingType(basico) != null)
            {
                return tipo;
            }
            throw new SerializationException("Tipo no permitido: " + typeName);
        }
    }
}
