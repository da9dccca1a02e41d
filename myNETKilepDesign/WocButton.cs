using System;
using System.Windows.Forms;
using System.Drawing;
using myNETKilepDesign.Properties;
using System.ComponentModel;

namespace myNETKilepDesign;

/// <summary>
/// Represents a customizable button control with an integrated tooltip and the ability
/// to close its parent form upon click.
/// </summary>
[ToolboxBitmap(typeof(WocButton), "Exit.bmp")]
public partial class WocButton : UserControl
{
    /// <summary>
    /// The <see cref="ToolTip"/> instance associated with the <see cref="WocInnerButton"/>.
    /// </summary>
    private readonly ToolTip _toolTip = new();

    /// <summary>
    /// Gets or sets a value indicating whether the parent form should close when the button is clicked.
    /// </summary>
    [Category("Behavior")]
    [DefaultValue(false)]
    public bool CloseParentFormOnClick { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="WocButton"/> class.
    /// </summary>
    public WocButton()
    {
        InitializeComponent();
        DoubleBuffered = true;
        Size = new Size(55, 25);
        components?.Add(_toolTip);
        _toolTip.SetToolTip(innerButton, "Kilépés");
        // The inner button fills the control, so clicks land on it and are relayed here.
        innerButton.Click += (s, e) =>
        {
            // Subscribers run before the form closes, so they still see it open and can save state
            // first.
            ButtonClick?.Invoke(this, e);
            // FindForm returns null when the control is not on a form, and the close is then
            // skipped.
            if (CloseParentFormOnClick)
                FindForm()?.Close();
        };
    }

    /// <summary>
    /// Occurs when the button is clicked by the user.
    /// </summary>
    [Category("Action")]
    [Description("Occurs when the button is clicked.")]
    public event EventHandler? ButtonClick;
}
