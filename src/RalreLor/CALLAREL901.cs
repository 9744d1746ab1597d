using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for the frame joints: strand-mesh strengthening (901, 902, Scsjpj.CALLAREL901),
/// bonded steel sections (903, CallarelJ902.SCSJ903), enlarged joint design and check (904, 905,
/// Scsjpj.SCSZDJD1) and the appraisal of the joint shear capacity (1206, Scsjdjd.SCSJDJD). It shows
/// the inputs of the KEYID it was opened with, the result, the brief report and the joint picture,
/// and keeps the report under PATHL. Its static members lay out the wire-rope and appraisal dialogs
/// (CALLAREL1101 … CALLAREL1205) too.
/// </summary>
public class CALLAREL901 : Form
{
    public CALLAREL901()
    {
        InitializeComponent();
    }

    private void CALLAREL901_Load(object sender, EventArgs e)
    {
        Opened(this, textBox1);
        var KEYID = StaticParameter.KEYID;
        foreach (var box in new[] { textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox14, textBox15, textBox16, textBox17 })
            box.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressInt);
        this.textBox12.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFloat);
        this.textBox13.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFloatPoNe);
        // 1206 takes the stirrup strength fyv itself (N/mm²), the others the steel grade.
        if (KEYID == 1206)
        {
            comboBox2.Items.Clear();
            comboBox2.Items.AddRange(new object[] { "210", "270", "300", "360" });
            comboBox2.SelectedItem = "210";
            rows[11].Item1.Text = "原箍筋强度 fyv (N/mm²)";
        }
        ShowRows(this, rows);
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var KEYID = StaticParameter.KEYID;
        var name = textBox1.Text;
        int IBC = int.Parse(textBox4.Text), IHC = int.Parse(textBox5.Text), LB = int.Parse(textBox6.Text), HB = int.Parse(textBox7.Text);
        int IA = int.Parse(textBox8.Text), IAB = int.Parse(textBox9.Text), IEC = int.Parse(textBox10.Text), JS = int.Parse(textBox11.Text);
        int LS = int.Parse(textBox14.Text), IB1 = int.Parse(textBox15.Text), IH1 = int.Parse(textBox16.Text), JS1 = int.Parse(textBox17.Text);
        double VJ = double.Parse(textBox12.Text), ZL = double.Parse(textBox13.Text), ETA = double.Parse(comboBox7.Text);
        var LABC = Function2.LABCvalue(comboBox5.Text);
        var KSBM = comboBox6.SelectedIndex;
        var KBD = comboBox10.SelectedIndex;
        var IC0 = Rallaren0.GTCOMBCO(comboBox1.Text);
        var ICS = Rallaren0.GTCOMBCO(comboBox8.Text);
        var ISS = int.Parse(comboBox2.Text);
        int JG = Bgpdlgr.GTCOMBGD(comboBox3.Text), JG1 = Bgpdlgr.GTCOMBGD(comboBox11.Text), JZS = (int)numericUpDown1.Value;
        // 901/902 take the strand type code 1–5, 903–905 the grade of the added stirrups.
        var JSS = KEYID <= 902 ? comboBox4.SelectedIndex + 1 : int.Parse(comboBox9.Text);
        StaticParameter.NMGA = Rallaren0.FMNMGA(KEYID, 1, name);
        var K = 0;
        if (IBC < 50 || IHC < 50 || LB < 50 || HB < 50)
        {
            MessageBox.Show("输入的柱、梁截面尺寸不能小于允许值 50 mm！", "错误！");
            K++;
        }
        if (IA <= 0 || IAB <= 0 || IA + IAB >= HB)
        {
            MessageBox.Show("钢筋中心至混凝土近边距离应大于 0 且小于梁高！", "错误！");
            K++;
        }
        if (JS <= 0 || (KEYID == 901 && LS <= 0) || (KEYID == 905 && JS1 <= 0))
        {
            MessageBox.Show("箍筋(钢绞线)间距不能是 0 ！", "错误！");
            K++;
        }
        if ((KEYID == 904 || KEYID == 905) && (IB1 < IBC || IH1 < IHC))
        {
            MessageBox.Show("加固后节点截面不能小于原柱截面！", "错误！");
            K++;
        }
        if (KEYID != 1206 && VJ <= 0)
        {
            MessageBox.Show("输入的剪力设计值应大于零！", "错误！");
            K++;
        }
        if (K > 0)
        {
            Function2.Refuse(KEYID, textBox2);
            return;
        }
        if (KEYID == 904 || KEYID == 905)
            CallarelJfig.FIGJZ(IBC, IHC, IB1, IH1, LB, HB, IEC, KSBM);
        else
            Rcmscs.BPUTFIGJ(KEYID, IBC, IHC, LB, HB, IEC, KSBM, out _, 0f, 0f);
        Function2.ShowPicture(pictureBox1);
        if (KEYID == 901 || KEYID == 902)
            Scsjpj.CALLAREL901(KEYID, name, IA, IAB, IBC, IHC, LB, HB, IC0, ICS, ISS, JSS, JG, JS, JZS, IEC, KSBM, LS, KBD, LABC, 0, ETA, VJ, ZL);
        else if (KEYID == 903)
            CallarelJ902.SCSJ903(name, IA, IAB, IBC, IHC, LB, HB, IC0, ISS, JSS, JG, JS, JZS, IEC, KSBM, LABC, ETA, VJ, ZL);
        else if (KEYID == 1206)
            Scsjdjd.SCSJDJD(name, IBC, IHC, LB, HB, IC0, ISS, JG, JS, IEC, IA, IAB, JZS, KSBM, LABC, ETA, ZL, 0);
        else
            Scsjpj.SCSZDJD1(KEYID, name, IA, IAB, IB1, IBC, IH1, IHC, LB, HB, IC0, ICS, ISS, JSS, JG, JS, JG1, JS1, JZS, IEC, KSBM, 0, 0, LABC, ETA, VJ, ZL);
        var brief = KEYID switch
        {
            901 => "钢绞线网加固节点.OUT",
            902 => "交叉钢绞线加固节点.OUT",
            903 => "外粘型钢加固节点.OUT",
            904 => "增截面节点加固设计.OUT",
            905 => "增截面节点加固复核.OUT",
            _ => "鉴定节点受剪.OUT",
        };
        Function2.ShowResult(textBox2, textBox3, ConvertToWord, brief);
    }

    /// <summary>The input rows: label, box and the KEYIDs that use them (null: all).</summary>
    private readonly List<(Label, Control, int[])> rows = new List<(Label, Control, int[])>();

    /// <summary>
    /// On Load of this dialog and of the wire-rope and appraisal dialogs (CALLAREL1101 … CALLAREL1205):
    /// the title the handler set, and the file-name filters of the member name box.
    /// </summary>
    internal static void Opened(Form form, TextBox name)
    {
        form.Text = StaticParameter.formtitle;
        name.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFileName);
        name.Leave += new EventHandler(Function2.FileNameTextBox_KeyLeave);
    }

    /// <summary>
    /// Adds a label and its box to the form as an input row; keyids are the KEYIDs that use the row
    /// (none: all). ShowRows places the rows on Load.
    /// </summary>
    internal static void AddInput(Form form, List<(Label, Control, int[])> rows, string label, Control box, params int[] keyids)
    {
        var text = new Label { AutoSize = true, Text = label };
        box.Size = new Size(110, 23);
        rows.Add((text, box, keyids.Length == 0 ? null : keyids));
        form.Controls.Add(text);
        form.Controls.Add(box);
    }

    /// <summary>
    /// Shows only the rows of the KEYID the dialog was opened with, one under the other, and makes
    /// the form tall enough for them (at least 450).
    /// </summary>
    internal static void ShowRows(Form form, List<(Label, Control, int[])> rows)
    {
        var KEYID = StaticParameter.KEYID;
        var row = 0;
        foreach (var (label, box, keyids) in rows)
        {
            var shown = keyids == null || keyids.Contains(KEYID);
            label.Visible = box.Visible = shown;
            if (!shown)
                continue;
            label.Location = new Point(10, 14 + row * 30);
            box.Location = new Point(250, 10 + row * 30);
            row++;
        }
        form.ClientSize = new Size(740, Math.Max(450, 20 + row * 30));
    }

    /// <summary>
    /// Adds a label and its input box on the given row, for the dialogs that show all their rows
    /// (1201–1205); returns the label, so the dialog can hide or rename it.
    /// </summary>
    internal static Label AddInputAt(Form form, string label, Control box, int row)
    {
        var text = new Label { AutoSize = true, Location = new Point(10, 14 + row * 32), Text = label };
        box.Location = new Point(250, 10 + row * 32);
        box.Size = new Size(110, 23);
        form.Controls.Add(text);
        form.Controls.Add(box);
        return text;
    }

    /// <summary>A drop-down list of the items with the given one selected.</summary>
    internal static ComboBox Choices(string name, string selected, params object[] items)
    {
        var combo = new ComboBox { Name = name, DropDownStyle = ComboBoxStyle.DropDownList };
        combo.Items.AddRange(items);
        combo.SelectedItem = selected;
        return combo;
    }

    /// <summary>
    /// Adds the output controls right of the inputs: the picture (pictureBox1), 计算 (button1, running
    /// calculate), 转换为Word (ConvertToWord, enabled once a report is written), the result line
    /// (textBox2) and the brief report (textBox3, briefHeight high); then sizes the form 740 × height.
    /// </summary>
    internal static void AddOutputs(Form form, EventHandler calculate, PictureBoxSizeMode pictureMode, int briefHeight, int height,
        out PictureBox pictureBox1, out Button button1, out Button convertToWord, out TextBox textBox2, out TextBox textBox3)
    {
        pictureBox1 = new PictureBox { Name = "pictureBox1", Location = new Point(390, 10), Size = new Size(200, 200), SizeMode = pictureMode };
        button1 = new Button { Name = "button1", Location = new Point(610, 10), Size = new Size(110, 32), Text = "计算" };
        button1.Click += calculate;
        convertToWord = new Button { Name = "ConvertToWord", Location = new Point(610, 52), Size = new Size(110, 32), Text = "转换为Word", Enabled = false };
        convertToWord.Click += (s, e) => Function2.texToDocx(StaticParameter.PATHL + StaticParameter.NMGA);
        textBox2 = new TextBox { Name = "textBox2", Location = new Point(390, 220), Size = new Size(330, 60), Multiline = true, ReadOnly = true, Text = "等待计算" };
        textBox3 = new TextBox { Name = "textBox3", Location = new Point(390, 290), Size = new Size(330, briefHeight), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
        form.Controls.AddRange(new Control[] { pictureBox1, button1, convertToWord, textBox2, textBox3 });
        form.ClientSize = new Size(740, height);
        form.MaximizeBox = false;
        form.StartPosition = FormStartPosition.CenterScreen;
    }

    private void InitializeComponent()
    {
        var concrete = new object[] { "C15", "C20", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60" };
        this.textBox1 = new TextBox { Name = "textBox1", MaxLength = 12, Text = "JD1" };
        this.comboBox5 = Choices("comboBox5", "A类建筑", "A类建筑", "B类建筑", "C类建筑");
        this.textBox4 = new TextBox { Name = "textBox4", Text = "500" };
        this.textBox5 = new TextBox { Name = "textBox5", Text = "500" };
        this.textBox6 = new TextBox { Name = "textBox6", Text = "250" };
        this.textBox7 = new TextBox { Name = "textBox7", Text = "600" };
        this.textBox8 = new TextBox { Name = "textBox8", Text = "40" };
        this.textBox9 = new TextBox { Name = "textBox9", Text = "40" };
        this.textBox10 = new TextBox { Name = "textBox10", Text = "0" };
        this.comboBox6 = Choices("comboBox6", "中节点", "中节点", "边节点");
        this.comboBox1 = Choices("comboBox1", "C25", concrete);
        this.comboBox2 = Choices("comboBox2", "235", "235", "300", "335", "400");
        this.comboBox3 = Choices("comboBox3", "8", "6", "6.5", "8", "10", "12");
        this.textBox11 = new TextBox { Name = "textBox11", Text = "100" };
        this.numericUpDown1 = new NumericUpDown { Name = "numericUpDown1", Minimum = 2, Maximum = 8, Value = 4 };
        this.comboBox7 = Choices("comboBox7", "1.0", "1.0", "1.5");
        this.textBox12 = new TextBox { Name = "textBox12", Text = "900" };
        this.textBox13 = new TextBox { Name = "textBox13", Text = "1500" };
        this.comboBox4 = Choices("comboBox4", "1 小股绳网", "1 小股绳网", "2 耐荷片式", "3 锌铝合金锚具", "4 夹板式", "5 粘接式");
        this.textBox14 = new TextBox { Name = "textBox14", Text = "30" };
        this.comboBox10 = Choices("comboBox10", "未震损", "未震损", "已震损");
        this.comboBox9 = Choices("comboBox9", "300", "235", "300", "335", "400");
        this.comboBox8 = Choices("comboBox8", "C30", concrete);
        this.textBox15 = new TextBox { Name = "textBox15", Text = "600" };
        this.textBox16 = new TextBox { Name = "textBox16", Text = "600" };
        this.comboBox11 = Choices("comboBox11", "10", "6", "6.5", "8", "10", "12");
        this.textBox17 = new TextBox { Name = "textBox17", Text = "100" };
        this.Font = new Font("Microsoft YaHei UI", 10.5F, FontStyle.Regular, GraphicsUnit.Point);
        AddInput(this, rows, "构件名：", textBox1);
        AddInput(this, rows, "建筑类别", comboBox5);
        AddInput(this, rows, "柱截面宽度 bc (mm)", textBox4);
        AddInput(this, rows, "柱截面高度 hc (mm)", textBox5);
        AddInput(this, rows, "梁截面宽度 bb (mm)", textBox6);
        AddInput(this, rows, "梁截面高度 hb (mm)", textBox7);
        AddInput(this, rows, "梁底纵筋合力点至近边 as (mm)", textBox8);
        AddInput(this, rows, "梁顶纵筋合力点至近边 a's (mm)", textBox9);
        AddInput(this, rows, "梁柱中线偏心距 e (mm)", textBox10);
        AddInput(this, rows, "节点位置", comboBox6);
        AddInput(this, rows, "原混凝土强度等级", comboBox1);
        AddInput(this, rows, "原箍筋强度等级", comboBox2);
        AddInput(this, rows, "原箍筋直径 (mm)", comboBox3);
        AddInput(this, rows, "原箍筋间距 s (mm)", textBox11);
        AddInput(this, rows, "原箍筋肢数", numericUpDown1);
        AddInput(this, rows, "正交梁约束系数 ηj", comboBox7);
        AddInput(this, rows, "节点剪力设计值 Vj (kN)", textBox12, 901, 902, 903, 904, 905);
        AddInput(this, rows, "柱轴力 N (kN，压为正)", textBox13);
        AddInput(this, rows, "钢绞线(钢丝绳)型式", comboBox4, 901, 902);
        AddInput(this, rows, "钢绞线水平间距 sw (mm)", textBox14, 901);
        AddInput(this, rows, "原节点是否震损", comboBox10, 901);
        AddInput(this, rows, "新增箍筋强度等级", comboBox9, 903, 904, 905);
        AddInput(this, rows, "新增混凝土强度等级", comboBox8, 904, 905);
        AddInput(this, rows, "加固后节点宽度 b1j (mm)", textBox15, 904, 905);
        AddInput(this, rows, "加固后节点高度 h1j (mm)", textBox16, 904, 905);
        AddInput(this, rows, "新增箍筋直径 (mm)", comboBox11, 905);
        AddInput(this, rows, "新增箍筋间距 s1 (mm)", textBox17, 905);

        AddOutputs(this, button1_Click, PictureBoxSizeMode.Zoom, 180, 600,
            out pictureBox1, out button1, out ConvertToWord, out textBox2, out textBox3);
        this.Name = "CALLAREL901";
        this.Load += new EventHandler(this.CALLAREL901_Load);
    }

    private TextBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10;
    private TextBox textBox11, textBox12, textBox13, textBox14, textBox15, textBox16, textBox17;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6, comboBox7, comboBox8, comboBox9, comboBox10, comboBox11;
    private NumericUpDown numericUpDown1;
    private PictureBox pictureBox1;
    private Button button1, ConvertToWord;
}
