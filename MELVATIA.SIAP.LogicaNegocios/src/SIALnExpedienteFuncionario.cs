/*
 * Delegates four expediente and funcionario queries to the data-access layer, resolving an
 * IAdExpedienteFuncionario from ContenedorTipos on each call instead of holding it in a field, and
 * returns the resulting byte arrays unchanged.
 */
using MELVATIA.SIAP.AccesoDatos.Interfaces;
using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.SIAP.LogicaNegocios.Interfaces;
using MELVATIA.Seguridad.ManejadorDependencias;

namespace MELVATIA.SIAP.LogicaNegocios
{

    public class SIALnExpedienteFuncionario : ILnExpedienteFuncionario
    {
        /// <summary>
        /// Takes no filter, so every caller gets the same query.
        /// </summary>
        public byte[] ConsultarDestinatariosActivos()
        {
            var adExpedienteFuncionario = ContenedorTipos.ObtenerInstancia<IAdExpedienteFuncionario>();
            return adExpedienteFuncionario.ConsultarDestinatariosActivos();
        }

        /// <summary>
        /// codigosExpedientes is passed through unparsed; its format is whatever the data layer
        /// expects.
        /// </summary>
        public byte[] ConsultarExpedientesFuncionariosDisponibles(string codigosExpedientes)
        {
            var adExpedienteFuncionario = ContenedorTipos.ObtenerInstancia<IAdExpedienteFuncionario>();
            return adExpedienteFuncionario.ConsultarExpedientesFuncionariosDisponibles(codigosExpedientes);
        }

        /// <summary>
        /// The IexpFuncionario object is forwarded as given; this layer reads none of its
        /// properties.
        /// </summary>
        public byte[] ConsultarFuncionariosACargo(IExpedienteFuncionario IexpFuncionario)
        {
            var adExpedienteFuncionario = ContenedorTipos.ObtenerInstancia<IAdExpedienteFuncionario>();
            return adExpedienteFuncionario.ConsultarFuncionariosACargo(IexpFuncionario);
        }

        /// <summary>
        /// Same single-call delegation as above, with no checks on the argument.
        /// </summary>
        public byte[] ConsultarFuncionariosPorRoles(IExpedienteFuncionario IexpFuncionario)
        {
            var adExpedienteFuncionario = ContenedorTipos.ObtenerInstancia<IAdExpedienteFuncionario>();
            return adExpedienteFuncionario.ConsultarFuncionariosPorRoles(IexpFuncionario);
        }

    }

}
