using System.Windows.Forms;

namespace RalreLor
{
    partial class CALLAREL407
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            groupBox6 = new GroupBox();
            comboBox2 = new ComboBox();
            textBox8 = new TextBox();
            checkBox3 = new CheckBox();
            label8 = new Label();
            comboBox4 = new ComboBox();
            checkBox2 = new CheckBox();
            groupBox5 = new GroupBox();
            textBox2 = new TextBox();
            comboBox6 = new ComboBox();
            numericUpDown3 = new NumericUpDown();
            label20 = new Label();
            label17 = new Label();
            label15 = new Label();
            groupBox1 = new GroupBox();
            label1 = new Label();
            numericUpDown1 = new NumericUpDown();
            textBox13 = new TextBox();
            textBox10 = new TextBox();
            label29 = new Label();
            label14 = new Label();
            textBox9 = new TextBox();
            label10 = new Label();
            label2 = new Label();
            textBox1 = new TextBox();
            checkBox1 = new CheckBox();
            button1 = new Button();
            groupBox2 = new GroupBox();
            label6 = new Label();
            comboBox9 = new ComboBox();
            comboBox8 = new ComboBox();
            label30 = new Label();
            comboBox1 = new ComboBox();
            label5 = new Label();
            groupBox3 = new GroupBox();
            label16 = new Label();
            textBox7 = new TextBox();
            comboBox7 = new ComboBox();
            label13 = new Label();
            label4 = new Label();
            comboBox3 = new ComboBox();
            pictureBox1 = new PictureBox();
            label18 = new Label();
            groupBox4 = new GroupBox();
            textBox3 = new TextBox();
            textBox4 = new TextBox();
            textBox6 = new TextBox();
            button2 = new Button();
            groupBox6.SuspendLayout();
            groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown3).BeginInit();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown1).BeginInit();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            groupBox4.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(comboBox2);
            groupBox6.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            groupBox6.Location = new System.Drawing.Point(224, 187);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new System.Drawing.Size(207, 87);
            groupBox6.TabIndex = 9;
            groupBox6.TabStop = false;
            groupBox6.Text = "钢板的粘贴方式(输入)";
            // 
            // comboBox2
            // 
            comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox2.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            comboBox2.FormattingEnabled = true;
            comboBox2.Items.AddRange(new object[] { "加锚封闭箍", "胶锚或钢板锚U形筋", "一般U形箍" });
            comboBox2.Location = new System.Drawing.Point(18, 38);
            comboBox2.Name = "comboBox2";
            comboBox2.Size = new System.Drawing.Size(177, 29);
            comboBox2.TabIndex = 1;
            // 
            // textBox8
            // 
            textBox8.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            textBox8.Location = new System.Drawing.Point(835, 118);
            textBox8.MaxLength = 8;
            textBox8.Name = "textBox8";
            textBox8.Size = new System.Drawing.Size(79, 28);
            textBox8.TabIndex = 5;
            textBox8.Text = "0.00";
            textBox8.TextAlign = HorizontalAlignment.Right;
            // 
            // checkBox3
            // 
            checkBox3.AutoSize = true;
            checkBox3.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            checkBox3.Location = new System.Drawing.Point(762, 152);
            checkBox3.Name = "checkBox3";
            checkBox3.Size = new System.Drawing.Size(111, 25);
            checkBox3.TabIndex = 6;
            checkBox3.Text = "跨高比>2.5";
            checkBox3.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label8.Location = new System.Drawing.Point(734, 121);
            label8.Margin = new Padding(2, 0, 2, 0);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(92, 21);
            label8.TabIndex = 60;
            label8.Text = "V/kN(输入)";
            // 
            // comboBox4
            // 
            comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox4.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            comboBox4.FormattingEnabled = true;
            comboBox4.Items.AddRange(new object[] { "A类建筑", "B类建筑", "C类建筑" });
            comboBox4.Location = new System.Drawing.Point(561, 158);
            comboBox4.Name = "comboBox4";
            comboBox4.Size = new System.Drawing.Size(89, 29);
            comboBox4.TabIndex = 8;
            // 
            // checkBox2
            // 
            checkBox2.AutoSize = true;
            checkBox2.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            checkBox2.Location = new System.Drawing.Point(465, 158);
            checkBox2.Name = "checkBox2";
            checkBox2.Size = new System.Drawing.Size(93, 25);
            checkBox2.TabIndex = 7;
            checkBox2.Text = "抗震设计";
            checkBox2.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(textBox2);
            groupBox5.Controls.Add(comboBox6);
            groupBox5.Controls.Add(numericUpDown3);
            groupBox5.Controls.Add(label20);
            groupBox5.Controls.Add(label17);
            groupBox5.Controls.Add(label15);
            groupBox5.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            groupBox5.Location = new System.Drawing.Point(597, 5);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(122, 146);
            groupBox5.TabIndex = 3;
            groupBox5.TabStop = false;
            groupBox5.Text = "原箍筋(输入)";
            // 
            // textBox2
            // 
            textBox2.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            textBox2.Location = new System.Drawing.Point(57, 104);
            textBox2.MaxLength = 5;
            textBox2.Name = "textBox2";
            textBox2.Size = new System.Drawing.Size(60, 28);
            textBox2.TabIndex = 2;
            textBox2.Text = "200";
            textBox2.TextAlign = HorizontalAlignment.Right;
            // 
            // comboBox6
            // 
            comboBox6.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox6.FormattingEnabled = true;
            comboBox6.Items.AddRange(new object[] { "6", "6.5", "8", "10", "12", "14", "16" });
            comboBox6.Location = new System.Drawing.Point(70, 27);
            comboBox6.Name = "comboBox6";
            comboBox6.Size = new System.Drawing.Size(45, 29);
            comboBox6.TabIndex = 0;
            // 
            // numericUpDown3
            // 
            numericUpDown3.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            numericUpDown3.Location = new System.Drawing.Point(70, 67);
            numericUpDown3.Margin = new Padding(2);
            numericUpDown3.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            numericUpDown3.Name = "numericUpDown3";
            numericUpDown3.Size = new System.Drawing.Size(45, 28);
            numericUpDown3.TabIndex = 1;
            numericUpDown3.TextAlign = HorizontalAlignment.Right;
            numericUpDown3.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(3, 72);
            label20.Margin = new Padding(2, 0, 2, 0);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(42, 21);
            label20.TabIndex = 22;
            label20.Text = "肢数";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(3, 106);
            label17.Margin = new Padding(2, 0, 2, 0);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(54, 21);
            label17.TabIndex = 20;
            label17.Text = "s/mm";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(3, 31);
            label15.Margin = new Padding(2, 0, 2, 0);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(59, 21);
            label15.TabIndex = 3;
            label15.Text = "φ/mm";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(numericUpDown1);
            groupBox1.Controls.Add(textBox13);
            groupBox1.Controls.Add(textBox10);
            groupBox1.Controls.Add(label29);
            groupBox1.Controls.Add(label14);
            groupBox1.Controls.Add(textBox9);
            groupBox1.Controls.Add(label10);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(textBox1);
            groupBox1.Controls.Add(checkBox1);
            groupBox1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            groupBox1.Location = new System.Drawing.Point(224, 5);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(202, 175);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "尺寸/mm(输入)";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label1.Location = new System.Drawing.Point(8, 102);
            label1.Margin = new Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(19, 21);
            label1.TabIndex = 51;
            label1.Text = "a";
            // 
            // numericUpDown1
            // 
            numericUpDown1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            numericUpDown1.Location = new System.Drawing.Point(32, 100);
            numericUpDown1.Margin = new Padding(2);
            numericUpDown1.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.Size = new System.Drawing.Size(52, 28);
            numericUpDown1.TabIndex = 3;
            numericUpDown1.TextAlign = HorizontalAlignment.Right;
            numericUpDown1.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // textBox13
            // 
            textBox13.Location = new System.Drawing.Point(147, 66);
            textBox13.MaxLength = 5;
            textBox13.Name = "textBox13";
            textBox13.Size = new System.Drawing.Size(48, 28);
            textBox13.TabIndex = 2;
            textBox13.Text = "0";
            textBox13.TextAlign = HorizontalAlignment.Right;
            // 
            // textBox10
            // 
            textBox10.Location = new System.Drawing.Point(32, 28);
            textBox10.MaxLength = 5;
            textBox10.Name = "textBox10";
            textBox10.Size = new System.Drawing.Size(60, 28);
            textBox10.TabIndex = 0;
            textBox10.Text = "250";
            textBox10.TextAlign = HorizontalAlignment.Right;
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label29.Location = new System.Drawing.Point(14, 69);
            label29.Margin = new Padding(2, 0, 2, 0);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(119, 21);
            label29.TabIndex = 39;
            label29.Text = "T,工型翼缘高度";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label14.Location = new System.Drawing.Point(6, 31);
            label14.Margin = new Padding(2, 0, 2, 0);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(20, 21);
            label14.TabIndex = 15;
            label14.Text = "b";
            // 
            // textBox9
            // 
            textBox9.Location = new System.Drawing.Point(135, 28);
            textBox9.MaxLength = 5;
            textBox9.Name = "textBox9";
            textBox9.Size = new System.Drawing.Size(60, 28);
            textBox9.TabIndex = 1;
            textBox9.Text = "600";
            textBox9.TextAlign = HorizontalAlignment.Right;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label10.Location = new System.Drawing.Point(110, 31);
            label10.Margin = new Padding(2, 0, 2, 0);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(20, 21);
            label10.TabIndex = 12;
            label10.Text = "h";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label2.Location = new System.Drawing.Point(7, 137);
            label2.Margin = new Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(122, 21);
            label2.TabIndex = 3;
            label2.Text = "集中力距离支座";
            // 
            // textBox1
            // 
            textBox1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            textBox1.Location = new System.Drawing.Point(135, 136);
            textBox1.MaxLength = 5;
            textBox1.Name = "textBox1";
            textBox1.Size = new System.Drawing.Size(60, 28);
            textBox1.TabIndex = 5;
            textBox1.Text = "10";
            textBox1.TextAlign = HorizontalAlignment.Right;
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            checkBox1.Location = new System.Drawing.Point(92, 103);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new System.Drawing.Size(109, 25);
            checkBox1.TabIndex = 4;
            checkBox1.Text = "集中力为主";
            checkBox1.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            button1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            button1.Location = new System.Drawing.Point(714, 279);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(92, 34);
            button1.TabIndex = 10;
            button1.Text = "计算";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(label6);
            groupBox2.Controls.Add(comboBox9);
            groupBox2.Controls.Add(comboBox8);
            groupBox2.Controls.Add(label30);
            groupBox2.Controls.Add(comboBox1);
            groupBox2.Controls.Add(label5);
            groupBox2.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            groupBox2.Location = new System.Drawing.Point(432, 5);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(160, 146);
            groupBox2.TabIndex = 2;
            groupBox2.TabStop = false;
            groupBox2.Text = "强度/MPa(输入)";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(5, 107);
            label6.Margin = new Padding(2, 0, 2, 0);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(42, 21);
            label6.TabIndex = 3;
            label6.Text = "钢板";
            // 
            // comboBox9
            // 
            comboBox9.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox9.FormattingEnabled = true;
            comboBox9.Items.AddRange(new object[] { "Q235", "Q345", "Q390", "Q420", "Q460" });
            comboBox9.Location = new System.Drawing.Point(79, 104);
            comboBox9.Name = "comboBox9";
            comboBox9.Size = new System.Drawing.Size(75, 29);
            comboBox9.TabIndex = 2;
            // 
            // comboBox8
            // 
            comboBox8.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox8.FormattingEnabled = true;
            comboBox8.Items.AddRange(new object[] { "235", "300", "335", "400", "500" });
            comboBox8.Location = new System.Drawing.Point(94, 66);
            comboBox8.Name = "comboBox8";
            comboBox8.Size = new System.Drawing.Size(59, 29);
            comboBox8.TabIndex = 1;
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Location = new System.Drawing.Point(3, 69);
            label30.Margin = new Padding(2, 0, 2, 0);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(74, 21);
            label30.TabIndex = 41;
            label30.Text = "既有箍筋";
            // 
            // comboBox1
            // 
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.FormattingEnabled = true;
            comboBox1.Items.AddRange(new object[] { "C09", "C10", "C11", "C12", "C13", "C14", "C15", "C16", "C17", "C18", "C19", "C20", "C21", "C22", "C23", "C24", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60", "C65", "C70", "C75", "C80" });
            comboBox1.Location = new System.Drawing.Point(94, 28);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new System.Drawing.Size(59, 29);
            comboBox1.TabIndex = 0;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(3, 30);
            label5.Margin = new Padding(2, 0, 2, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(90, 21);
            label5.TabIndex = 2;
            label5.Text = "既有混凝土";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(label16);
            groupBox3.Controls.Add(textBox7);
            groupBox3.Controls.Add(comboBox7);
            groupBox3.Controls.Add(label13);
            groupBox3.Controls.Add(label4);
            groupBox3.Controls.Add(comboBox3);
            groupBox3.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            groupBox3.Location = new System.Drawing.Point(724, 5);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(203, 107);
            groupBox3.TabIndex = 4;
            groupBox3.TabStop = false;
            groupBox3.Text = "扁钢箍/mm(输入)";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(5, 31);
            label16.Margin = new Padding(2, 0, 2, 0);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(101, 21);
            label16.TabIndex = 5;
            label16.Text = "竖向高度hsp";
            // 
            // textBox7
            // 
            textBox7.Location = new System.Drawing.Point(111, 28);
            textBox7.MaxLength = 5;
            textBox7.Name = "textBox7";
            textBox7.Size = new System.Drawing.Size(66, 28);
            textBox7.TabIndex = 0;
            textBox7.Text = "0";
            textBox7.TextAlign = HorizontalAlignment.Right;
            // 
            // comboBox7
            // 
            comboBox7.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox7.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            comboBox7.FormattingEnabled = true;
            comboBox7.Items.AddRange(new object[] { "40", "45", "50", "55", "60", "80", "100", "120" });
            comboBox7.Location = new System.Drawing.Point(138, 66);
            comboBox7.Name = "comboBox7";
            comboBox7.Size = new System.Drawing.Size(59, 29);
            comboBox7.TabIndex = 2;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(5, 70);
            label13.Margin = new Padding(2, 0, 2, 0);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(42, 21);
            label13.TabIndex = 5;
            label13.Text = "厚度";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label4.Location = new System.Drawing.Point(96, 71);
            label4.Margin = new Padding(2, 0, 2, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(42, 21);
            label4.TabIndex = 7;
            label4.Text = "宽度";
            // 
            // comboBox3
            // 
            comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox3.FormattingEnabled = true;
            comboBox3.Items.AddRange(new object[] { "4", "5", "6", "8", "10", "12", "14" });
            comboBox3.Location = new System.Drawing.Point(48, 66);
            comboBox3.Name = "comboBox3";
            comboBox3.Size = new System.Drawing.Size(44, 29);
            comboBox3.TabIndex = 1;
            // 
            // pictureBox1
            // 
            pictureBox1.Location = new System.Drawing.Point(18, 93);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(200, 200);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 56;
            pictureBox1.TabStop = false;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label18.Location = new System.Drawing.Point(8, 28);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(74, 21);
            label18.TabIndex = 64;
            label18.Text = "构件名：";
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(textBox3);
            groupBox4.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            groupBox4.Location = new System.Drawing.Point(443, 186);
            groupBox4.Margin = new Padding(2);
            groupBox4.Name = "groupBox4";
            groupBox4.Padding = new Padding(2);
            groupBox4.Size = new System.Drawing.Size(484, 88);
            groupBox4.TabIndex = 12;
            groupBox4.TabStop = false;
            groupBox4.Text = "输出结果";
            // 
            // textBox3
            // 
            textBox3.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            textBox3.Location = new System.Drawing.Point(18, 25);
            textBox3.Margin = new Padding(2);
            textBox3.Multiline = true;
            textBox3.Name = "textBox3";
            textBox3.ReadOnly = true;
            textBox3.Size = new System.Drawing.Size(453, 53);
            textBox3.TabIndex = 0;
            textBox3.Text = "等待计算";
            // 
            // textBox4
            // 
            textBox4.Location = new System.Drawing.Point(88, 29);
            textBox4.MaxLength = 12;
            textBox4.Name = "textBox4";
            textBox4.Size = new System.Drawing.Size(130, 23);
            textBox4.TabIndex = 0;
            // 
            // textBox6
            // 
            textBox6.BackColor = System.Drawing.SystemColors.ControlLight;
            textBox6.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            textBox6.Location = new System.Drawing.Point(18, 320);
            textBox6.MaxLength = 99999;
            textBox6.Multiline = true;
            textBox6.Name = "textBox6";
            textBox6.ReadOnly = true;
            textBox6.ScrollBars = ScrollBars.Vertical;
            textBox6.Size = new System.Drawing.Size(799, 250);
            textBox6.TabIndex = 61;
            // 
            // button2
            // 
            button2.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            button2.Location = new System.Drawing.Point(818, 279);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(92, 34);
            button2.TabIndex = 11;
            button2.Text = "打开简报";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // CALLAREL407
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(932, 318);
            Controls.Add(groupBox6);
            Controls.Add(textBox8);
            Controls.Add(checkBox3);
            Controls.Add(label8);
            Controls.Add(comboBox4);
            Controls.Add(checkBox2);
            Controls.Add(groupBox5);
            Controls.Add(groupBox1);
            Controls.Add(button1);
            Controls.Add(groupBox2);
            Controls.Add(groupBox3);
            Controls.Add(pictureBox1);
            Controls.Add(label18);
            Controls.Add(groupBox4);
            Controls.Add(textBox4);
            Controls.Add(textBox6);
            Controls.Add(button2);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "CALLAREL407";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Form";
            Load += CALLAREL407_Load;
            groupBox6.ResumeLayout(false);
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown3).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown1).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private GroupBox groupBox6;
        private ComboBox comboBox2;
        private TextBox textBox8;
        private CheckBox checkBox3;
        private Label label8;
        private ComboBox comboBox4;
        private CheckBox checkBox2;
        private GroupBox groupBox5;
        private TextBox textBox2;
        public ComboBox comboBox6;
        private NumericUpDown numericUpDown3;
        private Label label20;
        private Label label17;
        private Label label15;
        private GroupBox groupBox1;
        private Label label1;
        private NumericUpDown numericUpDown1;
        private TextBox textBox13;
        private CheckBox checkBox1;
        private TextBox textBox10;
        private Label label29;
        private Label label14;
        private TextBox textBox9;
        private Label label10;
        private Label label2;
        private TextBox textBox1;
        private Button button1;
        private GroupBox groupBox2;
        private Label label6;
        public ComboBox comboBox9;
        public ComboBox comboBox8;
        private Label label30;
        public ComboBox comboBox1;
        private Label label5;
        private GroupBox groupBox3;
        private Label label16;
        private TextBox textBox7;
        private ComboBox comboBox7;
        private Label label13;
        private Label label4;
        public PictureBox pictureBox1;
        private Label label18;
        private GroupBox groupBox4;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox6;
        private Button button2;
        public ComboBox comboBox3;
    }
}
