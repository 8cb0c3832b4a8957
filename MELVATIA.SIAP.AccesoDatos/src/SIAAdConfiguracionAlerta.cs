/*
 * Reads the alert configurations used for mail and SMS notification from the SIA database. The
 * single method initialises the audit log and builds a stored-procedure call from the filter
 * entity. It then maps each returned row onto a fresh container-resolved IConfiguracionAlerta,
 * records a Consultar transaction and returns the list. Any failure after the log is set up goes
 * to Utilitario.AdministrarExcepcionAccesoDatos and is rethrown as MelvatiaExcepcion carrying only
 * its description, so the caller never sees the original exception type.
 */
using MELVATIA.SIAP.Entidades;
using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.ManejadorDependencias;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Configuration;
using System.Data.Common;
using MELVATIA.SIAP.AccesoDatos.Utilitarios;
using MELVATIA.Seguridad.ManejadorBitacora;

namespace MELVATIA.SIAP.AccesoDatos
{
    /// <summary>
    /// Data-access implementation of IAdConfiguracionAlerta that holds no state, so each call opens
    /// its own SqlDatabase from the "SIA" connection string.
    /// </summary>
    public class SIAAdConfiguracionAlerta : Interfaces.IAdConfiguracionAlerta
    {
        /// <summary>
        /// Consultar
        /// </summary>
        /// <param name="Iconfiguracion"></param>
        /// <returns></returns>
        public List<IConfiguracionAlerta> ConsultarAlertasEnvioCorreo(IConfiguracionAlerta Iconfiguracion)
        {
            IMensajeSia entidadRegistrar = ContenedorTipos.ObtenerInstancia<IMensajeSia>();
            List<IConfiguracionAlerta> _Lista = new List<IConfiguracionAlerta>();
           
            // The audit log is initialised before the try block, so a failure here is not turned
            // into MelvatiaExcepcion.
            MelvatiaManejadorBitacora.Inicializar(Iconfiguracion, false, ConfigurationManager.AppSettings["hostAddress"], 0);
            try
            {
                // The connection string is read on every call; if the "SIA" entry is missing,
                // ConnectionStrings returns null and the resulting exception is wrapped by the
                // catch below.
                SqlDatabase baseDatos = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA"].ConnectionString);
                using (DbCommand comando = baseDatos.GetStoredProcCommand("Consulta_Alertas_Notificacion"))
                {
                    // CodigoAlerta is always sent, while the nullable bit filters below become
                    // DBNull when unset; the cast to object lets both branches of each conditional
                    // share one type.
                    baseDatos.AddInParameter(comando, "@piCodigoAlerta", SqlDbType.Int, Iconfiguracion.CodigoAlerta);
                    baseDatos.AddInParameter(comando, "@pbtIndicadorActivo", SqlDbType.Bit, Iconfiguracion.IndicadorActivo == null ? (object)DBNull.Value : Iconfiguracion.IndicadorActivo);
                    baseDatos.AddInParameter(comando, "@pbtEnviarEncargadoSeguimiento", SqlDbType.Bit, Iconfiguracion.EnviarEncargado == null ? (object)DBNull.Value : Iconfiguracion.EnviarEncargado);
                    baseDatos.AddInParameter(comando, "@pbtIndicadorSMS", SqlDbType.Bit, Iconfiguracion.IndicadorSMS == null ? (object)DBNull.Value : Iconfiguracion.IndicadorSMS);
                    baseDatos.AddInParameter(comando, "@pbtEnviarEncargadoEstudio", SqlDbType.Bit, Iconfiguracion.EnviarEncargado == null ? (object)DBNull.Value : Iconfiguracion.EnviarEncargado);
                    #region ejecutar
                    using (IDataReader dr = baseDatos.ExecuteReader(comando))
                    {
                        while (dr.Read())
                        {
                            IConfiguracionAlerta itemAlerta = ContenedorTipos.ObtenerInstancia<IConfiguracionAlerta>();
                            // Columns are located by name with GetOrdinal, so their order in the
                            // result set does not matter, but a renamed or missing column throws
                            // and aborts the whole query.
                            int columna = dr.GetOrdinal("Asunto");
                            // Asunto, Mensaje, Indicador_Activo, Cantidad_Dias and Indicador_SMS
                            // are read without a DBNull check, so a NULL in any of them makes the
                            // typed getter throw; only Mensaje_SMS and Comunicar_Configuracion are
                            // treated as optional.
                            itemAlerta.Asunto = dr.GetString(columna);
                            columna = dr.GetOrdinal("Codigo_Alerta");
                            itemAlerta.CodigoAlerta = dr.GetInt32(columna);
                            columna = dr.GetOrdinal("Mensaje");
                            itemAlerta.MensajeAlerta = dr.GetString(columna);
                            columna = dr.GetOrdinal("Indicador_Activo");
                            itemAlerta.IndicadorActivo = dr.GetBoolean(columna);
                            columna = dr.GetOrdinal("Cantidad_Dias");
                            itemAlerta.CantidadDias = dr.GetInt32(columna);
                            columna = dr.GetOrdinal("Mensaje_SMS");
                            // When Mensaje_SMS is NULL the property keeps whatever default the
                            // container-created instance has.
                            if (!dr.IsDBNull(columna)) itemAlerta.MensajeSMS = dr.GetString(columna);
                            columna = dr.GetOrdinal("Indicador_SMS");
                            itemAlerta.IndicadorSMS = dr.GetBoolean(columna);
                            columna = dr.GetOrdinal("Comunicar_Configuracion");
                            if (!dr.IsDBNull(columna)) itemAlerta.ComunicarConfiguracion =dr.GetBoolean(columna);

                       

                            _Lista.Add(itemAlerta);
                        }
                    }
                    #endregion ejecutar
                }
                // The transaction is logged only after the reader has been fully consumed and
                // disposed, so an empty result is still logged as a completed query.
                Utilitario.RegistrarTransaccion(Iconfiguracion, MelvatiaTransaccion.ACCIONES.Consultar, "SIAAdConfiguracionAlerta.ConsultarAlertasEnvioCorreo", null);
            }
            catch (Exception ex)
            {
                throw new MelvatiaExcepcion(Utilitario.AdministrarExcepcionAccesoDatos(ex, Iconfiguracion, "SIAAdConfiguracionAlerta.ConsultarAlertasEnvioCorreo").Descripcion);
            }
            // An empty list, not null, is returned when no row matches.
            return _Lista;
        }
    }
}
