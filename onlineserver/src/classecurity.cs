/*
 * Converts text to and from Base64 over ASCII bytes; decoding also drops a leading prefix as long
 * as the given string. msgstr holds the result of the latest call.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using Microsoft.VisualBasic;

namespace onlineserver
{
    public class classecurity
    {
        string key;
        string msgstr;
        public classecurity(string _key)
        {
            key = _key;
        }

        public string EncodeTo64(string toEncode)
        {

            byte[] toEncodeAsBytes
                  = System.Text.ASCIIEncoding.ASCII.GetBytes(toEncode);
            string returnValue
                  = System.Convert.ToBase64String(toEncodeAsBytes);
            msgstr = returnValue;
            return msgstr;
        }

        public string DecodeFrom64(string encodedData,string kestr)
        {
            byte[] encodedDataAsBytes
                = System.Convert.FromBase64String(encodedData);
            string returnValue =
               System.Text.Encoding.ASCII.GetString(encodedDataAsBytes);
            // Strings.Mid is 1-based, so starting at kestr.Length + 1 skips the first kestr.Length
            // characters; "abcHello" with a three-character kestr gives "Hello".
            string returnValue2 = Strings.Mid(returnValue, kestr.Length + 1, returnValue.Length - kestr.Length);
            msgstr = returnValue2;
            return msgstr;
         
        }
    }
}
