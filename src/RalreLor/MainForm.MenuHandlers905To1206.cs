/*
 * Opens the calculation dialogs behind the main form's menu items, each handler following the same
 * steps: create the dialog, write a title and a numeric KEYID into the static StaticParameter
 * fields, show it modally, then dispose it. These static fields are the only link between menu and
 * dialog, so the number written here selects which calculation a shared dialog class performs. The
 * values stay in place after the dialog closes until the next handler overwrites them. The file
 * also opens a web link from a label and releases the form's designer components on dispose.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace RalreLor
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        void ID_9051Click(System.Object sender, System.EventArgs e)
        {
            // The dialog is constructed before formtitle and KEYID are assigned, so any read of
            // those fields inside its constructor would see the values left by whichever handler
            // ran last; only reads made at load or show time see the ones set here.
            CALLAREL901 f = new CALLAREL901();
            StaticParameter.formtitle = "CALLAREL-905 框架节点增大截面抗震加固复核";
            // CALLAREL901 also serves item 1206, so KEYID is what tells this shared dialog which check
            // to run.
            StaticParameter.KEYID = 905;
            // ShowDialog blocks until the dialog closes, so this handler returns only after the
            // calculation window is dismissed.
            f.ShowDialog();
            // A form shown with ShowDialog is hidden rather than disposed when the user closes it,
            // so this explicit Dispose is what releases its window handle and controls.
            f.Dispose();
        }
        void ID_a11Click(System.Object sender, System.EventArgs e)
        {
            // CALLAREL1001 serves 1001, 1002 and 1003; only the title and KEYID differ between these
            // three handlers.
            CALLAREL1001 f = new CALLAREL1001();
            StaticParameter.formtitle = "CALLAREL-1001锚栓受拉承载力计算";
            StaticParameter.KEYID = 1001;
            f.ShowDialog();
            f.Dispose();
        }
        void ID_a21Click(System.Object sender, System.EventArgs e)
        {
            CALLAREL1001 f = new CALLAREL1001();
            StaticParameter.formtitle = "CALLAREL-1002 无杠杆臂锚栓受剪承载力计算";
            StaticParameter.KEYID = 1002;
            f.ShowDialog();
            f.Dispose();
        }
        void ID_a31Click(System.Object sender, System.EventArgs e)
        {
            CALLAREL1001 f = new CALLAREL1001();
            StaticParameter.formtitle = "CALLAREL-1003 有杠杆臂锚栓受剪承载力计算";
            StaticParameter.KEYID = 1003;
            f.ShowDialog();
            f.Dispose();
        }
        void ID_a41Click(System.Object sender, System.EventArgs e)
        {
            // A dialog class that serves a single item still gets KEYID set, so the static value
            // always matches the title for every menu entry.
            CALLAREL1004 f = new CALLAREL1004();
            StaticParameter.formtitle = "CALLAREL-1004 锚栓受拉、剪复合作用承载力验算";
            StaticParameter.KEYID = 1004;
            f.ShowDialog();
            f.Dispose();
        }
        void ID_a51Click(System.Object sender, System.EventArgs e)
        {
            // CALLAREL1005 is shared by 1005 and 1006, told apart only by KEYID.
            CALLAREL1005 f = new CALLAREL1005();
            StaticParameter.formtitle = "CALLAREL-1005 锚栓拉力作用值计算";
            StaticParameter.KEYID = 1005;
            f.ShowDialog();
            f.Dispose();
        }
        void ID_a61Click(System.Object sender, System.EventArgs e)
        {
            CALLAREL1005 f = new CALLAREL1005();
            StaticParameter.formtitle = "CALLAREL-1006 锚栓剪力作用值计算";
            StaticParameter.KEYID = 1006;
            f.ShowDialog();
            f.Dispose();
        }
        void ID_a71Click(System.Object sender, System.EventArgs e)
        {
            CALLAREL1007 f = new CALLAREL1007();
            StaticParameter.formtitle = "CALLAREL-1007 植筋强度与锚固长度计算";
            StaticParameter.KEYID = 1007;
            f.ShowDialog();
            f.Dispose();
        }
        void ID_b11Click(System.Object sender, System.EventArgs e)
        {
            // CALLAREL1101 serves both 1101 and 1102; CALLAREL1103 (1103, 1104) and CALLAREL1203 (1203, 1204) are
            // shared the same way.
            CALLAREL1101 f = new CALLAREL1101();
            StaticParameter.formtitle = "CALLAREL-1101 P-SWR预应力高强钢丝绳梁底加固受弯承载力设计";
            StaticParameter.KEYID = 1101;
            f.ShowDialog();
            f.Dispose();
        }
        void ID_b21Click(System.Object sender, System.EventArgs e)
        {
            CALLAREL1101 f = new CALLAREL1101();
            StaticParameter.formtitle = "CALLAREL-1102-P-SWR预应力高强钢丝绳加固梁受弯承载力复核";
            StaticParameter.KEYID = 1102;
            f.ShowDialog();
            f.Dispose();
        }
        void ID_b31Click(System.Object sender, System.EventArgs e)
        {
            CALLAREL1103 f = new CALLAREL1103();
            StaticParameter.formtitle = "CALLAREL-1103P-SWR预应力高强钢丝绳加固梁受剪承载力设计";
            StaticParameter.KEYID = 1103;
            f.ShowDialog();
            f.Dispose();
        }
        void ID_b41Click(System.Object sender, System.EventArgs e)
        {
            CALLAREL1103 f = new CALLAREL1103();
            StaticParameter.formtitle = "CALLAREL-1104-P-SWR预应力高强钢丝绳加固梁受剪承载力复核";
            StaticParameter.KEYID = 1104;
            f.ShowDialog();
            f.Dispose();
        }
        void ID_b51Click(System.Object sender, System.EventArgs e)
        {
            // Same pattern with a dialog class of its own; no other handler in this file opens
            // CALLAREL1105.
            CALLAREL1105 f = new CALLAREL1105();
            StaticParameter.formtitle = "CALLAREL-1105预应力高强钢丝绳缠绕提高柱轴压承载力";
            StaticParameter.KEYID = 1105;
            f.ShowDialog();
            f.Dispose();
        }
        void ID_c11Click(System.Object sender, System.EventArgs e)
        {
            // Items 1201 through 1205 open four dialog classes; 1206 is routed back to the dialog
            // used for 905 further down.
            CALLAREL1201 f = new CALLAREL1201();
            StaticParameter.formtitle = "CALLAREL-1201 A类建筑框架柱层间受剪承载力";
            StaticParameter.KEYID = 1201;
            f.ShowDialog();
            f.Dispose();
        }
        void ID_c21Click(System.Object sender, System.EventArgs e)
        {
            CALLAREL1202 f = new CALLAREL1202();
            StaticParameter.formtitle = "CALLAREL-1202 A类、B类建筑框架梁受弯承载力计算";
            StaticParameter.KEYID = 1202;
            f.ShowDialog();
            f.Dispose();
        }
        void ID_c31Click(System.Object sender, System.EventArgs e)
        {
            CALLAREL1203 f = new CALLAREL1203();
            StaticParameter.formtitle = "CALLAREL-1203 A、B类建筑矩形柱偏心受压柱承载力复核";
            StaticParameter.KEYID = 1203;
            f.ShowDialog();
            f.Dispose();
        }
        void ID_c41Click(System.Object sender, System.EventArgs e)
        {
            CALLAREL1203 f = new CALLAREL1203();
            StaticParameter.formtitle = "CALLAREL-1204 矩形截面单向偏心受拉构件承载力复核";
            StaticParameter.KEYID = 1204;
            f.ShowDialog();
            f.Dispose();
        }
        void ID_c51Click(System.Object sender, System.EventArgs e)
        {
            CALLAREL1205 f = new CALLAREL1205();
            StaticParameter.formtitle = "CALLAREL-1205 A类、B类建筑框架柱受剪承载力计算";
            StaticParameter.KEYID = 1205;
            f.ShowDialog();
            f.Dispose();
        }
        void ID_c61Click(System.Object sender, System.EventArgs e)
        {
            // Reuses the 905 dialog; picking this item writes the 1206 title and KEYID 1206, so
            // the same class is shown with a different number than the 905 handler gives it.
            CALLAREL901 f = new CALLAREL901();
            StaticParameter.formtitle = "CALLAREL-1206 A类、B类框架矩形截面节点受剪承载力复核";
            StaticParameter.KEYID = 1206;
            f.ShowDialog();
            f.Dispose();
        }

        private void MS_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {

        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Change the color of the link text by setting LinkVisited 
            // to true.
            linkLabel1.LinkVisited = true;
            //Call the Process.Start method to open the default browser 
            //with a URL:
            System.Diagnostics.Process.Start(new ProcessStartInfo { FileName = "http://www.calc-vendor.example/", UseShellExecute = true });

        }
        /// <summary>
        /// Standard Windows Forms dispose pattern: disposing is true when called through Dispose
        /// and false when called from the finalizer, where other managed objects must not be
        /// touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the form holds no designer components, so the check
            // avoids a null dereference.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form dispose runs last, releasing the form's own window and child controls
            // after the components container.
            base.Dispose(disposing);
        }

    }
}
