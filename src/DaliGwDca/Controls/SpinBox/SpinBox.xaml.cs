/*
 * An int Value that buttons step up and down, held within Minimum and Maximum by a coerce callback
 * and bound two-way by default.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Dratalix.CS.Controls.SpinBox
{
    /// <summary>
    /// An integer with up and down buttons, kept between Minimum and Maximum.
    /// </summary>
    public partial class SpinBox : UserControl
    {
        /// <summary>
        /// The coerce callback runs on every set of Value, the buttons' steps included. Changing
        /// Minimum or Maximum alone does not coerce Value again.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(nameof(Value), typeof(int), typeof(SpinBox),
            new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, null, CoerceValue));

        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(nameof(Minimum), typeof(int), typeof(SpinBox),
            new PropertyMetadata(0));

        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(nameof(Maximum), typeof(int), typeof(SpinBox),
            new PropertyMetadata(100));

        public SpinBox()
        {
            InitializeComponent();

            dpSpinBox.DataContext = this;
        }

        public int Value
        {
            get => (int)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public int Minimum
        {
            get => (int)GetValue(MinimumProperty);
            set => SetValue(MinimumProperty, value);
        }

        public int Maximum
        {
            get => (int)GetValue(MaximumProperty);
            set => SetValue(MaximumProperty, value);
        }

        private static object CoerceValue(DependencyObject _spinBox, object _value)
        {
            SpinBox spinBox = (SpinBox)_spinBox;

            // With Minimum 0 and Maximum 100, 105 gives Min(100, 105) = 100 and then Max(0, 100) =
            // 100. -3 gives Min(100, -3) = -3 and then Max(0, -3) = 0. If Minimum exceeds Maximum,
            // the result is Minimum.
            return Math.Max(spinBox.Minimum, Math.Min(spinBox.Maximum, (int)_value));
        }

        /// <summary>
        /// At Maximum, ++ asks for Maximum + 1 and coercion brings it back, so the buttons stop at
        /// the bounds.
        /// </summary>
        private void OnUp(object sender, RoutedEventArgs e) => Value++;

        private void OnDown(object sender, RoutedEventArgs e) => Value--;
    }
}
