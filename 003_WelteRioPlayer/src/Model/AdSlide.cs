namespace WelteRio.Player.Model
{
    /// <summary>
    /// One slide of a slideshow: a key frame's value, naming the item to show and its place in the
    /// show.
    /// </summary>
    public sealed class AdSlide
    {
        public int Index { get; set; }
        public AdItem AdItem { get; set; }
    }
}
