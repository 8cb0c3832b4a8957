using System.IO;
using System.IO.Compression;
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
                    BinaryFormatter formatter = new BinaryFormatter();
                    return formatter.Deserialize(compresionStream);
                }
            }
        }
    }
}
