/*
 * Collects beam, tendon and load inputs and checks them all. It then draws the section, runs the
 * routine and shows the output file chosen by KEYID. The load handler adapts labels and defaults
 * to KEYID before the form appears. Its internal static members (parsing, error counting, the
 * layout helpers and AddCommon) are also used by RALLAREN402 through a using static import, so a
 * change to them reaches both forms.
 */
using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for items 401, 404, 405 and 406: a simply supported beam strengthened with external
/// tendons. It runs Scspcbm.SCSPCBM, which branches on KEYID, draws the section with
/// SCSFIG.SFIGPC, and shows the result line, the brief report and the picture. The two action
/// inputs are M_G and M_L for 401 and 404, M_s and V_s for 405, and M_k and V_k for 406; the crack
/// width inputs (c, C1, C3, d) are shown for 404 only.
/// </summary>
public class RALLAREN401 : Form
{
    private TextBox textBox1, textBox2, textBox3;
    private TextBox textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox12, textBox13;
    private TextBox textBox14, textBox15, textBox16, textBox17, textBox18, textBox19, textBox20, textBox21;
    private TextBox textBox22, textBox23, textBox24, textBox25, textBox26, textBox27;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6, comboBox7;
    private Label label1, label2;
    private GroupBox groupBox1, groupBox2, groupBox3, groupBox4;
    private PictureBox pictureBox1;
    private Button ConvertToWord;

    public RALLAREN401()
    {
        InitializeComponent();
    }

    private void RALLAREN401_Load(object sender, EventArgs e)
    {
        Text = StaticParameter.formtitle;
        StaticParameter.KFAIL = 0;
        var keyid = StaticParameter.KEYID;
        // The routine reads XM1 and XM2 as M_G and M_L for 401 and 404, as M_s and V_s for 405
        // and as M_k and V_k for 406.
        if (keyid == 405)
        {
            label1.Text = "短期效应组合弯矩 M_s (kN·m)";
            label2.Text = "短期效应组合剪力 V_s (kN)";
            textBox25.Text = "600.0";
            textBox26.Text = "300.0";
        }
        else if (keyid == 406)
        {
            label1.Text = "标准值组合弯矩 M_k (kN·m)";
            label2.Text = "标准值组合剪力 V_k (kN)";
            textBox25.Text = "600.0";
            textBox26.Text = "300.0";
        }
        else if (keyid == 404)
        {
            textBox25.Text = "300.0";
        }
        // The crack width group is hidden for every item but 404, yet its boxes are still read on
        // every click.
        groupBox4.Visible = keyid == 404;
        // These selections are made by item text, so each string must match an entry of its list
        // exactly.
        comboBox1.SelectedItem = "C40";
        comboBox2.SelectedItem = "400";
        comboBox3.SelectedItem = "钢绞线1860";
        comboBox4.SelectedIndex = 0;
        comboBox5.SelectedIndex = 0;
        comboBox6.SelectedIndex = 1;
        comboBox7.SelectedItem = "1.0";
    }

    /// <summary>The whole number in a box; an empty box counts as 0, which the input checks refuse.</summary>
    internal static int Int(TextBox box) => int.TryParse(box.Text, out var value) ? value : 0;

    /// <summary>
    /// Works as Int does, for decimals: text that does not parse in the current culture, such as an
    /// empty box, gives 0.
    /// </summary>
    internal static double Real(TextBox box) => double.TryParse(box.Text, out var value) ? value : 0;

    /// <summary>Concrete grades for Rallaren0.GTCOMBCO and longitudinal bar diameters (mm) that Rcmjpj1.FASGJ knows.</summary>
    internal static readonly object[] Concrete = { "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60", "C65", "C70", "C75", "C80" },
        Diameters = { "12", "14", "16", "18", "20", "22", "25", "28", "32", "36", "40" };

    /// <summary>Shows the message of a bad input with the caption "错误！"; 1 when the input is bad.</summary>
    internal static int Refused(bool bad, string message)
    {
        if (bad) MessageBox.Show(message, "错误！");
        return bad ? 1 : 0;
    }

    /// <summary>After an input error: the error report, its line in the result box, no Word export.</summary>
    internal static void Refuse(int keyid, TextBox line, Button word)
    {
        // The Word button is disabled on every refusal, even if it was enabled before.
        Function2.Refuse(keyid, line);
        word.Enabled = false;
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        var name = textBox1.Text;
        int ib = Int(textBox4), ih = Int(textBox5), ibf = Int(textBox6), ihf1 = Int(textBox7), ihf2 = Int(textBox8);
        int ia = Int(textBox9), iab = Int(textBox10), lh0 = Int(textBox13);
        double As = Real(textBox11), asb = Real(textBox12);
        int iap = Int(textBox15), iaa = Int(textBox16), l1 = Int(textBox19), lh = Int(textBox20);
        double ap = Real(textBox14), ck = Real(textBox17), cmu = Real(textBox18), ssp = Real(textBox21);
        int jc = Int(textBox22);
        double ci = Real(textBox23), c3 = Real(textBox24), dime = Real(textBox27);
        double xm1 = Real(textBox25), xm2 = Real(textBox26);
        var ic0 = Rallaren0.GTCOMBCO(comboBox1.SelectedItem.ToString());
        var is0 = int.Parse(comboBox2.SelectedItem.ToString());
        var iss = Scspcbm.GTCOMPCJ(comboBox3.SelectedItem.ToString());
        var gam0 = double.Parse(comboBox7.SelectedItem.ToString());
        // The member name and report name are stored before the checks, so they change even when
        // the input is refused. The Word button builds its path from NMGA.
        StaticParameter.NMGJ = name;
        StaticParameter.NMGA = Rallaren0.FMNMGA(keyid, 1, name);

        // Refused returns 1 or 0, and + evaluates every operand, so every bad input is reported
        // one after another and k counts them. For example, b = h = 40 shows two messages and
        // gives k = 2.
        var k = Refused(ib < 50, "输入的 b 不能小于允许值 50 mm！")
            + Refused(ih < 50, "输入的 h 不能小于允许值 50 mm！")
            + Refused(ibf < ib, "受压翼缘宽度 b'f 不能小于腹板宽度 b ！")
            + Refused(ihf1 <= 0 || ihf2 <= 0 || ihf1 >= ih || ihf2 >= ih, "翼缘厚度 h'f 应大于 0 且小于 h ！")
            + Refused(ia <= 0 || ia >= ih, "a_s 应大于 0 且小于 h ！")
            + Refused(lh0 <= 0 || l1 <= 0 || lh <= 0, "计算跨径 l0、转向点距离 L1 和 h1 都不能是 0 ！")
            + Refused(ap < 0.1, "体外预应力筋截面积 Ape 不能是 0 ！")
            + Refused(ssp <= 0.5 || ssp > 0.8, "张拉控制应力比 σcon/fpk 应大于 0.5 且不大于 0.8 ！")
            + Refused(keyid == 404 && (jc <= 0 || ci <= 0 || c3 <= 0 || dime <= 0), "c、C1、C3 和 d 都应大于 0 ！");
        if (k > 0)
        {
            Refuse(keyid, textBox2, ConvertToWord);
            return;
        }

        // The picture is drawn before the routine runs, and A'_s goes in as a float.
        Function2.ShowPicture(pictureBox1, () => SCSFIG.SFIGPC(keyid, ib, ih, ibf, ihf1, ihf2, ia, iap, (float)asb));

        // The three list positions are passed in the order ψ, ζ, then the relaxation method, which
        // is not the order of the list numbers.
        Scspcbm.SCSPCBM(keyid, name, ib, ih, ibf, ihf1, ihf2, ia, iaa, iab, iap, ic0, is0, iss, jc,
            comboBox5.SelectedIndex, comboBox6.SelectedIndex, comboBox4.SelectedIndex, l1, lh, lh0,
            As, asb, ap, ck, cmu, gam0, ssp, xm1, xm2, ci, c3, dime);
        // 401 has no case of its own and takes the last file name.
        Function2.ShowResult(textBox2, textBox3, ConvertToWord,
            keyid == 404 ? "PC梁裂缝宽度计算.OUT" : keyid == 405 ? "体外PC梁斜裂验算.OUT" : keyid == 406 ? "PC梁主压主拉应力.OUT" : "体外PC受弯承载力.OUT");
    }

    /// <summary>Adds a label and a number box in row and column of a group; real boxes take a decimal point.</summary>
    internal static TextBox Box(GroupBox group, string name, string text, string value, int row, int col, bool real, out Label label)
    {
        // Rows are 28 px apart and columns 300 px apart. The label starts at x = 8 and the box
        // ends at 215 + 75 = 290, so column 1 runs from 308 to 590.
        label = new Label { Text = text, AutoSize = true, Location = new Point(8 + 300 * col, 27 + 28 * row) };
        var box = new TextBox { Name = name, Text = value, Location = new Point(215 + 300 * col, 24 + 28 * row), Size = new Size(75, 23), TextAlign = HorizontalAlignment.Right };
        box.KeyPress += real ? Function2.Textbox_KeyPressFloat : Function2.Textbox_KeyPressInt;
        group.Controls.Add(label);
        group.Controls.Add(box);
        return box;
    }

    internal static TextBox Box(GroupBox group, string name, string text, string value, int row, int col, bool real) =>
        Box(group, name, text, value, row, col, real, out _);

    /// <summary>Adds a label and a drop-down list in row and column of a group.</summary>
    internal static ComboBox Combo(GroupBox group, string name, string text, object[] items, int row, int col)
    {
        group.Controls.Add(new Label { Text = text, AutoSize = true, Location = new Point(8 + 300 * col, 27 + 28 * row) });
        // The list starts at x = 190 and is 100 wide, so it ends at 290 as a Box does, and inputs
        // line up in both kinds of row.
        var combo = new ComboBox { Name = name, DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(190 + 300 * col, 24 + 28 * row), Size = new Size(100, 23) };
        combo.Items.AddRange(items);
        group.Controls.Add(combo);
        return combo;
    }

    /// <summary>
    /// Adds what every dialog of these items has: the member name box, the picture, 计算 (button1)
    /// and 转换为Word, the result line and the brief box below the inputs that end at y; then sizes
    /// the window to show them all.
    /// </summary>
    internal static void AddCommon(Form form, string member, int y, EventHandler calculate,
        out TextBox name, out PictureBox picture, out Button word, out TextBox line, out TextBox brief)
    {
        form.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
        var label = new Label { Text = "构件名称", AutoSize = true, Location = new Point(18, 18) };
        name = new TextBox { Name = "textBox1", Text = member, Location = new Point(90, 15), Size = new Size(150, 23) };
        name.KeyPress += Function2.Textbox_KeyPressFileName;
        name.Leave += Function2.FileNameTextBox_KeyLeave;
        picture = new PictureBox { Location = new Point(650, 15), Size = new Size(300, 300), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
        var button = new Button { Name = "button1", Text = "计算", Location = new Point(650, 330), Size = new Size(140, 40) };
        button.Click += calculate;
        word = new Button { Name = "ConvertToWord", Text = "转换为Word", Location = new Point(810, 330), Size = new Size(140, 40), Enabled = false };
        // The path is read at click time, so it uses the NMGA stored by the latest click of 计算.
        word.Click += (s, e) => Function2.texToDocx(StaticParameter.PATHL + StaticParameter.NMGA);
        // y is the bottom of the lowest input group. The result line sits 8 px below it and the
        // brief box 38 px below it.
        line = new TextBox { Name = "textBox2", ReadOnly = true, Location = new Point(10, y + 8), Size = new Size(960, 23) };
        brief = new TextBox { Name = "textBox3", ReadOnly = true, Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Location = new Point(10, y + 38), Size = new Size(960, 150) };
        form.Controls.AddRange(new Control[] { label, name, picture, button, word, line, brief });
        // The brief box ends at y + 188, so the window adds a 10 px margin. For 401, y = 552 gives
        // a client height of 750.
        form.ClientSize = new Size(980, y + 198);
        form.FormBorderStyle = FormBorderStyle.FixedDialog;
        form.MaximizeBox = false;
        form.StartPosition = FormStartPosition.CenterParent;
    }

    private void InitializeComponent()
    {
        AddCommon(this, "L1", 552, button1_Click, out textBox1, out pictureBox1, out ConvertToWord, out textBox2, out textBox3);
        groupBox1 = new GroupBox { Text = "原构件信息", Location = new Point(10, 50), Size = new Size(610, 220) };
        groupBox2 = new GroupBox { Text = "体外预应力加固信息", Location = new Point(10, 275), Size = new Size(610, 192) };
        groupBox3 = new GroupBox { Text = "荷载信息", Location = new Point(10, 472), Size = new Size(610, 80) };
        groupBox4 = new GroupBox { Text = "裂缝宽度计算参数", Location = new Point(630, 380), Size = new Size(340, 136) };

        textBox4 = Box(groupBox1, "textBox4", "腹板宽度 b (mm)", "400", 0, 0, false);
        textBox5 = Box(groupBox1, "textBox5", "截面高度 h (mm)", "1300", 1, 0, false);
        textBox6 = Box(groupBox1, "textBox6", "受压翼缘宽度 b'f (mm)", "1600", 2, 0, false);
        textBox7 = Box(groupBox1, "textBox7", "翼缘端部厚度 h'f1 (mm)", "150", 3, 0, false);
        textBox8 = Box(groupBox1, "textBox8", "翼缘根部厚度 h'f2 (mm)", "200", 4, 0, false);
        textBox13 = Box(groupBox1, "textBox13", "计算跨径 l0 (mm)", "20000", 5, 0, false);
        textBox9 = Box(groupBox1, "textBox9", "受拉钢筋合力点至底边 a_s (mm)", "60", 0, 1, false);
        textBox10 = Box(groupBox1, "textBox10", "受压钢筋合力点至顶边 a'_s (mm)", "50", 1, 1, false);
        textBox11 = Box(groupBox1, "textBox11", "受拉钢筋截面积 A_s (mm²)", "4000.0", 2, 1, true);
        textBox12 = Box(groupBox1, "textBox12", "受压钢筋截面积 A'_s (mm²)", "1000.0", 3, 1, true);
        comboBox1 = Combo(groupBox1, "comboBox1", "混凝土强度等级", Concrete, 4, 1);
        comboBox2 = Combo(groupBox1, "comboBox2", "钢筋强度等级 (MPa)", StaticParameter.CGJ, 5, 1);

        comboBox3 = Combo(groupBox2, "comboBox3", "体外预应力筋种类", new object[] { "钢丝1470", "钢丝1570", "钢丝1860", "钢绞线1570", "钢绞线1720", "钢绞线1860", "钢绞线1960" }, 0, 0);
        textBox14 = Box(groupBox2, "textBox14", "体外预应力筋截面积 A_pe (mm²)", "1400.0", 1, 0, true);
        textBox15 = Box(groupBox2, "textBox15", "预应力筋重心至梁底 a_p (mm)", "100", 2, 0, false);
        textBox16 = Box(groupBox2, "textBox16", "锚具变形和钢筋回缩值 a (mm)", "6", 3, 0, false);
        textBox21 = Box(groupBox2, "textBox21", "张拉控制应力比 σcon/fpk", "0.65", 4, 0, true);
        comboBox4 = Combo(groupBox2, "comboBox4", "松弛损失计算方法", new object[] { "JTG方法", "JGJ92-2016" }, 5, 0);
        textBox17 = Box(groupBox2, "textBox17", "管道偏差摩擦系数 k (1/m)", "0.0015", 0, 1, true);
        textBox18 = Box(groupBox2, "textBox18", "转向处摩擦系数 μ", "0.25", 1, 1, true);
        textBox19 = Box(groupBox2, "textBox19", "转向点至张拉端水平距离 L1 (mm)", "5000", 2, 1, false);
        textBox20 = Box(groupBox2, "textBox20", "转向点至张拉端竖向距离 h1 (mm)", "500", 3, 1, false);
        comboBox5 = Combo(groupBox2, "comboBox5", "张拉方式 (ψ)", new object[] { "一次张拉", "超张拉" }, 4, 1);
        comboBox6 = Combo(groupBox2, "comboBox6", "预应力筋松弛 (ζ)", new object[] { "普通松弛", "低松弛" }, 5, 1);

        comboBox7 = Combo(groupBox3, "comboBox7", "结构重要性系数 γ0", new object[] { "0.9", "1.0", "1.1" }, 0, 0);
        textBox25 = Box(groupBox3, "textBox25", "跨中恒载弯矩 M_G (kN·m)", "100.0", 1, 0, true, out label1);
        textBox26 = Box(groupBox3, "textBox26", "跨中活载弯矩 M_L (kN·m)", "600.0", 1, 1, true, out label2);

        textBox22 = Box(groupBox4, "textBox22", "最外排受拉钢筋保护层 c (mm)", "30", 0, 0, false);
        textBox23 = Box(groupBox4, "textBox23", "钢筋表面形状系数 C1", "1.0", 1, 0, true);
        textBox24 = Box(groupBox4, "textBox24", "受力性质系数 C3", "1.0", 2, 0, true);
        textBox27 = Box(groupBox4, "textBox27", "等效受拉钢筋直径 d (mm)", "25.0", 3, 0, true);

        Controls.AddRange(new Control[] { groupBox1, groupBox2, groupBox3, groupBox4 });
        Name = "RALLAREN401";
        Load += RALLAREN401_Load;
    }
}
