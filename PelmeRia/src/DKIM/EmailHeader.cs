/*
 * Plain data holder for one mail header: a key, its value and a flag marking the value as folded.
 */
using System.Security.Cryptography;

namespace DKIM
{
    public class EmailHeader
    {
        public string Key;
        public string Value;
        public bool FoldedValue;
    }
 
}
