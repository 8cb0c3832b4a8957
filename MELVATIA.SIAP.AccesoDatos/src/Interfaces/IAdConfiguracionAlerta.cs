    /*
     * Data-access contract with one query that takes an alert configuration and returns a list of
     * alert configurations.
     */
    using MELVATIA.SIAP.Entidades.Interfaces;
    using System.Collections.Generic;

    namespace MELVATIA.SIAP.AccesoDatos.Interfaces
{
    public interface IAdConfiguracionAlerta
    {       
        List<IConfiguracionAlerta> ConsultarAlertasEnvioCorreo(IConfiguracionAlerta Iconfiguracion);
    }
}
