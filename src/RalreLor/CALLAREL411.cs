using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for the shear design (KEYID 411) and check (KEYID 412) of a frame column strengthened
/// with bonded flat steel hoops. It runs Scsc411.SCSC411 and shows the result, the brief report and
/// the section preview.
/// </summary>
public class CALLAREL411 : Form
{
    private TextBox textBox1, textBox2, textBox3;
    private TextBox textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox12, textBox13, textBox14;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4;
    private Button button1, ConvertToWord;
    private PictureBox pictureBox1;

    public CALLAREL411()
    {
        InitializeComponent();
    }

    private void CALLAREL411_Load(object sender, EventArgs e)
    {
        Text = StaticParameter.formtitle;
        StaticParameter.KFAIL = 0;
        // Only the check (412) takes the hoop spacing.
        textBox14.Visible = ((Label)textBox14.Tag).Visible = StaticParameter.KEYID == 412;
        ConvertToWord.Enabled = false;
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        var name = textBox1.Text;
        var ib = int.Parse(textBox4.Text);
        var ih = int.Parse(textBox5.Text);
        var ia = int.Parse(textBox6.Text);
        var lhn = int.Parse(textBox7.Text);
        var zl = double.Parse(textBox8.Text);
        var v = double.Parse(textBox9.Text);
        var jzs = int.Parse(textBox10.Text);
        var js = int.Parse(textBox11.Text);
        var ics = Rallaren0.GTCOMBCO(comboBox1.SelectedItem.ToString());
        var iss = int.Parse(comboBox2.SelectedItem.ToString());
        var idg = Bgpdlgr.GTCOMBGD(comboBox3.SelectedItem.ToString());
        var iqh = comboBox4.SelectedIndex + 1;
        var itk = int.Parse(textBox12.Text);
        var iwd = int.Parse(textBox13.Text);
        var isp = keyid == 412 ? int.Parse(textBox14.Text) : 0;
        StaticParameter.NMGA = Rallaren0.FMNMGA(keyid, 1, name);
        StaticParameter.NMGJ = name;

        var msg = "";
        if (ib < 200 || ih < 200)
            msg = "输入的柱截面 b、h 不能小于允许值 200 mm！";
        else if (ia <= 0 || 2 * ia >= ih)
            msg = "纵筋合力点距离 a 须大于 0 且小于 h/2！";
        else if (lhn <= 0)
            msg = "柱净高 Hn 须大于 0 ！";
        else if (zl < 0 || v <= 0)
            msg = "轴压力 N 不能为负，剪力设计值 V 须大于 0 ！";
        else if (js <= 0 || jzs <= 0)
            msg = "箍筋间距、肢数不能是 0 ！";
        else if (itk <= 0 || iwd <= 0 || (keyid == 412 && isp <= iwd))
            msg = "扁钢厚 t、宽 w 须大于 0，扁钢箍间距 s 须大于 w ！";
        if (msg != "")
        {
            MessageBox.Show(msg, "错误！");
            Rallaren0.ERRDEALW(keyid);
            textBox2.Text = StaticParameter.IDF_STRING1;
            return;
        }

        pictureBox1.Image = null;
        SCSFIG.SFIGCG(keyid, 4, ib, ih);
        var image = Image.FromFile("bar1.jpg");
        pictureBox1.Image = new Bitmap(image);
        image.Dispose();

        Scsc411.SCSC411(keyid, name, ib, ih, ia, ics, iss, idg, jzs, js, lhn, iqh, itk, iwd, isp, zl, v);
        textBox2.Text = StaticParameter.TXT;
        textBox3.Text = File.ReadAllText("text8.tex");
        File.Copy("text8.tex", StaticParameter.PATHL + (keyid == 412 ? "柱斜截面粘钢复核.OUT" : "柱斜截面粘钢设计.OUT"), true);
        if (!File.Exists(StaticParameter.PATHL + StaticParameter.NMGA)
            || MessageBox.Show("这个名的文件已存在！是否覆盖它？", "请选择！", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            File.Copy("temp9.tex", StaticParameter.PATHL + StaticParameter.NMGA, true);
        ConvertToWord.Enabled = true;
    }

    private void ConvertToWord_Click(object sender, EventArgs e)
    {
        Function2.texToDocx(StaticParameter.PATHL + StaticParameter.NMGA);
    }

    private void InputChanged(object sender, EventArgs e)
    {
        textBox2.Text = "等待计算";
        textBox3.Text = "";
        ConvertToWord.Enabled = false;
    }

    /// <summary>Adds a label and a number box at the given place (the label kept in Tag); integer boxes take digits only.</summary>
    private TextBox NumberBox(string caption, string value, int x, int y, bool integer)
    {
        var label = new Label { Text = caption, Location = new Point(x, y + 3), Size = new Size(210, 21) };
        Controls.Add(label);
        var box = new TextBox { Text = value, Tag = label, Location = new Point(x + 215, y), Size = new Size(70, 25), TextAlign = HorizontalAlignment.Right };
        box.KeyPress += integer ? Function2.Textbox_KeyPressInt : new KeyPressEventHandler(Function2.Textbox_KeyPressFloat);
        box.Leave += (s, e) => { if (box.Text == "") box.Text = "0"; };
        box.TextChanged += InputChanged;
        Controls.Add(box);
        return box;
    }

    private ComboBox ListBox(string caption, object[] items, int selected, int x, int y)
    {
        Controls.Add(new Label { Text = caption, Location = new Point(x, y + 3), Size = new Size(150, 21) });
        var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(x + 155, y), Size = new Size(130, 25) };
        combo.Items.AddRange(items);
        combo.SelectedIndex = selected;
        combo.SelectedIndexChanged += InputChanged;
        Controls.Add(combo);
        return combo;
    }

    private void InitializeComponent()
    {
        SuspendLayout();
        Font = new Font("Microsoft YaHei UI", 10F, FontStyle.Regular, GraphicsUnit.Point);
        Controls.Add(new Label { Text = "构件名称", Location = new Point(12, 15), Size = new Size(80, 21) });
        textBox1 = new TextBox { Name = "textBox1", Text = "L1", Location = new Point(95, 12), Size = new Size(180, 25) };
        textBox1.KeyPress += Function2.Textbox_KeyPressFileName;
        textBox1.Leave += Function2.FileNameTextBox_KeyLeave;
        Controls.Add(textBox1);

        textBox4 = NumberBox("柱截面宽度 b (mm)", "400", 12, 45, true);
        textBox5 = NumberBox("柱截面高度 h (mm)", "500", 12, 75, true);
        textBox6 = NumberBox("纵筋合力点距离 a (mm)", "40", 12, 105, true);
        textBox7 = NumberBox("柱净高 Hn (mm)", "3000", 12, 135, true);
        textBox8 = NumberBox("轴向压力设计值 N (kN)", "800", 12, 165, false);
        textBox9 = NumberBox("剪力设计值 V (kN)", "450", 12, 195, false);
        textBox10 = NumberBox("箍筋肢数 n", "2", 12, 225, true);
        textBox11 = NumberBox("箍筋间距 s (mm)", "200", 12, 255, true);
        comboBox1 = ListBox("混凝土强度等级", new object[] { "C15", "C20", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60", "C65", "C70", "C75", "C80" }, 3, 320, 45);
        comboBox2 = ListBox("箍筋强度等级 (MPa)", StaticParameter.CGJ, 1, 320, 75);
        comboBox3 = ListBox("箍筋直径 d (mm)", new object[] { "6", "6.5", "8", "10", "12", "14", "16" }, 2, 320, 105);
        comboBox4 = ListBox("扁钢牌号", new object[] { "Q235", "Q345", "Q390", "Q420", "Q460" }, 0, 320, 135);
        textBox12 = NumberBox("扁钢箍厚度 t (mm)", "4", 320, 165, true);
        textBox13 = NumberBox("扁钢箍宽度 w (mm)", "60", 320, 195, true);
        textBox14 = NumberBox("扁钢箍间距 ssp (mm)", "200", 320, 225, true);
        button1 = new Button { Name = "button1", Text = "计算", Location = new Point(12, 290), Size = new Size(90, 32) };
        button1.Click += button1_Click;
        ConvertToWord = new Button { Name = "ConvertToWord", Text = "转换为Word", Location = new Point(110, 290), Size = new Size(120, 32) };
        ConvertToWord.Click += ConvertToWord_Click;
        textBox2 = new TextBox { Name = "textBox2", ReadOnly = true, Location = new Point(240, 294), Size = new Size(365, 25) };
        textBox3 = new TextBox { Name = "textBox3", ReadOnly = true, Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Location = new Point(12, 330), Size = new Size(593, 230) };
        pictureBox1 = new PictureBox { Name = "pictureBox1", BorderStyle = BorderStyle.FixedSingle, SizeMode = PictureBoxSizeMode.Zoom, Location = new Point(620, 12), Size = new Size(300, 300) };
        Controls.AddRange(new Control[] { button1, ConvertToWord, textBox2, textBox3, pictureBox1 });

        ClientSize = new Size(935, 575);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        StartPosition = FormStartPosition.CenterParent;
        Name = "CALLAREL411";
        Load += CALLAREL411_Load;
        ResumeLayout(false);
    }
}
