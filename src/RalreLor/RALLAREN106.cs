/*
 * Runs the axial check of an enlarged column, rectangular or round according to
 * StaticParameter.KEYID. KEYID 107 uses the diameters d1 and d2, and any other value uses b0, h0,
 * b and h. Load shows only the boxes of that shape. button1_Click still parses all of them,
 * validates the sizes of the chosen shape, then draws with Scszdcf.ZDCFIG and runs the matching
 * solver, Sdbzdcc.SDBZDCC or Scszdcf.SCSZDCF, with the same trailing inputs.
 */
using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for the axial check of a column enlarged with new concrete and bars: rectangular
/// (KEYID 106, Scszdcf.SCSZDCF) or round (KEYID 107, CALLAREL.Sdbzdcc.SDBZDCC). The section inputs
/// of the KEYID opened are shown.
/// </summary>
public class RALLAREN106 : Form
{
    public RALLAREN106()
    {
        InitializeComponent();
    }

    private void RALLAREN106_Load(object sender, EventArgs e)
    {
        Text = StaticParameter.formtitle;
        var round = StaticParameter.KEYID == 107;
        // Visibility is set only here, at load, so the form shows one shape for as long as it is
        // open.
        foreach (Control box in new Control[] { textBox4, textBox5, textBox6, textBox7 })
            box.Parent.Visible = !round;
        foreach (Control box in new Control[] { textBox8, textBox9 })
            box.Parent.Visible = round;
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        var name = textBox1.Text;
        // The boxes of the hidden shape are parsed too, so they must still hold numeric text;
        // their defaults do.
        int b0 = int.Parse(textBox4.Text), h0 = int.Parse(textBox5.Text);
        int b = int.Parse(textBox6.Text), h = int.Parse(textBox7.Text);
        int d1 = int.Parse(textBox8.Text), d2 = int.Parse(textBox9.Text);
        int c0 = Rallaren0.GTCOMBCO(comboBox1.SelectedItem.ToString());
        int cs = Rallaren0.GTCOMBCO(comboBox2.SelectedItem.ToString());
        int s0 = int.Parse(comboBox3.SelectedItem.ToString()), ss = int.Parse(comboBox4.SelectedItem.ToString());
        int l0 = int.Parse(textBox10.Text);
        double as1 = double.Parse(textBox11.Text), as2 = double.Parse(textBox12.Text);
        StaticParameter.NMGA = Rallaren0.FMNMGA(keyid, 1, name);
        // The minimum-size test picks its measure by shape: d1 for the round column, the smaller
        // side for the rectangle, so b0 = 300 and h0 = 250 is tested as 250. Enlarged sizes may
        // equal the old ones but not fall below them.
        var error = (keyid == 107 ? d1 : Math.Min(b0, h0)) < 100 ? "原柱截面尺寸不能小于允许值 100 mm！"
            : (keyid == 107 ? d2 < d1 : b < b0 || h < h0) ? "加固后截面尺寸不能小于原截面尺寸！"
            : l0 <= 0 ? "柱计算长度 l0 不能是 0 ！"
            : null;
        if (error != null)
        {
            Function2.Refuse(error, StaticParameter.KEYID, textBox2);
            return;
        }

        if (keyid == 107)
        {
            // The round figure reuses ZDCFIG with 0 in both width slots and the diameters in the
            // height slots.
            Function2.ShowPicture(pictureBox1, () => Scszdcf.ZDCFIG(0, d1, 0, d2, 1));
            CALLAREL.Sdbzdcc.SDBZDCC(keyid, name, d1, d2, c0, cs, s0, ss, 0, l0, as1, as2);
            Function2.ShowResult(textBox2, textBox3, ConvertToWord, "增截面轴压圆形柱.OUT");
        }
        else
        {
            Function2.ShowPicture(pictureBox1, () => Scszdcf.ZDCFIG(b0, h0, b, h, 1));
            Scszdcf.SCSZDCF(keyid, name, b0, h0, b, h, c0, cs, s0, ss, 0, l0, as1, as2);
            Function2.ShowResult(textBox2, textBox3, ConvertToWord, "增截面轴压矩形柱.OUT");
        }
    }

    private void InitializeComponent()
    {
        var g = this.groupBox1;
        this.comboBox1 = RALLAREN101.ChoiceBox(g, 1, "comboBox1", "原混凝土强度等级", RALLAREN101.ConcreteToC80, "C25");
        this.comboBox2 = RALLAREN101.ChoiceBox(g, 2, "comboBox2", "加固混凝土强度等级", RALLAREN101.ConcreteToC80, "C30");
        this.comboBox3 = RALLAREN101.ChoiceBox(g, 3, "comboBox3", "原纵筋强度等级 (MPa)", StaticParameter.CGJ, "335");
        this.comboBox4 = RALLAREN101.ChoiceBox(g, 4, "comboBox4", "后配纵筋强度等级 (MPa)", StaticParameter.CGJ, "400");
        this.textBox10 = RALLAREN101.NumberBox(g, 5, "textBox10", "柱计算长度 l0 (mm)", "4000");
        this.textBox11 = RALLAREN101.NumberBox(g, 6, "textBox11", "原纵筋截面积 A's1 (mm²)", "1256", false);
        this.textBox12 = RALLAREN101.NumberBox(g, 7, "textBox12", "加固补配纵筋截面积 A's2 (mm²)", "804", false);
        // 106: rectangle; 107: circle, in the same places.
        this.textBox4 = RALLAREN101.NumberBox(g, 8, "textBox4", "原柱截面宽度 b0 (mm)", "300");
        this.textBox5 = RALLAREN101.NumberBox(g, 9, "textBox5", "原柱截面高度 h0 (mm)", "300");
        this.textBox6 = RALLAREN101.NumberBox(g, 10, "textBox6", "加固后截面宽度 b (mm)", "400");
        this.textBox7 = RALLAREN101.NumberBox(g, 11, "textBox7", "加固后截面高度 h (mm)", "400");
        this.textBox8 = RALLAREN101.NumberBox(g, 8, "textBox8", "原柱截面直径 d1 (mm)", "400");
        this.textBox9 = RALLAREN101.NumberBox(g, 9, "textBox9", "加固后截面直径 d2 (mm)", "500");
        RALLAREN101.BuildFrame(this, g, textBox1, textBox2, textBox3, pictureBox1, button1, ConvertToWord);
        this.button1.Click += new EventHandler(this.button1_Click);
        this.Name = "RALLAREN106";
        this.Load += new EventHandler(this.RALLAREN106_Load);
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
    private ComboBox comboBox1;
    private ComboBox comboBox2;
    private ComboBox comboBox3;
    private ComboBox comboBox4;
    public PictureBox pictureBox1 = new PictureBox();
    private Button button1 = new Button();
    private Button ConvertToWord = new Button();
}
