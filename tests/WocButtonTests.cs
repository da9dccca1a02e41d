/*
 * Tests WocButton by what actually reaches the screen: after pumping, pixels are copied from the
 * inner button, and colours are compared as ARGB integers. Hover is produced by moving the real
 * pointer with xdotool, clicks by PerformClick, and the tooltip is read through a private field.
 * Vart builds the expected tuple that Szinek's result is compared with.
 */
using System.Drawing;
using System.Windows.Forms;
using myNETKilepDesign;
using Xunit;

namespace myNETTests
{
    public class WocButtonTests
    {
        /// <summary>
        /// A képernyőről olvassa a gomb színeit: a gomb teste (bal ív), a keret (felső szél), és hogy van-e szövegszínű képpont.
        /// </summary>
        private static (int gomb, int keret, bool szoveg) Szinek(WocButton wocButton, Color szovegSzin)
        {
            // Pumping first lets pending repaints finish, so the capture shows the latest colours.
            Felulet.Pumpal(300);
            Control gomb = wocButton.Controls[0];
            using var kep = new Bitmap(gomb.Width, gomb.Height);
            using (var g = Graphics.FromImage(kep))
            {
                // Copying from the screen tests the painted result rather than the colour
                // properties.
                g.CopyFromScreen(gomb.PointToScreen(Point.Empty), Point.Empty, kep.Size);
            }
            bool szoveg = false;
            // Every pixel is scanned, and a single exact match with the text colour is enough.
            for (int x = 0; x < kep.Width; x++)
                for (int y = 0; y < kep.Height; y++)
                    szoveg |= kep.GetPixel(x, y).ToArgb() == szovegSzin.ToArgb();
            // Point (12,12) lies inside the body near the left arc, and the middle of row 1 lies
            // on the top border.
            return (kep.GetPixel(12, 12).ToArgb(), kep.GetPixel(kep.Width / 2, 1).ToArgb(), szoveg);
        }

        [Fact]
        public void Draws_a_rounded_button_in_its_colours_and_repaints_when_set()
        {
            var wocButton = new WocButton();
            using var form = Felulet.Mutat(wocButton);
            var gomb = (WocInnerButton)wocButton.Controls[0];
            Assert.Equal("⏻", gomb.Text);
            // The default colours are a dark blue body, a LightSkyBlue border and white text.
            Assert.Equal(Vart(Color.FromArgb(0x0C, 0x26, 0x45), Color.LightSkyBlue), Szinek(wocButton, Color.White));

            gomb.ButtonColor = Color.Red;
            gomb.BorderColor = Color.Lime;
            gomb.TextColor = Color.Yellow;
            // No explicit invalidation is done here, so setting the colour properties must trigger
            // the repaint by itself.
            Assert.Equal(Vart(Color.Red, Color.Lime), Szinek(wocButton, Color.Yellow));
            // The region excludes the corner pixel (0,0), which shows the corners are rounded.
            Assert.False(gomb.Region.IsVisible(0, 0));   //lekerekített sarok
        }

        [Fact]
        public void Hover_and_disabled_colours()
        {
            var wocButton = new WocButton();
            using var form = Felulet.Mutat(wocButton);
            var gomb = (WocInnerButton)wocButton.Controls[0];
            gomb.OnHoverButtonColor = Color.Red;
            gomb.OnHoverBorderColor = Color.Lime;
            gomb.OnHoverTextColor = Color.Yellow;
            Point p = gomb.PointToScreen(new Point(12, 12));
            // The pointer is moved onto the same body point Szinek samples, so the hover colours
            // are what gets captured.
            Felulet.Xdotool($"mousemove {p.X} {p.Y}");
            Assert.Equal(Vart(Color.Red, Color.Lime), Szinek(wocButton, Color.Yellow));

            Felulet.Xdotool("mousemove 0 0");
            Assert.Equal(Vart(Color.FromArgb(0x0C, 0x26, 0x45), Color.LightSkyBlue), Szinek(wocButton, Color.White));

            gomb.DisabledBackColor = Color.Red;
            gomb.DisabledTextColor = Color.Yellow;
            wocButton.Enabled = false;
            // When disabled, the body and text take the disabled colours while the border keeps
            // its default.
            Assert.Equal(Vart(Color.Red, Color.LightSkyBlue), Szinek(wocButton, Color.Yellow));
        }

        private static (int, int, bool) Vart(Color gomb, Color keret)
        {
            // The text flag is always expected true, meaning text-coloured pixels must be present.
            return (gomb.ToArgb(), keret.ToArgb(), true);
        }

        [Fact]
        public void Click_raises_ButtonClick_and_leaves_the_form_open()
        {
            var wocButton = new WocButton();
            int kattintas = 0;
            wocButton.ButtonClick += (s, e) => kattintas++;
            using var form = Felulet.Mutat(wocButton);
            ((Button)wocButton.Controls[0]).PerformClick();
            // Pumping gives any deferred close a chance to happen before visibility is checked.
            Felulet.Pumpal(100);
            Assert.Equal(1, kattintas);
            Assert.True(form.Visible);
        }

        [Fact]
        public void CloseParentFormOnClick_closes_the_form()
        {
            var wocButton = new WocButton { CloseParentFormOnClick = true };
            int kattintas = 0;
            wocButton.ButtonClick += (s, e) => kattintas++;
            using var form = Felulet.Mutat(wocButton);
            bool bezarva = false;
            form.FormClosed += (s, e) => bezarva = true;
            ((Button)wocButton.Controls[0]).PerformClick();
            Felulet.Pumpal(100);
            // With the flag set, the click both closes the form and still raises ButtonClick
            // exactly once.
            Assert.True(bezarva);
            Assert.Equal(1, kattintas);
        }

        [Fact]
        public void Tooltip_says_Kilepes()
        {
            var wocButton = new WocButton();
            // The form is never shown here, so the tooltip must already be set once the control is
            // constructed.
            Assert.Equal("Kilépés", Felulet.Mezo<ToolTip>(wocButton, "_toolTip").GetToolTip(wocButton.Controls[0]));
        }
    }
}
