using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for the appraisal of the storey shear capacity of an A-class column (1201). It runs
/// Scscv122.SCSCV122, shows the result, the brief report and the section picture, and keeps the
/// report under PATHL.
/// </summary>
public class CALLAREL1201 : Form
{
    public CALLAREL1201()
    {
        InitializeComponent();
    }

    private void CALLAREL1201_Load(object sender, EventArgs e)
    {
        Text = StaticParameter.formtitle;
        this.textBox1.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFileName);
        this.textBox1.Leave += new EventHandler(Function2.FileNameTextBox_KeyLeave);
        foreach (var box in new[] { textBox4, textBox5, textBox6, textBox7, textBox8 })
            box.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressInt);
        this.textBox9.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFloatPoNe);
        this.textBox10.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFloat);
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var KEYID = StaticParameter.KEYID;
        var name = textBox1.Text;
        int IB = int.Parse(textBox4.Text), IH = int.Parse(textBox5.Text), IA = int.Parse(textBox6.Text);
        int JS = int.Parse(textBox7.Text), LH0 = int.Parse(textBox8.Text), JZS = (int)numericUpDown1.Value;
        var ZL = double.Parse(textBox9.Text);
        var AS = double.Parse(textBox10.Text);
        var ICS = Rallaren0.GTCOMBCD(comboBox1.Text);
        int ISS = int.Parse(comboBox2.Text), JSS = int.Parse(comboBox3.Text);
        var IDG = Bgpdlgr.GTCOMBGD(comboBox4.Text);
        StaticParameter.NMGA = Rallaren0.FMNMGA(KEYID, 1, name);
        var K = 0;
        if (IB < 50 || IH < 50)
        {
            MessageBox.Show("输入的 b、h 不能小于允许值 50 mm！", "错误！");
            K++;
        }
        if (IA <= 0 || IA >= IH)
        {
            MessageBox.Show("钢筋中心至混凝土近边距离应大于 0 且小于 h ！", "错误！");
            K++;
        }
        if (JS <= 0 || LH0 <= 0)
        {
            MessageBox.Show("箍筋间距 s 与柱净高 Hn 不能是 0 ！", "错误！");
            K++;
        }
        if (K > 0)
        {
            Rallaren0.ERRDEALW(KEYID);
            textBox2.Text = StaticParameter.IDF_STRING1;
            return;
        }
        Bputfig1.BPUTFIG(KEYID, 4, IB, IH);
        var image = Image.FromFile("bar1.jpg");
        pictureBox1.Image = new Bitmap(image);
        image.Dispose();
        Scscv122.SCSCV122(KEYID, name, IB, IH, IA, ICS, ISS, JSS, IDG, JS, JZS, LH0, ZL, AS);
        textBox2.Text = StaticParameter.TXT;
        textBox3.Text = File.ReadAllText("text8.tex");
        File.Copy("text8.tex", StaticParameter.PATHL + "鉴定柱层间受剪.OUT", true);
        if (!File.Exists(StaticParameter.PATHL + StaticParameter.NMGA)
            || MessageBox.Show("这个名的文件已存在！是否覆盖它？", "请选择！", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            File.Copy("temp9.tex", StaticParameter.PATHL + StaticParameter.NMGA, true);
        ConvertToWord.Enabled = true;
    }

    private void ConvertToWord_Click(object sender, EventArgs e)
    {
        Function2.texToDocx(StaticParameter.PATHL + StaticParameter.NMGA);
    }

    /// <summary>Adds a label and its input box on the given row of the input panel.</summary>
    private Label AddInput(string label, Control box, int row)
    {
        var text = new Label { AutoSize = true, Location = new Point(10, 14 + row * 32), Text = label };
        box.Location = new Point(250, 10 + row * 32);
        box.Size = new Size(110, 23);
        Controls.Add(text);
        Controls.Add(box);
        return text;
    }

    private void InitializeComponent()
    {
        this.textBox1 = new TextBox { Name = "textBox1", MaxLength = 12, Text = "KZ1" };
        this.textBox4 = new TextBox { Name = "textBox4", Text = "400" };
        this.textBox5 = new TextBox { Name = "textBox5", Text = "500" };
        this.textBox6 = new TextBox { Name = "textBox6", Text = "40" };
        this.comboBox1 = new ComboBox { Name = "comboBox1", DropDownStyle = ComboBoxStyle.DropDownList };
        this.comboBox2 = new ComboBox { Name = "comboBox2", DropDownStyle = ComboBoxStyle.DropDownList };
        this.textBox10 = new TextBox { Name = "textBox10", Text = "1256" };
        this.comboBox3 = new ComboBox { Name = "comboBox3", DropDownStyle = ComboBoxStyle.DropDownList };
        this.comboBox4 = new ComboBox { Name = "comboBox4", DropDownStyle = ComboBoxStyle.DropDownList };
        this.textBox7 = new TextBox { Name = "textBox7", Text = "150" };
        this.numericUpDown1 = new NumericUpDown { Name = "numericUpDown1", Minimum = 2, Maximum = 8, Value = 2 };
        this.textBox8 = new TextBox { Name = "textBox8", Text = "3000" };
        this.textBox9 = new TextBox { Name = "textBox9", Text = "800" };
        this.comboBox1.Items.AddRange(new object[] { "C13", "C15", "C18", "C20", "C23", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60" });
        this.comboBox1.SelectedItem = "C20";
        this.comboBox2.Items.AddRange(new object[] { "235", "300", "335", "400" });
        this.comboBox2.SelectedItem = "335";
        this.comboBox3.Items.AddRange(new object[] { "235", "300", "335", "400" });
        this.comboBox3.SelectedItem = "235";
        this.comboBox4.Items.AddRange(new object[] { "6", "6.5", "8", "10", "12" });
        this.comboBox4.SelectedItem = "8";
        this.Font = new Font("Microsoft YaHei UI", 10.5F, FontStyle.Regular, GraphicsUnit.Point);
        AddInput("构件名：", textBox1, 0);
        AddInput("截面宽度 b (mm)", textBox4, 1);
        AddInput("截面高度 h (mm)", textBox5, 2);
        AddInput("纵筋合力点至近边 a (mm)", textBox6, 3);
        AddInput("混凝土强度等级", comboBox1, 4);
        AddInput("纵筋强度 fyk (N/mm²)", comboBox2, 5);
        AddInput("一侧纵筋面积 As=A's (mm²)", textBox10, 6);
        AddInput("箍筋强度 fyvk (N/mm²)", comboBox3, 7);
        AddInput("箍筋直径 (mm)", comboBox4, 8);
        AddInput("箍筋间距 s (mm)", textBox7, 9);
        AddInput("箍筋肢数", numericUpDown1, 10);
        AddInput("柱净高 Hn (mm)", textBox8, 11);
        AddInput("轴力 N (kN，压为正)", textBox9, 12);

        this.pictureBox1 = new PictureBox { Name = "pictureBox1", Location = new Point(390, 10), Size = new Size(200, 200), SizeMode = PictureBoxSizeMode.StretchImage };
        this.button1 = new Button { Name = "button1", Location = new Point(610, 10), Size = new Size(110, 32), Text = "计算" };
        this.button1.Click += new EventHandler(this.button1_Click);
        this.ConvertToWord = new Button { Name = "ConvertToWord", Location = new Point(610, 52), Size = new Size(110, 32), Text = "转换为Word", Enabled = false };
        this.ConvertToWord.Click += new EventHandler(this.ConvertToWord_Click);
        this.textBox2 = new TextBox { Name = "textBox2", Location = new Point(390, 220), Size = new Size(330, 60), Multiline = true, ReadOnly = true, Text = "等待计算" };
        this.textBox3 = new TextBox { Name = "textBox3", Location = new Point(390, 290), Size = new Size(330, 140), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
        this.Controls.AddRange(new Control[] { pictureBox1, button1, ConvertToWord, textBox2, textBox3 });
        this.ClientSize = new Size(740, 450);
        this.MaximizeBox = false;
        this.Name = "CALLAREL1201";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Load += new EventHandler(this.CALLAREL1201_Load);
    }

    private TextBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4;
    private NumericUpDown numericUpDown1;
    private PictureBox pictureBox1;
    private Button button1, ConvertToWord;
}
