/*
 * Computes the fibre wrapping that raises column ductility by one of two methods chosen by KEYID:
 * 516 follows GB50367 through Scscp514.SCSCP512, and 517 follows GB50608 through
 * Scscp515.SCSCP516. Both methods share the cover, section, stirrup and strip inputs, while each
 * has its own group of extra controls. Load shows only the group that matches KEYID. The click
 * handler validates the inputs, draws the stirrup layout with the separate b-side and h-side leg
 * counts, and runs the matching routine.
 */
namespace RalreLor;

using System;
using System.Windows.Forms;

/// <summary>
/// 516 粘纤维复材提高柱延性 (GB50367 method, Scscp514.SCSCP512, rectangular columns) and
/// 517 (GB50608 method, Scscp515.SCSCP516, b = 0 for a circular column).
/// </summary>
public class CALLAREL516 : Form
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
    private ComboBox comboBox6;
    private ComboBox comboBox7;
    private TextBox textBox3;
    private TextBox textBox6;
    private PictureBox pictureBox1;
    private Button ConvertToWord;
    private int KEYID;

    public CALLAREL516()
    {
        this.InitializeComponent();
    }

    private void CALLAREL516_Load(object sender, EventArgs e)
    {
        this.Text = StaticParameter.formtitle;
        this.KEYID = StaticParameter.KEYID;
        // The 516 group (fibre kind, layer count, strip spacing) and the 517 group (fibre sheet
        // kind, section treatment, axial ratio, required ratio) occupy the same slots, so exactly
        // one group is shown.
        bool gb50367 = this.KEYID == 516;
        foreach (Control c in new Control[] { this.comboBox3, this.comboBox4, this.textBox11 })
        {
            Callarel5.Show(c, gb50367);
        }
        foreach (Control c in new Control[] { this.comboBox5, this.comboBox6, this.comboBox7, this.textBox13 })
        {
            Callarel5.Show(c, !gb50367);
        }
    }

    private void button1_Click(object sender, EventArgs e)
    {
        int b = (int)Callarel5.Num(this.textBox2);
        int h = (int)Callarel5.Num(this.textBox4);
        int c = (int)Callarel5.Num(this.textBox5);
        int rc = (int)Callarel5.Num(this.textBox7);
        int s = (int)Callarel5.Num(this.textBox8);
        int nb = (int)Callarel5.Num(this.textBox9);
        int nh = (int)Callarel5.Num(this.textBox10);
        int bf = (int)Callarel5.Num(this.textBox12);
        double tf = Callarel5.Num(this.textBox14);
        // The circular flag is set only for 517, so the same b and h boxes serve both section
        // shapes.
        string error = Callarel5.Section(b, h, this.KEYID == 517);
        if (error == "" && (c <= 0))
        {
            error = "保护层厚度不能是 0 ！";
        }
        if (error == "" && (s <= 0 || nb <= 0 || nh <= 0 || bf <= 0 || tf <= 0))
        {
            error = "箍筋间距、肢数、纤维条带宽度和厚度都应大于 0 ！";
        }
        // The strip spacing is required only by the GB50367 method, because only that path reads
        // textBox11.
        if (error == "" && (this.KEYID == 516 && Callarel5.Num(this.textBox11) <= 0))
        {
            error = "纤维条带间距 s_f 应大于 0 ！";
        }
        if (!Callarel5.Inputs(error, this.KEYID, this.textBox3))
        {
            return;
        }
        Callarel5.Name(this.KEYID, this.textBox1.Text);
        this.pictureBox1.Image = null;
        Scschara.FIGSTRIP(b, h, nb, nh);
        Function2.ShowPicture(this.pictureBox1);
        int d = Bgpdlgr.GTCOMBGD(this.comboBox1.SelectedItem.ToString());
        int fyv = int.Parse(this.comboBox2.SelectedItem.ToString());
        // In the 517 call, section treatment and fibre sheet kind go in as index plus one. The
        // axial ratio goes in as the raw index (0 for ≤0.5, 1 for >0.5), and the required ratio is
        // passed unchecked.
        if (this.KEYID == 516)
        {
            // The (int) cast unboxes SelectedItem; it holds because comboBox4 is filled with boxed
            // ints, and string items would make it throw InvalidCastException.
            Scscp514.SCSCP512(StaticParameter.NMGA, c, b, bf, d, h, rc, fyv, s, ScsbmF.GTCOMBFB(this.comboBox3.SelectedIndex + 1),
                (int)this.comboBox4.SelectedItem, nb, nh, Callarel5.Num(this.textBox11), tf);
            Function2.ShowResult(this.textBox3, this.textBox6, this.ConvertToWord, "柱延性GB50367.OUT");
        }
        else
        {
            // NF is not used by the GB50608 routine.
            Scscp515.SCSCP516(StaticParameter.NMGJ, c, b, bf, d, h, rc, fyv, this.comboBox6.SelectedIndex + 1, s, this.comboBox5.SelectedIndex + 1,
                1, nb, nh, this.comboBox7.SelectedIndex, Callarel5.Num(this.textBox13), tf);
            Function2.ShowResult(this.textBox3, this.textBox6, this.ConvertToWord, "柱延性GB50608.OUT");
        }
    }

    /// <summary>
    /// Slots 12 to 14 are used twice, once by each method's group; Load shows only one of the two.
    /// </summary>
    private void InitializeComponent()
    {
        this.textBox1 = Callarel5.Box(this, 0, "textBox1", "构件名称", "Z1", 0);
        this.textBox5 = Callarel5.Box(this, 1, "textBox5", "纵筋保护层厚度 c (mm)", "30", 1);
        this.textBox2 = Callarel5.Box(this, 2, "textBox2", "截面宽度 b (mm)", "500", 1);
        this.textBox4 = Callarel5.Box(this, 3, "textBox4", "截面高度 h (mm)", "500", 1);
        this.textBox7 = Callarel5.Box(this, 4, "textBox7", "倒角半径 r_c (mm)", "25", 1);
        this.comboBox1 = Callarel5.Combo(this, 5, "comboBox1", "箍筋直径 d (mm)", Callarel5.Stirrup, 2);
        this.comboBox2 = Callarel5.Combo(this, 6, "comboBox2", "箍筋强度等级 (MPa)", StaticParameter.CGJ, 0);
        this.textBox8 = Callarel5.Box(this, 7, "textBox8", "箍筋间距 s (mm)", "100", 1);
        this.textBox9 = Callarel5.Box(this, 8, "textBox9", "b 边箍筋肢数", "3", 1);
        this.textBox10 = Callarel5.Box(this, 9, "textBox10", "h 边箍筋肢数", "3", 1);
        this.textBox12 = Callarel5.Box(this, 10, "textBox12", "纤维条带宽度 b_f (mm)", "100", 1);
        this.textBox14 = Callarel5.Box(this, 11, "textBox14", "纤维单层厚度 t_f (mm)", "0.167", 2);
        // 516 (GB50367)
        this.comboBox3 = Callarel5.Combo(this, 12, "comboBox3", "纤维品种", Callarel5.Fibre50367, 0);
        this.comboBox4 = Callarel5.Combo(this, 13, "comboBox4", "纤维层数 n_f", new object[] { 1, 2, 3, 4, 5 }, 1);
        this.textBox11 = Callarel5.Box(this, 14, "textBox11", "纤维条带间距 s_f (mm)", "200", 2);
        // 517 (GB50608)
        this.comboBox5 = Callarel5.Combo(this, 12, "comboBox5", "纤维布品种", Callarel5.Fibre50608, 0);
        this.comboBox6 = Callarel5.Combo(this, 13, "comboBox6", "截面处理", new object[] { "倒角", "圆弧化" }, 0);
        this.comboBox7 = Callarel5.Combo(this, 14, "comboBox7", "轴压比", new object[] { "≤0.5", ">0.5" }, 0);
        this.textBox13 = Callarel5.Box(this, 15, "textBox13", "需要的体积配箍率 ρv (%)", "1.2", 2);
        Callarel5.Result(this, 8, this.button1_Click, out this.textBox3, out this.textBox6, out this.pictureBox1, out this.ConvertToWord);
        this.Name = "CALLAREL516";
        this.Load += new EventHandler(this.CALLAREL516_Load);
    }
}
