using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace myNETKilepDesign;

/// <summary>
/// Custom drawn button control to provide a rounded, modern button style with additional functionality.
/// </summary>
[ToolboxItem(false)]
public class WocInnerButton : Button
{
    /// <summary>
    /// Is the mouse of the user hovering over a button or not. Initial value is <c>false</c>.
    /// </summary>
    private bool _isHovering;
    private Color _borderColor = Color.LightSkyBlue;
    private Color _onHoverBorderColor = Color.LightSkyBlue;
    /// <summary>
    /// Every field initializer here must match the DefaultValue on its property, or the designer
    /// writes defaults into form code and Reset restores a different color.
    /// </summary>
    private Color _buttonColor = Color.FromArgb(0x0C, 0x26, 0x45);
    private Color _onHoverButtonColor = Color.White;
    private Color _textColor = Color.White;
    private Color _onHoverTextColor = Color.Black;
    private Color _disabledBackColor = Color.LightGray;
    private Color _disabledTextColor = Color.DimGray;
    private int _borderThickness = 6;
    /// <summary>
    /// Always half of _borderThickness. The inner path is inset by this amount on every side, so it
    /// is exactly _borderThickness smaller. Example: with Height 40 the inner shape is 34 high,
    /// matching the diameter Height - _borderThickness.
    /// </summary>
    private int _borderThicknessByTwo = 3;

    /// <summary>
    /// Initializes a new instance of the <see cref="WocInnerButton"/> class, setting up the custom paint style and behavior.
    /// </summary>
    public WocInnerButton()
    {
        // OnPaint draws everything, including the background. ResizeRedraw repaints on every
        // resize so the rounded shape follows the new size.
        SetStyle(
            ControlStyles.UserPaint
            | ControlStyles.AllPaintingInWmPaint
            | ControlStyles.OptimizedDoubleBuffer
            | ControlStyles.ResizeRedraw,
            true
        );
        DoubleBuffered = true;

        // Hover tracking is attached only at runtime, so on the design surface the normal colors
        // always show.
        if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
        {
            MouseEnter += (sender, e) =>
            {
                _isHovering = true;
                Invalidate();
            };
            MouseLeave += (sender, e) =>
            {
                _isHovering = false;
                Invalidate();
            };
        }
    }

    /// <inheritdoc />
    protected override void OnPaint(PaintEventArgs e)
    {
        // base.OnPaint is not called, so the default button face is never drawn. Only the
        // background is painted under the custom shape.
        base.OnPaintBackground(e);
        Graphics g = e.Graphics;
        g.SmoothingMode = SmoothingMode.AntiAlias;
        g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
        // The border has no disabled color, so a disabled button keeps its normal or hover border.
        var borderColor = _isHovering ? this._onHoverBorderColor : this._borderColor;
        var buttonColor = !Enabled ? this._disabledBackColor
            : _isHovering ? this._onHoverButtonColor
            : this._buttonColor;
        var textColor = !Enabled ? this._disabledTextColor
            : _isHovering ? this._onHoverTextColor
            : this._textColor;
        using GraphicsPath outerBorderPath = GetFigurePath(ClientRectangle, Height);
        using GraphicsPath buttonPath = GetFigurePath(
            Rectangle.Inflate(ClientRectangle, -_borderThicknessByTwo, -_borderThicknessByTwo),
            Height - _borderThickness
        );
        using Brush outerBorderBrush = new SolidBrush(borderColor);
        using Brush buttonBrush = new SolidBrush(buttonColor);
        // Clips painting and mouse hits to the rounded outline, so the corners outside it are not
        // part of the control.
        Region = new Region(outerBorderPath);
        g.FillPath(outerBorderBrush, outerBorderPath);
        g.FillPath(buttonBrush, buttonPath);
        using SolidBrush textBrush = new(textColor);
        SizeF textSize = g.MeasureString(Text, Font);
        // Centers the text. Example: Width 100 and text width 40 give x = 30.
        float x = (Width - textSize.Width) / 2;
        float y = (Height - textSize.Height) / 2;
        g.DrawString(Text, Font, textBrush, x, y);
    }

    /// <summary>
    /// Constructs the button region path.
    /// </summary>
    /// <param name="rect">The <see cref="RectangleF"/> to convert to a <see cref="GraphicsPath"/>.</param>
    /// <param name="diameter">The current control height.</param>
    /// <returns>The calculated <see cref="GraphicsPath"/> for the region.</returns>
    private GraphicsPath GetFigurePath(RectangleF rect, float diameter)
    {
        // Builds a stadium shape: a left half circle swept from 90 to 270 degrees, and a right one
        // from 270 on. CloseFigure joins them with straight top and bottom edges. If rect is
        // narrower than diameter, the two arcs overlap.
        GraphicsPath path = new();
        path.AddArc(rect.X, rect.Y, diameter, diameter, 90, 180);
        path.AddArc(rect.Right - diameter, rect.Y, diameter, diameter, 270, 180);
        path.CloseFigure();
        return path;
    }

    /// <summary>
    /// Gets or sets the border color of the control.
    /// Default value is <see cref="Color.LightSkyBlue"/>.
    /// </summary>
    [Category("Appearance")]
    [Description("Border color of the control.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [NotifyParentProperty(true)]
    [TypeConverter(typeof(ColorConverter))]
    [DefaultValue(typeof(Color), "LightSkyBlue")]
    public Color BorderColor
    {
        get => _borderColor;
        set
        {
            _borderColor = value;
            // Each color setter invalidates, so the next paint picks up the new value.
            Invalidate();
        }
    }

    /// <summary>
    /// Gets or sets the border color of the control when the user hovers over it.
    /// Default value is <see cref="Color.LightSkyBlue"/>.
    /// </summary>
    [Category("Appearance")]
    [Description("Border color when the mouse is over the control.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [NotifyParentProperty(true)]
    [TypeConverter(typeof(ColorConverter))]
    [DefaultValue(typeof(Color), "LightSkyBlue")]
    public Color OnHoverBorderColor
    {
        get => _onHoverBorderColor;
        set
        {
            _onHoverBorderColor = value;
            Invalidate();
        }
    }

    /// <summary>
    /// Gets or sets the background color of the control.
    /// Default value is <c>#0C2645</c>.
    /// </summary>
    [Category("Appearance")]
    [Description("Background color of the control.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [NotifyParentProperty(true)]
    [TypeConverter(typeof(ColorConverter))]
    [DefaultValue(typeof(Color), "#0C2645")]
    public Color ButtonColor
    {
        get => _buttonColor;
        set
        {
            _buttonColor = value;
            Invalidate();
        }
    }

    /// <summary>
    /// Gets or sets the background color of the control when the user hovers over it.
    /// Default value is <see cref="Color.White"/>.
    /// </summary>
    [Category("Appearance")]
    [Description("Background color when the mouse is over the control.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [NotifyParentProperty(true)]
    [TypeConverter(typeof(ColorConverter))]
    [DefaultValue(typeof(Color), "White")]
    public Color OnHoverButtonColor
    {
        get => _onHoverButtonColor;
        set
        {
            _onHoverButtonColor = value;
            Invalidate();
        }
    }

    /// <summary>
    /// Gets or sets the text color of the control.
    /// Default value is <see cref="Color.White"/>.
    /// </summary>
    [Category("Appearance")]
    [Description("Text color of the control.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [NotifyParentProperty(true)]
    [TypeConverter(typeof(ColorConverter))]
    [DefaultValue(typeof(Color), "White")]
    public Color TextColor
    {
        get => _textColor;
        set
        {
            _textColor = value;
            Invalidate();
        }
    }

    /// <summary>
    /// Gets or sets the text color of the control when the user hovers over it.
    /// Default value is <see cref="Color.Black"/>.
    /// </summary>
    [Category("Appearance")]
    [Description("Text color when the mouse is over the control.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [NotifyParentProperty(true)]
    [TypeConverter(typeof(ColorConverter))]
    [DefaultValue(typeof(Color), "Black")]
    public Color OnHoverTextColor
    {
        get => _onHoverTextColor;
        set
        {
            _onHoverTextColor = value;
            Invalidate();
        }
    }

    /// <summary>
    /// Gets or sets the background color of the control when the control is disabled.
    /// Default value is <see cref="Color.LightGray"/>.
    /// </summary>
    [Category("Appearance")]
    [Description("Background color when the control is disabled.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [NotifyParentProperty(true)]
    [TypeConverter(typeof(ColorConverter))]
    [DefaultValue(typeof(Color), "LightGray")]
    public Color DisabledBackColor
    {
        get => _disabledBackColor;
        set
        {
            _disabledBackColor = value;
            Invalidate();
        }
    }

    /// <summary>
    /// Gets or sets the text color of the control when the control is disabled.
    /// Default value is <see cref="Color.DimGray"/>.
    /// </summary>
    [Category("Appearance")]
    [Description("Text color when the control is disabled.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [NotifyParentProperty(true)]
    [TypeConverter(typeof(ColorConverter))]
    [DefaultValue(typeof(Color), "DimGray")]
    public Color DisabledTextColor
    {
        get => _disabledTextColor;
        set
        {
            _disabledTextColor = value;
            Invalidate();
        }
    }
}
