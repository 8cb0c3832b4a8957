    /*
     * Data-access contract for expediente staff queries. Every method returns raw bytes and takes
     * either nothing, a string of expediente codes or an IExpedienteFuncionario entity.
     */
    using MELVATIA.SIAP.Entidades.Interfaces;

    namespace MELVATIA.SIAP.AccesoDatos.Interfaces
{
    public interface IAdExpedienteFuncionario
    {
        byte[] ConsultarDestinatariosActivos();

        byte[] ConsultarExpedientesFuncionariosDisponibles(string codigosExpedientes);

        byte[] ConsultarFuncionariosACargo(IExpedienteFuncionario IexpFuncionario);

        byte[] ConsultarFuncionariosPorRoles(IExpedienteFuncionario IexpFuncionario);
    }
}
