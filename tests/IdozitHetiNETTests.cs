using System;
using System.Globalization;
using myNETIdoIdozitHeti;
using Xunit;

namespace myNETTests
{
    public class IdozitHetiNETTests
    {
        private static readonly string[] Napnevek = { "Hétfő", "Kedd", "Szerda", "Csütörtök", "Péntek", "Szombat", "Vasárnap" };

        /// <summary>
        /// Hány eseményt kap a vezérlő: 1sec, oraut, 15p, 60p, fix.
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
        }

        /// <summary>
        /// Minden esemény bekapcsolva, 6:05-re (Percoraut 5, FixidoOra 6 és FixidoPerc 5 az alapérték).
        /// </summary>
        private static IdozitHetiNET MindenBe()
        {
            return new IdozitHetiNET { Lefusson1sec = true, Lefussonoraut = true, Lefusson15p = true, Lefusson60p = true, Lefussonfixidopont = true, Eltol15p = 5, Oraperc = 5 };
        }

        private static int MaiNap()
        {
            int nap = (int)DateTime.Now.DayOfWeek;
            return nap == 0 ? 7 : nap;
        }

        [Fact]
        public void Label_shows_the_time_every_second()
        {
            var idozito = new IdozitHetiNET();
            using var form = Felulet.Mutat(idozito);
            Felulet.Pumpal(1100);
            string elso = idozito.Controls[0].Text;
            DateTime ido = DateTime.ParseExact(elso, "yyyy.MM.dd HH:mm:ss", CultureInfo.InvariantCulture);
            Assert.InRange((DateTime.Now - ido).TotalSeconds, 0, 2);
            Felulet.Pumpal(1100);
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
            Assert.Equal(tegnap % 7 + 1, idozito.Napsorszam);
            Assert.Equal(Napnevek[tegnap % 7], idozito.Napnev);
        }

        [Fact]
        public void Event1sec_every_second_while_switched_on()
        {
            var be = new IdozitHetiNET { Lefusson1sec = true };
            var ki = new IdozitHetiNET();
            var szamlaloBe = new Szamlalo(be);
            var szamlaloKi = new Szamlalo(ki);
            using var form = Felulet.Mutat(be, ki);
            Felulet.Pumpal(2200);
            Assert.InRange(szamlaloBe.Sec, 2, 3);
            Assert.Equal(0, szamlaloKi.Sec);
        }

        [Fact]
        public void Oraut_once_in_a_minute_divisible_by_Percoraut()
        {
            using var ido = new HelyiIdo(10, 10);
            var otperc = new IdozitHetiNET { Lefussonoraut = true, Percoraut = 5 };
            var haromperc = new IdozitHetiNET { Lefussonoraut = true, Percoraut = 3 };
            var ki = new IdozitHetiNET { Percoraut = 5 };
            var szamlalok = new[] { new Szamlalo(otperc), new Szamlalo(haromperc), new Szamlalo(ki) };
            using var form = Felulet.Mutat(otperc, haromperc, ki);
            Felulet.Pumpal(2200);
            Assert.Equal(new[] { 1, 0, 0 }, Array.ConvertAll(szamlalok, sz => sz.Oraut));
        }

        [Fact]
        public void Event15perc_once_at_the_shifted_quarter()
        {
            using var ido = new HelyiIdo(10, 17);
            var eltolt = new IdozitHetiNET { Lefusson15p = true, Eltol15p = 2 };
            var masik = new IdozitHetiNET { Lefusson15p = true, Eltol15p = 3 };
            var ki = new IdozitHetiNET { Eltol15p = 2 };
            var szamlalok = new[] { new Szamlalo(eltolt), new Szamlalo(masik), new Szamlalo(ki) };
            using var form = Felulet.Mutat(eltolt, masik, ki);
            Felulet.Pumpal(2200);
            Assert.Equal(new[] { 1, 0, 0 }, Array.ConvertAll(szamlalok, sz => sz.Negyed));
        }

        [Fact]
        public void Event60perc_once_at_Oraperc()
        {
            using var ido = new HelyiIdo(10, 17);
            var oraperc = new IdozitHetiNET { Lefusson60p = true, Oraperc = 17 };
            var masik = new IdozitHetiNET { Lefusson60p = true, Oraperc = 16 };
            var ki = new IdozitHetiNET { Oraperc = 17 };
            var szamlalok = new[] { new Szamlalo(oraperc), new Szamlalo(masik), new Szamlalo(ki) };
            using var form = Felulet.Mutat(oraperc, masik, ki);
            Felulet.Pumpal(2200);
            Assert.Equal(new[] { 1, 0, 0 }, Array.ConvertAll(szamlalok, sz => sz.Ora));
        }

        [Fact]
        public void Eventfixidopont_once_at_FixidoOra_FixidoPerc()
        {
            using var ido = new HelyiIdo(6, 5);
            var fix = new IdozitHetiNET { Lefussonfixidopont = true, FixidoOra = 6, FixidoPerc = 5 };
            var masikPerc = new IdozitHetiNET { Lefussonfixidopont = true, FixidoOra = 6, FixidoPerc = 6 };
            var masikOra = new IdozitHetiNET { Lefussonfixidopont = true, FixidoOra = 7, FixidoPerc = 5 };
            var ki = new IdozitHetiNET { FixidoOra = 6, FixidoPerc = 5 };
            var szamlalok = new[] { new Szamlalo(fix), new Szamlalo(masikPerc), new Szamlalo(masikOra), new Szamlalo(ki) };
            using var form = Felulet.Mutat(fix, masikPerc, masikOra, ki);
            Felulet.Pumpal(2200);
            Assert.Equal(new[] { 1, 0, 0, 0 }, Array.ConvertAll(szamlalok, sz => sz.Fix));
        }

        [Fact]
        public void HetNapja_lets_events_run_only_on_its_weekday_but_not_Oraut()
        {
            using var ido = new HelyiIdo(6, 5);
            var minden = MindenBe();
            var ma = MindenBe();
            ma.HetNapja = MaiNap();
            var masnap = MindenBe();
            masnap.HetNapja = MaiNap() % 7 + 1;
            var szamlalok = new[] { new Szamlalo(minden), new Szamlalo(ma), new Szamlalo(masnap) };
            using var form = Felulet.Mutat(minden, ma, masnap);
            Felulet.Pumpal(1100);
            foreach (var sz in new[] { szamlalok[0], szamlalok[1] })
            {
                Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { sz.Oraut, sz.Negyed, sz.Ora, sz.Fix });
                Assert.True(sz.Sec > 0);
            }
            Assert.Equal(new[] { 1, 0, 0, 0, 0 }, new[] { szamlalok[2].Oraut, szamlalok[2].Negyed, szamlalok[2].Ora, szamlalok[2].Fix, szamlalok[2].Sec });
        }

        [Fact]
        public void Settings_out_of_range_are_clamped()
        {
            var idozito = new IdozitHetiNET { Eltol15p = -1, Oraperc = -1, FixidoOra = -1, FixidoPerc = -1, Percoraut = 0, HetNapja = -1 };
            Assert.Equal(new[] { 0, 0, 0, 0, 1, 0 }, new[] { idozito.Eltol15p, idozito.Oraperc, idozito.FixidoOra, idozito.FixidoPerc, idozito.Percoraut, idozito.HetNapja });
            idozito.Eltol15p = 15;
            idozito.Oraperc = 60;
            idozito.FixidoOra = 24;
            idozito.FixidoPerc = 60;
            idozito.Percoraut = 60;
            idozito.HetNapja = 8;
            Assert.Equal(new[] { 14, 59, 23, 59, 59, 7 }, new[] { idozito.Eltol15p, idozito.Oraperc, idozito.FixidoOra, idozito.FixidoPerc, idozito.Percoraut, idozito.HetNapja });
        }
    }
}
