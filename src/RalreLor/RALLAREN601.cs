/*
 * Builds the anchor input forms in code, checks the inputs, draws the anchor preview, runs the
 * matching anchor routine and shows the picture and output file. Start turns KEYID into a job
 * number. The load step uses it to show the shear panel for 602 and 603 and the lever-arm panel
 * for 603, and to rename three edge captions through the labels AddBox keeps in Tag. The click
 * handler uses it to pick the routine and the output file. AddBox, AddCombo and AddCommon are
 * shared with the 604 and 605 forms, so changes there affect all three layouts.
 */
using System.Drawing;

namespace RalreLor;

/// <summary>
/// Input form for anchors: 601 tension (Anchor1.SANCHOR1), 602 shear without and 603 shear with a
/// lever arm (Anchor1.SANCHORV). CALLAREL1001 opens it for 1001 to 1003, which run the same jobs.
/// The static helpers below build and publish the other anchor forms (604, 605, 607) as well.
/// </summary>
public class RALLAREN601 : Form
{
    /// <summary>
    /// keyid is the raw menu key passed to FMNMGA, and job is that key after Start maps it. Every
    /// branch in this form tests job.
    /// </summary>
    private int keyid, job;
    private TextBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9;
    private TextBox textBox10, textBox11, textBox12, textBox13, textBox14, textBox15;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6, comboBox7;
    private CheckBox checkBox1;
    private Panel panel1, panel2;
    private PictureBox pictureBox1;
    private Button button1, ConvertToWord;

    public RALLAREN601()
    {
        InitializeComponent();
    }

    private void RALLAREN601_Load(object sender, EventArgs e)
    {
        job = Start(this, this.ConvertToWord, out keyid);
        // panel2 is nested inside panel1, so the 603 lever-arm inputs can show only when panel1
        // does; job 601 hides both.
        this.panel1.Visible = job != 601;
        this.panel2.Visible = job == 603;
        // The shear acts towards the lower edge, whose distance is c1 in the shear formulas.
        ((Label)this.textBox5.Tag).Text = job == 601 ? "拉力偏心距 e_N (mm)" : "剪力偏心距 e_V (mm)";
        ((Label)this.textBox6.Tag).Text = job == 601 ? "左边距 c1 (mm)" : "左边距 c2 (mm)";
        ((Label)this.textBox7.Tag).Text = job == 601 ? "下边距 c2 (mm)" : "下边距(剪力指向) c1 (mm)";
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var name = this.textBox1.Text;
        var ih = int.Parse(this.textBox4.Text);
        var ie = int.Parse(this.textBox5.Text);
        var jl = int.Parse(this.textBox6.Text);
        var jd = int.Parse(this.textBox7.Text);
        var js1 = int.Parse(this.textBox8.Text);
        var js2 = int.Parse(this.textBox9.Text);
        var ihef = int.Parse(this.textBox10.Text);
        var AS = double.Parse(this.textBox11.Text);
        var ics = Rallaren0.GTCOMBCO(this.comboBox1.SelectedItem.ToString());
        // Anchor types are numbered from 1 in list order, so HDA is 1 and FHII-S is 5.
        var mpp = this.comboBox2.SelectedIndex + 1;
        var mxh = this.comboBox3.SelectedItem.ToString();
        var nms = int.Parse(this.comboBox4.SelectedItem.ToString());
        // The seismic code is offset by 5: 非抗震 gives 5, 6度 gives 6, 7度 gives 7 and 8度 gives 8.
        var ksk = this.comboBox5.SelectedIndex + 5;
        var djm = double.Parse(this.comboBox6.SelectedItem.ToString());
        var msg = "";
        // Only the first failing rule is reported. Because && binds tighter than ||, s1 must be
        // nonzero for two or four anchors and s2 only for four; a single anchor needs neither. The
        // lower edge jd must be nonzero only for shear, where it is c1.
        if (ihef < 1 || ih < ihef)
            msg = "构件厚度 h 不能小于有效锚固深度 hef，hef 不能是 0 ！";
        else if (AS < 0.1)
            msg = "锚栓截面积 As 不能是 0 ！";
        else if (nms > 1 && js1 == 0 || nms == 4 && js2 == 0)
            msg = "锚栓间距 s1、s2 不能是 0 ！";
        else if (job != 601 && jd == 0)
            msg = "剪力方向边距 c1 不能是 0 ！";
        else if (job == 603 && int.Parse(this.textBox14.Text) == 0)
            msg = "杠杆臂 l 不能是 0 ！";
        if (msg != "")
        {
            Function2.Refuse(msg, job, this.textBox2);
            return;
        }

        // NMGA is set only after the checks pass, and the Word button builds its path from PATHL
        // plus NMGA at click time.
        StaticParameter.NMGA = Rallaren0.FMNMGA(keyid, 1, name);
        StaticParameter.NMGJ = name;
        // The preview is drawn with the far edges the routines use.
        var jw = Anchor1.FAREDGE(ihef);
        // The old image is cleared before the figure routine runs, and ShowPicture refills the box
        // only after the calculation.
        this.pictureBox1.Image = null;
        if (job == 601)
        {
            // jw is passed in both far-edge positions, next to the edges jl and jd that the user
            // entered.
            Sfiganc1.FIGANCHOR1(nms, jl, jw, jd, jw, js1, js2, ihef);
            Anchor1.SANCHOR1(name, ih, ie, jl, jd, js1, js2, ics, mpp, mxh, ihef, nms, ksk, AS, djm);
        }
        else
        {
            // α and the panel2 inputs are parsed only for shear. textBox14 is parsed again in the
            // call below, after passing the check above.
            var ialf = int.Parse(this.textBox13.Text);
            SfigancV.FIGANCHORV(nms, jl, jw, jd, jw, js1, js2, ih, ihef, ialf);
            Anchor1.SANCHORV(job, name, ih, ie, jl, jd, js1, js2, ics, mpp, mxh, ihef, nms, ksk, AS, djm, ialf,
                double.Parse(this.textBox12.Text), int.Parse(this.textBox14.Text),
                double.Parse(this.comboBox7.SelectedItem.ToString()), this.checkBox1.Checked ? 1 : 0,
                double.Parse(this.textBox15.Text));
        }
        var outName = job == 601 ? "锚栓受拉抗力计算.OUT" : job == 602 ? "锚栓受剪抗力计算.OUT" : "有杠杆臂锚栓受剪.OUT";
        Function2.ShowPicture(this.pictureBox1);
        Function2.ShowResult(this.textBox2, this.textBox3, this.ConvertToWord, outName);
    }

    /// <summary>
    /// Takes the title and KEYID the handler set after the constructor and returns the job:
    /// 1001 to 1007 are the jobs 601 to 607 under the building-code menu.
    /// </summary>
    internal static int Start(Form form, Button word, out int keyid)
    {
        form.MaximizeBox = false;
        form.Text = StaticParameter.formtitle;
        StaticParameter.KFAIL = 0;
        keyid = StaticParameter.KEYID;
        word.Enabled = false;
        // For example, KEYID 1004 gives job 604, while 604 itself passes through unchanged.
        return keyid > 1000 ? keyid - 400 : keyid;
    }

    /// <summary>A label (kept in Tag) with its number box to the right; an emptied box becomes "0" on leave.</summary>
    internal static TextBox AddBox(Control parent, string name, string label, string text, int x, int y, bool integer)
    {
        var caption = new Label { Text = label, Location = new Point(x, y + 3), Size = new Size(205, 21) };
        parent.Controls.Add(caption);
        // x + 210 places the box just past the 205-wide caption.
        var box = new TextBox { Name = name, Text = text, Location = new Point(x + 210, y), Size = new Size(70, 25), TextAlign = HorizontalAlignment.Right, Tag = caption };
        if (integer) box.KeyPress += Function2.Textbox_KeyPressInt;
        else box.KeyPress += Function2.Textbox_KeyPressFloat;
        // Without this, an emptied box would reach int.Parse or double.Parse in a click handler,
        // and both throw on empty text.
        box.Leave += (s, e) =>
        {
            if (box.Text == "") box.Text = "0";
        };
        parent.Controls.Add(box);
        return box;
    }

    /// <summary>A label with a drop-down list to the right, starting at the given item.</summary>
    internal static ComboBox AddCombo(Control parent, string name, string label, object[] items, int index, int x, int y, int width = 70)
    {
        parent.Controls.Add(new Label { Text = label, Location = new Point(x, y + 3), Size = new Size(205, 21) });
        var combo = new ComboBox { Name = name, DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(x + 210, y), Size = new Size(width, 25) };
        combo.Items.AddRange(items);
        // Index -1 on an empty list is allowed; the 605 form uses it before filling its lists on
        // load.
        combo.SelectedIndex = index;
        parent.Controls.Add(combo);
        return combo;
    }

    /// <summary>Member name box, result line, brief box, picture and the two buttons of an anchor form.</summary>
    internal static void AddCommon(Form form, out TextBox name, out TextBox result, out TextBox brief, out PictureBox picture,
        out Button calculate, out Button word)
    {
        form.Controls.Add(new Label { Text = "构件名称", Location = new Point(10, 13), Size = new Size(80, 21) });
        name = new TextBox { Name = "textBox1", Text = "MS1", Location = new Point(95, 10), Size = new Size(150, 25) };
        name.KeyPress += Function2.Textbox_KeyPressFileName;
        name.Leave += Function2.FileNameTextBox_KeyLeave;
        result = new TextBox { Name = "textBox2", ReadOnly = true, Location = new Point(10, 410), Size = new Size(870, 25), Text = "等待计算" };
        brief = new TextBox
        {
            Name = "textBox3", ReadOnly = true, Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false,
            Location = new Point(10, 445), Size = new Size(870, 200)
        };
        picture = new PictureBox { Name = "pictureBox1", Location = new Point(600, 10), Size = new Size(280, 280), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
        calculate = new Button { Name = "button1", Text = "计算", Location = new Point(600, 310), Size = new Size(80, 34) };
        word = new Button { Name = "ConvertToWord", Text = "转换为Word", Location = new Point(700, 310), Size = new Size(120, 34) };
        word.Click += (s, e) => Function2.texToDocx(StaticParameter.PATHL + StaticParameter.NMGA);
        form.Controls.AddRange(new Control[] { name, result, brief, picture, calculate, word });
        // The result line starts at y 410 in the 890 by 655 client area, so the inputs of every
        // form must stay above it.
        form.ClientSize = new Size(890, 655);
        form.StartPosition = FormStartPosition.CenterParent;
        form.Font = new Font("Microsoft YaHei UI", 10F, FontStyle.Regular, GraphicsUnit.Point);
    }

    /// <summary>
    /// The concrete list starts at C30 (index 2), the model at M12 (index 3) and the grade at 5.8
    /// (index 1). panel2 sits at y 32 inside panel1, so the lever-arm rows appear under the shear
    /// row.
    /// </summary>
    private void InitializeComponent()
    {
        this.SuspendLayout();
        AddCommon(this, out this.textBox1, out this.textBox2, out this.textBox3, out this.pictureBox1, out this.button1, out this.ConvertToWord);
        this.button1.Click += new EventHandler(this.button1_Click);

        this.comboBox1 = AddCombo(this, "comboBox1", "混凝土强度等级", new object[] { "C20", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60" }, 2, 10, 45);
        this.textBox4 = AddBox(this, "textBox4", "构件厚度 h (mm)", "400", 10, 77, true);
        this.textBox5 = AddBox(this, "textBox5", "拉力偏心距 e_N (mm)", "0", 10, 109, true);
        this.textBox6 = AddBox(this, "textBox6", "左边距 c1 (mm)", "300", 10, 141, true);
        this.textBox7 = AddBox(this, "textBox7", "下边距 c2 (mm)", "300", 10, 173, true);
        this.comboBox4 = AddCombo(this, "comboBox4", "锚栓数量 n", new object[] { "1", "2", "4" }, 0, 10, 205);
        this.textBox8 = AddBox(this, "textBox8", "水平间距 s1 (mm)", "200", 10, 237, true);
        this.textBox9 = AddBox(this, "textBox9", "竖向间距 s2 (mm)", "200", 10, 269, true);
        this.comboBox2 = AddCombo(this, "comboBox2", "锚栓类型", new object[] { "HDA", "HVU+HAS", "FZA", "FHB", "FHII-S" }, 0, 300, 45, 85);
        this.comboBox3 = AddCombo(this, "comboBox3", "锚栓型号", new object[] { " M6", " M8", "M10", "M12", "M14", "M16", "M20", "M24", "M25", "M27", "M28", "M30", "M32" }, 3, 300, 77);
        this.comboBox6 = AddCombo(this, "comboBox6", "锚栓性能等级", new object[] { "4.8", "5.8", "6.8", "8.8" }, 1, 300, 109);
        this.textBox11 = AddBox(this, "textBox11", "单锚栓截面积 As (mm^2)", "84.3", 300, 141, false);
        this.textBox10 = AddBox(this, "textBox10", "有效锚固深度 hef (mm)", "100", 300, 173, true);
        this.comboBox5 = AddCombo(this, "comboBox5", "抗震设防", new object[] { "非抗震", "6度", "7度", "8度" }, 0, 300, 205);

        // Shear inputs (602, 603); the lever-arm inputs in panel2 only for 603.
        this.panel1 = new Panel { Location = new Point(10, 300), Size = new Size(580, 100) };
        this.textBox12 = AddBox(this.panel1, "textBox12", "剪力设计值 V (kN)", "10.0", 0, 0, false);
        this.textBox13 = AddBox(this.panel1, "textBox13", "剪力与边缘垂线夹角 α (°)", "0", 290, 0, true);
        this.panel2 = new Panel { Location = new Point(0, 32), Size = new Size(580, 64) };
        this.textBox14 = AddBox(this.panel2, "textBox14", "杠杆臂 l (mm)", "50", 0, 0, true);
        this.comboBox7 = AddCombo(this.panel2, "comboBox7", "约束系数 α_M", new object[] { "1.0", "2.0" }, 0, 290, 0);
        this.textBox15 = AddBox(this.panel2, "textBox15", "锚栓组拉力 N (kN)", "0.0", 0, 32, false);
        this.checkBox1 = new CheckBox { Name = "checkBox1", Text = "基材表面有压紧螺帽", Checked = true, Location = new Point(290, 34), Size = new Size(250, 24) };
        this.panel2.Controls.Add(this.checkBox1);
        this.panel1.Controls.Add(this.panel2);
        this.Controls.Add(this.panel1);
        this.Name = "RALLAREN601";
        this.Load += new EventHandler(this.RALLAREN601_Load);
        this.ResumeLayout(false);
    }
}
