/*
 * Shows a maximized, borderless white form that installs a keyboard hook through SetWindowsHookEx
 * with captureKey as its callback, swallowing the Windows, Tab, Alt, Control and F1 keys, and
 * after ten timer ticks asks whether the user is ready. The constructor stores the exam data and
 * installs the hook. Load starts the timer, and each tick counts up until the prompt, which either
 * opens frmOnlineExam with the same data or exits the application. The hook handle in ptrHook is
 * shared by the callback, which passes unblocked keys on with it, and by Dispose, which removes
 * it.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace RalsaTra
{
    public partial class ExamLockForm : Form
    {
        /// <summary>
        /// The four values given to the constructor are held only to be passed unchanged to
        /// frmOnlineExam when the user confirms.
        /// </summary>
        private ArrayList lst;
        private string paper;
        private PictureBox pic;
        private string temp;
        private IntPtr ptrHook;
        /// <summary>
        /// Keeping the delegate in a field keeps it reachable while the form lives; native code
        /// holds only a function pointer, so a collected delegate could no longer be called.
        /// </summary>
        private LowLevelKeyboardProc objKeyboardProcess;

        //Declare the structure KBDLLHOOKSTRUCT
        struct KBDLLHOOKSTRUCT
        {
            /// <summary>
            /// Field order follows the native hook record so Marshal.PtrToStructure can read it;
            /// key receives the virtual-key code as a Keys value.
            /// </summary>
            public Keys key;
            public int scanCode;
            public int flags;
            public int time;
            public IntPtr extra;
        }

        public ExamLockForm(ArrayList _list, string _paper, PictureBox _pictbox, string _tempfolder)
        {

            InitializeComponent();
            lst = _list;
            paper = _paper;
            pic = _pictbox;
            temp = _tempfolder;

            // The main module's name is passed to GetModuleHandle so the hook is tied to this
            // executable's module handle.
            ProcessModule objCurrentModule = Process.GetCurrentProcess().MainModule;
            objKeyboardProcess = new LowLevelKeyboardProc(captureKey);
            // With a thread id of 0 the hook is not bound to one thread; the returned handle is
            // kept for CallNextHookEx and for UnhookWindowsHookEx in Dispose.
            ptrHook = SetWindowsHookEx(13, objKeyboardProcess, GetModuleHandle(objCurrentModule.ModuleName), 0);
        }

        //Declare all the Win32 API functions we will be using
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr SetWindowsHookEx(int id, LowLevelKeyboardProc callback, IntPtr hMod, uint dwThreadId);
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool UnhookWindowsHookEx(IntPtr hook);
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr CallNextHookEx(IntPtr hook, int nCode, IntPtr wp, IntPtr lp);
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr GetModuleHandle(string name);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern short GetAsyncKeyState(Keys key);

        private IntPtr captureKey(int nCode, IntPtr wp, IntPtr lp)
        {
            // A negative nCode must go straight to CallNextHookEx without reading lp, which is why
            // every check sits inside this branch.
            if (nCode >= 0)
            {
                // wp is never inspected, so a listed key is swallowed on both press and release.
                KBDLLHOOKSTRUCT objKeyInfo = (KBDLLHOOKSTRUCT)Marshal.PtrToStructure(lp, typeof(KBDLLHOOKSTRUCT));

                //Disabling the Windows keys
                if (objKeyInfo.key == Keys.RWin || objKeyInfo.key == Keys.LWin)
                    return (System.IntPtr)1;

                //Disabling Tab, Alt, Control and F1
                if (objKeyInfo.key == Keys.Tab)
                    return (System.IntPtr)1;
                // Returning a nonzero value stops the event from reaching later hooks and the
                // target window, so the key is simply lost.
                if (objKeyInfo.key == Keys.LMenu || objKeyInfo.key == Keys.RMenu)
                    return (System.IntPtr)1;
                if (objKeyInfo.key == Keys.Control)
                    return (System.IntPtr)1;
                if (objKeyInfo.key == Keys.F1)
                    return (System.IntPtr)1;
                if (objKeyInfo.key == Keys.LWin)
                    return (System.IntPtr)1;
                if (objKeyInfo.key == Keys.RWin)
                    return (System.IntPtr)1;
                if (objKeyInfo.key == Keys.LControlKey)
                    return (System.IntPtr)1;
                if (objKeyInfo.key == Keys.RControlKey)
                    return (System.IntPtr)1;

            }
            // Keys that match no check are handed on unchanged, so ordinary typing still reaches
            // the focused window.
            return CallNextHookEx(ptrHook, nCode, wp, lp);
        }

        private void ExamLockForm_Load(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }

        private int t = 0;

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (timer1.Enabled == true)
            {
                // The designer sets no Interval, so with the timer's default of 100 ms ten ticks
                // take about one second.
                t++;
                if (t == 10)
                {
                    // Stopping the timer before the modal MessageBox keeps ticks from firing while
                    // it is open, so the prompt appears once.
                    timer1.Enabled = false;
                    if (MessageBox.Show("Are you ready for the Exam?", "LorviFen International Examination System", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The lock form is not closed here, so it stays open with its hook still
                        // active while the exam form runs.
                        frmOnlineExam exam = new frmOnlineExam(lst, paper, pic, temp);
                        exam.Show();
                    }
                    else
                    {
                        // Declining ends the whole application rather than just this form.
                        Application.Exit();
                    }
                }
            }
        }

        private delegate IntPtr LowLevelKeyboardProc(int nCode, IntPtr wParam, IntPtr lParam);

    }
}
