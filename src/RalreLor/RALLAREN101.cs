using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for the bending check of a beam enlarged on its tension side (KEYID 101, ScszdZ.SCSZDZ)
/// or on its compression side (KEYID 102, Sdbzdz2.SDBZDZ2). It shows the inputs of the KEYID it was
/// opened with. The static members below lay out the other group-1 dialogs (103–108) too.
/// </summary>
public class RALLAREN101 : Form
{
    /// <summary>Grades that Rallaren0.GTCKB knows (ξb is 0 for any other grade).</summary>
    internal static readonly string[] Concrete = { "C20", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60", "C65", "C70" };

    /// <summary>Grades for the routines that need no ξb (104–108): C20 … C80.</summary>
    internal static readonly string[] ConcreteToC80 = Concrete.Concat(new[] { "C75", "C80" }).ToArray();

    public RALLAREN101()
    {
        InitializeComponent();
    }

    private void RALLAREN101_Load(object sender, EventArgs e)
    {
        Text = StaticParameter.formtitle;
        var tension = StaticParameter.KEYID != 102;
        foreach (Control box in new Control[] { textBox10, textBox11, textBox15 })
            box.Parent.Visible = tension;
        foreach (Control box in new Control[] { comboBox2, textBox12, textBox13, textBox16 })
            box.Parent.Visible = !tension;
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        var name = textBox1.Text;
        int b = int.Parse(textBox4.Text), h1 = int.Parse(textBox5.Text);
        int bf = int.Parse(textBox6.Text), hf = int.Parse(textBox7.Text);
        int c0 = Rallaren0.GTCOMBCO(comboBox1.SelectedItem.ToString());
        int c2 = Rallaren0.GTCOMBCO(comboBox2.SelectedItem.ToString());
        int s0 = int.Parse(comboBox3.SelectedItem.ToString()), ss = int.Parse(comboBox4.SelectedItem.ToString());
        float a1 = float.Parse(textBox8.Text), as1 = float.Parse(textBox14.Text);
        int a1b = int.Parse(textBox9.Text);
        float as1b = float.Parse(textBox17.Text);
        int hc = int.Parse(textBox10.Text), hcb = int.Parse(textBox12.Text);
        float a2 = float.Parse(textBox11.Text), as2 = float.Parse(textBox15.Text);
        int a2b = int.Parse(textBox13.Text);
        float as2b = float.Parse(textBox16.Text);
        StaticParameter.NMGA = Rallaren0.FMNMGA(keyid, 1, name);
        var error = b < 50 ? "输入的 b 不能小于允许值 50 mm！"
            : h1 < 100 ? "输入的 h1 不能小于允许值 100 mm！"
            : a1 + a1b >= h1 ? "钢筋合力点距离 as1+a's1 不能大于截面高度 h1 ！"
            : (keyid == 102 ? as1 : as1 + as2) < 0.1 ? "受拉钢筋截面积As不能是0 ！"
            : null;
        if (error != null)
        {
            Function2.Refuse(error, StaticParameter.KEYID, textBox2);
            return;
        }

        if (keyid == 102)
        {
            Function2.ShowPicture(pictureBox1, () => SCSFIG.FIGTZ3(b, h1, bf, hf, 0, hcb, as1b, as2b));
            Sdbzdz2.SDBZDZ2(keyid, name, b, h1, hcb, bf, hf, c0, c2, s0, ss, a1b, a1, a2b, as2b, as1b, as1);
            Function2.ShowResult(textBox2, textBox3, ConvertToWord, "受压区增大梁复核.OUT");
        }
        else
        {
            Function2.ShowPicture(pictureBox1, () => SCSFIG.FIGTZ3(b, h1, bf, hf, hc, 0, as1b, 0f));
            ScszdZ.SCSZDZ(keyid, name, b, h1, hc, bf, hf, c0, s0, ss, a1, a2, a1b, as1, as2, as1b);
            Function2.ShowResult(textBox2, textBox3, ConvertToWord, "受拉区增大梁复核.OUT");
        }
    }

    /// <summary>
    /// Adds a labelled number box as the index-th input of the group: two inputs a row, left then
    /// right. Integer boxes take digits only, the others digits and one point; an emptied box is
    /// set to "0" on leave, so the parse in the calculation never sees "".
    /// </summary>
    internal static TextBox NumberBox(Control group, int index, string name, string label, string value, bool integer = true)
    {
        var box = new TextBox { Name = name, Text = value };
        box.KeyPress += integer ? Function2.Textbox_KeyPressInt : Function2.Textbox_KeyPressFloat;
        box.Leave += (s, e) =>
        {
            if (box.Text == "")
                box.Text = "0";
        };
        AddRow(group, index, label, box);
        return box;
    }

    /// <summary>Adds a labelled drop-down list (grades, coefficients) as the index-th input.</summary>
    internal static ComboBox ChoiceBox(Control group, int index, string name, string label, string[] items, string value)
    {
        var box = new ComboBox { Name = name, DropDownStyle = ComboBoxStyle.DropDownList };
        box.Items.AddRange(items);
        box.SelectedItem = value;
        AddRow(group, index, label, box);
        return box;
    }

    /// <summary>The label and its box sit on one panel, so hiding the panel hides both.</summary>
    private static void AddRow(Control group, int index, string label, Control box)
    {
        var row = new Panel { Location = new Point(10 + index % 2 * 350, 22 + index / 2 * 30), Size = new Size(345, 28) };
        row.Controls.Add(new Label { Text = label, Location = new Point(0, 5), Size = new Size(255, 20) });
        box.Location = new Point(258, 2);
        box.Size = new Size(80, 23);
        row.Controls.Add(box);
        group.Controls.Add(row);
    }

    /// <summary>
    /// Places the input group and the common controls of a group-1 dialog: member name (textBox1,
    /// first input), 计算 (button1), 转换为Word, result line (textBox2), brief report (textBox3) and
    /// preview (pictureBox1). Any input change clears the result and disables Word export, so a stale
    /// report cannot be exported.
    /// </summary>
    internal static void BuildFrame(Form form, GroupBox group, TextBox name, TextBox line, TextBox brief,
        PictureBox picture, Button calculate, Button word)
    {
        name.Name = "textBox1";
        name.KeyPress += Function2.Textbox_KeyPressFileName;
        name.Leave += Function2.FileNameTextBox_KeyLeave;
        AddRow(group, 0, "构件名称", name);
        name.Width = 120;
        var rows = group.Controls.Cast<Control>().Max(c => c.Bottom);
        group.Text = "输入数据";
        group.Location = new Point(10, 10);
        group.Size = new Size(710, rows + 10);

        picture.Name = "pictureBox1";
        picture.Location = new Point(730, 16);
        picture.Size = new Size(300, 300);
        picture.BorderStyle = BorderStyle.FixedSingle;
        picture.SizeMode = PictureBoxSizeMode.Zoom;

        var top = Math.Max(group.Bottom, picture.Bottom) + 10;
        calculate.Name = "button1";
        calculate.Text = "计算";
        calculate.Location = new Point(10, top);
        calculate.Size = new Size(100, 30);
        word.Name = "ConvertToWord";
        word.Text = "转换为Word";
        word.Location = new Point(120, top);
        word.Size = new Size(120, 30);
        word.Enabled = false;
        word.Click += (s, e) => Function2.texToDocx(StaticParameter.PATHL + StaticParameter.NMGA);
        line.Name = "textBox2";
        line.ReadOnly = true;
        line.Location = new Point(250, top + 4);
        line.Size = new Size(780, 23);
        line.Text = "等待计算";
        brief.Name = "textBox3";
        brief.Multiline = true;
        brief.ReadOnly = true;
        brief.ScrollBars = ScrollBars.Both;
        brief.WordWrap = false;
        brief.Location = new Point(10, top + 40);
        brief.Size = new Size(1020, 220);

        foreach (var row in group.Controls.Cast<Control>())
            foreach (var input in row.Controls.Cast<Control>().Where(c => c != name))
            {
                EventHandler reset = (s, e) =>
                {
                    line.Text = "等待计算";
                    brief.Text = "";
                    word.Enabled = false;
                };
                if (input is ComboBox combo)
                    combo.SelectedIndexChanged += reset;
                else if (input is TextBox)
                    input.TextChanged += reset;
            }

        form.Controls.AddRange(new Control[] { group, picture, calculate, word, line, brief });
        form.ClientSize = new Size(1040, brief.Bottom + 10);
        form.FormBorderStyle = FormBorderStyle.FixedDialog;
        form.MaximizeBox = false;
        form.StartPosition = FormStartPosition.CenterParent;
    }

    private void InitializeComponent()
    {
        var g = this.groupBox1;
        this.textBox4 = NumberBox(g, 1, "textBox4", "截面宽度 b (mm)", "300");
        this.textBox5 = NumberBox(g, 2, "textBox5", "原截面高度 h1 (mm)", "600");
        this.textBox6 = NumberBox(g, 3, "textBox6", "受压翼缘宽度 b'f (mm)", "300");
        this.textBox7 = NumberBox(g, 4, "textBox7", "受压翼缘高度 h'f (mm)", "0");
        this.comboBox1 = ChoiceBox(g, 5, "comboBox1", "原混凝土强度等级", Concrete, "C30");
        this.comboBox3 = ChoiceBox(g, 6, "comboBox3", "原钢筋强度等级 (MPa)", StaticParameter.CGJ, "335");
        this.comboBox4 = ChoiceBox(g, 7, "comboBox4", "后配钢筋强度等级 (MPa)", StaticParameter.CGJ, "400");
        this.textBox8 = NumberBox(g, 8, "textBox8", "原受拉筋合力点至原截面近边 as1 (mm)", "40", false);
        this.textBox9 = NumberBox(g, 9, "textBox9", "原受压筋合力点至原截面近边 a's1 (mm)", "40");
        this.textBox14 = NumberBox(g, 10, "textBox14", "原受拉钢筋截面积 As1 (mm²)", "1520", false);
        this.textBox17 = NumberBox(g, 11, "textBox17", "原受压钢筋截面积 A's1 (mm²)", "402", false);
        // 101: tension-side layer; 102: compression-side layer. Both sets take the same places and
        // Load shows the set of the KEYID.
        this.textBox10 = NumberBox(g, 12, "textBox10", "受拉区增加高度 hc (mm)", "150");
        this.textBox11 = NumberBox(g, 13, "textBox11", "后配受拉筋合力点至新截面近边 as2 (mm)", "40", false);
        this.textBox15 = NumberBox(g, 14, "textBox15", "后配受拉钢筋截面积 As2 (mm²)", "1256", false);
        this.comboBox2 = ChoiceBox(g, 12, "comboBox2", "新增混凝土强度等级", Concrete, "C40");
        this.textBox12 = NumberBox(g, 13, "textBox12", "受压区增加高度 h'c (mm)", "100");
        this.textBox13 = NumberBox(g, 14, "textBox13", "后配受压筋合力点至新截面近边 a's2 (mm)", "40");
        this.textBox16 = NumberBox(g, 15, "textBox16", "后配受压钢筋截面积 A's2 (mm²)", "628", false);
        BuildFrame(this, g, textBox1, textBox2, textBox3, pictureBox1, button1, ConvertToWord);
        this.button1.Click += new EventHandler(this.button1_Click);
        this.Name = "RALLAREN101";
        this.Load += new EventHandler(this.RALLAREN101_Load);
    }

    private GroupBox groupBox1 = new GroupBox();
    private TextBox textBox1 = new TextBox { Text = "L1" };
    private TextBox textBox2 = new TextBox();
    private TextBox textBox3 = new TextBox();
    private TextBox textBox4;
    private TextBox textBox5;
    private TextBox textBox6;
    private TextBox textBox7;
    private TextBox textBox8;
    private TextBox textBox9;
    private TextBox textBox10;
    private TextBox textBox11;
    private TextBox textBox12;
    private TextBox textBox13;
    private TextBox textBox14;
    private TextBox textBox15;
    private TextBox textBox16;
    private TextBox textBox17;
    private ComboBox comboBox1;
    private ComboBox comboBox2;
    private ComboBox comboBox3;
    private ComboBox comboBox4;
    public PictureBox pictureBox1 = new PictureBox();
    private Button button1 = new Button();
    private Button ConvertToWord = new Button();
}
