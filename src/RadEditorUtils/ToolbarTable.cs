/*
 * Renders an HTML table that emits a column group before its rows. The first column is sized to
 * ToolWidth and the second to a fixed 14px.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Telerik.WebControls.RadEditorUtils
{
	internal class ToolbarTable : HtmlTable
	{
		private int _toolWidth;

		internal int ToolWidth { get { return _toolWidth; } set { _toolWidth = value; } }

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender (e);
		}

		protected override void RenderChildren(HtmlTextWriter writer)
		{
			/*set width on the colgroup's cells*/
			writer.RenderBeginTag("colgroup");
				// AddAttribute applies to the next RenderBeginTag, so it must come first.
				// ToolWidth 24 gives width="24", and an unset width gives "0".
				writer.AddAttribute("width", ToolWidth.ToString());
				writer.RenderBeginTag("col");
				writer.RenderEndTag();
				/*the second column*/
				writer.AddAttribute("width", "14px");
				writer.RenderBeginTag("col");
				writer.RenderEndTag();
				
			writer.RenderEndTag();

			base.RenderChildren (writer);
		}
	}
}
