using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for the bonded fibre flexural jobs 301 to 304: 301/303 design a sheet/plate for a
/// design moment with Sdbb301.SCSFBBM, 302/304 check a given sheet/plate with Sdbb302.SDBB302.
/// Its static members build and finish the other fibre dialogs of menu group 3 as well
/// (RALLAREN305, 306, 307 and 308).
/// </summary>
public class RALLAREN301 : Form
{
    private TextBox textBox1, textBox2, textBox3;
    private TextBox textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox12, textBox13, textBox14, textBox15;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4, comboBox5;
    private NumericUpDown numericUpDown1;
    private Button button1, ConvertToWord;
    private PictureBox pictureBox1;

    public RALLAREN301()
    {
        InitializeComponent();
    }

    private void RALLAREN301_Load(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        var design = keyid == 301 || keyid == 303;
        // Sheets (301/302) take the WRITEFB grades, plates (303/304) the WRITEFP grades.
        comboBox4.Items.AddRange(keyid <= 302
            ? new object[] { "碳纤维布I级3400", "碳纤维布II级3000", "高强玻璃纤维2200", "无碱玻璃纤维1500" }
            : new object[] { "碳纤维板I级2400", "碳纤维板II级2000" });
        comboBox4.SelectedIndex = 0;
        // The design jobs take γ0·Md, the checks the width of the fibre instead.
        ShowInput(textBox14, design);
        ShowInput(comboBox5, design);
        ShowInput(textBox15, !design);
        ((Label)textBox15.Tag).Text = keyid == 302 ? "纤维布宽度 b_f (mm)" : "纤维板宽度 b_f (mm)";
        Opened(this, textBox2, textBox3, ConvertToWord);
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        var name = textBox1.Text;
        int ib = (int)Num(textBox4), ih = (int)Num(textBox5), ibf = (int)Num(textBox6), ihf = (int)Num(textBox7);
        int ia = (int)Num(textBox8), iab = (int)Num(textBox9);
        var ics = Rallaren0.GTCOMBCO(comboBox1.SelectedItem.ToString());
        var iss = int.Parse(comboBox2.SelectedItem.ToString());
        // Table 7.2.3 of the routines: I类环境 is KZY 1, the other classes 0.
        var kzy = comboBox3.SelectedIndex == 0 ? 1 : 0;
        var jss = keyid <= 302 ? ScsbmF.GTCOMBF(comboBox4.SelectedIndex + 1) : ScsbmF.GTCOMBFP(comboBox4.SelectedIndex + 1);
        var nf = (int)numericUpDown1.Value;
        double tf = Num(textBox10), As = Num(textBox11), asb = Num(textBox12), xmk = Num(textBox13);
        double md = Num(textBox14), bf = Num(textBox15);
        var gam0 = double.Parse(comboBox5.SelectedItem.ToString());
        var design = keyid == 301 || keyid == 303;

        var errors = 0;
        Check(ib < 50, "输入的 b 不能小于允许值 50 mm！", ref errors);
        Check(ih < 50, "输入的 h 不能小于允许值 50 mm！", ref errors);
        Check(ia <= 0 || ia >= ih, "受拉钢筋合力点距离 a 应大于 0 且小于 h ！", ref errors);
        Check(As < 0.1, "纵向受力钢筋截面积As不能是0 ！", ref errors);
        Check(tf <= 0, "纤维单层厚度 t_f 不能是 0 ！", ref errors);
        Check(!design && bf <= 0, "纤维宽度 b_f 不能是 0 ！", ref errors);
        Check(design && md <= 0, "弯矩设计值 Md 不能是 0 ！", ref errors);
        CheckTrial(ib, ih, ref errors);
        if (Refused(errors, textBox2))
            return;

        Prepare(name, pictureBox1, () => SCSFIG.SFIGPC(keyid, ib, ih, ibf, ihf, ihf, ia, 0, (float)asb));
        // SCSFBBM fixes its own γ0 at 1, so it is given γ0·Md.
        if (design)
            Sdbb301.SCSFBBM(keyid, name, ia, iab, ib, ih, ibf, ihf, ics, iss, jss, kzy, nf, As, asb, xmk, gam0 * md, 0, tf);
        else
            Sdbb302.SDBB302(keyid, name, ia, iab, ib, ih, ibf, ihf, ics, iss, jss, kzy, 0, nf, As, asb, xmk, bf, 0, tf);
        var outName = keyid == 301 ? "粘纤维布梁的设计" : keyid == 302 ? "粘纤维布梁的复核" : keyid == 303 ? "粘纤维板梁的设计" : "粘纤维板梁的复核";
        Function2.ShowResult(textBox2, textBox3, ConvertToWord, outName + ".OUT");
    }

    private void InitializeComponent()
    {
        textBox1 = AddNameBox(this);
        textBox4 = AddBox(this, "梁截面宽度 b (mm)", "textBox4", "300", 10, 45, true);
        textBox5 = AddBox(this, "梁截面高度 h (mm)", "textBox5", "600", 10, 80, true);
        textBox6 = AddBox(this, "受压翼缘宽度 b'f (mm)", "textBox6", "300", 10, 115, true);
        textBox7 = AddBox(this, "受压翼缘高度 h'f (mm)", "textBox7", "100", 10, 150, true);
        textBox8 = AddBox(this, "受拉钢筋合力点距离 a (mm)", "textBox8", "40", 10, 185, true);
        textBox9 = AddBox(this, "受压钢筋合力点距离 a' (mm)", "textBox9", "40", 10, 220, true);
        comboBox1 = AddCombo(this, "混凝土强度等级", "comboBox1", ConcreteGrades, 2, 10, 255);
        comboBox2 = AddCombo(this, "钢筋强度等级 (MPa)", "comboBox2", StaticParameter.CGJ, 2, 10, 290);
        textBox11 = AddBox(this, "受拉钢筋截面积 As (mm²)", "textBox11", "1520", 305, 10, false);
        textBox12 = AddBox(this, "受压钢筋截面积 A's (mm²)", "textBox12", "402", 305, 45, false);
        comboBox4 = AddCombo(this, "纤维品种", "comboBox4", new object[0], 0, 305, 80);
        comboBox4.Width = 130;
        comboBox3 = AddCombo(this, "环境类别", "comboBox3", Environments, 0, 305, 115);
        comboBox3.Width = 130;
        numericUpDown1 = AddLayers(this, 305, 150);
        textBox10 = AddBox(this, "单层纤维厚度 t_f (mm)", "textBox10", "0.167", 305, 185, false);
        textBox13 = AddBox(this, "粘贴时弯矩 Md1 (kN·m)", "textBox13", "80", 305, 220, false);
        textBox14 = AddBox(this, "弯矩设计值 Md (kN·m)", "textBox14", "300", 305, 255, false);
        textBox15 = AddBox(this, "纤维布宽度 b_f (mm)", "textBox15", "200", 305, 255, false);
        comboBox5 = AddCombo(this, "结构重要性系数 γ0", "comboBox5", Gamma0, 1, 305, 290);
        AddOutputs(this, 330, button1_Click, out button1, out ConvertToWord, out textBox2, out textBox3, out pictureBox1);
        Load += RALLAREN301_Load;
    }

    // The controls and steps below are shared by the fibre dialogs of menu group 3.

    internal static readonly object[] ConcreteGrades = { "C20", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60", "C65", "C70", "C75", "C80" };
    internal static readonly object[] Gamma0 = { "0.9", "1.0", "1.1" };
    internal static readonly object[] Environments = { "I类环境", "II、III、IV类环境" };
    /// <summary>The six fibre grades of ScsbmF.GTCOMBFB (index + 1), as RALLAREN311 lists them.</summary>
    internal static readonly object[] Fibres = { "碳纤维布I级3400", "碳纤维布II级3000", "碳纤维板I级2400", "碳纤维板II级2000", "高强玻璃纤维2200", "无碱玻璃纤维1500" };

    /// <summary>The member name box, textBox1, which takes no character a file name cannot hold.</summary>
    internal static TextBox AddNameBox(Control parent)
    {
        var box = new TextBox { Name = "textBox1", Text = "L1", Location = new Point(202, 10), Size = new Size(85, 25), MaxLength = 20 };
        box.KeyPress += Function2.Textbox_KeyPressFileName;
        box.Leave += Function2.FileNameTextBox_KeyLeave;
        AddLabel(parent, "构件名称", 10, 10);
        parent.Controls.Add(box);
        return box;
    }

    /// <summary>A labelled number box; the label is kept in Tag so both can be hidden together.</summary>
    internal static TextBox AddBox(Control parent, string label, string name, string text, int x, int y, bool integer)
    {
        var box = new TextBox { Name = name, Text = text, Location = new Point(x + 192, y), Size = new Size(85, 25), MaxLength = 9, TextAlign = HorizontalAlignment.Right };
        box.KeyPress += integer ? Function2.Textbox_KeyPressInt : Function2.Textbox_KeyPressFloat;
        // An emptied box reads 0, which the checks of 计算 then refuse where 0 is no value.
        box.Leave += (s, e) =>
        {
            if (box.Text == "")
                box.Text = "0";
        };
        box.Tag = AddLabel(parent, label, x, y);
        parent.Controls.Add(box);
        return box;
    }

    internal static ComboBox AddCombo(Control parent, string label, string name, object[] items, int index, int x, int y)
    {
        var combo = new ComboBox { Name = name, DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(x + 192, y), Size = new Size(85, 25) };
        combo.Items.AddRange(items);
        if (items.Length > 0)
            combo.SelectedIndex = index;
        combo.Tag = AddLabel(parent, label, x, y);
        parent.Controls.Add(combo);
        return combo;
    }

    /// <summary>The fibre layer count n_f, 1 to 20.</summary>
    internal static NumericUpDown AddLayers(Control parent, int x, int y)
    {
        var layers = new NumericUpDown { Name = "numericUpDown1", Minimum = 1, Maximum = 20, Value = 2, Location = new Point(x + 192, y), Size = new Size(85, 25) };
        layers.Enter += Function2.SelectAll;
        layers.KeyPress += Function2.numericUpDown_KeyPressNoDot;
        layers.Leave += Function2.numericUpDown_KeyLeave;
        layers.Tag = AddLabel(parent, "纤维层数 n_f", x, y);
        parent.Controls.Add(layers);
        return layers;
    }

    private static Label AddLabel(Control parent, string text, int x, int y)
    {
        var label = new Label { Text = text, Location = new Point(x, y + 3), Size = new Size(190, 22), TextAlign = ContentAlignment.MiddleRight };
        parent.Controls.Add(label);
        return label;
    }

    internal static void ShowInput(Control input, bool visible)
    {
        input.Visible = visible;
        ((Label)input.Tag).Visible = visible;
    }

    /// <summary>
    /// 计算 (button1, running <paramref name="calculate"/>) and 转换为Word under the inputs that end
    /// at <paramref name="top"/>, the result line and the brief below them, and the preview on the
    /// right; sizes the window to show them all.
    /// </summary>
    internal static void AddOutputs(Form form, int top, EventHandler calculate, out Button button1, out Button convertToWord, out TextBox textBox2, out TextBox textBox3, out PictureBox pictureBox1)
    {
        button1 = new Button { Name = "button1", Text = "计算", Location = new Point(210, top), Size = new Size(90, 32) };
        button1.Click += calculate;
        convertToWord = new Button { Name = "ConvertToWord", Text = "转换为Word", Location = new Point(310, top), Size = new Size(120, 32), Enabled = false };
        convertToWord.Click += (s, e) => Function2.texToDocx(StaticParameter.PATHL + StaticParameter.NMGA);
        textBox2 = new TextBox { Name = "textBox2", Location = new Point(10, top + 42), Size = new Size(900, 25), ReadOnly = true, Text = "等待计算" };
        textBox3 = new TextBox { Name = "textBox3", Location = new Point(10, top + 75), Size = new Size(900, 200), ReadOnly = true, Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false };
        pictureBox1 = new PictureBox { Name = "pictureBox1", Location = new Point(635, 10), Size = new Size(275, 275), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
        form.Controls.AddRange(new Control[] { button1, convertToWord, textBox2, textBox3, pictureBox1 });
        form.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
        form.AutoScaleMode = AutoScaleMode.None;
        form.ClientSize = new Size(920, top + 285);
        form.FormBorderStyle = FormBorderStyle.FixedDialog;
        form.MaximizeBox = false;
        form.StartPosition = FormStartPosition.CenterParent;
        form.Name = form.GetType().Name;
    }

    /// <summary>
    /// On Load: the title the handler set; from then on any change of an input clears the result and
    /// disables Word export, so a stale report cannot be exported.
    /// </summary>
    internal static void Opened(Form form, TextBox textBox2, TextBox textBox3, Button convertToWord)
    {
        form.Text = StaticParameter.formtitle;
        EventHandler changed = (s, e) =>
        {
            textBox2.Text = "等待计算";
            textBox3.Text = "";
            convertToWord.Enabled = false;
        };
        foreach (Control c in form.Controls)
        {
            if (c is TextBox && c != textBox2 && c != textBox3 || c is NumericUpDown)
                c.TextChanged += changed;
            else if (c is ComboBox combo)
                combo.SelectedIndexChanged += changed;
        }
    }

    internal static double Num(TextBox box)
    {
        double.TryParse(box.Text, out var value);
        return value;
    }

    internal static void Check(bool bad, string message, ref int errors)
    {
        if (!bad)
            return;
        MessageBox.Show(message, "错误！");
        errors++;
    }

    /// <summary>The learning version accepts only b = 400 with h up to 600, as RALLAREN311 does.</summary>
    internal static void CheckTrial(int ib, int ih, ref int errors)
    {
        if (StaticParameter.KTRY == 1 && !(ib == 400 && ih <= 600))
            Check(true, "截面尺寸超出学习版的范围！", ref errors);
    }

    /// <summary>On a bad input, ERRDEALW writes the error text and the result line shows it; nothing is computed or saved.</summary>
    internal static bool Refused(int errors, TextBox textBox2)
    {
        if (errors == 0)
            return false;
        Function2.Refuse(StaticParameter.KEYID, textBox2);
        return true;
    }

    /// <summary>
    /// Names the report (NMGA, as TEXHEADD prints it) and draws the preview with
    /// <paramref name="draw"/>, which writes bar1.jpg; shows it through a copy, so the file stays
    /// free for the next drawing.
    /// </summary>
    internal static void Prepare(string name, PictureBox pictureBox1, Action draw)
    {
        StaticParameter.NMGJ = name;
        StaticParameter.NMGA = Rallaren0.FMNMGA(StaticParameter.KEYID, 1, name);
        Function2.ShowPicture(pictureBox1, draw);
    }
}
