/*
 * Reads the column inputs, refuses bad ones, then draws the section, runs Sdbc304.SDBC304 and
 * shows its output file. The boxes and lists are all built by the shared RALLAREN301 helpers in
 * InitializeComponent. button1_Click reads every input before any check runs. It goes on to the
 * drawing and then the calculation, in that order, only when no check has failed.
 */
using System.Drawing;
using static RalreLor.RALLAREN301;

namespace RalreLor;

/// <summary>
/// Input form for 306, the axial compression check of a column confined by bonded fibre sheet
/// (Sdbc304.SDBC304; b = 0 gives a round column of diameter h). Built like RALLAREN301, whose
/// shared members it uses; the inputs follow CALLAREL507, the building-code twin.
/// </summary>
public class RALLAREN306 : Form
{
    private TextBox textBox1, textBox2, textBox3;
    private TextBox textBox4, textBox5, textBox6, textBox7, textBox8, textBox9;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4, comboBox5;
    private NumericUpDown numericUpDown1;
    private Button button1, ConvertToWord;
    private PictureBox pictureBox1;

    public RALLAREN306()
    {
        InitializeComponent();
    }

    private void RALLAREN306_Load(object sender, EventArgs e)
    {
        Opened(this, textBox2, textBox3, ConvertToWord);
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        var name = textBox1.Text;
        int ib = (int)Num(textBox4), ih = (int)Num(textBox5), irs = (int)Num(textBox6), lh0 = (int)Num(textBox7);
        var ic0 = Rallaren0.GTCOMBCO(comboBox1.SelectedItem.ToString());
        var iss = int.Parse(comboBox2.SelectedItem.ToString());
        // The modulus items carry leading spaces for alignment in the list, so the text is trimmed
        // before it is parsed.
        var ief = int.Parse(comboBox3.SelectedItem.ToString().Trim());
        // As in CALLAREL507: ε_fe = 0.0045 for an ordinary member, 0.0035 for an important one.
        var eps = comboBox4.SelectedIndex == 0 ? 0.0045 : 0.0035;
        var nh = (int)numericUpDown1.Value;
        var gam0 = double.Parse(comboBox5.SelectedItem.ToString());
        double asb = Num(textBox8), tf = Num(textBox9);

        var errors = 0;
        // b = 0 stands for the round column and passes; any other b under 50 mm is refused.
        Check(ib != 0 && ib < 50, "输入的 b 不能小于允许值 50 mm！", ref errors);
        Check(ih < 50, "输入的 h 不能小于允许值 50 mm！", ref errors);
        // The corner radius rule applies to rectangles only. With b = h = 400 and r = 25, 2·25 =
        // 50 is below 400, so the input passes.
        Check(ib > 0 && 2 * irs >= Math.Min(ib, ih), "圆角半径 r 应小于截面短边的一半！", ref errors);
        Check(lh0 <= 0, "柱计算长度 l0 不能是 0 ！", ref errors);
        Check(tf <= 0, "纤维单层厚度 t_f 不能是 0 ！", ref errors);
        CheckTrial(ib, ih, ref errors);
        if (Refused(errors, textBox2))
            return;

        Prepare(name, pictureBox1, () => SCSFIG.SFIGCG(keyid, 4, ib, ih));
        Sdbc304.SDBC304(name, ib, ih, irs, ic0, iss, ief, lh0, nh, asb, eps, gam0, tf);
        Function2.ShowResult(textBox2, textBox3, ConvertToWord, "粘纤维轴压柱复核.OUT");
    }

    private void InitializeComponent()
    {
        textBox1 = AddNameBox(this);
        textBox4 = AddBox(this, "柱截面宽度 b (mm, 0为圆形)", "textBox4", "400", 10, 45, true);
        textBox5 = AddBox(this, "截面高度 h 或直径 D (mm)", "textBox5", "400", 10, 80, true);
        textBox6 = AddBox(this, "圆角半径 r (mm)", "textBox6", "25", 10, 115, true);
        textBox7 = AddBox(this, "柱计算长度 l0 (mm)", "textBox7", "4000", 10, 150, true);
        comboBox1 = AddCombo(this, "混凝土强度等级", "comboBox1", ConcreteGrades, 2, 10, 185);
        comboBox2 = AddCombo(this, "纵筋强度等级 (MPa)", "comboBox2", StaticParameter.CGJ, 2, 10, 220);
        textBox8 = AddBox(this, "纵筋截面面积 A's (mm²)", "textBox8", "1256", 10, 255, false);
        comboBox3 = AddCombo(this, "纤维弹性模量 E_f (MPa)", "comboBox3",
            new object[] { " 240000", " 230000", " 200000", " 180000", " 160000", " 140000", " 110000", "  80000", "  70000", "  60000", "  50000" }, 0, 305, 10);
        comboBox4 = AddCombo(this, "构件重要性", "comboBox4", new object[] { "一般", "重要" }, 0, 305, 45);
        numericUpDown1 = AddLayers(this, 305, 80);
        numericUpDown1.Value = 3;
        textBox9 = AddBox(this, "单层纤维厚度 t_f (mm)", "textBox9", "0.167", 305, 115, false);
        comboBox5 = AddCombo(this, "结构重要性系数 γ0", "comboBox5", Gamma0, 1, 305, 150);
        AddOutputs(this, 305, button1_Click, out button1, out ConvertToWord, out textBox2, out textBox3, out pictureBox1);
        Load += RALLAREN306_Load;
    }
}
