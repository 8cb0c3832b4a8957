using System;
using System.Linq;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.ManejadorDependencias;
using MELVATIA.Seguridad.Recursos;
using MELVATIA.Seguridad.Servicios.Proxies;
using System.Configuration;
using System.Diagnostics;

namespace MELVATIA.Seguridad
{

    /// <summary>
    /// Concentra  los métodos para gestionar el Login
    /// </summary>
    public class FirmaDigital
    {
        /// <summary>
        /// Nombre del Log de eventos de aplicaciones
        /// </summary>
        private readonly string Log = "Application";
        /// <summary>
        /// Interface para manejar el objeto Tipo Mensaje
        /// </summary>
        private IMensaje Imensaje = ContenedorTipos.ObtenerInstancia<IMensaje>();

        /// <summary>
        /// Valida un usuario que está intentando ingresar al Centro de Recursos por medio de su firma digital
        /// </summary>
        /// <param name="certificado">Certificado digital presentado por el usuario</param>
        /// <returns>Mensaje con la identificación del usuario validado</returns>
        public IMensaje ValidarUsuarioFirmaDigital(X509Certificate2 certificado)
        {
            if (certificado != null)
            { 

                var ldaUsuario = ContenedorTipos.ObtenerInstancia<IUsuario>();
                ldaUsuario = VerficarUsuarioFirmaDigital(certificado);
                //Validamos que el usuario exista en el ManejadorSeguridad
                if (ldaUsuario == null)
                {
                    Imensaje.Codigo = TiposMensaje.CodigoUsuarioFirmaInexistente;
                    Imensaje.Descripcion = Imensaje.parseoErrorCodigo(Imensaje.Codigo);
                    throw new ApplicationException(Imensaje.Descripcion);
                }

                //Lee el archivo config para verificar si se debe validar al certificado o no

                string bandera = ConfigurationManager.AppSettings["validaCer"];
                if (bandera != null && Convert.ToBoolean(bandera))
                {
                    if (!ValidarCertificado(certificado))
                    {
                        throw new ApplicationException(Imensaje.Descripcion);
                    }
                }
                else
                {
                    EventLog.WriteEntry(Log, "Se omite la doble validación del certificado en el STS");
                }

                Imensaje = AutenticarUsuarioFirmaDigital(certificado);

                if (Imensaje.Codigo == TiposMensaje.Ok)
                {
                    Imensaje.Codigo = TiposMensaje.Ok;
                    Imensaje.Descripcion = ldaUsuario.IdentificacionUsuario;
                    
                }
                else
                {
                    throw new ApplicationException(Imensaje.Descripcion);
                }
               
            }
            else
            {
                Imensaje.Codigo = TiposMensaje.CodigoCertificadoEnNulo;
                Imensaje.Descripcion = Imensaje.parseoErrorCodigo(Imensaje.Codigo);
                throw new ApplicationException(Imensaje.Descripcion);
            }
            return Imensaje;

        }

        /// <summary>
        /// Emite información de el usuario asociado al certificado
        /// </summary>
        /// 
        /// <param name="certificado">Certificado digital presentado por el usuario</param>
        /// <returns>Usuario asociado al certificado, o nulo si no existe</returns>
        private IUsuario VerficarUsuarioFirmaDigital(X509Certificate2 certificado)
        {
            var ldaUsuario = ContenedorTipos.ObtenerInstancia<IUsuario>();
            IUsuario usuarioCertificado = null;
            string[] trozosCertificado = certificado.Subject.Split(',');

            for (int i = 0; i < trozosCertificado.Length; i++)
            {
                if (trozosCertificado[i].Contains("SERIALNUMBER="))
                {
                    string identificacion = trozosCertificado[i];
                        identificacion = identificacion.Replace("SERIALNUMBER=CPF-", "");
                        identificacion = identificacion.Replace("-", "");
                        ldaUsuario.Identificacion = identificacion.Trim();
                  
                    using (MelvatiaPxyUsuario proxy = new MelvatiaPxyUsuario())
                    {
                        usuarioCertificado = proxy.Consultar(ldaUsuario).FirstOrDefault();
                    }

                }
            }
            return usuarioCertificado;
        }

        /// <summary>
        /// Valida que el nodo "certificado" sea diferente de nulo, 
        /// de ser diferente de nulo devuelve el mensaje con el status 0 de lo contrario
        /// devuelve un codigo incorrecto
        /// </summary>
        /// <param name="certificado"></param>
        /// <returns> IMensaje </returns>
        private IMensaje AutenticarUsuarioFirmaDigital(X509Certificate2 certificado)
        {
            if (certificado != null)
            {
                Imensaje.Codigo = TiposMensaje.Ok;
                Imensaje.Descripcion = Imensaje.parseoErrorCodigo(Imensaje.Codigo);
            }
            else
            {
                Imensaje.Codigo = TiposMensaje.CodigoCertificadoEnNulo;
                Imensaje.Descripcion = Imensaje.parseoErrorCodigo(Imensaje.Codigo);
            }
            return Imensaje;
        }

   
       /// <summary>
        /// Elmetodo se encarga de validar el certificado contra el OSCP y, si no se encuentra el servidor OCSP,
        /// contra el CRL; retorna verdadero o falso
        /// </summary>
        /// <param name="certificado"></param>
        /// <returns>retorna verdadero o falso</returns>
        private bool ValidarCertificado(X509Certificate2 certificado)
        {
            bool certificadoValido = false;

            //Validamos que no esté expirado el certificado.
            if (DateTime.Compare(DateTime.Now, certificado.NotBefore) >= 0 && DateTime.Compare(DateTime.Now, certificado.NotAfter) <= 0)
            {
                Imensaje = ValidarOSCP(certificado);
                EventLog.WriteEntry(Log, "Validación OCSP " + Imensaje.Codigo + "-" + Imensaje.Descripcion);
                if ((int)Imensaje.Codigo == -1)
                {
                    Imensaje = ValidarCRL(certificado);
                    EventLog.WriteEntry(Log, "Validación CRL " + Imensaje.Codigo + "-" + Imensaje.Descripcion);
                }
                if (Imensaje.Codigo == TiposMensaje.Ok)
                {
                    certificadoValido = true;
                }

            }
            else
            {
                Imensaje.Codigo = TiposMensaje.CodigoCertificadoCaduco;
                Imensaje.Descripcion = "El certificado no es válido (Desde el " + certificado.NotBefore + " hasta el " + certificado.NotAfter + ")";
                certificadoValido = false;
            }

            return certificadoValido;

        }

        /// <summary>
        /// El método valida los certificados contra el OSCP
        /// </summary>
        /// <param name="certificado"></param>
        /// <returns>idMensaje</returns>
        private IMensaje ValidarOSCP(X509Certificate2 certificado)
        {
            var oscp = new MelvatiaLnOCSP();
            return oscp.ValidacionOCSP(certificado);
        }

        /// <summary>
        /// El método valida los certificados contra el CRL
        /// </summary>
        /// <param name="certificado"></param>
        /// <returns></returns>
        private IMensaje ValidarCRL(X509Certificate2 certificado)
        {
            var crl = new MelvatiaLnCRL();
            return crl.ValidarCRL(certificado);
        }

    }
}
