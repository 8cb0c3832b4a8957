/*
 * Exposes the site's localized texts as static properties that read the embedded resource table
 * each time they are called. Each property calls Texto with no argument, so the compiler fills in
 * the property's own name as the lookup key. Renaming a property therefore changes the key it
 * looks up. One shared ResourceManager serves every lookup.
 */
using System.Resources;
using System.Runtime.CompilerServices;

namespace MELVATIA.SIAP.Presentacion.Recursos
{
    /// <summary>
    /// Textos de Recursos.resx (incrustado como MELVATIA.SIAP.Presentacion.Recursos.Recursos.resources).
    /// </summary>
    public class Recursos
    {
        /// <summary>
        /// The base name must match the embedded resource name exactly, or lookups throw a
        /// missing-resource exception.
        /// </summary>
        private static readonly ResourceManager administrador = new ResourceManager("MELVATIA.SIAP.Presentacion.Recursos.Recursos", typeof(Recursos).Assembly);

        private static string Texto([CallerMemberName] string llave = null)
        {
            // GetString uses the current UI culture and returns null when the key is absent, so a
            // misspelled property yields null rather than an error.
            return administrador.GetString(llave);
        }

        /// <summary>
        /// For example, this property looks up the key DenunciaRegistradaCorrectamente.
        /// </summary>
        public static string DenunciaRegistradaCorrectamente => Texto();
        public static string ErrorCaracteresInvalidos => Texto();
        public static string ErrorNoConectadoInternet => Texto();
        public static string ErrorNoConexionServidor => Texto();
        public static string ErrorTiempoExcedido => Texto();
        public static string EtqDatoRequerido => Texto();
        public static string EtqFormatoFechaIncorrecto => Texto();
        public static string EtqFormatoNoPermitido => Texto();
        public static string EtqIncorrecto => Texto();
        public static string EtqMB => Texto();
        public static string EtqRequerido => Texto();
        public static string EtqTamanoMaximo => Texto();
        public static string MascaraCedula => Texto();
        public static string MascaraCedulaJuridica => Texto();
        public static string MascaraCedulaResidencia => Texto();
        public static string MascaraPasaporte => Texto();
        public static string MensajeDenunciaFinalizadaCorrectamente => Texto();
        public static string MensajeDescargandoReporteDenuncia => Texto();
        public static string NombreArchivoDenuncia => Texto();
        public static string ValidacionMinimos => Texto();
        public static string ValorIncorrecto => Texto();
    }
}
