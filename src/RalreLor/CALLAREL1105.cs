/*
 * Collects the section, stirrup and wire-rope wrap inputs for a rectangular or round column,
 * checks them and passes them to Scscp115.SCSC1105. Load wires the key filters and calls ShowRows.
 * A click parses all inputs and sets StaticParameter.NMGA, then checks them. It draws the section
 * with SFIG1A, runs the calculation and shows its output file. No row here is tagged with a KEYID,
 * so every row is shown.
 */
using System.Drawing;
using static RalreLor.CALLAREL901;

namespace RalreLor;

/// <summary>
/// Input form for a column wrapped with prestressed high-strength steel wire ropes under axial
/// compression (1105, Scscp115.SCSC1105). A width of 0 means a round column of diameter h. It shows
/// the result, the brief report and the section picture, and keeps the report under PATHL.
/// </summary>
public class CALLAREL1105 : Form
{
    public CALLAREL1105()
    {
        InitializeComponent();
    }

    private void CALLAREL1105_Load(object sender, EventArgs e)
    {
        Opened(this, textBox1);
        foreach (var box in new[] { textBox4, textBox5, textBox6, textBox7, textBox8, textBox9 })
            box.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressInt);
        foreach (var box in new[] { textBox10 })
            box.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFloat);
        ShowRows(this, rows);
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var KEYID = StaticParameter.KEYID;
        var name = textBox1.Text;
        int IB = int.Parse(textBox4.Text), IH = int.Parse(textBox5.Text), IA = int.Parse(textBox6.Text);
        int JS = int.Parse(textBox7.Text), ISR = int.Parse(textBox8.Text), LH0 = int.Parse(textBox9.Text);
        // The up-down controls are limited to 2..8, so the stirrup leg counts reach the picture
        // and the calculation without a separate check.
        int NB = (int)numericUpDown1.Value, NH = (int)numericUpDown2.Value;
        var AS = double.Parse(textBox10.Text);
        var ICS = Rallaren0.GTCOMBCO(comboBox1.Text);
        int ISS = int.Parse(comboBox2.Text), JSS = int.Parse(comboBox3.Text), IGS = int.Parse(comboBox4.Text);
        var IDG = Bgpdlgr.GTCOMBGD(comboBox6.Text);
        var DG = double.Parse(comboBox5.Text);
        StaticParameter.NMGA = Rallaren0.FMNMGA(KEYID, 1, name);
        var K = 0;
        // A width of 0 skips the width check for a round column, so b=0, h=400 passes while b=30
        // fails. h is always checked because it also serves as the diameter.
        if ((IB != 0 && IB < 50) || IH < 50)
        {
            MessageBox.Show("输入的 b、h 不能小于允许值 50 mm！(圆柱 b 填 0)", "错误！");
            K++;
        }
        // Only the two spacings and the effective length are range-checked. Cover c and the rope
        // diameter pass through as entered.
        if (JS <= 0 || ISR <= 0 || LH0 <= 0)
        {
            MessageBox.Show("箍筋间距、钢丝绳间距与计算长度不能是 0 ！", "错误！");
            K++;
        }
        if (K > 0)
        {
            Function2.Refuse(KEYID, textBox2);
            return;
        }
        SCSFIG.SFIG1A(KEYID, IB, IH, IB, IH, NB, NH);
        Function2.ShowPicture(pictureBox1);
        Scscp115.SCSC1105(name, IA, IB, IH, ICS, ISS, JSS, IGS, IDG, JS, ISR, NB, NH, LH0, AS, DG);
        Function2.ShowResult(textBox2, textBox3, ConvertToWord, "PSWR缠绕柱轴压.OUT");
    }

    /// <summary>The input rows: label, box and the KEYIDs that use them (null: all).</summary>
    private readonly List<(Label, Control, int[])> rows = new List<(Label, Control, int[])>();

    private void InitializeComponent()
    {
        this.textBox1 = new TextBox { Name = "textBox1", MaxLength = 12, Text = "Z1" };
        this.textBox4 = new TextBox { Name = "textBox4", Text = "400" };
        this.textBox5 = new TextBox { Name = "textBox5", Text = "400" };
        this.textBox6 = new TextBox { Name = "textBox6", Text = "30" };
        this.comboBox1 = Choices("comboBox1", "C25", "C15", "C20", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60");
        this.comboBox3 = Choices("comboBox3", "335", "235", "300", "335", "400", "500");
        this.textBox10 = new TextBox { Name = "textBox10", Text = "1256" };
        this.comboBox2 = Choices("comboBox2", "235", "235", "300", "335", "400");
        this.comboBox6 = Choices("comboBox6", "8", "6", "6.5", "8", "10", "12");
        this.textBox7 = new TextBox { Name = "textBox7", Text = "200" };
        this.numericUpDown1 = new NumericUpDown { Name = "numericUpDown1", Minimum = 2, Maximum = 8, Value = 2 };
        this.numericUpDown2 = new NumericUpDown { Name = "numericUpDown2", Minimum = 2, Maximum = 8, Value = 2 };
        this.comboBox4 = Choices("comboBox4", "1650", "1560", "1650", "1770");
        this.comboBox5 = Choices("comboBox5", "5.0", "3.0", "4.5", "5.0", "5.5", "6.0", "7.0");
        this.textBox8 = new TextBox { Name = "textBox8", Text = "30" };
        this.textBox9 = new TextBox { Name = "textBox9", Text = "2400" };
        this.Font = new Font("Microsoft YaHei UI", 10.5F, FontStyle.Regular, GraphicsUnit.Point);
        AddInput(this, rows, "构件名：", textBox1);
        AddInput(this, rows, "截面宽度 b (mm，圆柱填0)", textBox4);
        AddInput(this, rows, "截面高度 h 或直径 D (mm)", textBox5);
        AddInput(this, rows, "纵筋保护层厚度 c (mm)", textBox6);
        AddInput(this, rows, "混凝土强度等级", comboBox1);
        AddInput(this, rows, "纵筋强度等级", comboBox3);
        AddInput(this, rows, "纵筋面积 As (mm²)", textBox10);
        AddInput(this, rows, "箍筋强度等级", comboBox2);
        AddInput(this, rows, "箍筋直径 (mm)", comboBox6);
        AddInput(this, rows, "箍筋间距 s (mm)", textBox7);
        AddInput(this, rows, "b 方向箍筋肢数", numericUpDown1);
        AddInput(this, rows, "h 方向箍筋肢数", numericUpDown2);
        AddInput(this, rows, "钢丝绳标准强度 frk (MPa)", comboBox4);
        AddInput(this, rows, "钢丝绳直径 d (mm)", comboBox5);
        AddInput(this, rows, "钢丝绳缠绕间距 sr (mm)", textBox8);
        AddInput(this, rows, "计算长度 l0 (mm)", textBox9);

        AddOutputs(this, button1_Click, PictureBoxSizeMode.Zoom, 180, 600,
            out pictureBox1, out button1, out ConvertToWord, out textBox2, out textBox3);
        this.Name = "CALLAREL1105";
        this.Load += new EventHandler(this.CALLAREL1105_Load);
    }

    private TextBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6;
    private NumericUpDown numericUpDown1, numericUpDown2;
    private PictureBox pictureBox1;
    private Button button1, ConvertToWord;
}
