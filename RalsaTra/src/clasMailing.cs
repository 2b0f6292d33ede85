/*
 * Two independent helpers for exam mail: one sends an HTML message over SMTP and reports whether
 * sending worked, the other assembles an HTML marks-update log from parallel lists and returns it
 * as a string. The sender reads the SMTP host from the application settings, falling back to a
 * fixed host, and logs in with the supplied account instead of the process's default credentials.
 * The log builder only produces markup and sends nothing. Its output still suits the sender, which
 * marks every body as HTML.
 */
using System;
using onlineserver;
using System.Data.OleDb;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using System.Collections;

namespace RalsaTra
{
    public class clasMailing
    {
        /// <summary>
        /// Holds the outcome of the most recent sendanmail call.
        /// </summary>
        private bool sent = false;

        /// <summary>
        /// Returns true only when SmtpClient.Send completes without throwing, and any exception
        /// raised while sending becomes false. _serveruname and _serverpwd are the mail server
        /// login, while the sender address is fixed. The _cc address is parsed by the MailAddress
        /// constructor before the try block, so a malformed _cc throws out of this method instead
        /// of returning false.
        /// </summary>
        public bool sendanmail(string _to, string _serveruname, string _serverpwd, string _cc, string _txt, string edhatnum, string _unitID, int mk)
        {
            SmtpClient smtp = new SmtpClient();
            //set credentials for connecting to server
            NetworkCredential credentials = new NetworkCredential(_serveruname, _serverpwd);
            //new mail message
            MailMessage newMessage = new MailMessage();
            //who is this message coming FROM?
            MailAddress fromAddress = new MailAddress("examservices@exams.example");
            //define the receipient
            MailAddress ccEmail = new MailAddress(_cc);
            //hold multiple recipients in this collection
            MailAddressCollection myCCCollection = newMessage.CC;
            //add the CC recipient to the carbon copy collection
            myCCCollection.Add(ccEmail);
            //specify the name of the exchange mail server
            smtp.Host = System.Configuration.ConfigurationManager.AppSettings["smtphost"] ?? "mail.exams.example";
            //supply username and password of email account, this is not your email account
            smtp.UseDefaultCredentials = false;
            // These credentials take effect only because UseDefaultCredentials was set to false
            // first; setting it to true later would replace them.
            smtp.Credentials = credentials;
            //who is the message from?
            newMessage.From = fromAddress;

            // edhatnum is appended as given, so a value of A123 gives a subject ending in "for
            // A123".
            newMessage.Subject = "LorviFen Online Exam e Transcript for " + edhatnum.ToString();
            newMessage.IsBodyHtml = true;
                newMessage.Body = _txt.ToString();
                // Adding _to parses it as an address, so a malformed value throws here, outside
                // the try below, instead of producing false.
                newMessage.To.Add(_to);
                try
                {
                    smtp.Send(newMessage);
                    // sent is a field, but every call sets it before returning, so an earlier
                    // result never carries over.
                    sent = true;
                }
                catch (Exception)
                {
                    sent = false;
                }
                // Message and client are released whether Send succeeded or not, because the catch
                // absorbs send failures.
                newMessage.Dispose();
                smtp.Dispose();
                return sent;
        }

        /// <summary>
        /// Builds an outer five-column table with a title row, a summary row and a nested
        /// seven-column marks table. The summary row holds the exam mode, MAC, log date, mailing
        /// date and a fixed carbon-copy address. _index sets the row count, and every other list is
        /// read at the same position. Each list therefore needs at least _index.Count items, or
        /// indexing throws ArgumentOutOfRangeException, and a null item throws on ToString. An
        /// empty _index leaves only the nested header row.
        /// </summary>
        public string logfilesending(string _mac, string _exlog, string _mailing, string _stuname, ArrayList _index, ArrayList _edhatnum, ArrayList _history, ArrayList _prog, ArrayList _unitnum, ArrayList _unit, ArrayList _mk)
        {
            string myHTML = "";
            myHTML += "<table width='100%' border='0' cellpadding='0' cellspacing='0' style='font-family:Tahoma; font-size:12px'>";
            myHTML += "<tr>";
            myHTML += "<td height='37' colspan='5' style='background-color:#069; color:#FFF'><strong>&nbsp;LorviFen International Client Marks Updating Log</strong></td>";
            myHTML += "</tr>";
            myHTML += "<tr>";
            myHTML += "<td width='10%' height='29'><strong>&nbsp;Examination Mod</strong></td>";
            myHTML += "<td width='21%'><strong>&nbsp;Client MAC Address</strong></td>";
            myHTML += "<td width='23%'><strong>&nbsp;Exam / Log Date</strong></td>";
            myHTML += "<td width='23%'><strong>&nbsp;Mailing Date from PC</strong></td>";
            myHTML += "<td width='23%'><strong>&nbsp;Carbon Copy</strong></td>";
            myHTML += "</tr>";
            myHTML += "<tr>";
            myHTML += "<td height='34'>&nbsp;Online</td>";
            myHTML += "<td>&nbsp;" + _mac + "</td>";
            myHTML += "<td>&nbsp;" + _exlog + "</td>";
            myHTML += "<td>&nbsp;" + _mailing + "</td>";
            myHTML += "<td>&nbsp;admin@exams.example</td>";
            myHTML += "</tr>";
            // more rows for repition if more do
            myHTML += "<tr>";
            // The nested table has seven columns of its own, so it sits in one cell spanning all
            // five outer columns.
            myHTML += "<td height='34' colspan='5'><table width='100%' border='1' cellpadding='0' cellspacing='0' style='font-family:Tahoma; font-size:12px'>";
            myHTML += "<tr>";
            myHTML += "<td width='4%' height='30' align='center'><strong>#</strong></td>";
            myHTML += "<td width='9%' align='center'><strong>LorviFen Number</strong></td>";
            myHTML += "<td width='12%' align='center'><strong>Login History ID</strong></td>";
            myHTML += "<td width='34%' align='center'><strong>Programme</strong></td>";
            myHTML += "<td width='8%' align='center'><strong>Main Unit Index</strong></td>";
            myHTML += "<td width='22%' align='center'><strong>Unit ID and Unit Name</strong></td>";
            myHTML += "<td width='11%' align='center'><strong>Marks</strong></td>";
            myHTML += "</tr>";
            // Row i reads position i of every list; for example, a value of 75 in _mk[0] shows in
            // the first row's Marks cell as 75%.
            for (int i = 0; i < _index.Count; i++)
            {
                myHTML += "<tr>";
                myHTML += "<td height='30'>&nbsp;" + _index[i].ToString() + "</td>";
                myHTML += "<td>&nbsp;" + _edhatnum[i].ToString() + "</td>";
                // The history ID appears twice, as the hsID query value of the link and as its
                // visible text.
                myHTML += "<td>&nbsp;<a href='http://www.exams.example/portal/superadmin/files/exmarkupdate.php?hsID=" + _history[i].ToString() + "' target='_new'>" + _history[i].ToString() + "</a></td>";
                myHTML += "<td>&nbsp;" + _prog[i].ToString() + "</td>";
                myHTML += "<td>&nbsp;" + _unitnum[i].ToString() + "</td>";
                myHTML += "<td>&nbsp;" + _unit[i].ToString() + "</td>";
                myHTML += "<td align='center'>&nbsp;" + _mk[i].ToString() + "%</td>";
                myHTML += "</tr>";
            }
            myHTML += "</table></td>";
            myHTML += "</tr>";
            myHTML += "<tr>";
            myHTML += "<td height='29' colspan='5' align='center'>&copy; LorviFen International Ltd</td>";
            myHTML += "</tr>";
            myHTML += "</table>";
            // The returned string is complete table markup, ready for use as an HTML message body.
            return myHTML;
        }
    }
}
