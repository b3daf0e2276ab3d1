/*
 * Supplies a design-time drop-down editor for enum properties. FlagEnumUIEditor converts the
 * property value to the property's enum type, gives it to one reused FlagCheckedListBox, shows
 * that control as a drop-down, and then returns its EnumValue. FlagCheckedListBoxItem pairs an
 * integer with a caption and tests for single bits.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Resources;


namespace Telerik.WebControls.Design.Editor
{
	public class FlagCheckedListBoxItem
	{
	    public int Value;
	    public string Caption;

	    public FlagCheckedListBoxItem(int checkboxValue, string caption)
	    {
			Value = checkboxValue;
			Caption = caption;
	    }

	    public override string ToString()
	    {
	        return Caption;
	    }

	    public bool IsFlag
	    {
	        get
	        {
	            // Power-of-two test: 4 & 3 is 0, so 4 counts as a flag, while 6 & 5 is 4, so 6
	            // does not; zero also passes.
	            return (Value & (Value - 1)) == 0;
	        }
	    }

	    public bool IsMemberFlag(FlagCheckedListBoxItem composite)
	    {
	        // With Value 2 and a composite of 6, 2 & 6 is 2, so the item is a member; a zero Value
	        // is a member of any composite.
	        return IsFlag && (Value & composite.Value) == Value;
	    }
	}

	public class FlagEnumUIEditor : UITypeEditor
	{
	    /// <summary>
	    /// Created once in the constructor and reused by every EditValue call.
	    /// </summary>
	    FlagCheckedListBox flagEnumCB;

	    public FlagEnumUIEditor()
	    {
	        flagEnumCB = new FlagCheckedListBox();
	        flagEnumCB.BorderStyle = BorderStyle.None;
	    }

	    public override object EditValue(ITypeDescriptorContext context,
	        IServiceProvider provider, object itemValue)
	    {
	        if ((null != context) && (null != context.Instance)
	            && (null != provider))
	        {
	            IWindowsFormsEditorService edSvc =
	                    (IWindowsFormsEditorService)provider.GetService
	                        (typeof(IWindowsFormsEditorService));

	            if (null != edSvc)
	            {
	                Enum editValue = (Enum) Convert.ChangeType(
	                    itemValue, context.PropertyDescriptor.PropertyType);
	                flagEnumCB.EnumValue = editValue;
	                edSvc.DropDownControl(flagEnumCB);
	                return flagEnumCB.EnumValue;
	            }
	        }
	        // Reached when the context, its instance, the provider or the editor service is
	        // missing.
	        return null;
	    }

	    public override UITypeEditorEditStyle GetEditStyle(
	        ITypeDescriptorContext context)
	    {
	        return UITypeEditorEditStyle.DropDown;
	    }
	}
}
