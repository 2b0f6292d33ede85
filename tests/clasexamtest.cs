using System;
using System.Net;
using System.Text;
using NUnit.Framework;

namespace onlineserver.tests
{
    /// <summary>
    /// clasexam against the local database, behind the key check through the mode that clasmain exempts.
    /// </summary>
    public class clasexamtest : clasdbtest
    {
        [Test]
        public void keyCheckRefuses()
        {
            row("insert into settings (property, value) values (@p0, @p1)", "delete from settings where property = @p0", "examtime", "45");
            row("insert into tbl_student values (@p0)", "delete from tbl_student where LorviFenNo = @p0", "S100");

            // a key that does not decode is refused without a message in mode TRANS
            clasboxtest box = new clasboxtest("Brightfield Academy Online Exam");
            clasexam ex = new clasexam(2, "not a key", "TRANS");
            Assert.IsFalse(box.seen());
            Assert.AreEqual("N/A", ex.settings("examtime"));
            Assert.AreNotEqual("S100", ex.personaldata("S100", 0));

            // a key that decodes but that seckeval lacks is refused with the admin's message
            box = new clasboxtest("Brightfield Academy Online Exam");
            ex = new clasexam(2, Convert.ToBase64String(Encoding.ASCII.GetBytes(new string('k', 60))), "TRANS");
            Assert.IsTrue(box.seen());
            Assert.AreEqual("N/A", ex.settings("examtime"));
            // clasmain ends the application after its message: take that quit here, so that later boxes stay open
            System.Windows.Forms.Application.DoEvents();
        }

        [Test]
        public void candidateLogin()
        {
            row("insert into tbl_examq values (@p0, @p1, @p2)", "delete from tbl_examq where StudentID = @p0", "S100", "E7", "ab");
            string code = new classecurity("K9").EncodeTo64("K9unt:[U5]ExID:[E7]stuID:[S100]");
            clasexam ex = exam();
            Assert.AreEqual("error", ex.examseculogin("K9", "S100", "U5", "E7", "wrong", "AA-BB"));
            Assert.AreEqual("logedin", ex.examseculogin("K9", "S100", "U5", "E7", code, "AA-BB"));
            Assert.AreEqual("ok", ex.updateLogin("S100", "E7"));
            Assert.AreEqual("P", sql("select Attend from tbl_examq where StudentID = @p0", "S100"));
            // once attended, the same code no longer logs in
            Assert.AreEqual("error", ex.examseculogin("K9", "S100", "U5", "E7", code, "AA-BB"));
        }

        [Test]
        public void macChecks()
        {
            row("insert into macreg values (@p0, @p1, @p2)", "delete from macreg where macaddress = @p0", "AA-BB-CC-00-11-22", "open", "admin1");
            row("insert into centreadmin values (@p0, @p1)", "delete from centreadmin where username = @p0", "admin1", "C01");
            row("insert into centre values (@p0, @p1)", "delete from centre where cetreid = @p0", "C01", "Centre One");
            row("insert into macmng values (@p0, @p1)", "delete from macmng where MacAddress = @p0", "AA-BB-CC-99-99-99", "BLOCKED");
            clasexam ex = exam();
            Assert.AreEqual("MATCHED", ex.MACAddressVerification("AA-BB-CC-00-11-22"));
            Assert.AreEqual("MISMATCHED", ex.MACAddressVerification("AA-BB-CC-99-99-99"));
            Assert.IsTrue(ex.MACLogin("AA-BB-CC-00-11-22"));
            Assert.IsFalse(ex.MACLogin("AA-BB-CC-99-99-99"));
            Assert.AreEqual("allow", ex.macManager("AA-BB-CC-00-11-22"));
            clasboxtest box = new clasboxtest("Error : MAC Address have been blocked");
            Assert.AreEqual("blocked", ex.macManager("AA-BB-CC-99-99-99"));
            Assert.IsTrue(box.seen());
            // macreg, centreadmin and centre side by side: the centre's name is the last column
            Assert.AreEqual("Centre One", ex.MACDtl("AA-BB-CC-00-11-22", 6));
            Assert.AreEqual("_", ex.MACDtl("AA-BB-CC-99-99-99", 6));
            Assert.AreEqual("C01", ex.MACREsult("AA-BB-CC-00-11-22", 0));
            Assert.AreEqual("Centre One", ex.MACREsult("AA-BB-CC-00-11-22", 1));
            Assert.AreEqual("N.A", ex.MACREsult("AA-BB-CC-99-99-99", 1));
        }

        [Test]
        public void candidateBlock()
        {
            row("insert into candidatemng values (@p0, @p1)", "delete from candidatemng where edhatnum = @p0", "S666", "BLOCKED");
            clasexam ex = exam();
            Assert.AreEqual("allow", ex.edhatnumManager("S100"));
            clasboxtest box = new clasboxtest("The LorviFen International Number (S666) has been blocked");
            Assert.AreEqual("blocked", ex.edhatnumManager("S666"));
            Assert.IsTrue(box.seen());
        }

        [Test]
        public void settingsAndNewestMessage()
        {
            row("insert into settings (property, value) values (@p0, @p1)", "delete from settings where property = @p0", "examtime", "45");
            row("insert into sysmsg (message) values (@p0)", "delete from sysmsg where message = @p0", "older message");
            row("insert into sysmsg (message) values (@p0)", "delete from sysmsg where message = @p0", "newest message");
            clasexam ex = exam();
            Assert.AreEqual("45", ex.settings("examtime"));
            Assert.AreEqual("N/A", ex.settings("nosuchproperty"));
            Assert.AreEqual("newest message", ex.MsgMng());
        }

        [Test]
        public void loginHistory()
        {
            cleanup("delete from history where edhatnum = @p0", "S100");
            string hisid = exam().logedinhistory("S100", "C1", "U5", "AA-BB", "LOGIN", new DateTime(2026, 3, 4, 10, 20, 30), "paper1.xml");
            Assert.AreEqual("C1 U5 2026-03-04 10:20:30 AA-BB LOGIN paper1.xml",
                sql("select concat_ws(' ', couid, unitid, logdate, logtime, macaddress, logtype, paper) from history where historyid = @p0 and edhatnum = @p1", hisid, "S100"));
        }

        [Test]
        public void results()
        {
            row("insert into tbl_module values (@p0, @p1, @p2, @p3, @p4)", "delete from tbl_module where SerialOrder = @p0", "U5", "M5", "C1", "Unit five", 2);
            cleanup("delete from tbl_results where StudentNo = @p0", "S100");
            cleanup("delete from exhistory where historyid = @p0", "H1");
            cleanup("delete from tbl_exstats where StudentID = @p0", "S100");
            clasexam ex = exam();

            Assert.AreEqual("exicuted", ex.mainresult("S100", "U5", "C1", 40));
            Assert.AreEqual("exicuted", ex.mainresult("S100", "U5", "C1", 75));
            Assert.AreEqual("1 75 2", sql("select concat_ws(' ', count(*), max(Exam), max(semi)) from tbl_results where StudentNo = @p0 and ModuleCode = @p1", "S100", "U5"));

            Assert.AreEqual(0, ex.numattempt("S100", "U5"));
            DateTime finish = new DateTime(2026, 3, 4, 11, 0, 5);
            Assert.AreEqual("exicuted", ex.examhistory("H1", finish, 75, "PASS", "U5", "S100"));
            Assert.AreEqual("exicuted", ex.examhistory("H1", finish, 80, "PASS", "U5", "S100"));
            Assert.AreEqual("2026-03-04 11:00:05 75 PASS", sql("select concat_ws(' ', finishdate, finishtime, mark, status) from exhistory where historyid = @p0 order by exhistoryid", "H1"));
            Assert.AreEqual(2, ex.numattempt("S100", "U5"));
        }

        [Test]
        public void lookups()
        {
            row("insert into tbl_student values (@p0)", "delete from tbl_student where LorviFenNo = @p0", "S100");
            row("insert into tbl_course values (@p0)", "delete from tbl_course where CourseIndex = @p0", "C1");
            row("insert into tbl_module values (@p0, @p1, @p2, @p3, @p4)", "delete from tbl_module where SerialOrder = @p0", "U5", "M5", "C1", "Unit five", 2);
            row("insert into tbl_company values (@p0)", "delete from tbl_company where CompanyRegID = @p0", "I3");
            row("insert into photo (edhatnum, path) values (@p0, @p1)", "delete from photo where edhatnum = @p0", "S100", "photos/S100.png");
            clasexam ex = exam();
            Assert.AreEqual("S100", ex.personaldata("S100", 0));
            Assert.AreEqual("error", ex.personaldata("S999", 0));
            Assert.AreEqual("C1", ex.programmedata("C1", 0));
            Assert.AreEqual("C1", ex.tracecoudata("C1", 0));
            Assert.AreEqual("U5", ex.traceserialOrder("M5", "C1"));
            Assert.AreEqual("error", ex.traceserialOrder("M5", "C2"));
            Assert.AreEqual("2", ex.sebasedmod("U5", 4));
            Assert.AreEqual("Unit five", ex.unitdata("M5", 3));
            Assert.AreEqual("I3", ex.traceinsdata("I3", 0));
            Assert.AreEqual("photos/S100.png", ex.photopath("S100"));
            Assert.AreEqual("warning-icon.png", ex.photopath("S999"));
        }

        [Test]
        public void paperAndSupervision()
        {
            row("insert into paper values (@p0, @p1, @p2)", "delete from paper where paperid = @p0", "P1.xml", "U5", "POSTED");
            row("insert into paper values (@p0, @p1, @p2)", "delete from paper where paperid = @p0", "P2.xml", "U5", "POSTED");
            row("insert into paper values (@p0, @p1, @p2)", "delete from paper where paperid = @p0", "P3.xml", "U5", "DRAFT");
            row("insert into examsuppervsn values (@p0, @p1, @p2, @p3)", "delete from examsuppervsn where exasuprcode = @p0", "SUP1", "pw", "I3", "open");
            clasexam ex = exam();
            for (int i = 0; i < 10; i++)
            {
                Assert.That(ex.exampaper("U5"), Is.EqualTo("P1.xml").Or.EqualTo("P2.xml"));
            }
            Assert.AreEqual("Logedin", ex.examsuppervision("SUP1", "pw", "I3"));
            Assert.AreEqual("Error", ex.examsuppervision("SUP1", "bad", "I3"));
        }
    
        [Test]
        public void serverDateFromThePortal()
        {
            // the portal is asked through the proxy setting: here a listener on this machine
            HttpListener portal = new HttpListener();
            portal.Prefixes.Add("http://*:8123/");
            portal.Start();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:8123");
            portal.BeginGetContext(ar =>
            {
                HttpListenerContext context = portal.EndGetContext(ar);
                context.Response.Headers.Add("Date", "Tue, 03 Mar 2020 10:00:00 GMT");
                context.Response.Close();
            }, null);
            try
            {
                Assert.AreEqual(new DateTime(2020, 3, 3, 10, 0, 0), exam().serverDate().ToUniversalTime());
            }
            finally
            {
                portal.Close();
            }
            // nothing answers: today's date
            Assert.AreEqual(DateTime.Today, exam().serverDate());
        }
    }
}
