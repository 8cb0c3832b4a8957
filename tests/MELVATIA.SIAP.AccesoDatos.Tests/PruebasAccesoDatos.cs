/*
 * Integration tests that call the SIAP data-access classes directly against the SIA and
 * SIA_SEGURIDAD databases. Query methods return compressed byte arrays, which Descomprimir turns
 * back into entities. Contar then runs raw COUNT queries on SIA_SEGURIDAD to confirm side effects
 * in the Transaccion, Error, Adjunto_Alerta and Alerta tables. Every entity passed in is first
 * stamped by ConBitacora, and the alert query runs inside AnfitrionWeb's hosted request. Several
 * tests depend on seeded rows: denuncia 1 (DEN-2025-00001), system 1, resource REC4231 and the
 * file-name parameter. Most tests insert new rows on each run and leave them in place.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.SIAP.AccesoDatos;
using MELVATIA.SIAP.AccesoDatos.Utilitarios;
using MELVATIA.SIAP.Entidades;
using MELVATIA.SIAP.Entidades.Interfaces;
using MySqlConnector;
using Xunit;

namespace MELVATIA.SIAP.AccesoDatos.Tests
{
    /// <summary>
    /// Pruebas de MELVATIA.SIAP.AccesoDatos contra las bases SIA y SIA_SEGURIDAD cargadas por basedatos/instalar.sh
    /// </summary>
    public class PruebasAccesoDatos
    {
        /// <summary>
        /// Sets a log entry with user 1 and returns the same instance, so it can wrap an object
        /// initializer inline.
        /// </summary>
        private static T ConBitacora<T>(T entidad) where T : IEntidad
        {
            entidad.Bitacora = new MelvatiaBitacora { Usuario = 1 };
            return entidad;
        }

        /// <summary>
        /// Decompresses with ComprimirDescomprimir and casts the result; if T does not match the
        /// stored object, the cast throws InvalidCastException.
        /// </summary>
        private static T Descomprimir<T>(byte[] datos)
        {
            return (T)new ComprimirDescomprimir().Descomprimir(datos);
        }

        private static long Contar(string consulta, object valor = null)
        {
            using (MySqlConnection conexion = new MySqlConnection(ConfigurationManager.ConnectionStrings["SIA_SEGURIDAD"].ConnectionString))
            {
                conexion.Open();
                MySqlCommand comando = new MySqlCommand(consulta, conexion);
                comando.Parameters.AddWithValue("@valor", valor);
                return Convert.ToInt64(comando.ExecuteScalar());
            }
        }

        /// <summary>
        /// Relies on a new SIADenuncia already holding a Denunciante with a TipoIdentificacion;
        /// otherwise the assignments below would throw. The denunciante data is filled in even when
        /// anonima is true.
        /// </summary>
        private static SIADenuncia NuevaDenuncia(bool anonima)
        {
            SIADenuncia denuncia = ConBitacora(new SIADenuncia());
            denuncia.IndicadorAnonima = anonima;
            denuncia.FechaDenuncia = DateTime.Now;
            // The GUID gives each run a distinct reference, so repeated runs do not collide with
            // earlier rows.
            denuncia.Referencia = "Prueba " + Guid.NewGuid().ToString("N");
            denuncia.Detalle = "Detalle de prueba";
            denuncia.Denunciante.TipoIdentificacion.Codigo = (int)TiposIdentificacion.CedulaResidencia;
            denuncia.Denunciante.Identificacion = "155800001234";
            denuncia.Denunciante.Nombre = "Pedro";
            denuncia.Denunciante.Apellidos = "Pérez Soto";
            return denuncia;
        }

        [Fact]
        public void Denuncia_con_denunciante_se_consulta_por_su_numero_y_deja_bitacora()
        {
            SIAAdDenuncias datos = new SIAAdDenuncias();
            // The result message carries the generated number in DatosObjeto and the numeric code
            // in Datos, which is parsed with int.Parse below.
            IMensajeSia mensaje = datos.InsertarDenuncia(NuevaDenuncia(false));
            Assert.Equal(SIAMensaje.Tiposmensaje.EXITOSO, mensaje.Codigo);
            // Taken before the query, so the final assertion proves that exactly one Transaccion
            // row is written per ConsultarDenuncia call.
            long transacciones = Contar("SELECT COUNT(*) FROM Transaccion WHERE Operacion = 'SIAAdDenuncias.ConsultarDenuncia'");

            SIADenuncia consulta = ConBitacora(new SIADenuncia { NumeroDenuncia = (string)mensaje.DatosObjeto, Recurso = 4231 });
            IDenuncia denuncia = Descomprimir<IDenuncia>(datos.ConsultarDenuncia(consulta));
            IDenunciante denunciante = Descomprimir<IDenunciante>(datos.ConsultarDenunciante(ConBitacora(new SIADenunciante { CodigoDenuncia = int.Parse(mensaje.Datos) })));

            Assert.StartsWith("Prueba ", denuncia.Referencia);
            // A newly inserted denuncia is expected to start in the "Para trámite" state.
            Assert.Equal("Para trámite", denuncia.EstadoDenuncia.DescripcionCampoCodificado);
            Assert.Equal("Pérez Soto", denunciante.Apellidos);
            Assert.Equal((int)TiposIdentificacion.CedulaResidencia, denunciante.CodigoTipoIdentificacion);
            Assert.Equal(transacciones + 1, Contar("SELECT COUNT(*) FROM Transaccion WHERE Operacion = 'SIAAdDenuncias.ConsultarDenuncia'"));
        }

        [Fact]
        public void Denuncia_anonima_se_registra_sin_denunciante_y_se_finaliza()
        {
            SIAAdDenuncias datos = new SIAAdDenuncias();
            SIADenuncia nueva = NuevaDenuncia(true);
            IMensajeSia mensaje = datos.InsertarDenuncia(nueva);

            // Relies on InsertarDenuncia writing NumeroDenuncia back into nueva; the search by
            // that number must match exactly one row.
            List<IDenuncia> denuncias = Descomprimir<List<IDenuncia>>(datos.ConsultarDenunciaNotificacion(ConBitacora(new SIADenuncia { NumeroDenuncia = nueva.NumeroDenuncia })));

            Assert.True(denuncias.Single().IndicadorAnonima);
            // An anonymous denuncia comes back without a funcionario name in RegistradoPor.
            Assert.Null(denuncias.Single().RegistradoPor.NombreFuncionario);
            Assert.Equal(SIAMensaje.Tiposmensaje.EXITOSO, datos.FinalizarDenuncia(nueva).Codigo);
        }

        [Fact]
        public void Documento_de_denuncia_se_agrega_actualiza_desactiva_lista_y_elimina()
        {
            // The steps run in a fixed order: insert, rename, deactivate, list, fetch and delete.
            // Each later step needs the code that InsertarDocumento wrote back into documento.
            SIADenuncia denuncia = NuevaDenuncia(true);
            new SIAAdDenuncias().InsertarDenuncia(denuncia);
            SIAAdDocumentosDenuncia datos = new SIAAdDocumentosDenuncia();
            SIADocumentoDenuncia documento = ConBitacora(new SIADocumentoDenuncia { CodigoDenuncia = denuncia.CodigoDenuncia, DescripcionArchivo = "Pruebas", Archivo = new byte[] { 65, 66 } });
            documento.Formato.CodigoFormato = 7;

            IMensajeSia insercion = datos.InsertarDocumento(documento);
            // The name follows the template asserted in the parameters test. For number N,
            // document 1 and description Pruebas, the expected value is "(1, N_1_Pruebas.txt)".
            Assert.Equal("(1, " + denuncia.NumeroDenuncia + "_1_Pruebas.txt)", insercion.DatosObjeto);
            documento.DescripcionArchivo = "Fechas";
            documento.IndicadorActivo = true;
            // Archivo is null for the update, yet the fetch below still returns {65, 66}. This
            // shows that the update renames the file (to N_1_Fechas.txt) without replacing the
            // stored bytes.
            documento.Archivo = null;
            Assert.Equal(SIAMensaje.Tiposmensaje.EXITOSO, datos.ActualizarDocumento(documento).Codigo);
            documento.IndicadorActivo = false;
            Assert.Equal(SIAMensaje.Tiposmensaje.EXITOSO, datos.ActualizarIndActivo(documento).Codigo);

            // Lists by denuncia and includes the deactivated document; Single holds because the
            // denuncia is new.
            IDocumentoDenuncia listado = Descomprimir<List<IDocumentoDenuncia>>(datos.ConsultarDocsDenuncias(documento)).Single();
            IDocumentoDenuncia guardado = Descomprimir<IDocumentoDenuncia>(datos.ObtenerDocumentoDenuncia(ConBitacora(new SIADocumentoDenuncia { CodigoDocumentoDenuncia = documento.CodigoDocumentoDenuncia })));
            Assert.Equal(denuncia.NumeroDenuncia + "_1_Fechas.txt", listado.NombreArchivo);
            Assert.False(listado.IndicadorActivo);
            Assert.Equal(new byte[] { 65, 66 }, guardado.Archivo);

            Assert.Equal(SIAMensaje.Tiposmensaje.EXITOSO, datos.EliminarDocumento(documento).Codigo);
            // After deletion the listing for that denuncia is empty, not just filtered to inactive
            // rows.
            Assert.Empty(Descomprimir<List<IDocumentoDenuncia>>(datos.ConsultarDocsDenuncias(documento)));
        }

        [Fact]
        public void Datos_del_informe_traen_denuncia_y_documentos()
        {
            // Reads seeded denuncia 1; DatosReporteXML is checked as raw XML text.
            IDenuncia informe = Descomprimir<IDenuncia>(new SIAAdDenuncias().ObtenerDatosInformeDefecto(ConBitacora(new SIADenuncia { CodigoDenuncia = 1 })));
            List<IDocumentoDenuncia> documentos = Descomprimir<List<IDocumentoDenuncia>>(new SIAAdDocumentosDenuncia().ObtenerDocumentosInformeDefecto(ConBitacora(new SIADocumentoDenuncia { CodigoDenuncia = 1 })));

            Assert.Contains("<NumDenuncia>DEN-2025-00001</NumDenuncia>", informe.DatosReporteXML);
            Assert.Contains("<Nombre>María</Nombre>", informe.DatosReporteXML);
            Assert.Equal("txt", documentos.Single().Formato.Extension);
        }

        [Fact]
        public void Parametros_generales_se_filtran_por_tipo_y_vigencia()
        {
            // Filters by code, type Cadena and a vigencia date. With today's date the seeded row
            // is found; with 2020-01-01 nothing matches.
            SIAParametroGeneral parametro = ConBitacora(new SIAParametroGeneral { CodigoParametroGeneral = (int)ParametrosGenerales.EstructuraNombreArchivoDenuncia, FechaInicioVigencia = DateTime.Today });
            parametro.TipoParametro = new SIADetalleCampoCodificado { CodigoDetalle = (int)TiposParametros.Cadena };

            IParametroGeneral resultado = new SIAAdParametroGeneral().ConsultarParametrosGenerales(parametro).Single();

            Assert.Equal("{NumeroDenuncia}_{NumeroDocumento}_{DescripcionArchivo}", resultado.Valor);
            Assert.Equal("Denuncias", resultado.Modulo.Descripcion);
            parametro.FechaInicioVigencia = new DateTime(2020, 1, 1);
            Assert.Empty(new SIAAdParametroGeneral().ConsultarParametrosGenerales(parametro));
        }

        [Fact]
        public void Sistema_y_recursos_autorizados()
        {
            // Both calls use seeded data: system 1 is named SIAP, and resource REC4231 has parent
            // 4227.
            ISistema sistema = new SIAAdMELVATIASeguridad().ObtenerSistema(ConBitacora(new MelvatiaSistema { CodigoSistema = 1 }));
            List<IRecurso> recursos = Descomprimir<List<IRecurso>>(new SIAAdMELVATIASeguridad().ObtenerRecursosAutorizadosPorConsecutivo(ConBitacora(new MelvatiaSistema { CodigoSistema = 1 }), new MelvatiaRecurso { ConsecutivoRecurso = "REC4231" }));

            Assert.Equal("SIAP", sistema.NombreSistema);
            Assert.Equal(4227, recursos.Single().RecursoPadre.CodigoRecurso);
        }

        [Fact]
        public void Alerta_con_adjunto_y_alerta_anonima()
        {
            SIAAdMELVATIASeguridad datos = new SIAAdMELVATIASeguridad();
            // The query runs through AnfitrionWeb.Ejecutar, inside the hosted ASP.NET application
            // with an HttpContext; the lambda ignores its string argument. The result must hold
            // exactly one active alert of this type.
            List<IConfiguracionAlerta> alertas = (List<IConfiguracionAlerta>)AnfitrionWeb.Ejecutar(_ => new SIAAdConfiguracionAlerta().ConsultarAlertasEnvioCorreo(ConBitacora(new SIAConfiguracionAlerta { CodigoAlerta = (int)Notificaciones.TramiteDenuncia, IndicadorActivo = true })));
            MelvatiaNotificacion notificacion = ConBitacora(new MelvatiaNotificacion { Asunto = alertas.Single().Asunto, Mensaje = "Mensaje", Destinatario = "2", IndicadorEnvio = false, NombreAdjunto = "a.txt", ImagenAdjunto = new byte[] { 1 } });
            notificacion.Sistema = new MelvatiaSistema { CodigoSistema = 1 };
            notificacion.TipoNotificacion = new MelvatiaValorCatalogo { CodigoValor = 40 };
            notificacion.Usuario = new MelvatiaUsuario { CorreoExternoUsuario = "anonimo@correo.example", TelefonoUsuario = "8888-0000" };

            // AdministrarAlertas returns the new code as a string. It is stored back so that
            // InsertarAdjuntosAlerta links the single attachment to it, which makes that call
            // depend on this one running first.
            notificacion.CodigoNotificacion = int.Parse(datos.AdministrarAlertas(notificacion));
            Assert.Equal(1, datos.InsertarAdjuntosAlerta(notificacion));
            // Returns the anonymous alert's code, which Contar binds as @valor; that row must
            // carry the user's phone in Telefono_Anonimo.
            string anonima = datos.AdministrarAlertasAnonimo(notificacion);

            Assert.Equal(1, Contar("SELECT COUNT(*) FROM Adjunto_Alerta WHERE Codigo_Alerta = @valor", notificacion.CodigoNotificacion));
            Assert.Equal(1, Contar("SELECT COUNT(*) FROM Alerta WHERE Telefono_Anonimo = '8888-0000' AND Codigo_Alerta = @valor", anonima));
        }

        [Fact]
        public void Error_de_negocio_del_procedimiento_llega_como_mensaje_SIAP_sin_registrarse()
        {
            // Inserting the same denuncia twice makes the procedure report a duplicate. The first
            // insert's result is not checked.
            SIAAdDenuncias datos = new SIAAdDenuncias();
            SIADenuncia denuncia = NuevaDenuncia(true);
            datos.InsertarDenuncia(denuncia);
            // Counted between the two inserts, so an unchanged count proves the business error is
            // returned as a message and not logged in Error.
            long errores = Contar("SELECT COUNT(*) FROM Error");

            IMensajeSia mensaje = datos.InsertarDenuncia(denuncia);

            Assert.Equal(SIAMensaje.Tiposmensaje.ERROR_REGISTROS_DUPLICADOS, mensaje.Codigo);
            Assert.Equal(TiposMensajeControlado.Informacion + "Existen registros duplicados. {0}", mensaje.Descripcion);
            Assert.Equal(errores, Contar("SELECT COUNT(*) FROM Error"));
        }

        [Fact]
        public void Error_de_la_base_de_datos_se_registra_con_Insertar_Error()
        {
            // Only rows with this internal code are counted, so other errors do not change the
            // difference. A document without Archivo on seeded denuncia 1 makes the database call
            // fail. The failure must come back as ERROR_GENERICO_SQL and add one Error row.
            long errores = Contar("SELECT COUNT(*) FROM Error WHERE Cod_Error_Interno = '50000'");
            SIADocumentoDenuncia sinArchivo = ConBitacora(new SIADocumentoDenuncia { CodigoDenuncia = 1, DescripcionArchivo = "Sin archivo" });
            sinArchivo.Formato.CodigoFormato = 7;

            IMensajeSia mensaje = new SIAAdDocumentosDenuncia().InsertarDocumento(sinArchivo);

            Assert.Equal(SIAMensaje.Tiposmensaje.ERROR_GENERICO_SQL, mensaje.Codigo);
            Assert.Equal(TiposMensajeControlado.Error + "Error en la ejecución de función.", mensaje.Descripcion);
            Assert.Equal(errores + 1, Contar("SELECT COUNT(*) FROM Error WHERE Cod_Error_Interno = '50000'"));
        }
    }
}
