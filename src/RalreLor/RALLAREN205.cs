/*
 * Serves both the design and the check of a plated tension member. The shared KEYID decides
 * whether Asp is shown and required, which picture is drawn and which title the result gets.
 */
namespace RalreLor;

/// <summary>
/// Input form for the axial-tension member strengthened with bonded steel plates: design (205)
/// and check (206), both by CALLAREL.Rallaren205.RALLAREN2056. KEYID selects the mode; the plate
/// area Asp is an input only for 206. Layout and finishing as in RALLAREN201.
/// </summary>
public class RALLAREN205 : Form
{
    private TextBox textBox1, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9;
    private ComboBox comboBox2, comboBox3, comboBox4;

    public RALLAREN205()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        textBox1 = RALLAREN201.NameBox(this);
        textBox4 = RALLAREN201.Box(this, "textBox4", "截面宽度 b (mm)", "300", 0, 1, true);
        textBox5 = RALLAREN201.Box(this, "textBox5", "截面高度 h (mm)", "300", 0, 2, true);
        textBox6 = RALLAREN201.Box(this, "textBox6", "纵向钢筋截面积 As (mm²)", "1200", 0, 3, false);
        comboBox2 = RALLAREN201.Combo(this, "comboBox2", "钢筋强度等级 (MPa)", StaticParameter.CGJ, "400", 1, 0);
        comboBox3 = RALLAREN201.Combo(this, "comboBox3", "钢板强度等级", RALLAREN201.Plates, "Q235", 1, 1);
        comboBox4 = RALLAREN201.Combo(this, "comboBox4", "结构重要性系数 γ0", RALLAREN201.Gammas, "1.0", 1, 2);
        textBox7 = RALLAREN201.Box(this, "textBox7", "钢板截面积 Asp (mm²)", "1000", 1, 3, false);
        textBox8 = RALLAREN201.Box(this, "textBox8", "粘钢前轴向拉力 Nd1 (kN)", "150", 2, 0, false);
        textBox9 = RALLAREN201.Box(this, "textBox9", "轴向拉力设计值 Nd2 (kN)", "600", 2, 1, false);
        RALLAREN201.Frame(this, 4, button1_Click);
        Load += (s, e) =>
        {
            Text = StaticParameter.formtitle;
            RALLAREN201.ShowInputs(this, StaticParameter.KEYID == 206, textBox7);
        };
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        int ib = (int)RALLAREN201.Num(textBox4), ih = (int)RALLAREN201.Num(textBox5);
        double As = RALLAREN201.Num(textBox6), asp = RALLAREN201.Num(textBox7);
        // Asp must be at least 0.1 mm² only in mode 206; in 205 the value in textBox7 is still
        // passed on.
        if (!RALLAREN201.Section(this, ib, ih, 0) || !RALLAREN201.Check(this, As < 0.1, "纵向受力钢筋截面积As不能是0 ！")
            || !RALLAREN201.Check(this, keyid == 206 && asp < 0.1, "钢板截面积Asp不能是0 ！"))
            return;
        var name = RALLAREN201.Start(textBox1);
        Bputfig1.BPUTFIG(keyid, 4, ib, ih);
        RALLAREN201.Picture(this);
        CALLAREL.Rallaren205.RALLAREN2056(keyid, name, ib, ih, int.Parse(comboBox2.Text), comboBox3.SelectedIndex + 1, As, asp,
            double.Parse(comboBox4.Text), RALLAREN201.Num(textBox8), RALLAREN201.Num(textBox9));
        // Any KEYID other than 205 gets the check title.
        RALLAREN201.Finish(this, keyid == 205 ? "粘钢板轴拉柱设计" : "粘钢板轴拉柱复核");
    }
}
