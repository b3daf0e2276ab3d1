using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Resources;

namespace Telerik.WebControls.RadEditorUtils
{
	/// <summary>
	/// Returns the editor localization in JavaScript format.
	/// </summary>
	public class Localization : Page
    {
		protected System.Web.UI.WebControls.Literal ltScriptHolder;

		/// <summary>
		/// Null when the language key is absent; it is passed on to the builder unchecked.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			string language = Request.QueryString["language"];
            string dialogName = String.Empty;
			
			LocalizationType localizationType = LocalizationType.Editor;
			// Only the exact lowercase value "dialog" selects dialog strings. Any other or missing
			// type falls back to editor localization, and dialogName stays empty.
			if (Request.QueryString["type"] == "dialog")
			{
				localizationType = LocalizationType.Dialog;
				// Null when the dialogName key is missing from the query string.
				dialogName = Request.QueryString["dialogName"];
			}
			
			ltScriptHolder.Text = new LocalizationBuilder(
				language, 
				localizationType, 
				dialogName,
				Request).ToString();
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

    }
}
