/*
 * A Windows Forms dialog for a beam section calculation with two modes, 602 and 801, chosen by
 * StaticParameter.KEYID; the mode hides, relabels and moves controls and changes drop-down lists.
 * On load it restores the last inputs from the comma-separated file PATHL + "CALLAREL
 * <KEYID>.txt", or picks first-run defaults, and wires input filters and change handlers. Local
 * functions inside the load handler share captured snapshot strings, so leaving a field redraws
 * the default section figure only when a tracked value has changed since the field was entered.
 * The Calculate button validates the inputs, calls Scsb602.SCSB602 or Scsb801.SCSB80C and shows
 * StaticParameter.TXT. It then redraws the figure, rewrites the restore file in the order the load
 * handler reads it, and shows the text8.tex report.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Function2 = RalreLor.Function2;
using Scsb602 = RalreLor.Scsb602;
using Scsb801 = RalreLor.Scsb801;

namespace RalreLor
{
    /// <summary>
    /// One form serves both modes; every difference between them is decided at run time from
    /// StaticParameter.KEYID, in Form3_Load for layout and in button1_Click for validation and for
    /// which solver is called.
    /// </summary>
    public class CALLAREL602 : Form
    {
        private GroupBox groupBox3;
        private TextBox textBox2;
        private GroupBox groupBox1;
        private TextBox textBox1;
        private GroupBox groupBox2;
        private ComboBox comboBox2;
        private Button button1;
        /// <summary>
        /// Concrete grade. Its text goes through Rallaren0.GTCOMBCO to become IQD, and on restore
        /// the saved value comes back through Function2.GTCOMBC1.
        /// </summary>
        public ComboBox comboBox1;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private TextBox textBox5;
        private Label label6;
        private Label label5;
        private GroupBox groupBox4;
        private TextBox textBox3;
        private TextBox textBox6;
        public PictureBox pictureBox1;
        private Button button2;
        private Label label8;
        private TextBox textBox8;
        private Label label12;
        private Label label11;
        private TextBox textBox9;
        private Label label10;
        /// <summary>
        /// Cover a, read as INS and saved as field 4 (IA).
        /// </summary>
        private NumericUpDown numericUpDown1;
        private Label label14;
        /// <summary>
        /// Cover a', read as INF; it must be 0 exactly when A's is 0.
        /// </summary>
        private NumericUpDown numericUpDown2;
        private Label label17;
        private TextBox textBox12;
        private Label label16;
        private TextBox textBox11;
        private TextBox textBox4;
        private Label label18;
        private GroupBox groupBox5;
        private GroupBox groupBox6;
        private TextBox textBox13;
        private Label label21;
        private Label label33;
        private Label label32;
        /// <summary>
        /// Building class; SelectedIndex + 1 gives LABC, so A, B and C map to 1, 2 and 3.
        /// </summary>
        private ComboBox comboBox4;
        /// <summary>
        /// Seismic design flag, sent as IDP 1 or 0 and saved as the KDZ field.
        /// </summary>
        private CheckBox checkBox2;
        /// <summary>
        /// In 602 mode this holds mesh strengths and ISS is its index + 1. In 801 mode it holds the
        /// list set in Form3_Load and ISS is the parsed item text.
        /// </summary>
        public ComboBox comboBox5;
        private Label label22;
        private NumericUpDown numericUpDown3;
        private Label label20;
        private Label label19;
        private GroupBox groupBox8;
        public ComboBox comboBox6;
        private Label label7;
        private Label label15;
        private NumericUpDown numericUpDown5;
        private NumericUpDown numericUpDown4;
        private GroupBox groupBox7;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private GroupBox groupBox9;
        public ComboBox comboBox3;
        private Label label9;
        private Label label13;

        /// <summary>
        /// Designer container; nothing in this class assigns it, so it stays null and Dispose
        /// checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; mode-dependent layout, handlers and restored values are
        /// applied later in Form3_Load when the Load event fires.
        /// </summary>
        public CALLAREL602()
        {
            this.InitializeComponent();
        }

        // 这个事件是用于计算和窗口之间的显示的连接的。
        public void Form3_Load(object sender, EventArgs e)
        {
            // The local functions below capture these locals, so they outlive this call and act as
            // the per-form snapshot of field values, taken on Enter and compared on Leave.
            string stringIB, stringIH, stringIBF, stringIHF, stringIA, stringMH, stringKS, stringASB;

            this.MaximizeBox = false;

            // Tries eleven names from Function2.numupdown. Controls.Find returns an empty array
            // for a name not on this form, so [0] throws and the catch skips it; the same happens
            // for a control that is not a NumericUpDown.
            for (int j = 0; j <= 10; j++)
            {
                try
                {
                    NumericUpDown numupdown = (NumericUpDown)this.Controls.Find(Function2.numupdown[j], true)[0];
                    numupdown.Enter += new EventHandler(Function2.SelectAll);

                }
                catch (Exception)
                {
                }
            }
            // Base size, then a fixed enlargement for 150% or 125% display scaling: 1.5 gives 1425
            // x 554 and 1.25 gives 1175 x 464, while any other scaling keeps 925 x 394.
            this.Size = new System.Drawing.Size(925, 394);

            if (Function2.GetWinScaling() == 1.5)
            {
                this.Size = new System.Drawing.Size(this.Size.Width + 500, this.Size.Height + 160);
            }
            else if (Function2.GetWinScaling() == 1.25)
            {
                this.Size = new System.Drawing.Size(this.Size.Width + 250, this.Size.Height + 70);
            }

            this.Text = StaticParameter.formtitle;

            StaticParameter.KFAIL = 0;
            string i = "";
            int keyid = StaticParameter.KEYID;

            stringIB = "";
            stringIH = "";
            stringIBF = "";
            stringIHF = "";
            stringIA = "";
            stringKS = "";
            stringMH = "";
            stringASB = "";

            // The member name box gets file-name key filtering and a leave check from Function2.
            textBox4.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFileName);
            textBox4.Leave += new EventHandler(Function2.FileNameTextBox_KeyLeave);

            //限制初始输入框只能输入int
            textBox1.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressInt);
            textBox2.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressInt);
            textBox8.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressInt);
            textBox9.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressInt);

            //限制初始输入弯矩只能输入单精度浮点数
            textBox5.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFloat);
            textBox11.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFloat);
            textBox12.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFloat);
            textBox13.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFloat);

            //为输入框离开赋值
            textBox1.Leave += new EventHandler(textBox_Leave);
            textBox2.Leave += new EventHandler(textBox_Leave);
            textBox5.Leave += new EventHandler(textBox_Leave);
            textBox8.Leave += new EventHandler(textBox_Leave);
            textBox9.Leave += new EventHandler(textBox_Leave);
            textBox11.Leave += new EventHandler(textBox_Leave);
            textBox12.Leave += new EventHandler(textBox_Leave);
            textBox13.Leave += new EventHandler(textBox_Leave);

            //为输入框进入赋值
            textBox1.Enter += new EventHandler(textBox_Enter);
            textBox2.Enter += new EventHandler(textBox_Enter);
            textBox8.Enter += new EventHandler(textBox_Enter);
            textBox11.Enter += new EventHandler(textBox_Enter);
            textBox9.Enter += new EventHandler(textBox_Enter);
            numericUpDown1.Enter += new EventHandler(textBox_Enter);
            numericUpDown4.Enter += new EventHandler(textBox_Enter);
            numericUpDown5.Enter += new EventHandler(textBox_Enter);

            //改变left滑块限制大小标记值
            numericUpDown1.Leave += new EventHandler(Function2.numericUpDown_KeyLeave);
            numericUpDown2.Leave += new EventHandler(Function2.numericUpDown_KeyLeave);
            numericUpDown3.Leave += new EventHandler(Function2.numericUpDown_KeyLeave);
            numericUpDown4.Leave += new EventHandler(Function2.numericUpDown_KeyLeave);
            numericUpDown5.Leave += new EventHandler(Function2.numericUpDown_KeyLeave);


            //针对改变滑块按键 赋值
            numericUpDown1.KeyPress += new KeyPressEventHandler(numericUpDown_KeyPress);
            numericUpDown4.KeyPress += new KeyPressEventHandler(numericUpDown_KeyPress);
            numericUpDown5.KeyPress += new KeyPressEventHandler(numericUpDown_KeyPress);

            //参数改变后,清空计算结果
            textBox1.TextChanged += new EventHandler(textBox_TextChanged);
            textBox9.TextChanged += new EventHandler(textBox_TextChanged);
            textBox2.TextChanged += new EventHandler(textBox_TextChanged);
            textBox5.TextChanged += new EventHandler(textBox_TextChanged);
            textBox8.TextChanged += new EventHandler(textBox_TextChanged);
            textBox11.TextChanged += new EventHandler(textBox_TextChanged);
            textBox12.TextChanged += new EventHandler(textBox_TextChanged);
            textBox13.TextChanged += new EventHandler(textBox_TextChanged);
            comboBox1.SelectedIndexChanged += new EventHandler(textBox_TextChanged);
            comboBox2.SelectedIndexChanged += new EventHandler(textBox_TextChanged);
            comboBox3.SelectedIndexChanged += new EventHandler(textBox_TextChanged);
            comboBox4.SelectedIndexChanged += new EventHandler(textBox_TextChanged);
            comboBox5.SelectedIndexChanged += new EventHandler(textBox_TextChanged);
            comboBox6.SelectedIndexChanged += new EventHandler(textBox_TextChanged);
            numericUpDown1.ValueChanged += new EventHandler(textBox_TextChanged);
            numericUpDown2.ValueChanged += new EventHandler(textBox_TextChanged);
            numericUpDown3.ValueChanged += new EventHandler(textBox_TextChanged);
            numericUpDown4.ValueChanged += new EventHandler(textBox_TextChanged);
            numericUpDown5.ValueChanged += new EventHandler(textBox_TextChanged);
            checkBox2.CheckedChanged += new EventHandler(textBox_TextChanged);
            radioButton1.CheckedChanged += new EventHandler(textBox_TextChanged);
            radioButton2.CheckedChanged += new EventHandler(textBox_TextChanged);

            // Same name that button1_Click writes, so a calculation's inputs are restored the next
            // time this mode is opened.
            string strFilePath = StaticParameter.PATHL + "CALLAREL " + StaticParameter.KEYID.ToString() + ".txt";

            // 602 mode hides the moment M input (textBox5) and groupBox9.
            if (keyid == 602)
            {
                label1.Visible = false;
                textBox5.Visible = false;
                groupBox9.Visible = false;
            }
            // 801 mode hides the flange inputs b'f and h'f and the bar arrangement radios. It
            // replaces the comboBox6 and comboBox5 lists and moves numericUpDown5 into groupBox9.
            if (keyid == 801)
            {
                label19.Text = "梁底/mm";
                label20.Text = "梁侧/mm";
                groupBox8.Text = "网筋间距(输入)";
                label19.Location = new Point(11, 64);

                label8.Visible = false;
                label10.Visible = false;
                label11.Visible = false;
                label12.Visible = false;
                textBox9.Visible = false;
                textBox8.Visible = false;
                label1.Visible = false;
                textBox5.Visible = false;
                groupBox7.Visible = false;

                //改变网筋直径下拉框字符
                this.comboBox6.Items.Clear();
                string[] item = { "6", "6.5", "8", "10", "12", "14", "16" };
                comboBox6.Items.AddRange(item);
                comboBox6.SelectedIndex = 0;

                //改变网筋强度下拉框字符
                this.comboBox5.Items.Clear();
                string[] items = { "235", "300", "335", "400", "500" };
                comboBox5.Items.AddRange(items);
                comboBox5.SelectedIndex = 0;

                groupBox8.Location = new Point(550, 159);
                groupBox8.Size = new Size(185, 99);

                // A control has one parent, so it is removed from groupBox8 before being added to
                // groupBox9; its location is then relative to groupBox9, on the row of label13.
                groupBox8.Controls.Remove(numericUpDown5);
                groupBox9.Controls.Add(numericUpDown5);
                groupBox9.Location = new Point(745, 159);

                numericUpDown5.Location = new Point(98, 61);


                this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
                // At 125% scaling or more, this fixed size replaces the scaled size set above.
                if (Function2.GetWinScaling() >= 1.25)
                {
                    this.Size = new System.Drawing.Size(1237, 469);
                }
            }

            if (File.Exists(strFilePath) && File.ReadAllText(strFilePath).Length > 0)
            {
                i = File.ReadAllText(strFilePath);

                // An empty file gets the first-run selections below instead of a restore. Fewer
                // than 21 fields throws at the index reads.
                if (i.Length > 0)
                {
                    // Field order matches the first line button1_Click writes: 21 values padded
                    // with spaces, hence Trim. The trailing comma and the two text lines after it
                    // only add items past index 20, which are ignored.
                    string[] strArray = i.Split(',');


                    stringIB = strArray[0].Trim();
                    stringIH = strArray[1].Trim();
                    stringIBF = strArray[2].Trim();
                    stringIHF = strArray[3].Trim();
                    stringIA = strArray[4].Trim();

                    string stringIAB = strArray[5].Trim();
                    string stringICS = strArray[6].Trim();
                    string stringIS0 = strArray[7].Trim();

                    string stringISS = strArray[8].Trim();
                    string stringDG = strArray[9].Trim();
                    string stringJS = strArray[10].Trim();
                    string stringKDP = strArray[11].Trim();
                    stringKS = strArray[12].Trim();
                    string stringMC = strArray[13].Trim();
                    stringMH = strArray[14].Trim();
                    string stringKDZ = strArray[15].Trim();
                    string stringLABC = strArray[16].Trim();

                    string stringAS = strArray[17].Trim();
                    stringASB = strArray[18].Trim();
                    string stringXMK = strArray[19].Trim();
                    string stringXM2 = strArray[20].Trim();


                    //参数恢复
                    numericUpDown1.Value = int.Parse(stringIA);
                    numericUpDown2.Value = int.Parse(stringIAB);
                    numericUpDown3.Value = int.Parse(stringJS);
                    numericUpDown4.Value = int.Parse(stringMH);
                    numericUpDown5.Value = int.Parse(stringKS);

                    // The float fields come back as saved F2 text, e.g. "      100.00" trimmed to
                    // "100.00". textBox5 receives FMK, which button1_Click always writes as 0.00.
                    textBox11.Text = stringASB;
                    textBox12.Text = stringAS;
                    textBox5.Text = stringXM2;
                    textBox13.Text = stringXMK;

                    textBox1.Text = stringIB;
                    textBox2.Text = stringIH;
                    textBox9.Text = stringIHF;
                    textBox8.Text = stringIBF;


                    // KDP is 1 for a single row and 2 for a double row. 801 mode saves 0, which
                    // selects radioButton2 while its group is hidden.
                    int MCE = int.Parse(stringKDP);

                    if (MCE == 1)
                    {
                        radioButton1.Checked = true;
                    }
                    else
                    {
                        radioButton2.Checked = true;
                    }

                    //恢复结果显示方式
                    string ms = Function2.GTCOMBC1(stringICS);
                    // comboBox1 and comboBox2 are DropDownList, so SelectedItem must equal an
                    // item's text exactly.
                    comboBox1.SelectedItem = ms;
                    comboBox2.SelectedItem = stringIS0;
                    int cmbboxsele = int.Parse(stringLABC);
                    // LABC was saved as index + 1, so subtracting 1 selects the same class.
                    comboBox4.SelectedIndex = cmbboxsele - 1;

                    int d = int.Parse(stringKDZ);
                    if (d == 1)
                    {
                        checkBox2.Checked = true;
                    }
                    else
                    {
                        checkBox2.Checked = false;
                    }
                    if (keyid == 602)
                    {
                        // DG is SMU written with F1, so a diameter of 4 is stored as "4.0". That
                        // matches no item and is mapped to the padded item "  4"; a stored "3.2"
                        // matches directly.
                        comboBox6.SelectedItem = stringDG;
                        if (stringDG == "4.0")
                        {
                            comboBox6.SelectedItem = "  4";
                        }
                        // In 602 mode ISS was saved as index + 1.
                        comboBox5.SelectedIndex = int.Parse(stringISS) - 1;
                    }

                    if (keyid == 801)
                    {
                        // Dropping the last two characters removes ".0", e.g. "10.0" becomes "10";
                        // a stored "7.0" selects "6.5" instead.
                        comboBox6.SelectedItem = stringDG.Substring(0, stringDG.Length - 2);
                        if (stringDG == "7.0")
                        {
                            comboBox6.SelectedItem = "6.5";
                        }
                        // The saved IQP must be the number in the mortar item text for this to
                        // match, e.g. 30 selects "M30".
                        comboBox3.SelectedItem = "M" + stringMC;
                        comboBox5.SelectedItem = stringISS;
                        // 801 mode hides b'f and h'f and forces them to 0, so the flange checks in
                        // button1_Click pass.
                        textBox9.Text = "0";
                        textBox8.Text = "0";
                    }
                }
            }
            else
            {
                //参数首次恢复
                comboBox1.SelectedIndex = 0;
                comboBox2.SelectedIndex = 0;
                comboBox4.SelectedIndex = 2;
                comboBox5.SelectedIndex = 0;
                comboBox6.SelectedIndex = 0;
                radioButton1.Checked = true;
                comboBox3.SelectedIndex = 0;
            }

            //记录进入输入框时的参数值
            void textBox_Enter(object senderObj, EventArgs args)
            {
                stringIBF = textBox8.Text;
                stringIB = textBox1.Text;
                stringASB = textBox11.Text;
                stringIHF = textBox9.Text;
                stringIH = textBox2.Text;
                stringIA = numericUpDown1.Value.ToString();
                stringMH = numericUpDown4.Value.ToString();
                stringKS = numericUpDown5.Value.ToString();
            }

            //参数有变化时恢复默认图片
            bool parametersChanged()
            {
                // True when any tracked field differs from the last snapshot. textBox12,
                // textBox13, textBox5, numericUpDown2 and numericUpDown3 are not compared, so they
                // never trigger this redraw.
                return stringIBF != textBox8.Text
                    || stringIB != textBox1.Text
                    || stringASB != textBox11.Text
                    || stringIHF != textBox9.Text
                    || stringIH != textBox2.Text
                    || stringIA != numericUpDown1.Value.ToString()
                    || stringMH != numericUpDown4.Value.ToString()
                    || stringKS != numericUpDown5.Value.ToString();
            }

            // Draws the figure from the current b and h, passed as b, h, h, b as in button1_Click,
            // then shows bar1.jpg. Image.FromFile keeps the file open until disposed, so a Bitmap
            // copy is displayed and the loaded image is disposed at once. int.Parse throws if b or
            // h is not a whole number.
            void showDefaultImage()
            {
                pictureBox1.Image = null;
                SCSFIG.SFIG13(keyid, 4, int.Parse(textBox1.Text), int.Parse(textBox2.Text), int.Parse(textBox2.Text), int.Parse(textBox1.Text));
                Image img = Image.FromFile("bar1.jpg");
                Image photoImg = new Bitmap(img);
                pictureBox1.Image = photoImg;
                img.Dispose();
            }

            // A blank box becomes "0" so later int.Parse and float.Parse calls get a number. Every
            // leave reformats all four decimal boxes with Function2.Dot1 or Dot2, whichever box
            // was left.
            void textBox_Leave(object senderObj, EventArgs args)
            {
                TextBox textBox = (TextBox)senderObj;
                if (textBox.Text == "")
                {
                    textBox.Text = "0";
                }
                textBox12.Text = Function2.Dot1(textBox12.Text);
                textBox11.Text = Function2.Dot1(textBox11.Text);
                textBox13.Text = Function2.Dot2(textBox13.Text);
                textBox5.Text = Function2.Dot2(textBox5.Text);

                if (parametersChanged())
                {
                    showDefaultImage();
                }
            }

            // Runs the same redraw test as textBox_Leave on each key press in numericUpDown1,
            // numericUpDown4 or numericUpDown5.
            void numericUpDown_KeyPress(object senderObj, EventArgs args)
            {
                if (parametersChanged())
                {
                    showDefaultImage();
                }
            }

            void textBox_TextChanged(object senderObj, EventArgs args)
            {
                // Marks results as stale until the next calculation.
                textBox3.Text = "等待计算";
                textBox6.Text = "";
            }
        }

        // 此为计算程序
        public void button1_Click(object sender, EventArgs e)
        {
            // ERR counts failed checks. Some checks set it to 1 and others add 1, but only ERR > 0
            // matters below.
            int ERR = 0;
            int IBD, IBF, IHD, IHF, ID0, IDP, INF, INS, IQD, IQP, ITC;
            int ISS, JS, KS, MH, LABC;
            int KDP = 0;
            float FCK, FMK, FSD, FSP, SMU;
            string stringICS = comboBox1.SelectedItem.ToString();
            string stringS = "";

            /* 从窗口中读入原始数据 */
            ITC = StaticParameter.KTRY;

            int keyid = StaticParameter.KEYID;
            // The member name goes to StaticParameter.NMGJ and, through Rallaren0.FMNMGA, to NMGA,
            // the backup file name used at the end of this method.
            StaticParameter.NMGJ = textBox4.Text;

            stringS = StaticParameter.NMGJ;
            keyid = StaticParameter.KEYID;
            string stringS0 = Rallaren0.FMNMGA(keyid, 1, stringS);
            StaticParameter.NMGA = stringS0;

            // These parses throw on text that is not a number; the key filters and textBox_Leave
            // are what keep the boxes numeric.
            FSP = float.Parse(textBox12.Text);

            // As must exceed about 0.1 mm^2, so 0 or a negative value is rejected.
            if (((FSP - 0.1)) <= 0.0)
            {
                MessageBox.Show("纵向受拉钢筋截面积As不能是0 ！", "错误！");
                ERR = 1;
            }
            FCK = float.Parse(textBox11.Text);
            FSD = float.Parse(textBox13.Text);

            FMK = 0.0f;

            IBD = int.Parse(textBox1.Text);

            if (IBD < 50)
            {
                MessageBox.Show("输入的 b 不能小于允许值 50 mm！", "错误！");
                ERR = ERR + 1;
            }
            IHD = int.Parse(textBox2.Text);
            if (IHD < 50)
            {
                MessageBox.Show("输入的 h 不能小于允许值 50 mm！", "错误！");
                ERR = ERR + 1;
            }
            IHF = int.Parse(textBox9.Text);
            // When StaticParameter.KTRY is 1, only listed b and h pairs are allowed. In 602 mode
            // the pairs are exact. In 801 mode b must be 250 and h must be 550, 600, 750 or within
            // 25 of 500, e.g. 250 x 520 passes and 250 x 530 fails.
            if (ITC == 1)
            {
                if (keyid == 602)
                {
                    if ((IBD == 200) && (IHD == 350))
                    {
                    }
                    else if ((IBD == 250) && (IHD == 550))
                    {
                    }
                    else if ((IBD == 250) && (IHD == 600))
                    {
                    }
                    else if ((IBD == 200) && (IHD == 800))
                    {
                    }
                    else
                    {
                        MessageBox.Show("截面尺寸超出学习版的范围！", "错误！");
                        ERR = 1;
                    }
                }
                else if (keyid == 801)
                {
                    if ((IBD == 250) && (MathF.Abs(IHD - 500) <= 25))
                    {
                    }
                    else if ((IBD == 250) && (IHD == 550))
                    {
                    }
                    else if ((IBD == 250) && (IHD == 600))
                    {
                    }
                    else if ((IBD == 250) && (IHD == 750))
                    {
                    }
                    else
                    {
                        MessageBox.Show("截面尺寸超出学习版的范围！", "错误！");
                        ERR = 1;
                    }
                }
            }

            INS = int.Parse(numericUpDown1.Value.ToString());

            INF = int.Parse(numericUpDown2.Value.ToString());
            // a' must be nonzero exactly when A's is positive: A's 100.0 with a' 0 fails, and A's
            // 0.0 with a' 40 fails.
            if (FCK > 0.0)
            {
                if (INF == 0)
                {
                    MessageBox.Show("A's＞0，a'不能等于0！", "错误！");
                    ERR = 1;
                }
            }
            else if (FCK <= 0.0)
            {
                if (INF != 0)
                {
                    MessageBox.Show("A's=0.0，a'应填 0 ！", "错误！");
                    ERR = 1;
                }
            }

            IBF = int.Parse(textBox8.Text);

            // In 602 mode a flange width from 1 up to b is rejected, while 0 means no flange. With
            // b 250, a b'f of 250 fails and 400 passes.
            if (keyid == 602)
            {
                if ((IBF > 0) && (IBF <= IBD))
                {
                    MessageBox.Show("b'f不应小于b！", "错误！");
                    ERR = 1;
                }
            }

            // b'f and h'f must be both 0 or both positive.
            if ((IBF == 0) && (IHF == 0))
            {
            }
            else if ((IBF == 0) && (IHF > 0))
            {
                MessageBox.Show("b'f与h'f应同为0或同＞0！", "错误！");
                ERR = 1;
            }
            else if ((IBF > 0) && (IHF == 0))
            {
                MessageBox.Show("b'f与h'f应同为0或同＞0！", "错误！");
                ERR = 1;
            }




            LABC = comboBox4.SelectedIndex + 1;
            IQD = Rallaren0.GTCOMBCO(stringICS);
            if (keyid == 602)
            {
                if (checkBox2.Checked)
                {
                    IDP = 1;
                }
                else
                {
                    IDP = 0;
                }
            }
            else
            {
                if (checkBox2.Checked)
                {
                    IDP = 1;
                }
                else
                {
                    IDP = 0;
                }
            }

            // Classes A and B (LABC 1 and 2) need the seismic box ticked and IQD at most 60.
            if (((IDP == 0)) && (LABC < 3))
            {
                MessageBox.Show("A或B类建筑只能用于抗震设计！", "错误！");
                ERR = 1;
            }

            if ((LABC < 3) && (IQD > 60))
            {
                MessageBox.Show("A或B类建筑原混凝土立方抗压强度不得大于 C60 ！", "错误！");
                ERR = 1;
            }

            ID0 = int.Parse(comboBox2.SelectedItem.ToString());

            // A bar strength above 360 with IQD 24 or less only shows a message; ERR is unchanged,
            // so the calculation still runs.
            if (ID0 > 360)
            {
                if ((IQD <= 24) == true)
                {
                    MessageBox.Show("HRB400及以上钢筋不应用于混凝土强度等级低于C25 ！", "错误！");
                }
            }
            // IQP stays 1 in 602 mode; 801 mode replaces it from comboBox3.
            IQP = 1;

            JS = int.Parse(numericUpDown3.Value.ToString());

            MH = int.Parse(numericUpDown4.Value.ToString());

            KS = int.Parse(numericUpDown5.Value.ToString());

            // In 602 mode SMU is the diameter text itself; "  4" parses to 4 because float.Parse
            // accepts leading spaces. ISS is the strength index + 1, and KDP is 1 for a single row
            // or 2 for a double row. In 801 mode SMU comes from Bgpdlgr.GTCOMBGD, ISS is the
            // strength value and KDP stays 0.
            if (keyid == 602)
            {
                SMU = float.Parse(comboBox6.SelectedItem.ToString());

                ISS = comboBox5.SelectedIndex + 1;
                if (radioButton1.Checked)
                {
                    KDP = 1;
                }
                else
                {
                    KDP = 2;
                }
            }
            else
            {
                SMU = Bgpdlgr.GTCOMBGD((comboBox6.SelectedItem.ToString()));
                IQP = Function2.GTCOMBMO(comboBox3.SelectedIndex + 1);

                ISS = int.Parse(comboBox5.SelectedItem.ToString());
            }
            /* 结果显示准备 */
            pictureBox1.Image = null;

            // On error the solver is skipped and textBox3 shows StaticParameter.IDF_STRING1 after
            // Rallaren0.ERRDEALW. The figure, restore file and report steps below still run.
            if (ERR > 0)
            {
                Rallaren0.ERRDEALW(keyid);
                textBox3.Text = StaticParameter.IDF_STRING1;
            }
            else
            {
                // 正式计算在此完成
                if (keyid == 602)
                {
                    Scsb602.SCSB602(keyid, stringS, INS, INF, IBD, IHD, IBF, IHF, IQD, ID0, ISS, SMU, JS, KDP, IDP, MH, LABC, IQP, KS, FSP, FCK, FSD);
                }
                else if (keyid == 801)
                {
                    // 801 mode sends b'f and h'f as 0 whatever the hidden boxes hold, and these
                    // zeros are also what gets saved.
                    IBF = 0;
                    IHF = 0;
                    Scsb801.SCSB80C(keyid, stringS, INS, INF, IBD, IHD, IBF, IHF, IQD, ID0, ISS, SMU, JS, IDP, MH, LABC, IQP, KS, FSP, FCK, FSD);
                }
                // The solver's summary is read back from StaticParameter.TXT.
                string s1 = StaticParameter.TXT;

                textBox3.Text = s1;

            }
            /* 结果显示 */
            SCSFIG.SFIG13(keyid, 4, IBD, IHD, IHD, IBD);
            Image img = Image.FromFile("bar1.jpg");
            Image photoImg = new Bitmap(img);
            pictureBox1.Image = photoImg;
            img.Dispose();

            //截面配筋图

            string strFilePath = "CALLAREL " + StaticParameter.KEYID.ToString() + ".txt";
            // FileMode.Create truncates any earlier file, so only the last calculation's inputs
            // are kept.
            FileStream fs = new FileStream(StaticParameter.PATHL + strFilePath, FileMode.Create, FileAccess.Write);
            //创建写入文件 
            StreamWriter sw = new StreamWriter(fs);


            // Keep this order in step with the indexes read in Form3_Load: IBD, IHD, IBF, IHF,
            // INS, INF, IQD, ID0, ISS, SMU, JS, KDP, KS, IQP, MH, IDP, LABC, then As, A's, M and
            // FMK. The padding widths add spaces that Form3_Load trims. SMU uses F1 and the floats
            // use F2, e.g. SMU 4 is written as "  4.0".
            sw.WriteLine("{0,6},{1,6},{2,6},{3,6},{4,6},{5,6},{6,6},{7,6},{8,6},{9,5:F1},{10,6},{11,6},{12,6},{13,6},{14,6},{15,6},{16,6},{17,12:F2},{18,12:F2},{19,12:F2},{20,12:F2},", IBD, IHD, IBF, IHF, INS, INF, IQD, ID0, ISS, SMU, JS, KDP, KS, IQP, MH, IDP, LABC, FSP, FCK, FSD, FMK);

            sw.WriteLine(@" 这是SCS-FBW屏幕交互输入形成的输入数据文件");

            // Names for the same 21 fields, in read order.
            sw.WriteLine(@" IB,IH,IBF,IHF,IA,IAB,ICS,IS0,ISS,DG,JS,KDP,KS,MC,MH,KDZ,LABC,AS,ASB,XMK,XM2");

            sw.Close();

            // The report text8.tex is read whole into textBox6 and copied to PATHL under a
            // per-mode name, replacing any earlier copy.
            FileStream fs1 = new FileStream(@"text8.tex", FileMode.Open, FileAccess.Read);
            StreamReader sr1 = new StreamReader(fs1);
            string strAnyText1 = sr1.ReadToEnd();
            sr1.Close();
            if (keyid == 602)
            {
                File.Copy("text8.tex", StaticParameter.PATHL + "PSCM梁正截面复核.OUT", true);
            }
            else if (keyid == 801)
            {
                File.Copy("text8.tex", StaticParameter.PATHL + "HPFL梁正截面加固.OUT", true);
            }

            textBox6.Text = strAnyText1;
            fs1.Close();

            //备份输入文件
            if (File.Exists(StaticParameter.PATHL + stringS0))
            {
                if (MessageBox.Show("这个名的文件已存在！是否覆盖它？", "请选择！", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    File.Copy(@"temp9.tex", StaticParameter.PATHL + stringS0, true);
                }
                else
                {
                }
            }
            else
            {
                File.Copy(@"temp9.tex", StaticParameter.PATHL + stringS0, true);
            }
        }

        // 点击打开简报时触发该事件
        private void button2_Click(object sender, EventArgs e)
        {

            // The button text doubles as the open or closed state. The height change is
            // (int)scaling * 270 + 50, so scalings 1, 1.25 and 1.5 all truncate to 1 and add 320
            // pixels. That uncovers textBox6, which sits below the initial client area; closing
            // subtracts the same amount.
            if (button2.Text == "打开简报")
            {
                this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height + ((int)Function2.GetWinScaling()) * 270 + 50);

                this.button2.Text = "关闭简报";

            }
            else if (button2.Text == "关闭简报")
            {
                this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height - ((int)Function2.GetWinScaling()) * 270 - 50);
                this.button2.Text = "打开简报";
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only the base cleanup does work here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout with 602-mode defaults: b 250, h 550, covers 40 and the mesh diameters
        /// in comboBox6. All drop-downs are DropDownList, so restored values must match item text
        /// exactly. The Load event is wired to Form3_Load here, and the two buttons to their click
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox3 = new GroupBox();
            this.label17 = new Label();
            this.textBox12 = new TextBox();
            this.textBox11 = new TextBox();
            this.label16 = new Label();
            this.label1 = new Label();
            this.textBox5 = new TextBox();
            this.textBox2 = new TextBox();
            this.groupBox1 = new GroupBox();
            this.textBox8 = new TextBox();
            this.label12 = new Label();
            this.label14 = new Label();
            this.numericUpDown2 = new NumericUpDown();
            this.label11 = new Label();
            this.label4 = new Label();
            this.textBox9 = new TextBox();
            this.label10 = new Label();
            this.label8 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.numericUpDown1 = new NumericUpDown();
            this.textBox1 = new TextBox();
            this.groupBox2 = new GroupBox();
            this.label6 = new Label();
            this.label5 = new Label();
            this.comboBox2 = new ComboBox();
            this.comboBox1 = new ComboBox();
            this.button1 = new Button();
            this.pictureBox1 = new PictureBox();
            this.groupBox4 = new GroupBox();
            this.textBox3 = new TextBox();
            this.textBox6 = new TextBox();
            this.button2 = new Button();
            this.textBox4 = new TextBox();
            this.label18 = new Label();
            this.groupBox5 = new GroupBox();
            this.comboBox6 = new ComboBox();
            this.label7 = new Label();
            this.comboBox5 = new ComboBox();
            this.label22 = new Label();
            this.groupBox6 = new GroupBox();
            this.label21 = new Label();
            this.textBox13 = new TextBox();
            this.label33 = new Label();
            this.label32 = new Label();
            this.comboBox4 = new ComboBox();
            this.checkBox2 = new CheckBox();
            this.numericUpDown3 = new NumericUpDown();
            this.label20 = new Label();
            this.label19 = new Label();
            this.groupBox8 = new GroupBox();
            this.numericUpDown5 = new NumericUpDown();
            this.numericUpDown4 = new NumericUpDown();
            this.label15 = new Label();
            this.groupBox9 = new GroupBox();
            this.label13 = new Label();
            this.comboBox3 = new ComboBox();
            this.label9 = new Label();
            this.groupBox7 = new GroupBox();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
            this.groupBox9.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.textBox12);
            this.groupBox3.Controls.Add(this.textBox11);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.groupBox3.Location = new Point(560, 2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(142, 100);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "As/mm^2(输入)";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(6, 31);
            this.label17.Margin = new Padding(2, 0, 2, 0);
            this.label17.Name = "label17";
            this.label17.Size = new Size(37, 21);
            this.label17.TabIndex = 7;
            this.label17.Text = "As0";
            // 
            // textBox12
            // 
            this.textBox12.Location = new Point(47, 28);
            this.textBox12.Margin = new Padding(2);
            this.textBox12.MaxLength = 7;
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new Size(73, 28);
            this.textBox12.TabIndex = 0;
            this.textBox12.Text = "100.0";
            this.textBox12.TextAlign = HorizontalAlignment.Right;
            // 
            // textBox11
            // 
            this.textBox11.Location = new Point(47, 63);
            this.textBox11.Margin = new Padding(2);
            this.textBox11.MaxLength = 7;
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new Size(73, 28);
            this.textBox11.TabIndex = 1;
            this.textBox11.Text = "100.0";
            this.textBox11.TextAlign = HorizontalAlignment.Right;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(6, 66);
            this.label16.Margin = new Padding(2, 0, 2, 0);
            this.label16.Name = "label16";
            this.label16.Size = new Size(41, 21);
            this.label16.TabIndex = 5;
            this.label16.Text = "A‘s0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(5, 66);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(84, 21);
            this.label1.TabIndex = 1;
            this.label1.Text = "M/kN · m";
            // 
            // textBox5
            // 
            this.textBox5.Location = new Point(120, 63);
            this.textBox5.Margin = new Padding(2);
            this.textBox5.MaxLength = 8;
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new Size(67, 28);
            this.textBox5.TabIndex = 1;
            this.textBox5.Text = "500.00";
            this.textBox5.TextAlign = HorizontalAlignment.Right;
            // 
            // textBox2
            // 
            this.textBox2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.textBox2.Location = new Point(130, 32);
            this.textBox2.MaxLength = 5;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(50, 28);
            this.textBox2.TabIndex = 1;
            this.textBox2.Text = "550";
            this.textBox2.TextAlign = HorizontalAlignment.Right;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox8);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.numericUpDown2);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBox9);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBox2);
            this.groupBox1.Controls.Add(this.numericUpDown1);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.groupBox1.Location = new Point(218, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(190, 140);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "尺寸/mm(输入)";
            // 
            // textBox8
            // 
            this.textBox8.Location = new Point(37, 100);
            this.textBox8.MaxLength = 5;
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new Size(50, 28);
            this.textBox8.TabIndex = 4;
            this.textBox8.Text = "400";
            this.textBox8.TextAlign = HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = SystemColors.Control;
            this.label12.Location = new Point(112, 115);
            this.label12.MaximumSize = new Size(22, 20);
            this.label12.Name = "label12";
            this.label12.Size = new Size(16, 20);
            this.label12.TabIndex = 15;
            this.label12.Text = "f";
            this.label12.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.label14.Location = new Point(97, 70);
            this.label14.Margin = new Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new Size(23, 21);
            this.label14.TabIndex = 7;
            this.label14.Text = "a'";
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.numericUpDown2.Location = new Point(130, 67);
            this.numericUpDown2.Margin = new Padding(2);
            this.numericUpDown2.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new Size(52, 28);
            this.numericUpDown2.TabIndex = 3;
            this.numericUpDown2.TextAlign = HorizontalAlignment.Right;
            this.numericUpDown2.Value = new decimal(new int[] { 40, 0, 0, 0 });
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = SystemColors.Control;
            this.label11.Location = new Point(20, 114);
            this.label11.MaximumSize = new Size(22, 20);
            this.label11.Name = "label11";
            this.label11.Size = new Size(16, 20);
            this.label11.TabIndex = 14;
            this.label11.Text = "f";
            this.label11.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.label4.Location = new Point(6, 69);
            this.label4.Margin = new Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(19, 21);
            this.label4.TabIndex = 5;
            this.label4.Text = "a";
            // 
            // textBox9
            // 
            this.textBox9.Location = new Point(130, 102);
            this.textBox9.MaxLength = 5;
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new Size(50, 28);
            this.textBox9.TabIndex = 5;
            this.textBox9.Text = "100";
            this.textBox9.TextAlign = HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.label10.Location = new Point(99, 105);
            this.label10.Margin = new Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new Size(24, 21);
            this.label10.TabIndex = 12;
            this.label10.Text = "h'";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.label8.Location = new Point(3, 105);
            this.label8.Margin = new Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(24, 21);
            this.label8.TabIndex = 10;
            this.label8.Text = "b'";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.label3.Location = new Point(100, 34);
            this.label3.Margin = new Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(20, 21);
            this.label3.TabIndex = 4;
            this.label3.Text = "h";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.label2.Location = new Point(4, 35);
            this.label2.Margin = new Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(20, 21);
            this.label2.TabIndex = 3;
            this.label2.Text = "b";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.numericUpDown1.Location = new Point(36, 65);
            this.numericUpDown1.Margin = new Padding(2);
            this.numericUpDown1.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(52, 28);
            this.numericUpDown1.TabIndex = 2;
            this.numericUpDown1.TextAlign = HorizontalAlignment.Right;
            this.numericUpDown1.Value = new decimal(new int[] { 40, 0, 0, 0 });
            // 
            // textBox1
            // 
            this.textBox1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.textBox1.Location = new Point(36, 31);
            this.textBox1.MaxLength = 5;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(50, 28);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "250";
            this.textBox1.TextAlign = HorizontalAlignment.Right;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.comboBox2);
            this.groupBox2.Controls.Add(this.comboBox1);
            this.groupBox2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.groupBox2.Location = new Point(414, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(140, 100);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "强度/MPa(输入)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(5, 66);
            this.label6.Margin = new Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(42, 21);
            this.label6.TabIndex = 3;
            this.label6.Text = "纵筋";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(5, 30);
            this.label5.Margin = new Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(58, 21);
            this.label5.TabIndex = 2;
            this.label5.Text = "混凝土";
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] { "235", "300", "335", "400", "500" });
            this.comboBox2.Location = new Point(64, 63);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(59, 29);
            this.comboBox2.TabIndex = 1;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "C13", "C14", "C15", "C16", "C17", "C18", "C19", "C20", "C21", "C22", "C23", "C24",
            "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60", "C65", "C70", "C75", "C80"});
            this.comboBox1.Location = new Point(64, 29);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(59, 29);
            this.comboBox1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.button1.Location = new Point(711, 310);
            this.button1.Name = "button1";
            this.button1.Size = new Size(92, 34);
            this.button1.TabIndex = 11;
            this.button1.Text = "计算";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new Point(12, 108);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(200, 200);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textBox3);
            this.groupBox4.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.groupBox4.Location = new Point(219, 260);
            this.groupBox4.Margin = new Padding(2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new Padding(2);
            this.groupBox4.Size = new Size(484, 90);
            this.groupBox4.TabIndex = 13;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "输出结果";
            // 
            // textBox3
            // 
            this.textBox3.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.textBox3.Location = new Point(19, 26);
            this.textBox3.Margin = new Padding(2);
            this.textBox3.Multiline = true;
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new Size(449, 53);
            this.textBox3.TabIndex = 0;
            this.textBox3.Text = "等待计算";
            // 
            // textBox6
            // 
            this.textBox6.BackColor = SystemColors.ControlLight;
            this.textBox6.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.textBox6.Location = new Point(12, 362);
            this.textBox6.Multiline = true;
            this.textBox6.Name = "textBox6";
            this.textBox6.ReadOnly = true;
            this.textBox6.ScrollBars = ScrollBars.Vertical;
            this.textBox6.Size = new Size(799, 250);
            this.textBox6.TabIndex = 11;
            // 
            // button2
            // 
            this.button2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.button2.Location = new Point(811, 310);
            this.button2.Name = "button2";
            this.button2.Size = new Size(92, 34);
            this.button2.TabIndex = 12;
            this.button2.Text = "打开简报";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // textBox4
            // 
            this.textBox4.Location = new Point(82, 23);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new Size(130, 23);
            this.textBox4.TabIndex = 0;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.label18.Location = new Point(2, 22);
            this.label18.Name = "label18";
            this.label18.Size = new Size(74, 21);
            this.label18.TabIndex = 16;
            this.label18.Text = "构件名：";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.comboBox6);
            this.groupBox5.Controls.Add(this.label7);
            this.groupBox5.Controls.Add(this.comboBox5);
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.groupBox5.Location = new Point(218, 180);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(323, 70);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "钢筋网片(输入)";
            // 
            // comboBox6
            // 
            this.comboBox6.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox6.FormattingEnabled = true;
            this.comboBox6.Items.AddRange(new object[] { "3.0", "3.2", "3.6", "  4", "4.2", "4.5" });
            this.comboBox6.Location = new Point(256, 27);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new Size(50, 29);
            this.comboBox6.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(177, 30);
            this.label7.Margin = new Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(79, 21);
            this.label7.TabIndex = 47;
            this.label7.Text = "直径/mm";
            // 
            // comboBox5
            // 
            this.comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Items.AddRange(new object[] { "1000", "1050", "1100", "1200", "1670" });
            this.comboBox5.Location = new Point(95, 27);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new Size(78, 29);
            this.comboBox5.TabIndex = 0;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new Point(10, 29);
            this.label22.Margin = new Padding(2, 0, 2, 0);
            this.label22.Name = "label22";
            this.label22.Size = new Size(84, 21);
            this.label22.TabIndex = 45;
            this.label22.Text = "强度/MPa";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label21);
            this.groupBox6.Controls.Add(this.textBox13);
            this.groupBox6.Controls.Add(this.textBox5);
            this.groupBox6.Controls.Add(this.label1);
            this.groupBox6.Controls.Add(this.label33);
            this.groupBox6.Controls.Add(this.label32);
            this.groupBox6.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.groupBox6.Location = new Point(708, 2);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(194, 100);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "作用弯矩M(输入)";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point(4, 33);
            this.label21.Margin = new Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new Size(26, 21);
            this.label21.TabIndex = 3;
            this.label21.Text = "M";
            // 
            // textBox13
            // 
            this.textBox13.Location = new Point(120, 29);
            this.textBox13.Margin = new Padding(2);
            this.textBox13.MaxLength = 8;
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new Size(67, 28);
            this.textBox13.TabIndex = 0;
            this.textBox13.Text = "10.00";
            this.textBox13.TextAlign = HorizontalAlignment.Right;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new Point(48, 33);
            this.label33.Margin = new Padding(2, 0, 2, 0);
            this.label33.Name = "label33";
            this.label33.Size = new Size(68, 21);
            this.label33.TabIndex = 9;
            this.label33.Text = "/kN · m";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new Font("Microsoft YaHei UI", 10F, FontStyle.Regular, GraphicsUnit.Point);
            this.label32.Location = new Point(26, 38);
            this.label32.Margin = new Padding(2, 0, 2, 0);
            this.label32.Name = "label32";
            this.label32.Size = new Size(26, 20);
            this.label32.TabIndex = 8;
            this.label32.Text = "ok";
            // 
            // comboBox4
            // 
            this.comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox4.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Items.AddRange(new object[] { "A类建筑", "B类建筑", "C类建筑" });
            this.comboBox4.Location = new Point(810, 274);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new Size(89, 29);
            this.comboBox4.TabIndex = 10;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.checkBox2.Location = new Point(715, 276);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(93, 25);
            this.checkBox2.TabIndex = 9;
            this.checkBox2.Text = "抗震设计";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // numericUpDown3
            // 
            this.numericUpDown3.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.numericUpDown3.Location = new Point(119, 26);
            this.numericUpDown3.Margin = new Padding(2);
            this.numericUpDown3.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.Size = new Size(52, 28);
            this.numericUpDown3.TabIndex = 0;
            this.numericUpDown3.TextAlign = HorizontalAlignment.Right;
            this.numericUpDown3.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.label20.Location = new Point(11, 30);
            this.label20.Margin = new Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new Size(106, 21);
            this.label20.TabIndex = 52;
            this.label20.Text = "梁底网筋根数";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.label19.Location = new Point(5, 64);
            this.label19.Margin = new Padding(2, 0, 2, 0);
            this.label19.Name = "label19";
            this.label19.Size = new Size(115, 21);
            this.label19.TabIndex = 53;
            this.label19.Text = "梁1侧网筋根数";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.numericUpDown5);
            this.groupBox8.Controls.Add(this.numericUpDown4);
            this.groupBox8.Controls.Add(this.numericUpDown3);
            this.groupBox8.Controls.Add(this.label20);
            this.groupBox8.Controls.Add(this.label19);
            this.groupBox8.Controls.Add(this.label15);
            this.groupBox8.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.groupBox8.Location = new Point(547, 164);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(323, 99);
            this.groupBox8.TabIndex = 7;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "网筋(输入)";
            // 
            // numericUpDown5
            // 
            this.numericUpDown5.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.numericUpDown5.Location = new Point(265, 61);
            this.numericUpDown5.Margin = new Padding(2);
            this.numericUpDown5.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.numericUpDown5.Name = "numericUpDown5";
            this.numericUpDown5.Size = new Size(52, 28);
            this.numericUpDown5.TabIndex = 59;
            this.numericUpDown5.TextAlign = HorizontalAlignment.Right;
            this.numericUpDown5.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // numericUpDown4
            // 
            this.numericUpDown4.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.numericUpDown4.Location = new Point(120, 61);
            this.numericUpDown4.Margin = new Padding(2);
            this.numericUpDown4.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.numericUpDown4.Name = "numericUpDown4";
            this.numericUpDown4.Size = new Size(52, 28);
            this.numericUpDown4.TabIndex = 1;
            this.numericUpDown4.TextAlign = HorizontalAlignment.Right;
            this.numericUpDown4.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.label15.Location = new Point(182, 65);
            this.label15.Margin = new Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new Size(79, 21);
            this.label15.TabIndex = 57;
            this.label15.Text = "间距/mm";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label13);
            this.groupBox9.Controls.Add(this.comboBox3);
            this.groupBox9.Controls.Add(this.label9);
            this.groupBox9.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.groupBox9.Location = new Point(727, 164);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new Size(174, 99);
            this.groupBox9.TabIndex = 8;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "强度/MPa(输入)";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(5, 65);
            this.label13.Margin = new Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new Size(79, 21);
            this.label13.TabIndex = 51;
            this.label13.Text = "厚度/mm";
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Items.AddRange(new object[] { "M30", "M35", "M40", "M45", "M50" });
            this.comboBox3.Location = new Point(98, 29);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new Size(60, 29);
            this.comboBox3.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(5, 33);
            this.label9.Margin = new Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(84, 21);
            this.label9.TabIndex = 49;
            this.label9.Text = "强度/MPa";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.radioButton1);
            this.groupBox7.Controls.Add(this.radioButton2);
            this.groupBox7.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.groupBox7.Location = new Point(414, 104);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(172, 59);
            this.groupBox7.TabIndex = 5;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "筋布置";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new Point(12, 24);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(76, 25);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "单排筋";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(94, 24);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(76, 25);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "双排筋";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // CALLAREL602
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(909, 355);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.comboBox4);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.textBox6);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox4);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "CALLAREL602";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.Form3_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
