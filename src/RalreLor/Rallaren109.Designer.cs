using System.Drawing;
using System.Windows.Forms;

namespace RalreLor
{
    public partial class RALLAREN109 : Form
    {
        private Button button2;
        private TextBox textBox3;
        private TextBox textBox1;
        private GroupBox groupBox4;
        private TextBox textBox2;
        private Label label18;
        private GroupBox groupBox2;
        private Label label13;
        private Label label5;
        private Button button1;
        private GroupBox groupBox1;
        private TextBox textBox6;
        private Label label12;
        private Label label3;
        private Label label2;
        private TextBox textBox5;
        private TextBox textBox4;
        private Label label9;
        private GroupBox groupBox5;
        private Label label20;
        private Label label15;
        private Panel panel1;
        private NumericUpDown numericUpDown3;
        private ComboBox comboBox7;
        private Label label4;
        private ComboBox comboBox10;
        private Button button3;
        private Button ConvertToWord;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            button2 = new Button();
            textBox3 = new TextBox();
            textBox1 = new TextBox();
            groupBox4 = new GroupBox();
            textBox2 = new TextBox();
            label18 = new Label();
            pictureBox1 = new PictureBox();
            groupBox2 = new GroupBox();
            comboBox3 = new ComboBox();
            comboBox1 = new ComboBox();
            label13 = new Label();
            label5 = new Label();
            button1 = new Button();
            groupBox1 = new GroupBox();
            textBox5 = new TextBox();
            label9 = new Label();
            label3 = new Label();
            label2 = new Label();
            textBox4 = new TextBox();
            textBox6 = new TextBox();
            label12 = new Label();
            groupBox5 = new GroupBox();
            comboBox7 = new ComboBox();
            comboBox6 = new ComboBox();
            label4 = new Label();
            numericUpDown3 = new NumericUpDown();
            label20 = new Label();
            label15 = new Label();
            panel1 = new Panel();
            comboBox10 = new ComboBox();
            button3 = new Button();
            ConvertToWord = new Button();
            groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown3).BeginInit();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // button2
            // 
            button2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            button2.Location = new Point(330, 162);
            button2.Name = "button2";
            button2.Size = new Size(92, 34);
            button2.TabIndex = 5;
            button2.Text = "打开简报";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // textBox3
            // 
            textBox3.BackColor = SystemColors.ControlLight;
            textBox3.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            textBox3.Location = new Point(15, 341);
            textBox3.MaxLength = 99999;
            textBox3.Multiline = true;
            textBox3.Name = "textBox3";
            textBox3.ReadOnly = true;
            textBox3.ScrollBars = ScrollBars.Vertical;
            textBox3.Size = new Size(715, 250);
            textBox3.TabIndex = 11;
            // 
            // textBox1
            // 
            textBox1.Location = new Point(85, 8);
            textBox1.MaxLength = 12;
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(130, 23);
            textBox1.TabIndex = 0;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(textBox2);
            groupBox4.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            groupBox4.Location = new Point(223, 197);
            groupBox4.Margin = new Padding(2);
            groupBox4.Name = "groupBox4";
            groupBox4.Padding = new Padding(2);
            groupBox4.Size = new Size(468, 88);
            groupBox4.TabIndex = 9;
            groupBox4.TabStop = false;
            groupBox4.Text = "输出结果";
            // 
            // textBox2
            // 
            textBox2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            textBox2.Location = new Point(18, 25);
            textBox2.Margin = new Padding(2);
            textBox2.Multiline = true;
            textBox2.Name = "textBox2";
            textBox2.ReadOnly = true;
            textBox2.Size = new Size(439, 53);
            textBox2.TabIndex = 0;
            textBox2.Text = "等待计算";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label18.Location = new Point(5, 9);
            label18.Name = "label18";
            label18.Size = new Size(74, 21);
            label18.TabIndex = 16;
            label18.Text = "构件名：";
            // 
            // pictureBox1
            // 
            pictureBox1.Location = new Point(15, 90);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(200, 200);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 8;
            pictureBox1.TabStop = false;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(comboBox3);
            groupBox2.Controls.Add(comboBox1);
            groupBox2.Controls.Add(label13);
            groupBox2.Controls.Add(label5);
            groupBox2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            groupBox2.Location = new Point(366, 15);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(159, 103);
            groupBox2.TabIndex = 2;
            groupBox2.TabStop = false;
            groupBox2.Text = "强度/MPa(输入)";
            // 
            // comboBox3
            // 
            comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox3.FormattingEnabled = true;
            comboBox3.Items.AddRange(new object[] { "C20", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60", "C65", "C70", "C75", "C80" });
            comboBox3.Location = new Point(92, 65);
            comboBox3.Name = "comboBox3";
            comboBox3.Size = new Size(59, 29);
            comboBox3.TabIndex = 1;
            // 
            // comboBox1
            // 
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.FormattingEnabled = true;
            comboBox1.Items.AddRange(new object[] { "C20", "C21", "C22", "C23", "C24", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60", "C65", "C70", "C75", "C80" });
            comboBox1.Location = new Point(92, 28);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(59, 29);
            comboBox1.TabIndex = 0;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new Point(3, 69);
            label13.Margin = new Padding(2, 0, 2, 0);
            label13.Name = "label13";
            label13.Size = new Size(90, 21);
            label13.TabIndex = 5;
            label13.Text = "新增混凝土";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(3, 31);
            label5.Margin = new Padding(2, 0, 2, 0);
            label5.Name = "label5";
            label5.Size = new Size(90, 21);
            label5.TabIndex = 2;
            label5.Text = "原有混凝土";
            // 
            // button1
            // 
            button1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            button1.Location = new Point(330, 124);
            button1.Name = "button1";
            button1.Size = new Size(92, 34);
            button1.TabIndex = 4;
            button1.Text = "计算";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(textBox5);
            groupBox1.Controls.Add(label9);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(textBox4);
            groupBox1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            groupBox1.Location = new Point(221, 15);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(138, 103);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "尺寸/mm(输入)";
            // 
            // textBox5
            // 
            textBox5.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            textBox5.Location = new Point(42, 65);
            textBox5.MaxLength = 6;
            textBox5.Name = "textBox5";
            textBox5.Size = new Size(60, 28);
            textBox5.TabIndex = 1;
            textBox5.Text = "500.0";
            textBox5.TextAlign = HorizontalAlignment.Right;
            // 
            // label9
            // 
            label9.BackColor = SystemColors.Control;
            label9.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
            label9.Location = new Point(18, 74);
            label9.MaximumSize = new Size(32, 20);
            label9.Name = "label9";
            label9.Size = new Size(25, 20);
            label9.TabIndex = 11;
            label9.Text = "00";
            label9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label3.Location = new Point(3, 68);
            label3.Margin = new Padding(2, 0, 2, 0);
            label3.Name = "label3";
            label3.Size = new Size(20, 21);
            label3.TabIndex = 4;
            label3.Text = "h";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label2.Location = new Point(3, 35);
            label2.Margin = new Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.Size = new Size(20, 21);
            label2.TabIndex = 3;
            label2.Text = "b";
            // 
            // textBox4
            // 
            textBox4.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            textBox4.Location = new Point(43, 30);
            textBox4.MaxLength = 6;
            textBox4.Name = "textBox4";
            textBox4.Size = new Size(60, 28);
            textBox4.TabIndex = 0;
            textBox4.Text = "400";
            textBox4.TextAlign = HorizontalAlignment.Right;
            // 
            // textBox6
            // 
            textBox6.Location = new Point(94, 134);
            textBox6.MaxLength = 6;
            textBox6.Name = "textBox6";
            textBox6.Size = new Size(51, 28);
            textBox6.TabIndex = 3;
            textBox6.Text = "100";
            textBox6.TextAlign = HorizontalAlignment.Right;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label12.Location = new Point(3, 137);
            label12.Margin = new Padding(2, 0, 2, 0);
            label12.Name = "label12";
            label12.Size = new Size(86, 21);
            label12.TabIndex = 29;
            label12.Text = "间距s/mm";
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(textBox6);
            groupBox5.Controls.Add(label12);
            groupBox5.Controls.Add(comboBox7);
            groupBox5.Controls.Add(comboBox6);
            groupBox5.Controls.Add(label4);
            groupBox5.Controls.Add(numericUpDown3);
            groupBox5.Controls.Add(label20);
            groupBox5.Controls.Add(label15);
            groupBox5.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            groupBox5.Location = new Point(535, 15);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new Size(156, 172);
            groupBox5.TabIndex = 3;
            groupBox5.TabStop = false;
            groupBox5.Text = "箍筋配置(输入)";
            // 
            // comboBox7
            // 
            comboBox7.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox7.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            comboBox7.FormattingEnabled = true;
            comboBox7.Items.AddRange(new object[] { "235", "300", "335", "400", "500" });
            comboBox7.Location = new Point(86, 29);
            comboBox7.Name = "comboBox7";
            comboBox7.Size = new Size(59, 29);
            comboBox7.TabIndex = 0;
            // 
            // comboBox6
            // 
            comboBox6.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox6.FormattingEnabled = true;
            comboBox6.Items.AddRange(new object[] { "6", "6.5", "8", "10", "12", "14", "16" });
            comboBox6.Location = new Point(100, 99);
            comboBox6.Name = "comboBox6";
            comboBox6.Size = new Size(45, 29);
            comboBox6.TabIndex = 2;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label4.Location = new Point(3, 33);
            label4.Margin = new Padding(2, 0, 2, 0);
            label4.Name = "label4";
            label4.Size = new Size(84, 21);
            label4.TabIndex = 7;
            label4.Text = "强度/MPa";
            // 
            // numericUpDown3
            // 
            numericUpDown3.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            numericUpDown3.Location = new Point(94, 64);
            numericUpDown3.Margin = new Padding(2);
            numericUpDown3.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            numericUpDown3.Name = "numericUpDown3";
            numericUpDown3.Size = new Size(51, 28);
            numericUpDown3.TabIndex = 1;
            numericUpDown3.TextAlign = HorizontalAlignment.Right;
            numericUpDown3.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new Point(3, 67);
            label20.Margin = new Padding(2, 0, 2, 0);
            label20.Name = "label20";
            label20.Size = new Size(42, 21);
            label20.TabIndex = 22;
            label20.Text = "肢数";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new Point(3, 103);
            label15.Margin = new Padding(2, 0, 2, 0);
            label15.Name = "label15";
            label15.Size = new Size(92, 21);
            label15.TabIndex = 3;
            label15.Text = "直径Φ/mm";
            // 
            // panel1
            // 
            panel1.Controls.Add(ConvertToWord);
            panel1.Controls.Add(button3);
            panel1.Controls.Add(comboBox10);
            panel1.Controls.Add(groupBox5);
            panel1.Controls.Add(groupBox1);
            panel1.Controls.Add(button1);
            panel1.Controls.Add(groupBox2);
            panel1.Controls.Add(pictureBox1);
            panel1.Controls.Add(label18);
            panel1.Controls.Add(groupBox4);
            panel1.Controls.Add(textBox1);
            panel1.Controls.Add(textBox3);
            panel1.Controls.Add(button2);
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(745, 700);
            panel1.TabIndex = 22;
            // 
            // comboBox10
            // 
            comboBox10.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox10.FormattingEnabled = true;
            comboBox10.Location = new Point(5, 37);
            comboBox10.Name = "comboBox10";
            comboBox10.Size = new Size(210, 25);
            comboBox10.TabIndex = 31;
            // 
            // button3
            // 
            button3.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            button3.Location = new Point(15, 50);
            button3.Name = "button3";
            button3.Size = new Size(200, 34);
            button3.TabIndex = 87;
            button3.Text = "读取之前计算的构件信息";
            button3.UseVisualStyleBackColor = true;
            button3.Click += button3_Click;
            // 
            // ConvertToWord
            // 
            ConvertToWord.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            ConvertToWord.Location = new Point(428, 124);
            ConvertToWord.Name = "ConvertToWord";
            ConvertToWord.Size = new Size(98, 72);
            ConvertToWord.TabIndex = 88;
            ConvertToWord.Text = "生成Word (需安装Pandoc)";
            ConvertToWord.UseVisualStyleBackColor = true;
            ConvertToWord.Click += ConvertToWord_Click;
            // 
            // RALLAREN109
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(698, 296);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "RALLAREN109";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Form7";
            Load += RALLAREN109_Load;
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown3).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
