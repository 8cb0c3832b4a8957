/*
 * Queries text configuration entries by code, name, process and active flag and returns them as a
 * list. Each row from Consultar_Configuracion_Textos becomes a container-created
 * IConfiguracionTexto with a plain-text excerpt derived from the stored HTML. A Consultar
 * transaction is logged once the reader is done. Any failure is converted through
 * Utilitario.AdministrarExcepcionAccesoDatos into a MelvatiaExcepcion with the resulting
 * description.
 */
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.ManejadorBitacora;
using MELVATIA.Seguridad.ManejadorDependencias;
using MELVATIA.SIAP.Entidades.Interfaces;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace MELVATIA.SIAP.AccesoDatos
{
    public class SIAAdConfiguracionTextos : Interfaces.IAdConfiguracionTextos
    {
        /// <summary>
        /// Consultar
        /// </summary>
        /// <param name="IconfiguracionTexto"></param>
        /// <returns></returns>
        public List<IConfiguracionTexto> ConsultarConfiguracionTexto(IConfiguracionTexto IconfiguracionTexto)
        {
            List<IConfiguracionTexto> _lista = new List<IConfiguracionTexto>();
             IMensajeSia entidadRegistrar = ContenedorTipos.ObtenerInstancia<IMensajeSia>();
            try
            {
                SqlDatabase baseDatos = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA"].ConnectionString);
                using (DbCommand comando = baseDatos.GetStoredProcCommand("Consultar_Configuracion_Textos"))
                {
                    baseDatos.AddInParameter(comando, "@piCodigoTexto", SqlDbType.Int, IconfiguracionTexto.CodigoTexto);
                    // Name and process are passed to the procedure as given; only IndicadorActivo
                    // is explicitly turned into DBNull when it is null.
                    baseDatos.AddInParameter(comando, "@psNombre", SqlDbType.VarChar, IconfiguracionTexto.NombreTexto);
                    baseDatos.AddInParameter(comando, "@psProceso", SqlDbType.VarChar, IconfiguracionTexto.Proceso);
                    baseDatos.AddInParameter(comando, "@pbtIndicadorActivo", SqlDbType.Bit, IconfiguracionTexto.IndicadorActivo == null ? (object)DBNull.Value : IconfiguracionTexto.IndicadorActivo);
                    #region Ejecutar
                    using (IDataReader dr = baseDatos.ExecuteReader(comando))
                    {

                        while (dr.Read())
                        {

                            IConfiguracionTexto item = ContenedorTipos.ObtenerInstancia<IConfiguracionTexto>();
                            int columna = dr.GetOrdinal("Codigo_Texto");
                            item.CodigoTexto = dr.GetInt32(columna);

                            columna = dr.GetOrdinal("Nombre_Texto");
                            // Nombre_Texto, Texto and Proceso are read with GetString without a
                            // NULL check, so a NULL in any of them throws and the whole query
                            // fails through the catch.
                            item.NombreTexto = dr.GetString(columna);

                            columna = dr.GetOrdinal("Texto");
                            item.Texto = dr.GetString(columna);

                            // TextoPlano keeps only the part of the converted text before the
                            // first period. For "Bienvenido. Complete el formulario." it becomes
                            // "Bienvenido", text without a period is kept whole, and text starting
                            // with a period gives an empty string.
                            item.TextoPlano = Utilitarios.Utilitario.ObtenerTextoHtml(item.Texto).Split('.')[0];

                            columna = dr.GetOrdinal("Proceso");
                            item.Proceso = dr.GetString(columna);

                            columna = dr.GetOrdinal("Indicador_Activo");
                            item.IndicadorActivo = dr.GetBoolean(columna);

                            columna = dr.GetOrdinal("Usuario_Adicion");
                            item.UsuarioAdicion = dr.GetInt32(columna);

                            columna = dr.GetOrdinal("Fecha_Adicion");
                            item.FechaAdicion = dr.GetDateTime(columna);

                            // Modification fields are filled only when present, leaving the
                            // instance defaults for entries that were never edited.
                            columna = dr.GetOrdinal("Usuario_Modificacion");
                            if (!dr.IsDBNull(columna))
                                item.UsuarioModificacion = dr.GetInt32(columna);

                            columna = dr.GetOrdinal("Fecha_Modificacion");
                            if (!dr.IsDBNull(columna))
                                item.FechaModificacion = dr.GetDateTime(columna);

                            _lista.Add(item);

                        }
                        #endregion Ejecutar
                    }
                }
                Utilitarios.Utilitario.RegistrarTransaccion(IconfiguracionTexto, MelvatiaTransaccion.ACCIONES.Consultar, "SIAAdConfiguracionTextos.ConsultarConfiguracionTexto", null);
            }
            catch (Exception ex)
            {
                throw new MelvatiaExcepcion(Utilitarios.Utilitario.AdministrarExcepcionAccesoDatos(ex, IconfiguracionTexto, "SIAAdConfiguracionTextos.ConsultarConfiguracionTexto").Descripcion);
            }
            // When nothing matches, an empty list is returned rather than null.
            return _lista;
        }
    }
}
