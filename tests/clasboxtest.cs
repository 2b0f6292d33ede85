using System.Threading;
using System.Windows.Forms;

namespace onlineserver.tests
{
    /// <summary>
    /// Closes the message box that a test expects (found by its caption) as soon as it opens,
    /// so that no test waits for a click. seen() ends the watch and tells whether the box came.
    /// </summary>
    public class clasboxtest
    {
        volatile bool caught, ended;

        public clasboxtest(string caption, DialogResult answer = DialogResult.OK)
        {
            new Thread(() =>
            {
                for (int i = 0; i < 300 && !caught && !ended; i++)
                {
                    Thread.Sleep(50);
                    try
                    {
                        foreach (Form box in Application.OpenForms)
                        {
                            if (box.Text == caption && !ended)
                            {
                                caught = true;
                                box.BeginInvoke((MethodInvoker)(() => { box.DialogResult = answer; box.Close(); }));
                            }
                        }
                    }
                    catch (System.InvalidOperationException)
                    {
                        // the list of forms changed while it was read: look again
                    }
                }
            }) { IsBackground = true }.Start();
        }

        public bool seen()
        {
            ended = true;
            return caught;
        }
    }
}
