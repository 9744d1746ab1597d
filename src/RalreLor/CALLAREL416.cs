using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for the bending design of a hollow-core slab with round holes, strengthened with a
/// bonded steel plate (KEYID 416) or with fibre sheets (KEYID 520). It runs Scsb416.SCSB416 and
/// shows the result, the brief report and the section preview.
/// </summary>
public class CALLAREL416 : Form
{
    private TextBox textBox1, textBox2, textBox3;
    private TextBox textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10;
    private TextBox textBox11, textBox12, textBox13, textBox14, textBox15, textBox16;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4;
    private Button button1, ConvertToWord;
    private PictureBox pictureBox1;

    public CALLAREL416()
    {
        InitializeComponent();
    }

    private void CALLAREL416_Load(object sender, EventArgs e)
    {
        Text = StaticParameter.formtitle;
        StaticParameter.KFAIL = 0;
        // 416 takes the plate grade; 520 takes the fibre grade, the layers and the sheet thickness.
        var fibre = StaticParameter.KEYID == 520;
        foreach (var (box, show) in new (Control, bool)[] { (comboBox3, !fibre), (comboBox4, fibre), (textBox15, fibre), (textBox16, fibre) })
            box.Visible = ((Label)box.Tag).Visible = show;
        ConvertToWord.Enabled = false;
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        var name = textBox1.Text;
        var ih1 = int.Parse(textBox4.Text);
        var ih = int.Parse(textBox5.Text);
        var ibf = int.Parse(textBox6.Text);
        var ih2 = int.Parse(textBox7.Text);
        var ia = int.Parse(textBox8.Text);
        var iab = int.Parse(textBox9.Text);
        var nk = int.Parse(textBox10.Text);
        var aS = double.Parse(textBox11.Text);
        var asb = double.Parse(textBox12.Text);
        var xm0 = double.Parse(textBox13.Text);
        var xm2 = double.Parse(textBox14.Text);
        var ics = Rallaren0.GTCOMBCO(comboBox1.SelectedItem.ToString());
        var iss = int.Parse(comboBox2.SelectedItem.ToString());
        var iqh = comboBox3.SelectedIndex + 1;
        var jss = ScsbmF.GTCOMBFB(comboBox4.SelectedIndex + 1);
        var nf = keyid == 520 ? int.Parse(textBox15.Text) : 0;
        var tf = keyid == 520 ? double.Parse(textBox16.Text) : 0.0;
        StaticParameter.NMGA = Rallaren0.FMNMGA(keyid, 1, name);
        StaticParameter.NMGJ = name;

        var hole = ih - ih1 - ih2;
        var msg = "";
        if (ih < 60)
            msg = "输入的板高 h 不能小于允许值 60 mm！";
        else if (ih1 < 10 || ih2 < 10 || hole <= 0)
            msg = "圆孔上、下部高度 h1、h2 不能小于 10 mm，且圆孔直径 D=h-h1-h2 须大于 0！";
        else if (nk < 1 || ibf - nk * 0.907 * hole < 50)
            msg = "孔数 n 至少为 1，且换算腹板宽 b=b'f-0.907nD 不能小于 50 mm！";
        else if (ia <= 0 || ia >= ih1 + hole || iab < 0)
            msg = "钢筋合力点距离 a 须大于 0 且在圆孔以下！";
        else if (aS < 0.1)
            msg = "纵向受拉钢筋截面积As不能是0 ！";
        else if (xm2 <= 0)
            msg = "弯矩设计值 M 须大于 0 ！";
        else if (keyid == 520 && (nf < 1 || tf <= 0))
            msg = "纤维布层数 nf 至少为 1，单层厚度 tf 须大于 0 ！";
        if (msg != "")
        {
            MessageBox.Show(msg, "错误！");
            Rallaren0.ERRDEALW(keyid);
            textBox2.Text = StaticParameter.IDF_STRING1;
            return;
        }

        pictureBox1.Image = null;
        Scsb416.SFIGBH(416, ih1, ih, ibf, ih2, ia, nk, 0, asb, 0);
        var image = Image.FromFile("bar1.jpg");
        pictureBox1.Image = new Bitmap(image);
        image.Dispose();

        Scsb416.SCSB416(keyid, name, ih1, ih, ibf, ih2, ia, iab, ics, iss, jss, iqh, nk, nf, aS, asb, xm0, xm2, tf);
        textBox2.Text = StaticParameter.TXT;
        textBox3.Text = File.ReadAllText("text8.tex");
        File.Copy("text8.tex", StaticParameter.PATHL + (keyid == 520 ? "粘纤维圆孔板设计.OUT" : "圆孔板粘钢板设计.OUT"), true);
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

    /// <summary>Adds a label and a number box at the given place (the label kept in Tag); integer boxes take digits only.</summary>
    private TextBox NumberBox(string caption, string value, int x, int y, bool integer)
    {
        var label = new Label { Text = caption, Location = new Point(x, y + 3), Size = new Size(210, 21) };
        Controls.Add(label);
        var box = new TextBox { Text = value, Tag = label, Location = new Point(x + 215, y), Size = new Size(70, 25), TextAlign = HorizontalAlignment.Right };
        box.KeyPress += integer ? Function2.Textbox_KeyPressInt : new KeyPressEventHandler(Function2.Textbox_KeyPressFloat);
        box.Leave += (s, e) => { if (box.Text == "") box.Text = "0"; };
        box.TextChanged += InputChanged;
        Controls.Add(box);
        return box;
    }

    private ComboBox ListBox(string caption, object[] items, int selected, int x, int y)
    {
        var label = new Label { Text = caption, Location = new Point(x, y + 3), Size = new Size(150, 21) };
        Controls.Add(label);
        var combo = new ComboBox { Tag = label, DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(x + 155, y), Size = new Size(130, 25) };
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
        textBox1 = new TextBox { Name = "textBox1", Text = "KB1", Location = new Point(95, 12), Size = new Size(180, 25) };
        textBox1.KeyPress += Function2.Textbox_KeyPressFileName;
        textBox1.Leave += Function2.FileNameTextBox_KeyLeave;
        Controls.Add(textBox1);

        textBox4 = NumberBox("圆孔上部高度 h1 (mm)", "25", 12, 45, true);
        textBox5 = NumberBox("板截面高度 h (mm)", "120", 12, 75, true);
        textBox6 = NumberBox("受压翼缘宽度 b'f (mm)", "1200", 12, 105, true);
        textBox7 = NumberBox("圆孔下部高度 h2 (mm)", "15", 12, 135, true);
        textBox8 = NumberBox("受拉钢筋合力点距离 a (mm)", "20", 12, 165, true);
        textBox9 = NumberBox("受压钢筋合力点距离 a' (mm)", "20", 12, 195, true);
        textBox10 = NumberBox("圆孔个数 n", "9", 12, 225, true);
        textBox11 = NumberBox("受拉钢筋截面积 As (mm^2)", "550", 320, 45, false);
        textBox12 = NumberBox("受压钢筋截面积 A's (mm^2)", "0", 320, 75, false);
        textBox13 = NumberBox("加固前弯矩标准值 M0k (kN·m)", "0", 320, 105, false);
        textBox14 = NumberBox("加固后弯矩设计值 M (kN·m)", "30", 320, 135, false);
        comboBox1 = ListBox("混凝土强度等级", new object[] { "C15", "C20", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60", "C65", "C70", "C75", "C80" }, 3, 320, 165);
        comboBox2 = ListBox("钢筋强度等级 (MPa)", StaticParameter.CGJ, 0, 320, 195);
        comboBox3 = ListBox("钢板牌号", new object[] { "Q235", "Q345", "Q390", "Q420", "Q460" }, 0, 320, 225);
        comboBox4 = ListBox("纤维品种", new object[] { "碳纤维布I级3400", "碳纤维布II级3000", "碳纤维板I级2400", "碳纤维板II级2000", "高强玻璃纤维2200", "无碱玻璃纤维1500" }, 0, 320, 225);
        textBox15 = NumberBox("纤维布层数 nf", "2", 12, 255, true);
        textBox16 = NumberBox("单层纤维布厚度 tf (mm)", "0.167", 320, 255, false);

        button1 = new Button { Name = "button1", Text = "计算", Location = new Point(12, 290), Size = new Size(90, 32) };
        button1.Click += button1_Click;
        ConvertToWord = new Button { Name = "ConvertToWord", Text = "转换为Word", Location = new Point(110, 290), Size = new Size(120, 32) };
        ConvertToWord.Click += ConvertToWord_Click;
        textBox2 = new TextBox { Name = "textBox2", ReadOnly = true, Location = new Point(240, 294), Size = new Size(365, 25) };
        textBox3 = new TextBox { Name = "textBox3", ReadOnly = true, Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Location = new Point(12, 330), Size = new Size(593, 230) };
        pictureBox1 = new PictureBox { Name = "pictureBox1", BorderStyle = BorderStyle.FixedSingle, SizeMode = PictureBoxSizeMode.Zoom, Location = new Point(620, 12), Size = new Size(300, 300) };
        Controls.AddRange(new Control[] { button1, ConvertToWord, textBox2, textBox3, pictureBox1 });

        ClientSize = new Size(935, 575);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        StartPosition = FormStartPosition.CenterParent;
        Name = "CALLAREL416";
        Load += CALLAREL416_Load;
        ResumeLayout(false);
    }
}
