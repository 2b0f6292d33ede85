/*
 * Reads one field of a question from an XML file: it picks each question element whose qid child
 * equals the id and takes its child named by tag. The file is read and parsed again on every call.
 * The three-argument questionpanel Base64-decodes the value and strips the key-length prefix
 * through classecurity before unescaping; the other two lookups only unescape. msgstr holds the
 * latest result.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace onlineserver
{
    public class classxml
    {

        string xmlpath;
        string msgstr;
        classecurity security;
        public classxml(string _path,string _key,string _password)
        {
            security = new classecurity(_key);
            xmlpath = _path;
        }

        public string questionpanel(int id, string tag,string keystr)
        {     


            string xmlstr=System.IO.File.ReadAllText(xmlpath);
            XElement xml = XElement.Parse(xmlstr);
            // The (int) cast throws if a question has no qid child or a non-integer one.
            var result = from question in xml.Elements("question")
                         where (int)question.Element("qid") == id
                         select (question.Element(tag));

            // With no match, the result is empty.
            msgstr = "";
            // If several questions share the id, the value from the last match is returned.
            foreach (XElement xnode in result)
            {
                msgstr = strconvertor(security.DecodeFrom64(xnode.Value, keystr));
            }           

            return msgstr;
        }

        public string questionpanel(int id, string tag)
        {


            string xmlstr = System.IO.File.ReadAllText(xmlpath);
            XElement xml = XElement.Parse(xmlstr);
            var result = from question in xml.Elements("question")
                         where (int)question.Element("qid") == id
                         select (question.Element(tag));

            msgstr = "";
            foreach (XElement xnode in result)
            {
                msgstr = strconvertor(xnode.Value);
            }

            return msgstr;
        }

        public string strconvertor(string msg)
        {

            // This runs after XElement.Value has already undone one level of escaping. &amp; is
            // replaced last, so "&amp;lt;" yields "&lt;" rather than "<".
            msgstr = msg.Replace("&lt;", "<");
            msgstr = msgstr.Replace("&gt;", ">");
            msgstr = msgstr.Replace("&amp;", "&");
            // &#37; is the numeric character reference for the percent sign.
            msgstr = msgstr.Replace("&#37;", "%");
            return msgstr;
        }

        /// <summary>
        /// Same lookup as the two-argument questionpanel, returning the stored text only unescaped.
        /// </summary>
        public string questionpanel_img(int id, string tag, string keystr)
        {


            string xmlstr = System.IO.File.ReadAllText(xmlpath);
            XElement xml = XElement.Parse(xmlstr);
            var result = from question in xml.Elements("question")
                         where (int)question.Element("qid") == id
                         select (question.Element(tag));

            msgstr = "";
            foreach (XElement xnode in result)
            {
                msgstr = strconvertor(xnode.Value);
            }

            return msgstr;
        }
    }
}
