using System.Configuration;

namespace MELVATIA.Seguridad.Entidades.Utilitarios
{
    public static class ClaimTypes
    {
        public const string COD_USUARIO = "urn:melvatia:seguridad:codusuario";
    }

    /// <summary>
    /// Archivos de los certificados de las autoridades certificadoras, en la carpeta del setting RutaCertificados.
    /// </summary>
    public static class CargaCertificados
    {
        public static string PATH
        {
            get { return ConfigurationManager.AppSettings["RutaCertificados"]; }
        }

        public static string CertCaSinpePersonaFisica()
        {
            return "CA_SINPE_PERSONA_FISICA.cer";
        }

        public static string CertCaPoliticaPersonaFisicaCostaRica()
        {
            return "CA_POLITICA_PERSONA_FISICA.cer";
        }

        public static string CertCaRaizNacionalCostaRica()
        {
            return "CA_RAIZ_NACIONAL.cer";
        }
    }

    // Plan de numeracion y tipo de numero de los mensajes moviles.
    public enum DireccionNPI { }
    public enum DireccionTON { }
}
