    /*
     * Data-access contract with one query that takes a text configuration entity and returns a
     * list of them.
     */
    using MELVATIA.SIAP.Entidades.Interfaces;
    using System.Collections.Generic;

    namespace MELVATIA.SIAP.AccesoDatos.Interfaces
{
    public interface IAdConfiguracionTextos
    {
        List<IConfiguracionTexto> ConsultarConfiguracionTexto(IConfiguracionTexto IconfiguracionTexto);      
    }
}
