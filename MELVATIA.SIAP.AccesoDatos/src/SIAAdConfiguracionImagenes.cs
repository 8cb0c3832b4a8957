/*
 * Fetches one stored image configuration by its code and returns it as a compressed byte array
 * rather than as an entity. The row from Obtener_Configuracion_Imagenes is copied onto a single
 * container-created IConfiguracionImagenes, including the raw Archivo bytes and an optional
 * IFormatos. A Consultar transaction is then logged, and ComprimirDescomprimir.Comprimir turns the
 * filled entity into bytes. Errors are reduced to the description returned by
 * Utilitario.AdministrarExcepcionAccesoDatos and rethrown as MelvatiaExcepcion.
 */
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.ManejadorDependencias;
using MELVATIA.SIAP.AccesoDatos.Interfaces;
using MELVATIA.SIAP.AccesoDatos.Utilitarios;
using MELVATIA.SIAP.Entidades;
using MELVATIA.SIAP.Entidades.Interfaces;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace MELVATIA.SIAP.AccesoDatos
{
    /// <summary>
    /// Stateless data-access implementation of IAdConfiguracionImagenes; each call builds its own
    /// database object and command.
    /// </summary>
    public class SIAAdConfiguracionImagenes : IAdConfiguracionImagenes
    {
        /// <summary>
        /// Obtener
        /// </summary>
        /// <param name="Iconfiguracion"></param>
        /// <returns></returns>
        public byte[] ObtenerConfiguracionImagenes(IConfiguracionImagenes Iconfiguracion)
        {
            IMensajeSia entidadRegistrar = ContenedorTipos.ObtenerInstancia<IMensajeSia>();
            // A single entity is filled for the whole result set. If the procedure returns several
            // rows, each overwrites the previous one and the last row wins; if it returns none,
            // the untouched default instance is still compressed and returned.
            IConfiguracionImagenes _entidad = ContenedorTipos.ObtenerInstancia<IConfiguracionImagenes>();
            try
            {
                SqlDatabase baseDatos = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA"].ConnectionString);
                using (DbCommand comando = baseDatos.GetStoredProcCommand("Obtener_Configuracion_Imagenes"))
                {
                    baseDatos.AddInParameter(comando, "@piCodigoImagen", SqlDbType.Int, Iconfiguracion.CodigoImagen);
                    // The command timeout is overridden with SiaConstantes.CommandTimeoutSQL; this
                    // is the only query in these classes that sets it.
                    comando.CommandTimeout = SiaConstantes.CommandTimeoutSQL;
                    #region ejecutar
                    using (IDataReader dr = baseDatos.ExecuteReader(comando))
                    {
                        while (dr.Read())
                        {
                            int columna = dr.GetOrdinal("Codigo_Imagen");
                            _entidad.CodigoImagen = dr.GetInt32(columna);

                            columna = dr.GetOrdinal("Fecha_Carga");
                            _entidad.FechaCarga = dr.GetDateTime(columna);

                            columna = dr.GetOrdinal("Codigo_Formato");
                            // Formato is created only when Codigo_Formato has a value; with a NULL
                            // code it stays as the container left it, and the description and
                            // extension columns are not read at all.
                            if (!dr.IsDBNull(columna))
                            {
                                _entidad.Formato = ContenedorTipos.ObtenerInstancia<IFormatos>();
                                _entidad.Formato.CodigoFormato = dr.GetInt32(columna);

                                columna = dr.GetOrdinal("DescripcionFormato");
                                // A NULL description or extension becomes string.Empty, so
                                // whenever the format exists its text properties are non-null.
                                _entidad.Formato.Descripcion = !dr.IsDBNull(columna) ? dr.GetString(columna) : string.Empty;

                                columna = dr.GetOrdinal("Extension");
                                _entidad.Formato.Extension = !dr.IsDBNull(columna) ? dr.GetString(columna) : string.Empty;
                            }

                            columna = dr.GetOrdinal("Nombre_Archivo");
                            _entidad.NombreArchivo = !dr.IsDBNull(columna) ? dr.GetString(columna) : string.Empty;

                            columna = dr.GetOrdinal("Ruta_Archivo");
                            _entidad.RutaArchivo = !dr.IsDBNull(columna) ? dr.GetString(columna) : string.Empty;

                            columna = dr.GetOrdinal("Descripcion_Archivo");
                            _entidad.DescripcionArchivo = !dr.IsDBNull(columna) ? dr.GetString(columna) : string.Empty;

                            columna = dr.GetOrdinal("Estado");
                            _entidad.IndicadorActivo = dr.GetBoolean(columna);

                            columna = dr.GetOrdinal("Archivo");
                            // Archivo is taken through the indexer and cast to byte[]; with NULL
                            // the property keeps its default, so the file content can be absent
                            // while the other metadata is filled.
                            if (!dr.IsDBNull(columna)) _entidad.Archivo = (byte[])dr[columna];

                            columna = dr.GetOrdinal("Usuario_Adicion");
                            _entidad.UsuarioAdicion = dr.GetInt32(columna);

                            columna = dr.GetOrdinal("Fecha_Adicion");
                            _entidad.FechaAdicion = dr.GetDateTime(columna);

                            columna = dr.GetOrdinal("Usuario_Modificacion");
                            // Modification user and date are optional. A NULL leaves the previous
                            // value, which on a repeated row can be the one copied from an earlier
                            // row.
                            if (!dr.IsDBNull(columna)) _entidad.UsuarioModificacion = dr.GetInt32(columna);

                            columna = dr.GetOrdinal("Fecha_Modificacion");
                            if (!dr.IsDBNull(columna)) _entidad.FechaModificacion = dr.GetDateTime(columna);
                        }

                        #endregion ejecutar
                    }
                }
                // The message code is set to EXITOSO before logging; this only happens on the
                // success path.
                entidadRegistrar.Codigo = Entidades.SIAMensaje.Tiposmensaje.EXITOSO;
                Utilitario.RegistrarTransaccion(Iconfiguracion, MelvatiaTransaccion.ACCIONES.Consultar, "SIAAdConfiguracionImagenes.ObtenerConfiguracionImagenes", null);
                ComprimirDescomprimir comprimirDescomprimir = new ComprimirDescomprimir();
                // Compression runs inside the try, so a failure while compressing is also wrapped
                // into MelvatiaExcepcion, even though the transaction has already been logged by
                // then.
                return comprimirDescomprimir.Comprimir(_entidad);
            }
            catch (Exception ex)
            {
                // entidadRegistrar is replaced by the message built from the exception, and only
                // its Descripcion reaches the caller.
                entidadRegistrar = Utilitario.AdministrarExcepcionAccesoDatos(ex, Iconfiguracion, "SIAAdConfiguracionImagenes.ObtenerConfiguracionImagenes");
                throw new MelvatiaExcepcion(entidadRegistrar.Descripcion);
            }
        }
    }
}
