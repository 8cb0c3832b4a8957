/*
 * Changes a user's password in three steps: it reloads the user from the authentication service,
 * checks the new password against that user's security parameters, and sends the modified user
 * back through the same service. The reload must come first because the password rules come from
 * the reloaded record. A password that breaks a rule never reaches the service, because the
 * validator throws with a descriptive message instead.
 */
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.ManejadorBitacora;
using MELVATIA.Seguridad.ManejadorDependencias;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using MELVATIA.Seguridad.Servicios.Proxies;
using System.ServiceModel;

namespace MELVATIA.Seguridad
{
    /// <summary>
    /// Clase que contiene las propiedades y metodo para actualizar contraseña
    /// </summary>
    public class ActualizarContraseña
    {
        /// <summary>
        /// Método que permite actualizar contraseña
        /// </summary>
        /// <param name="usuarioRegistrado">Usuario registrado</param>
        /// <param name="claveNueva">Nueva clave.</param>
        /// <param name="claveActual">Clave actual</param>
        /// <returns>IUsuario --> Usuario con clave actualizado</returns>
        public IUsuario ActualizaContraseña(IUsuario usuarioRegistrado, string claveNueva, string claveActual)
        {
            IUsuario usuario = ContenedorTipos.ObtenerInstancia<IUsuario>();
            using (MelvatiaPxyAutenticacion servicios = new MelvatiaPxyAutenticacion())
            {
                usuarioRegistrado = servicios.ConsultarUsuario(usuarioRegistrado).FirstOrDefault();
            }
            if (EsClaveValida(claveNueva, usuarioRegistrado.ParametrosSeguridad))
            {
                // These settings are applied only after validation passes. They stamp the change
                // time, clear the blocked flag and copy the history limit from the security
                // parameters onto the user.
                usuarioRegistrado.FechaCambioClave = DateTime.Now;
                usuarioRegistrado.IndClaveBloqueada = false;
                usuarioRegistrado.NumMaximoClavesEnHistorico = (int)usuarioRegistrado.ParametrosSeguridad.NumMaximoClavesEnHistorico;
                usuario = usuarioRegistrado;
                // The log handler is initialized with the updated user before the service call,
                // using the loopback address and zero as fixed arguments.
                MelvatiaManejadorBitacora.Inicializar(usuario, false, "127.0.0.1", 0);
                usuario.ClaveActual = claveActual;
                usuario.Clave = claveNueva;
                // The current password goes to the service as plain text, so it is flagged as not
                // encoded.
                usuario.IndClaveActualCodificada = false;
                try
                {
                    using (MelvatiaPxyAutenticacion servicios = new MelvatiaPxyAutenticacion())
                    {
                        servicios.Modificar(usuario);
                    }
                }
                catch (FaultException e)
                {
                    string mensajeError = e.Message;
                    // For controlled messages, only the text between the first and second colon is
                    // kept. For example, "E MENSAJE CONTROLADO: Clave repetida" becomes " Clave
                    // repetida", including the leading space.
                    if (mensajeError.Contains("MENSAJE CONTROLADO"))
                    {
                        string[] parteError = mensajeError.Split(':');
                        mensajeError = parteError[1];
                    }
                    throw new MelvatiaExcepcion(mensajeError);
                }
            }
            // After a successful update this is the same object as usuario, so it carries the new
            // password and the reset flags.
            return usuarioRegistrado;
        }
        /// <summary>
        /// Metodo encargado de parametrizar y validar la clave de un usuario
        /// </summary>
        /// <param name="clave">Clave del usuario</param>
        /// <param name="parametros">parametros de seguridad</param>
        /// <returns>Boleanos con la informacion de la validacion</returns>
        private bool EsClaveValida(string clave, IParametrosAutenticacion parametros)
        {
            // Each rule applies only when its parameter is not null. The first rule that fails
            // throws a MelvatiaExcepcion with a formatted message, so the method either throws or
            // returns true.
            bool continuaValidacion = true;
            Regex regexVocales = new Regex(@"([aeiouAEIOU])");
            Regex regexNumeros = new Regex(@"([0-9])");
            IMensaje mensaje = ContenedorTipos.ObtenerInstancia<IMensaje>();
            // For example, with a minimum of 8, "abc123" (length 6) throws
            // CLAVE_CUMPLE_LONGITUD_MENOR, and the minimum is passed as the second format
            // argument.
            if (parametros.NumLongitudMinimaClave != null && clave.Length < Convert.ToInt32(parametros.NumLongitudMinimaClave))
            {
                continuaValidacion = false;
                mensaje.Descripcion = mensaje.parseoErrorCodigo(TiposMensaje.CLAVE_CUMPLE_LONGITUD_MENOR, 0, (int)parametros.NumLongitudMinimaClave, 0);
                throw new MelvatiaExcepcion(mensaje.Descripcion);
            }
            if (parametros.NumLongitudMaximaClave != null && clave.Length > Convert.ToInt32(parametros.NumLongitudMaximaClave))
            {
                continuaValidacion = false;
                mensaje.Descripcion = mensaje.parseoErrorCodigo(TiposMensaje.CLAVE_CUMPLE_LONGITUD_MAYOR, 0, 0, (int)parametros.NumLongitudMaximaClave);
                throw new MelvatiaExcepcion(mensaje.Descripcion);
            }
            // The vowel check matches only unaccented ASCII vowels, so "clávé" contains no match
            // when vowels are disallowed.
            if (parametros.IndPermitirVocalesEnClave != null && !Convert.ToBoolean(parametros.IndPermitirVocalesEnClave) && regexVocales.Matches(clave).Count > 0)
            {
                continuaValidacion = false;
                mensaje.Descripcion = mensaje.parseoErrorCodigo(TiposMensaje.CLAVE_INCLUIR_VOCALES, 0, 0, 0);
                throw new MelvatiaExcepcion(mensaje.Descripcion);
            }
            if (parametros.IndPermitirNumerosEnClave != null && !Convert.ToBoolean(parametros.IndPermitirNumerosEnClave) && regexNumeros.Matches(clave).Count > 0)
            {
                continuaValidacion = false;
                mensaje.Descripcion = mensaje.parseoErrorCodigo(TiposMensaje.CLAVE_INCLUIR_NUMERO, 0, 0, 0);
                throw new MelvatiaExcepcion(mensaje.Descripcion);
            }
            return continuaValidacion;
        }
    }
}
