/*
 * Collects the inputs for a fibre-wrap axial-compression-ratio calculation, validates them, draws
 * the section and runs Scszyb.SCSXWZYB, then shows its output file. The load handler copies the
 * title and KEYID from StaticParameter. The click handler uses that KEYID for validation, naming
 * and the run, so StaticParameter must be set before the form is shown.
 */
namespace RalreLor;

using System;
using System.Windows.Forms;

/// <summary>
/// 521 粘纤维布减小柱轴压比 (GB50608): inputs of Scszyb.SCSXWZYB. b = 0 means a circular column of
/// diameter h.
/// </summary>
public class CALLAREL521 : Form
{
    private TextBox textBox1;
    private TextBox textBox2;
    private TextBox textBox4;
    private TextBox textBox5;
    private TextBox textBox7;
    private TextBox textBox8;
    private TextBox textBox9;
    private ComboBox comboBox1;
    private ComboBox comboBox2;
    private ComboBox comboBox3;
    private TextBox textBox3;
    private TextBox textBox6;
    private PictureBox pictureBox1;
    private Button ConvertToWord;
    private int KEYID;

    public CALLAREL521()
    {
        this.InitializeComponent();
    }

    private void CALLAREL521_Load(object sender, EventArgs e)
    {
        this.Text = StaticParameter.formtitle;
        this.KEYID = StaticParameter.KEYID;
    }

    private void button1_Click(object sender, EventArgs e)
    {
        // The cast to int drops any fraction from the dimensions, so 500.7 becomes 500. t_f and N
        // stay double, which keeps values such as 0.334.
        int b = (int)Callarel5.Num(this.textBox2);
        int h = (int)Callarel5.Num(this.textBox4);
        int rc = (int)Callarel5.Num(this.textBox5);
        int l0 = (int)Callarel5.Num(this.textBox7);
        double tf = Callarel5.Num(this.textBox8);
        double n = Callarel5.Num(this.textBox9);
        string error = Callarel5.Section(b, h, true);
        // The positivity check runs only when Callarel5.Section reported no section error, so the
        // first error found is the one passed on.
        if (error == "" && (l0 <= 0 || tf <= 0 || n <= 0))
        {
            error = "计算长度、纤维厚度和轴向压力都应大于 0 ！";
        }
        if (!Callarel5.Inputs(error, this.KEYID, this.textBox3))
        {
            return;
        }
        Callarel5.Name(this.KEYID, this.textBox1.Text);
        this.pictureBox1.Image = null;
        if (b == 0)
        {
            SCSFIG.DBCIRCLE(h, h, 0);
        }
        else
        {
            SCSFIG.SFIG520(521, b, h, rc, 2);
        }
        Function2.ShowPicture(this.pictureBox1);
        // ISS and JJG are not used by the routine.
        Scszyb.SCSXWZYB(StaticParameter.NMGJ, b, h, Rallaren0.GTCOMBCO(this.comboBox1.SelectedItem.ToString()), rc, 400,
            this.comboBox3.SelectedIndex + 1, 0, this.comboBox2.SelectedIndex + 1, l0, tf, n);
        Function2.ShowResult(this.textBox3, this.textBox6, this.ConvertToWord, "粘纤维减柱轴压比.OUT");
    }

    private void InitializeComponent()
    {
        this.textBox1 = Callarel5.Box(this, 0, "textBox1", "构件名称", "Z1", 0);
        this.comboBox1 = Callarel5.Combo(this, 1, "comboBox1", "混凝土强度等级", Callarel5.Concrete, 2);
        this.textBox2 = Callarel5.Box(this, 2, "textBox2", "截面宽度 b (mm)（圆柱填 0）", "500", 1);
        this.textBox4 = Callarel5.Box(this, 3, "textBox4", "截面高度 h 或直径 D (mm)", "500", 1);
        this.textBox5 = Callarel5.Box(this, 4, "textBox5", "倒角半径 r_c (mm)", "30", 1);
        this.textBox7 = Callarel5.Box(this, 5, "textBox7", "柱计算长度 l0 (mm)", "4000", 1);
        this.comboBox2 = Callarel5.Combo(this, 6, "comboBox2", "纤维布品种", Callarel5.Fibre50608, 0);
        this.textBox8 = Callarel5.Box(this, 7, "textBox8", "纤维布厚度 t_f (mm)", "0.334", 2);
        this.comboBox3 = Callarel5.Combo(this, 8, "comboBox3", "环境类别", new object[] { "1", "2" }, 0);
        this.textBox9 = Callarel5.Box(this, 9, "textBox9", "轴向压力 N (kN)", "4000", 2);
        Callarel5.Result(this, 5, this.button1_Click, out this.textBox3, out this.textBox6, out this.pictureBox1, out this.ConvertToWord);
        this.Name = "CALLAREL521";
        this.Load += new EventHandler(this.CALLAREL521_Load);
    }
}
