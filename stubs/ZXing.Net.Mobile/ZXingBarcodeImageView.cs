// Stand-in for ZXing.Net.Mobile.Forms (not served here): the barcode view really encodes its value with ZXing.Net
// into a BitMatrix (kept in Matrix); there is no bitmap, the screen shows the value.
using System;
using System.Diagnostics;
using Xamarin.Forms;
using ZXing;
using ZXing.Common;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingBarcodeImageView : Image
    {
        public static readonly BindableProperty BarcodeFormatProperty =
            BindableProperty.Create(nameof(BarcodeFormat), typeof(BarcodeFormat), typeof(ZXingBarcodeImageView), BarcodeFormat.QR_CODE, propertyChanged: Changed);

        public static readonly BindableProperty BarcodeValueProperty =
            BindableProperty.Create(nameof(BarcodeValue), typeof(string), typeof(ZXingBarcodeImageView), string.Empty, propertyChanged: Changed);

        public static readonly BindableProperty BarcodeOptionsProperty =
            BindableProperty.Create(nameof(BarcodeOptions), typeof(EncodingOptions), typeof(ZXingBarcodeImageView), propertyChanged: Changed, defaultValueCreator: b => new EncodingOptions());

        public BarcodeFormat BarcodeFormat
        {
            get => (BarcodeFormat)GetValue(BarcodeFormatProperty);
            set => SetValue(BarcodeFormatProperty, value);
        }

        public string BarcodeValue
        {
            get => (string)GetValue(BarcodeValueProperty);
            set => SetValue(BarcodeValueProperty, value);
        }

        public EncodingOptions BarcodeOptions
        {
            get => (EncodingOptions)GetValue(BarcodeOptionsProperty);
            set => SetValue(BarcodeOptionsProperty, value);
        }

        // The encoded barcode; null while there is no value or the value does not fit the format.
        public BitMatrix Matrix { get; private set; }

        static void Changed(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (ZXingBarcodeImageView)bindable;
            view.Matrix = null;
            if (string.IsNullOrEmpty(view.BarcodeValue))
            {
                return;
            }
            try
            {
                var writer = new BarcodeWriterGeneric { Format = view.BarcodeFormat, Options = view.BarcodeOptions ?? new EncodingOptions() };
                view.Matrix = writer.Encode(view.BarcodeValue);
            }
            catch (Exception e)
            {
                Trace.WriteLine("[ZXing] cannot encode " + view.BarcodeValue + " as " + view.BarcodeFormat + ": " + e.Message);
            }
        }
    }
}

namespace ZXing.Net.Mobile.Core
{
    // Only imported by the app's files (namespace must exist).
    internal static class Placeholder
    {
    }
}
