/*
 * Tests of registration, the help file and CSort. The registration test drives the modal Form2
 * through Driver's Dialog callback, which the timer calls for each open form. It enters a wrong
 * number, then an empty one, and checks that the dialog stayed open, tex.txt holds nothing, and
 * the title still shows the trial build.
 */
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TxtCsvSerchCOM.Tests
{
    public class OtherTests
    {
        [Fact]
        public void Registration_AWrongOrEmptyNumberIsRefusedAndNothingIsSaved()
        {
            Driver.Run(d =>
            {
                // step counts how often Form2 has been handled, so each timer tick performs the
                // next attempt.
                int step = 0;
                bool stayed = false;
                d.Dialog = f =>
                {
                    if (!(f is Form2)) return false;
                    // More than two open forms means Form1, Form2 and the error box; the timer
                    // closes that box first.
                    if (Application.OpenForms.Count > 2) return true;   // the error message is still open
                    var box = (TextBox)f.Controls["textBox1"];
                    var button = (Button)f.Controls["button1"];
                    switch (step++)
                    {
                        case 0: f.BeginInvoke((MethodInvoker)(() => { box.Text = "0000-0000"; button.PerformClick(); })); break;
                        case 1: f.BeginInvoke((MethodInvoker)(() => { box.Text = ""; button.PerformClick(); })); break;
                        // After both refusals, record whether Form2 is still shown and then close
                        // it.
                        default: stayed = f.Visible; f.BeginInvoke((MethodInvoker)f.Close); break;
                    }
                    return true;
                };
                d.Call("button2_Click", d.Form.button2, System.EventArgs.Empty);
                Assert.True(stayed);
                // With no accepted number, texRead finds no tex.txt and returns "".
                Assert.Equal("", new Class1().texRead(0));
                d.Start();
                Assert.Equal("Tx_reader_評価版", d.Form.Text);
            });
        }

        [Fact]
        public void Help_ACompiledHelpFileShipsBesideTheProgram()
        {
            string help = Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), "help.chm");
            byte[] head = new byte[4];
            // "ITSF" is the signature at the start of a compiled HTML Help file.
            using (var file = File.OpenRead(help)) file.Read(head, 0, 4);
            Assert.Equal("ITSF", System.Text.Encoding.ASCII.GetString(head));
        }

        [Fact]
        public void CSort_IntegersAsNumbersOtherStringsByLengthThenTextNullFirst()
        {
            // Integers compare as numbers. Other values compare by length and then by text: "10"
            // is after "9", and "abc" is after "zz" only for being longer. null sorts first.
            IComparer sort = new CSort();
            Assert.True(sort.Compare(9, 10) < 0);
            Assert.True(sort.Compare("10", "9") > 0);
            Assert.True(sort.Compare("abc", "zz") > 0);
            Assert.True(sort.Compare("ab", "zz") < 0);
            Assert.True(sort.Compare(null, "a") < 0);
        }
    }
}
