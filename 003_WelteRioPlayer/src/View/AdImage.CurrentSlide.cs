using System.Windows;
using WelteRio.Player.Model;

namespace WelteRio.Player.View
{
	public sealed partial class AdImage
	{
		/// <summary>
		/// The slide shown: slideshow key frames animate it, and each new slide makes its item the
		/// current one.
		/// </summary>
		public static readonly DependencyProperty CurrentSlideProperty =
			DependencyProperty.Register("CurrentSlide", typeof(AdSlide), typeof(AdImage), new PropertyMetadata(OnCurrentSlideChanged));

		public AdSlide CurrentSlide
		{
			get { return (AdSlide)GetValue(CurrentSlideProperty); }
			set { SetValue(CurrentSlideProperty, value); }
		}

		private static void OnCurrentSlideChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var slide = e.NewValue as AdSlide;
			if (slide != null && slide.AdItem != null)
				((AdImage)d).CurrentItem = slide.AdItem;
		}
	}
}
