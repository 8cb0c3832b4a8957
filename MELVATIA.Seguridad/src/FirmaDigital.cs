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
        private IMensaje mensaje = ContenedorTipos.ObtenerInstancia<IMensaje>();

        /// <summary>
        /// Valida un usuario que está intentando ingresar al Centro de Recursos por medio de su firma digital
        /// </summary>
        /// <param name="certificado">Certificado digital presentado por el usuario</param>
        /// <returns>Mensaje con la identificación del usuario validado</returns>
        public IMensaje ValidarUsuarioFirmaDigital(X509Certificate2 certificado)
        {
            if (certificado != null)
            { 

                var usuario = ContenedorTipos.ObtenerInstancia<IUsuario>();
                usuario = VerficarUsuarioFirmaDigital(certificado);
                //Validamos que el usuario exista en el ManejadorSeguridad
                if (usuario == null)
                {
                    mensaje.Codigo = TiposMensaje.CodigoUsuarioFirmaInexistente;
                    mensaje.Descripcion = mensaje.parseoErrorCodigo(mensaje.Codigo);
                    throw new ApplicationException(mensaje.Descripcion);
                }

                //Lee el archivo config para verificar si se debe validar al certificado o no

                string validaCertificado = ConfigurationManager.AppSettings["validaCer"];
                if (validaCertificado != null && Convert.ToBoolean(validaCertificado))
                {
                    if (!ValidarCertificado(certificado))
                    {
                        throw new ApplicationException(mensaje.Descripcion);
                    }
                }
                else
                {
                    EventLog.WriteEntry(Log, "Se omite la doble validación del certificado en el STS");
                }

                mensaje = AutenticarUsuarioFirmaDigital(certificado);

                if (mensaje.Codigo == TiposMensaje.Ok)
                {
                    mensaje.Codigo = TiposMensaje.Ok;
                    mensaje.Descripcion = usuario.IdentificacionUsuario;
                    
                }
                else
                {
                    throw new ApplicationException(mensaje.Descripcion);
                }
               
            }
            else
            {
                mensaje.Codigo = TiposMensaje.CodigoCertificadoEnNulo;
                mensaje.Descripcion = mensaje.parseoErrorCodigo(mensaje.Codigo);
                throw new ApplicationException(mensaje.Descripcion);
            }
            return mensaje;

        }

        /// <summary>
        /// Emite información de el usuario asociado al certificado
        /// </summary>
        /// 
        /// <param name="certificado">Certificado digital presentado por el usuario</param>
        /// <returns>Usuario asociado al certificado, o nulo si no existe</returns>
        private IUsuario VerficarUsuarioFirmaDigital(X509Certificate2 certificado)
        {
            var usuarioConsulta = ContenedorTipos.ObtenerInstancia<IUsuario>();
            IUsuario usuarioCertificado = null;
            string[] trozosCertificado = certificado.Subject.Split(',');

            for (int i = 0; i < trozosCertificado.Length; i++)
            {
                if (trozosCertificado[i].Contains("SERIALNUMBER="))
                {
                    string identificacion = trozosCertificado[i];
                        identificacion = identificacion.Replace("SERIALNUMBER=CPF-", "");
                        identificacion = identificacion.Replace("-", "");
                        usuarioConsulta.Identificacion = identificacion.Trim();
                  
                    using (MelvatiaPxyUsuario proxy = new MelvatiaPxyUsuario())
                    {
                        usuarioCertificado = proxy.Consultar(usuarioConsulta).FirstOrDefault();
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
                mensaje.Codigo = TiposMensaje.Ok;
                mensaje.Descripcion = mensaje.parseoErrorCodigo(mensaje.Codigo);
            }
            else
            {
                mensaje.Codigo = TiposMensaje.CodigoCertificadoEnNulo;
                mensaje.Descripcion = mensaje.parseoErrorCodigo(mensaje.Codigo);
            }
            return mensaje;
        }

   
       /// <summary>
        /// Elmetodo se encarga de validar el certificado contra el OCSP y, si no se encuentra el servidor OCSP,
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
                mensaje = ValidarOCSP(certificado);
                EventLog.WriteEntry(Log, "Validación OCSP " + mensaje.Codigo + "-" + mensaje.Descripcion);
                if (mensaje.Codigo == TiposMensaje.ERROR_DESCONOCIDO)
                {
                    mensaje = ValidarCRL(certificado);
                    EventLog.WriteEntry(Log, "Validación CRL " + mensaje.Codigo + "-" + mensaje.Descripcion);
                }
                if (mensaje.Codigo == TiposMensaje.Ok)
                {
                    certificadoValido = true;
                }

            }
            else
            {
                mensaje.Codigo = TiposMensaje.CodigoCertificadoCaduco;
                mensaje.Descripcion = "El certificado no es válido (Desde el " + certificado.NotBefore + " hasta el " + certificado.NotAfter + ")";
                certificadoValido = false;
            }

            return certificadoValido;

        }

        /// <summary>
        /// El método valida los certificados contra el OCSP
        /// </summary>
        /// <param name="certificado"></param>
        /// <returns>idMensaje</returns>
        private IMensaje ValidarOCSP(X509Certificate2 certificado)
        {
            var ocsp = new MelvatiaLnOCSP();
            return ocsp.ValidacionOCSP(certificado);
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
