/*
 * Reads the web, flange, tendon, duct, plate and top-layer data of a prestressed beam plus its
 * three moments, and checks some of them. It then draws the strengthened section with
 * CALLAREL.Sdbpc28.FIGIO. Finally it runs CALLAREL.Sdbb208.SDBB208, which receives 208 as its
 * first argument.
 */
namespace RalreLor;

/// <summary>
/// Input form for the prestressed beam raised with a new top layer and strengthened with a soffit
/// plate (208, CALLAREL.Sdbb208.SDBB208). The moments are the stage loads M_G1, M_G2 and the live
/// load M_q; the routine combines them into Md. Layout and finishing as in RALLAREN201.
/// </summary>
public class RALLAREN208 : Form
{
    private TextBox textBox1, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox12,
        textBox13, textBox14, textBox15, textBox16, textBox17, textBox18, textBox19, textBox20, textBox21, textBox22;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6;

    /// <summary>Prestressing steels that Spcb30a.WRTPCSTL knows; Scspcbm.GTCOMHPCJ converts them.</summary>
    private static readonly string[] Tendons = { "钢丝1470", "钢丝1570", "钢丝1860", "钢绞线1570", "钢绞线1720", "钢绞线1860", "钢绞线1960" };

    public RALLAREN208()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        textBox1 = RALLAREN201.NameBox(this);
        textBox4 = RALLAREN201.Box(this, "textBox4", "腹板宽度 b (mm)", "200", 0, 1, true);
        textBox5 = RALLAREN201.Box(this, "textBox5", "原梁高度 h (mm)", "1000", 0, 2, true);
        textBox6 = RALLAREN201.Box(this, "textBox6", "受拉(下)翼缘宽 bf (mm)", "400", 0, 3, true);
        textBox7 = RALLAREN201.Box(this, "textBox7", "受拉(下)翼缘高 hf (mm)", "200", 0, 4, true);
        textBox8 = RALLAREN201.Box(this, "textBox8", "受压(上)翼缘宽 b'f (mm)", "1000", 0, 5, true);
        textBox9 = RALLAREN201.Box(this, "textBox9", "受压(上)翼缘高 h'f (mm)", "150", 0, 6, true);
        textBox10 = RALLAREN201.Box(this, "textBox10", "普通钢筋合力点距 as (mm)", "50", 0, 7, true);
        textBox11 = RALLAREN201.Box(this, "textBox11", "预应力筋合力点距 ap (mm)", "120", 0, 8, true);
        textBox12 = RALLAREN201.Box(this, "textBox12", "预应力孔道数 m", "2", 1, 0, true);
        textBox13 = RALLAREN201.Box(this, "textBox13", "孔道直径 D (mm)", "60", 1, 1, false);
        textBox14 = RALLAREN201.Box(this, "textBox14", "梁底钢板宽 bt (mm)", "300", 1, 2, true);
        textBox15 = RALLAREN201.Box(this, "textBox15", "梁底钢板厚 t (mm)", "8", 1, 3, false);
        textBox16 = RALLAREN201.Box(this, "textBox16", "梁顶加高层厚 h'c (mm)", "100", 1, 4, true);
        comboBox1 = RALLAREN201.Combo(this, "comboBox1", "原梁混凝土等级", RALLAREN201.Grades, "C40", 1, 5);
        comboBox2 = RALLAREN201.Combo(this, "comboBox2", "加高层混凝土等级", RALLAREN201.Grades, "C40", 1, 6);
        comboBox3 = RALLAREN201.Combo(this, "comboBox3", "普通钢筋等级 (MPa)", StaticParameter.CGJ, "400", 1, 7);
        comboBox4 = RALLAREN201.Combo(this, "comboBox4", "预应力钢筋", Tendons, "钢绞线1860", 1, 8);
        comboBox5 = RALLAREN201.Combo(this, "comboBox5", "钢板强度等级", RALLAREN201.Plates, "Q235", 2, 0);
        comboBox6 = RALLAREN201.Combo(this, "comboBox6", "结构重要性系数 γ0", RALLAREN201.Gammas, "1.0", 2, 1);
        textBox17 = RALLAREN201.Box(this, "textBox17", "预应力钢筋面积 Ap (mm²)", "1400", 2, 2, false);
        textBox18 = RALLAREN201.Box(this, "textBox18", "普通钢筋面积 As (mm²)", "600", 2, 3, false);
        textBox19 = RALLAREN201.Box(this, "textBox19", "有效预应力 σpe (MPa)", "1100", 2, 4, false);
        textBox20 = RALLAREN201.Box(this, "textBox20", "加固前恒载弯矩 MG1 (kN·m)", "800", 2, 5, false);
        textBox21 = RALLAREN201.Box(this, "textBox21", "二期恒载弯矩 MG2 (kN·m)", "200", 2, 6, false);
        textBox22 = RALLAREN201.Box(this, "textBox22", "活载弯矩 Mq (kN·m)", "300", 2, 7, false);
        RALLAREN201.Frame(this, 9, button1_Click);
        Load += (s, e) => Text = StaticParameter.formtitle;
    }

    private void button1_Click(object sender, EventArgs e)
    {
        int ib = (int)RALLAREN201.Num(textBox4), ih = (int)RALLAREN201.Num(textBox5), ibf = (int)RALLAREN201.Num(textBox6),
            ihf = (int)RALLAREN201.Num(textBox7), ibfb = (int)RALLAREN201.Num(textBox8), ihfb = (int)RALLAREN201.Num(textBox9),
            ks = (int)RALLAREN201.Num(textBox12), ibt = (int)RALLAREN201.Num(textBox14), ihcb = (int)RALLAREN201.Num(textBox16);
        double ap = RALLAREN201.Num(textBox17);
        // The cover passed to Section is the tendon distance ap from textBox11, not the bar
        // distance as. Ap must be at least 0.1 mm², and the soffit plate needs a positive width
        // and thickness.
        if (!RALLAREN201.Section(this, ib, ih, RALLAREN201.Num(textBox11)) || !RALLAREN201.Check(this, ap < 0.1, "预应力钢筋截面积Ap不能是0 ！")
            || !RALLAREN201.Check(this, ibt <= 0 || RALLAREN201.Num(textBox15) <= 0, "梁底钢板宽bt和厚t须大于0 ！"))
            return;
        var name = RALLAREN201.Start(textBox1);
        // The duct count ks and the added top-layer height ihcb feed the drawing as well as the
        // calculation.
        CALLAREL.Sdbpc28.FIGIO(0, ks, ib, ih, ihcb, ibt, ibf, ihf, ibfb, ihfb, 0f);
        RALLAREN201.Picture(this);
        // Duct diameter and plate thickness stay doubles, while the other sizes are truncated to
        // int. Scspcbm.GTCOMHPCJ converts the tendon text.
        CALLAREL.Sdbb208.SDBB208(208, name, ib, ih, ibf, ihf, ibfb, ihfb, (int)RALLAREN201.Num(textBox10), (int)RALLAREN201.Num(textBox11),
            ks, RALLAREN201.Num(textBox13), ibt, ihcb, RALLAREN201.Num(textBox15), Rallaren0.GTCOMBCO(comboBox1.Text),
            Rallaren0.GTCOMBCO(comboBox2.Text), int.Parse(comboBox3.Text), Scspcbm.GTCOMHPCJ(comboBox4.Text), comboBox5.SelectedIndex + 1,
            ap, RALLAREN201.Num(textBox18), double.Parse(comboBox6.Text), RALLAREN201.Num(textBox19), RALLAREN201.Num(textBox20),
            RALLAREN201.Num(textBox21), RALLAREN201.Num(textBox22));
        RALLAREN201.Finish(this, "PC梁增高粘钢复核");
    }
}
