/*
 * Looks up general parameter rows with the Consultar_Parametro_General procedure on the "SIA"
 * connection. Every property of the input entity is sent as a filter. Each row becomes a new
 * IParametroGeneral, with nested IDetalleCampoCodificado and IModulo objects created only when
 * their codes are present. A successful read is logged, and failures are rethrown as
 * MelvatiaExcepcion.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using MELVATIA.SIAP.AccesoDatos.Interfaces;
using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.ManejadorDependencias;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using MELVATIA.SIAP.AccesoDatos.Utilitarios;

namespace MELVATIA.SIAP.AccesoDatos
{
	/// <summary>
	/// Clase de acceso a datos de sia parámetro general
	/// </summary>
	public class SIAAdParametroGeneral: IAdParametroGeneral
	{
		/// <summary>
		/// Consultar parámetros generales
		/// </summary>
		/// <param name="IparametroGeneral">
		/// Entidad Parámetro General
		/// </param>
		/// <returns>
		/// Lista con los parámetros generales
		/// </returns>
		public List<IParametroGeneral> ConsultarParametrosGenerales(IParametroGeneral IparametroGeneral)
		{		
		   IMensajeSia msgEntidad = ContenedorTipos.ObtenerInstancia<IMensajeSia>();
           List<IParametroGeneral> lstParametrosG = new List<IParametroGeneral>();

			try
			{
				SqlDatabase baseDatos = new SqlDatabase(ConfigurationManager.ConnectionStrings["SIA"].ConnectionString);
				using (DbCommand cmd = baseDatos.GetStoredProcCommand("Consultar_Parametro_General"))
				{			
					baseDatos.AddInParameter(cmd, "@piCodigoParametroGeneral", SqlDbType.Int, IparametroGeneral.CodigoParametroGeneral);
					// A null Modulo or TipoParametro becomes a null int? instead of throwing on
					// the member access.
					baseDatos.AddInParameter(cmd, "@piCodigoModulo", SqlDbType.Int, IparametroGeneral.Modulo == null ? (int?)null : IparametroGeneral.Modulo.CodigoModulo);
					baseDatos.AddInParameter(cmd, "@psDescripcion", SqlDbType.VarChar, IparametroGeneral.Descripcion);
					baseDatos.AddInParameter(cmd, "@psNombre", SqlDbType.VarChar, IparametroGeneral.Nombre);
					baseDatos.AddInParameter(cmd, "@psValor", SqlDbType.VarChar, IparametroGeneral.Valor);

					baseDatos.AddInParameter(cmd, "@piTipoParametro", SqlDbType.Int, IparametroGeneral.TipoParametro == null ? (int?)null : IparametroGeneral.TipoParametro.CodigoDetalle);
					// The start date is sent as text in day/month/four-digit-year form, with a
					// two-digit day and month.
					baseDatos.AddInParameter(cmd, "@psFechaVigencia", SqlDbType.VarChar, IparametroGeneral.FechaInicioVigencia==null ? null: ((DateTime)IparametroGeneral.FechaInicioVigencia).ToString("dd/MM/yyyy"));
					baseDatos.AddInParameter(cmd, "@pbtIndicadorConsulta", SqlDbType.Bit, IparametroGeneral.IndicadorConsulta);

					
					using(IDataReader reader = baseDatos.ExecuteReader(cmd))
					{
						while(reader.Read())
						{
						   IParametroGeneral parametroG = ContenedorTipos.ObtenerInstancia<IParametroGeneral>();
						   int iOrdinal = reader.GetOrdinal("Codigo_Parametro_General");
						   parametroG.CodigoParametroGeneral = reader.GetInt32(iOrdinal);
						   iOrdinal = reader.GetOrdinal("Descripcion");
						   parametroG.Descripcion = !reader.IsDBNull(iOrdinal) ? reader.GetString(iOrdinal) : string.Empty;
						   iOrdinal = reader.GetOrdinal("Nombre");
						   parametroG.Nombre = !reader.IsDBNull(iOrdinal) ? reader.GetString(iOrdinal) : string.Empty;
						   iOrdinal = reader.GetOrdinal("Valor");
						   // NULL text becomes an empty string, so callers always get a non-null
						   // Valor, which may be empty.
						   parametroG.Valor = !reader.IsDBNull(iOrdinal) ? reader.GetString(iOrdinal) : string.Empty;


						   iOrdinal = reader.GetOrdinal("Tipo_Parametro");
						   if(!reader.IsDBNull(iOrdinal))
						   {
							// The nested type object exists only when Tipo_Parametro has a value.
							// Its description is then read with no NULL check and must be present.
							parametroG.TipoParametro = ContenedorTipos.ObtenerInstancia<IDetalleCampoCodificado>();
							parametroG.TipoParametro.CodigoDetalle = reader.GetInt32(iOrdinal);
							iOrdinal = reader.GetOrdinal("DescripcionCampoCodificado");
							parametroG.TipoParametro.Descripcion = reader.GetString(iOrdinal);
						   }


						   iOrdinal = reader.GetOrdinal("Codigo_Modulo");
						   if(!reader.IsDBNull(iOrdinal))
						   {
							// Same pattern for the module. DescripcionModulo must be non-null
							// whenever Codigo_Modulo is set.
							parametroG.Modulo = ContenedorTipos.ObtenerInstancia<IModulo>();
							parametroG.Modulo.CodigoModulo = reader.GetInt32(iOrdinal);
							iOrdinal = reader.GetOrdinal("DescripcionModulo");
							parametroG.Modulo.Descripcion = reader.GetString(iOrdinal);
						   }
						   iOrdinal = reader.GetOrdinal("Fecha_Inicio_Vigencia");
						   if(!reader.IsDBNull(iOrdinal))
						   {
							parametroG.FechaInicioVigencia = reader.GetDateTime(iOrdinal);
						   }

						   iOrdinal = reader.GetOrdinal("Fecha_Fin_Vigencia");
						   if(!reader.IsDBNull(iOrdinal))
						   {
							parametroG.FechaFinVigencia = reader.GetDateTime(iOrdinal);
						   }
						   else
							parametroG.FechaFinVigencia = null;

						   iOrdinal = reader.GetOrdinal("Usuario_Adicion");
						   if(!reader.IsDBNull(iOrdinal))
						   {
							parametroG.UsuarioAdicion = reader.GetInt32(iOrdinal);
						   }

						   iOrdinal = reader.GetOrdinal("Usuario_Modificacion");
						   if(!reader.IsDBNull(iOrdinal))
						   {
							parametroG.UsuarioModificacion = reader.GetInt32(iOrdinal);
						   }

						   iOrdinal = reader.GetOrdinal("Fecha_Adicion");
						   if(!reader.IsDBNull(iOrdinal))
						   {
							parametroG.FechaAdicion = reader.GetDateTime(iOrdinal);
						   }

						   iOrdinal = reader.GetOrdinal("Fecha_Modificacion");
						   if(!reader.IsDBNull(iOrdinal))
						   {
							parametroG.FechaModificacion = reader.GetDateTime(iOrdinal);
						   }

						  lstParametrosG.Add(parametroG);
						}
					}
				}
				Utilitario.RegistrarTransaccion(IparametroGeneral, MelvatiaTransaccion.ACCIONES.CONSULTAR, "SIAADParametroGeneral.ConsultarParametrosGenerales", null);
			}
			catch(Exception exc)
			{
				IMensajeSia excepcion = Utilitario.AdministrarExcepcionAccesoDatos(exc, IparametroGeneral, "SIAADParametroGeneral.ConsultarParametrosGenerales");
				throw new MelvatiaExcepcion(excepcion.Descripcion);
			}

			// An empty list when no row matches. Callers such as the name-order lookup then get
			// null from FirstOrDefault.
			return lstParametrosG;
		}
	}
}
