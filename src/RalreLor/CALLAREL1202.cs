/*
 * Collects a beam's building class, section, mid-span and end reinforcement, and stirrup inputs,
 * checks them and passes them to Scsc1201.SCSBM122. Rows are laid out with AddInputAt at fixed
 * indices, so all of them are always shown. The click parses the inputs, sets StaticParameter.NMGA
 * and validates. It then draws the section, runs the calculation and shows the output file.
 */
using System.Drawing;
using static RalreLor.CALLAREL901;

namespace RalreLor;

/// <summary>
/// Input form for the appraisal of the bending and shear capacity of an A- or B-class beam (1202).
/// It runs Scsc1201.SCSBM122, shows the result, the brief report and the section picture, and keeps
/// the report under PATHL.
/// </summary>
public class CALLAREL1202 : Form
{
    public CALLAREL1202()
    {
        InitializeComponent();
    }

    private void CALLAREL1202_Load(object sender, EventArgs e)
    {
        Opened(this, textBox1);
        foreach (var box in new[] { textBox4, textBox5, textBox6, textBox7, textBox8, textBox9 })
            box.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressInt);
        foreach (var box in new[] { textBox10, textBox11, textBox12, textBox13 })
            box.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFloat);
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var KEYID = StaticParameter.KEYID;
        var name = textBox1.Text;
        int IB = int.Parse(textBox4.Text), IH = int.Parse(textBox5.Text), IA = int.Parse(textBox6.Text);
        int IAB = int.Parse(textBox8.Text), IABB = int.Parse(textBox9.Text);
        int JS = int.Parse(textBox7.Text), JZS = (int)numericUpDown1.Value;
        // Box numbers do not follow row order. textBox10 holds mid-span bottom As, textBox11 end
        // bottom As (ASB), textBox12 end top A's (ASBB) and textBox13 mid-span top A's (ASCB),
        // matching the argument order of SCSBM122.
        double AS = double.Parse(textBox10.Text), ASB = double.Parse(textBox11.Text);
        double ASBB = double.Parse(textBox12.Text), ASCB = double.Parse(textBox13.Text);
        var ICS = Rallaren0.GTCOMBCD(comboBox1.Text);
        int ISS = int.Parse(comboBox2.Text), JSS = int.Parse(comboBox3.Text);
        var IDG = Bgpdlgr.GTCOMBGD(comboBox4.Text);
        var LABC = Function2.LABCvalue(comboBox5.Text);
        StaticParameter.NMGA = Rallaren0.FMNMGA(KEYID, 1, name);
        var K = 0;
        if (IB < 50 || IH < 50)
        {
            MessageBox.Show("输入的 b、h 不能小于允许值 50 mm！", "错误！");
            K++;
        }
        // Both top-bar distances are checked against the bottom one. The defaults a=40 and a'=40
        // give 80 < 600 for mid-span and end alike.
        if (IA <= 0 || IAB <= 0 || IABB <= 0 || IA + IAB >= IH || IA + IABB >= IH)
        {
            MessageBox.Show("钢筋中心至混凝土近边距离应大于 0 且小于 h ！", "错误！");
            K++;
        }
        // Among the stirrup inputs only the spacing is checked here; the up-down control holds the
        // leg count to 2..8.
        if (JS <= 0)
        {
            MessageBox.Show("箍筋间距 s 不能是 0 ！", "错误！");
            K++;
        }
        if (K > 0)
        {
            Function2.Refuse(KEYID, textBox2);
            return;
        }
        Bputfig1.BPUTFIG(KEYID, 4, IB, IH);
        Function2.ShowPicture(pictureBox1);
        Scsc1201.SCSBM122(KEYID, name, IB, IH, IA, IAB, IABB, ICS, ISS, JSS, IDG, JS, JZS, LABC, AS, ASB, ASBB, ASCB);
        Function2.ShowResult(textBox2, textBox3, ConvertToWord, "鉴定梁受弯受剪.OUT");
    }

    private void InitializeComponent()
    {
        this.textBox1 = new TextBox { Name = "textBox1", MaxLength = 12, Text = "KL1" };
        this.comboBox5 = Choices("comboBox5", "A类建筑", "A类建筑", "B类建筑");
        this.textBox4 = new TextBox { Name = "textBox4", Text = "250" };
        this.textBox5 = new TextBox { Name = "textBox5", Text = "600" };
        this.comboBox1 = Choices("comboBox1", "C20", "C10", "C13", "C15", "C18", "C20", "C23", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60");
        this.comboBox2 = Choices("comboBox2", "335", "235", "300", "335", "400");
        this.textBox6 = new TextBox { Name = "textBox6", Text = "40" };
        this.textBox8 = new TextBox { Name = "textBox8", Text = "40" };
        this.textBox9 = new TextBox { Name = "textBox9", Text = "40" };
        this.textBox10 = new TextBox { Name = "textBox10", Text = "1256" };
        this.textBox13 = new TextBox { Name = "textBox13", Text = "402" };
        this.textBox11 = new TextBox { Name = "textBox11", Text = "942" };
        this.textBox12 = new TextBox { Name = "textBox12", Text = "1520" };
        this.comboBox3 = Choices("comboBox3", "235", "235", "300", "335", "400");
        this.comboBox4 = Choices("comboBox4", "8", "6", "6.5", "8", "10", "12");
        this.textBox7 = new TextBox { Name = "textBox7", Text = "200" };
        this.numericUpDown1 = new NumericUpDown { Name = "numericUpDown1", Minimum = 2, Maximum = 8, Value = 2 };
        this.Font = new Font("Microsoft YaHei UI", 10.5F, FontStyle.Regular, GraphicsUnit.Point);
        AddInputAt(this, "构件名：", textBox1, 0);
        AddInputAt(this, "建筑类别", comboBox5, 1);
        AddInputAt(this, "截面宽度 b (mm)", textBox4, 2);
        AddInputAt(this, "截面高度 h (mm)", textBox5, 3);
        AddInputAt(this, "混凝土强度等级", comboBox1, 4);
        AddInputAt(this, "纵筋强度 fy (N/mm²)", comboBox2, 5);
        AddInputAt(this, "下部纵筋合力点至近边 a (mm)", textBox6, 6);
        AddInputAt(this, "跨中上部纵筋合力点 a' (mm)", textBox8, 7);
        AddInputAt(this, "梁端上部纵筋合力点 a' (mm)", textBox9, 8);
        AddInputAt(this, "跨中下部正筋 As (mm²)", textBox10, 9);
        AddInputAt(this, "跨中上部负筋 A's (mm²)", textBox13, 10);
        AddInputAt(this, "梁端下部正筋 As (mm²)", textBox11, 11);
        AddInputAt(this, "梁端上部负筋 A's (mm²)", textBox12, 12);
        AddInputAt(this, "箍筋强度 fyv (N/mm²)", comboBox3, 13);
        AddInputAt(this, "箍筋直径 (mm)", comboBox4, 14);
        AddInputAt(this, "箍筋间距 s (mm)", textBox7, 15);
        AddInputAt(this, "箍筋肢数", numericUpDown1, 16);

        AddOutputs(this, button1_Click, PictureBoxSizeMode.StretchImage, 140, 560,
            out pictureBox1, out button1, out ConvertToWord, out textBox2, out textBox3);
        this.Name = "CALLAREL1202";
        this.Load += new EventHandler(this.CALLAREL1202_Load);
    }

    private TextBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox12, textBox13;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4, comboBox5;
    private NumericUpDown numericUpDown1;
    private PictureBox pictureBox1;
    private Button button1, ConvertToWord;
}
