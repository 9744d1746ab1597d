/*
 * Collects a column's section, bar, stirrup and axial-force inputs, checks them and passes them to
 * Scscv122.SCSCV122. Rows are placed by AddInputAt at fixed indices instead of through a rows
 * list, so Load calls no ShowRows and every row is always shown. A click parses the inputs, sets
 * StaticParameter.NMGA and validates. It then draws the section with BPUTFIG before running the
 * calculation.
 */
using System.Drawing;
using static RalreLor.CALLAREL901;

namespace RalreLor;

/// <summary>
/// Input form for the appraisal of the storey shear capacity of an A-class column (1201). It runs
/// Scscv122.SCSCV122, shows the result, the brief report and the section picture, and keeps the
/// report under PATHL.
/// </summary>
public class CALLAREL1201 : Form
{
    public CALLAREL1201()
    {
        InitializeComponent();
    }

    private void CALLAREL1201_Load(object sender, EventArgs e)
    {
        Opened(this, textBox1);
        foreach (var box in new[] { textBox4, textBox5, textBox6, textBox7, textBox8 })
            box.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressInt);
        // The axial force N gets Textbox_KeyPressFloatPoNe rather than the filter used for As, and
        // the click never range-checks its value.
        this.textBox9.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFloatPoNe);
        this.textBox10.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFloat);
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var KEYID = StaticParameter.KEYID;
        var name = textBox1.Text;
        int IB = int.Parse(textBox4.Text), IH = int.Parse(textBox5.Text), IA = int.Parse(textBox6.Text);
        int JS = int.Parse(textBox7.Text), LH0 = int.Parse(textBox8.Text), JZS = (int)numericUpDown1.Value;
        var ZL = double.Parse(textBox9.Text);
        var AS = double.Parse(textBox10.Text);
        var ICS = Rallaren0.GTCOMBCD(comboBox1.Text);
        int ISS = int.Parse(comboBox2.Text), JSS = int.Parse(comboBox3.Text);
        var IDG = Bgpdlgr.GTCOMBGD(comboBox4.Text);
        StaticParameter.NMGA = Rallaren0.FMNMGA(KEYID, 1, name);
        var K = 0;
        if (IB < 50 || IH < 50)
        {
            MessageBox.Show("输入的 b、h 不能小于允许值 50 mm！", "错误！");
            K++;
        }
        // a must lie strictly inside the section: with h=500, a=40 passes and a=500 fails.
        if (IA <= 0 || IA >= IH)
        {
            MessageBox.Show("钢筋中心至混凝土近边距离应大于 0 且小于 h ！", "错误！");
            K++;
        }
        if (JS <= 0 || LH0 <= 0)
        {
            MessageBox.Show("箍筋间距 s 与柱净高 Hn 不能是 0 ！", "错误！");
            K++;
        }
        if (K > 0)
        {
            Function2.Refuse(KEYID, textBox2);
            return;
        }
        // The picture is drawn before the calculation runs. This form and 1202 pass 4 as the
        // second argument, while 1203 passes 8.
        Bputfig1.BPUTFIG(KEYID, 4, IB, IH);
        Function2.ShowPicture(pictureBox1);
        Scscv122.SCSCV122(KEYID, name, IB, IH, IA, ICS, ISS, JSS, IDG, JS, JZS, LH0, ZL, AS);
        Function2.ShowResult(textBox2, textBox3, ConvertToWord, "鉴定柱层间受剪.OUT");
    }

    private void InitializeComponent()
    {
        this.textBox1 = new TextBox { Name = "textBox1", MaxLength = 12, Text = "KZ1" };
        this.textBox4 = new TextBox { Name = "textBox4", Text = "400" };
        this.textBox5 = new TextBox { Name = "textBox5", Text = "500" };
        this.textBox6 = new TextBox { Name = "textBox6", Text = "40" };
        this.comboBox1 = Choices("comboBox1", "C20", "C13", "C15", "C18", "C20", "C23", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60");
        this.comboBox2 = Choices("comboBox2", "335", "235", "300", "335", "400");
        this.textBox10 = new TextBox { Name = "textBox10", Text = "1256" };
        this.comboBox3 = Choices("comboBox3", "235", "235", "300", "335", "400");
        this.comboBox4 = Choices("comboBox4", "8", "6", "6.5", "8", "10", "12");
        this.textBox7 = new TextBox { Name = "textBox7", Text = "150" };
        this.numericUpDown1 = new NumericUpDown { Name = "numericUpDown1", Minimum = 2, Maximum = 8, Value = 2 };
        this.textBox8 = new TextBox { Name = "textBox8", Text = "3000" };
        this.textBox9 = new TextBox { Name = "textBox9", Text = "800" };
        this.Font = new Font("Microsoft YaHei UI", 10.5F, FontStyle.Regular, GraphicsUnit.Point);
        AddInputAt(this, "构件名：", textBox1, 0);
        AddInputAt(this, "截面宽度 b (mm)", textBox4, 1);
        AddInputAt(this, "截面高度 h (mm)", textBox5, 2);
        AddInputAt(this, "纵筋合力点至近边 a (mm)", textBox6, 3);
        AddInputAt(this, "混凝土强度等级", comboBox1, 4);
        AddInputAt(this, "纵筋强度 fyk (N/mm²)", comboBox2, 5);
        AddInputAt(this, "一侧纵筋面积 As=A's (mm²)", textBox10, 6);
        AddInputAt(this, "箍筋强度 fyvk (N/mm²)", comboBox3, 7);
        AddInputAt(this, "箍筋直径 (mm)", comboBox4, 8);
        AddInputAt(this, "箍筋间距 s (mm)", textBox7, 9);
        AddInputAt(this, "箍筋肢数", numericUpDown1, 10);
        AddInputAt(this, "柱净高 Hn (mm)", textBox8, 11);
        AddInputAt(this, "轴力 N (kN，压为正)", textBox9, 12);

        AddOutputs(this, button1_Click, PictureBoxSizeMode.StretchImage, 140, 450,
            out pictureBox1, out button1, out ConvertToWord, out textBox2, out textBox3);
        this.Name = "CALLAREL1201";
        this.Load += new EventHandler(this.CALLAREL1201_Load);
    }

    private TextBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4;
    private NumericUpDown numericUpDown1;
    private PictureBox pictureBox1;
    private Button button1, ConvertToWord;
}
