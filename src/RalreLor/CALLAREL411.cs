/*
 * Gathers column, stirrup and flat-steel hoop inputs, then validates them, draws the section
 * preview and runs SCSC411 for either KEYID. The hoop spacing box is shown only for KEYID 412, and
 * the calculation reads it only then. Layout, change tracking and refusal all come from the
 * CALLAREL405 helpers.
 */
using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for the shear design (KEYID 411) and check (KEYID 412) of a frame column strengthened
/// with bonded flat steel hoops. It runs Scsc411.SCSC411 and shows the result, the brief report and
/// the section preview.
/// </summary>
public class CALLAREL411 : Form
{
    private TextBox textBox1, textBox2, textBox3;
    private TextBox textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox12, textBox13, textBox14;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4;
    private Button button1, ConvertToWord;
    private PictureBox pictureBox1;

    public CALLAREL411()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Runs at load because KEYID is read from StaticParameter, so the same form instance adapts to
    /// whichever key opened it.
    /// </summary>
    private void CALLAREL411_Load(object sender, EventArgs e)
    {
        // Only the check (412) takes the hoop spacing.
        textBox14.Visible = ((Label)textBox14.Tag).Visible = StaticParameter.KEYID == 412;
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        var name = textBox1.Text;
        var ib = int.Parse(textBox4.Text);
        var ih = int.Parse(textBox5.Text);
        var ia = int.Parse(textBox6.Text);
        var lhn = int.Parse(textBox7.Text);
        var zl = double.Parse(textBox8.Text);
        var v = double.Parse(textBox9.Text);
        var jzs = int.Parse(textBox10.Text);
        var js = int.Parse(textBox11.Text);
        var ics = Rallaren0.GTCOMBCO(comboBox1.SelectedItem.ToString());
        var iss = int.Parse(comboBox2.SelectedItem.ToString());
        var idg = Bgpdlgr.GTCOMBGD(comboBox3.SelectedItem.ToString());
        var iqh = comboBox4.SelectedIndex + 1;
        var itk = int.Parse(textBox12.Text);
        var iwd = int.Parse(textBox13.Text);
        // For KEYID 411 the spacing is passed as 0 and is never parsed, so a hidden box cannot
        // affect the design.
        var isp = keyid == 412 ? int.Parse(textBox14.Text) : 0;
        StaticParameter.NMGA = Rallaren0.FMNMGA(keyid, 1, name);
        StaticParameter.NMGJ = name;

        // For example, with the defaults a=40 and h=500, 2a=80 is below h, and for KEYID 412 the
        // spacing s=200 exceeds the width w=60, so every rule passes.
        var msg = "";
        if (ib < 200 || ih < 200)
            msg = "输入的柱截面 b、h 不能小于允许值 200 mm！";
        else if (ia <= 0 || 2 * ia >= ih)
            msg = "纵筋合力点距离 a 须大于 0 且小于 h/2！";
        else if (lhn <= 0)
            msg = "柱净高 Hn 须大于 0 ！";
        else if (zl < 0 || v <= 0)
            msg = "轴压力 N 不能为负，剪力设计值 V 须大于 0 ！";
        else if (js <= 0 || jzs <= 0)
            msg = "箍筋间距、肢数不能是 0 ！";
        else if (itk <= 0 || iwd <= 0 || (keyid == 412 && isp <= iwd))
            msg = "扁钢厚 t、宽 w 须大于 0，扁钢箍间距 s 须大于 w ！";
        if (CALLAREL405.Refused(msg, keyid, textBox2))
            return;

        // The preview depends on KEYID as well as on b and h.
        SCSFIG.SFIGCG(keyid, 4, ib, ih);
        Function2.ShowPicture(pictureBox1);

        Scsc411.SCSC411(keyid, name, ib, ih, ia, ics, iss, idg, jzs, js, lhn, iqh, itk, iwd, isp, zl, v);
        // Each KEYID writes its own output file, and that file is the one passed on for display.
        Function2.ShowResult(textBox2, textBox3, ConvertToWord, (keyid == 412 ? "柱斜截面粘钢复核.OUT" : "柱斜截面粘钢设计.OUT"));
    }

    private void InitializeComponent()
    {
        CALLAREL405.Frame(this, "KZ1", 8, out textBox1, out textBox2, out textBox3, out pictureBox1, out button1, out ConvertToWord);
        button1.Click += button1_Click;

        textBox4 = CALLAREL405.NumberBox(this, "柱截面宽度 b (mm)", "400", 0, 0, true);
        textBox5 = CALLAREL405.NumberBox(this, "柱截面高度 h (mm)", "500", 0, 1, true);
        textBox6 = CALLAREL405.NumberBox(this, "纵筋合力点距离 a (mm)", "40", 0, 2, true);
        textBox7 = CALLAREL405.NumberBox(this, "柱净高 Hn (mm)", "3000", 0, 3, true);
        textBox8 = CALLAREL405.NumberBox(this, "轴向压力设计值 N (kN)", "800", 0, 4, false);
        textBox9 = CALLAREL405.NumberBox(this, "剪力设计值 V (kN)", "450", 0, 5, false);
        textBox10 = CALLAREL405.NumberBox(this, "箍筋肢数 n", "2", 0, 6, true);
        textBox11 = CALLAREL405.NumberBox(this, "箍筋间距 s (mm)", "200", 0, 7, true);
        comboBox1 = CALLAREL405.ListBox(this, "混凝土强度等级", new object[] { "C15", "C20", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60", "C65", "C70", "C75", "C80" }, 3, 1, 0);
        comboBox2 = CALLAREL405.ListBox(this, "箍筋强度等级 (MPa)", StaticParameter.CGJ, 1, 1, 1);
        comboBox3 = CALLAREL405.ListBox(this, "箍筋直径 d (mm)", new object[] { "6", "6.5", "8", "10", "12", "14", "16" }, 2, 1, 2);
        comboBox4 = CALLAREL405.ListBox(this, "扁钢牌号", new object[] { "Q235", "Q345", "Q390", "Q420", "Q460" }, 0, 1, 3);
        textBox12 = CALLAREL405.NumberBox(this, "扁钢箍厚度 t (mm)", "4", 1, 4, true);
        textBox13 = CALLAREL405.NumberBox(this, "扁钢箍宽度 w (mm)", "60", 1, 5, true);
        textBox14 = CALLAREL405.NumberBox(this, "扁钢箍间距 ssp (mm)", "200", 1, 6, true);
        Name = "CALLAREL411";
        Load += CALLAREL411_Load;
    }
}
