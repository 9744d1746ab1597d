using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for 701, the ductility design of a column wrapped in steel wire. It runs
/// Scschara.SCSCHARA, draws the section with Scschara.FIGSTRIP and writes 绕丝法提高柱延性.OUT and
/// the report PATHL + NMGA. Its static members lay out and finish the hidden-item dialogs
/// CALLAREL701 and CALLAREL803 to CALLAREL809 alike.
/// </summary>
public class CALLAREL701 : Form
{
    private TextBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9;
    private ComboBox comboBox1, comboBox2, comboBox3;
    private NumericUpDown numericUpDown1, numericUpDown2;
    private Button button1, ConvertToWord;
    private PictureBox pictureBox1;

    public CALLAREL701()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        textBox4 = NumberBox(this, "textBox4", "柱截面宽度 b (mm，0为圆柱)", "400", 0, 0);
        textBox5 = NumberBox(this, "textBox5", "柱截面高度 h 或直径 D (mm)", "500", 0, 1);
        textBox6 = NumberBox(this, "textBox6", "纵筋保护层厚度 c (mm)", "30", 0, 2);
        textBox7 = NumberBox(this, "textBox7", "倒角半径 r (mm)", "25", 0, 3);
        comboBox1 = ListBox(this, "comboBox1", "原箍筋直径 d (mm)", Diameters, "8", 0, 4);
        comboBox2 = ListBox(this, "comboBox2", "原箍筋强度等级 (MPa)", Steels, "300", 0, 5);
        textBox8 = NumberBox(this, "textBox8", "原箍筋间距 s (mm)", "100", 1, 0);
        numericUpDown1 = Count(this, "numericUpDown1", "b边箍筋肢数 n (圆柱:3或4加拉筋)", 2, 1, 1);
        numericUpDown2 = Count(this, "numericUpDown2", "h边箍筋肢数 m", 2, 1, 2);
        comboBox3 = ListBox(this, "comboBox3", "绕丝直径 d (mm)", new object[] { "5", "7", "9" }, "5", 1, 3);
        textBox9 = NumberBox(this, "textBox9", "绕丝间距 s_s (mm)", "30", 1, 4);
        Frame(this, 6, "Z1", button1_Click, out textBox1, out textBox2, out textBox3, out pictureBox1, out button1, out ConvertToWord);
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        int b = int.Parse(textBox4.Text), h = int.Parse(textBox5.Text), c = int.Parse(textBox6.Text), r = int.Parse(textBox7.Text);
        int js = int.Parse(textBox8.Text), jss = int.Parse(textBox9.Text);
        int nb = (int)numericUpDown1.Value, nh = (int)numericUpDown2.Value;
        var ok = Check(b == 0 || b >= 50, "矩形输入的 b 不能小于允许值 50 mm！")
                 & Check(h >= 50, "输入的 h 不能小于允许值 50 mm！")
                 & Check(c > 0, "保护层厚度不能是 0 ！")
                 & Check(js > 0, "箍筋间距离不能是 0 ！")
                 & Check(jss > 0, "绕丝间距不能是 0 ！");
        if (Refused(ok, keyid, textBox2, textBox3))
            return;
        Start(keyid, textBox1.Text, pictureBox1, () => Scschara.FIGSTRIP(b, h, nb, nh));
        Scschara.SCSCHARA(textBox1.Text, c, b, Bgpdlgr.GTCOMBGD(comboBox1.Text), int.Parse(comboBox3.Text), h, r,
            int.Parse(comboBox2.Text), js, jss, nb, nh);
        Function2.ShowResult(textBox2, textBox3, ConvertToWord, "绕丝法提高柱延性.OUT");
    }

    private const int Column = 370, Row = 32, Top = 45;

    /// <summary>Items of the grade and diameter lists the dialogs share.</summary>
    internal static readonly object[] Concretes = { "C20", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60" };
    internal static readonly object[] Steels = { "235", "300", "335", "400", "500" };
    internal static readonly object[] Diameters = { "6", "6.5", "8", "10", "12", "14", "16" };
    internal static readonly object[] Mortars = { "M30", "M35", "M40", "M45", "M50" };

    /// <summary>Adds a label for the input at grid cell (col, row).</summary>
    private static void Caption(Form form, string name, string text, int col, int row)
    {
        form.Controls.Add(new Label { Name = name + "Label", Text = text, Location = new Point(10 + col * Column, Top + 3 + row * Row), Size = new Size(270, 24) });
    }

    /// <summary>Adds a number box with its label; isFloat lets it take a decimal point.</summary>
    internal static TextBox NumberBox(Form form, string name, string label, string value, int col, int row, bool isFloat = false)
    {
        Caption(form, name, label, col, row);
        var box = new TextBox { Name = name, Text = value, Location = new Point(280 + col * Column, Top + row * Row), Size = new Size(80, 26), TextAlign = HorizontalAlignment.Right };
        box.KeyPress += isFloat ? Function2.Textbox_KeyPressFloat : Function2.Textbox_KeyPressInt;
        box.Leave += (s, e) =>
        {
            if (box.Text == "")
                box.Text = "0";
        };
        form.Controls.Add(box);
        return box;
    }

    /// <summary>Adds a drop-down list with its label and the given item selected.</summary>
    internal static ComboBox ListBox(Form form, string name, string label, object[] items, string value, int col, int row)
    {
        Caption(form, name, label, col, row);
        var combo = new ComboBox { Name = name, DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(280 + col * Column, Top + row * Row), Size = new Size(80, 26) };
        combo.Items.AddRange(items);
        combo.SelectedItem = value;
        form.Controls.Add(combo);
        return combo;
    }

    /// <summary>Adds a counter (0 to 20) with its label.</summary>
    internal static NumericUpDown Count(Form form, string name, string label, int value, int col, int row)
    {
        Caption(form, name, label, col, row);
        var number = new NumericUpDown { Name = name, Maximum = 20, Value = value, Location = new Point(280 + col * Column, Top + row * Row), Size = new Size(80, 26) };
        number.Enter += Function2.SelectAll;
        number.Leave += Function2.numericUpDown_KeyLeave;
        form.Controls.Add(number);
        return number;
    }

    /// <summary>Shows or hides an input together with its label, for dialogs serving several KEYIDs.</summary>
    internal static void Shown(Control input, bool visible)
    {
        input.Visible = visible;
        var label = input.Parent?.Controls[input.Name + "Label"];
        if (label != null)
            label.Visible = visible;
    }

    /// <summary>Adds a check box spanning the label and input columns of a grid cell.</summary>
    internal static CheckBox Option(Form form, string name, string label, bool value, int col, int row)
    {
        var check = new CheckBox { Name = name, Text = label, Checked = value, Location = new Point(10 + col * Column, Top + row * Row), Size = new Size(350, 26) };
        form.Controls.Add(check);
        return check;
    }

    /// <summary>
    /// Adds the member name box (holding member), the 计算 button (running calculate), the
    /// 转换为Word button, the picture, the result line and the brief box below an input grid of the
    /// given number of rows and two columns, sizes the window to show them all, makes every input
    /// change clear the shown result, and shows the handler's title when the form loads.
    /// </summary>
    internal static void Frame(Form form, int rows, string member, EventHandler calculate, out TextBox name, out TextBox result, out TextBox brief,
        out PictureBox picture, out Button button, out Button word)
    {
        Caption(form, "textBox1", "构件名称", 0, -1);
        name = new TextBox { Name = "textBox1", Text = member, Location = new Point(280, Top - Row), Size = new Size(80, 26) };
        name.KeyPress += Function2.Textbox_KeyPressFileName;
        name.Leave += Function2.FileNameTextBox_KeyLeave;
        var left = 2 * Column + 10;
        picture = new PictureBox { Name = "pictureBox1", Location = new Point(left, 10), Size = new Size(260, 260), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
        button = new Button { Name = "button1", Text = "计算", Location = new Point(left, 280), Size = new Size(100, 32) };
        button.Click += calculate;
        word = new Button { Name = "ConvertToWord", Text = "转换为Word", Location = new Point(left + 120, 280), Size = new Size(140, 32), Enabled = false };
        word.Click += (s, e) => Function2.texToDocx(StaticParameter.PATHL + StaticParameter.NMGA);
        var y = Math.Max(Top + rows * Row, 320) + 8;
        result = new TextBox { Name = "textBox2", Location = new Point(10, y), Size = new Size(left + 250, 26), ReadOnly = true, Text = "等待计算" };
        brief = new TextBox { Name = "textBox3", Location = new Point(10, y + 34), Size = new Size(left + 250, 240), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false };
        var shown = result;
        var report = brief;
        var export = word;
        foreach (Control input in form.Controls)
        {
            EventHandler changed = (s, e) =>
            {
                shown.Text = "等待计算";
                report.Text = "";
                export.Enabled = false;
            };
            if (input is TextBox)
                input.TextChanged += changed;
            else if (input is ComboBox combo)
                combo.SelectedIndexChanged += changed;
            else if (input is CheckBox check)
                check.CheckedChanged += changed;
            else if (input is NumericUpDown number)
                number.ValueChanged += changed;
        }
        form.Controls.AddRange(new Control[] { name, picture, button, word, result, brief });
        form.Name = form.GetType().Name;
        form.Load += (s, e) => form.Text = StaticParameter.formtitle;
        form.ClientSize = new Size(left + 270, y + 284);
        form.MaximizeBox = false;
        form.StartPosition = FormStartPosition.CenterParent;
    }

    /// <summary>Shows the message of a failed input check as the other dialogs do; returns the check.</summary>
    internal static bool Check(bool ok, string message)
    {
        if (!ok)
            MessageBox.Show(message, "错误！");
        return ok;
    }

    /// <summary>
    /// After failed checks, writes the error report through ERRDEALW and shows its line; nothing is
    /// computed or saved. Returns true when the inputs were refused.
    /// </summary>
    internal static bool Refused(bool ok, int keyid, TextBox result, TextBox brief)
    {
        if (ok)
            return false;
        Function2.Refuse(keyid, result);
        brief.Text = "";
        return true;
    }

    /// <summary>
    /// Names the report of this calculation (NMGA), lets draw write bar1.jpg and shows it.
    /// </summary>
    internal static void Start(int keyid, string name, PictureBox picture, Action draw)
    {
        StaticParameter.NMGA = Rallaren0.FMNMGA(keyid, 1, name);
        Function2.ShowPicture(picture, draw);
    }
}
