/*
 * Drives the form through its Calculate menu item with two sizes and checks both value columns,
 * then checks that a malformed size is refused and earlier results are kept.
 */
using System.Linq;
using Xunit;

namespace Tire_Size.Tests
{
    public class FormMainTests
    {
        private static FormMain Calculated()
        {
            FormMain form = new FormMain();
            form.m_textBoxSize1.Text = "205/55R16";
            form.m_textBoxSize2.Text = "225/45R17";
            form.m_menuItemCalculate.PerformClick();
            return form;
        }

        [Fact]
        public void CalculateFillsOneColumnForEachTire()
        {
            FormMain form = Calculated();
            Assert.Equal(new[] { "205/55R16", "8.07 in", "4.44 in", "24.88 in", "78.16 in", "811" }, form.m_items.Select(item => item.ValueString1));
            Assert.Equal(new[] { "225/45R17", "8.86 in", "3.99 in", "24.97 in", "78.45 in", "808" }, form.m_items.Select(item => item.ValueString2));
        }

        [Fact]
        public void MalformedSizeIsRefusedAndTableKept()
        {
            FormMain form = Calculated();
            form.m_textBoxSize2.Text = "205/55";
            Assert.False(form.Calculate());
            // Row 3 is Diameter, which still holds the value from 225/45R17.
            Assert.Equal("24.97 in", form.m_items[3].ValueString2);
        }
    }
}
