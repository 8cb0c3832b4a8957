/*
 * Packs any serializable object into GZip-compressed BinaryFormatter bytes and unpacks them again;
 * Descomprimir expects bytes in the form Comprimir produces, and resolves types on the way back
 * through the binder set on its formatter.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
namespace MELVATIA.SIAP.Presentacion.Utilitarios
{
    public class ComprimirDescomprimir
    {
        public byte[] Comprimir(object obj)
        {
            using (var ms = new MemoryStream())
            {
                // leaveOpen is true so the MemoryStream survives the GZip stream's disposal, which
                // must come first so the compressed tail is flushed before ToArray copies the
                // buffer.
                using (var cs = new GZipStream(ms, CompressionMode.Compress, true))
                {
                    BinaryFormatter scSerializer = new BinaryFormatter();
                    scSerializer.Serialize(cs, obj);
                }

                return ms.ToArray();
            }
        }
        public object Descomprimir(byte[] data)
        {
            using (var ms = new MemoryStream(data))
            {
                using (var cs = new GZipStream(ms, CompressionMode.Decompress, true))
                {
                    BinaryFormatter scSerializer = new BinaryFormatter { Binder = new MELVATIA.Seguridad.PresentacionMVC.Componentes.EnlazadorTiposPermitidos() };
                    return scSerializer.Deserialize(cs);
                }
            }
        }
    }
}
