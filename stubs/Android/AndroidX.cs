// Stands in for the AndroidX types the app uses: the compat activity and the toolbar.
namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : Android.App.Activity
    {
    }
}

namespace AndroidX.AppCompat.Widget
{
    using Android.Graphics;

    public class Toolbar
    {
        public Color TitleTextColor { get; private set; }

        public Color SubtitleTextColor { get; private set; }

        public void SetTitleTextColor(Color color) => TitleTextColor = color;

        public void SetSubtitleTextColor(Color color) => SubtitleTextColor = color;
    }
}
