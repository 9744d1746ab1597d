/*
 * Provides a find dialog for the rich text box of its owner form. The typed text is escaped and
 * matched case-insensitively against the owner's text, and each click selects the next or the
 * previous match, as chosen with the direction radio buttons. The match list is rebuilt on every
 * click, while index, the position in that list, survives between clicks and goes back to 0 when
 * the search text changes. The nested RichTextBoxTool holds static helpers built on
 * RichTextBox.Find that select a hit and colour it red; the form's own handlers do not call them.
 */
using System;

using System.Drawing;
using System.Runtime.Versioning;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using RalreLor;
using Tommy;
using System.Security.Cryptography;
using System.Drawing.Printing;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Security;
using System.Drawing.Imaging;
using SixLabors.ImageSharp;
using SixLabors.Fonts;
using SixLabors.ImageSharp.Drawing.Processing;
using System.Numerics;
using SixLabors.ImageSharp.Processing;

namespace RalreLor
{
    /// <summary>
    /// 查找窗口
    /// </summary>
    public class FindForm : Form
    {
      
       
        /// <summary>
        /// Null until button1_Click fills it; the direction handlers are called only from there,
        /// after it is set.
        /// </summary>
        private MatchCollection matches;
        
        private ContextMenuStrip contextMenuStrip1;
        private Label label1;
        private GroupBox groupBox1;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private TextBox textBox1;
        private Button button1;
        private Button button2;
        /// <summary>
        /// Reset to 0 when the search text changes, so a new word starts at its first match.
        /// </summary>
        private int index = 0;
        /// <summary>
        /// Owns contextMenuStrip1, so Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FindForm()
        {
            //构造函数
            this.InitializeComponent();

            //在桌面中心弹出
            this.StartPosition = FormStartPosition.CenterScreen;

            //查找内容改变后从第一个匹配项开始
            this.textBox1.TextChanged += delegate (object sender, EventArgs e) { this.index = 0; };
          
        }

        private void FindForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Owner must be a Form2; otherwise the cast gives null and the click throws. The escaped
        /// text matches literally, ignoring case. Matches are rebuilt from the current text on
        /// every click, but index is kept while the search text is unchanged, so the search goes on
        /// from where the last click left it.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            //查找 确定按钮
            (this.Owner as Form2).richTextBox1.HideSelection = false;  //即使失去焦点, 选中文本仍高亮显示

            //匹配 options
            Regex rex = new Regex(Regex.Escape(textBox1.Text), RegexOptions.IgnoreCase | RegexOptions.Compiled);

            //从第一个匹配的项开始搜索
            this.matches = rex.Matches((this.Owner as Form2).richTextBox1.Text);

            //查找方向
            if (radioButton2.Checked)
            {
                // radioButton2 is the down option and starts checked, so the search goes forward
                // unless the up option is picked.
                btnNext_Click(sender, e);
            }
            else
            {
                btnPrev_Click(sender, e);
            }
            
        }

        /// <summary>
        /// 查找下一个
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // An index past the end selects nothing. An
            // empty search text gives a zero-length match at every position.
            if (matches.Count > 0 && index < matches.Count)
            {
                // Selects as many characters as the search text has, starting at the match; with
                // an escaped pattern a match has that same length.
                Match m = matches[index];
                int startIndex = m.Index;
                (this.Owner as Form2).richTextBox1.Select(startIndex, this.textBox1.Text.Length);

                // At the last match index stays put, so further clicks reselect it and repeat the
                // message. With three matches, clicks select match 0, 1, 2, and then 2 again.
                if (index == matches.Count - 1)
                {
                    MessageBox.Show("已到达最末尾");
                }
                else
                {
                    index = index + 1;
                }
            }
        }

        /// <summary>
        /// 查找上一个
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            // index points to the match to show next, not the one just shown, so a change of
            // direction first reselects the pending match: after a forward click on match 0 leaves
            // index at 1, a backward click selects match 1 and moves index to 0.
            if (matches.Count > 0 && index >= 0 && index < matches.Count)
            {
                Match m = matches[index];
                int startIndex = m.Index;
                (this.Owner as Form2).richTextBox1.Select(startIndex, this.textBox1.Text.Length);

                // The search stops at the first match and does not wrap. A text change resets
                // index to 0, so a first backward click selects the first match and reports the
                // start.
                if (index == 0)
                {
                    MessageBox.Show("已到达最起始");
                }
                else
                {
                    index = index - 1;
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            //取消
            this.Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: wires button1 and button2 to their click handlers and leaves the down
        /// option checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label1.Location = new System.Drawing.Point(17, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 21);
            this.label1.TabIndex = 2;
            this.label1.Text = "查找内容：";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.groupBox1.Location = new System.Drawing.Point(138, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(164, 62);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "方向";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Checked = true;
            this.radioButton2.Location = new System.Drawing.Point(89, 26);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(60, 25);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "向下";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(18, 26);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(60, 25);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.Text = "向上";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(114, 17);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(193, 23);
            this.textBox1.TabIndex = 5;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.button1.Location = new System.Drawing.Point(328, 21);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(119, 42);
            this.button1.TabIndex = 6;
            this.button1.Text = "查找下一个";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.button2.Location = new System.Drawing.Point(328, 77);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(119, 42);
            this.button2.TabIndex = 7;
            this.button2.Text = "取消";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // FindForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 143);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Name = "FindForm";
            this.Text = "查找";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// 查找工具类 RichTextBoxTool
        /// </summary>
        public class RichTextBoxTool
        {
            /// <summary>
            /// 查找
            /// </summary>
            /// <param name="rich">所要查找的RichTextBox</param>
            /// <param name="content">所要查找的内容</param>
            /// <param name="options">查找的方式（None为从上到下，Reverse为从下到上）</param>
            public static void FindText(RichTextBox rich, string content, RichTextBoxFinds options)
            {
                int startIndex;
                int endIndex;
                // Backward searches run from 0 up to the selection start, and forward ones from
                // just after the selection to the end, so the current hit is skipped: a selection
                // at 10 with length 3 starts a forward search at 13.
                if ((options & RichTextBoxFinds.Reverse) == RichTextBoxFinds.Reverse)
                {
                    startIndex = 0;
                    endIndex = rich.SelectionStart;
                }
                else
                {
                    startIndex = rich.SelectionStart + rich.SelectionLength;
                    endIndex = rich.Text.Length;
                }
                // Find returns -1 when nothing lies in the range, and the message is then shown.
                int index = rich.Find(content, startIndex, endIndex, options);
                if (index >= 0)
                    ShowSelection(rich, index, content.Length);
                else
                    MessageBox.Show("Not found!");
            }
            /// <summary>
            /// 查找首个
            /// </summary>
            /// <param name="rich">所要查找的RichTextBox</param>
            /// <param name="content">所要查找的内容</param>
            public static void FindFirst(RichTextBox rich, string content)
            {
                // Searches the whole text from the start; a miss does nothing and shows no
                // message.
                int index = rich.Find(content);
                if (index >= 0)
                    ShowSelection(rich, index, content.Length);
            }
            /// <summary>
            /// 查找最后一个
            /// </summary>
            /// <param name="rich">所要查找的RichTextBox</param>
            /// <param name="content">所要查找的内容</param>
            public static void FindLast(RichTextBox rich, string content)
            {
                // A miss leaves the selection unchanged and shows no message.
                int index = rich.Find(content, rich.Text.Length, RichTextBoxFinds.Reverse);
                if (index >= 0)
                    ShowSelection(rich, index, content.Length);
            }
            /// <summary>
            /// 设置查找部分的前景颜色
            /// </summary>
            /// <param name="rich">所要查找的RichTextBox</param>
            /// <param name="index">要查找的内容的起始位置</param>
            /// <param name="length">查找内容的长度</param>
            private static void ShowSelection(RichTextBox rich, int index, int length)
            {
                rich.SelectionStart = index;           //锁定起始位置
                rich.SelectionLength = length;        //锁定长度
                // The red colour is written into the text's formatting, so earlier hits stay red
                // after the selection moves on.
                rich.SelectionColor = System.Drawing.Color.Red;    //设置选择部分的前景颜色
                // Focus lets the selection show.
                rich.Focus();                                    //获得焦点
            }
        }
    }
}
