/*
 * Runs one calculation from the form's inputs. It counts hard input errors in i. With no errors,
 * it calls CALLAREL.Rallaren109.SPOSEDV and writes the inputs as TOML into temp9.tex. The picture
 * and the detail text from text8.tex are then shown whatever the outcome. Only an error-free run
 * copies temp9.tex to the member file named by the filtered name. It also pushes the inputs into
 * the per-KEYID history, which keeps at most ten records with the newest at key "0".
 * StaticParameter.NMGA is set for ConvertToWord_Click.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Tommy;

namespace RalreLor
{

    public partial class RALLAREN109 : Form
    {

        /// <summary>
        /// i counts blocking input errors. Warnings show a message but leave i unchanged, so the
        /// calculation still runs.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int i = 0, keyID = StaticParameter.KEYID;
            int ktry = StaticParameter.KTRY;
            // These parse calls throw on non-numeric text. The Leave handlers only replace empty
            // boxes with "0".
            int ib = int.Parse(this.textBox4.Text);
            float h00 = float.Parse(this.textBox5.Text);
            int iss = int.Parse(comboBox7.SelectedItem.ToString());
            string ic0 = comboBox1.SelectedItem.ToString();
            string ics = comboBox3.SelectedItem.ToString();
            int jzs = int.Parse(this.numericUpDown3.Value.ToString());
            int js = int.Parse(this.textBox6.Text);
            string s6 = comboBox6.SelectedItem.ToString();
            string name = this.textBox1.Text;
            //名字过滤
            string newName1 = Rallaren0.FMNMGA(keyID, 1, name);
            StaticParameter.NMGA = newName1;
            // The lower limits are 50 mm for both b and h00. Each failing check adds one to i.
            if (ib < 50)
            {
                MessageBox.Show("输入的 b 不能小于允许值 50 mm！", "错误！");
                i++;
            }
            if (h00 < 50)
            {
                MessageBox.Show("输入的 h00 不能小于允许值 50 mm！", "错误！");
                i++;
            }
            int ic0c = Rallaren0.GTCOMBCO(ic0);
            int icsc = Rallaren0.GTCOMBCO(ics);
            int idgc = Bgpdlgr.GTCOMBGD(s6);
            // When KTRY is positive, b above 300 is rejected. For example, b = 350 sets i to 1. b
            // = 300 passes.
            if (ktry > 0 && ib > 300)
            {
                MessageBox.Show("截面尺寸超出学习版的范围！", "错误！");
                i = 1;

            }
            if (js == 0)
            {
                MessageBox.Show("箍筋间距离不能是 0 ！", "错误！");
                i = 1;
            }
            // Zero legs only asks for confirmation and does not block the run.
            if (jzs == 0)
            {
                MessageBox.Show("箍筋肢数确实是 0 （无箍筋）吗？", "提醒！");
            }
            // This grade check only warns. For example, strength 400 with an old-concrete code
            // below 25 still calculates.
            if (iss >= 360 && ic0c < 25)
            {
                MessageBox.Show("HRB400及以上钢筋不应用于混凝土强度等级低于C25 ！", "错误！");
            }
            // 释放图像资源
            this.pictureBox1.Image = null;
            // 调用诊断子程序
            CALLAREL.Rallaren109.FIG109(4, ib, h00);
            if (i > 0)
            {
                // On error, ERRDEALW runs and IDF_STRING1 replaces the result text.
                Rallaren0.ERRDEALW(keyID);
                this.textBox2.Text = StaticParameter.IDF_STRING1;
            }
            else
            {
                // i is always 0 on this path. The result text is read from StaticParameter.TXT
                // after the call returns.
                CALLAREL.Rallaren109.SPOSEDV(name, ib, h00, ic0c, icsc, iss, idgc, jzs, js, i);
                this.ConvertToWord.Enabled = true;
                string txt = StaticParameter.TXT;
                this.textBox2.Text = txt;
                // Create a new TOML file and add a table with some data
                TomlTable table = new TomlTable();
                // The title prefix has eight letters, so button3_Click's Substring(8) recovers
                // keyID.
                table["title"] = "CALLAREL" + keyID.ToString();
                // Record names combine the current time and the filtered name, for example
                // "<time>_beam1". The history list shows these names.
                table["0"]["filename"] = (DateTime.Now).ToString() + "_" + newName1;
                table["0"]["IB"] = ib;
                // h00 is stored as one-decimal text, so 500 becomes "500.0". The other values are
                // stored as numbers.
                table["0"]["H00"] = h00.ToString("F1");
                table["0"]["IC0"] = ic0c;
                table["0"]["ICS"] = icsc;
                table["0"]["ISS"] = iss;
                table["0"]["JS"] = js;
                table["0"]["IDG"] = idgc;
                table["0"]["JZS"] = jzs;
                // Save the TOML file to a file
                using (StreamWriter writer = new StreamWriter
                    ("temp9.tex", true, System.Text.Encoding.GetEncoding("GB2312")))
                {
                    // The StreamWriter is opened with append set to true, so this TOML goes after
                    // whatever temp9.tex already holds. It is written in GB2312, the encoding
                    // button3_Click converts from when it reads a saved file back.
                    table.WriteTo(writer);
                }
            }

            // The same history path as in RALLAREN109_Load. The two must stay identical for the
            // form to find past inputs.
            string filename = StaticParameter.PATHL + "RALLAREN " + StaticParameter.KEYID.ToString() + ".toml";
            // 创建并显示图像
            System.Drawing.Image image = System.Drawing.Image.FromFile("bar1.jpg");
            // A copy of the bitmap is shown and the file image is disposed, so bar1.jpg is not
            // held open.
            System.Drawing.Image newimage = new System.Drawing.Bitmap(image);
            this.pictureBox1.Image = newimage;
            image.Dispose();

            //打开文件及打印结果
            FileStream fs9 = new FileStream("text8.tex", FileMode.Open, FileAccess.Read);
            // text8.tex is shown and copied over the .OUT backup in PATHL even after rejected
            // inputs.
            StreamReader sr9 = new StreamReader(fs9);
            string show = sr9.ReadToEnd();

            //备份
            File.Copy("text8.tex", StaticParameter.PATHL + "新旧混凝土结合剪.OUT", true); //复制
            textBox3.Text = show;
            fs9.Close();

            // Rejected inputs stop here, before anything is saved or added to the history.
            if (i > 0)
            {
                return;
            }
            //保存结果
            //如果生成了文件，是否覆盖？
            if (File.Exists(StaticParameter.PATHL + newName1))
            {
                // Answering No keeps the existing file. The history below is still updated.
                var result = MessageBox.Show
                    ("这个名的文件已存在！是否覆盖它？", "请选择！", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    File.Copy("temp9.tex", StaticParameter.PATHL + newName1, true);
                }
                else
                {/*do nothing*/
                }
            }
            else
            {
                File.Copy("temp9.tex", StaticParameter.PATHL + newName1, true);
            }

            /***********************************************/
            //存储记录
            int c = 0;
            //有文件，就插入新新行
            if (File.Exists(filename))
            {
                // The history keeps the newest record at key "0", so every existing key is shifted
                // up by one first. Headers from "[0]" to "[9]" become "[1]" to "[10]".
                string fileContents = File.ReadAllText(filename);
                // 使用正则表达式匹配字符串并增加标号
                string pattern = @"\[(\d)\]\r\n";
                fileContents = Regex.Replace(fileContents, pattern, match =>
                {
                    int originalNumber = int.Parse(match.Groups[1].Value);
                    return $"[{originalNumber + 1}]\r\n";
                });
                //写回文件
                File.WriteAllText(filename, fileContents);

                // Open the TOML file and insert the new data at the beginning

                StreamReader reader = File.OpenText(filename);

                TomlTable oldTable = Tommy.TOML.Parse(reader);

                // Removing key "10" drops the oldest record, so at most ten remain. The new inputs
                // then fill the freed key "0".
                oldTable.Delete("10");
                oldTable["0"]["filename"] = (DateTime.Now).ToString() + "_" + newName1;
                oldTable["0"]["IB"] = ib;
                oldTable["0"]["H00"] = h00.ToString("F1");
                oldTable["0"]["IC0"] = ic0c;
                oldTable["0"]["ICS"] = icsc;
                oldTable["0"]["ISS"] = iss;
                oldTable["0"]["JS"] = js;
                oldTable["0"]["IDG"] = idgc;
                oldTable["0"]["JZS"] = jzs;
                // CreateText replaces the whole file with the renumbered table.
                using (StreamWriter writerall = File.CreateText(filename))
                {
                    oldTable.WriteTo(writerall);
                }

                //更新toml文件中的下拉菜单记录
                c = 0;
                ArrayList rec = new ArrayList();
                while (c < 10)
                {
                    if (!(string.Equals(string.Format("{0}", oldTable[$"{c}"]["filename"]), "Tommy.TomlLazy")))
                    {
                        rec.Add(string.Format("{0}", oldTable[$"{c}"]["filename"]));
                    }
                    c++;
                }
                this.comboBox10.Items.Clear();
                for (int j = 0; j < rec.Count; j++)
                {
                    this.comboBox10.Items.Add(rec[j]);
                }
            }
            else
            {
                // Create a new TOML file and add a table with some data
                TomlTable tableold = new TomlTable();
                // c is still 0 here, so the first record of a new history file lands at key "0".
                tableold["title"] = "RALLAREN" + keyID.ToString();
                tableold[$"{c}"]["filename"] = (DateTime.Now).ToString() + "_" + newName1;
                tableold[$"{c}"]["IB"] = ib;
                tableold[$"{c}"]["H00"] = h00.ToString("F1");
                tableold[$"{c}"]["IC0"] = ic0c;
                tableold[$"{c}"]["ICS"] = icsc;
                tableold[$"{c}"]["ISS"] = iss;
                tableold[$"{c}"]["JS"] = js;
                tableold[$"{c}"]["IDG"] = idgc;
                tableold[$"{c}"]["JZS"] = jzs;
                // Save the TOML file to a file
                using (StreamWriter writer = File.CreateText(filename))
                {
                    tableold.WriteTo(writer);
                }
                this.comboBox10.Items.Clear();
                // Only one record exists in a new file, so the list holds just that name.
                this.comboBox10.Items.Add(string.Format("{0}", (DateTime.Now).ToString() + "_" + newName1));
            }
        }
    }
}
