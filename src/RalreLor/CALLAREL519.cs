/*
 * Handles a beam strengthened with a prestressed FRP plate: KEYID 518 runs flexural design through
 * Scspfrp1.SCSPFRP1, and any other value runs the crack-width and deflection check through
 * Scspfrp2.SCSPFRP2. Load shows the moment and seismic inputs only for 518, and the anchorage,
 * span, plate and service-moment inputs only otherwise. The click handler validates the section,
 * applies the rules for the active group, draws a rectangle or T-section from b'f and h'f, and
 * calls the routine with the KEYID value as its first argument. Only the first failing rule is
 * reported, because each check runs only while error is empty.
 */
namespace RalreLor;

using System;
using System.Windows.Forms;

/// <summary>
/// P-FRP prestressed CFRP plate on a beam: 518 flexural design (Scspfrp1.SCSPFRP1) and 519 crack width
/// and deflection (Scspfrp2.SCSPFRP2). b'f = 0 gives a rectangular section.
/// </summary>
public class CALLAREL519 : Form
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
    private TextBox textBox15;
    private TextBox textBox16;
    private TextBox textBox17;
    private TextBox textBox18;
    private TextBox textBox19;
    private TextBox textBox20;
    private TextBox textBox22;
    private TextBox textBox23;
    private TextBox textBox24;
    private TextBox textBox25;
    private ComboBox comboBox1;
    private ComboBox comboBox2;
    private ComboBox comboBox3;
    private ComboBox comboBox4;
    private ComboBox comboBox5;
    private ComboBox comboBox6;
    private ComboBox comboBox7;
    private ComboBox comboBox8;
    private TextBox textBox3;
    private TextBox textBox6;
    private PictureBox pictureBox1;
    private Button ConvertToWord;
    private int KEYID;

    public CALLAREL519()
    {
        this.InitializeComponent();
    }

    private void CALLAREL519_Load(object sender, EventArgs e)
    {
        this.Text = StaticParameter.formtitle;
        this.KEYID = StaticParameter.KEYID;
        // design is true only for 518, and each group of controls is shown for just one of the two
        // cases.
        bool design = this.KEYID == 518;
        foreach (Control c in new Control[] { this.comboBox5, this.comboBox6, this.textBox14 })
        {
            Callarel5.Show(c, design);
        }
        // The temperature difference (textBox12) belongs to the 519 group even though its field
        // number is low.
        foreach (Control c in new Control[] { this.comboBox7, this.comboBox8, this.textBox15, this.textBox16, this.textBox17, this.textBox18, this.textBox19,
                     this.textBox20, this.textBox22, this.textBox23, this.textBox24, this.textBox25, this.textBox12 })
        {
            Callarel5.Show(c, !design);
        }
    }

    private void button1_Click(object sender, EventArgs e)
    {
        int b = (int)Callarel5.Num(this.textBox2);
        int h = (int)Callarel5.Num(this.textBox4);
        int a = (int)Callarel5.Num(this.textBox5);
        int a1 = (int)Callarel5.Num(this.textBox7);
        int bf = (int)Callarel5.Num(this.textBox8);
        int hf = (int)Callarel5.Num(this.textBox9);
        string error = Callarel5.Section(b, h, false);
        if (error == "" && (a <= 0 || a1 <= 0 || a + a1 >= h))
        {
            error = "钢筋合力点至边缘距离 a、a' 应大于 0 且 a+a' 小于 h ！";
        }
        // h'f is validated only when b'f exceeds b. With the default b'f = 0 and b = 250 the rule
        // is skipped, and the section is drawn and treated as rectangular.
        if (error == "" && (bf > b && (hf <= 0 || hf >= h)))
        {
            error = "T形截面的翼缘高度 h'f 应大于 0 且小于 h ！";
        }
        if (error == "" && (Callarel5.Num(this.textBox10) <= 0))
        {
            error = "受拉钢筋截面积 A_s 应大于 0 ！";
        }
        if (error == "" && (this.KEYID == 518 && Callarel5.Num(this.textBox14) <= 0))
        {
            error = "弯矩设计值 M 应大于 0 ！";
        }
        // These six positive-value rules apply only to the check; the self-weight and secondary
        // moments (textBox24, textBox25) are not checked, so 0 is accepted.
        if (error == "" && (this.KEYID != 518 && (Callarel5.Num(this.textBox17) <= 0 || Callarel5.Num(this.textBox18) <= 0 || Callarel5.Num(this.textBox19) <= 0
                                        || Callarel5.Num(this.textBox20) <= 0 || Callarel5.Num(this.textBox22) <= 0 || Callarel5.Num(this.textBox23) <= 0)))
        {
            error = "梁跨度、张拉长度、纤维板面积、等效直径、控制应力系数和 Mk 都应大于 0 ！";
        }
        if (!Callarel5.Inputs(error, this.KEYID, this.textBox3))
        {
            return;
        }
        Callarel5.Name(this.KEYID, this.textBox1.Text);
        this.pictureBox1.Image = null;
        SCSFIG.SFIGBMT(4, b, h, bf, hf, 0);
        Function2.ShowPicture(this.pictureBox1);
        int fc = Rallaren0.GTCOMBCO(this.comboBox1.SelectedItem.ToString());
        int fy = int.Parse(this.comboBox2.SelectedItem.ToString());
        // plate runs from 1 to 4 in the list order. important is the raw index: 0 for a general
        // member and 1 for an important one.
        int plate = this.comboBox3.SelectedIndex + 1;
        int important = this.comboBox4.SelectedIndex;
        if (this.KEYID == 518)
        {
            // NF is not used by the routine.
            Scspfrp1.SCSPFRP1(518, StaticParameter.NMGJ, a, a1, b, h, bf, hf, fc, fy, plate, important, this.comboBox5.SelectedIndex,
                this.comboBox6.SelectedIndex + 1, 1, Callarel5.Num(this.textBox10), Callarel5.Num(this.textBox11), Callarel5.Num(this.textBox14));
            Function2.ShowResult(this.textBox3, this.textBox6, this.ConvertToWord, "PFRP梁正截面设计.OUT");
        }
        else
        {
            // In this call the anchor type is index plus one; the retraction, cover, temperature,
            // span and tensioning length are truncated to int; the load type is the raw index (1
            // for repeated load).
            Scspfrp2.SCSPFRP2(519, StaticParameter.NMGJ, a, a1, (int)Callarel5.Num(this.textBox15), b, h, bf, hf, (int)Callarel5.Num(this.textBox16), fc, fy, plate,
                this.comboBox7.SelectedIndex + 1, (int)Callarel5.Num(this.textBox12), this.comboBox8.SelectedIndex, important,
                (int)Callarel5.Num(this.textBox17), (int)Callarel5.Num(this.textBox18), Callarel5.Num(this.textBox10), Callarel5.Num(this.textBox11),
                Callarel5.Num(this.textBox19), Callarel5.Num(this.textBox20), Callarel5.Num(this.textBox22), Callarel5.Num(this.textBox23),
                Callarel5.Num(this.textBox24), Callarel5.Num(this.textBox25));
            Function2.ShowResult(this.textBox3, this.textBox6, this.ConvertToWord, "PFRP梁裂缝挠度.OUT");
        }
    }

    /// <summary>
    /// Slots 13 to 15 hold both the 518 controls and the first 519 controls; Load shows only one
    /// set at a time.
    /// </summary>
    private void InitializeComponent()
    {
        this.textBox1 = Callarel5.Box(this, 0, "textBox1", "构件名称", "L1", 0);
        this.comboBox1 = Callarel5.Combo(this, 1, "comboBox1", "混凝土强度等级", Callarel5.Concrete, 2);
        this.textBox2 = Callarel5.Box(this, 2, "textBox2", "梁截面宽度 b (mm)", "250", 1);
        this.textBox4 = Callarel5.Box(this, 3, "textBox4", "梁截面高度 h (mm)", "500", 1);
        this.textBox5 = Callarel5.Box(this, 4, "textBox5", "受拉钢筋合力点至边缘 a (mm)", "40", 1);
        this.textBox7 = Callarel5.Box(this, 5, "textBox7", "受压钢筋合力点至边缘 a' (mm)", "40", 1);
        this.textBox8 = Callarel5.Box(this, 6, "textBox8", "受压翼缘宽度 b'f (mm)（矩形填 0）", "0", 1);
        this.textBox9 = Callarel5.Box(this, 7, "textBox9", "受压翼缘高度 h'f (mm)", "0", 1);
        this.comboBox2 = Callarel5.Combo(this, 8, "comboBox2", "钢筋强度等级 (MPa)", StaticParameter.CGJ, 3);
        this.textBox10 = Callarel5.Box(this, 9, "textBox10", "受拉钢筋截面积 A_s (mm²)", "1256", 2);
        this.textBox11 = Callarel5.Box(this, 10, "textBox11", "受压钢筋截面积 A'_s (mm²)", "402", 2);
        this.comboBox3 = Callarel5.Combo(this, 11, "comboBox3", "预应力纤维板品种", new object[] { "碳纤维条形板高强I级2400", "碳纤维条形板高强II级2000", "芳纶纤维板I级1200", "芳纶纤维板II级800" }, 0);
        this.comboBox4 = Callarel5.Combo(this, 12, "comboBox4", "构件重要性", new object[] { "一般构件", "重要构件" }, 0);
        // 518
        this.comboBox5 = Callarel5.Combo(this, 13, "comboBox5", "抗震设计", new object[] { "非抗震", "抗震" }, 0);
        this.comboBox6 = Callarel5.Combo(this, 14, "comboBox6", "建筑类别", new object[] { "A类建筑", "B类建筑", "C类建筑" }, 2);
        this.textBox14 = Callarel5.Box(this, 15, "textBox14", "弯矩设计值 M (kN·m)", "260", 2);
        // 519
        this.comboBox7 = Callarel5.Combo(this, 13, "comboBox7", "锚具", new object[] { "平板锚", "波形锚" }, 0);
        this.textBox15 = Callarel5.Box(this, 14, "textBox15", "锚具回缩值 a (mm)", "2", 1);
        this.textBox16 = Callarel5.Box(this, 15, "textBox16", "混凝土保护层厚度 c_s (mm)", "25", 1);
        this.textBox12 = Callarel5.Box(this, 16, "textBox12", "温差 ΔT (°C)", "0", 1);
        this.comboBox8 = Callarel5.Combo(this, 17, "comboBox8", "荷载", new object[] { "一般荷载", "重复荷载(ψ=1)" }, 0);
        this.textBox17 = Callarel5.Box(this, 18, "textBox17", "梁计算跨度 l (mm)", "6000", 1);
        this.textBox18 = Callarel5.Box(this, 19, "textBox18", "纤维板张拉长度 l_t (mm)", "5600", 1);
        this.textBox19 = Callarel5.Box(this, 20, "textBox19", "纤维板截面积 A_f (mm²)", "100", 2);
        this.textBox20 = Callarel5.Box(this, 21, "textBox20", "纵筋等效直径 d_eq (mm)", "20", 2);
        this.textBox22 = Callarel5.Box(this, 22, "textBox22", "控制应力系数 σcon/f_f", "0.6", 2);
        this.textBox23 = Callarel5.Box(this, 23, "textBox23", "标准组合弯矩 M_k (kN·m)", "150", 2);
        this.textBox24 = Callarel5.Box(this, 24, "textBox24", "自重弯矩 M_G1k (kN·m)", "40", 2);
        this.textBox25 = Callarel5.Box(this, 25, "textBox25", "次弯矩 M_2 (kN·m)", "0", 2);
        Callarel5.Result(this, 13, this.button1_Click, out this.textBox3, out this.textBox6, out this.pictureBox1, out this.ConvertToWord);
        this.Name = "CALLAREL519";
        this.Load += new EventHandler(this.CALLAREL519_Load);
    }
}
