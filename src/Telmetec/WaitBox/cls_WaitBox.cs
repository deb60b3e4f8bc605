/*
 * Shows a modal progress window for a fixed number of seconds and reports whether it ran to the
 * end. The constructor builds the form, progress bar and one-second timer into static fields, then
 * blocks in ShowDialog. The first Paint centers the bar and starts the timer, each Tick advances
 * the bar, and the Tick that passes the limit closes the form. FormClosing turns the static end
 * flag into the result, which is read through DialogResult after the constructor returns. Because
 * all state is static, only one wait box can be live at a time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telmetec.WaitBox
{
    public class cls_WaitBox
    {
        static int cDecal = 14;
        static bool bFormPainted = false;
        static int iWait = 0;
        static int iTimer = 0;
        static Form frm_Wait = null;
        static Label lbl_Wait = null;
        static ProgressBar pbar_Wait = null;
        static Timer tmr_Wait = null;
        static Form frm_Parent = null;
        static bool bEnd = false;

        public cls_WaitBox(Font this_Font, string this_Text, int this_Wait, Form this_Owner, bool this_Close = true)
        {
            bEnd = false;
            bFormPainted = false;

            iWait = this_Wait;
            frm_Parent = this_Owner;

            frm_Wait = new Form();

            tmr_Wait = new Timer();

            pbar_Wait = new ProgressBar();
            lbl_Wait = new Label();

            frm_Wait.Paint += new System.Windows.Forms.PaintEventHandler(frm_Wait_Paint);

            frm_Wait.Font = this_Font;
            frm_Wait.Text = this_Text;

            pbar_Wait.Minimum = 0;
            pbar_Wait.Maximum = iWait;

            pbar_Wait.Left = 2 * cDecal;
            pbar_Wait.Height = cDecal;
            pbar_Wait.Width = 300;
            pbar_Wait.Style = ProgressBarStyle.Blocks;
            frm_Wait.Controls.Add(pbar_Wait);

            frm_Wait.FormBorderStyle = FormBorderStyle.FixedSingle;
            frm_Wait.StartPosition = FormStartPosition.CenterParent;
            frm_Wait.MinimizeBox = false;
            frm_Wait.MaximizeBox = false;
            frm_Wait.ControlBox = this_Close;
            frm_Wait.ShowInTaskbar = false;
            frm_Wait.FormClosing += new FormClosingEventHandler(frm_Wait_FormClosing);

            tmr_Wait.Interval = 1000;
            tmr_Wait.Tick += new EventHandler(tmr_Wait_Tick);

            // Sizes the form from the bar plus one cDecal margin above and below and two on each
            // side, adding the border and title size measured as full size minus client size; with
            // these values the client area is 356 by 42.
            frm_Wait.Height = pbar_Wait.Height + 2 * cDecal + (frm_Wait.Height - frm_Wait.ClientRectangle.Height);
            frm_Wait.Width = pbar_Wait.Width + 2 * pbar_Wait.Left + (frm_Wait.Width - frm_Wait.ClientRectangle.Width);

            // Blocks until the form closes; every handler runs inside this modal loop, so the
            // cleanup below happens only afterwards.
            frm_Wait.ShowDialog(frm_Parent);

            // On detruit tout
            frm_Wait.Dispose();
            tmr_Wait.Dispose();
            frm_Parent = null;
            frm_Wait = null;
            tmr_Wait = null;
            pbar_Wait = null;
            lbl_Wait = null;
        }

        /// <summary>
        /// Runs for both the timer's Close and a user close; only the timer path sets bEnd first,
        /// so OK means the wait completed and Cancel means the form was closed early.
        /// </summary>
        private void frm_Wait_FormClosing(object sender, FormClosingEventArgs e)
        {
            tmr_Wait.Enabled = false;

            if (bEnd)
            {
                _my_DialogResult = DialogResult.OK;
            }
            else
            {
                _my_DialogResult = DialogResult.Cancel;
            }

            frm_Wait.DialogResult = _my_DialogResult;

        }



        private static void frm_Wait_Paint(Object sender, PaintEventArgs e)
        {
            // Only the first paint starts the timer, since Paint fires again on every Refresh from
            // the Tick handler.
            if (bFormPainted == false)
            {
                bFormPainted = true;

                pbar_Wait.Top = (frm_Wait.ClientRectangle.Height - pbar_Wait.Height) / 2;

                iTimer = 0;
                tmr_Wait.Start();
            }
        }

        private void tmr_Wait_Tick(Object sender, EventArgs e)
        {
            // Stopping while the tick runs keeps another tick from arriving during the Refresh;
            // the timer is restarted only if more time remains.
            tmr_Wait.Stop();

            iTimer++;
            try
            {
                pbar_Wait.Value = iTimer;
            }
            catch (Exception)
            {
                ;
            }

            frm_Wait.Refresh();

            // With iWait 3, ticks 1 to 3 restart the timer and tick 4 ends the wait, so the box
            // stays up about four seconds; on that last tick the value exceeds Maximum, the
            // assignment throws, and the bar stays full.
            if (iTimer <= iWait)
            {
                tmr_Wait.Start();
            }
            else
            {
                bEnd = true;
                tmr_Wait.Stop();
                tmr_Wait.Enabled = false; // Pour etre sur

                try
                {
                    pbar_Wait.Value = iTimer;
                }
                catch (Exception)
                {
                    ;
                }

                frm_Wait.Refresh();
                frm_Wait.Close();
            }
        }

        private static DialogResult _my_DialogResult;
        public DialogResult DialogResult
        {
            get { return _my_DialogResult; }
        }
    }
}
