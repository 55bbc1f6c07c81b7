/*
 * Shows a loyalty points bar that grows from zero to the member's balance, and picks a card image
 * and fills three markers according to fixed points bands. Setting Data is the entry point: it
 * orders the tiers and then, on the UI thread, sets CurrentTier, Tier1 to Tier3 and Points.
 * Setting CurrentTier copies its expiration date into ExpiryDate, and setting Points runs
 * AnimatePoints. AnimatePoints scales the bar by the width stored in OnSizeAllocated, so the bar
 * replays from zero on each resize or points change. Errors in the constructor and in the
 * dispatched Data and animation work are logged through DorverenHelper.DorverenDebug; the other
 * handlers discard them.
 */
using CommunityToolkit.Maui.Markup;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Shapes;
using TalteNor.CheetahLoyalty.Model;
using TalteNor.Helpers;
using static Microsoft.Maui.Controls.LayoutOptions;

namespace TalteNor.Controls.LoyaltyControls;

public partial class PointsTracker : ContentView
{

    /// <summary>
    /// Usable bar width in pixels. It stays -1 until the first layout pass with a positive width.
    /// </summary>
    double _width = -1;


    public PointsTracker()
    {
        try
        {
            InitializeComponent();
            // Points the inner grid's bindings at this control, so the XAML there binds to the
            // bindable properties declared below.
            pointsGrid.BindingContext = this;

        }
        catch (Exception e)
        {
            DorverenHelper.DorverenDebug(e, true);

        }
    }


    public static readonly BindableProperty ExpiryDateProperty =
        BindableProperty.Create(nameof(ExpiryDate), typeof(DateTime?), typeof(PointsTracker));

    public DateTime? ExpiryDate
    {
        get => (DateTime?)GetValue(ExpiryDateProperty);
        set => SetValue(ExpiryDateProperty, value);
    }


    /// <summary>
    /// Set by AnimatePoints from the Description of the tier that matches the points band.
    /// </summary>
    public static readonly BindableProperty CurrentColorProperty =
        BindableProperty.Create(nameof(CurrentColor), typeof(Microsoft.Maui.Graphics.Color), typeof(PointsTracker));

    public Microsoft.Maui.Graphics.Color CurrentColor
    {
        get => (Microsoft.Maui.Graphics.Color)GetValue(CurrentColorProperty);
        set => SetValue(CurrentColorProperty, value);
    }


    public static readonly BindableProperty CurrentTierProperty =
        BindableProperty.Create(nameof(CurrentTier), typeof(CurrentTier), typeof(PointsTracker), propertyChanged: CurrentTierPropertyChanged);

    public CurrentTier CurrentTier
    {
        get => (CurrentTier)GetValue(CurrentTierProperty);
        set => SetValue(CurrentTierProperty, value);
    }



    /// <summary>
    /// Copies the new tier's ExpirationDate into ExpiryDate on the UI thread. A null value, or a
    /// value of another type, leaves ExpiryDate unchanged.
    /// </summary>
    static void CurrentTierPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        try
        {
            PointsTracker ctrl = (PointsTracker)bindable;

            if (newValue != null)
            {
                if (newValue is CurrentTier localNewValue)
                {

                    ctrl.Dispatcher.Dispatch(() =>
                    {
                        ctrl.ExpiryDate = localNewValue.ExpirationDate;

                    });
                }
            }
        }
        catch (Exception e)
        {
        }


    }




    /// <summary>
    /// Tier1 to Tier3 hold the three lowest positive-sort-order tiers taken from Data. Tier3's
    /// points threshold sets the bar's full scale in AnimatePoints.
    /// </summary>
    public static readonly BindableProperty Tier1Property =
        BindableProperty.Create(nameof(Tier1), typeof(TierInfo), typeof(PointsTracker));

    public TierInfo Tier1
    {
        get => (TierInfo)GetValue(Tier1Property);
        set => SetValue(Tier1Property, value);
    }

    public static readonly BindableProperty Tier2Property =
        BindableProperty.Create(nameof(Tier2), typeof(TierInfo), typeof(PointsTracker));

    public TierInfo Tier2
    {
        get => (TierInfo)GetValue(Tier2Property);
        set => SetValue(Tier2Property, value);
    }

    public static readonly BindableProperty Tier3Property =
        BindableProperty.Create(nameof(Tier3), typeof(TierInfo), typeof(PointsTracker));
    public TierInfo Tier3
    {
        get => (TierInfo)GetValue(Tier3Property);
        set => SetValue(Tier3Property, value);
    }



    /// <summary>
    /// Main input. Assigning it fills CurrentTier, the three tier slots and Points.
    /// </summary>
    public static readonly BindableProperty DataProperty =
        BindableProperty.Create(nameof(Data), typeof(MetricsData), typeof(PointsTracker), propertyChanged: DataPropertyChanged);

    public MetricsData Data
    {
        get => (MetricsData)GetValue(DataProperty);
        set => SetValue(DataProperty, value);
    }


    /// <summary>
    /// Orders the tiers off the UI thread, then assigns the results on the UI thread. Data with no
    /// tier list is ignored.
    /// </summary>
    static void DataPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        try
        {

            PointsTracker ctrl = (PointsTracker)bindable;

            if (ctrl == null)
            {
                return;
            }

            if (newValue == null)
            {
                return;
            }

            if (newValue is MetricsData localNewValue)
            {


                if (localNewValue?.Tier?.Tiers == null)
                {
                    return;
                }

                // Writes SortOrder onto the tier objects themselves, so the objects inside Data
                // are changed.
                localNewValue.Tier.Tiers.ForEach(q =>
                {
                    q.SortOrder = LoyaltyFunctions.GetSortOrder(q.Label);

                });

                // Tiers whose label gets a sort order of zero or less are dropped. The lowest
                // three of the rest are kept. For sort orders 3, 0, 1, 2 and 4, the result is 1,
                // 2, 3.
                var tiers = localNewValue.Tier.Tiers.OrderBy(q => q.SortOrder).Where(q => q.SortOrder > 0).Take(3).ToList();

                ctrl.Dispatcher.Dispatch(() =>
                {
                    try
                    {
                        // This assignment fires CurrentTierPropertyChanged, which queues the
                        // ExpiryDate update.
                        ctrl.CurrentTier = localNewValue?.Tier?.CurrentTier;

                        // With no current tier, the tier slots and Points keep their earlier
                        // values. A slot is also left unchanged when fewer tiers were found than
                        // its position.
                        if (ctrl.CurrentTier != null)
                        {
                            if (tiers.Count() > 0)
                            {
                                ctrl.Tier1 = tiers[0];
                            }

                            if (tiers.Count() > 1)
                            {
                                ctrl.Tier2 = tiers[1];
                            }

                            if (tiers.Count() > 2)
                            {
                                ctrl.Tier3 = tiers[2];
                            }

                            // A missing balance becomes 0, so Points is never set to null from
                            // here.
                            ctrl.Points = localNewValue?.Metrics?.Points?.Balance ?? 0;
                        }
                    }
                    catch (Exception e)
                    {
                        DorverenHelper.DorverenDebug(e, true);
                    }

                });
            }
        }
        catch (Exception e)
        {
        }



    }


    /// <summary>
    /// Each allocation with a positive width stores the width minus a 10-pixel margin and replays
    /// the bar animation.
    /// </summary>
    protected override void OnSizeAllocated(double width, double height)
    {
        try
        {
            base.OnSizeAllocated(width, height);

            if (width > 0)
            {
                _width = width - 10;
                AnimatePoints();
            }
        }
        catch (Exception e)
        {
        }


    }

    /// <summary>
    /// The member's points balance. Every change reruns AnimatePoints.
    /// </summary>
    public static readonly BindableProperty PointsProperty =
        BindableProperty.Create(nameof(Points), typeof(double?), typeof(PointsTracker), propertyChanged: PointsPropertyChanged);

    public double? Points
    {
        get => (double?)GetValue(PointsProperty);
        set => SetValue(PointsProperty, value);
    }

    static void PointsPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        try
        {

            PointsTracker ctrl = (PointsTracker)bindable;

            if (ctrl == null)
            {
                return;
            }

            ctrl.AnimatePoints();



        }
        catch (Exception e)
        {
        }

    }


    /// <summary>
    /// Scales the balance to a bar width, then, on the UI thread, resets the bar, waits, styles the
    /// card and grows the bar. Example: a 310-pixel allocation gives _width 300. With a Tier3
    /// threshold of 600 the ratio is 0.5, so 450 points give a 225-pixel bar. With a threshold of
    /// 600, 800 points are clamped to 600 and fill all 300 pixels.
    /// </summary>
    void AnimatePoints()
    {
        try
        {

            var localNewValue = Points;
            double tempValue = 0;

            double tierMetricValue = 0;

            try
            {
                // Pixels per point. When Tier3 or its thresholds are missing, 600 points stands
                // for the full width.
                double ratio = this._width / (Tier3?.MetricThresholds?.Points ?? 600);

                tierMetricValue = ratio;

                // The balance is clamped to the same full-scale value, so the bar never grows past
                // _width.
                if (Tier3 != null && Tier3.MetricThresholds != null)
                {

                    if (localNewValue > Tier3.MetricThresholds.Points)
                    {
                        localNewValue = Tier3.MetricThresholds.Points;
                    }
                }
                else
                {
                    if (localNewValue > 600)
                    {
                        localNewValue = 600;

                    }
                }

            }
            catch
            {

            }


            // A null Points throws here and the outer catch ends the call, so nothing is animated.
            tempValue = tierMetricValue * localNewValue.Value;


            Dispatcher.Dispatch(async () =>
            {
                try
                {
                    string src = "";
                    uint animationLength = 300;

                    // Collapses the bar and hides the label first, so every run starts the growth
                    // from zero.
                    progressBarGrid.WidthRequest = 0;
                    lblPoints.Scale = 0;
                    await Task.Delay(300);



                    // The bands use fixed cut-offs of 600, 300 and 30 on the clamped balance,
                    // independent of the tier thresholds. Higher bands fill more of the three
                    // markers with the first colour, from none below 30 up to all three at 600.
                    if (localNewValue >= 600)
                    {
                        src = "tiercard2.png";
                        TierImage.Source = ImageSource.FromFile(src);
                        ctrlEllips1.Fill = Microsoft.Maui.Graphics.Color.FromArgb("#d96a37");
                        ctrlEllips2.Fill = Microsoft.Maui.Graphics.Color.FromArgb("#d96a37");
                        ctrlEllips3.Fill = Microsoft.Maui.Graphics.Color.FromArgb("#d96a37");
                        // FromArgb parses the tier's Description as a colour string. A tier that
                        // was not loaded (fewer than three tiers) leaves the colour as it was.
                        if (Tier3 != null)
                            CurrentColor = Microsoft.Maui.Graphics.Color.FromArgb(Tier3.Description);

                    }
                    else if (localNewValue >= 300)
                    {
                        src = "tiercard1.png";
                        TierImage.Source = ImageSource.FromFile(src);
                        ctrlEllips1.Fill = Microsoft.Maui.Graphics.Color.FromArgb("#d96a37");
                        ctrlEllips2.Fill = Microsoft.Maui.Graphics.Color.FromArgb("#d96a37");
                        ctrlEllips3.Fill = Microsoft.Maui.Graphics.Color.FromArgb("#facf8d");
                        if (Tier2 != null)
                            CurrentColor = Microsoft.Maui.Graphics.Color.FromArgb(Tier2.Description);


                    }
                    else if (localNewValue >= 30)
                    {
                        src = "tiercard.png";
                        TierImage.Source = ImageSource.FromFile(src);
                        ctrlEllips1.Fill = Microsoft.Maui.Graphics.Color.FromArgb("#d96a37");
                        ctrlEllips2.Fill = Microsoft.Maui.Graphics.Color.FromArgb("#facf8d");
                        ctrlEllips3.Fill = Microsoft.Maui.Graphics.Color.FromArgb("#facf8d");
                        if (Tier1 != null)
                            CurrentColor = Microsoft.Maui.Graphics.Color.FromArgb(Tier1.Description);


                    }
                    else
                    {
                        src = "tiercard.png";
                        TierImage.Source = ImageSource.FromFile(src);
                        ctrlEllips1.Fill = Microsoft.Maui.Graphics.Color.FromArgb("#facf8d");
                        ctrlEllips2.Fill = Microsoft.Maui.Graphics.Color.FromArgb("#facf8d");
                        ctrlEllips3.Fill = Microsoft.Maui.Graphics.Color.FromArgb("#facf8d");
                        if (Tier1 != null)
                            CurrentColor = Microsoft.Maui.Graphics.Color.FromArgb(Tier1.Description);
                    }

                    // Drives WidthRequest from 0 to the computed pixel width.
                    var barGrowthAnimation = new Animation(v => progressBarGrid.WidthRequest = v, 0, tempValue);


                    // Runs over animationLength milliseconds with a 16 ms step. The name ties the
                    // animation to this control.
                    barGrowthAnimation.Commit(this, "ProgressBarAnimation", 16, animationLength, Easing.CubicIn);


                    // The label scales back up at the same time as the bar grows, with the same
                    // duration and easing.
                    await lblPoints.ScaleTo(1, animationLength, Easing.CubicIn);

                }
                catch (Exception e)
                {
                    DorverenHelper.DorverenDebug(e, true);
                }

            });



        }
        catch (Exception e)
        {
        }
    }

}
