using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Vbe.Interop;

namespace SmartIndenter
{
    internal class AutoIndent
    {
        /// <summary>
        /// Static, so each new AutoIndent stops and replaces the one shared timer. A finalizer
        /// leaves it alone: it belongs to the newest AutoIndent.
        /// </summary>
        private static Timer timer;
        private CodePane mCP;
        private CodeModule mCM;
        private int mLines;
        public AutoIndent()
        {
            // A Windows Forms timer raises Tick on the thread that created it, so the code pane is
            // polled about every 100 ms from the message loop.
            timer?.Dispose();
            timer = new Timer();
            timer.Interval = 100;
            timer.Enabled = false;
            timer.Tick += OnTimedEvent;
        }
        ~AutoIndent()
        {
            if (mCP != null)
            {
                _ = Globals.ReleaseComObject(mCP);
            }
            mCP = null;
            if (mCM != null)
            {
                _ = Globals.ReleaseComObject(mCM);
            }
            mCM = null;
        }

        public bool Enabled
        {
            get
            {
                if (timer == null)
                    return false;
                return timer.Enabled;
            }
            set { if (timer != null)
                    timer.Enabled = value; }
        }

        /// <summary>
        /// The timer is turned off while this runs so ticks cannot overlap. The finally block turns
        /// it back on, and errors are swallowed so polling keeps going.
        /// </summary>
        private void OnTimedEvent(object sender, EventArgs e)
        {
            // automatically called when the timer ticks
            try
            {
                // turn off the timer
                timer.Enabled = false;
                if (Globals.vbe.ActiveCodePane == null)
                {
                    // not much we can do - clean up memory
                    if (mCP != null)
                    {
                        _ = Globals.ReleaseComObject(mCP);
                    }
                    mCP = null;
                    if (mCM != null)
                    {
                        _ = Globals.ReleaseComObject(mCM);
                    }
                    mCM = null;
                    mLines = 0;
                }
                else if (Globals.vbe.ActiveCodePane != mCP)
                {
                    // user switched codepanes - clean up memory
                    if (mCP != null)
                    {
                        _ = Globals.ReleaseComObject(mCP);
                    }
                    mCP = null;
                    if (mCM != null)
                    {
                        _ = Globals.ReleaseComObject(mCM);
                    }
                    mCM = null;
                    // The first tick on a new pane only records the line count as a baseline; it
                    // does not indent.
                    mCP = Globals.vbe.ActiveCodePane;
                    mCM = mCP.CodeModule;
                    mLines = mCM.CountOfLines;
                }
                else if (mCM.CountOfLines != mLines)
                {
                    // code is inserted or deleted - reindent
                    _ = IndenterControl.IndentProcedure(true, true);
                    // Re-read after indenting so the indent's own line changes do not trigger
                    // another pass.
                    mLines = mCM.CountOfLines;
                }
            }
            catch { }
            finally
            {
                // turn back on the timer
                if (timer != null)
                    timer.Enabled = true;
            }
        }
    }
}
