// Stand-in for Xamarin.Forms.Maps (not served here): the map object model (pins made from ItemsSource, region moves recorded); no map is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Xamarin
{
    public static class FormsMaps
    {
        public static bool IsInitialized { get; private set; }

        /// <summary>
        /// Both arguments are ignored and only the flag is set, unlike Xamarin.Forms.Maps, whose
        /// Init does the platform's native map setup.
        /// </summary>
        public static void Init(object activity = null, object bundle = null)
        {
            IsInitialized = true;
        }
    }
}

namespace Xamarin.Forms.Maps
{
    public struct Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = Math.Min(Math.Max(latitude, -90), 90);
            Longitude = Math.Min(Math.Max(longitude, -180), 180);
        }

        public double Latitude { get; }
        public double Longitude { get; }

        public override string ToString()
        {
            return FormattableString.Invariant($"{Latitude},{Longitude}");
        }
    }

    public struct Distance
    {
        const double MetersPerMile = 1609.344;

        public Distance(double meters)
        {
            Meters = meters;
        }

        public double Meters { get; }
        public double Kilometers => Meters / 1000;
        public double Miles => Meters / MetersPerMile;

        public static Distance FromMeters(double meters)
        {
            return new Distance(meters);
        }

        public static Distance FromKilometers(double kilometers)
        {
            return new Distance(kilometers * 1000);
        }

        public static Distance FromMiles(double miles)
        {
            return new Distance(miles * MetersPerMile);
        }
    }

    public sealed class MapSpan
    {
        const double EarthCircumferenceKm = 40075.016;

        public MapSpan(Position center, double latitudeDegrees, double longitudeDegrees)
        {
            Center = center;
            LatitudeDegrees = Math.Min(Math.Max(latitudeDegrees, 8.993216059187306E-06), 90);
            LongitudeDegrees = Math.Min(Math.Max(longitudeDegrees, 8.993216059187306E-06), 180);
        }

        public Position Center { get; }
        public double LatitudeDegrees { get; }
        public double LongitudeDegrees { get; }

        /// <summary>
        /// Only the latitude span is used here: a span of 0.01797 degrees gives 0.01797 / 360 *
        /// 40075.016 / 2 ≈ 1 km. Xamarin.Forms.Maps instead takes the smaller of the latitude and
        /// longitude spans in kilometres.
        /// </summary>
        public Distance Radius => Distance.FromKilometers(LatitudeDegrees / 360 * EarthCircumferenceKm / 2);

        /// <summary>
        /// Latitude and longitude get the same degree count here, so 1 km gives 2 * 1 / 40075.016 *
        /// 360 ≈ 0.018 degrees for each. Xamarin.Forms.Maps instead widens the longitude span
        /// according to the center's latitude.
        /// </summary>
        public static MapSpan FromCenterAndRadius(Position center, Distance radius)
        {
            var degrees = 2 * radius.Kilometers / EarthCircumferenceKm * 360;
            return new MapSpan(center, degrees, degrees);
        }
    }

    public enum MapType
    {
        Street, Satellite, Hybrid
    }

    public enum PinType
    {
        Generic, Place, SavedPin, SearchResult
    }

    public class PinClickedEventArgs : EventArgs
    {
        public bool HideInfoWindow { get; set; }
    }

    public class Pin : Element
    {
        public static readonly BindableProperty LabelProperty = BindableProperty.Create(nameof(Label), typeof(string), typeof(Pin));
        public static readonly BindableProperty AddressProperty = BindableProperty.Create(nameof(Address), typeof(string), typeof(Pin));
        public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position), typeof(Position), typeof(Pin), default(Position));
        public static readonly BindableProperty TypeProperty = BindableProperty.Create(nameof(Type), typeof(PinType), typeof(Pin), PinType.Generic);

        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        public string Address
        {
            get { return (string)GetValue(AddressProperty); }
            set { SetValue(AddressProperty, value); }
        }

        public Position Position
        {
            get { return (Position)GetValue(PositionProperty); }
            set { SetValue(PositionProperty, value); }
        }

        public PinType Type
        {
            get { return (PinType)GetValue(TypeProperty); }
            set { SetValue(TypeProperty, value); }
        }

        public event EventHandler<PinClickedEventArgs> MarkerClicked;
        public event EventHandler<PinClickedEventArgs> InfoWindowClicked;

        // A tap on the pin's marker.
        public bool SendMarkerClick()
        {
            var args = new PinClickedEventArgs();
            MarkerClicked?.Invoke(this, args);
            return args.HideInfoWindow;
        }

        public bool SendInfoWindowClick()
        {
            var args = new PinClickedEventArgs();
            InfoWindowClicked?.Invoke(this, args);
            return args.HideInfoWindow;
        }
    }

    public class MapClickedEventArgs : EventArgs
    {
        public MapClickedEventArgs(Position position)
        {
            Position = position;
        }

        public Position Position { get; }
    }

    // Pins: those added to Pins plus one per ItemsSource item (ItemTemplate content, item as BindingContext); all are logical children.
    public class Map : View, IEnumerable<Pin>
    {
        public static readonly BindableProperty MapTypeProperty = BindableProperty.Create(nameof(MapType), typeof(MapType), typeof(Map), MapType.Street);
        public static readonly BindableProperty IsShowingUserProperty = BindableProperty.Create(nameof(IsShowingUser), typeof(bool), typeof(Map), false);
        public static readonly BindableProperty HasScrollEnabledProperty = BindableProperty.Create(nameof(HasScrollEnabled), typeof(bool), typeof(Map), true);
        public static readonly BindableProperty HasZoomEnabledProperty = BindableProperty.Create(nameof(HasZoomEnabled), typeof(bool), typeof(Map), true);
        public static readonly BindableProperty TrafficEnabledProperty = BindableProperty.Create(nameof(TrafficEnabled), typeof(bool), typeof(Map), false);
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(Map),
            propertyChanged: (b, o, n) => ((Map)b).OnItemsSourceChanged());
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(Map),
            propertyChanged: (b, o, n) => ((Map)b).OnItemTemplateChanged());
        public static readonly BindableProperty ItemTemplateSelectorProperty = BindableProperty.Create(nameof(ItemTemplateSelector), typeof(DataTemplateSelector), typeof(Map),
            propertyChanged: (b, o, n) => ((Map)b).OnItemTemplateChanged());

        readonly ObservableCollection<Pin> _pins = new ObservableCollection<Pin>();
        readonly ItemsWatcher _watcher;
        readonly ViewCache<Pin> _cache = new ViewCache<Pin>();
        /// <summary>
        /// Pins made from ItemsSource stay in this list and never enter Pins, unlike
        /// Xamarin.Forms.Maps, which adds each generated pin to Pins.
        /// </summary>
        List<Pin> _itemPins = new List<Pin>();

        public Map()
        {
            _watcher = new ItemsWatcher(Rebuild);
            _pins.CollectionChanged += (s, e) => Rebuild();
        }

        public Map(MapSpan region) : this()
        {
            MoveToRegion(region);
        }

        public MapType MapType
        {
            get { return (MapType)GetValue(MapTypeProperty); }
            set { SetValue(MapTypeProperty, value); }
        }

        public bool IsShowingUser
        {
            get { return (bool)GetValue(IsShowingUserProperty); }
            set { SetValue(IsShowingUserProperty, value); }
        }

        public bool HasScrollEnabled
        {
            get { return (bool)GetValue(HasScrollEnabledProperty); }
            set { SetValue(HasScrollEnabledProperty, value); }
        }

        public bool HasZoomEnabled
        {
            get { return (bool)GetValue(HasZoomEnabledProperty); }
            set { SetValue(HasZoomEnabledProperty, value); }
        }

        public bool TrafficEnabled
        {
            get { return (bool)GetValue(TrafficEnabledProperty); }
            set { SetValue(TrafficEnabledProperty, value); }
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        public DataTemplateSelector ItemTemplateSelector
        {
            get { return (DataTemplateSelector)GetValue(ItemTemplateSelectorProperty); }
            set { SetValue(ItemTemplateSelectorProperty, value); }
        }

        public IList<Pin> Pins => _pins;

        // The pins on the map: Pins, then those made from ItemsSource.
        public IReadOnlyList<Pin> AllPins => _pins.Concat(_itemPins).ToList();

        public MapSpan VisibleRegion { get; private set; }
        public MapSpan LastMoveToRegion { get; private set; }
        public bool MoveToLastRegionOnLayoutChange { get; set; } = true;

        public event EventHandler<MapClickedEventArgs> MapClicked;

        /// <summary>
        /// VisibleRegion is set at once here, whereas in Xamarin.Forms.Maps only the platform
        /// renderer sets it, after the map has moved.
        /// </summary>
        public void MoveToRegion(MapSpan mapSpan)
        {
            LastMoveToRegion = mapSpan ?? throw new ArgumentNullException(nameof(mapSpan));
            VisibleRegion = mapSpan;
            OnPropertyChanged(nameof(VisibleRegion));
        }

        public void SendMapClicked(Position position)
        {
            MapClicked?.Invoke(this, new MapClickedEventArgs(position));
        }

        void OnItemsSourceChanged()
        {
            _watcher.Watch(ItemsSource, false);
            Rebuild();
        }

        void OnItemTemplateChanged()
        {
            _cache.Clear();
            Rebuild();
        }

        void Rebuild()
        {
            var pins = new List<Pin>();
            foreach (var item in ItemsWatcher.Items(ItemsSource))
            {
                var template = (DataTemplate)ItemTemplateSelector ?? ItemTemplate;
                if (template != null)
                {
                    var pin = _cache.Get(item, () => template.CreateItemContent(item, this) as Pin, out _);
                    if (pin != null)
                    {
                        pins.Add(pin);
                    }
                }
            }
            _cache.Commit();
            _itemPins = pins;
            SetLogicalChildren(_pins.Concat(pins).Cast<Element>().ToList());
        }

        public IEnumerator<Pin> GetEnumerator()
        {
            return AllPins.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
