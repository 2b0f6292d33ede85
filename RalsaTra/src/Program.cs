using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RalsaTra
{
    static class Program
    {
        /// <summary>
        /// Starts the exam client on the lock screen:
        /// RalsaTra.exe securitykey mode candidatenumber courseid unitid historyid paperfile [photo]
        /// The key and mode go to onlineserver's key check; the unit is the unit's serial order.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // securitykey, mode, candidate number, course, unit, login history id
            ArrayList lst = new ArrayList { args[0], args[1], args[2], args[3], args[4], args[5] };
            PictureBox pic = new PictureBox();
            if (args.Length > 7)
            {
                pic.Image = Image.FromFile(args[7]);
            }
            string paperfile = Path.GetFullPath(args[6]);
            Application.EnableVisualStyles();
            Application.Run(new ExamLockForm(lst, Path.GetFileName(paperfile), pic, Path.GetDirectoryName(paperfile)));
        }
    }
}
