/*
 * An ImageButton that carries two extra image URLs, one for the inactive state and one for the
 * active state, and adds an embedded script to the page. The URLs live in view state so they
 * survive postbacks. During Load they are written out as HTML attributes, and during PreRender the
 * script is registered as an include.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

[assembly: WebResource("MELVATIA.SIAP.Controles.Boton.SIABoton.js", "text/javascript")]

namespace MELVATIA.SIAP.Controles.Boton
{
    [
    DefaultProperty("Required"),
    ToolboxData("<{0}:SIABoton runat=server></{0}:SIABoton>")    
    ]

	public class SIABoton : System.Web.UI.WebControls.ImageButton
	{
		protected override  void CreateChildControls()
		{
			this.Controls.Clear();
			
			base.CreateChildControls();
		}

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			// The handler is attached on each request's Init, so Page_Load runs when this control
			// raises Load.
			this.Load+=new EventHandler(Page_Load);
		}

		public SIABoton()
		{
			this.EnsureChildControls();
        }

		[
		Bindable(true),
		Category("Aggregates"),
		Localizable(true),
		Description("Url de la imagen cuando el botón esta inactivo")
		]
		public String ImageUrlDisabled
		{
			get
			{
				// Returning an empty string when unset means ResolveClientUrl in Page_Load never
				// receives null.
				if(this.ViewState["ImageUrlDisabled"]==null)
					return "";
				else
					return this.ViewState["ImageUrlDisabled"].ToString();
			}
			set
			{
				this.ViewState["ImageUrlDisabled"]=value;
			}
		}

		[
		Bindable(true),
		Category("Aggregates"),
		Localizable(true),
		Description("Url de la imagen cuando el botón esta activo")
		]
		public String ImageUrlEnabled
		{
			get
			{
				if(this.ViewState["ImageUrlEnabled"]==null)
					return "";
				else
					return this.ViewState["ImageUrlEnabled"].ToString();
			}
			set
			{
				this.ViewState["ImageUrlEnabled"]=value;
			}
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
            String js = this.Page.ClientScript.GetWebResourceUrl(this.GetType(), "MELVATIA.SIAP.Controles.Boton.SIABoton.js");
            // Registering with this type and the fixed key "SIABoton" adds the script include once
            // per page, however many buttons it has.
            this.Page.ClientScript.RegisterClientScriptInclude(this.GetType(), "SIABoton", js);
			this.EnsureChildControls();
		}

		protected void Page_Load(object sender, EventArgs e)
		{	
			this.EnsureChildControls();
			// The two URLs are sent as custom HTML attributes so the client script can read them,
			// resolved for the client (an app-relative "~/" path included); an unset URL is sent
			// as an empty string, not omitted.
			this.Attributes.Add("ImageUrlDisabled",ResolveClientUrl(ImageUrlDisabled));
			this.Attributes.Add("ImageUrlEnabled",ResolveClientUrl(ImageUrlEnabled));
		}

		protected override void OnLoad(EventArgs e)
		{
			// Only calls the base, which raises Load and so runs Page_Load.
			base.OnLoad(e);			
		}
				
	}
}
