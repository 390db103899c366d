/*
 * A registration dialog that accepts the typed number only if it equals psNo for this machine. On
 * a match it stores the number with texWrite and hands it to the owning Form1's Hoge. Otherwise it
 * shows an error box and stays open.
 */
using System;
using System.Windows.Forms;

namespace TxtCsvSerchCOM
    {
    /// <summary>
    /// 製品登録画面
    /// </summary>
    public partial class Form2 : Form
        {
        public Form2()
            {
            InitializeComponent();
            }

        //============================
        // 製品番号登録
        //============================
        private void button1_Click(object sender ,EventArgs e)
            {
            Class1 ob1 = new Class1();
            string seNo = textBox1.Text;
            // string.Equals is ordinal and case-sensitive, and psNo is uppercase hex, so lowercase
            // input is refused.
            if (seNo.Equals(ob1.psNo()))
                {
                // The number is saved before the owner is told. The cast on the next line requires
                // the dialog to have a Form1 as its Owner.
                ob1.texWrite(seNo);
                ((Form1)Owner).Hoge(this ,seNo);
                }
            else
                {
                System.Windows.Forms.MessageBox.Show("製品番号が違います。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
