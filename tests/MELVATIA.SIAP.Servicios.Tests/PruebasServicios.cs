/*
 * Calls the service classes inside the host through AnfitrionWeb.Ejecutar. Each test's lambda
 * gathers everything it checks into a string or a plain array, and the assertions run after En
 * returns. Entities are stamped with a bitacora through Con before each call, compressed results
 * are unpacked with Descomprimir, and alert rows are checked in SIA_SEGURIDAD. Two tests change
 * PermiteCacheServicios through Fijar and clear the "Alertas" cache key first, because both the
 * setting and the cache outlive a single test.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using HospedajeMono;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.ManejadorCache;
using MELVATIA.Seguridad.ManejadorDependencias;
using MELVATIA.SIAP.AccesoDatos.Tests;
using MELVATIA.SIAP.Entidades;
using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.SIAP.LogicaNegocios.Interfaces;
using MELVATIA.SIAP.Servicios.Interfaces;
using MELVATIA.SIAP.Servicios.Utilitarios;
using MySqlConnector;
using Xunit;

namespace MELVATIA.SIAP.Servicios.Tests
{
    /// <summary>
    /// Pruebas de los servicios de MELVATIA.SIAP.Servicios (y las reglas de MELVATIA.SIAP.LogicaNegocios) como los arma el host, contra las bases de basedatos/instalar.sh
    /// </summary>
    public class PruebasServicios
    {
        /// <summary>
        /// Base address that the SOAP test appends "SIAWcfParametroGeneral.svc" to.
        /// </summary>
        private static readonly string UrlServicios = ConfigurationManager.AppSettings["UrlServicios"];

        /// <summary>
        /// The text expected both in a failed alert's exception message and in a fault's Reason.
        /// </summary>
        private static readonly string ErrorInterno = TiposMensajeControlado.Error + "Error en la ejecución de función.";

        /// <summary>
        /// dato becomes the lambda's argument, which only the SOAP test uses (for the URL).
        /// </summary>
        private static object En(Func<string, object> accion, string dato = null)
        {
            return AnfitrionWeb.Ejecutar(accion, dato);
        }

        /// <summary>
        /// Sets the bitacora to user 1 and returns the same instance so it can be built inline as a
        /// call argument.
        /// </summary>
        private static T Con<T>(T entidad) where T : IEntidad
        {
            entidad.Bitacora = new MelvatiaBitacora { Usuario = 1 };
            return entidad;
        }

        /// <summary>
        /// A wrong T fails with InvalidCastException rather than returning null.
        /// </summary>
        private static T Descomprimir<T>(byte[] datos)
        {
            return (T)new ComprimirDescomprimir().Descomprimir(datos);
        }

        private static string Valor(string consulta, object valor)
        {
            using (MySqlConnection conexion = new MySqlConnection(ConfigurationManager.ConnectionStrings["SIA_SEGURIDAD"].ConnectionString))
            {
                conexion.Open();
                MySqlCommand comando = new MySqlCommand(consulta, conexion);
                comando.Parameters.AddWithValue("@valor", valor);
                return Convert.ToString(comando.ExecuteScalar());
            }
        }

        /// <summary>
        /// AppSettings is read-only at runtime. Clearing the non-public IsReadOnly flag on
        /// NameObjectCollectionBase lets the value be replaced in memory. The change lasts until it
        /// is set again, which is why the test that disables the cache re-enables it.
        /// </summary>
        private static void Fijar(string llave, string valor)
        {
            NameValueCollection valores = ConfigurationManager.AppSettings;
            typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(valores, false, null);
            valores[llave] = valor;
        }

        private static MelvatiaNotificacion Alerta(params IAdjunto[] adjuntos)
        {
            // The random Asunto lets FallaAlRegistrar count exactly this alert's rows. The
            // duplicate 2 in "1,2,2" checks that recipients are stored without repeats.
            MelvatiaNotificacion alerta = Con(new MelvatiaNotificacion { Asunto = Guid.NewGuid().ToString("N"), Mensaje = "Mensaje", Destinatario = "1,2,2", IndicadorEnvio = false, Adjuntos = adjuntos.ToList() });
            alerta.Sistema = new MelvatiaSistema { CodigoSistema = 1 };
            alerta.TipoNotificacion = new MelvatiaValorCatalogo { CodigoValor = 40 };
            return alerta;
        }

        /// <summary>
        /// Only the size matters. The name is empty and the bytes are all zero.
        /// </summary>
        private static IAdjunto SinNombre(int bytes)
        {
            return new MelvatiaAdjunto { NombreAdjunto = "", ImagenAdjunto = new byte[bytes] };
        }

        /// <summary>
        /// Returns null when registration succeeds. On MelvatiaExcepcion it returns the message,
        /// "|" and the count of alerts with this subject, so "|0" means nothing was left behind.
        /// </summary>
        private static string FallaAlRegistrar(MelvatiaNotificacion alerta)
        {
            try
            {
                ContenedorTipos.ObtenerInstancia<ILnMELVATIASeguridad>().AdministrarAlertas(alerta);
                return null;
            }
            catch (MelvatiaExcepcion excepcion)
            {
                return excepcion.Message + "|" + Valor("SELECT COUNT(*) FROM Alerta WHERE Asunto = @valor", alerta.Asunto);
            }
        }

        private static IConfiguracionAlerta AlertaTramite()
        {
            // Single fails unless exactly one configuration matches the TramiteDenuncia code.
            return new SIAWcfConfiguracionAlertas().ConsultarAlertasEnvioCorreo(Con(new SIAConfiguracionAlerta { CodigoAlerta = (int)Notificaciones.TramiteDenuncia })).Single();
        }

        [Fact]
        public void Denuncia_se_inserta_y_se_consulta_por_su_numero()
        {
            object[] resultado = (object[])En(_ =>
            {
                SIAWcfDenuncias servicio = new SIAWcfDenuncias();
                string referencia = Guid.NewGuid().ToString("N");
                // The number returned in DatosObjeto is the key for the lookup that follows. A new
                // denuncia is expected to start in the "Para trámite" state.
                IMensajeSia mensaje = servicio.InsertarDenuncia(Con(new SIADenuncia { IndicadorAnonima = true, FechaDenuncia = DateTime.Now, Referencia = referencia, Detalle = "Detalle" }));
                IDenuncia denuncia = Descomprimir<IDenuncia>(servicio.ConsultarDenuncia(Con(new SIADenuncia { NumeroDenuncia = (string)mensaje.DatosObjeto })));
                return new object[] { mensaje.Codigo, denuncia.Referencia == referencia, denuncia.EstadoDenuncia.DescripcionCampoCodificado };
            });

            Assert.Equal(new object[] { SIAMensaje.Tiposmensaje.EXITOSO, true, "Para trámite" }, resultado);
        }

        [Fact]
        public void Consultas_de_funcionarios()
        {
            object[] resultado = (object[])En(_ =>
            {
                SIAWcfExpedienteFuncionario servicio = new SIAWcfExpedienteFuncionario();
                return new object[]
                {
                    Descomprimir<IExpedienteFuncionario>(servicio.ConsultarDestinatariosActivos()).FuncionariosXML,
                    Descomprimir<List<IExpedienteFuncionario>>(servicio.ConsultarFuncionariosACargo(Con(new SIAExpedienteFuncionario { CodigoUsuario = 2 }))).Select(f => f.NombreFuncionario).ToArray()
                };
            });

            Assert.Contains("<Nombre>Ana Mora Solano</Nombre>", (string)resultado[0]);
            // The officials under user 2 are expected to be exactly Juan and Laura, in that order.
            Assert.Equal(new[] { "Juan", "Laura" }, resultado[1]);
        }

        [Fact]
        public void Alerta_con_adjuntos_guarda_destinatarios_en_XML_sin_repetir_y_sistema()
        {
            string[] resultado = (string[])En(_ =>
            {
                SIAWcfMELVATIASeguridad servicio = new SIAWcfMELVATIASeguridad();
                // AdministrarAlertas returns the new alert code as a string, which the queries
                // below bind as @valor.
                string codigo = servicio.AdministrarAlertas(Alerta(new MelvatiaAdjunto { NombreAdjunto = "a.txt", ImagenAdjunto = new byte[] { 1 } }, new MelvatiaAdjunto { NombreAdjunto = "b.txt", ImagenAdjunto = new byte[] { 2 } }));
                return new[]
                {
                    Valor("SELECT Destinatarios FROM Alerta WHERE Codigo_Alerta = @valor", codigo),
                    Valor("SELECT COUNT(*) FROM Adjunto_Alerta WHERE Codigo_Alerta = @valor", codigo),
                    servicio.ObtenerSistema(Con(new MelvatiaSistema { CodigoSistema = 1 })).NombreSistema
                };
            });

            // The recipients come back as XML, with user 2 listed once even though it was sent
            // twice. Both attachments are stored, and system 1 resolves to "SIAP".
            Assert.Equal(new[] { "<Usuarios><MelvatiaUsuario><CodigoUsuario>1</CodigoUsuario></MelvatiaUsuario><MelvatiaUsuario><CodigoUsuario>2</CodigoUsuario></MelvatiaUsuario></Usuarios>", "2", "SIAP" }, resultado);
        }

        [Fact]
        public void Adjuntos_que_suman_TamanoMaximoAdjuntos_se_rechazan_y_con_un_byte_menos_pasan()
        {
            // 5 << 20 is 5,242,880 bytes, so the first pair totals 10,485,760 and is expected to
            // be refused with nothing saved. The second pair totals 10,485,759 and is expected to
            // register.
            string[] resultado = (string[])En(_ => new[]
            {
                FallaAlRegistrar(Alerta(SinNombre(5 << 20), SinNombre(5 << 20))),
                FallaAlRegistrar(Alerta(SinNombre(5 << 20), SinNombre((5 << 20) - 1)))
            });

            Assert.Equal(new[] { ErrorInterno + "|0", null }, resultado);
        }

        [Fact]
        public void Adjunto_que_no_se_inserta_deshace_la_alerta()
        {
            // A 301-character name makes the second attachment fail to insert, and the "|0" count
            // shows that the alert row itself was rolled back as well.
            string resultado = (string)En(_ => FallaAlRegistrar(Alerta(new MelvatiaAdjunto { NombreAdjunto = "a.txt", ImagenAdjunto = new byte[] { 1 } }, new MelvatiaAdjunto { NombreAdjunto = new string('x', 301), ImagenAdjunto = new byte[] { 2 } })));

            Assert.Equal(ErrorInterno + "|0", resultado);
        }

        [Fact]
        public void Con_cache_la_primera_consulta_guarda_todas_las_alertas_y_la_siguiente_sale_del_cache()
        {
            object[] resultado = (object[])En(_ =>
            {
                // Removing the key first forces the first lookup to the database, so it is the
                // call that fills the cache.
                MelvatiaServicioCache.RemoverDeCache("Alertas");
                AlertaTramite();
                List<IConfiguracionAlerta> guardadas = MelvatiaServicioCache.ObtenerDeCache<List<IConfiguracionAlerta>>("Alertas");
                // Changing the cached object and then seeing "Del cache" from the next lookup
                // shows that the second call served the cached instances without querying again.
                guardadas.Single(a => a.CodigoAlerta == (int)Notificaciones.TramiteDenuncia).Asunto = "Del cache";
                return new object[] { guardadas.Count > 1, AlertaTramite().Asunto };
            });

            Assert.Equal(new object[] { true, "Del cache" }, resultado);
        }

        [Fact]
        public void Sin_cache_la_consulta_va_a_la_base_y_no_guarda()
        {
            object[] resultado = (object[])En(_ =>
            {
                MelvatiaServicioCache.RemoverDeCache("Alertas");
                Fijar("PermiteCacheServicios", "false");
                // With the cache off, the subject comes straight from the database as the raw
                // template with its {numeroDenuncia} placeholder.
                string asunto = AlertaTramite().Asunto;
                // Restored before returning, because the setting persists for later tests.
                Fijar("PermiteCacheServicios", "true");
                return new object[] { asunto, MelvatiaServicioCache.ObtenerDeCache<List<IConfiguracionAlerta>>("Alertas") == null };
            });

            Assert.Equal(new object[] { "Denuncia {numeroDenuncia} para trámite", true }, resultado);
        }

        [Fact]
        public void MelvatiaExcepcion_llega_como_FaultException_de_IMensajeSia()
        {
            string resultado = (string)En(_ =>
            {
                try
                {
                    // EstadoDenuncia = null is what the test relies on to make the lookup fail
                    // inside the service.
                    new SIAWcfDenuncias().ConsultarDenuncia(Con(new SIADenuncia { NumeroDenuncia = "DEN-2025-00001", EstadoDenuncia = null }));
                    return null;
                }
                catch (FaultException<IMensajeSia> falla)
                {
                    // The reason text is what reaches the caller from the MelvatiaExcepcion.
                    return falla.Reason.ToString();
                }
            });

            Assert.Equal(ErrorInterno, resultado);
        }

        [Fact]
        public void Detalles_de_un_campo_codificado()
        {
            int?[] codigos = (int?[])En(_ => new SIAWcfDetalleCampoCodificado().ConsultarDetallePorCampoCodificado(Con(new SIADetalleCampoCodificado { CodigoCampoCodificado = (int)CamposCodificados.TiposIdentificacion })).Select(d => d.Codigo).ToArray());

            // The identification-type catalog is expected to hold these four codes, in this order.
            Assert.Equal(new int?[] { 11, 12, 13, 229 }, codigos);
        }

        [Fact]
        public void Texto_de_encabezado_de_reportes()
        {
            string texto = (string)En(_ => new SIAWcfConfiguracionTextos().ConsultarConfiguracionTexto(Con(new SIAConfiguracionTexto { CodigoTexto = (int)ConfiguracionTextos.EncabezadoReportes, IndicadorActivo = true })).Single().Texto);

            Assert.Contains("{Entidad}", texto);
        }

        [Fact]
        public void Imagen_de_encabezado_de_reportes()
        {
            string extension = (string)En(_ => Descomprimir<IConfiguracionImagenes>(new SIAWcfConfiguracionImagenes().ObtenerConfiguracionImagenes(Con(new SIAConfiguracionImagen { CodigoImagen = (int)ImagenesReporte.Encabezado }))).Formato.Extension);

            Assert.Equal("png", extension);
        }

        [Fact]
        public void Documentos_de_una_denuncia()
        {
            string nombre = (string)En(_ => Descomprimir<List<IDocumentoDenuncia>>(new SIAWcfDocumentosDenuncia().ConsultarDocsDenuncias(Con(new SIADocumentoDenuncia { CodigoDenuncia = 1 }))).Single().NombreArchivo);

            // The name follows the pattern checked by the SOAP test: "DEN-2025-00001", "_",
            // document number 1, "_", the description "Detalle de las fechas", then ".txt".
            Assert.Equal("DEN-2025-00001_1_Detalle de las fechas.txt", nombre);
        }

        [Fact]
        public void El_host_iniciado_responde_una_llamada_SOAP_desde_la_base()
        {
            // Unlike the other tests, this one goes over real SOAP to the running host on a basic
            // HTTP binding rather than calling the class directly. The entity is sent without a
            // bitacora.
            string valor = (string)En(url =>
            {
                ChannelFactory<ISIAWcfParametroGeneral> fabrica = new ChannelFactory<ISIAWcfParametroGeneral>(new BasicHttpBinding(), url + "SIAWcfParametroGeneral.svc");
                fabrica.Endpoint.Behaviors.Add(new TiposContratoWcf());
                return fabrica.CreateChannel().ConsultarParametroGeneral(new SIAParametroGeneral { CodigoParametroGeneral = (int)ParametrosGenerales.EstructuraNombreArchivoDenuncia }).Single().Valor;
            }, UrlServicios);

            Assert.Equal("{NumeroDenuncia}_{NumeroDocumento}_{DescripcionArchivo}", valor);
        }
    }
}
