/*
 * Collects the section, material and strengthening inputs for one beam check, validates them,
 * draws the section preview and runs the calculation. It also supplies the static layout helpers
 * that the sibling dialogs build from. Frame, NumberBox and ListBox place controls on a fixed grid
 * and wire every input to Changed. Changed finds the result, brief and Word controls by the Names
 * that Frame gives them, so those Names must stay as they are. A calculation reads every input,
 * records the output name and member name in StaticParameter, stops at the first refused input,
 * and otherwise draws the preview, runs the routine and passes its output file to
 * Function2.ShowResult.
 */
using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for the bending check of a beam strengthened with bonded angles at its bottom corners
/// (KEYID 413). It runs Scsb413.SCSB413 and shows the result, the brief report and the section preview.
/// It also holds the frame, input-row and finish helpers that CALLAREL411, 414, 415 and 416 share.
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

    /// <summary>
    /// Reads every input, validates the values, then draws the preview and runs SCSB413; the order
    /// matters because the preview and the result must come from the same checked values.
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        var name = textBox1.Text;
        // The integer boxes only accept digits through their KeyPress filter, and an emptied box
        // is reset to "0" when it loses focus, which is what int.Parse relies on here.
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
        // The index maps into Angles, so JSS follows the Callarel305.WRGTLFPY order: the default
        // index 22 ("L75×8") gives jss 23.
        var jss = comboBox3.SelectedIndex + 1;
        // Grades are numbered from 1 in list order, so Q235 gives 1 and Q460 gives 5; kdp gives 1
        // or 2 for one or two rows of bars in the same way.
        var iqh = comboBox4.SelectedIndex + 1;
        var kdp = comboBox5.SelectedIndex + 1;
        var labc = Function2.LABCvalue(comboBox6.SelectedItem.ToString());
        var kdz = checkBox1.Checked ? 1 : 0;
        // NMGA and NMGJ are set before validation, so even a refused input replaces the name that
        // the Word button converts.
        StaticParameter.NMGA = Rallaren0.FMNMGA(keyid, 1, name);
        StaticParameter.NMGJ = name;

        var msg = "";
        // Only the first failing rule sets msg. For example, with the defaults h=500 and a=40,
        // 2a=80 is below h, so the second rule passes.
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
        if (Refused(msg, keyid, textBox2))
            return;

        // The preview is drawn before the calculation runs, so the picture already shows when
        // SCSB413 writes its output.
        SCSFIG.SFIGPC(413, ib, ih, ibf, ihf, ihf, ia, 0, (float)asb);
        Function2.ShowPicture(pictureBox1);

        Scsb413.SCSB413(keyid, name, ib, ih, ibf, ihf, ia, iab, ics, iss, jss, kdp, kdz, labc, iqh, aS, asb, aspb, xm0);
        // The file name is fixed for this KEYID; ShowResult also receives the Word button along
        // with the two result boxes.
        Function2.ShowResult(textBox2, textBox3, ConvertToWord, "粘角钢受弯梁复核.OUT");
    }

    /// <summary>
    /// Builds the parts every dialog of this group shares: the member name box at the top and, below
    /// the given number of input rows, 计算 (button1), 转换为Word, the result line (textBox2), the brief
    /// box (textBox3) and the preview. On load it takes the title from formtitle.
    /// </summary>
    internal static void Frame(Form form, string member, int rows, out TextBox name, out TextBox result, out TextBox brief,
        out PictureBox picture, out Button calculate, out Button word)
    {
        form.SuspendLayout();
        form.Font = new Font("Microsoft YaHei UI", 10F, FontStyle.Regular, GraphicsUnit.Point);
        form.Controls.Add(new Label { Text = "构件名称", Location = new Point(12, 15), Size = new Size(80, 21) });
        name = new TextBox { Name = "textBox1", Text = member, Location = new Point(95, 12), Size = new Size(180, 25) };
        name.KeyPress += Function2.Textbox_KeyPressFileName;
        name.Leave += Function2.FileNameTextBox_KeyLeave;
        // The button row sits below the last input row but never above 320. For example, 8 rows
        // give max(290, 320) = 320, and 13 rows give 440.
        var y = Math.Max(50 + 30 * rows, 320);
        calculate = new Button { Name = "button1", Text = "计算", Location = new Point(12, y), Size = new Size(90, 32) };
        // The local alias lets the Load handler below reach the Word button, because an out
        // parameter cannot be captured in a lambda.
        var button = word = new Button { Name = "ConvertToWord", Text = "转换为Word", Location = new Point(110, y), Size = new Size(120, 32), Enabled = false };
        // The path is read when the button is clicked, so it converts the output named by the most
        // recent NMGA.
        word.Click += (s, e) => Function2.texToDocx(StaticParameter.PATHL + StaticParameter.NMGA);
        result = new TextBox { Name = "textBox2", ReadOnly = true, Location = new Point(240, y + 4), Size = new Size(680, 25) };
        brief = new TextBox { Name = "textBox3", ReadOnly = true, Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Location = new Point(12, y + 40), Size = new Size(908, 230) };
        picture = new PictureBox { Name = "pictureBox1", BorderStyle = BorderStyle.FixedSingle, SizeMode = PictureBoxSizeMode.Zoom, Location = new Point(620, 12), Size = new Size(300, 300) };
        form.Controls.AddRange(new Control[] { name, calculate, word, result, brief, picture });
        // The client height leaves room for the 230-pixel brief box under the buttons; for
        // example, y=320 gives 605.
        form.ClientSize = new Size(935, y + 285);
        form.FormBorderStyle = FormBorderStyle.FixedDialog;
        form.MaximizeBox = false;
        form.StartPosition = FormStartPosition.CenterParent;
        // The title is read at load rather than at construction, so it reflects
        // StaticParameter.formtitle as set when the form is shown.
        form.Load += (s, e) =>
        {
            form.Text = StaticParameter.formtitle;
            StaticParameter.KFAIL = 0;
            button.Enabled = false;
        };
        form.ResumeLayout(false);
    }

    /// <summary>Any change of an input clears the result and disables 转换为Word until the next calculation.</summary>
    private static void Changed(Form form)
    {
        // The controls are looked up by the Names that Frame assigns, so Changed only works on
        // forms built by Frame.
        form.Controls["textBox2"].Text = "等待计算";
        form.Controls["textBox3"].Text = "";
        form.Controls["ConvertToWord"].Enabled = false;
    }

    /// <summary>Adds a label and a number box in column 0 or 1 of the given row (the label kept in Tag); integer boxes take digits only.</summary>
    internal static TextBox NumberBox(Form form, string caption, string value, int column, int row, bool integer)
    {
        // Column 1 shifts everything 308 pixels to the right. For example, column 1, row 4 puts
        // the label at (320, 168) and the box at (535, 165).
        var label = new Label { Text = caption, Location = new Point(12 + 308 * column, 48 + 30 * row), Size = new Size(210, 21) };
        var box = new TextBox { Text = value, Tag = label, Location = new Point(227 + 308 * column, 45 + 30 * row), Size = new Size(70, 25), TextAlign = HorizontalAlignment.Right };
        // The float filter is wrapped in an explicit delegate so that both branches of the
        // conditional have the same type.
        box.KeyPress += integer ? Function2.Textbox_KeyPressInt : new KeyPressEventHandler(Function2.Textbox_KeyPressFloat);
        box.Leave += (s, e) => { if (box.Text == "") box.Text = "0"; };
        // Text is set in the initializer before this handler is attached, so building the form
        // does not trigger Changed.
        box.TextChanged += (s, e) => Changed(form);
        form.Controls.Add(label);
        form.Controls.Add(box);
        return box;
    }

    /// <summary>Adds a label and a drop-down list in column 0 or 1 of the given row (the label kept in Tag).</summary>
    internal static ComboBox ListBox(Form form, string caption, object[] items, int selected, int column, int row)
    {
        var label = new Label { Text = caption, Location = new Point(12 + 308 * column, 48 + 30 * row), Size = new Size(150, 21) };
        var combo = new ComboBox { Tag = label, DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(167 + 308 * column, 45 + 30 * row), Size = new Size(130, 25) };
        combo.Items.AddRange(items);
        // The selection is made before SelectedIndexChanged is wired, so the initial choice does
        // not clear the result.
        combo.SelectedIndex = selected;
        combo.SelectedIndexChanged += (s, e) => Changed(form);
        form.Controls.Add(label);
        form.Controls.Add(combo);
        return combo;
    }

    /// <summary>Shows a bad input as the existing dialogs do; true when the calculation must stop.</summary>
    internal static bool Refused(string message, int keyid, TextBox result)
    {
        if (message == "")
            return false;
        // The message, KEYID and result box are handed to Function2.Refuse; the caller returns as
        // soon as this yields true.
        Function2.Refuse(message, keyid, result);
        return true;
    }

    /// <summary>
    /// Frame gets 8 rows, which places the buttons at y=320. The check box occupies column 1 just
    /// below row 7, where a row 8 control would be.
    /// </summary>
    private void InitializeComponent()
    {
        Frame(this, "L1", 8, out textBox1, out textBox2, out textBox3, out pictureBox1, out button1, out ConvertToWord);
        button1.Click += button1_Click;

        textBox4 = NumberBox(this, "梁截面宽度 b (mm)", "250", 0, 0, true);
        textBox5 = NumberBox(this, "梁截面高度 h (mm)", "500", 0, 1, true);
        textBox6 = NumberBox(this, "受压翼缘宽度 b'f (mm)", "250", 0, 2, true);
        textBox7 = NumberBox(this, "受压翼缘高度 h'f (mm)", "100", 0, 3, true);
        textBox8 = NumberBox(this, "受拉钢筋合力点距离 a (mm)", "40", 0, 4, true);
        textBox9 = NumberBox(this, "受压钢筋合力点距离 a' (mm)", "40", 0, 5, true);
        textBox10 = NumberBox(this, "受拉钢筋截面积 As (mm^2)", "942", 0, 6, false);
        textBox11 = NumberBox(this, "受压钢筋截面积 A's (mm^2)", "226", 0, 7, false);
        textBox12 = NumberBox(this, "梁顶受压角钢截面积 A'sp (mm^2)", "0", 1, 0, false);
        textBox13 = NumberBox(this, "加固前弯矩标准值 M0k (kN·m)", "0", 1, 1, false);
        comboBox1 = ListBox(this, "混凝土强度等级", new object[] { "C15", "C20", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60", "C65", "C70", "C75", "C80" }, 3, 1, 2);
        comboBox2 = ListBox(this, "钢筋强度等级 (MPa)", StaticParameter.CGJ, 3, 1, 3);
        comboBox3 = ListBox(this, "梁底每侧角钢型号", Angles, 22, 1, 4);
        comboBox4 = ListBox(this, "角钢牌号", new object[] { "Q235", "Q345", "Q390", "Q420", "Q460" }, 0, 1, 5);
        comboBox5 = ListBox(this, "受拉钢筋排数", new object[] { "1排", "2排" }, 0, 1, 6);
        comboBox6 = ListBox(this, "建筑类别", new object[] { "A类建筑", "B类建筑", "C类建筑" }, 2, 1, 7);
        checkBox1 = new CheckBox { Name = "checkBox1", Text = "抗震设计", Location = new Point(320, 285), Size = new Size(120, 24) };
        checkBox1.CheckedChanged += (s, e) => Changed(this);
        Controls.Add(checkBox1);

        Name = "CALLAREL405";
    }
}
