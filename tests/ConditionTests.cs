/*
 * UI tests of Form1's condition handling, each run through Driver on its one STA thread in a fresh
 * folder. Each test loads a small three-column CSV, then invokes Form1 handlers by name via
 * reflection. It checks the lists in panel1, the condition boxes in panel2, and the saved base
 * row.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace TxtCsvSerchCOM.Tests
{
    public class ConditionTests
    {
        /// <summary>
        /// A header and two rows. The code column holds 12 and 9, so its list orders them 9, 12.
        /// </summary>
        const string Data = "name,code,memo\r\napple,12,red\r\nbanana,9,yellow\r\n";

        [Fact]
        public void Drop_SetsThePathAndEmptiesBothPanels()
        {
            Driver.Run(d =>
            {
                d.Load(Data);
                string path = d.File("next.csv", Data);
                // Dropping only records the path; the earlier lists and boxes are removed and not
                // rebuilt until the next read.
                d.Drop(path);
                Assert.Equal(path, d.Get<TextBox>("filelabel").Text);
                Assert.Empty(d.Get<Panel>("panel1").Controls);
                Assert.Empty(d.Get<Panel>("panel2").Controls);
                // Until the new file is read there is nothing to search or clear.
                Assert.Null(d.Search("テキスト書出しAND条件ToolStripMenuItem"));
                // Clearing with empty panels must not throw; any exception would surface through
                // Driver.Run.
                d.Call("条件クリアToolStripMenuItem_Click", d.Form, EventArgs.Empty);
            });
        }

        [Fact]
        public void Pick_SelectedValuesGoIntoTheColumnsBoxAfterWhatIsThere()
        {
            Driver.Run(d =>
            {
                d.Load(Data);
                // Existing text must be kept, with picked values added after it.
                d.Box(1).Text = "7";
                // A right click takes the clicked item out of the selection.
                Action<int> rightClick = i =>
                {
                    var item = d.List(1).GetItemRectangle(i);
                    d.Call("ListBoxMouseUp", d.List(1), new MouseEventArgs(MouseButtons.Right, 1, item.X + 2, item.Y + 2, 0));
                };
                // Items are in numeric order, so item 0 is "9" and item 1 is "12". Selecting both
                // and right-clicking item 1 leaves only "9" to be moved.
                rightClick(0);
                d.List(1).SetSelected(0, true);
                d.List(1).SetSelected(1, true);
                rightClick(1);
                // Clicking panel1 moves the selected values into the matching box, one per line,
                // and clears the selection.
                d.Call("panel1_Click", d.Get<Panel>("panel1"), EventArgs.Empty);
                Assert.Equal("7\r\n9", d.Box(1).Text);
                Assert.Empty(d.List(1).SelectedItems);
                // Nothing was selected in list 0, so its box stays empty.
                Assert.Equal("", d.Box(0).Text);
            });
        }

        [Fact]
        public void Find_SelectsTheFirstItemContainingTheTextInEitherWidth()
        {
            Driver.Run(d =>
            {
                d.Load(Data);
                // Entering a list shows panel3, which holds the kensakBox search field.
                d.Call("ListBoxMouseEnter", d.List(0), EventArgs.Empty);
                Assert.True(d.Get<Panel>("panel3").Visible);
                var box = d.Get<TextBox>("kensakBox");
                // Full-width "ｎａｎ" should still find "banana", the first item containing it.
                box.Text = "ｎａｎ";
                d.Call("kensakBox_KeyDown", box, new KeyEventArgs(Keys.Enter));
                Assert.Equal("banana", d.List(0).SelectedItem);
                // A search with no match clears the selection instead of leaving banana selected.
                box.Text = "kiwi";
                d.Call("kensakBox_KeyDown", box, new KeyEventArgs(Keys.Enter));
                Assert.Empty(d.List(0).SelectedItems);
            });
        }

        [Fact]
        public void Clear_EmptiesSelectionsAndConditions_AndNothingReadIsLeftAlone()
        {
            Driver.Run(d =>
            {
                // Clearing before any file is read must not throw.
                d.Call("条件クリアToolStripMenuItem_Click", d.Form, EventArgs.Empty);
                d.Load(Data);
                d.List(0).SetSelected(1, true);
                d.Box(0).Text = "apple";
                d.Box(2).Text = "red";
                d.Call("条件クリアToolStripMenuItem_Click", d.Form, EventArgs.Empty);
                Assert.Empty(d.List(0).SelectedItems);
                Assert.Equal("", d.Box(0).Text);
                Assert.Equal("", d.Box(2).Text);
            });
        }

        [Fact]
        public void Window_ResizeKeepsPanel2AtTheBottom_AndATopMenuResetsTheLists()
        {
            Driver.Run(d =>
            {
                d.Load(Data);
                d.Form.ClientSize = new System.Drawing.Size(800, 450);
                d.Pump(() => true);
                // After layout, panel2's top is expected 146 pixels above the client area's
                // bottom.
                Assert.Equal(d.Form.ClientRectangle.Bottom - 146, d.Get<Panel>("panel2").Top);
                int height = d.List(2).Height;
                d.Call("ListBoxMouseEnter", d.List(2), EventArgs.Empty);
                d.List(2).SetSelected(0, true);
                // Entering a list and selecting in it enlarges the list; the top menu click
                // restores its height and clears its selection and box.
                Assert.True(d.List(2).Height > height);
                d.Call("データ操作ToolStripMenuItem_Click", d.Form, EventArgs.Empty);
                Assert.Equal(height, d.List(2).Height);
                Assert.Empty(d.List(2).SelectedItems);
                Assert.Equal("", d.Box(2).Text);
            });
        }

        [Fact]
        public void BaseRow_TakesDigitsAndBackspace_AndIsSavedForTheNextStart()
        {
            Driver.Run(d =>
            {
                // Handled set to true means Form1 refused the key.
                Func<char, bool> refused = c =>
                {
                    var e = new KeyPressEventArgs(c);
                    d.Call("textRow_KeyPress", d.Form, e);
                    return e.Handled;
                };
                Assert.True(refused('a'));
                Assert.False(refused('0'));
                Assert.False(refused('7'));
                Assert.False(refused('\b'));

                d.Get<ToolStripTextBox>("textRow").Text = "4";
                d.Get<ToolStripMenuItem>("保存ToolStripMenuItem").PerformClick();
                d.Start();
                Assert.Equal("4", d.Get<ToolStripTextBox>("textRow").Text);
                // Saving an empty base row makes the next start show "1".
                d.Get<ToolStripTextBox>("textRow").Text = "";
                d.Get<ToolStripMenuItem>("保存ToolStripMenuItem").PerformClick();
                d.Start();
                Assert.Equal("1", d.Get<ToolStripTextBox>("textRow").Text);
            });
        }
    }
}
