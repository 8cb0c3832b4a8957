/*
 * Adds, updates, deletes and reads the documents attached to a denuncia, and lists the file
 * formats they may use, all through stored procedures on the "SIA" connection string via
 * Enterprise Library's SqlDatabase. Each method builds its own SqlDatabase, fills a
 * stored-procedure command from the entity's properties, runs it, then calls
 * Utilitario.RegistrarTransaccion with an action and a method tag. The write methods return an
 * IMensajeSia set to EXITOSO, or on any exception the message built by
 * Utilitario.AdministrarExcepcionAccesoDatos. The query methods throw MelvatiaExcepcion instead.
 * Document queries return results compressed to bytes by ComprimirDescomprimir, and the format
 * query returns a plain list. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Data.Common;
using MELVATIA.SIAP.AccesoDatos.Interfaces;
using MELVATIA.Seguridad.ManejadorDependencias;
using MELVATIA.SIAP.Entidades.Interfaces;
using static MELVATIA.SIAP.Entidades.SIAMensaje;
using MELVATIA.SIAP.Entidades.Grupos;
using MELVATIA.SIAP.Entidades;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.SIAP.AccesoDatos.Utilitarios;

namespace MELVATIA.SIAP.AccesoDatos
{
    /// <summary>
    /// Clase SIAAdDocumentosDenuncia
    /// </summary>
    public class SIAAdDocumentosDenuncia : IAdDocumentosDenuncia
    {
        #region DML
        /// <summary>
        /// Actualiza un Documento de denuncia
        /// </summary>
        /// <param name="iDocumentoDenuncia">Documento asociado a una denuncia</param>
        /// <returns>Mensaje indicando el estado de la transacción</returns>
        public IMensajeSia ActualizarDocumento(IDocumentoDenuncia iDocumentoDenuncia)
        {
            // The message comes from the type container and is only filled on the success path. On
            // failure the catch returns the message that AdministrarExcepcionAccesoDatos builds,
            // so this instance is dropped.
            IMensajeSia lMensajeSia = ContenedorTipos.ObtenerInstancia<IMensajeSia>();
            try
            {
                // The connection string is read on every call. If no "SIA" entry exists, the
                // collection indexer yields null, and reading ConnectionString throws. The catch
                // below turns that into an error message rather than an exception.
                SqlDatabase lsqlDatabase = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA"].ConnectionString);
                // The using block disposes the command once the procedure has run. Every property
                // below is sent as it stands, including the file bytes, so a caller changing one
                // field still has to fill the others.
                using (DbCommand lcmdSIAad = lsqlDatabase.GetStoredProcCommand("Actualizar_Archivo_Denuncia_SIAP"))
                {
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@piCodigo_Documento_Denuncia", SqlDbType.Int, iDocumentoDenuncia.CodigoDocumentoDenuncia);
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@psDescripcion_Archivo", SqlDbType.VarChar, iDocumentoDenuncia.DescripcionArchivo);
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@psUbicacion_Archivo", SqlDbType.VarChar, iDocumentoDenuncia.UbicacionArchivo);
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@piCodigo_Formato", SqlDbType.Int, iDocumentoDenuncia.CodigoFormato);
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@piIndicador_Activo", SqlDbType.Bit, iDocumentoDenuncia.IndicadorActivo);
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@piCodigo_Denuncia", SqlDbType.Int, iDocumentoDenuncia.CodigoDenuncia);
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@pvbArchivo", SqlDbType.VarBinary, iDocumentoDenuncia.Archivo);
                    // If Bitacora is null, this line throws and the caller gets an error message
                    // instead of EXITOSO. The same holds for every other method that reads
                    // Bitacora.Usuario.
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@piUsuario_Adicion", SqlDbType.Int, iDocumentoDenuncia.Bitacora.Usuario);
                    // InsertarDocumento sends the same ParametrosGenerales value, so update and
                    // insert hand the procedure the same setting. The list query uses
                    // RutaRepDocumentosDenuncia instead.
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@piParametroNombre", SqlDbType.Int, ParametrosGenerales.RutaSIAPDocumentosDenuncia);
                    // The affected-row count is ignored. An update whose code matches no row still
                    // reports EXITOSO.
                    lsqlDatabase.ExecuteNonQuery(lcmdSIAad);

                    // Success is set before logging. If RegistrarTransaccion throws, the catch
                    // replaces the result with an error message even though the row is already
                    // updated.
                    lMensajeSia.Codigo = Tiposmensaje.EXITOSO;
                    Utilitario.RegistrarTransaccion(iDocumentoDenuncia, MelvatiaTransaccion.ACCIONES.ACTUALIZAR,
                        "SIAAdDocumentosDenuncia.ActualizarDocumento");
                }
                return lMensajeSia;
            }
            catch (Exception ex)
            {
                // The exception stops here and the caller sees only the returned message. Callers
                // must check Codigo rather than rely on try/catch.
                return Utilitario.AdministrarExcepcionAccesoDatos(ex, iDocumentoDenuncia,
                    "SIAAdDocumentosDenuncia.ActualizarDocumento");
            }
        }

        /// <summary>
        /// Actualiza el estado de  un Documento de denuncia
        /// </summary>
        /// <param name="iDocumentoDenuncia">Documento asociado a una denuncia</param>
        /// <returns>Mensaje indicando el estado de la transacción</returns>
        public IMensajeSia ActualizarIndActivo(IDocumentoDenuncia iDocumentoDenuncia)
        {
            // Sends only the document code, the active flag and the user, so the file and
            // descriptive fields are left untouched. Use this method instead of
            // ActualizarDocumento when only the flag changes.
            IMensajeSia lMensajeSia = ContenedorTipos.ObtenerInstancia<IMensajeSia>();
            try
            {
                SqlDatabase lsqlDatabase = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA"].ConnectionString);
                using (DbCommand lcmdSIAad = lsqlDatabase.GetStoredProcCommand("Actualizar_Ind_Documento_Denuncia_SIAP"))
                {
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@piCodigo_Documento_Denuncia", SqlDbType.Int, iDocumentoDenuncia.CodigoDocumentoDenuncia);
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@pbIndicador_Activo", SqlDbType.Bit, iDocumentoDenuncia.IndicadorActivo);
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@piUsuario_Modificacion", SqlDbType.Int, iDocumentoDenuncia.Bitacora.Usuario);
                    lsqlDatabase.ExecuteNonQuery(lcmdSIAad);

                    lMensajeSia.Codigo = Tiposmensaje.EXITOSO;
                    // Descripcion carries the document code as text so the caller can tell which
                    // record changed. For example, code 57 yields "57".
                    lMensajeSia.Descripcion = iDocumentoDenuncia.CodigoDocumentoDenuncia.ToString();

                    Utilitario.RegistrarTransaccion(iDocumentoDenuncia, MelvatiaTransaccion.ACCIONES.ACTUALIZAR,
                        "SIAAdDocumentosDenuncia.ActualizarIndActivo");
                }
                return lMensajeSia;
            }
            catch (Exception ex)
            {
                return Utilitario.AdministrarExcepcionAccesoDatos(ex, iDocumentoDenuncia,
                    "SIAAdDocumentosDenuncia.ActualizarIndActivo");
            }
        }

        /// <summary>
        /// Elimina un Documento de denuncia físicamente
        /// </summary>
        /// <param name="iDocumentoDenuncia">Documento asociado a una denuncia</param>
        /// <returns>Mensaje indicando el estado de la transacción</returns>
        public IMensajeSia EliminarDocumento(IDocumentoDenuncia iDocumentoDenuncia)
        {
            IMensajeSia lMensajeSia = ContenedorTipos.ObtenerInstancia<IMensajeSia>();
            try
            {
                SqlDatabase lsqlDatabase = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA"].ConnectionString);
                // Both the document code and its denuncia code are sent, so the entity needs both
                // filled. The user goes in as the modifying user, and the log records ELIMINAR.
                using (DbCommand lcmdSIAad = lsqlDatabase.GetStoredProcCommand("Eliminar_Documento_Denuncia_SIAP"))
                {
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@piCodigo_Documento_Denuncia", SqlDbType.Int, iDocumentoDenuncia.CodigoDocumentoDenuncia);
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@piCodigo_Denuncia", SqlDbType.Int, iDocumentoDenuncia.CodigoDenuncia);
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@piUsuario_Modificacion", SqlDbType.Int, iDocumentoDenuncia.Bitacora.Usuario);
                    lsqlDatabase.ExecuteNonQuery(lcmdSIAad);

                    lMensajeSia.Codigo = Tiposmensaje.EXITOSO;

                    Utilitario.RegistrarTransaccion(iDocumentoDenuncia, MelvatiaTransaccion.ACCIONES.ELIMINAR,
                        "SIAAdDocumentosDenuncia.EliminarDocumento");
                }
                return lMensajeSia;
            }
            catch (Exception ex)
            {
                return Utilitario.AdministrarExcepcionAccesoDatos(ex, iDocumentoDenuncia,
                    "SIAAdDocumentosDenuncia.EliminarDocumento");
            }
        }

        /// <summary>
        /// Inserta un documento de denuncia
        /// </summary>
        /// <param name="iDocumentoDenuncia">Documento asociado a una denuncia</param>
        /// <returns>Mensaje indicando el estado de la transacción</returns>
        public IMensajeSia InsertarDocumento(IDocumentoDenuncia iDocumentoDenuncia)
        {
            // Like the other write methods, success or failure comes back in the message. This is
            // the only one that also writes values back into the entity it was given.
            IMensajeSia lMensajeSia = ContenedorTipos.ObtenerInstancia<IMensajeSia>();
            try
            {
                SqlDatabase lsqlDatabase = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA"].ConnectionString);
                using (DbCommand lcmdSIAad = lsqlDatabase.GetStoredProcCommand("Insertar_Archivo_Denuncia_SIAP"))
                {
                    // Three output parameters receive values generated by the procedure. The size
                    // 1 on the int outputs has no effect for a fixed-size type. The 150 on the
                    // name sets how many characters of the returned file name come back.
                    lsqlDatabase.AddOutParameter(lcmdSIAad, "@piCodigo_Documento_Denuncia", SqlDbType.Int, 1);
                    lsqlDatabase.AddOutParameter(lcmdSIAad, "@piNumero_Documento", SqlDbType.Int, 1);
                    lsqlDatabase.AddOutParameter(lcmdSIAad, "@psNombre_Archivo", SqlDbType.VarChar, 150);
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@psDescripcion_Archivo", SqlDbType.VarChar, iDocumentoDenuncia.DescripcionArchivo);
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@psUbicacion_Archivo", SqlDbType.VarChar, iDocumentoDenuncia.UbicacionArchivo);
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@piCodigo_Formato", SqlDbType.Int, iDocumentoDenuncia.CodigoFormato);
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@piCodigo_Denuncia", SqlDbType.Int, iDocumentoDenuncia.CodigoDenuncia);
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@pvbArchivo", SqlDbType.VarBinary, iDocumentoDenuncia.Archivo);
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@piUsuario_Adicion", SqlDbType.Int, iDocumentoDenuncia.Bitacora.Usuario);
                    // Uses the same ParametrosGenerales value as ActualizarDocumento.
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@piParametroNombre", SqlDbType.Int, ParametrosGenerales.RutaSIAPDocumentosDenuncia);
                    // Output values can only be read after ExecuteNonQuery has returned.
                    lsqlDatabase.ExecuteNonQuery(lcmdSIAad);

                    // The new code and number are written back into the caller's entity, so after
                    // a successful call that object identifies the stored row.
                    // RegistrarTransaccion then logs it with these values. If the procedure leaves
                    // an output as NULL, Convert.ToInt32 throws on DBNull and the caller gets an
                    // error message although the row may already be inserted.
                    iDocumentoDenuncia.CodigoDocumentoDenuncia = Convert.ToInt32(lsqlDatabase.GetParameterValue(lcmdSIAad, "@piCodigo_Documento_Denuncia"));
                    iDocumentoDenuncia.NumeroDocumento = Convert.ToInt32(lsqlDatabase.GetParameterValue(lcmdSIAad, "@piNumero_Documento"));
                    lMensajeSia.Codigo = Tiposmensaje.EXITOSO;
                    // The new code is read again and put in Descripcion as text. For example, a
                    // generated code of 1024 gives "1024".
                    lMensajeSia.Descripcion = Convert.ToInt32(lsqlDatabase.GetParameterValue(lcmdSIAad, "@piCodigo_Documento_Denuncia")).ToString();
                    // The document number and the generated file name are packed into a Tupla, and
                    // its ToString form goes into DatosObjeto. The caller receives the stored file
                    // name only as part of that text.
                    Tupla<object, object> rdatosTupla = new Tupla<object, object>(lsqlDatabase.GetParameterValue(lcmdSIAad, "@piNumero_Documento"),
                        lsqlDatabase.GetParameterValue(lcmdSIAad, "@psNombre_Archivo"));
                    lMensajeSia.DatosObjeto = rdatosTupla.ToString();
                    Utilitario.RegistrarTransaccion(iDocumentoDenuncia, MelvatiaTransaccion.ACCIONES.INSERTAR,
                        "SIAAdDocumentosDenuncia.InsertarDocumento");
                }
                return lMensajeSia;
            }
            catch (Exception ex)
            {
                return Utilitario.AdministrarExcepcionAccesoDatos(ex, iDocumentoDenuncia,
                    "SIAAdDocumentosDenuncia.InsertarDocumento");
            }
        }
        
        #endregion DML

        #region DQL


        /// <summary>
        /// Método consulta los Documentos a una denuncia  
        /// </summary>
        /// <param name="iDocumentoDenuncia">Objeto que contiene los datos del documento</param>
        /// <returns>Lista con los documentos de acuerdo al filtro</returns>
        public byte[] ConsultarDocsDenuncias(IDocumentoDenuncia iDocumentoDenuncia)
        {
            // Starts empty. When the denuncia has no documents, the result is a compressed empty
            // list rather than an error.
            List<IDocumentoDenuncia> lColDocsDenuncia = new List<IDocumentoDenuncia>();
            try
            {
                SqlDatabase lsqlDatabase = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA"].ConnectionString);

                using (DbCommand lcmdSIAad = lsqlDatabase.GetStoredProcCommand("Consultar_Archivos_Denuncia_SIAP"))
                {
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@piCodigoDenuncia", SqlDbType.Int, iDocumentoDenuncia.CodigoDenuncia);
                    // Unlike the write methods, this procedure receives RutaRepDocumentosDenuncia,
                    // converted to int before it is sent.
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@piParametroNombre", SqlDbType.Int,
                        Convert.ToInt32(ParametrosGenerales.RutaRepDocumentosDenuncia));

                    // The reader is disposed by the using block below. That block closes it before
                    // the transaction is logged and before the list is compressed.
                    IDataReader lIDataReader = lsqlDatabase.ExecuteReader(lcmdSIAad);

                    using (lIDataReader)
                    {
                        while (lIDataReader.Read())
                        {
                            // A fresh container instance is made for each row. Formato is written
                            // to without a null check, so the instance must come with a Formato
                            // object already set.
                            IDocumentoDenuncia idocDenuncia = ContenedorTipos.ObtenerInstancia<IDocumentoDenuncia>();
                            // Columns are found by name on each row, so their order in the result
                            // set does not matter, but their names must match.
                            int ordinal = lIDataReader.GetOrdinal("CodigoDocumentoDenuncia");
                            idocDenuncia.CodigoDocumentoDenuncia = lIDataReader.GetInt32(ordinal);
                            ordinal = lIDataReader.GetOrdinal("DescripcionArchivo");
                            // GetString and GetInt32 throw on a NULL value. Any NULL in these
                            // columns fails the whole query, except in the two modification
                            // columns, which are checked.
                            idocDenuncia.DescripcionArchivo = lIDataReader.GetString(ordinal);
                            ordinal = lIDataReader.GetOrdinal("NombreArchivo");
                            idocDenuncia.NombreArchivo = lIDataReader.GetString(ordinal);
                            ordinal = lIDataReader.GetOrdinal("UbicacionArchivo");
                            idocDenuncia.UbicacionArchivo = lIDataReader.GetString(ordinal);
                            ordinal = lIDataReader.GetOrdinal("CodigoFormato");
                            idocDenuncia.Formato.CodigoFormato = lIDataReader.GetInt32(ordinal);
                            ordinal = lIDataReader.GetOrdinal("DescripcionFormato");
                            idocDenuncia.Formato.Descripcion = lIDataReader.GetString(ordinal);
                            ordinal = lIDataReader.GetOrdinal("IndicadorActivo");
                            idocDenuncia.IndicadorActivo = lIDataReader.GetBoolean(ordinal);
                            ordinal = lIDataReader.GetOrdinal("Extension");
                            idocDenuncia.Formato.Extension = lIDataReader.GetString(ordinal);
                            ordinal = lIDataReader.GetOrdinal("NumeroDocumento");
                            idocDenuncia.NumeroDocumento = lIDataReader.GetInt32(ordinal);
                            ordinal = lIDataReader.GetOrdinal("RegistradoPor");
                            idocDenuncia.RegistradoPor = lIDataReader.GetString(ordinal);
                            ordinal = lIDataReader.GetOrdinal("UsuarioAdicion");
                            idocDenuncia.UsuarioAdicion = lIDataReader.GetInt32(ordinal);
                            ordinal = lIDataReader.GetOrdinal("FechaAdicion");
                            idocDenuncia.FechaAdicion = lIDataReader.GetDateTime(ordinal);
                            ordinal = lIDataReader.GetOrdinal("UsuarioModificacion");
                            // A row that was never modified has NULL here. The property is then
                            // left at the default the fresh instance had.
                            if (!lIDataReader.IsDBNull(ordinal))
                            {
                                idocDenuncia.UsuarioModificacion = lIDataReader.GetInt32(ordinal);
                            }
                            ordinal = lIDataReader.GetOrdinal("FechaModificacion");
                            if (!lIDataReader.IsDBNull(ordinal))
                            {
                                idocDenuncia.FechaModificacion = lIDataReader.GetDateTime(ordinal);
                            }
                            lColDocsDenuncia.Add(idocDenuncia);
                        }
                    }
                    Utilitario.RegistrarTransaccion(iDocumentoDenuncia, MelvatiaTransaccion.ACCIONES.CONSULTAR,
                        "SIAAdDocumentosDenuncia.ConsultarDocsDenuncias");
                }
                // Compression happens inside the try, so a compression failure also reaches the
                // catch and becomes a MelvatiaExcepcion.
                return new ComprimirDescomprimir().Comprimir(lColDocsDenuncia);
            }

            catch (Exception ex)
            {
                // Query methods throw instead of returning a message. The caller receives only the
                // error description wrapped in MelvatiaExcepcion, not the original exception.
                throw new MelvatiaExcepcion(Utilitario.AdministrarExcepcionAccesoDatos(ex, iDocumentoDenuncia,
                    "SIAAdDocumentosDenuncia.ConsultarDocsDenuncias").Descripcion);
            }
        }

        /// <summary>
        /// Método consulta un Documento de denuncia  
        /// </summary>
        /// <param name="iDocumentoDenuncia">Objeto que contiene los datos del documento</param>
        /// <returns>Documento de la denuncia</returns>
        public byte[] ObtenerDocumentoDenuncia(IDocumentoDenuncia iDocumentoDenuncia)
        {
            // Fills the caller's own entity with the stored file and its format rather than
            // creating a new object. The filled entity is then compressed and returned.
            IMensajeSia lMensajeSia = ContenedorTipos.ObtenerInstancia<IMensajeSia>();
            try
            {
                SqlDatabase lsqlDatabase = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA"].ConnectionString);
                using (DbCommand lcmdSIAad = lsqlDatabase.GetStoredProcCommand("Obtener_Documento_Denuncia_SIAP"))
                {
                    // Only the document code is sent, so it is the only property the entity needs
                    // on input.
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@piCodigoDocDen", SqlDbType.Int, iDocumentoDenuncia.CodigoDocumentoDenuncia);
                    using (IDataReader ldrSIAad = lsqlDatabase.ExecuteReader(lcmdSIAad))
                    {
                        // The break means at most the first row is read. If no row comes back, the
                        // entity is still logged and returned with whatever values it already had,
                        // with no error raised.
                        while (ldrSIAad.Read())
                        {
                            // The "Consecutivo" column here fills NumeroDocumento, the same
                            // property the list query fills from "NumeroDocumento".
                            int ordinal = ldrSIAad.GetOrdinal("Consecutivo");
                            iDocumentoDenuncia.NumeroDocumento = ldrSIAad.GetInt32(ordinal);

                            ordinal = ldrSIAad.GetOrdinal("NombreArchivo");
                            iDocumentoDenuncia.NombreArchivo = ldrSIAad.GetString(ordinal);

                            ordinal = ldrSIAad.GetOrdinal("CodigoFormato");
                            iDocumentoDenuncia.Formato.CodigoFormato = ldrSIAad.GetInt32(ordinal);

                            ordinal = ldrSIAad.GetOrdinal("DescripcionFormato");
                            iDocumentoDenuncia.Formato.Descripcion = ldrSIAad.GetString(ordinal);

                            ordinal = ldrSIAad.GetOrdinal("Extension");
                            iDocumentoDenuncia.Formato.Extension = ldrSIAad.GetString(ordinal);

                            ordinal = ldrSIAad.GetOrdinal("Archivo");
                            // The file column is cast directly to byte[]. A NULL value throws
                            // InvalidCastException, which reaches the catch and is rethrown as
                            // MelvatiaExcepcion.
                            iDocumentoDenuncia.Archivo = (byte[])ldrSIAad[ordinal];
                            break;
                        }
                    }
                }
                // Logging runs after the reader and command are disposed, and it runs whether or
                // not a row was found.
                Utilitario.RegistrarTransaccion(iDocumentoDenuncia, MelvatiaTransaccion.ACCIONES.CONSULTAR,
                    "SIAAdDocumentosDenuncia.ObtenerDocumentoDenuncia");
            }
            catch (Exception ex)
            {
                throw new MelvatiaExcepcion(Utilitario.AdministrarExcepcionAccesoDatos(ex, iDocumentoDenuncia,
                    "SIAAdDocumentosDenuncia.ObtenerDocumentoDenuncia").Descripcion);
            }
            // This return sits outside the try, so a failure while compressing is not wrapped in
            // MelvatiaExcepcion but reaches the caller as thrown.
            return new ComprimirDescomprimir().Comprimir(iDocumentoDenuncia);
        }

        /// <summary>
        /// Obtiene los Documentos de un informe para defectos
        /// </summary>
        /// <param name="iDocDenuncia">Objeto que contiene el código de la denuncia</param>
        /// <returns>Lista comprimida con los documentos de la denuncia</returns>
        public byte[] ObtenerDocumentosInformeDefecto(IDocumentoDenuncia iDocDenuncia)
        {
            // Unlike ConsultarDocsDenuncias, this method reads every document's file bytes, so the
            // compressed result holds all the denuncia's files. It does not read the active flag,
            // the dates or the format code.
            List<IDocumentoDenuncia> lColecDocumentos = new List<IDocumentoDenuncia>();
            try
            {
                SqlDatabase lsqlDatabase = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA"].ConnectionString);

                using (DbCommand lcmdSIAad = lsqlDatabase.GetStoredProcCommand("Obtener_Documentos_Denuncia_Reporte_SIAP"))
                {
                    // The parameter is named @piCodigo_Denuncia here but @piCodigoDenuncia in
                    // ConsultarDocsDenuncias. Each name must match its own procedure.
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@piCodigo_Denuncia", SqlDbType.Int, iDocDenuncia.CodigoDenuncia);

                    using (IDataReader ldrSIAad = lsqlDatabase.ExecuteReader(lcmdSIAad))
                    {
                        while (ldrSIAad.Read())
                        {
                            // Formato is used without a null check, so, as in the other queries,
                            // the container must supply an instance with Formato set.
                            IDocumentoDenuncia lDocs = ContenedorTipos.ObtenerInstancia<IDocumentoDenuncia>();

                            int ordinal = ldrSIAad.GetOrdinal("CodigoDocumentoDenuncia");
                            lDocs.CodigoDocumentoDenuncia = ldrSIAad.GetInt32(ordinal);
                            ordinal = ldrSIAad.GetOrdinal("DescripcionArchivo");
                            lDocs.DescripcionArchivo = ldrSIAad.GetString(ordinal);
                            ordinal = ldrSIAad.GetOrdinal("NombreArchivo");
                            lDocs.NombreArchivo = ldrSIAad.GetString(ordinal);
                            ordinal = ldrSIAad.GetOrdinal("Archivo");
                            // A NULL file fails this cast with InvalidCastException, so one
                            // document without bytes makes the whole call throw MelvatiaExcepcion.
                            lDocs.Archivo = (byte[])ldrSIAad[ordinal];
                            ordinal = ldrSIAad.GetOrdinal("DescripcionFormato");
                            lDocs.Formato.Descripcion = ldrSIAad.GetString(ordinal);
                            ordinal = ldrSIAad.GetOrdinal("Extension");
                            lDocs.Formato.Extension = ldrSIAad.GetString(ordinal);

                            lColecDocumentos.Add(lDocs);
                        }
                    }
                    Utilitario.RegistrarTransaccion(iDocDenuncia, MelvatiaTransaccion.ACCIONES.CONSULTAR,
                        "SIAAdDocumentosDenuncia.ObtenerDocumentosInformeDefecto");
                }
                // The list is compressed only after the reader is closed and the query is logged.
                // If the log call fails, no result is returned.
                return new ComprimirDescomprimir().Comprimir(lColecDocumentos);
            }

            catch (Exception ex)
            {
                throw new MelvatiaExcepcion(Utilitario.AdministrarExcepcionAccesoDatos(ex, iDocDenuncia,
                    "SIAAdDocumentosDenuncia.ObtenerDocumentosInformeDefecto").Descripcion);
            }
        }



        /// <summary>
        /// Consulta los formatos  
        /// </summary>
        /// <param name="iFormatos">Objeto que contiene los datos del formato</param>
        /// <returns>Lista con los formatos de acuerdo al filtro</returns>
        public List<IFormatos> ConsultarFormatosPapelTrabajo(IFormatos iFormatos)
        {
            IMensajeSia lMensajeSia = ContenedorTipos.ObtenerInstancia<IMensajeSia>();
            List<IFormatos> lFormatos = new List<IFormatos>();
            try
            {
                SqlDatabase lsqlDatabase = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA"].ConnectionString);

                using (DbCommand lcmdSIAad = lsqlDatabase.GetStoredProcCommand("Consultar_Formatos_Documentos_SIAP"))
                {
                    // All four filter values go to the procedure as given, and the procedure
                    // decides how each one restricts the list.
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@piCodigoFormato", SqlDbType.Int, iFormatos.CodigoFormato);
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@psDescripcion", SqlDbType.VarChar, iFormatos.Descripcion);
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@psFormato", SqlDbType.VarChar, iFormatos.Extension);
                    lsqlDatabase.AddInParameter(lcmdSIAad, "@pbtIndicadorActivo", SqlDbType.Bit, iFormatos.IndicadorActivo);


                    using (IDataReader ldrSIAad = lsqlDatabase.ExecuteReader(lcmdSIAad))
                    {
                        while (ldrSIAad.Read())
                        {
                            // Each row gets a new container instance. The audit fields below are
                            // copied as well as the format data.
                            IFormatos lFormato = ContenedorTipos.ObtenerInstancia<IFormatos>();

                            int ordinal = ldrSIAad.GetOrdinal("Codigo_Formato");
                            lFormato.CodigoFormato = ldrSIAad.GetInt32(ordinal);

                            ordinal = ldrSIAad.GetOrdinal("Descripcion");
                            lFormato.Descripcion = ldrSIAad.GetString(ordinal);

                            ordinal = ldrSIAad.GetOrdinal("Extension");
                            lFormato.Extension = ldrSIAad.GetString(ordinal);

                            ordinal = ldrSIAad.GetOrdinal("Tamano_Maximo");
                            // A format with no size limit keeps the default TamannoMaximo of the
                            // new instance.
                            if (!ldrSIAad.IsDBNull(ordinal))
                            {
                                lFormato.TamannoMaximo = ldrSIAad.IsDBNull(ordinal) ? 0 : ldrSIAad.GetInt32(ordinal);
                            }

                            ordinal = ldrSIAad.GetOrdinal("Indicador_Activo");
                            // IndicadorActivo is a nullable bool, so when the column is NULL the
                            // property keeps the instance's default.
                            if (!ldrSIAad.IsDBNull(ordinal))
                            {
                                lFormato.IndicadorActivo = ldrSIAad.IsDBNull(ordinal) ? (bool?)null : ldrSIAad.GetBoolean(ordinal);
                            }

                            ordinal = ldrSIAad.GetOrdinal("Usuario_Adicion");
                            // The addition user and date are read without NULL checks. A NULL in
                            // either column throws and fails the whole query.
                            lFormato.UsuarioAdicion = ldrSIAad.GetInt32(ordinal);

                            ordinal = ldrSIAad.GetOrdinal("Fecha_Adicion");
                            lFormato.FechaAdicion = ldrSIAad.GetDateTime(ordinal);

                            ordinal = ldrSIAad.GetOrdinal("Usuario_Modificacion");
                            // The modification columns are NULL for a format that was never
                            // changed. Those properties are then left unset.
                            if (!ldrSIAad.IsDBNull(ordinal))
                            {
                                lFormato.UsuarioModificacion = ldrSIAad.GetInt32(ordinal);
                            }
                            ordinal = ldrSIAad.GetOrdinal("Fecha_Modificacion");
                            if (!ldrSIAad.IsDBNull(ordinal))
                            {
                                lFormato.FechaModificacion = ldrSIAad.GetDateTime(ordinal);
                            }

                            lFormatos.Add(lFormato);
                        }
                    }

                }
                // Logging runs outside the using blocks, after the reader and command are
                // disposed. If it throws, the query fails even though the rows were read.
                Utilitario.RegistrarTransaccion(iFormatos, MelvatiaTransaccion.ACCIONES.CONSULTAR,
                    "SIAAdDocumentosDenuncia.ConsultarFormatosPapelTrabajo");
                // Unlike the document queries, the formats come back as a plain list, not
                // compressed.
                return lFormatos;
            }

            catch (Exception ex)
            {
                // As with the other queries, failures surface as MelvatiaExcepcion carrying only
                // the description.
                throw new MelvatiaExcepcion(Utilitario.AdministrarExcepcionAccesoDatos(ex, iFormatos,
                    "SIAAdDocumentosDenuncia.ConsultarFormatosPapelTrabajo").Descripcion);
            }
        }

        #endregion DQL
    }
}
