namespace RalreLor;

using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Building blocks shared by the dialogs of the hidden items 508–521 (CALLAREL508 … CALLAREL521):
/// labelled inputs laid out in two columns, the common result area (计算, 转换为Word, result line,
/// brief box, picture) and the input checks. The steps after a calculation (picture, brief, .OUT and
/// report copy) are Function2.ShowPicture and Function2.ShowResult.
/// </summary>
internal static class Callarel5
{
    /// <summary>Height of one input row.</summary>
    private const int Row = 30;

    /// <summary>Top-left corner of input slot i: slots 0, 1 share row 0, slots 2, 3 row 1 and so on.</summary>
    private static Point Slot(int slot) => new Point(10 + (slot % 2) * 340, 10 + (slot / 2) * Row);

    private static void AddLabel(Form form, int slot, string name, string label)
    {
        Point p = Slot(slot);
        form.Controls.Add(new Label { Name = "label" + name, Text = label, Location = new Point(p.X, p.Y + 3), Size = new Size(235, 22), TextAlign = ContentAlignment.MiddleRight });
    }

    /// <summary>
    /// Adds a labelled TextBox. kind: 0 = member name, 1 = integer, 2 = decimal number.
    /// </summary>
    public static TextBox Box(Form form, int slot, string name, string label, string text, int kind)
    {
        AddLabel(form, slot, name, label);
        Point p = Slot(slot);
        TextBox box = new TextBox { Name = name, Text = text, Location = new Point(p.X + 240, p.Y), Size = new Size(90, 23) };
        if (kind == 0)
        {
            box.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFileName);
            box.Leave += new EventHandler(Function2.FileNameTextBox_KeyLeave);
        }
        else if (kind == 1)
        {
            box.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressInt);
        }
        else
        {
            box.KeyPress += new KeyPressEventHandler(Function2.Textbox_KeyPressFloat);
        }
        form.Controls.Add(box);
        return box;
    }

    /// <summary>Adds a labelled drop-down list starting at item index.</summary>
    public static ComboBox Combo(Form form, int slot, string name, string label, object[] items, int index)
    {
        AddLabel(form, slot, name, label);
        Point p = Slot(slot);
        ComboBox combo = new ComboBox { Name = name, DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(p.X + 240, p.Y), Size = new Size(90, 23), DropDownWidth = 200 };
        combo.Items.AddRange(items);
        combo.SelectedIndex = index;
        form.Controls.Add(combo);
        return combo;
    }

    /// <summary>Shows or hides an input together with its label (inputs of another KEYID of the dialog).</summary>
    public static void Show(Control input, bool visible)
    {
        input.Visible = visible;
        input.Parent.Controls["label" + input.Name].Visible = visible;
    }

    /// <summary>Concrete grades offered by the dialogs (all known to Rallaren0.GTCOMBCO).</summary>
    public static readonly object[] Concrete = { "C20", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60" };

    /// <summary>GB50367 fibres, grade value ScsbmF.GTCOMBFB(index + 1) for ScsbmF.WRITEFB2.</summary>
    public static readonly object[] Fibre50367 = { "碳纤维布材 I级3400", "碳纤维布材II级3000", "碳纤维板材 I级2400", "碳纤维板材 II级2000", "高强度玻璃纤维2200", "无碱玻璃纤维1500" };

    /// <summary>Stirrup diameters, converted with Bgpdlgr.GTCOMBGD ("6.5" → 7).</summary>
    public static readonly object[] Stirrup = { "6", "6.5", "8", "10", "12", "14", "16" };

    /// <summary>GB50608 fibre sheets, JXW = index + 1 (Scszyb.WRITEXW50608).</summary>
    public static readonly object[] Fibre50608 = { "CFS2500", "CFS3000", "CFS3500", "CFSM390", "GFS1500", "GFS2500", "AFS2000", "BFS2000" };

    /// <summary>
    /// Adds the result area below rows input rows: 计算 (button1), 转换为Word (ConvertToWord),
    /// the result line (textBox3), the brief box (textBox6) and the picture (pictureBox1), and
    /// sizes the window so every control shows.
    /// </summary>
    public static void Result(Form form, int rows, EventHandler calculate, out TextBox line, out TextBox brief, out PictureBox picture, out Button word)
    {
        int top = 20 + rows * Row;
        Button button1 = new Button { Name = "button1", Text = "计算", Location = new Point(10, top), Size = new Size(90, 28) };
        button1.Click += calculate;
        Button convert = new Button { Name = "ConvertToWord", Text = "转换为Word", Location = new Point(110, top), Size = new Size(110, 28), Enabled = false };
        convert.Click += (s, e) => Function2.texToDocx(StaticParameter.PATHL + StaticParameter.NMGA);
        TextBox result = new TextBox { Name = "textBox3", ReadOnly = true, Text = "等待计算", Location = new Point(230, top + 2), Size = new Size(440, 23) };
        TextBox text = new TextBox { Name = "textBox6", ReadOnly = true, Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Location = new Point(10, top + 36), Size = new Size(660, 220) };
        PictureBox pic = new PictureBox { Name = "pictureBox1", Location = new Point(690, 10), Size = new Size(300, 300), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
        form.Controls.AddRange(new Control[] { button1, convert, result, text, pic });
        form.ClientSize = new Size(1000, Math.Max(top + 266, 320));
        form.MaximizeBox = false;
        form.StartPosition = FormStartPosition.CenterScreen;
        line = result;
        brief = text;
        picture = pic;
        word = convert;
    }

    /// <summary>
    /// The section check of the dialogs: b and h not below 50 mm; b = 0 (a circle of diameter h) where
    /// circle allows it. Returns the error text, or "" when the section is good.
    /// </summary>
    public static string Section(int b, int h, bool circle)
    {
        if (b < 50 && !(circle && b == 0))
        {
            return "输入的 b 不能小于允许值 50 mm！";
        }
        if (h < 50)
        {
            return circle && b == 0 ? "输入的 D 不能小于允许值 50 mm！" : "输入的 h 不能小于允许值 50 mm！";
        }
        return "";
    }

    /// <summary>The number in a box; an empty or unreadable box counts as 0, which the checks refuse.</summary>
    public static double Num(TextBox box) => double.TryParse(box.Text, out double v) ? v : 0.0;

    /// <summary>
    /// Shows the first input error, if any, as the dialogs do ("错误！"), writes the error report and
    /// shows StaticParameter.IDF_STRING1. Returns true when the inputs are good.
    /// </summary>
    public static bool Inputs(string error, int keyid, TextBox line)
    {
        if (error == "")
        {
            return true;
        }
        Function2.Refuse(error, keyid, line);
        return false;
    }

    /// <summary>Sets NMGJ and NMGA for the member name before the picture and the routine run.</summary>
    public static void Name(int keyid, string name)
    {
        StaticParameter.NMGJ = name;
        StaticParameter.NMGA = Rallaren0.FMNMGA(keyid, 1, name);
    }
}
