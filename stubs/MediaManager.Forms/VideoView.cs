// Stand-in for MediaManager.Forms: a view holding the video source and playback settings the
// page sets. Playing the video is the phone's work.
using Xamarin.Forms;

namespace MediaManager.Playback
{
    public enum RepeatMode
    {
        Off,
        One,
        All
    }
}

namespace MediaManager.Forms
{
    public class VideoView : View
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(object), typeof(VideoView), null);

        public static readonly BindableProperty AutoPlayProperty =
            BindableProperty.Create(nameof(AutoPlay), typeof(bool), typeof(VideoView), false);

        public static readonly BindableProperty RepeatProperty =
            BindableProperty.Create(nameof(Repeat), typeof(MediaManager.Playback.RepeatMode), typeof(VideoView), MediaManager.Playback.RepeatMode.Off);

        public object Source
        {
            get { return GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public bool AutoPlay
        {
            get { return (bool)GetValue(AutoPlayProperty); }
            set { SetValue(AutoPlayProperty, value); }
        }

        public MediaManager.Playback.RepeatMode Repeat
        {
            get { return (MediaManager.Playback.RepeatMode)GetValue(RepeatProperty); }
            set { SetValue(RepeatProperty, value); }
        }
    }
}
