/*
 * Reads the inputs for an HPFL-strengthened eccentric column, validates them, draws the section
 * and runs either the 805 design routine or the 806 check routine, as picked by
 * StaticParameter.KEYID. The two modes share the common fields but place their own fields in the
 * same grid cells. The load handler shows only the set for the current KEYID. The click handler
 * validates the common fields, adds the current mode's own checks and passes only that mode's
 * specific values to its routine.
 */
using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for HPFL-strengthened eccentric columns: 805 designs the layer from N, M1 and M2
/// (Scscc805.SCSC805) and 806 checks Nu for a given e0 (Scscc806.SCSC806). Both draw the section
/// with SCSFIG.SFIG13.
/// </summary>
public class CALLAREL805 : Form
{
    private TextBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox12;
    private TextBox textBox13, textBox14, textBox15, textBox16, textBox17, textBox18;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4, comboBox5;
    private CheckBox checkBox1, checkBox2;
    private Button button1, ConvertToWord;
    private PictureBox pictureBox1;

    public CALLAREL805()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        textBox4 = CALLAREL701.NumberBox(this, "textBox4", "柱截面宽度 b (mm)", "400", 0, 0);
        textBox5 = CALLAREL701.NumberBox(this, "textBox5", "柱截面高度 h (mm)", "500", 0, 1);
        textBox6 = CALLAREL701.NumberBox(this, "textBox6", "纵筋合力点至近边距离 a=a' (mm)", "40", 0, 2);
        textBox7 = CALLAREL701.NumberBox(this, "textBox7", "倒角半径 r (mm)", "20", 0, 3);
        textBox8 = CALLAREL701.NumberBox(this, "textBox8", "柱计算长度 l0 (mm)", "4000", 0, 4);
        comboBox1 = CALLAREL701.ListBox(this, "comboBox1", "混凝土强度等级", CALLAREL701.Concretes, "C30", 0, 5);
        comboBox2 = CALLAREL701.ListBox(this, "comboBox2", "原纵筋强度等级 (MPa)", CALLAREL701.Steels, "335", 0, 6);
        textBox9 = CALLAREL701.NumberBox(this, "textBox9", "原纵筋截面积 As=A's (mm^2)", "1256.0", 0, 7, true);
        checkBox1 = CALLAREL701.Option(this, "checkBox1", "考虑柱自身挠曲二阶效应", true, 0, 8);
        checkBox2 = CALLAREL701.Option(this, "checkBox2", "抗震设计", false, 0, 9);
        comboBox3 = CALLAREL701.ListBox(this, "comboBox3", "网片钢筋强度等级 (MPa)", CALLAREL701.Steels, "300", 1, 0);
        comboBox4 = CALLAREL701.ListBox(this, "comboBox4", "网片横向钢筋直径 d (mm)", CALLAREL701.Diameters, "6", 1, 1);
        textBox10 = CALLAREL701.NumberBox(this, "textBox10", "网片钢筋间距 s_h (mm)", "100", 1, 2);
        textBox11 = CALLAREL701.NumberBox(this, "textBox11", "砂浆层厚度 t (mm)", "25", 1, 3);
        textBox12 = CALLAREL701.NumberBox(this, "textBox12", "加固前轴力标准值 N0k (kN)", "300.0", 1, 4, true);
        // 805 inputs
        textBox13 = CALLAREL701.NumberBox(this, "textBox13", "作用弯矩设计值 M2 (kN·m)", "400.0", 1, 5, true);
        textBox14 = CALLAREL701.NumberBox(this, "textBox14", "作用弯矩设计值 M1 (kN·m)", "300.0", 1, 6, true);
        textBox15 = CALLAREL701.NumberBox(this, "textBox15", "作用压力设计值 N (kN)", "800.0", 1, 7, true);
        comboBox5 = CALLAREL701.ListBox(this, "comboBox5", "建筑类别", new object[] { "A类建筑", "B类建筑", "C类建筑" }, "C类建筑", 1, 8);
        // 806 inputs, in the same cells
        textBox16 = CALLAREL701.NumberBox(this, "textBox16", "网片纵筋截面积 A'se (mm^2)", "452.0", 1, 5, true);
        textBox17 = CALLAREL701.NumberBox(this, "textBox17", "初始偏心距 e0 (mm)", "300.0", 1, 6, true);
        textBox18 = CALLAREL701.NumberBox(this, "textBox18", "柱端弯矩比 M1/M2", "0.80", 1, 7, true);
        // M1 and M1/M2 are negative when the column bends in double curvature.
        foreach (var signed in new[] { textBox14, textBox18 })
        {
            signed.KeyPress -= Function2.Textbox_KeyPressFloat;
            signed.KeyPress += Function2.Textbox_KeyPressFloatPoNe;
        }
        CALLAREL701.Frame(this, 10, "Z1", button1_Click, out textBox1, out textBox2, out textBox3, out pictureBox1, out button1, out ConvertToWord);
        Load += CALLAREL805_Load;
    }

    private void CALLAREL805_Load(object sender, EventArgs e)
    {
        var design = StaticParameter.KEYID == 805;
        // Both sets occupy cells 5 to 7 of column 1, so exactly one set may be visible. The
        // building class and seismic option are used only by 805, so they are hidden for 806 too.
        foreach (var input in new Control[] { textBox13, textBox14, textBox15, comboBox5, checkBox2 })
            CALLAREL701.Shown(input, design);
        foreach (var input in new Control[] { textBox16, textBox17, textBox18 })
            CALLAREL701.Shown(input, !design);
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        int b = int.Parse(textBox4.Text), h = int.Parse(textBox5.Text), a = int.Parse(textBox6.Text), r = int.Parse(textBox7.Text);
        int l0 = int.Parse(textBox8.Text), sh = int.Parse(textBox10.Text), t = int.Parse(textBox11.Text);
        double m2 = double.Parse(textBox13.Text), n = double.Parse(textBox15.Text), ratio = double.Parse(textBox18.Text);
        int seismic = checkBox2.Checked ? 1 : 0, labc = Function2.LABCvalue(comboBox5.Text);
        // 2 * a < h keeps a below h/2 without integer division: with h = 500, a = 249 passes and a
        // = 250 fails.
        var ok = CALLAREL701.Check(b >= 50, "输入的 b 不能小于允许值 50 mm！")
                 & CALLAREL701.Check(h >= 50, "输入的 h 不能小于允许值 50 mm！")
                 & CALLAREL701.Check(a > 0 && 2 * a < h, "纵筋合力点至近边距离 a 应大于 0 且小于 h/2！")
                 & CALLAREL701.Check(l0 > 0, "柱计算长度不能是 0 ！")
                 & CALLAREL701.Check(sh > 0, "网筋间距离不能是 0！")
                 & CALLAREL701.Check(t >= 20, "砂浆厚度t不小于20mm！");
        // For 805 a non-seismic run is accepted only when LABCvalue returns 3, so the other
        // building classes need the seismic box. For 806 the absolute value of M1/M2 must not
        // exceed 1, so -0.8 passes and 1.2 fails.
        if (keyid == 805)
            ok = ok & CALLAREL701.Check(m2 > 0, "作用弯矩设计值M2应大于零！")
                    & CALLAREL701.Check(n > 0, "作用压力设计值N应大于零！")
                    & CALLAREL701.Check(seismic == 1 || labc == 3, "A或B类建筑只能用于抗震设计！");
        else
            ok = ok & CALLAREL701.Check(Math.Abs(ratio) <= 1, "柱端弯矩比M1/M2应在-1与1之间！");
        if (CALLAREL701.Refused(ok, keyid, textBox2, textBox3))
            return;
        var name = textBox1.Text;
        int ic0 = Rallaren0.GTCOMBCO(comboBox1.Text), is0 = int.Parse(comboBox2.Text), iss = int.Parse(comboBox3.Text);
        int idg = Bgpdlgr.GTCOMBGD(comboBox4.Text), second = checkBox1.Checked ? 1 : 0;
        double as0 = double.Parse(textBox9.Text), n0 = double.Parse(textBox12.Text);
        CALLAREL701.Start(keyid, name, pictureBox1, () => SCSFIG.SFIG13(keyid, 4, b, h, h, b));
        // M1 is read only for 805, and A'se and e0 are read only for 806, each inside its own
        // call.
        if (keyid == 805)
            Scscc805.SCSC805(name, a, b, h, ic0, is0, iss, idg, seismic, second, r, sh, t, labc, l0, as0, n0, m2, double.Parse(textBox14.Text), n);
        else
            Scscc806.SCSC806(name, a, b, h, ic0, is0, iss, idg, second, r, sh, t, l0, as0, double.Parse(textBox16.Text), double.Parse(textBox17.Text), ratio, n0);
        Function2.ShowResult(textBox2, textBox3, ConvertToWord, keyid == 805 ? "HPFL偏压柱加固设计.OUT" : "HPFL偏压柱加固复核.OUT");
    }
}
