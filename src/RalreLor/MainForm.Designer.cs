namespace RalreLor
{
    partial class MainForm
    {
        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            MS = new System.Windows.Forms.MenuStrip();
            File = new System.Windows.Forms.ToolStripMenuItem();
            changefolder = new System.Windows.Forms.ToolStripMenuItem();
            convertfile = new System.Windows.Forms.ToolStripMenuItem();
            Exit = new System.Windows.Forms.ToolStripMenuItem();
            ID_1A = new System.Windows.Forms.ToolStripMenuItem();
            ID_101 = new System.Windows.Forms.ToolStripMenuItem();
            ID_1011 = new System.Windows.Forms.ToolStripMenuItem();
            ID_1012 = new System.Windows.Forms.ToolStripMenuItem();
            ID_102 = new System.Windows.Forms.ToolStripMenuItem();
            ID_1021 = new System.Windows.Forms.ToolStripMenuItem();
            ID_1022 = new System.Windows.Forms.ToolStripMenuItem();
            ID_103 = new System.Windows.Forms.ToolStripMenuItem();
            ID_1031 = new System.Windows.Forms.ToolStripMenuItem();
            ID_1032 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            ID_1041 = new System.Windows.Forms.ToolStripMenuItem();
            ID_1042 = new System.Windows.Forms.ToolStripMenuItem();
            梁斜截面焊U形箍加固复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_1051 = new System.Windows.Forms.ToolStripMenuItem();
            ID_1052 = new System.Windows.Forms.ToolStripMenuItem();
            梁斜截面混凝土三面围套并加锚式箍加固设计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_1061 = new System.Windows.Forms.ToolStripMenuItem();
            ID_1062 = new System.Windows.Forms.ToolStripMenuItem();
            梁斜截面砼三面围套并加锚式箍加固复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_1071 = new System.Windows.Forms.ToolStripMenuItem();
            ID_1072 = new System.Windows.Forms.ToolStripMenuItem();
            轴心受压正截面加固设计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_1081 = new System.Windows.Forms.ToolStripMenuItem();
            ID_1082 = new System.Windows.Forms.ToolStripMenuItem();
            轴心受压正截面加固复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_1091 = new System.Windows.Forms.ToolStripMenuItem();
            ID_1092 = new System.Windows.Forms.ToolStripMenuItem();
            偏心受压柱正截面对称配筋加固设计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_1101 = new System.Windows.Forms.ToolStripMenuItem();
            ID_1102 = new System.Windows.Forms.ToolStripMenuItem();
            偏心受压柱正截面非对称配筋加固设计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_1111 = new System.Windows.Forms.ToolStripMenuItem();
            ID_1112 = new System.Windows.Forms.ToolStripMenuItem();
            对称加固偏压柱正截面复核已知e0求NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_1121 = new System.Windows.Forms.ToolStripMenuItem();
            ID_1122 = new System.Windows.Forms.ToolStripMenuItem();
            柱斜截面对称配筋加固设计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_1131 = new System.Windows.Forms.ToolStripMenuItem();
            ID_1132 = new System.Windows.Forms.ToolStripMenuItem();
            柱斜截面对称配筋加固复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_1141 = new System.Windows.Forms.ToolStripMenuItem();
            ID_1142 = new System.Windows.Forms.ToolStripMenuItem();
            增大截面法柱配筋率体积配箍率计算ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_1151 = new System.Windows.Forms.ToolStripMenuItem();
            ID_1152 = new System.Windows.Forms.ToolStripMenuItem();
            大偏压柱受拉侧增大截面加固设计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_1161 = new System.Windows.Forms.ToolStripMenuItem();
            ID_1162 = new System.Windows.Forms.ToolStripMenuItem();
            偏压柱受压侧增大截面加固设计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_1171 = new System.Windows.Forms.ToolStripMenuItem();
            ID_1172 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            剪力墙增厚加固受剪承载力计算ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_1181 = new System.Windows.Forms.ToolStripMenuItem();
            ID_1182 = new System.Windows.Forms.ToolStripMenuItem();
            梁仅在爱压区增大截面承载力复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_1191 = new System.Windows.Forms.ToolStripMenuItem();
            ID_1192 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            ID_1201 = new System.Windows.Forms.ToolStripMenuItem();
            ID_1202 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            ID_1211 = new System.Windows.Forms.ToolStripMenuItem();
            ID_1212 = new System.Windows.Forms.ToolStripMenuItem();
            ID_2A = new System.Windows.Forms.ToolStripMenuItem();
            轴心受压柱设计求置换混凝土厚度ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_2011 = new System.Windows.Forms.ToolStripMenuItem();
            ID_2012 = new System.Windows.Forms.ToolStripMenuItem();
            轴心受压柱设计求置换混凝土强度等级ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_2021 = new System.Windows.Forms.ToolStripMenuItem();
            ID_2022 = new System.Windows.Forms.ToolStripMenuItem();
            轴心受压柱复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_2031 = new System.Windows.Forms.ToolStripMenuItem();
            ID_2032 = new System.Windows.Forms.ToolStripMenuItem();
            ID_2042 = new System.Windows.Forms.ToolStripMenuItem();
            ID_2041 = new System.Windows.Forms.ToolStripMenuItem();
            查看简报ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            偏心受压柱复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_2051 = new System.Windows.Forms.ToolStripMenuItem();
            ID_2052 = new System.Windows.Forms.ToolStripMenuItem();
            受弯构件正截面设计求置换混凝土厚度ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_2061 = new System.Windows.Forms.ToolStripMenuItem();
            ID_2062 = new System.Windows.Forms.ToolStripMenuItem();
            ID_207 = new System.Windows.Forms.ToolStripMenuItem();
            ID_2071 = new System.Windows.Forms.ToolStripMenuItem();
            ID_2072 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            ID_2081 = new System.Windows.Forms.ToolStripMenuItem();
            ID_2082 = new System.Windows.Forms.ToolStripMenuItem();
            ID_3A = new System.Windows.Forms.ToolStripMenuItem();
            ID_301 = new System.Windows.Forms.ToolStripMenuItem();
            ID_3011 = new System.Windows.Forms.ToolStripMenuItem();
            ID_3012 = new System.Windows.Forms.ToolStripMenuItem();
            ID_302 = new System.Windows.Forms.ToolStripMenuItem();
            ID_3021 = new System.Windows.Forms.ToolStripMenuItem();
            ID_3022 = new System.Windows.Forms.ToolStripMenuItem();
            ID_303 = new System.Windows.Forms.ToolStripMenuItem();
            ID_3031 = new System.Windows.Forms.ToolStripMenuItem();
            ID_3032 = new System.Windows.Forms.ToolStripMenuItem();
            ID_304 = new System.Windows.Forms.ToolStripMenuItem();
            ID_3041 = new System.Windows.Forms.ToolStripMenuItem();
            ID_3042 = new System.Windows.Forms.ToolStripMenuItem();
            ID_305 = new System.Windows.Forms.ToolStripMenuItem();
            ID_3051 = new System.Windows.Forms.ToolStripMenuItem();
            ID_3052 = new System.Windows.Forms.ToolStripMenuItem();
            ID_306 = new System.Windows.Forms.ToolStripMenuItem();
            ID_3061 = new System.Windows.Forms.ToolStripMenuItem();
            ID_3062 = new System.Windows.Forms.ToolStripMenuItem();
            ID_307 = new System.Windows.Forms.ToolStripMenuItem();
            ID_3071 = new System.Windows.Forms.ToolStripMenuItem();
            ID_3072 = new System.Windows.Forms.ToolStripMenuItem();
            轴心受拉构件粘贴纤维布加固设计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_3081 = new System.Windows.Forms.ToolStripMenuItem();
            ID_3082 = new System.Windows.Forms.ToolStripMenuItem();
            轴心受拉构件粘贴纤维加固复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_3091 = new System.Windows.Forms.ToolStripMenuItem();
            ID_3092 = new System.Windows.Forms.ToolStripMenuItem();
            大偏心受拉构件正截面加固复核ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            ID_3101 = new System.Windows.Forms.ToolStripMenuItem();
            ID_3102 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            墩柱延性加固体积含箍率计算ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_3111 = new System.Windows.Forms.ToolStripMenuItem();
            ID_3112 = new System.Windows.Forms.ToolStripMenuItem();
            ID_4A = new System.Windows.Forms.ToolStripMenuItem();
            ID_401 = new System.Windows.Forms.ToolStripMenuItem();
            ID_4011 = new System.Windows.Forms.ToolStripMenuItem();
            ID_4012 = new System.Windows.Forms.ToolStripMenuItem();
            ID_402 = new System.Windows.Forms.ToolStripMenuItem();
            ID_4021 = new System.Windows.Forms.ToolStripMenuItem();
            ID_4022 = new System.Windows.Forms.ToolStripMenuItem();
            ID_403 = new System.Windows.Forms.ToolStripMenuItem();
            ID_4031 = new System.Windows.Forms.ToolStripMenuItem();
            ID_4032 = new System.Windows.Forms.ToolStripMenuItem();
            对称配筋对称加固偏心受压柱复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_4041 = new System.Windows.Forms.ToolStripMenuItem();
            ID_4042 = new System.Windows.Forms.ToolStripMenuItem();
            受弯构件正截面加固设计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_4051 = new System.Windows.Forms.ToolStripMenuItem();
            ID_4052 = new System.Windows.Forms.ToolStripMenuItem();
            受弯构件正截面加固复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_4061 = new System.Windows.Forms.ToolStripMenuItem();
            ID_4062 = new System.Windows.Forms.ToolStripMenuItem();
            受弯构件斜截面加固设计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_4071 = new System.Windows.Forms.ToolStripMenuItem();
            ID_4072 = new System.Windows.Forms.ToolStripMenuItem();
            受弯构件斜截面加固复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_4081 = new System.Windows.Forms.ToolStripMenuItem();
            ID_4082 = new System.Windows.Forms.ToolStripMenuItem();
            大偏压柱受拉边粘钢板加固设计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_4091 = new System.Windows.Forms.ToolStripMenuItem();
            ID_4092 = new System.Windows.Forms.ToolStripMenuItem();
            大偏拉构件正截面加固设计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_4101 = new System.Windows.Forms.ToolStripMenuItem();
            ID_4102 = new System.Windows.Forms.ToolStripMenuItem();
            框架柱斜截面粘扁钢加固设计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_4111 = new System.Windows.Forms.ToolStripMenuItem();
            ID_4112 = new System.Windows.Forms.ToolStripMenuItem();
            框架柱斜截面粘扁钢加固复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_4121 = new System.Windows.Forms.ToolStripMenuItem();
            ID_4122 = new System.Windows.Forms.ToolStripMenuItem();
            callaRel413粘角钢受弯梁复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_4131 = new System.Windows.Forms.ToolStripMenuItem();
            ID_4132 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            ID_4141 = new System.Windows.Forms.ToolStripMenuItem();
            ID_4142 = new System.Windows.Forms.ToolStripMenuItem();
            锚固钢板侧面加固梁受剪承载力复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_4151 = new System.Windows.Forms.ToolStripMenuItem();
            ID_4152 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            圆孔板粘钢板正截面加固设计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_4161 = new System.Windows.Forms.ToolStripMenuItem();
            ID_4162 = new System.Windows.Forms.ToolStripMenuItem();
            粘纤维复合材ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            粘纤维布梁正截面加固设计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_5011 = new System.Windows.Forms.ToolStripMenuItem();
            ID_5012 = new System.Windows.Forms.ToolStripMenuItem();
            粘纤维布梁正截面加固复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_5021 = new System.Windows.Forms.ToolStripMenuItem();
            ID_5022 = new System.Windows.Forms.ToolStripMenuItem();
            粘纤维条形板梁正截面加固设计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_5031 = new System.Windows.Forms.ToolStripMenuItem();
            ID_5032 = new System.Windows.Forms.ToolStripMenuItem();
            粘纤维条形板梁正截面加固复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_5041 = new System.Windows.Forms.ToolStripMenuItem();
            ID_5042 = new System.Windows.Forms.ToolStripMenuItem();
            受弯构件斜截面加固设计ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            ID_5051 = new System.Windows.Forms.ToolStripMenuItem();
            ID_5052 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            ID_5061 = new System.Windows.Forms.ToolStripMenuItem();
            ID_5062 = new System.Windows.Forms.ToolStripMenuItem();
            轴心受压构件正截面加固复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_5071 = new System.Windows.Forms.ToolStripMenuItem();
            ID_5072 = new System.Windows.Forms.ToolStripMenuItem();
            框架柱斜截面加固设计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_5081 = new System.Windows.Forms.ToolStripMenuItem();
            ID_5082 = new System.Windows.Forms.ToolStripMenuItem();
            框架柱斜截面加固复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_5091 = new System.Windows.Forms.ToolStripMenuItem();
            ID_5092 = new System.Windows.Forms.ToolStripMenuItem();
            大偏心受压构件正截面加固设计 = new System.Windows.Forms.ToolStripMenuItem();
            ID_5101 = new System.Windows.Forms.ToolStripMenuItem();
            ID_5102 = new System.Windows.Forms.ToolStripMenuItem();
            大偏心受压构件正截面加固复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_5111 = new System.Windows.Forms.ToolStripMenuItem();
            ID_5112 = new System.Windows.Forms.ToolStripMenuItem();
            大偏心受拉构件正截面加固设计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_5121 = new System.Windows.Forms.ToolStripMenuItem();
            ID_5122 = new System.Windows.Forms.ToolStripMenuItem();
            大偏心受拉构件正截面加固复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_5131 = new System.Windows.Forms.ToolStripMenuItem();
            ID_5132 = new System.Windows.Forms.ToolStripMenuItem();
            偏心受压圆柱粘贴纤维加固复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_5141 = new System.Windows.Forms.ToolStripMenuItem();
            ID_5142 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            ID_5151 = new System.Windows.Forms.ToolStripMenuItem();
            ID_5152 = new System.Windows.Forms.ToolStripMenuItem();
            粘贴纤维提高柱延性GB50367方法ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_5161 = new System.Windows.Forms.ToolStripMenuItem();
            ID_5162 = new System.Windows.Forms.ToolStripMenuItem();
            粘贴纤维提高柱延性GB50608方法ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_5171 = new System.Windows.Forms.ToolStripMenuItem();
            ID_5172 = new System.Windows.Forms.ToolStripMenuItem();
            pFRP预应力碳纤维板梁受弯加固设计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_5181 = new System.Windows.Forms.ToolStripMenuItem();
            ID_5182 = new System.Windows.Forms.ToolStripMenuItem();
            pFRP预应力碳纤维板加固梁变形验算ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_5191 = new System.Windows.Forms.ToolStripMenuItem();
            ID_5192 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            粘纤维布圆孔板正截面加固设计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_5201 = new System.Windows.Forms.ToolStripMenuItem();
            ID_5202 = new System.Windows.Forms.ToolStripMenuItem();
            粘纤维布减小柱轴压比ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_5211 = new System.Windows.Forms.ToolStripMenuItem();
            ID_5212 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            ID_6011 = new System.Windows.Forms.ToolStripMenuItem();
            ID_6012 = new System.Windows.Forms.ToolStripMenuItem();
            pSCM受弯构件正截面加固复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_6021 = new System.Windows.Forms.ToolStripMenuItem();
            ID_6022 = new System.Windows.Forms.ToolStripMenuItem();
            pSCM受弯构件斜截面加固设计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_6031 = new System.Windows.Forms.ToolStripMenuItem();
            ID_6032 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            ID_6041 = new System.Windows.Forms.ToolStripMenuItem();
            ID_6042 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            ID_6051 = new System.Windows.Forms.ToolStripMenuItem();
            ID_6052 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
            ID_6061 = new System.Windows.Forms.ToolStripMenuItem();
            ID_6062 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem28 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem29 = new System.Windows.Forms.ToolStripMenuItem();
            ID_6071 = new System.Windows.Forms.ToolStripMenuItem();
            ID_6072 = new System.Windows.Forms.ToolStripMenuItem();
            绕丝法ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            绕丝法提高柱延性系数计算ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_7011 = new System.Windows.Forms.ToolStripMenuItem();
            ID_7012 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            hPFL梁正截面加固复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_8011 = new System.Windows.Forms.ToolStripMenuItem();
            ID_8012 = new System.Windows.Forms.ToolStripMenuItem();
            hPFL梁正截面加固复核ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            ID_8021 = new System.Windows.Forms.ToolStripMenuItem();
            ID_8022 = new System.Windows.Forms.ToolStripMenuItem();
            hPFL轴压构件加固复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_8031 = new System.Windows.Forms.ToolStripMenuItem();
            ID_8032 = new System.Windows.Forms.ToolStripMenuItem();
            hPFL轴压矩形柱加固成圆柱复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_8041 = new System.Windows.Forms.ToolStripMenuItem();
            ID_8042 = new System.Windows.Forms.ToolStripMenuItem();
            hPFL偏压构件加固设计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_8051 = new System.Windows.Forms.ToolStripMenuItem();
            ID_8052 = new System.Windows.Forms.ToolStripMenuItem();
            hPFL偏压构件加固复核已知e0求NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_8061 = new System.Windows.Forms.ToolStripMenuItem();
            ID_8062 = new System.Windows.Forms.ToolStripMenuItem();
            hPFL柱受剪压加固复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_8071 = new System.Windows.Forms.ToolStripMenuItem();
            ID_8072 = new System.Windows.Forms.ToolStripMenuItem();
            hPFL加固梁的裂缝宽度计算ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_8081 = new System.Windows.Forms.ToolStripMenuItem();
            ID_8082 = new System.Windows.Forms.ToolStripMenuItem();
            hPFL加固梁的挠度计算ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_8091 = new System.Windows.Forms.ToolStripMenuItem();
            ID_8092 = new System.Windows.Forms.ToolStripMenuItem();
            框架节点ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            高强钢丝绳网聚合物砂浆加固平面节点ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_9011 = new System.Windows.Forms.ToolStripMenuItem();
            ID_9012 = new System.Windows.Forms.ToolStripMenuItem();
            交叉钢绞线抗震加固空间框架节点ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_9021 = new System.Windows.Forms.ToolStripMenuItem();
            ID_9022 = new System.Windows.Forms.ToolStripMenuItem();
            外粘型钢法加固节点设计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_9031 = new System.Windows.Forms.ToolStripMenuItem();
            ID_9032 = new System.Windows.Forms.ToolStripMenuItem();
            增大截面法加固节点设计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_9041 = new System.Windows.Forms.ToolStripMenuItem();
            ID_9042 = new System.Windows.Forms.ToolStripMenuItem();
            增大截面法加固节点复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_9051 = new System.Windows.Forms.ToolStripMenuItem();
            ID_9052 = new System.Windows.Forms.ToolStripMenuItem();
            a锚栓植筋ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            锚栓受拉ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_a11 = new System.Windows.Forms.ToolStripMenuItem();
            ID_a12 = new System.Windows.Forms.ToolStripMenuItem();
            无杠杆臂锚栓受剪ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_a21 = new System.Windows.Forms.ToolStripMenuItem();
            ID_a22 = new System.Windows.Forms.ToolStripMenuItem();
            有杠杆臂锚栓受剪ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_a31 = new System.Windows.Forms.ToolStripMenuItem();
            ID_a32 = new System.Windows.Forms.ToolStripMenuItem();
            锚栓受拉剪承载力复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_a41 = new System.Windows.Forms.ToolStripMenuItem();
            ID_a42 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            锚栓拉力作用值计算ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_a51 = new System.Windows.Forms.ToolStripMenuItem();
            ID_a52 = new System.Windows.Forms.ToolStripMenuItem();
            锚栓剪力作用值计算ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_a61 = new System.Windows.Forms.ToolStripMenuItem();
            ID_a62 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            植筋ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_a71 = new System.Windows.Forms.ToolStripMenuItem();
            ID_a72 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            pSWR梁底加固受弯承载力设计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_b11 = new System.Windows.Forms.ToolStripMenuItem();
            ID_b12 = new System.Windows.Forms.ToolStripMenuItem();
            pSWR受弯构件正截面加固复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_b21 = new System.Windows.Forms.ToolStripMenuItem();
            ID_b22 = new System.Windows.Forms.ToolStripMenuItem();
            pSWR受弯构件斜截面加固设计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_b31 = new System.Windows.Forms.ToolStripMenuItem();
            ID_b32 = new System.Windows.Forms.ToolStripMenuItem();
            pSWR受弯构件斜截面加固复核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_b41 = new System.Windows.Forms.ToolStripMenuItem();
            ID_b42 = new System.Windows.Forms.ToolStripMenuItem();
            pSWR缠绕提高柱轴压承载力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_b51 = new System.Windows.Forms.ToolStripMenuItem();
            ID_b52 = new System.Windows.Forms.ToolStripMenuItem();
            c鉴定验算ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            s1201A类柱层间受剪承载力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_c11 = new System.Windows.Forms.ToolStripMenuItem();
            ID_c12 = new System.Windows.Forms.ToolStripMenuItem();
            s1202AB类梁承载力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_c21 = new System.Windows.Forms.ToolStripMenuItem();
            ID_c22 = new System.Windows.Forms.ToolStripMenuItem();
            s1203AB类柱受压弯承载力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_c31 = new System.Windows.Forms.ToolStripMenuItem();
            ID_c32 = new System.Windows.Forms.ToolStripMenuItem();
            s1204AB类柱受拉承载力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_c41 = new System.Windows.Forms.ToolStripMenuItem();
            ID_c42 = new System.Windows.Forms.ToolStripMenuItem();
            s1205AB类柱受剪承载力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_c51 = new System.Windows.Forms.ToolStripMenuItem();
            ID_c52 = new System.Windows.Forms.ToolStripMenuItem();
            s1206AB类节点受剪承载力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID_c61 = new System.Windows.Forms.ToolStripMenuItem();
            ID_c62 = new System.Windows.Forms.ToolStripMenuItem();
            label1 = new System.Windows.Forms.Label();
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            label2 = new System.Windows.Forms.Label();
            linkLabel1 = new System.Windows.Forms.LinkLabel();
            MS.SuspendLayout();
            statusStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // MS
            // 
            MS.ImageScalingSize = new System.Drawing.Size(24, 24);
            MS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { File, ID_1A, ID_2A, ID_3A, ID_4A, 粘纤维复合材ToolStripMenuItem, toolStripMenuItem1, 绕丝法ToolStripMenuItem, toolStripMenuItem8, 框架节点ToolStripMenuItem, a锚栓植筋ToolStripMenuItem, toolStripMenuItem12, c鉴定验算ToolStripMenuItem });
            MS.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            MS.Location = new System.Drawing.Point(0, 0);
            MS.Name = "MS";
            MS.Size = new System.Drawing.Size(801, 25);
            MS.TabIndex = 0;
            MS.Text = "menuStrip1";
            MS.ItemClicked += MS_ItemClicked;
            // 
            // File
            // 
            File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { changefolder, convertfile, Exit });
            File.Name = "File";
            File.Size = new System.Drawing.Size(50, 21);
            File.Text = "文件F";
            // 
            // changefolder
            // 
            changefolder.Name = "changefolder";
            changefolder.Size = new System.Drawing.Size(196, 22);
            changefolder.Text = "更改工程文件保存目录";
            changefolder.Click += changefolder_Click;
            // 
            // convertfile
            // 
            convertfile.Name = "convertfile";
            convertfile.Size = new System.Drawing.Size(196, 22);
            convertfile.Text = "tex报告转换为Word";
            convertfile.Click += convertfile_Click;
            // 
            // Exit
            // 
            Exit.Name = "Exit";
            Exit.Size = new System.Drawing.Size(196, 22);
            Exit.Text = "退出";
            // 
            // ID_1A
            // 
            ID_1A.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_101, ID_102, ID_103, toolStripMenuItem5, 梁斜截面焊U形箍加固复核ToolStripMenuItem, 梁斜截面混凝土三面围套并加锚式箍加固设计ToolStripMenuItem, 梁斜截面砼三面围套并加锚式箍加固复核ToolStripMenuItem, 轴心受压正截面加固设计ToolStripMenuItem, 轴心受压正截面加固复核ToolStripMenuItem, 偏心受压柱正截面对称配筋加固设计ToolStripMenuItem, 偏心受压柱正截面非对称配筋加固设计ToolStripMenuItem, 对称加固偏压柱正截面复核已知e0求NToolStripMenuItem, 柱斜截面对称配筋加固设计ToolStripMenuItem, 柱斜截面对称配筋加固复核ToolStripMenuItem, 增大截面法柱配筋率体积配箍率计算ToolStripMenuItem, 大偏压柱受拉侧增大截面加固设计ToolStripMenuItem, 偏压柱受压侧增大截面加固设计ToolStripMenuItem, toolStripMenuItem6, 剪力墙增厚加固受剪承载力计算ToolStripMenuItem, 梁仅在爱压区增大截面承载力复核ToolStripMenuItem, toolStripMenuItem14, toolStripMenuItem15 });
            ID_1A.Name = "ID_1A";
            ID_1A.Size = new System.Drawing.Size(75, 21);
            ID_1A.Text = "1增大截面";
            // 
            // ID_101
            // 
            ID_101.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_1011, ID_1012 });
            ID_101.Name = "ID_101";
            ID_101.Size = new System.Drawing.Size(320, 22);
            ID_101.Text = "101受弯构件正截面加固设计";
            // 
            // ID_1011
            // 
            ID_1011.Name = "ID_1011";
            ID_1011.Size = new System.Drawing.Size(136, 22);
            ID_1011.Text = "输入及计算";
            // 
            // ID_1012
            // 
            ID_1012.Name = "ID_1012";
            ID_1012.Size = new System.Drawing.Size(136, 22);
            ID_1012.Text = "查看简报";
            // 
            // ID_102
            // 
            ID_102.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_1021, ID_1022 });
            ID_102.Name = "ID_102";
            ID_102.Size = new System.Drawing.Size(320, 22);
            ID_102.Text = "102受弯构件正截面加固复核";
            // 
            // ID_1021
            // 
            ID_1021.Name = "ID_1021";
            ID_1021.Size = new System.Drawing.Size(136, 22);
            ID_1021.Text = "输入及计算";
            // 
            // ID_1022
            // 
            ID_1022.Name = "ID_1022";
            ID_1022.Size = new System.Drawing.Size(136, 22);
            ID_1022.Text = "查看简报";
            // 
            // ID_103
            // 
            ID_103.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_1031, ID_1032 });
            ID_103.Name = "ID_103";
            ID_103.Size = new System.Drawing.Size(320, 22);
            ID_103.Text = "103梁斜截面焊U型箍加固设计(已知新砼求h0)";
            // 
            // ID_1031
            // 
            ID_1031.Name = "ID_1031";
            ID_1031.Size = new System.Drawing.Size(136, 22);
            ID_1031.Text = "输入及计算";
            // 
            // ID_1032
            // 
            ID_1032.Name = "ID_1032";
            ID_1032.Size = new System.Drawing.Size(136, 22);
            ID_1032.Text = "查看简报";
            // 
            // toolStripMenuItem5
            // 
            toolStripMenuItem5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_1041, ID_1042 });
            toolStripMenuItem5.Name = "toolStripMenuItem5";
            toolStripMenuItem5.Size = new System.Drawing.Size(320, 22);
            toolStripMenuItem5.Text = "104梁斜截面焊U形箍加固设计(已知h0求新砼)";
            toolStripMenuItem5.Click += toolStripMenuItem5_Click;
            // 
            // ID_1041
            // 
            ID_1041.Name = "ID_1041";
            ID_1041.Size = new System.Drawing.Size(136, 22);
            ID_1041.Text = "输入及计算";
            // 
            // ID_1042
            // 
            ID_1042.Name = "ID_1042";
            ID_1042.Size = new System.Drawing.Size(136, 22);
            ID_1042.Text = "查看简报";
            // 
            // 梁斜截面焊U形箍加固复核ToolStripMenuItem
            // 
            梁斜截面焊U形箍加固复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_1051, ID_1052 });
            梁斜截面焊U形箍加固复核ToolStripMenuItem.Name = "梁斜截面焊U形箍加固复核ToolStripMenuItem";
            梁斜截面焊U形箍加固复核ToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            梁斜截面焊U形箍加固复核ToolStripMenuItem.Text = "105梁斜截面焊U形箍加固复核";
            // 
            // ID_1051
            // 
            ID_1051.Name = "ID_1051";
            ID_1051.Size = new System.Drawing.Size(136, 22);
            ID_1051.Text = "输入及计算";
            // 
            // ID_1052
            // 
            ID_1052.Name = "ID_1052";
            ID_1052.Size = new System.Drawing.Size(136, 22);
            ID_1052.Text = "查看简报";
            // 
            // 梁斜截面混凝土三面围套并加锚式箍加固设计ToolStripMenuItem
            // 
            梁斜截面混凝土三面围套并加锚式箍加固设计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_1061, ID_1062 });
            梁斜截面混凝土三面围套并加锚式箍加固设计ToolStripMenuItem.Name = "梁斜截面混凝土三面围套并加锚式箍加固设计ToolStripMenuItem";
            梁斜截面混凝土三面围套并加锚式箍加固设计ToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            梁斜截面混凝土三面围套并加锚式箍加固设计ToolStripMenuItem.Text = "106轴心受压矩形柱正截面加固复核";
            // 
            // ID_1061
            // 
            ID_1061.Name = "ID_1061";
            ID_1061.Size = new System.Drawing.Size(136, 22);
            ID_1061.Text = "输入及计算";
            // 
            // ID_1062
            // 
            ID_1062.Name = "ID_1062";
            ID_1062.Size = new System.Drawing.Size(136, 22);
            ID_1062.Text = "查看简报";
            // 
            // 梁斜截面砼三面围套并加锚式箍加固复核ToolStripMenuItem
            // 
            梁斜截面砼三面围套并加锚式箍加固复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_1071, ID_1072 });
            梁斜截面砼三面围套并加锚式箍加固复核ToolStripMenuItem.Name = "梁斜截面砼三面围套并加锚式箍加固复核ToolStripMenuItem";
            梁斜截面砼三面围套并加锚式箍加固复核ToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            梁斜截面砼三面围套并加锚式箍加固复核ToolStripMenuItem.Text = "107轴心受压圆形柱正截面加固复核";
            // 
            // ID_1071
            // 
            ID_1071.Name = "ID_1071";
            ID_1071.Size = new System.Drawing.Size(136, 22);
            ID_1071.Text = "输入及计算";
            // 
            // ID_1072
            // 
            ID_1072.Name = "ID_1072";
            ID_1072.Size = new System.Drawing.Size(136, 22);
            ID_1072.Text = "查看简报";
            // 
            // 轴心受压正截面加固设计ToolStripMenuItem
            // 
            轴心受压正截面加固设计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_1081, ID_1082 });
            轴心受压正截面加固设计ToolStripMenuItem.Name = "轴心受压正截面加固设计ToolStripMenuItem";
            轴心受压正截面加固设计ToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            轴心受压正截面加固设计ToolStripMenuItem.Text = "108偏心受压矩形柱正截面对称加固复核";
            // 
            // ID_1081
            // 
            ID_1081.Name = "ID_1081";
            ID_1081.Size = new System.Drawing.Size(136, 22);
            ID_1081.Text = "输入及计算";
            // 
            // ID_1082
            // 
            ID_1082.Name = "ID_1082";
            ID_1082.Size = new System.Drawing.Size(136, 22);
            ID_1082.Text = "查看简报";
            // 
            // 轴心受压正截面加固复核ToolStripMenuItem
            // 
            轴心受压正截面加固复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_1091, ID_1092 });
            轴心受压正截面加固复核ToolStripMenuItem.Name = "轴心受压正截面加固复核ToolStripMenuItem";
            轴心受压正截面加固复核ToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            轴心受压正截面加固复核ToolStripMenuItem.Text = "109受压区新旧混凝土结合面受剪承载力复核";
            // 
            // ID_1091
            // 
            ID_1091.Name = "ID_1091";
            ID_1091.Size = new System.Drawing.Size(136, 22);
            ID_1091.Text = "输入及计算";
            // 
            // ID_1092
            // 
            ID_1092.Name = "ID_1092";
            ID_1092.Size = new System.Drawing.Size(136, 22);
            ID_1092.Text = "查看简报";
            // 
            // 偏心受压柱正截面对称配筋加固设计ToolStripMenuItem
            // 
            偏心受压柱正截面对称配筋加固设计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_1101, ID_1102 });
            偏心受压柱正截面对称配筋加固设计ToolStripMenuItem.Name = "偏心受压柱正截面对称配筋加固设计ToolStripMenuItem";
            偏心受压柱正截面对称配筋加固设计ToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            偏心受压柱正截面对称配筋加固设计ToolStripMenuItem.Text = "110偏心受压柱正截面对称配筋加固设计";
            偏心受压柱正截面对称配筋加固设计ToolStripMenuItem.Visible = false;
            // 
            // ID_1101
            // 
            ID_1101.Name = "ID_1101";
            ID_1101.Size = new System.Drawing.Size(136, 22);
            ID_1101.Text = "输入及计算";
            // 
            // ID_1102
            // 
            ID_1102.Name = "ID_1102";
            ID_1102.Size = new System.Drawing.Size(136, 22);
            ID_1102.Text = "查看简报";
            // 
            // 偏心受压柱正截面非对称配筋加固设计ToolStripMenuItem
            // 
            偏心受压柱正截面非对称配筋加固设计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_1111, ID_1112 });
            偏心受压柱正截面非对称配筋加固设计ToolStripMenuItem.Name = "偏心受压柱正截面非对称配筋加固设计ToolStripMenuItem";
            偏心受压柱正截面非对称配筋加固设计ToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            偏心受压柱正截面非对称配筋加固设计ToolStripMenuItem.Text = "111偏心受压柱正截面非对称配筋加固设计";
            偏心受压柱正截面非对称配筋加固设计ToolStripMenuItem.Visible = false;
            // 
            // ID_1111
            // 
            ID_1111.Name = "ID_1111";
            ID_1111.Size = new System.Drawing.Size(136, 22);
            ID_1111.Text = "输入及计算";
            // 
            // ID_1112
            // 
            ID_1112.Name = "ID_1112";
            ID_1112.Size = new System.Drawing.Size(136, 22);
            ID_1112.Text = "查看简报";
            // 
            // 对称加固偏压柱正截面复核已知e0求NToolStripMenuItem
            // 
            对称加固偏压柱正截面复核已知e0求NToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_1121, ID_1122 });
            对称加固偏压柱正截面复核已知e0求NToolStripMenuItem.Name = "对称加固偏压柱正截面复核已知e0求NToolStripMenuItem";
            对称加固偏压柱正截面复核已知e0求NToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            对称加固偏压柱正截面复核已知e0求NToolStripMenuItem.Text = "112对称加固偏压柱正截面复核(已知e0求N)";
            对称加固偏压柱正截面复核已知e0求NToolStripMenuItem.Visible = false;
            // 
            // ID_1121
            // 
            ID_1121.Name = "ID_1121";
            ID_1121.Size = new System.Drawing.Size(136, 22);
            ID_1121.Text = "输入及计算";
            // 
            // ID_1122
            // 
            ID_1122.Name = "ID_1122";
            ID_1122.Size = new System.Drawing.Size(136, 22);
            ID_1122.Text = "查看简报";
            // 
            // 柱斜截面对称配筋加固设计ToolStripMenuItem
            // 
            柱斜截面对称配筋加固设计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_1131, ID_1132 });
            柱斜截面对称配筋加固设计ToolStripMenuItem.Name = "柱斜截面对称配筋加固设计ToolStripMenuItem";
            柱斜截面对称配筋加固设计ToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            柱斜截面对称配筋加固设计ToolStripMenuItem.Text = "113柱斜截面对称配筋加固设计";
            柱斜截面对称配筋加固设计ToolStripMenuItem.Visible = false;
            // 
            // ID_1131
            // 
            ID_1131.Name = "ID_1131";
            ID_1131.Size = new System.Drawing.Size(136, 22);
            ID_1131.Text = "输入及计算";
            // 
            // ID_1132
            // 
            ID_1132.Name = "ID_1132";
            ID_1132.Size = new System.Drawing.Size(136, 22);
            ID_1132.Text = "查看简报";
            // 
            // 柱斜截面对称配筋加固复核ToolStripMenuItem
            // 
            柱斜截面对称配筋加固复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_1141, ID_1142 });
            柱斜截面对称配筋加固复核ToolStripMenuItem.Name = "柱斜截面对称配筋加固复核ToolStripMenuItem";
            柱斜截面对称配筋加固复核ToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            柱斜截面对称配筋加固复核ToolStripMenuItem.Text = "114柱斜截面对称配筋加固复核";
            柱斜截面对称配筋加固复核ToolStripMenuItem.Visible = false;
            // 
            // ID_1141
            // 
            ID_1141.Name = "ID_1141";
            ID_1141.Size = new System.Drawing.Size(136, 22);
            ID_1141.Text = "输入及计算";
            // 
            // ID_1142
            // 
            ID_1142.Name = "ID_1142";
            ID_1142.Size = new System.Drawing.Size(136, 22);
            ID_1142.Text = "查看简报";
            // 
            // 增大截面法柱配筋率体积配箍率计算ToolStripMenuItem
            // 
            增大截面法柱配筋率体积配箍率计算ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_1151, ID_1152 });
            增大截面法柱配筋率体积配箍率计算ToolStripMenuItem.Name = "增大截面法柱配筋率体积配箍率计算ToolStripMenuItem";
            增大截面法柱配筋率体积配箍率计算ToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            增大截面法柱配筋率体积配箍率计算ToolStripMenuItem.Text = "115增大截面法柱配筋率、体积配箍率计算";
            增大截面法柱配筋率体积配箍率计算ToolStripMenuItem.Visible = false;
            // 
            // ID_1151
            // 
            ID_1151.Name = "ID_1151";
            ID_1151.Size = new System.Drawing.Size(136, 22);
            ID_1151.Text = "输入及计算";
            // 
            // ID_1152
            // 
            ID_1152.Name = "ID_1152";
            ID_1152.Size = new System.Drawing.Size(136, 22);
            ID_1152.Text = "查看简报";
            // 
            // 大偏压柱受拉侧增大截面加固设计ToolStripMenuItem
            // 
            大偏压柱受拉侧增大截面加固设计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_1161, ID_1162 });
            大偏压柱受拉侧增大截面加固设计ToolStripMenuItem.Name = "大偏压柱受拉侧增大截面加固设计ToolStripMenuItem";
            大偏压柱受拉侧增大截面加固设计ToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            大偏压柱受拉侧增大截面加固设计ToolStripMenuItem.Text = "116大偏压柱受拉侧增大截面加固设计";
            大偏压柱受拉侧增大截面加固设计ToolStripMenuItem.Visible = false;
            // 
            // ID_1161
            // 
            ID_1161.Name = "ID_1161";
            ID_1161.Size = new System.Drawing.Size(136, 22);
            ID_1161.Text = "输入及计算";
            // 
            // ID_1162
            // 
            ID_1162.Name = "ID_1162";
            ID_1162.Size = new System.Drawing.Size(136, 22);
            ID_1162.Text = "查看简报";
            // 
            // 偏压柱受压侧增大截面加固设计ToolStripMenuItem
            // 
            偏压柱受压侧增大截面加固设计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_1171, ID_1172 });
            偏压柱受压侧增大截面加固设计ToolStripMenuItem.Name = "偏压柱受压侧增大截面加固设计ToolStripMenuItem";
            偏压柱受压侧增大截面加固设计ToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            偏压柱受压侧增大截面加固设计ToolStripMenuItem.Text = "117偏压柱受压侧增大截面加固设计";
            偏压柱受压侧增大截面加固设计ToolStripMenuItem.Visible = false;
            // 
            // ID_1171
            // 
            ID_1171.Name = "ID_1171";
            ID_1171.Size = new System.Drawing.Size(136, 22);
            ID_1171.Text = "输入及计算";
            // 
            // ID_1172
            // 
            ID_1172.Name = "ID_1172";
            ID_1172.Size = new System.Drawing.Size(136, 22);
            ID_1172.Text = "查看简报";
            // 
            // toolStripMenuItem6
            // 
            toolStripMenuItem6.Name = "toolStripMenuItem6";
            toolStripMenuItem6.Size = new System.Drawing.Size(320, 22);
            toolStripMenuItem6.Text = "- - - - - - - - - - - - - - - - - - - -";
            toolStripMenuItem6.Visible = false;
            // 
            // 剪力墙增厚加固受剪承载力计算ToolStripMenuItem
            // 
            剪力墙增厚加固受剪承载力计算ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_1181, ID_1182 });
            剪力墙增厚加固受剪承载力计算ToolStripMenuItem.Name = "剪力墙增厚加固受剪承载力计算ToolStripMenuItem";
            剪力墙增厚加固受剪承载力计算ToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            剪力墙增厚加固受剪承载力计算ToolStripMenuItem.Text = "118剪力墙增厚加固受剪承载力计算";
            剪力墙增厚加固受剪承载力计算ToolStripMenuItem.Visible = false;
            // 
            // ID_1181
            // 
            ID_1181.Name = "ID_1181";
            ID_1181.Size = new System.Drawing.Size(136, 22);
            ID_1181.Text = "输入及计算";
            // 
            // ID_1182
            // 
            ID_1182.Name = "ID_1182";
            ID_1182.Size = new System.Drawing.Size(136, 22);
            ID_1182.Text = "查看简报";
            // 
            // 梁仅在爱压区增大截面承载力复核ToolStripMenuItem
            // 
            梁仅在爱压区增大截面承载力复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_1191, ID_1192 });
            梁仅在爱压区增大截面承载力复核ToolStripMenuItem.Name = "梁仅在爱压区增大截面承载力复核ToolStripMenuItem";
            梁仅在爱压区增大截面承载力复核ToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            梁仅在爱压区增大截面承载力复核ToolStripMenuItem.Text = "119梁仅在爱压区增大截面承载力复核";
            梁仅在爱压区增大截面承载力复核ToolStripMenuItem.Visible = false;
            // 
            // ID_1191
            // 
            ID_1191.Name = "ID_1191";
            ID_1191.Size = new System.Drawing.Size(136, 22);
            ID_1191.Text = "输入及计算";
            // 
            // ID_1192
            // 
            ID_1192.Name = "ID_1192";
            ID_1192.Size = new System.Drawing.Size(136, 22);
            ID_1192.Text = "查看简报";
            // 
            // toolStripMenuItem14
            // 
            toolStripMenuItem14.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_1201, ID_1202 });
            toolStripMenuItem14.Name = "toolStripMenuItem14";
            toolStripMenuItem14.Size = new System.Drawing.Size(320, 22);
            toolStripMenuItem14.Text = "120偏心受压圆环形柱增大截面法加固设计";
            toolStripMenuItem14.Visible = false;
            // 
            // ID_1201
            // 
            ID_1201.Name = "ID_1201";
            ID_1201.Size = new System.Drawing.Size(136, 22);
            ID_1201.Text = "输入及计算";
            // 
            // ID_1202
            // 
            ID_1202.Name = "ID_1202";
            ID_1202.Size = new System.Drawing.Size(136, 22);
            ID_1202.Text = "查看简报";
            // 
            // toolStripMenuItem15
            // 
            toolStripMenuItem15.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_1211, ID_1212 });
            toolStripMenuItem15.Name = "toolStripMenuItem15";
            toolStripMenuItem15.Size = new System.Drawing.Size(320, 22);
            toolStripMenuItem15.Text = "121圆形柱斜截面加固复核";
            toolStripMenuItem15.Visible = false;
            // 
            // ID_1211
            // 
            ID_1211.Name = "ID_1211";
            ID_1211.Size = new System.Drawing.Size(136, 22);
            ID_1211.Text = "输入及计算";
            // 
            // ID_1212
            // 
            ID_1212.Name = "ID_1212";
            ID_1212.Size = new System.Drawing.Size(136, 22);
            ID_1212.Text = "查看简报";
            // 
            // ID_2A
            // 
            ID_2A.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { 轴心受压柱设计求置换混凝土厚度ToolStripMenuItem, 轴心受压柱设计求置换混凝土强度等级ToolStripMenuItem, 轴心受压柱复核ToolStripMenuItem, ID_2042, 偏心受压柱复核ToolStripMenuItem, 受弯构件正截面设计求置换混凝土厚度ToolStripMenuItem, ID_207, toolStripSeparator1, toolStripMenuItem17 });
            ID_2A.Name = "ID_2A";
            ID_2A.Size = new System.Drawing.Size(87, 21);
            ID_2A.Text = "2置换混凝土";
            // 
            // 轴心受压柱设计求置换混凝土厚度ToolStripMenuItem
            // 
            轴心受压柱设计求置换混凝土厚度ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_2011, ID_2012 });
            轴心受压柱设计求置换混凝土厚度ToolStripMenuItem.Name = "轴心受压柱设计求置换混凝土厚度ToolStripMenuItem";
            轴心受压柱设计求置换混凝土厚度ToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            轴心受压柱设计求置换混凝土厚度ToolStripMenuItem.Text = "201受弯构件正截面粘钢板加固设计";
            // 
            // ID_2011
            // 
            ID_2011.Name = "ID_2011";
            ID_2011.Size = new System.Drawing.Size(136, 22);
            ID_2011.Text = "输入及计算";
            // 
            // ID_2012
            // 
            ID_2012.Name = "ID_2012";
            ID_2012.Size = new System.Drawing.Size(136, 22);
            ID_2012.Text = "查看简报";
            // 
            // 轴心受压柱设计求置换混凝土强度等级ToolStripMenuItem
            // 
            轴心受压柱设计求置换混凝土强度等级ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_2021, ID_2022 });
            轴心受压柱设计求置换混凝土强度等级ToolStripMenuItem.Name = "轴心受压柱设计求置换混凝土强度等级ToolStripMenuItem";
            轴心受压柱设计求置换混凝土强度等级ToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            轴心受压柱设计求置换混凝土强度等级ToolStripMenuItem.Text = "202受弯构件正截面粘钢板加固复核";
            // 
            // ID_2021
            // 
            ID_2021.Name = "ID_2021";
            ID_2021.Size = new System.Drawing.Size(136, 22);
            ID_2021.Text = "输入及计算";
            // 
            // ID_2022
            // 
            ID_2022.Name = "ID_2022";
            ID_2022.Size = new System.Drawing.Size(136, 22);
            ID_2022.Text = "查看简报";
            // 
            // 轴心受压柱复核ToolStripMenuItem
            // 
            轴心受压柱复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_2031, ID_2032 });
            轴心受压柱复核ToolStripMenuItem.Name = "轴心受压柱复核ToolStripMenuItem";
            轴心受压柱复核ToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            轴心受压柱复核ToolStripMenuItem.Text = "203简支梁端斜截面粘钢板加固复核";
            // 
            // ID_2031
            // 
            ID_2031.Name = "ID_2031";
            ID_2031.Size = new System.Drawing.Size(136, 22);
            ID_2031.Text = "输入及计算";
            // 
            // ID_2032
            // 
            ID_2032.Name = "ID_2032";
            ID_2032.Size = new System.Drawing.Size(136, 22);
            ID_2032.Text = "查看简报";
            // 
            // ID_2042
            // 
            ID_2042.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_2041, 查看简报ToolStripMenuItem2 });
            ID_2042.Name = "ID_2042";
            ID_2042.Size = new System.Drawing.Size(313, 22);
            ID_2042.Text = "204矩形偏心受压柱粘钢板加固复核";
            // 
            // ID_2041
            // 
            ID_2041.Name = "ID_2041";
            ID_2041.Size = new System.Drawing.Size(136, 22);
            ID_2041.Text = "输入及计算";
            // 
            // 查看简报ToolStripMenuItem2
            // 
            查看简报ToolStripMenuItem2.Name = "查看简报ToolStripMenuItem2";
            查看简报ToolStripMenuItem2.Size = new System.Drawing.Size(136, 22);
            查看简报ToolStripMenuItem2.Text = "查看简报";
            // 
            // 偏心受压柱复核ToolStripMenuItem
            // 
            偏心受压柱复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_2051, ID_2052 });
            偏心受压柱复核ToolStripMenuItem.Name = "偏心受压柱复核ToolStripMenuItem";
            偏心受压柱复核ToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            偏心受压柱复核ToolStripMenuItem.Text = "205轴心受拉构件粘贴钢板加固设计";
            // 
            // ID_2051
            // 
            ID_2051.Name = "ID_2051";
            ID_2051.Size = new System.Drawing.Size(136, 22);
            ID_2051.Text = "输入及计算";
            // 
            // ID_2052
            // 
            ID_2052.Name = "ID_2052";
            ID_2052.Size = new System.Drawing.Size(136, 22);
            ID_2052.Text = "查看简报";
            // 
            // 受弯构件正截面设计求置换混凝土厚度ToolStripMenuItem
            // 
            受弯构件正截面设计求置换混凝土厚度ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_2061, ID_2062 });
            受弯构件正截面设计求置换混凝土厚度ToolStripMenuItem.Name = "受弯构件正截面设计求置换混凝土厚度ToolStripMenuItem";
            受弯构件正截面设计求置换混凝土厚度ToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            受弯构件正截面设计求置换混凝土厚度ToolStripMenuItem.Text = "206轴心受拉构件粘贴钢板加固复核";
            // 
            // ID_2061
            // 
            ID_2061.Name = "ID_2061";
            ID_2061.Size = new System.Drawing.Size(136, 22);
            ID_2061.Text = "输入及计算";
            // 
            // ID_2062
            // 
            ID_2062.Name = "ID_2062";
            ID_2062.Size = new System.Drawing.Size(136, 22);
            ID_2062.Text = "查看简报";
            // 
            // ID_207
            // 
            ID_207.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_2071, ID_2072 });
            ID_207.Name = "ID_207";
            ID_207.Size = new System.Drawing.Size(313, 22);
            ID_207.Text = "207偏心受拉构件粘贴钢板加固复核";
            // 
            // ID_2071
            // 
            ID_2071.Name = "ID_2071";
            ID_2071.Size = new System.Drawing.Size(136, 22);
            ID_2071.Text = "输入及计算";
            // 
            // ID_2072
            // 
            ID_2072.Name = "ID_2072";
            ID_2072.Size = new System.Drawing.Size(136, 22);
            ID_2072.Text = "查看简报";
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(310, 6);
            // 
            // toolStripMenuItem17
            // 
            toolStripMenuItem17.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_2081, ID_2082 });
            toolStripMenuItem17.Name = "toolStripMenuItem17";
            toolStripMenuItem17.Size = new System.Drawing.Size(313, 22);
            toolStripMenuItem17.Text = "208预应力梁顶增高梁底粘钢板提高抗弯能力";
            // 
            // ID_2081
            // 
            ID_2081.Name = "ID_2081";
            ID_2081.Size = new System.Drawing.Size(136, 22);
            ID_2081.Text = "输入及计算";
            // 
            // ID_2082
            // 
            ID_2082.Name = "ID_2082";
            ID_2082.Size = new System.Drawing.Size(136, 22);
            ID_2082.Text = "查看简报";
            // 
            // ID_3A
            // 
            ID_3A.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_301, ID_302, ID_303, ID_304, ID_305, ID_306, ID_307, 轴心受拉构件粘贴纤维布加固设计ToolStripMenuItem, 轴心受拉构件粘贴纤维加固复核ToolStripMenuItem, 大偏心受拉构件正截面加固复核ToolStripMenuItem1, toolStripMenuItem19, 墩柱延性加固体积含箍率计算ToolStripMenuItem });
            ID_3A.Name = "ID_3A";
            ID_3A.Size = new System.Drawing.Size(87, 21);
            ID_3A.Text = "3体外预应力";
            // 
            // ID_301
            // 
            ID_301.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_3011, ID_3012 });
            ID_301.Name = "ID_301";
            ID_301.Size = new System.Drawing.Size(313, 22);
            ID_301.Text = "301粘纤维布受弯构件正截面加固设计";
            // 
            // ID_3011
            // 
            ID_3011.Name = "ID_3011";
            ID_3011.Size = new System.Drawing.Size(136, 22);
            ID_3011.Text = "输入及计算";
            // 
            // ID_3012
            // 
            ID_3012.Name = "ID_3012";
            ID_3012.Size = new System.Drawing.Size(136, 22);
            ID_3012.Text = "查看简报";
            // 
            // ID_302
            // 
            ID_302.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_3021, ID_3022 });
            ID_302.Name = "ID_302";
            ID_302.Size = new System.Drawing.Size(313, 22);
            ID_302.Text = "302粘纤维布受弯构件正截面加固复核";
            // 
            // ID_3021
            // 
            ID_3021.Name = "ID_3021";
            ID_3021.Size = new System.Drawing.Size(136, 22);
            ID_3021.Text = "输入及计算";
            // 
            // ID_3022
            // 
            ID_3022.Name = "ID_3022";
            ID_3022.Size = new System.Drawing.Size(136, 22);
            ID_3022.Text = "查看简报";
            // 
            // ID_303
            // 
            ID_303.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_3031, ID_3032 });
            ID_303.Name = "ID_303";
            ID_303.Size = new System.Drawing.Size(313, 22);
            ID_303.Text = "303粘纤维板受弯构件正截面加固设计";
            // 
            // ID_3031
            // 
            ID_3031.Name = "ID_3031";
            ID_3031.Size = new System.Drawing.Size(136, 22);
            ID_3031.Text = "输入及计算";
            // 
            // ID_3032
            // 
            ID_3032.Name = "ID_3032";
            ID_3032.Size = new System.Drawing.Size(136, 22);
            ID_3032.Text = "查看简报";
            // 
            // ID_304
            // 
            ID_304.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_3041, ID_3042 });
            ID_304.Name = "ID_304";
            ID_304.Size = new System.Drawing.Size(313, 22);
            ID_304.Text = "304粘纤维板受弯构件正截面加固复核";
            // 
            // ID_3041
            // 
            ID_3041.Name = "ID_3041";
            ID_3041.Size = new System.Drawing.Size(136, 22);
            ID_3041.Text = "输入及计算";
            // 
            // ID_3042
            // 
            ID_3042.Name = "ID_3042";
            ID_3042.Size = new System.Drawing.Size(136, 22);
            ID_3042.Text = "查看简报";
            // 
            // ID_305
            // 
            ID_305.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_3051, ID_3052 });
            ID_305.Name = "ID_305";
            ID_305.Size = new System.Drawing.Size(313, 22);
            ID_305.Text = "305双侧型钢预应力撑杆加固轴心受压柱复核";
            // 
            // ID_3051
            // 
            ID_3051.Name = "ID_3051";
            ID_3051.Size = new System.Drawing.Size(136, 22);
            ID_3051.Text = "输入及计算";
            // 
            // ID_3052
            // 
            ID_3052.Name = "ID_3052";
            ID_3052.Size = new System.Drawing.Size(136, 22);
            ID_3052.Text = "查看简报";
            // 
            // ID_306
            // 
            ID_306.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_3061, ID_3062 });
            ID_306.Name = "ID_306";
            ID_306.Size = new System.Drawing.Size(313, 22);
            ID_306.Text = "306轴心受压构件正截面加固复核";
            // 
            // ID_3061
            // 
            ID_3061.Name = "ID_3061";
            ID_3061.Size = new System.Drawing.Size(136, 22);
            ID_3061.Text = "输入及计算";
            // 
            // ID_3062
            // 
            ID_3062.Name = "ID_3062";
            ID_3062.Size = new System.Drawing.Size(136, 22);
            ID_3062.Text = "查看简报";
            // 
            // ID_307
            // 
            ID_307.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_3071, ID_3072 });
            ID_307.Name = "ID_307";
            ID_307.Size = new System.Drawing.Size(313, 22);
            ID_307.Text = "307大偏心受压构件正截面加固复核";
            // 
            // ID_3071
            // 
            ID_3071.Name = "ID_3071";
            ID_3071.Size = new System.Drawing.Size(136, 22);
            ID_3071.Text = "输入及计算";
            // 
            // ID_3072
            // 
            ID_3072.Name = "ID_3072";
            ID_3072.Size = new System.Drawing.Size(136, 22);
            ID_3072.Text = "查看简报";
            // 
            // 轴心受拉构件粘贴纤维布加固设计ToolStripMenuItem
            // 
            轴心受拉构件粘贴纤维布加固设计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_3081, ID_3082 });
            轴心受拉构件粘贴纤维布加固设计ToolStripMenuItem.Name = "轴心受拉构件粘贴纤维布加固设计ToolStripMenuItem";
            轴心受拉构件粘贴纤维布加固设计ToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            轴心受拉构件粘贴纤维布加固设计ToolStripMenuItem.Text = "308轴心受拉构件粘贴纤维布加固设计";
            // 
            // ID_3081
            // 
            ID_3081.Name = "ID_3081";
            ID_3081.Size = new System.Drawing.Size(136, 22);
            ID_3081.Text = "输入及计算";
            // 
            // ID_3082
            // 
            ID_3082.Name = "ID_3082";
            ID_3082.Size = new System.Drawing.Size(136, 22);
            ID_3082.Text = "查看简报";
            // 
            // 轴心受拉构件粘贴纤维加固复核ToolStripMenuItem
            // 
            轴心受拉构件粘贴纤维加固复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_3091, ID_3092 });
            轴心受拉构件粘贴纤维加固复核ToolStripMenuItem.Name = "轴心受拉构件粘贴纤维加固复核ToolStripMenuItem";
            轴心受拉构件粘贴纤维加固复核ToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            轴心受拉构件粘贴纤维加固复核ToolStripMenuItem.Text = "309轴心受拉构件粘贴纤维加固复核";
            // 
            // ID_3091
            // 
            ID_3091.Name = "ID_3091";
            ID_3091.Size = new System.Drawing.Size(136, 22);
            ID_3091.Text = "输入及计算";
            // 
            // ID_3092
            // 
            ID_3092.Name = "ID_3092";
            ID_3092.Size = new System.Drawing.Size(136, 22);
            ID_3092.Text = "查看简报";
            // 
            // 大偏心受拉构件正截面加固复核ToolStripMenuItem1
            // 
            大偏心受拉构件正截面加固复核ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_3101, ID_3102 });
            大偏心受拉构件正截面加固复核ToolStripMenuItem1.Name = "大偏心受拉构件正截面加固复核ToolStripMenuItem1";
            大偏心受拉构件正截面加固复核ToolStripMenuItem1.Size = new System.Drawing.Size(313, 22);
            大偏心受拉构件正截面加固复核ToolStripMenuItem1.Text = "310大偏心受拉构件正截面加固复核";
            // 
            // ID_3101
            // 
            ID_3101.Name = "ID_3101";
            ID_3101.Size = new System.Drawing.Size(136, 22);
            ID_3101.Text = "输入及计算";
            // 
            // ID_3102
            // 
            ID_3102.Name = "ID_3102";
            ID_3102.Size = new System.Drawing.Size(136, 22);
            ID_3102.Text = "查看简报";
            // 
            // toolStripMenuItem19
            // 
            toolStripMenuItem19.Name = "toolStripMenuItem19";
            toolStripMenuItem19.Size = new System.Drawing.Size(313, 22);
            toolStripMenuItem19.Text = "--------------------------";
            // 
            // 墩柱延性加固体积含箍率计算ToolStripMenuItem
            // 
            墩柱延性加固体积含箍率计算ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_3111, ID_3112 });
            墩柱延性加固体积含箍率计算ToolStripMenuItem.Name = "墩柱延性加固体积含箍率计算ToolStripMenuItem";
            墩柱延性加固体积含箍率计算ToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            墩柱延性加固体积含箍率计算ToolStripMenuItem.Text = "311墩柱延性加固(体积含箍率)计算";
            // 
            // ID_3111
            // 
            ID_3111.Name = "ID_3111";
            ID_3111.Size = new System.Drawing.Size(136, 22);
            ID_3111.Text = "输入及计算";
            // 
            // ID_3112
            // 
            ID_3112.Name = "ID_3112";
            ID_3112.Size = new System.Drawing.Size(136, 22);
            ID_3112.Text = "查看简报";
            // 
            // ID_4A
            // 
            ID_4A.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_401, ID_402, ID_403, 对称配筋对称加固偏心受压柱复核ToolStripMenuItem, 受弯构件正截面加固设计ToolStripMenuItem, 受弯构件正截面加固复核ToolStripMenuItem, 受弯构件斜截面加固设计ToolStripMenuItem, 受弯构件斜截面加固复核ToolStripMenuItem, 大偏压柱受拉边粘钢板加固设计ToolStripMenuItem, 大偏拉构件正截面加固设计ToolStripMenuItem, 框架柱斜截面粘扁钢加固设计ToolStripMenuItem, 框架柱斜截面粘扁钢加固复核ToolStripMenuItem, callaRel413粘角钢受弯梁复核ToolStripMenuItem, toolStripMenuItem2, toolStripMenuItem3, 锚固钢板侧面加固梁受剪承载力复核ToolStripMenuItem, toolStripMenuItem4, 圆孔板粘钢板正截面加固设计ToolStripMenuItem });
            ID_4A.Name = "ID_4A";
            ID_4A.Size = new System.Drawing.Size(111, 21);
            ID_4A.Text = "4包型钢或粘钢板";
            // 
            // ID_401
            // 
            ID_401.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_4011, ID_4012 });
            ID_401.Name = "ID_401";
            ID_401.Size = new System.Drawing.Size(316, 22);
            ID_401.Text = "401体外预应力梁受弯承载力,抗裂,压应力";
            // 
            // ID_4011
            // 
            ID_4011.Name = "ID_4011";
            ID_4011.Size = new System.Drawing.Size(136, 22);
            ID_4011.Text = "输入及计算";
            // 
            // ID_4012
            // 
            ID_4012.Name = "ID_4012";
            ID_4012.Size = new System.Drawing.Size(136, 22);
            ID_4012.Text = "查看简报";
            // 
            // ID_402
            // 
            ID_402.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_4021, ID_4022 });
            ID_402.Name = "ID_402";
            ID_402.Size = new System.Drawing.Size(316, 22);
            ID_402.Text = "402体外预应力加固梁的受剪承载力复核";
            // 
            // ID_4021
            // 
            ID_4021.Name = "ID_4021";
            ID_4021.Size = new System.Drawing.Size(136, 22);
            ID_4021.Text = "输入及计算";
            // 
            // ID_4022
            // 
            ID_4022.Name = "ID_4022";
            ID_4022.Size = new System.Drawing.Size(136, 22);
            ID_4022.Text = "查看简报";
            // 
            // ID_403
            // 
            ID_403.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_4031, ID_4032 });
            ID_403.Name = "ID_403";
            ID_403.Size = new System.Drawing.Size(316, 22);
            ID_403.Text = "403体外筋混凝土转向块承载力复核";
            // 
            // ID_4031
            // 
            ID_4031.Name = "ID_4031";
            ID_4031.Size = new System.Drawing.Size(136, 22);
            ID_4031.Text = "输入及计算";
            // 
            // ID_4032
            // 
            ID_4032.Name = "ID_4032";
            ID_4032.Size = new System.Drawing.Size(136, 22);
            ID_4032.Text = "查看简报";
            // 
            // 对称配筋对称加固偏心受压柱复核ToolStripMenuItem
            // 
            对称配筋对称加固偏心受压柱复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_4041, ID_4042 });
            对称配筋对称加固偏心受压柱复核ToolStripMenuItem.Name = "对称配筋对称加固偏心受压柱复核ToolStripMenuItem";
            对称配筋对称加固偏心受压柱复核ToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            对称配筋对称加固偏心受压柱复核ToolStripMenuItem.Text = "404体外预应力加固梁跨中裂缝宽度，压应力";
            // 
            // ID_4041
            // 
            ID_4041.Name = "ID_4041";
            ID_4041.Size = new System.Drawing.Size(136, 22);
            ID_4041.Text = "输入及计算";
            // 
            // ID_4042
            // 
            ID_4042.Name = "ID_4042";
            ID_4042.Size = new System.Drawing.Size(136, 22);
            ID_4042.Text = "查看简报";
            // 
            // 受弯构件正截面加固设计ToolStripMenuItem
            // 
            受弯构件正截面加固设计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_4051, ID_4052 });
            受弯构件正截面加固设计ToolStripMenuItem.Name = "受弯构件正截面加固设计ToolStripMenuItem";
            受弯构件正截面加固设计ToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            受弯构件正截面加固设计ToolStripMenuItem.Text = "405体外预应力加固梁斜截面受剪抗裂验算";
            // 
            // ID_4051
            // 
            ID_4051.Name = "ID_4051";
            ID_4051.Size = new System.Drawing.Size(136, 22);
            ID_4051.Text = "输入及计算";
            // 
            // ID_4052
            // 
            ID_4052.Name = "ID_4052";
            ID_4052.Size = new System.Drawing.Size(136, 22);
            ID_4052.Text = "查看简报";
            // 
            // 受弯构件正截面加固复核ToolStripMenuItem
            // 
            受弯构件正截面加固复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_4061, ID_4062 });
            受弯构件正截面加固复核ToolStripMenuItem.Name = "受弯构件正截面加固复核ToolStripMenuItem";
            受弯构件正截面加固复核ToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            受弯构件正截面加固复核ToolStripMenuItem.Text = "406体外PC加固梁斜截面主压、主拉应力验算";
            // 
            // ID_4061
            // 
            ID_4061.Name = "ID_4061";
            ID_4061.Size = new System.Drawing.Size(136, 22);
            ID_4061.Text = "输入及计算";
            // 
            // ID_4062
            // 
            ID_4062.Name = "ID_4062";
            ID_4062.Size = new System.Drawing.Size(136, 22);
            ID_4062.Text = "查看简报";
            // 
            // 受弯构件斜截面加固设计ToolStripMenuItem
            // 
            受弯构件斜截面加固设计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_4071, ID_4072 });
            受弯构件斜截面加固设计ToolStripMenuItem.Name = "受弯构件斜截面加固设计ToolStripMenuItem";
            受弯构件斜截面加固设计ToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            受弯构件斜截面加固设计ToolStripMenuItem.Text = "407受弯构件斜截面加固设计";
            受弯构件斜截面加固设计ToolStripMenuItem.Visible = false;
            // 
            // ID_4071
            // 
            ID_4071.Name = "ID_4071";
            ID_4071.Size = new System.Drawing.Size(136, 22);
            ID_4071.Text = "输入及计算";
            // 
            // ID_4072
            // 
            ID_4072.Name = "ID_4072";
            ID_4072.Size = new System.Drawing.Size(136, 22);
            ID_4072.Text = "查看简报";
            // 
            // 受弯构件斜截面加固复核ToolStripMenuItem
            // 
            受弯构件斜截面加固复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_4081, ID_4082 });
            受弯构件斜截面加固复核ToolStripMenuItem.Name = "受弯构件斜截面加固复核ToolStripMenuItem";
            受弯构件斜截面加固复核ToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            受弯构件斜截面加固复核ToolStripMenuItem.Text = "408受弯构件斜截面加固复核";
            受弯构件斜截面加固复核ToolStripMenuItem.Visible = false;
            // 
            // ID_4081
            // 
            ID_4081.Name = "ID_4081";
            ID_4081.Size = new System.Drawing.Size(136, 22);
            ID_4081.Text = "输入及计算";
            // 
            // ID_4082
            // 
            ID_4082.Name = "ID_4082";
            ID_4082.Size = new System.Drawing.Size(136, 22);
            ID_4082.Text = "查看简报";
            // 
            // 大偏压柱受拉边粘钢板加固设计ToolStripMenuItem
            // 
            大偏压柱受拉边粘钢板加固设计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_4091, ID_4092 });
            大偏压柱受拉边粘钢板加固设计ToolStripMenuItem.Name = "大偏压柱受拉边粘钢板加固设计ToolStripMenuItem";
            大偏压柱受拉边粘钢板加固设计ToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            大偏压柱受拉边粘钢板加固设计ToolStripMenuItem.Text = "409大偏压柱受拉边粘钢板加固设计";
            大偏压柱受拉边粘钢板加固设计ToolStripMenuItem.Visible = false;
            // 
            // ID_4091
            // 
            ID_4091.Name = "ID_4091";
            ID_4091.Size = new System.Drawing.Size(136, 22);
            ID_4091.Text = "输入及计算";
            // 
            // ID_4092
            // 
            ID_4092.Name = "ID_4092";
            ID_4092.Size = new System.Drawing.Size(136, 22);
            ID_4092.Text = "查看简报";
            // 
            // 大偏拉构件正截面加固设计ToolStripMenuItem
            // 
            大偏拉构件正截面加固设计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_4101, ID_4102 });
            大偏拉构件正截面加固设计ToolStripMenuItem.Name = "大偏拉构件正截面加固设计ToolStripMenuItem";
            大偏拉构件正截面加固设计ToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            大偏拉构件正截面加固设计ToolStripMenuItem.Text = "410大偏拉构件正截面加固设计";
            大偏拉构件正截面加固设计ToolStripMenuItem.Visible = false;
            // 
            // ID_4101
            // 
            ID_4101.Name = "ID_4101";
            ID_4101.Size = new System.Drawing.Size(136, 22);
            ID_4101.Text = "输入及计算";
            // 
            // ID_4102
            // 
            ID_4102.Name = "ID_4102";
            ID_4102.Size = new System.Drawing.Size(136, 22);
            ID_4102.Text = "查看简报";
            // 
            // 框架柱斜截面粘扁钢加固设计ToolStripMenuItem
            // 
            框架柱斜截面粘扁钢加固设计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_4111, ID_4112 });
            框架柱斜截面粘扁钢加固设计ToolStripMenuItem.Name = "框架柱斜截面粘扁钢加固设计ToolStripMenuItem";
            框架柱斜截面粘扁钢加固设计ToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            框架柱斜截面粘扁钢加固设计ToolStripMenuItem.Text = "411框架柱斜截面粘扁钢加固设计";
            框架柱斜截面粘扁钢加固设计ToolStripMenuItem.Visible = false;
            // 
            // ID_4111
            // 
            ID_4111.Name = "ID_4111";
            ID_4111.Size = new System.Drawing.Size(136, 22);
            ID_4111.Text = "输入及计算";
            // 
            // ID_4112
            // 
            ID_4112.Name = "ID_4112";
            ID_4112.Size = new System.Drawing.Size(136, 22);
            ID_4112.Text = "查看简报";
            // 
            // 框架柱斜截面粘扁钢加固复核ToolStripMenuItem
            // 
            框架柱斜截面粘扁钢加固复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_4121, ID_4122 });
            框架柱斜截面粘扁钢加固复核ToolStripMenuItem.Name = "框架柱斜截面粘扁钢加固复核ToolStripMenuItem";
            框架柱斜截面粘扁钢加固复核ToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            框架柱斜截面粘扁钢加固复核ToolStripMenuItem.Text = "412框架柱斜截面粘扁钢加固复核";
            框架柱斜截面粘扁钢加固复核ToolStripMenuItem.Visible = false;
            // 
            // ID_4121
            // 
            ID_4121.Name = "ID_4121";
            ID_4121.Size = new System.Drawing.Size(136, 22);
            ID_4121.Text = "输入及计算";
            // 
            // ID_4122
            // 
            ID_4122.Name = "ID_4122";
            ID_4122.Size = new System.Drawing.Size(136, 22);
            ID_4122.Text = "查看简报";
            // 
            // callaRel413粘角钢受弯梁复核ToolStripMenuItem
            // 
            callaRel413粘角钢受弯梁复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_4131, ID_4132 });
            callaRel413粘角钢受弯梁复核ToolStripMenuItem.Name = "callaRel413粘角钢受弯梁复核ToolStripMenuItem";
            callaRel413粘角钢受弯梁复核ToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            callaRel413粘角钢受弯梁复核ToolStripMenuItem.Text = "413下粘角钢梁正截面加固复核";
            callaRel413粘角钢受弯梁复核ToolStripMenuItem.Visible = false;
            // 
            // ID_4131
            // 
            ID_4131.Name = "ID_4131";
            ID_4131.Size = new System.Drawing.Size(136, 22);
            ID_4131.Text = "输入及计算";
            // 
            // ID_4132
            // 
            ID_4132.Name = "ID_4132";
            ID_4132.Size = new System.Drawing.Size(136, 22);
            ID_4132.Text = "查看简报";
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(316, 22);
            toolStripMenuItem2.Text = "----------------------------------";
            toolStripMenuItem2.Visible = false;
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_4141, ID_4142 });
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new System.Drawing.Size(316, 22);
            toolStripMenuItem3.Text = "414约束屈曲锚固钢板侧面加固梁受弯设计";
            toolStripMenuItem3.Visible = false;
            // 
            // ID_4141
            // 
            ID_4141.Name = "ID_4141";
            ID_4141.Size = new System.Drawing.Size(136, 22);
            ID_4141.Text = "输入及计算";
            // 
            // ID_4142
            // 
            ID_4142.Name = "ID_4142";
            ID_4142.Size = new System.Drawing.Size(136, 22);
            ID_4142.Text = "查看简报";
            // 
            // 锚固钢板侧面加固梁受剪承载力复核ToolStripMenuItem
            // 
            锚固钢板侧面加固梁受剪承载力复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_4151, ID_4152 });
            锚固钢板侧面加固梁受剪承载力复核ToolStripMenuItem.Name = "锚固钢板侧面加固梁受剪承载力复核ToolStripMenuItem";
            锚固钢板侧面加固梁受剪承载力复核ToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            锚固钢板侧面加固梁受剪承载力复核ToolStripMenuItem.Text = "415锚固钢板侧面加固梁受剪承载力复核";
            锚固钢板侧面加固梁受剪承载力复核ToolStripMenuItem.Visible = false;
            // 
            // ID_4151
            // 
            ID_4151.Name = "ID_4151";
            ID_4151.Size = new System.Drawing.Size(136, 22);
            ID_4151.Text = "输入及计算";
            // 
            // ID_4152
            // 
            ID_4152.Name = "ID_4152";
            ID_4152.Size = new System.Drawing.Size(136, 22);
            ID_4152.Text = "查看简报";
            // 
            // toolStripMenuItem4
            // 
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Size = new System.Drawing.Size(316, 22);
            toolStripMenuItem4.Text = "----------------------------------";
            toolStripMenuItem4.Visible = false;
            // 
            // 圆孔板粘钢板正截面加固设计ToolStripMenuItem
            // 
            圆孔板粘钢板正截面加固设计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_4161, ID_4162 });
            圆孔板粘钢板正截面加固设计ToolStripMenuItem.Name = "圆孔板粘钢板正截面加固设计ToolStripMenuItem";
            圆孔板粘钢板正截面加固设计ToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            圆孔板粘钢板正截面加固设计ToolStripMenuItem.Text = "416圆孔板粘钢板正截面加固设计";
            圆孔板粘钢板正截面加固设计ToolStripMenuItem.Visible = false;
            // 
            // ID_4161
            // 
            ID_4161.Name = "ID_4161";
            ID_4161.Size = new System.Drawing.Size(136, 22);
            ID_4161.Text = "输入及计算";
            // 
            // ID_4162
            // 
            ID_4162.Name = "ID_4162";
            ID_4162.Size = new System.Drawing.Size(136, 22);
            ID_4162.Text = "查看简报";
            // 
            // 粘纤维复合材ToolStripMenuItem
            // 
            粘纤维复合材ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { 粘纤维布梁正截面加固设计ToolStripMenuItem, 粘纤维布梁正截面加固复核ToolStripMenuItem, 粘纤维条形板梁正截面加固设计ToolStripMenuItem, 粘纤维条形板梁正截面加固复核ToolStripMenuItem, 受弯构件斜截面加固设计ToolStripMenuItem1, toolStripMenuItem7, 轴心受压构件正截面加固复核ToolStripMenuItem, 框架柱斜截面加固设计ToolStripMenuItem, 框架柱斜截面加固复核ToolStripMenuItem, 大偏心受压构件正截面加固设计, 大偏心受压构件正截面加固复核ToolStripMenuItem, 大偏心受拉构件正截面加固设计ToolStripMenuItem, 大偏心受拉构件正截面加固复核ToolStripMenuItem, 偏心受压圆柱粘贴纤维加固复核ToolStripMenuItem, toolStripMenuItem13, 粘贴纤维提高柱延性GB50367方法ToolStripMenuItem, 粘贴纤维提高柱延性GB50608方法ToolStripMenuItem, pFRP预应力碳纤维板梁受弯加固设计ToolStripMenuItem, pFRP预应力碳纤维板加固梁变形验算ToolStripMenuItem, toolStripMenuItem16, 粘纤维布圆孔板正截面加固设计ToolStripMenuItem, 粘纤维布减小柱轴压比ToolStripMenuItem });
            粘纤维复合材ToolStripMenuItem.Name = "粘纤维复合材ToolStripMenuItem";
            粘纤维复合材ToolStripMenuItem.Size = new System.Drawing.Size(99, 21);
            粘纤维复合材ToolStripMenuItem.Text = "5粘纤维复合材";
            // 
            // 粘纤维布梁正截面加固设计ToolStripMenuItem
            // 
            粘纤维布梁正截面加固设计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_5011, ID_5012 });
            粘纤维布梁正截面加固设计ToolStripMenuItem.Name = "粘纤维布梁正截面加固设计ToolStripMenuItem";
            粘纤维布梁正截面加固设计ToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            粘纤维布梁正截面加固设计ToolStripMenuItem.Text = "501外包钢管加大圆柱式桥墩延性";
            // 
            // ID_5011
            // 
            ID_5011.Name = "ID_5011";
            ID_5011.Size = new System.Drawing.Size(136, 22);
            ID_5011.Text = "输入及计算";
            // 
            // ID_5012
            // 
            ID_5012.Name = "ID_5012";
            ID_5012.Size = new System.Drawing.Size(136, 22);
            ID_5012.Text = "查看简报";
            // 
            // 粘纤维布梁正截面加固复核ToolStripMenuItem
            // 
            粘纤维布梁正截面加固复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_5021, ID_5022 });
            粘纤维布梁正截面加固复核ToolStripMenuItem.Name = "粘纤维布梁正截面加固复核ToolStripMenuItem";
            粘纤维布梁正截面加固复核ToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            粘纤维布梁正截面加固复核ToolStripMenuItem.Text = "502外包钢管法圆柱式桥墩抗剪设计";
            // 
            // ID_5021
            // 
            ID_5021.Name = "ID_5021";
            ID_5021.Size = new System.Drawing.Size(136, 22);
            ID_5021.Text = "输入及计算";
            // 
            // ID_5022
            // 
            ID_5022.Name = "ID_5022";
            ID_5022.Size = new System.Drawing.Size(136, 22);
            ID_5022.Text = "查看简报";
            // 
            // 粘纤维条形板梁正截面加固设计ToolStripMenuItem
            // 
            粘纤维条形板梁正截面加固设计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_5031, ID_5032 });
            粘纤维条形板梁正截面加固设计ToolStripMenuItem.Name = "粘纤维条形板梁正截面加固设计ToolStripMenuItem";
            粘纤维条形板梁正截面加固设计ToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            粘纤维条形板梁正截面加固设计ToolStripMenuItem.Text = "503外包钢管法圆柱式桥墩抗剪复核";
            // 
            // ID_5031
            // 
            ID_5031.Name = "ID_5031";
            ID_5031.Size = new System.Drawing.Size(136, 22);
            ID_5031.Text = "输入及计算";
            // 
            // ID_5032
            // 
            ID_5032.Name = "ID_5032";
            ID_5032.Size = new System.Drawing.Size(136, 22);
            ID_5032.Text = "查看简报";
            // 
            // 粘纤维条形板梁正截面加固复核ToolStripMenuItem
            // 
            粘纤维条形板梁正截面加固复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_5041, ID_5042 });
            粘纤维条形板梁正截面加固复核ToolStripMenuItem.Name = "粘纤维条形板梁正截面加固复核ToolStripMenuItem";
            粘纤维条形板梁正截面加固复核ToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            粘纤维条形板梁正截面加固复核ToolStripMenuItem.Text = "504粘贴纤维加大圆柱式桥墩延性";
            // 
            // ID_5041
            // 
            ID_5041.Name = "ID_5041";
            ID_5041.Size = new System.Drawing.Size(136, 22);
            ID_5041.Text = "输入及计算";
            // 
            // ID_5042
            // 
            ID_5042.Name = "ID_5042";
            ID_5042.Size = new System.Drawing.Size(136, 22);
            ID_5042.Text = "查看简报";
            // 
            // 受弯构件斜截面加固设计ToolStripMenuItem1
            // 
            受弯构件斜截面加固设计ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_5051, ID_5052 });
            受弯构件斜截面加固设计ToolStripMenuItem1.Name = "受弯构件斜截面加固设计ToolStripMenuItem1";
            受弯构件斜截面加固设计ToolStripMenuItem1.Size = new System.Drawing.Size(305, 22);
            受弯构件斜截面加固设计ToolStripMenuItem1.Text = "505粘贴纤维法圆柱式桥墩抗剪设计";
            // 
            // ID_5051
            // 
            ID_5051.Name = "ID_5051";
            ID_5051.Size = new System.Drawing.Size(136, 22);
            ID_5051.Text = "输入及计算";
            // 
            // ID_5052
            // 
            ID_5052.Name = "ID_5052";
            ID_5052.Size = new System.Drawing.Size(136, 22);
            ID_5052.Text = "查看简报";
            // 
            // toolStripMenuItem7
            // 
            toolStripMenuItem7.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_5061, ID_5062 });
            toolStripMenuItem7.Name = "toolStripMenuItem7";
            toolStripMenuItem7.Size = new System.Drawing.Size(305, 22);
            toolStripMenuItem7.Text = "506粘贴纤维法圆柱式桥墩抗剪复核";
            // 
            // ID_5061
            // 
            ID_5061.Name = "ID_5061";
            ID_5061.Size = new System.Drawing.Size(136, 22);
            ID_5061.Text = "输入及计算";
            // 
            // ID_5062
            // 
            ID_5062.Name = "ID_5062";
            ID_5062.Size = new System.Drawing.Size(136, 22);
            ID_5062.Text = "查看简报";
            // 
            // 轴心受压构件正截面加固复核ToolStripMenuItem
            // 
            轴心受压构件正截面加固复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_5071, ID_5072 });
            轴心受压构件正截面加固复核ToolStripMenuItem.Name = "轴心受压构件正截面加固复核ToolStripMenuItem";
            轴心受压构件正截面加固复核ToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            轴心受压构件正截面加固复核ToolStripMenuItem.Text = "507轴心受压构件正截面加固复核";
            轴心受压构件正截面加固复核ToolStripMenuItem.Visible = false;
            // 
            // ID_5071
            // 
            ID_5071.Name = "ID_5071";
            ID_5071.Size = new System.Drawing.Size(136, 22);
            ID_5071.Text = "输入及计算";
            // 
            // ID_5072
            // 
            ID_5072.Name = "ID_5072";
            ID_5072.Size = new System.Drawing.Size(136, 22);
            ID_5072.Text = "查看简报";
            // 
            // 框架柱斜截面加固设计ToolStripMenuItem
            // 
            框架柱斜截面加固设计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_5081, ID_5082 });
            框架柱斜截面加固设计ToolStripMenuItem.Name = "框架柱斜截面加固设计ToolStripMenuItem";
            框架柱斜截面加固设计ToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            框架柱斜截面加固设计ToolStripMenuItem.Text = "508框架柱斜截面加固设计";
            框架柱斜截面加固设计ToolStripMenuItem.Visible = false;
            // 
            // ID_5081
            // 
            ID_5081.Name = "ID_5081";
            ID_5081.Size = new System.Drawing.Size(136, 22);
            ID_5081.Text = "输入及计算";
            // 
            // ID_5082
            // 
            ID_5082.Name = "ID_5082";
            ID_5082.Size = new System.Drawing.Size(136, 22);
            ID_5082.Text = "查看简报";
            // 
            // 框架柱斜截面加固复核ToolStripMenuItem
            // 
            框架柱斜截面加固复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_5091, ID_5092 });
            框架柱斜截面加固复核ToolStripMenuItem.Name = "框架柱斜截面加固复核ToolStripMenuItem";
            框架柱斜截面加固复核ToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            框架柱斜截面加固复核ToolStripMenuItem.Text = "509框架柱斜截面加固复核";
            框架柱斜截面加固复核ToolStripMenuItem.Visible = false;
            // 
            // ID_5091
            // 
            ID_5091.Name = "ID_5091";
            ID_5091.Size = new System.Drawing.Size(136, 22);
            ID_5091.Text = "输入及计算";
            // 
            // ID_5092
            // 
            ID_5092.Name = "ID_5092";
            ID_5092.Size = new System.Drawing.Size(136, 22);
            ID_5092.Text = "查看简报";
            // 
            // 大偏心受压构件正截面加固设计
            // 
            大偏心受压构件正截面加固设计.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_5101, ID_5102 });
            大偏心受压构件正截面加固设计.Name = "大偏心受压构件正截面加固设计";
            大偏心受压构件正截面加固设计.Size = new System.Drawing.Size(305, 22);
            大偏心受压构件正截面加固设计.Text = "510大偏心受压构件正截面加固设计";
            大偏心受压构件正截面加固设计.Visible = false;
            // 
            // ID_5101
            // 
            ID_5101.Name = "ID_5101";
            ID_5101.Size = new System.Drawing.Size(136, 22);
            ID_5101.Text = "输入及计算";
            // 
            // ID_5102
            // 
            ID_5102.Name = "ID_5102";
            ID_5102.Size = new System.Drawing.Size(136, 22);
            ID_5102.Text = "查看简报";
            // 
            // 大偏心受压构件正截面加固复核ToolStripMenuItem
            // 
            大偏心受压构件正截面加固复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_5111, ID_5112 });
            大偏心受压构件正截面加固复核ToolStripMenuItem.Name = "大偏心受压构件正截面加固复核ToolStripMenuItem";
            大偏心受压构件正截面加固复核ToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            大偏心受压构件正截面加固复核ToolStripMenuItem.Text = "511大偏心受压构件正截面加固复核";
            大偏心受压构件正截面加固复核ToolStripMenuItem.Visible = false;
            // 
            // ID_5111
            // 
            ID_5111.Name = "ID_5111";
            ID_5111.Size = new System.Drawing.Size(136, 22);
            ID_5111.Text = "输入及计算";
            // 
            // ID_5112
            // 
            ID_5112.Name = "ID_5112";
            ID_5112.Size = new System.Drawing.Size(136, 22);
            ID_5112.Text = "查看简报";
            // 
            // 大偏心受拉构件正截面加固设计ToolStripMenuItem
            // 
            大偏心受拉构件正截面加固设计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_5121, ID_5122 });
            大偏心受拉构件正截面加固设计ToolStripMenuItem.Name = "大偏心受拉构件正截面加固设计ToolStripMenuItem";
            大偏心受拉构件正截面加固设计ToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            大偏心受拉构件正截面加固设计ToolStripMenuItem.Text = "512大偏心受拉构件正截面加固设计";
            大偏心受拉构件正截面加固设计ToolStripMenuItem.Visible = false;
            // 
            // ID_5121
            // 
            ID_5121.Name = "ID_5121";
            ID_5121.Size = new System.Drawing.Size(136, 22);
            ID_5121.Text = "输入及计算";
            // 
            // ID_5122
            // 
            ID_5122.Name = "ID_5122";
            ID_5122.Size = new System.Drawing.Size(136, 22);
            ID_5122.Text = "查看简报";
            // 
            // 大偏心受拉构件正截面加固复核ToolStripMenuItem
            // 
            大偏心受拉构件正截面加固复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_5131, ID_5132 });
            大偏心受拉构件正截面加固复核ToolStripMenuItem.Name = "大偏心受拉构件正截面加固复核ToolStripMenuItem";
            大偏心受拉构件正截面加固复核ToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            大偏心受拉构件正截面加固复核ToolStripMenuItem.Text = "513大偏心受拉构件正截面加固复核";
            大偏心受拉构件正截面加固复核ToolStripMenuItem.Visible = false;
            // 
            // ID_5131
            // 
            ID_5131.Name = "ID_5131";
            ID_5131.Size = new System.Drawing.Size(136, 22);
            ID_5131.Text = "输入及计算";
            // 
            // ID_5132
            // 
            ID_5132.Name = "ID_5132";
            ID_5132.Size = new System.Drawing.Size(136, 22);
            ID_5132.Text = "查看简报";
            // 
            // 偏心受压圆柱粘贴纤维加固复核ToolStripMenuItem
            // 
            偏心受压圆柱粘贴纤维加固复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_5141, ID_5142 });
            偏心受压圆柱粘贴纤维加固复核ToolStripMenuItem.Name = "偏心受压圆柱粘贴纤维加固复核ToolStripMenuItem";
            偏心受压圆柱粘贴纤维加固复核ToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            偏心受压圆柱粘贴纤维加固复核ToolStripMenuItem.Text = "514小偏心受压圆柱粘贴纤维加固复核";
            偏心受压圆柱粘贴纤维加固复核ToolStripMenuItem.Visible = false;
            // 
            // ID_5141
            // 
            ID_5141.Name = "ID_5141";
            ID_5141.Size = new System.Drawing.Size(136, 22);
            ID_5141.Text = "输入及计算";
            // 
            // ID_5142
            // 
            ID_5142.Name = "ID_5142";
            ID_5142.Size = new System.Drawing.Size(136, 22);
            ID_5142.Text = "查看简报";
            // 
            // toolStripMenuItem13
            // 
            toolStripMenuItem13.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_5151, ID_5152 });
            toolStripMenuItem13.Name = "toolStripMenuItem13";
            toolStripMenuItem13.Size = new System.Drawing.Size(305, 22);
            toolStripMenuItem13.Text = "515小偏心受压矩形柱粘贴纤维加固复核";
            toolStripMenuItem13.Visible = false;
            // 
            // ID_5151
            // 
            ID_5151.Name = "ID_5151";
            ID_5151.Size = new System.Drawing.Size(136, 22);
            ID_5151.Text = "输入及计算";
            // 
            // ID_5152
            // 
            ID_5152.Name = "ID_5152";
            ID_5152.Size = new System.Drawing.Size(136, 22);
            ID_5152.Text = "查看简报";
            // 
            // 粘贴纤维提高柱延性GB50367方法ToolStripMenuItem
            // 
            粘贴纤维提高柱延性GB50367方法ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_5161, ID_5162 });
            粘贴纤维提高柱延性GB50367方法ToolStripMenuItem.Name = "粘贴纤维提高柱延性GB50367方法ToolStripMenuItem";
            粘贴纤维提高柱延性GB50367方法ToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            粘贴纤维提高柱延性GB50367方法ToolStripMenuItem.Text = "516粘贴纤维提高柱延性（GB50367方法）";
            粘贴纤维提高柱延性GB50367方法ToolStripMenuItem.Visible = false;
            // 
            // ID_5161
            // 
            ID_5161.Name = "ID_5161";
            ID_5161.Size = new System.Drawing.Size(136, 22);
            ID_5161.Text = "输入及计算";
            // 
            // ID_5162
            // 
            ID_5162.Name = "ID_5162";
            ID_5162.Size = new System.Drawing.Size(136, 22);
            ID_5162.Text = "查看简报";
            // 
            // 粘贴纤维提高柱延性GB50608方法ToolStripMenuItem
            // 
            粘贴纤维提高柱延性GB50608方法ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_5171, ID_5172 });
            粘贴纤维提高柱延性GB50608方法ToolStripMenuItem.Name = "粘贴纤维提高柱延性GB50608方法ToolStripMenuItem";
            粘贴纤维提高柱延性GB50608方法ToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            粘贴纤维提高柱延性GB50608方法ToolStripMenuItem.Text = "517粘贴纤维提高柱延性（GB50608方法）";
            粘贴纤维提高柱延性GB50608方法ToolStripMenuItem.Visible = false;
            // 
            // ID_5171
            // 
            ID_5171.Name = "ID_5171";
            ID_5171.Size = new System.Drawing.Size(136, 22);
            ID_5171.Text = "输入及计算";
            // 
            // ID_5172
            // 
            ID_5172.Name = "ID_5172";
            ID_5172.Size = new System.Drawing.Size(136, 22);
            ID_5172.Text = "查看简报";
            // 
            // pFRP预应力碳纤维板梁受弯加固设计ToolStripMenuItem
            // 
            pFRP预应力碳纤维板梁受弯加固设计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_5181, ID_5182 });
            pFRP预应力碳纤维板梁受弯加固设计ToolStripMenuItem.Name = "pFRP预应力碳纤维板梁受弯加固设计ToolStripMenuItem";
            pFRP预应力碳纤维板梁受弯加固设计ToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            pFRP预应力碳纤维板梁受弯加固设计ToolStripMenuItem.Text = "518P-FRP预应力碳纤维板梁受弯加固设计";
            pFRP预应力碳纤维板梁受弯加固设计ToolStripMenuItem.Visible = false;
            // 
            // ID_5181
            // 
            ID_5181.Name = "ID_5181";
            ID_5181.Size = new System.Drawing.Size(136, 22);
            ID_5181.Text = "输入及计算";
            // 
            // ID_5182
            // 
            ID_5182.Name = "ID_5182";
            ID_5182.Size = new System.Drawing.Size(136, 22);
            ID_5182.Text = "查看简报";
            // 
            // pFRP预应力碳纤维板加固梁变形验算ToolStripMenuItem
            // 
            pFRP预应力碳纤维板加固梁变形验算ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_5191, ID_5192 });
            pFRP预应力碳纤维板加固梁变形验算ToolStripMenuItem.Name = "pFRP预应力碳纤维板加固梁变形验算ToolStripMenuItem";
            pFRP预应力碳纤维板加固梁变形验算ToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            pFRP预应力碳纤维板加固梁变形验算ToolStripMenuItem.Text = "519P-FRP预应力碳纤维板加固梁变形验算";
            pFRP预应力碳纤维板加固梁变形验算ToolStripMenuItem.Visible = false;
            // 
            // ID_5191
            // 
            ID_5191.Name = "ID_5191";
            ID_5191.Size = new System.Drawing.Size(136, 22);
            ID_5191.Text = "输入及计算";
            // 
            // ID_5192
            // 
            ID_5192.Name = "ID_5192";
            ID_5192.Size = new System.Drawing.Size(136, 22);
            ID_5192.Text = "查看简报";
            // 
            // toolStripMenuItem16
            // 
            toolStripMenuItem16.Name = "toolStripMenuItem16";
            toolStripMenuItem16.Size = new System.Drawing.Size(305, 22);
            toolStripMenuItem16.Text = "--------------------------";
            toolStripMenuItem16.Visible = false;
            // 
            // 粘纤维布圆孔板正截面加固设计ToolStripMenuItem
            // 
            粘纤维布圆孔板正截面加固设计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_5201, ID_5202 });
            粘纤维布圆孔板正截面加固设计ToolStripMenuItem.Name = "粘纤维布圆孔板正截面加固设计ToolStripMenuItem";
            粘纤维布圆孔板正截面加固设计ToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            粘纤维布圆孔板正截面加固设计ToolStripMenuItem.Text = "520粘纤维布圆孔板正截面加固设计";
            粘纤维布圆孔板正截面加固设计ToolStripMenuItem.Visible = false;
            // 
            // ID_5201
            // 
            ID_5201.Name = "ID_5201";
            ID_5201.Size = new System.Drawing.Size(136, 22);
            ID_5201.Text = "输入及计算";
            // 
            // ID_5202
            // 
            ID_5202.Name = "ID_5202";
            ID_5202.Size = new System.Drawing.Size(136, 22);
            ID_5202.Text = "查看简报";
            // 
            // 粘纤维布减小柱轴压比ToolStripMenuItem
            // 
            粘纤维布减小柱轴压比ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_5211, ID_5212 });
            粘纤维布减小柱轴压比ToolStripMenuItem.Name = "粘纤维布减小柱轴压比ToolStripMenuItem";
            粘纤维布减小柱轴压比ToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            粘纤维布减小柱轴压比ToolStripMenuItem.Text = "521粘纤维布减小柱轴压比";
            粘纤维布减小柱轴压比ToolStripMenuItem.Visible = false;
            // 
            // ID_5211
            // 
            ID_5211.Name = "ID_5211";
            ID_5211.Size = new System.Drawing.Size(136, 22);
            ID_5211.Text = "输入及计算";
            // 
            // ID_5212
            // 
            ID_5212.Name = "ID_5212";
            ID_5212.Size = new System.Drawing.Size(136, 22);
            ID_5212.Text = "查看简报";
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem9, pSCM受弯构件正截面加固复核ToolStripMenuItem, pSCM受弯构件斜截面加固设计ToolStripMenuItem, toolStripMenuItem18, toolStripMenuItem21, toolStripMenuItem22, toolStripMenuItem25, toolStripMenuItem28, toolStripMenuItem29 });
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(171, 21);
            toolStripMenuItem1.Text = "6预张紧钢丝绳网片砂浆面层";
            // 
            // toolStripMenuItem9
            // 
            toolStripMenuItem9.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_6011, ID_6012 });
            toolStripMenuItem9.Name = "toolStripMenuItem9";
            toolStripMenuItem9.Size = new System.Drawing.Size(217, 22);
            toolStripMenuItem9.Text = "601锚栓受拉";
            // 
            // ID_6011
            // 
            ID_6011.Name = "ID_6011";
            ID_6011.Size = new System.Drawing.Size(136, 22);
            ID_6011.Text = "输入及计算";
            // 
            // ID_6012
            // 
            ID_6012.Name = "ID_6012";
            ID_6012.Size = new System.Drawing.Size(136, 22);
            ID_6012.Text = "查看简报";
            // 
            // pSCM受弯构件正截面加固复核ToolStripMenuItem
            // 
            pSCM受弯构件正截面加固复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_6021, ID_6022 });
            pSCM受弯构件正截面加固复核ToolStripMenuItem.Name = "pSCM受弯构件正截面加固复核ToolStripMenuItem";
            pSCM受弯构件正截面加固复核ToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            pSCM受弯构件正截面加固复核ToolStripMenuItem.Text = "602无杠杆臂锚栓受剪";
            // 
            // ID_6021
            // 
            ID_6021.Name = "ID_6021";
            ID_6021.Size = new System.Drawing.Size(136, 22);
            ID_6021.Text = "输入及计算";
            // 
            // ID_6022
            // 
            ID_6022.Name = "ID_6022";
            ID_6022.Size = new System.Drawing.Size(136, 22);
            ID_6022.Text = "查看简报";
            // 
            // pSCM受弯构件斜截面加固设计ToolStripMenuItem
            // 
            pSCM受弯构件斜截面加固设计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_6031, ID_6032 });
            pSCM受弯构件斜截面加固设计ToolStripMenuItem.Name = "pSCM受弯构件斜截面加固设计ToolStripMenuItem";
            pSCM受弯构件斜截面加固设计ToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            pSCM受弯构件斜截面加固设计ToolStripMenuItem.Text = "603有杠杆臂锚栓受剪";
            // 
            // ID_6031
            // 
            ID_6031.Name = "ID_6031";
            ID_6031.Size = new System.Drawing.Size(136, 22);
            ID_6031.Text = "输入及计算";
            // 
            // ID_6032
            // 
            ID_6032.Name = "ID_6032";
            ID_6032.Size = new System.Drawing.Size(136, 22);
            ID_6032.Text = "查看简报";
            // 
            // toolStripMenuItem18
            // 
            toolStripMenuItem18.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_6041, ID_6042 });
            toolStripMenuItem18.Name = "toolStripMenuItem18";
            toolStripMenuItem18.Size = new System.Drawing.Size(217, 22);
            toolStripMenuItem18.Text = "604锚栓受拉剪承载力复核";
            // 
            // ID_6041
            // 
            ID_6041.Name = "ID_6041";
            ID_6041.Size = new System.Drawing.Size(136, 22);
            ID_6041.Text = "输入及计算";
            // 
            // ID_6042
            // 
            ID_6042.Name = "ID_6042";
            ID_6042.Size = new System.Drawing.Size(136, 22);
            ID_6042.Text = "查看简报";
            // 
            // toolStripMenuItem21
            // 
            toolStripMenuItem21.Name = "toolStripMenuItem21";
            toolStripMenuItem21.Size = new System.Drawing.Size(217, 22);
            toolStripMenuItem21.Text = "--------------------------";
            // 
            // toolStripMenuItem22
            // 
            toolStripMenuItem22.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_6051, ID_6052 });
            toolStripMenuItem22.Name = "toolStripMenuItem22";
            toolStripMenuItem22.Size = new System.Drawing.Size(217, 22);
            toolStripMenuItem22.Text = "605锚栓拉力作用值计算";
            // 
            // ID_6051
            // 
            ID_6051.Name = "ID_6051";
            ID_6051.Size = new System.Drawing.Size(136, 22);
            ID_6051.Text = "输入及计算";
            // 
            // ID_6052
            // 
            ID_6052.Name = "ID_6052";
            ID_6052.Size = new System.Drawing.Size(136, 22);
            ID_6052.Text = "查看简报";
            // 
            // toolStripMenuItem25
            // 
            toolStripMenuItem25.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_6061, ID_6062 });
            toolStripMenuItem25.Name = "toolStripMenuItem25";
            toolStripMenuItem25.Size = new System.Drawing.Size(217, 22);
            toolStripMenuItem25.Text = "606锚栓剪力作用值计算";
            // 
            // ID_6061
            // 
            ID_6061.Name = "ID_6061";
            ID_6061.Size = new System.Drawing.Size(136, 22);
            ID_6061.Text = "输入及计算";
            // 
            // ID_6062
            // 
            ID_6062.Name = "ID_6062";
            ID_6062.Size = new System.Drawing.Size(136, 22);
            ID_6062.Text = "查看简报";
            // 
            // toolStripMenuItem28
            // 
            toolStripMenuItem28.Name = "toolStripMenuItem28";
            toolStripMenuItem28.Size = new System.Drawing.Size(217, 22);
            toolStripMenuItem28.Text = "--------------------------";
            // 
            // toolStripMenuItem29
            // 
            toolStripMenuItem29.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_6071, ID_6072 });
            toolStripMenuItem29.Name = "toolStripMenuItem29";
            toolStripMenuItem29.Size = new System.Drawing.Size(217, 22);
            toolStripMenuItem29.Text = "607植筋";
            // 
            // ID_6071
            // 
            ID_6071.Name = "ID_6071";
            ID_6071.Size = new System.Drawing.Size(136, 22);
            ID_6071.Text = "输入及计算";
            // 
            // ID_6072
            // 
            ID_6072.Name = "ID_6072";
            ID_6072.Size = new System.Drawing.Size(136, 22);
            ID_6072.Text = "查看简报";
            // 
            // 绕丝法ToolStripMenuItem
            // 
            绕丝法ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { 绕丝法提高柱延性系数计算ToolStripMenuItem });
            绕丝法ToolStripMenuItem.Name = "绕丝法ToolStripMenuItem";
            绕丝法ToolStripMenuItem.Size = new System.Drawing.Size(63, 21);
            绕丝法ToolStripMenuItem.Text = "7绕丝法";
            绕丝法ToolStripMenuItem.Visible = false;
            // 
            // 绕丝法提高柱延性系数计算ToolStripMenuItem
            // 
            绕丝法提高柱延性系数计算ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_7011, ID_7012 });
            绕丝法提高柱延性系数计算ToolStripMenuItem.Name = "绕丝法提高柱延性系数计算ToolStripMenuItem";
            绕丝法提高柱延性系数计算ToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            绕丝法提高柱延性系数计算ToolStripMenuItem.Text = "701绕丝法提高柱延性系数计算";
            // 
            // ID_7011
            // 
            ID_7011.Name = "ID_7011";
            ID_7011.Size = new System.Drawing.Size(136, 22);
            ID_7011.Text = "输入及计算";
            // 
            // ID_7012
            // 
            ID_7012.Name = "ID_7012";
            ID_7012.Size = new System.Drawing.Size(136, 22);
            ID_7012.Text = "查看简报";
            // 
            // toolStripMenuItem8
            // 
            toolStripMenuItem8.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { hPFL梁正截面加固复核ToolStripMenuItem, hPFL梁正截面加固复核ToolStripMenuItem1, hPFL轴压构件加固复核ToolStripMenuItem, hPFL轴压矩形柱加固成圆柱复核ToolStripMenuItem, hPFL偏压构件加固设计ToolStripMenuItem, hPFL偏压构件加固复核已知e0求NToolStripMenuItem, hPFL柱受剪压加固复核ToolStripMenuItem, hPFL加固梁的裂缝宽度计算ToolStripMenuItem, hPFL加固梁的挠度计算ToolStripMenuItem });
            toolStripMenuItem8.Name = "toolStripMenuItem8";
            toolStripMenuItem8.Size = new System.Drawing.Size(111, 21);
            toolStripMenuItem8.Text = "8复合砂浆钢筋网";
            toolStripMenuItem8.Visible = false;
            // 
            // hPFL梁正截面加固复核ToolStripMenuItem
            // 
            hPFL梁正截面加固复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_8011, ID_8012 });
            hPFL梁正截面加固复核ToolStripMenuItem.Name = "hPFL梁正截面加固复核ToolStripMenuItem";
            hPFL梁正截面加固复核ToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            hPFL梁正截面加固复核ToolStripMenuItem.Text = "801HPFL梁正截面加固复核";
            // 
            // ID_8011
            // 
            ID_8011.Name = "ID_8011";
            ID_8011.Size = new System.Drawing.Size(136, 22);
            ID_8011.Text = "输入及计算";
            // 
            // ID_8012
            // 
            ID_8012.Name = "ID_8012";
            ID_8012.Size = new System.Drawing.Size(136, 22);
            ID_8012.Text = "查看简报";
            // 
            // hPFL梁正截面加固复核ToolStripMenuItem1
            // 
            hPFL梁正截面加固复核ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_8021, ID_8022 });
            hPFL梁正截面加固复核ToolStripMenuItem1.Name = "hPFL梁正截面加固复核ToolStripMenuItem1";
            hPFL梁正截面加固复核ToolStripMenuItem1.Size = new System.Drawing.Size(305, 22);
            hPFL梁正截面加固复核ToolStripMenuItem1.Text = "802HPFL梁斜截面加固复核";
            // 
            // ID_8021
            // 
            ID_8021.Name = "ID_8021";
            ID_8021.Size = new System.Drawing.Size(136, 22);
            ID_8021.Text = "输入及计算";
            // 
            // ID_8022
            // 
            ID_8022.Name = "ID_8022";
            ID_8022.Size = new System.Drawing.Size(136, 22);
            ID_8022.Text = "查看简报";
            // 
            // hPFL轴压构件加固复核ToolStripMenuItem
            // 
            hPFL轴压构件加固复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_8031, ID_8032 });
            hPFL轴压构件加固复核ToolStripMenuItem.Name = "hPFL轴压构件加固复核ToolStripMenuItem";
            hPFL轴压构件加固复核ToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            hPFL轴压构件加固复核ToolStripMenuItem.Text = "803HPFL轴压构件加固复核";
            // 
            // ID_8031
            // 
            ID_8031.Name = "ID_8031";
            ID_8031.Size = new System.Drawing.Size(136, 22);
            ID_8031.Text = "输入及计算";
            // 
            // ID_8032
            // 
            ID_8032.Name = "ID_8032";
            ID_8032.Size = new System.Drawing.Size(136, 22);
            ID_8032.Text = "查看简报";
            // 
            // hPFL轴压矩形柱加固成圆柱复核ToolStripMenuItem
            // 
            hPFL轴压矩形柱加固成圆柱复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_8041, ID_8042 });
            hPFL轴压矩形柱加固成圆柱复核ToolStripMenuItem.Name = "hPFL轴压矩形柱加固成圆柱复核ToolStripMenuItem";
            hPFL轴压矩形柱加固成圆柱复核ToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            hPFL轴压矩形柱加固成圆柱复核ToolStripMenuItem.Text = "804HPFL轴压矩形柱加固成圆柱复核";
            // 
            // ID_8041
            // 
            ID_8041.Name = "ID_8041";
            ID_8041.Size = new System.Drawing.Size(136, 22);
            ID_8041.Text = "输入及计算";
            // 
            // ID_8042
            // 
            ID_8042.Name = "ID_8042";
            ID_8042.Size = new System.Drawing.Size(136, 22);
            ID_8042.Text = "查看简报";
            // 
            // hPFL偏压构件加固设计ToolStripMenuItem
            // 
            hPFL偏压构件加固设计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_8051, ID_8052 });
            hPFL偏压构件加固设计ToolStripMenuItem.Name = "hPFL偏压构件加固设计ToolStripMenuItem";
            hPFL偏压构件加固设计ToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            hPFL偏压构件加固设计ToolStripMenuItem.Text = "805HPFL偏压构件加固设计";
            // 
            // ID_8051
            // 
            ID_8051.Name = "ID_8051";
            ID_8051.Size = new System.Drawing.Size(136, 22);
            ID_8051.Text = "输入及计算";
            // 
            // ID_8052
            // 
            ID_8052.Name = "ID_8052";
            ID_8052.Size = new System.Drawing.Size(136, 22);
            ID_8052.Text = "查看简报";
            // 
            // hPFL偏压构件加固复核已知e0求NToolStripMenuItem
            // 
            hPFL偏压构件加固复核已知e0求NToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_8061, ID_8062 });
            hPFL偏压构件加固复核已知e0求NToolStripMenuItem.Name = "hPFL偏压构件加固复核已知e0求NToolStripMenuItem";
            hPFL偏压构件加固复核已知e0求NToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            hPFL偏压构件加固复核已知e0求NToolStripMenuItem.Text = "806HPFL偏压构件加固复核（已知e0求N）";
            // 
            // ID_8061
            // 
            ID_8061.Name = "ID_8061";
            ID_8061.Size = new System.Drawing.Size(136, 22);
            ID_8061.Text = "输入及计算";
            // 
            // ID_8062
            // 
            ID_8062.Name = "ID_8062";
            ID_8062.Size = new System.Drawing.Size(136, 22);
            ID_8062.Text = "查看简报";
            // 
            // hPFL柱受剪压加固复核ToolStripMenuItem
            // 
            hPFL柱受剪压加固复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_8071, ID_8072 });
            hPFL柱受剪压加固复核ToolStripMenuItem.Name = "hPFL柱受剪压加固复核ToolStripMenuItem";
            hPFL柱受剪压加固复核ToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            hPFL柱受剪压加固复核ToolStripMenuItem.Text = "807HPFL柱受剪压加固复核";
            // 
            // ID_8071
            // 
            ID_8071.Name = "ID_8071";
            ID_8071.Size = new System.Drawing.Size(136, 22);
            ID_8071.Text = "输入及计算";
            // 
            // ID_8072
            // 
            ID_8072.Name = "ID_8072";
            ID_8072.Size = new System.Drawing.Size(136, 22);
            ID_8072.Text = "查看简报";
            // 
            // hPFL加固梁的裂缝宽度计算ToolStripMenuItem
            // 
            hPFL加固梁的裂缝宽度计算ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_8081, ID_8082 });
            hPFL加固梁的裂缝宽度计算ToolStripMenuItem.Name = "hPFL加固梁的裂缝宽度计算ToolStripMenuItem";
            hPFL加固梁的裂缝宽度计算ToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            hPFL加固梁的裂缝宽度计算ToolStripMenuItem.Text = "808HPFL加固梁的裂缝宽度计算";
            // 
            // ID_8081
            // 
            ID_8081.Name = "ID_8081";
            ID_8081.Size = new System.Drawing.Size(136, 22);
            ID_8081.Text = "输入及计算";
            // 
            // ID_8082
            // 
            ID_8082.Name = "ID_8082";
            ID_8082.Size = new System.Drawing.Size(136, 22);
            ID_8082.Text = "查看简报";
            // 
            // hPFL加固梁的挠度计算ToolStripMenuItem
            // 
            hPFL加固梁的挠度计算ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_8091, ID_8092 });
            hPFL加固梁的挠度计算ToolStripMenuItem.Name = "hPFL加固梁的挠度计算ToolStripMenuItem";
            hPFL加固梁的挠度计算ToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            hPFL加固梁的挠度计算ToolStripMenuItem.Text = "809HPFL加固梁的挠度计算";
            // 
            // ID_8091
            // 
            ID_8091.Name = "ID_8091";
            ID_8091.Size = new System.Drawing.Size(136, 22);
            ID_8091.Text = "输入及计算";
            // 
            // ID_8092
            // 
            ID_8092.Name = "ID_8092";
            ID_8092.Size = new System.Drawing.Size(136, 22);
            ID_8092.Text = "查看简报";
            // 
            // 框架节点ToolStripMenuItem
            // 
            框架节点ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { 高强钢丝绳网聚合物砂浆加固平面节点ToolStripMenuItem, 交叉钢绞线抗震加固空间框架节点ToolStripMenuItem, 外粘型钢法加固节点设计ToolStripMenuItem, 增大截面法加固节点设计ToolStripMenuItem, 增大截面法加固节点复核ToolStripMenuItem });
            框架节点ToolStripMenuItem.Name = "框架节点ToolStripMenuItem";
            框架节点ToolStripMenuItem.Size = new System.Drawing.Size(75, 21);
            框架节点ToolStripMenuItem.Text = "9框架节点";
            框架节点ToolStripMenuItem.Visible = false;
            // 
            // 高强钢丝绳网聚合物砂浆加固平面节点ToolStripMenuItem
            // 
            高强钢丝绳网聚合物砂浆加固平面节点ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_9011, ID_9012 });
            高强钢丝绳网聚合物砂浆加固平面节点ToolStripMenuItem.Name = "高强钢丝绳网聚合物砂浆加固平面节点ToolStripMenuItem";
            高强钢丝绳网聚合物砂浆加固平面节点ToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
            高强钢丝绳网聚合物砂浆加固平面节点ToolStripMenuItem.Text = "901高强钢丝绳网-聚合物砂浆加固平面节点";
            // 
            // ID_9011
            // 
            ID_9011.Name = "ID_9011";
            ID_9011.Size = new System.Drawing.Size(136, 22);
            ID_9011.Text = "输入及计算";
            // 
            // ID_9012
            // 
            ID_9012.Name = "ID_9012";
            ID_9012.Size = new System.Drawing.Size(136, 22);
            ID_9012.Text = "查看简报";
            // 
            // 交叉钢绞线抗震加固空间框架节点ToolStripMenuItem
            // 
            交叉钢绞线抗震加固空间框架节点ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_9021, ID_9022 });
            交叉钢绞线抗震加固空间框架节点ToolStripMenuItem.Name = "交叉钢绞线抗震加固空间框架节点ToolStripMenuItem";
            交叉钢绞线抗震加固空间框架节点ToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
            交叉钢绞线抗震加固空间框架节点ToolStripMenuItem.Text = "902交叉钢绞线抗震加固空间框架节点";
            // 
            // ID_9021
            // 
            ID_9021.Name = "ID_9021";
            ID_9021.Size = new System.Drawing.Size(136, 22);
            ID_9021.Text = "输入及计算";
            // 
            // ID_9022
            // 
            ID_9022.Name = "ID_9022";
            ID_9022.Size = new System.Drawing.Size(136, 22);
            ID_9022.Text = "查看简报";
            // 
            // 外粘型钢法加固节点设计ToolStripMenuItem
            // 
            外粘型钢法加固节点设计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_9031, ID_9032 });
            外粘型钢法加固节点设计ToolStripMenuItem.Name = "外粘型钢法加固节点设计ToolStripMenuItem";
            外粘型钢法加固节点设计ToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
            外粘型钢法加固节点设计ToolStripMenuItem.Text = "903外粘型钢法加固节点设计";
            // 
            // ID_9031
            // 
            ID_9031.Name = "ID_9031";
            ID_9031.Size = new System.Drawing.Size(136, 22);
            ID_9031.Text = "输入及计算";
            // 
            // ID_9032
            // 
            ID_9032.Name = "ID_9032";
            ID_9032.Size = new System.Drawing.Size(136, 22);
            ID_9032.Text = "查看简报";
            // 
            // 增大截面法加固节点设计ToolStripMenuItem
            // 
            增大截面法加固节点设计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_9041, ID_9042 });
            增大截面法加固节点设计ToolStripMenuItem.Name = "增大截面法加固节点设计ToolStripMenuItem";
            增大截面法加固节点设计ToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
            增大截面法加固节点设计ToolStripMenuItem.Text = "904增大截面法加固节点设计";
            // 
            // ID_9041
            // 
            ID_9041.Name = "ID_9041";
            ID_9041.Size = new System.Drawing.Size(136, 22);
            ID_9041.Text = "输入及计算";
            // 
            // ID_9042
            // 
            ID_9042.Name = "ID_9042";
            ID_9042.Size = new System.Drawing.Size(136, 22);
            ID_9042.Text = "查看简报";
            // 
            // 增大截面法加固节点复核ToolStripMenuItem
            // 
            增大截面法加固节点复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_9051, ID_9052 });
            增大截面法加固节点复核ToolStripMenuItem.Name = "增大截面法加固节点复核ToolStripMenuItem";
            增大截面法加固节点复核ToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
            增大截面法加固节点复核ToolStripMenuItem.Text = "905增大截面法加固节点复核";
            // 
            // ID_9051
            // 
            ID_9051.Name = "ID_9051";
            ID_9051.Size = new System.Drawing.Size(136, 22);
            ID_9051.Text = "输入及计算";
            // 
            // ID_9052
            // 
            ID_9052.Name = "ID_9052";
            ID_9052.Size = new System.Drawing.Size(136, 22);
            ID_9052.Text = "查看简报";
            // 
            // a锚栓植筋ToolStripMenuItem
            // 
            a锚栓植筋ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { 锚栓受拉ToolStripMenuItem, 无杠杆臂锚栓受剪ToolStripMenuItem, 有杠杆臂锚栓受剪ToolStripMenuItem, 锚栓受拉剪承载力复核ToolStripMenuItem, toolStripMenuItem10, 锚栓拉力作用值计算ToolStripMenuItem, 锚栓剪力作用值计算ToolStripMenuItem, toolStripMenuItem11, 植筋ToolStripMenuItem });
            a锚栓植筋ToolStripMenuItem.Name = "a锚栓植筋ToolStripMenuItem";
            a锚栓植筋ToolStripMenuItem.Size = new System.Drawing.Size(87, 21);
            a锚栓植筋ToolStripMenuItem.Text = "a锚栓、植筋";
            a锚栓植筋ToolStripMenuItem.Visible = false;
            // 
            // 锚栓受拉ToolStripMenuItem
            // 
            锚栓受拉ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_a11, ID_a12 });
            锚栓受拉ToolStripMenuItem.Name = "锚栓受拉ToolStripMenuItem";
            锚栓受拉ToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            锚栓受拉ToolStripMenuItem.Text = "1001锚栓受拉";
            // 
            // ID_a11
            // 
            ID_a11.Name = "ID_a11";
            ID_a11.Size = new System.Drawing.Size(136, 22);
            ID_a11.Text = "输入及计算";
            // 
            // ID_a12
            // 
            ID_a12.Name = "ID_a12";
            ID_a12.Size = new System.Drawing.Size(136, 22);
            ID_a12.Text = "查看简报";
            // 
            // 无杠杆臂锚栓受剪ToolStripMenuItem
            // 
            无杠杆臂锚栓受剪ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_a21, ID_a22 });
            无杠杆臂锚栓受剪ToolStripMenuItem.Name = "无杠杆臂锚栓受剪ToolStripMenuItem";
            无杠杆臂锚栓受剪ToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            无杠杆臂锚栓受剪ToolStripMenuItem.Text = "1002无杠杆臂锚栓受剪";
            // 
            // ID_a21
            // 
            ID_a21.Name = "ID_a21";
            ID_a21.Size = new System.Drawing.Size(136, 22);
            ID_a21.Text = "输入及计算";
            // 
            // ID_a22
            // 
            ID_a22.Name = "ID_a22";
            ID_a22.Size = new System.Drawing.Size(136, 22);
            ID_a22.Text = "查看简报";
            // 
            // 有杠杆臂锚栓受剪ToolStripMenuItem
            // 
            有杠杆臂锚栓受剪ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_a31, ID_a32 });
            有杠杆臂锚栓受剪ToolStripMenuItem.Name = "有杠杆臂锚栓受剪ToolStripMenuItem";
            有杠杆臂锚栓受剪ToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            有杠杆臂锚栓受剪ToolStripMenuItem.Text = "1003有杠杆臂锚栓受剪";
            // 
            // ID_a31
            // 
            ID_a31.Name = "ID_a31";
            ID_a31.Size = new System.Drawing.Size(136, 22);
            ID_a31.Text = "输入及计算";
            // 
            // ID_a32
            // 
            ID_a32.Name = "ID_a32";
            ID_a32.Size = new System.Drawing.Size(136, 22);
            ID_a32.Text = "查看简报";
            // 
            // 锚栓受拉剪承载力复核ToolStripMenuItem
            // 
            锚栓受拉剪承载力复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_a41, ID_a42 });
            锚栓受拉剪承载力复核ToolStripMenuItem.Name = "锚栓受拉剪承载力复核ToolStripMenuItem";
            锚栓受拉剪承载力复核ToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            锚栓受拉剪承载力复核ToolStripMenuItem.Text = "1004锚栓受拉剪承载力复核";
            // 
            // ID_a41
            // 
            ID_a41.Name = "ID_a41";
            ID_a41.Size = new System.Drawing.Size(136, 22);
            ID_a41.Text = "输入及计算";
            // 
            // ID_a42
            // 
            ID_a42.Name = "ID_a42";
            ID_a42.Size = new System.Drawing.Size(136, 22);
            ID_a42.Text = "查看简报";
            // 
            // toolStripMenuItem10
            // 
            toolStripMenuItem10.Name = "toolStripMenuItem10";
            toolStripMenuItem10.Size = new System.Drawing.Size(224, 22);
            toolStripMenuItem10.Text = "--------------------------";
            // 
            // 锚栓拉力作用值计算ToolStripMenuItem
            // 
            锚栓拉力作用值计算ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_a51, ID_a52 });
            锚栓拉力作用值计算ToolStripMenuItem.Name = "锚栓拉力作用值计算ToolStripMenuItem";
            锚栓拉力作用值计算ToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            锚栓拉力作用值计算ToolStripMenuItem.Text = "1005锚栓拉力作用值计算";
            // 
            // ID_a51
            // 
            ID_a51.Name = "ID_a51";
            ID_a51.Size = new System.Drawing.Size(136, 22);
            ID_a51.Text = "输入及计算";
            // 
            // ID_a52
            // 
            ID_a52.Name = "ID_a52";
            ID_a52.Size = new System.Drawing.Size(136, 22);
            ID_a52.Text = "查看简报";
            // 
            // 锚栓剪力作用值计算ToolStripMenuItem
            // 
            锚栓剪力作用值计算ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_a61, ID_a62 });
            锚栓剪力作用值计算ToolStripMenuItem.Name = "锚栓剪力作用值计算ToolStripMenuItem";
            锚栓剪力作用值计算ToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            锚栓剪力作用值计算ToolStripMenuItem.Text = "1006锚栓剪力作用值计算";
            // 
            // ID_a61
            // 
            ID_a61.Name = "ID_a61";
            ID_a61.Size = new System.Drawing.Size(136, 22);
            ID_a61.Text = "输入及计算";
            // 
            // ID_a62
            // 
            ID_a62.Name = "ID_a62";
            ID_a62.Size = new System.Drawing.Size(136, 22);
            ID_a62.Text = "查看简报";
            // 
            // toolStripMenuItem11
            // 
            toolStripMenuItem11.Name = "toolStripMenuItem11";
            toolStripMenuItem11.Size = new System.Drawing.Size(224, 22);
            toolStripMenuItem11.Text = "--------------------------";
            // 
            // 植筋ToolStripMenuItem
            // 
            植筋ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_a71, ID_a72 });
            植筋ToolStripMenuItem.Name = "植筋ToolStripMenuItem";
            植筋ToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            植筋ToolStripMenuItem.Text = "1007植筋";
            // 
            // ID_a71
            // 
            ID_a71.Name = "ID_a71";
            ID_a71.Size = new System.Drawing.Size(136, 22);
            ID_a71.Text = "输入及计算";
            // 
            // ID_a72
            // 
            ID_a72.Name = "ID_a72";
            ID_a72.Size = new System.Drawing.Size(136, 22);
            ID_a72.Text = "查看简报";
            // 
            // toolStripMenuItem12
            // 
            toolStripMenuItem12.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { pSWR梁底加固受弯承载力设计ToolStripMenuItem, pSWR受弯构件正截面加固复核ToolStripMenuItem, pSWR受弯构件斜截面加固设计ToolStripMenuItem, pSWR受弯构件斜截面加固复核ToolStripMenuItem, pSWR缠绕提高柱轴压承载力ToolStripMenuItem });
            toolStripMenuItem12.Name = "toolStripMenuItem12";
            toolStripMenuItem12.Size = new System.Drawing.Size(83, 21);
            toolStripMenuItem12.Text = "b P-SWR法";
            toolStripMenuItem12.Visible = false;
            // 
            // pSWR梁底加固受弯承载力设计ToolStripMenuItem
            // 
            pSWR梁底加固受弯承载力设计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_b11, ID_b12 });
            pSWR梁底加固受弯承载力设计ToolStripMenuItem.Name = "pSWR梁底加固受弯承载力设计ToolStripMenuItem";
            pSWR梁底加固受弯承载力设计ToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            pSWR梁底加固受弯承载力设计ToolStripMenuItem.Text = "1101P-SWR梁底加固受弯承载力设计";
            // 
            // ID_b11
            // 
            ID_b11.Name = "ID_b11";
            ID_b11.Size = new System.Drawing.Size(136, 22);
            ID_b11.Text = "输入及计算";
            // 
            // ID_b12
            // 
            ID_b12.Name = "ID_b12";
            ID_b12.Size = new System.Drawing.Size(136, 22);
            ID_b12.Text = "查看简报";
            // 
            // pSWR受弯构件正截面加固复核ToolStripMenuItem
            // 
            pSWR受弯构件正截面加固复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_b21, ID_b22 });
            pSWR受弯构件正截面加固复核ToolStripMenuItem.Name = "pSWR受弯构件正截面加固复核ToolStripMenuItem";
            pSWR受弯构件正截面加固复核ToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            pSWR受弯构件正截面加固复核ToolStripMenuItem.Text = "1102P-SWR受弯构件正截面加固复核";
            // 
            // ID_b21
            // 
            ID_b21.Name = "ID_b21";
            ID_b21.Size = new System.Drawing.Size(136, 22);
            ID_b21.Text = "输入及计算";
            // 
            // ID_b22
            // 
            ID_b22.Name = "ID_b22";
            ID_b22.Size = new System.Drawing.Size(136, 22);
            ID_b22.Text = "查看简报";
            // 
            // pSWR受弯构件斜截面加固设计ToolStripMenuItem
            // 
            pSWR受弯构件斜截面加固设计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_b31, ID_b32 });
            pSWR受弯构件斜截面加固设计ToolStripMenuItem.Name = "pSWR受弯构件斜截面加固设计ToolStripMenuItem";
            pSWR受弯构件斜截面加固设计ToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            pSWR受弯构件斜截面加固设计ToolStripMenuItem.Text = "1103P-SWR受弯构件斜截面加固设计";
            // 
            // ID_b31
            // 
            ID_b31.Name = "ID_b31";
            ID_b31.Size = new System.Drawing.Size(136, 22);
            ID_b31.Text = "输入及计算";
            // 
            // ID_b32
            // 
            ID_b32.Name = "ID_b32";
            ID_b32.Size = new System.Drawing.Size(136, 22);
            ID_b32.Text = "查看简报";
            // 
            // pSWR受弯构件斜截面加固复核ToolStripMenuItem
            // 
            pSWR受弯构件斜截面加固复核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_b41, ID_b42 });
            pSWR受弯构件斜截面加固复核ToolStripMenuItem.Name = "pSWR受弯构件斜截面加固复核ToolStripMenuItem";
            pSWR受弯构件斜截面加固复核ToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            pSWR受弯构件斜截面加固复核ToolStripMenuItem.Text = "1104P-SWR受弯构件斜截面加固复核";
            // 
            // ID_b41
            // 
            ID_b41.Name = "ID_b41";
            ID_b41.Size = new System.Drawing.Size(136, 22);
            ID_b41.Text = "输入及计算";
            // 
            // ID_b42
            // 
            ID_b42.Name = "ID_b42";
            ID_b42.Size = new System.Drawing.Size(136, 22);
            ID_b42.Text = "查看简报";
            // 
            // pSWR缠绕提高柱轴压承载力ToolStripMenuItem
            // 
            pSWR缠绕提高柱轴压承载力ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_b51, ID_b52 });
            pSWR缠绕提高柱轴压承载力ToolStripMenuItem.Name = "pSWR缠绕提高柱轴压承载力ToolStripMenuItem";
            pSWR缠绕提高柱轴压承载力ToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            pSWR缠绕提高柱轴压承载力ToolStripMenuItem.Text = "1105P-SWR缠绕提高柱轴压承载力";
            // 
            // ID_b51
            // 
            ID_b51.Name = "ID_b51";
            ID_b51.Size = new System.Drawing.Size(136, 22);
            ID_b51.Text = "输入及计算";
            // 
            // ID_b52
            // 
            ID_b52.Name = "ID_b52";
            ID_b52.Size = new System.Drawing.Size(136, 22);
            ID_b52.Text = "查看简报";
            // 
            // c鉴定验算ToolStripMenuItem
            // 
            c鉴定验算ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { s1201A类柱层间受剪承载力ToolStripMenuItem, s1202AB类梁承载力ToolStripMenuItem, s1203AB类柱受压弯承载力ToolStripMenuItem, s1204AB类柱受拉承载力ToolStripMenuItem, s1205AB类柱受剪承载力ToolStripMenuItem, s1206AB类节点受剪承载力ToolStripMenuItem });
            c鉴定验算ToolStripMenuItem.Name = "c鉴定验算ToolStripMenuItem";
            c鉴定验算ToolStripMenuItem.Size = new System.Drawing.Size(74, 21);
            c鉴定验算ToolStripMenuItem.Text = "c鉴定验算";
            c鉴定验算ToolStripMenuItem.Visible = false;
            // 
            // s1201A类柱层间受剪承载力ToolStripMenuItem
            // 
            s1201A类柱层间受剪承载力ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_c11, ID_c12 });
            s1201A类柱层间受剪承载力ToolStripMenuItem.Name = "s1201A类柱层间受剪承载力ToolStripMenuItem";
            s1201A类柱层间受剪承载力ToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            s1201A类柱层间受剪承载力ToolStripMenuItem.Text = "S1201 A类柱层间受剪承载力";
            // 
            // ID_c11
            // 
            ID_c11.Name = "ID_c11";
            ID_c11.Size = new System.Drawing.Size(136, 22);
            ID_c11.Text = "输入及计算";
            // 
            // ID_c12
            // 
            ID_c12.Name = "ID_c12";
            ID_c12.Size = new System.Drawing.Size(136, 22);
            ID_c12.Text = "查看简报";
            // 
            // s1202AB类梁承载力ToolStripMenuItem
            // 
            s1202AB类梁承载力ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_c21, ID_c22 });
            s1202AB类梁承载力ToolStripMenuItem.Name = "s1202AB类梁承载力ToolStripMenuItem";
            s1202AB类梁承载力ToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            s1202AB类梁承载力ToolStripMenuItem.Text = "S1202 A、B类梁承载力";
            // 
            // ID_c21
            // 
            ID_c21.Name = "ID_c21";
            ID_c21.Size = new System.Drawing.Size(136, 22);
            ID_c21.Text = "输入及计算";
            // 
            // ID_c22
            // 
            ID_c22.Name = "ID_c22";
            ID_c22.Size = new System.Drawing.Size(136, 22);
            ID_c22.Text = "查看简报";
            // 
            // s1203AB类柱受压弯承载力ToolStripMenuItem
            // 
            s1203AB类柱受压弯承载力ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_c31, ID_c32 });
            s1203AB类柱受压弯承载力ToolStripMenuItem.Name = "s1203AB类柱受压弯承载力ToolStripMenuItem";
            s1203AB类柱受压弯承载力ToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            s1203AB类柱受压弯承载力ToolStripMenuItem.Text = "S1203 A、B类柱受压弯承载力";
            // 
            // ID_c31
            // 
            ID_c31.Name = "ID_c31";
            ID_c31.Size = new System.Drawing.Size(136, 22);
            ID_c31.Text = "输入及计算";
            // 
            // ID_c32
            // 
            ID_c32.Name = "ID_c32";
            ID_c32.Size = new System.Drawing.Size(136, 22);
            ID_c32.Text = "查看简报";
            // 
            // s1204AB类柱受拉承载力ToolStripMenuItem
            // 
            s1204AB类柱受拉承载力ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_c41, ID_c42 });
            s1204AB类柱受拉承载力ToolStripMenuItem.Name = "s1204AB类柱受拉承载力ToolStripMenuItem";
            s1204AB类柱受拉承载力ToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            s1204AB类柱受拉承载力ToolStripMenuItem.Text = "S1204 A、B类柱受拉承载力";
            // 
            // ID_c41
            // 
            ID_c41.Name = "ID_c41";
            ID_c41.Size = new System.Drawing.Size(136, 22);
            ID_c41.Text = "输入及计算";
            // 
            // ID_c42
            // 
            ID_c42.Name = "ID_c42";
            ID_c42.Size = new System.Drawing.Size(136, 22);
            ID_c42.Text = "查看简报";
            // 
            // s1205AB类柱受剪承载力ToolStripMenuItem
            // 
            s1205AB类柱受剪承载力ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_c51, ID_c52 });
            s1205AB类柱受剪承载力ToolStripMenuItem.Name = "s1205AB类柱受剪承载力ToolStripMenuItem";
            s1205AB类柱受剪承载力ToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            s1205AB类柱受剪承载力ToolStripMenuItem.Text = "S1205 A、B类柱受剪承载力";
            // 
            // ID_c51
            // 
            ID_c51.Name = "ID_c51";
            ID_c51.Size = new System.Drawing.Size(136, 22);
            ID_c51.Text = "输入及计算";
            // 
            // ID_c52
            // 
            ID_c52.Name = "ID_c52";
            ID_c52.Size = new System.Drawing.Size(136, 22);
            ID_c52.Text = "查看简报";
            // 
            // s1206AB类节点受剪承载力ToolStripMenuItem
            // 
            s1206AB类节点受剪承载力ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ID_c61, ID_c62 });
            s1206AB类节点受剪承载力ToolStripMenuItem.Name = "s1206AB类节点受剪承载力ToolStripMenuItem";
            s1206AB类节点受剪承载力ToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            s1206AB类节点受剪承载力ToolStripMenuItem.Text = "S1206 A、B类节点受剪承载力";
            // 
            // ID_c61
            // 
            ID_c61.Name = "ID_c61";
            ID_c61.Size = new System.Drawing.Size(136, 22);
            ID_c61.Text = "输入及计算";
            // 
            // ID_c62
            // 
            ID_c62.Name = "ID_c62";
            ID_c62.Size = new System.Drawing.Size(136, 22);
            ID_c62.Text = "查看简报";
            // 
            // label1
            // 
            label1.Dock = System.Windows.Forms.DockStyle.Top;
            label1.Font = new System.Drawing.Font("Microsoft YaHei UI", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label1.ForeColor = System.Drawing.Color.Red;
            label1.Location = new System.Drawing.Point(0, 25);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(801, 207);
            label1.TabIndex = 1;
            label1.Text = "桥梁加固计算软件 RALLAREN";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripStatusLabel1 });
            statusStrip1.Location = new System.Drawing.Point(0, 348);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new System.Drawing.Size(801, 22);
            statusStrip1.TabIndex = 2;
            statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new System.Drawing.Size(131, 17);
            toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // label2
            // 
            label2.Dock = System.Windows.Forms.DockStyle.Top;
            label2.Font = new System.Drawing.Font("Microsoft YaHei UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label2.ForeColor = System.Drawing.Color.Red;
            label2.Location = new System.Drawing.Point(0, 232);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(801, 49);
            label2.TabIndex = 3;
            label2.Text = "2023-10-08";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabel1
            // 
            linkLabel1.ActiveLinkColor = System.Drawing.Color.Red;
            linkLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            linkLabel1.Font = new System.Drawing.Font("Microsoft YaHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            linkLabel1.Location = new System.Drawing.Point(0, 281);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new System.Drawing.Size(801, 24);
            linkLabel1.TabIndex = 9;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "http://www.bridge-calc.example/";
            linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            linkLabel1.LinkClicked += linkLabel1_LinkClicked;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(801, 370);
            Controls.Add(linkLabel1);
            Controls.Add(label2);
            Controls.Add(statusStrip1);
            Controls.Add(label1);
            Controls.Add(MS);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MainMenuStrip = MS;
            Name = "MainForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "RALLAREN 桥梁加固计算软件";
            Load += Form1_Load;
            MS.ResumeLayout(false);
            MS.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
