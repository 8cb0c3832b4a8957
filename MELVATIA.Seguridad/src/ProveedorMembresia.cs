/*
 * Plugs a remote authentication service into the ASP.NET membership model. ValidateUser and
 * GetUser each take an IUsuario from the type container, initialise its log data, set the user
 * name and call MelvatiaPxyAutenticacion. GetUser then maps the first match to a MembershipUser
 * through GetMembershipUserFromAspnetUser. GetPassword looks the user up, stores a new
 * five-character random password through the same proxy and returns it. ObtenerAleatorio is
 * internal static so that RecuperarContraseña can reuse it for its own passwords. Most other
 * members throw NotSupportedException, so callers must stay within validation, name-based user
 * lookup and password retrieval.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Security.Cryptography;
using System.Web;
using System.Web.Hosting;
using System.Web.Security;
using System.Configuration;
using System.Linq;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.ManejadorDependencias;
using MELVATIA.Seguridad.AdministraErrores;
using MELVATIA.Seguridad.ManejadorBitacora;
using MELVATIA.Seguridad.Recursos;
using MELVATIA.Seguridad.Servicios.Proxies;
using System.ServiceModel;
using MELVATIA.Seguridad.BitacoraAlertas;

namespace MELVATIA.Seguridad
{
    /// <summary>
    /// Proveedor de Membresía
    /// </summary>
    public class ProveedorMembresia: MembershipProvider
    {
        #region Declaraciones globales

        /// <summary>
        /// Longitud de la contraseña generada
        /// </summary>
        private const int nuevaLongitudContrasena = 5;

        /// <summary>
        /// Parámetros de inicialización del código del sistema
        /// </summary>
        private const string nombreConfiguracionCodigoSistema = "CodigoSistema";

        #endregion
        #region Métodos privados
        /// <summary>
        /// Obtiene un número aleatorio seguro dentro del rango indicado
        /// </summary>
        /// <param name="generador">Generador de números aleatorios</param>
        /// <param name="minimo">Valor mínimo incluido</param>
        /// <param name="maximo">Valor máximo excluido</param>
        /// <returns>Número aleatorio</returns>
        internal static int ObtenerAleatorio(RandomNumberGenerator generador, int minimo, int maximo)
        {
            // Uses rejection sampling. limite is the largest multiple of rango that fits in a
            // uint, so draws at or above it are discarded and valor % rango stays uniform. For
            // minimo 48 and maximo 123, rango is 75, uint.MaxValue % 75 is 45 and limite is
            // 4294967250, so only the top 45 values are redrawn. maximo must exceed minimo,
            // because equal bounds give rango 0 and the modulo throws DivideByZeroException.
            byte[] bytes = new byte[4];
            uint rango = (uint)(maximo - minimo);
            uint limite = uint.MaxValue - (uint.MaxValue % rango);
            uint valor;
            do
            {
                generador.GetBytes(bytes);
                valor = BitConverter.ToUInt32(bytes, 0);
            } while (valor >= limite);
            // Adding minimo back shifts the remainder into the range from minimo up to, but not
            // including, maximo.
            return (int)(minimo + valor % rango);
        }

        /// <summary>
        /// Generar una contraseña aleatoria
        /// </summary>
        /// <returns>Contraseña Aleatoria generada</returns>
        private string GenerarContrasena()
        {
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                StringBuilder builder = new StringBuilder(nuevaLongitudContrasena);

                for (int contador = 1; contador <= nuevaLongitudContrasena; contador++)
                {
                    // Draws from 48 to 122, the code range '0' to 'z'. The loop below redraws
                    // values in the punctuation gaps 58–64 and 91–96, which leaves 62 digits and
                    // letters, each with equal chance.
                    int @char = ObtenerAleatorio(random, 48, 123);

                    while (!((@char >= 48 && @char <= 57) || (@char >= 65 && @char <= 90) || (@char >= 97 && @char <= 122)))
                    {
                        @char = ObtenerAleatorio(random, 48, 123);
                    }
                    builder.Append(Convert.ToChar(@char));
                }
                return builder.ToString();
            }
        }
        
        /// <summary>
        /// Inicializa la Bitacora
        /// </summary>
        /// <param name="bitacora">Bitácora a inicializar</param>
        private void InicializarBitacora(MelvatiaBitacora bitacora)
        {
        }
        /// <summary>
        /// Convierte el usuario en un MembershipUser
        /// </summary>
        /// <param name="nombreUsuario">Nombre de Usuario</param>
        /// <param name="usuario">Respuesta del ws</param>
        /// <returns>MembershipUser</returns>
        private MembershipUser GetMembershipUserFromAspnetUser(string nombreUsuario, IUsuario usuario)
        {
            // Stays null when no user was passed in, so GetUser returns null for an unknown name.
            MembershipUser usuarioMembresia = null;

            if (usuario != null)
            {
                // No comment or security question is stored, and every user found is reported as
                // approved.
                string comment = "";
                string question = "";
                bool isApproved = true;
                bool isLockedOut = false;
                // A null lock flag counts as not locked.
                if (usuario.IndBloqueado.HasValue)
                    isLockedOut = usuario.IndBloqueado.Value;
                // A missing date falls back to new DateTime(), which is DateTime.MinValue.
                DateTime fechaRegistro = usuario.FechaRegistro.HasValue ? usuario.FechaRegistro.Value: new DateTime();
                DateTime UltCambioClave = usuario.FechaCambioClave.HasValue ? usuario.FechaCambioClave.Value : new DateTime();
                DateTime ultBloqueo = usuario.FecUltimoBloqueo.HasValue ? usuario.FecUltimoBloqueo.Value : new DateTime();
                   
                // providerUserKey is the service's CodigoUsuario, and the last activity date is
                // always set to one day before the current time.
                usuarioMembresia = new MembershipUser(
                    this.Name,
                    nombreUsuario, //Nombre del usuario 
                    usuario.CodigoUsuario, // providerUserKey.
                    usuario.CorreoUsuario, //Correo del usuario
                    comment,
                    question, 
                    isApproved, //Bandera si esta aprobado.
                    isLockedOut, //Bandera de si esta bloqueado
                    fechaRegistro, //Fecha registro
                    Convert.ToDateTime(usuario.FechaUltimoInicioSesion), //ultloglogon
                    DateTime.Now.AddDays(-1), //ultActivacion
                     UltCambioClave //ult camvio pass
                    , ultBloqueo //ultimo bloqueo
                    );
            }
            return usuarioMembresia;
        }
        #endregion
        #region Propiedades
        /// <summary>
        /// Any read or write throws NotSupportedException, and so do the policy properties below,
        /// so code or controls that query these settings fail at run time.
        /// </summary>
        public override string ApplicationName
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Descripción del proveedor de Membership
        /// </summary>
        public override string Description
        {
            get
            {
                return base.Description;
            }
        }
        /// <summary>
        /// Nos indica si el proveedor puede restablecer la contraseña del usuario
        /// </summary>
        public override bool EnablePasswordReset
        {
            get
            {                
                throw new NotSupportedException();
            }
        }

        public override int MaxInvalidPasswordAttempts
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public override int MinRequiredNonAlphanumericCharacters
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public override int MinRequiredPasswordLength
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Nombre Interno del proveedor de Membership
        /// </summary>
        public override string Name
        {
            get
            {
                return base.Name;
            }
        }

        public override int PasswordAttemptWindow
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public override MembershipPasswordFormat PasswordFormat
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public override string PasswordStrengthRegularExpression
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public override bool RequiresUniqueEmail
        {
            get
            {
                throw new NotSupportedException();
            }
        }
        /// <summary>
        /// Indica que el proveedor permite recuperar la contraseña del usuario
        /// </summary>
        public override bool EnablePasswordRetrieval
        {
            get
            {
                // Reports true. GetPassword answers by assigning and returning a new temporary
                // password, not the stored one.
                return true;
            }
        }
        /// <summary>
        /// Como no se maneja pregunta ni respuesta de seguridad retorna false
        /// </summary>
        public override bool RequiresQuestionAndAnswer
        {
            get
            {
                // GetPassword accordingly ignores its preguntaSeguridad argument.
                return false;
            }
        }        
        #endregion
        #region Métodos públicos
        public override void Initialize(string name, NameValueCollection config)
        {
            // Only the base setup runs. Entries in config are not read here, and ValidateUser
            // takes the system code from appSettings instead.
            base.Initialize(name, config);
        }

        /// <summary>
        /// Validar el usuario
        /// </summary>
        /// <param name="nombreUsuario">Nombre de usuario a validar</param>
        /// <param name="contrasena">Clave de Usuario a validar</param>
        /// <returns>
        /// True: Usuario y contraseña son correctos
        /// False: Verificar las excepciones mostradas</returns>
        public override bool ValidateUser(string nombreUsuario, string contrasena)
        {
            // Surrounding spaces are removed from both inputs before they are compared with the
            // cookie or sent to the service.
            contrasena = contrasena.Trim();
            nombreUsuario = nombreUsuario.Trim();
            
            IUsuario usuario = ContenedorTipos.ObtenerInstancia<IUsuario>();

            // Bandera para indicar si se esta realizando la validacion del proceso de single sign-on
            HttpCookie miCookie = HttpContext.Current.Request.Cookies["Firma"];
            // IndEnLinea is set only when the Firma cookie's value equals the trimmed user name;
            // any other cookie value leaves the flag at its default.
            if (miCookie != null && miCookie.Name.Equals("Firma") && miCookie.Value.Equals(nombreUsuario))
            {
                usuario.IndEnLinea = true;
            }

            // Runs before usuario.Bitacora is written below; after it, the user name, the password
            // and the CodigoSistema appSetting are filled in.
            MelvatiaManejadorBitacora.Inicializar(usuario);

            // Inicializando
            usuario.UsuarioUserName(nombreUsuario);
            usuario.Clave = contrasena;
            usuario.Bitacora.Aplicacion = ConfigurationManager.AppSettings[nombreConfiguracionCodigoSistema];
            try
            {
                using (MelvatiaPxyAutenticacion proxy = new MelvatiaPxyAutenticacion())
                {
                    // The service's answer is returned as is, and the using block disposes the
                    // proxy on the way out.
                    return proxy.AutenticarUsuario(usuario);
                }
            }
            catch (FaultException<IMensaje> falla)
            {
                // Service faults are rethrown as MelvatiaExcepcion with the fault message and are
                // not logged here.
                throw new MelvatiaExcepcion(falla.Message);
            }
            catch (Exception excepcion)
            {
                // Any other failure is logged through RegistrarError as a general error, and only
                // the text after the first colon is kept. 'X:Servicio caído' becomes 'Servicio
                // caído', while 'a:b:c' keeps only 'b'.
                IMensaje mensaje = ContenedorTipos.ObtenerInstancia<IMensaje>();
                IEntidad entidad = ContenedorTipos.ObtenerInstancia<IEntidad>();
                MelvatiaManejadorBitacora.Inicializar(mensaje);
                MelvatiaManejadorBitacora.Inicializar(entidad);
                mensaje.Codigo = TiposMensaje.ErrorGeneral;
                mensaje = MelvatiaAdministradorErrores.RegistrarError(entidad, mensaje, excepcion, "ProveedorMembresia");
                if (mensaje.Descripcion.Split(':').Length > 1)
                {
                    mensaje.Descripcion = mensaje.Descripcion.Split(':')[1];
                }
                throw new MelvatiaExcepcion(mensaje.Descripcion);
            }
        }
        #region Funcionalidad no aplicable
        /// <summary>
        /// Cambio de contraseña
        /// </summary>
        /// <param name="username">Nombre de usuario A Validar</param>
        /// <param name="oldPassword">Contraseña vieja</param>
        /// <param name="newPassword">Nueva Conntraseña</param>
        public override bool ChangePassword(string username, string oldPassword, string newPassword)
        {
            // This member and the others in this region throw NotSupportedException for every
            // input.
            throw new NotSupportedException();
        }

        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion,
                                                              string newPasswordAnswer)
        {
            throw new NotSupportedException();
        }

        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion, string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status)
        {
            throw new NotSupportedException();
        }

        public override bool DeleteUser(string username, bool deleteAllRelatedData)
        {
            throw new NotSupportedException();
        }

        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords)
        {
            throw new NotSupportedException();
        }
       
        #endregion
        /// <summary>
        /// Se utiliza para recuperar la clave actual, asignando una clave temporal
        /// </summary>
        /// <param name="nombreusuario">Nombre del Usuario La Usuario</param>
        /// <param name="preguntaSeguridad">Pregunta de Seguridad del Usuario</param>
        /// <returns>Devuelve la clave temporal asignada</returns>
        public override string GetPassword(string nombreusuario, string preguntaSeguridad)
        {
            // The lookup key is only the user name. The five-character password is generated
            // before the service is called.
            IUsuario usuario = ContenedorTipos.ObtenerInstancia<IUsuario>();
            MelvatiaManejadorBitacora.Inicializar(usuario);
            usuario.UsuarioUserName(nombreusuario);

            List<IUsuario> lstUsuario;
            string claveTemporal = GenerarContrasena();
            MelvatiaPxyAutenticacion proxy = new MelvatiaPxyAutenticacion();

            try
            {
            // Only the first match is used, and its group code and user code are copied onto the
            // request before Modificar is called.
            lstUsuario = new List<IUsuario>(proxy.ConsultarUsuario(usuario));
            if (lstUsuario.Count > 0)
            {


                    // The temporary password is sent with IndClaveCodificada false and
                    // IndClaveBloqueada true.
                    usuario.Clave = claveTemporal;
                    usuario.IndClaveCodificada = false;
                    usuario.IndClaveBloqueada = true;
                    usuario.GrupoAutenticacion.CodGrupoAutenticacion = lstUsuario.First().GrupoAutenticacion.CodGrupoAutenticacion;
                    usuario.CodigoUsuario = lstUsuario.First().CodigoUsuario;
                    proxy.Modificar(usuario);
                
            }
            else
            {
                // When there is no match, the call ends with an ApplicationException carrying the
                // noCargaInformacionUsuario resource text.
                throw new ApplicationException(Recursos.Recursos.Default.noCargaInformacionUsuario);
            }
            }
            finally
            {
                // Disposes the proxy whether the update succeeded or threw.
                if(proxy!=null)
                    ((IDisposable)proxy).Dispose();
            }

            // Reached only after Modificar returns without an exception, so the caller gets the
            // password that was just sent to the service.
            return claveTemporal;
        }
        /// <summary>
        /// Obtener el usuario a partir de su nombre de usuario
        /// </summary>
        /// <param name="nombreUsuario">Nombre del usuario</param>
        /// <param name="indUsuarioEnLinea">Indica si esta en línea</param>
        /// <returns>Usuario de Membership</returns>
        public override MembershipUser GetUser(string nombreUsuario, bool indUsuarioEnLinea)
        {
            
            // Uses the same lookup as GetPassword. The first match, or null if there is none, goes
            // to GetMembershipUserFromAspnetUser, which returns null for null.
            IUsuario usuario = ContenedorTipos.ObtenerInstancia<IUsuario>();
            MelvatiaManejadorBitacora.Inicializar(usuario);
            usuario.UsuarioUserName(nombreUsuario);

            List<IUsuario> lstUsuario;
            using (MelvatiaPxyAutenticacion proxy = new MelvatiaPxyAutenticacion())
            {
                lstUsuario = new List<IUsuario>(proxy.ConsultarUsuario(usuario));
            }
            if (lstUsuario != null && lstUsuario.Count > 0)
            {
                usuario = lstUsuario.First();
            }
            else
            {
                usuario = null;
            }

            return GetMembershipUserFromAspnetUser(nombreUsuario, usuario);
        }
        #region Métodos a implementar no necesarios
        public override string ResetPassword(string username, string passwordAnswer)
        {
            throw new NotSupportedException();
        }

        public override bool UnlockUser(string username)
        {
            throw new NotSupportedException();
        }

        public override void UpdateUser(MembershipUser user)
        {
            throw new NotSupportedException();
        }

        #endregion
        #endregion

        #region Métodos del objeto
        /// <summary>
        /// Lookups by e-mail, user listings, online counts and key-based GetUser all throw
        /// NotSupportedException; only the name-based GetUser is served.
        /// </summary>
        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords)
        {
            throw new NotSupportedException();
        }

        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords)
        {
            throw new NotSupportedException();
        }

        public override int GetNumberOfUsersOnline()
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Obtener el objeto del usuario
        /// </summary>
        /// <param name="providerUserKey">llave del Usuario</param>
        /// <param name="userIsOnline">Indica si esta online</param>
        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline)
        {
            throw new NotSupportedException();
        }

        public override string GetUserNameByEmail(string email)
        {
            throw new NotSupportedException();
        }

        #endregion


    }
}
