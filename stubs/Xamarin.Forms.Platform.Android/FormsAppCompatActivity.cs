// Stand-in for Xamarin.Forms.Platform.Android (not served here): the activity that runs a Forms application
// (Forms.Init lives in the Forms stand-in). No renderer: the host shows Application.Current.MainPage as text.

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        Application _application;
        bool _started;
        bool _paused;

        public static int TabLayoutResource { get; set; }

        public static int ToolbarResource { get; set; }

        // Makes the app the running one; the app starts when the activity starts (OnStart), as on a phone.
        protected void LoadApplication(Application application)
        {
            _application = application;
            Xamarin.Forms.Application.SetCurrentApplication(application);
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (!_started && _application != null)
            {
                _started = true;
                _application.SendStart();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (_paused)
            {
                _paused = false;
                _application?.SendResume();
            }
        }

        protected override void OnPause()
        {
            _paused = true;
            _application?.SendSleep();
            base.OnPause();
        }

        // Back goes to the top modal page (popped unless it handles it), else to the main page; unhandled, the activity finishes.
        public override void OnBackPressed()
        {
            var page = _application?.MainPage;
            var modals = page?.Navigation.ModalStack;
            if (modals?.Count > 0)
            {
                if (!modals[modals.Count - 1].SendBackButtonPressed())
                {
                    page.Navigation.PopModalAsync();
                }
                return;
            }
            if (page?.SendBackButtonPressed() != true)
            {
                base.OnBackPressed();
            }
        }
    }
}
