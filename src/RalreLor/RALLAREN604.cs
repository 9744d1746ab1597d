/*
 * Reads the tension and shear actions, their design resistances and the exponent α, then draws the
 * figure and runs ScsmsNVc.SDBMSANV before showing the picture and output file. It borrows Start,
 * AddCommon and AddBox from RALLAREN601, so its job number follows the same 1000 offset.
 */
using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for the combined tension and shear check of anchors (ScsmsNVc.SDBMSANV). CALLAREL1004
/// opens it for 1004, the same job under the building-code menu.
/// </summary>
public class RALLAREN604 : Form
{
    private int keyid, job;
    private TextBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7;
    private ComboBox comboBox1;
    private PictureBox pictureBox1;
    private Button button1, ConvertToWord;

    public RALLAREN604()
    {
        InitializeComponent();
    }

    private void RALLAREN604_Load(object sender, EventArgs e)
    {
        job = RALLAREN601.Start(this, this.ConvertToWord, out keyid);
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var name = this.textBox1.Text;
        // α is taken as the number shown, 1.5 or 2.0, not as the list index.
        var alf = double.Parse(this.comboBox1.SelectedItem.ToString());
        var zl = double.Parse(this.textBox4.Text);
        var zlc = double.Parse(this.textBox5.Text);
        var vl = double.Parse(this.textBox6.Text);
        var vc = double.Parse(this.textBox7.Text);
        // Resistances below 0.01 kN count as zero. The actions N and V are not checked and may be
        // zero.
        if (zlc < 0.01 || vc < 0.01)
        {
            Function2.Refuse("承载力设计值 Nc、Vc 不能是 0 ！", job, this.textBox2);
            return;
        }

        StaticParameter.NMGA = Rallaren0.FMNMGA(keyid, 1, name);
        StaticParameter.NMGJ = name;
        // The picture is cleared before FIGMSANV runs and refilled only after SDBMSANV has written
        // its output.
        this.pictureBox1.Image = null;
        ScsmsNVc.FIGMSANV();
        ScsmsNVc.SDBMSANV(name, alf, zl, zlc, vl, vc);
        Function2.ShowPicture(this.pictureBox1);
        Function2.ShowResult(this.textBox2, this.textBox3, this.ConvertToWord, "锚栓拉剪受力验算.OUT");
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        RALLAREN601.AddCommon(this, out this.textBox1, out this.textBox2, out this.textBox3, out this.pictureBox1, out this.button1, out this.ConvertToWord);
        this.button1.Click += new EventHandler(this.button1_Click);
        this.textBox4 = RALLAREN601.AddBox(this, "textBox4", "拉力作用设计值 N (kN)", "10.00", 10, 45, false);
        this.textBox5 = RALLAREN601.AddBox(this, "textBox5", "抗拉承载力设计值 Nc (kN)", "20.00", 10, 77, false);
        this.textBox6 = RALLAREN601.AddBox(this, "textBox6", "剪力作用设计值 V (kN)", "8.00", 10, 109, false);
        this.textBox7 = RALLAREN601.AddBox(this, "textBox7", "抗剪承载力设计值 Vc (kN)", "16.00", 10, 141, false);
        this.comboBox1 = RALLAREN601.AddCombo(this, "comboBox1", "破坏模式指数 α", new object[] { "1.5", "2.0" }, 0, 10, 173);
        this.Name = "RALLAREN604";
        this.Load += new EventHandler(this.RALLAREN604_Load);
        this.ResumeLayout(false);
    }
}
