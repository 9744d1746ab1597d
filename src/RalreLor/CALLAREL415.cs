/*
 * Gathers inputs for the shear check of a side-plated beam under point loads, then validates them,
 * draws the preview and runs SCSBSPV. It uses the same helpers and the same read, validate,
 * preview and run order as the other dialogs. The member type is passed as a zero-based index.
 */
using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for the shear check of a beam under two point loads strengthened with steel plates anchored
/// to its sides (KEYID 415). It runs Scsbspv.SCSBSPV and shows the result, the brief report and the section
/// preview.
/// </summary>
public class CALLAREL415 : Form
{
    private TextBox textBox1, textBox2, textBox3;
    private TextBox textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox12, textBox13, textBox14, textBox15, textBox16, textBox17, textBox18, textBox19;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6;
    private Button button1, ConvertToWord;
    private PictureBox pictureBox1;

    /// <summary>Bolt and bar sizes that Rcmjpj1.FASGJ knows.</summary>
    private static readonly object[] Bolts = { "8", "10", "12", "14", "16", "18", "20", "22", "25", "28", "32" };

    public CALLAREL415()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Reads the inputs in the order they are later checked and passed, with combo boxes converted
    /// either through lookups or through their list position.
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        var name = textBox1.Text;
        var ib = int.Parse(textBox4.Text);
        var ih = int.Parse(textBox5.Text);
        var ia = int.Parse(textBox6.Text);
        var lds = int.Parse(textBox7.Text);
        var ib2 = int.Parse(textBox8.Text);
        var aS = double.Parse(textBox9.Text);
        var asb = double.Parse(textBox10.Text);
        var js = int.Parse(textBox11.Text);
        var legs = int.Parse(textBox12.Text);
        var ics = Rallaren0.GTCOMBCO(comboBox1.SelectedItem.ToString());
        var iss = int.Parse(comboBox2.SelectedItem.ToString());
        var jss = int.Parse(comboBox3.SelectedItem.ToString());
        var idg = Bgpdlgr.GTCOMBGD(comboBox4.SelectedItem.ToString());
        // The index is passed unchanged: 0 is the general flexural member and 1, the default, is
        // the independent beam under point loads.
        var key = comboBox5.SelectedIndex;
        var jtp = int.Parse(textBox13.Text);
        var jhp = int.Parse(textBox14.Text);
        var japb = int.Parse(textBox15.Text);
        var kyp = int.Parse(textBox16.Text);
        var ndb = int.Parse(comboBox6.SelectedItem.ToString());
        var n = int.Parse(textBox17.Text);
        var nb = int.Parse(textBox18.Text);
        var nyb = int.Parse(textBox19.Text);
        StaticParameter.NMGA = Rallaren0.FMNMGA(keyid, 1, name);
        StaticParameter.NMGJ = name;

        // With the defaults, a=600 exceeds b1=150, and hp+a'p = 400+100 = 500 is within h=600, so
        // the load-position and plate-fit rules pass.
        var msg = "";
        if (ib < 100 || ih < 200)
            msg = "输入的 b、h 不能小于允许值 100 mm、200 mm！";
        else if (ia <= 0 || 2 * ia >= ih)
            msg = "受拉钢筋合力点距离 as 须大于 0 且小于 h/2！";
        else if (ib2 < 0 || lds <= ib2)
            msg = "集中荷载至支座距离 a 须大于支座宽度 b1 ！";
        else if (aS < 0.1)
            msg = "纵向受拉钢筋截面积As不能是0 ！";
        else if (js <= 0 || legs <= 0)
            msg = "箍筋间距、肢数不能是 0 ！";
        else if (jtp <= 0 || jhp <= 0 || jhp + japb > ih)
            msg = "钢板厚 tp、宽 hp 须大于 0，且 hp+a'p 不能大于 h！";
        else if (kyp <= 0 || nyb <= 0 || n <= 0 || nb <= 0)
            msg = "钢板、锚栓强度及锚栓数、排数须大于 0 ！";
        if (CALLAREL405.Refused(msg, keyid, textBox2))
            return;

        // The last three arguments are 0, so the preview is drawn without a stiffener; this dialog
        // has no stiffener inputs.
        Sdlg414.BSPFIG(4, ib, ih, japb, jhp, 0, 0, 0);
        Function2.ShowPicture(pictureBox1);

        // IQH, LABC and ASPB are not used by the routine (non-seismic, no plate grade).
        Scsbspv.SCSBSPV(name, ib, ih, ia, ib2, lds, ics, iss, jss, idg, js, legs, jtp, jhp, japb, key, kyp, ndb, n, nb, nyb, 1, 3, aS, asb, 0.0);
        Function2.ShowResult(textBox2, textBox3, ConvertToWord, "梁侧锚钢受剪复核.OUT");
    }

    /// <summary>
    /// With 11 rows, the buttons land at y = 50 + 330 = 380. Column 1 starts its rows again from 0
    /// at the stirrup grade.
    /// </summary>
    private void InitializeComponent()
    {
        CALLAREL405.Frame(this, "L1", 11, out textBox1, out textBox2, out textBox3, out pictureBox1, out button1, out ConvertToWord);
        button1.Click += button1_Click;

        textBox4 = CALLAREL405.NumberBox(this, "梁截面宽度 b (mm)", "250", 0, 0, true);
        textBox5 = CALLAREL405.NumberBox(this, "梁截面高度 h (mm)", "600", 0, 1, true);
        textBox6 = CALLAREL405.NumberBox(this, "受拉钢筋合力点距离 as (mm)", "40", 0, 2, true);
        textBox7 = CALLAREL405.NumberBox(this, "集中荷载至支座距离 a (mm)", "600", 0, 3, true);
        textBox8 = CALLAREL405.NumberBox(this, "支座(垫板)宽度 b1 (mm)", "150", 0, 4, true);
        textBox9 = CALLAREL405.NumberBox(this, "受拉钢筋截面积 As (mm^2)", "1256", 0, 5, false);
        textBox10 = CALLAREL405.NumberBox(this, "受压钢筋截面积 A's (mm^2)", "402", 0, 6, false);
        textBox11 = CALLAREL405.NumberBox(this, "箍筋间距 s (mm)", "200", 0, 7, true);
        textBox12 = CALLAREL405.NumberBox(this, "箍筋肢数 n", "2", 0, 8, true);
        comboBox1 = CALLAREL405.ListBox(this, "混凝土强度等级", new object[] { "C15", "C20", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60", "C65", "C70", "C75", "C80" }, 3, 0, 9);
        comboBox2 = CALLAREL405.ListBox(this, "纵筋强度等级 (MPa)", StaticParameter.CGJ, 3, 0, 10);
        comboBox3 = CALLAREL405.ListBox(this, "箍筋强度等级 (MPa)", StaticParameter.CGJ, 1, 1, 0);
        comboBox4 = CALLAREL405.ListBox(this, "箍筋直径 d (mm)", new object[] { "6", "6.5", "8", "10", "12", "14", "16" }, 2, 1, 1);
        comboBox5 = CALLAREL405.ListBox(this, "构件类型", new object[] { "一般受弯构件", "集中荷载作用下的独立梁" }, 1, 1, 2);
        textBox13 = CALLAREL405.NumberBox(this, "两侧钢板总厚度 tp (mm)", "8", 1, 3, true);
        textBox14 = CALLAREL405.NumberBox(this, "钢板宽度 hp (mm)", "400", 1, 4, true);
        textBox15 = CALLAREL405.NumberBox(this, "钢板上缘至梁顶 a'p (mm)", "100", 1, 5, true);
        textBox16 = CALLAREL405.NumberBox(this, "钢板屈服强度 fyp (MPa)", "235", 1, 6, true);
        comboBox6 = CALLAREL405.ListBox(this, "锚栓直径 db (mm)", Bolts, 6, 1, 7);
        textBox17 = CALLAREL405.NumberBox(this, "剪压区锚栓数 m", "12", 1, 8, true);
        textBox18 = CALLAREL405.NumberBox(this, "锚栓排数 nb", "2", 1, 9, true);
        textBox19 = CALLAREL405.NumberBox(this, "锚栓屈服强度 fyb (MPa)", "640", 1, 10, true);

        Name = "CALLAREL415";
    }
}
