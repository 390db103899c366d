/*
 * Loads a delimited text file and builds a filter screen from it, in a chain of background
 * workers. backgroundWorker2 reads the file through the shared Class1 instance maintx and stores
 * the delimiter, header fields and highest column index. When it finishes, backgroundWorker3
 * creates a label and ListBox per column in panel1 and a label and multiline TextBox per column in
 * panel2, and backgroundWorker4 then fills each ListBox with that column's sorted values. The user
 * moves list selections into the TextBoxes with clerForm, and filterSet turns the TextBoxes into
 * regex patterns. backgroundWorker1 then writes the matching rows, tab-separated, to readfile.txt.
 * labelColSu.Text holds the highest column index, not a count, and almost every stage parses it,
 * so it must be set before the later stages run.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Text;
using System.Globalization;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

namespace TxtCsvSerchCOM
    {
    public partial class Form1 : Form
        {

        /// <summary>
        /// Sends the specified message to a window or windows. The SendMessage function calls the window procedure for the specified window and does not return until the window procedure has processed the message.
        /// To send a message and return immediately, use the SendMessageCallback or SendNotifyMessage function. To post a message to a thread's message queue and return immediately, use the PostMessage or PostThreadMessage function.
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
        /// <summary>
        /// Message id that ControlVisible sends to panel1, with Win32False to stop its painting and
        /// Win32True to start it again.
        /// </summary>
        public const int WM_SETREDRAW = 0x000B;
        public const int Win32False = 0;
        public const int Win32True = 1;
        /// <summary>
        /// Used only by pictureBox3_Click, with bRepaint set to Win32True, to place the help window
        /// at 100,100 with a size of 500 by 400.
        /// </summary>
        [DllImport("user32.dll")]
        static extern int MoveWindow(IntPtr hwnd, int x, int y, int nWidth, int nHeight, int bRepaint);
        /// <summary>
        /// Mirrors the Win32 MEMORYSTATUS block in field order, which is why the layout is
        /// sequential. MemLength must hold the struct size before GlobalMemoryStatus is called, and
        /// Form1_Load sets it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct MEMORY_STATUS
            {
            public int MemLength;
            public int nowMemoryLoad;//% of memory in use 
            public UIntPtr onMemSize;//Number of bytes of physical memory     
            public UIntPtr nowActiMem;//Number of bytes of physical memory available   
            public UIntPtr TotalPageFile;//Number of bytes that can be stored in the paging file   
            public UIntPtr nowActiPageFile;//Number of bytes available in paging file   
            public UIntPtr TotalVirtual;//Total number of bytes that can be described in the user mode portion of the virtual address sapace of the calling process   
            public UIntPtr nowActiVirtual;//Number of bytes available in user mode portion of the virtual address space of the calling process   
            }
        /// <summary>
        /// Fills the MEMORY_STATUS passed by ref. Form1_Load reads only nowActiMem from it.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern void GlobalMemoryStatus(ref MEMORY_STATUS lpBuffer);

        //==============================
        // 【メッセージボックス処理】 データ書込終了メッセージ
        //==============================
        public void Hoge(Form2 chldObj ,string seNo)
            {
            // The message box blocks until OK is pressed, so chldObj is closed only after the user
            // confirms the 「seNo」 message.
            System.Windows.Forms.MessageBox.Show("システムは「" + seNo + "」として更新されました。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Information);
            chldObj.Close();
            }
        private const int fldMax = 2;
        // 辞書型のインスタンスを初期化する
        Dictionary<string, string> dictionary = new Dictionary<string, string>();
        /// <summary>
        /// The single Class1 instance shared by the stages. backgroundWorker2 fills it through
        /// TtexRead and reads globalen, delimiter and globalFld. backgroundWorker3 reads stbl and
        /// then clears it, and backgroundWorker4 clears each kgArray slot after using it, so a new
        /// screen needs a new read through the whole chain.
        /// </summary>
        Class1 maintx = new Class1();
        private object oMissing = System.Reflection.Missing.Value;//引数省略時に使用

        public List<string> myArray = new List<string>();   //コレクション

        public string appPath = "";
        public string file1 = "";
        /// <summary>
        /// file2 (name without extension) and file3 (extension), together with baseDir, are split
        /// from filelabel.Text in backgroundWorker2, and backgroundWorker1 joins them again to
        /// rebuild the input path.
        /// </summary>
        public string file2 = "";
        public string file3 = "";
        /// <summary>
        /// Directory of the loaded file. backgroundWorker1 also writes readfile.txt here.
        /// </summary>
        public string baseDir = "";
        public int GCflg = 0;
        /// <summary>
        /// Copied from maintx.delimiter in backgroundWorker2. backgroundWorker1 splits every input
        /// line with it.
        /// </summary>
        public char delimiterf;

        /// <summary>
        /// Indexes of the columns whose condition TextBox is not empty, rebuilt by filterSet each
        /// time. backgroundWorker1 runs the per-column tests only on these columns, and col.Count
        /// is the number of matches the AND prefilter requires.
        /// </summary>
        public List<int> col = new List<int>();
        /// <summary>
        /// Maps "TextBox" + column index to that column's parenthesised alternation pattern, for
        /// example "(\babc\b|\b12\b)". filterSet fills it.
        /// </summary>
        public System.Collections.Hashtable Hash = new System.Collections.Hashtable();

        /// <summary>
        /// Alternation of every column's terms, wrapped in one pair of parentheses.
        /// backgroundWorker1 uses it as the whole-line prefilter.
        /// </summary>
        public string patans = "";
        /// <summary>
        /// All condition lines joined with no separator. It is only used to compute fiterChkBool.
        /// </summary>
        public string fiterStrChk = "";
        private System.Text.Encoding sjisEnc;
        /// <summary>
        /// The output writer of backgroundWorker1. getchkBoxvalue declares its own local writer, so
        /// it does not touch this field.
        /// </summary>
        private StreamWriter writer;

        /// <summary>
        /// Count returned by maintx.TtexRead. Zero stops backgroundWorker2 early, and
        /// backgroundWorker4's completion shows it as the number of data rows read.
        /// </summary>
        private int baseCnt = 0;
        public int iddx = 0;
        /// <summary>
        /// Number of lines before the header, taken as the textRow value minus 1. backgroundWorker1
        /// skips this many lines and treats the next line as the header.
        /// </summary>
        private int inigyo = 0;

        public Form1()
            {
            InitializeComponent();
            }
        /// <summary>
        /// 不要インスタントオブジェクトをクリアし、メモリ管理のパフォーマンスを向上させる
        /// これは強制子メソッドですのでパフォーマンス劣化の要因になるかも
        /// </summary>
        static void ForceGarbageCollection()
            {
            // Called before a new file read, at the start of filterSet, and after the lists are
            // filled.
            GC.Collect();
            }

        /// <summary>
        /// Matches loading, so code off the UI thread can run it through Invoke.
        /// </summary>
        private delegate void SetLoadingDelegate(bool Value ,int pic);
        /// <summary>
        /// Loadingメッセージ処理
        /// </summary>
        /// <param name="mode"></param>
        public void loading(bool mode ,int pic)
            {
            // pic 1 toggles PictureBox1, which filterSet and the search handlers use during
            // output. Any other value sets or clears the labelComent text, which is used while a
            // file is read.
            if (pic == 1)
                {
                PictureBox1.Visible = mode;
                }
            else
                {
                if (mode)
                    {
                    labelComent.Text = "ファイル読込を開始しています。";
                    }
                else
                    {
                    labelComent.Text = "";
                    }
                }
            }
        public delegate void SetPartsDelegate1(Control p);
        /// <summary>
        /// Invoked from backgroundWorker3 so that the control is added to panel1 on the UI thread.
        /// </summary>
        internal void SetParts1(Control ctx)
            {
            panel1.Controls.Add(ctx);
            }
        public delegate void SetListDelegate(Control p ,ArrayList arr);
        /// <summary>
        /// Adds all the values in one call and then ends the BeginUpdate that backgroundWorker3
        /// started, so the list repaints once. The ArrayList passed in is emptied afterwards.
        /// </summary>
        internal void SetList(Control ctx ,ArrayList collbI)
            {
            ((ListBox)ctx).Items.AddRange(collbI.ToArray());
            ((ListBox)ctx).EndUpdate();
            collbI.Clear();
            }
        public delegate void SetPartsDelegate2(Control p);
        /// <summary>
        /// Invoked from backgroundWorker3 to add labels and condition TextBoxes to panel2 on the UI
        /// thread.
        /// </summary>
        internal void SetParts2(Control ctx)
            {
            panel2.Controls.Add(ctx);
            }
        /// <summary>
        ///  描画抑止と抑止解除のメソッド
        /// </summary>
        /// <param name="s"></param>
        public delegate void ControlVisibleDelegate(bool s);
        /// <summary>
        /// txReadgo calls this with false before backgroundWorker3 adds the controls, and
        /// backgroundWorker4's completion calls it with true. Invalidate then makes panel1 paint
        /// once with everything in place.
        /// </summary>
        internal void ControlVisible(bool s)
            {
            if (!s)
                {
                //描画中断
                SendMessage(panel1.Handle, WM_SETREDRAW, Win32False ,0);
                }
            else
                {
                //描画再開
                SendMessage(panel1.Handle, WM_SETREDRAW, Win32True ,0);
                panel1.Invalidate();
                }
            // Refresh repaints the form at once in both cases.
            Refresh();
            }

        /// <summary>
        ///　グリッドコントロールクリア
        /// </summary>
        public void RemoveControls(Control hParent, List<string> ctlName)
        {
            // Each name is looked up with the string indexer. A name that is not found gives null,
            // the Dispose call then throws, and the empty catch lets the loop go on to the next
            // name.
            for (int i = 0; i < ctlName.Count; i++)
                {
                try
                    {
                    Control hCtl = hParent.Controls[ctlName[i]];
                    hParent.Controls.Remove( hCtl );
                    hCtl.Dispose(); //コントロールを破棄
                    }
                catch (Exception )
                    {
                    }
            }
            Refresh();
        }
        /// <summary>
        /// 子コントロールを全て削除
        /// </summary>
        /// <param name="hParent"></param>

        public void ClearControls(Control hParent)
        {
            // The names are collected first because removing controls while walking them by
            // position would shift the positions. Every control that backgroundWorker3 creates has
            // a distinct name, so each lookup finds one control.
            int xx = hParent.Controls.Count;
            List<string> coname = new List<string>();
            for (int x = 0; x < xx; x++)
            {
                coname.Add(hParent.Controls[x] .Name );
            }
            RemoveControls(hParent , coname);
        }
        /// <summary>
        /// 共通使用
        /// </summary>
        private void serchBoxKyotu()
            {
            //--- 検索対象テキストボックス非表示
            panel3.Top = label3.Top;
            // Parks panel3, the search box and its button, on the label3 row 450 px to the right
            // and hides it. Clearing sherchBox makes button1 do nothing until a list is entered
            // again.
            panel3.Left = label3.Left + 450 ;
            sherchBox = null;
            kensakBox.Text = "";
            panel3.Visible = false;
            }
        //============================
        // 検索・出力 処理
        // リストボックス1
        //============================
        /// <summary>
        /// 指定したリストボックスのアイテムを取得する
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="ln"></param>
        /// <param name="col"></param>
        /// <param name="buff"></param>
        public delegate void SetProgressDelegate(int p);
        /// <summary>
        /// Runs on backgroundWorker4's thread for one column. buff is that column's comma-separated
        /// values, which are sorted, optionally written to a file, and then handed to SetList on
        /// the UI thread.
        /// </summary>
        private void getchkBoxvalue(ListBox ctl,int ln,int col,string buff)
        {
            FileInfo oFile = null;
            FileStream stream = null;
            StreamWriter writer = null;
            // When 項目出力 is checked, the sorted values also go to list\<ListBox name>.txt in
            // Shift_JIS. FileMode.Create overwrites an earlier file, and backgroundWorker4 creates
            // the list folder first.
            if( checkBox1.Checked )
                {
                sjisEnc = System.Text.Encoding.GetEncoding("Shift_JIS");
                oFile = new FileInfo ("list\\" + ctl.Name + ".txt");
                stream = oFile.Open (FileMode.Create, FileAccess.Write, FileShare.Write);
                writer = new StreamWriter( stream , sjisEnc );
                }
            ArrayList coll = new ArrayList();
            // RemoveEmptyEntries drops empty values, so "a,,b" gives a and b and an empty cell
            // never becomes a list item. Duplicate values are kept.
            List<string> olist1 = new List<string>(buff.Split(new string[] {","}, StringSplitOptions.RemoveEmptyEntries));

            bool chk = true;
            string flg = "int";

            // If any single value fails int.TryParse, the whole column is treated as text, so the
            // sort is either fully numeric or fully by string. For example, "10,09,2" sorts as 2,
            // 09, 10, keeping each value as it was read, but "10,9,a" sorts as "10", "9", "a".
            foreach (string s in olist1)
            {
                int n = 0;
                chk = int.TryParse(s, out n);
                if (!chk)
                {
                    flg = "str";
                    break;
                }
            }

            // ArrayList.Sort uses the default comparer, which compares strings with the current
            // culture.
            if (flg.Equals("str"))
            {
                coll.AddRange(olist1.ToArray());
                olist1.Clear();
                coll.Sort();
            }
            else
            {
                // Int32.Parse cannot fail here because every value already passed int.TryParse. An
                // empty buff also takes this path and adds nothing.
                string[] temp = olist1.ToArray();
                olist1.Clear();

                int[] ary = Array.ConvertAll(temp, value =>
                {
                    return Int32.Parse(value);
                });
                // The texts are sorted by their values.
                Array.Sort(ary, temp);
                coll.AddRange(temp);
            }
            if (checkBox1.Checked)
                {
                // The values are joined with CRLF and get no trailing line break.
                writer.Write( string.Join( "\r\n" ,coll.ToArray()));
                writer.Close();
                stream.Dispose();
                }
            
            // SetList touches the ListBox, so it must run on the UI thread. It empties coll when
            // it is done.
            this.Invoke(new SetListDelegate(SetList), ctl ,coll);
            }
        private void ListBoxMouseUp(object sender ,System.Windows.Forms.MouseEventArgs e)
            {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                // IndexFromPoint returns -1 when the pointer is not over an item, which is why the
                // check is idx >= 0. A right click on an item deselects just that item.
                int idx = ((ListBox)sender).IndexFromPoint(e.Location);
                if (idx >= 0)
                    {
                    ((ListBox)sender).SetSelected(idx ,false);
                    }
                }
            }
        /// <summary>
        /// Holds panel2.AutoScrollPosition.X, which is zero or negative. Its absolute value is the
        /// number of pixels scrolled and corrects where panel3 is placed.
        /// </summary>
        private int scrollryo=0;
        /// <summary>
        /// The list that the panel3 search works on. It is set when the pointer enters a list and
        /// cleared by serchBoxKyotu.
        /// </summary>
        private Control sherchBox;
        /// <summary>
        /// Shows the search panel just over the list, shifted left by the horizontal scroll, and
        /// grows the list to 300 px. clerForm shrinks it back to 100.
        /// </summary>
        private void ListBoxMouseEnter(object sender ,EventArgs e)
        {
            int scl = System.Math.Abs(scrollryo);
            panel3.Visible = true;
            panel3.Top = ((ListBox)sender).Top + 8;
            panel3.Left = ((ListBox)sender).Left - scl;
            sherchBox = (ListBox)sender;
            ((ListBox)sender).Height = 300;

            //選択解除
            if (((ListBox)sender).Text.Equals(""))
            {
                // When nothing is selected, Text is empty and SelectedIndex is -1. SetSelected
                // then throws, and the catch ignores it.
                try
                {
                    ((ListBox)sender).SetSelected(((ListBox)sender).SelectedIndex, false);
                }
                catch (Exception )
                {
                }
            }
        }
        private void ListBoxMouseDown(object sender ,System.Windows.Forms.MouseEventArgs e)
        {

            panel3.Visible = true;
            panel3.Top = ((ListBox)sender).Top - 10;
            panel3.Left = ((ListBox)sender).Left;
            sherchBox = (ListBox)sender;
            ((ListBox)sender).Height = 300;
            //選択解除
            if (((ListBox)sender).Text.Equals(""))
            {
            try
            {
                ((ListBox)sender).SetSelected(((ListBox)sender).SelectedIndex, false);
            }
            catch (Exception )
            {
            }
            }
        }
        /// <summary>
        /// Only tries to clear an empty selection. The height and the search panel stay as they
        /// were until clerForm or serchBoxKyotu runs.
        /// </summary>
        private void ListBoxMouseLeave(object sender ,EventArgs e)
        {
            //選択解除
            if (((ListBox)sender).Text.Equals(""))
            {
                try
                {
                    ((ListBox)sender).SetSelected(((ListBox)sender).SelectedIndex, false);
                }
                catch (Exception )
                {
                }
            }
        }
        private void ListBoxItemCheck(object sender ,System.Windows.Forms.ItemCheckEventArgs e)
        {
            if (((CheckedListBox)sender).SelectedIndex == 0)
            {
                ((CheckedListBox)sender).SetSelected(0, false);
            }
        }
        private void CheckedListBoxItemCheck(object sender ,System.Windows.Forms.ItemCheckEventArgs e)
        {
            if (((CheckedListBox)sender).SelectedIndex == 0)
            {
                ((CheckedListBox)sender).SetSelected(0, false);
            }
        }
        private void CheckedListBoxMouseDown(object sender ,System.Windows.Forms.MouseEventArgs e)
        {
            ((CheckedListBox)sender).Height = 300;

            //選択解除
            if (((CheckedListBox)sender).Text.Equals(""))
            {
                ((CheckedListBox)sender).SetItemCheckState(0, CheckState.Unchecked);
            }
        }
        private void CheckedListBoxMouseLeave(object sender ,EventArgs e)
        {
            //選択解除
            if (((CheckedListBox)sender).Text.Equals(""))
            {
                ((CheckedListBox)sender).SetItemCheckState(0, CheckState.Unchecked);
            }
        }
        //============================
        // バックグラウンド処理 CSV出力処理
        //============================
        private void backgroundWorker1_DoWork(object sender ,DoWorkEventArgs e)
        {
            // The argument is the menu code: 1 行列 AND, 2 行列 OR, 3 行方向 AND, 4 行方向 OR. Codes 1 and 2
            // test each condition column separately, while codes 3 and 4 decide on the whole-line
            // pattern alone.
            int no = (int)e.Argument;
            string clause = "AND";
            // Number of columns with conditions. The AND prefilter requires at least this many
            // matches of patans in a line.
            int colset = col.Count;
            switch (no)
            {
                case 1:
                    clause = "AND";
                    break;
                case 2:
                    clause = "OR";
                    break;
                case 3:
                    clause = "AND";
                    break;
                case 4:
                    clause = "OR";
                    break;
            }
            sjisEnc = System.Text.Encoding.GetEncoding("Shift_JIS");
            bool chk = false;
            int cnt = 0;
            int wri = 0;
            FileStream base1 = null;
            StreamReader reader = null;
            // The input path is rebuilt from the parts that backgroundWorker2 stored. The output,
            // readfile.txt in the same directory, is overwritten on every run.
            string ipCsvFilePath = baseDir + "\\" + file2 + file3;
            FileInfo finf = new FileInfo(ipCsvFilePath);
            // ファイルオープン（FileStreamの作成）
            base1 = finf.Open(FileMode.Open, FileAccess.Read);
            reader = new StreamReader(base1, sjisEnc);
            string itCsvFilePath = baseDir + "\\readfile.txt";
            FileStream outstream = new FileStream(itCsvFilePath, FileMode.Create, FileAccess.Write);
            writer = new StreamWriter(outstream, sjisEnc);
            // Both files are closed in the finally below, also when a line or a pattern throws.
            try
            {
            string[] arr = null;
            string buff = "";
            string buff2 = "";
            wri = 0;
            // Skips inigyo lines, so the next line read is the header. If the file ends first,
            // buff is null and Split throws. The finally still closes the files, and
            // RunWorkerCompleted shows the error.
            for (int i = 0; i < inigyo; i++)
                {
                buff = reader.ReadLine();
                }
            buff = reader.ReadLine();
            arr = buff.Split(delimiterf);
            // Every output line is rejoined with tabs whatever the input delimiter was, so "a,b,c"
            // is written as "a\tb\tc".
            buff2 = string.Join("\t", arr) + "\r\n";
            writer.Write( buff2 );
            buff2 = "";

            Regex reg = null;
            Match m = null;
            // Built once from patans and used for the AND prefilter. The OR path calls the static
            // Regex.IsMatch with the same pattern.
            Regex r = new Regex(patans, RegexOptions.IgnoreCase);
            // Peek returns -1 at the end of the stream, which ends the loop.
            while (reader.Peek() > 0)
            {
                chk = false;
                buff = "";
                cnt = 0;
                arr = null;
                buff = reader.ReadLine();
                switch (clause)
                {
                    case "AND":
                    // fiterChkBool is true when all the search terms together parse as one long,
                    // which means purely numeric input. Then the 行列 item (no == 1) skips the
                    // whole-line prefilter and tests each row per column; 行方向 always takes it.
                    if (fiterChkBool == true && no == 1)
                        {
                        // With purely numeric terms and code 1, the row is split and only the
                        // per-column test decides.
                        arr = buff.Split(delimiterf);
                        if (no == 1)
                        {
                            for (int i = 0; i < col.Count; i++)
                            {
                                try
                                    {
                                    // The column's pattern must match starting at index 0 of the
                                    // cell. With (\b12\b), the cell "12-A" counts but "x 12"
                                    // matches at index 2 and does not. A cell index past the end
                                    // of arr throws, that column is skipped, and the row cannot
                                    // reach a full count.
                                    reg = new Regex(Hash["TextBox" + col[i]].ToString() ,RegexOptions.IgnoreCase);
                                    m = reg.Match(arr[col[i]]);
                                    if (m.Success && m.Index == 0)
                                    {
                                        cnt++;
                                    }
                                    // chk becomes true only once cnt equals col.Count, which means
                                    // every condition column matched its cell.
                                    if (col.Count == cnt)
                                    {
                                        chk = true;
                                    }
                                    }
                                catch (Exception)
                                    {
                                    }
                            }
                            if (chk)
                            {
                                wri = wri + 1;
                                buff2 = buff2 + string.Join("\t", arr) + "\r\n";
                            }
                            }
                        }
                        else
                        {
                        // AND prefilter: the line needs at least colset non-overlapping matches
                        // anywhere in it. With two condition columns, a line where only one term
                        // is found gives a count of 1, which is less than 2, so break leaves the
                        // switch and the row is dropped.
                        MatchCollection c = r.Matches(buff);
                        if (c.Count < colset)
                            break;
                        arr = buff.Split(delimiterf);
                        // Code 1 still checks each column after the prefilter passes, so a line
                        // counting twice through the same term does not pass unless each column
                        // matches.
                        if (no == 1)
                            {
                            for (int i = 0; i < col.Count; i++)
                                {
                                    try
                                    {
                                    reg = new Regex(Hash["TextBox" + col[i]].ToString() ,RegexOptions.IgnoreCase);
                                    m = reg.Match(arr[col[i]]);
                                    if (m.Success && m.Index == 0)
                                        {
                                        cnt++;
                                        }
                                    if (col.Count == cnt)
                                        {
                                        chk = true;
                                        }
                                    }
                                catch (Exception)
                                    {
                                    }
                                }
                            if (chk)
                                {
                                wri = wri + 1;
                                buff2 = buff2 + string.Join("\t", arr) + "\r\n";
                                }
                            }
                        else
                            {
                            // Code 3 (行方向) accepts the line on the prefilter alone, whichever
                            // columns the matches came from.
                            wri = wri + 1;
                            buff2 = buff2 + string.Join("\t", arr) + "\r\n";
                            }
                        }
                        break;
                    case "OR":
                        // OR with purely numeric terms and code 2 skips the prefilter and accepts
                        // a row as soon as one condition column matches at the start of its cell.
                        if (fiterChkBool == true && no == 2)
                            {
                        arr = buff.Split(delimiterf);
                            if (no == 2)
                        {
                            for (int i = 0; i < col.Count; i++)
                            {
                                    try
                                    {
                                    reg = new Regex(Hash["TextBox" + col[i]].ToString() ,RegexOptions.IgnoreCase);
                                    m = reg.Match(arr[col[i]]);
                                    if (m.Success && m.Index == 0)
                                    {
                                        cnt++;
                                    }
                                    if (cnt >= 1)
                                        chk = true;
                                    }
                                catch (Exception)
                                    {
                                    }
                            }
                            // No condition column matched, so break leaves the switch and the row
                            // is not written.
                            if (!chk)
                                break;
                            wri = wri + 1;
                            buff2 = buff2 + string.Join("\t", arr) + "\r\n";
                            }
                        }
                        else
                        {
                            // OR prefilter: a single match of patans anywhere in the line is
                            // enough to go on.
                            if (System.Text.RegularExpressions.Regex.IsMatch(buff, patans, RegexOptions.IgnoreCase) == false)
                                break;

                            arr = buff.Split(delimiterf);
                            // Code 2 still needs one condition column to match at the start of its
                            // cell. Code 4 accepts the line on the prefilter alone.
                            if (no == 2)
                                {
                                for (int i = 0; i < col.Count; i++)
                                    {
                                    try
                                    {
                                        reg = new Regex(Hash["TextBox" + col[i]].ToString(), RegexOptions.IgnoreCase);
                                        m = reg.Match(arr[col[i]]);
                                        if (m.Success && m.Index == 0)
                                            {
                                            cnt++;
                                            }
                                        if (cnt >= 1)
                                            chk = true;
                                        }
                                    catch (Exception )
                                        {
                                        }
                                    }
                                if (!chk)
                                    break;
                                wri = wri + 1;
                                buff2 = buff2 + string.Join("\t", arr) + "\r\n";
                                }
                            else
                                {
                                wri = wri + 1;
                                buff2 = buff2 + string.Join("\t", arr) + "\r\n";
                                }
                            }
                        break;
                    }
                // Accepted rows are buffered and flushed every 50, so the buffer never holds more
                // than 50 rows.
                if (wri >= 50)
                    {
                    writer.Write(buff2);
                    wri = 0;
                    buff2 = "";
                    }
            }
            // WriteLine writes the rest of the buffer plus one more line break. Because every row
            // already ends in CRLF, the file ends with an empty line.
            writer.WriteLine(buff2);
            buff2 = "";
            }
            finally
            {
                // Runs on success and on failure alike. The reader is closed before its
                // FileStream, and the field writer is closed before its stream.
                reader.Close();
                reader.Dispose();
                base1.Close();
                base1.Dispose();
                writer.Close();
                outstream.Dispose();
            }
        }
        /// <summary>
        /// Hides the loading picture and reports completion, or the exception that DoWork raised.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender ,RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Hides PictureBox1. Any exception from the message handling below is swallowed by
                // the outer catch.
                this.Invoke(new SetLoadingDelegate(loading), false ,1);
                if (e.Error != null)
                {
                    System.Windows.Forms.MessageBox.Show(e.Error.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                System.Windows.Forms.MessageBox.Show("作成しました", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            catch (Exception )
            {
            }
        }
        private void Form1_Load(System.Object sender ,System.EventArgs e)
        {
            // "0" means no columns are loaded. clerForm, 条件クリア and filterSet check for it before
            // looking up controls.
            labelColSu.Text = "0";
            //製品認証入力チェック
            Class1 ob1 = new Class1();
            // When Class1.texRead(0) equals psNo(), the title says 製品版 and button2 is hidden.
            // Otherwise the title says 評価版, and backgroundWorker2 checks that word in this.Text to
            // limit the columns.
            string psno1 = ob1.psNo();
            string psno2 = ob1.texRead(0);
            if (psno2.Equals(psno1))
                {
                this.Text = "Tx_reader_製品版";
                button2.Visible = false;
                }
            else
                {
                this.Text = "Tx_reader_評価版";
                button2.Visible = true;
                }
            //========================
            // 空きメモリ量でGCの切替
            //========================
            MEMORY_STATUS memoryStatus = new MEMORY_STATUS();
            // GlobalMemoryStatus requires the size of the block in its first field before the
            // call.
            memoryStatus.MemLength = Marshal.SizeOf(memoryStatus);
            GlobalMemoryStatus(ref memoryStatus);
            // Divides by 1000 twice, so the threshold is about 2000 MB of free physical memory.
            // For example, 3,000,000,000 bytes gives 3000, so GCflg is 0. The sizes are SIZE_T, as
            // wide as a pointer.
            if ((memoryStatus.nowActiMem.ToUInt64() / 1000 / 1000) >= 2000)
                {
                GCflg = 0;
                }
            else
                {
                GCflg = 1;
                }
            backgroundWorker1.WorkerSupportsCancellation = true;
            backgroundWorker2.WorkerSupportsCancellation = true;
            backgroundWorker3.WorkerSupportsCancellation = true;
            Class1 ob3 = new Class1();
            // Restores the base row number that 保存 stored through initexWrite.
            textRow.Text = ob3.initexRead(0);
        }
        //============================
        // 解除処理
        //============================
        /// <summary>
        /// 右クリック削除・グリッドコントロールからデータ取得可処理
        /// </summary>
        /// <param name="sw"></param>
        private void clerForm(bool sw)
        {
            // Nothing to close when no columns exist.
            if (labelColSu.Text.Equals("0"))
                return;
            string rw = "";
            // c is the highest column index, so the loop includes it.
            for (int c = int.Parse(labelColSu.Text), i = 0; i <= c; i++)
            {
                rw = "";
                try
                {
                    Control parentCtl1 = panel1.Controls["chkListB" + i];
                    // sw true, from a click on panel1, copies the selected values into the
                    // column's TextBox. sw false, from the menu clicks, only closes the lists.
                    // Both paths shrink each list to 100 px, clear its selection and hide the
                    // search panel.
                    if (sw == true) {
                       foreach (var str1 in ((ListBox)parentCtl1).SelectedItems)
                            {
                            rw = rw + str1.ToString() + "\r\n";
                            }
                       Control parentCtl2 = panel2.Controls["TextBox" + i];
                        //末尾の改行を消す
                        rw = System.Text.RegularExpressions.Regex.Replace(rw, @"[\r\n]+$", "");
                        if (!rw.Equals(""))
                            {
                            // New values are added after a line break, so existing conditions are
                            // kept. For example "A" plus the selections B and C becomes
                            // "A\r\nB\r\nC". Duplicates are not removed.
                            if (!parentCtl2.Text.Equals(""))
                                {
                                parentCtl2.Text = parentCtl2.Text + "\r\n" + rw;
                                }
                            else
                                {
                                parentCtl2.Text = rw;
                                }
                            }
                        }
                    
                    ((ListBox)parentCtl1).Height = 100;
                    ((ListBox)parentCtl1).ClearSelected();
                    serchBoxKyotu();
                    
                    }
                catch (Exception )
                    {
                    }
                }

            }
        /// <summary>
        /// Commits the current list selections into the condition TextBoxes.
        /// </summary>
        private void panel1_Click(System.Object sender ,System.EventArgs e)
        {
            clerForm(true);
        }
        private void panel1_Scroll(object sender, ScrollEventArgs e)
        {

            // Keeps panel2's horizontal scroll position equal to panel1's.
            panel2.HorizontalScroll.Value = panel1.HorizontalScroll.Value;
        }
        private void panel2_Scroll(object sender, ScrollEventArgs e)
        { 
            // panel1 is AutoSize rather than scrolled, so it is shifted left by the scroll amount
            // to keep each list above its TextBox. scrollryo keeps the position for placing the
            // search panel.
            scrollryo = panel2.AutoScrollPosition.X;
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                panel1.Left = -e.NewValue;
            }
        }
        //============================
        // バックグラウンド処理 txt解析
        //============================
        private void backgroundWorker2_DoWork(System.Object sender ,System.ComponentModel.DoWorkEventArgs e)
            {
            // These fields must be set here because backgroundWorker1 rebuilds the input path from
            // baseDir, file2 and file3.
            string ipCsvFilePath = filelabel.Text;
            this.file1 = System.IO.Path.GetFileName(appPath);
            this.baseDir = System.IO.Path.GetDirectoryName(ipCsvFilePath);
            this.file2 = System.IO.Path.GetFileNameWithoutExtension(ipCsvFilePath);
            this.file3 = System.IO.Path.GetExtension(ipCsvFilePath);
           
            int inum = 0;
             inigyo = 0;
            // "3" gives inigyo 2, so two lines are skipped. Empty or non-numeric text gives 0. "0"
            // gives -1, and the skip loop in backgroundWorker1 then skips nothing.
            bool flg = int.TryParse(textRow.Text, out inum);
            if (!flg)
                inigyo = 0;
            else
                inigyo = inum - 1;
            // A result of 0 returns early, leaving labelColSu, delimiterf and gFlds as they were.
            // The completion handler still starts the next stage.
            baseCnt = maintx.TtexRead(inigyo, baseDir + "\\" + file2 + file3);
            if (baseCnt == 0)
                return;
            // Highest column index. Five columns give 4, and the trial edition limits it to 2.
            int alen = maintx.globalen - 1;
            // The trial edition shows only columns 0 to 2, so at most three columns. The label is
            // set on the UI thread.
            if (this.Text.IndexOf("評価版") >= 0)
                this.Invoke(new Action(() => labelColSu.Text = $"{Math.Min(2, alen)}"));
            else
                this.Invoke(new Action(() => labelColSu.Text = $"{alen}"));

            //デリイミタ-
            delimiterf = maintx.delimiter;
            System.Windows.Forms.MessageBox.Show("text読込み済", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Question);
            // Header field names, split from maintx.globalFld with the delimiter.
            // backgroundWorker3 uses gFlds[b] as each column's label.
            gFlds = maintx.globalFld.Split(delimiterf);
            }
        private void backgroundWorker2_RunWorkerCompleted(System.Object sender ,System.ComponentModel.RunWorkerCompletedEventArgs e)
            {
                // Continues the chain on the UI thread after the read.
                txReadgo();
            }
        private void txReadgo()
            {
            // The highest column index is the progress maximum. backgroundWorker4 reports 0 up to
            // that index, so the last report fills the bar.
            int ct = int.Parse(labelColSu.Text);
            InitProgress(ct);
            // Stops panel1 painting until backgroundWorker4's completion turns it back on.
            this.Invoke(new ControlVisibleDelegate(ControlVisible) ,false);
            backgroundWorker3.WorkerReportsProgress = true;
            backgroundWorker3.RunWorkerAsync();
            }
        private delegate void SetProgressVisibleDelegate(bool Value);
        /// <summary>
        /// プログレスバー表示設定
        /// </summary>
        /// <param name="mode"></param>
        public void ProgressVisible(bool mode)
            {
            ProgressBar1.Visible = mode;
            }
        /// <summary>
        /// プログレスバー初期値設定
        /// </summary>
        /// <param name="max"></param>
        public void InitProgress(int max)
            {
            // Setting Maximum and then Value to 0 keeps Value inside the new range.
            ProgressBar1.Minimum = 0;
            ProgressBar1.Maximum = max;
            ProgressBar1.Value = 0;
            
            }
    /// <summary>
    ///  プログレスバー上げ
    /// </summary>
    /// <param name="upcnt"></param>
    internal void SetProgress(
          int upcnt)
        {
        ProgressBar1.Value = upcnt;
        }

    //==========================
    // メニューバーテキスト読込みクリック
    //==========================
    private void ファイル読込ToolStripMenuItem_Click(System.Object sender ,System.EventArgs e)
            {

            // Any existing column controls are cleared and labelColSu is reset before a new read.
            int objcnt = 0;
            foreach (Control c in panel1.Controls)
            {
                objcnt = objcnt + 1;
            }
            if (objcnt > 0) {
                ClearControls(panel1);
                ClearControls(panel2);
                labelColSu.Text = "0";
                }
            ForceGarbageCollection();
            // 実行中なら戻る
            if (backgroundWorker1.IsBusy )
                return;
            if (backgroundWorker2.IsBusy)
                return;
            if (backgroundWorker3.IsBusy)
                return;
            if (backgroundWorker4.IsBusy)
                return;

            this.Invoke(new SetProgressVisibleDelegate(ProgressVisible) ,true);
            this.Invoke(new SetLoadingDelegate(loading), true,0);
            // filelabel is disabled, so drag and drop is the only way its text is set.
            if (filelabel.Text.Equals(""))
                {
                System.Windows.Forms.MessageBox.Show("ファイルのパスが不正です。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
                }
            // backgroundWorker2's completion starts backgroundWorker3, and its completion starts
            // backgroundWorker4.
            backgroundWorker2.WorkerReportsProgress = true;
            // 非同期処理を開始する
            backgroundWorker2.RunWorkerAsync();

        }

        private void 保存ToolStripMenuItem_Click(System.Object sender ,System.EventArgs e)
        {
            Class1 ob3 = new Class1();
            string baseRow = textRow.Text;
            // An empty box is saved as "1". Form1_Load reads the value back into textRow.
            if (textRow.Text.Equals(""))
                baseRow = "1";
            ob3.initexWrite(baseRow);
            System.Windows.Forms.MessageBox.Show( "保存内容「" + baseRow + "」行で保存しました。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        private void Form1_DragDrop(object sender ,DragEventArgs e)
            {
            // Only the first dropped path is used. The loop breaks after it.
            string[] fpath = (string[])e.Data.GetData(DataFormats.FileDrop ,false);
            for (int i = 0; i < fpath.Length; i++)
                {
                //ドロップした1番目をテキストボックスに設定
                filelabel.Text = fpath[i];
                break;
                }

            // The previous file's lists and TextBoxes are removed so they are not mixed with the
            // new file.
            ClearControls(panel1);
            ClearControls(panel2);
            // The old columns are gone until the new file is read.
            labelColSu.Text = "0";
            System.Windows.Forms.MessageBox.Show("ファイル:「" + filelabel.Text + "」をセットしました。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        private void Form1_DragEnter(object sender ,DragEventArgs e)
            {
            // Only file drops are accepted. Any other data shows the no-drop cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                e.Effect = DragDropEffects.All;
                }
            else
                {
                e.Effect = DragDropEffects.None;
                }
            }

        //============================
        // 条件クリア処理
        //============================
        private void 条件クリアToolStripMenuItem_Click(System.Object sender ,System.EventArgs e)
        {
            // 実行中なら戻る
            if (backgroundWorker1.IsBusy )
                return;
            if (backgroundWorker2.IsBusy)
                return;
            if (backgroundWorker3.IsBusy)
                return;
            if (backgroundWorker4.IsBusy)
                return;
            // The workers read labelColSu and the controls, so nothing is cleared while any of
            // them runs.
            int ct = int.Parse(labelColSu.Text);
            if (ct == 0)
            {
                System.Windows.Forms.MessageBox.Show("項目リストがありません。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Deselects every item in each list and empties each condition TextBox, column 0 to
            // the highest index.
            for (int i = 0; i <= ct ; i++)
            {
                Control parentCtl1 = panel1.Controls["chkListB" + i];
                Control parentCtl2 = panel2.Controls["TextBox" + i];
                if (((ListBox)parentCtl1).SelectedItems.Count != 0)
                {
                    for (int c = 0; c <(((ListBox)parentCtl1 ).Items.Count ) ; c++)
                        {
                            //選択解除
                            ((ListBox)parentCtl1).SetSelected(c, false);
                        }
                    }
                ((TextBox)parentCtl2).Text = "";
                }
        }

        private void textRow_KeyPress(System.Object sender ,System.Windows.Forms.KeyPressEventArgs e)
        {
            // Allows only digits and backspace. A base row of 0 skips no lines, as 1 does.
            if (e.KeyChar < '0' || '9' < e.KeyChar)
                {
                // '\b' is backspace, so deleting still works while every other key is rejected.
                if (e.KeyChar != '\b')
                    {
                    e.Handled = true;
                    }
                }
        }
        //============================
        // バックグラウンド処理 リスト化処理
        //============================
        public string[] gFlds;
        public int machCnt = 0;
        public bool fiterChkBool;

        /// <summary>
        /// Takes the stbl entry at position 1 and measures each cell's Shift_JIS byte count as that
        /// column's width. It then creates the four controls of each column and adds them on the UI
        /// thread.
        /// </summary>
        private void backgroundWorker3_DoWork(object sender ,DoWorkEventArgs e)
        {
            int k = 0;
            int i = 0;
            string sstr = "";
            foreach (string[] parts in maintx.stbl)
            {
                if (k == 1)
                {
                    foreach (string ppp in parts)
                    {
                        
                        //文字カウント
                        byte[] sjisBytes = Encoding.GetEncoding("Shift_JIS").GetBytes(ppp);
                        // A full-width character counts as two bytes here. For example a
                        // three-character kanji value gives 6 bytes, which is raised to 15, while
                        // a 20-byte value gives 20 and a list 200 px wide.
                        int cnbt = sjisBytes.Length;
                        //改行追加した文15文字以下だと横スクロールバーがバグるので15文字以下 16文字
                        if (cnbt <= 15)
                            cnbt = 15;

                        if (i > 0)
                        {
                            sstr = sstr + "," + cnbt + "";
                        }
                        else
                        {
                            sstr = sstr + cnbt + "";
                        }
                        i = i + 1;
                    }
                    break;
                }
                k = k + 1;
            }
            //列ごとの幅 (Shift_JIS のバイト数)
            string[] colWidth = sstr.Split(',');

            //クリップデータを解放する
            maintx.stbl.Clear();

            // lepx is the running left edge. Labels sit at y 5, and lists and TextBoxes at y 24 (7
            // + 17).
            int lepx = 5;
            int lepy = 5;
            int lepy2 = 7 + 17 * 1;
            // A column that the first data row does not reach takes the least width, 15.
            for (int b = 0; b <= int.Parse(labelColSu.Text); b++)
            {
                try
                {
                    // ct is the column width in bytes. Each byte becomes 10 px of control width.
                    int ct = (b < colWidth.Length) ? int.Parse(colWidth[b]) : 15;
                    //op1ラベル作成
                    Label obl1 = new Label();
                    // clerForm, filterSet and backgroundWorker4 find the controls by these names
                    // ("p1label", "chkListB", "p2label", "TextBox" plus the column index), so the
                    // names and the index must stay in step.
                    obl1.Name = "p1label" + b; //下に続く処理でオブジェクトの特定に利用できる
                    obl1.AutoSize = true;
                    obl1.Location = new System.Drawing.Point(lepx , lepy);//アプリケーション中で表示する場所を指定
                    // When the header has fewer fields than b, this throws and the catch skips the
                    // whole column, so none of its four controls are created.
                    obl1.Text = gFlds[b] ;
                    obl1.ForeColor = Color.MidnightBlue;//件名ラベルの文字色
                    this.Invoke(new SetPartsDelegate1(SetParts1), obl1);
                    //生成時はformにaddされないのでオブジェクトの作成後に type formのメソッドでaddする

                    //op2リストボックス作成
                    ListBox op1 = new ListBox();
                    op1.Name = "chkListB" + b; //下に続く処理でオブジェクトの特定に利用できる
                    op1.Top = lepy2;//アプリケーション中で表示する場所を指定
                    op1.Left = lepx;//アプリケーション中で表示する場所を指定
                    op1.Height = 100;
                    op1.Width = ct * 10;//
                    op1.HorizontalScrollbar = true;
                    // Allows selecting several values with Shift and Ctrl.
                    op1.SelectionMode = SelectionMode.MultiExtended;
                    //複数行選択

                    //マウスの右ボタンイベント
                    op1.MouseUp += new System.Windows.Forms.MouseEventHandler(ListBoxMouseUp);

                    //おいた
                    op1.MouseEnter += new System.EventHandler(ListBoxMouseEnter);
                    //離れた
                    op1.MouseLeave += new System.EventHandler(ListBoxMouseLeave);

                    // BeginUpdate is ended in SetList, once backgroundWorker4 has put the
                    // values in.
                    op1.BeginUpdate();

                    this.Invoke(new SetPartsDelegate1(SetParts1) ,op1);

                    //op2ラベル作成
                    Label obl2 = new Label();
                    obl2.Name = "p2label" + b; //下に続く処理でオブジェクトの特定に利用できる
                    obl2.AutoSize = true;
                    obl2.Location = new System.Drawing.Point(lepx , lepy);//アプリケーション中で表示する場所を指定
                    obl2.Text = gFlds[b] ;
                    obl2.ForeColor = System.Drawing.Color.WhiteSmoke;//件名ラベルの文字色
                    this.Invoke(new SetPartsDelegate2(SetParts2) ,obl2);

                    TextBox tc = new TextBox();
                    tc.Name = "TextBox" + b; //下に続く処理でオブジェクトの特定に利用できる
                    tc.Top = lepy2;//アプリケーション中で表示する場所を指定
                    tc.Left = lepx;//アプリケーション中で表示する場所を指定
                    tc.Height = 60;
                    tc.Width = ct * 10;//
                    tc.Multiline = true;  //複数行
                    tc.AcceptsReturn = true;  //Enterキーで改行
                    tc.WordWrap = false;  //折り返しをしない
                    tc.ScrollBars = ScrollBars.Vertical;  //垂直スクロールバーを表示

                    this.Invoke(new SetPartsDelegate2(SetParts2) ,tc);

                    // Each column starts 2 px after the previous one. Widths of 15 and 20 bytes
                    // put the lefts at 5, 157 and 359.
                    lepx = lepx + ct * 10 + 2;
                }
                catch (Exception )
                {
                }
            }
        }
        /// <summary>
        /// 終了処理
        /// </summary>
        private void backgroundWorker3_RunWorkerCompleted(object sender ,RunWorkerCompletedEventArgs e)
            {
            backgroundListValueInToGO();
            }
        private void backgroundListValueInToGO()
            {
            // 非同期処理を開始する
            backgroundWorker4.WorkerReportsProgress = true;
            // Fills the lists now that backgroundWorker3 has created them.
            backgroundWorker4.RunWorkerAsync();
            }
        private void backgroundWorker4_RunWorkerCompleted(object sender ,RunWorkerCompletedEventArgs e)
        {
            // Resets and hides the progress bar, clears the loading text, and shows the row count.
            this.Invoke(new SetProgressDelegate(SetProgress), 0);
            ProgressBar1.Visible = false;
            this.Invoke(new SetLoadingDelegate(loading), false,0);
            labelComent.Text = "読込みデータ行数は " + baseCnt.ToString() + " です。";
            // Turns panel1 painting back on after ControlVisible(false) in txReadgo.
            this.Invoke(new ControlVisibleDelegate(ControlVisible) ,true);

            if (checkBox1.Checked)
                {
                System.Windows.Forms.MessageBox.Show("フィルター項目出力しました。", "メッセージ");
                }
            ForceGarbageCollection();
            System.Windows.Forms.MessageBox.Show("画面作成完了", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Question);

            }

        private void backgroundWorker4_DoWork(object sender ,DoWorkEventArgs e)
        {
            if (checkBox1.Checked)
                {
                // The list folder is resolved against the current directory.
                if (!System.IO.Directory.Exists("list"))
                    {
                    System.IO.DirectoryInfo di = new System.IO.DirectoryInfo("list");
                    di.Create();
                    }
                }
            int colCnt = int.Parse(labelColSu.Text);
            for (int i = 0; i <= colCnt; i++)
                {
                Control parentCtl1 = panel1.Controls["chkListB" + i ];
                    if (parentCtl1 != null)
                        {
                        string ccc = "";
                        string[] kugr = null;
                        // Builds "A" plus the index as three digits plus "_": 7 gives "A007_" and
                        // 42 gives "A042_". An index of 1000 or more falls to the default case and
                        // gives "A001000_".
                        switch (i.ToString ().Length)
                        {
                            case 3:
                                ccc = "A";
                                break;
                            case 2:
                                ccc = "A0";
                                break;
                            default:
                                ccc = "A00";
                                break;
                            }
                       
                        string filedef = ccc + i + "_";
                        kugr = new string[] { filedef };

                        ccc = "";
                        //csv区切り文字分叉
                        string[] fldPoint2 = maintx.kgArray[i].Split(kugr, StringSplitOptions.RemoveEmptyEntries);
                        ccc = string.Join("", fldPoint2);
                        //値の抽出
                        System.Array.Clear(maintx.kgArray, i, 1);
                        getchkBoxvalue((ListBox)parentCtl1, colCnt, i, ccc);
                        }
                // Reports progress after every column index, including one whose list was not
                // found.
                this.Invoke(new SetProgressDelegate(SetProgress), i);

            }
        }

        private void filelabel_TextChanged(object sender, EventArgs e)
        {
            // Keeps the caret at the end, so the file name end of a long right-aligned path stays
            // in view.
            filelabel.SelectionStart = filelabel.Text.Length;
        }

        private void Form1_Resize(System.Object sender ,System.EventArgs e)
        {
            // Keeps panel2 146 px and label3 and PictureBox1 24 px above the bottom edge, and fits
            // their width to the form with a 24 px margin.
            panel2.Width = this.ClientRectangle.Width - 24;
            panel2.Top = this.ClientRectangle.Bottom - 146;
            label3.Width = this.ClientRectangle.Width - 24;
            label3.Top = this.ClientRectangle.Bottom - 24;
            PictureBox1.Top = this.ClientRectangle.Bottom - 24;

            serchBoxKyotu();
        }
        /// <summary>
        /// Turns CRLF into LF so that filterSet can split on '\n', and escapes parentheses so they
        /// match literally, for example "(株)" becomes "\(株\)". Other characters such as . or * stay
        /// regex syntax.
        /// </summary>
        private string replaseStr(string s)
        {
            string rt = "";
            rt = s.Replace("\r\n", "\n");
            rt = rt.Replace("(", @"\(");
            rt = rt.Replace(")", @"\)");
            return rt;

        }
        //============================
        // 検索条件設定
        //============================
        private bool filterSet()
        {
            // Rebuilds col, Hash, patans and fiterChkBool from the condition TextBoxes. It returns
            // false with a message when no columns exist or no condition was entered.
            bool rst = true;
            ForceGarbageCollection();
            machCnt = 0;
            col = new List<int>();
            Hash = new Hashtable();
            int rll = 0;
            string tmp = "";
            fiterStrChk = "";
            int c = int.Parse(labelColSu.Text);
                if (c <= 0)
                {
                    rst = false;
                    System.Windows.Forms.MessageBox.Show("抽出条件が読込まれていません!", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return rst;
                }
                string sk = @"\b";
                string ek = @"\b";
                for (int i = 0; i <= c; i++)
            {
            Control p2 = panel2.Controls["TextBox" + i];
            // Only CR and LF are trimmed for this test, so a box holding just spaces still counts
            // as a condition.
            if (p2.Text.Trim('\r', '\n').Length > 0)
            {
                col .Add(i);
                string s = replaseStr(p2.Text);
                // Empty lines, such as one left by a last Enter, are no condition.
                string[] cargo = s.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    // The lines are joined with no separator only for the numeric check below. For
                    // example, "12" and "34" become "1234", which parses, so the 行列 items skip
                    // the whole-line prefilter.
                    fiterStrChk += string.Join( "" ,cargo);
                string trs = "";
                for (int b = 0; b < cargo.Length; b++)
                {
                    string itm = cargo[b];
                    sk = "";
                    ek = "";
                    long cn2 = 0;
                    bool dnm = false;
                    // Each line becomes a whole-word pattern: "abc" and "12" become \babc\b and
                    // \b12\b. A negative number gets its minus escaped and no leading \b, so "-5"
                    // becomes \-5\b. The lines of one box are joined with |.
                    dnm = long.TryParse(itm, out cn2);
                    if (dnm == false)
                    {
                        sk = @"\b";
                        ek = @"\b";
                    }
                    else 
                    {
                            if (cn2 < 0)
                            {
                                itm = itm.Replace("-", @"\-");
                                sk = "";
                                ek = @"\b";
                            }
                            else
                            {
                                sk = @"\b";
                                ek = @"\b";
                            }
		            
                    }
                    
                    //ハッシュテーブルのねらいに切替え
                    if (b == 0)
                    {
                        trs = sk  + itm + ek;
                    }
                    else
                    {
                            trs = trs + "|"+ sk  + itm + ek;
                    }
                }

                        //ハッシュテーブル 比較検索用
                        Hash["TextBox" + i] = "(" + trs + ")";

                        //ハッシュテーブル pattan用
                if (rll == 0)
                {
                    // tmp gathers every column's alternatives. Column 0 holding "a" and column 2
                    // holding "5" give the patans value (\ba\b|\b5\b).
                    tmp = trs ;
                }
                    else
                    {
                        tmp = tmp + "|" + trs;
                        }
            rll = rll + 1;
        }
    }
            long cn = 0;
            // A joined string too long for a long fails to parse, so false is set. For example
            // "1234567890" twice is 20 digits, which is past the 19-digit maximum, and the
            // prefilter is then used.
            fiterChkBool = long.TryParse(fiterStrChk, out cn);
            if (tmp.Equals(""))
                {
                rst = false;
                System.Windows.Forms.MessageBox.Show("検索条件がありません");
                return rst;
                }
            //括弧くくり
            patans = "(" + tmp + ")";
            // Shows PictureBox1 for the run. backgroundWorker1's completion hides it.
            this.Invoke(new SetLoadingDelegate(loading), true,1);
            return rst;
        }
        //============================
        // バックグラウンド処理 CSV出力処理
        //============================
        private void テキスト書出しAND条件ToolStripMenuItem_Click(object sender ,EventArgs e)
        {
            // 実行中なら戻る
            if (backgroundWorker1.IsBusy)
            {
                System.Windows.Forms.MessageBox.Show("前回のテキスト検索&出力処理が実行中です。", "警告", MessageBoxButtons.OK ,MessageBoxIcon.Error);
                return;
            }
            bool rst = false;
            rst = filterSet();
            if (!rst)
            {
                return;
            }
            this.Invoke(new SetLoadingDelegate(loading), true,1);
            // 非同期処理を開始する
            backgroundWorker1.WorkerReportsProgress = true;
            // Code 1: 行列 AND, which prefilters the line and then checks every condition column.
            backgroundWorker1.RunWorkerAsync(1);
        }
        private void テキスト書出しOR条件ToolStripMenuItem_Click(object sender ,EventArgs e)
        {
            // 実行中なら戻る
            if (backgroundWorker1.IsBusy)
            {
                System.Windows.Forms.MessageBox.Show("前回のテキスト検索&出力処理が実行中です。", "警告", MessageBoxButtons.OK ,MessageBoxIcon.Error);
                return;
            }
            bool rst = false;
            rst = filterSet();
            if (!rst)
            {
                return;
            }
            // 非同期処理を開始する
            backgroundWorker1.WorkerReportsProgress = true;
            // Code 2: 行列 OR, which needs one condition column to match.
            backgroundWorker1.RunWorkerAsync(2);
        }
        private void テキスト書出しAND条件ToolStripMenuItem1_Click(object sender ,EventArgs e)
        {
            // 実行中なら戻る
            if (backgroundWorker1.IsBusy)
            {
                System.Windows.Forms.MessageBox.Show("前回のテキスト検索&出力処理が実行中です。", "警告", MessageBoxButtons.OK ,MessageBoxIcon.Error);
                return;
            }
            bool rst = false;
            rst = filterSet();
            if (!rst)
            {
                return;
            }
            // 非同期処理を開始する
            backgroundWorker1.WorkerReportsProgress = true;
            // Code 3: 行方向 AND, which decides on the whole-line match count alone.
            backgroundWorker1.RunWorkerAsync(3);
        }
        private void 検索出力行方向OR条件ToolStripMenuItem_Click(object sender ,EventArgs e)
        {
            // 実行中なら戻る
            if (backgroundWorker1.IsBusy)
            {
                System.Windows.Forms.MessageBox.Show("前回のテキスト検索&出力処理が実行中です。", "警告", MessageBoxButtons.OK ,MessageBoxIcon.Error);
                return;
            }
            bool rst = false;
            rst = filterSet();
            if (!rst)
            {
                return;
            }
            // 非同期処理を開始する
            backgroundWorker1.WorkerReportsProgress = true;
            // Code 4: 行方向 OR, which needs one match anywhere in the line.
            backgroundWorker1.RunWorkerAsync(4);
        }
        private void button2_Click(object sender ,EventArgs e)
        {
            //製品認証チェック version2

            Form2 Frm = new Form2();
            // Shown modal over this form and disposed once it closes. button2 is visible only in
            // the trial edition.
            Frm.ShowDialog((IWin32Window)this);
            Frm.Dispose();
        }

        private void pictureBox3_Click(object sender ,EventArgs e)
        {
            //helpファイル
            try
            {
            // help.chm is resolved against the current directory. WaitForInputIdle lets the help
            // window exist before MoveWindow places it, and any failure, such as a missing file,
            // is shown in a message box.
            System.Diagnostics.Process pp = System.Diagnostics.Process.Start("help.chm");
            pp.WaitForInputIdle();
            MoveWindow(pp.MainWindowHandle, 100, 100, 500, 400, Win32True);
        }
        catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK ,MessageBoxIcon.Error);
            }
        }

        private void button1_Click(object sender ,EventArgs e)
        {
            //検索処理 setselected false
            //検索一致カウント
            if (sherchBox == null)
                return;
            // Finds the first item that contains the search text, comparing with the current
            // culture and ignoring width, so full-width "ＡＢ" matches "AB". Only that item is
            // selected. An empty search text is found at index 0, so the first item is selected.
            CompareInfo compare = CultureInfo.CurrentCulture.CompareInfo;
            ((ListBox)sherchBox).ClearSelected ();
            string serchIf = kensakBox.Text;
            bool sobj = false;
            for (int i = 0 ; i < ((ListBox)sherchBox).Items.Count; i++)
                {
                if (compare.IndexOf(((ListBox)sherchBox).Items[i].ToString(), serchIf, CompareOptions.IgnoreWidth) >= 0)
                    {
                    sobj = true;
                    ((ListBox)sherchBox).SetSelected(i ,true);
                    break;
                    }
                }
            if (!sobj)
                {
                System.Windows.Forms.MessageBox.Show("Item not found.");
                }
        }

        private void kensakBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same search as the button.
            if (e.KeyCode == Keys.Enter)
            {
                button1.PerformClick();
            }
        }

        /// <summary>
        /// Opening this menu closes any expanded list without copying its selections.
        /// </summary>
        private void toolStripMenuItem1_Click(System.Object sender ,System.EventArgs e)
        {
            //メニューのファイル操作からクリック
            clerForm(false);
        }

        private void データ操作ToolStripMenuItem_Click(System.Object sender ,System.EventArgs e)
        {
            // Closes the expanded lists without copying their selections.
            clerForm(false);
        }
        private void toolStripMenuItem2_Click(System.Object sender ,System.EventArgs e)
        {
            // Closes the expanded lists without copying their selections, as the other menu
            // headers do.
            clerForm(false);
        }
    }
}
