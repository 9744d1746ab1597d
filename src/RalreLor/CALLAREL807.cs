/*
 * Reads the inputs for the shear check of an HPFL-strengthened column, validates them, draws the
 * section and runs Scscv807.SCSCV807, then shows its output file. No load handler adjusts the
 * fields. The KEYID read on click goes only to the validation, start and drawing helpers.
 */
using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for 807, the shear check of a rectangular column strengthened with an HPFL layer on
/// its two b faces. It runs Scscv807.SCSCV807 and draws the section with SCSFIG.SFIG13.
/// </summary>
public class CALLAREL807 : Form
{
    private TextBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox12, textBox13;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6, comboBox7;
    private NumericUpDown numericUpDown1;
    private CheckBox checkBox1;
    private Button button1, ConvertToWord;
    private PictureBox pictureBox1;

    public CALLAREL807()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        textBox4 = CALLAREL701.NumberBox(this, "textBox4", "柱截面宽度 b (mm)", "400", 0, 0);
        textBox5 = CALLAREL701.NumberBox(this, "textBox5", "柱截面高度 h (mm，受剪方向)", "500", 0, 1);
        textBox6 = CALLAREL701.NumberBox(this, "textBox6", "纵筋合力点至近边距离 a (mm)", "40", 0, 2);
        textBox7 = CALLAREL701.NumberBox(this, "textBox7", "柱净高 H_n (mm)", "3000", 0, 3);
        comboBox1 = CALLAREL701.ListBox(this, "comboBox1", "混凝土强度等级", CALLAREL701.Concretes, "C30", 0, 4);
        comboBox2 = CALLAREL701.ListBox(this, "comboBox2", "箍筋强度等级 (MPa)", CALLAREL701.Steels, "300", 0, 5);
        comboBox3 = CALLAREL701.ListBox(this, "comboBox3", "原箍筋直径 (mm)", CALLAREL701.Diameters, "8", 0, 6);
        numericUpDown1 = CALLAREL701.Count(this, "numericUpDown1", "原箍筋肢数", 2, 0, 7);
        textBox8 = CALLAREL701.NumberBox(this, "textBox8", "原箍筋间距 s_0 (mm)", "150", 0, 8);
        checkBox1 = CALLAREL701.Option(this, "checkBox1", "抗震设计", false, 0, 9);
        comboBox4 = CALLAREL701.ListBox(this, "comboBox4", "钢筋网片强度等级 (MPa)", CALLAREL701.Steels, "300", 1, 0);
        comboBox5 = CALLAREL701.ListBox(this, "comboBox5", "网片横向钢筋直径 (mm)", CALLAREL701.Diameters, "6", 1, 1);
        textBox9 = CALLAREL701.NumberBox(this, "textBox9", "网片横向钢筋间距 s'_v (mm)", "100", 1, 2);
        comboBox6 = CALLAREL701.ListBox(this, "comboBox6", "聚合物砂浆强度等级", CALLAREL701.Mortars, "M40", 1, 3);
        textBox10 = CALLAREL701.NumberBox(this, "textBox10", "砂浆层厚度 t (mm)", "25", 1, 4);
        comboBox7 = CALLAREL701.ListBox(this, "comboBox7", "建筑类别", new object[] { "A类建筑", "B类建筑", "C类建筑" }, "C类建筑", 1, 5);
        textBox11 = CALLAREL701.NumberBox(this, "textBox11", "轴向压力设计值 N (kN)", "800.0", 1, 6, true);
        textBox12 = CALLAREL701.NumberBox(this, "textBox12", "加固前剪力标准值 V_0k (kN)", "50.0", 1, 7, true);
        textBox13 = CALLAREL701.NumberBox(this, "textBox13", "剪力设计值 V (kN)", "300.0", 1, 8, true);
        CALLAREL701.Frame(this, 10, "Z1", button1_Click, out textBox1, out textBox2, out textBox3, out pictureBox1, out button1, out ConvertToWord);
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        int b = int.Parse(textBox4.Text), h = int.Parse(textBox5.Text), a = int.Parse(textBox6.Text), hn = int.Parse(textBox7.Text);
        int js = int.Parse(textBox8.Text), isv = int.Parse(textBox9.Text), t = int.Parse(textBox10.Text);
        int seismic = checkBox1.Checked ? 1 : 0, labc = Function2.LABCvalue(comboBox7.Text);
        var v = double.Parse(textBox13.Text);
        // All nine checks run because & does not short-circuit. Here a only has to stay below h,
        // unlike the h/2 limit used for the eccentric columns. A non-seismic run is accepted only
        // when LABCvalue returns 3.
        var ok = CALLAREL701.Check(b >= 50, "输入的 b 不能小于允许值 50 mm！")
                 & CALLAREL701.Check(h >= 50, "输入的 h 不能小于允许值 50 mm！")
                 & CALLAREL701.Check(a > 0 && a < h, "纵筋合力点至近边距离 a 应大于 0 且小于 h！")
                 & CALLAREL701.Check(hn > 0, "柱净高不能是 0 ！")
                 & CALLAREL701.Check(js > 0, "箍筋间距离不能是 0 ！")
                 & CALLAREL701.Check(isv > 0, "网筋间距离不能是 0！")
                 & CALLAREL701.Check(t >= 20, "砂浆厚度t不小于20mm！")
                 & CALLAREL701.Check(seismic == 1 || labc == 3, "A或B类建筑只能用于抗震设计！")
                 & CALLAREL701.Check(v > 0, "输入的剪力设计值应大于零！");
        if (CALLAREL701.Refused(ok, keyid, textBox2, textBox3))
            return;
        var name = textBox1.Text;
        CALLAREL701.Start(keyid, name, pictureBox1, () => SCSFIG.SFIG13(keyid, 4, b, h, h, b));
        // Both stirrup diameters go through Bgpdlgr.GTCOMBGD, and the mortar grade is passed by
        // its 1-based list position. The leg count is cast to int from the decimal Value of the
        // NumericUpDown.
        Scscv807.SCSCV807(name, b, h, a, Rallaren0.GTCOMBCO(comboBox1.Text), int.Parse(comboBox2.Text), int.Parse(comboBox4.Text),
            Bgpdlgr.GTCOMBGD(comboBox3.Text), Bgpdlgr.GTCOMBGD(comboBox5.Text), js, (int)numericUpDown1.Value, isv,
            Function2.GTCOMBMO(comboBox6.SelectedIndex + 1), t, seismic, labc, hn, double.Parse(textBox11.Text), double.Parse(textBox12.Text), v);
        Function2.ShowResult(textBox2, textBox3, ConvertToWord, "HPFL柱斜截面复核.OUT");
    }
}
