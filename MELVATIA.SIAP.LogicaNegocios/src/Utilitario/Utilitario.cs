/*
 * Holds the Utilitario class, which declares no members.
 */
namespace MELVATIA.SIAP.LogicaNegocios.Utilitario
{

    public class Utilitario
    {
    }
}
