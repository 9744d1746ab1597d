using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for the bending strengthening of a beam with prestressed high-strength steel wire
/// ropes under the soffit: design (1101, Scsb1101.SCSB1101) and check (1102, Scsb1102.SCSB1102). It
/// shows the inputs of the KEYID it was opened with, the result, the brief report and the section
/// picture, and keeps the report under PATHL.
/// </summary>
public class CALLAREL1101 : Form
{
    public CALLAREL1101()
    {
        InitializeComponent();
    }

    private void CALLAREL1101_Load(object sender, EventArgs e)
    {
        Text = StaticParameter.formtitle;
        var KEYID = StaticParameter.KEYID;
        this.textBox1.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFileName);
        this.textBox1.Leave += new EventHandler(Function2.FileNameTextBox_KeyLeave);
        foreach (var box in new[] { textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox13 })
            box.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressInt);
        foreach (var box in new[] { textBox10, textBox11, textBox12 })
            box.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFloat);
        // Only the rows of this KEYID are shown, one under the other.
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
        this.ClientSize = new Size(740, Math.Max(450, 20 + row * 30));
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var KEYID = StaticParameter.KEYID;
        var name = textBox1.Text;
        int IB = int.Parse(textBox4.Text), IH = int.Parse(textBox5.Text), IBF = int.Parse(textBox6.Text), IHF = int.Parse(textBox7.Text);
        int IA = int.Parse(textBox8.Text), IAB = int.Parse(textBox9.Text), JS = int.Parse(textBox13.Text);
        double AS = double.Parse(textBox10.Text), ASB = double.Parse(textBox11.Text), XM2 = double.Parse(textBox12.Text);
        var ICS = Rallaren0.GTCOMBCO(comboBox1.Text);
        int ISS = int.Parse(comboBox2.Text), JSS = int.Parse(comboBox3.Text), KZY = comboBox4.SelectedIndex;
        int IBD = (int)numericUpDown1.Value, IBC = (int)numericUpDown2.Value;
        var DG = double.Parse(comboBox5.Text);
        StaticParameter.NMGA = Rallaren0.FMNMGA(KEYID, 1, name);
        var K = 0;
        if (IB < 50 || IH < 50)
        {
            MessageBox.Show("输入的 b、h 不能小于允许值 50 mm！", "错误！");
            K++;
        }
        if (IA <= 0 || IA + IAB >= IH || IHF >= IH)
        {
            MessageBox.Show("钢筋中心至混凝土近边距离或翼缘高度 h'f 超出截面！", "错误！");
            K++;
        }
        if (KEYID == 1101 ? XM2 <= 0 : IBD + IBC <= 0 || (IBC > 0 && JS <= 0))
        {
            MessageBox.Show(KEYID == 1101 ? "输入的弯矩设计值应大于零！" : "钢丝绳根数或间距不能是 0 ！", "错误！");
            K++;
        }
        if (K > 0)
        {
            Rallaren0.ERRDEALW(KEYID);
            textBox2.Text = StaticParameter.IDF_STRING1;
            return;
        }
        SCSFIG.SFIGPC(KEYID, IB, IH, Math.Max(IBF, IB), IHF, IHF, IA, 20, (float)ASB);
        var image = Image.FromFile("bar1.jpg");
        pictureBox1.Image = new Bitmap(image);
        image.Dispose();
        if (KEYID == 1101)
            Scsb1101.SCSB1101(KEYID, name, IA, IAB, IB, IH, IBF, IHF, ICS, ISS, JSS, IH, KZY, AS, ASB, XM2);
        else
            Scsb1102.SCSB1102(KEYID, name, IA, IAB, IB, IH, IBF, IHF, ICS, ISS, JSS, JS, IBD, IBC, KZY, AS, ASB, DG);
        textBox2.Text = StaticParameter.TXT;
        textBox3.Text = File.ReadAllText("text8.tex");
        File.Copy("text8.tex", StaticParameter.PATHL + (KEYID == 1101 ? "PSWR梁正截面设计.OUT" : "PSWR梁正截面复核.OUT"), true);
        if (!File.Exists(StaticParameter.PATHL + StaticParameter.NMGA)
            || MessageBox.Show("这个名的文件已存在！是否覆盖它？", "请选择！", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            File.Copy("temp9.tex", StaticParameter.PATHL + StaticParameter.NMGA, true);
        ConvertToWord.Enabled = true;
    }

    private void ConvertToWord_Click(object sender, EventArgs e)
    {
        Function2.texToDocx(StaticParameter.PATHL + StaticParameter.NMGA);
    }

    /// <summary>The input rows: label, box and the KEYIDs that use them (null: all).</summary>
    private readonly List<(Label, Control, int[])> rows = new List<(Label, Control, int[])>();

    private void AddInput(string label, Control box, params int[] keyids)
    {
        var text = new Label { AutoSize = true, Text = label };
        box.Size = new Size(110, 23);
        rows.Add((text, box, keyids.Length == 0 ? null : keyids));
        Controls.Add(text);
        Controls.Add(box);
    }

    private static ComboBox Choices(string name, string selected, params object[] items)
    {
        var combo = new ComboBox { Name = name, DropDownStyle = ComboBoxStyle.DropDownList };
        combo.Items.AddRange(items);
        combo.SelectedItem = selected;
        return combo;
    }

    private void InitializeComponent()
    {
        this.textBox1 = new TextBox { Name = "textBox1", MaxLength = 12, Text = "L1" };
        this.textBox4 = new TextBox { Name = "textBox4", Text = "250" };
        this.textBox5 = new TextBox { Name = "textBox5", Text = "600" };
        this.textBox6 = new TextBox { Name = "textBox6", Text = "250" };
        this.textBox7 = new TextBox { Name = "textBox7", Text = "0" };
        this.textBox8 = new TextBox { Name = "textBox8", Text = "40" };
        this.textBox9 = new TextBox { Name = "textBox9", Text = "40" };
        this.comboBox1 = Choices("comboBox1", "C25", "C15", "C20", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60", "C65", "C70", "C75", "C80");
        this.comboBox2 = Choices("comboBox2", "335", "235", "300", "335", "400", "500");
        this.textBox10 = new TextBox { Name = "textBox10", Text = "1256" };
        this.textBox11 = new TextBox { Name = "textBox11", Text = "226" };
        this.comboBox4 = Choices("comboBox4", "一般构件", "一般构件", "重要构件");
        this.comboBox3 = Choices("comboBox3", "1650", "1560", "1650", "1770");
        this.textBox12 = new TextBox { Name = "textBox12", Text = "300" };
        this.comboBox5 = Choices("comboBox5", "5.0", "3.0", "4.5", "5.0", "5.5", "6.0", "7.0");
        this.numericUpDown1 = new NumericUpDown { Name = "numericUpDown1", Minimum = 0, Maximum = 40, Value = 10 };
        this.numericUpDown2 = new NumericUpDown { Name = "numericUpDown2", Minimum = 0, Maximum = 10, Value = 2 };
        this.textBox13 = new TextBox { Name = "textBox13", Text = "40" };
        this.Font = new Font("Microsoft YaHei UI", 10.5F, FontStyle.Regular, GraphicsUnit.Point);
        AddInput("构件名：", textBox1);
        AddInput("截面宽度 b (mm)", textBox4);
        AddInput("截面高度 h (mm)", textBox5);
        AddInput("受压翼缘宽度 b'f (mm)", textBox6);
        AddInput("受压翼缘高度 h'f (mm，矩形填0)", textBox7);
        AddInput("受拉钢筋合力点至近边 a (mm)", textBox8);
        AddInput("受压钢筋合力点至近边 a' (mm)", textBox9);
        AddInput("混凝土强度等级", comboBox1);
        AddInput("钢筋强度等级", comboBox2);
        AddInput("受拉钢筋面积 As (mm²)", textBox10);
        AddInput("受压钢筋面积 A's (mm²)", textBox11);
        AddInput("构件重要性", comboBox4);
        AddInput("钢丝绳标准强度 frk (MPa)", comboBox3);
        AddInput("弯矩设计值 M (kN·m)", textBox12, 1101);
        AddInput("钢丝绳直径 d (mm)", comboBox5, 1102);
        AddInput("梁底钢丝绳根数", numericUpDown1, 1102);
        AddInput("梁每侧钢丝绳根数", numericUpDown2, 1102);
        AddInput("梁侧钢丝绳竖向间距 S (mm)", textBox13, 1102);

        this.pictureBox1 = new PictureBox { Name = "pictureBox1", Location = new Point(390, 10), Size = new Size(200, 200), SizeMode = PictureBoxSizeMode.Zoom };
        this.button1 = new Button { Name = "button1", Location = new Point(610, 10), Size = new Size(110, 32), Text = "计算" };
        this.button1.Click += new EventHandler(this.button1_Click);
        this.ConvertToWord = new Button { Name = "ConvertToWord", Location = new Point(610, 52), Size = new Size(110, 32), Text = "转换为Word", Enabled = false };
        this.ConvertToWord.Click += new EventHandler(this.ConvertToWord_Click);
        this.textBox2 = new TextBox { Name = "textBox2", Location = new Point(390, 220), Size = new Size(330, 60), Multiline = true, ReadOnly = true, Text = "等待计算" };
        this.textBox3 = new TextBox { Name = "textBox3", Location = new Point(390, 290), Size = new Size(330, 180), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
        this.Controls.AddRange(new Control[] { pictureBox1, button1, ConvertToWord, textBox2, textBox3 });
        this.ClientSize = new Size(740, 600);
        this.MaximizeBox = false;
        this.Name = "CALLAREL1101";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Load += new EventHandler(this.CALLAREL1101_Load);
    }

    private TextBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox12, textBox13;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4, comboBox5;
    private NumericUpDown numericUpDown1, numericUpDown2;
    private PictureBox pictureBox1;
    private Button button1, ConvertToWord;
}
