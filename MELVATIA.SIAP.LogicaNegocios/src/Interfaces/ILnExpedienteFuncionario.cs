using MELVATIA.SIAP.Entidades.Interfaces;

namespace MELVATIA.SIAP.LogicaNegocios.Interfaces
{
    /// <summary>
    /// La Interfaz define el comportamiento de la entidad ILnExpedienteFuncionario
    /// </summary>
    public interface ILnExpedienteFuncionario
    {
        /// <summary>
        /// Every query here returns raw bytes.
        /// </summary>
        byte[] ConsultarDestinatariosActivos();
        byte[] ConsultarExpedientesFuncionariosDisponibles(string codigosExpedientes);
        byte[] ConsultarFuncionariosACargo(IExpedienteFuncionario IexpFuncionario);
        byte[] ConsultarFuncionariosPorRoles(IExpedienteFuncionario IexpFuncionario);
    }
}
