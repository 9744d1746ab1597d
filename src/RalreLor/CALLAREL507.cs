/*
 * A Windows Forms dialog collects section, material and fiber-wrap inputs for an axially loaded
 * column with chamfered or rounded corners. It passes them to Scsc505.SCSC505 and shows the result
 * text that routine leaves in StaticParameter.TXT. On load it restores the previous inputs from a
 * comma-separated file under StaticParameter.PATHL, keyed by StaticParameter.KEYID. On calculate
 * it validates the inputs, redraws the section picture from bar1.jpg, rewrites that file, and
 * copies text8.tex and temp9.tex into the output folder. Any input change resets the result box to
 * "等待计算" and clears the report box, so a shown result always matches the current inputs.
 */
namespace RalreLor;

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// 计算粘贴纤维轴压承载力  倒角或圆角
/// </summary>
public class CALLAREL507 : Form
{
    #region 控件声明

    private TextBox? textBox2;
    private GroupBox? groupBox1;
    private TextBox? textBox1;
    private GroupBox? groupBox2;
    private ComboBox? comboBox2;
    private Button? button1;
    public ComboBox? comboBox1;
    private Label? label4;
    private Label? label3;
    private Label? label2;
    private Label? label6;
    private Label? label5;
    private GroupBox? groupBox4;
    /// <summary>
    /// Short result box; input handlers reset it, and button1_Click fills it with
    /// StaticParameter.TXT or, when validation failed, StaticParameter.IDF_STRING1.
    /// </summary>
    private TextBox? textBox3;
    /// <summary>
    /// Receives the whole of text8.tex after each calculation and is emptied whenever an input
    /// changes.
    /// </summary>
    private TextBox? textBox6;
    public PictureBox? pictureBox1;
    private Button? button2;
    /// <summary>
    /// Chamfer radius input (0 to 999); button1_Click reads it into IQ, and the saved file stores
    /// it in the third field.
    /// </summary>
    private NumericUpDown? numericUpDown1;
    private Label? label16;
    private TextBox? textBox11;
    private TextBox? textBox4;
    private Label? label18;
    private GroupBox? groupBox5;
    /// <summary>
    /// Fiber layer count, limited by the control to 1 through 10.
    /// </summary>
    private NumericUpDown? numericUpDown3;
    private Label? label13;
    private Label? label20;
    private Label? label21;
    private Label? label31;
    private TextBox? textBox22;
    private Label? label33;
    private Label? label32;
    public ComboBox? comboBox3;
    private Label? label9;
    private Label? label15;
    private Label? label19;
    private ComboBox? comboBox7;
    private TextBox? textBox7;
    private Label? label8;
    private Label? label23;
    private System.ComponentModel.IContainer? components = null;
    #endregion

    /// <summary>
    /// Only builds the controls; handlers and saved values are attached in Form3_Load, which runs
    /// on the Load event.
    /// </summary>
    public CALLAREL507()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Wires up the input handlers, sizes the dialog for the screen scaling, and restores the last
    /// saved inputs from "CALLAREL &lt;KEYID&gt;.txt". When that file is absent, every drop-down starts
    /// at its first item.
    /// </summary>
    public void Form3_Load(object? sender, EventArgs? e)
    {
        this.MaximizeBox = false; //控制 组件 是否显示控制框中的最大化按钮，True 表示显示，False 表示禁用
        // Controls.Find searches child containers too; a name with no match returns an empty
        // array, so [0] throws and the empty catch skips that name, leaving only the controls that
        // do exist wired to select their text on Enter.
        for (int IR1 = 0; IR1 < 11; IR1++)
        {
            try
            {
                NumericUpDown? NumericUpDown1 = (NumericUpDown?)this.Controls.Find(Function2.numupdown[IR1], true)[0];
                NumericUpDown1.Enter += new EventHandler(Function2.SelectAll);
            }
            catch (Exception)
            {
            }
        }

        #region 高分屏幕分辨处理

        // Resetting to the base size first makes the additions absolute: at 150% scaling the
        // dialog becomes 1296×517, at 125% 1046×437, and any other scaling keeps 796×357.
        this.Size = new Size(796, 357);
        if (Function2.GetWinScaling() == 1.5)
        {
            this.Size = new Size(this.Size.Width + 500, this.Size.Height + 160);
        }
        else if (Function2.GetWinScaling() == 1.25)
        {
            this.Size = new Size(this.Size.Width + 250, this.Size.Height + 80);
        }
        #endregion

        this.Text = StaticParameter.formtitle;
        StaticParameter.KFAIL = 0;
        string SD;
        SD = string.Empty;
        int KEY;
        KEY = StaticParameter.KEYID;
        string stringIB;
        string stringIH;
        // These two strings hold the width and height text last seen on entering a size box, or
        // the values loaded from file; the local Formmm_Leave compares against them to decide
        // whether to redraw the picture.
        stringIB = string.Empty;
        stringIH = string.Empty;
        this.textBox4!.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFileName); //名字用类
        this.textBox4.Leave += new EventHandler(Function2.FileNameTextBox_KeyLeave);

        this.textBox1!.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressInt);
        this.textBox2!.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressInt);

        this.textBox7!.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressInt);
        this.textBox11!.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFloat);

        this.textBox22!.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFloat);
        // Leaving any of these boxes runs Formmm_Leave, which replaces empty text with "0" so
        // later int and float parsing does not fail on an empty string.
        this.textBox1.Leave += new EventHandler(Formmm_Leave);
        this.textBox2.Leave += new EventHandler(Formmm_Leave);
        this.textBox7.Leave += new EventHandler(Formmm_Leave);
        this.textBox11.Leave += new EventHandler(Formmm_Leave);
        this.textBox22.Leave += new EventHandler(Formmm_Leave);
            // Entering either size box snapshots both current values, so leaving it can tell
            // whether b or h was actually edited.
            this.textBox2.Enter += delegate(object? sender, EventArgs e) {
            stringIH = this.textBox2.Text;
            stringIB = this.textBox1.Text;
        };
        this.textBox1.Enter += delegate(object? sender, EventArgs e) {
            stringIH = this.textBox2.Text;
            stringIB = this.textBox1.Text;
        };

        this.numericUpDown1!.Leave += new EventHandler(Function2.numericUpDown_KeyLeave);
        this.numericUpDown3!.Leave += new EventHandler(Function2.numericUpDown_KeyLeave);
        // These handlers also fire when the saved values are loaded below; they only reset the two
        // output boxes, so that is harmless.
        this.textBox1.TextChanged += delegate (object? sender, EventArgs e) {
            this.textBox3!.Text = "等待计算";
            this.textBox6!.Text = "";
        };
        this.textBox2.TextChanged += delegate (object? sender, EventArgs e) { 
            this.textBox3!.Text = "等待计算"; 
            this.textBox6!.Text = ""; 
        };
        this.textBox7.TextChanged += delegate (object? sender, EventArgs e) { 
            this.textBox3!.Text = "等待计算"; 
            this.textBox6!.Text = ""; 
        };
        this.textBox11.TextChanged += delegate(object? sender, EventArgs e)
        {
            this.textBox3!.Text = "等待计算";
            this.textBox6!.Text = "";
        };
        this.textBox22.TextChanged += delegate(object? sender, EventArgs e)
        {
            this.textBox3!.Text = "等待计算";
            this.textBox6!.Text = "";
        };
        this.comboBox1!.SelectedIndexChanged += delegate(object? sender, EventArgs e)
        {
            this.textBox3!.Text = "等待计算";
            this.textBox6!.Text = "";
        };
        this.comboBox2!.SelectedIndexChanged += delegate(object? sender, EventArgs e)
        {
            this.textBox3!.Text = "等待计算";
            this.textBox6!.Text = "";
        };
        this.comboBox3!.SelectedIndexChanged += delegate(object? sender, EventArgs e)
        {
            this.textBox3!.Text = "等待计算";
            this.textBox6!.Text = "";
        };
        this.comboBox7!.SelectedIndexChanged += delegate(object? sender, EventArgs e)
        {
            this.textBox3!.Text = "等待计算";
            this.textBox6!.Text = "";
        };
        this.numericUpDown1.ValueChanged += delegate(object? sender, EventArgs e)
        {
            this.textBox3!.Text = "等待计算";
            this.textBox6!.Text = "";
        };
        this.numericUpDown3.ValueChanged += delegate(object? sender, EventArgs e)
        {
            this.textBox3!.Text = "等待计算";
            this.textBox6!.Text = "";
        };

        string PILT;
        // For example, a KEYID of 507 gives PATHL + "CALLAREL 507.txt", the same name
        // button1_Click writes.
        PILT = StaticParameter.PATHL + "CALLAREL " + StaticParameter.KEYID.ToString() + ".txt";
        // Fields are read in the order button1_Click writes them: B, H, radius, concrete code,
        // steel, E, length, layers, importance, area, thickness; the note line it adds lands in
        // TTT[11] and is ignored.
        if (File.Exists(PILT) && File.ReadAllText(PILT).Length > 0) //判断文件是否存在
        {
            SD = File.ReadAllText(PILT);
            if (SD.Length > 0) //判断空不
            {
                string[] TTT = SD.Split(',');
                stringIB = TTT[0].Trim();
                stringIH = TTT[1].Trim();
                string N;
                string F;
                string V;
                string RO;
                string SF;
                string S;
                string IQ;
                string KW;
                string B60;
                N = TTT[2].Trim();
                F = TTT[3].Trim();
                V = TTT[4].Trim();
                // Not trimmed on purpose: the writer right-aligns E in 7 characters, which
                // reproduces the leading spaces of comboBox7 items such as " 240000" and "
                // 80000", so SelectedItem finds a match.
                RO = TTT[5];
                SF = TTT[6].Trim();
                S = TTT[7].Trim();
                IQ = TTT[8].Trim();
                KW = TTT[9].Trim();
                B60 = TTT[10].Trim();
                this.textBox1.Text = stringIB;
                this.textBox2.Text = stringIH;
                this.textBox7.Text = SF;
                this.numericUpDown1.Value = int.Parse(N);
                this.numericUpDown3.Value = int.Parse(S); //粘贴层数
                this.textBox11.Text = KW;
                this.textBox22.Text = B60; //每层纤维  t
                this.comboBox7.SelectedItem = RO;
                this.comboBox2.SelectedItem = V;
                int TLX = int.Parse(IQ);
                // Importance is stored 1-based, so 1 selects "一般" and 2 selects "重要".
                this.comboBox3.SelectedIndex = TLX - 1; //构件重要性
                string Y1;
                // The file holds the value Rallaren0.GTCOMBCD returned for the grade; GTCOMBC1
                // turns it back into text for SelectedItem.
                Y1 = Function2.GTCOMBC1(F);
                this.comboBox1.SelectedItem = Y1; //混凝土强度
            }
        }
        else
        {
            // With no saved file, or an empty one, each list starts at its first item, such as
            // C13, 235, 240000 and "一般".
            this.comboBox1.SelectedIndex = 0;
            this.comboBox2.SelectedIndex = 0;

            this.comboBox7.SelectedIndex = 0;
            this.comboBox3.SelectedIndex = 0;
        }

        // Local function so it can read and compare the captured stringIB and stringIH snapshots.
        void Formmm_Leave(object? sender, EventArgs e)
        {
            TextBox TB = (TextBox)sender!;
            if (TB.Text == "")
            {
                TB.Text = "0";
            }
            // The thickness is clamped to 9.999 and reformatted on leaving any of the five boxes,
            // not only textBox22 itself.
            if (float.Parse(this.textBox22!.Text) > 9.999)
            {
                this.textBox22.Text = "9.999";
            }
            this.textBox22.Text = Function2.Dot3(this.textBox22.Text);
            int NF;
            // Section code: b = 200 and h = 700 give 1000*200 + 700/10 = 200070; integer division
            // drops h's last digit.
            NF = 1000 * int.Parse(this.textBox1!.Text) + int.Parse(this.textBox2!.Text) / 10;
            if (stringIB != this.textBox1.Text || stringIH != this.textBox2.Text)
            {
                this.pictureBox1!.Image = null;
                SCSFIG.SFIGCG(507, Rallaren0.KFDND1(NF), int.Parse(this.textBox1.Text), int.Parse(this.textBox2.Text));
                Image IMG;
                // Copying into a new Bitmap and disposing the loaded image releases bar1.jpg,
                // which Image.FromFile keeps locked while the image lives.
                IMG = Image.FromFile("bar1.jpg");
                Image IMGNEW = new Bitmap(IMG);
                this.pictureBox1.Image = IMGNEW;
                IMG.Dispose();
            }
        }
    }

    /// <summary>
    /// Reads and checks inputs, runs the calculation or the error path, redraws the picture, saves
    /// the inputs and copies the outputs. Only the b, h and learning-version checks count in
    /// strunum and block the calculation; the grade and layer checks only show a message.
    /// </summary>
    public void button1_Click(object? sender, EventArgs? e)
    {
        int strunum = 0;
        int NUM3;

        int IQ;
        int B;
        int H;
        int N;
        int S;
        int FA;
        int V;
            int FZ;
        int LO;
        int NL;
            float W60;
        float W65;
        float WT;
        int KTRY;
        // KTRY first holds the learning-version flag and is reused below as the picture code from
        // KFDND1.
        KTRY = StaticParameter.KTRY;
        StaticParameter.NMGJ = this.textBox4!.Text;
        S = StaticParameter.KEYID;
        N = StaticParameter.IA;
        int NAMEF;
        StaticParameter.NMGJ = this.textBox4.Text;
        string N2;
        N2 = StaticParameter.NMGJ;
        string A4;
        // A4 is the output file name under PATHL that receives temp9.tex at the end.
        A4 = Rallaren0.FMNMGA(S, 1, N2);
        StaticParameter.NMGA = A4;

        #region 截面输入处理错误


        B = Convert.ToInt32(this.textBox1!.Text); //截面宽度
        // b = 0 marks a circular section, so the 50 mm minimum applies only to h.
        if (B == 0)//圆形截面 直接计算
        {
        }
        else
        {
            if (B < 50) //暂不能小于50 mm
            {
                MessageBox.Show("输入的 b 不能小于允许值 50 mm！", "错误！");
                strunum++;
            }
        }

        H = Convert.ToInt32(this.textBox2!.Text); //截面高度
        if (H < 50) //暂不能小于50 mm
        {
            MessageBox.Show("输入的 h 不能小于允许值 50 mm！", "错误！");
            strunum++;
        }

        #region 限制学习直接退出
        // With the flag at 1 and KEYID 405, only the five listed b×h pairs pass; any other sets
        // strunum to 1.
        if (KTRY == 1)
        {
            if (S == 405)
            {
                if (B == 400 && H == 400)
                {
                }
                else if (B == 450 && H == 450)
                {
                }
                else if (B == 250 && H == 500)
                {
                }
                else if (B == 600 && H == 600)
                {
                }
                else if (B == 0 && H == 400)
                {
                }
                else
                {
                    MessageBox.Show("截面尺寸超出学习版的范围！", "错误！");
                    strunum = 1;
                }
            }
        }
        #endregion
        #endregion

        #region 取材料强度
        string CB;
        CB = this.comboBox1!.SelectedItem.ToString()!;
        FA = Rallaren0.GTCOMBCD(CB);
        V = Convert.ToInt32(this.comboBox2!.SelectedItem.ToString());
        // V above 360 means the 400 or 500 items; the check only warns and does not stop the
        // calculation.
        if (V > 360)
        {
            if (FA <= 24)
            {
                MessageBox.Show("HRB400及以上钢筋不应用于混凝土强度等级低于C25 ！", "错误！");
            }
        }

        FZ = Convert.ToInt32(this.comboBox7!.SelectedItem.ToString());
        // Index 0 ("一般") gives NUM3 = 1 and W65 = 0.0045; "重要" keeps 0.0035.
        NUM3 = this.comboBox3!.SelectedIndex + 1;
        W65 = 0.0035f;
        if (NUM3 == 1)
        {
            W65 = 0.0045f;
        }
        #endregion

        // IQ here is the radius from numericUpDown1; importance travels as NUM3.
        IQ = Convert.ToInt32(this.numericUpDown1!.Text);
        NL = Convert.ToInt32(this.numericUpDown3!.Text);
        if (NL < 3)
        {
            MessageBox.Show("2022年及以后工程，纤维层数不能少于3层(GB55021-2021第6.5.12条) ！", "错误！");
        }

        LO = Convert.ToInt32(this.textBox7!.Text);//  计算长度
        W60 = float.Parse(this.textBox11!.Text);//10.6	单位宽度内单层连续纤维织物的标准值当量截面积(mm2)
        WT = float.Parse(this.textBox22!.Text);//3.2	单层连续纤维织物的厚度（mm)

        // Same encoding as Formmm_Leave: b = 0, h = 400 gives 40.
        NAMEF = 1000 * B + H / 10; //算截面编号
        KTRY = Convert.ToInt32(Rallaren0.KFDND1(NAMEF)); //测算 V0 0矫正值
        this.pictureBox1!.Image = null;
        SCSFIG.SFIGCG(507, KTRY, B, H);//过渡

        // Either branch is followed by the picture refresh, the save and the file copies, so
        // inputs are saved even when validation failed.
        if (strunum > 0)
        {
                Rallaren0.ERRDEALW(S);
                this.textBox3!.Text = StaticParameter.IDF_STRING1;
            }
            else
            {
                Scsc505.SCSC505(N2, B, H, IQ, FA, V, FZ, LO, NL, W60, W65, WT);
                string TXT;
                TXT = StaticParameter.TXT;
            this.textBox3!.Text = TXT;

        }
        Image img;
        img = Image.FromFile("bar1.jpg");
        Image ImageNEW = new Bitmap(img);
        this.pictureBox1.Image = ImageNEW;
        img.Dispose();
        string B58;
        B58 = "CALLAREL " + StaticParameter.KEYID.ToString() + ".txt";
        FileStream PI2;
        PI2 = new FileStream(StaticParameter.PATHL + B58, FileMode.Create, FileAccess.Write); //备存     
        StreamWriter SW2;
        SW2 = new StreamWriter(PI2);
        // Each field is right-aligned in 7 characters, W60 with one decimal and WT in 9 with
        // three, and every field ends with a comma so Form3_Load can split on ','.
        SW2.WriteLine("{0,7},{1,7},{2,7},{3,7},{4,7},{5,7},{6,7},{7,7},{8,7},{9,7:F1},{10,9:F3},",//写入文件,打“,”为了方便读取 
                                   B, H, IQ, FA, V, FZ, LO, NL, NUM3, W60, WT);
        SW2.WriteLine(" 这是scsc505屏幕交互输入形成的输入数据文件");
        SW2.Close();

        FileStream F2;
        // text8.tex is read from the working directory for the report box and also copied to
        // 粘纤维轴压柱复核.OUT under PATHL, overwriting any earlier copy.
        F2 = new FileStream("text8.tex", FileMode.Open, FileAccess.Read);
        StreamReader SR2;
        SR2 = new StreamReader(F2);
        string tempString =SR2.ReadToEnd();
        File.Copy("text8.tex", StaticParameter.PATHL+"粘纤维轴压柱复核.OUT", true);


        this.textBox6!.Text = tempString;
        F2.Close();

        // An existing file of that name is replaced only after the user answers Yes; No leaves it
        // untouched.
        if (File.Exists(StaticParameter.PATHL + A4)) //判断文件是否存在
        {
            if (MessageBox.Show("这个名的文件已存在！是否覆盖它？", "请选择！", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                File.Copy("temp9.tex", StaticParameter.PATHL + A4, true);
            }
            else
            {
            }
        }
        else
        {
            File.Copy("temp9.tex", StaticParameter.PATHL + A4, true);
        }
    }

    /// <summary>
    /// Toggles the report area by the button's caption; the cast binds before the multiply, so 1.25
    /// or 1.5 scaling both give 1*270 + 50 = 320 pixels, and opening and closing use the same
    /// amount so they cancel.
    /// </summary>
    private void button2_Click(object? sender, EventArgs? e)
    {
        if (this.button2!.Text == "打开简报")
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

    #region Windows 窗体设计器生成的代码

    /// <summary>
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// 设计器支持所需的方法 - 不要
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        this.textBox11 = new TextBox();
        this.label16 = new Label();
        this.textBox2 = new TextBox();
        this.groupBox1 = new GroupBox();
        this.textBox7 = new TextBox();
        this.label21 = new Label();
        this.label4 = new Label();
        this.numericUpDown1 = new NumericUpDown();
        this.label3 = new Label();
        this.label2 = new Label();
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
        this.label8 = new Label();
        this.label32 = new Label();
        this.label20 = new Label();
        this.label19 = new Label();
        this.comboBox3 = new ComboBox();
        this.label33 = new Label();
        this.comboBox7 = new ComboBox();
        this.label9 = new Label();
        this.textBox22 = new TextBox();
        this.label13 = new Label();
        this.numericUpDown3 = new NumericUpDown();
        this.label31 = new Label();
        this.label15 = new Label();
        this.label23 = new Label();
        this.groupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.numericUpDown1).BeginInit();
        this.groupBox2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
        this.groupBox4.SuspendLayout();
        this.groupBox5.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.numericUpDown3).BeginInit();
        this.SuspendLayout();
        // 
        // textBox11
        // 
        this.textBox11.Location = new Point(102, 108);
        this.textBox11.Margin = new Padding(2, 2, 2, 2);
        this.textBox11.MaxLength = 7;
        this.textBox11.Name = "textBox11";
        this.textBox11.Size = new Size(65, 28);
        this.textBox11.TabIndex = 2;
        this.textBox11.Text = "100.0";
        this.textBox11.TextAlign = HorizontalAlignment.Right;
        // 
        // label16
        // 
        this.label16.AutoSize = true;
        this.label16.Location = new Point(5, 111);
        this.label16.Margin = new Padding(2, 0, 2, 0);
        this.label16.Name = "label16";
        this.label16.Size = new Size(99, 21);
        this.label16.TabIndex = 5;
        this.label16.Text = "A‘s0/mm^2";
        // 
        // textBox2
        // 
        this.textBox2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.textBox2.Location = new Point(81, 68);
        this.textBox2.MaxLength = 5;
        this.textBox2.Name = "textBox2";
        this.textBox2.Size = new Size(52, 28);
        this.textBox2.TabIndex = 2;
        this.textBox2.Text = "700";
        this.textBox2.TextAlign = HorizontalAlignment.Right;
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.textBox7);
        this.groupBox1.Controls.Add(this.label21);
        this.groupBox1.Controls.Add(this.label4);
        this.groupBox1.Controls.Add(this.numericUpDown1);
        this.groupBox1.Controls.Add(this.label3);
        this.groupBox1.Controls.Add(this.label2);
        this.groupBox1.Controls.Add(this.textBox2);
        this.groupBox1.Controls.Add(this.textBox1);
        this.groupBox1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.groupBox1.Location = new Point(220, 12);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new Size(145, 178);
        this.groupBox1.TabIndex = 1;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "尺寸/mm(输入)";
        // 
        // textBox7
        // 
        this.textBox7.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.textBox7.Location = new Point(81, 140);
        this.textBox7.MaxLength = 5;
        this.textBox7.Name = "textBox7";
        this.textBox7.Size = new Size(52, 28);
        this.textBox7.TabIndex = 4;
        this.textBox7.Text = "3000";
        this.textBox7.TextAlign = HorizontalAlignment.Right;
        // 
        // label21
        // 
        this.label21.AutoSize = true;
        this.label21.Location = new Point(5, 143);
        this.label21.Margin = new Padding(2, 0, 2, 0);
        this.label21.Name = "label21";
        this.label21.Size = new Size(74, 21);
        this.label21.TabIndex = 3;
        this.label21.Text = "计算长度";
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.label4.Location = new Point(6, 106);
        this.label4.Margin = new Padding(2, 0, 2, 0);
        this.label4.Name = "label4";
        this.label4.Size = new Size(74, 21);
        this.label4.TabIndex = 5;
        this.label4.Text = "倒角半径";
        // 
        // numericUpDown1
        // 
        this.numericUpDown1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.numericUpDown1.Location = new Point(81, 104);
        this.numericUpDown1.Margin = new Padding(2, 2, 2, 2);
        this.numericUpDown1.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
        this.numericUpDown1.Name = "numericUpDown1";
        this.numericUpDown1.Size = new Size(52, 28);
        this.numericUpDown1.TabIndex = 3;
        this.numericUpDown1.TextAlign = HorizontalAlignment.Right;
        this.numericUpDown1.Value = new decimal(new int[] { 40, 0, 0, 0 });
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.label3.Location = new Point(5, 70);
        this.label3.Margin = new Padding(2, 0, 2, 0);
        this.label3.Name = "label3";
        this.label3.Size = new Size(68, 21);
        this.label3.TabIndex = 4;
        this.label3.Text = "截面高h";
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.label2.Location = new Point(4, 35);
        this.label2.Margin = new Padding(2, 0, 2, 0);
        this.label2.Name = "label2";
        this.label2.Size = new Size(68, 21);
        this.label2.TabIndex = 3;
        this.label2.Text = "截面宽b";
        // 
        // textBox1
        // 
        this.textBox1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.textBox1.Location = new Point(81, 31);
        this.textBox1.MaxLength = 5;
        this.textBox1.Name = "textBox1";
        this.textBox1.Size = new Size(52, 28);
        this.textBox1.TabIndex = 1;
        this.textBox1.Text = "200";
        this.textBox1.TextAlign = HorizontalAlignment.Right;
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.label6);
        this.groupBox2.Controls.Add(this.label5);
        this.groupBox2.Controls.Add(this.textBox11);
        this.groupBox2.Controls.Add(this.label16);
        this.groupBox2.Controls.Add(this.comboBox2);
        this.groupBox2.Controls.Add(this.comboBox1);
        this.groupBox2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.groupBox2.Location = new Point(594, 12);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new Size(179, 153);
        this.groupBox2.TabIndex = 3;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "强度、截面积(输入)";
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.Location = new Point(5, 74);
        this.label6.Margin = new Padding(2, 0, 2, 0);
        this.label6.Name = "label6";
        this.label6.Size = new Size(74, 21);
        this.label6.TabIndex = 3;
        this.label6.Text = "纵筋强度";
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.Location = new Point(5, 37);
        this.label5.Margin = new Padding(2, 0, 2, 0);
        this.label5.Name = "label5";
        this.label5.Size = new Size(90, 21);
        this.label5.TabIndex = 2;
        this.label5.Text = "混凝土强度";
        // 
        // comboBox2
        // 
        this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBox2.FormattingEnabled = true;
        this.comboBox2.Items.AddRange(new object[] {
            "235",
            "300",
            "335",
            "400",
            "500"});
        this.comboBox2.Location = new Point(107, 70);
        this.comboBox2.Name = "comboBox2";
        this.comboBox2.Size = new Size(59, 29);
        this.comboBox2.TabIndex = 1;
        // 
        // comboBox1
        // 
        this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBox1.FormattingEnabled = true;
        this.comboBox1.Items.AddRange(new object[] {
            "C13",
            "C14",
            "C15",
            "C16",
            "C17",
            "C18",
            "C19",
            "C20",
            "C21",
            "C22",
            "C23",
            "C24",
            "C25",
            "C30",
            "C35",
            "C40",
            "C45",
            "C50",
            "C55",
            "C60",
            "C65",
            "C70",
            "C75",
            "C80"});
        this.comboBox1.Location = new Point(107, 33);
        this.comboBox1.Name = "comboBox1";
        this.comboBox1.Size = new Size(59, 29);
        this.comboBox1.TabIndex = 0;
        // 
        // button1
        // 
        this.button1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.button1.Location = new Point(575, 194);
        this.button1.Name = "button1";
        this.button1.Size = new Size(92, 34);
        this.button1.TabIndex = 4;
        this.button1.Text = "计算";
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new EventHandler(this.button1_Click);
        // 
        // pictureBox1
        // 
        this.pictureBox1.Location = new System.Drawing.Point(12, 108);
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
        this.groupBox4.Location = new Point(219, 224);
        this.groupBox4.Margin = new Padding(2, 2, 2, 2);
        this.groupBox4.Name = "groupBox4";
        this.groupBox4.Padding = new Padding(2, 2, 2, 2);
        this.groupBox4.Size = new Size(554, 90);
        this.groupBox4.TabIndex = 6;
        this.groupBox4.TabStop = false;
        this.groupBox4.Text = "输出结果";
        // 
        // textBox3
        // 
        this.textBox3.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.textBox3.Location = new Point(19, 26);
        this.textBox3.Margin = new Padding(2, 2, 2, 2);
        this.textBox3.Multiline = true;
        this.textBox3.Name = "textBox3";
        this.textBox3.ReadOnly = true;
        this.textBox3.Size = new Size(522, 53);
        this.textBox3.TabIndex = 0;
        this.textBox3.Text = "等待计算";
        // 
        // textBox6
        // 
        this.textBox6.BackColor = System.Drawing.SystemColors.ControlLight;
        this.textBox6.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.textBox6.Location = new Point(12, 320);
        this.textBox6.Multiline = true;
        this.textBox6.Name = "textBox6";
        this.textBox6.ReadOnly = true;
        this.textBox6.ScrollBars = ScrollBars.Vertical;
        this.textBox6.Size = new Size(761, 250);
        this.textBox6.TabIndex = 11;
        // 
        // button2
        // 
        this.button2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.button2.Location = new Point(675, 194);
        this.button2.Name = "button2";
        this.button2.Size = new Size(92, 34);
        this.button2.TabIndex = 5;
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
        this.groupBox5.Controls.Add(this.label8);
        this.groupBox5.Controls.Add(this.label32);
        this.groupBox5.Controls.Add(this.label20);
        this.groupBox5.Controls.Add(this.label19);
        this.groupBox5.Controls.Add(this.comboBox3);
        this.groupBox5.Controls.Add(this.label33);
        this.groupBox5.Controls.Add(this.comboBox7);
        this.groupBox5.Controls.Add(this.label9);
        this.groupBox5.Controls.Add(this.textBox22);
        this.groupBox5.Controls.Add(this.label13);
        this.groupBox5.Controls.Add(this.numericUpDown3);
        this.groupBox5.Controls.Add(this.label31);
        this.groupBox5.Controls.Add(this.label15);
        this.groupBox5.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.groupBox5.Location = new Point(371, 12);
        this.groupBox5.Name = "groupBox5";
        this.groupBox5.Size = new Size(217, 178);
        this.groupBox5.TabIndex = 2;
        this.groupBox5.TabStop = false;
        this.groupBox5.Text = "纤维复合材/mm(输入)";
        // 
        // label8
        // 
        this.label8.AutoSize = true;
        this.label8.Font = new Font("Microsoft YaHei UI", 10F, FontStyle.Regular, GraphicsUnit.Point);
        this.label8.Location = new Point(82, 148);
        this.label8.Margin = new Padding(2, 0, 2, 0);
        this.label8.Name = "label8";
        this.label8.Size = new Size(14, 20);
        this.label8.TabIndex = 47;
        this.label8.Text = "f";
        // 
        // label32
        // 
        this.label32.AutoSize = true;
        this.label32.Font = new Font("Microsoft YaHei UI", 10F, FontStyle.Regular, GraphicsUnit.Point);
        this.label32.Location = new Point(82, 112);
        this.label32.Margin = new Padding(2, 0, 2, 0);
        this.label32.Name = "label32";
        this.label32.Size = new Size(14, 20);
        this.label32.TabIndex = 8;
        this.label32.Text = "f";
        // 
        // label20
        // 
        this.label20.AutoSize = true;
        this.label20.BackColor = System.Drawing.SystemColors.Control;
        this.label20.Font = new Font("Microsoft YaHei UI", 10F, FontStyle.Regular, GraphicsUnit.Point);
        this.label20.Location = new Point(22, 43);
        this.label20.MaximumSize = new Size(22, 20);
        this.label20.Name = "label20";
        this.label20.Size = new Size(14, 20);
        this.label20.TabIndex = 16;
        this.label20.Text = "f";
        this.label20.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // label19
        // 
        this.label19.AutoSize = true;
        this.label19.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.label19.Location = new Point(5, 103);
        this.label19.Margin = new Padding(2, 0, 2, 0);
        this.label19.Name = "label19";
        this.label19.Size = new Size(84, 21);
        this.label19.TabIndex = 45;
        this.label19.Text = "粘贴层数n";
        // 
        // comboBox3
        // 
        this.comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBox3.FormattingEnabled = true;
        this.comboBox3.Items.AddRange(new object[] {
            "一般",
            "重要"});
        this.comboBox3.Location = new Point(116, 68);
        this.comboBox3.Name = "comboBox3";
        this.comboBox3.Size = new Size(87, 29);
        this.comboBox3.TabIndex = 1;
        // 
        // label33
        // 
        this.label33.AutoSize = true;
        this.label33.Location = new Point(92, 143);
        this.label33.Margin = new Padding(2, 0, 2, 0);
        this.label33.Name = "label33";
        this.label33.Size = new Size(47, 21);
        this.label33.TabIndex = 9;
        this.label33.Text = "/mm";
        // 
        // comboBox7
        // 
        this.comboBox7.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBox7.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.comboBox7.FormattingEnabled = true;
        this.comboBox7.Items.AddRange(new object[] {
            " 240000",
            " 230000",
            " 200000",
            " 180000",
            " 160000",
            " 140000",
            " 110000",
            "  80000",
            "  70000",
            "  60000",
            "  50000"});
        this.comboBox7.Location = new Point(116, 33);
        this.comboBox7.Name = "comboBox7";
        this.comboBox7.Size = new Size(87, 29);
        this.comboBox7.TabIndex = 0;
        // 
        // label9
        // 
        this.label9.AutoSize = true;
        this.label9.Location = new Point(9, 71);
        this.label9.Margin = new Padding(2, 0, 2, 0);
        this.label9.Name = "label9";
        this.label9.Size = new Size(106, 21);
        this.label9.TabIndex = 39;
        this.label9.Text = "构件重要性：";
        // 
        // textBox22
        // 
        this.textBox22.Location = new Point(151, 138);
        this.textBox22.Margin = new Padding(2, 2, 2, 2);
        this.textBox22.MaxLength = 5;
        this.textBox22.Name = "textBox22";
        this.textBox22.Size = new Size(52, 28);
        this.textBox22.TabIndex = 3;
        this.textBox22.Text = "0.000";
        this.textBox22.TextAlign = HorizontalAlignment.Right;
        // 
        // label13
        // 
        this.label13.AutoSize = true;
        this.label13.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.label13.Location = new Point(10, 36);
        this.label13.Margin = new Padding(2, 0, 2, 0);
        this.label13.Name = "label13";
        this.label13.Size = new Size(19, 21);
        this.label13.TabIndex = 27;
        this.label13.Text = "E";
        // 
        // numericUpDown3
        // 
        this.numericUpDown3.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.numericUpDown3.Location = new Point(151, 102);
        this.numericUpDown3.Margin = new Padding(2, 2, 2, 2);
        this.numericUpDown3.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
        this.numericUpDown3.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.numericUpDown3.Name = "numericUpDown3";
        this.numericUpDown3.Size = new Size(52, 28);
        this.numericUpDown3.TabIndex = 2;
        this.numericUpDown3.TextAlign = HorizontalAlignment.Right;
        this.numericUpDown3.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // label31
        // 
        this.label31.AutoSize = true;
        this.label31.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.label31.Location = new Point(8, 141);
        this.label31.Margin = new Padding(2, 0, 2, 0);
        this.label31.Name = "label31";
        this.label31.Size = new Size(80, 21);
        this.label31.TabIndex = 38;
        this.label31.Text = "每层厚度t";
        // 
        // label15
        // 
        this.label15.AutoSize = true;
        this.label15.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.label15.Location = new Point(31, 36);
        this.label15.Margin = new Padding(2, 0, 2, 0);
        this.label15.Name = "label15";
        this.label15.Size = new Size(81, 21);
        this.label15.TabIndex = 41;
        this.label15.Text = "N/mm^2";
        // 
        // label23
        // 
        this.label23.AutoSize = true;
        this.label23.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.label23.Location = new Point(227, 196);
        this.label23.Margin = new Padding(2, 0, 2, 0);
        this.label23.Name = "label23";
        this.label23.Size = new Size(311, 21);
        this.label23.TabIndex = 5;
        this.label23.Text = "截面宽b填写0表示是圆形截面住(倒角无效)";
        // 
        // CALLAREL507
        // 
        this.AutoScaleDimensions = new SizeF(7F, 17F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(780, 318);
        this.Controls.Add(this.button1);
        this.Controls.Add(this.label23);
        this.Controls.Add(this.label18);
        this.Controls.Add(this.textBox4);
        this.Controls.Add(this.groupBox5);
        this.Controls.Add(this.button2);
        this.Controls.Add(this.textBox6);
        this.Controls.Add(this.groupBox4);
        this.Controls.Add(this.pictureBox1);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.groupBox2);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.Name = "CALLAREL507";
        this.StartPosition = FormStartPosition.CenterParent;
        this.Load += new EventHandler(this.Form3_Load);
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.numericUpDown1).EndInit();
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
        this.groupBox4.ResumeLayout(false);
        this.groupBox4.PerformLayout();
        this.groupBox5.ResumeLayout(false);
        this.groupBox5.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.numericUpDown3).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion
}
