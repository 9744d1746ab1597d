using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for a column wrapped with prestressed high-strength steel wire ropes under axial
/// compression (1105, Scscp115.SCSC1105). A width of 0 means a round column of diameter h. It shows
/// the result, the brief report and the section picture, and keeps the report under PATHL.
/// </summary>
public class CALLAREL1105 : Form
{
    public CALLAREL1105()
    {
        InitializeComponent();
    }

    private void CALLAREL1105_Load(object sender, EventArgs e)
    {
        Text = StaticParameter.formtitle;
        var KEYID = StaticParameter.KEYID;
        this.textBox1.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFileName);
        this.textBox1.Leave += new EventHandler(Function2.FileNameTextBox_KeyLeave);
        foreach (var box in new[] { textBox4, textBox5, textBox6, textBox7, textBox8, textBox9 })
            box.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressInt);
        foreach (var box in new[] { textBox10 })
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
        int IB = int.Parse(textBox4.Text), IH = int.Parse(textBox5.Text), IA = int.Parse(textBox6.Text);
        int JS = int.Parse(textBox7.Text), ISR = int.Parse(textBox8.Text), LH0 = int.Parse(textBox9.Text);
        int NB = (int)numericUpDown1.Value, NH = (int)numericUpDown2.Value;
        var AS = double.Parse(textBox10.Text);
        var ICS = Rallaren0.GTCOMBCO(comboBox1.Text);
        int ISS = int.Parse(comboBox2.Text), JSS = int.Parse(comboBox3.Text), IGS = int.Parse(comboBox4.Text);
        var IDG = Bgpdlgr.GTCOMBGD(comboBox6.Text);
        var DG = double.Parse(comboBox5.Text);
        StaticParameter.NMGA = Rallaren0.FMNMGA(KEYID, 1, name);
        var K = 0;
        if ((IB != 0 && IB < 50) || IH < 50)
        {
            MessageBox.Show("输入的 b、h 不能小于允许值 50 mm！(圆柱 b 填 0)", "错误！");
            K++;
        }
        if (JS <= 0 || ISR <= 0 || LH0 <= 0)
        {
            MessageBox.Show("箍筋间距、钢丝绳间距与计算长度不能是 0 ！", "错误！");
            K++;
        }
        if (K > 0)
        {
            Rallaren0.ERRDEALW(KEYID);
            textBox2.Text = StaticParameter.IDF_STRING1;
            return;
        }
        SCSFIG.SFIG1A(KEYID, IB, IH, IB, IH, NB, NH);
        var image = Image.FromFile("bar1.jpg");
        pictureBox1.Image = new Bitmap(image);
        image.Dispose();
        Scscp115.SCSC1105(name, IA, IB, IH, ICS, ISS, JSS, IGS, IDG, JS, ISR, NB, NH, LH0, AS, DG);
        textBox2.Text = StaticParameter.TXT;
        textBox3.Text = File.ReadAllText("text8.tex");
        File.Copy("text8.tex", StaticParameter.PATHL + "PSWR缠绕柱轴压.OUT", true);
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
        this.textBox1 = new TextBox { Name = "textBox1", MaxLength = 12, Text = "Z1" };
        this.textBox4 = new TextBox { Name = "textBox4", Text = "400" };
        this.textBox5 = new TextBox { Name = "textBox5", Text = "400" };
        this.textBox6 = new TextBox { Name = "textBox6", Text = "30" };
        this.comboBox1 = Choices("comboBox1", "C25", "C15", "C20", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60");
        this.comboBox3 = Choices("comboBox3", "335", "235", "300", "335", "400", "500");
        this.textBox10 = new TextBox { Name = "textBox10", Text = "1256" };
        this.comboBox2 = Choices("comboBox2", "235", "235", "300", "335", "400");
        this.comboBox6 = Choices("comboBox6", "8", "6", "6.5", "8", "10", "12");
        this.textBox7 = new TextBox { Name = "textBox7", Text = "200" };
        this.numericUpDown1 = new NumericUpDown { Name = "numericUpDown1", Minimum = 2, Maximum = 8, Value = 2 };
        this.numericUpDown2 = new NumericUpDown { Name = "numericUpDown2", Minimum = 2, Maximum = 8, Value = 2 };
        this.comboBox4 = Choices("comboBox4", "1650", "1560", "1650", "1770");
        this.comboBox5 = Choices("comboBox5", "5.0", "3.0", "4.5", "5.0", "5.5", "6.0", "7.0");
        this.textBox8 = new TextBox { Name = "textBox8", Text = "30" };
        this.textBox9 = new TextBox { Name = "textBox9", Text = "2400" };
        this.Font = new Font("Microsoft YaHei UI", 10.5F, FontStyle.Regular, GraphicsUnit.Point);
        AddInput("构件名：", textBox1);
        AddInput("截面宽度 b (mm，圆柱填0)", textBox4);
        AddInput("截面高度 h 或直径 D (mm)", textBox5);
        AddInput("纵筋保护层厚度 c (mm)", textBox6);
        AddInput("混凝土强度等级", comboBox1);
        AddInput("纵筋强度等级", comboBox3);
        AddInput("纵筋面积 As (mm²)", textBox10);
        AddInput("箍筋强度等级", comboBox2);
        AddInput("箍筋直径 (mm)", comboBox6);
        AddInput("箍筋间距 s (mm)", textBox7);
        AddInput("b 方向箍筋肢数", numericUpDown1);
        AddInput("h 方向箍筋肢数", numericUpDown2);
        AddInput("钢丝绳标准强度 frk (MPa)", comboBox4);
        AddInput("钢丝绳直径 d (mm)", comboBox5);
        AddInput("钢丝绳缠绕间距 sr (mm)", textBox8);
        AddInput("计算长度 l0 (mm)", textBox9);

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
        this.Name = "CALLAREL1105";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Load += new EventHandler(this.CALLAREL1105_Load);
    }

    private TextBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6;
    private NumericUpDown numericUpDown1, numericUpDown2;
    private PictureBox pictureBox1;
    private Button button1, ConvertToWord;
}
