using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
	/// <summary>
	/// Base class of the editor's server controls.
	/// </summary>
	public abstract class RadControl : WebControl
	{
		/// <summary>
		/// Appends "/" to the path unless it already ends with one, e.g. "/app" gives "/app/".
		/// </summary>
		internal static string EndWithSlash(string path)
		{
			return path.EndsWith("/") ? path : path + "/";
		}
	}
}
