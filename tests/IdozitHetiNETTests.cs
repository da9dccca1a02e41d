/*
 * Tests IdozitHetiNET by placing it on a shown form, pumping messages for a set time and counting
 * the events it raises. HelyiIdo pins the local clock to a chosen hour and minute. Each scheduled
 * event is then checked on an instance whose settings match that minute and on others that just
 * miss it. The counters subscribe before the form is shown, and Futtat returns them only after the
 * form, and with it the timers, has been disposed.
 */
using System;
using System.Globalization;
using myNETIdoIdozitHeti;
using Xunit;

namespace myNETTests
{
    public class IdozitHetiNETTests
    {
        /// <summary>
        /// Indexed Monday = 0 through Sunday = 6, so a day number from 1 to 7 minus one selects its
        /// name.
        /// </summary>
        private static readonly string[] Napnevek = { "Hétfő", "Kedd", "Szerda", "Csütörtök", "Péntek", "Szombat", "Vasárnap" };

        /// <summary>
        /// Hány eseményt kapott a vezérlő; Mind: kapott-e 1sec-et, és hány oraut, 15p, 60p, fix eseményt.
        /// </summary>
        private sealed class Szamlalo
        {
            public int Sec, Oraut, Negyed, Ora, Fix;

            public Szamlalo(IdozitHetiNET idozito)
            {
                idozito.Event1sec += (s, e) => Sec++;
                idozito.Oraut += (s, e) => Oraut++;
                idozito.Event15perc += (s, e) => Negyed++;
                idozito.Event60perc += (s, e) => Ora++;
                idozito.Eventfixidopont += (s, e) => Fix++;
            }

            /// <summary>
            /// Sec is reduced to 0 or 1 because the number of one-second ticks in a pumping window
            /// varies, while the other counts must be exact.
            /// </summary>
            public int[] Mind => new[] { Math.Sign(Sec), Oraut, Negyed, Ora, Fix };
        }

        /// <summary>
        /// Az időzítőket egy Form-on ms ideig futtatja, és visszaadja, hány eseményt kaptak.
        /// </summary>
        private static Szamlalo[] Futtat(int ms, params IdozitHetiNET[] idozitok)
        {
            // The counters subscribe before Mutat, so events raised during its initial 200 ms of
            // pumping are also counted.
            var szamlalok = Array.ConvertAll(idozitok, i => new Szamlalo(i));
            // Disposing the form at return also disposes the timers, so nothing counts after the
            // method ends.
            using var form = Felulet.Mutat(idozitok);
            Felulet.Pumpal(ms);
            return szamlalok;
        }

        /// <summary>
        /// Minden esemény bekapcsolva, 6:05-re (Percoraut 5, FixidoOra 6 és FixidoPerc 5 az alapérték).
        /// </summary>
        private static IdozitHetiNET MindenBe(int hetNapja)
        {
            // Eltol15p 5 makes minute 05 a shifted quarter, and Oraperc 5 matches it as well, so
            // at 6:05 all five events are due.
            return new IdozitHetiNET { Lefusson1sec = true, Lefussonoraut = true, Lefusson15p = true, Lefusson60p = true, Lefussonfixidopont = true, Eltol15p = 5, Oraperc = 5, HetNapja = hetNapja };
        }

        private static int MaiNap()
        {
            int nap = (int)DateTime.Now.DayOfWeek;
            // DayOfWeek gives Sunday as 0. Mapping it to 7 yields Monday = 1 through Sunday = 7,
            // the numbering Napsorszam is compared against.
            return nap == 0 ? 7 : nap;
        }

        [Fact]
        public void Label_shows_the_time_every_second()
        {
            var idozito = new IdozitHetiNET();
            using var form = Felulet.Mutat(idozito);
            Felulet.Pumpal(1100);
            // Controls[0] is the inner label. Parsing it with the invariant culture fixes the
            // expected text format exactly.
            string elso = idozito.Controls[0].Text;
            DateTime ido = DateTime.ParseExact(elso, "yyyy.MM.dd HH:mm:ss", CultureInfo.InvariantCulture);
            // The displayed time must be current, lagging at most 2 seconds behind the clock.
            Assert.InRange((DateTime.Now - ido).TotalSeconds, 0, 2);
            Felulet.Pumpal(1100);
            // After another 1.1 s the text must have changed, proving it is refreshed and not set
            // once.
            Assert.NotEqual(elso, idozito.Controls[0].Text);
            Assert.Equal(idozito.TextIdo, idozito.Controls[0].Text);
        }

        [Fact]
        public void Day_name_and_number_are_set_on_load()
        {
            var idozito = new IdozitHetiNET();
            using var form = Felulet.Mutat(idozito);
            Assert.Equal(MaiNap(), idozito.Napsorszam);
            Assert.Equal(Napnevek[MaiNap() - 1], idozito.Napnev);
        }

        [Fact]
        public void New_day_at_0_01_refreshes_the_day_once()
        {
            // The clock is set to 23:59 so that a later Tovabb(2) crosses midnight to 0:01.
            using var ido = new HelyiIdo(23, 59);
            var idozito = new IdozitHetiNET();
            int ujnap = 0;
            idozito.Eventujnap += (s, e) => ujnap++;
            using var form = Felulet.Mutat(idozito);
            Felulet.Pumpal(1100);
            int tegnap = idozito.Napsorszam;
            Assert.Equal(0, ujnap);

            ido.Tovabb(2);
            Felulet.Pumpal(2200);
            Assert.Equal(1, ujnap);
            // The day number wraps within 1 to 7. For example, 7 % 7 + 1 = 1, so Sunday is
            // followed by Monday.
            Assert.Equal(tegnap % 7 + 1, idozito.Napsorszam);
            // tegnap % 7 is the zero-based index of the next day. For example, tegnap 3 gives
            // index 3, the name of day 4.
            Assert.Equal(Napnevek[tegnap % 7], idozito.Napnev);
        }

        [Fact]
        public void Event1sec_every_second()
        {
            // Mutat's 200 ms plus 2200 ms of pumping span about 2.4 s, which allows two or three
            // ticks.
            Assert.InRange(Futtat(2200, new IdozitHetiNET { Lefusson1sec = true })[0].Sec, 2, 3);
        }

        [Fact]
        public void Oraut_once_in_a_minute_divisible_by_Percoraut()
        {
            using var ido = new HelyiIdo(10, 10);
            // At minute 10, 10 is divisible by 5 but not by 3. Exactly one Oraut is expected even
            // though the timer ticks many times within that minute.
            var szamlalok = Futtat(2200, new IdozitHetiNET { Lefussonoraut = true, Percoraut = 5 }, new IdozitHetiNET { Lefussonoraut = true, Percoraut = 3 });
            Assert.Equal(new[] { 1, 0 }, Array.ConvertAll(szamlalok, sz => sz.Oraut));
        }

        [Fact]
        public void Event15perc_once_at_the_shifted_quarter()
        {
            using var ido = new HelyiIdo(10, 17);
            // 17 = 15 + 2, so the quarter shifted by 2 matches. With a shift of 3, minute 17 is no
            // quarter.
            var szamlalok = Futtat(2200, new IdozitHetiNET { Lefusson15p = true, Eltol15p = 2 }, new IdozitHetiNET { Lefusson15p = true, Eltol15p = 3 });
            Assert.Equal(new[] { 1, 0 }, Array.ConvertAll(szamlalok, sz => sz.Negyed));
        }

        [Fact]
        public void Event60perc_once_at_Oraperc()
        {
            using var ido = new HelyiIdo(10, 17);
            var szamlalok = Futtat(2200, new IdozitHetiNET { Lefusson60p = true, Oraperc = 17 }, new IdozitHetiNET { Lefusson60p = true, Oraperc = 16 });
            Assert.Equal(new[] { 1, 0 }, Array.ConvertAll(szamlalok, sz => sz.Ora));
        }

        [Fact]
        public void Eventfixidopont_once_at_FixidoOra_FixidoPerc()
        {
            using var ido = new HelyiIdo(6, 5);
            // Only the first instance matches 6:05 in both hour and minute. The others differ in
            // minute or in hour only.
            var szamlalok = Futtat(2200,
                new IdozitHetiNET { Lefussonfixidopont = true, FixidoOra = 6, FixidoPerc = 5 },
                new IdozitHetiNET { Lefussonfixidopont = true, FixidoOra = 6, FixidoPerc = 6 },
                new IdozitHetiNET { Lefussonfixidopont = true, FixidoOra = 7, FixidoPerc = 5 });
            Assert.Equal(new[] { 1, 0, 0 }, Array.ConvertAll(szamlalok, sz => sz.Fix));
        }

        [Fact]
        public void No_event_while_its_Lefusson_is_off()
        {
            using var ido = new HelyiIdo(6, 5);
            // The minute 6:05 would match Eltol15p 5, Oraperc 5 and the default fixed time, yet
            // with every Lefusson flag false the test expects no events.
            Assert.Equal(new[] { 0, 0, 0, 0, 0 }, Futtat(1100, new IdozitHetiNET { Eltol15p = 5, Oraperc = 5 })[0].Mind);
        }

        [Fact]
        public void HetNapja_lets_events_run_only_on_its_weekday_but_not_Oraut()
        {
            using var ido = new HelyiIdo(6, 5);
            // HetNapja 0, today's number and tomorrow's number are compared. The expected counts
            // show that 0 allows every day, and that a different weekday still lets Oraut through.
            var szamlalok = Futtat(1100, MindenBe(0), MindenBe(MaiNap()), MindenBe(MaiNap() % 7 + 1));
            Assert.Equal(new[] { 1, 1, 1, 1, 1 }, szamlalok[0].Mind);
            Assert.Equal(new[] { 1, 1, 1, 1, 1 }, szamlalok[1].Mind);
            Assert.Equal(new[] { 0, 1, 0, 0, 0 }, szamlalok[2].Mind);
        }

        [Fact]
        public void Settings_out_of_range_are_clamped()
        {
            var idozito = new IdozitHetiNET { Eltol15p = -1, Oraperc = -1, FixidoOra = -1, FixidoPerc = -1, Percoraut = 0, HetNapja = -1 };
            // The lower bounds are 0 for every setting except Percoraut, which is raised to 1.
            Assert.Equal(new[] { 0, 0, 0, 0, 1, 0 }, new[] { idozito.Eltol15p, idozito.Oraperc, idozito.FixidoOra, idozito.FixidoPerc, idozito.Percoraut, idozito.HetNapja });
            idozito.Eltol15p = 15;
            idozito.Oraperc = 60;
            idozito.FixidoOra = 24;
            idozito.FixidoPerc = 60;
            idozito.Percoraut = 60;
            idozito.HetNapja = 8;
            // The upper bounds are 14, 59, 23, 59, 59 and 7 respectively.
            Assert.Equal(new[] { 14, 59, 23, 59, 59, 7 }, new[] { idozito.Eltol15p, idozito.Oraperc, idozito.FixidoOra, idozito.FixidoPerc, idozito.Percoraut, idozito.HetNapja });
        }
    }
}
