/*
 * Menu handlers that open the calculation windows and manage the project folder and its brief
 * files. Each ID_ handler constructs a form, stores a title and a job code in StaticParameter and
 * shows the form modally, so the form reads the shared code rather than taking it as an argument.
 * The same job code drives OutName, which maps it to the brief file that Delete_OUT_Click deletes
 * and Form2 displays. KeyidOf turns menu item names into job codes. changefolder_Click sets PATHL
 * from folderpath.txt, and convertfile_Click turns a .tex file into .docx through pandoc.
 */
using RALLAREN;
using System;
using System.Buffers;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

namespace RalreLor;

public partial class MainForm : Form
{
    /// <summary>
    /// Suits only a menu item whose Name follows the KeyidOf pattern: the cast throws for any other
    /// sender, and KeyidOf throws for a name it cannot parse.
    /// </summary>
    void Delete_OUT_Click(object sender, EventArgs e)
    {
        // Runs before the item's own handler opens its dialog, so the brief of the previous
        // calculation of this job is removed and 查看简报 shows only a brief written since.
        string p102 = OutName(KeyidOf((ToolStripMenuItem)sender));
        // PATHL is built with a trailing backslash in changefolder_Click, so plain concatenation
        // gives the full file path.
        if (p102 != "" && System.IO.File.Exists(StaticParameter.PATHL + p102))
        {
            System.IO.File.Delete(StaticParameter.PATHL + p102);
        }
    }
    /// <summary>
    /// The name of the brief (.OUT) that the job KEYID writes to the project folder, or "" for a
    /// code that has none.
    /// </summary>
    public static string OutName(int p101)
    {
        string p102 = "";
        switch (p101)
        {
            case 101:
                p102 = "受拉区增大梁复核.OUT"; break;
            case 102:
                p102 = "受压区增大梁复核.OUT"; break;
            case 103:
                p102 = "拉压区增大梁复核.OUT"; break;
            case 104:
                p102 = "仅增高梁受剪复核.OUT"; break;
            case 105:
                p102 = "三面围套受剪复核.OUT"; break;
            case 106:
                p102 = "增截面轴压矩形柱.OUT"; break;
            case 107:
                p102 = "增截面轴压圆形柱.OUT"; break;
            case 108:
                p102 = "增截面偏压柱复核.OUT"; break;
            case 109:
                p102 = "新旧混凝土结合剪.OUT"; break;
            case 201:
                p102 = "粘钢板受弯梁设计.OUT"; break;
            case 202:
                p102 = "粘钢板受弯梁复核.OUT"; break;
            // Both 203 here and 408 below map to 粘钢板梁受剪复核.OUT, so deleting or viewing the brief
            // for either job reaches the same file.
            case 203:
                p102 = "粘钢板梁受剪复核.OUT"; break;
            case 204:
                p102 = "粘钢板偏压柱复核.OUT"; break;
            case 205:
                p102 = "粘钢板轴拉柱设计.OUT"; break;
            case 206:
                p102 = "粘钢板轴拉柱复核.OUT"; break;
            case 207:
                p102 = "粘钢板偏拉柱复核.OUT"; break;
            case 208:
                p102 = "PC梁增高粘钢复核.OUT"; break;
            case 301:
                p102 = "粘纤维布梁的设计.OUT"; break;
            case 302:
                p102 = "粘纤维布梁的复核.OUT"; break;
            case 303:
                p102 = "粘纤维板梁的设计.OUT"; break;
            case 304:
                p102 = "粘纤维板梁的复核.OUT"; break;
            case 305:
                p102 = "粘纤维梁受剪复核.OUT"; break;
            // 306 and 507 both map to 粘纤维轴压柱复核.OUT and so share one brief file.
            case 306:
                p102 = "粘纤维轴压柱复核.OUT"; break;
            case 307:
                p102 = "大偏压粘纤维复核.OUT"; break;
            case 308:
                p102 = "轴心拉粘纤维设计.OUT"; break;
            case 309:
                p102 = "轴心拉粘纤维复核.OUT"; break;
            case 310:
                p102 = "大偏拉粘纤维复核.OUT"; break;
            case 311:
                p102 = "粘纤维提高柱延性.OUT"; break;
            case 401:
                p102 = "体外PC受弯承载力.OUT"; break;
            case 402:
                p102 = "体外PC梁受剪复核.OUT"; break;
            case 403:
                p102 = "转向块承载力复核.OUT"; break;
            case 404:
                p102 = "PC梁裂缝宽度计算.OUT"; break;
            case 405:
                p102 = "体外PC梁斜裂验算.OUT"; break;
            case 406:
                p102 = "PC梁主压主拉应力.OUT"; break;
            case 501:
                p102 = "包钢管增柱墩延性.OUT"; break;
            case 502:
                p102 = "包钢管柱抗剪设计.OUT"; break;
            case 503:
                p102 = "包钢管柱抗剪复核.OUT"; break;
            case 504:
                p102 = "粘纤维增柱墩延性.OUT"; break;
            case 505:
                p102 = "粘纤维柱抗剪设计.OUT"; break;
            case 506:
                p102 = "粘纤维柱抗剪复核.OUT"; break;
            case 601:
                p102 = "锚栓受拉抗力计算.OUT"; break;
            case 602:
                p102 = "锚栓受剪抗力计算.OUT"; break;
            case 603:
                p102 = "有杠杆臂锚栓受剪.OUT"; break;
            case 604:
                p102 = "锚栓拉剪受力验算.OUT"; break;
            case 605:
                p102 = "锚栓拉力作用计算.OUT"; break;
            case 606:
                p102 = "锚栓剪力作用计算.OUT"; break;
            case 607:
                p102 = "植筋长度及力计算.OUT"; break;
            case 407:
                p102 = "粘钢板梁受剪设计.OUT"; break;
            case 408:
                p102 = "粘钢板梁受剪复核.OUT"; break;
            case 411:
                p102 = "柱斜截面粘钢设计.OUT"; break;
            case 412:
                p102 = "柱斜截面粘钢复核.OUT"; break;
            case 413:
                p102 = "粘角钢受弯梁复核.OUT"; break;
            case 414:
                p102 = "梁侧锚钢受弯设计.OUT"; break;
            case 415:
                p102 = "梁侧锚钢受剪复核.OUT"; break;
            case 416:
                p102 = "圆孔板粘钢板设计.OUT"; break;
            case 507:
                p102 = "粘纤维轴压柱复核.OUT"; break;
            case 508:
                p102 = "柱斜截面纤维设计.OUT"; break;
            case 509:
                p102 = "柱斜截面纤维复核.OUT"; break;
            case 510:
                p102 = "大偏压柱纤维设计.OUT"; break;
            case 511:
                p102 = "大偏压柱纤维复核.OUT"; break;
            case 512:
                p102 = "大偏拉柱纤维设计.OUT"; break;
            case 513:
                p102 = "大偏拉柱纤维复核.OUT"; break;
            case 514:
                p102 = "小偏压圆柱粘纤维.OUT"; break;
            case 515:
                p102 = "小偏压矩柱粘纤维.OUT"; break;
            case 516:
                p102 = "柱延性GB50367.OUT"; break;
            case 517:
                p102 = "柱延性GB50608.OUT"; break;
            case 518:
                p102 = "PFRP梁正截面设计.OUT"; break;
            case 519:
                p102 = "PFRP梁裂缝挠度.OUT"; break;
            case 520:
                p102 = "粘纤维圆孔板设计.OUT"; break;
            case 521:
                p102 = "粘纤维减柱轴压比.OUT"; break;
            case 701:
                p102 = "绕丝法提高柱延性.OUT"; break;
            case 801:
                p102 = "HPFL梁正截面加固.OUT"; break;
            case 802:
                p102 = "HPFL梁斜截面加固.OUT"; break;
            case 803:
                p102 = "HPFL轴压柱加固复核.OUT"; break;
            case 804:
                p102 = "HPFL矩形柱成圆柱.OUT"; break;
            case 805:
                p102 = "HPFL偏压柱加固设计.OUT"; break;
            case 806:
                p102 = "HPFL偏压柱加固复核.OUT"; break;
            case 807:
                p102 = "HPFL柱斜截面复核.OUT"; break;
            case 808:
                p102 = "HPFL梁裂缝宽度.OUT"; break;
            case 809:
                p102 = "HPFL梁挠度计算.OUT"; break;
            case 901:
                p102 = "钢绞线网加固节点.OUT"; break;
            case 902:
                p102 = "交叉钢绞线加固节点.OUT"; break;
            case 903:
                p102 = "外粘型钢加固节点.OUT"; break;
            case 904:
                p102 = "增截面节点加固设计.OUT"; break;
            case 905:
                p102 = "增截面节点加固复核.OUT"; break;
            case 1101:
                p102 = "PSWR梁正截面设计.OUT"; break;
            case 1102:
                p102 = "PSWR梁正截面复核.OUT"; break;
            case 1103:
                p102 = "PSWR梁斜截面设计.OUT"; break;
            case 1104:
                p102 = "PSWR梁斜截面复核.OUT"; break;
            case 1105:
                p102 = "PSWR缠绕柱轴压.OUT"; break;
            case 1201:
                p102 = "鉴定柱层间受剪.OUT"; break;
            case 1202:
                p102 = "鉴定梁受弯受剪.OUT"; break;
            case 1203:
                p102 = "鉴定偏压柱复核.OUT"; break;
            case 1204:
                p102 = "鉴定偏拉构件复核.OUT"; break;
            case 1205:
                p102 = "鉴定柱受剪承载力.OUT"; break;
            case 1206:
                p102 = "鉴定节点受剪.OUT"; break;
            // Codes 1001 to 1007 reuse the names of 601 to 607. Example: 1003 - 400 = 603, which
            // returns 有杠杆臂锚栓受剪.OUT. The recursion is one level deep because 601 to 607 have their
            // own cases. KeyidOf yields 1000 to 1009 for names with 'a', and 1000, 1008 and 1009
            // reach no case and give the empty result.
            case 1001: case 1002: case 1003: case 1004: case 1005: case 1006: case 1007:
                p102 = OutName(p101 - 400); break;
        }
        return p102;
    }
    /// <summary>
    /// Converts a .tex file picked by the user to .docx through pandoc. The file is copied to
    /// textemp.tex in the working directory, re-encoded to UTF-8 and converted into docxtemp.docx,
    /// and that output is copied to the path chosen in the save dialog.
    /// </summary>
    public void convertfile_Click(object sender, EventArgs e)
    {
        string fromfilename;
        // folderpath.txt is read relative to the working directory, and ReadAllText throws if it
        // is missing. The added backslash matches the form of PATHL set in changefolder_Click.
        string original = System.IO.File.ReadAllText("folderpath.txt").Trim() + "\\";
        OpenFileDialog openFileDialog1 = new OpenFileDialog();
        openFileDialog1.Title = "请选择文件";
        openFileDialog1.Filter = "tex files (*.tex)|*.tex";
        // The dialog starts in the folder last stored by changefolder_Click, read from the file
        // rather than from PATHL.
        openFileDialog1.InitialDirectory = original;
        if (openFileDialog1.ShowDialog() == DialogResult.OK)
        {
            fromfilename = openFileDialog1.FileName;
            // Working on a copy leaves the chosen .tex untouched. The copy replaces any
            // textemp.tex left by an earlier run.
            System.IO.File.Copy(fromfilename, "textemp.tex", true);
            //转换编码
            byte[] utf8Bytes = System.IO.File.ReadAllBytes("textemp.tex");
            // On .NET 6, GetEncoding("GB2312") throws unless CodePagesEncodingProvider from
            // System.Text.Encoding.CodePages has been registered. The input is read as GB2312
            // whatever it actually holds.
            utf8Bytes = Encoding.Convert(Encoding.GetEncoding("GB2312"), Encoding.UTF8, utf8Bytes);
            // On .NET 6, Encoding.Default is UTF-8, so this decodes the bytes just converted. The
            // text then goes back to disk as UTF-8, which pandoc reads.
            string temcontext = Encoding.Default.GetString(utf8Bytes);
            System.IO.File.WriteAllText("textemp.tex", temcontext, Encoding.UTF8);

            // Both temporary files sit in the working directory and are quoted so that paths with
            // spaces stay one argument each. Every run overwrites them.
            string exepath = "\"" + System.IO.Path.Combine(Environment.CurrentDirectory, "textemp.tex") + "\" -o \"" + System.IO.Path.Combine(Environment.CurrentDirectory, "docxtemp.docx") + "\"";
            Process p = new Process();
            // With UseShellExecute false, the bare name is looked up on PATH. Start throws if
            // pandoc cannot be found there.
            p.StartInfo.FileName = "pandoc";
            p.StartInfo.Arguments = exepath;
            p.StartInfo.UseShellExecute = false;
            // Start returns without waiting for pandoc. The save dialog opens while pandoc runs,
            // and the copy below waits for pandoc to finish before taking docxtemp.docx.
            System.IO.File.Delete("docxtemp.docx");
            // docxtemp.docx from an earlier run was deleted just above, so the existence check
            // below cannot pick up old output. File.Delete does nothing when no such file exists.
            p.Start();
            SaveFileDialog sfd = new SaveFileDialog();
            // Example: D:\proj\beam.tex is offered as D:\proj\beam.docx.
            string defaultfilename = fromfilename.Replace(".tex", ".docx");
            sfd.DefaultExt = ".docx";
            sfd.FileName = defaultfilename;
            // RestoreDirectory puts the working directory back after the dialog, and the relative
            // name docxtemp.docx used below depends on it.
            sfd.RestoreDirectory = true;
            sfd.Filter = "docx files (*.docx)|*.docx";
            // If the dialog is cancelled, pandoc is not waited for, and its output stays in
            // docxtemp.docx until the next conversion deletes it.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // If pandoc failed, nothing is copied and no message is shown.
                p.WaitForExit();
                if (p.ExitCode == 0 && System.IO.File.Exists("docxtemp.docx"))
                {
                    // The copy overwrites any file already at the chosen path; SaveFileDialog asks
                    // before overwriting by default.
                    System.IO.File.Copy("docxtemp.docx", sfd.FileName, true);
                }
            }
        }
    }
    /// <summary>
    /// Asks for the project folder, keeps it in folderpath.txt in the working directory, and sets
    /// PATHL and the status bar from that file. convertfile_Click reads the same file for its
    /// starting folder, and Delete_OUT_Click and Form2 build brief paths from PATHL.
    /// </summary>
    private void changefolder_Click(object sender, EventArgs e)
    {
        string textfilename = "folderpath.txt";
        // The loop ends only when PATHL names an existing folder, or when an empty path is chosen.
        // Cancelling keeps the path already stored in folderpath.txt. If that folder no longer
        // exists, the dialog opens again, so the user cannot leave until a valid folder is picked.
        while (true)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "请选择工程文件保存路径";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (string.IsNullOrEmpty(dlg.SelectedPath))
                {
                    MessageBox.Show(this, "文件夹路径不能为空", "提示");
                    // Leaves both PATHL and folderpath.txt unchanged.
                    break;
                }
                // FileMode.Create truncates the file, so only the new path remains. The line break
                // from WriteLine is removed by Trim when the file is read back.
                FileStream fs = new FileStream(textfilename, FileMode.Create, FileAccess.Write);
                // Close flushes the writer and closes fs, which must happen before ReadAllText
                // below reads the file back.
                StreamWriter writetextfile = new StreamWriter(fs);
                writetextfile.WriteLine("{0}", dlg.SelectedPath);
                writetextfile.Close();
            }

            // Reading back from the file rather than from SelectedPath also covers the cancel
            // case, where the stored path is reused. ReadAllText throws if folderpath.txt does not
            // exist yet and the dialog was cancelled.
            StaticParameter.PATHL = System.IO.File.ReadAllText(textfilename).Trim() + "\\";
            // Example: choosing D:\proj stores D:\proj, sets PATHL to D:\proj\ and shows 工程路径
            // D:\proj\ in the status bar.
            toolStripStatusLabel1.Text = "工程路径   " + StaticParameter.PATHL;

            if (System.IO.Directory.Exists(StaticParameter.PATHL))
            {
                break;
            }
        }
    }
    //将所有工具集功能设置为四位数，功能码输入给静态类StaticParameter，工具集窗口调用KEYID
    void Button_Click(object sender, EventArgs e)
    {
        // as gives null for a sender that is not a ToolStripMenuItem, and KeyidOf then throws.
        // Unlike the ID_ handlers, this sets only KEYID and not formtitle, so Form2 builds its own
        // title from KEYID.
        StaticParameter.KEYID = KeyidOf(sender as ToolStripMenuItem);
        // KEYID is set before Form2 is created, so it is already in place for Form2's constructor.
        // ShowDialog is modal, so KEYID cannot change from this form while Form2 is open.
        Form2 newFrom = new Form2();
        newFrom.ShowDialog();
        // ShowDialog does not dispose the form when it closes, so Dispose here releases it; every
        // ID_ handler below ends the same way.
        newFrom.Dispose();
    }
    /// <summary>
    /// Shared by Button_Click and Delete_OUT_Click, so both derive the same code from the same
    /// item. Substring throws for a name shorter than five characters on the letter path, or
    /// shorter than six on the digit path.
    /// </summary>
    static int KeyidOf(ToolStripMenuItem item)
    {
        // The fourth character of the item name picks the range. 'a', 'b' or 'c' give 100x, 110x
        // or 120x, where x is the fifth character, so 'b' followed by '3' gives 1103. Any other
        // name must hold three digits from the fourth character on, so '305' gives 305. int.Parse
        // throws on non-digits.
        if (item.Name.Substring(3, 1) == "a") { return int.Parse("100" + item.Name.Substring(4, 1)); }
        else if (item.Name.Substring(3, 1) == "b") { return int.Parse("110" + item.Name.Substring(4, 1)); }
        else if (item.Name.Substring(3, 1) == "c") { return int.Parse("120" + item.Name.Substring(4, 1)); }
        else { return int.Parse(item.Name.Substring(3, 3)); }
    }
    void ExitClick(object sender, EventArgs e)
    {
        Close();
    }
    /// <summary>
    /// Code 101 is the key OutName turns into 受拉区增大梁复核.OUT, the brief 查看简报 opens for this job.
    /// </summary>
    void ID_1011Click(object sender, EventArgs e)
    {
        // The form is constructed before formtitle and KEYID are set, so it must read them no
        // earlier than when it is shown. Every handler below follows the same order.
        RALLAREN101 newFrom = new RALLAREN101();
        StaticParameter.formtitle = "RALLAREN-101矩形、T形梁受拉区增大截面加固复核";
        StaticParameter.KEYID = 101;
        // Only this handler resets KDLG to 0. Every other menu entry leaves KDLG at whatever value
        // the last form left in it.
        StaticParameter.KDLG = 0;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Only KEYID and the title differ from ID_1011Click; code 102 gives 受压区增大梁复核.OUT.
    /// </summary>
    void ID_1021Click(object sender, EventArgs e)
    {
        // RALLAREN101 serves both 101 and 102; KEYID is what tells the two calculations apart.
        RALLAREN101 newFrom = new RALLAREN101();
        StaticParameter.formtitle = "RALLAREN-102矩形、T形梁受压区增大截面加固复核";
        StaticParameter.KEYID = 102; newFrom.ShowDialog(); newFrom.Dispose();
    }
    /// <summary>
    /// RALLAREN103 opens only for code 103 in these handlers, and its brief is 拉压区增大梁复核.OUT.
    /// </summary>
    void ID_1031Click(object sender, EventArgs e)
    {
        RALLAREN103 newFrom = new RALLAREN103();
        StaticParameter.formtitle = "RALLAREN-103 矩形、T形梁受压和受拉区增大截面加固复核";
        StaticParameter.KEYID = 103; newFrom.ShowDialog(); newFrom.Dispose();
    }
    /// <summary>
    /// Code 104 gives 仅增高梁受剪复核.OUT; ID_1051Click shows the same form class with 105.
    /// </summary>
    void ID_1041Click(object sender, EventArgs e)
    {
        RALLAREN104 newFrom = new RALLAREN104();
        StaticParameter.formtitle = "RALLAREN-104仅增高梁斜截面焊U形箍加固复核";
        StaticParameter.KEYID = 104; newFrom.ShowDialog(); newFrom.Dispose();
    }
    /// <summary>
    /// With KEYID 105 the brief name becomes 三面围套受剪复核.OUT.
    /// </summary>
    void ID_1051Click(object sender, EventArgs e)
    {
        // RALLAREN104 serves both 104 and 105; KEYID selects which check it runs.
        RALLAREN104 newFrom = new RALLAREN104();
        StaticParameter.formtitle = "RALLAREN-105三面、四面围套混凝土加固梁斜截面受剪承载力复核";
        StaticParameter.KEYID = 105; newFrom.ShowDialog(); newFrom.Dispose();
    }
    /// <summary>
    /// RALLAREN106 is also used by ID_1071Click; code 106 gives 增截面轴压矩形柱.OUT.
    /// </summary>
    void ID_1061Click(object sender, EventArgs e)
    {
        RALLAREN106 newFrom = new RALLAREN106();
        StaticParameter.formtitle = "RALLAREN-106增大截面法轴压柱加固复核";
        StaticParameter.KEYID = 106; newFrom.ShowDialog(); newFrom.Dispose();
    }
    /// <summary>
    /// Code 107 gives 增截面轴压圆形柱.OUT.
    /// </summary>
    void ID_1071Click(object sender, EventArgs e)
    {
        // RALLAREN106 serves both 106 and 107; KEYID distinguishes the rectangular and circular column
        // cases.
        RALLAREN106 newFrom = new RALLAREN106();
        StaticParameter.formtitle = "RALLAREN-107增大截面法轴压圆形柱加固复核";
        StaticParameter.KEYID = 107; newFrom.ShowDialog(); newFrom.Dispose();
    }
    /// <summary>
    /// Code 108 maps to 增截面偏压柱复核.OUT in OutName.
    /// </summary>
    void ID_1081Click(object sender, EventArgs e)
    {
        RALLAREN108 newFrom = new RALLAREN108();
        StaticParameter.formtitle = "RALLAREN-108偏心受压矩形柱对称增大截面加固正截面的承载力复核";
        StaticParameter.KEYID = 108; newFrom.ShowDialog(); newFrom.Dispose();
    }
    /// <summary>
    /// Code 109 maps to 新旧混凝土结合剪.OUT.
    /// </summary>
    void ID_1091Click(object sender, EventArgs e)
    {
        RALLAREN109 newFrom = new RALLAREN109();
        StaticParameter.formtitle = "RALLAREN-109受压区新旧混凝土结合面受剪承载力复核";
        StaticParameter.KEYID = 109; newFrom.ShowDialog(); newFrom.Dispose();
    }
    /// <summary>
    /// Code 201 maps to 粘钢板受弯梁设计.OUT, and the same form class opens for 202 below.
    /// </summary>
    void ID_2011Click(object sender, EventArgs e)
    {
        RALLAREN201 newFrom = new RALLAREN201();
        StaticParameter.formtitle = "RALLAREN-201粘钢板受弯梁设计";
        StaticParameter.KEYID = 201; newFrom.ShowDialog(); newFrom.Dispose();
    }
    /// <summary>
    /// Code 202 gives 粘钢板受弯梁复核.OUT.
    /// </summary>
    void ID_2021Click(object sender, EventArgs e)
    {
        // RALLAREN201 serves both design (201) and check (202); KEYID selects the mode.
        RALLAREN201 newFrom = new RALLAREN201();
        StaticParameter.formtitle = "RALLAREN-202粘钢板受弯梁复核";
        StaticParameter.KEYID = 202; newFrom.ShowDialog(); newFrom.Dispose();
    }
    /// <summary>
    /// Code 203 gives 粘钢板梁受剪复核.OUT, the same brief name as 408 in ID_4081Click.
    /// </summary>
    void ID_2031Click(object sender, EventArgs e)
    {
        RALLAREN203 newFrom = new RALLAREN203();
        StaticParameter.formtitle = "RALLAREN-203简支梁端斜截面粘贴钢板法加固复核";
        StaticParameter.KEYID = 203;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 204 gives 粘钢板偏压柱复核.OUT.
    /// </summary>
    void ID_2041Click(object sender, EventArgs e)
    {
        RALLAREN204 newFrom = new RALLAREN204();
        StaticParameter.formtitle = "RALLAREN-204粘贴钢板加固偏心受压构件复核";
        StaticParameter.KEYID = 204;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// RALLAREN205 opens for 205 here and for 206 below; 205 gives 粘钢板轴拉柱设计.OUT.
    /// </summary>
    void ID_2051Click(object sender, EventArgs e)
    {
        RALLAREN205 newFrom = new RALLAREN205();
        StaticParameter.formtitle = "RALLAREN-205轴心受拉构件承载力设计";
        StaticParameter.KEYID = 205;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 206 gives 粘钢板轴拉柱复核.OUT.
    /// </summary>
    void ID_2061Click(object sender, EventArgs e)
    {
        // RALLAREN205 serves both 205 and 206; KEYID selects design or check.
        RALLAREN205 newFrom = new RALLAREN205();
        StaticParameter.formtitle = "RALLAREN-206轴心受拉构件承载力复核";
        StaticParameter.KEYID = 206;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 207 gives 粘钢板偏拉柱复核.OUT.
    /// </summary>
    void ID_2071Click(object sender, EventArgs e)
    {
        RALLAREN207 newFrom = new RALLAREN207();
        StaticParameter.formtitle = "RALLAREN-207 偏心受拉构件承载力复核";
        StaticParameter.KEYID = 207;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 208 gives PC梁增高粘钢复核.OUT.
    /// </summary>
    void ID_2081Click(object sender, EventArgs e)
    {
        RALLAREN208 newFrom = new RALLAREN208();
        StaticParameter.formtitle = "RALLAREN-208预应力梁顶加高梁底粘钢板提高受弯承载力复核";
        StaticParameter.KEYID = 208;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// RALLAREN301 opens in this handler and the next three, with codes 301 to 304; 301 gives
    /// 粘纤维布梁的设计.OUT.
    /// </summary>
    void ID_3011Click(object sender, EventArgs e)
    {
        RALLAREN301 newFrom = new RALLAREN301();
        StaticParameter.formtitle = "RALLAREN-301粘贴纤维复合布加固受弯构件正截面设计";
        StaticParameter.KEYID = 301;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 302 gives 粘纤维布梁的复核.OUT.
    /// </summary>
    void ID_3021Click(object sender, EventArgs e)
    {
        // RALLAREN301 serves 301 to 304; KEYID distinguishes sheet or plate, and design or check.
        RALLAREN301 newFrom = new RALLAREN301();
        StaticParameter.formtitle = "RALLAREN-302 粘贴纤维复合布加固受弯构件正截面复核";
        StaticParameter.KEYID = 302;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 303 gives 粘纤维板梁的设计.OUT.
    /// </summary>
    void ID_3031Click(object sender, EventArgs e)
    {
        RALLAREN301 newFrom = new RALLAREN301();
        StaticParameter.formtitle = "RALLAREN-303 粘贴纤维复合板加固受弯构件正截面设计";
        StaticParameter.KEYID = 303;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 304 gives 粘纤维板梁的复核.OUT.
    /// </summary>
    void ID_3041Click(object sender, EventArgs e)
    {
        RALLAREN301 newFrom = new RALLAREN301();
        StaticParameter.formtitle = "RALLAREN-304 粘贴纤维复合板材加固受弯构件正截面复核";
        StaticParameter.KEYID = 304;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 305 gives 粘纤维梁受剪复核.OUT.
    /// </summary>
    void ID_3051Click(object sender, EventArgs e)
    {
        RALLAREN305 newFrom = new RALLAREN305();
        StaticParameter.formtitle = "RALLAREN-305 受弯构件斜截面粘贴纤维带加固复核";
        StaticParameter.KEYID = 305;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 306 gives 粘纤维轴压柱复核.OUT, which is also the brief name for 507 in ID_5071Click.
    /// </summary>
    void ID_3061Click(object sender, EventArgs e)
    {
        RALLAREN306 newFrom = new RALLAREN306();
        StaticParameter.formtitle = "RALLAREN-306粘贴纤维布法轴心受压构件正截面加固复核";
        StaticParameter.KEYID = 306;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// RALLAREN307 opens for 307 here and for 310 in ID_3101Click; 307 gives 大偏压粘纤维复核.OUT.
    /// </summary>
    void ID_3071Click(object sender, EventArgs e)
    {
        RALLAREN307 newFrom = new RALLAREN307();
        StaticParameter.formtitle = "RALLAREN-307大偏压柱粘贴纤维加固复核";
        StaticParameter.KEYID = 307;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// RALLAREN308 opens for 308 and 309; 308 gives 轴心拉粘纤维设计.OUT.
    /// </summary>
    void ID_3081Click(object sender, EventArgs e)
    {
        RALLAREN308 newFrom = new RALLAREN308();
        StaticParameter.formtitle = "RALLAREN-308轴心受拉构件粘贴纤维布加固设计";
        StaticParameter.KEYID = 308;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 309 gives 轴心拉粘纤维复核.OUT, in the same form class as 308.
    /// </summary>
    void ID_3091Click(object sender, EventArgs e)
    {
        RALLAREN308 newFrom = new RALLAREN308();
        StaticParameter.formtitle = "RALLAREN-309轴心受拉构件粘贴纤维布加固复核";
        StaticParameter.KEYID = 309;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 310 gives 大偏拉粘纤维复核.OUT, shown in the RALLAREN307 form used for 307.
    /// </summary>
    void ID_3101Click(object sender, EventArgs e)
    {
        RALLAREN307 newFrom = new RALLAREN307();
        StaticParameter.formtitle = "RALLAREN-310大偏心受拉构件粘贴纤维加固复核";
        StaticParameter.KEYID = 310;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 311 gives 粘纤维提高柱延性.OUT.
    /// </summary>
    void ID_3111Click(object sender, EventArgs e)
    {
        RALLAREN311 newFrom = new RALLAREN311();
        StaticParameter.formtitle = "RALLAREN-311粘贴纤维复合材提高柱延性加固复核";
        StaticParameter.KEYID = 311;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 401 gives 体外PC受弯承载力.OUT.
    /// </summary>
    void ID_4011Click(object sender, EventArgs e)
    {
        RALLAREN401 newFrom = new RALLAREN401();
        StaticParameter.formtitle = "RALLAREN-401体外PC下撑式拉杆加固梁跨中受弯承载力,抗裂,压应力计算";
        StaticParameter.KEYID = 401;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 402 gives 体外PC梁受剪复核.OUT.
    /// </summary>
    void ID_4021Click(object sender, EventArgs e)
    {
        RALLAREN402 newFrom = new RALLAREN402();
        StaticParameter.formtitle = "RALLAREN-402体外预应力加固梁的受剪承载力复核";
        StaticParameter.KEYID = 402;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 403 gives 转向块承载力复核.OUT.
    /// </summary>
    void ID_4031Click(object sender, EventArgs e)
    {
        RALLAREN403 newFrom = new RALLAREN403();
        StaticParameter.formtitle = "RALLAREN-403混凝土转向块承载力复核";
        StaticParameter.KEYID = 403;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 404 gives PC梁裂缝宽度计算.OUT.
    /// </summary>
    void ID_4041Click(object sender, EventArgs e)
    {
        // RALLAREN401 serves 401, 404, 405 and 406; KEYID selects which result the form produces.
        RALLAREN401 newFrom = new RALLAREN401();
        StaticParameter.formtitle = "RALLAREN-404 体外预应力加固梁跨中裂缝宽度，压应力";
        StaticParameter.KEYID = 404;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 405 gives 体外PC梁斜裂验算.OUT.
    /// </summary>
    void ID_4051Click(object sender, EventArgs e)
    {
        RALLAREN401 newFrom = new RALLAREN401();
        StaticParameter.formtitle = "RALLAREN-405体外预应力加固梁斜截面抗裂验算";
        StaticParameter.KEYID = 405;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 406 gives PC梁主压主拉应力.OUT.
    /// </summary>
    void ID_4061Click(object sender, EventArgs e)
    {
        RALLAREN401 newFrom = new RALLAREN401();
        StaticParameter.formtitle = "RALLAREN-406体外预应力加固梁斜截面主压、主拉应力验算";
        StaticParameter.KEYID = 406;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// CALLAREL407 opens for 407 here and for 408 below; 407 gives 粘钢板梁受剪设计.OUT.
    /// </summary>
    void ID_4071Click(object sender, EventArgs e)
    {
        CALLAREL407 newFrom = new CALLAREL407();
        StaticParameter.formtitle = "CALLAREL-407粘贴钢板法受弯构件斜截面加固设计";
        StaticParameter.KEYID = 407;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 408 gives 粘钢板梁受剪复核.OUT, the same name as code 203, so this job and ID_2031Click share
    /// one brief file.
    /// </summary>
    void ID_4081Click(object sender, EventArgs e)
    {
        CALLAREL407 newFrom = new CALLAREL407();
        StaticParameter.formtitle = "CALLAREL-408粘钢板梁受剪复核";
        StaticParameter.KEYID = 408;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// CALLAREL411 opens for 411 and 412; 411 gives 柱斜截面粘钢设计.OUT.
    /// </summary>
    void ID_4111Click(object sender, EventArgs e)
    {
        CALLAREL411 newFrom = new CALLAREL411();
        StaticParameter.formtitle = "CALLAREL-411框架柱斜截面粘扁钢加固设计";
        StaticParameter.KEYID = 411;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 412 gives 柱斜截面粘钢复核.OUT.
    /// </summary>
    void ID_4121Click(object sender, EventArgs e)
    {
        CALLAREL411 newFrom = new CALLAREL411();
        StaticParameter.formtitle = "CALLAREL-412框架柱斜截面粘扁钢加固复核";
        StaticParameter.KEYID = 412;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// The form class is CALLAREL405 while the code is 413. OutName keys on the code and gives
    /// 粘角钢受弯梁复核.OUT.
    /// </summary>
    void ID_4131Click(object sender, EventArgs e)
    {
        CALLAREL405 newFrom = new CALLAREL405();
        StaticParameter.formtitle = "CALLAREL-413粘角钢受弯梁复核";
        StaticParameter.KEYID = 413;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 414 gives 梁侧锚钢受弯设计.OUT.
    /// </summary>
    void ID_4141Click(object sender, EventArgs e)
    {
        CALLAREL414 newFrom = new CALLAREL414();
        StaticParameter.formtitle = "CALLAREL-414带加强肋梁侧锚固钢板加固梁受弯承载力设计";
        StaticParameter.KEYID = 414;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 415 gives 梁侧锚钢受剪复核.OUT.
    /// </summary>
    void ID_4151Click(object sender, EventArgs e)
    {
        CALLAREL415 newFrom = new CALLAREL415();
        StaticParameter.formtitle = "CALLAREL-415梁侧锚固钢板加固四点荷载梁受剪承载力复核";
        StaticParameter.KEYID = 415;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// CALLAREL416 opens for 416 here and for 520 in ID_5201Click; 416 gives 圆孔板粘钢板设计.OUT.
    /// </summary>
    void ID_4161Click(object sender, EventArgs e)
    {
        CALLAREL416 newFrom = new CALLAREL416();
        StaticParameter.formtitle = "CALLAREL-416圆孔板粘钢板正截面加固设计";
        StaticParameter.KEYID = 416;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// RALLAREN501 opens for 501 and 504; 501 gives 包钢管增柱墩延性.OUT.
    /// </summary>
    void ID_5011Click(object sender, EventArgs e)
    {
        RALLAREN501 newFrom = new RALLAREN501();
        StaticParameter.formtitle = "RALLAREN-501 外包钢管加大圆柱式桥墩延性";
        StaticParameter.KEYID = 501;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// RALLAREN502 opens for 502, 503, 505 and 506; 502 gives 包钢管柱抗剪设计.OUT.
    /// </summary>
    void ID_5021Click(object sender, EventArgs e)
    {
        RALLAREN502 newFrom = new RALLAREN502();
        StaticParameter.formtitle = "RALLAREN-502 外包钢管提高圆柱式桥墩受剪承载力设计";
        StaticParameter.KEYID = 502;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 503 gives 包钢管柱抗剪复核.OUT.
    /// </summary>
    void ID_5031Click(object sender, EventArgs e)
    {
        RALLAREN502 newFrom = new RALLAREN502();
        StaticParameter.formtitle = "RALLAREN-503 外包钢管提高圆柱式桥墩受剪承载力复核";
        StaticParameter.KEYID = 503;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 504 gives 粘纤维增柱墩延性.OUT, in the form class used for 501.
    /// </summary>
    void ID_5041Click(object sender, EventArgs e)
    {
        RALLAREN501 newFrom = new RALLAREN501();
        StaticParameter.formtitle = "RALLAREN-504 粘贴纤维复合材加大圆柱式桥墩延性";
        StaticParameter.KEYID = 504;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 505 gives 粘纤维柱抗剪设计.OUT, in the RALLAREN502 form.
    /// </summary>
    void ID_5051Click(object sender, EventArgs e)
    {
        RALLAREN502 newFrom = new RALLAREN502();
        StaticParameter.formtitle = "RALLAREN-505 粘贴纤维复合材料提高圆柱式桥墩受剪承载力设计";
        StaticParameter.KEYID = 505;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 506 gives 粘纤维柱抗剪复核.OUT.
    /// </summary>
    void ID_5061Click(object sender, EventArgs e)
    {
        RALLAREN502 newFrom = new RALLAREN502();
        StaticParameter.formtitle = "RALLAREN-506 粘贴纤维提高圆柱式桥墩受剪承载力复核";
        StaticParameter.KEYID = 506;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 507 gives 粘纤维轴压柱复核.OUT, the same brief name as 306, so deleting or viewing the brief
    /// for either code reaches one file.
    /// </summary>
    void ID_5071Click(object sender, EventArgs e)
    {
        CALLAREL507 newFrom = new CALLAREL507();
        StaticParameter.formtitle = "CALLAREL-507粘贴纤维复合材法受压构件正截面加固复核";
        StaticParameter.KEYID = 507;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// CALLAREL508 opens for 508 and 509; 508 gives 柱斜截面纤维设计.OUT.
    /// </summary>
    void ID_5081Click(object sender, EventArgs e)
    {
        CALLAREL508 newFrom = new CALLAREL508();
        StaticParameter.formtitle = "CALLAREL-508粘贴纤维复合材法受压构件斜截面加固设计";
        StaticParameter.KEYID = 508;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 509 gives 柱斜截面纤维复核.OUT.
    /// </summary>
    void ID_5091Click(object sender, EventArgs e)
    {
        CALLAREL508 newFrom = new CALLAREL508();
        StaticParameter.formtitle = "CALLAREL-509粘贴纤维复合材法受压构件斜截面加固复核";
        StaticParameter.KEYID = 509;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// CALLAREL510 opens in this handler and the next three, with codes 510 to 513; 510 gives
    /// 大偏压柱纤维设计.OUT.
    /// </summary>
    void ID_5101Click(object sender, EventArgs e)
    {
        CALLAREL510 newFrom = new CALLAREL510();
        StaticParameter.formtitle = "CALLAREL-510粘贴纤维复合材法大偏心受压构件正截面加固设计";
        StaticParameter.KEYID = 510;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 511 gives 大偏压柱纤维复核.OUT.
    /// </summary>
    void ID_5111Click(object sender, EventArgs e)
    {
        CALLAREL510 newFrom = new CALLAREL510();
        StaticParameter.formtitle = "CALLAREL-511粘贴纤维复合材法大偏心受压构件正截面加固复核";
        StaticParameter.KEYID = 511;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 512 gives 大偏拉柱纤维设计.OUT.
    /// </summary>
    void ID_5121Click(object sender, EventArgs e)
    {
        CALLAREL510 newFrom = new CALLAREL510();
        StaticParameter.formtitle = "CALLAREL-512大偏拉柱受拉边粘纤维加固设计";
        StaticParameter.KEYID = 512;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 513 gives 大偏拉柱纤维复核.OUT.
    /// </summary>
    void ID_5131Click(object sender, EventArgs e)
    {
        CALLAREL510 newFrom = new CALLAREL510();
        StaticParameter.formtitle = "CALLAREL-513大偏压柱受拉边粘纤维加固复核";
        StaticParameter.KEYID = 513;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 514 gives 小偏压圆柱粘纤维.OUT.
    /// </summary>
    void ID_5141Click(object sender, EventArgs e)
    {
        CALLAREL514 newFrom = new CALLAREL514();
        StaticParameter.formtitle = "CALLAREL-514 小偏心受压圆柱粘贴纤维加固复核";
        StaticParameter.KEYID = 514;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 515 gives 小偏压矩柱粘纤维.OUT.
    /// </summary>
    void ID_5151Click(object sender, EventArgs e)
    {
        CALLAREL515 newFrom = new CALLAREL515();
        StaticParameter.formtitle = "CALLAREL-515 小偏心受压矩形柱粘贴纤维加固复核";
        StaticParameter.KEYID = 515;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// CALLAREL516 opens for 516 and 517, whose titles name different methods; 516 gives
    /// 柱延性GB50367.OUT.
    /// </summary>
    void ID_5161Click(object sender, EventArgs e)
    {
        CALLAREL516 newFrom = new CALLAREL516();
        StaticParameter.formtitle = "CALLAREL-516粘纤维复材提高柱延性计算(GB50367方法)";
        StaticParameter.KEYID = 516;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 517 gives 柱延性GB50608.OUT.
    /// </summary>
    void ID_5171Click(object sender, EventArgs e)
    {
        CALLAREL516 newFrom = new CALLAREL516();
        StaticParameter.formtitle = "CALLAREL-517粘纤维复材提高柱延性计算(GB50608方法)";
        StaticParameter.KEYID = 517;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// The class is CALLAREL519 for both 518 and 519; 518 gives PFRP梁正截面设计.OUT.
    /// </summary>
    void ID_5181Click(object sender, EventArgs e)
    {
        CALLAREL519 newFrom = new CALLAREL519();
        StaticParameter.formtitle = "CALLAREL-518P-FRP预应力碳纤维板梁受弯加固设计";
        StaticParameter.KEYID = 518;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 519 gives PFRP梁裂缝挠度.OUT.
    /// </summary>
    void ID_5191Click(object sender, EventArgs e)
    {
        CALLAREL519 newFrom = new CALLAREL519();
        StaticParameter.formtitle = "CALLAREL-519预应力碳纤维复合板加固受弯构件裂缝挠度计算";
        StaticParameter.KEYID = 519;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }

    /// <summary>
    /// Code 520 gives 粘纤维圆孔板设计.OUT, shown in the CALLAREL416 form.
    /// </summary>
    void ID_5201Click(object sender, EventArgs e)
    {
        CALLAREL416 newFrom = new CALLAREL416();
        StaticParameter.formtitle = "CALLAREL-520粘纤维加固圆孔板设计";
        StaticParameter.KEYID = 520;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 521 gives 粘纤维减柱轴压比.OUT.
    /// </summary>
    void ID_5211Click(object sender, EventArgs e)
    {
        CALLAREL521 newFrom = new CALLAREL521();
        StaticParameter.formtitle = "CALLAREL-521 粘贴纤维布减小柱轴压比";
        StaticParameter.KEYID = 521;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 601 gives 锚栓受拉抗力计算.OUT, the same name OutName returns for 1001.
    /// </summary>
    void ID_6011Click(object sender, EventArgs e)
    {
        RALLAREN601 newFrom = new RALLAREN601();
        StaticParameter.formtitle = "RALLAREN-601锚栓受拉承载力计算";
        StaticParameter.KEYID = 601;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 602 gives 锚栓受剪抗力计算.OUT, which 1002 also reaches through OutName.
    /// </summary>
    void ID_6021Click(object sender, EventArgs e)
    {
        // RALLAREN601 serves 601 to 603; KEYID selects tension, shear without lever arm, or shear with
        // lever arm.
        RALLAREN601 newFrom = new RALLAREN601();
        StaticParameter.formtitle = "RALLAREN-602 无杠杆臂锚栓受剪承载力计算";
        StaticParameter.KEYID = 602;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 603 gives 有杠杆臂锚栓受剪.OUT.
    /// </summary>
    void ID_6031Click(object sender, EventArgs e)
    {
        RALLAREN601 newFrom = new RALLAREN601();
        StaticParameter.formtitle = "RALLAREN-603 有杠杆臂锚栓受剪承载力计算";
        StaticParameter.KEYID = 603;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 604 gives 锚栓拉剪受力验算.OUT.
    /// </summary>
    void ID_6041Click(object sender, EventArgs e)
    {
        RALLAREN604 newFrom = new RALLAREN604();
        StaticParameter.formtitle = "CALLAREL-604  锚栓受拉、剪复合作用承载力验算";
        StaticParameter.KEYID = 604; newFrom.ShowDialog(); newFrom.Dispose();
    }
    /// <summary>
    /// Code 605 gives 锚栓拉力作用计算.OUT.
    /// </summary>
    void ID_6051Click(object sender, EventArgs e)
    {
        RALLAREN605 newFrom = new RALLAREN605();
        StaticParameter.formtitle = "RALLAREN-605 锚栓拉力作用值计算";
        StaticParameter.KEYID = 605;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 606 gives 锚栓剪力作用计算.OUT.
    /// </summary>
    void ID_6061Click(object sender, EventArgs e)
    {
        // RALLAREN605 serves both 605 and 606; KEYID selects tension or shear action values.
        RALLAREN605 newFrom = new RALLAREN605();
        StaticParameter.formtitle = "RALLAREN-606 锚栓剪力作用值计算";
        StaticParameter.KEYID = 606;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 607 gives 植筋长度及力计算.OUT, also the name for 1007.
    /// </summary>
    void ID_6071Click(object sender, EventArgs e)
    {
        RALLAREN607 newFrom = new RALLAREN607();
        StaticParameter.formtitle = "RALLAREN-607 植筋强度与锚固长度计算";
        StaticParameter.KEYID = 607;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 701 gives 绕丝法提高柱延性.OUT.
    /// </summary>
    void ID_7011Click(object sender, EventArgs e)
    {
        CALLAREL701 newFrom = new CALLAREL701();
        StaticParameter.formtitle = "CALLAREL-701绕丝加固法提高柱延性系数设计";
        StaticParameter.KEYID = 701;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// The form class is CALLAREL602 while the code is 801. OutName keys on the code and gives
    /// HPFL梁正截面加固.OUT.
    /// </summary>
    void ID_8011Click(object sender, EventArgs e)

    {
        CALLAREL602 newFrom = new CALLAREL602();
        StaticParameter.formtitle = "CALLAREL-801HPFL梁正截面加固复核";
        StaticParameter.KEYID = 801;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 802 gives HPFL梁斜截面加固.OUT.
    /// </summary>
    void ID_8021Click(object sender, EventArgs e)
    {
        CALLAREL802 newFrom = new CALLAREL802();
        StaticParameter.formtitle = "CALLAREL-802HPFL梁斜截面加固复核";
        StaticParameter.KEYID = 802;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// CALLAREL803 opens for 803 and 804; 803 gives HPFL轴压柱加固复核.OUT.
    /// </summary>
    void ID_8031Click(object sender, EventArgs e)
    {
        CALLAREL803 newFrom = new CALLAREL803();
        StaticParameter.formtitle = "CALLAREL-803 HPFL轴压构件加固复核";
        StaticParameter.KEYID = 803;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 804 gives HPFL矩形柱成圆柱.OUT.
    /// </summary>
    void ID_8041Click(object sender, EventArgs e)
    {
        CALLAREL803 newFrom = new CALLAREL803();
        StaticParameter.formtitle = "CALLAREL-804 HPFL轴压矩形柱加固成圆柱复核";
        StaticParameter.KEYID = 804;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// CALLAREL805 opens for 805 and 806; 805 gives HPFL偏压柱加固设计.OUT.
    /// </summary>
    void ID_8051Click(object sender, EventArgs e)
    {
        CALLAREL805 newFrom = new CALLAREL805();
        StaticParameter.formtitle = "CALLAREL-805 HPFL偏压矩形柱加固设计";
        StaticParameter.KEYID = 805;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 806 gives HPFL偏压柱加固复核.OUT.
    /// </summary>
    void ID_8061Click(object sender, EventArgs e)
    {
        CALLAREL805 newFrom = new CALLAREL805();
        StaticParameter.formtitle = "CALLAREL-806 HPFL偏压构件加固复核（已知e0求N）";
        StaticParameter.KEYID = 806;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 807 gives HPFL柱斜截面复核.OUT.
    /// </summary>
    void ID_8071Click(object sender, EventArgs e)
    {
        CALLAREL807 newFrom = new CALLAREL807();
        StaticParameter.formtitle = "CALLAREL-807 HPFL矩形截面柱斜截面承载力复核";
        StaticParameter.KEYID = 807;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 808 gives HPFL梁裂缝宽度.OUT.
    /// </summary>
    void ID_8081Click(object sender, EventArgs e)
    {
        CALLAREL808 newFrom = new CALLAREL808();
        StaticParameter.formtitle = "CALLAREL-808 HPFL受弯构件裂缝宽度计算";
        StaticParameter.KEYID = 808;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 809 gives HPFL梁挠度计算.OUT.
    /// </summary>
    void ID_8091Click(object sender, EventArgs e)
    {
        CALLAREL809 newFrom = new CALLAREL809();
        StaticParameter.formtitle = "CALLAREL-809 HPFL受弯构件挠度计算";
        StaticParameter.KEYID = 809;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// CALLAREL901 opens in this handler and the next three, with codes 901 to 904; 901 gives
    /// 钢绞线网加固节点.OUT.
    /// </summary>
    void ID_9011Click(object sender, EventArgs e)
    {
        CALLAREL901 newFrom = new CALLAREL901();
        StaticParameter.formtitle = "CALLAREL-901高强钢丝绳网-聚合物砂浆加固平面框架节点";
        StaticParameter.KEYID = 901;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }

    /// <summary>
    /// Code 902 gives 交叉钢绞线加固节点.OUT.
    /// </summary>
    void ID_9021Click(object sender, EventArgs e)
    {
        CALLAREL901 newFrom = new CALLAREL901();
        StaticParameter.formtitle = "CALLAREL-902交叉钢绞线抗震加固空间框架节点";
        StaticParameter.KEYID = 902;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 903 gives 外粘型钢加固节点.OUT.
    /// </summary>
    void ID_9031Click(object sender, EventArgs e)
    {
        CALLAREL901 newFrom = new CALLAREL901();
        StaticParameter.formtitle = "CALLAREL-903 框架节点外粘型钢抗震加固";
        StaticParameter.KEYID = 903;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
    /// <summary>
    /// Code 904 gives 增截面节点加固设计.OUT.
    /// </summary>
    void ID_9041Click(object sender, EventArgs e)
    {
        CALLAREL901 newFrom = new CALLAREL901();
        StaticParameter.formtitle = "CALLAREL-904 框架节点增大截面抗震加固设计";
        StaticParameter.KEYID = 904;
        newFrom.ShowDialog();
        newFrom.Dispose();
    }
}
