/*
 * A WinForms input form for a beam shear calculation with steel wire rope hoops. It serves
 * StaticParameter.KEYID 1103 and 1104; for 1104 the V box is relabelled as the spacing s. On load
 * it restores the last inputs from "CALLAREL <KEYID>.txt" under StaticParameter.PATHL, or falls
 * back to list defaults. It also wires handlers that redraw the section sketch through
 * SCSFIG.SFIG603 into bar1.jpg and mark any shown result as stale. The Calculate button validates
 * the inputs, runs Scsb1103.SCSB1103 when no check failed, rewrites the input file, shows the
 * report from text8.tex and copies text8.tex and temp9.tex into PATHL. Four locals captured in the
 * load handler carry snapshot values from the Enter handlers to the Leave handlers that decide
 * whether to redraw.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RalreLor
{
    public class CALLAREL1103 : Form
    {
        /// <summary>
        /// V input box. With KEYID 1104 the load handler relabels it as the spacing s, and the same
        /// value is still passed on to the calculation as gz.
        /// </summary>
        private GroupBox groupBox6;
        private TextBox textBox8;
        private Label label8;

        /// <summary>
        /// Inputs for the 箍筋 group: the φ/mm list comboBox6, the leg count numericUpDown3 (0 to 99)
        /// and the spacing list comboBox2, which sits in this group although it is declared further
        /// down.
        /// </summary>
        private GroupBox groupBox5;
        public ComboBox comboBox6;
        private NumericUpDown numericUpDown3;
        private Label label20;
        private Label label17;
        private Label label15;

        /// <summary>
        /// Section inputs: b in textBox10, h in textBox9, a in numericUpDown1 (0 to 999) and the
        /// flange height t in textBox1. The sketch and button1_Click read b and h from these boxes.
        /// </summary>
        private GroupBox groupBox1;
        private Label label1;
        private NumericUpDown numericUpDown1;
        private TextBox textBox10;
        private Label label14;
        private TextBox textBox9;
        private Label label10;
        private Button button1;
        private GroupBox groupBox2;
        public ComboBox comboBox8;
        private Label label30;
        public ComboBox comboBox1;
        private Label label5;
        private Label label16;
        private TextBox textBox7;
        public PictureBox pictureBox1;
        private Label label18;
        private GroupBox groupBox4;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox6;
        private Button button2;
        private Label label2;
        private GroupBox groupBox7;
        public ComboBox comboBox5;
        private Label label22;
        private ComboBox comboBox2;
        private CheckBox checkBox1;
        private CheckBox checkBox3;

        private Label label3;

        private TextBox textBox1;
        /// <summary>
        /// radioButton1 selects the closed layout (code 1) and radioButton2 any other (code 2).
        /// This code is the kky value passed to the sketch and the calculation, and it is saved as
        /// the fourteenth field of the input file.
        /// </summary>
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        /// <summary>
        /// Rope inputs: strength list comboBox5, the d list comboBox3 and the arrangement height hr
        /// in textBox2.
        /// </summary>
        private GroupBox groupBox3;
        public ComboBox comboBox3;
        private TextBox textBox2;
        private Label label4;

        private IContainer components = null;

        /// <summary>
        /// The constructor takes no key. The form reads StaticParameter.KEYID, KTRY and PATHL on
        /// load and on Calculate, so these must be set before the form is shown.
        /// </summary>
        public CALLAREL1103()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Order matters here: every handler is attached before the saved values are written into
        /// the controls. Restoring a file therefore also fires the change handlers, including the
        /// radio redraw.
        /// </summary>
        private void Form3_Load(object sender, EventArgs e)
        {
            MaximizeBox = false; //禁用最大化按钮

            // Hooks Function2.SelectAll to Enter for each of the first 11 names in
            // Function2.numupdown. Controls.Find also searches inside group boxes. A name with no
            // control on this form makes [0] throw, and the empty catch skips that name.
            for (int k = 0;
                 k < 11;
                 k++)
                try
                {
                    NumericUpDown i1 = (NumericUpDown)Controls.Find(Function2.numupdown[k], true)[0];
                    i1.Enter += Function2.SelectAll;
                }
                catch (Exception)
                {
                }

            // The base size 950×365 shows the inputs and the short result but not the report box
            // textBox6 at y 329. At 150% scaling the form becomes 1450×525 and at 125% it becomes
            // 1200×445. Any other factor keeps the base size, because the comparisons are exact.
            Size = new Size(950, 365);
            if (Function2.GetWinScaling() == 1.5)
            {
                Size = new Size(Size.Width + 500, Size.Height + 160);
            }
            else if (Function2.GetWinScaling() == 1.25)
            {
                Size = new Size(Size.Width + 250, Size.Height + 80);
            }

            Text = StaticParameter.formtitle;
            StaticParameter.KFAIL = 0;

            // s stays empty unless a non-empty saved file is read, and only a non-empty s selects
            // the restore branch below.
            string s = "";
            int KEYID = StaticParameter.KEYID;
            // Snapshot locals captured by the handlers below. The Enter handlers copy the current
            // values into them, and the Leave handlers compare the boxes against them so the
            // sketch is redrawn only after a dimension changed.
            string? stringIB = "";
            string? stringIH = "";
            string? stringIHF = "";
            string? stringKZY = "";

            // Integer-only keystroke filters for the dimension boxes and both spinners. textBox8
            // accepts a decimal value, and the member name in textBox4 gets a file-name filter
            // plus a check on Leave.
            textBox10.KeyPress += Function2.Textbox_KeyPressInt;
            textBox7.KeyPress += Function2.Textbox_KeyPressInt;
            textBox9.KeyPress += Function2.Textbox_KeyPressInt;
            textBox1.KeyPress += Function2.Textbox_KeyPressInt;
            textBox2.KeyPress += Function2.Textbox_KeyPressInt;

            numericUpDown3.KeyPress += Function2.Textbox_KeyPressInt;
            numericUpDown1.KeyPress += Function2.Textbox_KeyPressInt;

            textBox8.KeyPress += Function2.Textbox_KeyPressFloat;

            textBox4.KeyPress += Function2.Textbox_KeyPressFileName;
            textBox4.Leave += Function2.FileNameTextBox_KeyLeave;

            // This Leave handler is repeated for textBox9, 10, 7 and 8. A blank box becomes 0 so
            // the int.Parse calls get a number, and textBox8 is reformatted with Function2.Dot2.
            // The redraw is skipped when b, h and textBox2 all still equal the snapshot.
            textBox1.Leave += (sender, e1) =>
            {
                TextBox i11 = (TextBox)sender;
                if (i11.Text == "") i11.Text = "0";
                textBox8.Text = Function2.Dot2(textBox8.Text);

                if (!((stringIB != textBox10.Text) | (stringIH != textBox9.Text) | (stringIHF != textBox2.Text)))
                    return;

                // Clears the picture, then lets SCSFIG.SFIG603 redraw bar1.jpg from the key,
                // layout, b, h and rope height. The file is then copied into a new Bitmap and the
                // loaded image is disposed. Image.FromFile keeps the file locked until disposal,
                // so the copy lets the next redraw overwrite bar1.jpg.
                pictureBox1.Image = null;
                SCSFIG.SFIG603(KEYID, int.Parse(stringKZY), 4, int.Parse(textBox10.Text),
                    int.Parse(textBox9.Text), int.Parse(textBox2.Text),
                    int.Parse(textBox10.Text));
                Image image = Image.FromFile("bar1.jpg");
                Image image1 = new Bitmap(image);
                pictureBox1.Image = image1; //把原来pictureBox1中的图像关闭，装入terminal.jpg
                image.Dispose();
            };
            textBox9.Leave += (sender, e1) =>
            {
                TextBox i11 = (TextBox)sender;
                if (i11.Text == "") i11.Text = "0";
                textBox8.Text = Function2.Dot2(textBox8.Text);

                if (!((stringIB != textBox10.Text) | (stringIH != textBox9.Text) | (stringIHF != textBox2.Text)))
                    return;

                pictureBox1.Image = null;
                SCSFIG.SFIG603(KEYID, int.Parse(stringKZY), 4, int.Parse(textBox10.Text),
                    int.Parse(textBox9.Text), int.Parse(textBox2.Text),
                    int.Parse(textBox10.Text));
                Image image = Image.FromFile("bar1.jpg");
                Image image1 = new Bitmap(image);
                pictureBox1.Image = image1; //把原来pictureBox1中的图像关闭，装入terminal.jpg
                image.Dispose();
            };

            textBox10.Leave += (sender, e1) =>
            {
                TextBox i11 = (TextBox)sender;
                if (i11.Text == "") i11.Text = "0";
                textBox8.Text = Function2.Dot2(textBox8.Text);
                if (!((stringIB != textBox10.Text) | (stringIH != textBox9.Text) | (stringIHF != textBox2.Text)))
                    return;

                pictureBox1.Image = null;
                SCSFIG.SFIG603(KEYID, int.Parse(stringKZY), 4, int.Parse(textBox10.Text),
                    int.Parse(textBox9.Text), int.Parse(textBox2.Text),
                    int.Parse(textBox10.Text));
                Image image = Image.FromFile("bar1.jpg");
                Image image1 = new Bitmap(image);
                pictureBox1.Image = image1; //把原来pictureBox1中的图像关闭，装入terminal.jpg
                image.Dispose();
            };

            textBox7.Leave += (sender, e1) =>
            {
                TextBox i11 = (TextBox)sender;
                if (i11.Text == "") i11.Text = "0";
                textBox8.Text = Function2.Dot2(textBox8.Text);
                if (!((stringIB != textBox10.Text) | (stringIH != textBox9.Text) | (stringIHF != textBox2.Text)))
                    return;

                pictureBox1.Image = null;
                SCSFIG.SFIG603(KEYID, int.Parse(stringKZY), 4, int.Parse(textBox10.Text),
                    int.Parse(textBox9.Text), int.Parse(textBox2.Text),
                    int.Parse(textBox10.Text));
                Image image = Image.FromFile("bar1.jpg");
                Image image1 = new Bitmap(image);
                pictureBox1.Image = image1; //把原来pictureBox1中的图像关闭，装入terminal.jpg
                image.Dispose();
            };

            textBox8.Leave += (sender, e1) =>
            {
                TextBox i11 = (TextBox)sender;
                if (i11.Text == "") i11.Text = "0";
                textBox8.Text = Function2.Dot2(textBox8.Text);
                if (!((stringIB != textBox10.Text) | (stringIH != textBox9.Text) | (stringIHF != textBox2.Text)))
                    return;

                pictureBox1.Image = null;
                SCSFIG.SFIG603(KEYID, int.Parse(stringKZY), 4, int.Parse(textBox10.Text),
                    int.Parse(textBox9.Text), int.Parse(textBox2.Text),
                    int.Parse(textBox10.Text));
                Image image = Image.FromFile("bar1.jpg");
                Image image1 = new Bitmap(image);
                pictureBox1.Image = image1; //把原来pictureBox1中的图像关闭，装入terminal.jpg
                image.Dispose();
            };

            // The Enter handlers for textBox1, 10 and 9 take the snapshot. The layout code is 1
            // when radioButton1 is checked and 2 otherwise.
            textBox1.Enter += (sender, e1) =>
            {
                stringIB = textBox10.Text;
                stringIHF = textBox1.Text;
                stringIH = textBox9.Text;
                if (radioButton1.Checked)
                    stringKZY = "1";
                else
                    stringKZY = "2";
            };
            textBox10.Enter += (sender, e1) =>
            {
                stringIB = textBox10.Text;
                stringIHF = textBox1.Text;
                stringIH = textBox9.Text;
                if (radioButton1.Checked)
                    stringKZY = "1";
                else
                    stringKZY = "2";
            };
            textBox9.Enter += (sender, e1) =>
            {
                stringIB = textBox10.Text;
                stringIHF = textBox1.Text;
                stringIH = textBox9.Text;
                if (radioButton1.Checked)
                    stringKZY = "1";
                else
                    stringKZY = "2";
            };

            // Each radio button redraws on its CheckedChanged without any snapshot comparison.
            // Whichever button raised the event, the layout is read from radioButton1.
            radioButton1.CheckedChanged += (sender, e1) =>
            {
                if (radioButton1.Checked)
                    stringKZY = "1";
                else
                    stringKZY = "2";

                pictureBox1.Image = null;
                SCSFIG.SFIG603(KEYID, int.Parse(stringKZY), 4, int.Parse(textBox10.Text),
                    int.Parse(textBox9.Text), int.Parse(textBox2.Text),
                    int.Parse(textBox10.Text));
                Image image = Image.FromFile("bar1.jpg");
                Image image1 = new Bitmap(image);
                pictureBox1.Image = image1; //把原来pictureBox1中的图像关闭，装入terminal.jpg
                image.Dispose();
            };
            radioButton2.CheckedChanged += (sender, e1) =>
            {
                if (radioButton1.Checked)
                    stringKZY = "1";
                else
                    stringKZY = "2";

                pictureBox1.Image = null;
                SCSFIG.SFIG603(KEYID, int.Parse(stringKZY), 4, int.Parse(textBox10.Text),
                    int.Parse(textBox9.Text), int.Parse(textBox2.Text),
                    int.Parse(textBox10.Text));
                Image image = Image.FromFile("bar1.jpg");
                Image image1 = new Bitmap(image);
                pictureBox1.Image = image1; //把原来pictureBox1中的图像关闭，装入terminal.jpg
                image.Dispose();
            };

            numericUpDown3.Leave += Function2.numericUpDown_KeyLeave;
            numericUpDown1.Leave += Function2.numericUpDown_KeyLeave;

            //textbox值变化一律重新计算
            textBox1.TextChanged += (sender, e1) =>
            {
                // Each of these handlers puts the result box back to the waiting text, which is
                // also the designer default, and empties the report. A result never stays on
                // screen after an input it came from has changed, and only button1_Click fills
                // both again.
                textBox3.Text = "等待计算";
                textBox6.Text = "";
            };
            textBox9.TextChanged += (sender, e1) =>
            {
                textBox3.Text = "等待计算";
                textBox6.Text = "";
            };
            textBox10.TextChanged += (sender, e1) =>
            {
                textBox3.Text = "等待计算";
                textBox6.Text = "";
            };
            textBox7.TextChanged += (sender, e1) =>
            {
                textBox3.Text = "等待计算";
                textBox6.Text = "";
            };
            textBox8.TextChanged += (sender, e1) =>
            {
                textBox3.Text = "等待计算";
                textBox6.Text = "";
            };
            comboBox1.SelectedIndexChanged += (sender1, e1) =>
            {
                textBox3.Text = "等待计算";
                textBox6.Text = "";
            };
            comboBox2.SelectedIndexChanged += (sender1, e1) =>
            {
                textBox3.Text = "等待计算";
                textBox6.Text = "";
            };
            comboBox8.SelectedIndexChanged += (sender1, e1) =>
            {
                textBox3.Text = "等待计算";
                textBox6.Text = "";
            };
            comboBox6.SelectedIndexChanged += (sender1, e1) =>
            {
                textBox3.Text = "等待计算";
                textBox6.Text = "";
            };
            comboBox5.SelectedIndexChanged += (sender1, e1) =>
            {
                textBox3.Text = "等待计算";
                textBox6.Text = "";
            };
            comboBox8.SelectedIndexChanged += (sender1, e1) =>
            {
                textBox3.Text = "等待计算";
                textBox6.Text = "";
            };
            numericUpDown1.ValueChanged += (sender1, e1) =>
            {
                textBox3.Text = "等待计算";
                textBox6.Text = "";
            };
            numericUpDown3.ValueChanged += (sender1, e1) =>
            {
                textBox3.Text = "等待计算";
                textBox6.Text = "";
            };
            checkBox1.CheckedChanged += (sender1, e1) =>
            {
                textBox3.Text = "等待计算";
                textBox6.Text = "";
            };
            checkBox3.CheckedChanged += (sender1, e1) =>
            {
                textBox3.Text = "等待计算";
                textBox6.Text = "";
            };
            radioButton1.CheckedChanged += (sender1, e1) =>
            {
                textBox3.Text = "等待计算";
                textBox6.Text = "";
            };
            radioButton2.CheckedChanged += (sender1, e1) =>
            {
                textBox3.Text = "等待计算";
                textBox6.Text = "";
            };
            //读取文件显示值
            if (KEYID == 1104)
            {
                // For key 1104 only the labels change. The value still goes through the same zero
                // check and is passed to the calculation as gz.
                label8.Text = "间距S/mm";
                groupBox6.Text = "钢丝绳间距s(输入)";
            }

            string path;
            // Same path that button1_Click rewrites, e.g. PATHL + "CALLAREL 1103.txt". A missing
            // or empty file selects the defaults: C20, φ6, 300 MPa, the first spacing, strength
            // and d entries, and the closed layout.
            path = StaticParameter.PATHL + "CALLAREL " + StaticParameter.KEYID + ".txt";
            if (File.Exists(path) && File.ReadAllText(path).Length > 0)
            {
                s = File.ReadAllText(path);
            }
            else
            {
                comboBox1.SelectedItem = "C20";
                comboBox6.SelectedItem = "6";
                comboBox8.SelectedItem = "300";
                comboBox2.SelectedIndex = 0;
                comboBox5.SelectedIndex = 0;
                comboBox3.SelectedIndex = 0;
                radioButton1.Checked = true;
            }

            if (s.Length > 0)
            {
                // Splits the whole file on commas and uses only the first 17 items, in the order
                // button1_Click writes them; the note and header lines after them are never read.
                // Every item was padded to width 6 or 12, hence Trim.
                string[] l1 = s.Split(',');
                string b, h, tx, ax, fwy, fyd, icx, alsss, alsss1, lame, lame1, fwy1, dlc;
                stringIB = l1[0].Trim();
                stringIH = l1[1].Trim();
                stringIHF = l1[2].Trim();
                b = l1[3].Trim();
                h = l1[4].Trim();
                tx = l1[5].Trim();
                ax = l1[6].Trim();
                // Items 7 and 8 are read crosswise to match the write order. Item 7 is the rope
                // strength ss for comboBox5, and item 8 is the lame1 value for comboBox6.
                fwy = l1[8].Trim();
                fyd = l1[7].Trim();
                icx = l1[9].Trim();
                alsss = l1[10].Trim();
                alsss1 = l1[11].Trim();
                lame = l1[12].Trim();
                stringKZY = l1[13].Trim();
                fwy1 = l1[14].Trim();
                lame1 = l1[15].Trim();
                dlc = l1[16].Trim();
                textBox1.Text = b;
                textBox7.Text = fwy1;
                textBox10.Text = stringIB;
                textBox9.Text = stringIH;
                textBox2.Text = stringIHF;
                // Item 5 holds the number Rallaren0.GTCOMBCD returned, so it goes through
                // Function2.GTCOMBC1 before being selected among grade entries such as C20. Item
                // 15 was written with two decimals and goes through Function2.Dot1 before matching
                // entries such as 4.5.
                var condition = Function2.GTCOMBC1(tx);
                comboBox1.SelectedItem = condition;
                comboBox3.SelectedItem = Function2.Dot1(lame1);
                comboBox5.SelectedItem = fyd;
                // comboBox2 is a drop-down list, so setting Text selects the entry with that text,
                // such as 150.
                comboBox2.Text = alsss;
                comboBox8.SelectedItem = ax;
                comboBox6.SelectedItem = fwy;
                // comboBox6 has no 7 entry, so a saved 7 selects 6.5 instead.
                if (fwy == "7") comboBox6.SelectedItem = "6.5";
                // NumericUpDown.Value throws if the saved number lies outside 0–99 for the legs or
                // 0–999 for a.
                numericUpDown3.Value = int.Parse(icx);
                numericUpDown1.Value = int.Parse(h);
                textBox8.Text = dlc;
                var chk31 = int.Parse(lame);
                if (chk31 == 1)
                    checkBox3.Checked = true;
                else
                    checkBox3.Checked = false;

                var chk11 = int.Parse(alsss1);
                if (chk11 == 1)
                    checkBox1.Checked = true;
                else
                    checkBox1.Checked = false;

                // Checking a radio button here fires its redraw handler. b, h and hr were written
                // above, so the first sketch uses the restored values.
                var kzy = int.Parse(stringKZY);
                if (kzy == 1)
                    radioButton1.Checked = true;
                else
                    radioButton2.Checked = true;
            }
        }

        /// <summary>
        /// Validates the inputs and counts failures in tt. It then draws the sketch, runs the shear
        /// calculation Scsb1103.SCSB1103 and saves the inputs. It shows text8.tex as the report and
        /// copies temp9.tex to the member file.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            float gz = 0;
            int tt, js, ihf, ss, h00, h0, bl, f, fww, IDGD, KKJ, jizong, FNOS, an, kky, lame1;
            string grade, ropeDia, memberName, nmga, prompt;

            // The key selects the messages, the .OUT report name and the key passed to the sketch,
            // calculation and error handler.
            var NNNN = StaticParameter.KEYID;
            // tt counts failed checks, and any value above 0 skips the calculation. Some checks
            // add one while others set it to 1. The steel-grade warning and the zero-legs reminder
            // never change it.
            tt = 0;
            var ktry = StaticParameter.KTRY;
            memberName = textBox4.Text;
            // nmga is the member file name built by Rallaren0.FMNMGA from the key and textBox4. It
            // is also published in StaticParameter.NMGA and receives temp9.tex at the end.
            nmga = Rallaren0.FMNMGA(NNNN, 1, memberName);
            StaticParameter.NMGA = nmga;

            // 计算边界条件判断
            gz = float.Parse(textBox8.Text);
            // A value below 0.0001 fails, and this includes the designer default 0.00.
            if (gz < 0.0001)
            {
                if (NNNN == 1103)
                    MessageBox.Show("" + "输入的剪力设计值应大于零！", "严重错误!");
                else if (NNNN == 1104)
                    MessageBox.Show("" + "输入的箍筋值应大于零！", "严重错误!");

                tt = 1;
            }

            an = int.Parse(numericUpDown1.Value.ToString());
            FNOS = int.Parse(textBox7.Text);
            h00 = int.Parse(textBox10.Text);
            // b and h must each be at least 50 mm; for example, b = 40 with h = 40 adds 2 to tt.
            if (h00 < 50)
            {
                MessageBox.Show("" + "输入的 b 不能小于允许值 50 mm！", "错误！");
                tt++;
            }

            h0 = int.Parse(textBox9.Text);
            if (h0 < 50)
            {
                MessageBox.Show("" + "输入的 h 不能小于允许值 50 mm！", "错误！");
                tt++;
            }

            bl = int.Parse(textBox1.Text);
            // With KTRY 1, key 603 accepts only 250×600 and 300×600 sections. Key 604 accepts any
            // section with b or h above 600, or exactly 300×750. Any other section sets tt to 1.
            if (ktry == 1)
            {
                if (NNNN == 603)
                    if (h00 == 250 & h0 == 600)
                    {
                    }
                    else if (h00 == 300 & h0 == 600)
                    {
                    }
                    else
                    {
                        MessageBox.Show("" + "截面尺寸超出学习版的范围！", "错误！");
                        tt = 1;
                    }
                else if (NNNN == 604)
                    if (h00 > 600 | h0 > 600)
                    {
                    }
                    else if (h00 == 300 & h0 == 750)
                    {
                    }
                    else
                    {
                        MessageBox.Show("" + "截面尺寸超出学习版的范围！", "错误！");
                        tt = 1;
                    }
            }

            grade = comboBox1.SelectedItem.ToString();
            f = Rallaren0.GTCOMBCD(grade);
            fww = int.Parse(comboBox8.SelectedItem.ToString());
            // f at most 24 together with stirrup steel above 360 MPa only shows a warning. tt is
            // unchanged, so the calculation still runs.
            if (f <= 24 & fww > 360d)
            {
                MessageBox.Show("" + "HRB400及以上钢筋不应用于混凝土强度等级低于C25 ！", "错误！");
            }

            ss = int.Parse(comboBox5.SelectedItem.ToString());
            var tx2 = float.Parse(comboBox3.SelectedItem.ToString());
            ropeDia = comboBox6.SelectedItem.ToString();
            // The comboBox6 entry is turned into lame1 by Bgpdlgr.GTCOMBGD, and this value, not
            // the entry text, is what gets saved as item 8.
            lame1 = Bgpdlgr.GTCOMBGD(ropeDia);
            js = int.Parse(comboBox2.Text);
            if (checkBox1.Checked)
                jizong = 1;
            else
                jizong = 0;
            if (checkBox3.Checked)
                KKJ = 1;
            else
                KKJ = 0;
            // For any positive KTRY, a b above 300 sets tt to 1. The second test only adds its own
            // message for a b above 400 other than 1000. For example, b = 500 shows both messages,
            // while b = 1000 shows only the first.
            if (ktry > 0)
            {
                if (h00 > 300)
                {
                    MessageBox.Show("" + "学习版本 b 不能大于 300 mm！");
                    tt = 1;
                }

                if (h00 > 400)
                {
                    if (h00 == 1000) 
                    {
                    }
                    else
                    {
                        MessageBox.Show("" + "学习版本 b 不能大于 400 mm！");
                        tt = 1;
                    }
                }
            }

            if (radioButton1.Checked)
                kky = 1;
            else
                kky = 2; //钢丝绳布置方式

            ihf = int.Parse(textBox2.Text);
            // In the closed layout hr must reach h, and the test below rejects hr above h, so
            // closed needs hr equal to h. For example, h = 400 with the default hr 0 fails, while
            // hr = 400 passes. The other layout only needs hr ≤ h.
            if (ihf < h0)
                if (kky == 1)
                {
                    MessageBox.Show("" + "钢丝绳布置高度不满梁高，不是封闭形加固！", "错误！");
                    tt = 1;
                }

            IDGD = int.Parse(numericUpDown3.Value.ToString());
            // Zero legs is accepted after a reminder and is not counted as a failure.
            if (IDGD == 0)
                MessageBox.Show("" + "箍筋肢数确实是 0 （无箍筋）吗？", "提醒！");

            if (ihf > h0)
            {
                MessageBox.Show("" + "错误！", "L不得大于h！");
                tt = 1;
            }

            //绘图程序段
            pictureBox1.Image = null;
            // The sketch is redrawn before the outcome is known, so it appears even when checks
            // failed.
            SCSFIG.SFIG603(NNNN, kky, 4, h00, h0, ihf, h00);
            string resultText;
            // Failed checks go to Rallaren0.ERRDEALW, and the result box then shows
            // StaticParameter.IDF_STRING1. Otherwise SCSB1103 receives every input and leaves its
            // summary in StaticParameter.TXT.
            if (tt > 0)
            {
                Rallaren0.ERRDEALW(NNNN);
                textBox3.Text = StaticParameter.IDF_STRING1;
            }
            else
            {
                Scsb1103.SCSB1103(NNNN, memberName, h00, h0, ihf, bl, an, f, fww, ss, lame1, IDGD, js, jizong, KKJ, kky, FNOS, tx2, gz);
                resultText = StaticParameter.TXT;
                textBox3.Text = resultText;
            }

            //  文件输出语句
            string sxadd = "CALLAREL " + StaticParameter.KEYID.ToString() + ".txt";
            FileStream inputStream = new FileStream(StaticParameter.PATHL + sxadd, FileMode.Create, FileAccess.Write);
            StreamWriter sw = new StreamWriter(inputStream);
            sw.WriteLine(
                "{0,6},{1,6},{2,6},{3,6},{4,6},{5,6},{6,6},{7,6},{8,6},{9,6},{10,6},{11,6},{12,6},{13,6},{14,6},{15,12:F2},{16,12:F2},",
                h00, h0, ihf, bl, an, f, fww, ss, lame1, IDGD, js, jizong, KKJ, kky, FNOS, tx2, gz);
            if (NNNN == 1103) sw.WriteLine(" 这是SCSdg113屏幕交互输入形成的输入数据文件");
            if (NNNN == 1104) sw.WriteLine(" 这是SCSdg114屏幕交互输入形成的输入数据文件");
            sw.WriteLine(
                " IB,IH,IHF,IT,IA,IC0,IS0,ISS,IDG,JZS,JS,JIZONG,KKJ,KZY,LDIS,DG,VB");
            sw.Close();
            //显示图片
            Image sourceImage = Image.FromFile("bar1.jpg");
            Image shownImage = new Bitmap(sourceImage);
            pictureBox1.Image = shownImage;
            sourceImage.Dispose();

            //读取文件
            FileStream reportStream = new FileStream("text8.tex",
                FileMode.Open, FileAccess.Read, FileShare.Read);
            StreamReader reportReader = new StreamReader(reportStream);
            string reportText = reportReader.ReadToEnd();
            if (NNNN == 1103)
            {
                // Overwrites a key-specific .OUT copy of the report in PATHL.
                File.Copy("text8.tex", StaticParameter.PATHL + "PSWR梁斜截面设计.OUT", true);
            }
            else if (NNNN == 1104)
            {
                File.Copy("text8.tex", StaticParameter.PATHL + "PSWR梁斜截面复核.OUT", true);
            }
            textBox6.Text = reportText;
            reportStream.Close();
            //显示图片
            pictureBox1.Image = shownImage;
            sourceImage.Dispose();

            //-----计算文件写入处理
            if (File.Exists(StaticParameter.PATHL + nmga))
            {
                prompt = "这个名的文件已存在！是否覆盖它？";
                if (MessageBox.Show("" + prompt, "请选择！",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                    File.Copy("temp9.tex", StaticParameter.PATHL + nmga, true);
                else
                {
                }
            }
            else
            {
                File.Copy("temp9.tex", StaticParameter.PATHL + nmga, true);
            }
        }


        /// <summary>
        /// Toggles the report area by growing or shrinking the height, using the button text as the
        /// state. The factor is truncated before multiplying, so 1.25 and 1.5 both give (int) 1 ×
        /// 320 = 320 pixels.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (button2.Text == "打开简报")
            {
                Size = new Size(Size.Width, Size.Height + (int)Function2.GetWinScaling() * 320);
                button2.Text = "关闭简报";
            }
            else if (button2.Text == "关闭简报")
            {
                Size = new Size(Size.Width, Size.Height - (int)Function2.GetWinScaling() * 320);
                button2.Text = "打开简报";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout that sets the defaults: b and h 400, a 35, two legs, V 0.00 and the
        /// waiting text. It places textBox6 at y 329, hidden until button2 enlarges the form. Only
        /// the two button clicks and Load are wired here; all other handlers come from Form3_Load.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox6 = new GroupBox();
            textBox8 = new TextBox();
            label8 = new Label();
            label2 = new Label();
            label16 = new Label();
            textBox7 = new TextBox();
            groupBox5 = new GroupBox();
            comboBox2 = new ComboBox();
            comboBox6 = new ComboBox();
            numericUpDown3 = new NumericUpDown();
            label20 = new Label();
            label17 = new Label();
            label15 = new Label();
            groupBox1 = new GroupBox();
            numericUpDown1 = new NumericUpDown();
            textBox1 = new TextBox();
            label1 = new Label();
            textBox10 = new TextBox();
            label14 = new Label();
            textBox9 = new TextBox();
            label10 = new Label();
            label3 = new Label();
            button1 = new Button();
            groupBox2 = new GroupBox();
            comboBox8 = new ComboBox();
            label30 = new Label();
            comboBox1 = new ComboBox();
            label5 = new Label();
            pictureBox1 = new PictureBox();
            label18 = new Label();
            groupBox4 = new GroupBox();
            textBox3 = new TextBox();
            textBox4 = new TextBox();
            textBox6 = new TextBox();
            button2 = new Button();
            groupBox7 = new GroupBox();
            radioButton2 = new RadioButton();
            radioButton1 = new RadioButton();
            comboBox5 = new ComboBox();
            label22 = new Label();
            checkBox1 = new CheckBox();
            checkBox3 = new CheckBox();
            groupBox3 = new GroupBox();
            textBox2 = new TextBox();
            label4 = new Label();
            comboBox3 = new ComboBox();
            groupBox6.SuspendLayout();
            groupBox5.SuspendLayout();
            ((ISupportInitialize)numericUpDown3).BeginInit();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)numericUpDown1).BeginInit();
            groupBox2.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            groupBox4.SuspendLayout();
            groupBox7.SuspendLayout();
            groupBox3.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(textBox8);
            groupBox6.Controls.Add(label8);
            groupBox6.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            groupBox6.Location = new Point(750, 5);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new Size(170, 68);
            groupBox6.TabIndex = 4;
            groupBox6.TabStop = false;
            groupBox6.Text = @"剪力V(输入)";
            // 
            // textBox8
            // 
            textBox8.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            textBox8.Location = new Point(83, 27);
            textBox8.MaxLength = 8;
            textBox8.Name = "textBox8";
            textBox8.Size = new Size(79, 28);
            textBox8.TabIndex = 0;
            textBox8.Text = @"0.00";
            textBox8.TextAlign = HorizontalAlignment.Right;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label8.Location = new Point(3, 30);
            label8.Margin = new Padding(2, 0, 2, 0);
            label8.Name = "label8";
            label8.Size = new Size(82, 21);
            label8.TabIndex = 60;
            label8.Text = @"剪力V/kN";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label2.Location = new Point(3, 66);
            label2.Margin = new Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.Size = new Size(125, 21);
            label2.TabIndex = 62;
            label2.Text = @"T,工形翼缘高度t";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label16.Location = new Point(718, 121);
            label16.Margin = new Padding(2, 0, 2, 0);
            label16.Name = "label16";
            label16.Size = new Size(143, 21);
            label16.TabIndex = 5;
            label16.Text = @"集中力距支座/mm";
            // 
            // textBox7
            // 
            textBox7.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            textBox7.Location = new Point(859, 118);
            textBox7.MaxLength = 5;
            textBox7.Name = "textBox7";
            textBox7.Size = new Size(52, 28);
            textBox7.TabIndex = 8;
            textBox7.Text = @"0";
            textBox7.TextAlign = HorizontalAlignment.Right;
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(comboBox2);
            groupBox5.Controls.Add(comboBox6);
            groupBox5.Controls.Add(numericUpDown3);
            groupBox5.Controls.Add(label20);
            groupBox5.Controls.Add(label17);
            groupBox5.Controls.Add(label15);
            groupBox5.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            groupBox5.Location = new Point(462, 5);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new Size(134, 146);
            groupBox5.TabIndex = 2;
            groupBox5.TabStop = false;
            groupBox5.Text = @"箍筋(输入)";
            // 
            // comboBox2
            // 
            comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox2.FormattingEnabled = true;
            comboBox2.Items.AddRange(new object[]
                { "100", "110", "120", "125", "130", "140", "150", "160", "170", "180", "190", "200", "250" });
            comboBox2.Location = new Point(63, 104);
            comboBox2.Name = "comboBox2";
            comboBox2.Size = new Size(59, 29);
            comboBox2.TabIndex = 2;
            // 
            // comboBox6
            // 
            comboBox6.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox6.FormattingEnabled = true;
            comboBox6.Items.AddRange(new object[] { "6", "6.5", "8", "10", "12", "14", "16" });
            comboBox6.Location = new Point(77, 27);
            comboBox6.Name = "comboBox6";
            comboBox6.Size = new Size(45, 29);
            comboBox6.TabIndex = 0;
            // 
            // numericUpDown3
            // 
            numericUpDown3.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            numericUpDown3.Location = new Point(77, 67);
            numericUpDown3.Margin = new Padding(2);
            numericUpDown3.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            numericUpDown3.Name = "numericUpDown3";
            numericUpDown3.Size = new Size(45, 28);
            numericUpDown3.TabIndex = 1;
            numericUpDown3.TextAlign = HorizontalAlignment.Right;
            numericUpDown3.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new Point(5, 72);
            label20.Margin = new Padding(2, 0, 2, 0);
            label20.Name = "label20";
            label20.Size = new Size(42, 21);
            label20.TabIndex = 22;
            label20.Text = @"肢数";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new Point(8, 106);
            label17.Margin = new Padding(2, 0, 2, 0);
            label17.Name = "label17";
            label17.Size = new Size(54, 21);
            label17.TabIndex = 20;
            label17.Text = @"s/mm";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new Point(8, 31);
            label15.Margin = new Padding(2, 0, 2, 0);
            label15.Name = "label15";
            label15.Size = new Size(59, 21);
            label15.TabIndex = 3;
            label15.Text = @"φ/mm";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(numericUpDown1);
            groupBox1.Controls.Add(textBox1);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(textBox10);
            groupBox1.Controls.Add(label14);
            groupBox1.Controls.Add(textBox9);
            groupBox1.Controls.Add(label10);
            groupBox1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            groupBox1.Location = new Point(229, 5);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(227, 101);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = @"截面尺寸/mm(输入)";
            // 
            // numericUpDown1
            // 
            numericUpDown1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            numericUpDown1.Location = new Point(169, 29);
            numericUpDown1.Margin = new Padding(2);
            numericUpDown1.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.Size = new Size(52, 28);
            numericUpDown1.TabIndex = 2;
            numericUpDown1.TextAlign = HorizontalAlignment.Right;
            numericUpDown1.Value = new decimal(new int[] { 35, 0, 0, 0 });
            // 
            // textBox1
            // 
            textBox1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            textBox1.Location = new Point(131, 64);
            textBox1.MaxLength = 5;
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(53, 28);
            textBox1.TabIndex = 3;
            textBox1.Text = @"0";
            textBox1.TextAlign = HorizontalAlignment.Right;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label1.Location = new Point(151, 32);
            label1.Margin = new Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new Size(19, 21);
            label1.TabIndex = 51;
            label1.Text = @"a";
            // 
            // textBox10
            // 
            textBox10.Location = new Point(21, 28);
            textBox10.MaxLength = 5;
            textBox10.Name = "textBox10";
            textBox10.Size = new Size(52, 28);
            textBox10.TabIndex = 0;
            textBox10.Text = @"400";
            textBox10.TextAlign = HorizontalAlignment.Right;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label14.Location = new Point(3, 31);
            label14.Margin = new Padding(2, 0, 2, 0);
            label14.Name = "label14";
            label14.Size = new Size(20, 21);
            label14.TabIndex = 15;
            label14.Text = @"b";
            // 
            // textBox9
            // 
            textBox9.Location = new Point(95, 28);
            textBox9.MaxLength = 5;
            textBox9.Name = "textBox9";
            textBox9.Size = new Size(52, 28);
            textBox9.TabIndex = 1;
            textBox9.Text = @"400";
            textBox9.TextAlign = HorizontalAlignment.Right;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label10.Location = new Point(77, 31);
            label10.Margin = new Padding(2, 0, 2, 0);
            label10.Name = "label10";
            label10.Size = new Size(20, 21);
            label10.TabIndex = 12;
            label10.Text = @"h";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label3.Location = new Point(3, 74);
            label3.Margin = new Padding(2, 0, 2, 0);
            label3.Name = "label3";
            label3.Size = new Size(20, 21);
            label3.TabIndex = 53;
            label3.Text = @"d";
            // 
            // button1
            // 
            button1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            button1.Location = new Point(710, 199);
            button1.Name = "button1";
            button1.Size = new Size(92, 34);
            button1.TabIndex = 11;
            button1.Text = @"计算";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(comboBox8);
            groupBox2.Controls.Add(label30);
            groupBox2.Controls.Add(comboBox1);
            groupBox2.Controls.Add(label5);
            groupBox2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            groupBox2.Location = new Point(602, 5);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(141, 107);
            groupBox2.TabIndex = 3;
            groupBox2.TabStop = false;
            groupBox2.Text = @"强度/MPa(输入)";
            // 
            // comboBox8
            // 
            comboBox8.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox8.FormattingEnabled = true;
            comboBox8.Items.AddRange(new object[] { "235", "300", "335", "400", "500" });
            comboBox8.Location = new Point(60, 66);
            comboBox8.Name = "comboBox8";
            comboBox8.Size = new Size(59, 29);
            comboBox8.TabIndex = 1;
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Location = new Point(3, 69);
            label30.Margin = new Padding(2, 0, 2, 0);
            label30.Name = "label30";
            label30.Size = new Size(42, 21);
            label30.TabIndex = 41;
            label30.Text = @"箍筋";
            // 
            // comboBox1
            // 
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.FormattingEnabled = true;
            comboBox1.Items.AddRange(new object[]
                { "C15", "C16", "C17", "C18", "C19", "C20", "C21", "C22", "C23", "C24", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60", "C65", "C70", "C75", "C80" });
            comboBox1.Location = new Point(60, 28);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(59, 29);
            comboBox1.TabIndex = 0;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(3, 30);
            label5.Margin = new Padding(2, 0, 2, 0);
            label5.Name = "label5";
            label5.Size = new Size(58, 21);
            label5.TabIndex = 2;
            label5.Text = @"混凝土";
            // 
            // pictureBox1
            // 
            pictureBox1.Location = new Point(18, 93);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(200, 200);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 56;
            pictureBox1.TabStop = false;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label18.Location = new Point(8, 28);
            label18.Name = "label18";
            label18.Size = new Size(74, 21);
            label18.TabIndex = 64;
            label18.Text = @"构件名：";
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(textBox3);
            groupBox4.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            groupBox4.Location = new Point(225, 230);
            groupBox4.Margin = new Padding(2);
            groupBox4.Name = "groupBox4";
            groupBox4.Padding = new Padding(2);
            groupBox4.Size = new Size(686, 88);
            groupBox4.TabIndex = 59;
            groupBox4.TabStop = false;
            groupBox4.Text = @"输出结果";
            // 
            // textBox3
            // 
            textBox3.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            textBox3.Location = new Point(18, 25);
            textBox3.Margin = new Padding(2);
            textBox3.Multiline = true;
            textBox3.Name = "textBox3";
            textBox3.ReadOnly = true;
            textBox3.Size = new Size(649, 53);
            textBox3.TabIndex = 13;
            textBox3.Text = @"等待计算";
            // 
            // textBox4
            // 
            textBox4.Location = new Point(88, 29);
            textBox4.MaxLength = 12;
            textBox4.Name = "textBox4";
            textBox4.Size = new Size(130, 23);
            textBox4.TabIndex = 0;
            // 
            // textBox6
            // 
            textBox6.BackColor = SystemColors.ControlLight;
            textBox6.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            textBox6.Location = new Point(18, 329);
            textBox6.MaxLength = 99999;
            textBox6.Multiline = true;
            textBox6.Name = "textBox6";
            textBox6.ReadOnly = true;
            textBox6.ScrollBars = ScrollBars.Vertical;
            textBox6.Size = new Size(799, 250);
            textBox6.TabIndex = 61;
            // 
            // button2
            // 
            button2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            button2.Location = new Point(819, 199);
            button2.Name = "button2";
            button2.Size = new Size(92, 34);
            button2.TabIndex = 12;
            button2.Text = @"打开简报";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(radioButton2);
            groupBox7.Controls.Add(radioButton1);
            groupBox7.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            groupBox7.Location = new Point(462, 156);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new Size(162, 69);
            groupBox7.TabIndex = 10;
            groupBox7.TabStop = false;
            groupBox7.Text = @"钢丝绳箍筋形式";
            // 
            // radioButton2
            // 
            radioButton2.AutoSize = true;
            radioButton2.Location = new Point(89, 29);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new Size(60, 25);
            radioButton2.TabIndex = 1;
            radioButton2.TabStop = true;
            radioButton2.Text = @"其他";
            radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            radioButton1.AutoSize = true;
            radioButton1.Location = new Point(17, 29);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new Size(60, 25);
            radioButton1.TabIndex = 0;
            radioButton1.TabStop = true;
            radioButton1.Text = @"封闭";
            radioButton1.UseVisualStyleBackColor = true;
            // 
            // comboBox5
            // 
            comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox5.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            comboBox5.FormattingEnabled = true;
            comboBox5.Items.AddRange(new object[] { "1560", "1650", "1770" });
            comboBox5.Location = new Point(119, 29);
            comboBox5.Name = "comboBox5";
            comboBox5.Size = new Size(71, 29);
            comboBox5.TabIndex = 0;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label22.Location = new Point(3, 31);
            label22.Margin = new Padding(2, 0, 2, 0);
            label22.Name = "label22";
            label22.Size = new Size(109, 21);
            label22.TabIndex = 45;
            label22.Text = @"强度frw/MPa";
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            checkBox1.Location = new Point(605, 120);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new Size(109, 25);
            checkBox1.TabIndex = 6;
            checkBox1.Text = @"集中力为主";
            checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            checkBox3.AutoSize = true;
            checkBox3.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            checkBox3.Location = new Point(768, 81);
            checkBox3.Name = "checkBox3";
            checkBox3.Size = new Size(157, 25);
            checkBox3.TabIndex = 5;
            checkBox3.Text = @"框架梁或悬挑构件";
            checkBox3.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(textBox2);
            groupBox3.Controls.Add(label4);
            groupBox3.Controls.Add(comboBox3);
            groupBox3.Controls.Add(comboBox5);
            groupBox3.Controls.Add(label3);
            groupBox3.Controls.Add(label22);
            groupBox3.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            groupBox3.Location = new Point(229, 111);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(227, 114);
            groupBox3.TabIndex = 9;
            groupBox3.TabStop = false;
            groupBox3.Text = @"钢丝绳/Mpa，mm(输入)";
            // 
            // textBox2
            // 
            textBox2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            textBox2.Location = new Point(167, 71);
            textBox2.MaxLength = 5;
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(53, 28);
            textBox2.TabIndex = 2;
            textBox2.Text = @"0";
            textBox2.TextAlign = HorizontalAlignment.Right;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label4.Location = new Point(79, 74);
            label4.Margin = new Padding(2, 0, 2, 0);
            label4.Name = "label4";
            label4.Size = new Size(90, 21);
            label4.TabIndex = 54;
            label4.Text = @"布置高度hr";
            // 
            // comboBox3
            // 
            comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox3.FormattingEnabled = true;
            comboBox3.Items.AddRange(new object[] { "3.0", "4.5", "5.0", "5.5", "6.0", "7.0" });
            comboBox3.Location = new Point(23, 72);
            comboBox3.Name = "comboBox3";
            comboBox3.Size = new Size(50, 29);
            comboBox3.TabIndex = 1;
            // 
            // CALLAREL1103
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(957, 572);
            Controls.Add(groupBox3);
            Controls.Add(checkBox3);
            Controls.Add(groupBox2);
            Controls.Add(groupBox6);
            Controls.Add(textBox7);
            Controls.Add(groupBox5);
            Controls.Add(groupBox1);
            Controls.Add(button1);
            Controls.Add(pictureBox1);
            Controls.Add(label18);
            Controls.Add(textBox4);
            Controls.Add(textBox6);
            Controls.Add(button2);
            Controls.Add(groupBox4);
            Controls.Add(checkBox1);
            Controls.Add(label16);
            Controls.Add(groupBox7);
            Name = "CALLAREL1103";
            StartPosition = FormStartPosition.CenterParent;
            Text = @"Form";
            Load += Form3_Load;
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            ((ISupportInitialize)numericUpDown3).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize)numericUpDown1).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
