using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace Archive_Tool
{
	/// <summary>
	/// Sorts lvFiles by one column: Index and Size as numbers, Name and Flags as text.
	/// </summary>
	public class ListViewColumnSorter : IComparer
	{
		public int SortColumn { get; set; }
		public SortOrder Order { get; set; }

		public int Compare(object x, object y)
		{
			if (Order == SortOrder.None)
				return 0;
			
			string textX = ((ListViewItem)x).SubItems[SortColumn].Text;
			string textY = ((ListViewItem)y).SubItems[SortColumn].Text;
			int result;
			// Column 0 is the index and column 3 the size, shown with thousands separators.
			if (SortColumn == 0 || SortColumn == 3)
				result = long.Parse(textX, NumberStyles.AllowThousands, CultureInfo.InvariantCulture).CompareTo(long.Parse(textY, NumberStyles.AllowThousands, CultureInfo.InvariantCulture));
			else
				result = string.Compare(textX, textY, StringComparison.OrdinalIgnoreCase);
			
			return Order == SortOrder.Ascending ? result : -result;
		}
	}

	public static class ListViewExtensions
	{
		/// <summary>
		/// Marks the sorted column with an arrow in its header text. Header arrows drawn through
		/// user32 are not to be had under Mono, so the text carries the mark instead.
		/// </summary>
		public static void SetSortIcon(this ListView listView, int columnIndex, SortOrder order)
		{
			foreach (ColumnHeader column in listView.Columns)
			{
				string text = column.Text.TrimEnd(' ', '▲', '▼');
				if (column.Index == columnIndex && order != SortOrder.None)
					text += order == SortOrder.Ascending ? " ▲" : " ▼";
				column.Text = text;
			}
		}
	}
}
