using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace RalreLor
{
    /// <summary>
    /// Designs of the fibre sheets on the tension side of a large-eccentric member, beside their
    /// checks: SDBC0305D (510, compression) beside Sdbc0305.SDBC0305 and SDBC0308D (512, tension)
    /// beside Sdbc0308.SDBC0308. The strengthened capacity depends on the sheet area through the
    /// fibre strain, the reduction factor κm (n_f E_f t_f) and the depth x of the check's cubic, so
    /// the number of layers n_f is found by trial: n_f = 1, 2, … NFMAX, each verified by the check
    /// itself, until N_u ≥ γ0·N_d. The report is the check of the layers found, titled as a design,
    /// followed by the trials and the result. Units as the checks: mm, kN, kN·m.
    /// </summary>
    public class Sdbc0305D
    {
        /// <summary>Most layers tried before the design gives up.</summary>
        public const int NFMAX = 10;

        /// <summary>510: fibre sheets for a large-eccentric compression member (CJJ/T239-2016, as Sdbc0305.SDBC0305).</summary>
        public static void SDBC0305D(string NMGJ, int IA, int IAB, int IB, int IH, int IC0, int IS0, int KZY, int ISF, int JBF, int LH0, double GAM0, double AS, double ASB, double TF, double ZD1, double ZD2, double XM1, double XM2)
        {
            DESIGN("粘纤维大偏压柱承载力复核", "粘纤维大偏压柱受拉边粘纤维加固设计", "受压", GAM0 * ZD2, JBF, TF,
                NF => Sdbc0305.SDBC0305(NMGJ, IA, IAB, IB, IH, IC0, IS0, KZY, ISF, JBF, LH0, NF, GAM0, AS, ASB, TF, ZD1, ZD2, XM1, XM2));
        }

        /// <summary>512: fibre sheets for a large-eccentric tension member (CJJ/T239-2016, as Sdbc0308.SDBC0308).</summary>
        public static void SDBC0308D(string NMGJ, int IA, int IAB, int IB, int IH, int IC0, int IS0, int KZY, int ISF, int JBF, double GAM0, double AS, double ASB, double TF, double ZD1, double ZD2, double XM1, double XM2)
        {
            DESIGN("粘纤维大偏拉柱承载力复核", "粘纤维大偏拉柱受拉边粘纤维加固设计", "受拉", GAM0 * ZD2, JBF, TF,
                NF => Sdbc0308.SDBC0308(NMGJ, IA, IAB, IB, IH, IC0, IS0, KZY, ISF, JBF, NF, GAM0, AS, ASB, TF, ZD1, ZD2, XM1, XM2));
        }

        /// <summary>
        /// Runs the check for n_f = 1 … NFMAX and stops at the first that carries γ0·N_d. When the
        /// check ends before the strengthened section (original member adequate, small
        /// eccentricity), its verdict is the design's. The last check's temp9.tex and text8.tex
        /// become the design report, with the design title and a result section added.
        /// </summary>
        private static void DESIGN(string checkTitle, string title, string kind, double ZD2, int JBF, double TF, Action<int> check)
        {
            var trials = new List<string>();
            var briefs = new List<string>();
            string result = "";
            string tex = "原构件不需加固或不适用粘纤维加固（见上文复核），不进行纤维布层数设计。";
            int NF;
            for (NF = 1; NF <= NFMAX; NF++)
            {
                check(NF);
                // The check writes its strengthened capacity as "承载力Nu=…kN满足要求" or "…不满足要求".
                Match m = Regex.Match(File.ReadAllText("text8.tex"), @"承载力Nu=\s*([-0-9.]+)kN(不?)满足要求");
                if (!m.Success)
                {
                    result = StaticParameter.TXT;
                    break;
                }
                double NU = double.Parse(m.Groups[1].Value);
                double AF = NF * JBF * TF;
                bool ok = m.Groups[2].Value == "";
                trials.Add(string.Format("$n_f={0,2},\\ A_f=n_fb_ft_f={0,2}\\times{1,4}\\times{2,5:F3}={3,7:F1}mm^2,\\ N_u={4,9:F2}kN{5}\\gamma_0N_d={6,9:F2}kN$\\\\[9pt]",
                    NF, JBF, TF, AF, NU, ok ? "\\geq " : "<", ZD2));
                briefs.Add(string.Format(" nf={0,2}, Af=nf×bf×tf={1,7:F1}mm^2, Nu={2,9:F2}kN{3}γ0×Nd={4,9:F2}kN", NF, AF, NU, ok ? "≥" : "<", ZD2));
                if (ok)
                {
                    result = string.Format("需粘贴纤维布nf={0}层, Af={1,7:F1}mm^2, 大偏心{2}承载力Nu={3,7:F2}kN≥γ0×Nd", NF, AF, kind, NU);
                    tex = string.Format("需粘贴纤维布$n_f={0}$层,\\ $A_f={1,7:F1}mm^2$,\\ 大偏心{2}承载力$N_u={3,7:F2}kN\\geq \\gamma_0N_d$。", NF, AF, kind, NU);
                    break;
                }
            }
            if (NF > NFMAX)
            {
                result = string.Format("粘贴{0}层纤维布仍不满足要求，应改用其他加固方法", NFMAX);
                tex = result + "。";
            }
            Encoding gb = Encoding.GetEncoding("GB2312");
            string report = File.ReadAllText("temp9.tex", gb).Replace(checkTitle, title);
            var sb = new StringBuilder();
            sb.AppendLine("七、设计结果\\\\");
            if (trials.Count > 0)
            {
                sb.AppendLine("按上文CJJ/T239-2016加固后承载力的计算方法，逐层试算所需纤维布层数（上文为最后一次试算）：\\\\[9pt]");
                foreach (string t in trials)
                {
                    sb.AppendLine(t);
                }
            }
            sb.AppendLine(tex + "\\\\[9pt]");
            sb.AppendLine("\\end{document}");
            int end = report.LastIndexOf("\\end{document}");
            File.WriteAllText("temp9.tex", report.Substring(0, end) + sb, gb);
            using (StreamWriter m1 = new StreamWriter("text8.tex", true))
            {
                m1.WriteLine(" 设计结果：逐层试算纤维布层数");
                foreach (string t in briefs)
                {
                    m1.WriteLine(t);
                }
                m1.WriteLine(" " + result);
            }
            StaticParameter.TXT = result;
        }
    }
}
