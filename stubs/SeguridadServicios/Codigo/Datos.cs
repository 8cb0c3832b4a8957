// Sustituto (stand-in) de los datos de los servicios MELVATIA Seguridad: lee App_Data/semilla.xml y guarda
// en memoria lo que los servicios reciben (errores, transacciones, alertas) y los cambios de clave.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;

namespace MELVATIA.Seguridad.Servicios
{
    public static class Datos
    {
        public static readonly List<MelvatiaValorCatalogo> Catalogo;
        public static readonly List<MelvatiaSistema> Sistemas;
        public static readonly List<MelvatiaRecurso> Recursos;
        public static readonly Dictionary<int, List<int>> Roles;
        public static readonly List<MelvatiaUsuario> Usuarios;
        public static readonly List<IError> Errores = new List<IError>();
        public static readonly List<Tuple<DateTime, MelvatiaTransaccion>> Transacciones = new List<Tuple<DateTime, MelvatiaTransaccion>>();
        public static readonly List<INotificacion> Notificaciones = new List<INotificacion>();

        static Datos()
        {
            XElement semilla = XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "semilla.xml"));
            Catalogo = semilla.Elements("Catalogo").Select(e => new MelvatiaValorCatalogo
            {
                CodigoValor = (int?)e.Attribute("Codigo"), NombreCatalogo = (string)e.Attribute("Nombre"),
                Valor = (string)e.Attribute("Valor"), CodigoValorPadre = (int?)e.Attribute("Padre")
            }).ToList();
            Sistemas = semilla.Elements("Sistema").Select(e => new MelvatiaSistema
            {
                CodigoSistema = (int?)e.Attribute("Codigo"), ConsecutivoSistema = (string)e.Attribute("Consecutivo"),
                NombreSistema = (string)e.Attribute("Nombre"), Descripcion = (string)e.Attribute("Descripcion"),
                FechaImplementacion = (DateTime?)e.Attribute("Implementacion"), IndicadorActivo = true,
                Encargado = (string)e.Attribute("Encargado"), Correo_Encargado = (string)e.Attribute("CorreoEncargado"),
                Correo_Sistema = (string)e.Attribute("Correo"), TipoSistema = Valor((int?)e.Attribute("Tipo")),
                Entidad = new MelvatiaEntidades { CodigoEntidad = (int?)e.Attribute("Entidad"), Nombre = (string)e.Attribute("NombreEntidad") },
                NombreEntidad = (string)e.Attribute("NombreEntidad"),
                Ip_Smtp = ConfigurationManager.AppSettings["ServidorSmtp"],
                PuertoSmtp = Convert.ToInt32(ConfigurationManager.AppSettings["PuertoSmtp"]),
                IndicadorSSL = (bool)e.Attribute("Ssl"), Usuario_Servidor = (string)e.Attribute("UsuarioSmtp"),
                Pass_Servidor = (string)e.Attribute("ClaveSmtp")
            }).ToList();
            Recursos = semilla.Elements("Recurso").Select(e => new MelvatiaRecurso
            {
                CodigoRecurso = (int?)e.Attribute("Codigo"), ConsecutivoRecurso = (string)e.Attribute("Consecutivo"),
                NombreRecurso = (string)e.Attribute("Nombre"), TituloRecurso = (string)e.Attribute("Titulo"),
                DescripcionRecurso = (string)e.Attribute("Descripcion"), Ruta = (string)e.Attribute("Ruta"),
                OrdenRecurso = (int?)e.Attribute("Orden"), CodigoSistema = (int?)e.Attribute("Sistema"),
                IndicadorActivo = true, IndicadorBitacora = true, TipoRecurso = Valor((int?)e.Attribute("Tipo")),
                RecursoPadre = e.Attribute("Padre") == null ? null : new MelvatiaRecurso { CodigoRecurso = (int)e.Attribute("Padre") }
            }).ToList();
            Roles = semilla.Elements("Rol").ToDictionary(e => (int)e.Attribute("Codigo"), e => Lista((string)e.Attribute("Recursos")));
            Dictionary<int, XElement> grupos = semilla.Elements("Grupo").ToDictionary(e => (int)e.Attribute("Codigo"));
            Usuarios = semilla.Elements("Usuario").Select(e =>
            {
                XElement grupo = grupos[(int)e.Attribute("Grupo")];
                return new MelvatiaUsuario
                {
                    CodigoUsuario = (int?)e.Attribute("Codigo"), ConsecutivoUsuario = (string)e.Attribute("Consecutivo"),
                    Identificacion = (string)e.Attribute("Identificacion"), IdentificacionUsuario = (string)e.Attribute("Usuario"),
                    NombreUsuario = (string)e.Attribute("Nombre"), ApellidosUsuario = (string)e.Attribute("Apellidos"),
                    NombreCompletoUsuario = e.Attribute("Nombre").Value + " " + e.Attribute("Apellidos").Value,
                    CorreoUsuario = (string)e.Attribute("Correo"), CorreoExternoUsuario = (string)e.Attribute("Correo"),
                    EntidadUsuario = (int?)e.Attribute("Entidad"), IndicadorActivo = (bool)e.Attribute("Activo"),
                    IndBloqueado = (bool)e.Attribute("Bloqueado"), IndClaveBloqueada = false, Clave = (string)e.Attribute("Clave"),
                    ListaRoles = (string)e.Attribute("Roles"), TipoUsuario = Valor((int?)e.Attribute("Tipo")),
                    TipoIdentificacion = Valor((int?)e.Attribute("TipoIdentificacion")),
                    NumMaximoClavesEnHistorico = (int)grupo.Attribute("Historico"),
                    GrupoAutenticacion = new MelvatiaGrupoAutenticacion
                    {
                        CodGrupoAutenticacion = (int?)grupo.Attribute("Codigo"), CodTipoAutenticacion = (int?)grupo.Attribute("TipoAutenticacion")
                    },
                    ParametrosSeguridad = new MelvatiaParametrosAutenticacion
                    {
                        NumLongitudMinimaClave = (int?)grupo.Attribute("Minima"), NumLongitudMaximaClave = (int?)grupo.Attribute("Maxima"),
                        NumMaximoClavesEnHistorico = (int?)grupo.Attribute("Historico"),
                        IndPermitirVocalesEnClave = (bool?)grupo.Attribute("Vocales"), IndPermitirNumerosEnClave = (bool?)grupo.Attribute("Numeros")
                    },
                    Sistemas = Sistemas.Where(s => Lista((string)e.Attribute("Sistemas")).Contains(s.CodigoSistema.Value)).ToList()
                };
            }).ToList();
        }

        public static MelvatiaValorCatalogo Valor(int? codigo)
        {
            return Catalogo.FirstOrDefault(v => v.CodigoValor == codigo);
        }

        static List<int> Lista(string codigos)
        {
            return (codigos ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
        }

        /// <summary>
        /// Clave como la guarda la semilla: SHA-256 en Base64.
        /// </summary>
        public static string Codificar(string clave)
        {
            return Convert.ToBase64String(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(clave ?? "")));
        }

        /// <summary>
        /// Usuarios con el codigo, el nombre de inicio de sesion o la identificacion dados (y el indicador activo, si viene).
        /// </summary>
        public static IEnumerable<MelvatiaUsuario> BuscarUsuarios(IUsuario usuario)
        {
            return Usuarios.Where(u => (u.CodigoUsuario == usuario.CodigoUsuario || Igual(u.IdentificacionUsuario, usuario.IdentificacionUsuario)
                || Igual(u.Identificacion, usuario.Identificacion)) && (usuario.IndicadorActivo == null || u.IndicadorActivo == usuario.IndicadorActivo));
        }

        static bool Igual(string valor, string buscado)
        {
            return buscado != null && string.Equals(valor, buscado, StringComparison.OrdinalIgnoreCase);
        }

        public static IEnumerable<MelvatiaRecurso> RecursosDe(ISistema sistema, IValorCatalogo tipoRecurso)
        {
            return Recursos.Where(r => (sistema?.CodigoSistema == null || r.CodigoSistema == sistema.CodigoSistema)
                && (tipoRecurso?.CodigoValor == null || r.TipoRecurso?.CodigoValor == tipoRecurso.CodigoValor));
        }

        /// <summary>
        /// Recursos de los roles del usuario (ListaRoles).
        /// </summary>
        public static List<MelvatiaRecurso> Autorizados(IUsuario usuario)
        {
            List<int> codigos = BuscarUsuarios(usuario).Take(1).SelectMany(u => Lista(u.ListaRoles)).SelectMany(r => Roles[r]).ToList();
            return Recursos.Where(r => codigos.Contains(r.CodigoRecurso.Value)).ToList();
        }

        /// <summary>
        /// Copia del recurso con sus hijos autorizados (Recursos), recursivamente.
        /// </summary>
        public static IRecurso Arbol(MelvatiaRecurso recurso, List<MelvatiaRecurso> autorizados)
        {
            DataContractSerializer serializador = new DataContractSerializer(typeof(MelvatiaRecurso));
            MemoryStream flujo = new MemoryStream();
            serializador.WriteObject(flujo, recurso);
            flujo.Position = 0;
            MelvatiaRecurso copia = (MelvatiaRecurso)serializador.ReadObject(flujo);
            copia.Recursos = autorizados.Where(h => h.RecursoPadre?.CodigoRecurso == recurso.CodigoRecurso).Select(h => Arbol(h, autorizados)).ToList();
            return copia;
        }
    }
}
