/*
 * A UserControl that shows the current date and time in its label and raises scheduled events from
 * a one-second WinForms timer started by the designer code. Load works out the day number, the day
 * name and the weekday gate, and the Tick handler then runs a fixed sequence each second: update
 * the text, raise the per-second event, refresh the day at 0:01, then test each minute-based
 * schedule. Every schedule except the per-second event keeps a last-fired timestamp, because about
 * sixty ticks fall inside a matching minute but only one event is wanted. The HetNapja weekday
 * filter, applied through _esemenyenged, gates every event except Oraut and Eventujnap.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace myNETIdoIdozitHeti
{
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(IdozitHetiNET), "homokora16.bmp")]
    public partial class IdozitHetiNET : UserControl
    {

        /// <summary>
        /// These are the last-fired times for each schedule. Null means the event has not fired
        /// yet, so the first matching tick always fires.
        /// </summary>
        private DateTime? _utolsoOrautIdopont;
        private DateTime? _utolso15pIdopont;
        private DateTime? _utolso60pIdopont;
        private DateTime? _utolsoFixIdopont;
        private DateTime? _utolsoUjNapIdopont;
        /// <summary>
        /// Holds 1 for Monday through 7 for Sunday after Load runs, and 0 before that.
        /// </summary>
        private int _napsorszam;

        //események
        public event EventHandler Oraut;
        public event EventHandler Event15perc;
        public event EventHandler Event60perc;
        public event EventHandler Eventfixidopont;
        public event EventHandler Event1sec;
        public event EventHandler Eventujnap;

        [Description("Nap neve. 0:01-kor frissül")]
        [Category("Misc")]
        public string Napnev
        {
            get => _napnev;
            private set => _napnev = value;
        }

        [Description("Nap sorszáma. 0:01-kor frissül")]
        [Category("Misc")]
        public int Napsorszam
        {
            get => _napsorszam;
            private set => _napsorszam = value;
        }

        [Description("Dátum és idő")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Misc")]
        public string TextIdo
        {
            get => _textIdo;
            // Besides storing the text, the setter writes it to the label, and the timer sets it
            // on every tick.
            set
            {
                _textIdo = value;
                lblTimerTick.Text = _textIdo;
            }
        }

        [Description("Lefusson 15 percenként esemény. Bevitel: bool")]
        [DefaultValue(false)]
        [Category("Misc")]
        public bool Lefusson15p
        {
            get => _lefusson15p;
            set => _lefusson15p = value;
        }

        [Description("Lefusson 60 percenként esemény. Bevitel: bool")]
        [DefaultValue(false)]
        [Category("Misc")]
        public bool Lefusson60p
        {
            get => _lefusson60p;
            set => _lefusson60p = value;
        }

        [Description("Lefusson fix időpontban esemény. Bevitel: bool")]
        [DefaultValue(false)]
        [Category("Misc")]
        public bool Lefussonfixidopont
        {
            get => _lefussonfixidopont;
            set => _lefussonfixidopont = value;
        }

        [Description("Lefusson az oraut esemény. Megadott percenkét következik be az esemény. Bevitel: bool")]
        [DefaultValue(false)]
        [Category("Misc")]
        public bool Lefussonoraut
        {
            get => _lefussonoraut;
            set => _lefussonoraut = value;
        }

        [Description("Lefusson másodpercenként az esemény. Bevitel: bool")]
        [DefaultValue(false)]
        [Category("Misc")]
        public bool Lefusson1sec
        {
            get => _lefusson1sec;
            set => _lefusson1sec = value;
        }

        [Description("Perceltolás a 15 percenkénti eseményhez. Bevitel: int, tartomány: 0-14")]
        [DefaultValue(2)]
        [Category("Misc")]
        public int Eltol15p
        {
            get => _eltol15p;
            // Out-of-range input is pinned rather than rejected, so 20 becomes 14 and -3 becomes
            // 0. The value is compared with Minute % 15, so 2 fires at :02, :17, :32 and :47.
            set => _eltol15p = Math.Clamp(value, 0, 14);
        }

        [Description("Perceltolás a 60 percenkénti eseményhez. Bevitel: int, tartomány: 0-59")]
        [DefaultValue(2)]
        [Category("Misc")]
        public int Oraperc
        {
            get => _oraperc;
            // This is the single minute of each hour at which Event60perc fires.
            set => _oraperc = Math.Clamp(value, 0, 59);
        }

        [Description("Fix időpont óra. Bevitel: int, tartomány: 0-23")]
        [DefaultValue(6)]
        [Category("Misc")]
        public int FixidoOra
        {
            get => _idopontOra;
            set => _idopontOra = Math.Clamp(value, 0, 23);
        }

        [Description("Fix időpont perc. Bevitel: int, tartomány: 0-59")]
        [DefaultValue(5)]
        [Category("Misc")]
        public int FixidoPerc
        {
            get => _idopontPerc;
            set => _idopontPerc = Math.Clamp(value, 0, 59);
        }

        [Description("Oraut perc. (Megadott percenkét következik be az esemény) Bevitel: int, tartomány: 1-59")]
        [DefaultValue(5)]
        [Category("Misc")]
        public int Percoraut
        {
            get => _percoraut;
            // The lower bound of 1 keeps Minute % Percoraut from dividing by zero. A value of 5
            // fires at minutes 0, 5 … 55. A value of 7 fires at 0, 7 … 56 and then at 0 again, so
            // the last gap of each hour is only 4 minutes.
            set => _percoraut = Math.Clamp(value, 1, 59);
        }

        [Description("Heti időzítés. Az Oraut kivétel! 0-Minden nap, 1-Hétfő ...7-Vasárnap. Bevitel: int, tartomány: 0-7")]
        [DefaultValue(0)]
        [Category("Misc")]
        public int HetNapja
        {
            get => _hetinap;
            // The gate is recomputed at once, so a new weekday applies right away instead of
            // waiting for the 0:01 refresh.
            set
            {
                _hetinap = Math.Clamp(value, 0, 7);
                Esemenyenged(DateTime.Now);
            }
        }

        private int _eltol15p = 2;
        private int _oraperc = 2;
        private int _idopontOra = 6;
        private int _idopontPerc = 5;
        private int _percoraut = 5;
        private int _hetinap = 0;

        private bool _lefusson15p = false;
        private bool _lefusson60p = false;
        private bool _lefussonfixidopont = false;
        private bool _lefussonoraut = false;
        private bool _lefusson1sec = false;

        /// <summary>
        /// Starts true, so gated events can fire before Load evaluates the weekday.
        /// </summary>
        private bool _esemenyenged = true;

        string _textIdo = "";
        string _napnev = "";

        public IdozitHetiNET()
        {
            InitializeComponent();
        }

        private void Napszamnev(DateTime most)
        {
            // DayOfWeek counts Sunday as 0, so it is remapped to 7 to match the 1–7 numbering of
            // HetNapja.
            int sorszam = (int)most.DayOfWeek;
            Napsorszam = sorszam == 0 ? 7 : sorszam;           //0 = Vasárnap → 7, különben 1–6 = H–Szo
            System.Globalization.CultureInfo hunCulture = new System.Globalization.CultureInfo("hu-HU");
            // The day name is formatted in Hungarian and title-cased, which capitalizes its first
            // letter.
            Napnev = hunCulture.TextInfo.ToTitleCase(most.ToString("dddd", hunCulture));
        }

        private void Esemenyenged(DateTime most)
        {
            int sorszam = (int)most.DayOfWeek;
            if (sorszam == 0) sorszam = 7;
            // For example, HetNapja 3 on a Wednesday (DayOfWeek 3) opens the gate, while the same
            // setting on a Sunday (mapped to 7) closes it. A setting of 0 always opens it.
            _esemenyenged = (HetNapja == 0) || (HetNapja == sorszam);
        }

        private void IdozitHetiNET_Load(object sender, EventArgs e)
        {
            DateTime most = DateTime.Now;
            Napszamnev(most);
            Esemenyenged(most);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            DateTime most = DateTime.Now;

            TextIdo = most.ToString("yyyy.MM.dd HH:mm:ss");

            if (Lefusson1sec && _esemenyenged)
            {
                Event1sec?.Invoke(this, EventArgs.Empty);
            }

            // Runs once per calendar date during the 0:01 minute. The day info and the gate are
            // refreshed before the checks below, so the rest of this same tick already uses the
            // new day.
            if (most.Hour == 0 && most.Minute == 1 && (!_utolsoUjNapIdopont.HasValue || _utolsoUjNapIdopont.Value.Date != most.Date))
            {
                _utolsoUjNapIdopont = most;
                Napszamnev(most);
                Esemenyenged(most);
                Eventujnap?.Invoke(this, EventArgs.Empty);
            }

            // Only the hour and minute of the last fire are compared, so the same minute on a
            // later day fires again. This event ignores the weekday gate.
            if (Lefussonoraut && most.Minute % Percoraut == 0 && (!_utolsoOrautIdopont.HasValue || _utolsoOrautIdopont.Value.Hour != most.Hour || _utolsoOrautIdopont.Value.Minute != most.Minute))
            {
                _utolsoOrautIdopont = most;
                Oraut?.Invoke(this, EventArgs.Empty);
            }

            if (Lefusson15p && _esemenyenged && (most.Minute % 15 == Eltol15p) && (!_utolso15pIdopont.HasValue || _utolso15pIdopont.Value.Hour != most.Hour || _utolso15pIdopont.Value.Minute != most.Minute))
            {
                _utolso15pIdopont = most;
                Event15perc?.Invoke(this, EventArgs.Empty);
            }

            // Only the hour is compared, which is enough here because the minute is fixed at
            // Oraperc.
            if (Lefusson60p && _esemenyenged && (most.Minute == Oraperc) && (!_utolso60pIdopont.HasValue || _utolso60pIdopont.Value.Hour != most.Hour))
            {
                _utolso60pIdopont = most;
                Event60perc?.Invoke(this, EventArgs.Empty);
            }

            // Deduplicated by date, so it fires at most once a day, at FixidoOra:FixidoPerc.
            if (Lefussonfixidopont && _esemenyenged && (most.Hour == FixidoOra) && (most.Minute == FixidoPerc) && (!_utolsoFixIdopont.HasValue || _utolsoFixIdopont.Value.Date != most.Date))
            {
                _utolsoFixIdopont = most;
                Eventfixidopont?.Invoke(this, EventArgs.Empty);
            }

        }
    }
}
