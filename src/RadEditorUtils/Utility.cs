using System;
using System.Web;
using System.Web.UI;
using Telerik.RadEditorUtils;

namespace Telerik.WebControls.RadEditorUtils
{
	/// <summary>
	///		Utility functions for Rad Controls
	/// </summary>
	
	internal class Utility
	{
		private const string BASE_RESOURCES_PATH = "Telerik.WebControls.EditorResources.";

		/// <summary>
		/// Returns the full path of a resource
		/// </summary>
		/// <param name="ResourceName">Relative resource name</param>
		/// <returns>Full resource name</returns>
		public static string GetResourcePath(string ResourceName)
		{
			return BASE_RESOURCES_PATH + ResourceName;
		}

		/// <summary>
		/// Returns the value of an object from the URL query string
		/// </summary>
		/// <param name="request">The Request object</param>
		/// <param name="objectName">The name of the QueryString element</param>
		/// <returns>The value of the QueryString element, or null</returns>
		public static string GetObjectFromQueryString (HttpRequest request, string objectName)
		{
			return GetObjectFromQueryString (request, objectName, null);
		}

		/// <summary>
		/// Returns the value of an object from the URL query string
		/// </summary>
		/// <param name="request">The Request object</param>
		/// <param name="objectName">The name of the QueryString element</param>
		/// <param name="defaultValue">The return value if the querystring element is not found</param>
		/// <returns>The value of the QueryString element, or the default value</returns>
		public static string GetObjectFromQueryString (HttpRequest request, string objectName, string defaultValue)
		{
			// An empty value is treated like an absent one, so "?x=" also yields the default.
			if (request.QueryString[objectName] == null || request.QueryString[objectName] == string.Empty)
				return defaultValue;
			else
				return request.QueryString[objectName];
		}

		/// <summary>
		/// Turns "~/" paths into application-rooted paths; e.g. "~/img/a.gif" under application
		/// path "/app" becomes "/app/img/a.gif". Without a current request, or for other paths, the
		/// input is returned unchanged.
		/// </summary>
		internal static string FixPath(string path)
		{ 
			if (HttpContext.Current != null  && 
				HttpContext.Current.Request != null && path.StartsWith("~/"))
				{
					path = RadControl.EndWithSlash(HttpContext.Current.Request.ApplicationPath) +
						path.Substring(2);
				}
			return path;
		}

		internal static string GetScriptTag(string script)
		{
			// The CDATA markers sit inside script comments so XHTML parsers skip the body while
			// browsers ignore the markers.
			return string.Format("<script type=\"text/javascript\">\r\n/*<![CDATA[*/\r\n\t{0}\r\n/*]]>*/\r\n</script>", script);
		}

		public static string FormatErrorMessage(string text, bool inEditor)
		{
			string message = "<div class=\"RadEErrorMessage\">RadEditor{0} {1}</div>";
			// Inside the editor the message is wrapped in a row spanning three columns so it fits
			// the editor's table layout.
			if (inEditor) message = "<tr><td colspan=\"3\">" + message + "</td></tr>";
			ControlVersion cv = new ControlVersion();
			// Placeholder {0} receives the version right after "RadEditor", {1} the message text.
			return string.Format(message, cv.MajorMinorBuild, text);
		}
	}
}
