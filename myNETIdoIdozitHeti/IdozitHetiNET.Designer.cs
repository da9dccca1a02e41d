using System;
using System.Drawing;

namespace myNETIdoIdozitHeti
{
    partial class IdozitHetiNET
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            timer1 = new System.Windows.Forms.Timer(components);
            lblTimerTick = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 1000; //1 sec-es időzítés
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // lblTimerTick
            // 
            lblTimerTick.AutoSize = true;
            lblTimerTick.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 238);
            lblTimerTick.Location = new Point(0, 0);
            lblTimerTick.Name = "lblTimerTick";
            lblTimerTick.Size = new Size(0, 19);
            lblTimerTick.TabIndex = 0;
            // 
            // IdozitHetiNET
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(lblTimerTick);
            Name = "IdozitHetiNET";
            Size = new Size(165, 25);
            Load += new EventHandler(IdozitHetiNET_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblTimerTick;
    }
}
