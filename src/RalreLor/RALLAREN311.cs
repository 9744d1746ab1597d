/*
 * Windows Forms dialog that collects the inputs for a rectangular section, including its size,
 * stirrups and fiber wrap, runs the calculation, and keeps those inputs for reuse. On load it
 * wires key filters and focus handlers, redraws the section sketch when sizes or leg counts
 * change, and restores the newest entry from a TOML history file named by KEYID. The calculate
 * button validates and parses the controls, then hands them to Scscp514.SCSCP512, or to
 * Rallaren0.ERRDEALW on error. It shows the text8.tex report and saves the inputs to temp9.tex, to
 * a file named after the member, and to the front of the history. Any input edit clears the
 * outputs and disables Word export until the next successful run.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RalreLor
{
    /// <summary>
    /// Input dialog whose handlers share state only through the controls, the closures built in the
    /// Load handler, StaticParameter and a few working files in the current directory (bar1.jpg,
    /// temp9.tex, text8.tex, InputTemp.tex).
    /// </summary>
    public class RALLAREN311 : Form
    {
        /// <summary>
        /// The designer setup must run first, because the Load handler and every click handler
        /// reach the controls by field.
        /// </summary>
        public RALLAREN311()
        {
            InitializeComponent();
        }

        // 窗口加载完毕事件处理函数
        private void RALLAREN311_Load(object sender, EventArgs e)
        {
            // With a fixed dialog border and no maximize box, the window size is changed only by
            // the code below and by the report toggle button.
            MaximizeBox = false; // 禁用窗口最大化功能

            // 为一组NumericUpDown控件设置获取焦点时全选文本的功能 
            for (int i = 0; i < 11; i++)
            {
                try
                {
                    // Controls.Find searches nested group boxes too. When no control has the name,
                    // indexing [0] throws, and the empty catch skips that name.
                    NumericUpDown textbox = (NumericUpDown)Controls.Find(Function2.numupdown[i], true)[0];
                    textbox.Enter += Function2.SelectAll;
                }
                catch (Exception) // 有些NumericUpDown控件确实不存在
                {
                }
            }

            // 根据 Windows 不同的显示器缩放比 设置窗口的大小 以 800*345 为基准
            Size = new System.Drawing.Size(800, 345);
            if (Function2.GetWinScaling() == 1.5)
            {
                Size = new System.Drawing.Size(Size.Width + 500, Size.Height + 160);// 800+500, 345+160
            }
            else if (Function2.GetWinScaling() == 1.25)
            {
                Size = new System.Drawing.Size(Size.Width + 250, Size.Height + 80);// 800+250, 345+80
            }

            // KFAIL is reset to 0 on every load of this form.
            this.Text = StaticParameter.formtitle;
            StaticParameter.KFAIL = 0;
            // Filled only when a history file with content exists, and used only to check that its
            // text is non-empty.
            string stringJH = "";// 之前保存的计算输入文件内容

            // 光标进入尺寸控件时记录的值，用于判断是否需要重新绘制截面图
            string stringIB = "";
            // These four snapshots, together with stringIB, are captured by the local function and
            // lambdas below. Each Enter refreshes them, so UpdatePicture compares against the
            // values from when focus last entered one of the size controls.
            string stringIH = "";
            string stringNB = "";
            string stringNH = "";

            // 限制输入框只能输入整数、小数或合法的文件名
            textBox10.KeyPress += Function2.Textbox_KeyPressInt;
            textBox7.KeyPress += Function2.Textbox_KeyPressInt;
            textBox9.KeyPress += Function2.Textbox_KeyPressInt;
            numericUpDown1.KeyPress += Function2.Textbox_KeyPressInt;
            numericUpDown2.KeyPress += Function2.Textbox_KeyPressInt;
            numericUpDown3.KeyPress += Function2.Textbox_KeyPressInt;
            numericUpDown6.KeyPress += Function2.Textbox_KeyPressInt;
            textBox5.KeyPress += Function2.Textbox_KeyPressFloat;
            textBox12.KeyPress += Function2.Textbox_KeyPressFloat;
            textBox1.KeyPress += Function2.Textbox_KeyPressFileName;
            textBox1.Leave += Function2.FileNameTextBox_KeyLeave;

            // 截面尺寸或箍筋肢数发生变化时 重新绘制截面图
            void UpdatePicture()
            {
                // Redraws only if a width, height or leg count differs from its snapshot. For
                // example, entering the width box at "400" and leaving it at "400" skips the
                // redraw. The int.Parse calls need numeric text, which the key filters and the
                // empty-to-"0" Leave handler keep in place.
                if (stringIB != textBox10.Text || stringIH != textBox9.Text || stringNB != numericUpDown5.Value.ToString() || stringNH != numericUpDown4.Value.ToString())
                {
                    pictureBox1.Image = null;
                    Scschara.FIGSTRIP(int.Parse(textBox10.Text), int.Parse(textBox9.Text), int.Parse(numericUpDown5.Value.ToString()), int.Parse(numericUpDown4.Value.ToString()));
                    Image myimagew1 = Image.FromFile("bar1.jpg");
                    // The pixels are copied into a new Bitmap and the file-backed image is
                    // disposed. GDI+ keeps a file opened by Image.FromFile locked until disposal,
                    // so this lets bar1.jpg be replaced on the next redraw.
                    Bitmap bitmapm1 = new Bitmap(myimagew1);
                    pictureBox1.Image = bitmapm1;
                    myimagew1.Dispose();
                }
            }

            // 光标进入尺寸控件时 记录当前的尺寸和肢数
            EventHandler recordSize = (sender, e) =>
            {
                stringIB = textBox10.Text;
                stringNH = numericUpDown4.Value.ToString();
                stringIH = textBox9.Text;
                stringNB = numericUpDown5.Value.ToString();
            };

            // 输入内容发生变化时 使输出内容为空并禁用生成Word按钮
            EventHandler inputChanged = (sender, e) =>
            {
                // Clearing the result text and disabling Word export stops a stale result from
                // being exported after any input has changed.
                textBox2.Text = "等待计算";
                textBox3.Text = "";
                ConvertToWord.Enabled = false;
            };

            textBox9.Enter += recordSize;
            textBox10.Enter += recordSize;
            numericUpDown4.Enter += recordSize;
            numericUpDown5.Enter += recordSize;

            // 给一组NumericUpDown控件失去焦点事件添加事件处理，防止出现数字框里是空的
            numericUpDown1.Leave += Function2.numericUpDown_KeyLeave;
            numericUpDown2.Leave += Function2.numericUpDown_KeyLeave;
            numericUpDown3.Leave += Function2.numericUpDown_KeyLeave;
            numericUpDown4.Leave += Function2.numericUpDown_KeyLeave;
            numericUpDown5.Leave += Function2.numericUpDown_KeyLeave;
            numericUpDown6.Leave += Function2.numericUpDown_KeyLeave;
            // Added after numericUpDown_KeyLeave, so the empty-box handling runs before the redraw
            // reads Value.
            numericUpDown4.Leave += (sender, e) => UpdatePicture(); // 当 numericUpDown4 控件失去焦点时 更新截面图
            numericUpDown5.Leave += (sender, e) => UpdatePicture(); // 当 numericUpDown5 控件失去焦点时 更新截面图

            // 给一组TEXTBOX控件的输入框添加事件处理函数：
            for (int i = 0; i < 20; i++)
            {
                try
                {
                    TextBox textbox = (TextBox)Controls.Find(Function2.textbox[i], true)[0];
                    textbox.Leave += (sender, e) =>
                    {
                        TextBox box = (TextBox)sender;
                        // An empty box would make int.Parse in the calculate handler throw, so "0"
                        // is substituted. textBox5 and textBox12 are re-formatted on every box's
                        // Leave, not only their own.
                        if (box.Text == "") // 输入框为空时赋值为"0"
                        {
                            box.Text = "0";
                        }
                        textBox5.Text = Function2.Dot2(textBox5.Text);
                        textBox12.Text = Function2.Dot3(textBox12.Text);
                        UpdatePicture();
                    };
                    textbox.TextChanged += inputChanged;
                }
                catch (Exception) // 对应索引的 TextBox 控件不存在时
                {
                }
            }
            // 下拉列表框和数值控件的内容发生变化时 使输出内容为空
            comboBox7.SelectedIndexChanged += inputChanged;
            comboBox5.SelectedIndexChanged += inputChanged;
            comboBox2.SelectedIndexChanged += inputChanged;
            numericUpDown1.ValueChanged += inputChanged;
            numericUpDown2.ValueChanged += inputChanged;
            numericUpDown3.ValueChanged += inputChanged;
            numericUpDown4.ValueChanged += inputChanged;
            numericUpDown5.ValueChanged += inputChanged;
            numericUpDown6.ValueChanged += inputChanged;


            // 选择最近计算的文件时 将对应的输入数据载入窗口
            string lastinput_filename = StaticParameter.PATHL + "RALLAREN " + StaticParameter.KEYID.ToString() + ".toml";
            comboBox10.SelectedIndexChanged += (sender, e) =>
            {
                // ReadAllText throws if the file is missing. Items exist in this list only after a
                // history file has been read or written, so a selection implies the file was
                // there.
                if (System.IO.File.ReadAllText(lastinput_filename).Length > 0)
                {
                    StreamReader txtreader = System.IO.File.OpenText(lastinput_filename);
                    var tomlTable = Tommy.TOML.Parse(txtreader);
                    // The list position is used as the TOML table key. The list holds the filename
                    // entries from keys 0 to 9 in order, with missing keys left out.
                    int j = comboBox10.SelectedIndex;
                    numericUpDown2.Value = int.Parse((String)(tomlTable[j.ToString()]["IA"]));
                    textBox10.Text = (String)(tomlTable[j.ToString()]["IB"]);
                    textBox9.Text = (String)(tomlTable[j.ToString()]["IH"]);
                    textBox7.Text = (String)(tomlTable[j.ToString()]["IBFB"]);
                    comboBox7.SelectedItem = tomlTable["0"]["ID"].ToString();
                    // comboBox7 has no "7" item, so a stored "7" would leave the selection
                    // unchanged. The "6.5" item is selected instead.
                    if ((String)(tomlTable["0"]["ID"]) == "7") // 如果ID是A7的话，需要修改为A6.5
                    {
                        comboBox7.SelectedItem = "6.5";
                    }
                    textBox3.Text = (String)(tomlTable[j.ToString()]["IH"]);
                    numericUpDown6.Value = int.Parse((String)(tomlTable[j.ToString()]["IRS"]));
                    comboBox2.SelectedItem = tomlTable[j.ToString()]["ISS"].ToString();
                    numericUpDown1.Value = int.Parse((String)(tomlTable[j.ToString()]["JS"]));
                    // JSS0 is stored 1-based. For example, a stored 3 selects the third fiber type
                    // at index 2, matching JSS0 = SelectedIndex + 1 in the calculate handler.
                    comboBox5.SelectedIndex = (int)tomlTable[j.ToString()]["JSS0"] - 1;
                    numericUpDown3.Value = int.Parse((String)(tomlTable[j.ToString()]["NF"]));
                    numericUpDown5.Value = int.Parse((String)(tomlTable[j.ToString()]["NB"]));
                    numericUpDown4.Value = int.Parse((String)(tomlTable[j.ToString()]["NH"]));
                    textBox5.Text = (String)(tomlTable[j.ToString()]["PV"]);
                    textBox12.Text = (String)(tomlTable[j.ToString()]["TF"]);
                    textBox5.Text = Function2.Dot2(textBox5.Text);
                    textBox12.Text = Function2.Dot3(textBox12.Text);
                    // Setting the controls above fires their change handlers, and these lines
                    // leave the result area cleared and the export disabled afterwards as well.
                    textBox2.Text = "等待计算";
                    textBox3.Text = "";
                    ConvertToWord.Enabled = false;
                }
            };


            // 加载过往生成的lastinput文件
            ConvertToWord.Enabled = false; // 将 输出转为WORD 按钮设为不可用
            // The history selector and its label start hidden. Nothing in this file makes them
            // visible.
            comboBox10.Visible = false;
            label38.Visible = false;
            if (System.IO.File.Exists(lastinput_filename) && System.IO.File.ReadAllText(lastinput_filename).Length > 0)
            {
                stringJH = System.IO.File.ReadAllText(lastinput_filename);
                if (stringJH.Length > 0)
                {
                    using (System.IO.StreamReader txtreader = System.IO.File.OpenText(lastinput_filename)) // 使用 Tommy.TOML 类的 Parse 方法读取 .toml 文件中的内容 设置各个控件的值
                    {
                        var tomlTable = Tommy.TOML.Parse(txtreader);
                        int j = 0;
                        // NumericUpDown.Value throws ArgumentOutOfRangeException for a value
                        // outside the designer's Minimum and Maximum. For example, NB must be 2 to
                        // 8. Unlike the reload button, this path has no catch.
                        numericUpDown2.Value = int.Parse((String)(tomlTable[j.ToString()]["IA"]));
                        textBox10.Text = (String)(tomlTable[j.ToString()]["IB"]);
                        textBox9.Text = (String)(tomlTable[j.ToString()]["IH"]);
                        textBox7.Text = (String)(tomlTable[j.ToString()]["IBFB"]);
                        comboBox7.SelectedItem = tomlTable["0"]["ID"].ToString();// 使用 ToString() 方法将 ID 转换为字符串                        
                        if ((String)(tomlTable["0"]["ID"]) == "7") // 如果ID是A7的话，需要修改为A6.5
                        {
                            comboBox7.SelectedItem = "6.5";
                        }
                        textBox3.Text = (String)(tomlTable[j.ToString()]["IH"]);
                        numericUpDown6.Value = int.Parse((String)(tomlTable[j.ToString()]["IRS"]));
                        comboBox2.SelectedItem = tomlTable[j.ToString()]["ISS"].ToString();//// 使用 ToString() 方法将 ID 转换为字符串      
                        numericUpDown1.Value = int.Parse((String)(tomlTable[j.ToString()]["JS"]));
                        comboBox5.SelectedIndex = (int)tomlTable[j.ToString()]["JSS0"] - 1;
                        numericUpDown3.Value = int.Parse((String)(tomlTable[j.ToString()]["NF"]));
                        numericUpDown5.Value = int.Parse((String)(tomlTable[j.ToString()]["NB"]));
                        numericUpDown4.Value = int.Parse((String)(tomlTable[j.ToString()]["NH"]));
                        textBox5.Text = (String)(tomlTable[j.ToString()]["PV"]);
                        textBox12.Text = (String)(tomlTable[j.ToString()]["TF"]);
                        textBox5.Text = Function2.Dot2(textBox5.Text);
                        textBox12.Text = Function2.Dot3(textBox12.Text);
                        // 后面的是为了更新下拉列表框中的内容
                        int listcount = 0;
                        var OutputList = new ArrayList();
                        while (listcount < 10)
                        {
                            // Indexing a key that has no table yields a placeholder node whose
                            // text is "Tommy.TomlLazy", so comparing against that text detects an
                            // unused slot among keys 0 to 9.
                            if (string.Equals(string.Format("{0}", tomlTable[listcount.ToString()]["filename"]), "Tommy.TomlLazy")) // 检查该条目是否存在
                            {
                                // 条目不存在时跳过
                            }
                            else
                            {
                                OutputList.Add(string.Format("{0}", tomlTable[listcount.ToString()]["filename"]));
                            }
                            listcount++;
                        }
                        comboBox10.Items.Clear();
                        for (int i = 0; i < OutputList.Count; i++)
                        {
                            comboBox10.Items.Add(OutputList[i]);
                        }
                    }
                }
            }
            else
            {
                // Without a history file, the first item of each DropDownList box is selected. The
                // calculate handler calls SelectedItem.ToString(), which would throw on a null
                // selection.
                comboBox2.SelectedIndex = 0;
                comboBox5.SelectedIndex = 0;
                comboBox7.SelectedIndex = 0;
            }
        }

        // 点击calculate按钮的事件处理函数
        private void button1_Click(object sender, EventArgs e)
        {
            float phi;
            float tub;
            // error counts failed checks, and any value above 0 routes the run to the error
            // output. KTRY and KEYID are copied from StaticParameter once per click.
            int b, h, IA, IBFB, IRS, ISS, JS, JSS, JSS0, NF, NB, NH, error = 0, countnumber = 0, KEYID = StaticParameter.KEYID, KTRY = StaticParameter.KTRY;

            string NMGA = textBox1.Text;
            // FMNMGA turns the typed member name into the file name used for the saved input and
            // for Word export. It is stored in StaticParameter.NMGA for ConvertToWord_Click.
            string NMGAFILE = Rallaren0.FMNMGA(KEYID, 1, NMGA);
            StaticParameter.NMGA = NMGAFILE;

            b = int.Parse(textBox10.Text);//截面尺寸
            if (b < 50)
            {
                MessageBox.Show("矩形输入的 b 不能小于允许值 50 mm！", "错误！");//验证以下几个数
                error = error + 1;
            }

            h = int.Parse(textBox9.Text);//截面尺寸
            if (h < 50)
            {
                MessageBox.Show("矩形输入的 h 不能小于允许值 50 mm！", "错误！");//验证以下几个数
                error = error + 1;
            }
            // When KTRY is 1, only sections with b equal to 400 and h at most 600 are accepted.
            // For example, 400×600 passes, while 400×650 or 300×400 sets error to 1.
            if (KTRY == 1)
            {
                if (b == 400 && h <= 600)
                {

                }
                else
                {
                    MessageBox.Show("截面尺寸超出学习版的范围！", "错误！");
                    error = 1;
                }
            }
            string IDM = comboBox7.SelectedItem.ToString();
            int ID = Bgpdlgr.GTCOMBGD(IDM);

            //箍筋强度
            ISS = int.Parse(comboBox2.SelectedItem.ToString());
            //纤维类别                
            JSS0 = comboBox5.SelectedIndex + 1;
            // The fiber selection is kept in two forms: JSS0, which is saved and reloaded, and JSS
            // from ScsbmF.GTCOMBFB, which is passed to the calculation.
            JSS = ScsbmF.GTCOMBFB(JSS0);

            //保护层尺寸
            IA = int.Parse(numericUpDown2.Value.ToString());
            // numericUpDown2 allows 0 to 99, so 0 can reach this check.
            if (IA == 0)
            {
                MessageBox.Show("保护层厚度不能是 0 ！", "错误！");
                error = 1;
            }

            //纤维层数
            NF = int.Parse(numericUpDown3.Value.ToString());

            //纤维布带宽度
            IBFB = int.Parse(textBox7.Text);
            //箍筋间距
            JS = int.Parse(numericUpDown1.Value.ToString());

            //箍筋肢数
            NB = int.Parse(numericUpDown5.Value.ToString());
            NH = int.Parse(numericUpDown4.Value.ToString());
            //倒角半径
            IRS = int.Parse(numericUpDown6.Value.ToString());


            //纤维布带间距与每层厚度
            phi = float.Parse(textBox5.Text);
            tub = float.Parse(textBox12.Text);

            pictureBox1.Image = null;
            // The sketch is drawn even when validation failed, so the picture loaded further down
            // reflects the current b, h, NB and NH.
            Scschara.FIGSTRIP(b, h, NB, NH);
            // On error, only the error output is produced; the calculation and the saving below
            // are skipped.
            if (error > 0)
            {
                Rallaren0.ERRDEALW(KEYID);//只输出错误的文件
                textBox2.Text = StaticParameter.IDF_STRING1;
            }
            else
            {
                Scscp514.SCSCP512(NMGA, IA, b, IBFB, ID, h, IRS, ISS, JS, JSS, NF, NB, NH, phi, tub);
                ConvertToWord.Enabled = true;
                string stringTXT = StaticParameter.TXT;
                textBox2.Text = stringTXT;
            }

            //把最新计算的输入结果性质作为文件保存下来
            Tommy.TomlTable tomlTabled = new Tommy.TomlTable();
            // The "CALLAREL" prefix is eight characters long. The reload path strips exactly eight
            // before parsing the number.
            tomlTabled["title"] = "CALLAREL" + KEYID.ToString();
            // The entry label combines the current time and member file name. The same text
            // becomes the history list item.
            tomlTabled["0"]["filename"] = DateTime.Now.ToString() + "_" + NMGAFILE;
            tomlTabled["0"]["IA"] = IA;
            tomlTabled["0"]["IB"] = b;
            tomlTabled["0"]["IBFB"] = IBFB;
            tomlTabled["0"]["ID"] = ID;
            tomlTabled["0"]["IH"] = h;
            tomlTabled["0"]["IRS"] = IRS;
            tomlTabled["0"]["ISS"] = ISS;
            tomlTabled["0"]["JS"] = JS;
            tomlTabled["0"]["JSS0"] = JSS0;
            tomlTabled["0"]["NF"] = NF;
            tomlTabled["0"]["NB"] = NB;
            tomlTabled["0"]["NH"] = NH;
            // F2 and F3 match the Dot2 and Dot3 formatting applied on reload, so PV is stored with
            // two decimals and TF with three.
            tomlTabled["0"]["PV"] = phi.ToString("F2");
            tomlTabled["0"]["TF"] = tub.ToString("F3");
            //临时文件名应与输出待读取的InputTemp.tex相区分，以免被读取
            using (StreamWriter tomlFile = new StreamWriter("temp9.tex", true, Encoding.GetEncoding(936)))
            {
                tomlTabled.WriteTo(tomlFile);
            }

            string outputList_filename = StaticParameter.PATHL + "RALLAREN " + StaticParameter.KEYID.ToString() + ".toml";
            Image myimagew1 = Image.FromFile("bar1.jpg"); //可以是gif,bmp,jpeg,png等图片
            Bitmap bitmapm1 = new Bitmap(myimagew1);
            pictureBox1.Image = bitmapm1;
            myimagew1.Dispose();

            FileStream fsSourceb58w1 = new("text8.tex", FileMode.Open, FileAccess.Read);
            StreamReader msg1 = new(fsSourceb58w1);
            string msgg1 = msg1.ReadToEnd();
            // The report is copied to a fixed name under PATHL, overwriting the copy from any
            // earlier run, before it is shown in the report box.
            System.IO.File.Copy("text8.tex", StaticParameter.PATHL + "粘纤维提高柱延性.OUT", true);
            textBox3.Text = msgg1;
            fsSourceb58w1.Close();

            // After an error, the report has been shown but the member file and history stay
            // untouched.
            if (error > 0)
            {
                return;
            }
            // 将本次输入保存为以构件名命名的文件
            if (File.Exists(StaticParameter.PATHL + NMGAFILE))
            {
                // An existing member file is replaced only when the user answers Yes. With No, the
                // history below is still updated.
                DialogResult dialogResult = MessageBox.Show("这个名的文件已存在！是否覆盖它？", "请选择！", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    File.Copy("temp9.tex", StaticParameter.PATHL + NMGAFILE, true);
                }
            }
            else
            {
                File.Copy("temp9.tex", StaticParameter.PATHL + NMGAFILE, true);
            }


            // .toml文件处理                   
            countnumber = 0; // 初始化计数器
            if (System.IO.File.Exists(outputList_filename))
            {
                string file = File.ReadAllText(outputList_filename);
                // Every single-digit table header followed by CRLF is shifted up by one: [0]
                // becomes [1], and [9] becomes [10]. The title line has no brackets and is left
                // alone. The shifted text is written back before parsing, so key "0" is free for
                // the new entry.
                string pattern = @"\[(\d)\]\r\n"; // 将各表的序号加1
                string replacedText = Regex.Replace(file, pattern, match =>
                {
                    int number = int.Parse(match.Groups[1].Value); // 计算新数字
                    return $"[{number + 1}]\r\n"; // 生成新文本
                });
                System.IO.File.WriteAllText(outputList_filename, replacedText);
                StreamReader reader = System.IO.File.OpenText(outputList_filename);
                var tomlTable = Tommy.TOML.Parse(reader);
                // Dropping key "10", the entry that was [9], caps the history at ten entries, keys
                // 0 to 9, with the newest at 0.
                tomlTable.Delete("10");
                tomlTable["0"]["filename"] = DateTime.Now.ToString() + "_" + NMGAFILE;
                tomlTable["0"]["IA"] = IA;
                tomlTable["0"]["IB"] = b;
                tomlTable["0"]["IBFB"] = IBFB;
                tomlTable["0"]["ID"] = ID;
                tomlTable["0"]["IH"] = h;
                tomlTable["0"]["IRS"] = IRS;
                tomlTable["0"]["ISS"] = ISS;
                tomlTable["0"]["JS"] = JS;
                tomlTable["0"]["JSS0"] = JSS0;
                tomlTable["0"]["NF"] = NF;
                tomlTable["0"]["NB"] = NB;
                tomlTable["0"]["NH"] = NH;
                tomlTable["0"]["PV"] = phi.ToString("F2");
                tomlTable["0"]["TF"] = tub.ToString("F3");
                // CreateText truncates the file, so the whole parsed table, shifted entries plus
                // the new "0", replaces the old content.
                using (StreamWriter tomlFile = System.IO.File.CreateText(outputList_filename))
                {
                    tomlTable.WriteTo(tomlFile);
                }
                // 后面的是为了更新下拉列表框中的内容
                int listcount = 0;
                var OutputList = new ArrayList();
                while (listcount < 10)
                {
                    if (string.Equals(string.Format("{0}", tomlTable[listcount.ToString()]["filename"]), "Tommy.TomlLazy")) // 检查该条目是否存在
                    {
                        // 条目不存在时跳过
                    }
                    else
                    {
                        OutputList.Add(string.Format("{0}", tomlTable[listcount.ToString()]["filename"]));
                    }
                    listcount++;
                }
                comboBox10.Items.Clear();
                for (int i = 0; i < OutputList.Count; i++)
                {
                    comboBox10.Items.Add(OutputList[i]);
                }
            }
            else
            {
                // First run for this KEYID: the history starts with one entry at key "0", since
                // countnumber is 0. Its title prefix differs from the one written to temp9.tex.
                var tomlTablec = new Tommy.TomlTable
                {
                    ["title"] = "RALLAREN" + KEYID.ToString(),
                    [countnumber.ToString()] =
                    {
                        ["filename"] = DateTime.Now.ToString() + "_" + NMGAFILE,
                        ["IA"] = IA,
                        ["IB"] = b,
                        ["IBFB"] = IBFB,
                        ["ID"] = ID,
                        ["IH"] = h,
                        ["IRS"] = IRS,
                        ["ISS"] = ISS,
                        ["JS"] = JS,
                        ["JSS0"] = JSS0,
                        ["NF"] = NF,
                        ["NB"] = NB,
                        ["NH"] = NH,
                        ["PV"] = phi.ToString("F2"),
                        ["TF"] = tub.ToString("F3"),
                    }
                };
                using (StreamWriter tomlFile = System.IO.File.CreateText(outputList_filename))
                {
                    tomlTablec.WriteTo(tomlFile);
                }
                // The selector is rebuilt to hold only the entry just written.
                comboBox10.Items.Clear();
                comboBox10.Items.Add(string.Format("{0}", DateTime.Now.ToString() + "_" + NMGAFILE));
            }
        }

        // 根据不同的DPI显示比例 返回屏幕缩放比
        public double GetWinScaling()
        {
            int dpi;
            Graphics currentGraphics = CreateGraphics();
            dpi = (int)currentGraphics.DpiX;
            if (dpi == 96)
            {
                return 1;
            }
            else if (dpi == 120)
            {
                return 1.25;
            }
            else if (dpi == 144)
            {
                return 1.5;
            }
            else if (dpi == 192)
            {
                return 2;
            }
            else
            {
                return 1;
            }
        }

        // 简报 按钮的事件处理函数
        private void button2_Click(object sender, EventArgs e)
        {
            if (button2.Text == "打开简报")
            {
                Size = new System.Drawing.Size(Size.Width, Size.Height + (int)Function2.GetWinScaling() * 270 + 50);
                button2.Text = "关闭简报";
            }
            else if (button2.Text == "关闭简报")
            {
                Size = new System.Drawing.Size(Size.Width, Size.Height - (int)Function2.GetWinScaling() * 270 - 50);
                button2.Text = "打开简报";
            }
        }

        // 输出转为WORD 按钮的单击事件处理函数
        private void ConvertToWord_Click(object sender, EventArgs e)
        {
            MessageBox.Show(StaticParameter.NMGA);
            Function2.texToDocx(StaticParameter.PATHL + StaticParameter.NMGA);
        }

        // 使用 Windows 文件对话框打开之前计算的文件 并将其中保存的输入数据返回窗口
        private void button3_Click(object sender, EventArgs e)
        {
            string filePath;
            // folderpath.txt must exist in the working directory. ReadAllText throws otherwise,
            // before the dialog opens.
            string FilePath1 = System.IO.File.ReadAllText("folderpath.txt").Trim() + "\\";
            int KEYID = StaticParameter.KEYID;
            Int32 savedKeyId;

            // 使用 OpenFileDialog 选中要读取的文件
            OpenFileDialog openfile = new OpenFileDialog();
            openfile.Title = "请选择文件";
            openfile.Filter = "tex files (*.tex)|*.tex";
            openfile.InitialDirectory = FilePath1; //设置默认路径
            if (openfile.ShowDialog() == DialogResult.OK)
            {
                filePath = openfile.FileName;

                // 将选中的文件复制到 InputTemp.tex 文件中 并只保留 \end{document} 之后保存的输入数据
                System.IO.File.Copy(filePath, "InputTemp.tex", true);
                byte[] bytes2 = System.IO.File.ReadAllBytes("InputTemp.tex");
                Encoding fromEncoding = Encoding.GetEncoding(936);//这里936对应的是gb2312
                Encoding toEncoding = Encoding.UTF8;
                // The bytes are re-encoded from code page 936 to UTF-8 before being turned into a
                // string, so the Chinese text in the saved inputs survives.
                bytes2 = Encoding.Convert(fromEncoding, toEncoding, bytes2);
                string result2 = Encoding.Default.GetString(bytes2);
                // 14 is the length of "\end{document}" (1 + 3 + 1 + 8 + 1 characters). Only the
                // TOML written after the marker is kept. Without the marker, the load stops with
                // the file error message.
                int endIndex = result2.IndexOf("\\end{document}");
                if (endIndex < 0)
                {
                    MessageBox.Show("只有SDBnet6 1.0.3.0版及之后版本计算的文件可以将输入数据返回窗口", "文件错误");
                    return;
                }
                string stringZJ = result2.Substring(0, endIndex);
                string stringJH = result2.Substring(stringZJ.Length + 14);
                System.IO.File.WriteAllText("InputTemp.tex", stringJH, Encoding.UTF8);

                // The catch reports the same version message for any failure in this block:
                // missing keys, non-numeric values, out-of-range NumericUpDown values, or a title
                // shorter than eight characters, which makes Substring throw.
                try
                {
                    // 使用 Tommy.TOML 类的 Parse 方法读取文件中的内容 设置各个控件的值

                    if (stringJH.Length > 0)
                    {
                        StreamReader txtreader = System.IO.File.OpenText("InputTemp.tex");
                        var tomlTable = Tommy.TOML.Parse(txtreader);
                        int j = 0;

                        // The title carries an eight-character prefix before the key number. For
                        // example, a title of "CALLAREL12" gives 12, which must equal this form's
                        // KEYID.
                        savedKeyId = int.Parse(tomlTable["title"].ToString().Substring(8));
                        if (savedKeyId == KEYID)
                        {
                            // Outputs are cleared before the controls are filled, and the change
                            // handlers fired by filling them clear the outputs again.
                            textBox2.Text = "等待计算";
                            textBox3.Text = "";
                            ConvertToWord.Enabled = false;
                            numericUpDown2.Value = int.Parse((String)(tomlTable[j.ToString()]["IA"]));
                            textBox10.Text = (String)(tomlTable[j.ToString()]["IB"]);
                            textBox9.Text = (String)(tomlTable[j.ToString()]["IH"]);
                            textBox7.Text = (String)(tomlTable[j.ToString()]["IBFB"]);
                            comboBox7.SelectedItem = tomlTable["0"]["ID"].ToString();// 使用 ToString() 方法将 ID 转换为字符串                        
                            if ((String)(tomlTable["0"]["ID"]) == "7") // 如果ID是A7的话，需要修改为A6.5
                            {
                                comboBox7.SelectedItem = "6.5";
                            }
                            textBox3.Text = (String)(tomlTable[j.ToString()]["IH"]);
                            numericUpDown6.Value = int.Parse((String)(tomlTable[j.ToString()]["IRS"]));
                            comboBox2.SelectedItem = tomlTable[j.ToString()]["ISS"].ToString();//// 使用 ToString() 方法将 ID 转换为字符串      
                            numericUpDown1.Value = int.Parse((String)(tomlTable[j.ToString()]["JS"]));
                            comboBox5.SelectedIndex = (int)tomlTable[j.ToString()]["JSS0"] - 1;
                            numericUpDown3.Value = int.Parse((String)(tomlTable[j.ToString()]["NF"]));
                            numericUpDown5.Value = int.Parse((String)(tomlTable[j.ToString()]["NB"]));
                            numericUpDown4.Value = int.Parse((String)(tomlTable[j.ToString()]["NH"]));
                            textBox5.Text = (String)(tomlTable[j.ToString()]["PV"]);
                            textBox12.Text = (String)(tomlTable[j.ToString()]["TF"]);
                            textBox5.Text = Function2.Dot2(textBox5.Text);
                            textBox12.Text = Function2.Dot3(textBox12.Text);

                            // 更新pictureBox1中的数据
                            pictureBox1.Image = null;
                            // The sketch is redrawn directly here because setting the controls
                            // from code raises no Leave events.
                            Scschara.FIGSTRIP(int.Parse(textBox10.Text), int.Parse(textBox9.Text), int.Parse(numericUpDown5.Value.ToString()), int.Parse(numericUpDown4.Value.ToString()));
                            Image myimagew1 = Image.FromFile("bar1.jpg"); //可以是gif,bmp,jpeg,png等图片
                            Bitmap bitmapm1 = new Bitmap(myimagew1);
                            pictureBox1.Image = bitmapm1;
                            myimagew1.Dispose();
                        }
                        else if (savedKeyId > KEYID || savedKeyId < KEYID)
                        {
                            MessageBox.Show(string.Format("文件错误，请确认文件是否由 RALLAREN{0} 计算", KEYID));
                        }
                        txtreader.Dispose();
                    }
                }
                catch
                {
                    MessageBox.Show("只有SDBnet6 1.0.3.0版及之后版本计算的文件可以将输入数据返回窗口", "文件错误");
                }
            }
        }


        // 释放资源
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer setup for the controls, their layout and their event hookups. The ranges set
        /// here bound what reloads may store: NB and NH 2 to 8, NF 1 to 10, cover and fillet radius
        /// 0 to 99, and stirrup spacing 0 to 999. The combo boxes use DropDownList style, so
        /// SelectedItem can only be one of the listed strings, and the member name box accepts at
        /// most 12 characters.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            numericUpDown5 = new NumericUpDown();
            label3 = new System.Windows.Forms.Label();
            numericUpDown4 = new NumericUpDown();
            label9 = new System.Windows.Forms.Label();
            comboBox7 = new ComboBox();
            label24 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            numericUpDown2 = new NumericUpDown();
            comboBox2 = new ComboBox();
            numericUpDown1 = new NumericUpDown();
            textBox10 = new TextBox();
            label30 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            textBox9 = new TextBox();
            label10 = new System.Windows.Forms.Label();
            button1 = new Button();
            pictureBox1 = new PictureBox();
            label18 = new System.Windows.Forms.Label();
            groupBox4 = new GroupBox();
            textBox2 = new TextBox();
            textBox1 = new TextBox();
            textBox3 = new TextBox();
            button2 = new Button();
            groupBox7 = new GroupBox();
            comboBox5 = new ComboBox();
            label22 = new System.Windows.Forms.Label();
            textBox7 = new TextBox();
            label31 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            numericUpDown3 = new NumericUpDown();
            textBox12 = new TextBox();
            label33 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            groupBox6 = new GroupBox();
            label2 = new System.Windows.Forms.Label();
            numericUpDown6 = new NumericUpDown();
            textBox5 = new TextBox();
            label4 = new System.Windows.Forms.Label();
            comboBox10 = new ComboBox();
            label38 = new System.Windows.Forms.Label();
            ConvertToWord = new Button();
            button3 = new Button();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            groupBox4.SuspendLayout();
            groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown3).BeginInit();
            groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown6).BeginInit();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(numericUpDown5);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(numericUpDown4);
            groupBox1.Controls.Add(label9);
            groupBox1.Controls.Add(comboBox7);
            groupBox1.Controls.Add(label24);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(numericUpDown2);
            groupBox1.Controls.Add(comboBox2);
            groupBox1.Controls.Add(numericUpDown1);
            groupBox1.Controls.Add(textBox10);
            groupBox1.Controls.Add(label30);
            groupBox1.Controls.Add(label14);
            groupBox1.Controls.Add(textBox9);
            groupBox1.Controls.Add(label10);
            groupBox1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            groupBox1.Location = new System.Drawing.Point(225, 5);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(342, 160);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "尺寸/mm(输入)";
            // 
            // numericUpDown5
            // 
            numericUpDown5.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            numericUpDown5.Location = new System.Drawing.Point(289, 26);
            numericUpDown5.Margin = new Padding(2, 2, 2, 2);
            numericUpDown5.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            numericUpDown5.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            numericUpDown5.Name = "numericUpDown5";
            numericUpDown5.Size = new System.Drawing.Size(45, 28);
            numericUpDown5.TabIndex = 4;
            numericUpDown5.TextAlign = HorizontalAlignment.Right;
            numericUpDown5.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(157, 30);
            label3.Margin = new Padding(2, 0, 2, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(132, 21);
            label3.TabIndex = 75;
            label3.Text = "宽度b内箍筋肢数";
            // 
            // numericUpDown4
            // 
            numericUpDown4.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            numericUpDown4.Location = new System.Drawing.Point(289, 58);
            numericUpDown4.Margin = new Padding(2, 2, 2, 2);
            numericUpDown4.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            numericUpDown4.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            numericUpDown4.Name = "numericUpDown4";
            numericUpDown4.Size = new System.Drawing.Size(45, 28);
            numericUpDown4.TabIndex = 5;
            numericUpDown4.TextAlign = HorizontalAlignment.Right;
            numericUpDown4.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(157, 62);
            label9.Margin = new Padding(2, 0, 2, 0);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(132, 21);
            label9.TabIndex = 73;
            label9.Text = "高度h内箍筋肢数";
            // 
            // comboBox7
            // 
            comboBox7.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox7.FormattingEnabled = true;
            comboBox7.Items.AddRange(new object[] { "6", "6.5", "8", "10", "12", "14", "16" });
            comboBox7.Location = new System.Drawing.Point(103, 91);
            comboBox7.Name = "comboBox7";
            comboBox7.Size = new System.Drawing.Size(45, 29);
            comboBox7.TabIndex = 2;
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new System.Drawing.Point(3, 95);
            label24.Margin = new Padding(2, 0, 2, 0);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(84, 21);
            label24.TabIndex = 71;
            label24.Text = "箍筋直径d";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label6.Location = new System.Drawing.Point(157, 127);
            label6.Margin = new Padding(2, 0, 2, 0);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(130, 21);
            label6.TabIndex = 70;
            label6.Text = "纵筋保护层厚度c";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label1.Location = new System.Drawing.Point(3, 127);
            label1.Margin = new Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(81, 21);
            label1.TabIndex = 51;
            label1.Text = "箍筋间距s";
            // 
            // numericUpDown2
            // 
            numericUpDown2.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            numericUpDown2.Location = new System.Drawing.Point(293, 125);
            numericUpDown2.Margin = new Padding(2, 2, 2, 2);
            numericUpDown2.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            numericUpDown2.Name = "numericUpDown2";
            numericUpDown2.Size = new System.Drawing.Size(40, 28);
            numericUpDown2.TabIndex = 7;
            numericUpDown2.TextAlign = HorizontalAlignment.Right;
            numericUpDown2.Value = new decimal(new int[] { 40, 0, 0, 0 });
            // 
            // comboBox2
            // 
            comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox2.FormattingEnabled = true;
            comboBox2.Items.AddRange(new object[] { "235", "300", "335", "400", "500" });
            comboBox2.Location = new System.Drawing.Point(275, 91);
            comboBox2.Name = "comboBox2";
            comboBox2.Size = new System.Drawing.Size(59, 29);
            comboBox2.TabIndex = 6;
            // 
            // numericUpDown1
            // 
            numericUpDown1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            numericUpDown1.Location = new System.Drawing.Point(97, 125);
            numericUpDown1.Margin = new Padding(2, 2, 2, 2);
            numericUpDown1.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.Size = new System.Drawing.Size(52, 28);
            numericUpDown1.TabIndex = 3;
            numericUpDown1.TextAlign = HorizontalAlignment.Right;
            numericUpDown1.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // textBox10
            // 
            textBox10.Location = new System.Drawing.Point(88, 26);
            textBox10.MaxLength = 5;
            textBox10.Name = "textBox10";
            textBox10.Size = new System.Drawing.Size(60, 28);
            textBox10.TabIndex = 0;
            textBox10.Text = "400";
            textBox10.TextAlign = HorizontalAlignment.Right;
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Location = new System.Drawing.Point(157, 95);
            label30.Margin = new Padding(2, 0, 2, 0);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(116, 21);
            label30.TabIndex = 41;
            label30.Text = "箍筋强度M/Pa";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label14.Location = new System.Drawing.Point(3, 29);
            label14.Margin = new Padding(2, 0, 2, 0);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(84, 21);
            label14.TabIndex = 15;
            label14.Text = "截面宽度b";
            // 
            // textBox9
            // 
            textBox9.Location = new System.Drawing.Point(88, 58);
            textBox9.MaxLength = 5;
            textBox9.Name = "textBox9";
            textBox9.Size = new System.Drawing.Size(60, 28);
            textBox9.TabIndex = 1;
            textBox9.Text = "400";
            textBox9.TextAlign = HorizontalAlignment.Right;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label10.Location = new System.Drawing.Point(3, 61);
            label10.Margin = new Padding(2, 0, 2, 0);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(52, 21);
            label10.TabIndex = 12;
            label10.Text = "既有h";
            // 
            // button1
            // 
            button1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            button1.Location = new System.Drawing.Point(602, 203);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(83, 34);
            button1.TabIndex = 6;
            button1.Text = "计算";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // pictureBox1
            // 
            pictureBox1.Location = new System.Drawing.Point(18, 93);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(200, 200);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 56;
            pictureBox1.TabStop = false;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label18.Location = new System.Drawing.Point(8, 13);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(74, 21);
            label18.TabIndex = 64;
            label18.Text = "构件名：";
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(textBox2);
            groupBox4.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            groupBox4.Location = new System.Drawing.Point(225, 233);
            groupBox4.Margin = new Padding(2, 2, 2, 2);
            groupBox4.Name = "groupBox4";
            groupBox4.Padding = new Padding(2, 2, 2, 2);
            groupBox4.Size = new System.Drawing.Size(367, 68);
            groupBox4.TabIndex = 8;
            groupBox4.TabStop = false;
            groupBox4.Text = "输出结果";
            // 
            // textBox2
            // 
            textBox2.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            textBox2.Location = new System.Drawing.Point(18, 25);
            textBox2.Margin = new Padding(2, 2, 2, 2);
            textBox2.Multiline = true;
            textBox2.Name = "textBox2";
            textBox2.ReadOnly = true;
            textBox2.Size = new System.Drawing.Size(334, 34);
            textBox2.TabIndex = 0;
            textBox2.Text = "等待计算";
            // 
            // textBox1
            // 
            textBox1.Location = new System.Drawing.Point(88, 14);
            textBox1.MaxLength = 12;
            textBox1.Name = "textBox1";
            textBox1.Size = new System.Drawing.Size(130, 23);
            textBox1.TabIndex = 0;
            // 
            // textBox3
            // 
            textBox3.BackColor = System.Drawing.SystemColors.ControlLight;
            textBox3.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            textBox3.Location = new System.Drawing.Point(18, 309);
            textBox3.MaxLength = 99999;
            textBox3.Multiline = true;
            textBox3.Name = "textBox3";
            textBox3.ReadOnly = true;
            textBox3.ScrollBars = ScrollBars.Vertical;
            textBox3.Size = new System.Drawing.Size(755, 250);
            textBox3.TabIndex = 61;
            // 
            // button2
            // 
            button2.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            button2.Location = new System.Drawing.Point(690, 203);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(85, 34);
            button2.TabIndex = 7;
            button2.Text = "打开简报";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(comboBox5);
            groupBox7.Controls.Add(label22);
            groupBox7.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            groupBox7.Location = new System.Drawing.Point(225, 165);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new System.Drawing.Size(331, 67);
            groupBox7.TabIndex = 5;
            groupBox7.TabStop = false;
            groupBox7.Text = "纤维品种(输入)";
            // 
            // comboBox5
            // 
            comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox5.FormattingEnabled = true;
            comboBox5.Items.AddRange(new object[] { "碳纤维布材 I级3400  ", "碳纤维布材II级3000 ", "碳纤维板材 I级2400 ", "碳纤维板材 II级2000 ", "高强度玻璃纤维2200          ", "无碱玻璃纤维1500      " });
            comboBox5.Location = new System.Drawing.Point(107, 27);
            comboBox5.Name = "comboBox5";
            comboBox5.Size = new System.Drawing.Size(216, 29);
            comboBox5.TabIndex = 0;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(10, 30);
            label22.Margin = new Padding(2, 0, 2, 0);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(106, 21);
            label22.TabIndex = 45;
            label22.Text = "纤维材选择：";
            // 
            // textBox7
            // 
            textBox7.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            textBox7.Location = new System.Drawing.Point(133, 87);
            textBox7.MaxLength = 5;
            textBox7.Name = "textBox7";
            textBox7.Size = new System.Drawing.Size(55, 28);
            textBox7.TabIndex = 2;
            textBox7.Text = "300";
            textBox7.TextAlign = HorizontalAlignment.Right;
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label31.Location = new System.Drawing.Point(3, 58);
            label31.Margin = new Padding(2, 0, 2, 0);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(80, 21);
            label31.TabIndex = 74;
            label31.Text = "每层厚度t";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label16.Location = new System.Drawing.Point(2, 90);
            label16.Margin = new Padding(2, 0, 2, 0);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(127, 21);
            label16.TabIndex = 5;
            label16.Text = "纤维布宽bf/mm";
            // 
            // numericUpDown3
            // 
            numericUpDown3.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            numericUpDown3.Location = new System.Drawing.Point(134, 23);
            numericUpDown3.Margin = new Padding(2, 2, 2, 2);
            numericUpDown3.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            numericUpDown3.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown3.Name = "numericUpDown3";
            numericUpDown3.Size = new System.Drawing.Size(52, 28);
            numericUpDown3.TabIndex = 0;
            numericUpDown3.TextAlign = HorizontalAlignment.Right;
            numericUpDown3.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // textBox12
            // 
            textBox12.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            textBox12.Location = new System.Drawing.Point(135, 55);
            textBox12.Margin = new Padding(2, 2, 2, 2);
            textBox12.MaxLength = 5;
            textBox12.Name = "textBox12";
            textBox12.Size = new System.Drawing.Size(52, 28);
            textBox12.TabIndex = 1;
            textBox12.Text = "0.000";
            textBox12.TextAlign = HorizontalAlignment.Right;
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label33.Location = new System.Drawing.Point(87, 60);
            label33.Margin = new Padding(2, 0, 2, 0);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(47, 21);
            label33.TabIndex = 73;
            label33.Text = "/mm";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label19.Location = new System.Drawing.Point(3, 26);
            label19.Margin = new Padding(2, 0, 2, 0);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(90, 21);
            label19.TabIndex = 75;
            label19.Text = "纤维层数nf";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label7.Location = new System.Drawing.Point(77, 65);
            label7.Margin = new Padding(2, 0, 2, 0);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(14, 20);
            label7.TabIndex = 76;
            label7.Text = "f";
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(label7);
            groupBox6.Controls.Add(label19);
            groupBox6.Controls.Add(label33);
            groupBox6.Controls.Add(textBox12);
            groupBox6.Controls.Add(numericUpDown3);
            groupBox6.Controls.Add(label16);
            groupBox6.Controls.Add(label31);
            groupBox6.Controls.Add(textBox7);
            groupBox6.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            groupBox6.Location = new System.Drawing.Point(577, 5);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new System.Drawing.Size(196, 122);
            groupBox6.TabIndex = 2;
            groupBox6.TabStop = false;
            groupBox6.Text = "柱净高(输入)";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label2.Location = new System.Drawing.Point(619, 166);
            label2.Margin = new Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(111, 21);
            label2.TabIndex = 78;
            label2.Text = "倒角半径/mm";
            // 
            // numericUpDown6
            // 
            numericUpDown6.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            numericUpDown6.Location = new System.Drawing.Point(733, 163);
            numericUpDown6.Margin = new Padding(2, 2, 2, 2);
            numericUpDown6.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            numericUpDown6.Name = "numericUpDown6";
            numericUpDown6.Size = new System.Drawing.Size(40, 28);
            numericUpDown6.TabIndex = 4;
            numericUpDown6.TextAlign = HorizontalAlignment.Right;
            numericUpDown6.Value = new decimal(new int[] { 25, 0, 0, 0 });
            // 
            // textBox5
            // 
            textBox5.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            textBox5.Location = new System.Drawing.Point(713, 131);
            textBox5.Margin = new Padding(2, 2, 2, 2);
            textBox5.MaxLength = 5;
            textBox5.Name = "textBox5";
            textBox5.Size = new System.Drawing.Size(60, 28);
            textBox5.TabIndex = 3;
            textBox5.Text = "0.00";
            textBox5.TextAlign = HorizontalAlignment.Right;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label4.Location = new System.Drawing.Point(580, 135);
            label4.Margin = new Padding(2, 0, 2, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(126, 21);
            label4.TabIndex = 79;
            label4.Text = "纤维布带Sf/mm";
            // 
            // comboBox10
            // 
            comboBox10.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox10.FormattingEnabled = true;
            comboBox10.Location = new System.Drawing.Point(4, 63);
            comboBox10.Name = "comboBox10";
            comboBox10.Size = new System.Drawing.Size(215, 25);
            comboBox10.TabIndex = 80;
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label38.Location = new System.Drawing.Point(3, 39);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(138, 21);
            label38.TabIndex = 81;
            label38.Text = "最近计算的文件：";
            // 
            // ConvertToWord
            // 
            ConvertToWord.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            ConvertToWord.Location = new System.Drawing.Point(602, 242);
            ConvertToWord.Name = "ConvertToWord";
            ConvertToWord.Size = new System.Drawing.Size(173, 58);
            ConvertToWord.TabIndex = 86;
            ConvertToWord.Text = "生成Word (需安装Pandoc)";
            ConvertToWord.UseVisualStyleBackColor = true;
            ConvertToWord.Click += ConvertToWord_Click;
            // 
            // button3
            // 
            button3.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            button3.Location = new System.Drawing.Point(18, 54);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(200, 34);
            button3.TabIndex = 87;
            button3.Text = "读取之前计算的构件信息";
            button3.UseVisualStyleBackColor = true;
            button3.Click += button3_Click;
            // 
            // RALLAREN311
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(788, 341);
            Controls.Add(button3);
            Controls.Add(ConvertToWord);
            Controls.Add(label38);
            Controls.Add(comboBox10);
            Controls.Add(label4);
            Controls.Add(textBox5);
            Controls.Add(label2);
            Controls.Add(groupBox7);
            Controls.Add(numericUpDown6);
            Controls.Add(groupBox6);
            Controls.Add(groupBox1);
            Controls.Add(button1);
            Controls.Add(pictureBox1);
            Controls.Add(label18);
            Controls.Add(groupBox4);
            Controls.Add(textBox1);
            Controls.Add(textBox3);
            Controls.Add(button2);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "RALLAREN311";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Form";
            Load += RALLAREN311_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown5).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown4).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown2).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown1).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown3).EndInit();
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown6).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private NumericUpDown numericUpDown1;
        /// <summary>
        /// Section width b. Its Enter and Leave events feed the sketch redraw snapshots.
        /// </summary>
        private TextBox textBox10;
        private System.Windows.Forms.Label label14;
        private TextBox textBox9;
        private System.Windows.Forms.Label label10;
        private Button button1;
        /// <summary>
        /// Stirrup strength choices from 235 to 500. The selected text is parsed to an int as ISS
        /// and saved to the history unchanged.
        /// </summary>
        public ComboBox comboBox2;
        private System.Windows.Forms.Label label30;
        /// <summary>
        /// Shows a Bitmap copied from bar1.jpg, set by the Load redraw, the calculate handler and
        /// the reload button.
        /// </summary>
        public PictureBox pictureBox1;
        private System.Windows.Forms.Label label18;
        private GroupBox groupBox4;
        /// <summary>
        /// Holds "等待计算" while inputs are unsaved, then the summary from StaticParameter.TXT or the
        /// error text IDF_STRING1.
        /// </summary>
        private TextBox textBox2;
        private TextBox textBox1;
        /// <summary>
        /// Read-only report area filled from text8.tex. It becomes visible when the report toggle
        /// grows the window.
        /// </summary>
        private TextBox textBox3;
        private Button button2;
        private GroupBox groupBox7;
        /// <summary>
        /// Fiber type list. Its zero-based index plus one is the JSS0 stored in every saved entry.
        /// </summary>
        public ComboBox comboBox5;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label6;
        private NumericUpDown numericUpDown2;
        /// <summary>
        /// Stirrup diameter list. Its text goes through Bgpdlgr.GTCOMBGD to produce the ID that is
        /// saved.
        /// </summary>
        public ComboBox comboBox7;
        private System.Windows.Forms.Label label24;
        private NumericUpDown numericUpDown5;
        private System.Windows.Forms.Label label3;
        private NumericUpDown numericUpDown4;
        private System.Windows.Forms.Label label9;
        private TextBox textBox7;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label16;
        private NumericUpDown numericUpDown3;
        private TextBox textBox12;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label7;
        private GroupBox groupBox6;
        private System.Windows.Forms.Label label2;
        private NumericUpDown numericUpDown6;
        private TextBox textBox5;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// History selector filled with the filename entries of the TOML history. Its position
        /// picks the table to reload.
        /// </summary>
        private ComboBox comboBox10;
        private System.Windows.Forms.Label label38;
        private Button ConvertToWord;
        private Button button3;
        /// <summary>
        /// Stays null unless the designer adds components needing disposal, which is why Dispose
        /// checks it.
        /// </summary>
        private IContainer components = null;
    }
}
