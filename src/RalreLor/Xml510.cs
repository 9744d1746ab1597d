/*
 * Plain data holder with five public integer fields, all starting at 0, and an empty constructor.
 */
using System.Security.Cryptography;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Security;

namespace RalreLor
{
public class Xml510
{
        public  int IA;
        public  int IB;
        public  int IH;
        public  int IC0;
        public  int IS0;
        public Xml510()
            {
            }
}
}
