using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace myNETTests
{
    /// <summary>
    /// A vezérlőket úgy futtatja, ahogy egy program: megjelenített Form-on, üzenetkezeléssel.
    /// </summary>
    internal static class Felulet
    {
        /// <summary>
        /// A vezérlőket egy megjelenített, billentyűfókuszt kapott Form-ra teszi (magyar kultúrában, az egér távol).
        /// </summary>
        public static Form Mutat(params Control[] vezerlok)
        {
            // In hu-HU the comma is the decimal separator, matching what the number box accepts.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("hu-HU");
            var form = new Form();
            form.Controls.AddRange(vezerlok);
            // Keeps the pointer off the controls so hover effects do not change what they draw.
            Xdotool("mousemove 0 0");
            form.Show();
            // --sync waits until the window really has focus; this requires xdotool and an X
            // display.
            Xdotool("windowfocus --sync " + form.Handle.ToInt64());
            // Gives Load and the first paint time to run before the caller inspects the controls.
            Pumpal(200);
            return form;
        }

        /// <summary>
        /// Az üzeneteket (Timer, billentyű, rajzolás) a megadott ideig feldolgozza.
        /// </summary>
        public static void Pumpal(int ms)
        {
            var ora = Stopwatch.StartNew();
            while (ora.ElapsedMilliseconds < ms)
            {
                // Timer ticks are delivered only through message processing on this thread.
                // Without DoEvents no timer event fires.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Application.Run-nal futtatja a Form-ot, mert a Mono csak így dolgozza fel a Tab-ot;
        /// közben 300 ms-onként egy lépést hajt végre, a végén bezárja.
        /// </summary>
        public static void Futtat(Form form, params Action[] lepesek)
        {
            var sor = new Queue<Action>(lepesek);
            // The Tick runs on the UI thread: one step per tick, then closing the form ends
            // Application.Run.
            using var idozito = new System.Windows.Forms.Timer { Interval = 300 };
            idozito.Tick += (s, e) =>
            {
                if (sor.Count > 0) sor.Dequeue()();
                else form.Close();
            };
            idozito.Start();
            Application.Run(form);
        }

        public static void Xdotool(string parancs)
        {
            Process.Start("xdotool", parancs).WaitForExit();
        }

        /// <summary>
        /// Egy privát mező értéke (a ToolTip-eket a vezérlők nem adják ki).
        /// </summary>
        public static T Mezo<T>(object obj, string nev)
        {
            // If no such field exists, GetField returns null and the call throws
            // NullReferenceException.
            return (T)obj.GetType().GetField(nev, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj);
        }
    }

    /// <summary>
    /// A helyi időt a megadott óra:percre állítja a Mono helyi időzónájának cseréjével; Dispose visszaállítja.
    /// </summary>
    internal sealed class HelyiIdo : IDisposable
    {
        /// <summary>
        /// Reads runtime-internal fields by name. If they are absent, the type initializer fails
        /// and every test using this class throws.
        /// </summary>
        private static readonly object _cache = typeof(TimeZoneInfo).GetField("s_cachedData", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        private static readonly FieldInfo _helyi = _cache.GetType().GetField("_localTimeZone", BindingFlags.Instance | BindingFlags.NonPublic);
        private readonly TimeZoneInfo _eredeti = TimeZoneInfo.Local;
        private TimeSpan _eltolas;

        public HelyiIdo(int ora, int perc)
        {
            while (DateTime.UtcNow.Second >= 45) Thread.Sleep(200);   //a teszt ne lépjen át a következő percbe
            DateTime utc = DateTime.UtcNow;
            // Offset from UTC to the wanted time. Example: UTC 08:30 and target 10:10 give +1:40.
            _eltolas = new TimeSpan(ora - utc.Hour, perc - utc.Minute, 0);
            // Keeps the offset within (-12h, +12h]. Example: UTC 23:00 and target 01:00 give -22h,
            // which becomes +2h.
            if (_eltolas > TimeSpan.FromHours(12)) _eltolas -= TimeSpan.FromDays(1);
            if (_eltolas <= TimeSpan.FromHours(-12)) _eltolas += TimeSpan.FromDays(1);
            Tovabb(0);
        }

        /// <summary>
        /// Az órát a megadott percekkel előre állítja.
        /// </summary>
        public void Tovabb(int perc)
        {
            _eltolas += TimeSpan.FromMinutes(perc);
            // Replacing the cached local zone makes DateTime.Now follow the new offset.
            _helyi.SetValue(_cache, TimeZoneInfo.CreateCustomTimeZone("teszt", _eltolas, "teszt", "teszt"));
        }

        public void Dispose()
        {
            // Restores the original zone, so later tests see real local time.
            _helyi.SetValue(_cache, _eredeti);
        }
    }
}
