/*
 * Gathers inputs for a hollow-core slab strengthened either with a plate or with fibre sheets,
 * then validates them, draws the preview and runs SCSB416. The Load handler shows only the
 * controls that apply to the current KEYID, and the calculation reads the fibre count and
 * thickness only for KEYID 520. The plate-grade and fibre-grade lists share the same grid cell, so
 * only one of them is ever visible.
 */
using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for the bending design of a hollow-core slab with round holes, strengthened with a
/// bonded steel plate (KEYID 416) or with fibre sheets (KEYID 520). It runs Scsb416.SCSB416 and
/// shows the result, the brief report and the section preview.
/// </summary>
public class CALLAREL416 : Form
{
    private TextBox textBox1, textBox2, textBox3;
    private TextBox textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10;
    private TextBox textBox11, textBox12, textBox13, textBox14, textBox15, textBox16;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4;
    private Button button1, ConvertToWord;
    private PictureBox pictureBox1;

    public CALLAREL416()
    {
        InitializeComponent();
    }

    private void CALLAREL416_Load(object sender, EventArgs e)
    {
        // 416 takes the plate grade; 520 takes the fibre grade, the layers and the sheet thickness.
        var fibre = StaticParameter.KEYID == 520;
        // Each control's label is kept in its Tag, so both are hidden or shown together. The two
        // grade lists overlap at column 1, row 6.
        foreach (var (box, show) in new (Control, bool)[] { (comboBox3, !fibre), (comboBox4, fibre), (textBox15, fibre), (textBox16, fibre) })
            box.Visible = ((Label)box.Tag).Visible = show;
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        var name = textBox1.Text;
        var ih1 = int.Parse(textBox4.Text);
        var ih = int.Parse(textBox5.Text);
        var ibf = int.Parse(textBox6.Text);
        var ih2 = int.Parse(textBox7.Text);
        var ia = int.Parse(textBox8.Text);
        var iab = int.Parse(textBox9.Text);
        var nk = int.Parse(textBox10.Text);
        var aS = double.Parse(textBox11.Text);
        var asb = double.Parse(textBox12.Text);
        var xm0 = double.Parse(textBox13.Text);
        var xm2 = double.Parse(textBox14.Text);
        var ics = Rallaren0.GTCOMBCO(comboBox1.SelectedItem.ToString());
        var iss = int.Parse(comboBox2.SelectedItem.ToString());
        var iqh = comboBox3.SelectedIndex + 1;
        // The fibre index is numbered from 1 and converted through ScsbmF.GTCOMBFB, while iqh uses
        // the plate-grade position directly.
        var jss = ScsbmF.GTCOMBFB(comboBox4.SelectedIndex + 1);
        // For KEYID 416, nf and tf are 0 and the hidden boxes are never parsed.
        var nf = keyid == 520 ? int.Parse(textBox15.Text) : 0;
        var tf = keyid == 520 ? double.Parse(textBox16.Text) : 0.0;
        StaticParameter.NMGA = Rallaren0.FMNMGA(keyid, 1, name);
        StaticParameter.NMGJ = name;

        // The hole diameter is the slab height minus the two solid parts. With the defaults, 120 -
        // 25 - 15 = 80.
        var hole = ih - ih1 - ih2;
        var msg = "";
        if (ih < 60)
            msg = "输入的板高 h 不能小于允许值 60 mm！";
        else if (ih1 < 10 || ih2 < 10 || hole <= 0)
            msg = "圆孔上、下部高度 h1、h2 不能小于 10 mm，且圆孔直径 D=h-h1-h2 须大于 0！";
        else if (nk < 1 || ibf - nk * 0.907 * hole < 50)
            msg = "孔数 n 至少为 1，且换算腹板宽 b=b'f-0.907nD 不能小于 50 mm！";
        else if (ia <= 0 || ia >= ih1 + hole || iab < 0)
            msg = "钢筋合力点距离 a 须大于 0 且在圆孔以下！";
        else if (aS < 0.1)
            msg = "纵向受拉钢筋截面积As不能是0 ！";
        else if (xm2 <= 0)
            msg = "弯矩设计值 M 须大于 0 ！";
        else if (keyid == 520 && (nf < 1 || tf <= 0))
            msg = "纤维布层数 nf 至少为 1，单层厚度 tf 须大于 0 ！";
        if (CALLAREL405.Refused(msg, keyid, textBox2))
            return;

        // The preview is always drawn with key 416, for either strengthening type.
        Scsb416.SFIGBH(416, ih1, ih, ibf, ih2, ia, nk, 0, asb, 0);
        Function2.ShowPicture(pictureBox1);

        Scsb416.SCSB416(keyid, name, ih1, ih, ibf, ih2, ia, iab, ics, iss, jss, iqh, nk, nf, aS, asb, xm0, xm2, tf);
        // Each KEYID writes its own output file.
        Function2.ShowResult(textBox2, textBox3, ConvertToWord, (keyid == 520 ? "粘纤维圆孔板设计.OUT" : "圆孔板粘钢板设计.OUT"));
    }

    /// <summary>
    /// The fibre rows sit in row 7 of both columns, below the shared row 6 cell.
    /// </summary>
    private void InitializeComponent()
    {
        CALLAREL405.Frame(this, "KB1", 8, out textBox1, out textBox2, out textBox3, out pictureBox1, out button1, out ConvertToWord);
        button1.Click += button1_Click;

        textBox4 = CALLAREL405.NumberBox(this, "圆孔上部高度 h1 (mm)", "25", 0, 0, true);
        textBox5 = CALLAREL405.NumberBox(this, "板截面高度 h (mm)", "120", 0, 1, true);
        textBox6 = CALLAREL405.NumberBox(this, "受压翼缘宽度 b'f (mm)", "1200", 0, 2, true);
        textBox7 = CALLAREL405.NumberBox(this, "圆孔下部高度 h2 (mm)", "15", 0, 3, true);
        textBox8 = CALLAREL405.NumberBox(this, "受拉钢筋合力点距离 a (mm)", "20", 0, 4, true);
        textBox9 = CALLAREL405.NumberBox(this, "受压钢筋合力点距离 a' (mm)", "20", 0, 5, true);
        textBox10 = CALLAREL405.NumberBox(this, "圆孔个数 n", "9", 0, 6, true);
        textBox11 = CALLAREL405.NumberBox(this, "受拉钢筋截面积 As (mm^2)", "550", 1, 0, false);
        textBox12 = CALLAREL405.NumberBox(this, "受压钢筋截面积 A's (mm^2)", "0", 1, 1, false);
        textBox13 = CALLAREL405.NumberBox(this, "加固前弯矩标准值 M0k (kN·m)", "0", 1, 2, false);
        textBox14 = CALLAREL405.NumberBox(this, "加固后弯矩设计值 M (kN·m)", "14", 1, 3, false);
        comboBox1 = CALLAREL405.ListBox(this, "混凝土强度等级", new object[] { "C15", "C20", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60", "C65", "C70", "C75", "C80" }, 3, 1, 4);
        comboBox2 = CALLAREL405.ListBox(this, "钢筋强度等级 (MPa)", StaticParameter.CGJ, 0, 1, 5);
        comboBox3 = CALLAREL405.ListBox(this, "钢板牌号", new object[] { "Q235", "Q345", "Q390", "Q420", "Q460" }, 0, 1, 6);
        comboBox4 = CALLAREL405.ListBox(this, "纤维品种", new object[] { "碳纤维布I级3400", "碳纤维布II级3000", "碳纤维板I级2400", "碳纤维板II级2000", "高强玻璃纤维2200", "无碱玻璃纤维1500" }, 0, 1, 6);
        textBox15 = CALLAREL405.NumberBox(this, "纤维布层数 nf", "2", 0, 7, true);
        textBox16 = CALLAREL405.NumberBox(this, "单层纤维布厚度 tf (mm)", "0.167", 1, 7, false);

        Name = "CALLAREL416";
        Load += CALLAREL416_Load;
    }
}
