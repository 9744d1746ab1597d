/*
 * Checks a small-eccentricity circular column strengthened with bonded fibre sheet. It reads the
 * diameter, cover, steel, eccentricities, fibre and load inputs, applies a few range rules and
 * draws the circle. It then passes everything to Scsxwc.SCSXWC and shows the resulting output
 * file. KEYID, set on Load, is only handed to Callarel5.Inputs and Callarel5.Name.
 */
namespace RalreLor;

using System;
using System.Windows.Forms;

/// <summary>
/// 514 小偏心受压圆柱粘贴纤维加固复核 (GB50608): inputs of Scsxwc.SCSXWC.
/// </summary>
public class CALLAREL514 : Form
{
    private TextBox textBox1;
    private TextBox textBox2;
    private TextBox textBox4;
    private TextBox textBox5;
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
    private ComboBox comboBox5;
    private TextBox textBox3;
    private TextBox textBox6;
    private PictureBox pictureBox1;
    private Button ConvertToWord;
    private int KEYID;

    public CALLAREL514()
    {
        this.InitializeComponent();
    }

    private void CALLAREL514_Load(object sender, EventArgs e)
    {
        this.Text = StaticParameter.formtitle;
        this.KEYID = StaticParameter.KEYID;
    }

    private void button1_Click(object sender, EventArgs e)
    {
        int d = (int)Callarel5.Num(this.textBox2);
        int a = (int)Callarel5.Num(this.textBox4);
        int l0 = (int)Callarel5.Num(this.textBox7);
        double n = Callarel5.Num(this.textBox12);
        // The section is checked with width 0, the diameter in the height slot and the circular
        // flag set.
        string error = Callarel5.Section(0, d, true);
        // Doubling a avoids integer halving: for d = 500, a = 249 passes and a = 250 fails.
        if (error == "" && (a <= 0 || 2 * a >= d))
        {
            error = "钢筋中心至边缘距离 a 应大于 0 且小于 D/2 ！";
        }
        // The steel area (textBox5) and the fibre thickness (textBox10) are read here only for the
        // test; they are read again for the call.
        if (error == "" && (l0 <= 0 || Callarel5.Num(this.textBox5) <= 0 || Callarel5.Num(this.textBox10) <= 0))
        {
            error = "计算长度、钢筋面积和纤维厚度都应大于 0 ！";
        }
        if (error == "" && (n <= 0))
        {
            error = "轴向压力 N 应大于 0 ！";
        }
        if (!Callarel5.Inputs(error, this.KEYID, this.textBox3))
        {
            return;
        }
        Callarel5.Name(this.KEYID, this.textBox1.Text);
        this.pictureBox1.Image = null;
        SCSFIG.DBCIRCLE(d, d, 0);
        Function2.ShowPicture(this.pictureBox1);
        // The environment class and fibre kind go in as index plus one. The seismic choice goes in
        // as the raw index (0 non-seismic, 1 seismic). The eccentricities e1 and e2 and the moment
        // M2 are passed without checks.
        Scsxwc.SCSXWC(StaticParameter.NMGJ, a, d, Rallaren0.GTCOMBCO(this.comboBox1.SelectedItem.ToString()), int.Parse(this.comboBox2.SelectedItem.ToString()),
            this.comboBox4.SelectedIndex + 1, Callarel5.Num(this.textBox8), Callarel5.Num(this.textBox9), this.comboBox3.SelectedIndex + 1,
            this.comboBox5.SelectedIndex, l0, Callarel5.Num(this.textBox5), Callarel5.Num(this.textBox10), Callarel5.Num(this.textBox11), n);
        Function2.ShowResult(this.textBox3, this.textBox6, this.ConvertToWord, "小偏压圆柱粘纤维.OUT");
    }

    private void InitializeComponent()
    {
        this.textBox1 = Callarel5.Box(this, 0, "textBox1", "构件名称", "Z1", 0);
        this.comboBox1 = Callarel5.Combo(this, 1, "comboBox1", "混凝土强度等级", Callarel5.Concrete, 2);
        this.textBox2 = Callarel5.Box(this, 2, "textBox2", "圆柱直径 D (mm)", "500", 1);
        this.textBox4 = Callarel5.Box(this, 3, "textBox4", "钢筋中心至边缘距离 a (mm)", "40", 1);
        this.comboBox2 = Callarel5.Combo(this, 4, "comboBox2", "纵筋强度等级 (MPa)", StaticParameter.CGJ, 3);
        this.textBox5 = Callarel5.Box(this, 5, "textBox5", "纵筋总截面积 A_s (mm²)", "3000", 2);
        this.textBox7 = Callarel5.Box(this, 6, "textBox7", "柱计算长度 l0 (mm)", "4000", 1);
        this.textBox8 = Callarel5.Box(this, 7, "textBox8", "柱端偏心距 e1 (mm)", "50", 2);
        this.textBox9 = Callarel5.Box(this, 8, "textBox9", "柱端偏心距 e2 (mm)", "100", 2);
        this.comboBox3 = Callarel5.Combo(this, 9, "comboBox3", "纤维布品种", Callarel5.Fibre50608, 0);
        this.textBox10 = Callarel5.Box(this, 10, "textBox10", "纤维布厚度 t_f (mm)", "0.334", 2);
        this.comboBox4 = Callarel5.Combo(this, 11, "comboBox4", "环境类别", new object[] { "1", "2" }, 0);
        this.comboBox5 = Callarel5.Combo(this, 12, "comboBox5", "抗震设计", new object[] { "非抗震", "抗震" }, 0);
        this.textBox11 = Callarel5.Box(this, 13, "textBox11", "柱端弯矩 M2 (kN·m)", "250", 2);
        this.textBox12 = Callarel5.Box(this, 14, "textBox12", "轴向压力 N (kN)", "1500", 2);
        Callarel5.Result(this, 8, this.button1_Click, out this.textBox3, out this.textBox6, out this.pictureBox1, out this.ConvertToWord);
        this.Name = "CALLAREL514";
        this.Load += new EventHandler(this.CALLAREL514_Load);
    }
}
