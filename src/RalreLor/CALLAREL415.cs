using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for the shear check of a beam under two point loads strengthened with steel plates anchored
/// to its sides (KEYID 415). It runs Scsbspv.SCSBSPV and shows the result, the brief report and the section
/// preview.
/// </summary>
public class CALLAREL415 : Form
{
    private TextBox textBox1, textBox2, textBox3;
    private TextBox textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox12, textBox13, textBox14, textBox15, textBox16, textBox17, textBox18, textBox19;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6;
    private Button button1, ConvertToWord;
    private PictureBox pictureBox1;

    /// <summary>Bolt and bar sizes that Rcmjpj1.FASGJ knows.</summary>
    private static readonly object[] Bolts = { "8", "10", "12", "14", "16", "18", "20", "22", "25", "28", "32" };

    public CALLAREL415()
    {
        InitializeComponent();
    }

    private void CALLAREL415_Load(object sender, EventArgs e)
    {
        Text = StaticParameter.formtitle;
        StaticParameter.KFAIL = 0;
        ConvertToWord.Enabled = false;
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var keyid = StaticParameter.KEYID;
        var name = textBox1.Text;
        var ib = int.Parse(textBox4.Text);
        var ih = int.Parse(textBox5.Text);
        var ia = int.Parse(textBox6.Text);
        var lds = int.Parse(textBox7.Text);
        var ib2 = int.Parse(textBox8.Text);
        var aS = double.Parse(textBox9.Text);
        var asb = double.Parse(textBox10.Text);
        var js = int.Parse(textBox11.Text);
        var legs = int.Parse(textBox12.Text);
        var ics = Rallaren0.GTCOMBCO(comboBox1.SelectedItem.ToString());
        var iss = int.Parse(comboBox2.SelectedItem.ToString());
        var jss = int.Parse(comboBox3.SelectedItem.ToString());
        var idg = Bgpdlgr.GTCOMBGD(comboBox4.SelectedItem.ToString());
        var key = comboBox5.SelectedIndex;
        var jtp = int.Parse(textBox13.Text);
        var jhp = int.Parse(textBox14.Text);
        var japb = int.Parse(textBox15.Text);
        var kyp = int.Parse(textBox16.Text);
        var ndb = int.Parse(comboBox6.SelectedItem.ToString());
        var n = int.Parse(textBox17.Text);
        var nb = int.Parse(textBox18.Text);
        var nyb = int.Parse(textBox19.Text);
        StaticParameter.NMGA = Rallaren0.FMNMGA(keyid, 1, name);
        StaticParameter.NMGJ = name;

        var msg = "";
        if (ib < 100 || ih < 200)
            msg = "输入的 b、h 不能小于允许值 100 mm、200 mm！";
        else if (ia <= 0 || 2 * ia >= ih)
            msg = "受拉钢筋合力点距离 as 须大于 0 且小于 h/2！";
        else if (ib2 < 0 || lds <= ib2)
            msg = "集中荷载至支座距离 a 须大于支座宽度 b1 ！";
        else if (aS < 0.1)
            msg = "纵向受拉钢筋截面积As不能是0 ！";
        else if (js <= 0 || legs <= 0)
            msg = "箍筋间距、肢数不能是 0 ！";
        else if (jtp <= 0 || jhp <= 0 || jhp + japb > ih)
            msg = "钢板厚 tp、宽 hp 须大于 0，且 hp+a'p 不能大于 h！";
        else if (kyp <= 0 || nyb <= 0 || n <= 0 || nb <= 0)
            msg = "钢板、锚栓强度及锚栓数、排数须大于 0 ！";
        if (msg != "")
        {
            MessageBox.Show(msg, "错误！");
            Rallaren0.ERRDEALW(keyid);
            textBox2.Text = StaticParameter.IDF_STRING1;
            return;
        }

        pictureBox1.Image = null;
        Sdlg414.BSPFIG(4, ib, ih, japb, jhp, 0, 0, 0);
        var image = Image.FromFile("bar1.jpg");
        pictureBox1.Image = new Bitmap(image);
        image.Dispose();

        // IQH, LABC and ASPB are not used by the routine (non-seismic, no plate grade).
        Scsbspv.SCSBSPV(name, ib, ih, ia, ib2, lds, ics, iss, jss, idg, js, legs, jtp, jhp, japb, key, kyp, ndb, n, nb, nyb, 1, 3, aS, asb, 0.0);
        textBox2.Text = StaticParameter.TXT;
        textBox3.Text = File.ReadAllText("text8.tex");
        File.Copy("text8.tex", StaticParameter.PATHL + "梁侧锚钢受剪复核.OUT", true);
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

    /// <summary>Adds a label and a number box at the given place; integer boxes take digits only.</summary>
    private TextBox NumberBox(string caption, string value, int x, int y, bool integer)
    {
        Controls.Add(new Label { Text = caption, Location = new Point(x, y + 3), Size = new Size(210, 21) });
        var box = new TextBox { Text = value, Location = new Point(x + 215, y), Size = new Size(70, 25), TextAlign = HorizontalAlignment.Right };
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

        textBox4 = NumberBox("梁截面宽度 b (mm)", "250", 12, 45, true);
        textBox5 = NumberBox("梁截面高度 h (mm)", "600", 12, 75, true);
        textBox6 = NumberBox("受拉钢筋合力点距离 as (mm)", "40", 12, 105, true);
        textBox7 = NumberBox("集中荷载至支座距离 a (mm)", "1200", 12, 135, true);
        textBox8 = NumberBox("支座(垫板)宽度 b1 (mm)", "150", 12, 165, true);
        textBox9 = NumberBox("受拉钢筋截面积 As (mm^2)", "1256", 12, 195, false);
        textBox10 = NumberBox("受压钢筋截面积 A's (mm^2)", "402", 12, 225, false);
        textBox11 = NumberBox("箍筋间距 s (mm)", "200", 12, 255, true);
        textBox12 = NumberBox("箍筋肢数 n", "2", 12, 285, true);
        comboBox1 = ListBox("混凝土强度等级", new object[] { "C15", "C20", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60", "C65", "C70", "C75", "C80" }, 3, 12, 315);
        comboBox2 = ListBox("纵筋强度等级 (MPa)", StaticParameter.CGJ, 3, 12, 345);
        comboBox3 = ListBox("箍筋强度等级 (MPa)", StaticParameter.CGJ, 1, 320, 45);
        comboBox4 = ListBox("箍筋直径 d (mm)", new object[] { "6", "6.5", "8", "10", "12", "14", "16" }, 2, 320, 75);
        comboBox5 = ListBox("构件类型", new object[] { "一般受弯构件", "集中荷载作用下的独立梁" }, 1, 320, 105);
        textBox13 = NumberBox("两侧钢板总厚度 tp (mm)", "8", 320, 135, true);
        textBox14 = NumberBox("钢板宽度 hp (mm)", "400", 320, 165, true);
        textBox15 = NumberBox("钢板上缘至梁顶 a'p (mm)", "100", 320, 195, true);
        textBox16 = NumberBox("钢板屈服强度 fyp (MPa)", "235", 320, 225, true);
        comboBox6 = ListBox("锚栓直径 db (mm)", Bolts, 6, 320, 255);
        textBox17 = NumberBox("剪压区锚栓数 m", "12", 320, 285, true);
        textBox18 = NumberBox("锚栓排数 nb", "2", 320, 315, true);
        textBox19 = NumberBox("锚栓屈服强度 fyb (MPa)", "640", 320, 345, true);

        button1 = new Button { Name = "button1", Text = "计算", Location = new Point(12, 380), Size = new Size(90, 32) };
        button1.Click += button1_Click;
        ConvertToWord = new Button { Name = "ConvertToWord", Text = "转换为Word", Location = new Point(110, 380), Size = new Size(120, 32) };
        ConvertToWord.Click += ConvertToWord_Click;
        textBox2 = new TextBox { Name = "textBox2", ReadOnly = true, Location = new Point(240, 384), Size = new Size(365, 25) };
        textBox3 = new TextBox { Name = "textBox3", ReadOnly = true, Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Location = new Point(12, 420), Size = new Size(593, 230) };
        pictureBox1 = new PictureBox { Name = "pictureBox1", BorderStyle = BorderStyle.FixedSingle, SizeMode = PictureBoxSizeMode.Zoom, Location = new Point(620, 12), Size = new Size(300, 300) };
        Controls.AddRange(new Control[] { button1, ConvertToWord, textBox2, textBox3, pictureBox1 });

        ClientSize = new Size(935, 665);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        StartPosition = FormStartPosition.CenterParent;
        Name = "CALLAREL415";
        Load += CALLAREL415_Load;
        ResumeLayout(false);
    }
}
