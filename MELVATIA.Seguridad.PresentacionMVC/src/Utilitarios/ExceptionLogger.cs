/*
 * Appends error and information entries to error.log in the application's base directory, but only
 * when the ExceptionLog_File app setting is true. Each entry is framed by separator lines and
 * stamped with the local time.
 */
using System;
using System.Configuration;
using System.IO;

namespace MELVATIA.Seguridad.PresentacionMVC.Utilitarios
{
	/// <summary>
	/// Summary description for ExceptionLogger.
	/// </summary>
	public class ExceptionLogger
	{
		#region Private Methods
		/// <summary>
		/// The variable gets the whether to enable logging or not from the configuration file
		/// </summary>
		static bool ExceptionLog_File
		{
			get
			{
				// Convert.ToBoolean accepts "true" or "false" in any casing. A missing key makes
				// ToString throw NullReferenceException, and any other text throws
				// FormatException.
				return Convert.ToBoolean(ConfigurationManager.AppSettings["ExceptionLog_File"].ToString());
			}
		}
		static string LogSource
		{
			get
			{
				return (ConfigurationManager.AppSettings["LogSource"].ToString());
			}
		}
		static string LogName
		{
			get
			{
				return (ConfigurationManager.AppSettings["LogName"].ToString());
			}
		}

		#endregion

		#region Public Methods
		/// <summary>
		/// This method handles the application logging
		/// </summary>
		/// <param name="ex"></param>
		public static void LogThisException(Exception ex)
		{
            if (ExceptionLog_File)
            {
                // Append mode adds to the end of the file and creates the file when it does not
                // exist.
                StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "error.log", true);
                sw.WriteLine("-----------ERROR-------------------------------------------------------------------------------------");
                // DateTime.Now.ToString uses the server's local time and the current culture's
                // format.
                sw.WriteLine("Fecha:" + DateTime.Now.ToString());
                sw.WriteLine("Mensaje :" + ex.Message);
                sw.WriteLine("Fuente :" + ex.Source);
                // Convert.ToString turns a null TargetSite into an empty string.
                sw.WriteLine("TargetSite :" + Convert.ToString(ex.TargetSite));
                sw.WriteLine("StackTrace :" + ex.StackTrace);
                sw.WriteLine("-----------ERROR-------------------------------------------------------------------------------------");
                sw.Close();
            }
		}

        public static void WriteInLog(string message)
        {
            if (ExceptionLog_File)
            {
                // Uses the same file and switch as LogThisException, but with an INFO frame and
                // only the message.
                StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "error.log", true);
                sw.WriteLine("------------INFO-------------------------------------------------------------------------------------");
                sw.WriteLine("Fecha:" + DateTime.Now.ToString());
                sw.WriteLine("Mensaje :" + message);
                sw.WriteLine("------------INFO-------------------------------------------------------------------------------------");
                sw.Close();
            }
        }
		#endregion
	}
}
