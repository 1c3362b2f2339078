/*
 * Holds one refrigerant record as eight string values, each exposed through a read-write property
 * that stores and returns its backing field with no parsing, validation or change notification.
 */
using System.Security.Permissions;
using System.Windows.Forms;

namespace SyneMex.Models
{
    public class Refrigerant
    {
        /// <summary>
        /// Every field starts as null, so reading a property before it is assigned yields null.
        /// </summary>
        private string refType;
        private string refParamTye;
        /// <summary>
        /// The fields from mw through vc are kept as text, so any numeric conversion happens
        /// outside this class, and text that would not parse is stored unchanged.
        /// </summary>
        private string mw;
        private string ttp;
        private string fp;
        private string tc;
        private string pc;
        private string vc;

        public string RefType
        {
            get { return refType; }
            set { refType = value; }
        }
        
        public string RefParamTye
        {
            get { return refParamTye; }
            set { refParamTye = value; }
        }

        public string MW
        {
            get { return mw; }
            set { mw = value; }
        }

        public string TTP
        {
            get { return ttp; }
            set { ttp = value; }
        }
        
        public string FP
        {
            get { return fp; }
            set { fp = value; }
        }
        
        public string TC
        {
            get { return tc; }
            set { tc = value; }
        }
        
        public string PC
        {
            get { return pc; }
            set { pc = value; }
        }
        
        /// <summary>
        /// Like the other setters, this one accepts null and later returns it as is.
        /// </summary>
        public string VC
        {
            get { return vc; }
            set { vc = value; }
        }

    }
}
