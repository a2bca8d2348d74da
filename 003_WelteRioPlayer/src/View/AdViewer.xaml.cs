using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using WelteRio.Player.Model;
using WelteRio.Player.Platform;

namespace WelteRio.Player.View
{
    /// <summary>
    /// The root visual of the player: the ad image with its history, home, up and zoom buttons, a
    /// menu with the same commands, and the slideshow buttons when the ad has a slideshow.
    /// </summary>
    public partial class AdViewer : UserControl
    {
        private Storyboard _slideshow;
        private VCR _vcr;

        public AdViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Joins the ad to the viewer's parts; the player calls it once the viewer is the root
        /// visual.
        /// </summary>
        public void Init(Ad ad)
        {
            // TrackingAction adds its requests to the panel registered here.
            Ref.Add<Panel>(LayoutRoot);
            // The history records the whole ad as its first entry only when it exists before Init.
            Image.SetBackForthButtons(BackButton, ForthButton);
            Image.Init(ad);

            // The buttons and the menu's items name their command in their Tag.
            foreach (var button in new Button[] { HomeButton, UpButton, ZoomInButton, ZoomOutButton })
                button.Click += (s, e) => RunCommand(s);
            MenuButton.ItemClicked += (s, e) => RunCommand(s);

            _slideshow = ad.Configuration.OfType<Storyboard>().FirstOrDefault(IsSlideshow);
            if (_slideshow != null)
            {
                _vcr = new VCR(PrevButton, PlayButton, NextButton, new UIElement[] { PrevButton, NextButton });
                _vcr.Visibility = Visibility.Visible;
                _vcr.Started += StartSlideshow;
                _vcr.Stopped += StopSlideshow;
                PrevButton.Click += (s, e) => ShowNextSlide(-1);
                NextButton.Click += (s, e) => ShowNextSlide(1);
            }
        }

        private void RunCommand(object sender)
        {
            switch (((FrameworkElement)sender).Tag as string)
            {
                case "Home":
                    Image.NavigateHome();
                    break;
                case "Up":
                    Image.NavigateUp();
                    break;
                case "ZoomIn":
                    Image.Zoom(AdImage.ZoomOp.ZoomIn, Utils.NotAPoint);
                    break;
                case "ZoomOut":
                    Image.Zoom(AdImage.ZoomOp.ZoomOut, Utils.NotAPoint);
                    break;
            }
        }

        /// <summary>
        /// A slideshow is a storyboard whose first timeline's key frames are slides.
        /// </summary>
        private static bool IsSlideshow(Storyboard storyboard)
        {
            var timeLine = storyboard.Children.FirstOrDefault() as ObjectAnimationUsingKeyFrames;
            return timeLine != null && timeLine.KeyFrames.Any(kf => kf.Value is AdSlide);
        }

        /// <summary>
        /// Plays the show from the slide that is shown.
        /// </summary>
        private void StartSlideshow()
        {
            var keyFrame = Image.ChooseNextSlide(_slideshow, Image.CurrentSlide, 0);
            _slideshow.Begin();
            if (keyFrame != null)
                _slideshow.Seek(keyFrame.KeyTime.TimeSpan);
        }

        private void StopSlideshow()
        {
            // The animated slide becomes the property's own value first, so stopping the show does
            // not move back to an earlier slide.
            Image.CurrentSlide = Image.CurrentSlide;
            _slideshow.Stop();
        }

        private void ShowNextSlide(int delta)
        {
            if (_vcr.IsPlaying)
            {
                _vcr.Stop();
                StopSlideshow();
            }
            var keyFrame = Image.ChooseNextSlide(_slideshow, Image.CurrentSlide, delta);
            if (keyFrame != null)
                Image.CurrentSlide = keyFrame.Value as AdSlide;
        }
    }
}
