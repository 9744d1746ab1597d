/*
 * Collects the inputs for a beam's shear strengthening with a mortar-bonded bar mesh: section
 * size, stirrups, concrete, mesh and mortar grades, and load options. On load it restores the
 * previous inputs from a per-KEYID text file and wires shared handlers. Key filters restrict what
 * can be typed, leaving b or h redraws the section image through SCSFIG.SFIG13, and any input
 * change resets the result boxes. The calculate button validates the inputs and runs either
 * Rallaren0.ERRDEALW or Scsbv802.SCSBV802. It then writes the inputs back to the same file in the
 * order the loader reads them, and shows the image, the text report and the catalogue file that
 * result.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RalreLor
{
    public partial class CALLAREL802 : Form
    {
        public CALLAREL802()
        {
            InitializeComponent();
        }

        private void CALLAREL802_Load(object sender, EventArgs e)
        {
            MaximizeBox = false;
            // Function2.numupdown lists 11 control names shared by several forms. Controls.Find
            // searches nested containers, and indexing [0] throws when a name is not on this form,
            // so the empty catch simply skips those names.
            for (int i = 0; i < 11; i++)
            {
                try
                {
                    var obj = (NumericUpDown)Controls.Find(Function2.numupdown[i], true)[0];
                    obj.Enter += Function2.SelectAll;
                }
                catch (Exception)
                {
                }
            }


            // The size is set in code rather than taken from the designer, then enlarged for
            // display scaling. At 1.5 the 950×365 base becomes 1450×525; at 1.25 it becomes
            // 1210×435. Other scalings keep the base size.
            Size = new Size(950, 365);
            if (Function2.GetWinScaling() == 1.5)
            {
                Size = new Size(Size.Width + 500, Size.Height + 160);
            }
            else if (Function2.GetWinScaling() == 1.25)
            {
                Size = new Size(Size.Width + 260, Size.Height + 70);
            }
            Text = StaticParameter.formtitle;
            // Reset every time the form opens, before any calculation runs.
            StaticParameter.KFAIL = 0;
            string s = "";
            int KEYID = StaticParameter.KEYID;
            // Captured by the local functions below: they hold the b and h text as it was on the
            // last Enter or as loaded from file, so Leave can tell whether the section changed.
            string stringIB = "", stringIH = "";        //Leave事件处理用；


            // The width b, height h, a, mortar thickness and both up-down boxes accept integer
            // keystrokes only; the shear value in textBox8 accepts a float.
            textBox10.KeyPress += Function2.Textbox_KeyPressInt;  //Int
            textBox7.KeyPress += Function2.Textbox_KeyPressInt;
            textBox9.KeyPress += Function2.Textbox_KeyPressInt; 
            textBox1.KeyPress += Function2.Textbox_KeyPressInt;
            numericUpDown3.KeyPress += Function2.Textbox_KeyPressInt;
            numericUpDown1.KeyPress += Function2.Textbox_KeyPressInt;


            textBox8.KeyPress += Function2.Textbox_KeyPressFloat;  //float

            ////ct文件名的字母检测
            textBox4.KeyPress += Function2.Textbox_KeyPressFileName;
            // textBox4 holds the member name that button1_Click turns into the catalogue file name
            // through Rallaren0.FMNMGA.
            textBox4.Leave += Function2.FileNameTextBox_KeyLeave;


            //输入变动让图跟着动的事件
            textBox1.Leave += FormTextBox_KeyLeave;
            textBox2.Leave += FormTextBox_KeyLeave;
            textBox5.Leave += FormTextBox_KeyLeave;
            textBox9.Leave += FormTextBox_KeyLeave;
            textBox10.Leave += FormTextBox_KeyLeave;
            textBox7.Leave += FormTextBox_KeyLeave;
            textBox8.Leave += FormTextBox_KeyLeave;


            //影响图像的输入
            void FormTextBox_KeyLeave1(object sender, EventArgs e)
            {
                // Snapshot taken on Enter so that leaving the box without changing b or h skips
                // the image redraw.
                stringIH = textBox9.Text;
                stringIB = textBox10.Text;

            }
            textBox9.Enter += FormTextBox_KeyLeave1;
            textBox10.Enter += FormTextBox_KeyLeave1;
            // Replacing empty text with "0" lets the int.Parse calls here and in button1_Click
            // succeed. The shear box is normalised through Function2.Dot2 on every Leave. The
            // redraw passes b, h, h, b to SFIG13, then reads bar1.jpg.
            void FormTextBox_KeyLeave(object sender, EventArgs e)
            {
                var t = (TextBox)sender;
                if (t.Text == "")
                {
                    t.Text = "0";
                }
                textBox8.Text = Function2.Dot2(textBox8.Text);
                if ((stringIB != textBox10.Text || stringIH != textBox9.Text))     //用于TextBox检测
                {
                    pictureBox1.Image = null;
                    SCSFIG.SFIG13(KEYID, 4, int.Parse(textBox10.Text), int.Parse(textBox9.Text), int.Parse(textBox9.Text), int.Parse(textBox10.Text));
                    Image im = Image.FromFile("bar1.jpg");
                    // Copying into a new Bitmap and disposing the loaded image releases bar1.jpg,
                    // so the next redraw can replace it.
                    Image imcp = new Bitmap(im);
                    pictureBox1.Image = imcp;
                    im.Dispose();
                }
            }

            //这些需要更新结果框架
            void This_EventHandler(object sender, EventArgs e)
            {
                textBox3.Text = "等待计算";
                textBox6.Text = "";
            }
            textBox1.TextChanged += This_EventHandler;
            textBox9.TextChanged += This_EventHandler;
            textBox2.TextChanged += This_EventHandler;
            textBox5.TextChanged += This_EventHandler;
            textBox7.TextChanged += This_EventHandler;
            textBox8.TextChanged += This_EventHandler;
            textBox10.TextChanged += This_EventHandler;
            comboBox1.SelectedIndexChanged += This_EventHandler;
            comboBox2.SelectedIndexChanged += This_EventHandler;
            comboBox3.SelectedIndexChanged += This_EventHandler;
            comboBox4.SelectedIndexChanged += This_EventHandler;
            comboBox5.SelectedIndexChanged += This_EventHandler;
            comboBox6.SelectedIndexChanged += This_EventHandler;
            comboBox8.SelectedIndexChanged += This_EventHandler;
            comboBox9.SelectedIndexChanged += This_EventHandler;
            numericUpDown1.ValueChanged += This_EventHandler;
            numericUpDown3.ValueChanged += This_EventHandler;
            checkBox1.CheckedChanged += This_EventHandler;
            checkBox2.CheckedChanged += This_EventHandler;
            checkBox4.CheckedChanged += This_EventHandler;
            numericUpDown3.Leave += Function2.numericUpDown_KeyLeave;
            numericUpDown1.Leave += Function2.numericUpDown_KeyLeave;



            // The file name ends with a space, then the KEYID, then .txt, in the
            // StaticParameter.PATHL folder. A missing or empty file falls to the defaults. There,
            // comboBox4 index 2 selects the third building class, and every other list starts at
            // its first item.
            string tt = StaticParameter.PATHL + "CALLAREL " + StaticParameter.KEYID.ToString() + ".txt";
            if (File.Exists(tt) && File.ReadAllText(tt).Length > 0)
            {
                s = File.ReadAllText(tt);
            }
            else      //初始化赋值
            {
                comboBox1.SelectedIndex = 0;
                comboBox2.SelectedIndex = 0;
                comboBox3.SelectedIndex = 0;
                comboBox4.SelectedIndex = 2;
                comboBox5.SelectedIndex = 0;
                comboBox6.SelectedIndex = 0;
                comboBox8.SelectedIndex = 0;
                comboBox9.SelectedIndex = 0;
            }

            //以下是从CT文件里获取信息 
            if (s.Length > 0)
            {

                // Fields follow the order written in button1_Click: N1, N0, FFA, NE, NC, N3, N2,
                // N4, FEA, N5, NB, FG, SA, ND, KC, GASW, GAcrl, NF, N9, KIJ. They are padded to a
                // fixed width, hence Trim. The trailing comma and the note line end up in elements
                // past index 19, which are not read.
                string[] sp = s.Split(',');

                //提取数据的tt用了

                stringIB = sp[0].Trim();          //StringIB
                stringIH = sp[1].Trim();          //StringIH
                var tt0 = sp[2].Trim();
                var tt1 = sp[3].Trim();          //GFTB
                var tt2 = sp[4].Trim();
                var tt3 = sp[5].Trim();
                var tt4 = sp[6].Trim();
                var tt5 = sp[7].Trim();
                var tt6 = sp[8].Trim();
                var tt7 = sp[9].Trim();
                var tt8 = sp[10].Trim();
                var tt9 = sp[11].Trim();
                var tt10 = sp[12].Trim();
                var tt11 = sp[13].Trim();
                var tt12 = sp[14].Trim();          //KC
                var tt13 = sp[15].Trim();          //GASW
                var tt14 = sp[16].Trim();          //GAcrl
                var tt15 = sp[17].Trim();             //IndLayer
                var tt16 = sp[18].Trim();
                var tt17 = sp[19].Trim();


                ////以下是将CT文件读出任文本框及下拉框
                textBox1.Text = tt0;
                textBox2.Text = tt16;
                textBox10.Text = stringIB;
                textBox9.Text = stringIH;
                textBox5.Text = tt9;
                textBox7.Text = tt11;
                textBox8.Text = tt17;
                // The file stores the numeric concrete code from Rallaren0.GTCOMBCD, so it goes
                // through Function2.GTCOMBC1 to get the item to select.
                var ass = Function2.GTCOMBC1(tt2);
                comboBox1.SelectedItem = ass;          //GTCOMBC1一个函数取了下拉框对应的数字
                comboBox2.Text = tt7;                  //箍筋间距
                // The file holds the number from Function2.GTCOMBMO; prefixing "M" forms the item
                // text to select.
                comboBox3.SelectedItem = "M" + tt10;    //砂浆强度
                int i15 = int.Parse(tt15);          //IndLayer
                // NF is saved 1-based, so a stored 3 selects index 2, the third class.
                comboBox4.SelectedIndex = i15 - 1;          //IndLayer  等级
                comboBox5.SelectedItem = tt4;
                comboBox6.SelectedItem = tt5;
                comboBox8.SelectedItem = tt3;                    //箍筋强度
                // The diameter lists have no "7" item, so a stored "7" selects "6.5"; the same
                // applies to comboBox9 below.
                if (tt5 == "7")
                {//平常缩写的称呼
                    comboBox6.SelectedItem = "6.5";
                }
                comboBox9.SelectedItem = tt6;
                if (tt6 == "7")
                {
                    comboBox9.SelectedItem = "6.5";
                }
                // Assigning a Value outside the control's range throws, so the stored counts must
                // stay within 0..99 here and 0..999 for numericUpDown1.
                numericUpDown3.Value = int.Parse(tt8);
                numericUpDown1.Value = int.Parse(tt1);           //GFTB
                // Flags are stored as 1 or 0; any value other than 1 leaves the box unchecked.
                int iing = int.Parse(tt13);            //GASW
                if (iing == 1)                    //GASW
                {
                    checkBox2.Checked = true;
                }
                else
                {
                    checkBox2.Checked = false;
                }
                int iind = int.Parse(tt14);            //GAcrl
                if (iind == 1)
                {
                    checkBox4.Checked = true;
                }
                else
                {
                    checkBox4.Checked = false;
                }
                int iinc = int.Parse(tt12);            //KC
                if (iinc == 1)
                {
                    checkBox1.Checked = true;
                }
                else
                {
                    checkBox1.Checked = false;
                }
            }
        }


        // 计算按钮
        private void button1_Click(object sender, EventArgs e)
        {
            int KEYID = StaticParameter.KEYID;
            int IT;
            // IT counts blocking errors; any value above zero sends the run to the error path
            // instead of the calculation. Some checks below only show a message and leave IT
            // alone: zero shear, the steel grade against concrete grade, and zero stirrup legs.
            IT = 0;
            int YY = StaticParameter.KTRY;
            string finalreportname1, NMGA;
            string FFF; int SA;
            string FH, FE;
            int KC, FFA, FEA, FG, GASW, GAcrl;
            int NF, NE, ND, NC, NB, N9, N5, N4, N3, N2, N0, N1;

            finalreportname1 = textBox4.Text;
            // NMGA is kept in StaticParameter for other code and also names the catalogue file
            // copied from temp9.tex at the end.
            NMGA = Rallaren0.FMNMGA(KEYID, 1, finalreportname1);
            StaticParameter.NMGA = NMGA;
            StaticParameter.LABCtext = comboBox4.SelectedItem.ToString();
            // float.Parse throws on text it cannot read; the Leave handler normalises this box
            // through Dot2 beforehand.
            float KIJ = float.Parse(textBox8.Text);    //输入剪力设计值
            if (KIJ < 0.001)
            {
                MessageBox.Show("输入的剪力设计值应大于零！", "严重错误!");
            }
            NE = int.Parse(numericUpDown1.Value.ToString());     //GFTB
            N1 = int.Parse(textBox10.Text);    //为加固后截面的 宽度 b 值！


            if (N1 < 50)
            {
                MessageBox.Show("输入的 b 不能小于允许值 50 mm！", "错误！");
                IT = IT + 1;
            }

            N0 = int.Parse(textBox9.Text);    //为加固后截面高度 h 值！


            if (N0 < 50)
            {
                MessageBox.Show("输入的 h 不能小于允许值 50 mm！", "错误！");
                IT = IT + 1;

            }


            FFA = int.Parse(textBox1.Text);    // 钢套筋的  ag 值！
            // When StaticParameter.KTRY is 1, only three b×h pairs are allowed: 250×500, 250×750
            // and 300×750. For example, 300×500 shows the message and sets IT.
            if (YY == 1)
            {
                if (N1 == 250 && N0 == 500) { }
                else
                {
                    if (N1 == 250 && N0 == 750) { }
                    else
                    {
                        if (N1 == 300 && N0 == 750) { }
                        else
                        {
                            MessageBox.Show("截面尺寸超出学习版的范围！", "错误！");
                            IT = 1;
                        }
                    }
                }
            }


            FG = int.Parse(textBox5.Text);    //为加固后的钢筯网眼件 s 值！
            // A zero mesh spacing is blocked.
            if (FG == 0)
            {
                MessageBox.Show("网筋间距离不能是 0！", "错误！");
                IT = IT + 1;

            }

            FH = comboBox1.SelectedItem.ToString();
            NC = Rallaren0.GTCOMBCD(FH);     //为    原  混凝土强度代号值！

            N3 = int.Parse(comboBox8.SelectedItem.ToString());



            if (NC <= 24 && N3 > 360)
            {
                MessageBox.Show("HRB400及以上钢筋不应用于混凝土强度等级低于C25 ！", "错误！");
            }

            // The mortar code comes from the 1-based position of the selected grade, not from its
            // text.
            SA = Function2.GTCOMBMO(comboBox3.SelectedIndex + 1);

            N2 = int.Parse(comboBox5.SelectedItem.ToString());

            if (checkBox2.Checked)
            {
                GASW = 1;
            }
            else
            {
                GASW = 0;
            }


            if (checkBox4.Checked)
            {
                GAcrl = 1;

            }
            else
            {
                GAcrl = 0;
            }


            // The span-ratio option is only valid together with seismic design. IT is set to 1
            // rather than incremented here, which still blocks the calculation.
            if (GASW == 0 && GAcrl > 0)
            {
                MessageBox.Show("跨高比选项只对抗震设计起作用！", "提示！");
                IT = 1;
            }

            //原建造类型号！
            NF = comboBox4.SelectedIndex + 1;
            // NF is the 1-based building class; classes 1 and 2 require seismic design.
            if (GASW == 0 && NF < 3)
            {
                MessageBox.Show("A或B类建筑只能用于抗震设计！", "错误！");
                IT = 1;
            }

            if (NF < 3 && NC > 60)
            {
                MessageBox.Show("A或B类建筑原混凝土立方抗压强度不得大于 C60 ！", "错误！");
                IT = 1;
            }


            FE = comboBox6.SelectedItem.ToString();
            N4 = Bgpdlgr.GTCOMBGD(FE);

            FEA = Bgpdlgr.GTCOMBGD(comboBox9.SelectedItem.ToString());     //GFTC


            N5 = int.Parse(comboBox2.Text);


            if (checkBox1.Checked)
            {
                KC = 1;
            }
            else
            {
                KC = 0;
            }



            N9 = int.Parse(textBox2.Text);      //暂变量
            NB = int.Parse(numericUpDown3.Value.ToString());      //允许腹筋的肢数为自然数 1、2、... 与腹筋的肢数一致！

            // Zero stirrup legs only triggers a reminder, and only for non-seismic design; it does
            // not block.
            if (NB == 0)
            {
                if (GASW == 0)
                {
                    MessageBox.Show("箍筋肢数确实是 0 （无箍筋）吗？", "提醒！");
                }
            }

            ND = int.Parse(textBox7.Text);

            if (ND < 20)
            {
                MessageBox.Show("砂浆厚度t不小于20mm！", "错误！");
                IT = 1;
            }


            // The section figure is redrawn before the branch, so it updates even when the inputs
            // were rejected.
            pictureBox1.Image = null;
            SCSFIG.SFIG13(KEYID, 4, N1, N0, N0, N1);

            if (IT > 0)
            {
                Rallaren0.ERRDEALW(KEYID);
                textBox3.Text = StaticParameter.IDF_STRING1;
            }
            else
            {
                // The result text is read back from StaticParameter.TXT after the call.
                Scsbv802.SCSBV802(finalreportname1, N1, N0, FFA, NE, NC, N3, N2, N4, FEA, N5, NB, FG, SA, ND, KC, GASW, GAcrl, NF, N9, KIJ);
                FFF = StaticParameter.TXT;
                textBox3.Text = FFF;


            }

            // The inputs are saved whether or not the run was valid, so the next load restores
            // exactly what was entered. Each field is padded to width 6; KIJ uses width 9 with two
            // decimals, so 123.4 is written as "   123.40". The order must match the sp indexes in
            // CALLAREL802_Load.
            string s = "CALLAREL " + StaticParameter.KEYID.ToString() + ".txt";
            FileStream fs = new FileStream(StaticParameter.PATHL + s, FileMode.Create, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs);
 
            sw.WriteLine("{0,6},{1,6},{2,6},{3,6},{4,6},{5,6},{6,6},{7,6},{8,6},{9,6},{10,6},{11,6},{12,6},{13,6},{14,6},{15,6},{16,6},{17,6},{18,6},{19,9:F2},", N1, N0, FFA, NE, NC, N3, N2, N4, FEA, N5, NB, FG, SA, ND, KC, GASW, GAcrl, NF, N9, KIJ);
            // A note line follows the data; the loader splits the whole text on commas, so this
            // line only lands in the unread trailing elements.
            sw.WriteLine(" 这是SCS-BMV屏幕交互输入形成的输入数据文件");
            sw.Close();


            //显示HPF平面问题的ＦＥ网格　
            Image img1 = Image.FromFile("bar1.jpg");
            Image copyimg1 = new Bitmap(img1);
            pictureBox1.Image = copyimg1;
            img1.Dispose();


            // The report text in text8.tex fills textBox6 and is also copied, overwriting, into
            // the output folder under a fixed name.
            FileStream fs1 = new FileStream("text8.tex", FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fs1);
            String sFile;
            sFile = sr.ReadToEnd();
            File.Copy("text8.tex", StaticParameter.PATHL + "HPFL梁斜截面加固.OUT", true);       //HPF输出
            textBox6.Text = sFile;
            fs1.Close();


            //显示位移图
            pictureBox1.Image = copyimg1;
            img1.Dispose();


            ////写书目文件
            if (File.Exists(StaticParameter.PATHL + NMGA) == true)
            {
                if (MessageBox.Show("这个名的文件已存在！是否覆盖它？", "请选择！", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    File.Copy("temp9.tex", StaticParameter.PATHL + NMGA, true);
                }
                else
                {
                    //什么都不干
                }

            }
            else
            {
                File.Copy("temp9.tex", StaticParameter.PATHL + NMGA, true);       //抗力书目
            }
        }

        /// <summary>简报折叠展开按钮
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void button2_Click(object sender, EventArgs e)
        {
            // The button's own text holds the toggle state. The scaling is cast to int before
            // multiplying, so at 1.0, 1.25 or 1.5 the height changes by 320, and at 2.0 by 590.
            // Collapsing subtracts the same amount, so the height returns to where it was while
            // the scaling is unchanged.
            if (button2.Text == "打开简报")
            {


                Size = new Size(Size.Width, Size.Height + (int)Function2.GetWinScaling() * 270 + 50);
                button2.Text = "关闭简报";
            }
            else if (button2.Text == "关闭简报")
            {
                Size = new Size(Size.Width, Size.Height - (int)Function2.GetWinScaling() * 270 - 50);
                button2.Text = "打开简报";
            }
        }
    }
}
