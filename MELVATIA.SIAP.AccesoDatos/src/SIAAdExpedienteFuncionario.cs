/*
 * Reads employee records from SQL Server through stored procedures on the "SIA" connection string
 * and turns them into IExpedienteFuncionario objects from ContenedorTipos. Each method opens its
 * own SqlDatabase, runs one procedure and maps the rows; the methods share no state. Two methods
 * glue the first column of every row into FuncionariosXML on a single entity. The others map named
 * columns into one entity per row. A successful read is logged through
 * Utilitario.RegistrarTransaccion, and any failure inside the try goes through
 * Utilitario.AdministrarExcepcionAccesoDatos and is rethrown as MelvatiaExcepcion. Most results
 * are GZip-compressed binary payloads from ComprimirDescomprimir;
 * ConsultarExpedienteFuncionarioSupervisorAsistente returns a plain list and first looks up a
 * name-order parameter through IAdParametroGeneral.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using MELVATIA.SIAP.AccesoDatos.Interfaces;
using MELVATIA.SIAP.Entidades;
using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.ManejadorDependencias;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using MELVATIA.SIAP.AccesoDatos.Utilitarios;
using System.Data.Common;
using MELVATIA.Seguridad.ManejadorBitacora;
using MELVATIA.Seguridad.Entidades.Interfaces;



using System.Text;

using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO.Compression;

namespace MELVATIA.SIAP.AccesoDatos
{
    /// <summary>
    /// Clase de acceso a datos de la entidad expediente funcionario
    /// </summary>
    public class SIAAdExpedienteFuncionario : IAdExpedienteFuncionario
    {
        /// <summary>
        /// Runs Obtener_Funcionario_Activos and joins the text of every row into one string on a
        /// single entity, then returns that whole entity compressed rather than a list. With no
        /// rows, FuncionariosXML keeps whatever value the container gave it.
        /// </summary>
        public byte[] ConsultarDestinatariosActivos()
        {
            IMensajeSia msgEntidad = ContenedorTipos.ObtenerInstancia<IMensajeSia>();
            IExpedienteFuncionario expFuncionario = ContenedorTipos.ObtenerInstancia<IExpedienteFuncionario>();

            try
            {
                SqlDatabase baseDatos = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA"].ConnectionString);
                using (DbCommand cmd = baseDatos.GetStoredProcCommand("Obtener_Funcionario_Activos"))
                {
                    baseDatos.AddInParameter(cmd, "@piParametroNombre", SqlDbType.Int, Convert.ToInt32(ParametrosGenerales.OrdenNombreFuncionarios));

                    using (IDataReader reader = baseDatos.ExecuteReader(cmd))
                    {
                        while (reader.Read())
                        {
                            // Text is appended, so FuncionariosXML is set to empty before the
                            // first row is added to it.
                            if (expFuncionario.FuncionariosXML == null)
                            {
                                expFuncionario.FuncionariosXML = string.Empty;
                            }

                            // Only column 0 is read. A NULL there makes GetString throw, which
                            // lands in the catch, so the partial text is never returned.
                            String resultado = reader.GetString(0);

                            // Rows are joined in the order the reader returns them, with no
                            // separator. For example, rows "<a/>" and "<b/>" give "<a/>< b/>"
                            // without the space, that is "<a/><b/>".
                            expFuncionario.FuncionariosXML += resultado;
                        }
                    }
                }

                // Logging runs only after the reader and command are disposed, and only when every
                // row was read without error.
                Utilitario.RegistrarTransaccion(expFuncionario, MelvatiaTransaccion.ACCIONES.CONSULTAR, "SIAADExpedienteFuncionario.ConsultarDestinatariosActivos", null);
            }
            catch (Exception exc)
            {
                // The handler receives the exception and the entity. Only the returned Descripcion
                // is carried into the new MelvatiaExcepcion.
                IMensajeSia excepcion = Utilitario.AdministrarExcepcionAccesoDatos(exc, expFuncionario, "SIAADExpedienteFuncionario.ConsultarDestinatariosActivos");
                throw new MelvatiaExcepcion(excepcion.Descripcion);
            }

            // Compression sits outside the try, so a serialization failure is not passed to
            // AdministrarExcepcionAccesoDatos and reaches the caller unchanged.
            return new ComprimirDescomprimir().Comprimir(expFuncionario);
        }

        /// <summary>
        /// Works like ConsultarDestinatariosActivos but filters by codigosExpedientes and returns
        /// the same kind of compressed single entity.
        /// </summary>
        public byte[] ConsultarExpedientesFuncionariosDisponibles(string codigosExpedientes)
        {
            IMensajeSia msgEntidad = ContenedorTipos.ObtenerInstancia<IMensajeSia>();
            IExpedienteFuncionario expFuncionario = ContenedorTipos.ObtenerInstancia<IExpedienteFuncionario>();
            // The log context is set up before the try, so a failure here reaches the caller
            // without going through the exception handler.
            MelvatiaManejadorBitacora.Inicializar(expFuncionario, true, "127.0.0.1", 0);
            try
            {             
                SqlDatabase baseDatos = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA"].ConnectionString);
                using (DbCommand cmd = baseDatos.GetStoredProcCommand("Consultar_Destinatarios_Disponibles"))
                {
                    // An empty string is sent as null, so "" and null reach the procedure the same
                    // way. Any other text is passed unchanged.
                    baseDatos.AddInParameter(cmd, "@psCodigosDestinatarios", SqlDbType.VarChar, codigosExpedientes == string.Empty ? null : codigosExpedientes);
                    baseDatos.AddInParameter(cmd, "@piParametroNombre", SqlDbType.Int, Convert.ToInt32(ParametrosGenerales.OrdenNombreFuncionarios));

                    using (IDataReader reader = baseDatos.ExecuteReader(cmd))
                    {
                        while (reader.Read())
                        {
                            if (expFuncionario.FuncionariosXML == null)
                            {
                                expFuncionario.FuncionariosXML = string.Empty;
                            }

                            String resultado = reader.GetString(0);

                            expFuncionario.FuncionariosXML += resultado;
                        }
                    }
                }

                Utilitario.RegistrarTransaccion(expFuncionario, MelvatiaTransaccion.ACCIONES.CONSULTAR, "SIAADExpedienteFuncionario.ConsultarExpedientesFuncionariosDisponibles", null);
            }
            catch (Exception exc)
            {
                IMensajeSia excepcion = Utilitario.AdministrarExcepcionAccesoDatos(exc, expFuncionario, "SIAADExpedienteFuncionario.ConsultarExpedientesFuncionariosDisponibles");
                throw new MelvatiaExcepcion(excepcion.Descripcion);
            }

            return new ComprimirDescomprimir().Comprimir(expFuncionario);
        }

        /// <summary>
        /// Returns an uncompressed list, one entity per row. The name-order flag is fetched once,
        /// before the query, and copied onto every entity.
        /// </summary>
        public List<IExpedienteFuncionario> ConsultarExpedienteFuncionarioSupervisorAsistente(IExpedienteFuncionario IexpFuncionario)
        {
            IMensajeSia msgEntidad = ContenedorTipos.ObtenerInstancia<IMensajeSia>();
            List<IExpedienteFuncionario> Expedientes = new List<IExpedienteFuncionario>();

            IAdParametroGeneral dalParametroGeneral = ContenedorTipos.ObtenerInstancia<IAdParametroGeneral>();
            IParametroGeneral iParametroGeneral = ContenedorTipos.ObtenerInstancia<IParametroGeneral>();
            // Sets up the log context on the parameter entity before it is passed to the parameter
            // query.
            MelvatiaManejadorBitacora.Inicializar(iParametroGeneral, false, "127.0.0.1", 0);


            // Asks only for the general parameter whose code is the integer value of
            // OrdenNombreFuncionarios.
            iParametroGeneral.CodigoParametroGeneral = Convert.ToInt32(ParametrosGenerales.OrdenNombreFuncionarios);
            // FirstOrDefault gives null when no parameter matches. This lookup sits outside the
            // try, so its own MelvatiaExcepcion reaches the caller directly.
            iParametroGeneral = dalParametroGeneral.ConsultarParametrosGenerales(iParametroGeneral).FirstOrDefault();

            try
            {
                SqlDatabase baseDatos = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA"].ConnectionString);
                using (DbCommand cmd = baseDatos.GetStoredProcCommand("Consultar_Expedientes_SupervisorAsistente"))
                {
                    // A null CodigoUsuario is passed as a null int?, not converted to a number.
                    baseDatos.AddInParameter(cmd, "@piCodigoUsuario", SqlDbType.Int, IexpFuncionario.CodigoUsuario == null ? (int?)null : IexpFuncionario.CodigoUsuario);

                   

                    using (IDataReader reader = baseDatos.ExecuteReader(cmd))
                    {
                        while (reader.Read())
                        {
                            IExpedienteFuncionario expFuncionario = ContenedorTipos.ObtenerInstancia<IExpedienteFuncionario>();
                            // Codigo_Usuario is read with no NULL check, so a NULL value throws
                            // and ends the whole read in the catch.
                            int iOrdinal = reader.GetOrdinal("Codigo_Usuario");
                            expFuncionario.CodigoUsuario = reader.GetInt32(iOrdinal);

                            iOrdinal = reader.GetOrdinal("Usuario_SIA");
                            // NULL text columns become empty strings, so these four text
                            // properties are never null after mapping.
                            expFuncionario.UsuarioSia = !reader.IsDBNull(iOrdinal) ? reader.GetString(iOrdinal) : string.Empty;

                            iOrdinal = reader.GetOrdinal("Nombre_Funcionario");
                            expFuncionario.NombreFuncionario = !reader.IsDBNull(iOrdinal) ? reader.GetString(iOrdinal) : string.Empty;

                            iOrdinal = reader.GetOrdinal("Apellidos_Funcionario");
                            expFuncionario.Apellidos_Funcionario = !reader.IsDBNull(iOrdinal) ? reader.GetString(iOrdinal) : string.Empty;

                            iOrdinal = reader.GetOrdinal("Tipo_Identificacion");
                            // When Tipo_Identificacion is NULL the property is left as the
                            // container created it.
                            if (!reader.IsDBNull(iOrdinal))
                            {
                                expFuncionario.TipoIdentificacion = reader.GetInt32(iOrdinal);
                            }

                            iOrdinal = reader.GetOrdinal("Identificacion");
                            expFuncionario.Identificacion = !reader.IsDBNull(iOrdinal) ? reader.GetString(iOrdinal) : string.Empty;

                            iOrdinal = reader.GetOrdinal("Correo_Electronico");
                            expFuncionario.CorreoElectronico = !reader.IsDBNull(iOrdinal) ? reader.GetString(iOrdinal) : string.Empty;

                            iOrdinal = reader.GetOrdinal("Indicador_Activo");
                            // When Indicador_Activo is NULL, IndicadorActivo is not set.
                            if (!reader.IsDBNull(iOrdinal))
                            {
                                expFuncionario.IndicadorActivo = reader.GetBoolean(iOrdinal);
                            }
                          
                            // Convert.ToBoolean parses the parameter's text. "True" or "false"
                            // (any case) works. An empty Valor, which the parameter query gives
                            // for a NULL column, throws FormatException, and because this is
                            // inside the try it ends in the catch.
                            if (iParametroGeneral != null)
                            {
                                expFuncionario.IndicadorOrdenNombre = Convert.ToBoolean(iParametroGeneral.Valor);
                            }
                            else
                            {
                                // With no parameter row, the order indicator is null rather than
                                // false.
                                expFuncionario.IndicadorOrdenNombre = null;
                            }

                            Expedientes.Add(expFuncionario);
                        }
                    }
                }

                // The input entity, not the mapped rows, is what gets logged.
                Utilitario.RegistrarTransaccion(IexpFuncionario, MelvatiaTransaccion.ACCIONES.CONSULTAR, "SIAADExpedienteFuncionario.ConsultarExpedienteFuncionarioSupervisorAsistente", null);
            }
            catch (Exception exc)
            {
                IMensajeSia excepcion = Utilitario.AdministrarExcepcionAccesoDatos(exc, IexpFuncionario, "SIAADExpedienteFuncionario.ConsultarExpedienteFuncionarioSupervisorAsistente");
                throw new MelvatiaExcepcion(excepcion.Descripcion);
            }

            return Expedientes;
        }

        /// <summary>
        /// Consulta los funcionarios a cargo de un usuario determinado
        /// </summary>
        /// <param name="IexpFuncionario">Entidad de expediente funcionario</param>
        /// <returns>Lista de funcionarios a cargo</returns>
        public byte[] ConsultarFuncionariosACargo(IExpedienteFuncionario IexpFuncionario)
        {
            // Builds a list of subordinates for one user and returns it compressed. Every row
            // needs all four columns present.
            IMensajeSia msgEntidad = ContenedorTipos.ObtenerInstancia<IMensajeSia>();
            List<IExpedienteFuncionario> expFuncionarios = new List<IExpedienteFuncionario>();

            try
            {
                SqlDatabase baseDatos = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA"].ConnectionString);
                using (DbCommand cmd = baseDatos.GetStoredProcCommand("Consultar_Funcionarios_A_Cargo"))
                {
                    // Filters by the requesting user. A null code is sent as a null int?.
                    baseDatos.AddInParameter(cmd, "@piCodigoUsuario", SqlDbType.Int, IexpFuncionario.CodigoUsuario == null ? (int?)null : IexpFuncionario.CodigoUsuario);
                    // Also passes the name-order parameter code and the general-parameter type.
                    baseDatos.AddInParameter(cmd, "@piParametroNombre", SqlDbType.Int, Convert.ToInt32(ParametrosGenerales.OrdenNombreFuncionarios));
                    baseDatos.AddInParameter(cmd, "@piTipoParametro", SqlDbType.Int, Convert.ToInt32(TiposParametros.GENERAL)); 
                    using (IDataReader reader = baseDatos.ExecuteReader(cmd))
                    {
                        while (reader.Read())
                        {
                            IExpedienteFuncionario expFuncionario = ContenedorTipos.ObtenerInstancia<IExpedienteFuncionario>();
                            // None of these four reads checks for NULL, so any NULL in
                            // CodigoUsuario, NombreFuncionario, ApellidosFuncionario or
                            // OrdenNombre throws and ends the read in the catch.
                            int iOrdinal = reader.GetOrdinal("CodigoUsuario");
                            expFuncionario.CodigoUsuario = reader.GetInt32(iOrdinal);

                            iOrdinal = reader.GetOrdinal("NombreFuncionario");
                            expFuncionario.NombreFuncionario = reader.GetString(iOrdinal);

                            iOrdinal = reader.GetOrdinal("ApellidosFuncionario");
                            expFuncionario.Apellidos_Funcionario = reader.GetString(iOrdinal);

                            iOrdinal = reader.GetOrdinal("OrdenNombre");
                            // OrdenNombre comes straight from each row here, not from a separate
                            // parameter lookup.
                            expFuncionario.IndicadorOrdenNombre = reader.GetBoolean(iOrdinal);

                            expFuncionarios.Add(expFuncionario);
                        }
                    }
                }

                Utilitario.RegistrarTransaccion(IexpFuncionario, MelvatiaTransaccion.ACCIONES.CONSULTAR, "SIAADExpedienteFuncionario.ConsultarFuncionariosACargo", null);
            }
            catch (Exception exc)
            {
                IMensajeSia excepcion = Utilitario.AdministrarExcepcionAccesoDatos(exc, IexpFuncionario, "SIAADExpedienteFuncionario.ConsultarFuncionariosACargo");
                throw new MelvatiaExcepcion(excepcion.Descripcion);
            }

            // The list is compressed outside the try. An empty result still compresses to a
            // payload holding an empty list.
            return new ComprimirDescomprimir().Comprimir(expFuncionarios);
        }

        /// <summary>
        /// Uses the input entity's FuncionariosXML as the role filter text and its
        /// IndicadorAuditoria as a bit flag, then returns one compressed entity per row.
        /// </summary>
        public byte[] ConsultarFuncionariosPorRoles(IExpedienteFuncionario IexpFuncionario)
        {
            IMensajeSia msgEntidad = ContenedorTipos.ObtenerInstancia<IMensajeSia>();

            List<IExpedienteFuncionario> expFuncionarios = new List<IExpedienteFuncionario>();

            try
            {
                SqlDatabase baseDatos = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA"].ConnectionString);
                using (DbCommand cmd = baseDatos.GetStoredProcCommand("Consultar_Funcionarios_Por_Roles"))
                {
                    baseDatos.AddInParameter(cmd, "@psUsuariosRoles", SqlDbType.VarChar, IexpFuncionario.FuncionariosXML);
                    baseDatos.AddInParameter(cmd, "@pbIndicadorAuditoria", SqlDbType.Bit, IexpFuncionario.IndicadorAuditoria);
                    // This procedure takes the name-order code under @piOrdenNombre rather than
                    // @piParametroNombre.
                    baseDatos.AddInParameter(cmd, "@piOrdenNombre", SqlDbType.Int, Convert.ToInt32(ParametrosGenerales.OrdenNombreFuncionarios));
                    using (IDataReader reader = baseDatos.ExecuteReader(cmd))
                    {
                        while (reader.Read())
                        {
                            IExpedienteFuncionario expFuncionario = ContenedorTipos.ObtenerInstancia<IExpedienteFuncionario>();
                            // CodigoUsuario, Identificacion, NombreFuncionario,
                            // ApellidosFuncionario and Usuario are required. A NULL in any of them
                            // throws into the catch.
                            int iOrdinal = reader.GetOrdinal("CodigoUsuario");
                            expFuncionario.CodigoUsuario = reader.GetInt32(iOrdinal);

                            iOrdinal = reader.GetOrdinal("Identificacion");
                            expFuncionario.Identificacion = reader.GetString(iOrdinal);

                            iOrdinal = reader.GetOrdinal("NombreFuncionario");
                            expFuncionario.NombreFuncionario = reader.GetString(iOrdinal);

                            iOrdinal = reader.GetOrdinal("ApellidosFuncionario");
                            expFuncionario.Apellidos_Funcionario = reader.GetString(iOrdinal);

                            iOrdinal = reader.GetOrdinal("Usuario");
                            expFuncionario.UsuarioSia = reader.GetString(iOrdinal);

                            iOrdinal = reader.GetOrdinal("Puesto");
                            // Puesto, Dependencia and ParametroNombre are optional. When NULL,
                            // their properties are left as the container created them.
                            if (!reader.IsDBNull(iOrdinal))
                            {
                                expFuncionario.DescripcionPuesto = reader.GetString(iOrdinal);
                            }

                            iOrdinal = reader.GetOrdinal("Dependencia");
                            if (!reader.IsDBNull(iOrdinal))
                            {
                                expFuncionario.DescripcionDependencia = reader.GetString(iOrdinal);
                            }

                            iOrdinal = reader.GetOrdinal("ParametroNombre");
                            if (!reader.IsDBNull(iOrdinal))
                            {
                                expFuncionario.IndicadorOrdenNombre = reader.GetBoolean(iOrdinal);
                            }

                            expFuncionarios.Add(expFuncionario);
                        }
                    }
                }

                Utilitario.RegistrarTransaccion(IexpFuncionario, MelvatiaTransaccion.ACCIONES.CONSULTAR, "SIAADExpedienteFuncionario.ConsultarFuncionariosPorRoles", null);
            }
            catch (Exception exc)
            {
                IMensajeSia excepcion = Utilitario.AdministrarExcepcionAccesoDatos(exc, IexpFuncionario, "SIAADExpedienteFuncionario.ConsultarFuncionariosPorRoles");
                throw new MelvatiaExcepcion(excepcion.Descripcion);
            }

            // Compressed outside the try, like the other methods that return byte arrays.
            return new ComprimirDescomprimir().Comprimir(expFuncionarios);
        }
    }
}
