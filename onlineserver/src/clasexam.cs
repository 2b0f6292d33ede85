/*
 * Wraps the exam client's database lookups and writes around one clasmain instance. Most methods
 * build SQL with string.Format, escape string arguments through sqlsafe, and then ask main for a
 * row count, a single cell or an execution result. That answer is mapped to a short status string
 * such as "logedin", "MATCHED", "allow" or "Error". Login-style checks only test whether at least
 * one matching row exists, while data lookups return one column of the first row by index. The
 * exam flow records login history, attendance, marks and finish history in separate tables, and
 * several failures also show a modal Windows Forms message box. The shared fields cmdstr and
 * msgstr are overwritten by each call that uses them.
 */
using System;
using System.Linq;
using MySql.Data;
using MySql.Data.MySqlClient;
using System.Windows.Forms;
using System.IO;

namespace onlineserver
{
    public class clasexam
    {
        /// <summary>
        /// Every database call goes through this instance, created in the constructor from the
        /// status, password and mode arguments.
        /// </summary>
        clasmain main;

        /// <summary>
        /// Scratch fields reused across methods for the current query and result; being instance
        /// state, each call replaces what an earlier call left.
        /// </summary>
        string msgstr, cmdstr;

        /// <summary>
        /// Holds a query template decoded from an encoded string before string.Format inserts the
        /// escaped argument.
        /// </summary>
        string en_cmdstr;

        /// <summary>
        /// Last MACLogin outcome, stored as well as returned.
        /// </summary>
        bool msgbool;

        /// <summary>
        /// Decoder for the stored query templates, built with the same key text that _skey passes
        /// to DecodeFrom64.
        /// </summary>
        classecurity _seq = new classecurity("~XERTYCPCK5872630939");

        string _skey = "~XERTYCPCK5872630939";

        /// <summary>
        /// Arguments go unchanged to clasmain; no query runs here.
        /// </summary>
        public clasexam(int _status, string _Password, string _mod)
        {
            main = new clasmain(_status, _Password, _mod);
        }

        /// <summary>
        /// Escapes characters via MySqlHelper.EscapeString so values can sit inside the
        /// single-quoted literals of the formatted SQL; null passes through as null, which
        /// string.Format renders as an empty string.
        /// </summary>
        private static string sqlsafe(string value)
        {
            return value == null ? null : MySqlHelper.EscapeString(value);
        }

        public string examseculogin(string keycode, string LorviFenNum, string ModID, string ExamNum, string SecuCode, string macaddress)
        {
            classecurity hash = new classecurity(keycode);
             // Rebuilds the reference text the client is expected to have encoded, with keycode
             // used both as the hash key and as the text prefix; ModID affects the code but not
             // the query.
             string refcode = string.Format("{0}unt:[{1}]ExID:[{2}]stuID:[{3}]", keycode, ModID, ExamNum, LorviFenNum);
             // The database is consulted only when the encoded reference equals SecuCode exactly;
             // any mismatch returns "error" without a query.
             if (hash.EncodeTo64(refcode) == SecuCode)
             {
                 // A candidate qualifies only while the exam row still has Attend = 'ab';
                 // updateLogin sets it to 'P', after which this check fails for the same exam.
                 cmdstr = string.Format("select * from tbl_examq where StudentID = '{0}' and ExamID = '{1}' and Attend = 'ab'", sqlsafe(LorviFenNum), sqlsafe(ExamNum));
                 if (main.rowcount(cmdstr, "tbl_examq") >= 1)
                 {
                     msgstr = "logedin";
                 }
                 else
                 {
                     msgstr = "error";
                 }
             }
             else
             {
                 msgstr = "error";
             }
             return msgstr;
        }

        public bool MACLogin(string MAC)
        {
            // True only when the registration lookup returns exactly "MATCHED".
            msgbool = MACAddressVerification(MAC) == "MATCHED";
            return this.msgbool;
        }

        public string MACAddressVerification(string _MACAddress)
        {
            // The template is decoded with _skey on every call, then string.Format inserts the
            // escaped MAC address.
            en_cmdstr = _seq.DecodeFrom64("flhFUlRZQ1BDSzU4NzI2MzA5MzlzZWxlY3QgKiBmcm9tIG1hY3JlZyB3aGVyZSBtYWNhZGRyZXNzID0gJ3swfScgYW5kIHN0YXR1cyA9ICdvcGVuJw==", _skey);
            cmdstr = string.Format(en_cmdstr, sqlsafe(_MACAddress));
            // Any matching row counts as registered.
            if (main.rowcount(cmdstr, "macreg") >= 1)
            {
                msgstr = "MATCHED";
            }
            else
            {
                msgstr = "MISMATCHED";
            }
            return msgstr;
        }
        public string MACDtl(string MACID, int col)
        {
            // Same decode-then-format pattern as MACAddressVerification, with a different stored
            // query.
            en_cmdstr = _seq.DecodeFrom64("flhFUlRZQ1BDSzU4NzI2MzA5MzlTRUxFQ1QgKiBGUk9NIG1hY3JlZyBnLCBjZW50cmVhZG1pbiBjLCBjZW50cmUgZSB3aGVyZSAgKGcubWFjYWRkcmVzcyA9ICd7MH0nKSBhbmQgKGcucG9zdGJ5ID0gYy51c2VybmFtZSkgYW5kIChjLmNlbnRyZWlkID0gZS5jZXRyZWlkKQ==", _skey);
            cmdstr = string.Format(en_cmdstr, sqlsafe(MACID));
            if (main.rowcount(cmdstr, "macreg") >= 1)
            {
                // col picks a column of the first returned row; with no row the method returns "_"
                // without calling dataretreve.
                msgstr = main.dataretreve(cmdstr, "macreg", col, 0);
            }
            else
            {
                msgstr = "_";
            }
            return msgstr;
        }
        public string settings(string _property)
        {
            // Uses a local cmdstr, so the shared field is left untouched; returns the third column
            // (index 2) of the property row, or "N/A" when the property is absent.
            string cmdstr = string.Format ("select * from settings where property = '{0}'", sqlsafe(_property));
            if (main.rowcount(cmdstr, "settings") > 0)
            {
                return main.dataretreve(cmdstr, "settings", 2, 0);
            }
            else
                return "N/A";
            
        }
        public string MsgMng()
        {
            // The table name is fixed, so nothing is escaped; descending msgid order puts the
            // highest msgid first, and its second column (index 1) is returned, or an empty string
            // when the table is empty.
            cmdstr = string.Format("select * from {0} ORDER BY msgid DESC", "sysmsg");
            if (main.rowcount(cmdstr, "sysmsg") >= 1)
            {
                msgstr = main.dataretreve(cmdstr, "sysmsg", 1, 0);
            }
            else
            {
                msgstr = "";
            }
            return msgstr;
        }

        public string updateLogin(string LorviFenNum, string ExamNum)
        {
            // Marks the candidate present, which also closes the Attend = 'ab' check in
            // examseculogin for this exam.
            cmdstr = string.Format("update tbl_examq set Attend = 'P' where StudentID = '{0}' and ExamID = '{1}'", sqlsafe(LorviFenNum), sqlsafe(ExamNum));
            // Success is judged only by the result text not starting with "error"; any other text
            // counts as "ok".
            if (!main.execquery(cmdstr).StartsWith("error"))
            {
                msgstr = "ok";
            }
            else
            {
                msgstr = "error";
            }
            return msgstr;
        }

        public string macManager(string _MacAddress)
        {
            cmdstr = string.Format("select * from macmng where MacAddress = '{0}' and status = 'BLOCKED'", sqlsafe(_MacAddress));
            if (main.rowcount(cmdstr, "macmng") >= 1)
            {
                msgstr = "blocked";
                // Besides returning "blocked", this shows a modal dialog, so the call does not
                // return until the user closes it.
                MessageBox.Show("Your MAC Address have been blocked by Admin, Please contact the Admin\nIf you want to activate the MAC Address, please write a mail to admin@exam-service.example and mention the MAC Address.", "Error : MAC Address have been blocked", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                msgstr = "allow";
            }

            return msgstr;
        }

        public string edhatnumManager(string _edhatnum)
        {
            cmdstr = string.Format("select * from candidatemng where edhatnum = '{0}' and status = 'BLOCKED'", sqlsafe(_edhatnum));
            if (main.rowcount(cmdstr, "candidatemng") >= 1)
            {
                msgstr = "blocked";
                // The registration number is echoed in the dialog caption, and the method waits
                // for the dialog to close.
                MessageBox.Show("This LorviFen International Registration has been blocked by the Examination Service Admin.\nPlease contact the Admin or write the mail to admin@exam-service.example, when you are writing a mail to \nadmin please mention the LorviFen Registration Number.", "The LorviFen International Number (" + _edhatnum + ") has been blocked", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                msgstr = "allow";

            return msgstr;
        }

        // write log history when candidate log in to test
        public string logedinhistory(string _edhatnum ,string _couid , string _unitid ,string _macaddress, string _logtype, DateTime dt, string _paper)
        {
            try
            {
                string hisquery = "select count(historyid) from  history";
                // count(historyid) yields a single row, so dataretreve then reads the count value
                // itself; if no row comes back, the id suffix stays empty.
                int rowcount = main.rowcount(hisquery, "history");
                string historycount = "";
                if (rowcount >= 1)
                {
                    historycount = main.dataretreve(hisquery, "history", 0, 0);
                }
                // Date and time parts are joined without zero padding, so a time of 9:05:07
                // becomes "9:5:7".
                string date = dt.Year.ToString() + "-" + dt.Month.ToString() + "-" + dt.Day.ToString();
                string time = dt.Hour.ToString() + ":" + dt.Minute.ToString() + ":" + dt.Second.ToString();
                // The id joins year, then millisecond, second and minute, then day, month and
                // year, then the history count; for example millisecond 42, second 7 and minute 15
                // give the segment "42715".
                string hisid = "LorviFen_EXAM_" + dt.Year.ToString() + "_" + dt.Millisecond.ToString() + dt.Second.ToString() + dt.Minute.ToString() + "_" + dt.Day.ToString() + dt.Month.ToString() + dt.Year.ToString() + "_" + historycount;
                cmdstr = string.Format("insert into history values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}')", sqlsafe(hisid), sqlsafe(_edhatnum), sqlsafe(_couid), sqlsafe(_unitid), date, time, sqlsafe(_macaddress), sqlsafe(_logtype), sqlsafe(_paper));
                // On success the generated id is returned in place of a status word; failures
                // return "Error" with a capital E.
                if (!main.execquery(cmdstr).StartsWith("error"))
                    msgstr = hisid;
                else
                    msgstr = "Error";
            }
            catch
            {
                // Any exception, including one thrown from clasmain, becomes the same "Error"
                // result.
                msgstr = "Error";
            }
            return msgstr;
        }

        //***************** Result Page In Client Application
        public string MACREsult(string MAC, int col)
        {
            // Joins the MAC registration to its centre admin and centre; col 0 gives centreid and
            // col 1 centername, the only selected columns.
            cmdstr = string.Format("SELECT c.centreid,e.centername FROM macreg g, centreadmin c, centre e where (g.postby = c.username) and (c.centreid = e.cetreid) and macaddress = '{0}'", sqlsafe(MAC));

            if (main.rowcount(cmdstr, "macreg") >= 1)
            {
                // Unregistered machines get "N.A" instead of a lookup.
                return main.dataretreve(cmdstr, "macreg", col, 0);
            }
            else
                return "N.A";
        }

        public string mainresult(string _edhatnum, string _modid, string _couid, int _mark)
        {
            try
            {
                // get selected modules serial no 
                int _serialno = Convert.ToInt16(sebasedmod(_modid, 4));
                // _serialno is column 4 of the tbl_module row whose SerialOrder equals _modid,
                // converted with Convert.ToInt16; an empty or non-numeric value throws and lands
                // in the catch.
                cmdstr = string.Format("select * from tbl_results where StudentNo = '{0}' and CourseCode = '{1}' and ModuleCode = '{2}' and semi = {3}", sqlsafe(_edhatnum), sqlsafe(_couid), sqlsafe(_modid), _serialno);
                // An existing row for this student, course, module and semi is updated in place,
                // otherwise a new row is inserted, so a repeat result replaces the mark instead of
                // adding a row.
                if (main.rowcount(cmdstr, "tbl_results") >= 1)
                {
                    // if module and candidate taken exam means get result id and update result
                    string _resultid = main.dataretreve(cmdstr, "tbl_results", 0, 0);
                    // Only the Exam column changes, and ResultID from column 0 narrows the update
                    // to the row just found.
                    cmdstr = string.Format("update tbl_results set Exam = {0} where StudentNo = '{1}' and CourseCode = '{2}' and ModuleCode = '{3}' and ResultID = {4}", _mark.ToString(), sqlsafe(_edhatnum), sqlsafe(_couid), sqlsafe(_modid), _resultid);
                }
                else
                {
                    // means candidate and module doesnt updated in the result
                    // insert into results
                    cmdstr = string.Format("insert into tbl_results values('NULL','{0}','{1}','{2}',0,{3},'_',0,{4})", sqlsafe(_edhatnum), sqlsafe(_couid), sqlsafe(_modid), _mark.ToString(), _serialno.ToString());
                }
                // Whatever execquery returns is passed back unchanged.
                msgstr = main.execquery(cmdstr);
            }
            catch
            {
                msgstr = "Error";
                // Exceptions return "Error" and also show a modal dialog.
                MessageBox.Show("Error in Marks Updating, to Student Profile", "LorviFen International Exam Admin", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return msgstr;
        }

        public string examhistory(string _historyid, DateTime _ExfnishDate, int _mark, string _status, string _modid, string _studentid)
        {
            try
            {
                string date = _ExfnishDate.Year.ToString() + "-" + _ExfnishDate.Month.ToString() + "-" + _ExfnishDate.Day.ToString();
                string time = _ExfnishDate.Hour.ToString() + ":" + _ExfnishDate.Minute.ToString() + ":" + _ExfnishDate.Second.ToString();
                // The finish record is written first; only if it succeeds is the attempt logged to
                // tbl_exstats, the table numattempt counts.
                cmdstr = string.Format("insert into exhistory values('NULL','{0}','{1}','{2}',{3},'{4}')", sqlsafe(_historyid), date, time, _mark.ToString(), sqlsafe(_status));
                if (!main.execquery(cmdstr).StartsWith("error"))
                {
                    cmdstr = string.Format("insert into tbl_exstats values('NULL','{0}','{1}','{2}','{3}',{4})", sqlsafe(_modid), sqlsafe(_studentid), date, time, _mark);
                    // The second insert's result text is returned as is.
                    msgstr = main.execquery(cmdstr);
                }
                else
                    msgstr = "Error";
            }
            catch
            {
                msgstr = "Error";
                MessageBox.Show("Error in Marks Updating, to Student Profile", "LorviFen International Exam Admin", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return msgstr;
        }

        public string personaldata(string edhatnum, int col)
        {
             cmdstr = string.Format("select * from tbl_student where LorviFenNo = '{0}'", sqlsafe(edhatnum));
             // Unlike the login checks, this calls dataretreve with no row count first, so what an
             // unknown number yields is decided by clasmain.
             msgstr = main.dataretreve(cmdstr,"tbl_student",col,0);
             return msgstr;
        }

        public string programmedata(string progid, int col)
        {
            // Same query as tracecoudata.
            cmdstr = string.Format("select * from tbl_course where CourseIndex = '{0}'", sqlsafe(progid));
            msgstr = main.dataretreve(cmdstr, "tbl_course", col, 0);
            return msgstr;
        }

        public string traceserialOrder(string _modid, string _couid)
        {
            cmdstr = string.Format("select * from tbl_module where ModuleIndex = '{0}' and CourseNo = '{1}'", sqlsafe(_modid), sqlsafe(_couid));
            // Returns column 0 of the module row matching both the index and the course.
            msgstr = main.dataretreve(cmdstr, "tbl_module", 0, 0);
            return msgstr;
        }
        public string sebasedmod(string _serialnum, int col)
        {
            // Matches on SerialOrder; mainresult passes a module id here and reads column 4.
            cmdstr = string.Format("select * from  tbl_module where SerialOrder = '{0}'", sqlsafe(_serialnum));
            msgstr = main.dataretreve(cmdstr, "tbl_module", col, 0);
            return msgstr;
        }

        public string tracecoudata(string _couid, int _col)
        {
            cmdstr = string.Format("select * from tbl_course where CourseIndex = '{0}'", sqlsafe(_couid));
            msgstr = main.dataretreve(cmdstr, "tbl_course", _col, 0);
            return msgstr;
        }

        public string traceinsdata(string _insid, int _col)
        {
            cmdstr = string.Format("select * from tbl_company where CompanyRegID = '{0}'", sqlsafe(_insid));
            // Column index selects the field of the first matching company row.
            msgstr = main.dataretreve(cmdstr, "tbl_company", _col, 0);
            return msgstr;
        }

        public string unitdata(string modindex, int col)
        {
            cmdstr = string.Format("select * from tbl_module where ModuleIndex = '{0}'", sqlsafe(modindex));
            // Module lookup by index alone, without the course filter used in traceserialOrder.
            msgstr = main.dataretreve(cmdstr, "tbl_module", col, 0);
            return msgstr;
        }

        public int numattempt(string edhatnum,string modid)
        {
            cmdstr = string.Format("select * from tbl_exstats where ModuleID = '{0}' and StudentID = '{1}'", sqlsafe(modid), sqlsafe(edhatnum));
            // Each tbl_exstats row is one attempt written by examhistory, so the row count is the
            // attempt count, and zero when there are none.
            return main.rowcount(cmdstr, "tbl_exstats");
        }

        public string exampaper(string _unitid)
        {
            try
            {
                cmdstr = string.Format("select * from paper where moduleid = '{0}' and status = 'POSTED'", sqlsafe(_unitid));
                int papercount = main.rowcount(cmdstr, "paper");
                if (papercount > 0)
                {
                    // Bounds are 0 and papercount - 1, and newRandNo's value is used as the row
                    // index; for example, three posted papers give bounds 0 and 2. Column 0 of
                    // that row is returned.
                    clasrandom randpaper = new clasrandom(0, papercount - 1);
                    msgstr = main.dataretreve(cmdstr, "paper", 0, randpaper.newRandNo());
                }
                else
                {
                    // No posted paper for the module returns "PaperNotFound" and shows a dialog.
                    msgstr = "PaperNotFound";
                    MessageBox.Show("Exam Paper Not Found : Please contact the Examination Services","Paper Not Found",MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
            }
            catch
            {
                msgstr = "Error";
                MessageBox.Show("Error in Exam Paper Application, Please Contact the Admin", "LorviFen International Online Test Engine", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            return msgstr;
        }
        public string examsuppervision(string _supercode, string _pwd, string _insid)
        {
            // Supervisor login needs code, password, institution and an open status to match in
            // one row.
            cmdstr = string.Format("select * from examsuppervsn where exasuprcode = '{0}' and pwd = '{1}' and InsID = '{2}' and status = 'open'", sqlsafe(_supercode), sqlsafe(_pwd), sqlsafe(_insid));
            if (main.rowcount(cmdstr, "examsuppervsn") >= 1)
            {
                msgstr = "Logedin";
            }
            else
            {
                msgstr = "Error";
            }

            return msgstr;
        }

        public string photopath(string _edhatnum)
        {
            cmdstr = string.Format("select * from photo where edhatnum = '{0}'", sqlsafe(_edhatnum));
            if (main.rowcount(cmdstr, "photo") >= 1)
            {
                // Column 2 of the photo row is returned; with no row, a fixed image file name is
                // returned so there is still something to display.
                return main.dataretreve(cmdstr, "photo", 2, 0);
            }
            else
            {
                return "warning-icon.png";
            }
        }

        #region "Server Date and Time"
        public DateTime serverDate()
        {
            try
            {
                string url = "http://www.exam-portal.example/";
                System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse();
                // Uses the Date header of an HTTP response as server time; DateTime.Parse turns
                // the GMT text into a local time.
                DateTime dateTime = DateTime.Parse(response.Headers["Date"]);
                response.Close();
                return dateTime;
            }
            catch
            {
                // On any failure, including a missing header that makes Parse throw, this falls
                // back to today's local date at midnight, so the time part is lost.
                DateTime dateTime = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day);
                return dateTime;
            }
        }
        #endregion
        #region "Random Number Generator  - Randomerator"

        /// <summary>
        /// Random Number Generator  - Randomerator
        /// </summary>
        public string randtest()
        {
            // Bounds 0 and 9 are passed to clasrandom, and the drawn number is returned as text.
            clasrandom _randcls = new clasrandom(0, 9);

            return _randcls.newRandNo().ToString();
        }
        #endregion //"Random Number Generator  - Randomerator"
    }
}
