/*
 * Collects the section, stirrup, FRP hoop and load inputs for shear strengthening of a rectangular
 * column, checks them, draws the section and passes everything to Scscv508, then shows the output
 * file. Load copies the title and KEYID from StaticParameter and shows the layer-count box only
 * for 509. The click handler reads KEYID to choose the design routine (508) or the check of a
 * chosen layer count (any other value), so Load must run before the button is used. Each rule
 * applies only while error is still empty, so only the first failing rule is reported.
 */
namespace RalreLor;

using System;
using System.Windows.Forms;

/// <summary>
/// Shear strengthening of a frame column with FRP hoops (GB50367): 508 design of the layers
/// (Scscv508.SCSCV508) and 509 check of given layers (Scscv508.SCSCV509).
/// </summary>
public class CALLAREL508 : Form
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
    private TextBox textBox13;
    private TextBox textBox14;
    private ComboBox comboBox1;
    private ComboBox comboBox2;
    private ComboBox comboBox3;
    private ComboBox comboBox4;
    private ComboBox comboBox5;
    private TextBox textBox3;
    private TextBox textBox6;
    private PictureBox pictureBox1;
    private Button ConvertToWord;
    /// <summary>
    /// Set from StaticParameter.KEYID on Load; 508 selects the design path and any other value
    /// selects the check.
    /// </summary>
    private int KEYID;

    public CALLAREL508()
    {
        this.InitializeComponent();
    }

    private void CALLAREL508_Load(object sender, EventArgs e)
    {
        this.Text = StaticParameter.formtitle;
        this.KEYID = StaticParameter.KEYID;
        Callarel5.Show(this.comboBox5, this.KEYID == 509);
    }

    private void button1_Click(object sender, EventArgs e)
    {
        // Num returns a double, and these casts truncate it, so 400.9 becomes 400; hoop spacing,
        // thickness and loads stay fractional.
        int b = (int)Callarel5.Num(this.textBox2);
        int h = (int)Callarel5.Num(this.textBox4);
        int a = (int)Callarel5.Num(this.textBox5);
        int hn = (int)Callarel5.Num(this.textBox7);
        int s = (int)Callarel5.Num(this.textBox8);
        int legs = (int)Callarel5.Num(this.textBox9);
        int bf = (int)Callarel5.Num(this.textBox10);
        double sf = Callarel5.Num(this.textBox11);
        double tf = Callarel5.Num(this.textBox12);
        double n = Callarel5.Num(this.textBox13);
        double v = Callarel5.Num(this.textBox14);
        string error = Callarel5.Section(b, h, false);
        // h / 2 is integer division: for h = 500 the limit is 250, so a = 40 passes and a = 250
        // fails.
        if (error == "" && (a <= 0 || a >= h / 2))
        {
            error = "纵筋合力点至边缘距离 a 应大于 0 且小于 h/2 ！";
        }
        if (error == "" && (hn <= 0 || s <= 0 || legs <= 0))
        {
            error = "柱净高、箍筋间距和箍筋肢数都应大于 0 ！";
        }
        // For example, bf = 100 with sf = 200 passes, while sf = 90 fails because the centre
        // spacing is smaller than the hoop width.
        if (error == "" && (bf <= 0 || tf <= 0 || sf < bf))
        {
            error = "环形箍宽度、厚度应大于 0，中心间距 s_f 不应小于宽度 b_f ！";
        }
        if (error == "" && (n <= 0 || v <= 0))
        {
            error = "轴向压力 N 和剪力 V 都应大于 0 ！";
        }
        // When Inputs returns false the click stops here, before the picture is replaced and
        // before any routine runs.
        if (!Callarel5.Inputs(error, this.KEYID, this.textBox3))
        {
            return;
        }
        Callarel5.Name(this.KEYID, this.textBox1.Text);
        this.pictureBox1.Image = null;
        // The single stirrup leg count is passed for both directions of the figure.
        Scschara.FIGSTRIP(b, h, legs, legs);
        Function2.ShowPicture(this.pictureBox1);
        int fc = Rallaren0.GTCOMBCO(this.comboBox1.SelectedItem.ToString());
        int d = Bgpdlgr.GTCOMBGD(this.comboBox2.SelectedItem.ToString());
        int fyv = int.Parse(this.comboBox3.SelectedItem.ToString());
        int isf = ScsbmF.GTCOMBFB(this.comboBox4.SelectedIndex + 1);
        if (this.KEYID == 508)
        {
            Scscv508.SCSCV508(StaticParameter.NMGJ, b, h, a, fc, fyv, d, s, legs, hn, isf, bf, sf, tf, n, v);
            Function2.ShowResult(this.textBox3, this.textBox6, this.ConvertToWord, "柱斜截面纤维设计.OUT");
        }
        else
        {
            // The layer count is the combo index plus one, so the items "1" to "5" map to 1 to 5.
            Scscv508.SCSCV509(StaticParameter.NMGJ, b, h, a, fc, fyv, d, s, legs, hn, isf, bf, this.comboBox5.SelectedIndex + 1, sf, tf, n, v);
            Function2.ShowResult(this.textBox3, this.textBox6, this.ConvertToWord, "柱斜截面纤维复核.OUT");
        }
    }

    private void InitializeComponent()
    {
        this.textBox1 = Callarel5.Box(this, 0, "textBox1", "构件名称", "Z1", 0);
        this.comboBox1 = Callarel5.Combo(this, 1, "comboBox1", "混凝土强度等级", Callarel5.Concrete, 2);
        this.textBox2 = Callarel5.Box(this, 2, "textBox2", "截面宽度 b (mm)", "400", 1);
        this.textBox4 = Callarel5.Box(this, 3, "textBox4", "截面高度 h (mm)", "500", 1);
        this.textBox5 = Callarel5.Box(this, 4, "textBox5", "纵筋合力点至边缘 a (mm)", "40", 1);
        this.textBox7 = Callarel5.Box(this, 5, "textBox7", "柱净高 H_n (mm)", "3000", 1);
        this.comboBox2 = Callarel5.Combo(this, 6, "comboBox2", "箍筋直径 d (mm)", Callarel5.Stirrup, 2);
        this.comboBox3 = Callarel5.Combo(this, 7, "comboBox3", "箍筋强度等级 (MPa)", StaticParameter.CGJ, 1);
        this.textBox8 = Callarel5.Box(this, 8, "textBox8", "箍筋间距 s (mm)", "200", 1);
        this.textBox9 = Callarel5.Box(this, 9, "textBox9", "箍筋肢数", "2", 1);
        this.comboBox4 = Callarel5.Combo(this, 10, "comboBox4", "纤维品种", Callarel5.Fibre50367, 0);
        this.textBox12 = Callarel5.Box(this, 11, "textBox12", "单层纤维厚度 t_f (mm)", "0.167", 2);
        this.textBox10 = Callarel5.Box(this, 12, "textBox10", "环形箍宽度 b_f (mm)", "100", 1);
        this.textBox11 = Callarel5.Box(this, 13, "textBox11", "环形箍中心间距 s_f (mm)", "200", 2);
        this.comboBox5 = Callarel5.Combo(this, 14, "comboBox5", "纤维层数 n_f", new object[] { "1", "2", "3", "4", "5" }, 1);
        this.textBox13 = Callarel5.Box(this, 15, "textBox13", "轴向压力设计值 N (kN)", "1500", 2);
        this.textBox14 = Callarel5.Box(this, 16, "textBox14", "剪力设计值 V (kN)", "450", 2);
        Callarel5.Result(this, 9, this.button1_Click, out this.textBox3, out this.textBox6, out this.pictureBox1, out this.ConvertToWord);
        this.Name = "CALLAREL508";
        this.Load += new EventHandler(this.CALLAREL508_Load);
    }
}
