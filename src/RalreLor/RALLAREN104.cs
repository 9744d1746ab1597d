/*
 * Serves two shear checks from one form, chosen by StaticParameter.KEYID: 105 shows the jacket
 * inputs and calls Scsbmv.SDBV105, and any other value hides them and calls Scsbv104.SCSBV104. The
 * Load handler sets visibility once per open, and button1_Click reads KEYID again, so both must
 * see the same value. The click parses every box, including hidden ones, and validates. It then
 * draws the section with SCSFIG.SFIG1067 and gives Function2.ShowResult the output file name for
 * the case.
 */
using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for the shear check of an enlarged beam: only heightened, with U stirrups welded to the
/// old ones (KEYID 104, Scsbv104.SCSBV104), or jacketed on three or four faces (KEYID 105,
/// Scsbmv.SDBV105). The jacket inputs (b2, h'c, new stirrups) are shown for 105 only.
/// </summary>
public class RALLAREN104 : Form
{
    public RALLAREN104()
    {
        InitializeComponent();
    }

    private void RALLAREN104_Load(object sender, EventArgs e)
    {
        Text = StaticParameter.formtitle;
        // Visibility is set on the container holding each box rather than on the box alone.
        foreach (Control box in new Control[] { textBox20, textBox21, comboBox6, textBox22, textBox23 })
            box.Parent.Visible = StaticParameter.KEYID == 105;
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        var name = textBox1.Text;
        int b = int.Parse(textBox4.Text), h1 = int.Parse(textBox5.Text), h2 = int.Parse(textBox6.Text);
        int t = int.Parse(textBox7.Text);
        double a1 = double.Parse(textBox8.Text);
        int a2 = int.Parse(textBox9.Text);
        int c0 = Rallaren0.GTCOMBCO(comboBox1.SelectedItem.ToString());
        int s0 = int.Parse(comboBox2.SelectedItem.ToString()), ss = int.Parse(comboBox3.SelectedItem.ToString());
        // jss comes from the jacket grade combo; the non-105 path does not use it and passes js0
        // in both grade slots.
        int js0 = int.Parse(comboBox4.SelectedItem.ToString()), jss = int.Parse(comboBox6.SelectedItem.ToString());
        int theta = int.Parse(textBox10.Text), sv1 = int.Parse(textBox11.Text);
        double as1 = double.Parse(textBox12.Text), as2 = double.Parse(textBox13.Text);
        double asb = double.Parse(textBox14.Text), asv1 = double.Parse(textBox15.Text);
        double alf = double.Parse(comboBox5.SelectedItem.ToString()), gam0 = double.Parse(comboBox7.SelectedItem.ToString());
        double pcs = double.Parse(textBox16.Text), vd = double.Parse(textBox17.Text);
        // The jacket boxes are parsed even while hidden, so they must keep numeric text when KEYID
        // is not 105; their defaults do.
        int b2 = int.Parse(textBox20.Text), hcb = int.Parse(textBox21.Text), sv2 = int.Parse(textBox22.Text);
        double asv2 = double.Parse(textBox23.Text);
        StaticParameter.NMGA = Rallaren0.FMNMGA(keyid, 1, name);
        // For 105, h2 must cover h1 plus h'c, so h1 = 600 and h'c = 100 need h2 ≥ 700. Otherwise
        // the default 750 only has to reach 600. Because && binds tighter than ||, sv2 = 0 fails
        // only for 105.
        var error = b < 50 ? "输入的 b 不能小于允许值 50 mm！"
            : a1 >= h1 ? "受拉钢筋合力点距离 as1 不能大于截面高度 h1 ！"
            : h2 < h1 + (keyid == 105 ? hcb : 0) ? "加固后截面高度 h2 不能小于原截面高度 h1 ！"
            : sv1 == 0 || keyid == 105 && sv2 == 0 ? "箍筋间距离不能是 0 ！"
            : keyid == 105 && b2 < b ? "加固后截面宽度 b2 不能小于原截面宽度 b ！"
            : as1 + as2 < 0.1 ? "受拉钢筋截面积As不能是0 ！"
            : null;
        if (error != null)
        {
            Function2.Refuse(error, StaticParameter.KEYID, textBox2);
            return;
        }

        if (keyid == 105)
        {
            Function2.ShowPicture(pictureBox1, () => SCSFIG.SFIG1067(4, b, h2, h1, b2, t, hcb));
            Scsbmv.SDBV105(name, b, h1, b2, h2, hcb, a1, a2, c0, s0, ss, js0, jss, t, theta, sv1, sv2, as1, as2, asb, asv1, asv2, alf, gam0, pcs, vd);
            Function2.ShowResult(textBox2, textBox3, ConvertToWord, "三面围套受剪复核.OUT");
        }
        else
        {
            // With no jacket, b is passed as the enlarged width and 0 as h'c, so the figure shows
            // only the added height.
            Function2.ShowPicture(pictureBox1, () => SCSFIG.SFIG1067(4, b, h2, h1, b, t, 0));
            Scsbv104.SCSBV104(name, b, h1, b, h2, a1, a2, c0, s0, ss, js0, js0, t, theta, sv1, as1, as2, asb, asv1, alf, gam0, pcs, vd);
            Function2.ShowResult(textBox2, textBox3, ConvertToWord, "仅增高梁受剪复核.OUT");
        }
    }

    private void InitializeComponent()
    {
        var g = this.groupBox1;
        this.textBox4 = RALLAREN101.NumberBox(g, 1, "textBox4", "原截面宽度 b1 (mm)", "300");
        this.textBox5 = RALLAREN101.NumberBox(g, 2, "textBox5", "原截面高度 h1 (mm)", "600");
        this.textBox6 = RALLAREN101.NumberBox(g, 3, "textBox6", "加固后截面高度 h2 (mm)", "750");
        this.textBox7 = RALLAREN101.NumberBox(g, 4, "textBox7", "T形截面翼缘高度 h'f (mm)", "0");
        this.textBox8 = RALLAREN101.NumberBox(g, 5, "textBox8", "原受拉筋合力点至原截面近边 as1 (mm)", "40", false);
        this.textBox9 = RALLAREN101.NumberBox(g, 6, "textBox9", "新增受拉筋合力点至新截面近边 as2 (mm)", "40");
        this.comboBox1 = RALLAREN101.ChoiceBox(g, 7, "comboBox1", "原混凝土强度等级", RALLAREN101.ConcreteToC80, "C30");
        this.comboBox2 = RALLAREN101.ChoiceBox(g, 8, "comboBox2", "原纵筋强度等级 (MPa)", StaticParameter.CGJ, "335");
        this.comboBox3 = RALLAREN101.ChoiceBox(g, 9, "comboBox3", "后配纵筋强度等级 (MPa)", StaticParameter.CGJ, "400");
        this.comboBox4 = RALLAREN101.ChoiceBox(g, 10, "comboBox4", "原箍筋强度等级 (MPa)", StaticParameter.CGJ, "235");
        this.textBox10 = RALLAREN101.NumberBox(g, 11, "textBox10", "弯起钢筋弯起角度 θs (°)", "45");
        this.textBox11 = RALLAREN101.NumberBox(g, 12, "textBox11", "原箍筋间距 sv1 (mm)", "200");
        this.textBox12 = RALLAREN101.NumberBox(g, 13, "textBox12", "原受拉钢筋截面积 As1 (mm²)", "1520", false);
        this.textBox13 = RALLAREN101.NumberBox(g, 14, "textBox13", "新增受拉钢筋截面积 As2 (mm²)", "1256", false);
        this.textBox14 = RALLAREN101.NumberBox(g, 15, "textBox14", "弯起钢筋截面积 Asb (mm²)", "402", false);
        this.textBox15 = RALLAREN101.NumberBox(g, 16, "textBox15", "同一截面原箍筋各肢总面积 Asv1 (mm²)", "101", false);
        this.comboBox5 = RALLAREN101.ChoiceBox(g, 17, "comboBox5", "异号弯矩影响系数 α1", new[] { "1.0", "0.9" }, "1.0");
        this.comboBox7 = RALLAREN101.ChoiceBox(g, 18, "comboBox7", "结构重要性系数 γ0", new[] { "0.9", "1.0", "1.1" }, "1.0");
        this.textBox16 = RALLAREN101.NumberBox(g, 19, "textBox16", "斜裂缝修正系数 ψcs", "1.0", false);
        this.textBox17 = RALLAREN101.NumberBox(g, 20, "textBox17", "剪力组合设计值 Vd (kN)", "300", false);
        // 105 only: the jacket
        this.textBox20 = RALLAREN101.NumberBox(g, 21, "textBox20", "加固后截面宽度 b2 (mm)", "400");
        this.textBox21 = RALLAREN101.NumberBox(g, 22, "textBox21", "受压区增加高度 h'c (mm)", "0");
        this.comboBox6 = RALLAREN101.ChoiceBox(g, 23, "comboBox6", "新增箍筋强度等级 (MPa)", StaticParameter.CGJ, "300");
        this.textBox22 = RALLAREN101.NumberBox(g, 24, "textBox22", "新增箍筋间距 sv2 (mm)", "200");
        this.textBox23 = RALLAREN101.NumberBox(g, 25, "textBox23", "同一截面新增箍筋各肢总面积 Asv2 (mm²)", "157", false);
        RALLAREN101.BuildFrame(this, g, textBox1, textBox2, textBox3, pictureBox1, button1, ConvertToWord);
        this.button1.Click += new EventHandler(this.button1_Click);
        this.Name = "RALLAREN104";
        this.Load += new EventHandler(this.RALLAREN104_Load);
    }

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
    private TextBox textBox20;
    private TextBox textBox21;
    private TextBox textBox22;
    private TextBox textBox23;
    private ComboBox comboBox1;
    private ComboBox comboBox2;
    private ComboBox comboBox3;
    private ComboBox comboBox4;
    private ComboBox comboBox5;
    private ComboBox comboBox6;
    private ComboBox comboBox7;
    public PictureBox pictureBox1 = new PictureBox();
    private Button button1 = new Button();
    private Button ConvertToWord = new Button();
}
