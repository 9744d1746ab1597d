/*
 * Builds the inputs of a fibre-strip shear check with the shared RALLAREN301 members and enables
 * z_b only for side bonding. On click it parses everything, runs every validation, draws the
 * section, clears text8.tex and calls CALLAREL.Sdbbv303.RALLAREN0303. Function2.ShowResult then
 * shows the result file.
 */
using System.Drawing;
using static RalreLor.RALLAREN301;

namespace RalreLor;

/// <summary>
/// Input form for 305, the shear check of a beam strengthened with bonded fibre strips
/// (CALLAREL.Sdbbv303.RALLAREN0303). Built like RALLAREN301, whose shared members it uses.
/// </summary>
public class RALLAREN305 : Form
{
    private TextBox textBox1, textBox2, textBox3;
    private TextBox textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox12, textBox13, textBox14, textBox15, textBox16, textBox17, textBox18, textBox19;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6, comboBox7, comboBox8;
    private NumericUpDown numericUpDown1;
    private Button button1, ConvertToWord;
    private PictureBox pictureBox1;

    public RALLAREN305()
    {
        InitializeComponent();
    }

    private void RALLAREN305_Load(object sender, EventArgs e)
    {
        // A U-wrap takes z_b = h0, so z_b is asked only for strips bonded to the sides.
        comboBox8.SelectedIndexChanged += (s, a) => textBox13.Enabled = comboBox8.SelectedIndex == 1;
        // This matches the starting selection of comboBox8 (index 0), which the handler above only
        // reacts to after a change.
        textBox13.Enabled = false;
        Opened(this, textBox2, textBox3, ConvertToWord);
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        var name = textBox1.Text;
        int ib = (int)Num(textBox4), ih = (int)Num(textBox5), ia = (int)Num(textBox6);
        var ihf = comboBox7.SelectedIndex;
        var ics = Rallaren0.GTCOMBCO(comboBox1.SelectedItem.ToString());
        var iss = int.Parse(comboBox2.SelectedItem.ToString());
        var jss = int.Parse(comboBox3.SelectedItem.ToString());
        var isf = ScsbmF.GTCOMBFB(comboBox4.SelectedIndex + 1);
        var ithe = (int)Num(textBox7);
        var idg = Bgpdlgr.GTCOMBGD(comboBox6.SelectedItem.ToString());
        int jzs = (int)Num(textBox8), js = (int)Num(textBox9), jbeta = (int)Num(textBox10), jbf = (int)Num(textBox11);
        // key inverts the index: a U-wrap (index 0) gives 1 and side bonding gives 0.
        var key = comboBox8.SelectedIndex == 0 ? 1 : 0;
        var nf = (int)numericUpDown1.Value;
        int jsf = (int)Num(textBox12), jzb = (int)Num(textBox13), jzt = (int)Num(textBox14);
        var gam0 = double.Parse(comboBox5.SelectedItem.ToString());
        double asb = Num(textBox15), psics = Num(textBox16), pjl = Num(textBox17), tf = Num(textBox18), vd2 = Num(textBox19);

        // Every check below runs regardless of earlier ones, and errors is handed by ref through
        // all of them to CheckTrial and Refused.
        var errors = 0;
        Check(ib < 50, "输入的 b 不能小于允许值 50 mm！", ref errors);
        Check(ih < 50, "输入的 h 不能小于允许值 50 mm！", ref errors);
        Check(ia <= 0 || ia >= ih, "受拉钢筋合力点距离 a 应大于 0 且小于 h ！", ref errors);
        Check(js == 0, "箍筋间距离不能是 0 ！", ref errors);
        Check(jsf == 0, "纤维带间距 s_f 不能是 0 ！", ref errors);
        Check(jbeta <= 0 || jbeta > 90, "纤维带倾角 β 应大于 0° 且不大于 90° ！", ref errors);
        Check(jbf <= 0 || tf <= 0, "纤维带宽度 b_f 和厚度 t_f 不能是 0 ！", ref errors);
        // The bound depends on the bonding. A U-wrap uses h − a, so h=700 and a=45 need z_t below
        // 655; side bonding uses the entered z_b, for example 600.
        Check(jzt >= (key == 1 ? ih - ia : jzb), "纤维带上端距离 z_t 应小于 z_b ！", ref errors);
        CheckTrial(ib, ih, ref errors);
        if (Refused(errors, textBox2))
            return;

        Prepare(name, pictureBox1, () => SCSFIG.SFIG13(keyid, 4, ib, ih, 0, ib));
        // The routine only appends to text8.tex, so the brief of the last run is removed first.
        File.Delete("text8.tex");
        // jzb goes to the routine even for a U-wrap, where its box is disabled.
        CALLAREL.Sdbbv303.RALLAREN0303(name, ib, ih, ihf, ia, ics, iss, jss, isf, ithe, idg, jzs, js, jbeta, jbf, key, nf, jsf, jzb, jzt,
            asb, gam0, psics, pjl, tf, vd2);
        Function2.ShowResult(textBox2, textBox3, ConvertToWord, "粘纤维梁受剪复核.OUT");
    }

    /// <summary>
    /// The left column sits at x=10 and the right one at x=305. Both step 35 px down to y=430, so
    /// the output area starts at 470.
    /// </summary>
    private void InitializeComponent()
    {
        textBox1 = AddNameBox(this);
        textBox4 = AddBox(this, "梁截面宽度 b (mm)", "textBox4", "250", 10, 45, true);
        textBox5 = AddBox(this, "梁截面高度 h (mm)", "textBox5", "700", 10, 80, true);
        textBox6 = AddBox(this, "受拉钢筋合力点距离 a (mm)", "textBox6", "45", 10, 115, true);
        comboBox7 = AddCombo(this, "受压翼缘", "comboBox7", new object[] { "无受压翼缘", "有受压翼缘" }, 0, 10, 150);
        comboBox1 = AddCombo(this, "混凝土强度等级", "comboBox1", ConcreteGrades, 2, 10, 185);
        comboBox2 = AddCombo(this, "弯起钢筋强度等级 (MPa)", "comboBox2", StaticParameter.CGJ, 2, 10, 220);
        textBox15 = AddBox(this, "弯起钢筋面积 A_sb (mm²)", "textBox15", "0", 10, 255, false);
        textBox7 = AddBox(this, "弯起钢筋角度 θs (°)", "textBox7", "45", 10, 290, true);
        comboBox3 = AddCombo(this, "箍筋强度等级 (MPa)", "comboBox3", StaticParameter.CGJ, 0, 10, 325);
        comboBox6 = AddCombo(this, "箍筋直径 (mm)", "comboBox6", new object[] { "6", "6.5", "8", "10", "12", "14", "16" }, 2, 10, 360);
        textBox8 = AddBox(this, "箍筋肢数", "textBox8", "2", 10, 395, true);
        textBox9 = AddBox(this, "箍筋间距 s_v (mm)", "textBox9", "200", 10, 430, true);
        textBox17 = AddBox(this, "纵筋配筋百分率 P=100ρ", "textBox17", "1.5", 305, 10, false);
        textBox16 = AddBox(this, "斜裂缝有关系数 ψcs", "textBox16", "0.9", 305, 45, false);
        comboBox4 = AddCombo(this, "纤维品种", "comboBox4", Fibres, 0, 305, 80);
        comboBox4.Width = 130;
        numericUpDown1 = AddLayers(this, 305, 115);
        numericUpDown1.Value = 1;
        textBox18 = AddBox(this, "单层纤维厚度 t_f (mm)", "textBox18", "0.167", 305, 150, false);
        textBox11 = AddBox(this, "纤维带宽度 b_f (mm)", "textBox11", "100", 305, 185, true);
        textBox10 = AddBox(this, "纤维带倾角 β (°)", "textBox10", "90", 305, 220, true);
        textBox12 = AddBox(this, "纤维带间距 s_f (mm)", "textBox12", "200", 305, 255, true);
        comboBox8 = AddCombo(this, "粘贴方式", "comboBox8", new object[] { "U形箍", "侧面粘贴" }, 0, 305, 290);
        textBox13 = AddBox(this, "纤维带下端距离 z_b (mm)", "textBox13", "600", 305, 325, true);
        textBox14 = AddBox(this, "纤维带上端距离 z_t (mm)", "textBox14", "50", 305, 360, true);
        comboBox5 = AddCombo(this, "结构重要性系数 γ0", "comboBox5", Gamma0, 1, 305, 395);
        textBox19 = AddBox(this, "剪力设计值 V_d (kN)", "textBox19", "450", 305, 430, false);
        AddOutputs(this, 470, button1_Click, out button1, out ConvertToWord, out textBox2, out textBox3, out pictureBox1);
        Load += RALLAREN305_Load;
    }
}
