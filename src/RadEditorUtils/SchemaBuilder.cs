/*
 * Enumerations named after SGML declaration keywords: attribute types and presence, case folding,
 * declared content, group connectors, literal kinds and occurrence indicators. Every member has an
 * explicit value, and the zero member is what an unset field of that type holds.
 */
namespace Telerik.WebControls.RadEditorUtils
{
	public enum AttributeType
	{
		DEFAULT		= 0,
		CDATA		= 1,
		ENTITY		= 2,
		ENTITIES	= 3,
		ID			= 4,
		IDREF		= 5,
		IDREFS		= 6,
		NAME		= 7,
		NAMES		= 8,
		NMTOKEN		= 9,
		NMTOKENS	= 10,
		NUMBER		= 11,
		NUMBERS		= 12,
		NUTOKEN		= 13,
		NUTOKENS	= 14,
		NOTATION	= 15,
		ENUMERATION = 16
	}

	public enum AttributePresence
	{
		DEFAULT	= 0,
		FIXED	= 1,
		REQUIRED= 2,
		IMPLIED	= 3
	}

	public enum CaseFolding
	{
		None	= 0,
		ToUpper	= 1,
		ToLower	= 2
	}

	public enum DeclaredContent
	{
		Default	= 0,
		CDATA	= 1,
		RCDATA	= 2,
		EMPTY	= 3
	}

	public enum GroupType
	{
		None		= 0,
		And			= 1,
		Or			= 2,
		Sequence	= 3
	}

	public enum LiteralType
	{
		CDATA	= 0,
		SDATA	= 1,
		PI		= 2
	}

	/// <summary>
	/// Required is zero, so an unassigned Occurrence reads as Required.
	/// </summary>
	public enum Occurrence
	{
		Required	= 0,
		Optional	= 1,
		ZeroOrMore	= 2,
		OneOrMore	= 3
	}
}
