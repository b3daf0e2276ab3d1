/*
 * States of an internal markup scanner. They run from Initial, the zero default, through tags,
 * attributes, text and CDATA to Eof.
 */
namespace Telerik.WebControls.RadEditorUtils
{
	internal enum State
	{
		Initial			= 0,
		Markup			= 1,
		EndTag			= 2,
		Attr			= 3,
		AttrValue		= 4,
		Text			= 5,
		PartialTag		= 6,
		AutoClose		= 7,
		CData			= 8,
		PartialText		= 9,
		PseudoStartTag	= 10,
		Eof				= 11
	}
}
