// Sustituto (stand-in) del control ASPNetSpell.SpellButton (corrector ortografico comercial que ningun
// registro sirve). Control simple sin corrector: la pagina solo lo declara y no dibuja nada.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ASPNetSpell
{
    public class SpellButton : WebControl
    {
        protected override void Render(HtmlTextWriter writer)
        {
        }
    }
}
