/*
 * Lets a user enter section, material, stirrup and steel-plate data for a beam, checks it, and
 * runs the shear calculation through Scsbv407.CALLAREL0407, showing a summary line and the full
 * text report. On load the form wires input filters and change handlers, then restores the
 * previous inputs from a comma-separated file in StaticParameter.PATHL named after the key id;
 * each calculation rewrites that file in the same field order. Editing any input clears the shown
 * results, and leaving a box after b, h or hsp changed redraws the section sketch from bar1.jpg.
 * The same form serves key ids 407 and 408, which differ in one label, the trial-version size
 * limits and the output file name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace RalreLor
{
    /// <summary>
    /// CALLAREL407 form for shear design/re-check of beams strengthened with bonded steel plates.
    /// </summary>
    public partial class CALLAREL407 : Form
    {
        /// <summary>
        /// Snapshots of the h, b and hsp text, taken when one of those boxes gains focus and seeded
        /// from the saved file in Load; textBox_KeyLeave compares against them to decide whether
        /// the sketch must be redrawn.
        /// </summary>
        private string stringIH;
        private string stringIB;
        private string stringIHSP;
        /// <summary>
        /// Key id captured at load for the label choice and the sketch redraw, while button1_Click
        /// reads StaticParameter.KEYID afresh.
        /// </summary>
        private int currentKeyId;

        public CALLAREL407()
        {
            InitializeComponent();
        }

        private void CALLAREL407_Load(object sender, EventArgs e)
        {
            MaximizeBox = false;

            // NumericUpDown 获得焦点时全选
            for (int i = 0; i < 11; i++)
            {
                // Controls.Find returns an empty array for a name from Function2.numupdown that is
                // not on this form, so indexing [0] throws; the catch skips such names, since this
                // form holds only two NumericUpDown controls.
                try
                {
                    var numUpDown = (NumericUpDown)Controls.Find(Function2.numupdown[i], true)[0];
                    numUpDown.Enter += Function2.SelectAll;
                }
                catch (Exception)
                {
                    // ignored
                }
            }

            // 界面设置
            Size = new Size(948, 357);

            // Adjust for DPI scaling
            if (Function2.GetWinScaling() == 1.5)
            {
                // Exact comparison: only a scaling of exactly 1.5 or 1.25 enlarges the window,
                // e.g. 1.5 gives 1448 x 517; any other factor keeps 948 x 357.
                Size = new Size(Size.Width + 500, Size.Height + 160);
            }
            else if (Function2.GetWinScaling() == 1.25)
            {
                Size = new Size(Size.Width + 250, Size.Height + 80);
            }

            currentKeyId = StaticParameter.KEYID;

            textBox4.KeyPress += Function2.Textbox_KeyPressFileName;
            textBox4.Leave += Function2.FileNameTextBox_KeyLeave;

            // 窗口标题
            Text = StaticParameter.formtitle;
            StaticParameter.KFAIL = 0;
            // Empty content means nothing was restored and skips the parsing block below.
            var content = "";
            stringIB = "";
            stringIH = "";
            stringIHSP = "";

            // 文本框只允许输入数值
            textBox1.KeyPress += Function2.Textbox_KeyPressInt;
            textBox2.KeyPress += Function2.Textbox_KeyPressInt;
            textBox10.KeyPress += Function2.Textbox_KeyPressInt;
            textBox7.KeyPress += Function2.Textbox_KeyPressInt;
            textBox9.KeyPress += Function2.Textbox_KeyPressInt;
            textBox13.KeyPress += Function2.Textbox_KeyPressInt;
            numericUpDown3.KeyPress += Function2.Textbox_KeyPressInt;
            numericUpDown1.KeyPress += Function2.Textbox_KeyPressInt;
            textBox8.KeyPress += Function2.Textbox_KeyPressFloat;

            // 文本框离开时，空白变为"0"
            textBox1.Leave += textBox_KeyLeave;
            textBox2.Leave += textBox_KeyLeave;
            textBox9.Leave += textBox_KeyLeave;
            textBox10.Leave += textBox_KeyLeave;
            textBox13.Leave += textBox_KeyLeave;
            textBox7.Leave += textBox_KeyLeave;
            textBox8.Leave += textBox_KeyLeave;

            // 当输入发生变化时，不再允许打印简报
            textBox1.TextChanged += GetsomeText;
            textBox2.TextChanged += GetsomeText;
            textBox9.TextChanged += GetsomeText;
            textBox10.TextChanged += GetsomeText;
            textBox13.TextChanged += GetsomeText;
            textBox7.TextChanged += GetsomeText;
            textBox8.TextChanged += GetsomeText;
            comboBox1.SelectedIndexChanged += GetsomeText;
            comboBox4.SelectedIndexChanged += GetsomeText;
            comboBox3.SelectedIndexChanged += GetsomeText;
            comboBox7.SelectedIndexChanged += GetsomeText;
            comboBox2.SelectedIndexChanged += GetsomeText;
            comboBox6.SelectedIndexChanged += GetsomeText;
            comboBox8.SelectedIndexChanged += GetsomeText;
            comboBox9.SelectedIndexChanged += GetsomeText;
            numericUpDown3.ValueChanged += GetsomeText;
            numericUpDown1.ValueChanged += GetsomeText;
            checkBox1.CheckedChanged += GetsomeText;
            checkBox2.CheckedChanged += GetsomeText;
            checkBox3.CheckedChanged += GetsomeText;

            // 当焦点进入时，为后面的判断做准备
            textBox7.Enter += textBox_Enter;
            textBox9.Enter += textBox_Enter;
            textBox10.Enter += textBox_Enter;

            // 当离开时，某数据不能是零
            numericUpDown3.Leave += Function2.numericUpDown_KeyLeave;
            numericUpDown1.Leave += Function2.numericUpDown_KeyLeave;

            // 读取上次的输入数据
            var str = StaticParameter.PATHL + "CALLAREL " + StaticParameter.KEYID + ".txt";
            // A missing or empty file falls back to fixed dropdown defaults; text boxes and
            // spinners keep their designer values.
            if (File.Exists(str) && File.ReadAllText(str).Length > 0)
            {
                content = File.ReadAllText(str);
            }
            else
            {
                comboBox1.SelectedItem = "C20";
                comboBox3.SelectedItem = "4";
                comboBox7.SelectedItem = "40";
                comboBox2.SelectedItem = "胶锚或钢板锚U形筋";
                comboBox6.SelectedItem = "6";
                comboBox8.SelectedItem = "300";
                comboBox9.SelectedItem = "Q235";
                comboBox4.SelectedItem = "C类建筑";
            }

            // Key 408 reuses this form, so the V input label is relabelled.
            if (currentKeyId == 408)
            {
                label8.Text = "箍板间距";
            }

            if (content.Length > 0)
            {
                // Fields come from the first line written by button1_Click; its width-6 padding
                // leaves leading spaces that Trim removes so SelectedItem matches the list text
                // exactly. The two description lines after it also contain commas but land past
                // index 20, so they are never read. A file with fewer than 21 fields throws here.
                string[] s = content.Split(',');
                stringIB = s[0].Trim();
                stringIH = s[1].Trim();
                string s3 = s[2].Trim();
                string s4 = s[3].Trim();
                stringIHSP = s[4].Trim();
                string s6 = s[5].Trim();
                string s7 = s[6].Trim();
                string s8 = s[7].Trim();
                string s9 = s[8].Trim();
                string s10 = s[9].Trim();
                string s11 = s[10].Trim();
                string s12 = s[11].Trim();
                string s13 = s[12].Trim();
                string s14 = s[13].Trim();
                string s15 = s[14].Trim();
                string s16 = s[15].Trim();
                string s17 = s[16].Trim();
                string s18 = s[17].Trim();
                string s19 = s[18].Trim();
                string s20 = s[19].Trim();
                string s21 = s[20].Trim();

                textBox1.Text = s20;
                textBox10.Text = stringIB;
                textBox9.Text = stringIH;
                // s6 is the number Rallaren0.GTCOMBCD returned at save time, not the combo text, so it
                // passes through Function2.GTCOMBC1 before being selected.
                var s93 = Function2.GTCOMBC1(s6);
                comboBox1.SelectedItem = s93;
                // Dropdown indexes were saved one-based (SelectedIndex + 1), hence the - 1 here
                // and for comboBox9 and comboBox4.
                comboBox2.SelectedIndex = int.Parse(s16) - 1;
                comboBox9.SelectedIndex = int.Parse(s8) - 1;
                comboBox6.SelectedItem = s10;

                // The stirrup list has no "7" entry, so a saved 7 is shown as 6.5.
                if (s10 == "7")
                {
                    comboBox6.SelectedItem = "6.5";
                }

                // Integer parsing accepts the surrounding spaces; a value above the spinner's
                // Maximum (99 for legs, 999 for a) throws when assigned.
                numericUpDown3.Value = int.Parse(s11);
                numericUpDown1.Value = int.Parse(s3);
                textBox2.Text = s12;
                textBox13.Text = s4;
                comboBox3.SelectedItem = s9;
                comboBox7.SelectedItem = s14;
                comboBox8.SelectedItem = s7;
                textBox7.Text = stringIHSP;
                textBox8.Text = s21;

                // The checkboxes were saved as 1 for checked and 0 otherwise.
                int v = int.Parse(s17);

                if (v == 1)
                {
                    checkBox2.Checked = true;
                }
                else
                {
                    checkBox2.Checked = false;
                }

                int v1 = int.Parse(s15);
                if (v1 == 1)
                {
                    checkBox1.Checked = true;
                }
                else
                {
                    checkBox1.Checked = false;
                }

                // jzong was saved as SelectedIndex + 1, so a stored 3 selects C类建筑 at index 2.
                int v2 = int.Parse(s18);
                comboBox4.SelectedIndex = v2 - 1;
            }
        }

        private void GetsomeText(object sender, EventArgs e)
        {
            // Any input edit voids the last result: the summary returns to the waiting text and
            // the report box is emptied, so the shown output does not belong to older inputs.
            textBox3.Text = "等待计算";
            textBox6.Text = "";
        }

        private void textBox_Enter(object sender, EventArgs e)
        {
            // All three dimensions are captured whichever box got focus, so leaving any of them
            // compares against the values from before this edit.
            stringIH = textBox9.Text;
            stringIB = textBox10.Text;
            stringIHSP = textBox7.Text;
        }

        private void textBox_KeyLeave(object sender, EventArgs e)
        {
            var textBoxis = (TextBox)sender;

            // Blank becomes "0" so the int.Parse calls here and in button1_Click do not fail on
            // empty text.
            if (textBoxis.Text == "")
            {
                textBoxis.Text = "0";
            }

            // textBox8 (V) is reformatted by Function2.Dot2 whenever any of the seven hooked boxes
            // loses focus, not only textBox8 itself.
            textBox8.Text = Function2.Dot2(textBox8.Text);

            // Redraw only when b, h or hsp differ from the focus-time snapshot, e.g. h edited from
            // 600 to 650.
            if (stringIB != textBox10.Text || stringIH != textBox9.Text || stringIHSP != textBox7.Text)
            {
                pictureBox1.Image = null;
                // SCSFIG.SFIG13 gets b in both the third and sixth positions, as in button1_Click,
                // and its picture is read back from bar1.jpg.
                SCSFIG.SFIG13(currentKeyId, 4, int.Parse(textBox10.Text), int.Parse(textBox9.Text), int.Parse(textBox7.Text), int.Parse(textBox10.Text));
                // Copying into a new Bitmap and disposing the loaded Image releases the file that
                // Image.FromFile keeps locked, so a later redraw can overwrite bar1.jpg.
                var image = Image.FromFile("bar1.jpg");
                var thumbnail = new Bitmap(image);
                pictureBox1.Image = thumbnail;
                image.Dispose();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // kFail counts blocking errors; several checks below only show a message and leave it
            // unchanged, so the calculation still runs after them.
            var keyId = StaticParameter.KEYID;
            int kFail = 0;
            var ktry = StaticParameter.KTRY;
            var ia1 = int.Parse(numericUpDown1.Value.ToString());

            var cbega = int.Parse(textBox1.Text);

            //各种尺寸
            var ib = int.Parse(textBox10.Text);
            var ih = int.Parse(textBox9.Text);
            var iq = int.Parse(textBox13.Text);
            var combc = comboBox1.SelectedItem.ToString();
            var combga = comboBox6.SelectedItem.ToString();
            var isc = int.Parse(numericUpDown3.Value.ToString());
            var js = int.Parse(textBox2.Text);
            var jsp = int.Parse(textBox10.Text);

            //材料及构造特性
            var jss = int.Parse(comboBox8.SelectedItem.ToString());
            var v = float.Parse(textBox8.Text);
            var gname = textBox4.Text;
            var jzong = comboBox4.SelectedIndex + 1;
            var jizhong1 = checkBox2.Checked ? 1 : 0;
            var jizhong2 = checkBox1.Checked ? 1 : 0;
            var jizhong3 = checkBox3.Checked ? 1 : 0;

            //一些需要返回的量
            var ifile = Rallaren0.FMNMGA(keyId, 1, gname);
            StaticParameter.NMGA = ifile;

            if (ia1 == 0)
            {
                MessageBox.Show("钢筋中心至混凝土近边距离不能是 0 ！", @"错误！");
                kFail = 1;
            }

            if (jizhong1 > 0 && jizhong2 > 0)
            {
                MessageBox.Show("抗震设计与集中力为主的独立梁不能同时考虑！", @"错误!");
                kFail = 1;
            }

            // Only a notice: kFail is not raised.
            if (jizhong1 == 0 && jizhong3 > 0)
            {
                MessageBox.Show("跨高比选项只对抗震设计起作用！", @"提示！");
            }

            if (jizhong2 == 1 && cbega < 1)
            {
                MessageBox.Show("集中力作用距离 a 不应为0！", @"严重错误!");
                kFail = 1;
            }

            if (ib < 50)
            {
                MessageBox.Show("输入的 b 不能小于允许值 50 mm！", @"错误！");
                kFail++;
            }

            if (ih < 50)
            {
                MessageBox.Show("输入的 h 不能小于允许值 50 mm！", @"错误！");
                kFail++;
            }

            // With StaticParameter.KTRY equal to 1 only fixed b x h pairs pass: for 407, b 250
            // with h 550, 600, 650 or 700, or b 300 with h 650 or 750; for 408, only 250 x 600.
            // E.g. 300 x 600 under 407 falls to default and fails.
            if (ktry == 1 && keyId == 407)
            {
                switch (ib)
                {
                    case 250 when ih == 550:
                        break;

                    case 250 when ih == 600:
                        break;

                    case 250 when ih == 650:
                        break;

                    case 250 when ih == 700:
                        break;

                    case 300 when ih == 650:
                        break;

                    case 300 when ih == 750:
                        break;

                    default:
                        MessageBox.Show("截面尺寸超出学习版的范围！", @"错误！");
                        kFail = 1;
                        break;
                }
            }
            else if (ktry == 1 && keyId == 408)
            {
                if (ib == 250 && ih == 600)
                {
                    // Valid dimensions, do nothing
                }
                else
                {
                    MessageBox.Show("截面尺寸超出学习版的范围！", @"错误！");
                    kFail = 1;
                }
            }

            // The checks below and the save file use this grade code from Rallaren0.GTCOMBCD, not
            // the combo text; this first check only warns.
            int ic = Rallaren0.GTCOMBCD(combc);

            if (ic <= 24 && jss > 360)
            {
                MessageBox.Show("HRB400及以上钢筋不应用于混凝土强度等级低于C25 ！", @"错误！");
            }

            // Steel grade and bonding method are passed and saved one-based.
            var iss = comboBox9.SelectedIndex + 1;
            var jws = comboBox2.SelectedIndex + 1;

            if (jizhong1 == 0 && jzong < 3)
            {
                MessageBox.Show("A或B类建筑只能用于抗震设计！", @"错误！");
                kFail = 1;
            }

            if (jzong < 3 && ic > 60)
            {
                MessageBox.Show("A或B类建筑原混凝土立方抗压强度不得大于 C60 ！", @"错误！");
                kFail = 1;
            }

            // The stirrup diameter is passed and saved as this code from Bgpdlgr.GTCOMBGD rather
            // than the combo text.
            int ir = Bgpdlgr.GTCOMBGD(combga);

            //扁钢箍厚度,宽度
            var ics = int.Parse(comboBox3.SelectedItem.ToString());
            var is1 = int.Parse(comboBox7.SelectedItem.ToString());
            if (isc == 0)
            {
                MessageBox.Show("箍筋肢数不能是 0 ！", @"错误");
            }

            //钢板竖向高度
            var hsp = int.Parse(textBox7.Text);

            if (hsp == 0)
            {
                MessageBox.Show("从梁底算起的粘钢板高hsp不能是 0！", @"错误！");
                kFail = 1;
            }

            if (hsp > ih)
            {
                MessageBox.Show("从梁底算起的粘钢板高不能超过梁截面高！", @"错误！");
                kFail = 1;
            }

            // The sketch is regenerated before the failure branch, so it matches the current b, h
            // and hsp even when checks fail.
            pictureBox1.Image = null;
            SCSFIG.SFIG13(keyId, 4, ib, ih, hsp, ib);

            string str1;

            // 如果输入有问题
            if (kFail > 0)
            {
                // The text shown afterwards comes from StaticParameter.IDF_STRING1 on failure and
                // from StaticParameter.TXT after a successful calculation.
                Rallaren0.ERRDEALW(keyId);
                textBox3.Text = StaticParameter.IDF_STRING1;
            }
            else
            {
                Scsbv407.CALLAREL0407(ib, ih, ic, jss, iss, ia1, iq, hsp, ir, ics, is1, isc, jsp, jizhong2, keyId, gname, jws, jizhong1, jzong, jizhong3, cbega, js, v);
                str1 = StaticParameter.TXT;
                textBox3.Text = str1;
            }

            //写传值文件2
            var strC = "CALLAREL " + StaticParameter.KEYID + ".txt";
            // Written whether or not the checks failed, so the next load restores the inputs just
            // entered; FileMode.Create replaces any previous content.
            var fs2 = new FileStream(StaticParameter.PATHL + strC, FileMode.Create, FileAccess.Write);
            var m_streamWriter = new StreamWriter(fs2);
            // This field order must match the Split indices in CALLAREL407_Load. Inserting or moving a
            // field shifts every value read back after it.
            m_streamWriter.WriteLine($"{ib,6},{ih,6},{ia1,6},{iq,6},{hsp,6},{ic,6},{jss,6},{iss,6},"
                + $"{ics,6},{ir,6},{isc,6},{js,6},{jsp,6},{is1,6},{jizhong2,6},{jws,6},{jizhong1,6},{jzong,6},{jizhong3,6},"
                + $"{cbega,6},{v,9:F2},");
            // These two lines are for a human reader; Load reads only the first 21 comma-separated
            // fields.
            m_streamWriter.WriteLine(" 这是scs407屏幕交互输入形成的输入数据文件");
            m_streamWriter.WriteLine("IB,IH,IA,IHSP,ICS,JSS,IQH,LH0,IDG,JZS,JS,JSSP,JIZONG,ING,V");
            m_streamWriter.Close();

            // Same copy-and-dispose pattern as in textBox_KeyLeave, picking up the sketch SFIG13
            // produced above.
            var image = Image.FromFile("bar1.jpg");
            var thumbnail = new Bitmap(image);
            pictureBox1.Image = thumbnail;
            image.Dispose();

            // text8.tex holds the full report shown in textBox6 and is copied to an .OUT file
            // whose name depends on the key id; other key ids copy nothing.
            var fs3 = new FileStream("text8.tex", FileMode.Open, FileAccess.Read);

            var reader = new StreamReader(fs3);

            var str2 = reader.ReadToEnd();

            switch (keyId)
            {
                case 407:
                    File.Copy("text8.tex", StaticParameter.PATHL + "粘钢板梁受剪设计.OUT", true);
                    break;
                case 408:
                    File.Copy("text8.tex", StaticParameter.PATHL + "粘钢板梁受剪复核.OUT", true);
                    break;
            }

            textBox6.Text = str2;
            fs3.Close();
            pictureBox1.Image = thumbnail;
            image.Dispose();

            // temp9.tex is copied under the member's file name; an existing file is replaced only
            // if the user answers Yes.
            if (File.Exists(StaticParameter.PATHL + ifile))
            {
                DialogResult drs2 = MessageBox.Show("这个名的文件已存在！是否覆盖它？", "请选择！", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);

                if (drs2 == DialogResult.Yes)
                {
                    File.Copy("temp9.tex", StaticParameter.PATHL + ifile, true);
                }
            }
            else
            {
                File.Copy("temp9.tex", StaticParameter.PATHL + ifile, true);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The button caption doubles as the toggle state between the compact window and the
            // one showing the report box.
            if (button2.Text == "打开简报")
            {
                // The cast applies before the multiplication, so a scaling of 1.25 or 1.5
                // truncates to 1 and the window grows by 320 pixels, while 2.0 gives 590.
                Size = new Size(Size.Width, Size.Height + (int)Function2.GetWinScaling() * 270 + 50);
                button2.Text = "关闭简报";
            }
            else if (button2.Text == "关闭简报")
            {
                // Subtracts the same amount that opening added, returning the window to its
                // previous height.
                Size = new Size(Size.Width, Size.Height - (int)Function2.GetWinScaling() * 270 - 50);
                button2.Text = "打开简报";
            }
        }
    }
}
