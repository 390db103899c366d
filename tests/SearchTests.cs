/*
 * Tests of Form1's four search outputs, which write the header and matching rows, tab-separated,
 * to readfile.txt. Each test loads the same data, fills condition boxes and compares the output.
 * The tests cover column and line matching, AND and OR, whole numbers, an empty condition and a
 * pattern error.
 */
using Xunit;

namespace TxtCsvSerchCOM.Tests
{
    public class SearchTests
    {
        /// <summary>
        /// Each memo contains "red", but only apple's memo starts with it. That is what separates
        /// the column searches from the line searches.
        /// </summary>
        const string Data = "name,code,memo\r\napple,12,red fruit\r\nbanana,123,yellow red\r\ncherry,-5,dark red\r\ndate,7,green\r\n";
        /// <summary>
        /// Output is tab-separated with CRLF line breaks even though the input uses commas.
        /// </summary>
        const string Head = "name\tcode\tmemo", Apple = "\r\napple\t12\tred fruit";
        const string Banana = "\r\nbanana\t123\tyellow red", Cherry = "\r\ncherry\t-5\tdark red";
        const string AndColumns = "テキスト書出しAND条件ToolStripMenuItem", OrColumns = "テキスト書出しOR条件ToolStripMenuItem";
        const string AndLine = "テキスト書出しAND条件ToolStripMenuItem1", OrLine = "検索出力行方向OR条件ToolStripMenuItem";

        [Fact]
        public void Search_FourItemsWriteTheHeaderAndTheMatchingRows()
        {
            Driver.Run(d =>
            {
                d.Load(Data);
                // Letter case does not matter, and an empty last line is no condition.
                d.Box(0).Text = "Apple\r\nbanana";
                d.Box(2).Text = "red\r\n";
                // 行列: a condition counts only at the start of its own field.
                Assert.Equal(Head + Apple, d.Search(AndColumns));
                Assert.Equal(Head + Apple + Banana, d.Search(OrColumns));
                // 行方向: a match anywhere in the line.
                Assert.Equal(Head + Apple + Banana, d.Search(AndLine));
                Assert.Equal(Head + Apple + Banana + Cherry, d.Search(OrLine));
            });
        }

        [Fact]
        public void Search_Rules_WholeNumbersNegativeNumbersAndNoCondition()
        {
            Driver.Run(d =>
            {
                d.Load(Data);
                // "12" must not match "123" in banana's code.
                d.Box(1).Text = "12";
                Assert.Equal(Head + Apple, d.Search(AndColumns));
                // 行方向 with a numeric condition: just the rows holding that whole number.
                Assert.Equal(Head + Apple, d.Search(AndLine));
                d.Box(1).Text = "-5";
                Assert.Equal(Head + Cherry, d.Search(AndColumns));
                Assert.Equal(Head + Cherry, d.Search(OrLine));
                d.Box(1).Text = "";
                // With no condition in any box, no output file is written.
                Assert.Null(d.Search(OrLine));
                // A pattern that fails is reported as an error, not as written.
                var captions = new System.Collections.Generic.List<string>();
                // Captions are collected and false is returned, so the timer closes every box.
                d.Dialog = f => { captions.Add(f.Text); return false; };
                // A lone "[" cannot be parsed as a pattern, so an error box is shown instead of
                // the success message.
                d.Box(1).Text = "[";
                d.Search(AndColumns);
                Assert.Contains("エラー", captions);
                Assert.DoesNotContain("メッセージ", captions);
            });
        }

        [Fact]
        public void Search_WithNothingReadStopsBeforeSearching()
        {
            Driver.Run(d =>
            {
                // The file is dropped but not read, so the search stops and writes nothing.
                d.Drop(d.File("in.csv", Data));
                Assert.Null(d.Search(AndColumns));
            });
        }

        [Fact]
        public void Trial_TwoColumnFileCanBeSearchedAndCleared()
        {
            Driver.Run(d =>
            {
                // Two columns, so only boxes 0 and 1 take part.
                d.Load("name,code\r\napple,12\r\nbanana,9\r\n");
                d.Box(1).Text = "9";
                Assert.Equal("name\tcode\r\nbanana\t9", d.Search(AndColumns));
                d.Call("条件クリアToolStripMenuItem_Click", d.Form, System.EventArgs.Empty);
                Assert.Equal("", d.Box(1).Text);
            });
        }
    }
}
