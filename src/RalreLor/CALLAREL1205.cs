using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for the appraisal of the shear capacity of an A- or B-class frame column (1205). It
/// runs Scszvc.RCVPJC, shows the result, the brief report and the section picture, and keeps the
/// report under PATHL.
/// </summary>
public class CALLAREL1205 : Form
{
    public CALLAREL1205()
    {
        InitializeComponent();
    }

    private void CALLAREL1205_Load(object sender, EventArgs e)
    {
        Text = StaticParameter.formtitle;
        this.textBox1.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFileName);
        this.textBox1.Leave += new EventHandler(Function2.FileNameTextBox_KeyLeave);
        foreach (var box in new[] { textBox4, textBox5, textBox6, textBox7, textBox8 })
            box.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressInt);
        this.textBox9.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFloatPoNe);

    }

    private void button1_Click(object sender, EventArgs e)
    {
        var KEYID = StaticParameter.KEYID;
        var name = textBox1.Text;
        int IB = int.Parse(textBox4.Text), IH = int.Parse(textBox5.Text), IA = int.Parse(textBox6.Text);
        int JS = int.Parse(textBox7.Text), LH0 = int.Parse(textBox8.Text), JZS = (int)numericUpDown1.Value;
        var ZL = double.Parse(textBox9.Text);
        var ICS = Rallaren0.GTCOMBCD(comboBox1.Text);
        var JSS = int.Parse(comboBox3.Text);
        var IDG = Bgpdlgr.GTCOMBGD(comboBox4.Text);
        var LABC = Function2.LABCvalue(comboBox5.Text);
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
        SCSFIG.SFIG1A(KEYID, IB, IH, IB, IH, JZS, JZS);
        var image = Image.FromFile("bar1.jpg");
        pictureBox1.Image = new Bitmap(image);
        image.Dispose();
        Scszvc.RCVPJC(name, IB, IH, IA, ICS, IDG, JSS, JZS, LABC, LH0, JS, ZL);
        textBox2.Text = StaticParameter.TXT;
        textBox3.Text = File.ReadAllText("text8.tex");
        File.Copy("text8.tex", StaticParameter.PATHL + "鉴定柱受剪承载力.OUT", true);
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
        this.comboBox5 = new ComboBox { Name = "comboBox5", DropDownStyle = ComboBoxStyle.DropDownList };
        this.textBox4 = new TextBox { Name = "textBox4", Text = "400" };
        this.textBox5 = new TextBox { Name = "textBox5", Text = "500" };
        this.textBox6 = new TextBox { Name = "textBox6", Text = "40" };
        this.comboBox1 = new ComboBox { Name = "comboBox1", DropDownStyle = ComboBoxStyle.DropDownList };
        this.comboBox3 = new ComboBox { Name = "comboBox3", DropDownStyle = ComboBoxStyle.DropDownList };
        this.comboBox4 = new ComboBox { Name = "comboBox4", DropDownStyle = ComboBoxStyle.DropDownList };
        this.textBox7 = new TextBox { Name = "textBox7", Text = "150" };
        this.numericUpDown1 = new NumericUpDown { Name = "numericUpDown1", Minimum = 2, Maximum = 8, Value = 2 };
        this.textBox8 = new TextBox { Name = "textBox8", Text = "3000" };
        this.textBox9 = new TextBox { Name = "textBox9", Text = "800" };
        this.comboBox5.Items.AddRange(new object[] { "A类建筑", "B类建筑" });
        this.comboBox5.SelectedItem = "A类建筑";
        this.comboBox1.Items.AddRange(new object[] { "C10", "C13", "C15", "C18", "C20", "C23", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60" });
        this.comboBox1.SelectedItem = "C20";
        this.comboBox3.Items.AddRange(new object[] { "235", "300", "335", "400" });
        this.comboBox3.SelectedItem = "235";
        this.comboBox4.Items.AddRange(new object[] { "6", "6.5", "8", "10", "12" });
        this.comboBox4.SelectedItem = "8";
        this.Font = new Font("Microsoft YaHei UI", 10.5F, FontStyle.Regular, GraphicsUnit.Point);
        AddInput("构件名：", textBox1, 0);
        AddInput("建筑类别", comboBox5, 1);
        AddInput("截面宽度 b (mm)", textBox4, 2);
        AddInput("截面高度 h (mm)", textBox5, 3);
        AddInput("纵筋合力点至近边 a (mm)", textBox6, 4);
        AddInput("混凝土强度等级", comboBox1, 5);
        AddInput("箍筋强度 fyv (N/mm²)", comboBox3, 6);
        AddInput("箍筋直径 (mm)", comboBox4, 7);
        AddInput("箍筋间距 s (mm)", textBox7, 8);
        AddInput("箍筋肢数", numericUpDown1, 9);
        AddInput("柱净高 Hn (mm)", textBox8, 10);
        AddInput("轴力 N (kN，压为正、拉为负)", textBox9, 11);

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
        this.Name = "CALLAREL1205";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Load += new EventHandler(this.CALLAREL1205_Load);
    }

    private TextBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9;
    private ComboBox comboBox1, comboBox3, comboBox4, comboBox5;
    private NumericUpDown numericUpDown1;
    private PictureBox pictureBox1;
    private Button button1, ConvertToWord;
}
