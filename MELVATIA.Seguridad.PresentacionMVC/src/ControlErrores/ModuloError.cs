/*
 * HTTP module that catches errors not handled anywhere else in the application. For any error
 * other than an HttpException, it first writes the error to the log through
 * MelvatiaAdministradorErrores. It then sends the user to the message page with
 * AdministradorExcepciones.Transferir.
 */
using System;
using System.Web;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.ManejadorBitacora;
using MELVATIA.Seguridad.ManejadorDependencias;
using MELVATIA.Seguridad.AdministraErrores;

namespace MELVATIA.Seguridad.PresentacionMVC.Componentes.ControlErrores
{
    public class ModuloError : IHttpModule
    {
        public void Init(HttpApplication context)
        {
            context.Error += OnError;
        }

        public void Dispose()
        {
        }

        protected virtual void OnError(object sender, EventArgs args)
        {
            try
            {
                // A missing configuration counts as handling on, matching Transferir.
                if (ProveedorConfiguracion.Actual == null || ProveedorConfiguracion.Actual.Aplicacion.AdministrarErrores)
                {
                    var aplicacion = (HttpApplication)sender;
                    var exception = aplicacion.Server.GetLastError();
                    // HttpException errors are left to the normal ASP.NET handling.
                    if (!(exception is HttpException))
                    {
                        var mensaje = ContenedorTipos.ObtenerInstancia<IMensaje>();
                        var entidad = ContenedorTipos.ObtenerInstancia<IEntidad>();
                        // Both objects get the same fixed arguments before RegistrarError uses
                        // them.
                        MelvatiaManejadorBitacora.Inicializar(mensaje, true, "127.0.0.1", 0);
                        MelvatiaManejadorBitacora.Inicializar(entidad, true, "127.0.0.1", 0);
                        mensaje.Codigo = TiposMensaje.ExcepcionNoControlada;
                        // The request path is logged alongside the exception, before the redirect.
                        mensaje = MelvatiaAdministradorErrores.RegistrarError(entidad, mensaje, exception, HttpContext.Current.Request.Url.AbsolutePath);
                        AdministradorExcepciones.Transferir(exception);
                    }
                }
            }
            catch (Exception )
            {
            }
        }
    }
}
