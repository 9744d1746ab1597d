/*
 * Declares the program's main WinForms window as a partial form. Its fields hold a menu strip with
 * a large tree of menu items, two labels, a link label, a status strip with one status label, and
 * a component container, plus three string members. The constructor only calls
 * InitializeComponent, so every control field starts as null and gets its value from that call;
 * the constructor itself sets no text, layout or event handlers. The imported ImageSharp
 * namespaces bring their own Point, Size, Rectangle, Color and Path types into scope. These are
 * not the System.Drawing or System.IO types that WinForms properties and file code expect, so
 * write those names in full wherever they are needed. The import alias makes the simple name Image
 * mean the ImageSharp image class, so drawing and saving code here gets that type.
 */
using SixLabors.Fonts;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.Formats.Png;
using SixLabors.ImageSharp.Processing;
using System.IO;
using System.Web;
using System.Windows.Forms;
using Image = SixLabors.ImageSharp.Image;

namespace RalreLor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Private string with no initializer, so it is null until something assigns it; any read
        /// must handle null before calling string members on it.
        /// </summary>
        private string scope;

        /// <summary>
        /// A public field, not a property, so any code holding the form can overwrite it directly,
        /// with no validation or change notification. Like the other strings it starts as null.
        /// </summary>
        public string text_DebugInfo;

        /// <summary>
        /// A public const is copied into each assembly that reads it when that assembly is
        /// compiled. A change to this value reaches other assemblies only after they are rebuilt,
        /// and it can never be changed at run time.
        /// </summary>
        public const string strVenderCode = "";

        private MenuStrip MS;

        /// <summary>
        /// Because this field is named File, the simple name File inside MainForm means this menu
        /// item and not System.IO.File from the imported namespace, since members take precedence
        /// over imported types. File operations in this class must be written as System.IO.File.
        /// </summary>
        private ToolStripMenuItem File;

        private ToolStripMenuItem Exit;

        /// <summary>
        /// The menu fields use several naming shapes: a digit followed by A (ID_1A to ID_4A),
        /// three-digit codes such as ID_101, and four-digit codes that mostly come in pairs ending
        /// in 1 and 2, such as ID_1011 and ID_1012. Keep the same shape when adding an item so the
        /// pattern stays searchable.
        /// </summary>
        private ToolStripMenuItem ID_1A;

        private ToolStripMenuItem ID_101;

        private ToolStripMenuItem ID_1011;

        private ToolStripMenuItem ID_1012;

        private ToolStripMenuItem ID_2A;

        private ToolStripMenuItem ID_3A;

        private ToolStripMenuItem ID_102;

        private ToolStripMenuItem ID_1021;

        private ToolStripMenuItem ID_1022;

        private ToolStripMenuItem ID_103;

        private ToolStripMenuItem ID_1031;

        private ToolStripMenuItem ID_1032;

        /// <summary>
        /// ID_301 and ID_401 follow the three-digit shape of ID_101. The four-digit codes in the
        /// 300 and 400 ranges (ID_3011, ID_4011 and so on) are declared much further down, so
        /// related codes are not grouped together.
        /// </summary>
        private ToolStripMenuItem ID_301;

        private ToolStripMenuItem ID_302;

        private ToolStripMenuItem ID_4A;

        /// <summary>
        /// Some items keep numbered names of the form toolStripMenuItemN, and others have
        /// descriptive Chinese names. These are ordinary ToolStripMenuItem fields like the ID_
        /// items, and their names alone do not show where each sits in the menu tree.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem5;

        private ToolStripMenuItem ID_1041;

        private ToolStripMenuItem ID_1042;

        /// <summary>
        /// C# allows Chinese characters in identifiers. Renaming a field like this one means
        /// updating every reference to it, including any that refer to it by its string name.
        /// </summary>
        private ToolStripMenuItem 梁斜截面焊U形箍加固复核ToolStripMenuItem;

        private ToolStripMenuItem ID_1051;

        private ToolStripMenuItem ID_1052;

        private ToolStripMenuItem 梁斜截面混凝土三面围套并加锚式箍加固设计ToolStripMenuItem;

        private ToolStripMenuItem ID_1061;

        private ToolStripMenuItem ID_1062;

        private ToolStripMenuItem 梁斜截面砼三面围套并加锚式箍加固复核ToolStripMenuItem;

        private ToolStripMenuItem ID_1071;

        private ToolStripMenuItem ID_1072;

        private ToolStripMenuItem 轴心受压正截面加固设计ToolStripMenuItem;

        private ToolStripMenuItem ID_1081;

        private ToolStripMenuItem ID_1082;

        private ToolStripMenuItem 轴心受压正截面加固复核ToolStripMenuItem;

        private ToolStripMenuItem ID_1091;

        private ToolStripMenuItem 轴心受压柱设计求置换混凝土厚度ToolStripMenuItem;

        private ToolStripMenuItem ID_2011;

        private ToolStripMenuItem 轴心受压柱设计求置换混凝土强度等级ToolStripMenuItem;

        private ToolStripMenuItem ID_2021;

        private ToolStripMenuItem 轴心受压柱复核ToolStripMenuItem;

        private ToolStripMenuItem ID_2031;

        private ToolStripMenuItem 偏心受压柱正截面对称配筋加固设计ToolStripMenuItem;

        private ToolStripMenuItem ID_1101;

        private ToolStripMenuItem 偏心受压柱正截面非对称配筋加固设计ToolStripMenuItem;

        private ToolStripMenuItem 对称加固偏压柱正截面复核已知e0求NToolStripMenuItem;

        private ToolStripMenuItem 柱斜截面对称配筋加固设计ToolStripMenuItem;

        private ToolStripMenuItem 柱斜截面对称配筋加固复核ToolStripMenuItem;

        private ToolStripMenuItem 增大截面法柱配筋率体积配箍率计算ToolStripMenuItem;

        private ToolStripMenuItem 大偏压柱受拉侧增大截面加固设计ToolStripMenuItem;

        private ToolStripMenuItem 偏压柱受压侧增大截面加固设计ToolStripMenuItem;

        private ToolStripMenuItem toolStripMenuItem6;

        private ToolStripMenuItem 剪力墙增厚加固受剪承载力计算ToolStripMenuItem;

        private ToolStripMenuItem 梁仅在爱压区增大截面承载力复核ToolStripMenuItem;

        private ToolStripMenuItem ID_1111;

        private ToolStripMenuItem ID_1121;

        private ToolStripMenuItem ID_1131;

        private ToolStripMenuItem ID_1141;

        private ToolStripMenuItem ID_1151;

        private ToolStripMenuItem ID_1161;

        private ToolStripMenuItem ID_1171;

        private ToolStripMenuItem ID_1181;

        private ToolStripMenuItem ID_1191;

        /// <summary>
        /// Declaration order does not follow the numeric codes here (ID_2042 comes before ID_2041),
        /// so the order of fields says nothing about the order of items in the menu.
        /// </summary>
        private ToolStripMenuItem ID_2042;

        private ToolStripMenuItem ID_2041;

        private ToolStripMenuItem ID_1092;

        private ToolStripMenuItem 偏心受压柱复核ToolStripMenuItem;

        private ToolStripMenuItem ID_2051;

        private ToolStripMenuItem ID_2052;

        private ToolStripMenuItem ID_1102;

        private ToolStripMenuItem 受弯构件正截面设计求置换混凝土厚度ToolStripMenuItem;

        private ToolStripMenuItem ID_2061;

        private ToolStripMenuItem ID_207;

        private ToolStripMenuItem ID_2071;

        private ToolStripMenuItem ID_303;

        private ToolStripMenuItem ID_304;

        private ToolStripMenuItem ID_305;

        private ToolStripMenuItem ID_306;

        private ToolStripMenuItem ID_307;

        private ToolStripMenuItem ID_401;

        private ToolStripMenuItem ID_402;

        private ToolStripMenuItem ID_403;

        private ToolStripMenuItem 对称配筋对称加固偏心受压柱复核ToolStripMenuItem;

        private ToolStripMenuItem ID_4041;

        private ToolStripMenuItem ID_4042;

        private ToolStripMenuItem 受弯构件正截面加固设计ToolStripMenuItem;

        private ToolStripMenuItem ID_4051;

        private ToolStripMenuItem 受弯构件正截面加固复核ToolStripMenuItem;

        private ToolStripMenuItem ID_4061;

        private ToolStripMenuItem 受弯构件斜截面加固设计ToolStripMenuItem;

        private ToolStripMenuItem ID_4071;

        private ToolStripMenuItem 受弯构件斜截面加固复核ToolStripMenuItem;

        private ToolStripMenuItem ID_4081;

        private ToolStripMenuItem 大偏压柱受拉边粘钢板加固设计ToolStripMenuItem;

        private ToolStripMenuItem ID_4091;

        private ToolStripMenuItem 大偏拉构件正截面加固设计ToolStripMenuItem;

        private ToolStripMenuItem ID_4101;

        private ToolStripMenuItem 框架柱斜截面粘扁钢加固设计ToolStripMenuItem;

        private ToolStripMenuItem ID_4111;

        private ToolStripMenuItem 框架柱斜截面粘扁钢加固复核ToolStripMenuItem;

        private ToolStripMenuItem ID_4121;

        private ToolStripMenuItem callaRel413粘角钢受弯梁复核ToolStripMenuItem;

        private ToolStripMenuItem ID_4131;

        private ToolStripMenuItem toolStripMenuItem2;

        private ToolStripMenuItem toolStripMenuItem3;

        private ToolStripMenuItem ID_4141;

        private ToolStripMenuItem 锚固钢板侧面加固梁受剪承载力复核ToolStripMenuItem;

        private ToolStripMenuItem ID_4151;

        private ToolStripMenuItem toolStripMenuItem4;

        private ToolStripMenuItem 圆孔板粘钢板正截面加固设计ToolStripMenuItem;

        private ToolStripMenuItem ID_4161;

        private ToolStripMenuItem 粘纤维复合材ToolStripMenuItem;

        private ToolStripMenuItem 粘纤维布梁正截面加固设计ToolStripMenuItem;

        private ToolStripMenuItem ID_5011;

        private ToolStripMenuItem ID_5012;

        private ToolStripMenuItem 粘纤维布梁正截面加固复核ToolStripMenuItem;

        private ToolStripMenuItem ID_5021;

        private ToolStripMenuItem 粘纤维条形板梁正截面加固设计ToolStripMenuItem;

        private ToolStripMenuItem ID_5031;

        private ToolStripMenuItem 粘纤维条形板梁正截面加固复核ToolStripMenuItem;

        private ToolStripMenuItem ID_5041;

        private ToolStripMenuItem 受弯构件斜截面加固设计ToolStripMenuItem1;

        private ToolStripMenuItem ID_5051;

        private ToolStripMenuItem toolStripMenuItem7;

        private ToolStripMenuItem ID_5061;

        private ToolStripMenuItem 轴心受压构件正截面加固复核ToolStripMenuItem;

        private ToolStripMenuItem ID_5071;

        private ToolStripMenuItem 框架柱斜截面加固设计ToolStripMenuItem;

        private ToolStripMenuItem 框架柱斜截面加固复核ToolStripMenuItem;

        private ToolStripMenuItem ID_5081;

        private ToolStripMenuItem ID_5091;

        private ToolStripMenuItem 大偏心受压构件正截面加固设计;

        private ToolStripMenuItem 大偏心受压构件正截面加固复核ToolStripMenuItem;

        private ToolStripMenuItem ID_5101;

        private ToolStripMenuItem ID_5111;

        private ToolStripMenuItem 大偏心受拉构件正截面加固设计ToolStripMenuItem;

        private ToolStripMenuItem ID_5121;

        private ToolStripMenuItem 大偏心受拉构件正截面加固复核ToolStripMenuItem;

        private ToolStripMenuItem ID_5131;

        private ToolStripMenuItem 偏心受压圆柱粘贴纤维加固复核ToolStripMenuItem;

        private ToolStripMenuItem ID_5141;

        private ToolStripMenuItem 粘贴纤维提高柱延性GB50367方法ToolStripMenuItem;

        private ToolStripMenuItem ID_5161;

        private ToolStripMenuItem 粘贴纤维提高柱延性GB50608方法ToolStripMenuItem;

        private ToolStripMenuItem ID_5171;

        private ToolStripMenuItem pFRP预应力碳纤维板梁受弯加固设计ToolStripMenuItem;

        private ToolStripMenuItem ID_5181;

        private ToolStripMenuItem pFRP预应力碳纤维板加固梁变形验算ToolStripMenuItem;

        private ToolStripMenuItem ID_5191;

        private ToolStripMenuItem 粘纤维布圆孔板正截面加固设计ToolStripMenuItem;

        private ToolStripMenuItem ID_5201;

        private ToolStripMenuItem 粘纤维布减小柱轴压比ToolStripMenuItem;

        private ToolStripMenuItem ID_5211;

        private ToolStripMenuItem toolStripMenuItem1;

        private ToolStripMenuItem toolStripMenuItem9;

        private ToolStripMenuItem ID_6011;

        private ToolStripMenuItem pSCM受弯构件正截面加固复核ToolStripMenuItem;

        private ToolStripMenuItem ID_6021;

        private ToolStripMenuItem pSCM受弯构件斜截面加固设计ToolStripMenuItem;

        private ToolStripMenuItem ID_6031;

        private ToolStripMenuItem 绕丝法ToolStripMenuItem;

        private ToolStripMenuItem 绕丝法提高柱延性系数计算ToolStripMenuItem;

        private ToolStripMenuItem ID_7011;

        private ToolStripMenuItem toolStripMenuItem8;

        private ToolStripMenuItem hPFL梁正截面加固复核ToolStripMenuItem;

        private ToolStripMenuItem ID_8011;

        private ToolStripMenuItem hPFL梁正截面加固复核ToolStripMenuItem1;

        private ToolStripMenuItem ID_8021;

        private ToolStripMenuItem hPFL轴压构件加固复核ToolStripMenuItem;

        private ToolStripMenuItem ID_8031;

        private ToolStripMenuItem hPFL轴压矩形柱加固成圆柱复核ToolStripMenuItem;

        private ToolStripMenuItem ID_8041;

        private ToolStripMenuItem hPFL偏压构件加固设计ToolStripMenuItem;

        private ToolStripMenuItem ID_8051;

        private ToolStripMenuItem hPFL偏压构件加固复核已知e0求NToolStripMenuItem;

        private ToolStripMenuItem ID_8061;

        private ToolStripMenuItem hPFL柱受剪压加固复核ToolStripMenuItem;

        private ToolStripMenuItem ID_8071;

        private ToolStripMenuItem hPFL加固梁的裂缝宽度计算ToolStripMenuItem;

        private ToolStripMenuItem ID_8081;

        private ToolStripMenuItem hPFL加固梁的挠度计算ToolStripMenuItem;

        private ToolStripMenuItem ID_8091;

        private ToolStripMenuItem 框架节点ToolStripMenuItem;

        private ToolStripMenuItem 高强钢丝绳网聚合物砂浆加固平面节点ToolStripMenuItem;

        private ToolStripMenuItem ID_9011;

        private ToolStripMenuItem 交叉钢绞线抗震加固空间框架节点ToolStripMenuItem;

        private ToolStripMenuItem ID_9021;

        private ToolStripMenuItem 外粘型钢法加固节点设计ToolStripMenuItem;

        private ToolStripMenuItem ID_9031;

        private ToolStripMenuItem 增大截面法加固节点设计ToolStripMenuItem;

        private ToolStripMenuItem 增大截面法加固节点复核ToolStripMenuItem;

        private ToolStripMenuItem ID_9041;

        private ToolStripMenuItem ID_9051;

        private ToolStripMenuItem a锚栓植筋ToolStripMenuItem;

        private ToolStripMenuItem 锚栓受拉ToolStripMenuItem;

        /// <summary>
        /// Codes can also begin with a letter (ID_a11, and later ID_b11 and ID_c11). These follow
        /// the same pair pattern, but their second members, such as ID_a12, are declared far below
        /// with the other second members.
        /// </summary>
        private ToolStripMenuItem ID_a11;

        private ToolStripMenuItem 无杠杆臂锚栓受剪ToolStripMenuItem;

        private ToolStripMenuItem ID_a21;

        private ToolStripMenuItem 有杠杆臂锚栓受剪ToolStripMenuItem;

        private ToolStripMenuItem ID_a31;

        private ToolStripMenuItem 锚栓受拉剪承载力复核ToolStripMenuItem;

        private ToolStripMenuItem ID_a41;

        private ToolStripMenuItem 锚栓拉力作用值计算ToolStripMenuItem;

        private ToolStripMenuItem ID_a51;

        private ToolStripMenuItem toolStripMenuItem10;

        private ToolStripMenuItem 锚栓剪力作用值计算ToolStripMenuItem;

        private ToolStripMenuItem ID_a61;

        private ToolStripMenuItem 植筋ToolStripMenuItem;

        private ToolStripMenuItem ID_a71;

        private ToolStripMenuItem toolStripMenuItem11;

        private ToolStripMenuItem toolStripMenuItem12;

        private ToolStripMenuItem pSWR梁底加固受弯承载力设计ToolStripMenuItem;

        private ToolStripMenuItem ID_b11;

        private ToolStripMenuItem pSWR受弯构件正截面加固复核ToolStripMenuItem;

        private ToolStripMenuItem ID_b21;

        private ToolStripMenuItem pSWR受弯构件斜截面加固设计ToolStripMenuItem;

        private ToolStripMenuItem ID_b31;

        private ToolStripMenuItem pSWR受弯构件斜截面加固复核ToolStripMenuItem;

        private ToolStripMenuItem ID_b41;

        private ToolStripMenuItem pSWR缠绕提高柱轴压承载力ToolStripMenuItem;

        private ToolStripMenuItem ID_b51;

        private ToolStripMenuItem c鉴定验算ToolStripMenuItem;

        private ToolStripMenuItem s1201A类柱层间受剪承载力ToolStripMenuItem;

        private ToolStripMenuItem ID_c11;

        private ToolStripMenuItem s1202AB类梁承载力ToolStripMenuItem;

        private ToolStripMenuItem ID_c21;

        private ToolStripMenuItem s1203AB类柱受压弯承载力ToolStripMenuItem;

        private ToolStripMenuItem ID_c31;

        private ToolStripMenuItem s1204AB类柱受拉承载力ToolStripMenuItem;

        private ToolStripMenuItem ID_c41;

        private ToolStripMenuItem s1205AB类柱受剪承载力ToolStripMenuItem;

        private ToolStripMenuItem ID_c51;

        private ToolStripMenuItem s1206AB类节点受剪承载力ToolStripMenuItem;

        private ToolStripMenuItem ID_c61;

        /// <summary>
        /// From here on, many second members of pairs are declared apart from their first member;
        /// for example, ID_2011 appears earlier and ID_2012 appears here. To find a pair, search by
        /// its code instead of scanning nearby lines.
        /// </summary>
        private ToolStripMenuItem ID_2012;

        private ToolStripMenuItem ID_2022;

        private ToolStripMenuItem ID_1172;

        private ToolStripMenuItem ID_1182;

        private ToolStripMenuItem ID_1192;

        private ToolStripMenuItem ID_1112;

        private ToolStripMenuItem ID_1122;

        private ToolStripMenuItem ID_1132;

        private ToolStripMenuItem ID_1142;

        private ToolStripMenuItem ID_1152;

        private ToolStripMenuItem ID_1162;

        private ToolStripMenuItem ID_2032;

        private ToolStripMenuItem 查看简报ToolStripMenuItem2;

        private ToolStripMenuItem ID_2062;

        private ToolStripMenuItem ID_2072;

        private ToolStripMenuItem ID_3011;

        private ToolStripMenuItem ID_3012;

        private ToolStripMenuItem ID_3021;

        private ToolStripMenuItem ID_3031;

        private ToolStripMenuItem ID_3041;

        private ToolStripMenuItem ID_3051;

        private ToolStripMenuItem ID_3061;

        private ToolStripMenuItem ID_3071;

        private ToolStripMenuItem ID_4011;

        private ToolStripMenuItem ID_4021;

        private ToolStripMenuItem ID_4031;

        private ToolStripMenuItem ID_3022;

        private ToolStripMenuItem ID_3032;

        private ToolStripMenuItem ID_3042;

        private ToolStripMenuItem ID_3052;

        private ToolStripMenuItem ID_3062;

        private ToolStripMenuItem ID_3072;

        private ToolStripMenuItem ID_c62;

        private ToolStripMenuItem ID_b12;

        private ToolStripMenuItem ID_b22;

        private ToolStripMenuItem ID_b32;

        private ToolStripMenuItem ID_b42;

        private ToolStripMenuItem ID_b52;

        private ToolStripMenuItem ID_c12;

        private ToolStripMenuItem ID_c22;

        private ToolStripMenuItem ID_c32;

        private ToolStripMenuItem ID_c42;

        private ToolStripMenuItem ID_c52;

        private ToolStripMenuItem ID_a12;

        private ToolStripMenuItem ID_a22;

        private ToolStripMenuItem ID_a32;

        private ToolStripMenuItem ID_a42;

        private ToolStripMenuItem ID_a52;

        private ToolStripMenuItem ID_a62;

        private ToolStripMenuItem ID_a72;

        private ToolStripMenuItem ID_8012;

        private ToolStripMenuItem ID_8022;

        private ToolStripMenuItem ID_8032;

        private ToolStripMenuItem ID_8042;

        private ToolStripMenuItem ID_8052;

        private ToolStripMenuItem ID_8062;

        private ToolStripMenuItem ID_8072;

        private ToolStripMenuItem ID_8082;

        private ToolStripMenuItem ID_8092;

        private ToolStripMenuItem ID_9012;

        private ToolStripMenuItem ID_9022;

        private ToolStripMenuItem ID_9032;

        private ToolStripMenuItem ID_9042;

        private ToolStripMenuItem ID_9052;

        private ToolStripMenuItem ID_7012;

        private ToolStripMenuItem ID_6012;

        private ToolStripMenuItem ID_6022;

        private ToolStripMenuItem ID_6032;

        private ToolStripMenuItem ID_5022;

        private ToolStripMenuItem ID_5032;

        private ToolStripMenuItem ID_5042;

        private ToolStripMenuItem ID_5052;

        private ToolStripMenuItem ID_5062;

        private ToolStripMenuItem ID_5072;

        private ToolStripMenuItem ID_5082;

        private ToolStripMenuItem ID_5092;

        private ToolStripMenuItem ID_5102;

        private ToolStripMenuItem ID_5112;

        private ToolStripMenuItem ID_5122;

        private ToolStripMenuItem ID_5132;

        private ToolStripMenuItem ID_5142;

        private ToolStripMenuItem ID_5162;

        private ToolStripMenuItem ID_5172;

        private ToolStripMenuItem ID_5182;

        private ToolStripMenuItem ID_5192;

        private ToolStripMenuItem ID_5202;

        private ToolStripMenuItem ID_5212;

        private ToolStripMenuItem ID_4012;

        private ToolStripMenuItem ID_4022;

        private ToolStripMenuItem ID_4032;

        private ToolStripMenuItem ID_4052;

        private ToolStripMenuItem ID_4062;

        private ToolStripMenuItem ID_4072;

        private ToolStripMenuItem ID_4082;

        private ToolStripMenuItem ID_4092;

        private ToolStripMenuItem ID_4102;

        private ToolStripMenuItem ID_4112;

        private ToolStripMenuItem ID_4122;

        private ToolStripMenuItem ID_4132;

        private ToolStripMenuItem ID_4142;

        private ToolStripMenuItem ID_4152;

        private ToolStripMenuItem ID_4162;

        /// <summary>
        /// The two Label fields, the LinkLabel and the status strip are the only controls the form
        /// declares besides the menu. Like the menu items, they stay null until InitializeComponent
        /// assigns them.
        /// </summary>
        private Label label1;

        private StatusStrip statusStrip1;

        /// <summary>
        /// This is the only ToolStripStatusLabel field the form declares, so the status strip has
        /// no other declared status label.
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabel1;

        private ToolStripMenuItem changefolder;

        private ToolStripMenuItem convertfile;

        private Label label2;

        private ToolStripMenuItem toolStripMenuItem14;

        private ToolStripMenuItem toolStripMenuItem15;

        private ToolStripMenuItem ID_1211;

        private ToolStripMenuItem ID_1212;

        private ToolStripMenuItem ID_1201;

        private ToolStripMenuItem ID_1202;

        private ToolStripMenuItem toolStripMenuItem13;

        private ToolStripMenuItem toolStripMenuItem16;

        private ToolStripMenuItem ID_5151;

        private ToolStripMenuItem ID_5152;

        /// <summary>
        /// The only separator field. It is a ToolStripSeparator, not a ToolStripMenuItem, so a loop
        /// that casts every drop-down entry to ToolStripMenuItem would throw when it reaches this
        /// one; test the type with is or as first.
        /// </summary>
        private ToolStripSeparator toolStripSeparator1;

        private ToolStripMenuItem toolStripMenuItem17;

        private ToolStripMenuItem ID_2081;

        private ToolStripMenuItem ID_2082;

        private ToolStripMenuItem 轴心受拉构件粘贴纤维布加固设计ToolStripMenuItem;

        private ToolStripMenuItem ID_3081;

        private ToolStripMenuItem ID_3082;

        private ToolStripMenuItem 轴心受拉构件粘贴纤维加固复核ToolStripMenuItem;

        private ToolStripMenuItem ID_3091;

        private ToolStripMenuItem ID_3092;

        private ToolStripMenuItem 大偏心受拉构件正截面加固复核ToolStripMenuItem1;

        private ToolStripMenuItem ID_3101;

        private ToolStripMenuItem ID_3102;

        private ToolStripMenuItem 墩柱延性加固体积含箍率计算ToolStripMenuItem;

        private ToolStripMenuItem ID_3111;

        private ToolStripMenuItem ID_3112;

        private ToolStripMenuItem toolStripMenuItem18;

        private ToolStripMenuItem ID_6041;

        private ToolStripMenuItem ID_6042;

        private ToolStripMenuItem toolStripMenuItem21;

        private ToolStripMenuItem toolStripMenuItem22;

        private ToolStripMenuItem ID_6051;

        private ToolStripMenuItem ID_6052;

        private ToolStripMenuItem toolStripMenuItem25;

        private ToolStripMenuItem ID_6061;

        private ToolStripMenuItem ID_6062;

        private ToolStripMenuItem toolStripMenuItem28;

        private ToolStripMenuItem toolStripMenuItem29;

        private ToolStripMenuItem ID_6071;

        private ToolStripMenuItem ID_6072;

        private ToolStripMenuItem toolStripMenuItem19;

        /// <summary>
        /// LinkLabel is declared separately from the two plain Label fields and starts as null like
        /// them.
        /// </summary>
        private LinkLabel linkLabel1;

        /// <summary>
        /// The only field with an explicit initializer. It stays null unless something creates the
        /// container, so any disposal code that uses it must check for null first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The constructor does nothing except call InitializeComponent, so all controls, menu text
        /// and event wiring come from that method.
        /// </summary>
        public MainForm()
        {
            // Any setup that touches a control field must be placed after this call; before it,
            // every control field is still null and using one would throw NullReferenceException.
            InitializeComponent();
        }
    }
}
