using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for the bending check of a beam strengthened with bonded angles at its bottom corners
/// (KEYID 413). It runs Scsb413.SCSB413 and shows the result, the brief report and the section preview.
/// </summary>
public class CALLAREL405 : Form
{
    private TextBox textBox1, textBox2, textBox3;
    private TextBox textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox12, textBox13;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6;
    private CheckBox checkBox1;
    private Button button1, ConvertToWord;
    private PictureBox pictureBox1;

    /// <summary>The angles in Callarel305.WRGTLFPY order (JSS = index + 1), named by the data each entry holds.</summary>
    private static readonly object[] Angles =
    {
        "L50×5", "L50×6", "L56×5", "L56×6", "L56×7", "L56×8", "L60×5", "L60×6", "L60×7", "L60×8", "L63×5", "L63×6",
        "L63×7", "L63×8", "L63×10", "L70×5", "L70×6", "L70×7", "L70×8", "L75×5", "L75×6", "L75×7", "L75×8", "L75×9",
        "L75×10", "L80×5", "L80×6", "L80×7", "L80×8", "L80×9", "L80×10", "L90×6", "L90×7", "L90×8", "L90×9", "L90×10",
        "L90×12", "L100×6", "L100×7", "L100×8", "L100×9", "L100×10", "L100×12", "L100×14", "L100×16", "L110×7",
        "L110×8", "L110×10", "L110×12", "L110×14", "L125×8", "L125×10", "L125×12", "L125×14", "L125×16", "L140×10",
        "L140×12", "L140×14", "L140×16", "L150×8", "L150×10", "L150×12", "L150×14", "L150×15", "L150×16", "L160×10",
        "L160×12", "L160×14", "L160×16", "L180×12", "L180×14", "L180×16", "L180×18", "L200×14", "L200×16", "L200×18",
        "L200×20", "L200×24", "L220×16", "L220×18", "L220×20", "L220×22", "L220×24", "L220×26", "L250×18", "L250×20",
        "L250×22", "L250×24", "L250×26", "L250×28", "L250×30", "L250×32", "L250×35"
    };

    public CALLAREL405()
    {
        InitializeComponent();
    }

    private void CALLAREL405_Load(object sender, EventArgs e)
    {
        Text = StaticParameter.formtitle;
        StaticParameter.KFAIL = 0;
        ConvertToWord.Enabled = false;
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        var name = textBox1.Text;
        var ib = int.Parse(textBox4.Text);
        var ih = int.Parse(textBox5.Text);
        var ibf = int.Parse(textBox6.Text);
        var ihf = int.Parse(textBox7.Text);
        var ia = int.Parse(textBox8.Text);
        var iab = int.Parse(textBox9.Text);
        var aS = double.Parse(textBox10.Text);
        var asb = double.Parse(textBox11.Text);
        var aspb = double.Parse(textBox12.Text);
        var xm0 = double.Parse(textBox13.Text);
        var ics = Rallaren0.GTCOMBCO(comboBox1.SelectedItem.ToString());
        var iss = int.Parse(comboBox2.SelectedItem.ToString());
        var jss = comboBox3.SelectedIndex + 1;
        var iqh = comboBox4.SelectedIndex + 1;
        var kdp = comboBox5.SelectedIndex + 1;
        var labc = Function2.LABCvalue(comboBox6.SelectedItem.ToString());
        var kdz = checkBox1.Checked ? 1 : 0;
        StaticParameter.NMGA = Rallaren0.FMNMGA(keyid, 1, name);
        StaticParameter.NMGJ = name;

        var msg = "";
        if (ib < 50)
            msg = "输入的 b 不能小于允许值 50 mm！";
        else if (ih < 100 || ih <= 2 * ia)
            msg = "输入的 h 不能小于允许值 100 mm，且须大于 2a！";
        else if (ibf < ib || ihf <= 0 || ihf >= ih)
            msg = "翼缘宽 b'f 不能小于 b，翼缘高 h'f 须在 0 与 h 之间！";
        else if (ia <= 0 || iab <= 0)
            msg = "钢筋合力点距离 a、a' 须大于 0 ！";
        else if (aS < 0.1)
            msg = "纵向受拉钢筋截面积As不能是0 ！";
        if (msg != "")
        {
            MessageBox.Show(msg, "错误！");
            Rallaren0.ERRDEALW(keyid);
            textBox2.Text = StaticParameter.IDF_STRING1;
            return;
        }

        pictureBox1.Image = null;
        SCSFIG.SFIGPC(413, ib, ih, ibf, ihf, ihf, ia, 0, (float)asb);
        var image = Image.FromFile("bar1.jpg");
        pictureBox1.Image = new Bitmap(image);
        image.Dispose();

        Scsb413.SCSB413(keyid, name, ib, ih, ibf, ihf, ia, iab, ics, iss, jss, kdp, kdz, labc, iqh, aS, asb, aspb, xm0);
        textBox2.Text = StaticParameter.TXT;
        textBox3.Text = File.ReadAllText("text8.tex");
        File.Copy("text8.tex", StaticParameter.PATHL + "粘角钢受弯梁复核.OUT", true);
        if (!File.Exists(StaticParameter.PATHL + StaticParameter.NMGA)
            || MessageBox.Show("这个名的文件已存在！是否覆盖它？", "请选择！", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            File.Copy("temp9.tex", StaticParameter.PATHL + StaticParameter.NMGA, true);
        ConvertToWord.Enabled = true;
    }

    private void ConvertToWord_Click(object sender, EventArgs e)
    {
        Function2.texToDocx(StaticParameter.PATHL + StaticParameter.NMGA);
    }

    private void InputChanged(object sender, EventArgs e)
    {
        textBox2.Text = "等待计算";
        textBox3.Text = "";
        ConvertToWord.Enabled = false;
    }

    /// <summary>Adds a label and a number box at the given place; integer boxes take digits only.</summary>
    private TextBox NumberBox(string caption, string value, int x, int y, bool integer)
    {
        Controls.Add(new Label { Text = caption, Location = new Point(x, y + 3), Size = new Size(210, 21) });
        var box = new TextBox { Text = value, Location = new Point(x + 215, y), Size = new Size(70, 25), TextAlign = HorizontalAlignment.Right };
        box.KeyPress += integer ? Function2.Textbox_KeyPressInt : new KeyPressEventHandler(Function2.Textbox_KeyPressFloat);
        box.Leave += (s, e) => { if (box.Text == "") box.Text = "0"; };
        box.TextChanged += InputChanged;
        Controls.Add(box);
        return box;
    }

    private ComboBox ListBox(string caption, object[] items, int selected, int x, int y)
    {
        Controls.Add(new Label { Text = caption, Location = new Point(x, y + 3), Size = new Size(150, 21) });
        var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(x + 155, y), Size = new Size(130, 25) };
        combo.Items.AddRange(items);
        combo.SelectedIndex = selected;
        combo.SelectedIndexChanged += InputChanged;
        Controls.Add(combo);
        return combo;
    }

    private void InitializeComponent()
    {
        SuspendLayout();
        Font = new Font("Microsoft YaHei UI", 10F, FontStyle.Regular, GraphicsUnit.Point);
        Controls.Add(new Label { Text = "构件名称", Location = new Point(12, 15), Size = new Size(80, 21) });
        textBox1 = new TextBox { Name = "textBox1", Text = "L1", Location = new Point(95, 12), Size = new Size(180, 25) };
        textBox1.KeyPress += Function2.Textbox_KeyPressFileName;
        textBox1.Leave += Function2.FileNameTextBox_KeyLeave;
        Controls.Add(textBox1);

        textBox4 = NumberBox("梁截面宽度 b (mm)", "250", 12, 45, true);
        textBox5 = NumberBox("梁截面高度 h (mm)", "500", 12, 75, true);
        textBox6 = NumberBox("受压翼缘宽度 b'f (mm)", "250", 12, 105, true);
        textBox7 = NumberBox("受压翼缘高度 h'f (mm)", "100", 12, 135, true);
        textBox8 = NumberBox("受拉钢筋合力点距离 a (mm)", "40", 12, 165, true);
        textBox9 = NumberBox("受压钢筋合力点距离 a' (mm)", "40", 12, 195, true);
        textBox10 = NumberBox("受拉钢筋截面积 As (mm^2)", "942", 12, 225, false);
        textBox11 = NumberBox("受压钢筋截面积 A's (mm^2)", "226", 12, 255, false);
        textBox12 = NumberBox("梁顶受压角钢截面积 A'sp (mm^2)", "0", 320, 45, false);
        textBox13 = NumberBox("加固前弯矩标准值 M0k (kN·m)", "0", 320, 75, false);
        comboBox1 = ListBox("混凝土强度等级", new object[] { "C15", "C20", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60", "C65", "C70", "C75", "C80" }, 3, 320, 105);
        comboBox2 = ListBox("钢筋强度等级 (MPa)", StaticParameter.CGJ, 3, 320, 135);
        comboBox3 = ListBox("梁底每侧角钢型号", Angles, 22, 320, 165);
        comboBox4 = ListBox("角钢牌号", new object[] { "Q235", "Q345", "Q390", "Q420", "Q460" }, 0, 320, 195);
        comboBox5 = ListBox("受拉钢筋排数", new object[] { "1排", "2排" }, 0, 320, 225);
        comboBox6 = ListBox("建筑类别", new object[] { "A类建筑", "B类建筑", "C类建筑" }, 2, 320, 255);
        checkBox1 = new CheckBox { Name = "checkBox1", Text = "抗震设计", Location = new Point(320, 285), Size = new Size(120, 24) };
        checkBox1.CheckedChanged += InputChanged;
        Controls.Add(checkBox1);

        button1 = new Button { Name = "button1", Text = "计算", Location = new Point(12, 320), Size = new Size(90, 32) };
        button1.Click += button1_Click;
        ConvertToWord = new Button { Name = "ConvertToWord", Text = "转换为Word", Location = new Point(110, 320), Size = new Size(120, 32) };
        ConvertToWord.Click += ConvertToWord_Click;
        textBox2 = new TextBox { Name = "textBox2", ReadOnly = true, Location = new Point(240, 324), Size = new Size(365, 25) };
        textBox3 = new TextBox { Name = "textBox3", ReadOnly = true, Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Location = new Point(12, 360), Size = new Size(593, 230) };
        pictureBox1 = new PictureBox { Name = "pictureBox1", BorderStyle = BorderStyle.FixedSingle, SizeMode = PictureBoxSizeMode.Zoom, Location = new Point(620, 12), Size = new Size(300, 300) };
        Controls.AddRange(new Control[] { button1, ConvertToWord, textBox2, textBox3, pictureBox1 });

        ClientSize = new Size(935, 605);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        StartPosition = FormStartPosition.CenterParent;
        Name = "CALLAREL405";
        Load += CALLAREL405_Load;
        ResumeLayout(false);
    }
}
