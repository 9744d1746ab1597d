/*
 * Shows the brief for the job code in StaticParameter.KEYID: on load it reads PATHL plus the name
 * from MainForm.OutName as UTF-8, or shows a prompt when there is no name or no such file.
 */
using System.Drawing;
using System.Text;

namespace RalreLor;

/// <summary>
/// The 查看简报 window: shows the brief report (.OUT) that the job StaticParameter.KEYID wrote to
/// the project folder. 查找 opens FindForm with this window as its Owner.
/// </summary>
public class Form2 : Form
{
    public Form2()
    {
        InitializeComponent();
    }

    private void Form2_Load(object sender, EventArgs e)
    {
        var name = MainForm.OutName(StaticParameter.KEYID);
        // For a code OutName does not know, name is empty and the title ends with the code alone.
        Text = "查看简报  " + StaticParameter.KEYID + " " + name.Replace(".OUT", "");
        if (name != "" && File.Exists(StaticParameter.PATHL + name))
            richTextBox1.Text = File.ReadAllText(StaticParameter.PATHL + name, Encoding.UTF8);
        else
            richTextBox1.Text = "没有找到简报，请先输入及计算。";
    }

    private void button1_Click(object sender, EventArgs e)
    {
        var find = new FindForm();
        find.Show(this);
    }

    private void InitializeComponent()
    {
        this.richTextBox1 = new RichTextBox();
        this.button1 = new Button();
        this.SuspendLayout();
        //
        // richTextBox1
        //
        this.richTextBox1.Location = new Point(12, 12);
        this.richTextBox1.Name = "richTextBox1";
        this.richTextBox1.ReadOnly = true;
        this.richTextBox1.Size = new Size(660, 390);
        this.richTextBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.richTextBox1.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point);
        //
        // button1
        //
        this.button1.Location = new Point(572, 412);
        this.button1.Name = "button1";
        this.button1.Size = new Size(100, 30);
        this.button1.Text = "查找";
        this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.button1.Click += new EventHandler(this.button1_Click);
        //
        // Form2
        //
        this.ClientSize = new Size(684, 452);
        this.Controls.Add(this.richTextBox1);
        this.Controls.Add(this.button1);
        this.Name = "Form2";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Load += new EventHandler(this.Form2_Load);
        this.ResumeLayout(false);
    }

    internal RichTextBox richTextBox1;
    private Button button1;
}
