/*
 * Supplies fiber-material values and appends description lines for them to temp9.tex and
 * text8.tex. Small lookup functions turn an integer into a material code. The WRITE methods turn
 * such a code into output values and write the lines. GTCOMBF returns exactly the four codes
 * WRITEFB accepts, GTCOMBFB the six WRITEFB2 accepts, and GTCOMBFP the two WRITEFP accepts.
 * CALALFF stands apart as a piecewise-linear interpolation of a factor from PTE. The WRITE methods
 * share no state except the two files, which each call reopens in append mode and closes, so lines
 * from successive calls pile up in call order.
 */
using System.IO;

namespace RalreLor;

internal class ScsbmF
{
    /// <summary>
    /// Maps 1–4 to 3400, 3000, 2200 and 1500. Any other input, including 0 or a negative, also
    /// gives 1500, so the result is always one of the four codes WRITEFB accepts.
    /// </summary>
    public static int GTCOMBF(int abc)
    {
        int f;
        if (abc == 1)
        {
            f = 3400;
        }
        else if (abc == 2) { 
                f = 3000; 
        }
        else if (abc == 3) { 
                f = 2200; 
        }
        else if (abc == 4) { 
                f = 1500; 
        }
        else { 
                f = 1500; 
        }

        return f;
    }

    /// <summary>
    /// Unlike the other two lookups this has no fallback code: any input other than 1 or 2 returns
    /// 0, which WRITEFP reports as an invalid number.
    /// </summary>
    public static int GTCOMBFP(int abc) {
        int f = 0;
        if (abc == 1) { 
                f = 2400; 
        }
        else if (abc == 2) { 
                f = 2000; 
        }
        return f; 
    }

    /// <summary>
    /// Maps 1–6 to the six codes WRITEFB2 recognises, and out-of-range input falls back to 1500 as
    /// in GTCOMBF.
    /// </summary>
    public static int GTCOMBFB(int abc)
    {
        int f;
        if (abc == 1)
        {
            f = 3400;
        }
        else if (abc == 2)
        {
            f = 3000;
        }
        else if (abc == 3)
        {
            f = 2400;
        }
        else if (abc == 4)
        {
            f = 2000;
        }
        else if (abc == 5)
        {
            f = 2200;
        }
        else if (abc == 6)
        {
            f = 1500;
        }
        else
        {
            f = 1500;
        }
        return f;
    }

    /// <summary>
    /// Interpolates linearly in PTE between the breakpoints 0.007, 0.01, 0.02, 0.03, 0.04 and 0.06,
    /// and stays flat below the first and above the last. Each segment starts where the previous
    /// one ends, so the curve has no jumps. Example: KDP 1 and PTE 0.015 give 0.9 + 0.25 × 0.005 /
    /// 0.01 = 1.025.
    /// </summary>
    public static double CALALFF(int KDP, double PTE)
    {
        double f;
            // KDP 1 uses the lower table, from 0.7 to 1.30; every other KDP value uses the higher
            // one, from 0.75 to 1.40.
            if (KDP == 1) {
               if ( PTE <= 0.007) {
                 f = 0.7; 
               }else if (PTE > 0.007 && PTE <= 0.01){
                 f = 0.7 + 0.2 * (PTE - 0.007) / (0.01 - 0.007); 
               }else if (PTE > 0.01 && PTE <= 0.02){
                  f = 0.9 + 0.25 * (PTE - 0.01) / (0.02 - 0.01);
               }else if (PTE > 0.02 && PTE <= 0.03) {
                  f = 1.15 + 0.05 * (PTE - 0.02) / (0.03 - 0.02); 
               }else if (PTE > 0.03 && PTE <= 0.04) {
                  f = 1.2 + 0.05 * (PTE - 0.03) / (0.04 - 0.03); 
               }else if ( PTE > 0.04 && PTE <= 0.06) {
                  f = 1.25 + 0.05 * (PTE - 0.04) / (0.06 - 0.04); 
               }else {
                 // A NaN PTE fails every comparison above and also lands here, giving 1.30.
                 f = 1.30; 
            }
        }
      else{
        if (PTE <= 0.007) {
          f = 0.75; 
        }else if (PTE > 0.007 && PTE <= 0.01){
          f = 0.75 + 0.25 * (PTE - 0.007) / (0.01 - 0.007); 
        }else if (PTE > 0.01 && PTE <= 0.02) {
          f = 1.00 + 0.25 * (PTE - 0.01) / (0.02 - 0.01); 
        }else if (PTE > 0.02 && PTE <= 0.03) {
          f = 1.25 + 0.05 * (PTE - 0.02) / (0.03 - 0.02); 
        }else if (PTE > 0.03 && PTE <= 0.04) {
          f = 1.30 + 0.05 * (PTE - 0.03) / (0.04 - 0.03); 
        }else if (PTE > 0.04 && PTE <= 0.06) {
         f = 1.35 + 0.05 * (PTE - 0.04) / (0.06 - 0.04); 
        }else {
          // As in the first table, a NaN PTE ends here too, giving 1.40.
          f = 1.40; 
        } 
       } 
       return f; 
     }

    public static void WRITEFB2(int JSS, out double EF, out double EPSF, out double EPSMAX, out double FFB, out double FFS)
    {
        // The outputs start at zero, so an unrecognised JSS returns all zeros except EPSMAX, which
        // is set below in every case.
        EF = 0.0;
        EPSF = 0.0;
        EPSMAX = 0.0;
        FFB = 0.0;
        FFS = 0.0;

        // Both files open in append mode relative to the working directory. temp9.tex gets LaTeX
        // lines encoded as GB2312, and text8.tex gets plain lines in the StreamWriter default of
        // UTF-8.
        FileStream fs1 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
        StreamWriter sw9 = new StreamWriter(fs1, System.Text.Encoding.GetEncoding("GB2312"));
        FileStream fs2 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
        StreamWriter sw8 = new StreamWriter(fs2);
        if (JSS == 3400)
        {
            FFB = 3400;
            FFS = 1600;
            EPSF = 0.01;
            EF = 240000;
            // In a composite format string, doubled braces print as single literal braces for
            // LaTeX. {0,5:F0} right-aligns FFS in five characters with no decimals, so 1600 prints
            // as " 1600".
            sw9.WriteLine("\\hspace{{4em}}\\=\\ 纤维品种1:碳纤维布材I级3400,\\ 设计值$f_f={0,5:F0}MPa$\\\\", FFS);
            sw8.WriteLine(" 纤维品种1:碳纤维布材I级3400, 设计值Ff={0,5:F0}MPa", FFS);
        }
        if (JSS == 3000)
        {
            FFB = 3000;
            FFS = 1400;
            EPSF = 0.01;
            EF = 210000;
            sw9.WriteLine("\\hspace{{4em}}\\=\\ 纤维品种2:碳纤维布材II级3000,\\ 设计值$f_f={0,5:F0}MPa$\\\\", FFS);
            sw8.WriteLine(" 纤维品种2:碳纤维布材II级3000, 设计值Ff={0,5:F0}MPa", FFS);
        }
        if (JSS == 2400)
        {
            FFB = 2400;
            FFS = 1150;
            EPSF = 0.01;
            EF = 160000;
            sw9.WriteLine("\\hspace{{4em}}\\=\\ 纤维品种3:碳纤维板材I级2400,\\ 设计值$f_f={0,5:F0}MPa$\\\\", FFS);
            sw8.WriteLine(" 纤维品种3:碳纤维板材I级2400, 设计值Ff={0,5:F0}MPa", FFS);
        }
        if (JSS == 2000)
        {
            FFB = 2000;
            FFS = 1000;
            EPSF = 0.01;
            EF = 140000;
            sw9.WriteLine("\\hspace{{4em}}\\=\\ 纤维品种4:碳纤维板材II级2000,\\ 设计值$f_f={0,5:F0}MPa$\\\\", FFS);
            sw8.WriteLine(" 纤维品种4:碳纤维板材II级2000, 设计值Ff={0,5:F0}MPa", FFS);
        }
        if (JSS == 2200)
        {
            FFB = 2200;
            FFS = 500;
            EPSF = 0.01;
            EF = 100000;
            sw9.WriteLine("\\hspace{{4em}}\\=\\ 纤维品种5:高强度型玻璃纤维2200,\\ 设计值$f_f={0,5:F0}MPa$\\\\", FFS);
            sw8.WriteLine(" 纤维品种5:高强度型玻璃纤维2200, 设计值Ff={0,5:F0}MPa", FFS);
        }
        if (JSS == 1500)
        {
            FFB = 1500;
            FFS = 350;
            EPSF = 0.01;
            EF = 72000;
            sw9.WriteLine("\\hspace{{4em}}\\=\\ 纤维品种6:无碱玻璃纤维1500,\\ 设计值$f_f={0,5:F0}MPa$\\\\", FFS);
            sw8.WriteLine(" 纤维品种6:无碱玻璃纤维1500, 设计值Ff={0,5:F0}MPa", FFS);
        }
        // The empty statements make this chain do nothing for the six known codes. Only a JSS that
        // matches none of them reaches the else and writes the error line to both files.
        if (JSS == 3400) ; else if (JSS == 3000) ; else if (JSS == 2400) ; else if (JSS == 2000) ; else if (JSS == 2200) ; else if (JSS == 1500) ;
        else
        {
            sw9.WriteLine("\\hspace{{4em}}\\=\\ 纤维品种编号JSS={0,5}有错！\\\\", JSS);
            sw8.WriteLine(" 纤维品种编号JSS={0,5}有错！", JSS);
        }
        // The modulus and strain lines go only to temp9.tex. They are written even after an error,
        // where EF shows as 0.
        sw9.WriteLine("\\>纤维材料的弹性模量：\\ $E_f={0,9:F0}MPa$\\\\", EF);
        // The four larger codes get 0.015, while 2200, 1500 and any unknown code get 0.044.
        if (JSS == 3400 || JSS == 3000 || JSS == 2400 || JSS == 2000)
        {
            EPSMAX = 0.015;
        }
        else { EPSMAX = 0.044; }
        sw9.WriteLine("\\>纤维最大允许应变标准值：\\ $\\epsilon_{{f,max}}={0,9:F3}$\\\\", EPSMAX);
        sw9.Close();
        sw8.Close();
    }

    /// <summary>
    /// Follows the same flow as WRITEFB2 but recognises only 3400, 3000, 2200 and 1500; here 2400
    /// and 2000 take the error branch.
    /// </summary>
    public static void WRITEFB(int JSS, out double EF, out double EPSF, out double EPSMAX, out double FFB, out double FFS) {
        EF = 0.0;
        EPSF = 0.0;
        FFB = 0.0;
        FFS = 0.0;
        FileStream fs1 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
        StreamWriter sw9 = new StreamWriter(fs1, System.Text.Encoding.GetEncoding("GB2312"));
        FileStream fs2 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
        StreamWriter sw8 = new StreamWriter(fs2);
        if (JSS == 3400)
        {
            FFB = 3400;
            FFS = 1600;
            EPSF = 0.01;
            EF = 240000.0;
            sw9.WriteLine("\\hspace{{4em}}\\=\\ 纤维布品种1:碳纤维布材I级3400,\\ 设计值$f_f={0,5:F0}MPa$\\\\", FFS);
            sw8.WriteLine(" 纤维品种1:碳纤维高强I级3400, 设计值Ff={0,5:F0}MPa", FFS);
        }
        if (JSS == 3000)
        {
            FFB = 3000;
            FFS = 1400;
            EPSF = 0.01;
            EF = 210000.0;
            sw9.WriteLine("\\hspace{{4em}}\\=\\ 纤维布品种2:碳纤维布材II级3000,\\ 设计值$f_f={0,5:F0}MPa$\\\\", FFS);
            sw8.WriteLine(" 纤维品种2:碳纤维高强II级3000, 设计值Ff={0,5:F0}MPa", FFS);
        }
        if (JSS == 2200)
        {
            FFB = 2200;
            FFS = 500;
            EPSF = 0.01;
            EF = 100000.0;
            sw9.WriteLine("\\hspace{{4em}}\\=\\ 纤维布品种5:高强度型玻璃纤维2200,\\ 设计值$f_f={0,5:F0}MPa$\\\\", FFS);
            sw8.WriteLine(" 纤维品种5:高强度型玻璃纤维2200, 设计值Ff={0,5:F0}MPa", FFS);
        }
        if (JSS == 1500)
        {
            FFB = 1500;
            FFS = 350;
            EPSF = 0.01;
            EF = 72000.0;
            sw9.WriteLine("\\hspace{{4em}}\\=\\ 纤维布品种6:无碱玻璃纤维1500,\\ 设计值$f_f={0,5:F0}MPa$\\\\", FFS);
            sw8.WriteLine(" 纤维品种6:无碱玻璃纤维1500, 设计值Ff={0,5:F0}MPa", FFS);
        }
        if (JSS == 3400 || JSS == 3000 || JSS == 2200 || JSS == 1500) ;
        else
        {
            sw9.WriteLine("\\hspace{{4em}}\\=\\ 纤维品种编号JSS={0,5}有错！\\\\", JSS);
            sw8.WriteLine(" 纤维品种编号JSS={0,5}有错！", JSS);
        }
        sw9.WriteLine("\\>纤维材料的弹性模量：\\ $E_f={0,9:F0}MPa$\\\\", EF);
        // The limit comes from a threshold, not from the code list. An unrecognised JSS of 2400 or
        // above, such as 2400 itself, gets 0.015, and other unknown values get 0.044.
        if (JSS >= 2400)
        {
            EPSMAX = 0.015;
        }
        else EPSMAX = 0.044;
        sw9.WriteLine("\\>纤维最大允许应变标准值：\\ $\\epsilon_{{f,max}}={0,9:F3}$\\\\", EPSMAX);
        // Closing each writer flushes its buffered lines and releases its FileStream, so the next
        // call can reopen the same files.
        sw9.Close();
        sw8.Close();
    }

    /// <summary>
    /// Accepts only 2400 and 2000, the codes GTCOMBFP returns. Its fallback value 0 ends in the
    /// error branch, with EF, FFB, FFS and EPSF left at zero.
    /// </summary>
    public static void WRITEFP(int JSS, out double EF, out double EPSF, out double EPSMAX, out double FFB, out double FFS) {
        EF = 0.0;
        EPSF = 0.0;
        FFB = 0.0;
        FFS = 0.0;
        FileStream fs1 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
        StreamWriter sw9 = new StreamWriter(fs1, System.Text.Encoding.GetEncoding("GB2312"));
        FileStream fs2 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
        StreamWriter sw8 = new StreamWriter(fs2);
        if (JSS == 2400)
        {
            FFB = 2400;
            FFS = 1150;
            EPSF = 0.01;
            EF = 160000;
            sw9.WriteLine("\\hspace{{4em}}\\=\\ 碳纤维板材I级2400,\\ 设计值$f_f={0,5:F0}MPa$\\\\", FFS);
            sw8.WriteLine(" 碳纤维板材I级2400, 设计值Ff={0,5:F0}MPa", FFS);
        }
        if (JSS == 2000)
        {
            FFB = 2000;
            FFS = 1000;
            EPSF = 0.01;
            EF = 140000;
            sw9.WriteLine("\\hspace{{4em}}\\=\\ 碳纤维板材II级2000,\\ 设计值$f_f={0,5:F0}MPa$\\\\", FFS);
            sw8.WriteLine(" 碳纤维板材II级2000, 设计值Ff={0,5:F0}MPa", FFS);
        }
        if (JSS == 2400 || JSS == 2000) ;
        else
        {
            sw9.WriteLine("\\hspace{{4em}}\\=\\ 碳纤维板材编号JSS={0,5}有错！\\\\", JSS);
            sw8.WriteLine(" 碳纤维板材编号JSS={0,5}有错！", JSS);
        }
        sw9.WriteLine("\\>纤维材料的弹性模量：\\ $E_f={0,9:F0}MPa$\\\\", EF);
        // Here the strain limit is fixed at 0.015 whatever JSS is, including an invalid one.
        EPSMAX = 0.015;
        sw9.WriteLine("\\>纤维最大允许应变标准值：\\ $\\epsilon_{{f,max}}={0,9:F3}$\\\\", EPSMAX);
        sw9.Close();
        sw8.Close();
    }
}
