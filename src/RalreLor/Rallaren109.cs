/*
 * Runs the form's start-up. It attaches key filters and focus handlers to the inputs, then fills
 * them from record "0" of the per-KEYID history file, or from defaults when there is no history.
 * Two locals, last_string_IB and last_string_H00, are captured by the lambdas. Enter stores b and
 * h00, and Leave redraws the section picture only if either value has changed since then. Any edit
 * to any input clears the result boxes and disables the Word button, so a new calculation is
 * needed before export. The picture is read back from bar1.jpg right after
 * CALLAREL.Rallaren109.FIG109 is called.
 */
using System;
using System.Collections;
using System.IO;
using System.IO.Pipes;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using Tommy;

namespace RalreLor
{
    public partial class RALLAREN109 : Form
    {

        /// <summary>
        /// These controls are declared here rather than with the others, but InitializeComponent
        /// still creates them, adds their items and places them.
        /// </summary>
        public ComboBox comboBox6;
        public ComboBox comboBox3;
        public ComboBox comboBox1;

        public PictureBox pictureBox1;

        /// <summary>
        /// Only builds the controls. All event wiring and restored inputs come later, in
        /// RALLAREN109_Load.
        /// </summary>
        public RALLAREN109()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the user edits anything. Every handler that keeps the picture and the
        /// result boxes in step is attached here, and the saved inputs are loaded last.
        /// </summary>
        private void RALLAREN109_Load(object sender, EventArgs e)
        {
            // Maximize is turned off because the form's size is set explicitly below and changed
            // again by button2_Click.
            this.MaximizeBox = false;
            //设置所有数字框的限制
            for (int i = 0; i < 11; i++)
            {
                // Any name in Function2.numupdown with no matching control on this form makes the
                // [0] index throw, and the empty catch skips it. Only the boxes that exist get the
                // select-all-on-enter handler.
                try
                {
                    // Find searches nested containers (second argument true), so boxes inside the
                    // panel and group boxes are found.
                    NumericUpDown temp = (NumericUpDown)this.Controls.Find(Function2.numupdown[i], true)[0];
                    temp.Enter += Function2.SelectAll;
                }
                catch (Exception)
                {
                }
            }
            // The base size is 715x335. At exactly 1.5 scaling it becomes 1215x495, and at exactly
            // 1.25 it becomes 965x405. Any other scaling keeps the base size, because the
            // comparisons are exact.
            this.Size = new System.Drawing.Size(715, 335);
            if (Function2.GetWinScaling() == 1.5)
            {
                this.Size = new System.Drawing.Size(this.Size.Width + 500, this.Size.Height + 160);
            }
            else if (Function2.GetWinScaling() == 1.25)
            {
                this.Size = new System.Drawing.Size(this.Size.Width + 250, this.Size.Height + 70);
            }
            int keyID = StaticParameter.KEYID;
            this.Text = StaticParameter.formtitle;
            StaticParameter.KFAIL = 0;
            // These hold b and h00 as they were when textBox4 or textBox5 last gained focus. The
            // Leave handlers compare against them to avoid redrawing when nothing changed.
            string last_string_IB = "";
            string last_string_H00 = "";
            // History file per KEYID, e.g. KEYID 5 gives PATHL + "RALLAREN 5.toml". button1_Click
            // builds the same path, so both must stay in step.
            string lastinput_filename = StaticParameter.PATHL + "RALLAREN " + StaticParameter.KEYID.ToString() + ".toml";// 用于保存上次输入的名称
            //限制构件名称框可输入的字符
            textBox1.KeyPress += Function2.Textbox_KeyPressFileName;
            //限制构件名称框离开后的操作
            textBox1.Leave += Function2.FileNameTextBox_KeyLeave;
            //限制所有尺寸输入框
            textBox4.KeyPress += Function2.Textbox_KeyPressInt;
            // Spacing and leg count are parsed with int.Parse in button1_Click, so they get the
            // same key filter as b.
            textBox6.KeyPress += Function2.Textbox_KeyPressInt;
            numericUpDown3.KeyPress += Function2.Textbox_KeyPressInt;
            // h00 is parsed with float.Parse, so it gets the float key filter while the other
            // sizes get the int one.
            textBox5.KeyPress += Function2.Textbox_KeyPressFloat;
            //控件离开鼠标焦点后的输入操作
            textBox4.Leave += (s, arg) =>
            {
                // An empty box becomes "0" so the int.Parse below does not throw. h00 is also
                // passed through Dot1 here, because leaving b can be the only chance to reformat
                // it.
                if (textBox4.Text == "") { textBox4.Text = "0"; }
                textBox5.Text = Function2.Dot1(textBox5.Text);
                // Redraws only when b or h00 differs from the value stored on Enter. For example,
                // tabbing through b without typing leaves the picture untouched.
                if (last_string_IB != textBox4.Text || last_string_H00 != textBox5.Text)
                {
                    // 释放图像资源
                    this.pictureBox1.Image = null;
                    // 创建并显示图像
                    CALLAREL.Rallaren109.FIG109(4, int.Parse(this.textBox4.Text), float.Parse(this.textBox5.Text));
                    // The image is copied into a new Bitmap and the original is disposed.
                    // Image.FromFile keeps the file locked until disposal, so this frees bar1.jpg
                    // to be replaced by the next FIG109 call.
                    System.Drawing.Image image = System.Drawing.Image.FromFile("bar1.jpg");
                    System.Drawing.Image newimage = new System.Drawing.Bitmap(image);
                    this.pictureBox1.Image = newimage;
                    image.Dispose();
                }
            };
            textBox5.Leave += (s, arg) =>
            {
                // The same steps as leaving b, but for h00. "0" goes through Dot1 like any other
                // value.
                if (textBox5.Text == "") { textBox5.Text = "0"; }
                textBox5.Text = Function2.Dot1(textBox5.Text);
                if (last_string_IB != textBox4.Text || last_string_H00 != textBox5.Text)
                {
                    // 释放图像资源
                    this.pictureBox1.Image = null;
                    // 创建并显示图像
                    CALLAREL.Rallaren109.FIG109(4, int.Parse(this.textBox4.Text), float.Parse(this.textBox5.Text));
                    System.Drawing.Image image = System.Drawing.Image.FromFile("bar1.jpg");
                    System.Drawing.Image newimage = new System.Drawing.Bitmap(image);
                    this.pictureBox1.Image = newimage;
                    image.Dispose();
                }
            };
            textBox6.Leave += (s, arg) =>
            {
                // Spacing does not affect the picture, but the check still uses b and h00.
                // textBox6 has no Enter handler, so it compares against whatever was stored when b
                // or h00 last gained focus.
                if (textBox6.Text == "") { textBox6.Text = "0"; }
                textBox5.Text = Function2.Dot1(textBox5.Text);
                if (last_string_IB != textBox4.Text || last_string_H00 != textBox5.Text)
                {
                    // 释放图像资源
                    this.pictureBox1.Image = null;
                    // 创建并显示图像
                    CALLAREL.Rallaren109.FIG109(4, int.Parse(this.textBox4.Text), float.Parse(this.textBox5.Text));
                    System.Drawing.Image image = System.Drawing.Image.FromFile("bar1.jpg");
                    System.Drawing.Image newimage = new System.Drawing.Bitmap(image);
                    this.pictureBox1.Image = newimage;
                    image.Dispose();
                }
            };
            // Both values are stored on entering either box, so leaving one box can still detect a
            // change made earlier in the other.
            textBox4.Enter += (s, arg) =>
            {
                last_string_IB = textBox4.Text;
                last_string_H00 = textBox5.Text;
            };
            textBox5.Enter += (s, arg) =>
            {
                last_string_IB = textBox4.Text;
                last_string_H00 = textBox5.Text;
            };
            // The leg count is a NumericUpDown, so it gets the numeric-box leave handler instead
            // of the text-box ones above.
            numericUpDown3.Leave += Function2.numericUpDown_KeyLeave;

            //控件文本改变后的输入操作
            textBox4.TextChanged += (s, arg) =>
            {
                //清除结果和图片
                this.textBox2.Text = "等待计算";
                // The detail text is cleared along with the result, and export is blocked. This
                // keeps a report from an older calculation from being converted after the inputs
                // change.
                this.textBox3.Text = "";
                this.ConvertToWord.Enabled = false;
            };
            textBox5.TextChanged += (s, arg) =>
            {
                //清除结果和图片
                this.textBox2.Text = "等待计算";
                this.textBox3.Text = "";
                this.ConvertToWord.Enabled = false;
            };
            textBox6.TextChanged += (s, arg) =>
            {
                //清除结果和图片
                this.textBox2.Text = "等待计算";
                this.textBox3.Text = "";
                this.ConvertToWord.Enabled = false;
            };
            // Grade, diameter, strength and leg-count changes clear the results in the same way as
            // the size boxes.
            comboBox1.SelectedIndexChanged += (s, arg) =>
            {
                this.textBox2.Text = "等待计算";
                this.textBox3.Text = "";
                this.ConvertToWord.Enabled = false;
            };
            comboBox3.SelectedIndexChanged += (s, arg) =>
            {
                this.textBox2.Text = "等待计算";
                this.textBox3.Text = "";
                this.ConvertToWord.Enabled = false;
            };
            comboBox6.SelectedIndexChanged += (s, arg) =>
            {
                this.textBox2.Text = "等待计算";
                this.textBox3.Text = "";
                this.ConvertToWord.Enabled = false;
            };
            comboBox7.SelectedIndexChanged += (s, arg) =>
            {
                this.textBox2.Text = "等待计算";
                this.textBox3.Text = "";
                this.ConvertToWord.Enabled = false;
            };
            numericUpDown3.ValueChanged += (s, arg) =>
            {
                this.textBox2.Text = "等待计算";
                this.textBox3.Text = "";
                this.ConvertToWord.Enabled = false;
            };
            // Restores one history record into the inputs. The selected index is used directly as
            // the table key, so item 2 reads table "2".
            comboBox10.SelectedIndexChanged += (s, arg) =>
            {
                //读取TOML文件的操作
                if (System.IO.File.ReadAllText(lastinput_filename).Length > 0)
                {
                    // 从TOML文件中读取已保存的构件信息
                    StreamReader reader = File.OpenText(lastinput_filename);
                    TomlTable table = Tommy.TOML.Parse(reader);
                    int j = comboBox10.SelectedIndex;
                    textBox4.Text = (string)table[$"{j}"]["IB"];
                    textBox5.Text = (string)table[$"{j}"]["H00"];
                    numericUpDown3.Value = int.Parse((string)table[$"{j}"]["JZS"]);
                    comboBox6.SelectedItem = table[$"{j}"]["IDG"].ToString();
                    // A stored diameter code of "7" has no matching item and selects "6.5". Other
                    // codes select the item with the same text, such as "8".
                    if ((string)table[$"{j}"]["IDG"] == "7") { comboBox6.SelectedItem = "6.5"; }
                    // IC0 and ICS are the grade codes written by button1_Click through
                    // Rallaren0.GTCOMBCO. GTCOMBC1 turns them back into item text for the grade
                    // lists.
                    string x = Function2.GTCOMBC1((string)table[$"{j}"]["IC0"]);
                    this.comboBox1.SelectedItem = x;
                    string y = Function2.GTCOMBC1((string)table[$"{j}"]["ICS"]);
                    this.comboBox3.SelectedItem = y;
                    comboBox7.SelectedItem = table[$"{j}"]["ISS"].ToString();
                    textBox6.Text = (string)table[$"{j}"]["JS"];
                    //清除结果和图片
                    this.textBox2.Text = "等待计算";
                    this.textBox3.Text = "";
                    this.ConvertToWord.Enabled = false;
                }
            };


            // 是否开启word键
            this.ConvertToWord.Enabled = false;

            // 隐藏读取构件历史记录
            this.comboBox10.Visible = false;

            //第一次打开软件时，可能没有输入记忆文档，使用默认值。
            if (File.Exists(lastinput_filename) && File.ReadAllText(lastinput_filename).Length > 0)
            {
                using (StreamReader reader = File.OpenText(lastinput_filename))
                {
                    TomlTable table = Tommy.TOML.Parse(reader);
                    textBox4.Text = (string)table["0"]["IB"];
                    textBox5.Text = (string)table["0"]["H00"];
                    // JZS is stored as a whole number, so int.Parse gives the NumericUpDown value.
                    // It must lie within the box's range of 0 to 999.
                    numericUpDown3.Value = int.Parse((string)table["0"]["JZS"]);
                    comboBox6.SelectedItem = table["0"]["IDG"].ToString();
                    if ((string)table["0"]["IDG"] == "7") { comboBox6.SelectedItem = "6.5"; }
                    string x = Function2.GTCOMBC1((string)table["0"]["IC0"]);
                    this.comboBox1.SelectedItem = x;
                    string y = Function2.GTCOMBC1((string)table["0"]["ICS"]);
                    this.comboBox3.SelectedItem = y;
                    comboBox7.SelectedItem = table["0"]["ISS"].ToString();
                    textBox6.Text = (string)table["0"]["JS"];
                    ArrayList rec = new ArrayList();
                    // Checks keys "0" to "9", the most the history keeps. A filename that formats
                    // as "Tommy.TomlLazy" is taken as an absent record and skipped.
                    for (int j = 0; j < 10; j++)
                    {
                        if (!(string.Equals(string.Format("{0}", table[j.ToString()]["filename"]), "Tommy.TomlLazy")))
                        {
                            rec.Add(string.Format("{0}", table[j.ToString()]["filename"]));
                        }
                    }
                    this.comboBox10.Items.Clear();
                    for (int j = 0; j < rec.Count; j++)
                    {
                        this.comboBox10.Items.Add(rec[j]);
                    }
                }
            }
            else
            {
                // With no usable history, only the list selections get defaults. The text boxes
                // keep the designer values 400, 500.0 and 100.
                this.comboBox1.SelectedItem = "C20";
                this.comboBox3.SelectedItem = "C20";
                this.comboBox7.SelectedItem = "400";
                this.comboBox6.SelectedItem = "6";
            }
        }
    }
}
