/*
 * Collects the column geometry, bars, the two plate sizes and the loads, and checks them. It then
 * draws the section with Bputfig1.BPUTFIG, runs Sdbc0204.SDBC0204 and finishes through RALLAREN201
 * as the other bonded-plate forms do.
 */
namespace RalreLor;

/// <summary>
/// Input form for the bonded-steel-plate check of a rectangular column in eccentric compression
/// (204, Sdbc0204.SDBC0204): plates on the more compressed side (T_t × B_t) and on the other side
/// (T_b × B_b). Layout and finishing as in RALLAREN201.
/// </summary>
public class RALLAREN204 : Form
{
    private TextBox textBox1, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10,
        textBox11, textBox12, textBox13, textBox14, textBox15, textBox16, textBox17;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4;

    public RALLAREN204()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        textBox1 = RALLAREN201.NameBox(this);
        textBox4 = RALLAREN201.Box(this, "textBox4", "柱截面宽度 b (mm)", "400", 0, 1, true);
        textBox5 = RALLAREN201.Box(this, "textBox5", "柱截面高度 h (mm)", "600", 0, 2, true);
        textBox6 = RALLAREN201.Box(this, "textBox6", "受拉(压小)钢筋距边 as (mm)", "40", 0, 3, true);
        textBox7 = RALLAREN201.Box(this, "textBox7", "受压钢筋距边 a's (mm)", "40", 0, 4, true);
        textBox8 = RALLAREN201.Box(this, "textBox8", "柱计算长度 l0 (mm)", "4000", 0, 5, true);
        textBox9 = RALLAREN201.Box(this, "textBox9", "受拉(压小)钢筋面积 As (mm²)", "1500", 0, 6, false);
        textBox10 = RALLAREN201.Box(this, "textBox10", "受压钢筋截面积 A's (mm²)", "1500", 0, 7, false);
        comboBox1 = RALLAREN201.Combo(this, "comboBox1", "混凝土强度等级", RALLAREN201.Grades, "C30", 1, 0);
        comboBox2 = RALLAREN201.Combo(this, "comboBox2", "钢筋强度等级 (MPa)", StaticParameter.CGJ, "400", 1, 1);
        comboBox3 = RALLAREN201.Combo(this, "comboBox3", "钢板强度等级", RALLAREN201.Plates, "Q235", 1, 2);
        comboBox4 = RALLAREN201.Combo(this, "comboBox4", "结构重要性系数 γ0", RALLAREN201.Gammas, "1.0", 1, 3);
        textBox11 = RALLAREN201.Box(this, "textBox11", "受压边钢板厚 Tt (mm)", "10", 1, 4, true);
        textBox12 = RALLAREN201.Box(this, "textBox12", "受压边钢板宽 Bt (mm)", "300", 1, 5, true);
        textBox13 = RALLAREN201.Box(this, "textBox13", "受拉(压小)边钢板厚 Tb (mm)", "10", 1, 6, true);
        textBox14 = RALLAREN201.Box(this, "textBox14", "受拉(压小)边钢板宽 Bb (mm)", "300", 1, 7, true);
        textBox15 = RALLAREN201.Box(this, "textBox15", "加固前弯矩设计值 Md1 (kN·m)", "100", 2, 0, false);
        textBox16 = RALLAREN201.Box(this, "textBox16", "轴心压力设计值 Nd (kN)", "1200", 2, 1, false);
        textBox17 = RALLAREN201.Box(this, "textBox17", "弯矩设计值 Md (kN·m)", "600", 2, 2, false);
        RALLAREN201.Frame(this, 8, button1_Click);
        Load += (s, e) => Text = StaticParameter.formtitle;
    }

    private void button1_Click(object sender, EventArgs e)
    {
        // The casts drop any fraction, so 40.8 becomes 40.
        int ib = (int)RALLAREN201.Num(textBox4), ih = (int)RALLAREN201.Num(textBox5), ia = (int)RALLAREN201.Num(textBox6),
            iab = (int)RALLAREN201.Num(textBox7), lh0 = (int)RALLAREN201.Num(textBox8);
        double zd2 = RALLAREN201.Num(textBox16);
        // Section receives as + a's together, so the combined bar distances are tested against the
        // section at once. Both Nd and Md must be positive.
        if (!RALLAREN201.Section(this, ib, ih, ia + iab) || !RALLAREN201.Check(this, lh0 <= 0, "柱计算长度l0不能是0 ！")
            || !RALLAREN201.Check(this, zd2 <= 0 || RALLAREN201.Num(textBox17) <= 0, "偏心受压构件的轴心压力Nd和弯矩Md须大于0 ！"))
            return;
        var name = RALLAREN201.Start(textBox1);
        Bputfig1.BPUTFIG(204, 4, ib, ih);
        RALLAREN201.Picture(this);
        // The two thicknesses Tt and Tb are passed before the two widths Bt and Bb, unlike their
        // order on screen.
        Sdbc0204.SDBC0204(name, ia, iab, ib, ih, Rallaren0.GTCOMBCO(comboBox1.Text), int.Parse(comboBox2.Text), comboBox3.SelectedIndex + 1,
            (int)RALLAREN201.Num(textBox11), (int)RALLAREN201.Num(textBox13), (int)RALLAREN201.Num(textBox12), (int)RALLAREN201.Num(textBox14),
            lh0, double.Parse(comboBox4.Text), RALLAREN201.Num(textBox9), RALLAREN201.Num(textBox10), RALLAREN201.Num(textBox15), zd2, RALLAREN201.Num(textBox17));
        RALLAREN201.Finish(this, "粘钢板偏压柱复核");
    }
}
