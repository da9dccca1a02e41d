/*
 * Wires the demo window to console output. Once the designer code has created the controls, every
 * timer event and the button click print their own name together with the timer's TextIdo, and
 * closing the form prints the numeric box's decErtek.
 */
using System;
using System.Windows.Forms;

namespace Example
{
    public partial class PeldaForm : Form
    {
        public PeldaForm()
        {
            // Must come first, because the control fields stay null until it runs.
            InitializeComponent();
            idozitHetiNET1.Event1sec += (s, e) => Kiir("Event1sec");
            idozitHetiNET1.Eventujnap += (s, e) => Kiir("Eventujnap");
            idozitHetiNET1.Oraut += (s, e) => Kiir("Oraut");
            idozitHetiNET1.Event15perc += (s, e) => Kiir("Event15perc");
            idozitHetiNET1.Event60perc += (s, e) => Kiir("Event60perc");
            idozitHetiNET1.Eventfixidopont += (s, e) => Kiir("Eventfixidopont");
            wocButton1.ButtonClick += (s, e) => Kiir("ButtonClick");
            FormClosed += (s, e) => Console.WriteLine("decErtek: " + nTextBoxNoDecDigit1.decErtek);
        }

        private void Kiir(string esemeny)
        {
            Console.WriteLine(esemeny + " " + idozitHetiNET1.TextIdo);
        }
    }
}
