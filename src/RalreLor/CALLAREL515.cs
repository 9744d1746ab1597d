/*
 * Checks a small-eccentricity rectangular column strengthened with bonded fibre sheet. It
 * validates the section, cover, corner radius and load, then draws the section with the chosen
 * corner treatment. It passes the inputs to Scsxpyr.SCSXPYR and shows the output file. In that
 * call the environment class is passed as index plus 1.0, which makes it a double, the seismic
 * choice as the raw index, and a literal 0.0 in the slot before N.
 */
namespace RalreLor;

using System;
using System.Windows.Forms;

/// <summary>
/// 515 小偏心受压矩形柱粘贴纤维加固复核 (GB50608): inputs of Scsxpyr.SCSXPYR.
/// </summary>
public class CALLAREL515 : Form
{
    private TextBox textBox1;
    private TextBox textBox2;
    private TextBox textBox4;
    private TextBox textBox5;
    private TextBox textBox7;
    private TextBox textBox8;
    private TextBox textBox9;
    private TextBox textBox10;
    private TextBox textBox12;
    private ComboBox comboBox1;
    private ComboBox comboBox2;
    private ComboBox comboBox3;
    private ComboBox comboBox4;
    private ComboBox comboBox5;
    private ComboBox comboBox6;
    private TextBox textBox3;
    private TextBox textBox6;
    private PictureBox pictureBox1;
    private Button ConvertToWord;
    private int KEYID;

    public CALLAREL515()
    {
        this.InitializeComponent();
    }

    private void CALLAREL515_Load(object sender, EventArgs e)
    {
        this.Text = StaticParameter.formtitle;
        this.KEYID = StaticParameter.KEYID;
    }

    private void button1_Click(object sender, EventArgs e)
    {
        int b = (int)Callarel5.Num(this.textBox2);
        int h = (int)Callarel5.Num(this.textBox4);
        int a = (int)Callarel5.Num(this.textBox5);
        int rc = (int)Callarel5.Num(this.textBox7);
        int l0 = (int)Callarel5.Num(this.textBox8);
        double n = Callarel5.Num(this.textBox12);
        // jff is 1 for chamfered corners (倒角) and 2 for rounded corners (圆弧化); both the figure and
        // the routine receive it.
        int jff = this.comboBox6.SelectedIndex + 1;
        string error = Callarel5.Section(b, h, false);
        // 2 * a >= h avoids integer halving: for h = 500, a = 249 passes and a = 250 fails.
        if (error == "" && (a <= 0 || 2 * a >= h))
        {
            error = "钢筋合力点至边缘距离 a 应大于 0 且小于 h/2 ！";
        }
        // rc must be under half the shorter side: for b = 400 and h = 500, the limit is 2 * rc <
        // 400, so rc = 199 passes and rc = 200 fails.
        if (error == "" && (rc <= 0 || 2 * rc >= Math.Min(b, h)))
        {
            error = "倒角半径 r_c 应大于 0 且小于截面短边的一半！";
        }
        // The steel area and fibre thickness are tested here and read again for the call.
        if (error == "" && (l0 <= 0 || Callarel5.Num(this.textBox9) <= 0 || Callarel5.Num(this.textBox10) <= 0 || n <= 0))
        {
            error = "计算长度、钢筋面积、纤维厚度和轴向压力都应大于 0 ！";
        }
        if (!Callarel5.Inputs(error, this.KEYID, this.textBox3))
        {
            return;
        }
        Callarel5.Name(this.KEYID, this.textBox1.Text);
        this.pictureBox1.Image = null;
        SCSFIG.SFIG520(515, b, h, rc, jff);
        Function2.ShowPicture(this.pictureBox1);
        // XM is not an input: the routine sets it itself.
        Scsxpyr.SCSXPYR(StaticParameter.NMGJ, a, b, h, Rallaren0.GTCOMBCO(this.comboBox1.SelectedItem.ToString()), rc,
            int.Parse(this.comboBox2.SelectedItem.ToString()), jff, this.comboBox4.SelectedIndex + 1.0, this.comboBox3.SelectedIndex + 1,
            this.comboBox5.SelectedIndex, l0, Callarel5.Num(this.textBox9), Callarel5.Num(this.textBox10), 0.0, n);
        Function2.ShowResult(this.textBox3, this.textBox6, this.ConvertToWord, "小偏压矩柱粘纤维.OUT");
    }

    private void InitializeComponent()
    {
        this.textBox1 = Callarel5.Box(this, 0, "textBox1", "构件名称", "Z1", 0);
        this.comboBox1 = Callarel5.Combo(this, 1, "comboBox1", "混凝土强度等级", Callarel5.Concrete, 2);
        this.textBox2 = Callarel5.Box(this, 2, "textBox2", "截面宽度 b (mm)", "400", 1);
        this.textBox4 = Callarel5.Box(this, 3, "textBox4", "截面高度 h (mm)", "500", 1);
        this.textBox5 = Callarel5.Box(this, 4, "textBox5", "钢筋合力点至边缘 a=a' (mm)", "40", 1);
        this.comboBox6 = Callarel5.Combo(this, 5, "comboBox6", "截面处理", new object[] { "倒角", "圆弧化" }, 0);
        this.textBox7 = Callarel5.Box(this, 6, "textBox7", "倒角半径 r_c (mm)", "30", 1);
        this.textBox8 = Callarel5.Box(this, 7, "textBox8", "柱计算长度 l0 (mm)", "4000", 1);
        this.comboBox2 = Callarel5.Combo(this, 8, "comboBox2", "纵筋强度等级 (MPa)", StaticParameter.CGJ, 3);
        this.textBox9 = Callarel5.Box(this, 9, "textBox9", "每侧纵筋面积 A_s=A'_s (mm²)", "1200", 2);
        this.comboBox3 = Callarel5.Combo(this, 10, "comboBox3", "纤维布品种", Callarel5.Fibre50608, 0);
        this.textBox10 = Callarel5.Box(this, 11, "textBox10", "纤维布厚度 t_f (mm)", "0.334", 2);
        this.comboBox4 = Callarel5.Combo(this, 12, "comboBox4", "环境类别", new object[] { "1", "2" }, 0);
        this.comboBox5 = Callarel5.Combo(this, 13, "comboBox5", "抗震设计", new object[] { "非抗震", "抗震" }, 0);
        this.textBox12 = Callarel5.Box(this, 14, "textBox12", "轴向压力 N (kN)", "3000", 2);
        Callarel5.Result(this, 8, this.button1_Click, out this.textBox3, out this.textBox6, out this.pictureBox1, out this.ConvertToWord);
        this.Name = "CALLAREL515";
        this.Load += new EventHandler(this.CALLAREL515_Load);
    }
}
