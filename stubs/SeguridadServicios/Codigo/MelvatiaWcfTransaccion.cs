// Sustituto (stand-in) de la bitacora de transacciones MELVATIA Seguridad (IMelvatiaWcfTransaccion): guarda en memoria
// cada transaccion (bitacora y recurso) con su fecha y la escribe en la salida del servidor.
using System;
using System.Collections.Generic;
using System.Linq;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Servicios.Interfaces;

namespace MELVATIA.Seguridad.Servicios
{
    public class MelvatiaWcfTransaccion : IMelvatiaWcfTransaccion
    {
        public void AdministrarExterna(IEntidad iEntidad, int accion, string operacion, IRecurso recurso, String entidadSerializada)
        {
            lock (Datos.Transacciones)
                Datos.Transacciones.Add(Tuple.Create(DateTime.Now, new MelvatiaTransaccion { Bitacora = iEntidad.Bitacora, Recurso = recurso?.CodigoRecurso }));
            Console.WriteLine("Transaccion {0} {1} del recurso {2}: {3}", accion, operacion, recurso?.CodigoRecurso, entidadSerializada);
        }

        public List<ITransaccion> Consultar(ITransaccion Itransaccion, DateTime? fechaInicio, DateTime? fechaFinal)
        {
            lock (Datos.Transacciones)
                return Datos.Transacciones.Where(t => (fechaInicio == null || t.Item1 >= fechaInicio) && (fechaFinal == null || t.Item1 <= fechaFinal))
                    .Select(t => (ITransaccion)t.Item2).ToList();
        }

        public void Administrar(IEntidad iEntidad, int accion, string operacion, IRecurso recurso) => throw new NotSupportedException();
        public ITransaccion ConsultarDetalleTransaccion(ITransaccion Itransaccion) => throw new NotSupportedException();
    }
}
