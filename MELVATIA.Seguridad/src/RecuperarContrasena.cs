/*
 * Resets a user's password and e-mails the new one. RecuperaContraseña looks the user up through
 * MelvatiaPxyAutenticacion and rejects unknown users, blocked or inactive users and those without
 * an external e-mail, each with a coded MelvatiaExcepcion. For the rest it stores the code of the
 * user's first system in codigoSistema and calls EnviarContraseña, which reads that field back, so
 * the two must run in that order. EnviarContraseña saves a random password whose length comes from
 * the user's security parameters. Only when the update returns a positive result does it build the
 * mail from catalog values, an HTML template and the user's system names, and send it.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Security.Cryptography;
using System.Web;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades.Utilitarios;
using MELVATIA.Seguridad.ManejadorDependencias;
using MELVATIA.Seguridad.AdministraErrores;
using MELVATIA.Seguridad.BitacoraAlertas;
using MELVATIA.Seguridad.ManejadorBitacora;
using MELVATIA.Seguridad.Recursos;
using MELVATIA.Seguridad.Servicios.Proxies;

namespace MELVATIA.Seguridad
{
    /// <summary>
    /// Recuperación de la contraseña del usuario
    /// </summary>
    public class RecuperarContraseña
    {
        /// <summary>
        /// Lower-case letters without 'o' plus the digits 1 to 9, 34 symbols in all, from which
        /// GenerarContrasena picks uniformly.
        /// </summary>
        const string alphabets = "abcdefghijklmnpqrstuvwxyz123456789";

        /// <summary>
        /// Respuesta de Error
        /// </summary>
        private readonly IMensaje mensajeRetorno = ContenedorTipos.ObtenerInstancia<IMensaje>();

        /// <summary>
        /// Set by RecuperaContraseña from the user's first system and parsed back to an int in
        /// EnviarContraseña.
        /// </summary>
        private string codigoSistema;
        #region Métodos públicos
        /// <summary>
        /// Recupera la contraseña del usuario y la envía por correo.
        /// </summary>
        /// <param name="usuario">Usuario que solicita la recuperación</param>
        /// <returns>True si la notificación fue enviada</returns>
        public bool RecuperaContraseña(IUsuario usuario)
        {
            // muestra error si no reconoce al usuario
            using (MelvatiaPxyAutenticacion proxy = new MelvatiaPxyAutenticacion())
            {
                // Takes the first match or null; the null case reaches the else branch and throws
                // Error_5030.
                usuario = proxy.ConsultarUsuario(usuario).FirstOrDefault();
            }
            MelvatiaManejadorBitacora.Inicializar(usuario);
            if (usuario != null)
            {
                this.codigoSistema = usuario.Sistemas[0].CodigoSistema.ToString();

                // The checks run in this order, each throwing MelvatiaExcepcion with the text
                // parsed from its code: no external e-mail (5028), blocked (5029), then inactive
                // internal authentication (5036).
                if(usuario.CorreoExternoUsuario.Length==0)
                {
                    mensajeRetorno.Codigo = TiposMensaje.Error_5028;
                    mensajeRetorno.Descripcion = mensajeRetorno.parseoErrorCodigo(mensajeRetorno.Codigo);
                    throw new MelvatiaExcepcion(mensajeRetorno.Descripcion);
                }

                if (usuario.IndBloqueado.Value)
                {
                    mensajeRetorno.Codigo = TiposMensaje.Error_5029;
                    mensajeRetorno.Descripcion = mensajeRetorno.parseoErrorCodigo(mensajeRetorno.Codigo);
                    throw new MelvatiaExcepcion(mensajeRetorno.Descripcion);
                }

                //Si esta inactivo no debe recuperar las credenciales
                if (((TiposAutenticacion) usuario.GrupoAutenticacion.CodTipoAutenticacion)
                    .Equals(TiposAutenticacion.AutenticadorInterno_Inactivo))
                {
                    mensajeRetorno.Codigo = TiposMensaje.Error_5036;
                    mensajeRetorno.Descripcion = mensajeRetorno.parseoErrorCodigo(mensajeRetorno.Codigo);
                    throw new MelvatiaExcepcion(mensajeRetorno.Descripcion);
                }

                
                // Returns whether the mail went out; false also covers an update that the service
                // did not accept.
                return EnviarContraseña(usuario);
                
            }
            else
            {
                mensajeRetorno.Codigo = TiposMensaje.Error_5030;
                mensajeRetorno.Descripcion = mensajeRetorno.parseoErrorCodigo(mensajeRetorno.Codigo);
                throw new MelvatiaExcepcion(mensajeRetorno.Descripcion);
            }
        }
        #endregion
        /// <summary>
        /// Enviar Contraseña
        /// </summary>
        /// <param name="usuario">Usuario al que se le envía la contraseña</param>
        /// <returns>True si la notificación fue enviada</returns>
        private bool EnviarContraseña(IUsuario usuario)
        {
            bool notificacionEnviada = false;
            // The length comes from NumLongitudMaximaClave, so the new password is exactly as long
            // as the policy's maximum.
            string claveTemporal = GenerarContrasena(usuario.ParametrosSeguridad.NumLongitudMaximaClave.Value);
            
            // codigoSistema must already be set by RecuperaContraseña. The full system record is
            // loaded here and later attached to the notification.
            ISistema sistema = new MelvatiaSistema{CodigoSistema = Convert.ToInt32(codigoSistema)};
            using (MelvatiaPxySistema proxy = new MelvatiaPxySistema())
            {
                sistema = proxy.Obtener(sistema);
            }
            MelvatiaEnviaNotificacion enviaNotificacion = new MelvatiaEnviaNotificacion();
            
            // IndClaveBloqueada is set false here and true again below, so the service receives
            // true. The old password moves to ClaveActual, marked as encoded, and Clave takes the
            // temporary one.
            usuario.FechaCambioClave = DateTime.Now;
            usuario.IndClaveBloqueada = false;
            //Asignar la clave actual = Password actual
            usuario.ClaveActual = usuario.Clave;
            usuario.Clave = claveTemporal;
            //Indica que la Clave esta Codificada
            usuario.IndClaveActualCodificada = true;
            usuario.NumMaximoClavesEnHistorico = usuario.ParametrosSeguridad.NumMaximoClavesEnHistorico.Value;
            usuario.IndClaveBloqueada = true;
            int resultado = 0;
            using (MelvatiaPxyAutenticacion proxy = new MelvatiaPxyAutenticacion())
            {
                resultado = proxy.Modificar(usuario);
            }
            // A result of zero or less skips the mail, and the method returns false.
            if (resultado > 0)
            {
                //Obtener los sistemas relacionados con el usuario
                List<ISistema> lstSistemas;
                using (MelvatiaPxySistema proxy = new MelvatiaPxySistema())
                {
                    lstSistemas = proxy.ConsultarSistemaUsuario(usuario).ToList();
                }
                
                // Only CodigoUsuario is copied into a fresh IUsuario for the notification, and the
                // same code, as text, is used as the recipient.
                INotificacion notificacion = ContenedorTipos.ObtenerInstancia<INotificacion>();
                MelvatiaManejadorBitacora.Inicializar(notificacion);
                notificacion.Usuario = ContenedorTipos.ObtenerInstancia<IUsuario>();
                notificacion.Usuario.CodigoUsuario = usuario.CodigoUsuario;

                IValorCatalogo valorCatalogo = ContenedorTipos.ObtenerInstancia<IValorCatalogo>();
                // The subject is the catalog value whose code is in the AsuntoRecuperarClave
                // appSetting; a missing setting converts to 0.
                valorCatalogo.CodigoValor = Convert.ToInt32(ConfigurationManager.AppSettings["AsuntoRecuperarClave"]);
                using (MelvatiaPxyValorCatalogo proxy = new MelvatiaPxyValorCatalogo())
                {
                    valorCatalogo = proxy.Obtener(valorCatalogo);
                }

                notificacion.Asunto = valorCatalogo.Valor;
                // usuario.Clave holds the temporary password at this point, so that is the
                // password the body shows.
                notificacion.Mensaje = GenerarCuerpoMensaje(usuario.Clave, usuario.IdentificacionUsuario, SistemasUsuario(lstSistemas));
                notificacion.Destinatario = usuario.CodigoUsuario.ToString();
                notificacion.Sistema = sistema;
                notificacion.IndicadorEnvio = false;
                notificacionEnviada = enviaNotificacion.Enviar(notificacion, false);
            }
            return notificacionEnviada;
        }
        /// <summary>
        /// Cadena Sistemas del Usuario
        /// </summary>
        /// <param name="lstSistemas">Lista de los Sistemas del usuario</param>
        /// <returns>Cadena Separada por Comas de los Sistemas</returns>
        private string SistemasUsuario(List<ISistema> lstSistemas)
        {
            // Appends each name with a trailing comma, then drops the last comma. Names A and B
            // give 'A,B,' and then 'A,B', and an empty list gives an empty string.
            string result = lstSistemas.Aggregate(string.Empty, (current, sistema) => current + (sistema.NombreSistema + ","));

            if (result.Length > 0)
            {
                result = result.Remove(result.Length - 1, 1);
            }

            return result;
        }

        /// <summary>
        /// Genera el cuerpo del mensaje enviado en el correo de recuperación de clave.
        /// </summary>
        /// <param name="claveTemporal">Clave temporal generada</param>
        /// <param name="nombreUsuario">Nombre del usuario</param>
        /// <param name="sistemasUsuario">Sistemas del usuario separados por comas</param>
        /// <returns>Cuerpo del mensaje</returns>
        private string GenerarCuerpoMensaje(string claveTemporal, string nombreUsuario, string sistemasUsuario)
        {
            string BodyMessage;
            // Needs a live HttpContext to map the template path under the site root.
            using (System.IO.StreamReader sr = System.IO.File.OpenText(HttpContext.Current.Server.MapPath("~/Includes/MailRecuperar.html")))
            {
                BodyMessage = sr.ReadToEnd();
            }

            IValorCatalogo valorCatalogo = ContenedorTipos.ObtenerInstancia<IValorCatalogo>();
            valorCatalogo.CodigoValor = Convert.ToInt32(ConfigurationManager.AppSettings["MensajeRecuperarClave"]);
            using (MelvatiaPxyValorCatalogo proxy = new MelvatiaPxyValorCatalogo())
            {
                valorCatalogo = proxy.Obtener(valorCatalogo);
            }
            string mensaje = valorCatalogo.Valor;

            // Each placeholder is replaced at every occurrence. nombreUsuario receives the user's
            // IdentificacionUsuario, and the password is trimmed first.
            BodyMessage = BodyMessage.Replace("{UserName}", nombreUsuario);
            BodyMessage = BodyMessage.Replace("{Clave}", claveTemporal.Trim());
            BodyMessage = BodyMessage.Replace("{SistemasUsuario}", sistemasUsuario);
            BodyMessage = BodyMessage.Replace("{Mensaje}", mensaje);

            return BodyMessage;
        }
       
        #region Metodos privados

        /// <summary>
        /// Genera la Contraseña de manera aleatoria
        /// </summary>
        /// <param name="longitudMaxina">Longitud máxima de la clave</param>
        /// <returns>Contraseña generada</returns>
        private string GenerarContrasena(int longitudMaxina)
        {
            StringBuilder builder = new StringBuilder();
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                // A length of zero or less yields an empty string.
                for (int i = 0; i < longitudMaxina; i++)
                {
                    builder.Append(alphabets[ProveedorMembresia.ObtenerAleatorio(random, 0, alphabets.Length)]);
                }
            }

            return builder.ToString();
        }
        #endregion
    }
}
