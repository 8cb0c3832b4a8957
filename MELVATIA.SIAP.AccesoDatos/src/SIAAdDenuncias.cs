using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using MELVATIA.SIAP.AccesoDatos.Interfaces;
using MELVATIA.SIAP.AccesoDatos.Utilitarios;
using MELVATIA.SIAP.Entidades;
using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.ManejadorDependencias;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace MELVATIA.SIAP.AccesoDatos
{
    /// <summary>
    /// Clase encargada del manejo de los procesos de acceso a datos referentes a Denuncias.
    /// </summary>
    public class SIAAdDenuncias: IAdDenuncias
    {
        /// <summary>
        /// Método encargado de Consultar una denuncia
        /// </summary>
        /// <param name="iDenuncia">Contiene el objeto con las condiciones por los cuales realizará la consulta</param>
        /// <returns>Objeto comprimido de Denuncia encontrada en base de datos.</returns>
        public byte[] ConsultarDenuncia(IDenuncia iDenuncia)
        {
            try
            {
                // Each call builds its own SqlDatabase from the "SIA" connection string, so a
                // missing entry fails here and goes to the catch like any database error.
                Database baseDatos = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA"].ConnectionString);
                //commandText se refiere al procedimiento almacenado
                using (DbCommand dbCommand = baseDatos.GetStoredProcCommand("Consultar_Denuncia_SIAP"))
                {
                    //Parametros de entrada
                    baseDatos.AddInParameter(dbCommand, "@psNumeroDenuncia", SqlDbType.VarChar, iDenuncia.NumeroDenuncia);

                    using (IDataReader reader = baseDatos.ExecuteReader(dbCommand))
                    {
                        // If several rows come back, each one overwrites the same fields, so the
                        // last row wins. If none come back, the object is compressed and returned
                        // unchanged.
                        while (reader.Read())
                        {
                                // These columns are read without a DBNull check, so a null
                                // FechaDenuncia, Referencia or Estado throws, and the catch turns
                                // that into an MelvatiaExcepcion.
                                int ordinal = reader.GetOrdinal("FechaDenuncia");
                                iDenuncia.FechaDenuncia = reader.GetDateTime(ordinal);
                                ordinal = reader.GetOrdinal("Referencia");
                                iDenuncia.Referencia = reader.GetString(ordinal);
                                ordinal = reader.GetOrdinal("Estado");
                                // EstadoDenuncia must already be set on the incoming object,
                                // because only its description is assigned here.
                                iDenuncia.EstadoDenuncia.DescripcionCampoCodificado = reader.GetString(ordinal);
                        }
                    }
                    //Se registra transaccion
                    Utilitario.RegistrarTransaccion(iDenuncia, MelvatiaTransaccion.ACCIONES.CONSULTA, "SIAAdDenuncias.ConsultarDenuncia");
                }

                // The caller gets the same object it passed in, now filled, in compressed form
                // rather than as an object.
                return (new ComprimirDescomprimir()).Comprimir(iDenuncia);
            }
            catch (Exception ex)
            {
 
                // Read methods rethrow with only the description of the managed error. Write
                // methods return that message instead.
                throw new MelvatiaExcepcion(Utilitario.AdministrarExcepcionAccesoDatos(ex, iDenuncia, "SIAAdDenuncias.ConsultarDenuncia").Descripcion);
            }
        }

        /// <summary>
        /// Método encargado de Finalizar una denuncia
        /// </summary>
        /// <param name="iDenuncia">Objeto de tipo Denuncia, el cual contiene la informacion para Finalizar un registro de denuncia almacenado en la base de datos</param>
        ///<returns>Retorna respuesta de ejecución para consulta en reglas de negocio</returns>
        public IMensajeSia FinalizarDenuncia(IDenuncia iDenuncia)
        {
            // A message is created before the try, so success returns it with EXITOSO. On failure
            // the message comes from the error handler instead.
            IMensajeSia imensajeSIA = ContenedorTipos.ObtenerInstancia<IMensajeSia>();
            // The same 222 is passed as @piEstadoCamCod when a complaint is registered, so closing
            // and registering send the same state code.
            int estadoParaTramite = (int)EstadoDenuncia.ParaTramite;

            try
            {
                //Se crea una instancia del objeto SqlDatabase
                Database baseDatos = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA"].ConnectionString);

                //commandText se refiere al procedimiento almacenado
                using (DbCommand dbCommand = baseDatos.GetStoredProcCommand("Finalizar_Registro_Denuncia_SIAP"))
                {
                    //Parametros de entrada
                    baseDatos.AddInParameter(dbCommand, "@piCodigoDenuncia", SqlDbType.Int, iDenuncia.CodigoDenuncia);
                    baseDatos.AddInParameter(dbCommand, "@piEstadoCamCodTramite", SqlDbType.Int, estadoParaTramite);
                    // Bitacora must not be null here. If it is, the NullReferenceException is
                    // caught and returned as an error message rather than thrown.
                    baseDatos.AddInParameter(dbCommand, "@piUsuarioAdicion", SqlDbType.Int, iDenuncia.Bitacora.Usuario);
                    //inserta los datos en la tabla.
                    baseDatos.ExecuteNonQuery(dbCommand);
                    // EXITOSO is set only after ExecuteNonQuery has returned without an exception.
                    // The number of affected rows is not checked.
                    imensajeSIA.Codigo = SIAMensaje.Tiposmensaje.EXITOSO;
                    // The transaction is logged only on success, after the code is set. A failure
                    // while logging still lands in the catch and replaces the success result.
                    Utilitario.RegistrarTransaccion(iDenuncia, MelvatiaTransaccion.ACCIONES.EDICION, "SIAAdDenuncias.FinalizarDenuncia");
                }

                return imensajeSIA;
            }
            catch (Exception ex)
            {
                return Utilitario.AdministrarExcepcionAccesoDatos(ex, iDenuncia, "SIAAdDenuncias.FinalizarDenuncia");
            }
        }

        /// <summary>
        /// Método encargado de Consultar un denunciante
        /// </summary>
        /// <param name="iDenunciante">Contiene el objeto con las condiciones por los cuales realizará la consulta</param>
        /// <returns>Objeto comprimido de Denunciante encontrado en base de datos.</returns>
        public byte[] ConsultarDenunciante(IDenunciante iDenunciante)
        {
            try
            {
                Database baseDatos = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA"].ConnectionString);
                //commandText se refiere al procedimiento almacenado
                using (DbCommand dbCommand = baseDatos.GetStoredProcCommand("Consultar_Denunciante_SIAP"))
                {
                    //Parametros de entrada
                    baseDatos.AddInParameter(dbCommand, "@psIdentificacion", SqlDbType.VarChar, iDenunciante.Identificacion);
                    baseDatos.AddInParameter(dbCommand, "@piCodigoDenuncia", SqlDbType.Int, iDenunciante.CodigoDenuncia);
                    using (IDataReader reader = baseDatos.ExecuteReader(dbCommand))
                    {
                        while (reader.Read())
                        {
                                int ordinal = reader.GetOrdinal("CodigoDenunciante");
                                // CodigoDenunciante is the only nullable column here. The other
                                // columns throw if they are NULL.
                                iDenunciante.CodigoDenunciante = !reader.IsDBNull(ordinal) ? reader.GetInt32(ordinal) : (int?)null;
                                ordinal = reader.GetOrdinal("TipoIdentificacion");
                                // TipoIdentificacion must already exist on the incoming object,
                                // because only its code is assigned.
                                iDenunciante.TipoIdentificacion.Codigo = reader.GetInt32(ordinal);
                                ordinal = reader.GetOrdinal("Identificacion");
                                iDenunciante.Identificacion = reader.GetString(ordinal);
                                ordinal = reader.GetOrdinal("Nombre");
                                iDenunciante.Nombre = reader.GetString(ordinal);
                                ordinal = reader.GetOrdinal("Apellidos");
                                iDenunciante.Apellidos = reader.GetString(ordinal);
                        }
                    }
                    //Se registra transaccion
                    Utilitario.RegistrarTransaccion(iDenunciante, MelvatiaTransaccion.ACCIONES.CONSULTA, "SIAAdDenuncias.ConsultarDenunciante");
                }
                return (new ComprimirDescomprimir()).Comprimir(iDenunciante);
            }
            catch (Exception ex)
            {

                throw new MelvatiaExcepcion(Utilitario.AdministrarExcepcionAccesoDatos(ex, iDenunciante, "SIAAdDenuncias.ConsultarDenunciante").Descripcion);
            }
        }

        /// <summary>
        /// Método encargado de Consultar los datos del reporte por defecto
        /// </summary>
        /// <param name="iDenuncia">Contiene el objeto con las condiciones por los cuales realizará la consulta</param>
        /// <returns>Objeto comprimido con los datos del reporte encontrados en base de datos.</returns>
        public byte[] ObtenerDatosInformeDefecto(IDenuncia iDenuncia)
        {
            // The result goes into a fresh instance, not into iDenuncia. If no row comes back, an
            // empty instance is compressed and returned.
            IDenuncia idatosConsulta = ContenedorTipos.ObtenerInstancia<IDenuncia>();
            try
            {
                Database baseDatos = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA"].ConnectionString);
                using (DbCommand dbCommand = baseDatos.GetStoredProcCommand("Consulta_Reporte_Denuncia_Registro_Defecto_SIAP"))
                {
                    baseDatos.AddInParameter(dbCommand, "@piCodigo_Denuncia", SqlDbType.Int, iDenuncia.CodigoDenuncia);
                    baseDatos.AddInParameter(dbCommand, "@piUsuarioConsulta", SqlDbType.Int, iDenuncia.Bitacora.Usuario);
                    // Constants are converted to int before being sent as Int parameters.
                    baseDatos.AddInParameter(dbCommand, "@piOrdenNombre", SqlDbType.Int, Convert.ToInt32(ParametrosGenerales.OrdenNombreFuncionarios));
					baseDatos.AddInParameter(dbCommand, "@piEstadoTramite", SqlDbType.Int, Convert.ToInt32(EstadoDenuncia.Registrada));
                    using (IDataReader reader = baseDatos.ExecuteReader(dbCommand))
                    {
                        while (reader.Read())
                        {
							// Only the DatosReporteXML column is used. If there are several rows,
							// the last one wins, and a NULL value throws.
							int columna = reader.GetOrdinal("DatosReporteXML");
                            idatosConsulta.DatosReporteXML = reader.GetString(columna);
                        }
                    }
                }
                // Here logging happens after the command has been disposed. The other methods log
                // inside the using block.
                Utilitario.RegistrarTransaccion(iDenuncia, MelvatiaTransaccion.ACCIONES.CONSULTA, "SIAAdDenuncias.ObtenerDatosInformeDefecto");
            }
            catch (Exception ex)
            {
                throw new MelvatiaExcepcion(Utilitario.AdministrarExcepcionAccesoDatos(ex, iDenuncia, "SIAAdDenuncias.ObtenerDatosInformeDefecto").Descripcion);
            }
            // Compression runs outside the try, so a failure here escapes without going through
            // AdministrarExcepcionAccesoDatos.
            return (new ComprimirDescomprimir()).Comprimir(idatosConsulta);
        }

        /// <summary>
        /// Método encargado de Insertar una denuncia desde la aplicación SIAP
        /// </summary>
        /// <param name="iDenuncia">Contiene el objeto con las condiciones por los cuales realizará la Insercion</param>
        /// <returns>IMensajeSia con el codigo de ejecución</returns>
        public IMensajeSia InsertarDenuncia(IDenuncia iDenuncia) 
        {
            // Fixed codes are sent to the procedure. Registering uses the same state 222 that
            // FinalizarDenuncia sends.
            int parametroNumeroDenuncia = (int)ParametrosGenerales.EstructuraNumeroDenuncia;
            int estadoRegistroDenuncia = (int)EstadoDenuncia.ParaTramite;
            int tipoConsecutivoDenuncia = (int)TipoConsecutivo.NumeroDenuncia;
            IMensajeSia imensajeSIA = ContenedorTipos.ObtenerInstancia<IMensajeSia>();
            try
            {
                Database baseDatos = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA"].ConnectionString);
                using (DbCommand dbCommand = baseDatos.GetStoredProcCommand("Insertar_Denuncia_SIAP"))
                {
                    // Output parameters are declared before the call so that the generated code
                    // and number can be read back afterwards.
                    baseDatos.AddOutParameter(dbCommand, "@piCodigoDenuncia", SqlDbType.Int, 0);
                    // The complaint number is at most 50 characters. A longer value from the
                    // procedure would be cut to this size.
                    baseDatos.AddOutParameter(dbCommand, "@psNumeroDenuncia", SqlDbType.VarChar, 50);
                    baseDatos.AddInParameter(dbCommand, "@piCodParGenNombreDenuncia", SqlDbType.Int, parametroNumeroDenuncia);
                    baseDatos.AddInParameter(dbCommand, "@piEstadoCamCod", SqlDbType.Int, estadoRegistroDenuncia);
                    baseDatos.AddInParameter(dbCommand, "@pbIndicadorAnonima", SqlDbType.Bit, iDenuncia.IndicadorAnonima);
                    baseDatos.AddInParameter(dbCommand, "@pdtFechaDenuncia", SqlDbType.DateTime, iDenuncia.FechaDenuncia);
                    baseDatos.AddInParameter(dbCommand, "@psReferencia", SqlDbType.VarChar, iDenuncia.Referencia);
                    baseDatos.AddInParameter(dbCommand, "@psDetalle", SqlDbType.VarChar, iDenuncia.Detalle);
                    baseDatos.AddInParameter(dbCommand, "@psLugarIncidente", SqlDbType.VarChar, iDenuncia.LugarIncidente);
                    baseDatos.AddInParameter(dbCommand, "@psCorreoResolucion", SqlDbType.VarChar, iDenuncia.CorreoResolucion);
                    baseDatos.AddInParameter(dbCommand, "@piTipoConsecutivoDenuncia", SqlDbType.Int, tipoConsecutivoDenuncia);
                    // IndicadorAnonima must have a value, because .Value on null throws and comes
                    // back as an error message. For an anonymous complaint, the complainant
                    // parameters are not sent at all.
                    if (!iDenuncia.IndicadorAnonima.Value)
                    {
                        baseDatos.AddInParameter(dbCommand, "@piTipoIdentificacion", SqlDbType.Int, iDenuncia.DenuncianteCodigoTipoIdentificacion);
                        baseDatos.AddInParameter(dbCommand, "@psIdentificacion", SqlDbType.VarChar, iDenuncia.DenuncianteIdentificacion);
                        baseDatos.AddInParameter(dbCommand, "@psNombre", SqlDbType.VarChar, iDenuncia.DenuncianteNombre);
                        baseDatos.AddInParameter(dbCommand, "@psApellidos", SqlDbType.VarChar, iDenuncia.DenuncianteApellidos);
                        baseDatos.AddInParameter(dbCommand, "@psDireccion", SqlDbType.VarChar, iDenuncia.DenuncianteDireccion);
                        baseDatos.AddInParameter(dbCommand, "@psCorreo", SqlDbType.VarChar, iDenuncia.DenuncianteCorreo);
                        baseDatos.AddInParameter(dbCommand, "@psTelefono", SqlDbType.VarChar, iDenuncia.DenuncianteTelefono);
                    }
                    baseDatos.AddInParameter(dbCommand, "@piUsuarioAdicion", SqlDbType.Int, iDenuncia.Bitacora.Usuario);
                    // The procedure receives the error code to use when the complaint already
                    // exists. This method still sets EXITOSO unless an exception is raised.
                    baseDatos.AddInParameter(dbCommand, "@piErrorDenunciaExiste", SqlDbType.Int, SIAMensaje.Tiposmensaje.ERROR_REGISTROS_DUPLICADOS);
                    baseDatos.ExecuteNonQuery(dbCommand);
                    // Output values are read only after ExecuteNonQuery. If the procedure leaves
                    // the code NULL, Convert.ToInt32 throws.
                    iDenuncia.CodigoDenuncia = Convert.ToInt32(baseDatos.GetParameterValue(dbCommand, "@piCodigoDenuncia"));
                    iDenuncia.NumeroDenuncia = (String)baseDatos.GetParameterValue(dbCommand, "@psNumeroDenuncia");
                    imensajeSIA.Codigo = SIAMensaje.Tiposmensaje.EXITOSO;
                    // The caller gets the new code as text in Datos and the complaint number in
                    // DatosObjeto.
                    imensajeSIA.Datos = iDenuncia.CodigoDenuncia.ToString();
                    imensajeSIA.DatosObjeto = iDenuncia.NumeroDenuncia;

                    Utilitario.RegistrarTransaccion(iDenuncia, MelvatiaTransaccion.ACCIONES.ADICION, "SIAAdDenuncias.InsertarDenuncia");
                }

                return imensajeSIA;
            }
            catch (Exception ex)
            {
                return Utilitario.AdministrarExcepcionAccesoDatos(ex, iDenuncia, "SIAAdDenuncias.InsertarDenuncia");
            }
        }


        /// <summary>
        /// Método encargado de Consultar una denuncia
        /// </summary>
        /// <param name="iDenuncia">Contiene el objeto con las condiciones por los cuales realizará la consulta</param>
        /// <returns>Lista comprimida de Denuncias encontradas en base de datos.</returns>
        public byte[] ConsultarDenunciaNotificacion(IDenuncia iDenuncia)
        {

            // An empty list is compressed and returned when no complaint matches.
            List<IDenuncia> denuncias = new List<IDenuncia>();

            try
            {
                Database baseDatos = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA"].ConnectionString);
                //commandText se refiere al procedimiento almacenado
                using (DbCommand dbCommand = baseDatos.GetStoredProcCommand("Consultar_Denuncias_Alerta"))
                {
                    //Parametros de entrada
                    baseDatos.AddInParameter(dbCommand, "@psNumeroDenuncia", SqlDbType.VarChar, iDenuncia.NumeroDenuncia);

                    using (IDataReader reader = baseDatos.ExecuteReader(dbCommand))
                    {
                        while (reader.Read())
                        {
                            // Each row gets new instances, including RegistradoPor, so that the
                            // user name can be assigned.
                            IDenuncia datosDenuncia = ContenedorTipos.ObtenerInstancia<IDenuncia>();
                            datosDenuncia.RegistradoPor = ContenedorTipos.ObtenerInstancia<IExpedienteFuncionario>();

                            int ordinal = reader.GetOrdinal("CodigoDenuncia");
                            // Every column is checked for DBNull. A NULL value leaves the
                            // instance's default in place instead of throwing.
                            if (!reader.IsDBNull(ordinal))
                            {
                                datosDenuncia.CodigoDenuncia = reader.GetInt32(ordinal);
                            }
                            
                            ordinal = reader.GetOrdinal("NumeroDenuncia");
                            if (!reader.IsDBNull(ordinal))
                            {
                                datosDenuncia.NumeroDenuncia = reader.GetString(ordinal);
                            }

                            ordinal = reader.GetOrdinal("Referencia");
                            if (!reader.IsDBNull(ordinal))
                            {
                                datosDenuncia.Referencia = reader.GetString(ordinal);
                            }
                            
                            ordinal = reader.GetOrdinal("IndicadorAnonima");
                            if (!reader.IsDBNull(ordinal))
                            {
                                datosDenuncia.IndicadorAnonima = reader.GetBoolean(ordinal);
                            }
                            
                            ordinal = reader.GetOrdinal("UsuarioDenunciante");
                            if (!reader.IsDBNull(ordinal))
                            {
                                datosDenuncia.RegistradoPor.NombreFuncionario = reader.GetString(ordinal);
                            }

                            ordinal = reader.GetOrdinal("FechaDenuncia");
                            if (!reader.IsDBNull(ordinal))
                            {
                                datosDenuncia.FechaDenuncia = reader.GetDateTime(ordinal);
                            }

                            ordinal = reader.GetOrdinal("Correo");
                            if (!reader.IsDBNull(ordinal))
                            {
                                datosDenuncia.CorreoResolucion = reader.GetString(ordinal);
                            }                            
                            
                            ordinal = reader.GetOrdinal("LugarIncidente");
                            if (!reader.IsDBNull(ordinal))
                            {
                                datosDenuncia.LugarIncidente = reader.GetString(ordinal);
                            }
                            // The column name "Indicador_Exteno" has to match the procedure's
                            // result set exactly, or GetOrdinal throws.
                            ordinal = reader.GetOrdinal("Indicador_Exteno");
                            if (!reader.IsDBNull(ordinal))
                            {
                                datosDenuncia.IndEnteExterno = reader.GetBoolean(ordinal);
                            }

                            denuncias.Add(datosDenuncia);
                        }
                    }
                    //Se registra transaccion
                    Utilitario.RegistrarTransaccion(iDenuncia, MelvatiaTransaccion.ACCIONES.CONSULTA, "SIAAdDenuncias.ConsultarDenunciaNotificacion");
                }

                return (new ComprimirDescomprimir()).Comprimir(denuncias);
            }
            catch (Exception ex)
            {
                throw new MelvatiaExcepcion(Utilitario.AdministrarExcepcionAccesoDatos(ex, iDenuncia, "SIAAdDenuncias.ConsultarDenunciaNotificacion").Descripcion);
            }
        }
    }
}
