/*
 * Exposes lookups over officials' files, all returning byte arrays built by the business layer.
 * Each method resolves a new ILnExpedienteFuncionario from ContenedorTipos and forwards its
 * argument unchanged. A MelvatiaExcepcion is converted by Utilitario.LanzarFaultException into the
 * exception that is thrown, and other exceptions pass through.
 */
namespace MELVATIA.SIAP.Servicios
{
    using MELVATIA.Seguridad.Entidades;
    using MELVATIA.Seguridad.ManejadorDependencias;
    using MELVATIA.SIAP.Entidades.Interfaces;
    using MELVATIA.SIAP.LogicaNegocios.Interfaces;
    using MELVATIA.SIAP.Servicios.Interfaces;
    using MELVATIA.SIAP.Servicios.Utilitarios;

    public class SIAWcfExpedienteFuncionario : ISIAWcfExpedienteFuncionario
    {
        /// <summary>
        /// Takes no input, so the result depends only on what the business layer returns.
        /// </summary>
        public byte[] ConsultarDestinatariosActivos()
        {
            try
            {
                ILnExpedienteFuncionario lnExpedienteFuncionario = ContenedorTipos.ObtenerInstancia<ILnExpedienteFuncionario>();
                return lnExpedienteFuncionario.ConsultarDestinatariosActivos();
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }

        /// <summary>
        /// The codes arrive as a single string and are passed on without parsing or validation
        /// here.
        /// </summary>
        public byte[] ConsultarExpedientesFuncionariosDisponibles(string codigosExpedientes)
        {
            try
            {
                ILnExpedienteFuncionario lnExpedienteFuncionario = ContenedorTipos.ObtenerInstancia<ILnExpedienteFuncionario>();
                return lnExpedienteFuncionario.ConsultarExpedientesFuncionariosDisponibles(codigosExpedientes);
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }

        /// <summary>
        /// Both role-based and supervisor lookups take the same IExpedienteFuncionario entity.
        /// Which of its fields matter is decided by the business layer.
        /// </summary>
        public byte[] ConsultarFuncionariosACargo(IExpedienteFuncionario IexpFuncionario)
        {
            try
            {
                ILnExpedienteFuncionario lnExpedienteFuncionario = ContenedorTipos.ObtenerInstancia<ILnExpedienteFuncionario>();
                return lnExpedienteFuncionario.ConsultarFuncionariosACargo(IexpFuncionario);
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }

        public byte[] ConsultarFuncionariosPorRoles(IExpedienteFuncionario IexpFuncionario)
        {
            try
            {
                ILnExpedienteFuncionario lnExpedienteFuncionario = ContenedorTipos.ObtenerInstancia<ILnExpedienteFuncionario>();
                return lnExpedienteFuncionario.ConsultarFuncionariosPorRoles(IexpFuncionario);
            }
            catch (MelvatiaExcepcion x)
            {
                throw Utilitario.LanzarFaultException(x);
            }
        }
    }
}
