/*
 * Tests of reading a file into Form1's column lists. They cover the base row, tab or comma
 * splitting, short lines, a header-only file, rereading, and the optional list files. Each test
 * loads text through Driver, then checks list items, labels, drawing and the written files.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TxtCsvSerchCOM.Tests
{
    public class ReadTests
    {
        [Fact]
        public void Read_ListsEachColumnsDistinctValuesUnderTheHeader()
        {
            Driver.Run(d =>
            {
                // Base row 2 puts the header on the second line, so the first line is skipped.
                d.Get<ToolStripTextBox>("textRow").Text = "2";
                d.Load("作成日 2026\r\nname,code,memo\r\npear,12,red\r\napple,09,yellow\r\npear,100,red\r\n");
                Assert.Equal(new[] { "apple", "pear" }, Driver.Items(d.List(0)));
                // By length and then text, "09" and "12" come before "100". CSort's test asserts
                // this order.
                Assert.Equal(new[] { "09", "12", "100" }, Driver.Items(d.List(1)));
                Assert.Equal(new[] { "red", "yellow" }, Driver.Items(d.List(2)));
                // Each list has a label above it showing its column's header.
                Assert.Equal("code", d.Get<Panel>("panel1").Controls["p1label1"].Text);
                // Three data rows; the header is not counted.
                Assert.Equal("読込みデータ行数は 3 です。", d.Get<Label>("labelComent").Text);
                // The list draws its values: BeginUpdate has been ended.
                ListBox list = d.List(0);
                // Counting dark pixels in a rendering of the list shows that its items are
                // actually painted.
                using (var bmp = new Bitmap(list.Width, list.Height))
                {
                    list.DrawToBitmap(bmp, new Rectangle(0, 0, list.Width, list.Height));
                    int dark = 0;
                    for (int x = 0; x < bmp.Width; x++)
                        for (int y = 0; y < bmp.Height; y++)
                            if (bmp.GetPixel(x, y).GetBrightness() < 0.5f) dark++;
                    Assert.True(dark > 0);
                }
            });
        }

        [Fact]
        public void Read_WithoutAFileReadsNothing()
        {
            Driver.Run(d =>
            {
                d.Get<ToolStripMenuItem>("ファイル読込ToolStripMenuItem").PerformClick();
                d.Pump(() => true);
                Assert.Null(d.List(0));
                Assert.Equal("0", d.Get<Label>("labelColSu").Text);
            });
        }

        [Fact]
        public void Read_Rules_TabOrCommaShortLinesHeaderOnlyAndRereading()
        {
            Driver.Run(d =>
            {
                // Tabs win over commas; a line shorter than the header fills only its own columns.
                d.Load("a,z\tb\tc\r\nx 1\t2\t3\r\ny 1\t4\r\n", "in.txt");
                Assert.Equal(new[] { "x 1", "y 1" }, Driver.Items(d.List(0)));
                Assert.Equal(new[] { "3" }, Driver.Items(d.List(2)));
                Assert.Equal("a,z", d.Get<Panel>("panel1").Controls["p1label0"].Text);

                // A second read replaces the first; a short first data row still gets every column.
                d.Load("a,b,c\r\nz,5\r\n");
                Assert.Equal(new[] { "z" }, Driver.Items(d.List(0)));
                Assert.Empty(Driver.Items(d.List(2)));
                Assert.Equal("読込みデータ行数は 1 です。", d.Get<Label>("labelComent").Text);

                // A header with no data rows builds no lists and reports 0 columns.
                d.Load("a,b,c\r\n");
                Assert.Null(d.List(0));
                Assert.Equal("0", d.Get<Label>("labelColSu").Text);
                Assert.Equal("読込みデータ行数は 0 です。", d.Get<Label>("labelComent").Text);
            });
        }

        [Fact]
        public void Read_ItemOutputWritesEachColumnsSortedValuesInShiftJis()
        {
            Driver.Run(d =>
            {
                // With checkBox1 on, each column's sorted values go to list\chkListB<n>.txt in
                // Shift_JIS with no final line break.
                d.Get<CheckBox>("checkBox1").Checked = true;
                d.Load("名前,数\r\nみかん,10\r\nいちご,9\r\n");
                string list = Path.Combine(d.Dir, "list");
                Assert.Equal("9\r\n10", File.ReadAllText(Path.Combine(list, "chkListB1.txt"), Driver.Sjis));
                Assert.Equal(Driver.Items(d.List(0)), File.ReadAllLines(Path.Combine(list, "chkListB0.txt"), Driver.Sjis));
            });
        }
    }
}
