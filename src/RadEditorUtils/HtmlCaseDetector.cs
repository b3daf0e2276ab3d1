/*
 * Option enums for spell checking, the file browser and tool text layout. The two [Flags] enums
 * give each option its own bit, so several options combine with bitwise OR.
 */
using System;

namespace Telerik.WebControls.RadEditorUtils
{
	public enum SpellCheckProvider
	{
		TelerikProvider,
		EditDistanceProvider,
		PhoneticProvider,
		MicrosoftWordProvider
	}

	public enum FileBrowserDisplayMode
	{
		List,
		Tree
	}

	[Flags]
	public enum FragmentIgnoreOptions
	{
		None		= 0x00,
		FileNames	= 0x01,
		Urls		= 0x02,
		EmailAddresses = 0x04,
		/// <summary>
		/// All is 0x07, the union of the three single-bit options.
		/// </summary>
		All = FileNames | Urls | EmailAddresses

	}

	[Flags]
	public enum WordIgnoreOptions
	{
		None					= 0x00,
		UPPERCASE				= 0x01,
		WordsWithCapitalLetters	= 0x02,
		RepeatedWords			= 0x04,
		WordsWithNumbers		= 0x08
	}

	public enum ToolsTextPosition
	{
		Bottom,
		Right
	}
}
