using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;

namespace MELVATIA.SIAP.AccesoDatos.Utilitarios
{
    public class ComprimirDescomprimir
    {
        public byte[] Comprimir(object obj)
        {
            using (var stream = new MemoryStream())
            {
                //Create and use a GZipStream in compress mode. 
                //It is wrapping the output Stream. The Compress base stream (memoryStream)
                //will be open after this call because we explicitly pass true 
                //as the optional third parameter to the GZipStream constructor.
                using (var gzipStream = new GZipStream(stream, CompressionMode.Compress, true))
                {
                    var formatter = new BinaryFormatter();
                    // Every object in the graph must be serializable, or Serialize throws. The
                    // gzip footer is written only when gzipStream is disposed, so the buffer is
                    // read after the inner using ends.
                    formatter.Serialize(gzipStream, obj);
                }

                //Return a copy of the underlying MemoryStream’s buffer.
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Expects bytes produced by Comprimir; a null array throws when the MemoryStream is built.
        /// </summary>
        public object Descomprimir(byte[] data)
        {
            using (var instream = new MemoryStream(data))
            {
                //Create a GZipStream in decompress mode.
                using (var gzipStream = new GZipStream(instream, CompressionMode.Decompress, true))
                {
                    var formatter = new BinaryFormatter();
                    return formatter.Deserialize(gzipStream);
                }
            }
        }
    }
}
