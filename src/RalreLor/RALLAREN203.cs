/*
 * Lays out the beam, stirrup, bent-bar, strap and shear inputs with the RALLAREN201 helpers. On
 * click it truncates the whole-number fields, checks them, draws the section and passes everything
 * to CALLAREL.Sdbbv203.RALLAREN0203. RALLAREN201.Finish then shows the result under its title.
 */
namespace RalreLor;

/// <summary>
/// Input form for the shear check of a simply supported beam end strengthened with bonded steel
/// straps (203, CALLAREL.Sdbbv203.RALLAREN0203). Layout and finishing as in RALLAREN201.
/// </summary>
public class RALLAREN203 : Form
{
    private TextBox textBox1, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox12,
        textBox13, textBox14, textBox15, textBox16, textBox17, textBox18, textBox19, textBox20, textBox21;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6;

    public RALLAREN203()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        textBox1 = RALLAREN201.NameBox(this);
        textBox4 = RALLAREN201.Box(this, "textBox4", "梁截面宽度 b (mm)", "300", 0, 1, true);
        textBox5 = RALLAREN201.Box(this, "textBox5", "梁截面高度 h (mm)", "800", 0, 2, true);
        textBox6 = RALLAREN201.Box(this, "textBox6", "受压翼缘高度 h'f (mm, 0无)", "0", 0, 3, true);
        textBox7 = RALLAREN201.Box(this, "textBox7", "受拉钢筋合力点距 as (mm)", "50", 0, 4, true);
        textBox8 = RALLAREN201.Box(this, "textBox8", "计算跨径 L (mm)", "10000", 0, 5, true);
        textBox9 = RALLAREN201.Box(this, "textBox9", "纵筋配筋率 ρ=As/(bh0)", "0.015", 0, 6, false);
        textBox10 = RALLAREN201.Box(this, "textBox10", "裂缝状态系数 ψcs", "1.0", 0, 7, false);
        comboBox1 = RALLAREN201.Combo(this, "comboBox1", "混凝土强度等级", RALLAREN201.Grades, "C30", 1, 0);
        comboBox2 = RALLAREN201.Combo(this, "comboBox2", "弯起钢筋等级 (MPa)", StaticParameter.CGJ, "400", 1, 1);
        comboBox3 = RALLAREN201.Combo(this, "comboBox3", "箍筋强度等级 (MPa)", StaticParameter.CGJ, "300", 1, 2);
        comboBox4 = RALLAREN201.Combo(this, "comboBox4", "钢板强度等级", RALLAREN201.Plates, "Q235", 1, 3);
        comboBox5 = RALLAREN201.Combo(this, "comboBox5", "结构重要性系数 γ0", RALLAREN201.Gammas, "1.0", 1, 4);
        comboBox6 = RALLAREN201.Combo(this, "comboBox6", "箍筋直径 (mm)", new[] { "6", "6.5", "8", "10", "12", "14", "16" }, "10", 1, 5);
        textBox11 = RALLAREN201.Box(this, "textBox11", "箍筋肢数 n", "2", 1, 6, true);
        textBox12 = RALLAREN201.Box(this, "textBox12", "箍筋间距 sv (mm)", "200", 1, 7, true);
        textBox13 = RALLAREN201.Box(this, "textBox13", "弯起钢筋角度 θs (°)", "45", 1, 8, true);
        textBox14 = RALLAREN201.Box(this, "textBox14", "弯起钢筋面积 Asb (mm²)", "0", 2, 0, false);
        textBox15 = RALLAREN201.Box(this, "textBox15", "钢板条带宽 wsp (mm)", "60", 2, 1, true);
        textBox16 = RALLAREN201.Box(this, "textBox16", "钢板条带厚 t (mm)", "6", 2, 2, true);
        textBox17 = RALLAREN201.Box(this, "textBox17", "钢板条带间距 ssp (mm)", "300", 2, 3, true);
        textBox18 = RALLAREN201.Box(this, "textBox18", "跨中弯矩 Md,l/2 (kN·m)", "600", 2, 4, false);
        textBox19 = RALLAREN201.Box(this, "textBox19", "支点剪力 Vd,0 (kN)", "400", 2, 5, false);
        textBox20 = RALLAREN201.Box(this, "textBox20", "跨中剪力 Vd,l/2 (kN)", "80", 2, 6, false);
        textBox21 = RALLAREN201.Box(this, "textBox21", "加固后恒载剪力 Vd2 (kN)", "100", 2, 7, false);
        RALLAREN201.Frame(this, 9, button1_Click);
        Load += (s, e) => Text = StaticParameter.formtitle;
    }

    private void button1_Click(object sender, EventArgs e)
    {
        int ib = (int)RALLAREN201.Num(textBox4), ih = (int)RALLAREN201.Num(textBox5), ia = (int)RALLAREN201.Num(textBox7),
            js = (int)RALLAREN201.Num(textBox12), jssp = (int)RALLAREN201.Num(textBox17), lh0 = (int)RALLAREN201.Num(textBox8);
        // The || chain stops at the first failed check, so only one message is raised at a time.
        // The span rule means that h=800 needs L above 1600.
        if (!RALLAREN201.Section(this, ib, ih, ia) || !RALLAREN201.Check(this, js == 0, "箍筋间距离不能是 0 ！")
            || !RALLAREN201.Check(this, jssp == 0, "钢板条带间距不能是 0 ！") || !RALLAREN201.Check(this, lh0 <= 2 * ih, "计算跨径L须大于2h ！"))
            return;
        var name = RALLAREN201.Start(textBox1);
        SCSFIG.SFIG13(203, 4, ib, ih, 0, ib);
        RALLAREN201.Picture(this);
        // The plate grade goes as its 1-based position in RALLAREN201.Plates. The bent-bar area
        // from textBox14 is passed after the span, not in screen order.
        CALLAREL.Sdbbv203.RALLAREN0203(name, ib, ih, (int)RALLAREN201.Num(textBox6), ia, Rallaren0.GTCOMBCO(comboBox1.Text),
            int.Parse(comboBox2.Text), int.Parse(comboBox3.Text), comboBox4.SelectedIndex + 1, (int)RALLAREN201.Num(textBox13),
            Bgpdlgr.GTCOMBGD(comboBox6.Text), (int)RALLAREN201.Num(textBox11), js, (int)RALLAREN201.Num(textBox15),
            (int)RALLAREN201.Num(textBox16), jssp, lh0, RALLAREN201.Num(textBox14), double.Parse(comboBox5.Text),
            RALLAREN201.Num(textBox10), RALLAREN201.Num(textBox9), RALLAREN201.Num(textBox18), RALLAREN201.Num(textBox19),
            RALLAREN201.Num(textBox20), RALLAREN201.Num(textBox21));
        RALLAREN201.Finish(this, "粘钢板梁受剪复核");
    }
}
