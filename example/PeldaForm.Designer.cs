namespace Example
{
    partial class PeldaForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            idozitHetiNET1 = new myNETIdoIdozitHeti.IdozitHetiNET();
            wocButton1 = new myNETKilepDesign.WocButton();
            nTextBoxNoDecDigit1 = new myNETNumTextBoxNoDecDigit.NTextBoxNoDecDigit();
            SuspendLayout();
            // 
            // idozitHetiNET1
            // 
            idozitHetiNET1.Lefusson15p = true;
            idozitHetiNET1.Lefusson1sec = true;
            idozitHetiNET1.Lefusson60p = true;
            idozitHetiNET1.Lefussonfixidopont = true;
            idozitHetiNET1.Lefussonoraut = true;
            idozitHetiNET1.Location = new System.Drawing.Point(12, 12);
            idozitHetiNET1.Name = "idozitHetiNET1";
            idozitHetiNET1.TabIndex = 0;
            // 
            // nTextBoxNoDecDigit1
            // 
            nTextBoxNoDecDigit1.Location = new System.Drawing.Point(12, 50);
            nTextBoxNoDecDigit1.Name = "nTextBoxNoDecDigit1";
            nTextBoxNoDecDigit1.TabIndex = 1;
            // 
            // wocButton1
            // 
            wocButton1.CloseParentFormOnClick = true;
            wocButton1.Location = new System.Drawing.Point(12, 85);
            wocButton1.Name = "wocButton1";
            wocButton1.TabIndex = 2;
            // 
            // PeldaForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(220, 125);
            Controls.Add(idozitHetiNET1);
            Controls.Add(nTextBoxNoDecDigit1);
            Controls.Add(wocButton1);
            Name = "PeldaForm";
            Text = "Példa";
            ResumeLayout(false);
        }

        #endregion

        private myNETIdoIdozitHeti.IdozitHetiNET idozitHetiNET1;
        private myNETKilepDesign.WocButton wocButton1;
        private myNETNumTextBoxNoDecDigit.NTextBoxNoDecDigit nTextBoxNoDecDigit1;
    }
}
