using System;
using System.Windows.Forms;

namespace Telerik.WebControls.Design.Editor
{
	/// <summary>
	/// A list of check boxes, one per value of a [Flags] enum, that edits a value of that enum.
	/// Ticking or unticking a composite value, such as All, ticks or unticks its members; a
	/// composite shows ticked when all its members are, and a zero value when none is.
	/// </summary>
	public class FlagCheckedListBox : CheckedListBox
	{
		private Type _enumType;
		private bool _isUpdatingCheckStates;

		public FlagCheckedListBox()
		{
			CheckOnClick = true;
		}

		/// <summary>
		/// Setting it lists the values of its enum type and ticks those the value holds; reading
		/// it gives the value of the ticked single-bit items.
		/// </summary>
		public Enum EnumValue
		{
			get
			{
				int value = 0;
				for (int i = 0; i < Items.Count; i++)
				{
					FlagCheckedListBoxItem item = (FlagCheckedListBoxItem)Items[i];
					if (GetItemChecked(i) && item.IsFlag)
						value |= item.Value;
				}
				return (Enum)Enum.ToObject(_enumType, value);
			}
			set
			{
				_enumType = value.GetType();
				Items.Clear();
				foreach (string name in Enum.GetNames(_enumType))
					Items.Add(new FlagCheckedListBoxItem(Convert.ToInt32(Enum.Parse(_enumType, name)), name));
				UpdateCheckStates(Convert.ToInt32(value), null);
			}
		}

		protected override void OnItemCheck(ItemCheckEventArgs e)
		{
			base.OnItemCheck(e);
			if (_isUpdatingCheckStates)
				return;

			// The changed item and its members take the new state; the others keep theirs.
			FlagCheckedListBoxItem changed = (FlagCheckedListBoxItem)Items[e.Index];
			int value = 0;
			for (int i = 0; i < Items.Count; i++)
			{
				FlagCheckedListBoxItem item = (FlagCheckedListBoxItem)Items[i];
				bool ticked = item.IsMemberFlag(changed) ? e.NewValue == CheckState.Checked : GetItemChecked(i);
				if (ticked && item.IsFlag)
					value |= item.Value;
			}
			UpdateCheckStates(value, e);
		}

		/// <summary>
		/// Ticks each item whose bits the value all holds. The item being changed gets its state
		/// through the event's NewValue.
		/// </summary>
		private void UpdateCheckStates(int value, ItemCheckEventArgs e)
		{
			_isUpdatingCheckStates = true;
			for (int i = 0; i < Items.Count; i++)
			{
				int itemValue = ((FlagCheckedListBoxItem)Items[i]).Value;
				bool ticked = itemValue == 0 ? value == 0 : (itemValue & value) == itemValue;
				if (e != null && e.Index == i)
					e.NewValue = ticked ? CheckState.Checked : CheckState.Unchecked;
				else
					SetItemChecked(i, ticked);
			}
			_isUpdatingCheckStates = false;
		}
	}
}
