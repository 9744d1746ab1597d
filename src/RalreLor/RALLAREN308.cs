/*
 * Serves the design item 308 and the check item 309 from one set of inputs. The load handler shows
 * the fibre width only for 309. The click handler checks the inputs, draws the section and passes
 * KEYID on to RALLAREN3067 with the same argument list in both cases. The output file name is also
 * chosen from KEYID.
 */
using System.Drawing;
using static RalreLor.RALLAREN301;

namespace RalreLor;

/// <summary>
/// Input form for members in axial tension strengthened with bonded fibre sheet
/// (CALLAREL.Rallaren0307.RALLAREN3067): 308 sizes the fibre area, 309 checks a given width.
/// Built like RALLAREN301, whose shared members it uses.
/// </summary>
public class RALLAREN308 : Form
{
    private TextBox textBox1, textBox2, textBox3;
    private TextBox textBox4, textBox5, textBox6, textBox7, textBox8, textBox9;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4;
    private NumericUpDown numericUpDown1;
    private Button button1, ConvertToWord;
    private PictureBox pictureBox1;

    public RALLAREN308()
    {
        InitializeComponent();
    }

    private void RALLAREN308_Load(object sender, EventArgs e)
    {
        // Only the check takes the width of the fibre; the design gives its area.
        ShowInput(textBox9, StaticParameter.KEYID == 309);
        Opened(this, textBox2, textBox3, ConvertToWord);
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        var name = textBox1.Text;
        // The width is read even for 308, where its box is hidden, and is passed on unchecked.
        int ib = (int)Num(textBox4), ih = (int)Num(textBox5), jbf = (int)Num(textBox9);
        var is0 = int.Parse(comboBox1.SelectedItem.ToString());
        var isf = ScsbmF.GTCOMBFB(comboBox2.SelectedIndex + 1);
        // The first environment gives kzy = 1 and every other one 0, as in RALLAREN307.
        var kzy = comboBox3.SelectedIndex == 0 ? 1 : 0;
        var nf = (int)numericUpDown1.Value;
        var gam0 = double.Parse(comboBox4.SelectedItem.ToString());
        double As = Num(textBox6), tf = Num(textBox7), zd2 = Num(textBox8);

        var errors = 0;
        Check(ib < 50, "输入的 b 不能小于允许值 50 mm！", ref errors);
        Check(ih < 50, "输入的 h 不能小于允许值 50 mm！", ref errors);
        Check(tf <= 0, "纤维单层厚度 t_f 不能是 0 ！", ref errors);
        // A zero width matters only to the check; the design is not stopped by it.
        Check(keyid == 309 && jbf <= 0, "纤维宽度 b_f 不能是 0 ！", ref errors);
        Check(zd2 <= 0, "轴向拉力设计值 N_d 不能是 0 ！", ref errors);
        CheckTrial(ib, ih, ref errors);
        if (Refused(errors, textBox2))
            return;

        Prepare(name, pictureBox1, () => SCSFIG.SFIGCG(keyid, 4, ib, ih));
        CALLAREL.Rallaren0307.RALLAREN3067(keyid, name, ib, ih, is0, isf, jbf, kzy, nf, As, gam0, tf, zd2);
        // Any KEYID other than 308 takes the check's file name.
        Function2.ShowResult(textBox2, textBox3, ConvertToWord, keyid == 308 ? "轴心拉粘纤维设计.OUT" : "轴心拉粘纤维复核.OUT");
    }

    private void InitializeComponent()
    {
        textBox1 = AddNameBox(this);
        textBox4 = AddBox(this, "截面宽度 b (mm)", "textBox4", "300", 10, 45, true);
        textBox5 = AddBox(this, "截面高度 h (mm)", "textBox5", "300", 10, 80, true);
        comboBox1 = AddCombo(this, "钢筋强度等级 (MPa)", "comboBox1", StaticParameter.CGJ, 2, 10, 115);
        textBox6 = AddBox(this, "纵向钢筋截面积 A_s (mm²)", "textBox6", "1256", 10, 150, false);
        comboBox4 = AddCombo(this, "结构重要性系数 γ0", "comboBox4", Gamma0, 1, 10, 185);
        textBox8 = AddBox(this, "轴向拉力设计值 N_d (kN)", "textBox8", "600", 10, 220, false);
        comboBox2 = AddCombo(this, "纤维品种", "comboBox2", Fibres, 0, 305, 10);
        comboBox2.Width = 130;
        comboBox3 = AddCombo(this, "环境类别", "comboBox3", Environments, 0, 305, 45);
        comboBox3.Width = 130;
        numericUpDown1 = AddLayers(this, 305, 80);
        textBox7 = AddBox(this, "单层纤维厚度 t_f (mm)", "textBox7", "0.167", 305, 115, false);
        textBox9 = AddBox(this, "纤维宽度 b_f (mm)", "textBox9", "200", 305, 150, true);
        AddOutputs(this, 305, button1_Click, out button1, out ConvertToWord, out textBox2, out textBox3, out pictureBox1);
        Load += RALLAREN308_Load;
    }
}
