using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using ZenveNo.UI;

namespace Suite.Tests
{
    public class UiKitTests
    {
        /// <summary>Lets the test click the caption bar as a user would.</summary>
        private class ClickableMenuGroupBox : MenuGroupBox
        {
            /// <summary>
            /// OnMouseClick is protected, so this subclass is the only way a test can raise a left
            /// click, at x = 10 and a chosen y.
            /// </summary>
            public void ClickAt(int y)
            {
                OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, 10, y, 0));
            }
        }

        [Fact]
        public void MenuGroupBoxCollapsesToItsCaptionAndAClickExpandsItBack()
        {
            var box = new ClickableMenuGroupBox { Text = "Advanced", Height = 200 };
            var events = new List<string>();
            box.Collapsed += sender => events.Add("collapsed " + sender.Height);
            box.Expanded += sender => events.Add("expanded " + sender.Height);

            box.Collapse();
            int collapsedHeight = box.Height;
            // A second Collapse on a box already collapsed must raise no event; the expected list
            // holds exactly one "collapsed" entry.
            box.Collapse();
            box.ClickAt(2);

            Assert.True(collapsedHeight < 200);
            // Each handler sees the height already changed: the reduced height on Collapsed, the
            // restored 200 on Expanded.
            Assert.Equal(new[] { "collapsed " + collapsedHeight, "expanded 200" }, events);
            Assert.Equal(200, box.Height);
        }

        [Fact]
        public void MenuGroupBoxThatCannotToggleIgnoresCaptionClicks()
        {
            var box = new ClickableMenuGroupBox { Text = "Run", Height = 120, CanToggle = false };
            bool collapsed = false;
            box.Collapsed += sender => collapsed = true;

            box.ClickAt(2);

            Assert.False(collapsed);
            Assert.Equal(120, box.Height);
        }

        [Fact]
        public void NumericUpDownKeepsAnIntValueWithinItsRange()
        {
            var upDown = new ZenveNo.UI.NumericUpDown { Minimum = -10, Maximum = 120 };

            upDown.Value = 600;
            int high = upDown.Value;
            // -1 lies inside [-10, 120] and is kept as is, while 600 clamps to 120 and -50 to -10.
            upDown.Value = -1;
            int off = upDown.Value;
            upDown.Value = -50;

            Assert.Equal(120, high);
            Assert.Equal(-1, off);
            Assert.Equal(-10, upDown.Value);
        }
    }
}
