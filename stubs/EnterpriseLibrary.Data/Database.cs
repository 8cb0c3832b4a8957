// Reemplazo de Microsoft.Practices.EnterpriseLibrary.Data.Database (Enterprise Library Data):
// solo los miembros que llama MELVATIA.SIAP.AccesoDatos, sobre MariaDB con MySqlConnector.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public abstract class Database
    {
        // Parametros de entrada de cada procedimiento, por base de datos: se leen una sola vez
        private static readonly ConcurrentDictionary<string, List<string>> parametrosEntrada = new ConcurrentDictionary<string, List<string>>();

        private readonly string cadenaConexion;

        protected Database(string cadenaConexion)
        {
            this.cadenaConexion = cadenaConexion;
        }

        /// <summary>
        /// Builds a MySqlCommand rather than the SQL Server command the library creates, so every
        /// call runs on MariaDB.
        /// </summary>
        public DbCommand GetStoredProcCommand(string nombreProcedimiento)
        {
            return new MySqlCommand(nombreProcedimiento) { CommandType = CommandType.StoredProcedure };
        }

        public void AddInParameter(DbCommand comando, string nombre, SqlDbType tipo, object valor)
        {
            AgregarParametro(comando, nombre, tipo, ParameterDirection.Input, 0, valor);
        }

        public void AddOutParameter(DbCommand comando, string nombre, SqlDbType tipo, int tamanno)
        {
            AgregarParametro(comando, nombre, tipo, ParameterDirection.Output, tamanno, null);
        }

        public object GetParameterValue(DbCommand comando, string nombre)
        {
            return comando.Parameters[nombre].Value;
        }

        public IDataReader ExecuteReader(DbCommand comando)
        {
            Abrir(comando);
            return comando.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public int ExecuteNonQuery(DbCommand comando)
        {
            using (Abrir(comando))
            {
                return comando.ExecuteNonQuery();
            }
        }

        private static void AgregarParametro(DbCommand comando, string nombre, SqlDbType tipo, ParameterDirection direccion, int tamanno, object valor)
        {
            // Los enumerados viajan como numero y null como DBNull, igual que en SQL Server
            if (valor is Enum)
            {
                valor = Convert.ChangeType(valor, Enum.GetUnderlyingType(valor.GetType()));
            }
            MySqlParameter parametro = new MySqlParameter(nombre, TipoMySql(tipo)) { Direction = direccion, Value = valor ?? DBNull.Value };
            if (tamanno > 0)
            {
                parametro.Size = tamanno;
            }
            comando.Parameters.Add(parametro);
        }

        private static MySqlDbType TipoMySql(SqlDbType tipo)
        {
            switch (tipo)
            {
                case SqlDbType.Int: return MySqlDbType.Int32;
                case SqlDbType.Bit: return MySqlDbType.Bool;
                case SqlDbType.DateTime: return MySqlDbType.DateTime;
                case SqlDbType.VarBinary: return MySqlDbType.LongBlob;
                case SqlDbType.Xml: return MySqlDbType.LongText;
                // Any SqlDbType not listed falls back to VarChar, a coarser type than the SQL
                // Server one the caller names.
                default: return MySqlDbType.VarChar;
            }
        }

        private MySqlConnection Abrir(DbCommand comando)
        {
            MySqlConnection conexion = new MySqlConnection(cadenaConexion);
            conexion.Open();
            comando.Connection = conexion;
            // Los parametros de entrada que el llamador omite van como NULL (en SQL Server tenian valor por defecto)
            foreach (string parametro in ParametrosEntrada(conexion, comando.CommandText))
            {
                if (!comando.Parameters.Contains(parametro))
                {
                    comando.Parameters.Add(new MySqlParameter(parametro, DBNull.Value));
                }
            }
            return conexion;
        }

        private List<string> ParametrosEntrada(MySqlConnection conexion, string procedimiento)
        {
            return parametrosEntrada.GetOrAdd(cadenaConexion + "|" + procedimiento, llave =>
            {
                List<string> nombres = new List<string>();
                using (MySqlCommand consulta = new MySqlCommand("SELECT PARAMETER_NAME FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @nombre AND PARAMETER_MODE = 'IN'", conexion))
                {
                    consulta.Parameters.AddWithValue("@nombre", procedimiento);
                    using (MySqlDataReader lector = consulta.ExecuteReader())
                    {
                        while (lector.Read())
                        {
                            nombres.Add("@" + lector.GetString(0));
                        }
                    }
                }
                return nombres;
            });
        }
    }
}
