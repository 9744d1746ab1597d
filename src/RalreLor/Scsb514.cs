/*
 * Looks up the modulus, rupture strain, standard strength and design tensile strength for one of
 * four fibre strip-plate grades and returns them through out parameters, with lower design values
 * when the member is flagged important. Along the way it appends a description line to two report
 * files: a LaTeX-formatted one in GB2312 and a plain-text one. A grade number outside 1 to 4
 * leaves all outputs at 0 and writes an error line instead.
 */
using System.IO;
using System.Text;

namespace RalreLor
{
    /// <summary>纤维条形板材料参数</summary>
    internal class Scsb514
    {
        /// <summary>按纤维品种编号取纤维材料参数并写出</summary>
        /// <param name="JSS">纤维品种编号</param>
        /// <param name="KZY">构件所处条件系数: 0=一般构件，1=重要构件</param>
        /// <param name="EF">纤维材料的弹性模量</param>
        /// <param name="EPSF">纤维材料断裂延伸率</param>
        /// <param name="FFB">纤维受拉强度标准值</param>
        /// <param name="FFS">纤维抗拉强度设计值</param>
        public static void WRITEFP(int JSS, int KZY,out double EF, out double EPSF, out double FFB,out double FFS)
        {
            // Out parameters must be assigned on every path, and zero is what an unknown grade
            // returns.
            EF = 0; EPSF = 0; FFB = 0; FFS = 0;
            // Any negative flag counts as ordinary and anything above 1 as important, so KZY=5
            // selects the important-member values.
            if (KZY < 0) KZY = 0;
            if (KZY > 1) KZY = 1;

            // Append mode creates the file if it is absent and adds to its end, so repeated calls
            // build up one report; both paths are relative to the working directory.
            FileStream fsout = new FileStream(@"temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter runout = new StreamWriter(fsout, Encoding.GetEncoding("GB2312"));
            FileStream FsText8 = new FileStream(@"text8.tex", FileMode.Append, FileAccess.Write);
            StreamWriter TxOut = new StreamWriter(FsText8);

            // 纤维品种///
            if (JSS == 1)
            {
                // Only the design strength and rupture strain depend on KZY: for grade 1 an
                // important member gets 1150 instead of 1600 and 0.007 instead of 0.01, while the
                // standard strength and modulus stay fixed per grade.
                FFB = 2400; FFS = 1600; if (KZY == 1) FFS = 1150;
                EF = 160000; 
                EPSF = 0.01; if (KZY == 1) EPSF = 0.007;
                if (KZY == 1)
                {
                    // Doubled braces are String.Format escapes, and {0,5:F0} right-aligns FFS in
                    // five characters with no decimals, so 1150 prints as " 1150".
                    runout.WriteLine("\\hspace{{4em}}\\= 纤维品种1:碳纤维条形板高强I级2400,\\ 设计值$f_f={0,5:F0}MPa$(重要构件)\\\\", FFS);
                    TxOut.WriteLine(" 纤维品种1:碳纤维条形板高强I级2400, 设计值Ff={0,5:F0}MPa(重要构件)", FFS);
                }
                else
                {
                    runout.WriteLine("\\hspace{{4em}}\\= 纤维品种1:碳纤维条形板高强I级2400,\\ 设计值$f_f={0,5:F0}MPa$(一般构件)\\\\", FFS);
                    TxOut.WriteLine(" 纤维品种1:碳纤维条形板高强I级2400, 设计值Ff={0,5:F0}MPa(一般构件)", FFS);
                }
            }
            else if (JSS == 2)
            {
                FFB = 2000; FFS = 1400; if (KZY == 1) FFS = 1000;
                EF = 140000;
                EPSF = 0.01; if (KZY == 1) EPSF = 0.007;
                if (KZY == 1)
                {
                    runout.WriteLine("\\hspace{{4em}}\\= 纤维品种2:碳纤维条形板高强II级2000,\\ 设计值$f_f={0,5:F0}MPa$(重要构件)\\\\", FFS);
                    TxOut.WriteLine(" 纤维品种2:碳纤维条形板高强II级2000, 设计值Ff={0,5:F0}MPa(重要构件)", FFS);
                }
                else
                {
                    runout.WriteLine("\\hspace{{4em}}\\= 纤维品种2:碳纤维条形板高强II级2000,\\ 设计值$f_f={0,5:F0}MPa$(一般构件)\\\\", FFS);
                    TxOut.WriteLine(" 纤维品种2:碳纤维条形板高强II级2000, 设计值Ff={0,5:F0}MPa(一般构件)", FFS);
                }
            }
            else if (JSS == 3)
            {
                FFB = 1200; FFS = 700; if (KZY == 1) FFS = 560;
                EF = 70000;
                // The aramid grades lower the rupture strain less for important members, to 0.008
                // rather than 0.007.
                EPSF = 0.01; if (KZY == 1) EPSF = 0.008;
                if (KZY == 1)
                {
                    runout.WriteLine("\\hspace{{4em}}\\= 纤维品种3:芳纶纤维条形板高强I级1200,\\ 设计值$f_f={0,5:F0}MPa$(重要构件)\\\\", FFS);
                    TxOut.WriteLine(" 纤维品种3:芳纶纤维条形板高强I级1200, 设计值Ff={0,5:F0}MPa(重要构件)", FFS);
                }
                else
                {
                    runout.WriteLine("\\hspace{{4em}}\\= 纤维品种3:芳纶纤维条形板高强I级1200,\\ 设计值$f_f={0,5:F0}MPa$(一般构件)\\\\", FFS);
                    TxOut.WriteLine(" 纤维品种3:芳纶纤维条形板高强I级1200, 设计值Ff={0,5:F0}MPa(一般构件)", FFS);
                }

            }
            else if (JSS == 4)
            {
                FFB = 800; FFS = 600; if (KZY == 1) FFS = 400;
                EF = 60000;
                EPSF = 0.01; if (KZY == 1) EPSF = 0.008;
                if (KZY == 1)
                {
                    runout.WriteLine("\\hspace{{4em}}\\= 纤维品种4:芳纶纤维条形板高强II级800,\\ 设计值$f_f={0,5:F0}MPa$(重要构件)\\\\", FFS);
                    TxOut.WriteLine(" 纤维品种4:芳纶纤维条形板高强II级800, 设计值Ff={0,5:F0}MPa(重要构件)", FFS);
                }
                else
                {
                    runout.WriteLine("\\hspace{{4em}}\\= 纤维品种4:芳纶纤维条形板高强II级800,\\ 设计值$f_f={0,5:F0}MPa$(一般构件)\\\\", FFS);
                    TxOut.WriteLine(" 纤维品种4:芳纶纤维条形板高强II级800, 设计值Ff={0,5:F0}MPa(一般构件)", FFS);
                }

            }
            else
            {
                runout.WriteLine("\\hspace{{4em}}\\= 纤维品种编号JSS={0,5}有错！\\\\", JSS);
                TxOut.WriteLine(" 纤维品种编号JSS={0,5}有错！", JSS);
            }

            // This line is written for every JSS, printing 0 for an invalid one, and only to the
            // LaTeX report; EPSF and FFB are never written.
            runout.WriteLine("\\>纤维材料的弹性模量：\\ $E_f={0,9:F0}MPa$\\\\", EF);

            // Closing each writer flushes its buffer and closes the FileStream beneath it.
            runout.Close();
            TxOut.Close();
        }
    }
}
