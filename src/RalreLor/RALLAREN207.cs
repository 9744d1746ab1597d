/*
 * Gathers the top and bottom bars and plates of an eccentrically tensioned member, together with
 * its two load stages, and validates them. It then draws the section, runs Sdbc0207.SDBC0207 and
 * finishes through RALLAREN201.
 */
namespace RalreLor;

/// <summary>
/// Input form for the bonded-steel-plate check of a member in eccentric tension (207,
/// Sdbc0207.SDBC0207): bars and plates on the less-tensioned (top) and more-tensioned (bottom)
/// sides, first-stage and design tension and moment. Layout and finishing as in RALLAREN201.
/// </summary>
public class RALLAREN207 : Form
{
    private TextBox textBox1, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10,
        textBox11, textBox12, textBox13, textBox14, textBox15, textBox16, textBox17;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4;

    public RALLAREN207()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        textBox1 = RALLAREN201.NameBox(this);
        textBox4 = RALLAREN201.Box(this, "textBox4", "截面宽度 b (mm)", "400", 0, 1, true);
        textBox5 = RALLAREN201.Box(this, "textBox5", "截面高度 h (mm)", "600", 0, 2, true);
        textBox6 = RALLAREN201.Box(this, "textBox6", "上侧钢筋距边 at (mm)", "40", 0, 3, true);
        textBox7 = RALLAREN201.Box(this, "textBox7", "下侧钢筋距边 ab (mm)", "40", 0, 4, true);
        textBox8 = RALLAREN201.Box(this, "textBox8", "上侧(受拉小)钢筋 At (mm²)", "1000", 0, 5, false);
        textBox9 = RALLAREN201.Box(this, "textBox9", "下侧(受拉大)钢筋 Ab (mm²)", "1500", 0, 6, false);
        comboBox1 = RALLAREN201.Combo(this, "comboBox1", "混凝土强度等级", RALLAREN201.Grades, "C30", 1, 0);
        comboBox2 = RALLAREN201.Combo(this, "comboBox2", "钢筋强度等级 (MPa)", StaticParameter.CGJ, "400", 1, 1);
        comboBox3 = RALLAREN201.Combo(this, "comboBox3", "钢板强度等级", RALLAREN201.Plates, "Q235", 1, 2);
        comboBox4 = RALLAREN201.Combo(this, "comboBox4", "结构重要性系数 γ0", RALLAREN201.Gammas, "1.0", 1, 3);
        textBox10 = RALLAREN201.Box(this, "textBox10", "上侧钢板厚 Tt (mm)", "10", 1, 4, true);
        textBox11 = RALLAREN201.Box(this, "textBox11", "上侧钢板宽 Bt (mm)", "300", 1, 5, true);
        textBox12 = RALLAREN201.Box(this, "textBox12", "下侧钢板厚 Tb (mm)", "10", 1, 6, true);
        textBox13 = RALLAREN201.Box(this, "textBox13", "下侧钢板宽 Bb (mm)", "300", 1, 7, true);
        textBox14 = RALLAREN201.Box(this, "textBox14", "第一阶段轴向拉力 Nd1 (kN)", "200", 2, 0, false);
        textBox15 = RALLAREN201.Box(this, "textBox15", "第一阶段弯矩 Md1 (kN·m)", "50", 2, 1, false);
        textBox16 = RALLAREN201.Box(this, "textBox16", "轴向拉力设计值 Nd2 (kN)", "400", 2, 2, false);
        textBox17 = RALLAREN201.Box(this, "textBox17", "弯矩设计值 Md2 (kN·m)", "200", 2, 3, false);
        RALLAREN201.Frame(this, 8, button1_Click);
        Load += (s, e) => Text = StaticParameter.formtitle;
    }

    private void button1_Click(object sender, EventArgs e)
    {
        // The casts keep only the integer part of each entered distance.
        int ib = (int)RALLAREN201.Num(textBox4), ih = (int)RALLAREN201.Num(textBox5), iat = (int)RALLAREN201.Num(textBox6),
            iab = (int)RALLAREN201.Num(textBox7);
        double at = RALLAREN201.Num(textBox8), zd1 = RALLAREN201.Num(textBox14), zd2 = RALLAREN201.Num(textBox16);
        // Nd1 and Nd2 are divisors of the eccentricities and At of the area ratios.
        if (!RALLAREN201.Section(this, ib, ih, iat + iab) || !RALLAREN201.Check(this, at < 0.1, "上侧钢筋截面积At不能是0 ！")
            || !RALLAREN201.Check(this, zd1 <= 0 || zd2 <= 0, "轴向拉力Nd1、Nd2须大于0 ！"))
            return;
        var name = RALLAREN201.Start(textBox1);
        Bputfig1.BPUTFIG(207, 4, ib, ih);
        RALLAREN201.Picture(this);
        // The bottom distance iab goes before the top iat, and both thicknesses come before both
        // widths, so the argument order does not follow the screen.
        Sdbc0207.SDBC0207(name, iab, iat, ib, ih, Rallaren0.GTCOMBCO(comboBox1.Text), int.Parse(comboBox2.Text), comboBox3.SelectedIndex + 1,
            (int)RALLAREN201.Num(textBox10), (int)RALLAREN201.Num(textBox12), (int)RALLAREN201.Num(textBox11), (int)RALLAREN201.Num(textBox13),
            double.Parse(comboBox4.Text), at, RALLAREN201.Num(textBox9), zd1, zd2, RALLAREN201.Num(textBox15), RALLAREN201.Num(textBox17));
        RALLAREN201.Finish(this, "粘钢板偏拉柱复核");
    }
}
