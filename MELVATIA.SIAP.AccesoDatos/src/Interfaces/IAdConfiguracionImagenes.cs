/*
 * Data-access contract that returns raw bytes for a given image configuration entity.
 */
using MELVATIA.SIAP.Entidades.Interfaces;
using System;

namespace MELVATIA.SIAP.AccesoDatos.Interfaces
{
    public interface IAdConfiguracionImagenes
    {
        Byte[] ObtenerConfiguracionImagenes(IConfiguracionImagenes Iconfiguracion);
    }
}
