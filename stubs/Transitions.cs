// Stand-in for the dot-net-transitions library, which no registry here serves: only the members
// this program calls. A transition moves properties (a double such as Opacity, a Color such as
// ForeColor) from their current values to targets, set by reflection on a Windows Forms timer,
// so on the UI thread.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Transitions
{
    /// <summary>
    /// How far along the way to the target a property is at each moment of a transition.
    /// </summary>
    public abstract class TransitionType
    {
        public int Milliseconds { get; protected set; }

        /// <summary>
        /// The share of the way from start to target, for time as a share of Milliseconds.
        /// </summary>
        public abstract double Fraction(double time);
    }

    /// <summary>
    /// Accelerates over the first half and decelerates over the second.
    /// </summary>
    public class TransitionType_EaseInEaseOut : TransitionType
    {
        public TransitionType_EaseInEaseOut(int milliseconds)
        {
            Milliseconds = milliseconds;
        }

        public override double Fraction(double time)
        {
            return time < 0.5 ? 2 * time * time : 1 - 2 * (1 - time) * (1 - time);
        }
    }

    /// <summary>
    /// Goes to the target and back once per flash, so it ends where it began.
    /// </summary>
    public class TransitionType_Flash : TransitionType
    {
        private readonly int _flashes;

        public TransitionType_Flash(int flashes, int millisecondsPerFlash)
        {
            _flashes = flashes;
            Milliseconds = flashes * millisecondsPerFlash;
        }

        public override double Fraction(double time)
        {
            var phase = time * _flashes % 1;
            return time >= 1 ? 0 : phase < 0.5 ? 2 * phase : 2 * (1 - phase);
        }
    }

    public class Transition
    {
        private const int INTERVAL = 15;

        private readonly TransitionType _type;
        private readonly List<Change> _changes = new List<Change>();
        private readonly Timer _timer = new Timer { Interval = INTERVAL };
        private DateTime _started;

        /// <summary>
        /// Raised on the UI thread once every property has reached its end value.
        /// </summary>
        public event EventHandler TransitionCompletedEvent;

        public Transition(TransitionType type)
        {
            _type = type;
            _timer.Tick += OnTick;
        }

        public static void run(object target, string property, object value, TransitionType type)
        {
            var transition = new Transition(type);
            transition.add(target, property, value);
            transition.run();
        }

        public void add(object target, string property, object value)
        {
            _changes.Add(new Change { Target = target, Property = target.GetType().GetProperty(property), To = value });
        }

        public void run()
        {
            foreach (var change in _changes)
            {
                change.From = change.Property.GetValue(change.Target);
            }

            _started = DateTime.Now;
            _timer.Start();
        }

        private void OnTick(object sender, EventArgs e)
        {
            var time = Math.Min(1, (DateTime.Now - _started).TotalMilliseconds / Math.Max(1, _type.Milliseconds));
            var fraction = _type.Fraction(time);
            foreach (var change in _changes)
            {
                change.Property.SetValue(change.Target, Between(change.From, change.To, fraction));
            }

            if (time >= 1)
            {
                _timer.Stop();
                _timer.Dispose();
                TransitionCompletedEvent?.Invoke(this, EventArgs.Empty);
            }
        }

        private static object Between(object from, object to, double fraction)
        {
            if (from is Color start)
            {
                var end = (Color)to;
                return Color.FromArgb(
                    Between(start.A, end.A, fraction), Between(start.R, end.R, fraction),
                    Between(start.G, end.G, fraction), Between(start.B, end.B, fraction));
            }

            var first = Convert.ToDouble(from);
            return first + (Convert.ToDouble(to) - first) * fraction;
        }

        private static int Between(int from, int to, double fraction)
        {
            return (int)Math.Round(from + (to - from) * fraction);
        }

        private class Change
        {
            public object Target;
            public PropertyInfo Property;
            public object From;
            public object To;
        }
    }
}
