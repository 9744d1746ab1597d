/*
 * Reads the section, cover, material, bar-area and load inputs of an enlarged eccentrically loaded
 * column and rejects impossible geometry. It then draws the section, runs Scsrpjsn.SCSRPJSN and
 * shows its output file. InitializeComponent places the inputs in groupBox1 and wires the click
 * and load handlers. button1_Click does the work in a fixed order: parse, validate, draw,
 * calculate, show.
 */
using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for the check of an eccentrically loaded rectangular column enlarged symmetrically
/// (KEYID 108, Scsrpjsn.SCSRPJSN).
/// </summary>
public class RALLAREN108 : Form
{
    public RALLAREN108()
    {
        InitializeComponent();
    }

    private void RALLAREN108_Load(object sender, EventArgs e)
    {
        Text = StaticParameter.formtitle;
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var name = textBox1.Text;
        // int.Parse throws a FormatException on text such as 300.5 or an empty box, so these
        // fields must hold whole millimetres.
        int b1 = int.Parse(textBox4.Text), h1 = int.Parse(textBox5.Text);
        int b2 = int.Parse(textBox6.Text), h2 = int.Parse(textBox7.Text);
        int a1 = int.Parse(textBox8.Text), a1b = int.Parse(textBox9.Text), a = int.Parse(textBox10.Text);
        int c0 = Rallaren0.GTCOMBCO(comboBox1.SelectedItem.ToString());
        int cs = Rallaren0.GTCOMBCO(comboBox2.SelectedItem.ToString());
        int s0 = int.Parse(comboBox3.SelectedItem.ToString()), ss = int.Parse(comboBox4.SelectedItem.ToString());
        int l0 = int.Parse(textBox11.Text);
        double as1 = double.Parse(textBox12.Text), as1b = double.Parse(textBox13.Text), as2 = double.Parse(textBox14.Text);
        double n = double.Parse(textBox15.Text), m = double.Parse(textBox16.Text);
        double gam = double.Parse(comboBox5.SelectedItem.ToString());
        StaticParameter.NMGA = Rallaren0.FMNMGA(108, 1, name);
        // The chained conditional yields only the first failing message. With b1=300, h1=400,
        // b2=350 and h2=380, the size check passes and h2<h1 selects the enlarged-section message.
        var error = Math.Min(b1, h1) < 100 ? "原柱截面尺寸不能小于允许值 100 mm！"
            : b2 < b1 || h2 < h1 ? "加固后截面尺寸不能小于原截面尺寸！"
            : a1 + a1b >= h1 ? "钢筋合力点距离 as1+a's1 不能大于截面高度 h1 ！"
            : l0 <= 0 ? "柱计算长度 l0 不能是 0 ！"
            : n <= 0 ? "轴向压力 N 应填正数！"
            : null;
        if (error != null)
        {
            // Returning here skips both the drawing and the calculation, so this run shows no
            // output.
            Function2.Refuse(error, StaticParameter.KEYID, textBox2);
            return;
        }

        Function2.ShowPicture(pictureBox1, () => Scszdcf.ZDCFIG(b1, h1, b2, h2, 1));
        Scsrpjsn.SCSRPJSN(name, a1, a1b, a, b1, h1, b2, h2, c0, cs, s0, ss, l0, as1, as1b, as2, 0, n, gam, m);
        // This must follow SCSRPJSN, since it reads the output file that call writes.
        Function2.ShowResult(textBox2, textBox3, ConvertToWord, "增截面偏压柱复核.OUT");
    }

    private void InitializeComponent()
    {
        var g = this.groupBox1;
        this.textBox4 = RALLAREN101.NumberBox(g, 1, "textBox4", "原柱截面宽度 b1 (mm)", "300");
        this.textBox5 = RALLAREN101.NumberBox(g, 2, "textBox5", "原柱截面高度 h1 (mm)", "400");
        this.textBox6 = RALLAREN101.NumberBox(g, 3, "textBox6", "加固后截面宽度 b2 (mm)", "400");
        this.textBox7 = RALLAREN101.NumberBox(g, 4, "textBox7", "加固后截面高度 h2 (mm)", "500");
        this.textBox8 = RALLAREN101.NumberBox(g, 5, "textBox8", "原受拉筋合力点至砼近边 as1 (mm)", "40");
        this.textBox9 = RALLAREN101.NumberBox(g, 6, "textBox9", "原受压筋合力点至砼近边 a's1 (mm)", "40");
        this.textBox10 = RALLAREN101.NumberBox(g, 7, "textBox10", "加固纵筋合力点至新截面近边 as2=a's2 (mm)", "40");
        this.comboBox1 = RALLAREN101.ChoiceBox(g, 8, "comboBox1", "原混凝土强度等级", RALLAREN101.ConcreteToC80, "C25");
        this.comboBox2 = RALLAREN101.ChoiceBox(g, 9, "comboBox2", "加固混凝土强度等级", RALLAREN101.ConcreteToC80, "C30");
        this.comboBox3 = RALLAREN101.ChoiceBox(g, 10, "comboBox3", "原钢筋强度等级 (MPa)", StaticParameter.CGJ, "335");
        this.comboBox4 = RALLAREN101.ChoiceBox(g, 11, "comboBox4", "加固钢筋强度等级 (MPa)", StaticParameter.CGJ, "400");
        this.textBox11 = RALLAREN101.NumberBox(g, 12, "textBox11", "柱计算长度 l0 (mm)", "4000");
        this.textBox12 = RALLAREN101.NumberBox(g, 13, "textBox12", "原受拉钢筋截面积 As1 (mm²)", "942", false);
        this.textBox13 = RALLAREN101.NumberBox(g, 14, "textBox13", "原受压钢筋截面积 A's1 (mm²)", "942", false);
        this.textBox14 = RALLAREN101.NumberBox(g, 15, "textBox14", "每侧加固纵筋截面积 As2=A's2 (mm²)", "628", false);
        this.textBox15 = RALLAREN101.NumberBox(g, 16, "textBox15", "轴向压力设计值 N (kN)", "1000", false);
        this.textBox16 = RALLAREN101.NumberBox(g, 17, "textBox16", "弯矩设计值 M (kN·m)", "150", false);
        this.comboBox5 = RALLAREN101.ChoiceBox(g, 18, "comboBox5", "结构重要性系数 γ0", new[] { "0.9", "1.0", "1.1" }, "1.0");
        RALLAREN101.BuildFrame(this, g, textBox1, textBox2, textBox3, pictureBox1, button1, ConvertToWord);
        this.button1.Click += new EventHandler(this.button1_Click);
        this.Name = "RALLAREN108";
        this.Load += new EventHandler(this.RALLAREN108_Load);
    }

    private GroupBox groupBox1 = new GroupBox();
    private TextBox textBox1 = new TextBox { Text = "Z1" };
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
    private ComboBox comboBox1;
    private ComboBox comboBox2;
    private ComboBox comboBox3;
    private ComboBox comboBox4;
    private ComboBox comboBox5;
    public PictureBox pictureBox1 = new PictureBox();
    private Button button1 = new Button();
    private Button ConvertToWord = new Button();
}
