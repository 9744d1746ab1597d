/*
 * One form serves both items. The load handler reshapes it for 310, and the click handler reads
 * the same boxes, checks them and calls the routine for the current KEYID. For 310 the l0 box is
 * hidden and the load labels speak of tension, but l0 is still read. It is checked and passed on
 * only for 307. Each item writes its own output file.
 */
using System.Drawing;
using static RalreLor.RALLAREN301;

namespace RalreLor;

/// <summary>
/// Input form for the bonded fibre checks of large-eccentric members: 307 in compression
/// (Sdbc0305.SDBC0305, which also takes l0) and 310 in tension (Sdbc0308.SDBC0308). Built like
/// RALLAREN301, whose shared members it uses.
/// </summary>
public class RALLAREN307 : Form
{
    private TextBox textBox1, textBox2, textBox3;
    private TextBox textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox12, textBox13, textBox14, textBox15, textBox16;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4, comboBox5;
    private NumericUpDown numericUpDown1;
    private Button button1, ConvertToWord;
    private PictureBox pictureBox1;

    public RALLAREN307()
    {
        InitializeComponent();
    }

    private void RALLAREN307_Load(object sender, EventArgs e)
    {
        // Each box keeps its label in Tag, so relabelling goes through Tag. The tension defaults
        // below replace the compression values set in InitializeComponent.
        if (StaticParameter.KEYID == 310)
        {
            // 310's routine has no slenderness step; its loads are tension.
            ShowInput(textBox10, false);
            ((Label)textBox13.Tag).Text = "第一阶段轴向拉力 N_d1 (kN)";
            ((Label)textBox15.Tag).Text = "轴向拉力设计值 N_d (kN)";
            textBox8.Text = "2500";
            textBox9.Text = "400";
            textBox13.Text = "100";
            textBox14.Text = "100";
            textBox15.Text = "200";
            textBox16.Text = "400";
        }
        Opened(this, textBox2, textBox3, ConvertToWord);
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        var name = textBox1.Text;
        int ib = (int)Num(textBox4), ih = (int)Num(textBox5), ia = (int)Num(textBox6), iab = (int)Num(textBox7);
        var ic0 = Rallaren0.GTCOMBCO(comboBox1.SelectedItem.ToString());
        var is0 = int.Parse(comboBox2.SelectedItem.ToString());
        double As = Num(textBox8), asb = Num(textBox9);
        var lh0 = (int)Num(textBox10);
        // List positions start at 0, while GTCOMBFB is given the fibre number counted from 1.
        var isf = ScsbmF.GTCOMBFB(comboBox3.SelectedIndex + 1);
        // The first environment gives kzy = 1; every other one gives 0.
        var kzy = comboBox4.SelectedIndex == 0 ? 1 : 0;
        var nf = (int)numericUpDown1.Value;
        double tf = Num(textBox11);
        var jbf = (int)Num(textBox12);
        var gam0 = double.Parse(comboBox5.SelectedItem.ToString());
        double zd1 = Num(textBox13), xm1 = Num(textBox14), zd2 = Num(textBox15), xm2 = Num(textBox16);

        var errors = 0;
        Check(ib < 50, "输入的 b 不能小于允许值 50 mm！", ref errors);
        Check(ih < 50, "输入的 h 不能小于允许值 50 mm！", ref errors);
        // Both distances must be positive and must leave concrete between them. With h = 600 and
        // a_s = a'_s = 40, 80 < 600, so the input passes.
        Check(ia <= 0 || iab <= 0 || ia + iab >= ih, "钢筋合力点距离 a_s、a'_s 应大于 0 且 a_s+a'_s 小于 h ！", ref errors);
        Check(As < 0.1, "纵向受力钢筋截面积As不能是0 ！", ref errors);
        Check(keyid == 307 && lh0 <= 0, "柱计算长度 l0 不能是 0 ！", ref errors);
        Check(jbf <= 0 || tf <= 0, "纤维宽度 b_f 和厚度 t_f 不能是 0 ！", ref errors);
        // Only zero is refused here; negative values go on to the routine.
        Check(zd1 == 0 || zd2 == 0, "轴力 N_d1、N_d 不能是 0 ！", ref errors);
        CheckTrial(ib, ih, ref errors);
        if (Refused(errors, textBox2))
            return;

        Prepare(name, pictureBox1, () => SCSFIG.SFIGCG(keyid, 4, ib, ih));
        // The two routines take the same arguments except l0, which only the compression check
        // receives.
        if (keyid == 310)
        {
            Sdbc0308.SDBC0308(name, ia, iab, ib, ih, ic0, is0, kzy, isf, jbf, nf, gam0, As, asb, tf, zd1, zd2, xm1, xm2);
            Function2.ShowResult(textBox2, textBox3, ConvertToWord, "大偏拉粘纤维复核.OUT");
        }
        else
        {
            Sdbc0305.SDBC0305(name, ia, iab, ib, ih, ic0, is0, kzy, isf, jbf, lh0, nf, gam0, As, asb, tf, zd1, zd2, xm1, xm2);
            Function2.ShowResult(textBox2, textBox3, ConvertToWord, "大偏压粘纤维复核.OUT");
        }
    }

    private void InitializeComponent()
    {
        textBox1 = AddNameBox(this);
        textBox4 = AddBox(this, "截面宽度 b (mm)", "textBox4", "400", 10, 45, true);
        textBox5 = AddBox(this, "截面高度 h (mm)", "textBox5", "600", 10, 80, true);
        textBox6 = AddBox(this, "受拉钢筋合力点距离 a_s (mm)", "textBox6", "40", 10, 115, true);
        textBox7 = AddBox(this, "受压钢筋合力点距离 a'_s (mm)", "textBox7", "40", 10, 150, true);
        comboBox1 = AddCombo(this, "混凝土强度等级", "comboBox1", ConcreteGrades, 2, 10, 185);
        comboBox2 = AddCombo(this, "钢筋强度等级 (MPa)", "comboBox2", StaticParameter.CGJ, 3, 10, 220);
        textBox8 = AddBox(this, "受拉钢筋截面积 A_s (mm²)", "textBox8", "1500", 10, 255, false);
        textBox9 = AddBox(this, "受压钢筋截面积 A'_s (mm²)", "textBox9", "800", 10, 290, false);
        textBox10 = AddBox(this, "柱计算长度 l0 (mm)", "textBox10", "4000", 10, 325, true);
        comboBox3 = AddCombo(this, "纤维品种", "comboBox3", Fibres, 0, 305, 10);
        comboBox3.Width = 130;
        comboBox4 = AddCombo(this, "环境类别", "comboBox4", Environments, 0, 305, 45);
        comboBox4.Width = 130;
        numericUpDown1 = AddLayers(this, 305, 80);
        textBox11 = AddBox(this, "单层纤维厚度 t_f (mm)", "textBox11", "0.167", 305, 115, false);
        textBox12 = AddBox(this, "纤维宽度 b_f (mm)", "textBox12", "200", 305, 150, true);
        comboBox5 = AddCombo(this, "结构重要性系数 γ0", "comboBox5", Gamma0, 1, 305, 185);
        textBox13 = AddBox(this, "第一阶段轴向压力 N_d1 (kN)", "textBox13", "300", 305, 220, false);
        textBox14 = AddBox(this, "第一阶段弯矩 M_d1 (kN·m)", "textBox14", "100", 305, 255, false);
        textBox15 = AddBox(this, "轴向压力设计值 N_d (kN)", "textBox15", "1000", 305, 290, false);
        textBox16 = AddBox(this, "弯矩设计值 M_d (kN·m)", "textBox16", "500", 305, 325, false);
        AddOutputs(this, 365, button1_Click, out button1, out ConvertToWord, out textBox2, out textBox3, out pictureBox1);
        Load += RALLAREN307_Load;
    }
}
