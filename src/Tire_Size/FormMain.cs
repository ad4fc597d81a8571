/*
 * A Windows Forms window compares two tire sizes side by side. The user types one size in each box
 * and picks Calculate, and the table's two value columns fill with that size's width, sidewall,
 * diameter and circumference in inches and its revolutions per mile. The constructor builds the
 * boxes, the menu item and a scrolling panel that holds a table with one row per quantity, and
 * keeps the row objects in an array. The click handler calls Calculate, which parses both sizes
 * before writing any row and then repaints the table.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WindowsMobileMyStuffControls;

namespace Tire_Size
{
    public class FormMain : Form
    {
        #region Fields
        internal TextBox m_textBoxSize1;
        internal TextBox m_textBoxSize2;
        internal MenuItem m_menuItemCalculate;
        internal TableLineControl m_tableLineControl;
        /// <summary>
        /// Calculate rewrites these rows by index, so the order of names in the constructor must
        /// match the order of the six values TireValues returns.
        /// </summary>
        internal TableListItem[] m_items;
        #endregion

        #region Constructors
        public FormMain()
        {
            Text = "Tire Size";
            ClientSize = new Size(320, 160);

            // the size boxes stand above the table's value columns
            m_textBoxSize1 = new TextBox();
            m_textBoxSize1.SetBounds(120, 4, 100, 20);
            m_textBoxSize2 = new TextBox();
            m_textBoxSize2.SetBounds(220, 4, 100, 20);

            m_menuItemCalculate = new MenuItem("Calculate", new EventHandler(menuItemCalculate_Click));
            Menu = new MainMenu(new MenuItem[] { m_menuItemCalculate });

            // the rows are added before the first paint, which sizes the control to them
            m_tableLineControl = new TableLineControl();
            m_tableLineControl.Size = new Size(320, 130);
            string[] names = { "Size", "Width", "Sidewall", "Diameter", "Circumference", "Revs/mile" };
            m_items = new TableListItem[names.Length];
            for (int index = 0; index < names.Length; index++)
            {
                m_items[index] = new TableListItem(names[index], "", "");
                m_tableLineControl.AddItem(m_items[index]);
            }

            Panel panel = new Panel();
            panel.AutoScroll = true;
            // The panel starts at y 30, below the boxes, and scrolls when the table grows taller
            // than it.
            panel.SetBounds(0, 30, 320, 130);
            panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel.Controls.Add(m_tableLineControl);

            Controls.AddRange(new Control[] { m_textBoxSize1, m_textBoxSize2, panel });
        }
        #endregion

        #region Methods
        /// <summary>
        /// Fills the value columns from the two sizes; returns false, leaving the table as it
        /// was, when either size is not written width/aspectRrim.
        /// </summary>
        internal bool Calculate()
        {
            string[] values1 = TireValues(m_textBoxSize1.Text);
            string[] values2 = TireValues(m_textBoxSize2.Text);
            // Both sizes are parsed before either column is written, so one bad size leaves both
            // columns unchanged.
            if (values1 == null || values2 == null)
                return false;

            for (int index = 0; index < m_items.Length; index++)
            {
                m_items[index].ValueString1 = values1[index];
                m_items[index].ValueString2 = values2[index];
            }
            // Changing the items does not redraw the table by itself, so a repaint is requested
            // here.
            m_tableLineControl.Invalidate();
            return true;
        }

        /// <summary>
        /// The rows' values for a size such as 205/55R16, or null when it is not one.
        /// </summary>
        private static string[] TireValues(string size)
        {
            // The pattern is anchored and digits-only, so extra text or decimal sizes fail;
            // IgnoreCase also accepts a lowercase r.
            Match match = Regex.Match(size, "^([0-9]+)/([0-9]+)R([0-9]+)$", RegexOptions.IgnoreCase);
            if (!match.Success)
                return null;

            // For 205/55R16: width 205/25.4 = 8.07 in, sidewall 8.07*55/100 = 4.44 in, diameter 16
            // + 2*4.44 = 24.88 in, circumference π*24.88 = 78.16 in, and 63360 inches per mile /
            // 78.16 gives 811 revs.
            double width = double.Parse(match.Groups[1].Value) / 25.4;
            double sidewall = width * double.Parse(match.Groups[2].Value) / 100;
            double diameter = double.Parse(match.Groups[3].Value) + 2 * sidewall;
            double circumference = Math.PI * diameter;
            // The typed size itself fills the Size row, so it appears exactly as entered.
            return new string[] { size, Inches(width), Inches(sidewall), Inches(diameter),
                Inches(circumference), (63360 / circumference).ToString("0") };
        }

        private static string Inches(double value)
        {
            // The value is rounded to two decimals using the current culture's decimal separator.
            return value.ToString("0.00") + " in";
        }

        private void menuItemCalculate_Click(object sender, EventArgs e)
        {
            if (!Calculate())
                MessageBox.Show("Enter each size as width/aspectRrim, e.g. 205/55R16.", Text);
        }
        #endregion
    }
}
