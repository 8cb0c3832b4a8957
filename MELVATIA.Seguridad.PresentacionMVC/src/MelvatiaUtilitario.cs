/*
 * Maps each service in SolvenorNombresServicio to the name of a WCF client endpoint binding. For
 * each service, that service's own "_Protocolo" app setting chooses between an HTTP name and a
 * net.tcp name.
 */
using System.Configuration;
using System.ServiceModel;

namespace MELVATIA.Seguridad.PresentacionMVC.Componentes
{
    public class MelvatiaUtilitario
    {
        /// <summary>
        /// Explicit numbers 1 to 10; an int outside that range cast to this type matches no case
        /// below.
        /// </summary>
        public enum SolvenorNombresServicio
        {
            WCFPERFILES = 1,
            WCFPERFIL_ROL = 2,
            WCFRECURSO = 3,
            WCFRECURSO_PERFIL = 4,
            WCFROL = 5,
            WCFSISTEMA = 6,
            WCFUSUARIO = 7,
            WCFVALOR_CATALOGO = 8,
            WCFADMINISTRACION_CONTRASEÑA = 9,
            WCFIDENTIFICADOR = 10
        };

        public static string ObtenerNombreBinding(SolvenorNombresServicio nombreServicio)
        {
            // Stays empty for any value that no case handles.
            var nombreBinding = string.Empty;

            switch (nombreServicio)
            {
                case SolvenorNombresServicio.WCFSISTEMA:
                    // protocolo is true for HTTP. Any setting other than the exact, case-sensitive
                    // "netTcp", including a missing one, picks the basicHttpBinding name. The
                    // variable is declared in this case but is in scope for the whole switch, so
                    // later cases assign it without a type.
                    bool protocolo = (ConfigurationManager.AppSettings["IWcfSistema_Protocolo"] != "netTcp") ? true : false;
                    nombreBinding = (protocolo) ? "basicHttpBinding_IWcfSistema" : "netTcpBinding_IWcfSistema";
                    break;

                case SolvenorNombresServicio.WCFPERFILES:
                    protocolo = (ConfigurationManager.AppSettings["IWcfPerfil_Protocolo"] != "netTcp") ? true : false;
                    nombreBinding = (protocolo) ? "basicHttpBinding_IWcfPerfil" : "netTcpBinding_IWcfPerfil";
                    break;

                case SolvenorNombresServicio.WCFPERFIL_ROL:
                    protocolo = (ConfigurationManager.AppSettings["IWcfPerfilRol_Protocolo"] != "netTcp") ? true : false;
                    nombreBinding = (protocolo) ? "basicHttpBinding_IWcfPerfilRol" : "netTcpBinding_IWcfPerfilRol";
                    break;

                case SolvenorNombresServicio.WCFRECURSO:
                    protocolo = (ConfigurationManager.AppSettings["IWcfRecurso_Protocolo"] != "netTcp") ? true : false;
                    nombreBinding = (protocolo) ? "basicHttpBinding_IWcfRecurso" : "netTcpBinding_IWcfRecurso";
                    break;

                case SolvenorNombresServicio.WCFRECURSO_PERFIL:
                    protocolo = (ConfigurationManager.AppSettings["IWcfRecursoPerfil_Protocolo"] != "netTcp") ? true : false;
                    // Returned strings must equal the endpoint names in the client configuration
                    // exactly; this pair is named after ISolvenorWcfRecursoPerfil rather than
                    // IWcfRecursoPerfil.
                    nombreBinding = (protocolo) ? "basicHttpBinding_ISolvenorWcfRecursoPerfil" : "netTcpBinding_ISolvenorWcfRecursoPerfil";
                    break;

                case SolvenorNombresServicio.WCFROL:
                    protocolo = (ConfigurationManager.AppSettings["IWcfRol_Protocolo"] != "netTcp") ? true : false;
                    nombreBinding = (protocolo) ? "basicHttpBinding_IWcfRol" : "netTcpBinding_IWcfRol";
                    break;

                case SolvenorNombresServicio.WCFUSUARIO:
                    protocolo = (ConfigurationManager.AppSettings["IWcfUsuario_Protocolo"] != "netTcp") ? true : false;
                    nombreBinding = (protocolo) ? "basicHttpBinding_IWcfUsuario" : "netTcpBinding_IWcfUsuario";
                    break;

                case SolvenorNombresServicio.WCFVALOR_CATALOGO:
                    protocolo = (ConfigurationManager.AppSettings["IWcfValorCatalogo_Protocolo"] != "netTcp") ? true : false;
                    nombreBinding = (protocolo) ? "basicHttpBinding_IWcfValorCatalogo" : "netTcpBinding_IWcfValorCatalogo";
                    break;

                case SolvenorNombresServicio.WCFADMINISTRACION_CONTRASEÑA:
                    protocolo = (ConfigurationManager.AppSettings["IWcfAdministracionContrasena_Protocolo"] != "netTcp") ? true : false;
                    // Here and for WCFIDENTIFICADOR the HTTP name starts with a capital "B",
                    // unlike the other cases.
                    nombreBinding = (protocolo) ? "BasicHttpBinding_IWcfAdministracionContrasena" : "netTcpBinding_IWcfAdministracionContrasena";
                    break;

                case SolvenorNombresServicio.WCFIDENTIFICADOR:
                    protocolo = (ConfigurationManager.AppSettings["IWcfIdentificador_Protocolo"] != "netTcp") ? true : false;
                    nombreBinding = (protocolo) ? "BasicHttpBinding_IWcfIdentificador" : "netTcpBinding_IWcfIdentificador";
                    break;
            }
            return nombreBinding;
        }



    }
}
