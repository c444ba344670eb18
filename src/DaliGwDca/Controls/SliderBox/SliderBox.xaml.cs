/*
 * A user control that holds an int Value and a Maximum defaulting to 100 for its XAML to show;
 * Value binds two-way by default. Nothing in this class keeps Value within 0 to Maximum.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dratalix.CS.Controls.SliderBox
{
    /// <summary>
    /// A whole number from 0 to Maximum, shown by a slider and as a number.
    /// </summary>
    public partial class SliderBox : UserControl
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(nameof(Value), typeof(int), typeof(SliderBox),
            new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(nameof(Maximum), typeof(int), typeof(SliderBox),
            new PropertyMetadata(100));

        public SliderBox()
        {
            InitializeComponent();

            // The inner panel binds to this control, and the control's own DataContext stays with
            // the host.
            dpSliderBox.DataContext = this;
        }

        public int Value
        {
            get => (int)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public int Maximum
        {
            get => (int)GetValue(MaximumProperty);
            set => SetValue(MaximumProperty, value);
        }
    }
}
