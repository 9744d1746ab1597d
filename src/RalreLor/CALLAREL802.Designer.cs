using System.Drawing;
using System.Windows.Forms;

namespace RalreLor
{
    partial class CALLAREL802 : Form
    {
        /// <summary>
        ///Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///Required method for Designer support - do not modify
        ///the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox6 = new GroupBox();
            label8 = new Label();
            comboBox3 = new ComboBox();
            textBox7 = new TextBox();
            label16 = new Label();
            textBox8 = new TextBox();
            label2 = new Label();
            comboBox4 = new ComboBox();
            checkBox2 = new CheckBox();
            groupBox5 = new GroupBox();
            comboBox2 = new ComboBox();
            comboBox6 = new ComboBox();
            numericUpDown3 = new NumericUpDown();
            label20 = new Label();
            label17 = new Label();
            label15 = new Label();
            groupBox1 = new GroupBox();
            textBox1 = new TextBox();
            label1 = new Label();
            numericUpDown1 = new NumericUpDown();
            textBox10 = new TextBox();
            label14 = new Label();
            textBox9 = new TextBox();
            label10 = new Label();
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
            textBox2 = new TextBox();
            label4 = new Label();
            label3 = new Label();
            checkBox1 = new CheckBox();
            checkBox4 = new CheckBox();
            comboBox5 = new ComboBox();
            label22 = new Label();
            groupBox3 = new GroupBox();
            textBox5 = new TextBox();
            comboBox9 = new ComboBox();
            label7 = new Label();
            label9 = new Label();
            groupBox6.SuspendLayout();
            groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown3).BeginInit();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown1).BeginInit();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            groupBox4.SuspendLayout();
            groupBox7.SuspendLayout();
            groupBox3.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(label8);
            groupBox6.Controls.Add(comboBox3);
            groupBox6.Controls.Add(textBox7);
            groupBox6.Controls.Add(label16);
            groupBox6.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            groupBox6.Location = new Point(928, 6);
            groupBox6.Margin = new Padding(4);
            groupBox6.Name = "groupBox6";
            groupBox6.Padding = new Padding(4);
            groupBox6.Size = new Size(235, 126);
            groupBox6.TabIndex = 4;
            groupBox6.TabStop = false;
            groupBox6.Text = "砂浆(输入)";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label8.Location = new Point(5, 35);
            label8.Name = "label8";
            label8.Size = new Size(104, 27);
            label8.TabIndex = 60;
            label8.Text = "强度/MPa";
            // 
            // comboBox3
            // 
            comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox3.FormattingEnabled = true;
            comboBox3.Items.AddRange(new object[] { "M30", "M35", "M40", "M45", "M50" });
            comboBox3.Location = new Point(144, 35);
            comboBox3.Margin = new Padding(4);
            comboBox3.Name = "comboBox3";
            comboBox3.Size = new Size(76, 35);
            comboBox3.TabIndex = 0;
            // 
            // textBox7
            // 
            textBox7.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            textBox7.Location = new Point(144, 80);
            textBox7.Margin = new Padding(4);
            textBox7.MaxLength = 5;
            textBox7.Name = "textBox7";
            textBox7.Size = new Size(66, 33);
            textBox7.TabIndex = 1;
            textBox7.Text = "0";
            textBox7.TextAlign = HorizontalAlignment.Right;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label16.Location = new Point(6, 84);
            label16.Name = "label16";
            label16.Size = new Size(99, 27);
            label16.TabIndex = 5;
            label16.Text = "厚度/mm";
            // 
            // textBox8
            // 
            textBox8.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            textBox8.Location = new Point(253, 32);
            textBox8.Margin = new Padding(4);
            textBox8.MaxLength = 8;
            textBox8.Name = "textBox8";
            textBox8.Size = new Size(84, 33);
            textBox8.TabIndex = 0;
            textBox8.Text = "0.00";
            textBox8.TextAlign = HorizontalAlignment.Right;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label2.Location = new Point(12, 119);
            label2.Name = "label2";
            label2.Size = new Size(155, 27);
            label2.TabIndex = 62;
            label2.Text = "T,工形翼缘高度t";
            // 
            // comboBox4
            // 
            comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox4.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            comboBox4.FormattingEnabled = true;
            comboBox4.Items.AddRange(new object[] { "A类建筑", "B类建筑", "C类建筑" });
            comboBox4.Location = new Point(225, 151);
            comboBox4.Margin = new Padding(4);
            comboBox4.Name = "comboBox4";
            comboBox4.Size = new Size(113, 35);
            comboBox4.TabIndex = 5;
            // 
            // checkBox2
            // 
            checkBox2.AutoSize = true;
            checkBox2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            checkBox2.Location = new Point(19, 153);
            checkBox2.Margin = new Padding(4);
            checkBox2.Name = "checkBox2";
            checkBox2.Size = new Size(114, 31);
            checkBox2.TabIndex = 4;
            checkBox2.Text = "抗震设计";
            checkBox2.UseVisualStyleBackColor = true;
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
            groupBox5.Location = new Point(559, 6);
            groupBox5.Margin = new Padding(4);
            groupBox5.Name = "groupBox5";
            groupBox5.Padding = new Padding(4);
            groupBox5.Size = new Size(172, 161);
            groupBox5.TabIndex = 2;
            groupBox5.TabStop = false;
            groupBox5.Text = "箍筋(输入)";
            // 
            // comboBox2
            // 
            comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox2.FormattingEnabled = true;
            comboBox2.Items.AddRange(new object[] { "100", "110", "120", "125", "130", "140", "150", "160", "170", "180", "190", "200", "250" });
            comboBox2.Location = new Point(81, 118);
            comboBox2.Margin = new Padding(4);
            comboBox2.Name = "comboBox2";
            comboBox2.Size = new Size(75, 35);
            comboBox2.TabIndex = 2;
            // 
            // comboBox6
            // 
            comboBox6.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox6.FormattingEnabled = true;
            comboBox6.Items.AddRange(new object[] { "6", "6.5", "8", "10", "12", "14", "16" });
            comboBox6.Location = new Point(99, 32);
            comboBox6.Margin = new Padding(4);
            comboBox6.Name = "comboBox6";
            comboBox6.Size = new Size(57, 35);
            comboBox6.TabIndex = 0;
            // 
            // numericUpDown3
            // 
            numericUpDown3.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            numericUpDown3.Location = new Point(99, 76);
            numericUpDown3.Margin = new Padding(3, 2, 3, 2);
            numericUpDown3.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            numericUpDown3.Name = "numericUpDown3";
            numericUpDown3.Size = new Size(58, 33);
            numericUpDown3.TabIndex = 1;
            numericUpDown3.TextAlign = HorizontalAlignment.Right;
            numericUpDown3.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new Point(6, 80);
            label20.Name = "label20";
            label20.Size = new Size(52, 27);
            label20.TabIndex = 22;
            label20.Text = "肢数";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new Point(10, 120);
            label17.Name = "label17";
            label17.Size = new Size(68, 27);
            label17.TabIndex = 20;
            label17.Text = "s/mm";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new Point(10, 36);
            label15.Name = "label15";
            label15.Size = new Size(74, 27);
            label15.TabIndex = 3;
            label15.Text = "φ/mm";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(textBox1);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(numericUpDown1);
            groupBox1.Controls.Add(textBox10);
            groupBox1.Controls.Add(label14);
            groupBox1.Controls.Add(textBox9);
            groupBox1.Controls.Add(label10);
            groupBox1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            groupBox1.Location = new Point(294, 6);
            groupBox1.Margin = new Padding(4);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(4);
            groupBox1.Size = new Size(257, 161);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "尺寸/mm(输入)";
            // 
            // textBox1
            // 
            textBox1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            textBox1.Location = new Point(176, 115);
            textBox1.Margin = new Padding(4);
            textBox1.MaxLength = 5;
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(67, 33);
            textBox1.TabIndex = 3;
            textBox1.Text = "0";
            textBox1.TextAlign = HorizontalAlignment.Right;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label1.Location = new Point(8, 79);
            label1.Name = "label1";
            label1.Size = new Size(23, 27);
            label1.TabIndex = 51;
            label1.Text = "a";
            // 
            // numericUpDown1
            // 
            numericUpDown1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            numericUpDown1.Location = new Point(55, 76);
            numericUpDown1.Margin = new Padding(3, 2, 3, 2);
            numericUpDown1.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.Size = new Size(67, 33);
            numericUpDown1.TabIndex = 2;
            numericUpDown1.TextAlign = HorizontalAlignment.Right;
            numericUpDown1.Value = new decimal(new int[] { 35, 0, 0, 0 });
            // 
            // textBox10
            // 
            textBox10.Location = new Point(55, 33);
            textBox10.Margin = new Padding(4);
            textBox10.MaxLength = 5;
            textBox10.Name = "textBox10";
            textBox10.Size = new Size(66, 33);
            textBox10.TabIndex = 0;
            textBox10.Text = "250";
            textBox10.TextAlign = HorizontalAlignment.Right;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label14.Location = new Point(8, 36);
            label14.Name = "label14";
            label14.Size = new Size(25, 27);
            label14.TabIndex = 15;
            label14.Text = "b";
            // 
            // textBox9
            // 
            textBox9.Location = new Point(176, 33);
            textBox9.Margin = new Padding(4);
            textBox9.MaxLength = 5;
            textBox9.Name = "textBox9";
            textBox9.Size = new Size(66, 33);
            textBox9.TabIndex = 1;
            textBox9.Text = "500";
            textBox9.TextAlign = HorizontalAlignment.Right;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label10.Location = new Point(141, 36);
            label10.Name = "label10";
            label10.Size = new Size(24, 27);
            label10.TabIndex = 12;
            label10.Text = "h";
            // 
            // button1
            // 
            button1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            button1.Location = new Point(881, 334);
            button1.Margin = new Padding(4);
            button1.Name = "button1";
            button1.Size = new Size(118, 40);
            button1.TabIndex = 7;
            button1.Text = "计算";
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
            groupBox2.Location = new Point(739, 6);
            groupBox2.Margin = new Padding(4);
            groupBox2.Name = "groupBox2";
            groupBox2.Padding = new Padding(4);
            groupBox2.Size = new Size(181, 126);
            groupBox2.TabIndex = 3;
            groupBox2.TabStop = false;
            groupBox2.Text = "强度/MPa(输入)";
            // 
            // comboBox8
            // 
            comboBox8.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox8.FormattingEnabled = true;
            comboBox8.Items.AddRange(new object[] { "235", "300", "335", "400", "500" });
            comboBox8.Location = new Point(77, 78);
            comboBox8.Margin = new Padding(4);
            comboBox8.Name = "comboBox8";
            comboBox8.Size = new Size(75, 35);
            comboBox8.TabIndex = 1;
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Location = new Point(4, 81);
            label30.Name = "label30";
            label30.Size = new Size(52, 27);
            label30.TabIndex = 41;
            label30.Text = "箍筋";
            // 
            // comboBox1
            // 
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.FormattingEnabled = true;
            comboBox1.Items.AddRange(new object[] { "C13", "C14", "C15", "C16", "C17", "C18", "C19", "C20", "C21", "C22", "C23", "C24", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60", "C65", "C70", "C75", "C80" });
            comboBox1.Location = new Point(77, 33);
            comboBox1.Margin = new Padding(4);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(75, 35);
            comboBox1.TabIndex = 0;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(4, 35);
            label5.Name = "label5";
            label5.Size = new Size(72, 27);
            label5.TabIndex = 2;
            label5.Text = "混凝土";
            // 
            // pictureBox1
            // 
            pictureBox1.Location = new Point(23, 109);
            pictureBox1.Margin = new Padding(4);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(257, 235);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 56;
            pictureBox1.TabStop = false;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label18.Location = new Point(10, 33);
            label18.Margin = new Padding(4, 0, 4, 0);
            label18.Name = "label18";
            label18.Size = new Size(92, 27);
            label18.TabIndex = 64;
            label18.Text = "构件名：";
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(textBox3);
            groupBox4.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            groupBox4.Location = new Point(289, 271);
            groupBox4.Margin = new Padding(3, 2, 3, 2);
            groupBox4.Name = "groupBox4";
            groupBox4.Padding = new Padding(3, 2, 3, 2);
            groupBox4.Size = new Size(528, 104);
            groupBox4.TabIndex = 9;
            groupBox4.TabStop = false;
            groupBox4.Text = "输出结果";
            // 
            // textBox3
            // 
            textBox3.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            textBox3.Location = new Point(23, 29);
            textBox3.Margin = new Padding(3, 2, 3, 2);
            textBox3.Multiline = true;
            textBox3.Name = "textBox3";
            textBox3.ReadOnly = true;
            textBox3.Size = new Size(484, 62);
            textBox3.TabIndex = 0;
            textBox3.Text = "等待计算";
            // 
            // textBox4
            // 
            textBox4.Location = new Point(113, 34);
            textBox4.Margin = new Padding(4);
            textBox4.MaxLength = 12;
            textBox4.Name = "textBox4";
            textBox4.Size = new Size(166, 27);
            textBox4.TabIndex = 0;
            // 
            // textBox6
            // 
            textBox6.BackColor = SystemColors.ControlLight;
            textBox6.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            textBox6.Location = new Point(23, 387);
            textBox6.Margin = new Padding(4);
            textBox6.MaxLength = 99999;
            textBox6.Multiline = true;
            textBox6.Name = "textBox6";
            textBox6.ReadOnly = true;
            textBox6.ScrollBars = ScrollBars.Vertical;
            textBox6.Size = new Size(1026, 250);
            textBox6.TabIndex = 61;
            // 
            // button2
            // 
            button2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            button2.Location = new Point(1021, 334);
            button2.Margin = new Padding(4);
            button2.Name = "button2";
            button2.Size = new Size(118, 40);
            button2.TabIndex = 8;
            button2.Text = "打开简报";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(textBox2);
            groupBox7.Controls.Add(label4);
            groupBox7.Controls.Add(label3);
            groupBox7.Controls.Add(textBox8);
            groupBox7.Controls.Add(checkBox1);
            groupBox7.Controls.Add(checkBox4);
            groupBox7.Controls.Add(checkBox2);
            groupBox7.Controls.Add(comboBox4);
            groupBox7.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            groupBox7.Location = new Point(826, 133);
            groupBox7.Margin = new Padding(4);
            groupBox7.Name = "groupBox7";
            groupBox7.Padding = new Padding(4);
            groupBox7.Size = new Size(349, 194);
            groupBox7.TabIndex = 6;
            groupBox7.TabStop = false;
            groupBox7.Text = "荷载信息(输入)";
            // 
            // textBox2
            // 
            textBox2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            textBox2.Location = new Point(271, 108);
            textBox2.Margin = new Padding(4);
            textBox2.MaxLength = 5;
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(66, 33);
            textBox2.TabIndex = 3;
            textBox2.Text = "0";
            textBox2.TextAlign = HorizontalAlignment.Right;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label4.Location = new Point(13, 112);
            label4.Name = "label4";
            label4.Size = new Size(179, 27);
            label4.TabIndex = 72;
            label4.Text = "集中力距支座/mm";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label3.Location = new Point(13, 35);
            label3.Name = "label3";
            label3.Size = new Size(235, 27);
            label3.TabIndex = 72;
            label3.Text = "加固前卸载后剪力Vo/kN";
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            checkBox1.Location = new Point(19, 72);
            checkBox1.Margin = new Padding(4);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new Size(134, 31);
            checkBox1.TabIndex = 1;
            checkBox1.Text = "集中力为主";
            checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            checkBox4.AutoSize = true;
            checkBox4.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            checkBox4.Location = new Point(167, 72);
            checkBox4.Margin = new Padding(4);
            checkBox4.Name = "checkBox4";
            checkBox4.Size = new Size(138, 31);
            checkBox4.TabIndex = 2;
            checkBox4.Text = "跨高比>2.5";
            checkBox4.UseVisualStyleBackColor = true;
            // 
            // comboBox5
            // 
            comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox5.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            comboBox5.FormattingEnabled = true;
            comboBox5.Items.AddRange(new object[] { "235", "300", "335", "400", "500" });
            comboBox5.Location = new Point(120, 36);
            comboBox5.Margin = new Padding(4);
            comboBox5.Name = "comboBox5";
            comboBox5.Size = new Size(75, 35);
            comboBox5.TabIndex = 0;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label22.Location = new Point(8, 40);
            label22.Name = "label22";
            label22.Size = new Size(104, 27);
            label22.TabIndex = 45;
            label22.Text = "强度/MPa";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(textBox5);
            groupBox3.Controls.Add(comboBox9);
            groupBox3.Controls.Add(comboBox5);
            groupBox3.Controls.Add(label22);
            groupBox3.Controls.Add(label7);
            groupBox3.Controls.Add(label9);
            groupBox3.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            groupBox3.Location = new Point(294, 169);
            groupBox3.Margin = new Padding(4);
            groupBox3.Name = "groupBox3";
            groupBox3.Padding = new Padding(4);
            groupBox3.Size = new Size(521, 92);
            groupBox3.TabIndex = 5;
            groupBox3.TabStop = false;
            groupBox3.Text = "钢筋网片(输入)";
            // 
            // textBox5
            // 
            textBox5.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            textBox5.Location = new Point(435, 39);
            textBox5.Margin = new Padding(4);
            textBox5.MaxLength = 5;
            textBox5.Name = "textBox5";
            textBox5.Size = new Size(67, 33);
            textBox5.TabIndex = 2;
            textBox5.Text = "0";
            textBox5.TextAlign = HorizontalAlignment.Right;
            // 
            // comboBox9
            // 
            comboBox9.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox9.FormattingEnabled = true;
            comboBox9.Items.AddRange(new object[] { "6", "6.5", "8", "10", "12", "14", "16" });
            comboBox9.Location = new Point(289, 36);
            comboBox9.Margin = new Padding(4);
            comboBox9.Name = "comboBox9";
            comboBox9.Size = new Size(57, 35);
            comboBox9.TabIndex = 1;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(365, 42);
            label7.Name = "label7";
            label7.Size = new Size(68, 27);
            label7.TabIndex = 20;
            label7.Text = "s/mm";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(212, 41);
            label9.Name = "label9";
            label9.Size = new Size(74, 27);
            label9.TabIndex = 3;
            label9.Text = "φ/mm";
            // 
            // CALLAREL802
            // 
            AutoScaleDimensions = new SizeF(9F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1230, 673);
            Controls.Add(groupBox3);
            Controls.Add(groupBox7);
            Controls.Add(groupBox2);
            Controls.Add(groupBox6);
            Controls.Add(groupBox5);
            Controls.Add(groupBox1);
            Controls.Add(button1);
            Controls.Add(pictureBox1);
            Controls.Add(label18);
            Controls.Add(textBox4);
            Controls.Add(textBox6);
            Controls.Add(button2);
            Controls.Add(groupBox4);
            Margin = new Padding(4);
            Name = "CALLAREL802";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Form";
            Load += CALLAREL802_Load;
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown3).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown1).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.GroupBox groupBox5;
        public System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.NumericUpDown numericUpDown3;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.ComboBox comboBox8;
        private System.Windows.Forms.Label label30;
        public System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label16;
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
        private TextBox textBox1;
        private CheckBox checkBox4;
        public ComboBox comboBox3;
        private TextBox textBox2;
        private Label label4;
        private Label label3;
        private GroupBox groupBox3;
        private TextBox textBox5;
        public ComboBox comboBox9;
        private Label label7;
        private Label label9;
    }
}
