/*
 * Reads the inputs for the deflection of a simply supported HPFL-strengthened beam, validates
 * them, draws the section and runs Scsdg809.SCSBF809, then shows its output file.
 */
using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for 809, the deflection of a simply supported beam strengthened with an HPFL layer.
/// It runs Scsdg809.SCSBF809 and draws the section with SCSFIG.SFIG13.
/// </summary>
public class CALLAREL809 : Form
{
    private TextBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox12, textBox13;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4, comboBox5;
    private NumericUpDown numericUpDown1, numericUpDown2;
    private Button button1, ConvertToWord;
    private PictureBox pictureBox1;

    public CALLAREL809()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        textBox4 = CALLAREL701.NumberBox(this, "textBox4", "梁截面宽度 b (mm)", "250", 0, 0);
        textBox5 = CALLAREL701.NumberBox(this, "textBox5", "梁截面高度 h (mm)", "600", 0, 1);
        textBox6 = CALLAREL701.NumberBox(this, "textBox6", "受拉钢筋合力点至近边距离 a (mm)", "40", 0, 2);
        textBox7 = CALLAREL701.NumberBox(this, "textBox7", "受压钢筋合力点至近边距离 a' (mm)", "35", 0, 3);
        textBox8 = CALLAREL701.NumberBox(this, "textBox8", "受拉钢筋截面积 A_s (mm^2)", "942.0", 0, 4, true);
        textBox9 = CALLAREL701.NumberBox(this, "textBox9", "受压钢筋截面积 A'_s (mm^2)", "226.0", 0, 5, true);
        comboBox1 = CALLAREL701.ListBox(this, "comboBox1", "混凝土强度等级", CALLAREL701.Concretes, "C30", 0, 6);
        comboBox2 = CALLAREL701.ListBox(this, "comboBox2", "原纵筋强度等级 (MPa)", CALLAREL701.Steels, "335", 0, 7);
        textBox10 = CALLAREL701.NumberBox(this, "textBox10", "简支梁跨度 l0 (mm)", "6000", 0, 8);
        comboBox3 = CALLAREL701.ListBox(this, "comboBox3", "复合砂浆强度等级", CALLAREL701.Mortars, "M40", 1, 0);
        textBox11 = CALLAREL701.NumberBox(this, "textBox11", "复合砂浆厚度 t (mm)", "25", 1, 1);
        comboBox4 = CALLAREL701.ListBox(this, "comboBox4", "网片钢筋强度等级 (MPa，定E_sm)", CALLAREL701.Steels, "300", 1, 2);
        comboBox5 = CALLAREL701.ListBox(this, "comboBox5", "加固用纵筋直径 d (mm)", CALLAREL701.Diameters, "8", 1, 3);
        numericUpDown1 = CALLAREL701.Count(this, "numericUpDown1", "梁底加固纵筋根数", 3, 1, 4);
        numericUpDown2 = CALLAREL701.Count(this, "numericUpDown2", "梁侧加固纵筋根数", 2, 1, 5);
        textBox12 = CALLAREL701.NumberBox(this, "textBox12", "加固前准永久弯矩 M_0q (kN·m)", "60.0", 1, 6, true);
        textBox13 = CALLAREL701.NumberBox(this, "textBox13", "加固后准永久弯矩 M_q (kN·m)", "150.0", 1, 7, true);
        CALLAREL701.Frame(this, 9, "L1", button1_Click, out textBox1, out textBox2, out textBox3, out pictureBox1, out button1, out ConvertToWord);
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        int b = int.Parse(textBox4.Text), h = int.Parse(textBox5.Text), a = int.Parse(textBox6.Text), ab = int.Parse(textBox7.Text);
        int t = int.Parse(textBox11.Text), l0 = int.Parse(textBox10.Text);
        double m0 = double.Parse(textBox12.Text), mq = double.Parse(textBox13.Text), @as = double.Parse(textBox8.Text);
        // a + a' must fit inside h: with h = 600, a = 40 and a' = 35 sum to 75 and pass. A_s is
        // refused below 0.1 mm², so tiny values count as zero. The moments must satisfy 0 < M_0q ≤
        // M_q, so 60 then 150 passes, while 150 then 60 fails.
        var ok = CALLAREL701.Check(b >= 50, "输入的 b 不能小于允许值 50 mm！")
                 & CALLAREL701.Check(h >= 50, "输入的 h 不能小于允许值 50 mm！")
                 & CALLAREL701.Check(a > 0 && ab > 0 && a + ab < h, "钢筋合力点至近边距离 a、a' 应大于 0 且 a+a' 小于 h！")
                 & CALLAREL701.Check(@as >= 0.1, "纵向受力钢筋截面积As不能是0 ！")
                 & CALLAREL701.Check(t >= 20, "砂浆厚度t不小于20mm！")
                 & CALLAREL701.Check(l0 > 0, "梁跨度不能是 0 ！")
                 & CALLAREL701.Check(m0 > 0 && mq >= m0, "弯矩应满足 0 < M_0q ≤ M_q ！");
        if (CALLAREL701.Refused(ok, keyid, textBox2, textBox3))
            return;
        var name = textBox1.Text;
        CALLAREL701.Start(keyid, name, pictureBox1, () => SCSFIG.SFIG13(keyid, 4, b, h, h, b));
        // The original and mesh steel grades are passed as the numbers read from their lists, and
        // the mortar grade by its 1-based position. A'_s is parsed inside the call with no check,
        // so 0 is accepted.
        Scsdg809.SCSBF809(name, b, h, a, ab, t, Rallaren0.GTCOMBCO(comboBox1.Text), int.Parse(comboBox2.Text), int.Parse(comboBox4.Text),
            Function2.GTCOMBMO(comboBox3.SelectedIndex + 1), Bgpdlgr.GTCOMBGD(comboBox5.Text), l0,
            (int)numericUpDown1.Value, (int)numericUpDown2.Value, @as, double.Parse(textBox9.Text), m0, mq);
        Function2.ShowResult(textBox2, textBox3, ConvertToWord, "HPFL梁挠度计算.OUT");
    }
}
