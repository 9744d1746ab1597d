/*
 * Collects the sizes, material grades, bar distances and bar areas of a beam enlarged on both
 * faces, checks a few limits, then draws the section and runs Sdbzdz3.SDBZDZ3. InitializeComponent
 * builds the inputs into groupBox1 through the RALLAREN101 helpers and wires the button.
 * button1_Click reads every box and sets StaticParameter.NMGA, then either refuses with a message
 * in textBox2 or shows the picture and the result.
 */
using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for the bending check of a beam enlarged on both its tension and compression sides
/// (KEYID 103, Sdbzdz3.SDBZDZ3).
/// </summary>
public class RALLAREN103 : Form
{
    public RALLAREN103()
    {
        InitializeComponent();
    }

    private void RALLAREN103_Load(object sender, EventArgs e)
    {
        Text = StaticParameter.formtitle;
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var name = textBox1.Text;
        // Every box is parsed before any check, so non-numeric text throws here rather than
        // reaching the messages below.
        int b = int.Parse(textBox4.Text), h1 = int.Parse(textBox5.Text);
        int bf = int.Parse(textBox6.Text), hf = int.Parse(textBox7.Text);
        int hc = int.Parse(textBox8.Text), hcb = int.Parse(textBox9.Text);
        int c0 = Rallaren0.GTCOMBCO(comboBox1.SelectedItem.ToString());
        int c2 = Rallaren0.GTCOMBCO(comboBox2.SelectedItem.ToString());
        int s0 = int.Parse(comboBox3.SelectedItem.ToString()), ss = int.Parse(comboBox4.SelectedItem.ToString());
        double a1 = double.Parse(textBox10.Text);
        int a2 = int.Parse(textBox11.Text), a1b = int.Parse(textBox12.Text), a2b = int.Parse(textBox13.Text);
        double as1 = double.Parse(textBox14.Text), as2 = double.Parse(textBox15.Text);
        double as1b = double.Parse(textBox16.Text), as2b = double.Parse(textBox17.Text);
        // NMGA is set from KEYID 103 and the name even when the input is then refused.
        StaticParameter.NMGA = Rallaren0.FMNMGA(103, 1, name);
        // The first failing test wins: with b = 40 and h1 = 50 only the b message is shown. With
        // the defaults, a1 + a1b = 40 + 40 = 80 stays under h1 = 600, and As1 + As2 = 2776.
        var error = b < 50 ? "输入的 b 不能小于允许值 50 mm！"
            : h1 < 100 ? "输入的 h1 不能小于允许值 100 mm！"
            : a1 + a1b >= h1 ? "钢筋合力点距离 as1+a's1 不能大于截面高度 h1 ！"
            : as1 + as2 < 0.1 ? "受拉钢筋截面积As不能是0 ！"
            : null;
        if (error != null)
        {
            Function2.Refuse(error, StaticParameter.KEYID, textBox2);
            return;
        }

        Function2.ShowPicture(pictureBox1, () => SCSFIG.FIGTZ3(b, h1, bf, hf, hc, hcb, (float)as1b, (float)as2b));
        Sdbzdz3.SDBZDZ3(name, b, h1, hc, hcb, bf, hf, c0, c2, s0, ss, a1, a2, a1b, a2b, as1, as2, as1b, as2b);
        Function2.ShowResult(textBox2, textBox3, ConvertToWord, "拉压区增大梁复核.OUT");
    }

    private void InitializeComponent()
    {
        var g = this.groupBox1;
        this.textBox4 = RALLAREN101.NumberBox(g, 1, "textBox4", "截面宽度 b (mm)", "300");
        this.textBox5 = RALLAREN101.NumberBox(g, 2, "textBox5", "原截面高度 h1 (mm)", "600");
        this.textBox6 = RALLAREN101.NumberBox(g, 3, "textBox6", "受压翼缘宽度 b'f (mm)", "300");
        this.textBox7 = RALLAREN101.NumberBox(g, 4, "textBox7", "受压翼缘高度 h'f (mm)", "0");
        this.textBox8 = RALLAREN101.NumberBox(g, 5, "textBox8", "受拉区增加高度 hc (mm)", "100");
        this.textBox9 = RALLAREN101.NumberBox(g, 6, "textBox9", "受压区增加高度 h'c (mm)", "100");
        this.comboBox1 = RALLAREN101.ChoiceBox(g, 7, "comboBox1", "原混凝土强度等级", RALLAREN101.Concrete, "C30");
        this.comboBox2 = RALLAREN101.ChoiceBox(g, 8, "comboBox2", "新增混凝土强度等级", RALLAREN101.Concrete, "C40");
        this.comboBox3 = RALLAREN101.ChoiceBox(g, 9, "comboBox3", "原钢筋强度等级 (MPa)", StaticParameter.CGJ, "335");
        this.comboBox4 = RALLAREN101.ChoiceBox(g, 10, "comboBox4", "后配钢筋强度等级 (MPa)", StaticParameter.CGJ, "400");
        this.textBox10 = RALLAREN101.NumberBox(g, 11, "textBox10", "原受拉筋合力点至原截面近边 as1 (mm)", "40", false);
        this.textBox11 = RALLAREN101.NumberBox(g, 12, "textBox11", "后配受拉筋合力点至新截面近边 as2 (mm)", "40");
        this.textBox12 = RALLAREN101.NumberBox(g, 13, "textBox12", "原受压筋合力点至原截面近边 a's1 (mm)", "40");
        this.textBox13 = RALLAREN101.NumberBox(g, 14, "textBox13", "后配受压筋合力点至新截面近边 a's2 (mm)", "40");
        this.textBox14 = RALLAREN101.NumberBox(g, 15, "textBox14", "原受拉钢筋截面积 As1 (mm²)", "1520", false);
        this.textBox15 = RALLAREN101.NumberBox(g, 16, "textBox15", "后配受拉钢筋截面积 As2 (mm²)", "1256", false);
        this.textBox16 = RALLAREN101.NumberBox(g, 17, "textBox16", "原受压钢筋截面积 A's1 (mm²)", "402", false);
        this.textBox17 = RALLAREN101.NumberBox(g, 18, "textBox17", "后配受压钢筋截面积 A's2 (mm²)", "628", false);
        RALLAREN101.BuildFrame(this, g, textBox1, textBox2, textBox3, pictureBox1, button1, ConvertToWord);
        this.button1.Click += new EventHandler(this.button1_Click);
        this.Name = "RALLAREN103";
        this.Load += new EventHandler(this.RALLAREN103_Load);
    }

    /// <summary>
    /// Field initializers run before the constructor body, so these controls exist when
    /// InitializeComponent hands them to BuildFrame; the fields left unassigned here are created
    /// there.
    /// </summary>
    private GroupBox groupBox1 = new GroupBox();
    private TextBox textBox1 = new TextBox { Text = "L1" };
    private TextBox textBox2 = new TextBox();
    private TextBox textBox3 = new TextBox();
    private TextBox textBox4;
    private TextBox textBox5;
    private TextBox textBox6;
    private TextBox textBox7;
    private TextBox textBox8;
    private TextBox textBox9;
    private TextBox textBox10;
    private TextBox textBox11;
    private TextBox textBox12;
    private TextBox textBox13;
    private TextBox textBox14;
    private TextBox textBox15;
    private TextBox textBox16;
    private TextBox textBox17;
    private ComboBox comboBox1;
    private ComboBox comboBox2;
    private ComboBox comboBox3;
    private ComboBox comboBox4;
    public PictureBox pictureBox1 = new PictureBox();
    private Button button1 = new Button();
    private Button ConvertToWord = new Button();
}
