/*
 * Reads a Shift_JIS delimited text file into a header row and split data rows, and gathers the
 * distinct values of each column as prefixed keys. It also keeps two one-value text files in the
 * working folder and derives a number from the machine name. TtexRead first resets every public
 * field, so after a call they describe only the latest read, even when it returns 0 early.
 * initexRead and texRead both go through lineRead, which returns "" for a missing file or line.
 * Form2 compares psNo against typed input and saves the match with texWrite.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace TxtCsvSerchCOM
    {
    /// <summary>
    /// テキスト読込み・基準行番号・製品番号の処理
    /// </summary>
    public class Class1
        {
        // 基準行番号と製品番号の保存先 (作業フォルダ)
        private const string iniFile = "initex.txt";
        /// <summary>
        /// Both names are relative, so reads and writes resolve against the process's current
        /// directory. The test Driver relies on this by switching to a fresh temporary folder.
        /// </summary>
        private const string texFile = "tex.txt";

        public string globalFld = "";       //見出し行
        public char delimiter = ',';        //区切り文字
        public int globalen = 0;            //見出しの項目数
        public string[] kgArray = new string[0];    //列ごとの値 "A000_値," の連結
        public List<string[]> stbl = new List<string[]>();  //分割済みの見出しとデータ行

        /// <summary>
        /// skip 行を読み飛ばし、次の行を見出しとしてデータ行を読込む。データ行数を返す。
        /// </summary>
        public int TtexRead(int skip, string path)
            {
            globalFld = "";
            delimiter = ',';
            globalen = 0;
            kgArray = new string[0];
            stbl = new List<string[]>();
            // One set serves all columns, but each key carries its column index. Duplicates are
            // therefore dropped only within a column: "pear" twice in column 0 yields "A000_pear"
            // once.
            HashSet<string> seen = new HashSet<string>();
            int cnt = 0;
            using (StreamReader reader = new StreamReader(path, Encoding.GetEncoding("Shift_JIS")))
                {
                // If the file ends while skipping, the method returns 0 with the fields already
                // reset and no header recorded.
                for (int i = 0; i < skip; i++)
                    {
                    if (reader.ReadLine() == null)
                        return 0;
                    }
                string buff = reader.ReadLine();
                if (buff == null)
                    return 0;
                globalFld = buff;
                // A single tab anywhere in the header makes the whole file tab-delimited, even if
                // it also has commas. For example "a,z\tb\tc" gives three columns: "a,z", "b" and
                // "c".
                delimiter = buff.IndexOf('\t') >= 0 ? '\t' : ',';
                string[] head = buff.Split(delimiter);
                globalen = head.Length;
                kgArray = new string[globalen];
                for (int i = 0; i < globalen; i++)
                    {
                    kgArray[i] = "";
                    }
                stbl.Add(head);
                while ((buff = reader.ReadLine()) != null)
                    {
                    string[] arr = buff.Split(delimiter);
                    // Fields beyond the header's count stay in stbl but get no key. A row shorter
                    // than the header fills only its own columns.
                    for (int i = 0; i < arr.Length && i < globalen; i++)
                        {
                        // For column 1 with value "12" the key is "A001_12". Each key is appended
                        // with a trailing comma, so kgArray[1] grows like "A001_12,A001_09,".
                        string key = "A" + i.ToString("000") + "_" + arr[i];
                        if (seen.Add(key))
                            {
                            kgArray[i] = kgArray[i] + key + ",";
                            }
                        }
                    // stbl[0] is the header, so data row k sits at stbl[k], and cnt counts data
                    // rows only.
                    stbl.Add(arr);
                    cnt++;
                    }
                }
            return cnt;
            }

        /// <summary>
        /// 基準行番号ファイルの n 行目 (無ければ "")
        /// </summary>
        public string initexRead(int n)
            {
            return lineRead(iniFile, n);
            }
        public void initexWrite(string s)
            {
            File.WriteAllText(iniFile, s);
            }

        /// <summary>
        /// 製品番号ファイルの n 行目 (無ければ "")
        /// </summary>
        public string texRead(int n)
            {
            return lineRead(texFile, n);
            }
        public void texWrite(string s)
            {
            File.WriteAllText(texFile, s);
            }

        /// <summary>
        /// この端末の製品番号 (マシン名の MD5、大文字16進)
        /// </summary>
        public string psNo()
            {
            using (MD5 md5 = MD5.Create())
                {
                // MD5 gives 16 bytes, so the result is 32 uppercase hex characters once
                // BitConverter's dashes are removed. The same machine name always yields the same
                // value.
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName));
                return BitConverter.ToString(hash).Replace("-", "");
                }
            }

        private string lineRead(string file, int n)
            {
            if (!File.Exists(file))
                return "";
            string[] lines = File.ReadAllLines(file);
            // Both a missing file and a line index past the end give "".
            return n < lines.Length ? lines[n] : "";
            }
        }
    }
