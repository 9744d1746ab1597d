/*
 * Reads the anchor grid and either the tension and moment (605) or the shears, torque and edge
 * case (606), then draws the grid and runs the matching group routine. The row and column lists
 * are created empty with index -1 and are filled on load according to job, so they must not be
 * read before load. Each job shows only its own panel, and both panels share one position.
 */
using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for anchor action values: 605 the largest anchor tension of a group under N and M
/// (ScsembSL.SCSEMBSL), 606 the combined shear of the corner anchor under Vx, Vy and T
/// (ScsembSV.SCSEMBSV). CALLAREL1005 opens it for 1005 and 1006, the same jobs.
/// </summary>
public class RALLAREN605 : Form
{
    private int keyid, job;
    private TextBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10;
    private ComboBox comboBox1, comboBox2, comboBox3;
    private Panel panel1, panel2;
    private PictureBox pictureBox1;
    private Button button1, ConvertToWord;

    public RALLAREN605()
    {
        InitializeComponent();
    }

    private void RALLAREN605_Load(object sender, EventArgs e)
    {
        job = RALLAREN601.Start(this, this.ConvertToWord, out keyid);
        // 605 takes one or two rows of two to five columns; 606 up to five of each.
        this.comboBox1.Items.AddRange(job == 605 ? new object[] { "1", "2" } : new object[] { "1", "2", "3", "4", "5" });
        this.comboBox2.Items.AddRange(job == 605 ? new object[] { "2", "3", "4", "5" } : new object[] { "1", "2", "3", "4", "5" });
        this.comboBox1.SelectedIndex = 1;
        // Both lists contain "3", so IndexOf finds it for either job: index 1 for 605 and index 2
        // for 606. Index 1 of comboBox1 is "2" in both lists.
        this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf("3");
        this.panel1.Visible = job == 605;
        this.panel2.Visible = job == 606;
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var name = this.textBox1.Text;
        var nb = int.Parse(this.comboBox1.SelectedItem.ToString());
        var nh = int.Parse(this.comboBox2.SelectedItem.ToString());
        var js = int.Parse(this.textBox4.Text);
        var js1 = int.Parse(this.textBox5.Text);
        // The column spacing s is always required. The row spacing s1 sits in the 606 panel and is
        // required only there, and only with more than one row.
        if (js == 0 || job == 606 && nb > 1 && js1 == 0)
        {
            Function2.Refuse("锚栓间距不能是 0 ！", job, this.textBox2);
            return;
        }

        StaticParameter.NMGA = Rallaren0.FMNMGA(keyid, 1, name);
        StaticParameter.NMGJ = name;
        this.pictureBox1.Image = null;
        if (job == 605)
        {
            ScsmsL.FIGMSL(js, nb, nh);
            ScsembSL.SCSEMBSL(name, nb, nh, js, double.Parse(this.textBox6.Text), double.Parse(this.textBox7.Text));
        }
        else
        {
            var vx = double.Parse(this.textBox8.Text);
            var vy = double.Parse(this.textBox9.Text);
            var tt = double.Parse(this.textBox10.Text);
            // The forces are cast to float only for the figure. The calculation gets them as
            // doubles, with vy passed before vx.
            ScsmsL.FIGMSV(js1, js, nb, nh, (float)vx, (float)vy, (float)tt);
            // comboBox3.SelectedIndex gives 0 for c≥10hef and 1 for c<10hef.
            ScsembSV.SCSEMBSV(name, this.comboBox3.SelectedIndex, nb, nh, js1, js, vy, vx, tt);
        }
        Function2.ShowPicture(this.pictureBox1);
        Function2.ShowResult(this.textBox2, this.textBox3, this.ConvertToWord,
            job == 605 ? "锚栓拉力作用计算.OUT" : "锚栓剪力作用计算.OUT");
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        RALLAREN601.AddCommon(this, out this.textBox1, out this.textBox2, out this.textBox3, out this.pictureBox1, out this.button1, out this.ConvertToWord);
        this.button1.Click += new EventHandler(this.button1_Click);
        this.comboBox1 = RALLAREN601.AddCombo(this, "comboBox1", "锚栓排数", new object[0], -1, 10, 45);
        this.comboBox2 = RALLAREN601.AddCombo(this, "comboBox2", "锚栓列数", new object[0], -1, 10, 77);
        this.textBox4 = RALLAREN601.AddBox(this, "textBox4", "锚栓列间距 s (mm)", "150", 10, 109, true);
        // 605: tension N and moment M.
        this.panel1 = new Panel { Location = new Point(10, 141), Size = new Size(290, 64) };
        this.textBox7 = RALLAREN601.AddBox(this.panel1, "textBox7", "轴向拉力设计值 N (kN)", "50.00", 0, 0, false);
        this.textBox6 = RALLAREN601.AddBox(this.panel1, "textBox6", "弯矩设计值 M (kN·m)", "10.00", 0, 32, false);
        // 606: row spacing, edge case, shears and torque.
        this.panel2 = new Panel { Location = new Point(10, 141), Size = new Size(580, 160) };
        this.textBox5 = RALLAREN601.AddBox(this.panel2, "textBox5", "锚栓排间距 s1 (mm)", "100", 0, 0, true);
        this.comboBox3 = RALLAREN601.AddCombo(this.panel2, "comboBox3", "下边缘边距 c", new object[] { "c≥10hef", "c<10hef" }, 0, 0, 32, 90);
        this.textBox8 = RALLAREN601.AddBox(this.panel2, "textBox8", "剪力设计值 Vx (kN)", "30.00", 0, 64, false);
        this.textBox9 = RALLAREN601.AddBox(this.panel2, "textBox9", "剪力设计值 Vy (kN)", "60.00", 0, 96, false);
        this.textBox10 = RALLAREN601.AddBox(this.panel2, "textBox10", "扭矩设计值 T (kN·m)", "0.00", 290, 64, false);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.panel2);
        this.Name = "RALLAREN605";
        this.Load += new EventHandler(this.RALLAREN605_Load);
        this.ResumeLayout(false);
    }
}
