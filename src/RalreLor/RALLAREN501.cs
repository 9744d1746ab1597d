/*
 * Collects the section, material and yield-curvature inputs of a circular pier and refuses the run
 * when a check fails. Otherwise it draws the circle, calls CALLAREL.Rallaren601.RALLAREN601 and
 * shows that routine's output file. KEYID, read from StaticParameter on load and again on click,
 * switches the strength caption and its default, the visibility of ε_du and the output file name.
 * NMGJ and NMGA are set before the checks, so they already hold the new name even when the run is
 * refused.
 */
using System.Drawing;
using static RalreLor.RALLAREN401;

namespace RalreLor;

/// <summary>
/// Input form for items 501 and 504: the jacket thickness that raises the ductility of a circular
/// pier, with a steel tube (501) or a fibre wrap (504). It runs CALLAREL.Rallaren601.RALLAREN601,
/// draws the circle with SCSFIG.DBCIRCLE, and shows the result line, the brief report and the
/// picture. The fibre strain ε_du is shown for 504 only.
/// </summary>
public class RALLAREN501 : Form
{
    private TextBox textBox1, textBox2, textBox3;
    private TextBox textBox4, textBox5, textBox6, textBox7, textBox8, textBox9;
    private ComboBox comboBox1, comboBox2, comboBox3;
    private Label label1, label2;
    private GroupBox groupBox1, groupBox2;
    private PictureBox pictureBox1;
    private Button ConvertToWord;

    public RALLAREN501()
    {
        InitializeComponent();
    }

    private void RALLAREN501_Load(object sender, EventArgs e)
    {
        Text = StaticParameter.formtitle;
        StaticParameter.KFAIL = 0;
        // ISS is the tube yield strength for 501 and the fibre design strength for 504.
        if (StaticParameter.KEYID == 504)
        {
            label1.Text = "纤维抗拉强度设计值 f_du (MPa)";
            textBox8.Text = "2000";
        }
        // For 501 the ε_du box stays hidden and its text is ignored, because the click handler
        // tests epsdu only when KEYID is 504.
        label2.Visible = textBox9.Visible = StaticParameter.KEYID == 504;
        comboBox1.SelectedItem = "C30";
        comboBox2.SelectedItem = "400";
        comboBox3.SelectedItem = "28";
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        var name = textBox1.Text;
        int kdim = Int(textBox4), ih = Int(textBox5), iss = Int(textBox8);
        double cz = Real(textBox6), phiy = Real(textBox7), epsdu = Real(textBox9);
        var ics = Rallaren0.GTCOMBCO(comboBox1.SelectedItem.ToString());
        var is0 = int.Parse(comboBox2.SelectedItem.ToString());
        var jd = int.Parse(comboBox3.SelectedItem.ToString());
        StaticParameter.NMGJ = name;
        StaticParameter.NMGA = Rallaren0.FMNMGA(keyid, 1, name);

        // The conditions are joined with + rather than ||, so every one is evaluated. With D = 250
        // and c = 300, for example, both the first and the third condition are true.
        var k = Refused(kdim < 300, "输入的 D 不能小于允许值 300 mm！")
            + Refused(ih <= 0, "悬臂墩高度 H 不能是 0 ！")
            + Refused(cz <= 0 || cz >= kdim || phiy <= 0, "中性轴深度 c 应大于 0 且小于 D，屈服曲率 φy 不能是 0 ！")
            + Refused(iss <= 0 || (keyid == 504 && epsdu <= 0), "加固材料的强度和应变不能是 0 ！");
        if (k > 0)
        {
            Refuse(keyid, textBox2, ConvertToWord);
            return;
        }

        // The picture depends on D alone, passed twice, and is shown before the calculation runs.
        Function2.ShowPicture(pictureBox1, () => SCSFIG.DBCIRCLE(kdim, kdim, 0));

        CALLAREL.Rallaren601.RALLAREN601(kdim, ih, ics, is0, iss, jd, keyid, name, cz, epsdu, phiy);
        // The file read back depends on KEYID, so 504 and 501 results go to separate files.
        Function2.ShowResult(textBox2, textBox3, ConvertToWord, keyid == 504 ? "粘纤维增柱墩延性.OUT" : "包钢管增柱墩延性.OUT");
    }

    private void InitializeComponent()
    {
        AddCommon(this, "P1", 370, button1_Click, out textBox1, out pictureBox1, out ConvertToWord, out textBox2, out textBox3);
        groupBox1 = new GroupBox { Text = "原桥墩信息", Location = new Point(10, 50), Size = new Size(610, 136) };
        groupBox2 = new GroupBox { Text = "加固信息", Location = new Point(10, 191), Size = new Size(610, 80) };

        textBox4 = Box(groupBox1, "textBox4", "桥墩直径=外包层内径 D (mm)", "1000", 0, 0, false);
        textBox5 = Box(groupBox1, "textBox5", "悬臂墩高度 H (mm)", "8000", 1, 0, false);
        textBox6 = Box(groupBox1, "textBox6", "达φy时中性轴至压边缘 c (mm)", "300.0", 2, 0, true);
        textBox7 = Box(groupBox1, "textBox7", "墩底屈服曲率 φy (×10⁻³ 1/m)", "4.800", 3, 0, true);
        comboBox1 = Combo(groupBox1, "comboBox1", "混凝土强度等级", Concrete, 0, 1);
        comboBox2 = Combo(groupBox1, "comboBox2", "纵向钢筋强度等级 HRB", StaticParameter.SS, 1, 1);
        comboBox3 = Combo(groupBox1, "comboBox3", "纵向钢筋直径 d_bl (mm)", Diameters, 2, 1);

        textBox8 = Box(groupBox2, "textBox8", "外包钢管屈服强度 f_yj (MPa)", "235", 0, 0, false, out label1);
        textBox9 = Box(groupBox2, "textBox9", "与f_du相应的应变 ε_du", "0.0100", 1, 0, true, out label2);

        Controls.AddRange(new Control[] { groupBox1, groupBox2 });
        Name = "RALLAREN501";
        Load += RALLAREN501_Load;
    }
}
