/*
 * Reads inputs for fibre sheets on the tension side of a large-eccentricity member, checks them,
 * draws the section and runs one of four routines chosen by KEYID: 510 compression design, 511
 * compression check, 512 tension design and 513 tension check. Load stores KEYID from
 * StaticParameter and hides the boxes that the chosen case does not use. The click handler depends
 * on that stored KEYID both for the rules it applies and for the routine it calls. Every rule runs
 * only while error is empty, so the first failure wins. Steel areas and moments are read after
 * validation and are passed unchecked.
 */
namespace RalreLor;

using System;
using System.Windows.Forms;

/// <summary>
/// Fibre sheets on the tension side of a large-eccentric member (CJJ/T239-2016): 510 compression design
/// (Sdbc0305D.SDBC0305D), 511 compression check (Sdbc0305.SDBC0305), 512 tension design
/// (Sdbc0305D.SDBC0308D) and 513 tension check (Sdbc0308.SDBC0308).
/// </summary>
public class CALLAREL510 : Form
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
    /// <summary>
    /// Copied on Load; the click handler treats any value other than 510, 511 or 512 as 513.
    /// </summary>
    private int KEYID;

    public CALLAREL510()
    {
        this.InitializeComponent();
    }

    private void CALLAREL510_Load(object sender, EventArgs e)
    {
        this.Text = StaticParameter.formtitle;
        this.KEYID = StaticParameter.KEYID;
        // l0 only for compression (510, 511); the layer count only for the checks (511, 513).
        Callarel5.Show(this.textBox11, this.KEYID == 510 || this.KEYID == 511);
        Callarel5.Show(this.comboBox6, this.KEYID == 511 || this.KEYID == 513);
    }

    private void button1_Click(object sender, EventArgs e)
    {
        int b = (int)Callarel5.Num(this.textBox2);
        int h = (int)Callarel5.Num(this.textBox4);
        int a = (int)Callarel5.Num(this.textBox5);
        int a1 = (int)Callarel5.Num(this.textBox7);
        int bf = (int)Callarel5.Num(this.textBox10);
        // l0 is read in every case, even when its box is hidden for 512 and 513; it is validated
        // and passed on only for compression.
        int l0 = (int)Callarel5.Num(this.textBox11);
        double tf = Callarel5.Num(this.textBox12);
        double n1 = Callarel5.Num(this.textBox13);
        double n2 = Callarel5.Num(this.textBox15);
        bool compression = this.KEYID == 510 || this.KEYID == 511;
        string error = Callarel5.Section(b, h, false);
        // With h = 600 and a = a1 = 40, the sum is 80 and passes; a + a1 of 600 or more is
        // rejected.
        if (error == "" && (a <= 0 || a1 <= 0 || a + a1 >= h))
        {
            error = "钢筋合力点至边缘距离 a、a' 应大于 0 且 a+a' 小于 h ！";
        }
        // The l0 > 0 rule applies only when compression is true, so a hidden, zero l0 does not
        // block the tension cases.
        if (error == "" && (bf <= 0 || tf <= 0 || (compression && l0 <= 0)))
        {
            error = "纤维布宽度、厚度和柱计算长度都应大于 0 ！";
        }
        if (error == "" && (n1 <= 0 || n2 <= 0))
        {
            error = "第一阶段和加固后的轴力设计值都应大于 0 ！";
        }
        if (!Callarel5.Inputs(error, this.KEYID, this.textBox3))
        {
            return;
        }
        Callarel5.Name(this.KEYID, this.textBox1.Text);
        this.pictureBox1.Image = null;
        SCSFIG.SFIGCG(307, 4, b, h);
        Function2.ShowPicture(this.pictureBox1);
        int fc = Rallaren0.GTCOMBCO(this.comboBox1.SelectedItem.ToString());
        int fy = int.Parse(this.comboBox2.SelectedItem.ToString());
        // kzy is 1 for the first environment class (I类环境) and 0 for the other entry.
        int kzy = this.comboBox4.SelectedIndex == 0 ? 1 : 0;
        int isf = ScsbmF.GTCOMBFB(this.comboBox3.SelectedIndex + 1);
        // gam0 is parsed from the item text with the current culture, so the items must stay
        // numeric strings such as "1.1".
        double gam0 = double.Parse(this.comboBox5.SelectedItem.ToString());
        // nf runs from 1 to 10 (index plus one); only the check routines, 511 and 513, receive it.
        int nf = this.comboBox6.SelectedIndex + 1;
        double as0 = Callarel5.Num(this.textBox8);
        double as1 = Callarel5.Num(this.textBox9);
        double m1 = Callarel5.Num(this.textBox14);
        double m2 = Callarel5.Num(this.textBox16);
        string name = StaticParameter.NMGJ;
        // The design routines take no layer count, and the tension routines (512, 513) take no l0;
        // the argument lists differ accordingly.
        if (this.KEYID == 510)
        {
            Sdbc0305D.SDBC0305D(name, a, a1, b, h, fc, fy, kzy, isf, bf, l0, gam0, as0, as1, tf, n1, n2, m1, m2);
            Function2.ShowResult(this.textBox3, this.textBox6, this.ConvertToWord, "大偏压柱纤维设计.OUT");
        }
        else if (this.KEYID == 511)
        {
            Sdbc0305.SDBC0305(name, a, a1, b, h, fc, fy, kzy, isf, bf, l0, nf, gam0, as0, as1, tf, n1, n2, m1, m2);
            Function2.ShowResult(this.textBox3, this.textBox6, this.ConvertToWord, "大偏压柱纤维复核.OUT");
        }
        else if (this.KEYID == 512)
        {
            Sdbc0305D.SDBC0308D(name, a, a1, b, h, fc, fy, kzy, isf, bf, gam0, as0, as1, tf, n1, n2, m1, m2);
            Function2.ShowResult(this.textBox3, this.textBox6, this.ConvertToWord, "大偏拉柱纤维设计.OUT");
        }
        else
        {
            Sdbc0308.SDBC0308(name, a, a1, b, h, fc, fy, kzy, isf, bf, nf, gam0, as0, as1, tf, n1, n2, m1, m2);
            Function2.ShowResult(this.textBox3, this.textBox6, this.ConvertToWord, "大偏拉柱纤维复核.OUT");
        }
    }

    private void InitializeComponent()
    {
        this.textBox1 = Callarel5.Box(this, 0, "textBox1", "构件名称", "Z1", 0);
        this.comboBox1 = Callarel5.Combo(this, 1, "comboBox1", "混凝土强度等级", Callarel5.Concrete, 2);
        this.textBox2 = Callarel5.Box(this, 2, "textBox2", "截面宽度 b (mm)", "400", 1);
        this.textBox4 = Callarel5.Box(this, 3, "textBox4", "截面高度 h (mm)", "600", 1);
        this.textBox5 = Callarel5.Box(this, 4, "textBox5", "受拉钢筋合力点至边缘 a_s (mm)", "40", 1);
        this.textBox7 = Callarel5.Box(this, 5, "textBox7", "受压钢筋合力点至边缘 a'_s (mm)", "40", 1);
        this.comboBox2 = Callarel5.Combo(this, 6, "comboBox2", "钢筋强度等级 (MPa)", StaticParameter.CGJ, 3);
        this.textBox11 = Callarel5.Box(this, 7, "textBox11", "柱计算长度 l0 (mm)", "4000", 1);
        this.textBox8 = Callarel5.Box(this, 8, "textBox8", "受拉钢筋截面积 A_s0 (mm²)", "1500", 2);
        this.textBox9 = Callarel5.Box(this, 9, "textBox9", "受压钢筋截面积 A'_s0 (mm²)", "800", 2);
        this.comboBox3 = Callarel5.Combo(this, 10, "comboBox3", "纤维品种", Callarel5.Fibre50367, 0);
        this.comboBox4 = Callarel5.Combo(this, 11, "comboBox4", "环境类别", new object[] { "I类环境", "II、III、IV类环境" }, 0);
        this.textBox10 = Callarel5.Box(this, 12, "textBox10", "纤维布宽度 b_f (mm)", "300", 1);
        this.textBox12 = Callarel5.Box(this, 13, "textBox12", "单层纤维布厚度 t_f (mm)", "0.167", 2);
        this.comboBox6 = Callarel5.Combo(this, 14, "comboBox6", "纤维布层数 n_f", new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" }, 1);
        this.comboBox5 = Callarel5.Combo(this, 15, "comboBox5", "结构重要性系数 γ0", new object[] { "1.1", "1.0", "0.9" }, 1);
        this.textBox13 = Callarel5.Box(this, 16, "textBox13", "第一阶段轴力设计值 N_d1 (kN)", "300", 2);
        this.textBox14 = Callarel5.Box(this, 17, "textBox14", "第一阶段弯矩设计值 M_d1 (kN·m)", "100", 2);
        this.textBox15 = Callarel5.Box(this, 18, "textBox15", "轴力设计值 N_d (kN)", "500", 2);
        this.textBox16 = Callarel5.Box(this, 19, "textBox16", "弯矩设计值 M_d (kN·m)", "450", 2);
        Callarel5.Result(this, 10, this.button1_Click, out this.textBox3, out this.textBox6, out this.pictureBox1, out this.ConvertToWord);
        this.Name = "CALLAREL510";
        this.Load += new EventHandler(this.CALLAREL510_Load);
    }
}
