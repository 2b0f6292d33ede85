using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using NUnit.Framework;
using RalsaTra;

namespace onlineserver.tests
{
    /// <summary>
    /// clasMailing against smtp-sink on this machine (README.md), which keeps each mail it gets as a file.
    /// </summary>
    public class clasmailtest
    {
        static bool send()
        {
            return new clasMailing().sendanmail("candidate@exams.example", "user", "secret", "office@exams.example", "<p>Unit U5: <b>75%</b></p>", "S100", "U5", 75);
        }

        [Test]
        public void sendanmailDelivers()
        {
            string folder = ConfigurationManager.AppSettings["mailfolder"];
            string[] before = Directory.GetFiles(folder);
            Assert.IsTrue(send());
            string[] mails = { };
            for (int i = 0; i < 50 && mails.Length == 0; i++)
            {
                Thread.Sleep(100);
                mails = Directory.GetFiles(folder).Except(before).ToArray();
            }
            Assert.AreEqual(1, mails.Length);
            string mail = File.ReadAllText(mails[0]);
            File.Delete(mails[0]);
            StringAssert.Contains("Subject: LorviFen Online Exam e Transcript for S100", mail);
            StringAssert.Contains("To: candidate@exams.example", mail);
            StringAssert.Contains("Cc: office@exams.example", mail);
            StringAssert.Contains("Content-Type: text/html", mail);
            StringAssert.Contains("<p>Unit U5: <b>75%</b></p>", mail);
        }

        [Test]
        public void sendanmailFailsWithNoServer()
        {
            // another application domain, whose config points the mail at an address where no server answers
            string config = Path.GetTempFileName();
            File.WriteAllText(config, "<configuration><appSettings><add key='smtphost' value='127.0.0.2' /></appSettings></configuration>");
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = TestContext.CurrentContext.TestDirectory, ConfigurationFile = config };
            AppDomain domain = AppDomain.CreateDomain("nomailserver", null, setup);
            try
            {
                domain.DoCallBack(() => AppDomain.CurrentDomain.SetData("sent", send()));
                Assert.AreEqual(false, domain.GetData("sent"));
            }
            finally
            {
                AppDomain.Unload(domain);
                File.Delete(config);
            }
        }

        [Test]
        public void logfilesendingListsEachItem()
        {
            string html = new clasMailing().logfilesending("AA-BB", "2026-03-04", "2026-03-05", "Ann",
                new ArrayList { 1, 2 }, new ArrayList { "S100", "S200" }, new ArrayList { "H1", "H2" }, new ArrayList { "Programme A", "Programme B" },
                new ArrayList { "M5", "M6" }, new ArrayList { "U5 Unit five", "U6 Unit six" }, new ArrayList { 75, 40 });
            int first = html.IndexOf("&nbsp;S100</td>"), second = html.IndexOf("&nbsp;S200</td>");
            Assert.That(first, Is.GreaterThan(0).And.LessThan(second));
            StringAssert.Contains("exmarkupdate.php?hsID=H1' target='_new'>H1</a>", html);
            StringAssert.Contains("exmarkupdate.php?hsID=H2' target='_new'>H2</a>", html);
            Assert.That(html.IndexOf("&nbsp;75%</td>"), Is.GreaterThan(first).And.LessThan(second));
            Assert.That(html.IndexOf("&nbsp;40%</td>"), Is.GreaterThan(second));
        }
    }
}
