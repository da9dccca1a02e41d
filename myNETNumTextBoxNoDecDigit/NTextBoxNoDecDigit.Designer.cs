namespace myNETNumTextBoxNoDecDigit
{
    partial class NTextBoxNoDecDigit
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
            NumBox = new System.Windows.Forms.TextBox();
            SuspendLayout();
            // 
            // NumBox
            // 
            NumBox.BackColor = System.Drawing.Color.FromArgb(255, 242, 216);
            NumBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            NumBox.ForeColor = System.Drawing.Color.Navy;
            NumBox.Location = new System.Drawing.Point(0, 0);
            NumBox.Name = "NumBox";
            NumBox.Size = new System.Drawing.Size(80, 21);
            NumBox.TabIndex = 0;
            NumBox.Text = "0";
            NumBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            NumBox.KeyDown += NumBox_KeyDown;
            NumBox.KeyPress += NumBox_KeyPress;
            NumBox.Leave += NumBox_Leave;
            // 
            // NTextBoxNoDecDigit
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(NumBox);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            Name = "NTextBoxNoDecDigit";
            Size = new System.Drawing.Size(80, 21);
            Load += NTextBoxNoDecDigit_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox NumBox;
    }
}
