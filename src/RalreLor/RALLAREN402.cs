/*
 * Reads beam, stirrup and tendon inputs and refuses bad ones with the helpers of RALLAREN401. It
 * then draws the section, runs SDBBMVPC and shows its output file. As in RALLAREN401, the report
 * name is stored before the checks, and every bad input is reported before the form refuses.
 */
using System.Drawing;
using static RalreLor.RALLAREN401;

namespace RalreLor;

/// <summary>
/// Input form for item 402, the shear check of a beam strengthened with inclined external
/// tendons (CJJ/T239). It runs CALLAREL.SdbbmvPC.SDBBMVPC, draws the section with
/// SCSFIG.SFIG1067, and shows the result line, the brief report and the picture.
/// </summary>
public class RALLAREN402 : Form
{
    private TextBox textBox1, textBox2, textBox3;
    private TextBox textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox12;
    private TextBox textBox13, textBox14, textBox15, textBox16, textBox17;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6;
    private GroupBox groupBox1, groupBox2, groupBox3;
    private PictureBox pictureBox1;
    private Button ConvertToWord;

    public RALLAREN402()
    {
        InitializeComponent();
    }

    private void RALLAREN402_Load(object sender, EventArgs e)
    {
        Text = StaticParameter.formtitle;
        StaticParameter.KFAIL = 0;
        // The defaults are picked by item text, so each string must match an entry of its list.
        comboBox1.SelectedItem = "C40";
        comboBox2.SelectedItem = "400";
        comboBox3.SelectedItem = "300";
        comboBox4.SelectedItem = "1.0";
        comboBox5.SelectedIndex = 0;
        comboBox6.SelectedIndex = 0;
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        var name = textBox1.Text;
        // The bend angle is read as a whole number, so a decimal such as 45.5 fails to parse and
        // Int gives 0.
        int ib = Int(textBox4), ih = Int(textBox5), it = Int(textBox6), ia = Int(textBox7), ithe = Int(textBox10), isv = Int(textBox11);
        double As = Real(textBox8), asb = Real(textBox9), asv = Real(textBox12);
        int msgpu = Int(textBox13), l1 = Int(textBox15), lh1 = Int(textBox16);
        double ap = Real(textBox14), vd = Real(textBox17);
        var ic0 = Rallaren0.GTCOMBCO(comboBox1.SelectedItem.ToString());
        var is0 = int.Parse(comboBox2.SelectedItem.ToString());
        var iss = int.Parse(comboBox3.SelectedItem.ToString());
        var gam0 = double.Parse(comboBox4.SelectedItem.ToString());
        // α1 and α2 come straight from the list text, so the routine sees exactly 1.0 or 0.9, and
        // 1.0 or 1.25.
        var alf = double.Parse(comboBox5.SelectedItem.ToString());
        var alf2 = double.Parse(comboBox6.SelectedItem.ToString());
        StaticParameter.NMGJ = name;
        StaticParameter.NMGA = Rallaren0.FMNMGA(keyid, 1, name);

        // Only b, h, a_s, s_v and the inclined segment are checked. The flange height, bend angle,
        // areas, σpu and V_d go through as entered.
        var k = Refused(ib < 50, "输入的 b 不能小于允许值 50 mm！")
            + Refused(ih < 50, "输入的 h 不能小于允许值 50 mm！")
            + Refused(ia <= 0 || ia >= ih, "a_s 应大于 0 且小于 h ！")
            + Refused(isv == 0, "箍筋间距离不能是 0 ！")
            + Refused(l1 <= 0 || lh1 <= 0, "体外索斜段的水平长度 L1 和竖向高度 h1 都不能是 0 ！");
        if (k > 0)
        {
            Refuse(keyid, textBox2, ConvertToWord);
            return;
        }

        Function2.ShowPicture(pictureBox1, () => SCSFIG.SFIG1067(4, ib, ih, ih, ib, it, 0));

        CALLAREL.SdbbmvPC.SDBBMVPC(name, ia, ib, ih, lh1, ic0, is0, iss, isv, it, ithe, 0, l1, msgpu, ap, As, asb, asv, alf, alf2, gam0, vd);
        Function2.ShowResult(textBox2, textBox3, ConvertToWord, "体外PC梁受剪复核.OUT");
    }

    private void InitializeComponent()
    {
        AddCommon(this, "L1", 440, button1_Click, out textBox1, out pictureBox1, out ConvertToWord, out textBox2, out textBox3);
        groupBox1 = new GroupBox { Text = "原构件信息", Location = new Point(10, 50), Size = new Size(610, 220) };
        groupBox2 = new GroupBox { Text = "体外预应力加固信息", Location = new Point(10, 275), Size = new Size(610, 80) };
        groupBox3 = new GroupBox { Text = "荷载和计算系数", Location = new Point(10, 360), Size = new Size(610, 80) };

        textBox4 = Box(groupBox1, "textBox4", "截面宽度 b (mm)", "400", 0, 0, false);
        textBox5 = Box(groupBox1, "textBox5", "截面高度 h (mm)", "1300", 1, 0, false);
        textBox6 = Box(groupBox1, "textBox6", "受压翼缘高度 h'f (mm)", "150", 2, 0, false);
        textBox7 = Box(groupBox1, "textBox7", "受拉纵筋合力点至近边 a_s (mm)", "60", 3, 0, false);
        textBox8 = Box(groupBox1, "textBox8", "受拉纵筋截面积 A_s (mm²)", "4000.0", 4, 0, true);
        textBox9 = Box(groupBox1, "textBox9", "弯起钢筋截面积 A_sb (mm²)", "0.0", 5, 0, true);
        textBox10 = Box(groupBox1, "textBox10", "弯起钢筋弯起角度 θs (°)", "45", 6, 0, false);
        comboBox1 = Combo(groupBox1, "comboBox1", "混凝土强度等级", Concrete, 0, 1);
        comboBox2 = Combo(groupBox1, "comboBox2", "纵筋(弯起筋)强度等级 (MPa)", StaticParameter.CGJ, 1, 1);
        comboBox3 = Combo(groupBox1, "comboBox3", "箍筋强度等级 (MPa)", StaticParameter.CGJ, 2, 1);
        textBox11 = Box(groupBox1, "textBox11", "箍筋间距 s_v (mm)", "200", 3, 1, false);
        textBox12 = Box(groupBox1, "textBox12", "同一截面箍筋总面积 A_sv (mm²)", "157.0", 4, 1, true);

        textBox13 = Box(groupBox2, "textBox13", "体外预应力筋极限应力 σpu (MPa)", "1100", 0, 0, false);
        textBox14 = Box(groupBox2, "textBox14", "体外预应力筋截面积 A_pe (mm²)", "1400.0", 1, 0, true);
        textBox15 = Box(groupBox2, "textBox15", "斜段水平长度 L1 (mm)", "5000", 0, 1, false);
        textBox16 = Box(groupBox2, "textBox16", "斜段竖向高度 h1 (mm)", "500", 1, 1, false);

        comboBox4 = Combo(groupBox3, "comboBox4", "结构重要性系数 γ0", new object[] { "0.9", "1.0", "1.1" }, 0, 0);
        textBox17 = Box(groupBox3, "textBox17", "剪力组合设计值 V_d (kN)", "700.0", 1, 0, true);
        comboBox5 = Combo(groupBox3, "comboBox5", "异号弯矩影响系数 α1", new object[] { "1.0", "0.9" }, 0, 1);
        comboBox6 = Combo(groupBox3, "comboBox6", "预应力提高系数 α2", new object[] { "1.0", "1.25" }, 1, 1);

        Controls.AddRange(new Control[] { groupBox1, groupBox2, groupBox3 });
        Name = "RALLAREN402";
        Load += RALLAREN402_Load;
    }
}
