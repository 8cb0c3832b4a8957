namespace MELVATIA.SIAP.Servicios.Utilitarios
{
    using System.IO;
    using System.IO.Compression;
    using System.Runtime.Serialization.Formatters.Binary;

    public class ComprimirDescomprimir
    {
        /// <summary>
        /// Comprime en formato binario al obj que viene envía como parametro de entrada
        /// </summary>
        /// <param name="obj">Recibe como parametro un objeto, cusrso, duda, recurso, etc en formato binario</param>
        public byte[] Comprimir(object obj)
        {
            using (var stream = new MemoryStream())
            {
                // leaveOpen is true, so disposing the GZip stream writes its final block without
                // closing the MemoryStream.
                using (var gZipStream = new GZipStream(stream, CompressionMode.Compress, true))
                {
                    var binaryFormatter = new BinaryFormatter();
                    binaryFormatter.Serialize(gZipStream, obj);
                }

                // ToArray must run after the GZip block is disposed, or the compressed output is
                // incomplete.
                return stream.ToArray();
            }
        }

        /// <summary>
        /// data must be Comprimir output, meaning BinaryFormatter data inside GZip. A null array
        /// throws from the MemoryStream constructor.
        /// </summary>
        public object Descomprimir(byte[] data)
        {
            using (var stream = new MemoryStream(data))
            {
                using (var gZipStream = new GZipStream(stream, CompressionMode.Decompress, true))
                {
                    var binaryFormatter = new BinaryFormatter();
                    return binaryFormatter.Deserialize(gZipStream);
                }
            }
        }
    }
}
