/*
 * Actions a page may carry out; Ninguna means none.
 */
namespace MELVATIA.Seguridad.PresentacionMVC.Componentes.TransporteParametros
{
    public enum Acciones
    {
        Ninguna,
        Insertar,
        Actualizar,
        Continuar,
        Consultar,
        Seleccionar
    }
}
