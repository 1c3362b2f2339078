/*
 * Raises an Elapsed event every Interval seconds, aligned to wall-clock multiples of that
 * interval. The constructor wraps a System.Timers.Timer and forwards its Elapsed through OnElapsed
 * to subscribers of this class's own event. Start blocks the caller, polling once a second until
 * the seconds since midnight divide evenly by Interval, and only then starts the inner timer.
 */
using System;
using System.Timers;
namespace PelmeRia.Threading
{
    public class PointTimerEventArgs
    {
        int _interval;
        public int Interval
        {
            get { return _interval; }
            set { _interval = value; }
        }
    }
    public class PointTimer
    {
        System.Timers.Timer _timer;
        public int Interval
        {
            // The inner timer holds milliseconds and this property exposes whole seconds, so a
            // value of 300 means 300000 ms.
            get { return (int)_timer.Interval / 1000; }
            set { _timer.Interval = value * 1000; }
        }
        private EventHandler _Elapsed;
        public event EventHandler Elapsed
        {
            // Lock-free subscribe: combines onto the delegate last read and installs the result
            // only if the field still holds that delegate; otherwise CompareExchange returns the
            // newer one and the loop retries from it. Remove uses the same loop.
            add
            {
                EventHandler eventDelegate = this._Elapsed;
                EventHandler originalDelegate;
                do
                {
                    originalDelegate = eventDelegate;
                    EventHandler newDelegate = (EventHandler)Delegate.Combine(originalDelegate, value);
                    eventDelegate = System.Threading.Interlocked.CompareExchange(ref this._Elapsed, newDelegate, originalDelegate);

                } while (eventDelegate != originalDelegate);

            }
            remove
            {
                EventHandler eventDelegate = this._Elapsed;
                EventHandler originalDelegate;
                do
                {
                    originalDelegate = eventDelegate;
                    EventHandler newDelegate = (EventHandler)Delegate.Remove(originalDelegate, value);
                    eventDelegate = System.Threading.Interlocked.CompareExchange(ref this._Elapsed, newDelegate, originalDelegate);

                } while (eventDelegate != originalDelegate);
            }
        }

        protected void OnElapsed()
        {
            // Reading the field once keeps a concurrent unsubscribe from nulling it between the
            // check and the call.
            EventHandler handler = this._Elapsed;
            if (handler != null)
            {
                handler(this, new EventArgs());
            }
        }
        public PointTimer(int interval)
        {
            _timer = new System.Timers.Timer(interval * 1000);
            _timer.Elapsed += new ElapsedEventHandler(_timer_Elapsed);
        }

        void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            OnElapsed();
        }
        /// <summary>
        /// With Interval 300, a call at 10:04:58 gives d 36298, so it sleeps; at 10:05:00 d is
        /// 36300, the timer starts and first fires near 10:10:00.
        /// </summary>
        public void Start()
        {
            while (true)
            {
                var tt = DateTime.Now;
                long d = tt.Hour * 60 * 60 + tt.Minute * 60 + tt.Second;
                if (d % Interval == 0)
                {
                    _timer.Start();
                    return;
                }
                System.Threading.Thread.Sleep(1000);
            }
        }
        public void Stop()
        {
            _timer.Stop();
        }
    }
}
