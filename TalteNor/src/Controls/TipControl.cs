/*
 * Works as a tip picker on a Grid: from an order amount it works out four preset tips and tracks
 * whether a preset or a custom amount is chosen. Setting OrderValue recomputes the 10, 15, 20 and
 * 25 percent amounts. Setting TipValue compares that amount with the presets and sets SelectedTip
 * to 1 through 4, or to 5 when none matches. The tap handlers write SelectedTip first and TipValue
 * second, so the TipValue callback decides the final selection. The XAML binds to the control
 * itself through Holder, and every handler discards its exceptions.
 */
using System;
using Microsoft.Maui.Controls;
using TalteNor.Interfaces;

namespace TalteNor.Controls
{
    public partial class TipControl : Grid
    {
        public static readonly Microsoft.Maui.Controls.BindableProperty OrderValueProperty = Microsoft.Maui.Controls.BindableProperty.Create("OrderValue", typeof(decimal), typeof(TipControl), (object)(decimal)0, propertyChanged: OrderValuePropertyChanged);
        /// <summary>
        /// TipValue defaults to -1, not 0, so the zero-tip fallbacks in the constructor and in both
        /// callbacks do not run until something sets the tip to exactly 0.
        /// </summary>
        public static readonly Microsoft.Maui.Controls.BindableProperty TipValueProperty = Microsoft.Maui.Controls.BindableProperty.Create("TipValue", typeof(decimal), typeof(TipControl), (object)(decimal)-1, propertyChanged: TipValuePropertyChanged);
        public static readonly Microsoft.Maui.Controls.BindableProperty TenPercentProperty = Microsoft.Maui.Controls.BindableProperty.Create("TenPercent", typeof(decimal), typeof(TipControl), (object)(decimal)0);
        public static readonly Microsoft.Maui.Controls.BindableProperty FifteenPercentProperty = Microsoft.Maui.Controls.BindableProperty.Create("FifteenPercent", typeof(decimal), typeof(TipControl), (object)(decimal)0);
        public static readonly Microsoft.Maui.Controls.BindableProperty TwentyPercentProperty = Microsoft.Maui.Controls.BindableProperty.Create("TwentyPercent", typeof(decimal), typeof(TipControl), (object)(decimal)0);
        public static readonly Microsoft.Maui.Controls.BindableProperty TwentyFivePercentProperty = Microsoft.Maui.Controls.BindableProperty.Create("TwentyFivePercent", typeof(decimal), typeof(TipControl), (object)(decimal)0);
        /// <summary>
        /// SelectedTip uses 1 to 4 for the presets in ascending percentage order and 5 for a custom
        /// amount typed into txtTip.
        /// </summary>
        public static readonly Microsoft.Maui.Controls.BindableProperty SelectedTipProperty = Microsoft.Maui.Controls.BindableProperty.Create("SelectedTip", typeof(int), typeof(TipControl), (object)1);

        /// <summary>
        /// Resolved once in the constructor; SelectPresetTip calls it with a null-conditional, so a
        /// missing service only skips closing the keyboard.
        /// </summary>
        private IKeyboardService keyService;

        public TipControl()
        {
            InitializeComponent();
            // Holder's bindings then resolve against this control's own bindable properties rather
            // than a context inherited from the page.
            Holder.BindingContext = this;
            keyService = ServiceProvider.GetService<IKeyboardService>();
            // With the default of -1, this branch runs only when TipValue is already 0 at this
            // point.
            if (TipValue == 0)
            {
                TipValue = TenPercent;
            }
        }

        public decimal OrderValue
        {
            get { return (decimal)GetValue(OrderValueProperty); }
            set { SetValue(OrderValueProperty, value); }
        }

        public decimal TipValue
        {
            get { return (decimal)GetValue(TipValueProperty); }
            set { SetValue(TipValueProperty, value); }
        }

        public decimal TenPercent
        {
            get { return (decimal)GetValue(TenPercentProperty); }
            set { SetValue(TenPercentProperty, value); }
        }

        public decimal FifteenPercent
        {
            get { return (decimal)GetValue(FifteenPercentProperty); }
            set { SetValue(FifteenPercentProperty, value); }
        }

        public decimal TwentyPercent
        {
            get { return (decimal)GetValue(TwentyPercentProperty); }
            set { SetValue(TwentyPercentProperty, value); }
        }

        public decimal TwentyFivePercent
        {
            get { return (decimal)GetValue(TwentyFivePercentProperty); }
            set { SetValue(TwentyFivePercentProperty, value); }
        }

        public int SelectedTip
        {
            get { return (int)GetValue(SelectedTipProperty); }
            set { SetValue(SelectedTipProperty, value); }
        }

        private static void OrderValuePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            try
            {
                if (bindable is not TipControl control || newValue == null)
                {
                    return;
                }

                // An order of 0 leaves the presets at their previous values. Math.Round uses its
                // default to-even rounding: an order of 42.50 gives 4.25, 6.38, 8.50 and 10.62,
                // the last one rounded from 10.625.
                decimal orderValue = Convert.ToDecimal(newValue);
                if (orderValue != 0)
                {
                    control.TenPercent = Math.Round(orderValue / 100 * 10, 2);
                    control.FifteenPercent = Math.Round(orderValue / 100 * 15, 2);
                    control.TwentyPercent = Math.Round(orderValue / 100 * 20, 2);
                    control.TwentyFivePercent = Math.Round(orderValue / 100 * 25, 2);
                }

                // The 10% default is applied only when no tip is set and preset 1 is still
                // selected, so a zero entered after choosing the custom option is kept.
                if (orderValue != 0 && control.TipValue == 0 && control.SelectedTip == 1)
                {
                    control.TipValue = control.TenPercent;
                    control.SelectedTip = 1;
                }
            }
            catch (Exception)
            {
            }
        }

        private static void TipValuePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            try
            {
                if (bindable is not TipControl control || newValue == null)
                {
                    return;
                }

                // Matching uses two-decimal strings and checks the presets in 10, 15, 20, 25
                // order, so when two presets round to the same amount the lower one is selected.
                decimal tip = Convert.ToDecimal(newValue);
                if (tip != 0)
                {
                    string tipText = tip.ToString("0.00");
                    if (tipText == control.TenPercent.ToString("0.00"))
                    {
                        control.SelectedTip = 1;
                    }
                    else if (tipText == control.FifteenPercent.ToString("0.00"))
                    {
                        control.SelectedTip = 2;
                    }
                    else if (tipText == control.TwentyPercent.ToString("0.00"))
                    {
                        control.SelectedTip = 3;
                    }
                    else if (tipText == control.TwentyFivePercent.ToString("0.00"))
                    {
                        control.SelectedTip = 4;
                    }
                    else
                    {
                        control.SelectedTip = 5;
                    }
                }
                else if (control.TipValue == 0 && control.SelectedTip == 1)
                {
                    control.TipValue = control.TenPercent;
                    control.SelectedTip = 1;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shared by the four preset taps. The keyboard is closed even when the tapped preset is
        /// already selected; in that case TipValue keeps its current amount. Setting TipValue runs
        /// TipValuePropertyChanged, which works out SelectedTip again from the amount. For example,
        /// on a 0.04 order a tap on 25% gives 0.01, which matches the 15% preset first, so
        /// SelectedTip ends at 2.
        /// </summary>
        private void SelectPresetTip(int tip, decimal value)
        {
            if (!IsEnabled)
            {
                return;
            }

            keyService?.CloseKeyboard();
            if (SelectedTip == tip)
            {
                return;
            }

            SelectedTip = tip;
            TipValue = value;
        }

        /// <summary>
        /// Each of the four preset handlers passes its position and the current preset amount.
        /// Exceptions are discarded, so a failing tap is silently ignored.
        /// </summary>
        private void Tip1_Tapped(object sender, TappedEventArgs e)
        {
            try
            {
                SelectPresetTip(1, TenPercent);
            }
            catch (Exception)
            {
            }
        }

        private void Tip2_Tapped(object sender, TappedEventArgs e)
        {
            try
            {
                SelectPresetTip(2, FifteenPercent);
            }
            catch (Exception)
            {
            }
        }

        private void Tip3_Tapped(object sender, TappedEventArgs e)
        {
            try
            {
                SelectPresetTip(3, TwentyPercent);
            }
            catch (Exception)
            {
            }
        }

        private void Tip4_Tapped(object sender, TappedEventArgs e)
        {
            try
            {
                SelectPresetTip(4, TwentyFivePercent);
            }
            catch (Exception)
            {
            }
        }

        private void Tip5_Tapped(object sender, TappedEventArgs e)
        {
            try
            {
                if (!IsEnabled || SelectedTip == 5)
                {
                    return;
                }

                // SelectedTip must become 5 before TipValue becomes 0. In the reverse order, with
                // preset 1 selected, TipValuePropertyChanged would replace the 0 with the 10%
                // amount.
                SelectedTip = 5;
                TipValue = 0;
                // Moves input to the entry so the custom amount can be typed at once.
                txtTip.Focus();
            }
            catch (Exception)
            {
            }
        }

        private void txtTip_Focused(object sender, FocusEventArgs e)
        {
            try
            {
                txtTip.CursorPosition = 0;
                // Selecting the whole text means typing replaces the current amount. If Text is
                // null this line throws, and the catch below swallows it.
                txtTip.SelectionLength = txtTip.Text.Length;
            }
            catch (Exception)
            {
            }
        }
    }
}
