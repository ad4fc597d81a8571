/*
 * Draws a list of three-string rows as a table with a label column and two value columns, each
 * with its own width and background colour. Rows are kept in an ArrayList. Each paint builds an
 * offscreen bitmap, creates the font and brush on first use, measures a row height from the font,
 * draws the rows top to bottom, then copies the bitmap to the screen. After drawing a non-empty
 * list, the control sets its own height to fit the rows.
 */
#region Using Directives

using System.Collections;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace WindowsMobileMyStuffControls
{
	/// <summary>
	/// One table row: NameString goes in the label column, ValueString1 and ValueString2 in the
	/// first and second value columns.
	/// </summary>
	public class TableListItem
	{
		private string m_nameString;
		private string m_valueString1;
		private string m_valueString2;

		public string NameString
		{
			get { return m_nameString; }
			set { m_nameString = value; }
		}

		public string ValueString1
		{
			get { return m_valueString1; }
			set { m_valueString1 = value; }
		}

		public string ValueString2
		{
			get { return m_valueString2; }
			set { m_valueString2 = value; }
		}

		public TableListItem(string name_String, string value_String1, string value_String2)
		{
			this.NameString = name_String;
			this.ValueString1 = value_String1;
			this.ValueString2 = value_String2;
		}
	}

	public class TableLineControl : Control
	{
		private class Const
		{
			public static readonly string FontName = "Tahoma";
			public static readonly float FontSize = 9;
		}

		private Bitmap m_bmpOffscreen;

		private Font m_fontName;
		private Font m_fontValue;

		/// <summary>
		/// Holds TableListItem objects; DrawItems casts each entry back with as.
		/// </summary>
		private ArrayList m_list;

		private int m_textHeight;
		/// <summary>
		/// Set only by CreateGdiObjects, so it is zero until the first paint; it is the text height
		/// plus 5, so a text height of 14 gives 19-pixel rows.
		/// </summary>
		private int m_itemHeight;

		private SolidBrush m_brushText;

		private int m_LabelColWidth;
		private int m_ColWidth1;
		private int m_ColWidth2;

		private Color m_LabelColBgColor;
		private Color m_ColBgColor1;
		private Color m_ColBgColor2;

		#region ~~ Constructor ~~

		public TableLineControl()
		{
			this.Size = new System.Drawing.Size(21, 21);
			m_list = new ArrayList();

			// With these defaults the first value column starts at x = 120 and the second at x =
			// 220.
			m_LabelColWidth = 120;
			m_ColWidth1 = 100;
			m_ColWidth2 = 100;

			m_LabelColBgColor = Color.White;
			m_ColBgColor1 = Color.White;
			m_ColBgColor2 = Color.White;
		}

		#endregion

		#region ~~ List methods ~~

		/// <summary>
		/// The new row shows at the next repaint; unlike ClearList, this does not call Invalidate.
		/// </summary>
		public void AddItem(TableListItem item)
		{
			m_list.Add(item);
		}

		public void ClearList()
		{
			m_list.Clear();
			Invalidate();
		}

		#endregion

		#region ~~ Custom settings ~~

		/// <summary>
		/// These setters only store the value; it takes effect at the next paint.
		/// </summary>
		public int LabelColumnWidth
		{
			get { return m_LabelColWidth; }
			set { m_LabelColWidth = value; }
		}

		public int ColumnWidth1
		{
			get { return m_ColWidth1; }
			set { m_ColWidth1 = value; }
		}

		public int ColumnWidth2
		{
			get { return m_ColWidth2; }
			set { m_ColWidth2 = value; }
		}

		public Color LabelColumnBgColor
		{
			get { return m_LabelColBgColor; }
			set { m_LabelColBgColor = value; }
		}

		public Color ColumnBgColor1
		{
			get { return m_ColBgColor1; }
			set { m_ColBgColor1 = value; }
		}

		public Color ColumnBgColor2
		{
			get { return m_ColBgColor2; }
			set { m_ColBgColor2 = value; }
		}

		#endregion

		#region ~~ Drawing methods ~~

		protected override void OnPaint(PaintEventArgs e)
		{
			// The offscreen bitmap is rebuilt at the current client size on every paint, so a
			// resized control paints at its new size; the previous one is released first.
			if (m_bmpOffscreen != null)
				m_bmpOffscreen.Dispose();
			// Sized to the client area.
			m_bmpOffscreen = new Bitmap(ClientSize.Width, ClientSize.Height);
			Graphics g = Graphics.FromImage(m_bmpOffscreen);

			// clear buffer graphics using background color
			g.Clear(this.BackColor);

			// create GDI objects
			CreateGdiObjects(g);

			//draw the items
			DrawItems(g);

			// draw bitmap on the screen
			e.Graphics.DrawImage(m_bmpOffscreen, 0, 0);
			g.Dispose();
			
			base.OnPaint(e);
		}

		private void DrawItems(Graphics g)
		{
			// clear the buffer
			g.Clear(this.BackColor);

			// ypos grows by m_itemHeight per row, so row n starts at n * m_itemHeight; with
			// 19-pixel rows, row 2 starts at y = 38.
			int ypos = 0;
			int xsize = Width;
			int count = m_list.Count;

			for (int index = 0; index < count; index++)
			{
				// create background, name and value strings
				using (SolidBrush brush = new SolidBrush(m_LabelColBgColor))
					g.FillRectangle(brush, 0, ypos, m_LabelColWidth, ypos + m_itemHeight);
				using (SolidBrush brush = new SolidBrush(m_ColBgColor1))
					g.FillRectangle(brush, m_LabelColWidth, ypos, xsize - m_LabelColWidth, ypos + m_itemHeight);
				// Filled after the first value column, so it paints over that column's area from
				// label width plus ColWidth1 onward.
				using (SolidBrush brush = new SolidBrush(m_ColBgColor2))
					g.FillRectangle(brush, m_LabelColWidth + m_ColWidth1, ypos, xsize - m_LabelColWidth, ypos + m_itemHeight);
				TableListItem item = m_list[index] as TableListItem;
				g.DrawString(item.NameString, m_fontName, m_brushText, 5, ypos + 2);
				// Text sits 5 pixels right of each column's left edge and 2 pixels below the row
				// top.
				g.DrawString(item.ValueString1, m_fontName, m_brushText, 5 + m_LabelColWidth, ypos + 2);
				g.DrawString(item.ValueString2, m_fontName, m_brushText, 5 + m_LabelColWidth + m_ColWidth1, ypos + 2);

				// create border
				using (Pen pen = new Pen(Color.FromArgb(50, 100, 150)))
					g.DrawLine(pen, 0, ypos + m_itemHeight - 1, xsize, ypos + m_itemHeight - 1);
				
				// set position for next item
				ypos += m_itemHeight;
			}

			// resize since scrollbar won't show up if we don't do this; an empty list keeps its
			// size, so that items added later still have an area to paint in
			if (count > 0)
				Height = m_itemHeight *count;
		}

		/// <summary>
		/// Skipping the base call leaves the whole client area to the bitmap that OnPaint copies.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// do nothing to prevent flicker!
			return;
		}

		#endregion

		#region ~~ Mouse methods ~~

		/// <summary>
		/// Pressing or releasing the mouse only schedules a repaint.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			Invalidate();
		}

		#endregion

		#region ~~ Image helpers ~~

		/// <summary>
		/// Copies the image into a new Bitmap and returns the colour of its top-left pixel.
		/// </summary>
		private Color BackgroundImageColor(Image image)
		{
			Bitmap bmpBackground = new Bitmap(image);
			return bmpBackground.GetPixel(0, 0);
		}

		#endregion

		#region ~~ Private members ~~

		private void CreateGdiObjects(Graphics g)
		{
			// The fonts and the text brush are created together on the first paint and reused
			// afterwards.
			if (m_fontName == null)
			{
				m_fontName = new Font(Const.FontName, Const.FontSize, FontStyle.Regular);
				m_fontValue = new Font(Const.FontName, Const.FontSize, FontStyle.Regular);
				m_brushText = new SolidBrush(Color.Black);
			}

			// we only have one font so only measure its height
			m_textHeight = g.MeasureString("W", m_fontName).ToSize().Height;
			m_itemHeight = m_textHeight + 5;
		}
		
		#endregion
	}
}
