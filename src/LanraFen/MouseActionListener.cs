/*
 * Detects double clicks of the left and middle mouse buttons by polling Control.MouseButtons and
 * Cursor.Position every 20 ms on two thread-pool timers, one per button. Each timer runs a small
 * state machine over its own fields. A press arms a click and records the cursor, a release marks
 * it up, and a second press within about 500 ms near the first point raises MouseAction. The event
 * is marshalled to the form's thread with Invoke. The constructor starts polling at once, and
 * closing the form stops and disposes both timers.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace LanraFen
{
    public class MouseActionListener
    {
        /// <summary>
        /// Values carried in MouseActionEventArgs.MouseAction to tell which button was
        /// double-clicked.
        /// </summary>
        public static readonly int DoubleClickLeft = 0;
        public static readonly int DoubleClickMiddle = 1;

        /// <summary>
        /// Polls the left button, while timer2 polls the middle one; both are created stopped (due
        /// time -1) until StartMouseAction runs.
        /// </summary>
        private System.Threading.Timer timer1;
        private System.Threading.Timer timer2;
        
        /// <summary>
        /// Button state seen on the previous tick, so a press is detected only on the up-to-down
        /// edge.
        /// </summary>
        private bool isMouseDownLeft;
        private bool isMouseClickLeft;
        private bool isMouseUpLeft;
        private bool isOccurredDoubleClickLeft;
        /// <summary>
        /// Milliseconds since the first press, counted in 20 ms steps; this only matches real time
        /// while the timer period stays 20.
        /// </summary>
        private int totalTimeLeft;
        private Point prePointLeft = new Point(0, 0);

        private bool isMouseDownMiddle;
        private bool isMouseClickMiddle;
        private bool isMouseUpMiddle;
        private bool isOccurredDoubleClickMiddle;
        private int totalTimeMiddle;
        private Point prePointMiddle = new Point(0, 0);

        private MainForm mainForm;

        public class MouseActionEventArgs : EventArgs
        {
            public int MouseAction;
            public MouseActionEventArgs(int mouseAction)
            {
                this.MouseAction = mouseAction;
            }
        }

        public delegate void MouseActionEventHandler(object sender, MouseActionEventArgs e);
        public event MouseActionEventHandler MouseAction;

        protected virtual void OnMouseAction(MouseActionEventArgs e)
        {
            try
            {
                // Returns early when the form is gone or closing, because Invoke on a disposed
                // form throws; other exceptions from Invoke or handlers are swallowed.
                if (mainForm == null || mainForm.IsDisposed || mainForm.IsMainFormClosed || MouseAction == null)
                {
                    return;
                }
                
                // Invoke is synchronous, so the timer thread waits until the handlers finish on
                // the form's thread.
                mainForm?.Invoke(MouseAction, this, e);
            }
            catch { }
        }
        
        public MouseActionListener(MainForm form)
        {
            mainForm = form;

            // Reading Handle makes sure the window handle exists, which Invoke from a timer thread
            // needs.
            var handle = mainForm.Handle;
            mainForm.FormClosed += (s, e) => DisposeMouseAction();

            var tc1 = new TimerCallback(Timer1_Tick);
            var tc2 = new TimerCallback(Timer2_Tick);

            timer1 = new System.Threading.Timer(tc1, null, -1, -1);
            timer2 = new System.Threading.Timer(tc2, null, -1, -1);

            StartMouseAction();
        }

        public void StartMouseAction()
        {
            timer1.Change(0, 20);
            timer2.Change(0, 20);
        }

        public void StopMouseAction()
        {
            timer1.Change(-1, -1);
            timer2.Change(-1, -1);
        }

        public void DisposeMouseAction()
        {
            StopMouseAction();
            timer1.Dispose();
            timer2.Dispose();
        }

        private void Timer1_Tick(object o)
        {
            if (isMouseClickLeft)
            {
                totalTimeLeft += 20;
                // The check is strictly greater than 500, so 25 ticks (500 ms) still count and the
                // pending click is dropped on the 26th tick, at 520 ms.
                if (totalTimeLeft > 500)
                {
                    totalTimeLeft = 0;
                    isMouseUpLeft = false;
                    isMouseClickLeft = false;
                    return;
                }
            }

            if (isMouseUpLeft && (Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
            {
                if (isOccurredDoubleClickLeft) return;
                isOccurredDoubleClickLeft = true;

                // A second press counts only within 5 of the first point; if it lands farther
                // away, the state is still cleared without raising.
                if (GenericMethods.IsEqualityPoint(Cursor.Position, prePointLeft, 5))
                {
                    OnMouseAction(new MouseActionEventArgs(DoubleClickLeft));
                }

                isMouseUpLeft = false;
                isMouseClickLeft = false;
            }
            else if (isMouseClickLeft && (Control.MouseButtons & MouseButtons.Left) != MouseButtons.Left)
            {
                isMouseUpLeft = true;
            }
            else if (!isMouseDownLeft && (Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
            {
                // First press: record where it happened and restart the timeout window.
                prePointLeft = Cursor.Position;
                totalTimeLeft = 0;
                isOccurredDoubleClickLeft = false;
                isMouseClickLeft = true;
            }

            // Stored last, so the next tick's edge test compares against this tick's state.
            isMouseDownLeft = (Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left;
        }

        private void Timer2_Tick(object o)
        {
            // Same state machine as Timer1_Tick, applied to the middle button and its own fields.
            if (isMouseClickMiddle)
            {
                totalTimeMiddle += 20;
                if (totalTimeMiddle > 500)
                {
                    totalTimeMiddle = 0;
                    isMouseUpMiddle = false;
                    isMouseClickMiddle = false;
                    return;
                }
            }

            if (isMouseUpMiddle && (Control.MouseButtons & MouseButtons.Middle) == MouseButtons.Middle)
            {
                if (isOccurredDoubleClickMiddle) return;
                isOccurredDoubleClickMiddle = true;

                if (GenericMethods.IsEqualityPoint(Cursor.Position, prePointMiddle, 5))
                {
                    OnMouseAction(new MouseActionEventArgs(DoubleClickMiddle));
                }

                isMouseUpMiddle = false;
                isMouseClickMiddle = false;
            }
            else if (isMouseClickMiddle && (Control.MouseButtons & MouseButtons.Middle) != MouseButtons.Middle)
            {
                isMouseUpMiddle = true;
            }
            else if (!isMouseDownMiddle && (Control.MouseButtons & MouseButtons.Middle) == MouseButtons.Middle)
            {
                prePointMiddle = Cursor.Position;
                totalTimeMiddle = 0;
                isOccurredDoubleClickMiddle = false;
                isMouseClickMiddle = true;
            }

            isMouseDownMiddle = (Control.MouseButtons & MouseButtons.Middle) == MouseButtons.Middle;
        }

    }
}
