using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FileManager
{
	/// <summary>
	/// List view features that the ListView class does not offer by itself.
	/// </summary>
	public class ListViewHelper
	{
		/// <summary>
		/// Draws the rows over one vertical gradient, from the window colour at the top of the
		/// list to light blue at its bottom, which is also the colour of the space below the rows.
		/// </summary>
		public static void SetGradient(ListView listView)
		{
			listView.BackColor = Color.LightSteelBlue;
			listView.OwnerDraw = true;
			listView.DrawItem += new DrawListViewItemEventHandler(listView_DrawItem);
		}

		/// <summary>
		/// The index of the row shown at the top of the list.
		/// </summary>
		public static int GetTopIndex(ListView listView)
		{
			return listView.TopItem.Index;
		}

		private static void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
			ListView listView = (ListView)sender;
			Rectangle bounds = e.Bounds;
			if (e.Item.Selected)
				e.Graphics.FillRectangle(SystemBrushes.Highlight, bounds);
			else using (LinearGradientBrush brush = new LinearGradientBrush(listView.ClientRectangle, SystemColors.Window, listView.BackColor, LinearGradientMode.Vertical))
				e.Graphics.FillRectangle(brush, bounds);
			// The icon, then the text beside it, as the list draws a row by itself.
			if (listView.SmallImageList != null && e.Item.ImageIndex >= 0)
			{
				listView.SmallImageList.Draw(e.Graphics, bounds.X + 1, bounds.Y + (bounds.Height - listView.SmallImageList.ImageSize.Height) / 2, e.Item.ImageIndex);
				bounds = Rectangle.FromLTRB(bounds.X + listView.SmallImageList.ImageSize.Width + 3, bounds.Y, bounds.Right, bounds.Bottom);
			}
			TextRenderer.DrawText(e.Graphics, e.Item.Text, listView.Font, bounds,
				e.Item.Selected ? SystemColors.HighlightText : listView.ForeColor,
				TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
		}
	}
}
