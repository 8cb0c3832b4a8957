/*
 * Reads and writes security data through stored procedures on the SIA_SEGURIDAD connection: it
 * logs transactions and errors, reads users with their roles, authorized resources, a single
 * resource and a single system, and inserts alerts and their attachments. Each public method
 * builds a new SqlDatabase from configuration, binds named parameters, runs one procedure and maps
 * each row into instances resolved from ContenedorTipos. List results are compressed with
 * ComprimirDescomprimir before returning. Failures become MelvatiaExcepcion, except in
 * RegistrarError, which falls back to the Windows event log and an optional daily XML file.
 * RegistrarTransaccion calls ObtenerRecurso first to read the resource's logging flag.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Globalization;
using System.Configuration;
using System.Xml.Linq;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using MELVATIA.SIAP.AccesoDatos.Interfaces;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.SIAP.Entidades;
using MELVATIA.SIAP.AccesoDatos.Utilitarios;
using MELVATIA.Seguridad.ManejadorDependencias;
using MELVATIA.SIAP.Entidades.Interfaces;

namespace MELVATIA.SIAP.AccesoDatos
{
    /// <summary>
    /// Implements IAdMELVATIASeguridad and keeps no connection or command between calls, since each
    /// method opens its own SqlDatabase. The only per-instance state is mensajeError, which
    /// RegistrarError's fallback and GuardarDocumentoXml both write. The static lock object is
    /// shared by all instances in the process.
    /// </summary>
    public class SIAAdMELVATIASeguridad : IAdMELVATIASeguridad
    {
        //# Region Variables

        readonly IMensajeSia mensajeError = ContenedorTipos.ObtenerInstancia<IMensajeSia>();

        // Se cambia constante por variable
        private static readonly string sourceEventLog = "MELVATIA_Seguridad";
        /// <summary>
        /// Static so that every instance in the process takes the same lock. The load, append and
        /// save of the daily XML file then run one at a time; if two writers overlapped, both could
        /// load the same document, and the second save would drop the entry added by the first.
        /// </summary>
        private static readonly object bloqueoXml = new object();

        //# endRegion

        //# Region Metodos Publicos

        /// <summary>
        /// Metodo que registra una transacción asociada a una acción realizada sobre una entidad.
        /// </summary>
        /// <param name="iEntidad">Interface de Entidad </param>
        /// <param name="TipoTransaccion">Tipo de transaccion</param>
        /// <param name="Operacion">Tipo de operacion</param>
        /// <param name="iRecurso">Interface de recurso</param>
        /// <param name="entidadSerializada">Entidad serializada</param>
        /// <returns>retorna un mensaje que indica si el proceso finalizó correctamente</returns>
        public IMensajeSia RegistrarTransaccion(IEntidad iEntidad, int TipoTransaccion, string Operacion, IRecurso iRecurso, string entidadSerializada)
        {
            // The try covers the pre-checks and the ObtenerRecurso lookup as well as the insert,
            // so a failed resource lookup ends the call with an exception rather than a skipped
            // log entry.
            try
            {
                // A null return means nothing was logged: there is no Bitacora to supply the
                // system, user and machine values. Callers must tell this null apart from a
                // message whose Codigo is EXITOSO.
                if (iEntidad?.Bitacora == null)
                {
                    return null;
                }

                // The resource code is needed because ObtenerRecurso filters on CodigoRecurso.
                // Without it there is no flag to consult, so the call is skipped and returns null.
                if (iRecurso?.CodigoRecurso == null)
                {
                    return null;
                }

                // Costs one extra database round trip for each transaction logged. Only
                // IndicadorBitacora is used from the loaded resource.
                IRecurso recursoInformacion = this.ObtenerRecurso(iRecurso);

                // Logging goes ahead only when the resource row exists and its IndicadorBitacora
                // is true. Otherwise the method returns null without touching the transaction
                // table.
                if (recursoInformacion != null)
                {
                    if (recursoInformacion.IndicadorBitacora == false)
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                IMensajeSia imensaje = ContenedorTipos.ObtenerInstancia<IMensajeSia>();
                // A missing SIA_SEGURIDAD entry makes the indexer return null, so reading
                // ConnectionString throws NullReferenceException. The catch below wraps that like
                // any other failure.
                SqlDatabase database = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA_SEGURIDAD"].ConnectionString);

                using (DbCommand command = database.GetStoredProcCommand("Insertar_Transaccion"))
                {
                    // Bitacora.Entidad is bound to the system-code parameter and Bitacora.Maquina
                    // to the IP parameter. The stored values come from the Bitacora, not from the
                    // resource looked up above.
                    database.AddInParameter(command, "@piCodigo_Sistema", SqlDbType.Int, iEntidad.Bitacora.Entidad);
                    database.AddInParameter(command, "@piCodigo_Usuario", SqlDbType.Int, iEntidad.Bitacora.Usuario);
                    database.AddInParameter(command, "@psDireccion_IP", SqlDbType.VarChar, iEntidad.Bitacora.Maquina);
                    // The already-serialized entity is sent as the XML detail column. A string
                    // that is not well-formed XML fails when the procedure runs, which raises an
                    // exception here.
                    database.AddInParameter(command, "@pXMLObjeto_Detalle", SqlDbType.Xml, entidadSerializada);
                    database.AddInParameter(command, "@piTipo_Transaccion", SqlDbType.Int, TipoTransaccion);
                    database.AddInParameter(command, "@psOperacion", SqlDbType.VarChar, Operacion);
                    // The consecutive-type code comes from the constant CONSECUTIVO_TRANS.
                    // RegistrarError passes CONSECUTIVO_ERROR in the same role, and the alert
                    // methods pass the Alertas catalog value.
                    database.AddInParameter(command, "@piCodigo_Valor_Tipo_Consecutivo_Sistema", SqlDbType.Int, MELVATIASeguridadConstantes.CONSECUTIVO_TRANS);
                    // The resource bound here is iEntidad.Recurso, while the logging flag was
                    // looked up with iRecurso.CodigoRecurso. The two values are independent and
                    // can differ.
                    database.AddInParameter(command, "@piCodigo_Recurso", SqlDbType.Int, iEntidad.Recurso);
                    // No second XML document is sent. Only the serialized entity above carries
                    // detail for this transaction.
                    database.AddInParameter(command, "@pXMLDetalle_Transaccion", SqlDbType.Xml, null);

                    // The Enterprise Library Database opens and closes the connection around this
                    // call, so no connection stays open after the using block.
                    database.ExecuteNonQuery(command);
                    // The code is set only after ExecuteNonQuery returns, so a message with code
                    // EXITOSO means the insert ran.
                    imensaje.Codigo = SIAMensaje.Tiposmensaje.EXITOSO;
                }

                // A new message instance is returned on success, so this path does not share state
                // with mensajeError.
                return imensaje;                
            }
            catch (Exception ex)
            {
                // Any failure, including one from ObtenerRecurso when the resource has no row,
                // reaches the caller only as an MelvatiaExcepcion carrying the description built by
                // AdministrarExcepcionAccesoDatos.
                throw new MelvatiaExcepcion(Utilitario.AdministrarExcepcionAccesoDatos(ex, iEntidad, "SIAAdDenuncias.ConsultarDenunciante").Descripcion);
            }
        }

        /// <summary>
        /// Metodo que registra un error generado por una acción
        /// </summary>
        /// <param name="iError">Interface de error</param>        
        /// <returns>retorna un mensaje que indica si el proceso finalizó correctamente</returns>
        public IMensajeSia RegistrarError(IMelvatiaError iError)
        {
            // The whole insert is guarded, so a database failure never reaches the caller
            // directly. It is redirected to the event log and XML fallback below.
            try
            {
                IMensajeSia imensaje = ContenedorTipos.ObtenerInstancia<IMensajeSia>();
                // A missing connection string also lands in the catch below, which sends the error
                // to the fallback store instead of the database.
                SqlDatabase database = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA_SEGURIDAD"].ConnectionString);

                using (DbCommand command = database.GetStoredProcCommand("Insertar_Error"))
                {
                    // The system, resource and user codes come straight from iError. The procedure
                    // receives them as integers, so null values are sent as nulls.
                    database.AddInParameter(command, "@piCod_Sistema", SqlDbType.Int, iError.Entidad);
                    database.AddInParameter(command, "@piCod_Recurso", SqlDbType.Int, iError.Recurso);
                    database.AddInParameter(command, "@piCodigo_Usuario", SqlDbType.Int, iError.Usuario);
                    // Source, stack trace, input data XML and message all come from iError.Error.
                    // If iError.Error is null this line throws, and the fallback reads the same
                    // null object.
                    database.AddInParameter(command, "@psDes_Fuente", SqlDbType.VarChar, iError.Error.Source );
                    database.AddInParameter(command, "@psDes_Seguimiento", SqlDbType.VarChar, iError.Error.StackTrace );
                    database.AddInParameter(command, "@pXMLDes_Datos_Entrada", SqlDbType.Xml, iError.Error.dataXml );
                    database.AddInParameter(command, "@psDes_Mensaje_Error", SqlDbType.VarChar, iError.Error.Message );
                    database.AddInParameter(command, "@psNombre_Metodo", SqlDbType.VarChar, iError.NombreMetodo );
                    database.AddInParameter(command, "@psNombre_Clase", SqlDbType.VarChar, iError.NombreClase );
                    // The internal error type is sent as VarChar here. The fallback casts the same
                    // TipoError value to SIAMensaje.Tiposmensaje.
                    database.AddInParameter(command, "@psCod_Error_Interno", SqlDbType.VarChar, iError.TipoError );
                    database.AddInParameter(command, "@piCodigo_Valor_Tipo_Consecutivo_Error", SqlDbType.Int, MELVATIASeguridadConstantes.CONSECUTIVO_ERROR);

                    database.ExecuteNonQuery(command);
                    // This is set only after the insert returns without throwing, so a caller that
                    // sees EXITOSO knows the error row was written.
                    imensaje.Codigo = SIAMensaje.Tiposmensaje.EXITOSO;
                }

                return imensaje;
            }
            catch (Exception)
            {
                // Receives the same data the failed insert was given, plus iError.Sistema, which
                // the database path does not send. GuardarDocumentoXml rethrows its own failures,
                // so an exception while writing the fallback escapes this catch and reaches the
                // caller.
                this.GuardarDocumentoXml(iError.Error, iError.Sistema, iError.Entidad, iError.Recurso, iError.Usuario, iError.NombreClase, iError.NombreMetodo, (SIAMensaje.Tiposmensaje)iError.TipoError);
                // The fallback reuses the instance field mensajeError instead of a new message, so
                // every call on this object that reaches this branch returns and overwrites the
                // same object.
                mensajeError.Codigo = (SIAMensaje.Tiposmensaje)iError.TipoError;
                return mensajeError;
            }
        }

        /// <summary>
        /// Consultar el usuario y sus roles
        /// </summary>
        /// <param name="iUsuario">Interface Usuario</param>
        /// <returns>retorna un listado comprimido de tipo interface usuario con la información consultada</returns>
        public byte[] ConsultarUsuariosRoles(IUsuario iUsuario)
        {
            // The resource built from iUsuario.Recurso is not passed to the procedure. Only the
            // filters below select the rows.
            IRecurso recurso = ContenedorTipos.ObtenerInstancia<IRecurso>();
            recurso.CodigoRecurso = iUsuario.Recurso;

            SqlDatabase database = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA_SEGURIDAD"].ConnectionString);
            using (DbCommand command = database.GetStoredProcCommand("Consultar_Usuario_Roles"))
            {
                // Declared outside the try so that the compression after the catch can read it. It
                // stays empty when the procedure returns no rows.
                List<IUsuario> list = new List<IUsuario>();

                try
                {
                    // Every filter is bound even when its value is null. Which filters are applied
                    // is left to the procedure, not decided here.
                    database.AddInParameter(command, "@piCodigo_Usuario", SqlDbType.Int, iUsuario.CodigoUsuario);
                    database.AddInParameter(command, "@psIdentificacion", SqlDbType.VarChar, iUsuario.Identificacion != null ? iUsuario.Identificacion : null);
                    database.AddInParameter(command, "@psIdentificador_Inicio_Sesion", SqlDbType.VarChar, iUsuario.IdentificacionUsuario != null ? iUsuario.IdentificacionUsuario : null);
                    database.AddInParameter(command, "@psNombre_Completo", SqlDbType.VarChar, iUsuario.NombreCompletoUsuario != null ? iUsuario.NombreCompletoUsuario : null);
                    database.AddInParameter(command, "@psRoles", SqlDbType.VarChar, iUsuario.ListaRoles != null ? iUsuario.ListaRoles : null);
                    // CodigoSistema is bound as VarChar while the other codes are Int. The value
                    // is passed through as it is.
                    database.AddInParameter(command, "@piCodigo_Sistema", SqlDbType.VarChar, iUsuario.CodigoSistema != null ? iUsuario.CodigoSistema : null);


                    // Disposing the reader at the end of the using block releases the connection
                    // that ExecuteReader opened for it.
                    using (System.Data.IDataReader reader = database.ExecuteReader(command)) 
                    {
                        while (reader.Read()) 
                        {
                            // A null DateTime? assigned to FechaUltimoInicioSesion when the
                            // last-login column is NULL.
                            DateTime? dateTime = new DateTime?();

                            // Each row gets a new instance. Sistemas starts as an empty list,
                            // never null, so callers can add to it without a null check.
                            IUsuario iusuario = ContenedorTipos.ObtenerInstancia<IUsuario>();
                            iusuario.Sistemas = new List<MelvatiaSistema>();

                            // These four columns are read without IsDBNull checks. A NULL in any
                            // of them throws, and the call fails as MelvatiaExcepcion with no
                            // partial list returned.
                            iusuario.CodigoUsuario = reader.GetInt32(reader.GetOrdinal("USRCodigoUsuario"));
                            iusuario.ConsecutivoUsuario = reader.GetString(reader.GetOrdinal("USRConsecutivo"));
                            iusuario.Identificacion = reader.GetString(reader.GetOrdinal("USRIdentificacion"));
                            iusuario.IdentificacionUsuario = reader.GetString(reader.GetOrdinal("USRIdentificador_Inicio_Sesion"));

                            int ordinal = reader.GetOrdinal("USRFecha_Nacimiento");
                            // The birth date is read with GetString, so the column must come back
                            // as text. It stays a string on the entity.
                            iusuario.FechaNacimiento = reader.IsDBNull(ordinal) ? null : reader.GetString(ordinal);
                           
                            ordinal = reader.GetOrdinal("USRNombre");
                            iusuario.NombreUsuario = reader.IsDBNull(ordinal) ? null : reader.GetString(ordinal);
                           
                            ordinal = reader.GetOrdinal("USRApellido");
                            iusuario.ApellidosUsuario = reader.IsDBNull(ordinal) ? null : reader.GetString(ordinal);
                            
                            // String concatenation treats null as empty. NombreUsuario "Ana" with
                            // a NULL surname gives "Ana " with a trailing space, and both NULL
                            // give a single space.
                            iusuario.NombreCompletoUsuario = iusuario.NombreUsuario + " " + iusuario.ApellidosUsuario;                            

                            // TipoUsuario is created before any column is read, so it is never
                            // null on a returned user, even when its code column is NULL.
                            iusuario.TipoUsuario = new MelvatiaValorCatalogo();
                            ordinal = reader.GetOrdinal("USRTelefonoUsuario");
                            iusuario.TelefonoUsuario = reader.IsDBNull(ordinal) ? null : reader.GetString(ordinal);

                            ordinal = reader.GetOrdinal("USRCorreoExternoUsuario");
                            iusuario.CorreoExternoUsuario = reader.IsDBNull(ordinal) ? null : reader.GetString(ordinal);


                            iusuario.IndicadorActivo = reader.GetBoolean(reader.GetOrdinal("USRIndicadorActivo"));
                            ordinal = reader.GetOrdinal("USRCodigoEntidad");
                            // A NULL entity code becomes 0, so 0 stands for "no entity" to
                            // callers.
                            iusuario.EntidadUsuario = reader.IsDBNull(ordinal) ? 0 : reader.GetInt32(ordinal);

                            ordinal = reader.GetOrdinal("USRIndBloqueado");
                            // A NULL lock flag is treated as not locked.
                            iusuario.IndBloqueado = (reader.IsDBNull(ordinal)) ? false : reader.GetBoolean(ordinal);

                            ordinal = reader.GetOrdinal("USRFecUltimoInicioSesion");
                            iusuario.FechaUltimoInicioSesion = reader.IsDBNull(ordinal) == true ? dateTime : reader.GetDateTime(ordinal);


                            ordinal = reader.GetOrdinal("USRCodigoValor");
                            // A NULL type code becomes 0, but the catalog name is read without a
                            // NULL check, so that column must always have a value.
                            iusuario.TipoUsuario.CodigoValor = reader.IsDBNull(ordinal) ? 0 : reader.GetInt32(ordinal);
                            iusuario.TipoUsuario.NombreCatalogo = reader.GetString(reader.GetOrdinal("TPUNombreCatalogo"));
                            if (!reader.IsDBNull(reader.GetOrdinal("TPUValor"))){
                                iusuario.TipoUsuario.Valor = reader.GetString(reader.GetOrdinal("TPUValor"));
                            }

                            // TipoIdentificacion is always created but filled only when
                            // USRTipo_Identificacion is not NULL. Otherwise it keeps its default
                            // values and NombreTipoIdentificacion is not set.
                            iusuario.TipoIdentificacion = new MelvatiaValorCatalogo();
                            if (!reader.IsDBNull(reader.GetOrdinal("USRTipo_Identificacion"))){
                                iusuario.TipoIdentificacion.CodigoValor = reader.GetInt32(reader.GetOrdinal("USRTipo_Identificacion"));
                                iusuario.TipoIdentificacion.NombreCatalogo = reader.GetString(reader.GetOrdinal("IDENombreCatalogo"));
                                if (!reader.IsDBNull(reader.GetOrdinal("IDEValor"))){
                                    iusuario.TipoIdentificacion.Valor = reader.GetString(reader.GetOrdinal("IDEValor"));
                                }                                
                                // Copies the catalog name so callers can read the identification
                                // type name without going through TipoIdentificacion.
                                iusuario.NombreTipoIdentificacion = iusuario.TipoIdentificacion.NombreCatalogo;
                            }

                            // Rows are added in the order the reader returns them. The transaction
                            // registration that follows the loop is inside the try, so a failure
                            // there also aborts the whole call.
                            list.Add(iusuario);
                        }
                    }
                    
                    // Se registra la transaccion de la operación
                    Utilitario.RegistrarTransaccion(iUsuario, MelvatiaTransaccion.ACCIONES.Consulta, "SIAAdMELVATIASeguridad.ConsultarUsuariosRoles");
                }
                catch (Exception ex)
                {
                    // Covers procedure, mapping and transaction-logging failures alike. Only the
                    // description built by AdministrarExcepcionAccesoDatos reaches the caller.
                    throw new MelvatiaExcepcion(Utilitario.AdministrarExcepcionAccesoDatos(ex, iUsuario, "SIAAdMELVATIASeguridad.ConsultarUsuariosRoles").Descripcion);
                }

                // Runs only when the try finished without throwing. An empty list is still
                // compressed and returned, never null.
                return new ComprimirDescomprimir().Comprimir(list);
            }
        }

        
        /// <summary>
        /// Metodo que obtiene los recursos a los cuales el usuario tiene acceso
        /// </summary>
        /// <param name="iSistema">Interface del sistema</param>
        /// <param name="iRecurso">Interface del recurso</param>
        /// <returns>retorna un listado comprimido de tipo IRecurso</returns>
        public byte[] ObtenerRecursosAutorizadosPorConsecutivo(ISistema iSistema, IRecurso iRecurso)
        {
            // Collects one entry per row returned. It is compressed after the try even when it
            // holds no rows.
            List<IRecurso> listaRecursosAutorizados = new List<IRecurso>();
            
            IRecurso recurso = ContenedorTipos.ObtenerInstancia<IRecurso>();
            // Reading iSistema?.Recurso here tolerates a null iSistema, because the parameters
            // below are bound only when both inputs are non-null.
            recurso.CodigoRecurso = iSistema?.Recurso;

            SqlDatabase database = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA_SEGURIDAD"].ConnectionString);
            using (DbCommand command = database.GetStoredProcCommand("Obtener_Recursos_Autorizados_Por_Consecutivo"))
            {
                try
                {
                    // When either input is null, the procedure runs with no parameters bound at
                    // all. Whatever it returns in that case is mapped the same way.
                    if (iSistema != null && iRecurso != null)
                    {
                        database.AddInParameter(command, "@piCodigo_Sistema", SqlDbType.Int, iSistema.CodigoSistema);
                        // The resource consecutive is matched as text, not as the integer code
                        // ObtenerRecurso uses.
                        database.AddInParameter(command, "@piConsecutivo_Recurso", SqlDbType.VarChar, iRecurso.ConsecutivoRecurso);
                    }

                    using (System.Data.IDataReader reader = database.ExecuteReader(command))
                    {
                        while (reader.Read())
                        {
                            IRecurso objRecurso = ContenedorTipos.ObtenerInstancia<IRecurso>();
                            // A parent instance is created for every row but attached only when
                            // the parent code column is not NULL. Otherwise RecursoPadre keeps its
                            // default.
                            IRecurso irecursoPadre = ContenedorTipos.ObtenerInstancia<IRecurso>();
                            IValorCatalogo iValorCatalogo = ContenedorTipos.ObtenerInstancia<IValorCatalogo>();
                            // Code, consecutive, name and title are read without NULL checks. A
                            // NULL in any of them throws and fails the whole call.
                            objRecurso.CodigoRecurso = reader.GetInt32(reader.GetOrdinal("RecCodigoRecurso"));
                            objRecurso.ConsecutivoRecurso = reader.GetString(reader.GetOrdinal("RecConsecutivoRecurso"));
                            objRecurso.NombreRecurso = reader.GetString(reader.GetOrdinal("RecNombreRecurso"));
                            objRecurso.TituloRecurso = reader.GetString(reader.GetOrdinal("RecTituloRecurso"));
                            int ordinal = reader.GetOrdinal("RecRuta");
                            // The route is optional and stays null when the column is NULL.
                            objRecurso.Ruta = reader.IsDBNull(ordinal) ? null : reader.GetString(ordinal);
                            
                            ordinal = reader.GetOrdinal("RecPadCodigoRecurso");
                            // Only the parent's code and name are filled here. ObtenerRecurso
                            // fills the parent in much more detail from its own procedure.
                            if (!reader.IsDBNull(ordinal))
                            {
                                irecursoPadre.CodigoRecurso = reader.GetInt32(ordinal);
                                irecursoPadre.NombreRecurso = reader.GetString(reader.GetOrdinal("RecPadNombreRecurso"));
                                objRecurso.RecursoPadre = irecursoPadre;
                            }

                            // Rows keep the order the reader returns them. Nothing is sorted or
                            // deduplicated here.
                            listaRecursosAutorizados.Add(objRecurso);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Wraps failures with iRecurso as context, which may be null when the caller
                    // passed null.
                    throw new MelvatiaExcepcion(Utilitario.AdministrarExcepcionAccesoDatos(ex, iRecurso, "SIAAdMELVATIASeguridad.ObtenerRecursosAutorizadosPorConsecutivo").Descripcion);
                }
                
                // Compression sits outside the try, so an error while compressing is not wrapped
                // in MelvatiaExcepcion.
                return new ComprimirDescomprimir().Comprimir(listaRecursosAutorizados);
            }
        }

        /// <summary>
        /// Metodo que obtiene la información de un recurso
        /// </summary>
        /// <param name="Irecurso">Interface del recurso</param>
        /// <returns>retorna el recurso de tipo IRecurso</returns>
        public IRecurso ObtenerRecurso(IRecurso Irecurso)
        {
            // Stays null only until First succeeds. If the try throws, the method leaves by the
            // catch and never returns this null.
            IRecurso recursoEncontrado = null;
            List<IRecurso> lista = new List<IRecurso>();

            IRecurso recurso = ContenedorTipos.ObtenerInstancia<IRecurso>();
            recurso.CodigoRecurso = Irecurso.Recurso;

            SqlDatabase database = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA_SEGURIDAD"].ConnectionString);
            using (DbCommand command = database.GetStoredProcCommand("Obtener_Recurso"))
            {
                try
                {
                    // Only CodigoRecurso filters the query. A null code is sent as a null value,
                    // and the result then depends on what the procedure returns for it.
                    database.AddInParameter(command, "@piCodigo_Recurso", SqlDbType.Int, Irecurso.CodigoRecurso);

                    using (System.Data.IDataReader reader = database.ExecuteReader(command))
                    {
                        // Every row returned is mapped, even though only the first is kept below.
                        while (reader.Read())
                        {
                            IRecurso objRecurso = ContenedorTipos.ObtenerInstancia<IRecurso>();
                            IRecurso irecursoPadre = ContenedorTipos.ObtenerInstancia<IRecurso>();
                            IValorCatalogo iValorCatalogo = ContenedorTipos.ObtenerInstancia<IValorCatalogo>();
                            // Each column is looked up by name before it is read. Code, name,
                            // title and description have no NULL checks, so NULL values in them
                            // throw.
                            int ordinal = reader.GetOrdinal("RecCodigoRecurso");
                            objRecurso.CodigoRecurso = reader.GetInt32(ordinal);
                            ordinal = reader.GetOrdinal("RecNombreRecurso");
                            objRecurso.NombreRecurso = reader.GetString(ordinal);
                            ordinal = reader.GetOrdinal("RecTituloRecurso");
                            objRecurso.TituloRecurso = reader.GetString(ordinal);
                            ordinal = reader.GetOrdinal("RecDescripcionRecurso");
                            objRecurso.DescripcionRecurso = reader.GetString(ordinal);
                            ordinal = reader.GetOrdinal("RecDescripcionRecurso");
                            objRecurso.Ruta = reader.GetString(ordinal);
                            // The value kept in Ruta is the one read from RecRuta here, or null
                            // when that column is NULL.
                            ordinal = reader.GetOrdinal("RecRuta");
                            objRecurso.Ruta = reader.IsDBNull(ordinal) ? null : reader.GetString(ordinal);
                            ordinal = reader.GetOrdinal("RecOrdenRecurso");
                            // Order, system code and the active and logging flags are required.
                            // IndicadorBitacora is the flag RegistrarTransaccion checks before it
                            // logs.
                            objRecurso.OrdenRecurso = reader.GetInt32(ordinal);
                            ordinal = reader.GetOrdinal("RecCodigoSistema");
                            objRecurso.CodigoSistema = reader.GetInt32(ordinal);
                            ordinal = reader.GetOrdinal("RecIndicadorActivo");
                            objRecurso.IndicadorActivo = reader.GetBoolean(ordinal);
                            ordinal = reader.GetOrdinal("RecIndicadorBitacora");
                            objRecurso.IndicadorBitacora = reader.GetBoolean(ordinal);
                            ordinal = reader.GetOrdinal("RecPadCodigoRecurso");
                            // The parent is filled in detail only when a parent code is present.
                            // Its own parent is reduced to a bare instance carrying only its code.
                            if (!reader.IsDBNull(ordinal))
                            {
                                irecursoPadre.CodigoRecurso = reader.GetInt32(ordinal);
                                ordinal = reader.GetOrdinal("RecPadNombreRecurso");
                                irecursoPadre.NombreRecurso = reader.GetString(ordinal);
                                ordinal = reader.GetOrdinal("RecPadTituloRecurso");
                                irecursoPadre.TituloRecurso = reader.GetString(ordinal);
                                ordinal = reader.GetOrdinal("RecPadDescripcionRecurso");
                                irecursoPadre.DescripcionRecurso = reader.GetString(ordinal);
                                ordinal = reader.GetOrdinal("RecPadRuta");
                                irecursoPadre.Ruta = reader.IsDBNull(ordinal) ? null : reader.GetString(ordinal);
                                ordinal = reader.GetOrdinal("RecPadOrdenRecurso");
                                irecursoPadre.OrdenRecurso = reader.GetInt32(ordinal);
                                ordinal = reader.GetOrdinal("RecPadCodigoSistema");
                                irecursoPadre.CodigoSistema = reader.GetInt32(ordinal);
                                ordinal = reader.GetOrdinal("RecPadCodigoRecursoPadre");
                                // A grandparent is created only when RecPadCodigoRecursoPadre is
                                // not NULL. Otherwise the parent's RecursoPadre is left at its
                                // default.
                                if (!reader.IsDBNull(ordinal))
                                {
                                    irecursoPadre.RecursoPadre = ContenedorTipos.ObtenerInstancia<IRecurso>();
                                    irecursoPadre.RecursoPadre.CodigoRecurso = reader.GetInt32(ordinal);
                                }
                                ordinal = reader.GetOrdinal("RecPadIndicadorActivo");
                                irecursoPadre.IndicadorActivo = reader.GetBoolean(ordinal);
                                ordinal = reader.GetOrdinal("RecPadIndicadorBitacora");
                                irecursoPadre.IndicadorBitacora = reader.GetBoolean(ordinal);
                                objRecurso.RecursoPadre = irecursoPadre;
                            }

                            // The resource type catalog value is required. TipRecValor may be NULL
                            // and becomes null, while a NULL parent value code leaves
                            // CodigoValorPadre unset.
                            ordinal = reader.GetOrdinal("TipRecCodigoValor");
                            iValorCatalogo.CodigoValor = reader.GetInt32(ordinal);
                            ordinal = reader.GetOrdinal("TipRecNombreCatalogo");
                            iValorCatalogo.NombreCatalogo = reader.GetString(ordinal);
                            ordinal = reader.GetOrdinal("TipRecValor");
                            iValorCatalogo.Valor = reader.IsDBNull(ordinal) ? null : reader.GetString(ordinal);
                            ordinal = reader.GetOrdinal("TipRecCodigoValorPadre");
                            if (!reader.IsDBNull(ordinal))
                            {
                                iValorCatalogo.CodigoValorPadre = reader.GetInt32(ordinal);
                            }

                            // A separate IValorCatalogo is resolved for each row, so rows never
                            // share their type objects.
                            objRecurso.TipoRecurso = iValorCatalogo;

                            lista.Add(objRecurso);
                        }
                    }

                    // First() throws InvalidOperationException when no row came back. The catch
                    // turns that into an MelvatiaExcepcion, so this method never returns null for
                    // an unknown code. When several rows come back, only the first is kept.
                    recursoEncontrado = lista.First();
                }
                catch (Exception ex)
                {
                    // Failures from First and from reading rows come through here, with the
                    // Irecurso input passed as context.
                    throw new MelvatiaExcepcion(Utilitario.AdministrarExcepcionAccesoDatos(ex, Irecurso, "SIAAdMELVATIASeguridad.ObtenerSistema").Descripcion);
                }
                // Reached only after First succeeded, so the resource returned is the first row
                // the procedure produced.
                return recursoEncontrado;
            }
        }

        /// <summary>
        /// Metodo que obtiene la información de un sistema
        /// </summary>
        /// <param name="Isistema">Interface del sistema</param>
        /// <returns>retorna la información del sistema</returns>
        public ISistema ObtenerSistema(ISistema Isistema)
        {
            IMensaje imensajeError = ContenedorTipos.ObtenerInstancia<IMensaje>();

            // These instances are created before the query and returned even when no row comes
            // back. An unknown code then yields an empty ISistema, not null.
            ISistema sistema = ContenedorTipos.ObtenerInstancia<ISistema>();
            IEntidades entidad = ContenedorTipos.ObtenerInstancia<IEntidades>();
            IValorCatalogo valorCatalogo = ContenedorTipos.ObtenerInstancia<IValorCatalogo>();

            IRecurso recurso = ContenedorTipos.ObtenerInstancia<IRecurso>();
            // Isistema?.Recurso tolerates a null argument, so the resource stays null in that
            // case.
            recurso.CodigoRecurso = Isistema?.Recurso;

            SqlDatabase database = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA_SEGURIDAD"].ConnectionString);
            using (DbCommand command = database.GetStoredProcCommand("Obtener_Sistema"))
            {
                try
                {
                    // A null input is replaced by an empty instance so that CodigoSistema can be
                    // read. Isistema?.Recurso above has then given a null resource.
                    if (Isistema == null) { Isistema = ContenedorTipos.ObtenerInstancia<ISistema>(); }

                    // The system code is the only filter. For a replaced null input it is whatever
                    // a new ISistema instance holds by default.
                    database.AddInParameter(command, "@piCodigo_Sistema", SqlDbType.Int, Isistema.CodigoSistema);
                    
                    using (System.Data.IDataReader reader = database.ExecuteReader(command))
                    {
                        // If several rows come back, each one overwrites the same sistema,
                        // valorCatalogo and entidad objects. Fields set only inside the NULL
                        // guards can then keep values from an earlier row.
                        while (reader.Read())
                        {
                            // Code, consecutive, name, description, implementation date and active
                            // flag have no NULL checks. A NULL in any of them fails the call.
                            sistema.CodigoSistema = reader.GetInt32(reader.GetOrdinal("SisCodigoSistema")); 
                            sistema.ConsecutivoSistema = reader.GetString(reader.GetOrdinal("SisConsecutivo"));  
                            sistema.NombreSistema = reader.GetString(reader.GetOrdinal("SisNombreSistema"));
                            sistema.Descripcion = reader.GetString(reader.GetOrdinal("SisDescripcionSistema"));
                            sistema.FechaImplementacion = reader.GetDateTime(reader.GetOrdinal("SisFechaImplementacion"));
                            sistema.IndicadorActivo = reader.GetBoolean(reader.GetOrdinal("SisIndicadorActivo"));
                            // URL, manager name, phone and email are optional. On a NULL they keep
                            // their previous value rather than being reset to null.
                            if (!reader.IsDBNull(reader.GetOrdinal("SisUrlSistema"))) 
                            {
                                sistema.UrlSistema = reader.GetString(reader.GetOrdinal("SisUrlSistema"));
                            }

                            if (!reader.IsDBNull(reader.GetOrdinal("SisEncargado")))
                            {
                                sistema.Encargado = reader.GetString(reader.GetOrdinal("SisEncargado"));
                            }

                            if (!reader.IsDBNull(reader.GetOrdinal("SisTelefono_Encargado")))
                            {
                                sistema.Telefono_Encargado = reader.GetString(reader.GetOrdinal("SisTelefono_Encargado"));
                            }

                            if (!reader.IsDBNull(reader.GetOrdinal("SisCorreo_Encargado")))
                            {
                                sistema.Correo_Encargado = reader.GetString(reader.GetOrdinal("SisCorreo_Encargado"));
                            }

                            // The mail server settings (address, sender email, server user and
                            // password, port) are optional and follow the same rule: they are
                            // assigned only when the column is not NULL.
                            int ordinal = reader.GetOrdinal("SisIp_Smtp");
                            if (!reader.IsDBNull(ordinal))
                            {
                                sistema.Ip_Smtp = reader.GetString(ordinal);
                            }

                            ordinal = reader.GetOrdinal("SisCorreo_Sistema");
                            if (!reader.IsDBNull(ordinal))
                            {
                                sistema.Correo_Sistema = reader.GetString(ordinal);
                            }


                            ordinal = reader.GetOrdinal("SisUsuario_Servidor");
                            if (!reader.IsDBNull(ordinal))
                            {
                                sistema.Usuario_Servidor = reader.GetString(ordinal);
                            }

                            ordinal = reader.GetOrdinal("SiSPass_Servidor");
                            if(!reader.IsDBNull(ordinal))
                            {
                                sistema.Pass_Servidor = reader.GetString(ordinal);
                            }

                            // The SSL flag is required, unlike the other mail settings around it.
                            sistema.IndicadorSSL = reader.GetBoolean(reader.GetOrdinal("SisIndicadorSSL"));

                            ordinal = reader.GetOrdinal("SisPuerto");
                            if (!reader.IsDBNull(ordinal))
                            {
                                sistema.PuertoSmtp = reader.GetInt32(ordinal);
                            }

                            // The system type is filled only when its code is not NULL. The parent
                            // value is represented by a new instance that carries only its code.
                            ordinal = reader.GetOrdinal("TipSisCodigoValor");

                            if ( !reader.IsDBNull(ordinal))
                            {
                                valorCatalogo.CodigoValor = reader.GetInt32(ordinal);
                                valorCatalogo.NombreCatalogo = reader.GetString(reader.GetOrdinal("TipSisNombreCatalogo"));
                                ordinal = reader.GetOrdinal("TipSisValor");
                                if (!reader.IsDBNull(ordinal))
                                {
                                    valorCatalogo.Valor = reader.GetString(ordinal);
                                }
                               
                                ordinal = reader.GetOrdinal("TipSisCodigoValorPadre");
                                if (!reader.IsDBNull(ordinal))
                                {
                                    valorCatalogo.ValorPadre = ContenedorTipos.ObtenerInstancia<IValorCatalogo>();
                                    valorCatalogo.ValorPadre.CodigoValor = reader.GetInt32(ordinal);
                                }
                            }

                            // The entity's name and code are filled independently, so either one
                            // can be set without the other.
                            ordinal = reader.GetOrdinal("EntNombre_Entidad");
                            if (!reader.IsDBNull(ordinal))
                            {
                                entidad.Nombre = reader.GetString(ordinal);
                            }

                            ordinal = reader.GetOrdinal("EntCodigo_Entidad");
                            if (!reader.IsDBNull(ordinal))
                            {
                                entidad.CodigoEntidad = reader.GetInt32(ordinal);
                            }                                

                            // Assigned inside the loop, so with zero rows TipoSistema and Entidad
                            // are never attached to the returned sistema.
                            sistema.TipoSistema = valorCatalogo;
                            sistema.Entidad = entidad;
                        }
                    }

                    // Se registra la transaccion de la operación
                    Utilitario.RegistrarTransaccion(Isistema, MelvatiaTransaccion.ACCIONES.Visualizar, "SIAAdMELVATIASeguridad.ObtenerSistema");
                }
                catch (Exception ex)
                {
                    // Covers the lookup and the transaction registration above it. Isistema here
                    // is the replacement instance when the caller passed null.
                    throw new MelvatiaExcepcion(Utilitario.AdministrarExcepcionAccesoDatos(ex, Isistema, "SIAAdMELVATIASeguridad.ObtenerSistema").Descripcion);
                }
                                
                // Returned whether or not a row was found. Callers have to check its fields to
                // tell a found system from an empty one.
                return sistema;
            }
        }

        /// <summary>
        /// Metodo que registra o actualise un alerta
        /// </summary>        
        /// <param name="Inotificacion">Interface de notificacion</param>
        /// <returns>retorna el código de la alerta registrada</returns>
        public string AdministrarAlertas(INotificacion Inotificacion)
        {
            // Assigned only from the output parameter. Every other path leaves through the throw
            // in the catch.
            string codigoAlerta;
            SqlDatabase database = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA_SEGURIDAD"].ConnectionString);
            try
            {
                using (DbCommand command = database.GetStoredProcCommand("Insertar_Alerta"))
                {
                    // Sistema and TipoNotificacion are dereferenced directly. A null in either
                    // throws NullReferenceException, which the catch wraps.
                    database.AddInParameter(command, "@piCodigo_Sistema", SqlDbType.Int, Inotificacion.Sistema.CodigoSistema);
                    database.AddInParameter(command, "@psAsunto", SqlDbType.VarChar, Inotificacion.Asunto);
                    database.AddInParameter(command, "@psMensaje", SqlDbType.VarChar, Inotificacion.Mensaje);
                    database.AddInParameter(command, "@psMensajeError", SqlDbType.VarChar, Inotificacion.MensajeError);
                    // Recipients and CC recipients are passed as single strings of codes. They are
                    // not split or checked here.
                    database.AddInParameter(command, "@psCodigosDestinarios", SqlDbType.VarChar, Inotificacion.Destinatario);
                    database.AddInParameter(command, "@psCodigosDestinariosCC", SqlDbType.VarChar, Inotificacion.DestinatarioCC);
                    database.AddInParameter(command, "@pbtInd_Enviado", SqlDbType.Bit, Inotificacion.IndicadorEnvio);
                    // Se agrega tipo consecutivo para alertas
                    database.AddInParameter(command, "@piCodigo_Valor_Tipo_Consecutivo_Sistema", SqlDbType.Int, MelvatiaValorCatalogo.MelvatiaTiposConsecutivo.Alertas);

                    // Notificaciones SIA
                    database.AddInParameter(command, "@piTipo_Notificacion", SqlDbType.Int, Inotificacion.TipoNotificacion.CodigoValor);
                    database.AddInParameter(command, "@pbtInd_SMS", SqlDbType.Bit, Inotificacion.IndicadorMovil);
                    database.AddInParameter(command, "@psMensajeSMS", SqlDbType.VarChar, Inotificacion.MensajeMovil);
                    // Convert.ToInt32 turns a missing NotificacionMovil setting into 0, and a
                    // non-numeric value throws FormatException, which is wrapped below.
                    database.AddInParameter(command, "@piCodigo_Tipo_Movil", SqlDbType.Int, Convert.ToInt32(ConfigurationManager.AppSettings["NotificacionMovil"]));

                    // The output is declared as VarChar of size 10, so the alert code returned is
                    // at most ten characters long.
                    database.AddOutParameter(command, "@piCodigoAlerta", SqlDbType.VarChar, 10);
                    database.ExecuteNonQuery( command );
                    // Read only after ExecuteNonQuery. If the procedure leaves the output as
                    // DBNull, ToString yields an empty string rather than throwing.
                    codigoAlerta = database.GetParameterValue( command, "@piCodigoAlerta" ).ToString( );
                }                
            }
            catch (Exception ex)
            {
                // Failures carry the whole notification as context in the description built by
                // AdministrarExcepcionAccesoDatos.
                throw new MelvatiaExcepcion(Utilitario.AdministrarExcepcionAccesoDatos(ex, Inotificacion, "SIAAdMELVATIASeguridad.AdministrarAlertas").Descripcion);
            }
            return codigoAlerta;
        }


        /// <summary>
        /// Metodo encargado de actualizar la alerta con los archivos adjuntos
        /// </summary>
        /// <param name="Inotificacion">Notificacion con los valores a utilizar</param>
        /// <returns>retorna 1 si el proceso finalizó correctamente</returns>
        public int InsertarAdjuntosAlerta(INotificacion Inotificacion)
        {
            // Connection setup sits outside the try, so a missing connection string throws
            // directly instead of as MelvatiaExcepcion.
            SqlDatabase database = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA_SEGURIDAD"].ConnectionString);
            try
            {
                using (DbCommand command = database.GetStoredProcCommand("Insertar_Adjuntos_Alerta"))
                {
                    // CodigoNotificacion is bound as Int while the alert methods return the code
                    // as a string. The caller converts it and inserts the alert before adding any
                    // attachment.
                    database.AddInParameter(command, "@piCodigo_Alerta", SqlDbType.Int, Inotificacion.CodigoNotificacion);
                    // The attachment bytes are sent unchanged as VarBinary. Each call stores one
                    // file, so several attachments need several calls.
                    database.AddInParameter(command, "@psAdjunto", SqlDbType.VarBinary, Inotificacion.ImagenAdjunto );
                    database.AddInParameter(command, "@psNombreAdjunto", SqlDbType.VarChar, Inotificacion.NombreAdjunto);

                    // Any failure in the insert skips the return and goes to the catch below.
                    database.ExecuteNonQuery(command);
                    // 1 is the only value returned; failures arrive as MelvatiaExcepcion, never as
                    // another number.
                    return 1;
                }
            }
            catch (Exception ex)
            {
                throw new MelvatiaExcepcion(Utilitario.AdministrarExcepcionAccesoDatos(ex, Inotificacion, "SIAAdMELVATIASeguridad.InsertarAdjuntosAlerta").Descripcion);
            }
        }


        /// <summary>
        /// Metodo que registra o actualise un alerta de un usuario anonimo
        /// </summary>        
        /// <param name="Inotificacion">Interface de notificacion</param>
        /// <returns>retorna el código de la alerta registrada</returns>
        public string AdministrarAlertasAnonimo(INotificacion Inotificacion)
        {
            // Follows the same pattern as AdministrarAlertas, with a different procedure and two
            // extra contact parameters.
            string codigoAlerta;
            // As in the other methods, the connection is built before the try, so configuration
            // errors are not wrapped.
            SqlDatabase database = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA_SEGURIDAD"].ConnectionString);
            try
            {
                using (DbCommand command = database.GetStoredProcCommand("Insertar_Alerta_Anonima"))
                {
                    // Sistema, TipoNotificacion and, below, Usuario must be non-null. Any of them
                    // being null raises NullReferenceException inside the try.
                    database.AddInParameter(command, "@piCodigo_Sistema", SqlDbType.Int, Inotificacion.Sistema.CodigoSistema);
                    database.AddInParameter(command, "@psAsunto", SqlDbType.VarChar, Inotificacion.Asunto);
                    database.AddInParameter(command, "@psMensaje", SqlDbType.VarChar, Inotificacion.Mensaje);
                    database.AddInParameter(command, "@psMensajeError", SqlDbType.VarChar, Inotificacion.MensajeError);
                    database.AddInParameter(command, "@psCodigosDestinarios", SqlDbType.VarChar, Inotificacion.Destinatario);
                    database.AddInParameter(command, "@psCodigosDestinariosCC", SqlDbType.VarChar, Inotificacion.DestinatarioCC);
                    database.AddInParameter(command, "@pbtInd_Enviado", SqlDbType.Bit, Inotificacion.IndicadorEnvio);
                    // Se agrega tipo consecutivo para alertas
                    database.AddInParameter(command, "@piCodigo_Valor_Tipo_Consecutivo_Sistema", SqlDbType.Int, MelvatiaValorCatalogo.MelvatiaTiposConsecutivo.Alertas);

                    // Notificaciones SIA
                    database.AddInParameter(command, "@piTipo_Notificacion", SqlDbType.Int, Inotificacion.TipoNotificacion.CodigoValor);
                    database.AddInParameter(command, "@pbtInd_SMS", SqlDbType.Bit, Inotificacion.IndicadorMovil);
                    database.AddInParameter(command, "@psMensajeSMS", SqlDbType.VarChar, Inotificacion.MensajeMovil);
                    // Uses the same NotificacionMovil conversion as AdministrarAlertas: a missing
                    // setting becomes 0 and a bad value throws.
                    database.AddInParameter(command, "@piCodigo_Tipo_Movil", SqlDbType.Int, Convert.ToInt32(ConfigurationManager.AppSettings["NotificacionMovil"]));

                    // Declared among the inputs, which is fine because parameters are matched by
                    // name, not by position.
                    database.AddOutParameter(command, "@piCodigoAlerta", SqlDbType.VarChar, 10);

                    // Guardar correo y telefono para anonimos
                    database.AddInParameter(command, "@psCorreoAnonimo", SqlDbType.VarChar, Inotificacion.Usuario.CorreoExternoUsuario);
                    // The anonymous sender's contact data comes from the notification's Usuario,
                    // which is the only way this variant identifies who raised the alert.
                    database.AddInParameter(command, "@psTelefonoAnonimo", SqlDbType.VarChar, Inotificacion.Usuario.TelefonoUsuario);

                    database.ExecuteNonQuery(command);
                    // Read the same way as in AdministrarAlertas, giving an empty string for a
                    // DBNull output.
                    codigoAlerta = database.GetParameterValue(command, "@piCodigoAlerta").ToString();
                }
            }
            catch (Exception ex)
            {
                // Failures are labelled with this method's name for the error description.
                throw new MelvatiaExcepcion(Utilitario.AdministrarExcepcionAccesoDatos(ex, Inotificacion, "SIAAdMELVATIASeguridad.AdministrarAlertasAnonimo").Descripcion);
            }
            return codigoAlerta;
        }


        /// <summary>
        /// Metodo encargado de actualizar la alerta con los archivos adjuntos de un usuario anonimo
        /// </summary>
        /// <param name="Inotificacion">Notificacion con los valores a utilizar</param>
        /// <returns>retorna 1 si el proceso finalizó correctamente</returns>
        public int InsertarAdjuntosAlertaAnonimo(INotificacion Inotificacion)
        {
            // Runs the same procedure with the same parameters as InsertarAdjuntosAlerta, so
            // attachments for anonymous and named alerts are stored the same way.
            SqlDatabase database = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA_SEGURIDAD"].ConnectionString);
            try
            {
                using (DbCommand command = database.GetStoredProcCommand("Insertar_Adjuntos_Alerta"))
                {
                    database.AddInParameter(command, "@piCodigo_Alerta", SqlDbType.Int, Inotificacion.CodigoNotificacion);
                    database.AddInParameter(command, "@psAdjunto", SqlDbType.VarBinary, Inotificacion.ImagenAdjunto);
                    database.AddInParameter(command, "@psNombreAdjunto", SqlDbType.VarChar, Inotificacion.NombreAdjunto);

                    database.ExecuteNonQuery(command);
                    // As in the non-anonymous variant, 1 is the only value returned. Errors arrive
                    // as exceptions.
                    return 1;
                }
            }
            catch (Exception ex)
            {
                // The failure label names InsertarAdjuntosAlerta, so errors from both attachment
                // methods are described alike.
                throw new MelvatiaExcepcion(Utilitario.AdministrarExcepcionAccesoDatos(ex, Inotificacion, "SIAAdMELVATIASeguridad.InsertarAdjuntosAlerta").Descripcion);
            }
        }

        /// <summary>
        /// Método que se encarga de guardar un archivo xml en una carpeta del servidor
        /// </summary>
        /// <param name="error">Error generado durante el proceso</param>
        /// <param name="codigoSistema">Código del sistema que produce el error</param>
        /// <param name="codigoEntidad">Código de la entidad donde se genera el error</param>
        /// <param name="codigoRecurso">Código del recurso que genera el error</param>
        /// <param name="codigoUsuario">Código del usuario que provoca el error</param>
        /// <param name="nombreClase">Nombre de la clase que genera el error</param>
        /// <param name="nombreMetodo">Nombre del método donde se encuentra el error</param>
        /// <param name="codigoTipoError">Código del tipo de error</param>
        private void GuardarDocumentoXml(MelvatiaErrorEnvio error, string codigoSistema, int? codigoEntidad, int? codigoRecurso, int? codigoUsuario, string nombreClase, string nombreMetodo, SIAMensaje.Tiposmensaje codigoTipoError)
        {
            // Everything is inside one try whose catch only rethrows. Any failure, including a
            // file save that cannot be done, propagates unchanged to RegistrarError.
            try
            {
                // Se obtiene el indicador de guardado del xml
                string permisoGuardaXml = ConfigurationManager.AppSettings["PermisoGuardaXmlError"];
                // Local time. It names the daily file and fills the Fecha_Registro element, so
                // both come from one reading of the clock.
                DateTime fechaRegistro = DateTime.Now;

                // Without RutaError the folder is the relative "Error\\", resolved against the
                // process's current directory. Day and month are not zero-padded, so day 5 of
                // month 3 gives LogErrors_5_3_<year>.xml, one file per calendar day.
                string RutaNombreErrores = ConfigurationManager.AppSettings["RutaError"] ?? "Error\\";
                RutaNombreErrores = RutaNombreErrores + "\\" + "LogErrors_" + fechaRegistro.Day + "_" + fechaRegistro.Month + "_" + fechaRegistro.Year + ".xml";
                
                // This overwrites the description on the shared mensajeError, which RegistrarError
                // then returns to its caller.
                mensajeError.Descripcion = mensajeError.parseoErrorCodigo(codigoTipoError, TiposMensaje.Nada, 0, 0, 0);

                // Each error becomes one Nom_Usuario element. Null codes are written as "Sin
                // Definir", the element named Error carries the user code, and the date uses the
                // invariant culture so its format does not depend on server settings.
                XElement elementoError = new XElement("Nom_Usuario",
                                    new XElement("Cod_Sistema", codigoSistema != null ? codigoSistema : "Sin Definir"),
                                    new XElement("Cod_Entidad", codigoEntidad != null ? codigoEntidad.ToString() : "Sin Definir"),
                                    new XElement("Cod_Recurso", codigoRecurso != null ? codigoRecurso.ToString() : "Sin Definir"),
                                    new XElement("Fecha_Registro", fechaRegistro.ToString(CultureInfo.InvariantCulture)),
                                    new XElement("Error", codigoUsuario != null ? codigoUsuario.ToString() : "Sin Definir"),
                                    new XElement("Des_Fuente", error.Source),
                                    new XElement("Des_Seguimiento", error.StackTrace),
                                    new XElement("Des_Datos_Entrada", error.dataXml),
                                    new XElement("Des_Mensaje_Error", error.Message),
                                    new XElement("Nombre_Metodo", nombreMetodo),
                                    new XElement("Nombre_Clase", nombreClase),
                                    new XElement("Cod_Error_Interno", codigoTipoError)
                );
                
                // Se guarda el Event log para que otras apps funcionen
                string source = ConfigurationManager.AppSettings["SourceEventLog"] ?? sourceEventLog;
                // The event log entry is written before, and independently of, the XML file. The
                // file is written only when PermisoGuardaXmlError is exactly "true" or "True", so
                // "TRUE" or a missing setting skips it, and the entry is added only if the loaded
                // document has a root.
                RegistrarEventLog( elementoError.ToString(), source );

                // Se guarda el archivo xml con los errores (si el parámetro respectivo está definido y es true)
                if ("true".Equals(permisoGuardaXml) || "True".Equals(permisoGuardaXml))
                {
                    // Carga, agrega y guarda de un error a la vez
                    lock (bloqueoXml)
                    {
                        // Si el documento de errores existe lo carga; sino lo crea                
                        XDocument documentoErrores = CargarDocumentoXml(RutaNombreErrores);

                        // Se carga el documento existente                
                        if (documentoErrores.Root != null)
                            documentoErrores.Root.Add(elementoError);

                        // Se guarda el archivo con todos los errores
                        documentoErrores.Save(RutaNombreErrores);
                    }
                }
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace. This catch adds no handling of its
                // own.
                throw;
            }
        }

        // Metodo para registrar el event log
        private static void RegistrarEventLog(string mensaje, string source)
        {
            // Every exception in this method is swallowed, so an event log problem never stops
            // GuardarDocumentoXml from going on to the XML file.
            try
            {
                // Checking and creating an event source usually requires administrative rights.
                // Without them this throws and the entry is silently lost.
                if (!EventLog.SourceExists(source))
                {
                    // A new source is registered under the Application log. An existing source is
                    // used as it is, whichever log it already belongs to.
                    EventLog.CreateEventSource(source, "Application");                    
                }


                // Writes the whole serialized error element as one informational entry.
                EventLog.WriteEntry(source, mensaje);
            }
            catch
            {
                // no se maneja nada
            }
        }

        /// <summary>
        /// Se carga tanto el xml repositorio de errores si existe o se crea un nuevo xml repositorio si no existe
        /// </summary>
        /// <param name="nombreArchivo">Nombre del archivo</param>
        /// <returns>retorna el documento de errores</returns>
        private static XDocument CargarDocumentoXml(string nombreArchivo)
        {
            // Assigned on both paths, so the method always returns a document or throws.
            XDocument documentoErrores;
            try
            {
                // Any failure to load, whether a missing file or malformed XML, leads to the
                // fallback below. A file that exists but cannot be parsed is replaced by the new
                // empty document, and its earlier entries are lost.
                documentoErrores = XDocument.Load(nombreArchivo);
            }
            catch (Exception)
            {
                // The root element is named MelvatiaErrors, and each error is appended beneath it
                // as one Nom_Usuario element.
                XElement xml = new XElement("MelvatiaErrors");
                // The declaration marks the document as standalone UTF-8 XML, version 1.0.
                documentoErrores = new XDocument(new XDeclaration("1.0", "utf-8", "yes"), xml);
                // Saved right away so the file exists even if the caller's later save fails. A
                // missing folder makes this throw, and the exception leaves the method because
                // this catch has no handler of its own.
                documentoErrores.Save(nombreArchivo);
            }

            // The caller adds its element to this document's root and saves it again, while still
            // inside the lock.
            return documentoErrores;
        }
        //# endregion
    }
}
