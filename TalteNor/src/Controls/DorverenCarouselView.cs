using System.Collections.ObjectModel;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Controls;

/// <summary>
/// The home screen's carousel: each item's picture (its tData names the image), moving on to the
/// next item every few seconds until Stop. A tap raises OnCarouselItemClicked with the item shown.
/// </summary>
public class DorverenCarouselView : ContentView
{
    public static readonly BindableProperty CarouselItemsProperty =
        BindableProperty.Create(nameof(CarouselItems), typeof(ObservableCollection<WebCarouselItem>), typeof(DorverenCarouselView),
            propertyChanged: (b, o, n) => ((DorverenCarouselView)b)._carousel.ItemsSource = (ObservableCollection<WebCarouselItem>)n);

    private readonly CarouselView _carousel;
    private readonly IDispatcherTimer _timer;

    public DorverenCarouselView()
    {
        var imageConverter = new StringImageConverter();
        _carousel = new CarouselView
        {
            Loop = true,
            ItemTemplate = new DataTemplate(() =>
            {
                var image = new Image { Aspect = Aspect.AspectFill };
                image.SetBinding(Image.SourceProperty, new Binding(nameof(WebCarouselItem.tData), converter: imageConverter));
                var tap = new TapGestureRecognizer();
                tap.Tapped += (s, e) =>
                {
                    if (image.BindingContext is WebCarouselItem item)
                        OnCarouselItemClicked?.Invoke(this, item);
                };
                image.GestureRecognizers.Add(tap);
                return image;
            })
        };
        Content = _carousel;

        _timer = Dispatcher.CreateTimer();
        _timer.Interval = TimeSpan.FromSeconds(5);
        _timer.Tick += (s, e) =>
        {
            // A carousel that is no longer on a window (its page was rebuilt or left) stops.
            if (Window == null)
            {
                _timer.Stop();
                return;
            }
            var count = CarouselItems?.Count ?? 0;
            if (count > 1)
                _carousel.Position = (_carousel.Position + 1) % count;
        };
        _timer.Start();
    }

    public event EventHandler<WebCarouselItem> OnCarouselItemClicked;

    public ObservableCollection<WebCarouselItem> CarouselItems
    {
        get => (ObservableCollection<WebCarouselItem>)GetValue(CarouselItemsProperty);
        set => SetValue(CarouselItemsProperty, value);
    }

    public void SetSize(double width, double height)
    {
        WidthRequest = width;
        HeightRequest = height;
    }

    /// <summary>
    /// Stops moving on to the next item.
    /// </summary>
    public void Stop() => _timer.Stop();
}
