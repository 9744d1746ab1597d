/*
 * Handles the form's three extra buttons. button2 toggles a taller view that reveals the detail
 * text box, and uses the button's caption as its state. ConvertToWord exports the file saved by
 * the last successful button1_Click, through the NMGA name. button3 reads a saved .tex, takes the
 * TOML that follows the "\end{document}" marker and checks that its title carries this form's key
 * id. It then refills the inputs and redraws the picture.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Tommy;

namespace RalreLor
{
    public partial class RALLAREN109 : Form
    {
        private void button2_Click(object sender, EventArgs e)
        {

            if (button2.Text == "打开简报")
            {
                // The cast applies before the multiply, so scalings of 1.0, 1.25 and 1.5 all
                // truncate to 1. The height then grows by 320.
                this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height + (int)Function2.GetWinScaling() * 270 + 50);
                button2.Text = "关闭简报";
            }
            else if (button2.Text == "关闭简报")
            {
                // Subtracts the same amount as opening, so a toggle pair restores the original
                // height.
                this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height - (int)Function2.GetWinScaling() * 270 - 50);
                button2.Text = "打开简报";
            }

        }

        private void ConvertToWord_Click(object sender, EventArgs e)
        {
            // NMGA comes from the last button1_Click. The button is enabled only after a
            // calculation without input errors.
            Function2.texToDocx(StaticParameter.PATHL + StaticParameter.NMGA);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // folderpath.txt supplies the dialog's start folder. It is trimmed and given a
            // trailing backslash.
            string filled = File.ReadAllText("folderpath.txt").Trim() + "\\";
            int keyID = StaticParameter.KEYID;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "请选择文件";
            openFileDialog.Filter = "tex files (*.tex)|*.tex";
            openFileDialog.InitialDirectory = filled;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filePath = openFileDialog.FileName;
                // Works on a copy named InputTemp.tex, so the chosen file is never changed. The
                // bytes are converted from GB2312, which matches how button1_Click writes them.
                File.Copy(filePath, "InputTemp.tex", true);
                byte[] fileBytes = System.IO.File.ReadAllBytes("InputTemp.tex");
                fileBytes = Encoding.Convert(Encoding.GetEncoding("GB2312"), Encoding.UTF8, fileBytes);
                string allinput = Encoding.Default.GetString(fileBytes);
                //提取所有输入部分
                int endIndex = allinput.IndexOf(@"\end{document}");
                // Files without the marker cannot hold the trailing inputs, so loading stops with
                // the file error message.
                if (endIndex < 0)
                {
                    MessageBox.Show(String.Format("只有SDBnet6 1.0.3.0版及之后版本计算的文件可以将输入数据返回窗口")
              , "文件错误");
                    return;
                }
                var allinput1 = allinput.Substring(0, endIndex);
                // The TOML inputs follow "\end{document}", which is 14 characters long. If the
                // marker is absent, the load stops above with the file error message.
                var inputToml = allinput.Substring(allinput1.Length + 14);
                // Overwrites the temp copy with only the TOML part, so the parser reads nothing of
                // the document before it.
                File.WriteAllText("InputTemp.tex", inputToml, Encoding.UTF8);
                //尝试解析TOML文件
                try
                {
                    // An empty tail after the marker is ignored with no message.
                    if (inputToml.Length > 0)
                    {
                        // 从TOML文件中读取已保存的构件信息
                        StreamReader reader = File.OpenText("InputTemp.tex");
                        TomlTable table = Tommy.TOML.Parse(reader);
                        // The title is an eight-letter prefix plus the key id. A non-numeric
                        // remainder makes int.Parse throw into the catch below.
                        int savedKeyId = int.Parse((table["title"].ToString()).Substring(8));
                        // Only a file made for the same key id fills the inputs. Any other id
                        // shows which form the file must come from.
                        if (savedKeyId == keyID)
                        {
                            //清除结果
                            this.textBox2.Text = "等待计算";
                            this.textBox3.Text = "";
                            this.ConvertToWord.Enabled = false;
                            // Record "0" is read, the same layout button1_Click writes. Setting
                            // these values fires the TextChanged and SelectedIndexChanged
                            // handlers, which also clear the results.
                            textBox4.Text = (string)table["0"]["IB"];
                            textBox5.Text = (string)table["0"]["H00"];
                            numericUpDown3.Value = int.Parse((string)table["0"]["JZS"]);
                            comboBox6.SelectedItem = table["0"]["IDG"].ToString();
                            // A code of "7" maps to the "6.5" item, as it does when
                            // RALLAREN109_Load restores inputs.
                            if ((string)table["0"]["IDG"] == "7") { comboBox6.SelectedItem = "6.5"; }
                            string x = Function2.GTCOMBC1((string)table["0"]["IC0"]);
                            this.comboBox1.SelectedItem = x;
                            string y = Function2.GTCOMBC1((string)table["0"]["ICS"]);
                            this.comboBox3.SelectedItem = y;
                            comboBox7.SelectedItem = table["0"]["ISS"].ToString();
                            textBox6.Text = (string)table["0"]["JS"];
                            //释放图像资源
                            this.pictureBox1.Image = null;
                            // 创建并显示图像
                            CALLAREL.Rallaren109.FIG109(4, int.Parse(this.textBox4.Text), float.Parse(this.textBox5.Text));
                            System.Drawing.Image image = System.Drawing.Image.FromFile("bar1.jpg");
                            System.Drawing.Image newimage = new System.Drawing.Bitmap(image);
                            this.pictureBox1.Image = newimage;
                            image.Dispose();
                        }
                        else if (savedKeyId > keyID || savedKeyId < keyID)
                        {
                            MessageBox.Show(String.Format("文件错误，请确认文件是否由 RALLAREN{0} 计算", keyID));
                        }
                        reader.Dispose();
                    }
                }
                catch
                {
                    // Any parse or conversion failure, such as a non-numeric title suffix, shows
                    // the same message as a file without the marker.
                    MessageBox.Show(String.Format("只有SDBnet6 1.0.3.0版及之后版本计算的文件可以将输入数据返回窗口")
              , "文件错误");
                }


            }
        }
    }
}
