/*
 * Checks MelvatiaAdministradorErrores (the message text chosen for each code, the XML error log
 * written only when allowed, and the number taken from SQL errors) and
 * MelvatiaAdministraTransacciones.Enviar. The Enviar test stands up an in-process WCF service at
 * the address configured for the client and records the arguments it receives. Tests that change
 * appSettings do so under Configuracion.Bloqueo and restore the values before releasing it.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Threading.Tasks;
using System.Xml.Linq;
using MELVATIA.Seguridad.AdministraErrores;
using MELVATIA.Seguridad.BitacoraTransacciones;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Servicios.Interfaces;
using Xunit;

namespace MELVATIA.Seguridad.Tests
{
    public class ErroresYTransaccionesTests
    {
        /// <summary>
        /// Throws and catches, so the logged exception has a real stack trace. The test at
        /// RegistrarErrorConExcepcionNoLanzadaUsaElRespaldo covers an exception that was never
        /// thrown.
        /// </summary>
        private static IMensaje Registrar(TiposMensaje codigo, IBitacora bitacora)
        {
            try
            {
                throw new InvalidOperationException("boom");
            }
            catch (Exception ex)
            {
                return MelvatiaAdministradorErrores.RegistrarError(new MelvatiaUsuario { Bitacora = bitacora }, new MelvatiaMensaje { Codigo = codigo }, ex, "Pruebas");
            }
        }

        [Fact]
        public void RegistrarErrorSinServicioDaElTextoDelCodigoYGuardaXmlSoloConPermiso()
        {
            // A fresh, empty folder per run makes the file counts exact.
            string ruta = Path.Combine(Path.GetTempPath(), "errores-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(ruta);
            MelvatiaBitacora bitacora = new MelvatiaBitacora { Aplicacion = "SIAP", Entidad = 3, Usuario = 7 };
            lock (Configuracion.Bloqueo)
            {
                Configuracion.Fijar("RutaError", ruta);
                IMensaje mensaje = Registrar(TiposMensaje.Estandar, bitacora);
                Assert.Equal(TiposMensaje.Estandar, mensaje.Codigo);
                Assert.Equal("No se pudo completar la operación. Por favor intente más tarde.", mensaje.Descripcion);
                // Nothing is written while PermisoGuardaXmlError is not "true".
                Assert.Empty(Directory.GetFiles(ruta));

                Configuracion.Fijar("PermisoGuardaXmlError", "true");
                // Eight concurrent registrations must all end up as Error elements in one single
                // file, so no entry may be lost or split into a second file.
                Parallel.For(0, 8, i => Registrar(TiposMensaje.ExcepcionNoControlada, bitacora));
                // Turned back off before the lock is released, so other tests never run with the
                // permission on.
                Configuracion.Fijar("PermisoGuardaXmlError", "false");
            }
            XElement[] errores = XDocument.Load(Directory.GetFiles(ruta).Single()).Root.Elements("Error").ToArray();
            Assert.Equal(8, errores.Length);
            XElement error = errores[0];
            Assert.Equal("SIAP", (string)error.Element("Cod_Sistema"));
            // Cod_Sistema and Nom_Usuario come from the bitacora's Aplicacion and Usuario. The
            // bitacora's Entidad 3 does not appear in the checked fields.
            Assert.Equal("1", (string)error.Element("Cod_Recurso"));
            Assert.Equal("7", (string)error.Element("Nom_Usuario"));
            Assert.Equal("boom", (string)error.Element("Des_Mensaje_Error"));
            Assert.Equal("ExcepcionNoControlada", (string)error.Element("Cod_Error_Interno"));
        }

        [Fact]
        public void RegistrarErrorConExcepcionNoLanzadaUsaElRespaldo()
        {
            IEntidad entidad = new MelvatiaUsuario { Bitacora = new MelvatiaBitacora { Aplicacion = "SIAP", Entidad = 3, Usuario = 7 } };
            // An exception that was never thrown still gives the generic Estandar text.
            IMensaje mensaje = MelvatiaAdministradorErrores.RegistrarError(entidad, new MelvatiaMensaje { Codigo = TiposMensaje.Estandar }, new InvalidOperationException("sin lanzar"), "Pruebas");
            Assert.Equal("No se pudo completar la operación. Por favor intente más tarde.", mensaje.Descripcion);
            // The throwing variant carries the same code inside MelvatiaExcepcion.Mensaje.
            MelvatiaExcepcion excepcion = Assert.Throws<MelvatiaExcepcion>(() => MelvatiaAdministradorErrores.RegistrarErrorLanzarExcepcion(entidad, new MelvatiaMensaje { Codigo = TiposMensaje.Estandar }, new InvalidOperationException("sin lanzar"), "Pruebas"));
            Assert.Equal(TiposMensaje.Estandar, excepcion.Mensaje.Codigo);
        }

        [Fact]
        public void RegistrarErrorSinBitacoraNoRegistraYDaElMensajeGeneral()
        {
            // Without a bitacora nothing is logged, and the message falls back to the general
            // internal-error text.
            IMensaje mensaje = Registrar(TiposMensaje.Error, null);
            Assert.Equal(TiposMensaje.Error, mensaje.Codigo);
            Assert.StartsWith("Ha ocurrido un error interno.", mensaje.Descripcion);
        }

        [Fact]
        public void ObtenerCodigoErrorTomaElNumeroSoloDeErroresSql()
        {
            // SqlError and SqlException have no public constructors, so a real SqlException
            // carrying error 2627 is built through their non-public members.
            SqlErrorCollection errores = (SqlErrorCollection)Activator.CreateInstance(typeof(SqlErrorCollection), true);
            object error = typeof(SqlError).GetConstructors(BindingFlags.NonPublic | BindingFlags.Instance).First(c => c.GetParameters().Length == 8)
                .Invoke(new object[] { 2627, (byte)1, (byte)14, "bd", "duplicado", "proc", 1, null });
            typeof(SqlErrorCollection).GetMethod("Add", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(errores, new[] { error });
            Exception sql = (Exception)typeof(SqlException).GetMethod("CreateException", BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(SqlErrorCollection), typeof(string) }, null)
                .Invoke(null, new object[] { errores, "1" });

            // A SqlException yields its own number. Any other exception yields the default passed
            // in, 50000.
            Assert.Equal(2627, MelvatiaAdministradorErrores.ObtenerCodigoError(sql, 50000));
            Assert.Equal(50000, MelvatiaAdministradorErrores.ObtenerCodigoError(new Exception(), 50000));
        }

        /// <summary>
        /// ServiceHost only accepts a ready-made instance when the service runs in single-instance
        /// mode. That is also what lets the test read Recibido from the same object the host used.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        private class ServicioTransacciones : IMelvatiaWcfTransaccion
        {
            public object[] Recibido;

            /// <summary>
            /// Only this operation is expected to be called. The others throw so that any other
            /// call makes the test fail.
            /// </summary>
            public void AdministrarExterna(IEntidad iEntidad, int accion, string operacion, IRecurso recurso, string entidadSerializada)
            {
                Recibido = new object[] { iEntidad, accion, operacion, recurso, entidadSerializada };
            }

            public void Administrar(IEntidad iEntidad, int accion, string operacion, IRecurso recurso) { throw new NotSupportedException(); }
            public System.Collections.Generic.List<ITransaccion> Consultar(ITransaccion t, DateTime? inicio, DateTime? fin) { throw new NotSupportedException(); }
            public ITransaccion ConsultarDetalleTransaccion(ITransaccion t) { throw new NotSupportedException(); }
        }

        [Fact]
        public void EnviarRegistraLaTransaccionEnElServicioConSusArgumentos()
        {
            ClientSection cliente = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            // Listening at the address configured for the client makes Enviar reach this
            // in-process service. Single fails unless exactly one endpoint uses this contract.
            Uri direccion = cliente.Endpoints.Cast<ChannelEndpointElement>().Single(e => e.Contract.EndsWith("IMelvatiaWcfTransaccion")).Address;
            ServicioTransacciones servicio = new ServicioTransacciones();
            ServiceHost anfitrion = new ServiceHost(servicio);
            anfitrion.AddServiceEndpoint(typeof(IMelvatiaWcfTransaccion), new BasicHttpBinding(), direccion).Behaviors.Add(new HospedajeMono.TiposContratoWcf());
            anfitrion.Open();
            try
            {
                IEntidad entidad = new MelvatiaEntidad { Bitacora = new MelvatiaBitacora { Aplicacion = "SIAP", Usuario = 7 } };
                MelvatiaAdministraTransacciones.Enviar(entidad, (int)MelvatiaTransaccion.ACCIONES.Consultar, "Denuncias.Consultar", new MelvatiaRecurso { CodigoRecurso = 12 }, "<Denuncia/>");
            }
            finally
            {
                // Closed in finally so the address is released even if Enviar throws.
                anfitrion.Close();
            }
            Assert.Equal("SIAP", ((IEntidad)servicio.Recibido[0]).Bitacora.Aplicacion);
            // (int)MelvatiaTransaccion.ACCIONES.Consultar is expected to arrive as 4.
            Assert.Equal(4, servicio.Recibido[1]);
            Assert.Equal("Denuncias.Consultar", servicio.Recibido[2]);
            Assert.Equal(12, ((IRecurso)servicio.Recibido[3]).CodigoRecurso);
            Assert.Equal("<Denuncia/>", servicio.Recibido[4]);
        }
    }
}
