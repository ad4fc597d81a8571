/*
 * Checks that painting sizes TableLineControl to its rows, colours each value column and resizes
 * correctly after the list is cleared.
 */
using System.Drawing;
using System.Windows.Forms;
using WindowsMobileMyStuffControls;
using Xunit;

namespace Tire_Size.Tests
{
    public class TableLineControlTests
    {
        // paints the control onto a bitmap of its current size, as a window would
        private class PaintedTable : TableLineControl
        {
            /// <summary>
            /// Calls OnPaint directly with the client rectangle, so no window or screen is needed.
            /// </summary>
            public Bitmap PaintToBitmap()
            {
                Bitmap bitmap = new Bitmap(Width, Height);
                using (Graphics g = Graphics.FromImage(bitmap))
                    OnPaint(new PaintEventArgs(g, ClientRectangle));
                return bitmap;
            }
        }

        [Fact]
        public void PaintSizesToRowsAndColoursEachColumnAndShowsRowsAddedAfterClear()
        {
            PaintedTable table = new PaintedTable();
            table.Size = new Size(320, 100);
            table.AddItem(new TableListItem("a", "1", "2"));
            table.PaintToBitmap();
            // After painting one row, Height gives the single-row height that the later asserts
            // scale from.
            int rowHeight = table.Height;
            Assert.True(rowHeight > 0);

            table.AddItem(new TableListItem("b", "3", "4"));
            table.AddItem(new TableListItem("c", "5", "6"));
            table.ColumnBgColor1 = Color.Red;
            table.ColumnBgColor2 = Color.Blue;
            Bitmap bitmap = table.PaintToBitmap();
            Assert.Equal(3 * rowHeight, table.Height);
            // At y 1 these x positions fall in the first row's name column and its two value
            // columns, and the name column stays white.
            Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(115, 1).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(215, 1).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(315, 1).ToArgb());

            table.ClearList();
            // The table is painted once while empty, so the final one-row height shows it resizes
            // again after clearing.
            table.PaintToBitmap();
            table.AddItem(new TableListItem("d", "7", "8"));
            table.PaintToBitmap();
            Assert.Equal(rowHeight, table.Height);
        }
    }
}
