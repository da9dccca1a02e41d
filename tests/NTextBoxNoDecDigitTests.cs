/*
 * Tests NTextBoxNoDecDigit on a shown form in the hu-HU culture, where the decimal separator is a
 * comma. Keys are typed with SendKeys into the inner TextBox, which the tests reach as
 * Controls[0]. Parsing and formatting are triggered by moving focus to another TextBox, and
 * colours, fonts and the tooltip are read back from the inner box.
 */
using System.Drawing;
using System.Windows.Forms;
using myNETNumTextBoxNoDecDigit;
using Xunit;

namespace myNETTests
{
    public class NTextBoxNoDecDigitTests
    {
        [Fact]
        public void Typing_lets_in_only_digits_one_comma_minus_and_control_keys()
        {
            var szam = new NTextBoxNoDecDigit();
            using var form = Felulet.Mutat(szam);
            // Mindkijelol gives the inner box focus, so the keys sent next reach it.
            szam.Mindkijelol();
            SendKeys.SendWait("1a2,3,-4{BACKSPACE}");
            Felulet.Pumpal(100);
            // Trace: 'a' is dropped, the second ',' is dropped because only one comma is allowed,
            // '-' is accepted even after digits, and Backspace removes the '4', leaving "12,3-".
            Assert.Equal("12,3-", szam.Controls[0].Text);
        }

        [Fact]
        public void Leaving_the_box_sets_decErtek_and_shows_it_formatted()
        {
            var szam = new NTextBoxNoDecDigit();
            var masik = new TextBox();
            using var form = Felulet.Mutat(szam, masik);
            szam.Mindkijelol();
            SendKeys.SendWait("-12,50");
            // Moving focus away makes the box parse its text. "-12,50" becomes -12.5 and is
            // redisplayed without the trailing zero.
            masik.Focus();
            Felulet.Pumpal(100);
            Assert.Equal(-12.5m, szam.decErtek);
            Assert.Equal("-12,5", szam.Controls[0].Text);
        }

        [Fact]
        public void Leaving_the_box_with_text_that_is_not_a_number_gives_0()
        {
            var szam = new NTextBoxNoDecDigit { decErtek = 7m };
            var masik = new TextBox();
            using var form = Felulet.Mutat(szam, masik);
            szam.Mindkijelol();
            // "1-2" passes the key filter but is not a number, so leaving the box replaces the
            // earlier 7 with 0.
            SendKeys.SendWait("1-2");
            masik.Focus();
            Felulet.Pumpal(100);
            Assert.Equal(0m, szam.decErtek);
            Assert.Equal("0", szam.Controls[0].Text);
        }

        [Fact]
        public void decErtek_rounds_away_from_zero_to_Maxtizedes_and_shows_its_decimals()
        {
            var szam = new NTextBoxNoDecDigit { Maxtizedes = 2 };
            using var form = Felulet.Mutat(szam);
            szam.decErtek = 2.345m;
            // 2.345 rounded to two decimals gives 2.35: the midpoint goes away from zero, and
            // -2.345 likewise gives -2.35.
            Assert.Equal(2.35m, szam.decErtek);
            Assert.Equal("2,35", szam.Controls[0].Text);
            szam.decErtek = -2.345m;
            Assert.Equal(-2.35m, szam.decErtek);
            szam.decErtek = 2.5m;
            // The value is shown with its own decimals, so 2.5 appears as "2,5" and not "2,50".
            Assert.Equal("2,5", szam.Controls[0].Text);
            // GetDecimalPlaces counts the digits after the decimal point and ignores the sign: 7
            // gives 0 and -0.125 gives 3.
            Assert.Equal(new[] { 0, 3 }, new[] { NTextBoxNoDecDigit.GetDecimalPlaces(7m), NTextBoxNoDecDigit.GetDecimalPlaces(-0.125m) });
        }

        [Fact]
        public void FixTizedesHossz_always_shows_Maxtizedes_decimals()
        {
            var szam = new NTextBoxNoDecDigit { Maxtizedes = 3, decErtek = 1.5m };
            using var form = Felulet.Mutat(szam);
            szam.FixTizedesHossz = true;
            // With the flag on, 1.5 is padded to Maxtizedes 3 decimals.
            Assert.Equal("1,500", szam.Controls[0].Text);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Enter_moves_to_the_next_control_only_while_Tabenter(bool tabenter)
        {
            var szam = new NTextBoxNoDecDigit { Tabenter = tabenter };
            var masik = new TextBox();
            bool tovabblepett = false;
            // The steps run 300 ms apart inside a message loop, so the focus check in the third
            // step sees Enter already processed. The form closes after the last step, and only
            // then is the result asserted.
            Felulet.Futtat(Felulet.Mutat(szam, masik),
                () => szam.Mindkijelol(),
                () => SendKeys.Send("{ENTER}"),
                () => tovabblepett = masik.Focused);
            Assert.Equal(tabenter, tovabblepett);
        }

        [Fact]
        public void Enged_and_Csakolvas_switch_the_box_and_its_back_colour()
        {
            var szam = new NTextBoxNoDecDigit();
            using var form = Felulet.Mutat(szam);
            var box = (TextBox)szam.Controls[0];
            int szurke = Color.FromArgb(238, 238, 238).ToArgb();
            // Disabled and read-only both show the grey colour, and switching back restores the
            // default colour.
            int alap = Color.FromArgb(255, 242, 216).ToArgb();
            szam.Enged = false;
            Assert.Equal((false, szurke), (box.Enabled, box.BackColor.ToArgb()));
            szam.Enged = true;
            Assert.Equal((true, alap), (box.Enabled, box.BackColor.ToArgb()));
            szam.Csakolvas = true;
            Assert.Equal((true, szurke), (box.ReadOnly, box.BackColor.ToArgb()));
            szam.Csakolvas = false;
            Assert.Equal((false, alap), (box.ReadOnly, box.BackColor.ToArgb()));
        }

        [Fact]
        public void FontColor_Fontvalaszto_Fontmeret_and_Szelesseg_set_the_box_and_its_size()
        {
            var szam = new NTextBoxNoDecDigit();
            using var form = Felulet.Mutat(szam);
            var box = szam.Controls[0];
            Assert.Equal(Color.Black, box.ForeColor);
            szam.FontColor = NTextBoxNoDecDigit.FontColorValszto.Red;
            Assert.Equal(Color.Red, box.ForeColor);
            szam.FontColor = NTextBoxNoDecDigit.FontColorValszto.Green;
            Assert.Equal(Color.Green, box.ForeColor);

            szam.Fontmeret = 16;
            szam.Fontvalaszto = 2;
            // The size 16 set before the font change is still in effect after Fontvalaszto 2.
            // Selector values 1, 2 and 3 give the three families asserted here.
            Assert.Equal(("Arial", 16f), (box.Font.OriginalFontName, box.Font.Size));
            szam.Fontvalaszto = 3;
            Assert.Equal("Times New Roman", box.Font.OriginalFontName);
            szam.Fontvalaszto = 1;
            Assert.Equal("Microsoft Sans Serif", box.Font.OriginalFontName);

            szam.Szelesseg = 120;
            Assert.Equal(120, box.Width);
            // A 16-point font makes the box taller than 21, and the outer control's size follows
            // the inner box.
            Assert.True(box.Height > 21);
            Assert.Equal(box.Size, szam.Size);
        }

        [Fact]
        public void ToolTipSzoveg_and_Mindkijelol()
        {
            var masik = new TextBox();
            var szam = new NTextBoxNoDecDigit { ToolTipSzoveg = "Összeg" };
            // The other box is added first, so the numeric box does not start with focus, which
            // the focus check below relies on.
            using var form = Felulet.Mutat(masik, szam);
            szam.decErtek = 123.45m;
            var box = (TextBox)szam.Controls[0];
            // The tooltip is read from the private field _toolTipNTextBox.
            var tip = Felulet.Mezo<ToolTip>(szam, "_toolTipNTextBox");
            Assert.Equal("Összeg", tip.GetToolTip(box));
            // An empty string clears the tooltip text.
            szam.ToolTipSzoveg = "";
            Assert.Equal("", tip.GetToolTip(box));

            Assert.False(box.Focused);
            szam.Mindkijelol();
            Assert.True(box.Focused);
            // The caret is placed at position 1 with nothing selected, so the next call must
            // select the whole "123,45" again.
            box.Select(1, 0);
            szam.Mindkijelol();
            Assert.Equal("123,45", box.SelectedText);
        }
    }
}
