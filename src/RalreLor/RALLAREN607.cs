/*
 * Collects the inputs for a bonded-bar strength and anchorage calculation and runs it when button1
 * is clicked. The Load handler must run first, because RALLAREN601.Start returns job and fills
 * keyid, and the click handler passes both on. A click first rejects a zero spacing or edge
 * distance and a cover under 25 mm. It then stores the member name in StaticParameter, draws the
 * figure, runs SCSEMBED, and shows the picture and the output file.
 */
using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for the strength and anchorage length of a bonded bar (Scsembed.SCSEMBED).
/// CALLAREL1007 opens it for 1007, the same job under the building-code menu.
/// </summary>
public class RALLAREN607 : Form
{
    private int keyid, job;
    private TextBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6;
    private CheckBox checkBox1;
    private PictureBox pictureBox1;
    private Button button1, ConvertToWord;

    public RALLAREN607()
    {
        InitializeComponent();
    }

    private void RALLAREN607_Load(object sender, EventArgs e)
    {
        job = RALLAREN601.Start(this, this.ConvertToWord, out keyid);
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var name = this.textBox1.Text;
        var ics = Rallaren0.GTCOMBCO(this.comboBox1.SelectedItem.ToString());
        var iss = int.Parse(this.comboBox2.SelectedItem.ToString());
        var jd = int.Parse(this.comboBox3.SelectedItem.ToString());
        var idg = Bgpdlgr.GTCOMBGD(this.comboBox4.SelectedItem.ToString());
        var jc = int.Parse(this.textBox4.Text);
        var js1 = int.Parse(this.textBox5.Text);
        var js2 = int.Parse(this.textBox6.Text);
        if (js1 == 0 || js2 == 0)
        {
            Function2.Refuse("植筋间距 s1、边距 s2 不能是 0 ！", job, this.textBox2);
            return;
        }
        // The cover is checked after s1 and s2, so a zero spacing is reported first; both refusals
        // return before any output is made.
        if (jc < 25)
        {
            Function2.Refuse("保护层厚度 c 不能小于允许值 25 mm！", job, this.textBox2);
            return;
        }

        StaticParameter.NMGA = Rallaren0.FMNMGA(keyid, 1, name);
        StaticParameter.NMGJ = name;
        this.pictureBox1.Image = null;
        Sfigembed.SFIGEMBED(jc, js1, js2);
        // The checkbox passes 1 when checked and 0 otherwise; the two seismic combos pass 1-based
        // codes, so "7度" at index 1 becomes 2.
        Scsembed.SCSEMBED(name, ics, iss, jd, idg, jc, js1, js2, this.checkBox1.Checked ? 1 : 0,
            this.comboBox5.SelectedIndex + 1, this.comboBox6.SelectedIndex + 1,
            double.Parse(this.textBox7.Text), double.Parse(this.textBox8.Text), double.Parse(this.textBox9.Text));
        Function2.ShowPicture(this.pictureBox1);
        Function2.ShowResult(this.textBox2, this.textBox3, this.ConvertToWord, "植筋长度及力计算.OUT");
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        RALLAREN601.AddCommon(this, out this.textBox1, out this.textBox2, out this.textBox3, out this.pictureBox1, out this.button1, out this.ConvertToWord);
        this.button1.Click += new EventHandler(this.button1_Click);
        this.comboBox1 = RALLAREN601.AddCombo(this, "comboBox1", "混凝土强度等级", new object[] { "C20", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60" }, 2, 10, 45);
        this.comboBox4 = RALLAREN601.AddCombo(this, "comboBox4", "原箍筋直径 (mm)", new object[] { "6", "6.5", "8", "10", "12", "14", "16" }, 2, 10, 77);
        this.textBox4 = RALLAREN601.AddBox(this, "textBox4", "纵筋保护层厚度 c (mm)", "30", 10, 109, true);
        this.comboBox2 = RALLAREN601.AddCombo(this, "comboBox2", "植筋强度等级 (MPa)", new object[] { "235", "300", "335", "400", "500" }, 3, 10, 141);
        this.comboBox3 = RALLAREN601.AddCombo(this, "comboBox3", "植筋直径 d (mm)", new object[] { "8", "10", "12", "14", "16", "18", "20", "22", "25", "28", "32" }, 6, 10, 173);
        this.textBox5 = RALLAREN601.AddBox(this, "textBox5", "植筋间距 s1 (mm)", "150", 10, 205, true);
        this.textBox6 = RALLAREN601.AddBox(this, "textBox6", "植筋边距 s2 (mm)", "80", 10, 237, true);
        this.comboBox5 = RALLAREN601.AddCombo(this, "comboBox5", "抗震设防烈度", new object[] { "6度及以下", "7度", "8度" }, 0, 300, 45, 85);
        this.comboBox6 = RALLAREN601.AddCombo(this, "comboBox6", "场地类别", new object[] { "I、II类", "III、IV类" }, 0, 300, 77, 85);
        this.textBox7 = RALLAREN601.AddBox(this, "textBox7", "受力状态影响系数 ψbr", "1.00", 300, 109, false);
        this.textBox8 = RALLAREN601.AddBox(this, "textBox8", "孔壁潮湿影响系数 ψw", "1.00", 300, 141, false);
        this.textBox9 = RALLAREN601.AddBox(this, "textBox9", "环境温度影响系数 ψT", "1.00", 300, 173, false);
        this.checkBox1 = new CheckBox { Name = "checkBox1", Text = "采用快固型胶粘剂", Location = new Point(300, 207), Size = new Size(250, 24) };
        this.Controls.Add(this.checkBox1);
        this.Name = "RALLAREN607";
        this.Load += new EventHandler(this.RALLAREN607_Load);
        this.ResumeLayout(false);
    }
}
