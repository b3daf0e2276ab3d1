using System;

namespace Telerik.RadEditorUtils
{
	/// <summary>
	/// The version of this library, read from its assembly.
	/// </summary>
	internal class ControlVersion
	{
		/// <summary>
		/// "major.minor.build", e.g. "1.0.0".
		/// </summary>
		internal string MajorMinorBuild
		{
			get
			{
				Version version = typeof(ControlVersion).Assembly.GetName().Version;
				return string.Format("{0}.{1}.{2}", version.Major, version.Minor, version.Build);
			}
		}
	}
}
