using System.Drawing;
using System.Windows.Forms;

namespace myNETKilepDesign;

partial class WocButton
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
        innerButton = new WocInnerButton();
        SuspendLayout();
        //
        // innerButton
        //
        innerButton.Dock = DockStyle.Fill;
        innerButton.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
        innerButton.Location = new Point(0, 0);
        innerButton.Name = "innerButton";
        innerButton.Size = new Size(55, 25);
        innerButton.TabIndex = 0;
        innerButton.Text = "⏻";
        //
        // WocButton
        //
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(innerButton);
        Name = "WocButton";
        Size = new Size(55, 25);
        ResumeLayout(false);
    }

    #endregion

    private WocInnerButton innerButton;
}
