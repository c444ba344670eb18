/*
 * A user control that exposes a colour as three byte dependency properties, red, green and blue,
 * all registered by one helper. Each part starts at 0 and binds two-way by default, so a host
 * binding on Red, Green or Blue writes the user's changes back without setting Mode.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dratalix.CS.Controls.ColorPicker
{
    /// <summary>
    /// A colour chosen by its red, green and blue parts.
    /// </summary>
    public partial class ColorPicker : UserControl
    {
        public static readonly DependencyProperty RedProperty = RegisterPart(nameof(Red));

        public static readonly DependencyProperty GreenProperty = RegisterPart(nameof(Green));

        public static readonly DependencyProperty BlueProperty = RegisterPart(nameof(Blue));

        public ColorPicker()
        {
            InitializeComponent();

            // Only the inner panel gets this control as its context, which leaves the control's
            // own DataContext free for the host's bindings.
            spColorPicker.DataContext = this;
        }

        public byte Red
        {
            get => (byte)GetValue(RedProperty);
            set => SetValue(RedProperty, value);
        }

        public byte Green
        {
            get => (byte)GetValue(GreenProperty);
            set => SetValue(GreenProperty, value);
        }

        public byte Blue
        {
            get => (byte)GetValue(BlueProperty);
            set => SetValue(BlueProperty, value);
        }

        private static DependencyProperty RegisterPart(string _sName)
        {
            return DependencyProperty.Register(_sName, typeof(byte), typeof(ColorPicker),
                new FrameworkPropertyMetadata((byte)0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        }
    }
}
