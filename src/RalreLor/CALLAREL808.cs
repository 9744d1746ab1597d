/*
 * Reads the inputs for the crack-width calculation of an HPFL-strengthened beam, validates them,
 * draws the section and runs Scsdg808.SCSBW808. The main bars are given as two groups, each with a
 * diameter and a count, plus the counts of mesh bars on the bottom and sides.
 */
using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for 808, the crack width of a beam strengthened with an HPFL layer. It runs
/// Scsdg808.SCSBW808 and draws the section with SCSFIG.SFIG13.
/// </summary>
public class CALLAREL808 : Form
{
    private TextBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6;
    private NumericUpDown numericUpDown1, numericUpDown2, numericUpDown3, numericUpDown4;
    private CheckBox checkBox1;
    private Button button1, ConvertToWord;
    private PictureBox pictureBox1;

    public CALLAREL808()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        var bars = new object[] { "12", "14", "16", "18", "20", "22", "25", "28", "32" };
        textBox4 = CALLAREL701.NumberBox(this, "textBox4", "梁截面宽度 b (mm)", "250", 0, 0);
        textBox5 = CALLAREL701.NumberBox(this, "textBox5", "梁截面高度 h (mm)", "600", 0, 1);
        textBox6 = CALLAREL701.NumberBox(this, "textBox6", "受拉钢筋合力点至近边距离 a (mm)", "40", 0, 2);
        textBox7 = CALLAREL701.NumberBox(this, "textBox7", "保护层厚度 c_s (mm)", "25", 0, 3);
        comboBox1 = CALLAREL701.ListBox(this, "comboBox1", "混凝土强度等级", CALLAREL701.Concretes, "C30", 0, 4);
        comboBox2 = CALLAREL701.ListBox(this, "comboBox2", "原纵筋强度等级 (MPa，定E_s)", CALLAREL701.Steels, "335", 0, 5);
        comboBox3 = CALLAREL701.ListBox(this, "comboBox3", "第①种筋直径 d1 (mm)", bars, "20", 0, 6);
        numericUpDown1 = CALLAREL701.Count(this, "numericUpDown1", "第①种筋根数 n1", 3, 0, 7);
        comboBox4 = CALLAREL701.ListBox(this, "comboBox4", "第②种筋直径 d2 (mm)", bars, "16", 1, 0);
        numericUpDown2 = CALLAREL701.Count(this, "numericUpDown2", "第②种筋根数 n2", 0, 1, 1);
        textBox8 = CALLAREL701.NumberBox(this, "textBox8", "砂浆层厚度 t (mm)", "25", 1, 2);
        comboBox5 = CALLAREL701.ListBox(this, "comboBox5", "网片钢筋强度等级 (MPa，定E_sm)", CALLAREL701.Steels, "300", 1, 3);
        comboBox6 = CALLAREL701.ListBox(this, "comboBox6", "网片钢筋直径 d (mm)", CALLAREL701.Diameters, "8", 1, 4);
        numericUpDown3 = CALLAREL701.Count(this, "numericUpDown3", "梁底网片纵筋根数", 3, 1, 5);
        numericUpDown4 = CALLAREL701.Count(this, "numericUpDown4", "梁侧网片纵筋根数", 2, 1, 6);
        textBox9 = CALLAREL701.NumberBox(this, "textBox9", "准永久组合弯矩 M_q (kN·m)", "150.0", 1, 7, true);
        checkBox1 = CALLAREL701.Option(this, "checkBox1", "受重复荷载作用构件 (取ψ=1.0)", false, 0, 8);
        CALLAREL701.Frame(this, 9, "L1", button1_Click, out textBox1, out textBox2, out textBox3, out pictureBox1, out button1, out ConvertToWord);
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        int b = int.Parse(textBox4.Text), h = int.Parse(textBox5.Text), a = int.Parse(textBox6.Text), t = int.Parse(textBox8.Text);
        int n1 = (int)numericUpDown1.Value;
        var mq = double.Parse(textBox9.Text);
        // Only the first bar group must contain bars. The second group may be 0, its default, so a
        // single group is a valid layout.
        var ok = CALLAREL701.Check(b >= 50, "输入的 b 不能小于允许值 50 mm！")
                 & CALLAREL701.Check(h >= 50, "输入的 h 不能小于允许值 50 mm！")
                 & CALLAREL701.Check(a > 0 && a < h, "受拉钢筋合力点至近边距离 a 应大于 0 且小于 h！")
                 & CALLAREL701.Check(n1 > 0, "第①种筋根数不能是 0 ！")
                 & CALLAREL701.Check(t >= 20, "砂浆厚度t不小于20mm！")
                 & CALLAREL701.Check(mq > 0, "弯矩M_q应大于零！");
        if (CALLAREL701.Refused(ok, keyid, textBox2, textBox3))
            return;
        var name = textBox1.Text;
        CALLAREL701.Start(keyid, name, pictureBox1, () => SCSFIG.SFIG13(keyid, 4, b, h, h, b));
        // Both steel grades are converted with Rallaren0.GETES before the call, so the routine
        // receives moduli rather than grades. The repeated-load box becomes 1 or 0. The cover c_s
        // is parsed inside the call and has no range check.
        Scsdg808.SCSBW808(name, b, h, a, int.Parse(textBox7.Text), t, Rallaren0.GTCOMBCO(comboBox1.Text),
            Rallaren0.GETES(int.Parse(comboBox2.Text)), Rallaren0.GETES(int.Parse(comboBox5.Text)),
            int.Parse(comboBox3.Text), int.Parse(comboBox4.Text), Bgpdlgr.GTCOMBGD(comboBox6.Text), n1, (int)numericUpDown2.Value,
            (int)numericUpDown3.Value, (int)numericUpDown4.Value, checkBox1.Checked ? 1 : 0, mq);
        Function2.ShowResult(textBox2, textBox3, ConvertToWord, "HPFL梁裂缝宽度.OUT");
    }
}
