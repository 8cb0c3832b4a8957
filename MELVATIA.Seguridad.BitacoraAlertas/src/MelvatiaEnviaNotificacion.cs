/*
 * Sends notifications by e-mail and records their outcome through MelvatiaAdministraAlertas. The
 * instance Enviar methods stamp the notification type from the NotificacionCorreo app setting and
 * hand the notification to the alerts service, either with or without a user. Any failure there is
 * logged and rethrown with its registered description. The static Enviar builds and sends the SMTP
 * message itself from the notification's Sistema settings, decoding the server password with
 * DecodificarClave. It then reports the sent or failed state back to the service.
 */
using System;
using System.Linq;
using System.Text;
using MELVATIA.Seguridad.Entidades.Interfaces;
using System.Configuration;
using System.Net.Mail;
using System.Net;
using System.IO;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.AdministraErrores;
using MELVATIA.Seguridad.ManejadorDependencias;
using System.Security.Cryptography;

namespace MELVATIA.Seguridad.BitacoraAlertas
{
    public class MelvatiaEnviaNotificacion
    {
        private static readonly IMensaje Imensaje = ContenedorTipos.ObtenerInstancia<IMensaje>();
        private static readonly IUsuario Iusuario=ContenedorTipos.ObtenerInstancia<IUsuario>();
        /// <summary>
        /// Set by the instance Enviar methods to true after a successful alerts call, or to false
        /// just before rethrowing.
        /// </summary>
        private bool indicadorEnvio;
        
        public bool Enviar(INotificacion Inotificacion, bool guardarMsj)
        {
            // Overwrites any type already on the notification. Convert.ToInt32 gives 0 when the
            // setting is missing and throws when it is not numeric; this happens before the try,
            // so that error is not logged.
            Inotificacion.TipoNotificacion = new MelvatiaValorCatalogo();
            Inotificacion.TipoNotificacion.CodigoValor = Convert.ToInt32(ConfigurationManager.AppSettings["NotificacionCorreo"]);
                         
                try
            {
                MelvatiaAdministraAlertas.AdministrarAlertas(Inotificacion);                
                indicadorEnvio = true;
            }
            catch (Exception exc)
            {
                Imensaje.Codigo = TiposMensaje.Error;
                var mensajeError=MelvatiaAdministradorErrores.RegistrarError(Inotificacion, Imensaje, exc, "MelvatiaAdministraAlertas");
                indicadorEnvio = false;
                // Wraps the logged description in a new plain Exception, so the caller sees the
                // registered message, but the original exception is not kept as InnerException.
                throw (new Exception(mensajeError.Descripcion));
                
            }
            // Reached only when the alerts call succeeded, because the catch rethrows, so this
            // method either returns true or throws.
            return indicadorEnvio;
        }

        /// <summary>
        /// Same flow as Enviar, but routed to the service's anonymous registration.
        /// </summary>
        public bool Enviar_Anonimo(INotificacion Inotificacion, bool guardarMsj)
        {
            Inotificacion.TipoNotificacion = new MelvatiaValorCatalogo();
            Inotificacion.TipoNotificacion.CodigoValor = Convert.ToInt32(ConfigurationManager.AppSettings["NotificacionCorreo"]);

            try
            {
                MelvatiaAdministraAlertas.AdministrarAlertasAnonimo(Inotificacion);
                indicadorEnvio = true;
            }
            catch (Exception exc)
            {
                Imensaje.Codigo = TiposMensaje.Error;
                var mensajeError = MelvatiaAdministradorErrores.RegistrarError(Inotificacion, Imensaje, exc, "MelvatiaAdministraAlertas");
                indicadorEnvio = false;
                throw (new Exception(mensajeError.Descripcion));

            }
            return indicadorEnvio;
        }

        /// <summary>
        /// A 24-byte key and an 8-byte IV for the TripleDES decryption in DecodificarClave,
        /// matching the 192-bit key size and 64-bit block size of that algorithm.
        /// </summary>
        static readonly byte[] icKey = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11,
                                    12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24 };
        static readonly byte[] icIV = { 1, 2, 3, 4, 5, 6, 7, 8 };
    
        /// <summary>
        /// Metodo que permite enviar una notificacion o alerta al sistema
        /// </summary>
        /// <param name="Inotificacion"> INotificacion</param>
        public static void Enviar(INotificacion Inotificacion)
        {
            MailMessage correo = new MailMessage();
            // To.Add and CC.Add accept comma-separated address lists and throw on a malformed
            // address. These throws happen before the try, so no failed state is sent to the
            // service.
            correo.To.Add(Inotificacion.Destinatario);
            if (Inotificacion.DestinatarioCC != null && Inotificacion.DestinatarioCC.Length > 0)
            {
                correo.CC.Add(Inotificacion.DestinatarioCC);
            }            
            correo.From = new MailAddress(Inotificacion.Sistema.Correo_Sistema);
            correo.Subject = Inotificacion.Asunto;
            correo.Body = Inotificacion.Mensaje;
            correo.IsBodyHtml = true;
            correo.Priority = MailPriority.High;

            if (Inotificacion.Adjuntos != null && Inotificacion.Adjuntos.Count > 0)
            {
                foreach (var adjunto in Inotificacion.Adjuntos)
                {
                    // Each attachment wraps its byte array in a MemoryStream held by the
                    // Attachment. Disposing correo in the finally also disposes these attachments.
                    MemoryStream ms = new MemoryStream(adjunto.ImagenAdjunto);
                    Attachment att = new Attachment(ms, adjunto.NombreAdjunto);
                    correo.Attachments.Add(att);

                }
            }
            SmtpClient smtp = new SmtpClient();
            smtp.Host = Inotificacion.Sistema.Ip_Smtp;
            smtp.EnableSsl = Inotificacion.Sistema.IndicadorSSL;
            smtp.Credentials = new NetworkCredential(Inotificacion.Sistema.Usuario_Servidor, DecodificarClave(Inotificacion.Sistema.Pass_Servidor));
            // A null PuertoSmtp keeps the port SmtpClient already has, which comes from
            // configuration or is otherwise 25.
            smtp.Port = Inotificacion.Sistema.PuertoSmtp != null ? Convert.ToInt32(Inotificacion.Sistema.PuertoSmtp) : smtp.Port;
           
            
            Inotificacion.TipoNotificacion = new MelvatiaValorCatalogo();
            Inotificacion.TipoNotificacion.CodigoValor = Convert.ToInt32(ConfigurationManager.AppSettings["NotificacionCorreo"]);
            // enviado tells an SMTP failure apart from a failure in the later status update. Only
            // when Send itself threw is the notification marked unsent, given the error text and
            // updated again.
            bool enviado = false;
            try
            {
                Inotificacion.IndicadorEnvio = true;
                smtp.Send(correo);
                enviado = true;
                MelvatiaAdministraAlertas.ActualizarEstadoNotificacion(Inotificacion);              
                
            }
            catch (Exception exc)
            {
                if (!enviado)
                {
                    Inotificacion.IndicadorEnvio = false;
                    Inotificacion.MensajeError = exc.Message;
                    MelvatiaAdministraAlertas.ActualizarEstadoNotificacion(Inotificacion);
                }
                Imensaje.Codigo = TiposMensaje.Error;
                // Errors are logged and not rethrown, so callers get no exception when Send fails.
                // An exception from the failure update inside this catch would still propagate.
                MelvatiaAdministradorErrores.RegistrarError(Iusuario, Imensaje, exc, "MelvatiaAdministraAlertas");                
            }
            finally
            {
                correo.Dispose();
                smtp.Dispose();
            }
        }

        /// <summary>
        /// Base64-decodes the input and runs it through a TripleDES decryptor with the fixed key
        /// and IV, using the provider's default CBC mode and PKCS7 padding. The plaintext is then
        /// read as UTF-8.
        /// </summary>
        public static string DecodificarClave(string clave)
        {
            SymmetricAlgorithm des = new TripleDESCryptoServiceProvider();
            byte[] byBuffer; // Almacen    
            MemoryStream ms;  // Flujo de memoria
            CryptoStream cs; // Flujo de cifrado
            try
            {
                ICryptoTransform desencriptador = des.CreateDecryptor(icKey, icIV);
                byBuffer = Convert.FromBase64String(clave);
                ms = new System.IO.MemoryStream();
                cs = new System.Security.Cryptography.CryptoStream(ms, desencriptador, System.Security.Cryptography.CryptoStreamMode.Write);
                cs.Write(byBuffer, 0, byBuffer.Length);
                // Processes the last block and removes its padding; without this, the tail of the
                // plaintext would be missing from ms.
                cs.FlushFinalBlock();
                cs.Close();
                return System.Text.Encoding.UTF8.GetString(ms.ToArray());
            }
            catch (System.Exception exc)
            {                
            // Any failure, such as null or non-Base64 input or bad padding, returns this text
            // instead of throwing, and the static Enviar uses the returned value as the SMTP
            // password as given.
            return ("Error Ejecutando la Rutina de Desencripción, " + exc.Message);
            }
        }

    }
}
