/*
 * Static helpers for the program's WinForms input forms: key-press and leave handlers that
 * restrict what text boxes and numeric up-downs accept, number formatting to fixed decimals,
 * lookups from numeric codes to Chinese labels, reading saved project names from a per-KEYID TOML
 * file, and showing the drawing and results. The export path goes as follows. texToDocx shrinks
 * bar1.jpg into bar2.jpg and rewrites a copy of a LaTeX report as textemp.tex with that image
 * embedded. It then runs pandoc to make docxtemp.docx and copies that to a file the user picks.
 * The methods share state through fixed file names in the current directory and through
 * StaticParameter fields.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Policy;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using Tommy;

namespace RalreLor
{
    internal class Function2
    {
        //region 修改图片尺寸
        public static Image ZoomPicture(Image SourceImage, float m, float n)
        {
            // The target size is truncated to whole pixels, so 0.25 × 1001 px gives 250. A size
            // that truncates to 0 makes new Bitmap throw, which lands in the catch and returns
            // null.
            int width = (int)(m * SourceImage.Width);
            int height = (int)(n * SourceImage.Height);
            try
            {
                //获取图片格式
                System.Drawing.Imaging.ImageFormat thisFormat = SourceImage.RawFormat;
                Bitmap newImage = new Bitmap(width, height);
                Graphics graphics = Graphics.FromImage(newImage);
                // A new Bitmap starts fully transparent, so filling it white first makes any
                // transparent areas of the source come out white.
                graphics.Clear(Color.White);
                graphics.DrawImage(SourceImage, 0, 0, width, height);
                // On success the caller's image is disposed, so the caller must not use it after
                // this call. On failure it is left undisposed.
                SourceImage.Dispose();
                return newImage;
            }
            catch (Exception)
            {
            }
            // Any failure yields null. In texToDocx that null makes new Bitmap(img2) throw, which
            // ends the first stage in its catch.
            return null;
        }
        //endregion
        //region 重写
        public static string[] numupdown = { "numericUpDown1", "numericUpDown2", "numericUpDown3", "numericUpDown4", "numericUpDown5", "numericUpDown6", "numericUpDown7", "numericUpDown8", "numericUpDown9", "numericUpDown10", "numericUpDown11" };

        public static string[] textbox = { "textBox4", "textBox5", "textBox6", "textBox7", "textBox8", "textBox9", "textBox10", "textBox11", "textBox12", "textBox13", "textBox14", "textBox15", "textBox16", "textBox17", "textBox18", "textBox19", "textBox20", "textBox21", "textBox22" };
        //endregion

        //region 字符转文件
        /////////////////输出docx
        public static void texToDocx(string texname)
        {
            try
            {
                // bar1.jpg is the drawing that ShowPicture's draw action writes. A quarter-size
                // copy of it is saved as bar2.jpg for the figure inserted below, so 1200×800
                // becomes 300×200.
                Image img = Image.FromFile("bar1.jpg");
                Image img2;
                img2 = ZoomPicture(img, (float)0.25, (float)0.25);
                Bitmap bmp = new Bitmap(img2);
                bmp.Save("bar2.jpg");
                bmp.Dispose();

                // All edits go to the copy textemp.tex, so the chosen .tex file itself is never
                // changed. The copy is overwritten on each export.
                File.Copy(texname, "textemp.tex", true);
                byte[] bytes = File.ReadAllBytes("textemp.tex");
                // The input file's bytes are read as GB2312 and re-encoded to UTF-8.
                bytes = Encoding.Convert(Encoding.GetEncoding("GB2312"), Encoding.UTF8, bytes);
                string chinese = System.Text.Encoding.Default.GetString(bytes);
                // This drops whatever lay between the two headings. Afterwards the figure heading
                // is directly followed by the input heading, as in 三、示意图\\四、输入信息\\.
                chinese = MidStrEx(chinese, "三、示意图\\\\", "四、输入信息\\\\");
                chinese = Regex.Replace(chinese, @"\\usepackage{graphpap,xcolor}", @"\usepackage{graphpap,xcolor}" + "\n" + @"\usepackage{graphicx}");
                // $0 keeps the matched heading, and the figure environment with bar2.jpg goes
                // right after it, scaled by 0.3 on top of the quarter-size resize.
                chinese = Regex.Replace(chinese, @"三、示意图\\\\", "$0" + "\n" + @"\begin{figure}" + "\n" + @"\centering" + "\n" + @"\includegraphics[scale=0.3]{bar2.jpg}" + "\n" + @"\end{figure}");
                // The lookbehind matches the one character after each \end{figure} and puts a
                // newline before it, so in the example above 四、输入信息 starts its own line. '.' does
                // not match a newline, so nothing is added when a newline already follows.
                chinese = Regex.Replace(chinese, @"(?<=\\end{figure}).", "\n" + "$0");
                File.WriteAllText("textemp.tex", chinese, Encoding.UTF8);
            }
            catch (Exception e)
            {
                // A failure here only shows a message, and the pandoc stage still runs on whatever
                // textemp.tex holds.
                MessageBox.Show("错误" + e.Message);
            }

            try
            {
                string arg;
                // Input and output are absolute, quoted paths in the current directory, so spaces
                // in the path survive. template.docx is passed as a relative path, and -s asks for
                // a standalone document.
                arg = "--reference-doc template.docx -s \"" + System.IO.Path.Combine(Environment.CurrentDirectory, "textemp.tex") + "\" " + "-o \"" + System.IO.Path.Combine(Environment.CurrentDirectory, "docxtemp.docx") + "\"";
                Process p2 = new Process();
                // With UseShellExecute false, pandoc must be an executable found on the search
                // path. If it is not, Start throws and the catch below shows the message.
                p2.StartInfo.FileName = "pandoc";
                p2.StartInfo.Arguments = arg;
                p2.StartInfo.UseShellExecute = false;
                // pandoc runs while the save dialog is open. Any earlier docxtemp.docx is removed
                // first, and the copy below waits for pandoc, so it takes only this run's output.
                File.Delete("docxtemp.docx");
                p2.Start();

                SaveFileDialog myFileDialog = new SaveFileDialog();
                // The default name swaps .tex for .docx, so beam.tex becomes beam.docx. Replace
                // changes every ".tex" in the path, not only the extension.
                string strResultName = texname.Replace(".tex", ".docx");
                myFileDialog.DefaultExt = ".docx";
                myFileDialog.FileName = strResultName;
                myFileDialog.RestoreDirectory = true;
                myFileDialog.Filter = @"docx files (*.docx)|*.docx";
                // On Cancel, pandoc is neither awaited nor copied and keeps running on its own,
                // and its output is left as docxtemp.docx.
                if (myFileDialog.ShowDialog() == DialogResult.OK)
                {
                    p2.WaitForExit();
                    // If pandoc wrote no file, nothing is copied and no message is shown.
                    if (File.Exists("docxtemp.docx"))
                    {
                        File.Copy("docxtemp.docx", myFileDialog.FileName, true);
                    }
                }

            }
            catch (Exception e)
            {
                MessageBox.Show("错误" + e.Message);
            }
        }
        //endregion
        private static string MidStrEx(string sourse, string startstr, string endstr)
        {
            // Returns the text with the part between the end of startstr and the start of endstr
            // cut out, keeping both markers. For example, ("a[S]xyz[E]b", "[S]", "[E]") gives
            // "a[S][E]b". If either marker is missing, the text comes back unchanged.
            string result = sourse;

            int startIndex = sourse.IndexOf(startstr);

            if (startIndex == -1)
                return result;

            string tmpstr = sourse.Remove(startIndex + startstr.Length);

            // endstr is searched from the start of the whole string, not after startstr, and the
            // first occurrence of each marker is used.
            int endIndex = sourse.IndexOf(endstr);

            if (endIndex == -1)
                return result;

            string endstr1 = sourse.Substring(endIndex);

            result = tmpstr + endstr1;

            return result;
        }
        /// <summary>
        /// Fills the combo box with saved project file names from "RALLAREN &lt;KEYID&gt;.toml", tables
        /// RALLAREN&lt;KEYID&gt;_0 to _9. Only these ten slots are read.
        /// </summary>
        public static void fillcombobox(object sender, EventArgs e)
        {
            ComboBox tempbox = (ComboBox)sender;
            var filename = "RALLAREN " + StaticParameter.KEYID.ToString() + ".toml";
            // File.OpenText throws when the TOML file does not exist, so the combo box is left as
            // it was.
            StreamReader streamReader = File.OpenText(filename);
            TomlTable tblroot = TOML.Parse(streamReader);
            int ii = 0;
            ArrayList list = new ArrayList();
            while (ii < 10)
            {
                // Empty slots format as the text "Tommy.TomlLazy" and are skipped. Every other
                // value is added as its string form.
                if (string.Equals(string.Format("{0}", tblroot["RALLAREN" + StaticParameter.KEYID.ToString() + "_" + ii.ToString()]["filename"]), "Tommy.TomlLazy"))
                {
                }
                else { list.Add(string.Format("{0}", tblroot["RALLAREN" + StaticParameter.KEYID.ToString() + "_" + ii.ToString()]["filename"])); }
                ii++;
            }
            // Sort then Reverse gives descending order, so beam1, beam3, beam2 are listed as
            // beam3, beam2, beam1.
            list.Sort();
            list.Reverse();
            // Items are cleared first, so repeated calls do not pile up. Equal names from two
            // slots both appear.
            tempbox.Items.Clear();
            for (int i = 0; i < list.Count; i++)
            {
                tempbox.Items.Add(list[i]);
            }
        }
        public static string Dot3(string input)
        {
            // Spaces are stripped, the text is parsed with the current culture, rounded to three
            // places with Math.Round's default round-half-to-even, and formatted with exactly
            // three decimals. So "1.23456" gives "1.235" and "12" gives "12.000". Empty or
            // non-numeric text throws.
            input = input.Replace(" ", "");
            string output = string.Format("{0:0.000}", Convert.ToDouble(Math.Round(double.Parse(input), 3).ToString()));
            return output;
        }
        public static string Dot2(string input)
        {
            // Same steps as Dot3 with two decimals, so "3.14159" gives "3.14" and "2" gives
            // "2.00".
            input = input.Replace(" ", "");
            string output = string.Format("{0:0.00}", Convert.ToDouble(Math.Round(double.Parse(input), 2).ToString()));
            return output;
        }
        public static string Dot1(string input)
        {
            // Same steps with one decimal, so "0.06" gives "0.1".
            input = input.Replace(" ", "");
            string output = string.Format("{0:0.0}", Convert.ToDouble(Math.Round(double.Parse(input), 1).ToString()));
            return output;
        }
        public static double GetWinScaling()
        {
            int nWidth;
            // A Form that is never shown supplies a Graphics only to read the horizontal DPI. 96,
            // 120, 144 and 192 map to 1.0, 1.25, 1.5 and 2.0, and any other DPI, such as 168,
            // falls back to 1.0.
            Form f = new System.Windows.Forms.Form();
            System.Drawing.Graphics graphics = f.CreateGraphics();
            nWidth = (int)graphics.DpiX;
            if (nWidth == 96)
            {

                return 1.0; //设置为100%

            }

            else if (nWidth == 120)
            {

                return 1.25;

            }

            else if (nWidth == 144)
            {

                return 1.50;

            }

            else if (nWidth == 192)
            {

                return 2.0;

            }

            else
            {

                return 1.0;

            }
        }
        public static void SelectAll(object sender, EventArgs e)
        {
            NumericUpDown tempbox = (NumericUpDown)sender;
            // Selects from the start as many characters as Value.ToString() has, for example 4 for
            // 12.5, so typing replaces that many characters.
            tempbox.Select(0, tempbox.Value.ToString().Length);
        }
        /// Textbox_KeyPress
        ///文本框禁止输入非法文件名字符KeyPress响应函数
        public static void Textbox_KeyPressFileName(object sender, KeyPressEventArgs e)
        {
            // Setting Handled drops the key, so the ten characters that FileNameTextBox_KeyLeave
            // checks can't be typed. Text that arrives without a key press is left to that check.
            if (e.KeyChar == '/' || e.KeyChar == '\\' || e.KeyChar == ':' || e.KeyChar == '*' || e.KeyChar == '?' || e.KeyChar == '"' || e.KeyChar == '<' || e.KeyChar == '>' || e.KeyChar == '|' || e.KeyChar == '#')
            {
                e.Handled = true;
            }

        }
        /// numericUpDown_KeyLeave
        /// numericUpDown控件失去焦点时如果失去焦点时如果文本框为空，则响应KeyLeave事件，使numericUpDown控件数值=0
        public static void numericUpDown_KeyLeave(object sender, EventArgs e)
        {
            NumericUpDown tempbox = (NumericUpDown)sender;
            // Only an empty text is replaced. Whitespace or any other text is left as is.
            if (tempbox.Text == "") tempbox.Text = "0";
        }
        /// numericUpDown_KeyPress
        /// numericUpDown控件禁止输入小数点KeyPress响应事件
        public static void numericUpDown_KeyPressNoDot(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.') e.Handled = true;
        }
        /// FileNameTextBox_KeyLeave
        /// Textbox控件失去焦点且含有非法文件名字符时，弹窗提示
        public static void FileNameTextBox_KeyLeave(object sender, EventArgs e)
        {
            TextBox tempbox = (TextBox)sender;
            if (tempbox.Text.Contains('/') || tempbox.Text.Contains('\\') || tempbox.Text.Contains(':') || tempbox.Text.Contains('*') || tempbox.Text.Contains('?') || tempbox.Text.Contains('"') || tempbox.Text.Contains('<') || tempbox.Text.Contains('>') || tempbox.Text.Contains('|') || tempbox.Text.Contains('#'))
            {
                // The text is cleared and focus returned, so the name must be retyped before
                // leaving the box.
                MessageBox.Show("文件名含有非法字符/\\:*?\"<>|#", "错误！");
                tempbox.Text = "";
                tempbox.Focus();
            }
        }
        /// Textbox控件KeyPress响应事件，负号只能在开头输入一次
        public static void Textbox_KeyPressIntPoNe(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == '-'))
            {
                // A minus is refused unless the caret is at position 0 and the text has no '-'
                // yet. Every other key passes, because this handler does not restrict digits.
                if (((TextBox)sender).SelectionStart != 0 || ((TextBox)sender).Text.IndexOf("-") >= 0)
                {
                    e.Handled = true;
                }
            }
        }
        public static void Textbox_KeyPressFloatPoNe(object sender, KeyPressEventArgs e)
        {
            // Char 8 is Backspace. Only digits, Backspace, '.' and '-' get through. The checks
            // below then allow one '-' and one '.', at any position, unlike
            // Textbox_KeyPressIntPoNe.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != 8) && (e.KeyChar != '.') && (e.KeyChar != '-'))
            {
                e.Handled = true;
            }

            if (e.KeyChar == '-' && ((TextBox)sender).Text.IndexOf('-') != -1)
            {
                e.Handled = true;
            }
            // A second '.' is refused even when the existing one is selected and about to be
            // replaced, because the current text is tested.
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') != -1)
            {
                e.Handled = true;
            }
        }
        public static void Textbox_KeyPressFloat(object sender, KeyPressEventArgs e)
        {
            // Same as Textbox_KeyPressFloatPoNe without the minus: digits, Backspace (8) and one
            // '.'.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != 8) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') != -1)
            {
                e.Handled = true;
            }
        }
        /// Textbox控件KeyPress响应事件，文本框只允许输入整数
        public static void Textbox_KeyPressInt(object sender, KeyPressEventArgs e)
        {
            // Only digits and Backspace (8) get through, so '-' and '.' are dropped.
            if ((e.KeyChar != 8) && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }
        }
        /// 环境条件中环境类别与与数字之间的转换
        public static int LABCvalue(string CT)
        {
            // Any text other than the three class names, including null, returns 3, the same as
            // C类建筑. LABCtext maps the number back.
            int i = 3;
            switch (CT)
            {
                case "A类建筑":
                    i = 1;
                    break;
                case "B类建筑":
                    i = 2;
                    break;
                case "C类建筑":
                    i = 3;
                    break;
            }
            return i;
        }
        public static string KStext(string stringKS)
        {
            // Codes "1" to "3" name the support case. Any other code gets the label of "1".
            string output = "跨中单支点";
            switch (stringKS)
            {
                case ("1"):
                    output = "跨中单支点";
                    break;
                case ("2"):
                    output = "跨内双支点";
                    break;
                case ("3"):
                    output = "跨内无支点";
                    break;
            }
            return output;
        }
        public static string CHJtext(string stringCHJ)
        {
            // 1577 and 1866 map to the strand labels 钢绞线1570 and 钢绞线1860, while 1570 and 1860 map
            // to 钢丝. An unknown code falls back to 钢丝1470.
            string output = "钢丝1470";
            switch (stringCHJ)
            {
                case ("400"):
                    output = "普钢HRB400";
                    break;
                case ("500"):
                    output = "普钢HRB500";
                    break;
                case ("1470"):
                    output = "钢丝1470";
                    break;
                case ("1570"):
                    output = "钢丝1570";
                    break;
                case ("1860"):
                    output = "钢丝1860";
                    break;
                case ("1577"):
                    output = "钢绞线1570";
                    break;
                case ("1720"):
                    output = "钢绞线1720";
                    break;
                case ("1866"):
                    output = "钢绞线1860";
                    break;
                case ("1960"):
                    output = "钢绞线1960";
                    break;
                case ("980"):
                    output = "螺纹筋980";
                    break;
                case ("1080"):
                    output = "螺纹筋1080";
                    break;
                case ("1230"):
                    output = "螺纹筋1230";
                    break;

            }
            return output;
        }
        public static string LABCtext(int CT)
        {
            // Inverse of LABCvalue. Any number other than 1 or 2 gives C类建筑.
            string output = "C类建筑";
            switch (CT)
            {
                case (1):
                    output = "A类建筑";
                    break;
                case (2):
                    output = "B类建筑";
                    break;
                case (3):
                    output = "C类建筑";
                    break;
            }
            return output;
        }
        public static string CAtext(string ISS)
        {
            // "0" gives 无 and "1" gives 有. Any other input returns the default C类建筑.
            string output = "C类建筑";
            switch (ISS)
            {
                case ("0"):
                    output = "无";
                    break;
                case ("1"):
                    output = "有";
                    break;
            }
            return output;
        }

        public static string GTCOMBC1(string stringICS)
        {
            // Codes 9 to 25 in steps of 1 and 30 to 80 in steps of 5 become C plus two digits, so
            // "9" gives C09. An unlisted code such as "26" returns C25.
            string output = "C25";
            switch (stringICS)
            {
                case ("9"):
                    output = "C09";
                    break;
                case ("10"):
                    output = "C10";
                    break;
                case ("11"):
                    output = "C11";
                    break;
                case ("12"):
                    output = "C12";
                    break;
                case ("13"):
                    output = "C13";
                    break;
                case ("14"):
                    output = "C14";
                    break;
                case ("15"):
                    output = "C15";
                    break;
                case ("16"):
                    output = "C16";
                    break;
                case ("17"):
                    output = "C17";
                    break;
                case ("18"):
                    output = "C18";
                    break;
                case ("19"):
                    output = "C19";
                    break;
                case ("20"):
                    output = "C20";
                    break;
                case ("21"):
                    output = "C21";
                    break;
                case ("22"):
                    output = "C22";
                    break;
                case ("23"):
                    output = "C23";
                    break;
                case ("24"):
                    output = "C24";
                    break;
                case ("25"):
                    output = "C25";
                    break;
                case ("30"):
                    output = "C30";
                    break;
                case ("35"):
                    output = "C35";
                    break;
                case ("40"):
                    output = "C40";
                    break;
                case ("45"):
                    output = "C45";
                    break;
                case ("50"):
                    output = "C50";
                    break;
                case ("55"):
                    output = "C55";
                    break;
                case ("60"):
                    output = "C60";
                    break;
                case ("65"):
                    output = "C65";
                    break;
                case ("70"):
                    output = "C70";
                    break;
                case ("75"):
                    output = "C75";
                    break;
                case ("80"):
                    output = "C80";
                    break;

            }
            return output;
        }
        public static int GTCOMBMO(int MO)
        {
            int MU = new int();
            MU = 0;
            // MO from 1 to 5 gives 25 + 5 × MO, that is 30 to 50. Any other value gives 0.
            switch (MO)
            {
                case 1:
                    MU = 30;
                    break;
                case 2:
                    MU = 35;
                    break;
                case 3:
                    MU = 40;
                    break;
                case 4:
                    MU = 45;
                    break;
                case 5:
                    MU = 50;
                    break;
            }
            return MU;
        }

        //region 输入对话框的公共步骤
        /// <summary>
        /// Shows bar1.jpg in the picture box through a copy (new Bitmap, then the file's image is
        /// disposed), so the file is not kept locked for the next drawing.
        /// </summary>
        public static void ShowPicture(PictureBox picture)
        {
            Image image = Image.FromFile("bar1.jpg");
            picture.Image = new Bitmap(image);
            image.Dispose();
        }

        /// <summary>
        /// Clears the picture, lets draw write bar1.jpg and shows it as ShowPicture(PictureBox) does.
        /// </summary>
        public static void ShowPicture(PictureBox picture, Action draw)
        {
            picture.Image = null;
            // draw must have written bar1.jpg by the time it returns, because ShowPicture reads
            // the file right after.
            draw();
            ShowPicture(picture);
        }

        /// <summary>
        /// A bad input whose messages were already shown: the error report of ERRDEALW(keyid) and its
        /// text (StaticParameter.IDF_STRING1) in the result line. Nothing is computed or saved.
        /// </summary>
        public static void Refuse(int keyid, TextBox line)
        {
            Rallaren0.ERRDEALW(keyid);
            line.Text = StaticParameter.IDF_STRING1;
        }

        /// <summary>
        /// One bad input: its message with the caption "错误！", then Refuse(keyid, line).
        /// </summary>
        public static void Refuse(string message, int keyid, TextBox line)
        {
            // The message box is modal, so the error report follows only after it is closed.
            MessageBox.Show(message, "错误！");
            Refuse(keyid, line);
        }

        /// <summary>
        /// After the routine has run: its one-line result (StaticParameter.TXT) in line, text8.tex in
        /// brief and copied to PATHL + outName (replacing it), temp9.tex copied to PATHL + NMGA, asking
        /// before an existing report is overwritten, and Word export enabled.
        /// </summary>
        public static void ShowResult(TextBox line, TextBox brief, Button word, string outName)
        {
            line.Text = StaticParameter.TXT;
            brief.Text = File.ReadAllText("text8.tex");
            // text8.tex is copied over any file of that name without asking. Only the report below
            // gets a prompt.
            File.Copy("text8.tex", StaticParameter.PATHL + outName, true);
            string report = StaticParameter.PATHL + StaticParameter.NMGA;
            // With no existing report, no question is asked. Answering No keeps the old report,
            // yet Word export is still enabled.
            if (!File.Exists(report) || MessageBox.Show("这个名的文件已存在！是否覆盖它？", "请选择！",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                File.Copy("temp9.tex", report, true);
            word.Enabled = true;
        }
        //endregion
    }
    //endregion
}
