using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using onlineserver;

namespace RalsaTra
{
    /// <summary>
    /// The online exam: the paper's questions one at a time, each with its choices a to d.
    /// After the last one the mark (percent answered right) is recorded for the candidate and shown.
    /// The list holds the security key, the mode, the candidate's number, course, unit and login history id.
    /// Paper: &lt;paper&gt;&lt;question&gt;&lt;qid&gt;1&lt;/qid&gt;&lt;text/&gt;&lt;a/&gt;&lt;b/&gt;&lt;c/&gt;&lt;d/&gt;&lt;answer&gt;b&lt;/answer&gt;&lt;/question&gt;...
    /// </summary>
    public partial class frmOnlineExam : Form
    {
        private ArrayList lst;
        private classxml xml;
        private int count, qid = 1, right = 0;

        public frmOnlineExam(ArrayList _list, string _paper, PictureBox _pictbox, string _tempfolder)
        {
            InitializeComponent();
            lst = _list;
            string path = Path.Combine(_tempfolder, _paper);
            xml = new classxml(path, lst[0].ToString(), "");
            count = XElement.Load(path).Elements("question").Count();

            // the candidate's photo, beside the question
            _pictbox.SetBounds(lblquestion.Right + 6, lblquestion.Top, 100, 120);
            _pictbox.SizeMode = PictureBoxSizeMode.Zoom;
            Controls.Add(_pictbox);
            showquestion();
        }

        private void showquestion()
        {
            lblquestion.Text = qid + ". " + xml.questionpanel(qid, "text");
            foreach (RadioButton rdo in grpchoices.Controls.OfType<RadioButton>())
            {
                rdo.Text = xml.questionpanel(qid, rdo.Tag.ToString());
                rdo.Checked = false;
            }
        }

        private void btnnext_Click(object sender, EventArgs e)
        {
            if (qid > count)
            {
                Close();
                return;
            }
            RadioButton picked = grpchoices.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked);
            if (picked == null)
                return;
            if (picked.Tag.ToString() == xml.questionpanel(qid, "answer"))
                right++;
            qid++;
            if (qid <= count)
            {
                showquestion();
                return;
            }

            // the last question is answered: record the mark and show it
            int mark = right * 100 / count;
            clasexam exam = new clasexam(2, lst[0].ToString(), lst[1].ToString());
            exam.mainresult(lst[2].ToString(), lst[4].ToString(), lst[3].ToString(), mark);
            exam.examhistory(lst[5].ToString(), exam.serverDate(), mark, "FINISHED", lst[4].ToString(), lst[2].ToString());
            lblquestion.Text = "Your mark: " + mark + "%";
            grpchoices.Visible = false;
            btnnext.Text = "Close";
        }

        private void frmOnlineExam_FormClosed(object sender, FormClosedEventArgs e)
        {
            // the lock screen stays open behind this form: closing the exam ends the program
            Application.Exit();
        }
    }
}
