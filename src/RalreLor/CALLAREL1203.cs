/*
 * Serves both 1203 and 1204 from one set of controls. Load shows or hides the effective-length,
 * M1/M2 and moment rows by StaticParameter.KEYID and relabels N. The click validates and
 * dispatches to RCMENM or RCMRSLC. The label references returned by AddInputAt are kept so Load
 * can toggle them. The section picture is drawn before either calculation, and the report file
 * name follows the KEYID.
 */
using System.Drawing;
using static RalreLor.CALLAREL901;

namespace RalreLor;

/// <summary>
/// Input form for the appraisal of an A- or B-class member under eccentric compression (1203,
/// Scsennm.RCMENM: Mu for the given N) or eccentric tension (1204, Scsen.RCMRSLC: Nu for the given
/// M and N). It shows the inputs of the KEYID it was opened with, the result, the brief report and
/// the section picture, and keeps the report under PATHL.
/// </summary>
public class CALLAREL1203 : Form
{
    public CALLAREL1203()
    {
        InitializeComponent();
    }

    private void CALLAREL1203_Load(object sender, EventArgs e)
    {
        Opened(this, textBox1);
        foreach (var box in new[] { textBox4, textBox5, textBox6, textBox7 })
            box.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressInt);
        foreach (var box in new[] { textBox8, textBox10, textBox12, textBox11 })
            box.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFloat);
        this.textBox9.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFloatPoNe);
        // 1203 needs the effective length and M1/M2, 1204 the moment M.
        var compression = StaticParameter.KEYID == 1203;
        textBox7.Visible = label7.Visible = textBox8.Visible = label8.Visible = compression;
        // The moment row was placed at index 11, the same slot as l0, so only one of the two is
        // visible for a given KEYID.
        textBox11.Visible = label11.Visible = !compression;
        label10.Text = compression ? "轴向压力 N (kN)" : "轴向拉力 N (kN)";
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var KEYID = StaticParameter.KEYID;
        var name = textBox1.Text;
        int IB = int.Parse(textBox4.Text), IH = int.Parse(textBox5.Text), IA = int.Parse(textBox6.Text);
        int LH0 = int.Parse(textBox7.Text);
        // Hidden boxes are still parsed on every click, so their default text has to stay
        // parsable. 1204 parses l0 and M1/M2 although its call takes neither, and 1203 parses the
        // moment.
        double XM1DM2 = double.Parse(textBox8.Text), XM2 = double.Parse(textBox11.Text);
        double ZL = double.Parse(textBox9.Text), AS = double.Parse(textBox10.Text), ASB = double.Parse(textBox12.Text);
        var ICS = Rallaren0.GTCOMBCD(comboBox1.Text);
        var ISS = int.Parse(comboBox2.Text);
        // KDZ is the selected index of the check-type list, not its text, so reordering that list
        // changes the value the calculation receives.
        var KDZ = comboBox3.SelectedIndex;
        var LABC = Function2.LABCvalue(comboBox5.Text);
        StaticParameter.NMGA = Rallaren0.FMNMGA(KEYID, 1, name);
        var K = 0;
        if (IB < 50 || IH < 50)
        {
            MessageBox.Show("输入的 b、h 不能小于允许值 50 mm！", "错误！");
            K++;
        }
        // a = a' on both faces, so the two bar lines must leave room. With h=500, a=40 gives 80 <
        // 500 and passes, while a=250 gives 500 and fails.
        if (IA <= 0 || 2 * IA >= IH)
        {
            MessageBox.Show("钢筋中心至混凝土近边距离应大于 0 且小于 h ！", "错误！");
            K++;
        }
        // For 1204 only a positive tension is accepted. For 1203, N is not range-checked here;
        // only l0 is.
        if (KEYID == 1203 ? LH0 <= 0 : ZL <= 0)
        {
            MessageBox.Show(KEYID == 1203 ? "计算长度 l0 不能是 0 ！" : "拉力应填正数！", "错误！");
            K++;
        }
        if (K > 0)
        {
            Function2.Refuse(KEYID, textBox2);
            return;
        }
        Bputfig1.BPUTFIG(KEYID, 8, IB, IH);
        Function2.ShowPicture(pictureBox1);
        if (KEYID == 1203)
            Scsennm.RCMENM(name, IA, IB, IH, ICS, ISS, KDZ, LABC, AS, ASB, ZL, LH0, XM1DM2);
        else
            Scsen.RCMRSLC(name, IA, IB, IH, ICS, ISS, KDZ, LABC, AS, ASB, XM2, ZL);
        Function2.ShowResult(textBox2, textBox3, ConvertToWord, KEYID == 1203 ? "鉴定偏压柱复核.OUT" : "鉴定偏拉构件复核.OUT");
    }

    private void InitializeComponent()
    {
        this.textBox1 = new TextBox { Name = "textBox1", MaxLength = 12, Text = "KZ1" };
        this.comboBox5 = Choices("comboBox5", "A类建筑", "A类建筑", "B类建筑");
        this.comboBox3 = Choices("comboBox3", "抗震", "非抗震", "抗震");
        this.textBox4 = new TextBox { Name = "textBox4", Text = "400" };
        this.textBox5 = new TextBox { Name = "textBox5", Text = "500" };
        this.textBox6 = new TextBox { Name = "textBox6", Text = "40" };
        this.comboBox1 = Choices("comboBox1", "C20", "C10", "C13", "C15", "C18", "C20", "C23", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60");
        this.comboBox2 = Choices("comboBox2", "335", "235", "300", "335", "400", "500");
        this.textBox10 = new TextBox { Name = "textBox10", Text = "1256" };
        this.textBox12 = new TextBox { Name = "textBox12", Text = "1256" };
        this.textBox9 = new TextBox { Name = "textBox9", Text = "800" };
        this.textBox7 = new TextBox { Name = "textBox7", Text = "4000" };
        this.textBox8 = new TextBox { Name = "textBox8", Text = "1.0" };
        this.textBox11 = new TextBox { Name = "textBox11", Text = "60" };
        this.Font = new Font("Microsoft YaHei UI", 10.5F, FontStyle.Regular, GraphicsUnit.Point);
        AddInputAt(this, "构件名：", textBox1, 0);
        AddInputAt(this, "建筑类别", comboBox5, 1);
        AddInputAt(this, "验算类型", comboBox3, 2);
        AddInputAt(this, "截面宽度 b (mm)", textBox4, 3);
        AddInputAt(this, "截面高度 h (mm)", textBox5, 4);
        AddInputAt(this, "纵筋合力点至近边 a=a' (mm)", textBox6, 5);
        AddInputAt(this, "混凝土强度等级", comboBox1, 6);
        AddInputAt(this, "纵筋强度 fy (N/mm²)", comboBox2, 7);
        AddInputAt(this, "受拉(较小受压)侧纵筋 As (mm²)", textBox10, 8);
        AddInputAt(this, "受压较大(受拉较小)侧 A's (mm²)", textBox12, 9);
        label10 = AddInputAt(this, "轴向压力 N (kN)", textBox9, 10);
        label7 = AddInputAt(this, "计算长度 l0 (mm)", textBox7, 11);
        label8 = AddInputAt(this, "杆端弯矩比 M1/M2", textBox8, 12);
        label11 = AddInputAt(this, "弯矩 M (kN·m)", textBox11, 11);

        AddOutputs(this, button1_Click, PictureBoxSizeMode.StretchImage, 140, 450,
            out pictureBox1, out button1, out ConvertToWord, out textBox2, out textBox3);
        this.Name = "CALLAREL1203";
        this.Load += new EventHandler(this.CALLAREL1203_Load);
    }

    private TextBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox12;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox5;
    private Label label7, label8, label10, label11;
    private PictureBox pictureBox1;
    private Button button1, ConvertToWord;
}
