/*
 * Writes base row "3" before restarting Form1, then expects the trial title, a visible
 * registration button, and the saved row in textRow.
 */
using System.Windows.Forms;
using Xunit;

namespace TxtCsvSerchCOM.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_TrialTitleRegistrationButtonAndSavedBaseRow()
        {
            Driver.Run(d =>
            {
                new Class1().initexWrite("3");
                d.Start();
                Assert.Equal("Tx_reader_評価版", d.Form.Text);
                Assert.True(d.Form.button2.Visible);
                Assert.Equal("3", d.Get<ToolStripTextBox>("textRow").Text);
            });
        }
    }
}
