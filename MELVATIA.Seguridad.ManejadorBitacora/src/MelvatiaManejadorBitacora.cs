/*
 * Fills the Bitacora object of one entity or a list of entities. Application code, entity code and
 * module come from app settings, the machine from the request or the caller, and the user from a
 * claim or the caller. Both overloads create a missing Bitacora through ContenedorTipos.
 */
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.ManejadorDependencias;
using Microsoft.IdentityModel.Claims;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Threading;
using System.Web;

namespace MELVATIA.Seguridad.ManejadorBitacora
{
    public static class MelvatiaManejadorBitacora
    {
        /// <summary>
        /// Returns null for null or non-IEntidad input, otherwise the same object. An existing
        /// Bitacora is reused and its fields are overwritten.
        /// </summary>
        public static Entidades.Interfaces.IEntidad Inicializar(
            object oEntidad,
            Boolean usoClaim = true,
            string hostAddress = "127.0.0.1",
            int codigoUsuario = 0)
        {
            if (oEntidad == null
                || !(oEntidad is IEntidad)) return null;

            IEntidad iEntidad = (IEntidad)oEntidad;

            if (iEntidad.Bitacora == null) iEntidad.Bitacora = ContenedorTipos.ObtenerInstancia<Entidades.Interfaces.IBitacora>();

            iEntidad.Bitacora.Aplicacion = ConfigurationManager.AppSettings["CodigoSistema"];
            // A missing CodigoEntidad setting converts to 0, while a non-numeric value throws
            // FormatException.
            iEntidad.Bitacora.Entidad = Convert.ToInt32(ConfigurationManager.AppSettings["CodigoEntidad"]);
            iEntidad.Bitacora.Maquina = hostAddress == "127.0.0.1" ? HttpContext.Current.Request.UserHostAddress : hostAddress;

            // A codigoUsuario of 0 means "resolve from the signed-in user". With no HttpContext
            // or no user, the else branch stores 0.
            if (codigoUsuario == 0 && HttpContext.Current != null && HttpContext.Current.User != null)
            {
                if (usoClaim)
                {
                    try
                    {
                        // Any exception here, such as an identity that is not an IClaimsIdentity,
                        // is swallowed and leaves Usuario unchanged. A missing claim gives null,
                        // which Convert.ToInt32 turns into 0.
                        var claimsIdentity = (IClaimsIdentity)Thread.CurrentPrincipal.Identity;
                        string idUsuario = claimsIdentity.Claims
                            .Where(c => c.ClaimType == Entidades.Utilitarios.ClaimTypes.COD_USUARIO)
                            .Select(c => c.Value)
                            .FirstOrDefault();

                        iEntidad.Bitacora.Usuario = Convert.ToInt32(idUsuario);
                    }
                    catch (Exception)
                    {
                        //Cliente no autenticado o algún otro error
                    }
                }
                else
                {
                    iEntidad.Bitacora.Usuario = iEntidad.Bitacora.Usuario;
                }
            }
            else
            {
                // For example, codigoUsuario = 15 stores 15 whatever the HTTP context holds.
                iEntidad.Bitacora.Usuario = codigoUsuario;
            }
            iEntidad.Bitacora.Modulo = ConfigurationManager.AppSettings["Modulo"] ?? "Modulo de Seguridad";
            return iEntidad;
        }

        /// <summary>
        /// Entities that already have a Bitacora are skipped untouched. Claim lookup errors are not
        /// caught, so an exception stops the ForEach and leaves later entities unfilled.
        /// </summary>
        internal static void Inicializar(List<IEntidad> iEntidades, Boolean usoClaim = true, string hostAddress = "127.0.0.1")
        {
            if (iEntidades == null || !iEntidades.Any()) return;

            iEntidades.ForEach(e =>
            {
                if (e.Bitacora != null) return;
                e.Bitacora = ContenedorTipos.ObtenerInstancia<Entidades.Interfaces.IBitacora>();
                // Unlike the single-entity overload, a missing CodigoSistema falls back to
                // "MELVATIA-Seguridad".
                e.Bitacora.Aplicacion = ConfigurationManager.AppSettings["CodigoSistema"] ?? "MELVATIA-Seguridad";
                e.Bitacora.Maquina = hostAddress == "127.0.0.1" ? HttpContext.Current.Request.UserHostAddress : hostAddress;

                if (usoClaim)
                {
                    var claimsIdentity = (IClaimsIdentity)Thread.CurrentPrincipal.Identity;
                    string idUsuario = claimsIdentity.Claims
                    .Where(c => c.ClaimType == Entidades.Utilitarios.ClaimTypes.COD_USUARIO)
                    .Select(c => c.Value)
                    .FirstOrDefault();

                    e.Bitacora.Usuario = Convert.ToInt32(idUsuario);
                }
                else
                {
                    e.Bitacora.Usuario = e.Bitacora.Usuario;
                }

                e.Bitacora.Modulo = ConfigurationManager.AppSettings["Modulo"] ?? "Modulo de Seguridad";
                e.Bitacora.Entidad = Convert.ToInt32(ConfigurationManager.AppSettings["CodigoEntidad"]);

            });
        }
    }
}
