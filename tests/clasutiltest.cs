using System.Collections.Generic;
using System.IO;
using NUnit.Framework;

namespace onlineserver.tests
{
    public class clasutiltest
    {
        [Test]
        public void questionsFromXml()
        {
            string path = Path.GetTempFileName();
            try
            {
                string hidden = new classecurity("K1").EncodeTo64("K1Which is larger, 2 &lt; 3?");
                File.WriteAllText(path, "<paper><question><qid>1</qid><text>What is 50&amp;#37; of 8?</text><img>q1.png</img></question>"
                    + "<question><qid>2</qid><text>" + hidden + "</text></question></paper>");
                classxml xml = new classxml(path, "K1", "");
                Assert.AreEqual("What is 50% of 8?", xml.questionpanel(1, "text"));
                Assert.AreEqual("Which is larger, 2 < 3?", xml.questionpanel(2, "text", "K1"));
                Assert.AreEqual("q1.png", xml.questionpanel_img(1, "img", "K1"));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Test]
        public void strconvertorUndoesOneLevel()
        {
            classxml xml = new classxml("", "", "");
            Assert.AreEqual("<b> & 5%", xml.strconvertor("&lt;b&gt; &amp; 5&#37;"));
            Assert.AreEqual("&lt;", xml.strconvertor("&amp;lt;"));
        }

        [Test]
        public void securityRoundTrip()
        {
            classecurity security = new classecurity("abc");
            Assert.AreEqual("HELLO", security.DecodeFrom64(security.EncodeTo64("abcHELLO"), "abc"));
        }

        [Test]
        public void randomDrawsEachValueOnce()
        {
            clasrandom rand = new clasrandom(3, 7);
            List<int> drawn = new List<int>();
            for (int i = 0; i < 5; i++)
            {
                drawn.Add(rand.newRandNo());
            }
            CollectionAssert.AreEquivalent(new[] { 3, 4, 5, 6, 7 }, drawn);
            // once all are drawn, the last one comes again
            Assert.AreEqual(drawn[4], rand.newRandNo());
        }

        [Test]
        public void stringInBetween()
        {
            CollectionAssert.AreEqual(new[] { "b", "yz" }, clasmain.GetStringInBetween("[", "]", "x[b]yz", false, false));
            Assert.AreEqual("[b]", clasmain.GetStringInBetween("[", "]", "x[b]yz", true, true)[0]);
            CollectionAssert.AreEqual(new[] { "", "xyz" }, clasmain.GetStringInBetween("[", "]", "xyz", false, false));
        }
    }
}
