using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for the bonded-steel-plate flexural beam: design (201, Scsb405.CALLAREL0405) and
/// check (202, Scsb406.CALLAREL0202). KEYID selects the mode: 201 asks for the design moment Md
/// and γ0, 202 for the soffit plate area Asp. The static helpers below build and finish the
/// group-2 dialogs (201–208), which share one layout: a grid of labelled inputs, the section
/// preview on the right, 计算/转换为Word, the result line and the brief report below.
/// </summary>
public class RALLAREN201 : Form
{
    private TextBox textBox1, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11,
        textBox12, textBox13, textBox14, textBox15, textBox16;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4;

    public RALLAREN201()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        textBox1 = NameBox(this);
        textBox4 = Box(this, "textBox4", "梁截面宽度 b (mm)", "300", 0, 1, true);
        textBox5 = Box(this, "textBox5", "梁截面高度 h (mm)", "600", 0, 2, true);
        textBox6 = Box(this, "textBox6", "受压翼缘宽度 b'f (mm)", "300", 0, 3, true);
        textBox7 = Box(this, "textBox7", "受压翼缘高度 h'f (mm)", "0", 0, 4, true);
        textBox8 = Box(this, "textBox8", "受拉钢筋合力点距 a (mm)", "40", 0, 5, false);
        textBox9 = Box(this, "textBox9", "受压钢筋合力点距 a' (mm)", "40", 0, 6, true);
        comboBox1 = Combo(this, "comboBox1", "混凝土强度等级", Grades, "C30", 1, 0);
        comboBox2 = Combo(this, "comboBox2", "钢筋强度等级 (MPa)", StaticParameter.CGJ, "400", 1, 1);
        comboBox3 = Combo(this, "comboBox3", "钢板强度等级", Plates, "Q235", 1, 2);
        comboBox4 = Combo(this, "comboBox4", "结构重要性系数 γ0", Gammas, "1.0", 1, 3);
        textBox10 = Box(this, "textBox10", "受拉钢筋截面积 As (mm²)", "1500", 1, 4, false);
        textBox11 = Box(this, "textBox11", "受压钢筋截面积 A's (mm²)", "400", 1, 5, false);
        textBox12 = Box(this, "textBox12", "梁顶受压钢板面积 A'sp (mm²)", "0", 1, 6, false);
        textBox13 = Box(this, "textBox13", "粘钢前弯矩标准值 Mk1 (kN·m)", "100", 2, 0, false);
        textBox14 = Box(this, "textBox14", "加固后弯矩设计值 Md (kN·m)", "400", 2, 1, false);
        textBox15 = Box(this, "textBox15", "梁底钢板截面积 Asp (mm²)", "1000", 2, 2, false);
        textBox16 = Box(this, "textBox16", "钢板弹性模量 Esp (MPa)", "206000", 2, 3, false);
        Frame(this, 7, button1_Click);
        Load += RALLAREN201_Load;
    }

    private void RALLAREN201_Load(object sender, EventArgs e)
    {
        Text = StaticParameter.formtitle;
        var design = StaticParameter.KEYID == 201;
        ShowInputs(this, design, textBox14, comboBox4);
        ShowInputs(this, !design, textBox15);
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        int ib = (int)Num(textBox4), ih = (int)Num(textBox5), ibf = (int)Num(textBox6), ihf = (int)Num(textBox7), iab = (int)Num(textBox9);
        double a1 = Num(textBox8), As = Num(textBox10), asb = Num(textBox11), aspb = Num(textBox12), xm0 = Num(textBox13);
        if (!Section(this, ib, ih, a1) || !Check(this, As < 0.1, "纵向受力钢筋截面积As不能是0 ！")
            || !Check(this, keyid == 202 && Num(textBox15) < 0.1, "梁底钢板截面积Asp不能是0 ！"))
            return;
        var name = Start(textBox1);
        SCSFIG.SFIGPC(keyid, ib, ih, ibf, ihf, ihf, (int)a1, 0, (float)asb);
        Picture(this);
        int ics = Rallaren0.GTCOMBCO(comboBox1.Text), iss = int.Parse(comboBox2.Text), iqh = comboBox3.SelectedIndex + 1;
        if (keyid == 201)
            Scsb405.CALLAREL0405(keyid, name, ib, ih, ibf, ihf, a1, iab, ics, iss, iqh, double.Parse(comboBox4.Text), As, asb, aspb, xm0, Num(textBox14), Num(textBox16));
        else
            Scsb406.CALLAREL0202(keyid, name, ib, ih, ibf, ihf, a1, iab, ics, iss, iqh, 1.0, As, asb, aspb, xm0, Num(textBox15), Num(textBox16));
        Finish(this, keyid == 201 ? "粘钢板受弯梁设计" : "粘钢板受弯梁复核");
    }

    // ---- helpers shared by the group-2 dialogs (RALLAREN201 … RALLAREN208) ----

    /// <summary>Concrete grades, as in the other bridge dialogs; Rallaren0.GTCOMBCO converts them.</summary>
    internal static readonly string[] Grades = { "C20", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60", "C65", "C70", "C75", "C80" };

    /// <summary>Plate grades; SelectedIndex + 1 is the RcmTROS0.GETFSP code.</summary>
    internal static readonly string[] Plates = { "Q235", "Q345", "Q390", "Q420" };

    internal static readonly string[] Gammas = { "0.9", "1.0", "1.1" };

    private const int ColumnWidth = 270, RowHeight = 30, TopMargin = 10;

    private static Point At(int col, int row, int dx) => new Point(10 + col * ColumnWidth + dx, TopMargin + row * RowHeight);

    /// <summary>The member name box, first in the grid; the report is saved under this name.</summary>
    internal static TextBox NameBox(Form form)
    {
        var box = Box(form, "textBox1", "构件名称", "L1", 0, 0, false);
        box.KeyPress -= Function2.Textbox_KeyPressFloat;
        box.KeyPress += Function2.Textbox_KeyPressFileName;
        box.Leave += Function2.FileNameTextBox_KeyLeave;
        return box;
    }

    /// <summary>A labelled number box in column col, row row. An emptied box reads 0.</summary>
    internal static TextBox Box(Form form, string name, string label, string text, int col, int row, bool integer)
    {
        form.Controls.Add(new Label { Name = "label" + name, Text = label, Location = At(col, row, 0), Size = new Size(190, 24), TextAlign = ContentAlignment.MiddleRight });
        var box = new TextBox { Name = name, Text = text, Location = At(col, row, 192), Size = new Size(70, 24), TextAlign = HorizontalAlignment.Right };
        box.KeyPress += integer ? Function2.Textbox_KeyPressInt : Function2.Textbox_KeyPressFloat;
        box.Leave += (s, e) => { if (box.Text == "") box.Text = "0"; };
        box.TextChanged += (s, e) => Stale(form);
        form.Controls.Add(box);
        return box;
    }

    /// <summary>A labelled drop-down list of the given items, starting at value.</summary>
    internal static ComboBox Combo(Form form, string name, string label, string[] items, string value, int col, int row)
    {
        form.Controls.Add(new Label { Name = "label" + name, Text = label, Location = At(col, row, 0), Size = new Size(160, 24), TextAlign = ContentAlignment.MiddleRight });
        var combo = new ComboBox { Name = name, DropDownStyle = ComboBoxStyle.DropDownList, Location = At(col, row, 162), Size = new Size(100, 24) };
        combo.Items.AddRange(items);
        combo.SelectedItem = value;
        combo.SelectedIndexChanged += (s, e) => Stale(form);
        form.Controls.Add(combo);
        return combo;
    }

    /// <summary>
    /// The buttons, result line, brief box and preview below and beside a grid of rows rows and
    /// three columns; sizes the window so that every control shows.
    /// </summary>
    internal static void Frame(Form form, int rows, EventHandler calculate)
    {
        var y = TopMargin + rows * RowHeight + 8;
        var width = 10 + 3 * ColumnWidth;
        var button1 = new Button { Name = "button1", Text = "计算", Location = new Point(10, y), Size = new Size(80, 30) };
        button1.Click += calculate;
        var word = new Button { Name = "ConvertToWord", Text = "转换为Word", Location = new Point(100, y), Size = new Size(110, 30), Enabled = false };
        word.Click += (s, e) => Function2.texToDocx(StaticParameter.PATHL + StaticParameter.NMGA);
        var result = new TextBox { Name = "textBox2", ReadOnly = true, Location = new Point(220, y + 3), Size = new Size(width - 230, 24) };
        var brief = new TextBox { Name = "textBox3", ReadOnly = true, Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Location = new Point(10, y + 40), Size = new Size(width + 240, 220) };
        var picture = new PictureBox { Name = "pictureBox1", Location = new Point(width + 10, TopMargin), Size = new Size(240, Math.Max(240, rows * RowHeight)), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
        form.Controls.AddRange(new Control[] { button1, word, result, brief, picture });
        form.ClientSize = new Size(width + 260, y + 270);
        form.FormBorderStyle = FormBorderStyle.FixedDialog;
        form.MaximizeBox = false;
        form.StartPosition = FormStartPosition.CenterParent;
        form.AcceptButton = button1;
    }

    private static T Get<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, false)[0];

    /// <summary>An input changed: the shown result no longer belongs to it.</summary>
    private static void Stale(Form form)
    {
        var found = form.Controls.Find("textBox2", false);
        if (found.Length == 0) return;
        found[0].Text = "等待计算";
        Get<TextBox>(form, "textBox3").Text = "";
        Get<Button>(form, "ConvertToWord").Enabled = false;
    }

    /// <summary>Shows or hides inputs with their labels (a dialog shows the inputs of its KEYID).</summary>
    internal static void ShowInputs(Form form, bool visible, params Control[] controls)
    {
        foreach (var control in controls)
        {
            control.Visible = visible;
            Get<Label>(form, "label" + control.Name).Visible = visible;
        }
    }

    /// <summary>The number in a box; an empty box reads 0.</summary>
    internal static double Num(TextBox box) => box.Text.Trim() == "" ? 0 : double.Parse(box.Text);

    /// <summary>
    /// A failed input check: the message, ERRDEALW's error report and IDF_STRING1 in the result
    /// line, as the existing dialogs do. Returns false when bad is true.
    /// </summary>
    internal static bool Check(Form form, bool bad, string message)
    {
        if (!bad) return true;
        Function2.Refuse(message, StaticParameter.KEYID, Get<TextBox>(form, "textBox2"));
        return false;
    }

    /// <summary>The section checks every group-2 dialog makes: b, h and the cover, and the trial version's size limit.</summary>
    internal static bool Section(Form form, int ib, int ih, double a)
    {
        return Check(form, ib < 50, "输入的 b 不能小于允许值 50 mm！")
            && Check(form, ih < 50 || a >= ih, "输入的 h 不能小于允许值 50 mm，且须大于 a！")
            && Check(form, StaticParameter.KTRY > 0 && ib > 300, "截面尺寸超出学习版的范围！");
    }

    /// <summary>Sets NMGA (and NMGJ) from the member name and returns the name.</summary>
    internal static string Start(TextBox nameBox)
    {
        StaticParameter.NMGJ = nameBox.Text;
        StaticParameter.NMGA = Rallaren0.FMNMGA(StaticParameter.KEYID, 1, nameBox.Text);
        return nameBox.Text;
    }

    /// <summary>Shows bar1.jpg in the form's pictureBox1 (Function2.ShowPicture).</summary>
    internal static void Picture(Form form)
    {
        var picture = Get<PictureBox>(form, "pictureBox1");
        picture.Image = null;
        Function2.ShowPicture(picture);
    }

    /// <summary>
    /// After the routine: Function2.ShowResult on the form's textBox2, textBox3 and ConvertToWord, with
    /// the brief kept as PATHL + outName + ".OUT".
    /// </summary>
    internal static void Finish(Form form, string outName)
    {
        Function2.ShowResult(Get<TextBox>(form, "textBox2"), Get<TextBox>(form, "textBox3"), Get<Button>(form, "ConvertToWord"),
            outName + ".OUT");
    }
}
