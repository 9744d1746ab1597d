/*
 * Prepares the main form when it loads. It removes a leftover update-info XML file, runs
 * CheckUpdater, sizes the window and shows the executable's file version. It then settles the
 * project folder named in folderpath.txt, either asking the user or falling back to a folder on
 * drive D, until that folder exists. The folder is stored with a trailing backslash in
 * StaticParameter.PATHL. Only after that does it attach Click handlers to Exit and the ID_
 * controls and register the code-page encoding provider, so an early return while choosing the
 * folder leaves all of that undone.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RALLAREN.Properties;

namespace RalreLor
{
    public partial class MainForm : Form
    {
        public void Form1_Load(object? sender, EventArgs? e)
        {
             // The relative name resolves against the process's current directory, so the file
             // removed is the one found there, and it is gone before CheckUpdater runs.
             if (System.IO.File.Exists("RALLARENAutoUpateInfo.xml"))
            {
                System.IO.File.Delete("RALLARENAutoUpateInfo.xml");
            }
            CheckUpdater();
            // Load runs before the form is first displayed, so the window already has this fixed
            // 1200 by 425 size when the folder dialogs and message boxes below appear.
            Size = new Size(1200, 425);

            // Like the XML name above, this is relative, so folderpath.txt is read and written in
            // the current directory; it holds one path followed by the line break that WriteLine
            // adds.
            var path = "folderpath.txt";

            var fileVersionInfo = FileVersionInfo.GetVersionInfo(Application.ExecutablePath);
            // FileVersion comes from the executable's version resource; if it is null, string
            // concatenation treats it as empty and the label shows only the surrounding text.
            var programdll_version = fileVersionInfo.FileVersion;
            label2.Text = "版本：" + programdll_version +
                "       更新日期：2024-04-17";
            // Repeats until PATHL names an existing directory. The only other ways out are the two
            // returns on an empty SelectedPath. Cancelling the dialog in either branch leaves
            // folderpath.txt unchanged or absent, so the same dialog comes back on the next pass.
            while (true)
            {

                if (System.IO.File.Exists(path))
                {

                    // The stored text is trimmed, which drops the trailing line break, and a
                    // backslash is appended before the check; for example a file holding
                    // D:\sdbproj and a newline is checked as D:\sdbproj\.
                    if (!Directory.Exists(System.IO.File.ReadAllText(path).Trim() + "\\"))
                    {
                        var folderBrowserDialog1 = new FolderBrowserDialog();
                        folderBrowserDialog1.Description = "请选择工程文件保存路径";
                        // Only OK with a non-empty selection rewrites folderpath.txt; any other
                        // result keeps the stale path in the file, so the next pass reaches this
                        // same dialog.
                        if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                        {
                            if (string.IsNullOrEmpty(folderBrowserDialog1.SelectedPath))
                            {
                                MessageBox.Show(this, "文件夹路径不能为空", "提示");
                                // Returning here ends Load with PATHL not set by this pass, the
                                // status label unchanged and none of the Click handlers below
                                // attached.
                                return;
                            }
                            // FileMode.Create truncates the old content so the file holds only the
                            // new path. Close must come before the file is read back below, or
                            // buffered text may not yet be written and the old or empty content
                            // would be read instead.
                            var fs = new FileStream(path, FileMode.Create, FileAccess.Write);
                            var sw = new StreamWriter(fs);
                            sw.WriteLine("{0}", folderBrowserDialog1.SelectedPath);
                            sw.Close();
                        }

                    }
                    // This runs whether or not the dialog changed the file. After a cancel, PATHL
                    // still names the missing folder, and the existence check at the end of the
                    // loop sends control round again.
                    StaticParameter.PATHL = System.IO.File.ReadAllText(path).Trim() + "\\";
                }
                else
                {
                    // Reached only when folderpath.txt is absent. Whenever drive D exists, the
                    // default folder is then used without asking the user.
                    if (Directory.Exists("D:\\"))
                    {
                        DirectoryInfo folder = new DirectoryInfo("D:\\sdbproj\\");
                        // Create does nothing if the folder already exists, so this branch also
                        // succeeds when only folderpath.txt was removed; the message below is
                        // still shown in that case.
                        folder.Create();
                        System.Windows.Forms.MessageBox.Show("已创建工程文件保存路径D:\\sdbproj\\");
                        var fs = new FileStream(path, FileMode.Create, FileAccess.Write);
                        var sw = new StreamWriter(fs);
                        // The path is written without a trailing backslash, matching what the
                        // dialog branches store; the backslash is added only when the file is read
                        // back.
                        sw.WriteLine("{0}", "D:\\sdbproj");
                        sw.Close();
                        // Reading back the line just written gives D:\sdbproj plus a line break,
                        // which becomes PATHL = D:\sdbproj\ after the trim and the appended
                        // backslash.
                        StaticParameter.PATHL = System.IO.File.ReadAllText(path).Trim() + "\\";
                    }
                    else
                    {
                        var folderBrowserDialog1 = new FolderBrowserDialog();
                        folderBrowserDialog1.Description = "请选择工程文件保存路径";

                        // Unlike the branch above, a cancel here must skip the write because there
                        // is no file to keep. The continue shows this dialog again on the next
                        // pass.
                        if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                        {
                            if (string.IsNullOrEmpty(folderBrowserDialog1.SelectedPath))
                            {
                                MessageBox.Show(this, "文件夹路径不能为空", "提示");
                                // Same early exit as in the first branch: nothing after the loop
                                // runs, including handler wiring and encoding registration.
                                return;
                            }
                        }
                        else
                        {
                            continue;
                        }
                        // The same write, close and read-back sequence as the first branch, so the
                        // saved file and PATHL hold the same path apart from the trailing
                        // backslash.
                        var fs = new FileStream(path, FileMode.Create, FileAccess.Write);
                        var sw = new StreamWriter(fs);
                        sw.WriteLine("{0}", folderBrowserDialog1.SelectedPath);
                        sw.Close();
                        StaticParameter.PATHL = System.IO.File.ReadAllText(path).Trim() + "\\";
                    }
                }
                // PATHL must name an existing directory for the loop to end. The value left in
                // StaticParameter.PATHL therefore ends with a backslash and named an existing
                // folder when this check ran.
                if (Directory.Exists(StaticParameter.PATHL))
                {
                    break;
                }
            }
            // Reached only after the loop breaks, so the status label shows the same PATHL value
            // that passed the existence check.
            toolStripStatusLabel1.Text = "工程路径   " + StaticParameter.PATHL;

            // Nothing from here down is attached if either empty-selection return above was taken;
            // the form then shows with no Click handlers on Exit or on any ID_ control.
            Exit.Click += ExitClick;

            #region 删除报告

            // Several items get this second handler on the same Click event. Handlers run in the
            // order they were attached, so Delete_OUT_Click runs before each item's own handler
            // below opens its dialog. The set differs from the one below: ID_1101 to ID_1211,
            // ID_4091 and ID_4101 get only this handler, while ID_2081, ID_3081 to ID_3111,
            // ID_6061 and ID_6071 get only their own.
            ID_1011.Click += Delete_OUT_Click; ID_1021.Click += Delete_OUT_Click; ID_1031.Click += Delete_OUT_Click; ID_1041.Click += Delete_OUT_Click;
            ID_1051.Click += Delete_OUT_Click; ID_1061.Click += Delete_OUT_Click; ID_1071.Click += Delete_OUT_Click; ID_1081.Click += Delete_OUT_Click;
            ID_1091.Click += Delete_OUT_Click; ID_1101.Click += Delete_OUT_Click; ID_1111.Click += Delete_OUT_Click; ID_1121.Click += Delete_OUT_Click;
            ID_1131.Click += Delete_OUT_Click; ID_1141.Click += Delete_OUT_Click; ID_1151.Click += Delete_OUT_Click; ID_1161.Click += Delete_OUT_Click;
            ID_1171.Click += Delete_OUT_Click; ID_1181.Click += Delete_OUT_Click; ID_1191.Click += Delete_OUT_Click; ID_1201.Click += Delete_OUT_Click;
            ID_1211.Click += Delete_OUT_Click; ID_2011.Click += Delete_OUT_Click; ID_2021.Click += Delete_OUT_Click; ID_2031.Click += Delete_OUT_Click;
            ID_2041.Click += Delete_OUT_Click; ID_2051.Click += Delete_OUT_Click; ID_2061.Click += Delete_OUT_Click; ID_2071.Click += Delete_OUT_Click;
            ID_3011.Click += Delete_OUT_Click; ID_3021.Click += Delete_OUT_Click; ID_3031.Click += Delete_OUT_Click; ID_3041.Click += Delete_OUT_Click;
            ID_3051.Click += Delete_OUT_Click; ID_3061.Click += Delete_OUT_Click; ID_3071.Click += Delete_OUT_Click; ID_4011.Click += Delete_OUT_Click;
            ID_4021.Click += Delete_OUT_Click; ID_4031.Click += Delete_OUT_Click; ID_4041.Click += Delete_OUT_Click; ID_4051.Click += Delete_OUT_Click;
            ID_4061.Click += Delete_OUT_Click; ID_4071.Click += Delete_OUT_Click; ID_4081.Click += Delete_OUT_Click; ID_4091.Click += Delete_OUT_Click;
            ID_4101.Click += Delete_OUT_Click; ID_4111.Click += Delete_OUT_Click; ID_4121.Click += Delete_OUT_Click; ID_4131.Click += Delete_OUT_Click;
            ID_4141.Click += Delete_OUT_Click; ID_4151.Click += Delete_OUT_Click; ID_4161.Click += Delete_OUT_Click; ID_5011.Click += Delete_OUT_Click;
            ID_5021.Click += Delete_OUT_Click; ID_5031.Click += Delete_OUT_Click; ID_5041.Click += Delete_OUT_Click; ID_5051.Click += Delete_OUT_Click;
            ID_5061.Click += Delete_OUT_Click; ID_5071.Click += Delete_OUT_Click; ID_5081.Click += Delete_OUT_Click; ID_5091.Click += Delete_OUT_Click;
            ID_5101.Click += Delete_OUT_Click; ID_5111.Click += Delete_OUT_Click; ID_5121.Click += Delete_OUT_Click; ID_5131.Click += Delete_OUT_Click;
            ID_5141.Click += Delete_OUT_Click; ID_5151.Click += Delete_OUT_Click; ID_5161.Click += Delete_OUT_Click; ID_5171.Click += Delete_OUT_Click;
            ID_5181.Click += Delete_OUT_Click; ID_5191.Click += Delete_OUT_Click; ID_5201.Click += Delete_OUT_Click; ID_5211.Click += Delete_OUT_Click;
            ID_6011.Click += Delete_OUT_Click; ID_6021.Click += Delete_OUT_Click; ID_6031.Click += Delete_OUT_Click; ID_6041.Click += Delete_OUT_Click;
            ID_6051.Click += Delete_OUT_Click; ID_7011.Click += Delete_OUT_Click; ID_8011.Click += Delete_OUT_Click; ID_8021.Click += Delete_OUT_Click;
            ID_8031.Click += Delete_OUT_Click; ID_8041.Click += Delete_OUT_Click; ID_8051.Click += Delete_OUT_Click; ID_8061.Click += Delete_OUT_Click;
            ID_8071.Click += Delete_OUT_Click; ID_8081.Click += Delete_OUT_Click; ID_8091.Click += Delete_OUT_Click; ID_9011.Click += Delete_OUT_Click;
            ID_9021.Click += Delete_OUT_Click; ID_9031.Click += Delete_OUT_Click; ID_9041.Click += Delete_OUT_Click; ID_9051.Click += Delete_OUT_Click;
            ID_a11.Click += Delete_OUT_Click; ID_a21.Click += Delete_OUT_Click; ID_a31.Click += Delete_OUT_Click; ID_a41.Click += Delete_OUT_Click;
            ID_a51.Click += Delete_OUT_Click; ID_a61.Click += Delete_OUT_Click; ID_a71.Click += Delete_OUT_Click; ID_b11.Click += Delete_OUT_Click;
            ID_b21.Click += Delete_OUT_Click; ID_b31.Click += Delete_OUT_Click; ID_b41.Click += Delete_OUT_Click; ID_b51.Click += Delete_OUT_Click;
            ID_c11.Click += Delete_OUT_Click; ID_c21.Click += Delete_OUT_Click; ID_c31.Click += Delete_OUT_Click; ID_c41.Click += Delete_OUT_Click;
            ID_c51.Click += Delete_OUT_Click; ID_c61.Click += Delete_OUT_Click;
            #endregion

            // Each item in this list gets its own same-named handler. These lines come after the
            // Delete_OUT_Click block, and moving them above it would make an item's own handler
            // run before Delete_OUT_Click.
            ID_1011.Click += ID_1011Click; ID_1021.Click += ID_1021Click; ID_1031.Click += ID_1031Click; ID_1041.Click += ID_1041Click;
            ID_1051.Click += ID_1051Click; ID_1061.Click += ID_1061Click; ID_1071.Click += ID_1071Click; ID_1081.Click += ID_1081Click;
            ID_1091.Click += ID_1091Click;

            ID_2011.Click += ID_2011Click; ID_2021.Click += ID_2021Click; ID_2031.Click += ID_2031Click; ID_2041.Click += ID_2041Click;
            ID_2051.Click += ID_2051Click; ID_2061.Click += ID_2061Click; ID_2071.Click += ID_2071Click; ID_2081.Click += ID_2081Click;

            ID_3011.Click += ID_3011Click; ID_3021.Click += ID_3021Click; ID_3031.Click += ID_3031Click; ID_3041.Click += ID_3041Click;
            ID_3051.Click += ID_3051Click; ID_3061.Click += ID_3061Click; ID_3071.Click += ID_3071Click; ID_3081.Click += ID_3081Click;
            ID_3091.Click += ID_3091Click; ID_3101.Click += ID_3101Click; ID_3111.Click += ID_3111Click;

            ID_4011.Click += ID_4011Click; ID_4021.Click += ID_4021Click; ID_4031.Click += ID_4031Click; ID_4041.Click += ID_4041Click;
            ID_4051.Click += ID_4051Click; ID_4061.Click += ID_4061Click; ID_4071.Click += ID_4071Click; ID_4081.Click += ID_4081Click;
            ID_4111.Click += ID_4111Click; ID_4121.Click += ID_4121Click; ID_4131.Click += ID_4131Click; ID_4141.Click += ID_4141Click;
            ID_4151.Click += ID_4151Click; ID_4161.Click += ID_4161Click;

            ID_5011.Click += ID_5011Click; ID_5021.Click += ID_5021Click; ID_5031.Click += ID_5031Click; ID_5041.Click += ID_5041Click;
            ID_5051.Click += ID_5051Click; ID_5061.Click += ID_5061Click; ID_5071.Click += ID_5071Click; ID_5081.Click += ID_5081Click;
            ID_5091.Click += ID_5091Click; ID_5101.Click += ID_5101Click; ID_5111.Click += ID_5111Click; ID_5121.Click += ID_5121Click;
            ID_5131.Click += ID_5131Click; ID_5141.Click += ID_5141Click; ID_5151.Click += ID_5151Click; ID_5161.Click += ID_5161Click;
            ID_5171.Click += ID_5171Click; ID_5181.Click += ID_5181Click; ID_5191.Click += ID_5191Click; ID_5201.Click += ID_5201Click;
            ID_5211.Click += ID_5211Click;

            ID_6011.Click += ID_6011Click; ID_6021.Click += ID_6021Click; ID_6031.Click += ID_6031Click; ID_6041.Click += ID_6041Click;
            ID_6051.Click += ID_6051Click; ID_6061.Click += ID_6061Click; ID_6071.Click += ID_6071Click;

            ID_7011.Click += ID_7011Click;

            ID_8011.Click += ID_8011Click; ID_8021.Click += ID_8021Click; ID_8031.Click += ID_8031Click; ID_8041.Click += ID_8041Click;
            ID_8051.Click += ID_8051Click; ID_8061.Click += ID_8061Click; ID_8071.Click += ID_8071Click; ID_8081.Click += ID_8081Click;
            ID_8091.Click += ID_8091Click;

            ID_9011.Click += ID_9011Click; ID_9021.Click += ID_9021Click; ID_9031.Click += ID_9031Click; ID_9041.Click += ID_9041Click;
            ID_9051.Click += ID_9051Click;

            ID_a11.Click += ID_a11Click; ID_a21.Click += ID_a21Click; ID_a31.Click += ID_a31Click; ID_a41.Click += ID_a41Click;
            ID_a51.Click += ID_a51Click; ID_a61.Click += ID_a61Click; ID_a71.Click += ID_a71Click;

            ID_b11.Click += ID_b11Click; ID_b21.Click += ID_b21Click; ID_b31.Click += ID_b31Click; ID_b41.Click += ID_b41Click;
            ID_b51.Click += ID_b51Click;

            ID_c11.Click += ID_c11Click; ID_c21.Click += ID_c21Click; ID_c31.Click += ID_c31Click; ID_c41.Click += ID_c41Click;
            ID_c51.Click += ID_c51Click; ID_c61.Click += ID_c61Click;


            #region 添加Button_Click
            // This list holds the ID_…2 counterpart of every ID_…1 item in either list above,
            // including those that got only one of the two handlers. All of these controls share
            // the single Button_Click handler.
            ID_1012.Click += Button_Click; ID_1022.Click += Button_Click; ID_1032.Click += Button_Click; ID_1042.Click += Button_Click;
            ID_1052.Click += Button_Click; ID_1062.Click += Button_Click; ID_1072.Click += Button_Click; ID_1082.Click += Button_Click;
            ID_1092.Click += Button_Click; ID_1102.Click += Button_Click; ID_1112.Click += Button_Click; ID_1122.Click += Button_Click;
            ID_1132.Click += Button_Click; ID_1142.Click += Button_Click; ID_1152.Click += Button_Click; ID_1162.Click += Button_Click;
            ID_1172.Click += Button_Click; ID_1182.Click += Button_Click; ID_1192.Click += Button_Click; ID_1202.Click += Button_Click;
            ID_1212.Click += Button_Click; ID_2012.Click += Button_Click; ID_2022.Click += Button_Click; ID_2032.Click += Button_Click;
            ID_2042.Click += Button_Click; ID_2052.Click += Button_Click; ID_2062.Click += Button_Click; ID_2072.Click += Button_Click;
            ID_2082.Click += Button_Click; ID_3012.Click += Button_Click; ID_3022.Click += Button_Click; ID_3032.Click += Button_Click;
            ID_3042.Click += Button_Click; ID_3052.Click += Button_Click; ID_3062.Click += Button_Click; ID_3072.Click += Button_Click;
            ID_3082.Click += Button_Click; ID_3092.Click += Button_Click; ID_3102.Click += Button_Click; ID_3112.Click += Button_Click;
            ID_4012.Click += Button_Click; ID_4022.Click += Button_Click; ID_4032.Click += Button_Click; ID_4042.Click += Button_Click;
            ID_4052.Click += Button_Click; ID_4062.Click += Button_Click; ID_4072.Click += Button_Click; ID_4082.Click += Button_Click;
            ID_4092.Click += Button_Click; ID_4102.Click += Button_Click; ID_4112.Click += Button_Click; ID_4122.Click += Button_Click;
            ID_4132.Click += Button_Click; ID_4142.Click += Button_Click; ID_4152.Click += Button_Click; ID_4162.Click += Button_Click;
            ID_5012.Click += Button_Click; ID_5022.Click += Button_Click; ID_5032.Click += Button_Click; ID_5042.Click += Button_Click;
            ID_5052.Click += Button_Click; ID_5062.Click += Button_Click; ID_5072.Click += Button_Click; ID_5082.Click += Button_Click;
            ID_5092.Click += Button_Click; ID_5102.Click += Button_Click; ID_5112.Click += Button_Click; ID_5122.Click += Button_Click;
            ID_5132.Click += Button_Click; ID_5142.Click += Button_Click; ID_5152.Click += Button_Click; ID_5162.Click += Button_Click;
            ID_5172.Click += Button_Click; ID_5182.Click += Button_Click; ID_5192.Click += Button_Click; ID_5202.Click += Button_Click;
            ID_5212.Click += Button_Click; ID_6012.Click += Button_Click; ID_6022.Click += Button_Click; ID_6032.Click += Button_Click;
            ID_6042.Click += Button_Click; ID_6052.Click += Button_Click; ID_6062.Click += Button_Click; ID_6072.Click += Button_Click;
            ID_7012.Click += Button_Click; ID_8012.Click += Button_Click; ID_8022.Click += Button_Click; ID_8032.Click += Button_Click;
            ID_8042.Click += Button_Click; ID_8052.Click += Button_Click; ID_8062.Click += Button_Click; ID_8072.Click += Button_Click;
            ID_8082.Click += Button_Click; ID_8092.Click += Button_Click; ID_9012.Click += Button_Click; ID_9022.Click += Button_Click;
            ID_9032.Click += Button_Click; ID_9042.Click += Button_Click; ID_9052.Click += Button_Click; ID_a12.Click += Button_Click;
            ID_a22.Click += Button_Click; ID_a32.Click += Button_Click; ID_a42.Click += Button_Click; ID_a52.Click += Button_Click;
            ID_a62.Click += Button_Click; ID_a72.Click += Button_Click; ID_b12.Click += Button_Click; ID_b22.Click += Button_Click;
            ID_b32.Click += Button_Click; ID_b42.Click += Button_Click; ID_b52.Click += Button_Click; ID_c12.Click += Button_Click;
            ID_c22.Click += Button_Click; ID_c32.Click += Button_Click; ID_c42.Click += Button_Click; ID_c52.Click += Button_Click;
            ID_c62.Click += Button_Click;
            #endregion
            // Registers the extra encodings from CodePagesEncodingProvider, so
            // Encoding.GetEncoding can return legacy Windows code pages that the runtime otherwise
            // lacks, for the rest of the process. Because this is the last step, it is skipped
            // whenever the method returns early.
            System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
        }
    }
}
