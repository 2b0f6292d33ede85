using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NUnit.Framework;
using RalsaTra;

namespace onlineserver.tests
{
    /// <summary>
    /// The exam client: the lock screen's keyboard hook (through the stand-in stubs/winapi.c) and the online exam form.
    /// </summary>
    public class claslocktest : clasdbtest
    {
        [DllImport("libwinapi.so")]
        static extern IntPtr HookKeyDown(Keys key);

        [Test]
        public void lockSwallowsSystemKeys()
        {
            using (new ExamLockForm(new ArrayList(), "sample.xml", new PictureBox(), ""))
            {
                foreach (Keys key in new[] { Keys.LWin, Keys.RWin, Keys.Tab, Keys.LMenu, Keys.RMenu, Keys.LControlKey, Keys.RControlKey, Keys.F1 })
                {
                    Assert.AreEqual((IntPtr)1, HookKeyDown(key), key.ToString());
                }
                Assert.AreEqual(IntPtr.Zero, HookKeyDown(Keys.A));
            }
        }

        [Test]
        public void examRecordsTheMark()
        {
            row("insert into tbl_module values (@p0, @p1, @p2, @p3, @p4)", "delete from tbl_module where SerialOrder = @p0", "U5", "M5", "C1", "Unit five", 2);
            cleanup("delete from tbl_results where StudentNo = @p0", "S100");
            cleanup("delete from exhistory where historyid = @p0", "H100");
            cleanup("delete from tbl_exstats where StudentID = @p0", "S100");
            // the portal's date is asked through a proxy on this machine where nothing answers
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");

            string papers = Path.Combine(TestContext.CurrentContext.TestDirectory, "..", "..", "..", "..", "RalsaTra", "papers");
            ArrayList lst = new ArrayList { "", "TRANSCRIPTDISB", "S100", "C1", "U5", "H100" };
            frmOnlineExam form = new frmOnlineExam(lst, "sample.xml", new PictureBox(), papers);
            form.Show();
            Func<string, Control> find = name => form.Controls.Find(name, true)[0];
            string[] rdos = { "rdoa", "rdob", "rdoc", "rdod" };

            Assert.AreEqual("1. Which of these is a prime number?", find("lblquestion").Text);
            CollectionAssert.AreEqual(new[] { "4", "9", "11", "15" }, rdos.Select(r => find(r).Text));
            // right, right, wrong
            foreach (string pick in new[] { "rdoc", "rdoa", "rdoa" })
            {
                ((RadioButton)find(pick)).Checked = true;
                ((Button)find("btnnext")).PerformClick();
                if (pick == "rdoc")
                {
                    Assert.AreEqual("2. What is 25% of 80?", find("lblquestion").Text);
                }
            }
            Assert.AreEqual("Your mark: 66%", find("lblquestion").Text);
            Assert.AreEqual(66, sql("select Exam from tbl_results where StudentNo = @p0 and ModuleCode = @p1", "S100", "U5"));
            Assert.AreEqual(66, sql("select mark from exhistory where historyid = @p0", "H100"));
            form.Dispose();
        }
    }
}
