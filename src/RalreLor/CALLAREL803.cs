/*
 * Reads the inputs for an HPFL-strengthened column, refuses out-of-range values, draws the section
 * and runs the 803 or 804 routine chosen by StaticParameter.KEYID, then shows the output file. The
 * load handler adjusts the b label and the cover field for the same KEYID. Both handlers read
 * KEYID straight from StaticParameter, so it must not change while the form is open.
 */
using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for the axial-compression checks of HPFL-strengthened columns: 803 runs
/// Scsdg804.SCSC803 (rectangle, or circle when b = 0; preview SCSFIG.SFIG13) and 804 runs
/// Scscc804.SCSC804 (rectangle made round; preview Scscc804.RCFIG, which needs the cover c).
/// </summary>
public class CALLAREL803 : Form
{
    private TextBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox12, textBox13;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6;
    private Button button1, ConvertToWord;
    private PictureBox pictureBox1;

    public CALLAREL803()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        textBox4 = CALLAREL701.NumberBox(this, "textBox4", "柱截面宽度 b (mm，0为圆柱)", "400", 0, 0);
        textBox5 = CALLAREL701.NumberBox(this, "textBox5", "柱截面高度 h 或直径 D (mm)", "400", 0, 1);
        textBox6 = CALLAREL701.NumberBox(this, "textBox6", "圆角半径 r (mm)", "20", 0, 2);
        textBox7 = CALLAREL701.NumberBox(this, "textBox7", "纵筋保护层厚度 c (mm)", "30", 0, 3);
        textBox8 = CALLAREL701.NumberBox(this, "textBox8", "柱计算长度 l0 (mm)", "4000", 0, 4);
        comboBox1 = CALLAREL701.ListBox(this, "comboBox1", "混凝土强度等级", CALLAREL701.Concretes, "C30", 0, 5);
        comboBox2 = CALLAREL701.ListBox(this, "comboBox2", "原纵筋强度等级 (MPa)", CALLAREL701.Steels, "335", 0, 6);
        textBox9 = CALLAREL701.NumberBox(this, "textBox9", "原受压钢筋截面积 A's (mm^2)", "1256.0", 0, 7, true);
        comboBox3 = CALLAREL701.ListBox(this, "comboBox3", "聚合物砂浆强度等级", CALLAREL701.Mortars, "M40", 1, 0);
        textBox10 = CALLAREL701.NumberBox(this, "textBox10", "砂浆层厚度 t_m (mm)", "25", 1, 1);
        comboBox4 = CALLAREL701.ListBox(this, "comboBox4", "网片纵筋强度等级 f'ye (MPa)", CALLAREL701.Steels, "300", 1, 2);
        comboBox5 = CALLAREL701.ListBox(this, "comboBox5", "网片箍筋强度等级 f_yh (MPa)", CALLAREL701.Steels, "300", 1, 3);
        comboBox6 = CALLAREL701.ListBox(this, "comboBox6", "网片箍筋直径 d (mm)", CALLAREL701.Diameters, "6", 1, 4);
        textBox11 = CALLAREL701.NumberBox(this, "textBox11", "网片钢筋间距 S_h (mm)", "100", 1, 5);
        textBox12 = CALLAREL701.NumberBox(this, "textBox12", "网片纵筋截面积 A'se (mm^2)", "452.0", 1, 6, true);
        textBox13 = CALLAREL701.NumberBox(this, "textBox13", "加固前轴压力标准值 N0k (kN)", "800.0", 1, 7, true);
        CALLAREL701.Frame(this, 8, "Z1", button1_Click, out textBox1, out textBox2, out textBox3, out pictureBox1, out button1, out ConvertToWord);
        Load += CALLAREL803_Load;
    }

    private void CALLAREL803_Load(object sender, EventArgs e)
    {
        // 804 turns a rectangle into a circle, so it has no b = 0 case and needs the cover c.
        var round = StaticParameter.KEYID == 804;
        // The string indexer returns null when no control has that name, so this line depends on a
        // control named textBox4Label being present in Controls.
        Controls["textBox4Label"].Text = round ? "柱截面宽度 b (mm)" : "柱截面宽度 b (mm，0为圆柱)";
        CALLAREL701.Shown(textBox7, round);
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        int b = int.Parse(textBox4.Text), h = int.Parse(textBox5.Text), r = int.Parse(textBox6.Text), c = int.Parse(textBox7.Text);
        int l0 = int.Parse(textBox8.Text), t = int.Parse(textBox10.Text), sh = int.Parse(textBox11.Text);
        // Single & evaluates every Check, even after one has failed. In the first condition &&
        // binds tighter than ||. So b = 0 passes only for 803, and any other b must be at least
        // 50: 804 with b = 0 and 803 with b = 30 are both refused.
        var ok = CALLAREL701.Check(keyid == 803 && b == 0 || b >= 50, "矩形输入的 b 不能小于允许值 50 mm！")
                 & CALLAREL701.Check(h >= 50, "输入的 h 不能小于允许值 50 mm！")
                 & CALLAREL701.Check(keyid == 803 || c > 0, "保护层厚度不能是 0 ！")
                 & CALLAREL701.Check(l0 > 0, "柱计算长度不能是 0 ！")
                 & CALLAREL701.Check(t >= 20, "砂浆厚度t不小于20mm！")
                 & CALLAREL701.Check(sh > 0, "网筋间距离不能是 0！");
        if (CALLAREL701.Refused(ok, keyid, textBox2, textBox3))
            return;
        var name = textBox1.Text;
        // The mortar grade is passed by its 1-based list position, while the other grades are
        // passed from the selected text.
        int ic0 = Rallaren0.GTCOMBCO(comboBox1.Text), icm = Function2.GTCOMBMO(comboBox3.SelectedIndex + 1);
        int is0 = int.Parse(comboBox2.Text), iss = int.Parse(comboBox4.Text), jss = int.Parse(comboBox5.Text), idg = Bgpdlgr.GTCOMBGD(comboBox6.Text);
        double @as = double.Parse(textBox9.Text), ase = double.Parse(textBox12.Text), n0 = double.Parse(textBox13.Text);
        if (keyid == 804)
        {
            // Start receives the drawing as a delegate and runs it itself. For 804 the drawing
            // uses b, h, c and t.
            CALLAREL701.Start(keyid, name, pictureBox1, () => Scscc804.RCFIG(b, h, c, t));
            Scscc804.SCSC804(name, b, h, t, c, ic0, icm, is0, iss, jss, idg, r, sh, l0, @as, ase, n0);
        }
        else
        {
            CALLAREL701.Start(keyid, name, pictureBox1, () => SCSFIG.SFIG13(keyid, 4, b, h, h, b));
            Scsdg804.SCSC803(name, b, h, t, c, ic0, icm, is0, iss, jss, idg, r, sh, l0, @as, ase, n0);
        }
        Function2.ShowResult(textBox2, textBox3, ConvertToWord, keyid == 804 ? "HPFL矩形柱成圆柱.OUT" : "HPFL轴压柱加固复核.OUT");
    }
}
