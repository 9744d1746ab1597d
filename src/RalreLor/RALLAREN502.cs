/*
 * Reads the pier, hoop, load and jacket inputs of a circular pier and refuses the run on a failed
 * check. Otherwise it draws the circle and calls either the design routine (502, 505) or the
 * checking routine (503, 506). The flag check, true for 503 and 506, drives three things: the
 * visibility of the checking group, the extra validation of H, m and t_j0, and the choice of
 * routine with its longer argument list. Every number box is parsed on each click, so the hidden
 * checking inputs are still read for the designs but are never passed to RALLAREN602.
 */
using System.Drawing;
using static RalreLor.RALLAREN401;

namespace RalreLor;

/// <summary>
/// Input form for items 502, 503, 505 and 506: the shear strength of a circular pier wrapped in a
/// steel tube (502, 503) or in fibre (505, 506). The designs 502 and 505 run
/// CALLAREL.Rallaren602.RALLAREN602; the checks 503 and 506 run CALLAREL.Rallaren603.RALLAREN603,
/// which also needs the pier height, the longitudinal bars, the restraint and the provided
/// thickness (shown for 503 and 506 only). The picture is drawn with SCSFIG.DBCIRCLE.
/// </summary>
public class RALLAREN502 : Form
{
    private TextBox textBox1, textBox2, textBox3;
    private TextBox textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6;
    private Label label1, label2;
    private GroupBox groupBox1, groupBox2, groupBox3;
    private PictureBox pictureBox1;
    private Button ConvertToWord;

    public RALLAREN502()
    {
        InitializeComponent();
    }

    private void RALLAREN502_Load(object sender, EventArgs e)
    {
        Text = StaticParameter.formtitle;
        StaticParameter.KFAIL = 0;
        var keyid = StaticParameter.KEYID;
        // ISS and TJ0 belong to the tube for 502 and 503 and to the fibre for 505 and 506.
        if (keyid == 505 || keyid == 506)
        {
            label1.Text = "纤维抗拉强度标准值 f_j (MPa)";
            label2.Text = "纤维复合材料厚度 t_j0 (mm)";
            textBox7.Text = "3400";
            textBox11.Text = "1.000";
        }
        // Inputs in the hidden group keep their defaults, and only 503 and 506 validate and use
        // them.
        groupBox3.Visible = keyid == 503 || keyid == 506;
        comboBox1.SelectedItem = "C30";
        comboBox2.SelectedItem = "300";
        comboBox3.SelectedItem = "10";
        comboBox4.SelectedItem = "28";
        comboBox5.SelectedItem = "400";
        comboBox6.SelectedIndex = 0;
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        // The same flag is used for the validation, for the routine chosen below, and on load to
        // show groupBox3.
        var check = keyid == 503 || keyid == 506;
        var name = textBox1.Text;
        int kdim = Int(textBox4), js = Int(textBox5), iss = Int(textBox7), ih = Int(textBox8), nbar = Int(textBox10);
        double v0 = Real(textBox6), zl = Real(textBox9), tj0 = Real(textBox11);
        var ics = Rallaren0.GTCOMBCO(comboBox1.SelectedItem.ToString());
        var is0 = int.Parse(comboBox2.SelectedItem.ToString());
        // The hoop diameter list includes 6.5, which int.Parse would reject, so this list is read
        // through Bgpdlgr.GTCOMBGD instead of int.Parse like the other lists.
        var idg = Bgpdlgr.GTCOMBGD(comboBox3.SelectedItem.ToString());
        var jd = int.Parse(comboBox4.SelectedItem.ToString());
        var kss = int.Parse(comboBox5.SelectedItem.ToString());
        StaticParameter.NMGJ = name;
        StaticParameter.NMGA = Rallaren0.FMNMGA(keyid, 1, name);

        // H, m and t_j0 are tested only for the checks because their group is hidden for the
        // designs.
        var k = Refused(kdim < 300, "输入的 D 不能小于允许值 300 mm！")
            + Refused(js <= 0, "螺旋箍筋间距不能是 0 ！")
            + Refused(iss <= 0, "加固材料的强度不能是 0 ！")
            + Refused(check && (ih <= 0 || nbar <= 0 || tj0 <= 0), "桥墩高度 H、纵筋根数 m 和已有厚度 t_j0 都不能是 0 ！");
        if (k > 0)
        {
            Refuse(keyid, textBox2, ConvertToWord);
            return;
        }

        Function2.ShowPicture(pictureBox1, () => SCSFIG.DBCIRCLE(kdim, kdim, 0));

        // comboBox6.SelectedIndex passes the restraint as 0 for both ends fixed and 1 for one end
        // fixed and one hinged.
        if (check)
            CALLAREL.Rallaren603.RALLAREN603(kdim, js, ics, is0, iss, idg, ih, jd, kss, comboBox6.SelectedIndex, keyid, name, nbar, tj0, v0, zl);
        else
            CALLAREL.Rallaren602.RALLAREN602(kdim, js, ics, is0, iss, idg, keyid, name, v0, zl);
        // The file is chosen by KEYID, with 502 as the fallback; for example, 505 reads the fibre
        // design file.
        Function2.ShowResult(textBox2, textBox3, ConvertToWord, keyid == 503 ? "包钢管柱抗剪复核.OUT" : keyid == 505 ? "粘纤维柱抗剪设计.OUT"
            : keyid == 506 ? "粘纤维柱抗剪复核.OUT" : "包钢管柱抗剪设计.OUT");
    }

    /// <summary>
    /// The axial force box textBox9 gets Textbox_KeyPressFloatPoNe in place of
    /// Textbox_KeyPressFloat, in line with its label, which says tension is entered as negative.
    /// </summary>
    private void InitializeComponent()
    {
        AddCommon(this, "P1", 380, button1_Click, out textBox1, out pictureBox1, out ConvertToWord, out textBox2, out textBox3);
        groupBox1 = new GroupBox { Text = "原桥墩信息及荷载", Location = new Point(10, 50), Size = new Size(610, 108) };
        groupBox2 = new GroupBox { Text = "加固信息", Location = new Point(10, 163), Size = new Size(610, 52) };
        groupBox3 = new GroupBox { Text = "复核用信息", Location = new Point(10, 220), Size = new Size(610, 108) };

        textBox4 = Box(groupBox1, "textBox4", "桥墩直径=外包层内径 D (mm)", "1000", 0, 0, false);
        textBox5 = Box(groupBox1, "textBox5", "螺旋箍筋间距 s (mm)", "100", 1, 0, false);
        textBox6 = Box(groupBox1, "textBox6", "E2地震剪力设计值 V_0 (kN)", "3000.0", 2, 0, true);
        comboBox1 = Combo(groupBox1, "comboBox1", "混凝土强度等级", Concrete, 0, 1);
        comboBox2 = Combo(groupBox1, "comboBox2", "螺旋箍筋强度等级 (MPa)", StaticParameter.CGJ, 1, 1);
        comboBox3 = Combo(groupBox1, "comboBox3", "螺旋箍筋直径 d (mm)", new object[] { "6", "6.5", "8", "10", "12", "14", "16" }, 2, 1);

        textBox7 = Box(groupBox2, "textBox7", "外包钢管屈服强度 f_yj (MPa)", "235", 0, 0, false, out label1);
        textBox9 = Box(groupBox2, "textBox9", "E2地震轴力设计值 N (kN，拉为负)", "5000.0", 0, 1, true);
        textBox9.KeyPress -= Function2.Textbox_KeyPressFloat;
        textBox9.KeyPress += Function2.Textbox_KeyPressFloatPoNe;

        textBox8 = Box(groupBox3, "textBox8", "桥墩高度 H (mm)", "8000", 0, 0, false);
        textBox10 = Box(groupBox3, "textBox10", "纵筋根数 m", "24", 1, 0, false);
        textBox11 = Box(groupBox3, "textBox11", "外包钢管厚度 t_j0 (mm)", "10.000", 2, 0, true, out label2);
        comboBox4 = Combo(groupBox3, "comboBox4", "纵筋直径 d_l (mm)", Diameters, 0, 1);
        comboBox5 = Combo(groupBox3, "comboBox5", "纵筋强度等级 HRB", StaticParameter.SS, 1, 1);
        comboBox6 = Combo(groupBox3, "comboBox6", "桥墩约束", new object[] { "两端固定", "一端固定一端铰接" }, 2, 1);

        Controls.AddRange(new Control[] { groupBox1, groupBox2, groupBox3 });
        Name = "RALLAREN502";
        Load += RALLAREN502_Load;
    }
}
