/*
 * Runs one input form for the deviator block check. On load it attaches input filters,
 * blank-to-zero and preview-redraw handlers, and refills the inputs from entry "0" of the history
 * file for the current KEYID. The Calculate button validates the inputs, calls the external
 * calculation, shows its summary and report, then saves the report and rotates the history. State
 * is shared through StaticParameter (KEYID, PATHL, NMGA, TXT) and through working-directory files:
 * bar1.jpg for the preview, text8.tex for the report, and temp9.tex, which gets the inputs as TOML
 * appended. The read-back button parses that TOML from a chosen .tex file.
 */
using System.Drawing;
using System.Collections;
using System.Text.RegularExpressions;

namespace RalreLor;

/// <summary>
/// Input form for the deviator block check. It runs CALLAREL.Rallaren403.RALLAREN403, shows the report and preview
/// image, and keeps the last ten inputs in a TOML file named "RALLAREN " + KEYID + ".toml" under PATHL.
/// </summary>
public class RALLAREN403 : Form
{
    public RALLAREN403()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Only entry "0" of the history file is loaded here. The history picker, comboBox10, is filled
    /// from the file's entries but stays hidden.
    /// </summary>
    private void RALLAREN403_Load(object sender, EventArgs e)
    {
        var stringIB = "";
        var stringIH = "";
        this.MaximizeBox = false;
        // Controls.Find returns an empty array for a name with no matching control, so indexing
        // [0] throws. The empty catch skips that name and any control that is not a NumericUpDown.
        for (var i = 0; i < 11; i++)
            try
            {
                var tbox = (NumericUpDown)Controls.Find(Function2.numupdown[i], true)[0];
                tbox.Enter += Function2.SelectAll;
            }
            catch (Exception)
            {
            }

        this.Size = new Size(775, 335);
        Text = StaticParameter.formtitle;
        // KFAIL is reset each time the form opens.
        StaticParameter.KFAIL = 0;
        var k = StaticParameter.KEYID;

        this.textBox1.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFileName);
        this.textBox1.Leave += new EventHandler(Function2.FileNameTextBox_KeyLeave);
        // The scaling factor is compared exactly, so only 150% and 125% grow the form. At 150% the
        // base 775x335 becomes 1275x495; any other factor keeps the base size.
        if (Function2.GetWinScaling() == 1.5)
            this.Size = new Size(this.Size.Width + 500, this.Size.Height + 160);
        else if (Function2.GetWinScaling() == 1.25) this.Size = new Size(this.Size.Width + 250, this.Size.Height + 80);

        this.textBox4.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressInt);
        this.textBox14.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressInt);
        this.textBox6.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressInt);
        this.textBox8.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressInt);
        this.textBox5.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFloat);
        this.textBox7.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFloat);
        this.textBox9.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFloat);
        this.textBox15.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFloat);
        // Each text box named in Function2.textbox gets two handlers. Leave normalises the fields
        // and may redraw the preview. TextChanged clears the result and disables the Word export,
        // because any shown result would no longer match the inputs.
        for (var i = 0; i < 20; i++)
            try
            {
                var tbox = (TextBox)Controls.Find(Function2.textbox[i], true)[0];
                tbox.Leave += (o, args) =>
                {
                    // A blank field becomes "0", so the int.Parse and float.Parse calls in
                    // button1_Click see a number rather than an empty string.
                    if (tbox.Text == "")
                    {
                        tbox.Text = "0";
                    }

                    this.textBox5.Text = Function2.Dot1(this.textBox5.Text);
                    this.textBox7.Text = Function2.Dot1(this.textBox7.Text);
                    this.textBox9.Text = Function2.Dot1(this.textBox9.Text);
                    this.textBox15.Text = Function2.Dot1(this.textBox15.Text);
                    // stringIB and stringIH hold d1 and d2 as they were when textBox4 or textBox6
                    // was entered. The preview is redrawn only when one of them differs on
                    // leaving.
                    if (stringIB != this.textBox4.Text || stringIH != this.textBox6.Text)
                    {
                        pictureBox1.Image = null;
                        // ZXKFIG is called before bar1.jpg is read.
                        CALLAREL.Rallaren403.ZXKFIG();
                        var image = Image.FromFile("bar1.jpg");
                        // The image is copied into a Bitmap and the loaded Image is then disposed.
                        // Image.FromFile keeps the file locked until disposal, and the next ZXKFIG
                        // call needs to rewrite bar1.jpg.
                        var bmp = new Bitmap(image);
                        pictureBox1.Image = bmp;
                        image.Dispose();
                    }
                };

                tbox.TextChanged += (s, e1) =>
                {
                    this.textBox2.Text = "等待计算";
                    this.textBox3.Text = "";
                    this.ConvertToWord.Enabled = false;
                };
            }
            catch (Exception)
            {
            }

        this.textBox4.Enter += (o, args) =>
        {
            stringIB = this.textBox4.Text;
            stringIH = this.textBox6.Text;
        };
        this.textBox6.Enter += (o, args) =>
        {
            stringIB = this.textBox4.Text;
            stringIH = this.textBox6.Text;
        };
        // The history path is PATHL + "RALLAREN " + KEYID + ".toml", with a space after the
        // prefix. For KEYID 12 it is "RALLAREN 12.toml". button1_Click builds the same path.
        var lastinput_filename = StaticParameter.PATHL + "RALLAREN " + StaticParameter.KEYID + ".toml";
        // Changing either combo box marks the result stale, in the same way as the text boxes'
        // TextChanged handler.
        comboBox4.SelectedIndexChanged += (s, e) =>
        {
            this.textBox2.Text = "等待计算";
            this.textBox3.Text = "";
            this.ConvertToWord.Enabled = false;
        };
        comboBox2.SelectedIndexChanged += (s, e) =>
        {
            this.textBox2.Text = "等待计算";
            this.textBox3.Text = "";
            this.ConvertToWord.Enabled = false;
        };

        comboBox10.SelectedIndexChanged += (s, e) =>
        {
            // Selected index n reads section "n". The file is opened without checking that it
            // exists.
            if (File.ReadAllText(lastinput_filename).Length > 0)
            {
                var reader = File.OpenText(lastinput_filename);
                var table = Tommy.TOML.Parse(reader);
                var num = this.comboBox10.SelectedIndex;
                this.textBox14.Text = (string)table[num.ToString()]["IA"];
                this.textBox4.Text = (string)table[num.ToString()]["ID1"];
                this.textBox6.Text = (string)table[num.ToString()]["ID2"];
                this.textBox8.Text = (string)table[num.ToString()]["IB2"];
                // ISS is written as an integer, so its text such as "400" matches an item of
                // comboBox2.
                this.comboBox2.SelectedItem = table[num.ToString()]["ISS"].ToString();
                this.textBox5.Text = (string)table[num.ToString()]["AS"];
                this.textBox15.Text = (string)table[num.ToString()]["BETA"];
                // Double quotes are stripped from the GAM0 node's text so that it matches a combo
                // item such as "1.0".
                this.comboBox4.SelectedItem = table[num.ToString()]["GAM0"].ToString().Replace("\"", "");
                this.textBox7.Text = (string)table[num.ToString()]["THET"];
                this.textBox9.Text = (string)table[num.ToString()]["ZL"];
                this.textBox5.Text = Function2.Dot1(this.textBox5.Text);
                this.textBox7.Text = Function2.Dot1(this.textBox7.Text);
                this.textBox9.Text = Function2.Dot1(this.textBox9.Text);
                this.textBox15.Text = Function2.Dot1(this.textBox15.Text);
                this.textBox2.Text = "等待计算";
                this.textBox3.Text = "";
                this.ConvertToWord.Enabled = false;
            }
        };

        this.ConvertToWord.Enabled = false;
        this.comboBox10.Visible = false;
        this.label38.Visible = false;
        // If the file is missing or empty, both combos start at their first item: 235 for grade
        // and 0.9 for the coefficient.
        if (File.Exists(lastinput_filename) && File.ReadAllText(lastinput_filename).Length > 0)
        {
            using var reader = File.OpenText(lastinput_filename);
            var table = Tommy.TOML.Parse(reader);
            var num = 0;
            this.textBox14.Text = (string)table[num.ToString()]["IA"];
            this.textBox4.Text = (string)table[num.ToString()]["ID1"];
            this.textBox6.Text = (string)table[num.ToString()]["ID2"];
            this.textBox8.Text = (string)table[num.ToString()]["IB2"];
            this.comboBox2.SelectedItem = table[num.ToString()]["ISS"].ToString();
            this.textBox5.Text = (string)table[num.ToString()]["AS"];
            this.textBox15.Text = (string)table[num.ToString()]["BETA"];
            this.comboBox4.SelectedItem = table[num.ToString()]["GAM0"].ToString().Replace("\"", "");
            this.textBox7.Text = (string)table[num.ToString()]["THET"];
            this.textBox9.Text = (string)table[num.ToString()]["ZL"];
            this.textBox5.Text = Function2.Dot1(this.textBox5.Text);
            this.textBox7.Text = Function2.Dot1(this.textBox7.Text);
            this.textBox9.Text = Function2.Dot1(this.textBox9.Text);
            this.textBox15.Text = Function2.Dot1(this.textBox15.Text);
            // reading local input file content
            var arrays_title = new ArrayList();

            // Slots 0 to 9 are checked. A missing section formats as the text "Tommy.TomlLazy", so
            // only sections that exist contribute a title.
            for (var _i = 0; _i < 10; _i++)
                if (!string.Equals($"{table[_i.ToString()]["filename"]}", "Tommy.TomlLazy"))
                    arrays_title.Add(string.Format($"{table[_i.ToString()]["filename"]}"));

            this.comboBox10.Items.Clear();
            for (var j = 0; j < arrays_title.Count; j++)
                this.comboBox10.Items.Add(arrays_title[j]);
        }
        else
        {
            this.comboBox2.SelectedIndex = 0;
            this.comboBox4.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// The order of steps is: read and parse the inputs, validate them, either calculate or run
    /// error handling, write the input TOML to temp9.tex, redraw the preview, show the report. Only
    /// when validation passed does it then save the report copy and rotate the history.
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
        var K = 0;
        var num = StaticParameter.KEYID;
        var num3 = StaticParameter.KTRY;
        var num8 = int.Parse(this.textBox4.Text);
        var num9 = int.Parse(this.textBox6.Text);
        var num10 = int.Parse(this.textBox8.Text);
        var iss = int.Parse(this.comboBox2.SelectedItem.ToString());
        var m2 = float.Parse(this.textBox7.Text);
        var m3 = float.Parse(this.textBox15.Text);
        var m1 = float.Parse(this.textBox5.Text);
        var ia = int.Parse(this.textBox14.Text);
        var zetst1 = float.Parse(this.textBox9.Text);
        var gam1 = float.Parse(this.comboBox4.SelectedItem.ToString());
        var stringfromuser = this.textBox1.Text;
        // p is used as the saved report's name under PATHL and in each history label, and is
        // stored in NMGA for ConvertToWord_Click.
        var p = Rallaren0.FMNMGA(num, 1, stringfromuser);

        StaticParameter.NMGA = p;
        // K counts failed checks. Any failure sends the form to ERRDEALW instead of the
        // calculation. The steps after the if/else run up to the brief; the report and the
        // input history are saved only when every check passed.
        if (num8 < 20)
        {
            // The first two checks increment K; the later ones set it to 1. Either way K > 0 means
            // at least one check failed.
            MessageBox.Show("矩形输入的 d1 不能小于允许值 20 mm！", "错误！");
            K++;
        }

        if (num10 <= 0)
        {
            MessageBox.Show("转向块长不能为0 ！", "错误！");
            K++;
        }

        // When KTRY is positive, the only dimensions accepted are d1 = 105 and d2 = 0.
        if (num3 > 0)
        {
            if (num8 != 105 || num9 != 0)
            {
                MessageBox.Show("尺寸超出学习版的范围！", "错误！");
                K = 1;
            }
        }

        // As must be at least 0.1 mm^2, so 0 and tiny values are rejected.
        if (m1 < 0.1)
        {
            MessageBox.Show("纵向受力钢筋截面积As不能是0 ！", "错误！");
            K = 1;
        }

        if (K > 0)
        {
            Rallaren0.ERRDEALW(num);
            this.textBox2.Text = StaticParameter.IDF_STRING1;
        }
        else
        {
            // Argument order matches the calculation's signature: name, a, d1, d2, b2, grade, As,
            // β, γ0, θ, N. After the call its summary text is read from StaticParameter.TXT.
            CALLAREL.Rallaren403.RALLAREN403(stringfromuser, ia, num8, num9, num10, iss, m1, m3, gam1, m2, zetst1);
            this.ConvertToWord.Enabled = true;
            var s = StaticParameter.TXT;
            this.textBox2.Text = s;
        }


        // The title's eight-letter prefix is cut off by Substring(8) on reload, so "CALLAREL12" gives
        // KEYID 12. GAM0 is written with "F1" so 1 becomes "1.0", matching the combo text.
        var table = new Tommy.TomlTable
        {
            ["title"] = "CALLAREL" + num,
            ["0"] =
            {
                ["filename"] = DateTime.Now.ToString() + "_" + p,
                ["IA"] = ia,
                ["ID1"] = num8,
                ["ID2"] = num9,
                ["IB2"] = num10,
                ["ISS"] = iss,
                ["AS"] = m1,
                ["BETA"] = m3,
                ["GAM0"] = gam1.ToString("F1"),
                ["THET"] = m2,
                ["ZL"] = zetst1
            }
        };
        // temp9.tex is opened in append mode with GB2312. The TOML block therefore lands after the
        // existing content, which is where button3_Click expects it, behind \end{document}.
        using (StreamWriter sw = new StreamWriter("temp9.tex", true, System.Text.Encoding.GetEncoding("GB2312")))
        {
            table.WriteTo(sw);
        }

        pictureBox1.Image = null;
        CALLAREL.Rallaren403.ZXKFIG();
        var pathl = StaticParameter.PATHL + "RALLAREN " + StaticParameter.KEYID + ".toml";
        var image = Image.FromFile("bar1.jpg");
        var bmp = new Bitmap(image);
        pictureBox1.Image = bmp;
        image.Dispose();
        var fs = new FileStream("text8.tex", FileMode.Open, FileAccess.Read);
        var sr = new StreamReader(fs);
        var str = sr.ReadToEnd();
        // The report is also copied under PATHL with a fixed name, overwriting any earlier copy.
        File.Copy("text8.tex", StaticParameter.PATHL + "转向块承载力复核.OUT", true);
        this.textBox3.Text = str;
        fs.Close();
        pictureBox1.Image = bmp;
        image.Dispose();
        if (K > 0)
        {
            return;
        }
        // save the result
        if (File.Exists(StaticParameter.PATHL + p))
        {
            if (MessageBox.Show("这个名的文件已存在！是否覆盖它？", "请选择！",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                File.Copy("temp9.tex", StaticParameter.PATHL + p, true);
        }
        else
        {
            File.Copy("temp9.tex", StaticParameter.PATHL + p, true);
        }

        // new inputs in .toml
        var count = 0;
        // saving input
        if (File.Exists(pathl))
        {
            // add 1 to orignal number
            var fileContent = File.ReadAllText(pathl);
            // The pattern matches single-digit section headers followed by CRLF and renumbers them
            // one higher. Sections [0] to [9] become [1] to [10]; deleting "10" then leaves nine
            // old entries, and the new inputs fill "0", giving ten.
            string pattern = @"\[(\d)\]\r\n";
            fileContent = Regex.Replace(fileContent, pattern, match =>
            {
                var number = int.Parse(match.Groups[1].Value);
                return $"[{number + 1}]\r\n";
            });
            File.WriteAllText(pathl, fileContent);
            // reading local input file content
            var reader = File.OpenText(pathl);
            var _table = Tommy.TOML.Parse(reader);
            _table.Delete("10");
            // The newest inputs always go under key "0", which is the entry RALLAREN403_Load
            // reads.
            _table["0"]["filename"] = DateTime.Now.ToString() + "_" + p;
            _table["0"]["IA"] = ia;
            _table["0"]["ID1"] = num8;
            _table["0"]["ID2"] = num9;
            _table["0"]["IB2"] = num10;
            _table["0"]["ISS"] = iss;
            _table["0"]["AS"] = m1;
            _table["0"]["BETA"] = m3;
            _table["0"]["GAM0"] = gam1.ToString("F1");
            _table["0"]["THET"] = m2;
            _table["0"]["ZL"] = zetst1;

            using (StreamWriter sw = File.CreateText(pathl))
            {
                _table.WriteTo(sw);
            }


            // reading local input file content
            var arrays_title = new ArrayList();

            // The picker list is rebuilt from the rotated table, so its order matches the section
            // numbers 0 to 9.
            for (var _i = 0; _i < 10; _i++)
                if (!string.Equals($"{_table[_i.ToString()]["filename"]}", "Tommy.TomlLazy"))
                    arrays_title.Add(string.Format($"{_table[_i.ToString()]["filename"]}"));

            this.comboBox10.Items.Clear();
            for (var j = 0; j < arrays_title.Count; j++)
                this.comboBox10.Items.Add(arrays_title[j]);
        }
        else
        {
            // With no history file yet, a one-entry table is written. The title prefix "RALLAREN"
            // also has eight letters, so Substring(8) in button3_Click still recovers KEYID.
            var table1 = new Tommy.TomlTable
            {
                ["title"] = "RALLAREN" + num,
                [count.ToString()] =
                {
                    ["filename"] = DateTime.Now.ToString() + "_" + p,
                    ["IA"] = ia,
                    ["ID1"] = num8,
                    ["ID2"] = num9,
                    ["IB2"] = num10,
                    ["ISS"] = iss,
                    ["AS"] = m1,
                    ["BETA"] = m3,
                    ["GAM0"] = gam1.ToString("F1"),
                    ["THET"] = m2,
                    ["ZL"] = zetst1
                }
            };
            using (StreamWriter sw = File.CreateText(pathl))
            {
                table1.WriteTo(sw);
            }

            this.comboBox10.Items.Clear();
            this.comboBox10.Items.Add(string.Format($"{DateTime.Now.ToString() + "_" + p}"));
        }
    }


    /// <summary>
    /// The button's caption serves as the open/closed state. The cast binds before the
    /// multiplication: at 1.5 scaling (int)1.5 is 1, so the form grows by 1*270+50 = 320 pixels,
    /// and at 2.0 by 590.
    /// </summary>
    private void button2_Click(object sender, EventArgs e)
    {
        if (this.button2.Text == "打开简报")
        {
            this.Size = new Size(this.Size.Width, this.Size.Height + (int)Function2.GetWinScaling() * 270 + 50);
            this.button2.Text = "关闭简报";
        }
        else if (this.button2.Text == "关闭简报")
        {
            this.Size = new Size(this.Size.Width, this.Size.Height - (int)Function2.GetWinScaling() * 270 - 50);
            this.button2.Text = "打开简报";
        }
    }

    /// <summary>
    /// NMGA is set by the last click of Calculate, and this button is enabled only after a
    /// calculation that passed validation.
    /// </summary>
    private void ConvertToWord_Click(object sender, EventArgs e)
    {
        Function2.texToDocx(StaticParameter.PATHL + StaticParameter.NMGA);
    }

    /// <summary>
    /// Reads inputs back from a saved .tex report. The input TOML is taken from the text after
    /// "\end{document}" and applied only when the title's KEYID matches the current one.
    /// </summary>
    private void button3_Click(object sender, EventArgs e)
    {
        // folderpath.txt in the working directory supplies the dialog's starting folder.
        var savefolderpath = File.ReadAllText("folderpath.txt").Trim() + "\\";
        var k = StaticParameter.KEYID;
        OpenFileDialog open_file = new();
        open_file.Title = "请选择文件";
        open_file.Filter = "tex files (*.tex)|*.tex";
        open_file.InitialDirectory = savefolderpath;

        if (open_file.ShowDialog() == DialogResult.OK)
        {
            var filename = open_file.FileName;
            File.Copy(filename, "InputTemp.tex", true);

            var bytes = File.ReadAllBytes("InputTemp.tex");
            // The saved file is GB2312, the encoding button1_Click writes it in, so its bytes are
            // converted to UTF-8 before decoding.
            bytes = System.Text.Encoding.Convert(System.Text.Encoding.GetEncoding("GB2312"),
                System.Text.Encoding.UTF8, bytes);
            string line_read = System.Text.Encoding.Default.GetString(bytes);
            var endIndex = line_read.IndexOf("\\end{document}");
            if (endIndex < 0)
            {
                MessageBox.Show(string.Format("只有SDBnet6 1.0.3.0版及之后版本计算的文件可以将输入数据返回窗口"),
                    "文件错误");
                return;
            }
            var returnStr = line_read.Substring(0, endIndex);
            // The offset of 14 is the length of "\end{document}", so inputToml starts right after
            // the marker.
            var inputToml = line_read.Substring(returnStr.Length + 14);
            File.WriteAllText("InputTemp.tex", inputToml, System.Text.Encoding.UTF8);
            try
            {
                if (inputToml.Length > 0)
                {
                    var reader = File.OpenText("InputTemp.tex");
                    var table = Tommy.TOML.Parse(reader);
                    var tryTime = 0;
                    // The title's first eight characters are skipped. "CALLAREL12" yields 12; a
                    // title shorter than eight characters throws, and the catch below handles it.
                    var savedKeyId = int.Parse(((object)table["title"]).ToString().Substring(8));
                    if (savedKeyId == k)
                    {
                        this.textBox2.Text = "等待计算";
                        this.textBox3.Text = "";
                        this.ConvertToWord.Enabled = false;
                        // Only section "0" of the file is applied; the field mapping is the same
                        // as on load.
                        this.textBox14.Text = (string)table[tryTime.ToString()]["IA"];
                        this.textBox4.Text = (string)table[tryTime.ToString()]["ID1"];
                        this.textBox6.Text = (string)table[tryTime.ToString()]["ID2"];
                        this.textBox8.Text = (string)table[tryTime.ToString()]["IB2"];
                        this.comboBox2.SelectedItem = table[tryTime.ToString()]["ISS"].ToString();
                        this.textBox5.Text = (string)table[tryTime.ToString()]["AS"];
                        this.textBox15.Text = (string)table[tryTime.ToString()]["BETA"];
                        this.comboBox4.SelectedItem =
                            table[tryTime.ToString()]["GAM0"].ToString().Replace("\"", "");
                        this.textBox7.Text = (string)table[tryTime.ToString()]["THET"];
                        this.textBox9.Text = (string)table[tryTime.ToString()]["ZL"];
                        this.textBox5.Text = Function2.Dot1(this.textBox5.Text);
                        this.textBox7.Text = Function2.Dot1(this.textBox7.Text);
                        this.textBox9.Text = Function2.Dot1(this.textBox9.Text);
                        this.textBox15.Text = Function2.Dot1(this.textBox15.Text);
                        pictureBox1.Image = null;
                        CALLAREL.Rallaren403.ZXKFIG();
                        var image = Image.FromFile("bar1.jpg");
                        var bmp = new Bitmap(image);
                        pictureBox1.Image = bmp;
                        image.Dispose();
                    }
                    else if (savedKeyId > k || savedKeyId < k)
                    {
                        MessageBox.Show(string.Format("文件错误，请确认文件是否由 RALLAREN{0} 计算", k));
                    }

                    // Closes the reader so that InputTemp.tex can be rewritten by the next
                    // read-back.
                    reader.Dispose();
                }
            }
            catch
            {
                // A missing TOML block, a title too short for Substring(8), or a missing key all
                // end up here.
                MessageBox.Show(string.Format("只有SDBnet6 1.0.3.0版及之后版本计算的文件可以将输入数据返回窗口"),
                    "文件错误");
            }
        }
    }

    private Button button2;
    private TextBox textBox3;
    private TextBox textBox1;
    private GroupBox groupBox4;
    private TextBox textBox2;
    private Label label18;
    public PictureBox pictureBox1;
    private Label label16;
    private TextBox textBox7;
    private GroupBox groupBox2;
    private Label label6;
    private ComboBox comboBox2;
    private Button button1;
    private GroupBox groupBox1;
    private Label label3;
    private Label label2;
    private TextBox textBox6;
    private TextBox textBox4;
    private GroupBox groupBox5;
    private Label label15;
    private TextBox textBox5;
    private Panel panel1;
    private Label label9;
    private TextBox textBox15;
    private ComboBox comboBox4;
    private Label label37;
    private Label label33;
    private ComboBox comboBox10;
    private Label label38;
    private Label label4;
    private TextBox textBox14;
    private Label label14;
    private Label label13;
    private Label label12;
    private TextBox textBox8;
    private Label label1;
    private Label label10;
    private Label label11;
    private Label label8;
    private Label label7;
    private TextBox textBox9;
    private Label label19;
    private Label label17;
    private Label label5;
    private Button ConvertToWord;
    private Button button3;
    /// <summary>
    /// InitializeComponent does not assign this field, so it stays null and Dispose skips it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Disposes the component container when disposing is true and one exists, then lets the base
    /// Form release the controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Control names set here are what Controls.Find matches against Function2's name lists in
    /// RALLAREN403_Load.
    /// </summary>
    private void InitializeComponent()
    {
        this.button2 = new Button();
        this.textBox3 = new TextBox();
        this.textBox1 = new TextBox();
        this.groupBox4 = new GroupBox();
        this.textBox2 = new TextBox();
        this.label18 = new Label();
        this.pictureBox1 = new PictureBox();
        this.label9 = new Label();
        this.textBox15 = new TextBox();
        this.label16 = new Label();
        this.textBox7 = new TextBox();
        this.groupBox2 = new GroupBox();
        this.label14 = new Label();
        this.label13 = new Label();
        this.label12 = new Label();
        this.label6 = new Label();
        this.comboBox2 = new ComboBox();
        this.button1 = new Button();
        this.groupBox1 = new GroupBox();
        this.textBox8 = new TextBox();
        this.label1 = new Label();
        this.textBox4 = new TextBox();
        this.label2 = new Label();
        this.textBox6 = new TextBox();
        this.label3 = new Label();
        this.groupBox5 = new GroupBox();
        this.label10 = new Label();
        this.label11 = new Label();
        this.label8 = new Label();
        this.label7 = new Label();
        this.textBox5 = new TextBox();
        this.label4 = new Label();
        this.label15 = new Label();
        this.textBox14 = new TextBox();
        this.panel1 = new Panel();
        this.textBox9 = new TextBox();
        this.label19 = new Label();
        this.label17 = new Label();
        this.label5 = new Label();
        this.label38 = new Label();
        this.comboBox10 = new ComboBox();
        this.comboBox4 = new ComboBox();
        this.label37 = new Label();
        this.label33 = new Label();
        this.ConvertToWord = new Button();
        this.button3 = new Button();
        this.groupBox4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
        this.groupBox2.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.groupBox5.SuspendLayout();
        this.panel1.SuspendLayout();
        this.SuspendLayout();

        this.button2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.button2.Location = new Point(644, 178);
        this.button2.Name = "button2";
        this.button2.Size = new Size(92, 32);
        this.button2.TabIndex = 7;
        this.button2.Text = "打开简报";
        this.button2.UseVisualStyleBackColor = true;
        this.button2.Click += new EventHandler(this.button2_Click);

        this.textBox3.BackColor = SystemColors.ControlLight;
        this.textBox3.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.textBox3.Location = new Point(15, 302);
        this.textBox3.MaxLength = 99999;
        this.textBox3.Multiline = true;
        this.textBox3.Name = "textBox3";
        this.textBox3.ReadOnly = true;
        this.textBox3.ScrollBars = ScrollBars.Vertical;
        this.textBox3.Size = new Size(720, 250);
        this.textBox3.TabIndex = 9;

        this.textBox1.Location = new Point(85, 8);
        this.textBox1.MaxLength = 12;
        this.textBox1.Name = "textBox1";
        this.textBox1.Size = new Size(130, 23);
        this.textBox1.TabIndex = 0;

        this.groupBox4.Controls.Add(this.textBox2);
        this.groupBox4.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.groupBox4.Location = new Point(221, 204);
        this.groupBox4.Margin = new Padding(2);
        this.groupBox4.Name = "groupBox4";
        this.groupBox4.Padding = new Padding(2);
        this.groupBox4.Size = new Size(413, 88);
        this.groupBox4.TabIndex = 8;
        this.groupBox4.TabStop = false;
        this.groupBox4.Text = "输出结果";

        this.textBox2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.textBox2.Location = new Point(18, 25);
        this.textBox2.Margin = new Padding(2);
        this.textBox2.Multiline = true;
        this.textBox2.Name = "textBox2";
        this.textBox2.ReadOnly = true;
        this.textBox2.Size = new Size(379, 53);
        this.textBox2.TabIndex = 0;
        this.textBox2.Text = "等待计算";

        this.label18.AutoSize = true;
        this.label18.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.label18.Location = new Point(5, 9);
        this.label18.Name = "label18";
        this.label18.Size = new Size(74, 21);
        this.label18.TabIndex = 16;
        this.label18.Text = "构件名：";

        this.pictureBox1.Location = new Point(15, 90);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new Size(200, 200);
        this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pictureBox1.TabIndex = 8;
        this.pictureBox1.TabStop = false;

        this.label9.AutoSize = true;
        this.label9.Location = new Point(3, 97);
        this.label9.Margin = new Padding(2, 0, 2, 0);
        this.label9.Name = "label9";
        this.label9.Size = new Size(68, 21);
        this.label9.TabIndex = 22;
        this.label9.Text = "平弯角β";

        this.textBox15.Location = new Point(86, 93);
        this.textBox15.MaxLength = 7;
        this.textBox15.Name = "textBox15";
        this.textBox15.Size = new Size(35, 28);
        this.textBox15.TabIndex = 21;
        this.textBox15.Text = "1.0";
        this.textBox15.TextAlign = HorizontalAlignment.Right;

        this.label16.AutoSize = true;
        this.label16.Location = new Point(3, 63);
        this.label16.Margin = new Padding(2, 0, 2, 0);
        this.label16.Name = "label16";
        this.label16.Size = new Size(68, 21);
        this.label16.TabIndex = 5;
        this.label16.Text = "竖弯角θ";

        this.textBox7.Location = new Point(86, 59);
        this.textBox7.MaxLength = 7;
        this.textBox7.Name = "textBox7";
        this.textBox7.Size = new Size(35, 28);
        this.textBox7.TabIndex = 0;
        this.textBox7.Text = "1.0";
        this.textBox7.TextAlign = HorizontalAlignment.Right;

        this.groupBox2.Controls.Add(this.label14);
        this.groupBox2.Controls.Add(this.label13);
        this.groupBox2.Controls.Add(this.label12);
        this.groupBox2.Controls.Add(this.label9);
        this.groupBox2.Controls.Add(this.textBox7);
        this.groupBox2.Controls.Add(this.textBox15);
        this.groupBox2.Controls.Add(this.label16);
        this.groupBox2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.groupBox2.Location = new Point(567, 8);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new Size(130, 130);
        this.groupBox2.TabIndex = 3;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "角度/度(输入)";

        this.label14.BackColor = SystemColors.Control;
        this.label14.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
        this.label14.Location = new Point(64, 105);
        this.label14.MaximumSize = new Size(32, 20);
        this.label14.Name = "label14";
        this.label14.Size = new Size(12, 20);
        this.label14.TabIndex = 38;
        this.label14.Text = "e";
        this.label14.TextAlign = ContentAlignment.MiddleLeft;

        this.label13.BackColor = SystemColors.Control;
        this.label13.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
        this.label13.Location = new Point(65, 68);
        this.label13.MaximumSize = new Size(32, 20);
        this.label13.Name = "label13";
        this.label13.Size = new Size(12, 20);
        this.label13.TabIndex = 37;
        this.label13.Text = "e";
        this.label13.TextAlign = ContentAlignment.MiddleLeft;

        this.label12.AutoSize = true;
        this.label12.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.label12.Location = new Point(3, 31);
        this.label12.Margin = new Padding(2, 0, 2, 0);
        this.label12.Name = "label12";
        this.label12.Size = new Size(122, 21);
        this.label12.TabIndex = 35;
        this.label12.Text = "体外预应力筋的";

        this.label6.AutoSize = true;
        this.label6.Location = new Point(2, 30);
        this.label6.Margin = new Padding(2, 0, 2, 0);
        this.label6.Name = "label6";
        this.label6.Size = new Size(116, 21);
        this.label6.TabIndex = 3;
        this.label6.Text = "强度等级/MPa";

        this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBox2.FormattingEnabled = true;
        this.comboBox2.Items.AddRange(new object[] { "235", "300", "335", "400", "500" });
        this.comboBox2.Location = new Point(126, 26);
        this.comboBox2.Name = "comboBox2";
        this.comboBox2.Size = new Size(59, 29);
        this.comboBox2.TabIndex = 0;

        this.button1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.button1.Location = new Point(580, 178);
        this.button1.Name = "button1";
        this.button1.Size = new Size(60, 32);
        this.button1.TabIndex = 6;
        this.button1.Text = "计算";
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new EventHandler(this.button1_Click);

        this.groupBox1.Controls.Add(this.textBox8);
        this.groupBox1.Controls.Add(this.label1);
        this.groupBox1.Controls.Add(this.textBox4);
        this.groupBox1.Controls.Add(this.label2);
        this.groupBox1.Controls.Add(this.textBox6);
        this.groupBox1.Controls.Add(this.label3);
        this.groupBox1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.groupBox1.Location = new Point(223, 8);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new Size(136, 130);
        this.groupBox1.TabIndex = 1;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "尺寸/mm(输入)";

        this.textBox8.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.textBox8.Location = new Point(55, 95);
        this.textBox8.MaxLength = 6;
        this.textBox8.Name = "textBox8";
        this.textBox8.Size = new Size(60, 28);
        this.textBox8.TabIndex = 5;
        this.textBox8.Text = "600";
        this.textBox8.TextAlign = HorizontalAlignment.Right;

        this.label1.AutoSize = true;
        this.label1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.label1.Location = new Point(4, 99);
        this.label1.Margin = new Padding(2, 0, 2, 0);
        this.label1.Name = "label1";
        this.label1.Size = new Size(29, 21);
        this.label1.TabIndex = 6;
        this.label1.Text = "b2";

        this.textBox4.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.textBox4.Location = new Point(55, 29);
        this.textBox4.MaxLength = 6;
        this.textBox4.Name = "textBox4";
        this.textBox4.Size = new Size(60, 28);
        this.textBox4.TabIndex = 0;
        this.textBox4.Text = "105";
        this.textBox4.TextAlign = HorizontalAlignment.Right;

        this.label2.AutoSize = true;
        this.label2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.label2.Location = new Point(3, 32);
        this.label2.Margin = new Padding(2, 0, 2, 0);
        this.label2.Name = "label2";
        this.label2.Size = new Size(29, 21);
        this.label2.TabIndex = 3;
        this.label2.Text = "d1";

        this.textBox6.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.textBox6.Location = new Point(55, 62);
        this.textBox6.MaxLength = 6;
        this.textBox6.Name = "textBox6";
        this.textBox6.Size = new Size(60, 28);
        this.textBox6.TabIndex = 1;
        this.textBox6.Text = "600";
        this.textBox6.TextAlign = HorizontalAlignment.Right;

        this.label3.AutoSize = true;
        this.label3.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.label3.Location = new Point(4, 66);
        this.label3.Margin = new Padding(2, 0, 2, 0);
        this.label3.Name = "label3";
        this.label3.Size = new Size(29, 21);
        this.label3.TabIndex = 4;
        this.label3.Text = "d2";

        this.groupBox5.Controls.Add(this.label10);
        this.groupBox5.Controls.Add(this.label11);
        this.groupBox5.Controls.Add(this.label8);
        this.groupBox5.Controls.Add(this.label7);
        this.groupBox5.Controls.Add(this.textBox5);
        this.groupBox5.Controls.Add(this.comboBox2);
        this.groupBox5.Controls.Add(this.label4);
        this.groupBox5.Controls.Add(this.label15);
        this.groupBox5.Controls.Add(this.label6);
        this.groupBox5.Controls.Add(this.textBox14);
        this.groupBox5.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.groupBox5.Location = new Point(366, 8);
        this.groupBox5.Name = "groupBox5";
        this.groupBox5.Size = new Size(195, 130);
        this.groupBox5.TabIndex = 2;
        this.groupBox5.TabStop = false;
        this.groupBox5.Text = "箍筋配置(输入)";

        this.label10.BackColor = SystemColors.Control;
        this.label10.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
        this.label10.Location = new Point(14, 106);
        this.label10.MaximumSize = new Size(32, 20);
        this.label10.Name = "label10";
        this.label10.Size = new Size(12, 20);
        this.label10.TabIndex = 35;
        this.label10.Text = "s";
        this.label10.TextAlign = ContentAlignment.MiddleLeft;

        this.label11.BackColor = SystemColors.Control;
        this.label11.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
        this.label11.Location = new Point(49, 106);
        this.label11.MaximumSize = new Size(32, 20);
        this.label11.Name = "label11";
        this.label11.Size = new Size(12, 20);
        this.label11.TabIndex = 36;
        this.label11.Text = "s";
        this.label11.TextAlign = ContentAlignment.MiddleLeft;

        this.label8.AutoSize = true;
        this.label8.Location = new Point(21, 99);
        this.label8.Margin = new Padding(2, 0, 2, 0);
        this.label8.Name = "label8";
        this.label8.Size = new Size(35, 21);
        this.label8.TabIndex = 5;
        this.label8.Text = "=a'";

        this.label7.AutoSize = true;
        this.label7.Location = new Point(57, 98);
        this.label7.Margin = new Padding(2, 0, 2, 0);
        this.label7.Name = "label7";
        this.label7.Size = new Size(47, 21);
        this.label7.TabIndex = 4;
        this.label7.Text = "/mm";

        this.textBox5.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.textBox5.Location = new Point(120, 61);
        this.textBox5.MaxLength = 6;
        this.textBox5.Name = "textBox5";
        this.textBox5.Size = new Size(66, 28);
        this.textBox5.TabIndex = 1;
        this.textBox5.Text = "100.0";
        this.textBox5.TextAlign = HorizontalAlignment.Right;

        this.label4.AutoSize = true;
        this.label4.Location = new Point(2, 99);
        this.label4.Margin = new Padding(2, 0, 2, 0);
        this.label4.Name = "label4";
        this.label4.Size = new Size(19, 21);
        this.label4.TabIndex = 3;
        this.label4.Text = "a";

        this.label15.AutoSize = true;
        this.label15.Location = new Point(2, 65);
        this.label15.Margin = new Padding(2, 0, 2, 0);
        this.label15.Name = "label15";
        this.label15.Size = new Size(120, 21);
        this.label15.TabIndex = 3;
        this.label15.Text = "As=A's/mm^2";

        this.textBox14.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.textBox14.Location = new Point(120, 94);
        this.textBox14.MaxLength = 6;
        this.textBox14.Name = "textBox14";
        this.textBox14.Size = new Size(66, 28);
        this.textBox14.TabIndex = 2;
        this.textBox14.Text = "100";
        this.textBox14.TextAlign = HorizontalAlignment.Right;

        this.panel1.Controls.Add(this.button3);
        this.panel1.Controls.Add(this.ConvertToWord);
        this.panel1.Controls.Add(this.button2);
        this.panel1.Controls.Add(this.textBox9);
        this.panel1.Controls.Add(this.label19);
        this.panel1.Controls.Add(this.label17);
        this.panel1.Controls.Add(this.label5);
        this.panel1.Controls.Add(this.label38);
        this.panel1.Controls.Add(this.groupBox5);
        this.panel1.Controls.Add(this.comboBox10);
        this.panel1.Controls.Add(this.comboBox4);
        this.panel1.Controls.Add(this.groupBox2);
        this.panel1.Controls.Add(this.label37);
        this.panel1.Controls.Add(this.label33);
        this.panel1.Controls.Add(this.groupBox1);
        this.panel1.Controls.Add(this.button1);
        this.panel1.Controls.Add(this.pictureBox1);
        this.panel1.Controls.Add(this.label18);
        this.panel1.Controls.Add(this.groupBox4);
        this.panel1.Controls.Add(this.textBox1);
        this.panel1.Controls.Add(this.textBox3);
        this.panel1.Location = new Point(0, 0);
        this.panel1.Name = "panel1";
        this.panel1.Size = new Size(754, 700);
        this.panel1.TabIndex = 22;

        this.textBox9.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.textBox9.Location = new Point(495, 145);
        this.textBox9.MaxLength = 7;
        this.textBox9.Name = "textBox9";
        this.textBox9.Size = new Size(68, 28);
        this.textBox9.TabIndex = 4;
        this.textBox9.Text = "100.0";
        this.textBox9.TextAlign = HorizontalAlignment.Right;

        this.label19.AutoSize = true;
        this.label19.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.label19.Location = new Point(448, 150);
        this.label19.Margin = new Padding(2, 0, 2, 0);
        this.label19.Name = "label19";
        this.label19.Size = new Size(47, 21);
        this.label19.TabIndex = 37;
        this.label19.Text = "/mm";

        this.label17.BackColor = SystemColors.Control;
        this.label17.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
        this.label17.Location = new Point(427, 154);
        this.label17.MaximumSize = new Size(32, 20);
        this.label17.Name = "label17";
        this.label17.Size = new Size(26, 20);
        this.label17.TabIndex = 35;
        this.label17.Text = "p,e";
        this.label17.TextAlign = ContentAlignment.MiddleLeft;

        this.label5.AutoSize = true;
        this.label5.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.label5.Location = new Point(219, 149);
        this.label5.Margin = new Padding(2, 0, 2, 0);
        this.label5.Name = "label5";
        this.label5.Size = new Size(215, 21);
        this.label5.TabIndex = 34;
        this.label5.Text = "体外预应力筋的永存预加力N";

        this.label38.AutoSize = true;
        this.label38.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.label38.Location = new Point(9, 34);
        this.label38.Name = "label38";
        this.label38.Size = new Size(138, 21);
        this.label38.TabIndex = 32;
        this.label38.Text = "最近计算的文件：";

        this.comboBox10.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBox10.FormattingEnabled = true;
        this.comboBox10.Location = new Point(7, 59);
        this.comboBox10.Name = "comboBox10";
        this.comboBox10.Size = new Size(210, 25);
        this.comboBox10.TabIndex = 30;

        this.comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBox4.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.comboBox4.FormattingEnabled = true;
        this.comboBox4.ItemHeight = 21;
        this.comboBox4.Items.AddRange(new object[] { "0.9", "1.0", "1.1" });
        this.comboBox4.Location = new Point(641, 144);
        this.comboBox4.Name = "comboBox4";
        this.comboBox4.Size = new Size(50, 29);
        this.comboBox4.TabIndex = 5;

        this.label37.BackColor = SystemColors.Control;
        this.label37.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
        this.label37.Location = new Point(626, 154);
        this.label37.MaximumSize = new Size(32, 20);
        this.label37.Name = "label37";
        this.label37.Size = new Size(25, 20);
        this.label37.TabIndex = 31;
        this.label37.Text = "0";
        this.label37.TextAlign = ContentAlignment.MiddleLeft;

        this.label33.AutoSize = true;
        this.label33.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.label33.Location = new Point(581, 148);
        this.label33.Margin = new Padding(2, 0, 2, 0);
        this.label33.Name = "label33";
        this.label33.Size = new Size(51, 21);
        this.label33.TabIndex = 30;
        this.label33.Text = "系数γ";

        this.ConvertToWord.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.ConvertToWord.Location = new Point(639, 216);
        this.ConvertToWord.Name = "ConvertToWord";
        this.ConvertToWord.Size = new Size(98, 73);
        this.ConvertToWord.TabIndex = 86;
        this.ConvertToWord.Text = "生成Word (需安装Pandoc)";
        this.ConvertToWord.UseVisualStyleBackColor = true;
        this.ConvertToWord.Click += new EventHandler(this.ConvertToWord_Click);

        this.button3.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.button3.Location = new Point(15, 51);
        this.button3.Name = "button3";
        this.button3.Size = new Size(200, 34);
        this.button3.TabIndex = 87;
        this.button3.Text = "读取之前计算的构件信息";
        this.button3.UseVisualStyleBackColor = true;
        this.button3.Click += new EventHandler(this.button3_Click);

        this.AutoScaleDimensions = new SizeF(7F, 17F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(740, 405);
        this.Controls.Add(this.panel1);
        this.Name = "RALLAREN403";
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Form9";
        this.Load += new EventHandler(this.RALLAREN403_Load);
        this.groupBox4.ResumeLayout(false);
        this.groupBox4.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.groupBox5.ResumeLayout(false);
        this.groupBox5.PerformLayout();
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        this.ResumeLayout(false);
    }
}
