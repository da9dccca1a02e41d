/*
 * A WinForms user control that wraps a single TextBox for entering a decimal number with a comma
 * separator and an adjustable number of displayed decimal places. Keystrokes are filtered in
 * KeyPress. When focus leaves the box, the text is parsed back into decErtek, whose setter rounds
 * the value and rewrites the text, so the display is always rebuilt from the stored decimal. The
 * width, font and size properties resize both the inner box and the control, taking the height
 * from the box because a single-line TextBox sets its own height from its font.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace myNETNumTextBoxNoDecDigit
{
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(NTextBoxNoDecDigit), "number_input16.bmp")]
    public partial class NTextBoxNoDecDigit : UserControl
    {
        #region Attributes

        /// <summary>
        /// Cached height of the inner box, refreshed whenever the width or font changes.
        /// </summary>
        private int _magassag;
        private int _maxtizedes = 10;
        private bool _enabled = true;
        private int _szelesseg = 80;
        private int _fontmeret = 10;
        private int _fontvalaszto = 1;
        private string _fontname = "Microsoft Sans Serif";
        private string _txtToolTipSzoveg = "";
        private decimal _decErtek;
        private bool _readonly = false;
        private bool _tabenter = true;
        /// <summary>
        /// Each control instance owns its own ToolTip, used only to attach text to the inner box.
        /// </summary>
        private ToolTip _toolTipNTextBox = new ToolTip();
        private bool _fixTizedesHossz = false;
        private FontColorValszto _fontColor = FontColorValszto.Black;


        #endregion Attributes

        public NTextBoxNoDecDigit()
        {
            InitializeComponent();
            // Applies the default black color, replacing the Navy that InitializeComponent sets.
            FontColor = _fontColor;
        }

        #region Properties

        //Maxtizedes, FixTizedesHossz, Enged, csakolvas, FontColor, DecErtek, Szelesseg, Fontvalaszto, Fontmeret, ToolTipSzoveg


        [Category("Misc")]
        [DefaultValue(10)]
        [Description("A maximális tizedejegyek száma (0-kb. 17) Az értéket is kerekíti, nem csak a kiírást!")]
        public int Maxtizedes
        {
            get { return _maxtizedes; }
            // The displayed text is not refreshed here; the new limit only applies the next time
            // decErtek is assigned.
            set { _maxtizedes = value; }
        }


        [Category("Misc")]
        [DefaultValue(false)]
        [Description("Ha igaz, mindig pontosan Maxtizedes tizedesjegyet jelenít meg, különben csak amennyi szükséges.")]
        public bool FixTizedesHossz
        {
            get { return _fixTizedesHossz; }
            set
            {
                _fixTizedesHossz = value;
                // Reassigns the current value so its setter reformats the text with the new fixed
                // or variable length.
                decErtek = _decErtek;
            }
        }


        [Category("Misc")]
        [DefaultValue(true)]
        [Description("A control státusza (enged-tilt)")]
        public bool Enged
        {
            get { return _enabled; }
            set
            {
                _enabled = value;

                if (_enabled)
                {
                    NumBox.Enabled = true;
                    // Csakolvas also sets the back color, so the color shown follows whichever of
                    // the two properties was set last.
                    NumBox.BackColor = Color.FromArgb(255, 242, 216);
                }
                else
                {
                    NumBox.Enabled = false;
                    NumBox.BackColor = Color.FromArgb(238, 238, 238);
                }
            }
        }


        [Category("Misc")]
        [DefaultValue(false)]
        [Description("A control státusza (ReadOnly)")]
        public bool Csakolvas
        {
            get { return _readonly; }
            set
            {
                _readonly = value;

                if (_readonly == false)
                {
                    NumBox.ReadOnly = false;
                    NumBox.BackColor = Color.FromArgb(255, 242, 216);
                }
                else
                {
                    NumBox.ReadOnly = true;
                    NumBox.BackColor = Color.FromArgb(238, 238, 238);
                }
            }
        }


        [Category("Misc")]
        [DefaultValue(true)]
        [Description("A control Enter billentyűre úgy viselkedik, mintha Tab-ot nyomtunk volna.")]
        public bool Tabenter
        {
            get { return _tabenter; }
            set
            {
                _tabenter = value;
            }
        }


        [Category("DataBindings")]
        [Description("Értékadás (decimális)")]
        public decimal decErtek
        {
            get { return _decErtek; }
            set
            {
                // Rounding happens only when the value has more fractional digits than allowed.
                // Math.Round accepts 0 to 28 digits, so Maxtizedes must stay in that range or this
                // call throws. Example: Maxtizedes 2 and 3.14159 gives 5 digits, more than 2, so
                // the value is stored as 3.14.
                if (GetDecimalPlaces(value) > Maxtizedes)//ha a decimal több jegyre tartalmazna mint lehetséges
                {
                    //Int jegyeket nem lehet kerekíteni, - GetDecimalPlaces(value) > Maxtizedes- feltétel
                    //Math.Round - Szabály: ez Int jegyekre már nem vonatkozik
                    _decErtek = Math.Round(value, Maxtizedes, MidpointRounding.AwayFromZero);
                }
                else
                {
                    _decErtek = value;
                }
                string nToStrFormat;

                if (FixTizedesHossz)
                {
                    // Fixed mode pads with zeros: with Maxtizedes 3, the value 2.5 is shown as
                    // 2.500 (with the current culture's separators).
                    nToStrFormat = "N" + Maxtizedes.ToString();
                }
                else
                {
                    // Variable mode shows only the significant fractional digits. Example: 3.14
                    // gives N2. The N format also inserts the culture's group separators, so 1234
                    // shows as 1,234 or 1 234.
                    nToStrFormat = "N" + GetDecimalPlaces(_decErtek).ToString();
                }

                NumBox.Text = _decErtek.ToString(nToStrFormat);
            }
        }

        /// <summary>
        /// Designer serialization hook: the value is written to generated code only when it is
        /// nonzero, and Reset returns it to zero through the setter so the text is refreshed.
        /// </summary>
        public bool ShouldSerializedecErtek()
        {
            return _decErtek != 0m;
        }

        public void ResetdecErtek()
        {
            decErtek = 0m;
        }

        [Category("Misc")]
        [DefaultValue(80)]
        [Description("A control szélessége")]
        public int Szelesseg
        {
            get { return _szelesseg; }
            set
            {
                _szelesseg = value;
                NumBox.Width = _szelesseg;
                // Width is applied first, and the height is then read back from the box because
                // the TextBox keeps its own font-driven height.
                _magassag = NumBox.Height;
                Size = new Size(_szelesseg, _magassag);
            }
        }

        [Category("Misc")]
        [DefaultValue(1)]
        [Description("Betűválasztó. 1:Microsoft Sans Serif, 2:Arial, 3:Times New Roman")]
        public int Fontvalaszto
        {
            get { return _fontvalaszto; }
            set
            {
                _fontvalaszto = value;
                // Rebuilds the font and resizes the control immediately.
                betutipusmeret();
            }
        }

        [Category("Misc")]
        [DefaultValue(10)]
        [Description("A font mérete")]
        public int Fontmeret
        {
            get { return _fontmeret; }
            set
            {
                _fontmeret = value;
                betutipusmeret();
            }
        }


        [Category("Misc")]
        [DefaultValue(0)]
        [Description("A szöveg színe. 0: Fekete, 1: Piros, 2: Zöld")]
        public FontColorValszto FontColor
        {
            get { return _fontColor; }
            set
            {
                _fontColor = value;
                // Enum values outside the three named members match no case and leave the color
                // unchanged.
                switch (_fontColor)
                {
                    case FontColorValszto.Black:

                        NumBox.ForeColor = Color.Black;

                        break;
                    case FontColorValszto.Red:

                        NumBox.ForeColor = Color.Red;

                        break;
                    case FontColorValszto.Green:

                        NumBox.ForeColor = Color.Green;

                        break;
                }
            }
        }

        [Category("Misc")]
        [Description("A control ToolTip szövege. Az alapértelmezett nem jelenik meg. Csak programból működik jól!")]
        public String ToolTipSzoveg
        {
            get { return _txtToolTipSzoveg; }
            set
            {
                _txtToolTipSzoveg = value;

                // A null or empty text detaches the tooltip from the box instead of setting an
                // empty one.
                if (!string.IsNullOrEmpty(_txtToolTipSzoveg))
                {
                    _toolTipNTextBox.SetToolTip(this.NumBox, _txtToolTipSzoveg);
                }
                else if (NumBox != null)
                {
                    _toolTipNTextBox.SetToolTip(this.NumBox, null);
                }
            }
        }

        /// <summary>
        /// Designer serialization hooks: the tooltip text is written only when it is non-empty.
        /// </summary>
        private bool ShouldSerializeToolTipSzoveg()
        {
            return !string.IsNullOrEmpty(_txtToolTipSzoveg);
        }
        private void ResetToolTipSzoveg()
        {
            this.ToolTipSzoveg = "";
        }


        #endregion Properties

        #region Methods

        public void betutipusmeret()
        {
            // A selector other than 1, 2 or 3 keeps the previously chosen font name.
            switch (_fontvalaszto)
            {
                case 1:
                    _fontname = "Microsoft Sans Serif";
                    break;
                case 2:
                    _fontname = "Arial";
                    break;
                case 3:
                    _fontname = "Times New Roman";
                    break;
            }
            // The size is in points and the style is always bold. Replacing the font changes the
            // box height, which is why the control is resized from it afterwards.
            NumBox.Font = new Font(_fontname, _fontmeret, FontStyle.Bold);
            _magassag = NumBox.Height;
            Size = new Size(_szelesseg, _magassag);
        }

        [Category("Misc")]
        [Description("Fokuszba kerüléskor kijelöli a tartalmat.")]
        public void Mindkijelol()
        {
            // Select gives the box focus first, and SelectAll then marks all of its text.
            this.NumBox.Select();
            this.NumBox.SelectAll();
        }

        private void NTextBoxNoDecDigit_Load(object sender, EventArgs e)
        {
        }

        private void NumBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (Tabenter)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Simulates a Tab keystroke, so focus moves to the next control and
                    // NumBox_Leave reparses and reformats the text.
                    SendKeys.Send("{TAB}");
                }
            }
        }

        private void NumBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through control characters such as Backspace, plus digits, the comma and the
            // minus sign; anything else is swallowed. The position of the minus sign is not
            // checked here, so invalid text is resolved on Leave.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != '-')
            {
                e.Handled = true;
            }

            // A second comma is rejected once the text already contains one.
            if (e.KeyChar == ',' && ((TextBox)sender).Text.IndexOf(',') > -1)
            {
                e.Handled = true;
            }
        }

        private void NumBox_Leave(object sender, EventArgs e)
        {
            decimal ertek;
            // Parsing uses the current culture. Text that fails to parse, such as a lone minus
            // sign, resets the value to zero, and either assignment rewrites the box text in
            // normalized form.
            if (decimal.TryParse(NumBox.Text, out ertek))
            {
                decErtek = ertek;
            }
            else
            {
                decErtek = 0m;
            }
        }

        #endregion Methods

        #region Declarations

        /// <summary>
        /// Choices for the FontColor property; each is mapped to a matching Color.
        /// </summary>
        public enum FontColorValszto
        {
            Black,
            Red,
            Green
        }

        #endregion Declarations

        /// <summary>
        /// Returns how many digits a decimal number has after the decimal comma.
        /// </summary>
        public static int GetDecimalPlaces(decimal n)
        {
            n = Math.Abs(n); // make sure it is positive.
            // Only the fractional part is kept, so 12.375 becomes 0.375.
            n -= Math.Truncate(n);   // remove the integer part of the number.

            var decimalPlaces = 0;
            // Each pass shifts one digit into the integer part and drops it. Example: 0.25 becomes
            // 2.5, then 0.5 (count 1), then 5.0, then 0 (count 2). The loop ends because a decimal
            // has at most 28 fractional digits, and trailing zeros such as those in 1.50m are not
            // counted.
            while (n > 0)
            {
                decimalPlaces++;
                n *= 10;
                n -= Math.Truncate(n);
            }

            return decimalPlaces;
        }


    }//
}//end namespace
