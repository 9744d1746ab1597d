/*
 * Collects beam section, material and wire-rope inputs, checks them, and passes them to the design
 * routine (1101) or the check routine (1102), chosen by StaticParameter.KEYID. On load, the name
 * box goes to Opened, the numeric boxes get key filters, and ShowRows presents the rows list.
 * InitializeComponent fills that list through AddInput, tagging the moment row with 1101 and the
 * rope rows with 1102. A click parses every box, sets StaticParameter.NMGA and validates. It then
 * draws the section picture, runs the calculation and shows the output file named for the KEYID.
 */
using System.Drawing;
using static RalreLor.CALLAREL901;

namespace RalreLor;

/// <summary>
/// Input form for the bending strengthening of a beam with prestressed high-strength steel wire
/// ropes under the soffit: design (1101, Scsb1101.SCSB1101) and check (1102, Scsb1102.SCSB1102). It
/// shows the inputs of the KEYID it was opened with, the result, the brief report and the section
/// picture, and keeps the report under PATHL.
/// </summary>
public class CALLAREL1101 : Form
{
    public CALLAREL1101()
    {
        InitializeComponent();
    }

    private void CALLAREL1101_Load(object sender, EventArgs e)
    {
        Opened(this, textBox1);
        foreach (var box in new[] { textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox13 })
            box.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressInt);
        foreach (var box in new[] { textBox10, textBox11, textBox12 })
            box.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFloat);
        ShowRows(this, rows);
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var KEYID = StaticParameter.KEYID;
        var name = textBox1.Text;
        // int.Parse throws on empty or non-numeric text, and all parsing runs before any check. A
        // cleared box therefore ends the click with an exception rather than a message.
        int IB = int.Parse(textBox4.Text), IH = int.Parse(textBox5.Text), IBF = int.Parse(textBox6.Text), IHF = int.Parse(textBox7.Text);
        int IA = int.Parse(textBox8.Text), IAB = int.Parse(textBox9.Text), JS = int.Parse(textBox13.Text);
        double AS = double.Parse(textBox10.Text), ASB = double.Parse(textBox11.Text), XM2 = double.Parse(textBox12.Text);
        var ICS = Rallaren0.GTCOMBCO(comboBox1.Text);
        int ISS = int.Parse(comboBox2.Text), JSS = int.Parse(comboBox3.Text), KZY = comboBox4.SelectedIndex;
        int IBD = (int)numericUpDown1.Value, IBC = (int)numericUpDown2.Value;
        var DG = double.Parse(comboBox5.Text);
        StaticParameter.NMGA = Rallaren0.FMNMGA(KEYID, 1, name);
        // K counts failed checks, so every failing message is shown before the single refusal.
        // With the defaults a=40, a'=40 and h=600, the second check sees 80 < 600 and passes.
        var K = 0;
        if (IB < 50 || IH < 50)
        {
            MessageBox.Show("输入的 b、h 不能小于允许值 50 mm！", "错误！");
            K++;
        }
        if (IA <= 0 || IA + IAB >= IH || IHF >= IH)
        {
            MessageBox.Show("钢筋中心至混凝土近边距离或翼缘高度 h'f 超出截面！", "错误！");
            K++;
        }
        // For 1102 there must be at least one rope, and side ropes need a positive spacing. Bottom
        // 10, side 2, S 40 passes; bottom 0, side 0 fails; bottom 0, side 2, S 0 fails.
        if (KEYID == 1101 ? XM2 <= 0 : IBD + IBC <= 0 || (IBC > 0 && JS <= 0))
        {
            MessageBox.Show(KEYID == 1101 ? "输入的弯矩设计值应大于零！" : "钢丝绳根数或间距不能是 0 ！", "错误！");
            K++;
        }
        if (K > 0)
        {
            Function2.Refuse(KEYID, textBox2);
            return;
        }
        // Only the picture gets Math.Max(IBF, IB), so a flange narrower than the web is drawn at
        // web width while the calculation still receives the raw IBF. The picture is drawn before
        // the calculation runs.
        SCSFIG.SFIGPC(KEYID, IB, IH, Math.Max(IBF, IB), IHF, IHF, IA, 20, (float)ASB);
        Function2.ShowPicture(pictureBox1);
        if (KEYID == 1101)
            Scsb1101.SCSB1101(KEYID, name, IA, IAB, IB, IH, IBF, IHF, ICS, ISS, JSS, IH, KZY, AS, ASB, XM2);
        else
            Scsb1102.SCSB1102(KEYID, name, IA, IAB, IB, IH, IBF, IHF, ICS, ISS, JSS, JS, IBD, IBC, KZY, AS, ASB, DG);
        Function2.ShowResult(textBox2, textBox3, ConvertToWord, KEYID == 1101 ? "PSWR梁正截面设计.OUT" : "PSWR梁正截面复核.OUT");
    }

    /// <summary>The input rows: label, box and the KEYIDs that use them (null: all).</summary>
    private readonly List<(Label, Control, int[])> rows = new List<(Label, Control, int[])>();

    private void InitializeComponent()
    {
        this.textBox1 = new TextBox { Name = "textBox1", MaxLength = 12, Text = "L1" };
        this.textBox4 = new TextBox { Name = "textBox4", Text = "250" };
        this.textBox5 = new TextBox { Name = "textBox5", Text = "600" };
        this.textBox6 = new TextBox { Name = "textBox6", Text = "250" };
        this.textBox7 = new TextBox { Name = "textBox7", Text = "0" };
        this.textBox8 = new TextBox { Name = "textBox8", Text = "40" };
        this.textBox9 = new TextBox { Name = "textBox9", Text = "40" };
        this.comboBox1 = Choices("comboBox1", "C25", "C15", "C20", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60", "C65", "C70", "C75", "C80");
        this.comboBox2 = Choices("comboBox2", "335", "235", "300", "335", "400", "500");
        this.textBox10 = new TextBox { Name = "textBox10", Text = "1256" };
        this.textBox11 = new TextBox { Name = "textBox11", Text = "226" };
        this.comboBox4 = Choices("comboBox4", "一般构件", "一般构件", "重要构件");
        this.comboBox3 = Choices("comboBox3", "1650", "1560", "1650", "1770");
        this.textBox12 = new TextBox { Name = "textBox12", Text = "300" };
        this.comboBox5 = Choices("comboBox5", "5.0", "3.0", "4.5", "5.0", "5.5", "6.0", "7.0");
        this.numericUpDown1 = new NumericUpDown { Name = "numericUpDown1", Minimum = 0, Maximum = 40, Value = 10 };
        this.numericUpDown2 = new NumericUpDown { Name = "numericUpDown2", Minimum = 0, Maximum = 10, Value = 2 };
        this.textBox13 = new TextBox { Name = "textBox13", Text = "40" };
        this.Font = new Font("Microsoft YaHei UI", 10.5F, FontStyle.Regular, GraphicsUnit.Point);
        AddInput(this, rows, "构件名：", textBox1);
        AddInput(this, rows, "截面宽度 b (mm)", textBox4);
        AddInput(this, rows, "截面高度 h (mm)", textBox5);
        AddInput(this, rows, "受压翼缘宽度 b'f (mm)", textBox6);
        AddInput(this, rows, "受压翼缘高度 h'f (mm，矩形填0)", textBox7);
        AddInput(this, rows, "受拉钢筋合力点至近边 a (mm)", textBox8);
        AddInput(this, rows, "受压钢筋合力点至近边 a' (mm)", textBox9);
        AddInput(this, rows, "混凝土强度等级", comboBox1);
        AddInput(this, rows, "钢筋强度等级", comboBox2);
        AddInput(this, rows, "受拉钢筋面积 As (mm²)", textBox10);
        AddInput(this, rows, "受压钢筋面积 A's (mm²)", textBox11);
        AddInput(this, rows, "构件重要性", comboBox4);
        AddInput(this, rows, "钢丝绳标准强度 frk (MPa)", comboBox3);
        AddInput(this, rows, "弯矩设计值 M (kN·m)", textBox12, 1101);
        AddInput(this, rows, "钢丝绳直径 d (mm)", comboBox5, 1102);
        AddInput(this, rows, "梁底钢丝绳根数", numericUpDown1, 1102);
        AddInput(this, rows, "梁每侧钢丝绳根数", numericUpDown2, 1102);
        AddInput(this, rows, "梁侧钢丝绳竖向间距 S (mm)", textBox13, 1102);

        AddOutputs(this, button1_Click, PictureBoxSizeMode.Zoom, 180, 600,
            out pictureBox1, out button1, out ConvertToWord, out textBox2, out textBox3);
        this.Name = "CALLAREL1101";
        this.Load += new EventHandler(this.CALLAREL1101_Load);
    }

    private TextBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox12, textBox13;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4, comboBox5;
    private NumericUpDown numericUpDown1, numericUpDown2;
    private PictureBox pictureBox1;
    private Button button1, ConvertToWord;
}
