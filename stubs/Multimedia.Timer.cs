// Stand-in for the Windows multimedia timer component (Multimedia.Timer) that the match clock
// uses: real periodic or one-shot ticks from a System.Threading.Timer, raised through
// SynchronizingObject when it is set. Resolution is kept but has no effect here.
using System;
using System.ComponentModel;

namespace Multimedia
{
    public enum TimerMode { OneShot, Periodic }

    public class Timer : Component
    {
        System.Threading.Timer timer;

        public Timer(IContainer container)
        {
            container.Add(this);
        }

        public TimerMode Mode { get; set; }
        public int Period { get; set; }
        public int Resolution { get; set; }
        public ISynchronizeInvoke SynchronizingObject { get; set; }
        public event EventHandler Tick;

        public void Start()
        {
            Stop();
            timer = new System.Threading.Timer(Elapsed, null, Period, Mode == TimerMode.Periodic ? Period : System.Threading.Timeout.Infinite);
        }

        public void Stop()
        {
            if (timer != null) timer.Dispose();
            timer = null;
        }

        void Elapsed(object state)
        {
            if (SynchronizingObject != null && SynchronizingObject.InvokeRequired)
            {
                try { SynchronizingObject.BeginInvoke(new Action(Raise), null); }
                catch (InvalidOperationException) { }
            }
            else Raise();
        }

        void Raise()
        {
            if (Tick != null) Tick(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Stop();
            base.Dispose(disposing);
        }
    }
}
