/*
 * Tests FlagCheckedListBox. Setting EnumValue lists every enum name and ticks the items the value
 * holds, and reading EnumValue ORs together the ticked single-bit items. Ticking or unticking a
 * composite such as All spreads to its members.
 */
using Telerik.WebControls.Design.Editor;
using Telerik.WebControls.RadEditorUtils;
using Xunit;

namespace RadEditor.Tests
{
	public class FlagEnumTests
	{
		/// <summary>
		/// Finds an item by its caption, or returns -1 if no item has it.
		/// </summary>
		private static int IndexOf(FlagCheckedListBox list, string caption)
		{
			for (int i = 0; i < list.Items.Count; i++)
			{
				if (list.Items[i].ToString() == caption)
					return i;
			}
			return -1;
		}

		[Fact]
		public void EnumValueListsTheEnumAndReadsBackTheTicks()
		{
			FlagCheckedListBox list = new FlagCheckedListBox();
			list.EnumValue = WordIgnoreOptions.UPPERCASE | WordIgnoreOptions.WordsWithNumbers;

			// There is one item per name of WordIgnoreOptions.
			Assert.Equal(5, list.Items.Count);
			Assert.True(list.GetItemChecked(IndexOf(list, "UPPERCASE")));
			// None has value 0, so it shows ticked only when the value is 0.
			Assert.False(list.GetItemChecked(IndexOf(list, "None")));
			list.SetItemChecked(IndexOf(list, "RepeatedWords"), true);
			Assert.Equal(WordIgnoreOptions.UPPERCASE | WordIgnoreOptions.RepeatedWords | WordIgnoreOptions.WordsWithNumbers, list.EnumValue);
		}

		[Fact]
		public void ACompositeTicksAndUnticksItsMembers()
		{
			FlagCheckedListBox list = new FlagCheckedListBox();
			list.EnumValue = FragmentIgnoreOptions.Urls;

			// SetItemChecked raises ItemCheck, and the box ticks every member of All, FileNames
			// among them.
			list.SetItemChecked(IndexOf(list, "All"), true);
			Assert.Equal(FragmentIgnoreOptions.All, list.EnumValue);
			Assert.True(list.GetItemChecked(IndexOf(list, "FileNames")));

			// Without Urls, All's bits are no longer all set, so All unticks. Ticking Urls again
			// restores them, and All ticks again.
			list.SetItemChecked(IndexOf(list, "Urls"), false);
			Assert.False(list.GetItemChecked(IndexOf(list, "All")));
			list.SetItemChecked(IndexOf(list, "Urls"), true);
			Assert.True(list.GetItemChecked(IndexOf(list, "All")));

			// Unticking All unticks all of its members, which makes the value 0 and ticks None.
			list.SetItemChecked(IndexOf(list, "All"), false);
			Assert.Equal(FragmentIgnoreOptions.None, list.EnumValue);
			Assert.True(list.GetItemChecked(IndexOf(list, "None")));
		}
	}
}
