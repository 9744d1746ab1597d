/*
 * Declares a public parameterless constructor for the partial class Bputfig1 in namespace
 * RalreLor; its body is empty, so new Bputfig1() assigns no fields and runs no code of its own.
 */
using System.Runtime.Versioning;
using System.Windows.Forms;
using RalreLor;
using Tommy;
using System.Security.Cryptography;
using System.Drawing.Printing;
using System.Diagnostics.CodeAnalysis;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Security;
using System.Drawing.Imaging;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Processing;
using SixLabors.Fonts;
using SixLabors.ImageSharp.Drawing.Processing;
using System.Numerics;

namespace RalreLor
{
    partial class Bputfig1
    {
        
		public Bputfig1() 
            {}
    } 
}
