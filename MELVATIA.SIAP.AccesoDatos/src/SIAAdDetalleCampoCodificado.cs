/*
 * Reads the coded-field detail catalogue through the "Consultar_Detalle_Por_CampoCodificado"
 * stored procedure and returns its rows as a list. The caller's object supplies both integer
 * filters and is also the object recorded in the consultation transaction. Each result row is
 * mapped to an instance from ContenedorTipos and appended in the order the procedure returns it.
 * Any exception, from connecting through mapping or logging, is rethrown as MelvatiaExcepcion
 * carrying the description produced by Utilitario.AdministrarExcepcionAccesoDatos.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using MELVATIA.SIAP.AccesoDatos.Utilitarios;
using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.ManejadorDependencias;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace MELVATIA.SIAP.AccesoDatos
{
    /// <summary>
    /// Clase encargada del acceso a datos del catalogo de Detalle Campo Codificado.
    /// </summary>
    public class SIAAdDetalleCampoCodificado : Interfaces.IAdDetalleCampoCodificado
    {
        /// <summary>
        /// Método encargado de Consultar el catalogo de  Detalle Campo Codificado en la base de datos
        /// </summary>
        /// <param name="Idetalle">Objeto que se envía con los campos llenos a hacer la consulta</param>
        /// <returns>Devuelve una lista con los datos de los tipos de consulta</returns>
        public List<IDetalleCampoCodificado> ConsultarDetallePorCampoCodificado(IDetalleCampoCodificado Idetalle)
        {
            IMensajeSia imensajeSIA = ContenedorTipos.ObtenerInstancia<IMensajeSia>();
            // The list is created before the try, so a query that returns no rows yields an empty
            // list rather than null.
            List<IDetalleCampoCodificado> ListaDetalle = new List<IDetalleCampoCodificado>();
            try
            {
                Database baseDatos = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA"].ConnectionString);
                //commandText se refiere al procedimiento almacenado
                using (DbCommand dbCommand = baseDatos.GetStoredProcCommand("Consultar_Detalle_Por_CampoCodificado"))
                {
                    //Parametros de entrada
                    baseDatos.AddInParameter(dbCommand, "@piCodigoCampoCodificado", SqlDbType.Int, Idetalle.CodigoCampoCodificado);
                    // Both values are passed through as they are, so any filtering rules belong to
                    // the stored procedure.
                    baseDatos.AddInParameter(dbCommand, "@piCodigo", SqlDbType.Int, Idetalle.Codigo);


                    using (IDataReader reader = baseDatos.ExecuteReader(dbCommand))
                    {

                        while (reader.Read())
                        {
                            IDetalleCampoCodificado detalleCampoCodificado = ContenedorTipos.ObtenerInstancia<IDetalleCampoCodificado>();

                            //Codigo_Campo_Codificado
                            int ordinal = reader.GetOrdinal("Codigo_Campo_Codificado");
                            // The three integer columns are read without a DBNull check, so a null
                            // in any of them throws and the catch turns that into a
                            // MelvatiaExcepcion.
                            detalleCampoCodificado.CodigoCampoCodificado = reader.GetInt32(ordinal);

                            //Codigo
                            ordinal = reader.GetOrdinal("Codigo");
                            detalleCampoCodificado.Codigo = reader.GetInt32(ordinal);

                            //Codigo_Detalle
                            ordinal = reader.GetOrdinal("Codigo_Detalle");
                            detalleCampoCodificado.CodigoDetalle = reader.GetInt32(ordinal);

                            //Descripcion_DetalleCampoCodificado
                            ordinal = reader.GetOrdinal("Descripcion_DetalleCampoCodificado");
                            // Null descriptions become String.Empty, so callers get empty text
                            // instead of null for both description fields.
                            detalleCampoCodificado.Descripcion = !reader.IsDBNull(ordinal) ? reader.GetString(ordinal) : String.Empty;

                            //Descripcion_CampoCodificado
                            ordinal = reader.GetOrdinal("Descripcion_CampoCodificado");
                            detalleCampoCodificado.DescripcionCampoCodificado = !reader.IsDBNull(ordinal) ? reader.GetString(ordinal) : String.Empty;


                            ListaDetalle.Add(detalleCampoCodificado);
                        }
                    }
                }

                //Se registra transaccion
                Utilitario.RegistrarTransaccion(Idetalle, Seguridad.Entidades.MelvatiaTransaccion.ACCIONES.CONSULTA, "SIAAdDetalleCampoCodificado.ConsultarDetallePorCampoCodificado");

            }
            catch (Exception ex)
            {
                // Only the Descripcion of the handler's result reaches the caller, as the
                // exception message.
                throw new MelvatiaExcepcion(Utilitario.AdministrarExcepcionAccesoDatos(ex, Idetalle, "SIAAdDetalleCampoCodificado.ConsultarDetallePorCampoCodificado").Descripcion);
            }
            // This is reached only when no exception was raised, after the reader and command are
            // disposed and the transaction has been recorded.
            return ListaDetalle;
        }
    }
}
