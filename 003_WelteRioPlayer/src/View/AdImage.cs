using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using WelteRio.Player.Model;
using WelteRio.Player.Platform;
using WelteRio.Player.Model.Configuration;

namespace WelteRio.Player.View
{
	public sealed partial class AdImage : Control, IAdStateProvider
	{
		internal enum ZoomOp { ZoomIn, ZoomOut }

		#region Fields
		double? _maxViewportWidth = null;

        /// <summary>
        /// The displayed navigation image
        /// </summary>
        public MultiScaleImage MSImage { get { return _image; } }

        MultiScaleImage _image;
		Rectangle _highlighting;
		Platform.Cursor _actionCursor;

        readonly DoubleClickProcessor _doubleClickProcessor = new DoubleClickProcessor();

		/// <summary>
		/// Determines whether the left mouse button is down.
		/// </summary>
        internal bool ImageMouseDown { get; private set; }

        bool _imageDragging;

        Point _lastMouseViewPort;
        Point _lastMouseDownPos;

        MouseEventArgs _lastMouseEventArgs;

		NavigationHistory _history;

		AdState _state;
		Ad _ad;
		#endregion
		public AdState AdState
		{
			get
			{
				// The state is refreshed on every read, so callers get the live viewport. The same
				// instance is returned each time.
				_state.CurrentRect = CurrentRect;
				// Example: if the control is 800 px wide and ViewportWidth is 0.5, the full image
				// is shown 1600 px wide. The height follows from the image aspect ratio.
				double displayedWidth = ActualWidth / _image.ViewportWidth;
				double displayedHeight = displayedWidth / ImageAspectRatio;
				_state.DisplayedImageSize = new Size(displayedWidth, displayedHeight);
				_state.ViewportSize = RenderSize;
				_state.VisibleRect = GetVisibleRect(true);
				return _state;
			}
		}

        #region Current rect & item
        Rect _currentRect = Rect.Empty;
        public Rect CurrentRect
        {
            get 
            {
                // With no item selected, the current rect is what is visible, cropped to the
                // image.
                return _currentRect == Rect.Empty ? GetVisibleRect(true) : _currentRect; 
            } 
        }

        AdItem _currentItem;
        public AdItem CurrentItem
        {
            get { return _currentItem; }
            set
            {
                _currentItem = value;
                // The rect is set first. NavigateToRect then clears _currentItem, so the field
                // holds the item only until navigation starts.
                _currentRect = value == null ? Rect.Empty : value.BBox;
                if (_currentItem != null)
                {
                    NavigateToRect(_currentItem.BBox);
					// Back/forward navigation raises _dontSaveInHistory, so replayed positions are
					// not recorded again.
					if (_history != null && _dontSaveInHistory == 0)
						_history.SavePosition(value);
				}
            }
        }
        #endregion

        #region User Actions
        
        public event EventHandler<UserActionEventArgs> OnUserAction;
		#endregion

		/// <summary>
		/// This is a counter rather than a flag, so nested increments from GotoItem stay balanced.
		/// </summary>
		int _dontSaveInHistory = 0;	// we want >0 when we navigate back/forth

		public AdImage()
		{
			Ref.Add(this);
			Ref.Add<IAdStateProvider>(this);
		}

		internal void Init(Ad ad)
		{
			_ad = ad;

			_state = new AdState()
			{
				Ad = ad
			};

			#region History

			// The whole ad is recorded as the first history entry, but only if SetBackForthButtons
			// was called before Init.
			if (_history != null)
			{
				AdItem first = new AdItem()
				{
					X = _ad.BBox.Left,
					Y = _ad.BBox.Y,
					Width = _ad.BBox.Width,
					Height = _ad.BBox.Height,
				};
				_history.SavePosition(first);
			}

			#endregion
		}

        #region AspectRatio
        /// <summary>
        /// Gets the aspect ratio of the displayed image
        /// </summary>
        double ImageAspectRatio
        {
            get
            {
                if (_ad != null)
                {
                    // An aspect ratio near zero in the ad data counts as missing, and the ratio
                    // reported by the loaded image is used instead.
                    if (Math.Abs(_ad.MsiData.AspectRatio) > 0.001)
                        return _ad.MsiData.AspectRatio;
                }
                return _image.AspectRatio;
            }
        }

        /// <summary>
        /// Gets the width/height values according to which the control is displayed
        /// </summary>
        double ControlAspectRatio { get { return _image.ActualWidth / _image.ActualHeight; } }
        #endregion

        #region Zoom

        /// <summary>
        /// Executes a zoom operation, centered about the mouse position
        /// </summary>
        /// <param name="op">zoom in or zoom out</param>
        /// <param name="mousePos">the mouse position; if it is not a point, zoom on the center of the control</param>
        internal void Zoom(ZoomOp op, Point mousePos)
        {
            #region Center, if mousePos is not a point

            if (Utils.IsNotAPoint(mousePos))
            {
                mousePos.X = ActualWidth / 2;
                mousePos.Y = ActualHeight / 2;
            }
            #endregion

            Point center = _image.ElementToLogicalPoint(mousePos);
            // One wheel step scales the zoom by 1.4, and zooming out uses the exact reciprocal, so
            // an in/out pair returns to the same width.
            Zoom(op == ZoomOp.ZoomIn ? 14 / 10.0 : 10 / 14.0, center);
        }

        /// <summary>
        /// Executes a zoom operation about a given point
        /// </summary>
        /// <param name="zoomFactor">The zoom factor. For a mouse wheel, a factor of 1.4 or 1/1.4 is used</param>
        /// <param name="center">The center of the zoom operation. In logical coordinates. Must be inside view port.</param>
        void Zoom(double zoomFactor, Point center)
        {
            StopSpringsAnimation();

            #region Calculate max zoom
            // The ceiling is computed once, from the aspect ratios at the first zoom, and is never
            // reset afterwards.
            if (_maxViewportWidth == null)
            {
                _maxViewportWidth = ControlAspectRatio > this.ImageAspectRatio ? 
                    ControlAspectRatio / ImageAspectRatio : 1.0;
                // The ceiling is twice the width at which the whole image fits the control.
                // Example: control 1.6 and image 1.0 give 1.6 * 2 = 3.2, so the view can show at
                // most 3.2 image widths across.
                _maxViewportWidth *= 2;
            }
            #endregion

            // A manual zoom leaves the current item, so CurrentRect falls back to the visible
            // rect.
            _currentRect = Rect.Empty;
            _currentItem = null;

			
			Point newPoint;
			double newWidth;

            ZoomAboutLogicalPoint(zoomFactor, center, out newWidth, out newPoint);

			#region Do nothing if zoom falls outside max
            // Zoom-out past the ceiling is rejected, not clamped, so one wheel notch either
            // applies fully or does nothing.
            if (newWidth > (double)_maxViewportWidth)
            {
                return;
            }
            #endregion

			// The clamped width is turned back into a factor and a center, because
			// MultiScaleImage.ZoomAboutLogicalPoint only accepts that form.
			ZoomAboutLogicalPointInverse(out zoomFactor, out center, newWidth, newPoint);

            _image.ZoomAboutLogicalPoint(zoomFactor, center.X, center.Y);
        }

        /// <summary>
        /// Calculates the viewport origin and width that we get by transforming the current viewport according
        /// to a zoom-around-a-logical-point. 
        /// Note that this procedure and the reverse procedure do not calculate the real new viewport since the 
        /// Image control interferes by fixing the viewport. 
        /// Operates on the current viewport.
        /// </summary>
        /// <param name="zoomFactor">The zoom factor</param>
        /// <param name="center">The center, around which the zoom is executed. Should reside 
        ///     inside the viewport.</param>
        /// <param name="imageWidth">Return value; the image width</param>
        /// <param name="imageOrigin">Return value; the image origin</param>
        void ZoomAboutLogicalPoint(double zoomFactor, Point center, out double imageWidth, out Point imageOrigin)
        {
            // This is the forward model of a zoom by factor f about c: distances from c shrink by
            // f. Example: origin 0, c 0.5, f 1.4 gives origin 0.5 + (0 - 0.5)/1.4 ≈ 0.143 and
            // width 1/1.4 ≈ 0.714.
            imageOrigin = new Point(
                center.X + (_image.ViewportOrigin.X - center.X) / zoomFactor,
                center.Y + (_image.ViewportOrigin.Y - center.Y) / zoomFactor);

            imageWidth = _image.ViewportWidth / zoomFactor;
        }

        /// <summary>
		/// Calculates the viewport origin and width that we get by transforming the current viewport according
		/// to a zoom-around-a-logical-point, given the parameters of the resulting image.
		/// Operates on the current viewport.
		/// Note that this procedure is the reverse of ZoomAboutLogicalPoint
		/// </summary>
		/// <param name="zoomFactor">The zoom factor</param>
		/// <param name="center">The center, around which the zoom is executed. Should reside 
		///     inside the viewport.</param>
		/// <param name="imageWidth">the resulting image width</param>
		/// <param name="imageOrigin">the resulting image origin</param>
        void ZoomAboutLogicalPointInverse(out double zoomFactor, out Point center, double imageWidth, Point imageOrigin)
        {
			zoomFactor = _image.ViewportWidth / imageWidth;

            // Inverse of ZoomAboutLogicalPoint: solves origin' = c + (origin - c)/f for c. When
            // newWidth equals the current width, f is 1 and the division by (f - 1) is by zero.
            center = new Point((imageOrigin.X * zoomFactor - _image.ViewportOrigin.X) / (zoomFactor - 1),
                (imageOrigin.Y * zoomFactor - _image.ViewportOrigin.Y) / (zoomFactor - 1));
        }

        /// <summary>
        /// Makes sure that the control does not zoom out too much
        /// </summary>
        /// <param name="viewportOrigin">the viewport origin</param>
        Point ValidateViewportOrigin(Point viewportOrigin)
        {
            if (_image.ActualWidth < 0.1 || _image.ActualHeight < 0.1)
                return viewportOrigin; // layout has not happened yet

            // The image must keep covering at least 90% of the element in each direction.
            Size minDisplayedSize = new Size(_image.ActualWidth * 0.9, _image.ActualHeight * 0.9);

            // The viewport size is in logical units, and the height is also divided by the width
            // scale. MultiScaleImage logical coordinates use the image width as their unit on both
            // axes.
            Size minViewportSize = new Size(
                minDisplayedSize.Width / (_image.ActualWidth / _image.ViewportWidth),
                minDisplayedSize.Height / (_image.ActualWidth / _image.ViewportWidth));

            Point oneOne = Image2ExtendedImage(new Point(1, 1));
            Size imageSizeInElementScale = new Size(
                _image.ActualWidth / _image.ViewportWidth,
                _image.ActualWidth / _image.ViewportWidth);
            
            // The first corner lets the image slide in by up to the 10% margin. The second stops
            // the far edge of the image from passing the 90% extent.
            Point[] corners = new Point[] { 
                new Point(
                    -(_image.ActualWidth - minDisplayedSize.Width) / imageSizeInElementScale.Width, 
                    -(_image.ActualHeight - minDisplayedSize.Height) / imageSizeInElementScale.Height), 
                new Point(oneOne.X - minViewportSize.Width, oneOne.Y - minViewportSize.Height) };

            Utils.EnsureInRect(ref viewportOrigin, new Rect(corners[0], corners[1]));
            return viewportOrigin;
        }
		#endregion

		#region Navigate
		/// <summary>
		/// Navigates to the selected rectangle
		/// </summary>
		/// <param name="desiredRect">a rectangle in image pixels</param>
		private void NavigateToRect(Rect desiredRect)
		{
            StopSpringsAnimation();
            
            _currentRect = desiredRect;
            _currentItem = null;
            _image.AnimateToRect(Image2ExtendedImage(desiredRect));

         }

        /// <summary>
        /// Buttons are followed by info balloons in their title
        /// </summary>
        const string balloonPostfix = "Thumb";

		/// <summary>
		/// Handle the forwarding of elements
		/// Calculate what is currently displayed and what to follow
		/// </summary>
		/// <param name="item">the clicked item</param>
		public void NavigateToItem(AdItem item)
		{
			ActionEventArgs e = new ActionEventArgs();
			// Balloon buttons carry the "Thumb" suffix, and stripping it resolves them to the item
			// they annotate.
			string target = item.Title.Replace(balloonPostfix, "").Trim();
			AdItem targetItem = Ref.Resolve<AdItem>(target);

			if (targetItem != null && _image != null)
			{
				targetItem.FireBeforeNavigateEvent(e);

				// A listener reporting ActiveAction takes over the click, so no navigation or
				// Navigated event follows.
				if (e.Result != ActionEventResult.ActiveAction)
				{
					CurrentItem = targetItem;
					if (Navigated != null)
						Navigated(targetItem, null);
                }
			}
		}

		/// <summary>
		/// Occurs when navigation to a link is completed
		/// </summary>
		public event EventHandler Navigated;

		/// <summary>
		/// Occurs when the user stops over a naviagtable region for a while.
		/// </summary>
		public event EventHandler RegionFocused;

		/// <summary>
		/// Resets the viewport to the initial position
		/// </summary>
		public void NavigateHome()
		{
			// go home
			NavigateToRect(_ad.BBox);
        }

        /// <summary>
        /// Called by a slideshow, chooses the next slide ot display
        /// </summary>
        /// <param name="show">The slide show storyboard</param>
        /// <param name="currentSlide">The currently playing slide</param>
        /// <param name="delta">-1 for previous slide, 1 for next slide</param>
        public ObjectKeyFrame ChooseNextSlide(Storyboard show, AdSlide currentSlide, int delta)
        {
            // When called from the click event handler, show will always contain 1 child, an
            // OAUKF storyboard
            if (show == null || show.Children == null || show.Children.Count <= 0)
                return null;

            ObjectAnimationUsingKeyFrames timeLine = show.Children[0] as ObjectAnimationUsingKeyFrames;
            if (timeLine == null)
                return null;

            #region Current slide

            UpdateCurrentSlide(timeLine, ref currentSlide);
            #endregion

            #region First or last slide in the show
            if (currentSlide != null && currentSlide.AdItem != null)
            {
                // Adding Count before the modulo keeps the index non-negative when delta is -1 on
                // slide 0. Example: index 0, delta -1, Count 5 gives 4.
                int i = (currentSlide.Index + delta + timeLine.KeyFrames.Count) % timeLine.KeyFrames.Count;
                return timeLine.KeyFrames[i];
            }
            #endregion

            #region Next / prev
            AdSlide prev = null;
            AdSlide next = null;

            Rect activeRect = CurrentRect;

            // With no current slide, the best candidate overlapping the view is chosen. A better
            // navigation target wins over a better parent, and the first keyframe is the fallback.
            foreach (ObjectKeyFrame kf in timeLine.KeyFrames)
            {
                AdSlide slide = kf.Value as AdSlide;
                Debug.Assert(slide != null, "Object that is not an AdSlide in a slide show");
                Rect buttonRect = slide.AdItem.BBox;

				Rect intersect = activeRect;
				intersect.Intersect(buttonRect);
                if (!intersect.IsEmpty)
                {
                    if (IsBetterNavigationTarget(slide.AdItem, prev == null ? null : prev.AdItem))
                        prev = slide;

                    if (IsBetterParent(slide.AdItem, next == null ? null : next.AdItem))
                        next = slide;
                }
            }

            AdSlide chosen = prev ?? next;

            return chosen != null ? timeLine.KeyFrames[chosen.Index] : timeLine.KeyFrames[0];
            #endregion
        }

        private void UpdateCurrentSlide(ObjectAnimationUsingKeyFrames timeLine, ref AdSlide currentSlide)
        {
            // The caller's slide is kept while it still appears displayed. Otherwise the first
            // displayed keyframe is used, or null.
            if (currentSlide != null)
            {
                if (IsCurrentlyDisplayed(currentSlide.AdItem.BBox))
                    return; // was ok
            }

            #region Find current slide
            currentSlide = null;

            foreach (ObjectKeyFrame kf in timeLine.KeyFrames)
            {
                AdSlide slide = kf.Value as AdSlide;
                Debug.Assert(slide != null, "Object that is not an AdSlide in a slide show");
                Rect buttonRect = slide.AdItem.BBox;
                if (IsCurrentlyDisplayed(buttonRect))
                {
                    currentSlide = slide;
                    break;
                }
            }
            #endregion
        }
        #endregion

        #region Find
        /// <summary>
		/// Finds all of the clickable navigateable regions that contain the specified point
		/// </summary>
		/// <param name="p">A point in image pixel coordinates</param>
		/// <returns>Rectangles in image pixel coordinates</returns>
        IList<AdItem> Find(Point p)
		{
            List<AdItem> buttons = new List<AdItem>();
            foreach (AdItem adItem in _ad.AdItems)
            {
                if (adItem.Clickable)
                {
                    if (adItem.BBox.Contains(p))
                    {
                        buttons.Add(adItem);
                    }
                }
            }
            return buttons;
		}
		#endregion

		#region Image <--> ExtendedImage
		/// <summary>
		/// Converts a point from Image coordinates to ExtendedImage corrdinates
		/// </summary>
		/// <param name="p">a point in Image coordinates</param>
		/// <returns>the point in ExtendedImage coordinates</returns>
		public Point Image2ExtendedImage(Point p)
		{
			double aspectRatio = ImageAspectRatio;
			// MultiScaleImage logical Y is measured in image widths, while item rectangles use
			// 0..1 on both axes. Dividing by width/height converts between them. Example: ratio 2,
			// image Y 0.5 becomes logical 0.25.
			return new Point(p.X, p.Y / aspectRatio);
		}

		/// <summary>
		/// Converts a point from ExtendedImage coordinates to Image corrdinates
		/// </summary>
		/// <param name="p">a point in ExtendedImage coordinates</param>
		/// <returns>the point in Image coordinates</returns>
		public Point ExtendedImage2Image(Point p)
		{
			double aspectRatio = ImageAspectRatio;
			return new Point(p.X, p.Y * aspectRatio);
		}

		/// <summary>
		/// Converts a rect from Image coordinates to ExtendedImage corrdinates
		/// </summary>
		/// <param name="r">a rect in Image coordinates</param>
		/// <returns>the rect in ExtendedImage coordinates</returns>
		public Rect Image2ExtendedImage(Rect r)
		{
			double aspectRatio = ImageAspectRatio;
			return new Rect(r.X, r.Y / aspectRatio, r.Width, r.Height/aspectRatio);
		}

		/// <summary>
		/// Converts a rect from ExtendedImage coordinates to Image corrdinates
		/// </summary>
		/// <param name="r">a rect in ExtendedImage coordinates</param>
		/// <returns>the rect in Image coordinates</returns>
		public Rect ExtendedImage2Image(Rect r)
		{
			double aspectRatio = ImageAspectRatio;
			return new Rect(r.X, r.Y * aspectRatio, r.Width, r.Height*aspectRatio);
		}
		#endregion

		#region GetVisibleRect
		/// <summary>
		/// Calculates the rectangle of image that is visible in the view port
		/// </summary>
		/// <param name="cropToImage">Crop the result to the image bounds</param>
		/// <returns>A rectangle in image 0..1 corrdinates</returns>
		private Rect GetVisibleRect(bool cropToImage)
		{
			Point visibleRectLogicalTopLeft = _image.ElementToLogicalPoint(new Point(0, 0));
			Point visibleRectLogicalBottomRight = _image.ElementToLogicalPoint(new Point(_image.ActualWidth, _image.ActualHeight));
			visibleRectLogicalTopLeft = ExtendedImage2Image(visibleRectLogicalTopLeft);
			visibleRectLogicalBottomRight = ExtendedImage2Image(visibleRectLogicalBottomRight);
			if (cropToImage)
			{
				visibleRectLogicalTopLeft.X = Math.Max(visibleRectLogicalTopLeft.X, 0);
				visibleRectLogicalTopLeft.Y = Math.Max(visibleRectLogicalTopLeft.Y, 0);
				visibleRectLogicalBottomRight.X = Math.Min(visibleRectLogicalBottomRight.X, 1);
				visibleRectLogicalBottomRight.Y = Math.Min(visibleRectLogicalBottomRight.Y, 1);
			}
			if (visibleRectLogicalTopLeft.X >= visibleRectLogicalBottomRight.X ||
				visibleRectLogicalTopLeft.Y >= visibleRectLogicalBottomRight.Y)
				return Rect.Empty;
			return new Rect(visibleRectLogicalTopLeft, visibleRectLogicalBottomRight);
		}
		#endregion

		#region Click/Move

		#region PerformActionOnItem
		/// <summary>
		/// Handle the "action" of a "action" element
		/// </summary>
		/// <param name="item">the clicked item</param>
		private static void PerformActionOnItem(AdItem item)
		{
			item.FireClickedEvent(new Model.Configuration.ActionEventArgs());
		}
		#endregion

		#region ChooseClickedItem
		/// <summary>
		/// Chooses the link that was clicked
		/// </summary>
		/// <param name="e">A mouse event</param>
		/// <returns>data for navigating to it</returns>
		private ClickData? ChooseClickedItem(MouseEventArgs e)
		{
			Point logicalPoint = _image.ElementToLogicalPoint(e.GetPosition(_image));
			logicalPoint = ExtendedImage2Image(logicalPoint);

			// all adItems in ad that contain the clicked point
			IEnumerable<AdItem> items = Find(logicalPoint);

			AdItem ret = null;

			#region remove clicked items which are hidden by items with higher Z

			// Items hidden by a higher ZOrder item are dropped before the best one is chosen.
			items = RemoveObscured(items);

			#endregion

			Rect visibleRect = CurrentRect;
			foreach (AdItem item in items)
			{
				ActionEventResult result = CheckAction(item);

				#region Handle actions
				if (result == ActionEventResult.ActiveAction)
					return new ClickData() { Item = item, Action = ClickAction.PerformAction };
				if (result == ActionEventResult.InactiveAction) // don't navigate to the item since it indicated it is inactive
					continue;
				#endregion

				Rect intersectRect = visibleRect;
				intersectRect.Intersect(item.BBox);

				#region avoid big/slightly big items
				// Items covering most of the view, or larger than the view and mostly on screen,
				// are skipped, since navigating to them would barely move.
				bool containsVisibleRect = Utils.ContainsMoreThan(intersectRect, 0.8, visibleRect);
				bool isSlightlyBiggerThanVisibleRect = ((item.BBox.Width > visibleRect.Width ||
						item.BBox.Height > visibleRect.Height) &&
					Utils.ContainsMoreThan(intersectRect, 0.5, item.BBox));
				if (!(containsVisibleRect || isSlightlyBiggerThanVisibleRect))
				{
					#region We like the item (it's not big)

					if (IsBetterNavigationTarget(item, ret))
						ret = item;

					#endregion
				}
				#endregion
			}

			if (ret != null)
				return new ClickData() { Item = ret, Action = ClickAction.Navigate };

			return null;
		}

		static List<AdItem> RemoveInactiveButtons(IEnumerable<AdItem> items, out List<AdItem> activeButtons)
		{
			activeButtons = new List<AdItem>();
			
			List<AdItem> ret = new List<AdItem>();

			foreach (AdItem item in items)
			{
				ActionEventResult result = CheckAction(item);
				
				if (result == ActionEventResult.ActiveAction)
					activeButtons.Add(item);

				if (result == ActionEventResult.InactiveAction) // don't navigate to the item since it indicated it is inactive
					continue;
			
				ret.Add(item);
			}

			return ret;
		}

		/// <summary>
		/// Removes all items that overlap a topmost item conatining them
		/// </summary>
		/// <param name="items"></param>
		/// <returns></returns>
		static IEnumerable<AdItem> RemoveObscured(IEnumerable<AdItem> items)
		{
			List<AdItem> ret = new List<AdItem>();
			foreach (AdItem item in items)
			{
				bool removeThisItem = false;

				// Items with a negative ZOrder are never removed. Only an overlapping item with a
				// positive and higher ZOrder hides another.
				if (item.ZOrder >= 0)
					foreach (AdItem topMost in items)
					{
						if (item != topMost && Utils.Intersects(item.BBox, topMost.BBox))
							if (topMost.ZOrder > 0 && item.ZOrder < topMost.ZOrder)
							{
								// item.Title is obscured by topMost.Title
								removeThisItem = true;
								break;
							}
					}

				if (!removeThisItem)
					ret.Add(item);
			}
			return ret;
		}

		/// <summary>
		/// Checks how an action should be treated.
		/// This is done by firing a simulated click event
		/// </summary>
		/// <param name="item">The item to test</param>
		/// <returns>how to treat this item's action</returns>
		private static ActionEventResult CheckAction(AdItem item)
		{
			// Simulate is set, so handlers only report how the click would be treated and do not
			// perform the action.
			ActionEventArgs e = new ActionEventArgs() { Simulate = true };
			item.FireClickedEvent(e);
			return e.Result;
		}

		private bool IsBetterNavigationTarget(AdItem This, AdItem that)
		{
			if (that == null)
				return true;
			if (This == null)
				return false;

			Rect visibleRect = GetVisibleRect(true);
			// An item that fills 80% of the view outranks one that does not. Among those, an item
			// that is not big wins over a big one, then the larger area wins. Among the rest, the
			// smaller area wins.
			bool thisContainsVisibleRect = Utils.ContainsMoreThan(visibleRect, 0.8, This.BBox);
			bool thatContainsVisibleRect = Utils.ContainsMoreThan(visibleRect, 0.8, that.BBox);

			if (thisContainsVisibleRect && !thatContainsVisibleRect)
				return true;
			if (!thisContainsVisibleRect && thatContainsVisibleRect)
				return false;

			// choose best result by comparing area
			if (thisContainsVisibleRect)
			{
				bool thisIsBig = This.BBox.Width > 0.8 * visibleRect.Width || This.BBox.Height > 0.8 * visibleRect.Height;
				if ((that.BBox.Width > 0.8 * visibleRect.Width || that.BBox.Height > 0.8 * visibleRect.Height) && !thisIsBig)
					return true;

				return Utils.Area(This.BBox) > Utils.Area(that.BBox);
			}
			return Utils.Area(This.BBox) < Utils.Area(that.BBox);
		}
		#endregion

		/// <summary>
		/// Checks if the rect is currently displayed, where 'displayed' is defined as:
		/// The width and top of rect match the viewport within 1%, or
		/// the height and horizontal center of rect match the viewport within 1%
		/// </summary>
		/// <param name="rect">the rect to check</param>
		/// <returns>true if the rect is currently displayed</returns>
		private bool IsCurrentlyDisplayed(Rect rect)
		{
			// An exact match with the current rect shortcuts the tolerance checks.
			if (_currentRect == rect)
				return true;

			Rect placementRect = GetVisibleRect(true);

			// Each tolerance is 1% of the visible size, so small animation drift still counts as
			// displayed.
			bool widthMatch = Math.Abs(rect.Width / placementRect.Width - 1) < 0.01;
			bool topMatch = Math.Abs((rect.Y - placementRect.Y) / placementRect.Height) < 0.01;
			bool heightMatch = Math.Abs(rect.Height / placementRect.Height - 1) < 0.01;
			bool centerMatch = Math.Abs((rect.X + rect.Width / 2 - placementRect.X - placementRect.Width / 2) / placementRect.Width) < 0.01;

			return (widthMatch && topMatch) || (heightMatch && centerMatch);
		}

		public AdItem NavigateUp()
		{
			AdItem parent = GetParentItem();

			// With no parent, the view returns to the whole ad.
			if (parent == null)
				NavigateToRect(_ad.BBox);
			else
				NavigateToItem(parent);

			return parent;
		}

		private AdItem GetParentItem()
		{
			AdItem ret = null;

			foreach (AdItem item in _ad.AdItems)
			{
				// Items already filling the view are skipped, so "up" always leaves the current
				// view.
				if (IsCurrentlyDisplayed(item.BBox))
					continue;
				if (IsBetterParent(item, ret))
					ret = item;
			}

			return ret;
		}

		private bool IsBetterParent(AdItem This, AdItem that)
		{
			Rect visibleRect = CurrentRect;
			if (This == null)
				return false;
			// A parent must fully contain the current rect. Among candidates, the smaller one
			// wins, but only if it exceeds the view by 20% in both directions.
			if (!Utils.Contains(This.BBox, visibleRect))
				return false;
			if (that == null)
				return true;
			if (!Utils.Contains(that.BBox, visibleRect))
				return true;

			// choose best result by comparing area
			bool thisIsSmaller = Utils.Area(This.BBox) < Utils.Area(that.BBox);
			bool thisIsSlightlyBiggerThanVisibleRect =
				This.BBox.Width > 1.2 * visibleRect.Width && This.BBox.Height > 1.2 * visibleRect.Height;

			if (!thisIsSmaller)
				return false;

			return thisIsSlightlyBiggerThanVisibleRect;
		}

		#region UpdateHighlighting
		/// <summary>
		/// Mouse is moving and we are not doing anything
		/// </summary>
		/// <param name="e">mouse position info</param>
		private void UpdateHighlighting(MouseEventArgs e)
		{
			ClickData? clicked = ChooseClickedItem(e);

			if (clicked.HasValue)
			{
				switch (clicked.Value.Action)
				{
					case ClickAction.Navigate:
						HighlightItem(clicked.Value.Item, e);
						break;
					case ClickAction.PerformAction:
						HighlightItem(clicked.Value.Item, e);
						break;
					default:
						HighlightOff(true);
						break;
				}
			}
			else
			{
				HighlightOff(true);
			}
		}
		#endregion

        /// <summary>
        /// Shows an item's hightlight rect
        /// Also invokes the MyToolTipService.
        /// Raises the RegionFocused event.
        /// Called on mouse move and whenever the cursor shouldn't be shown but the item should be highlighted
        /// </summary>
        /// <param name="item"></param>
        AdItem _highlightedItem = null;
        void HighlightItem(AdItem item, MouseEventArgs e)
        {
			// Highlighting is not updated during an animation or drag, because positions there are
			// transient.
			if (MultiScaleImageExtensions.IsAnimationInProgress || _imageDragging)
				return;

            Debug.Assert(item != null, "HighlightItem: item == null");
            if (item.Clickable)
                MyToolTipService.OnOwnerMouseEnter(item, _lastMouseEventArgs);

            _highlightedItem = item;

            Rect extendedImageRect = Image2ExtendedImage(item.BBox);
            Rect canvasRect = new Rect(
                _image.LogicalToElementPoint(extendedImageRect.TopLeft()),
                _image.LogicalToElementPoint(extendedImageRect.BottomRight()));

            if (Utils.IsFinite(canvasRect))
            {
                _highlighting.Width = canvasRect.Width;
                _highlighting.Height = canvasRect.Height;
                Canvas.SetLeft(_highlighting, canvasRect.Left);
                Canvas.SetTop(_highlighting, canvasRect.Top);
                if (item.Clickable)
                {
                    // The rectangle is positioned but stays collapsed in both branches. Only the
                    // cursor and the RegionFocused event show the focus.
                    _highlighting.Visibility = Visibility.Collapsed;
					// A null e means a re-layout after a viewport change, which repositions
					// without moving the cursor or raising RegionFocused.
					if (e != null)
					{
						ShowActionCursor(e);
						if (RegionFocused != null)
							RegionFocused(item, null);
					}
				}
                else
                    _highlighting.Visibility = Visibility.Collapsed;
            }
        }

		/// <summary>
		/// Hides the hightlight rect
		/// Also hides the tooltip and the cursor.
		/// Called on mouse move and whenever the cursor shouldn't be shown but the item shouldn't be highlighted
		/// </summary>
		void HighlightOff(bool hideActionCursor)
		{
			MyToolTipService.OnOwnerMouseEnter(null, _lastMouseEventArgs);

			_highlightedItem = null;
			_highlighting.Visibility = Visibility.Collapsed;
			if (hideActionCursor)
				HideActionCursor();
		}

		
        #endregion //Click/Move

		#region History
		public void SetBackForthButtons(IconButton back, IconButton forth)
		{
			_history = new NavigationHistory(back, forth);
			_history.GotoItem += delegate(object sender, RoutedEventArgs e)
			{
				AdItemEventArgs a = e as AdItemEventArgs;
				Debug.Assert(a != null);
				_dontSaveInHistory++;
				CurrentItem = a.Item;
				_dontSaveInHistory--;
			};
		}
		#endregion

        #region Cursor
        /// <summary>
        /// Shows the action cursor
        /// Called by the highlight code.
        /// </summary>
        /// <param name="e"></param>
        void ShowActionCursor(MouseEventArgs e)
        {
            if (_actionCursor != null)
            {
                Point p = e.GetPosition(this);
                Rect bounds = new Rect(0, 0, ActualWidth, ActualHeight);
                // The custom cursor is shown only while the pointer is inside the control. The
                // system cursor is hidden meanwhile so two cursors never appear.
                if (bounds.Contains(p))
                {
                    Canvas.SetLeft(_actionCursor, p.X - _actionCursor.HotSpotX);
                    Canvas.SetTop(_actionCursor, p.Y - _actionCursor.HotSpotY);
                    _actionCursor.Visibility = Visibility.Visible;
                    if (_image != null)
                        _image.Cursor = System.Windows.Input.Cursors.None;
                }
                else
                {
                    HideActionCursor();
                }
            }
        }

        /// <summary>
        /// Hides the action cursor
        /// Called by the highlight code.
        /// </summary>
        void HideActionCursor()
        {
            if (_actionCursor != null)
            {
                _actionCursor.Visibility = Visibility.Collapsed;
                if (_image != null)
                    _image.Cursor = System.Windows.Input.Cursors.Arrow;
            }
        }
        #endregion //Cursor
 
        #region Events

        #region Mouse

        /// <summary>
        /// Handles the MouseLeftButtonDown event of the Image control, starting a drag.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _lastMouseEventArgs = e;
            ReportUserAction(UserAction.MouseButton);

            ImageMouseDown = true;
            _imageDragging = false;
            _lastMouseDownPos = e.GetPosition(_image);
            _image.CaptureMouse();
        }

        /// <summary>
        /// Handles the MouseLeftButtonUp event of the Image control, ending a drag.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _lastMouseEventArgs = e;
            if (ImageMouseDown)
            {
                if (!_imageDragging)
                {
					// A second click that the processor reports as a double click is not handled
					// as a separate click.
					if (!_doubleClickProcessor.CheckDoubleClick(e))
                    {
                        ProcessMouseClick(e);
                    }
					
                }
                // Capture is released before the highlight is updated. The LostMouseCapture
                // handler then clears the drag state too.
                _image.ReleaseMouseCapture();

                UpdateHighlighting(e);
            }
            else
            {
                HighlightOff(true);
            }
            ImageMouseDown = false;
            _imageDragging = false;
        }

        /// <summary>
        /// Handles the LostMouseCapture event of the Image control, ending a drag.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void Image_LostMouseCapture(object sender, MouseEventArgs e)
        {
            _lastMouseEventArgs = e;
            UpdateHighlighting(e);
            ImageMouseDown = false;
            _imageDragging = false;
        }

        /// <summary>
        /// Processes a mouse click
        /// </summary>
        /// <param name="e">details about the click event</param>
        void ProcessMouseClick(MouseEventArgs e)
        {
            ClickData? clicked = ChooseClickedItem(e);

            if (clicked.HasValue)
            {
                switch (clicked.Value.Action)
                {
                    case ClickAction.Navigate:
                        NavigateToItem(clicked.Value.Item);
                        break;
                    case ClickAction.PerformAction:
                        PerformActionOnItem(clicked.Value.Item);
                        break;
                }
            }
        }

        /// <summary>
        /// returns the visible rectangle relative to the whole image
        /// </summary>
        public Rect GetImageRect()
        {
			// The visible rect in whole-image units is the inverse of the viewport transform. Its
			// height is 1/ViewportWidth times AspectRatio.
			return new Rect(
				-_image.ViewportOrigin.X / _image.ViewportWidth,
				-_image.ViewportOrigin.Y / _image.ViewportWidth,
				1 / _image.ViewportWidth,
				1 / _image.ViewportWidth * _image.AspectRatio);
        }

		/// <summary>
		/// returns the visible rectangle relative to a single image
		/// </summary>
		public Rect GetImageRect(int i)
		{
			return new Rect(
				-_image.SubImages[i].ViewportOrigin.X / _image.SubImages[i].ViewportWidth,
				-_image.SubImages[i].ViewportOrigin.Y / _image.SubImages[i].ViewportWidth,
				1 / _image.SubImages[i].ViewportWidth,
				1 / _image.SubImages[i].ViewportWidth * _image.SubImages[i].AspectRatio);
		}

        /// <summary>
        /// Handles the MouseMove event of the Image control, incremently editing the 
        /// viewport of the image if a drag operation is in progress.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void Image_MouseMove(object sender, MouseEventArgs e)
        {
            _lastMouseEventArgs = e;

            if (ImageMouseDown)
            {
                Point p = e.GetPosition(_image);
                Point amountMoved = new Point(p.X - _lastMouseDownPos.X, p.Y - _lastMouseDownPos.Y);

                #region Set _imageDragging = true after moving the mouse at least a few pixels from the mouse down loc
                if (!_imageDragging)
                {
                    // Movement of 3 px or less still counts as a click. Past that, a drag starts
                    // from the viewport remembered here.
                    if (Utils.Sqr(amountMoved.X) + Utils.Sqr(amountMoved.Y) <= Utils.Sqr(3))
                        return;

                    _imageDragging = true;
                    _lastMouseViewPort = _image.ViewportOrigin;
                    StopSpringsAnimation();
                    HighlightOff(true);
                }
                #endregion

                // Pixel offsets are divided by pixels per logical unit. Example: a 400 px wide
                // element at ViewportWidth 2 gives scale 200, so a 100 px drag moves 0.5.
                double scale = _image.ActualWidth / _image.ViewportWidth;

                Point logicalOffset = new Point((amountMoved.X / scale), (amountMoved.Y / scale));

                // The offset is applied to the origin captured at drag start, not accumulated, so
                // rounding errors do not build up.
                Point newViewport = new Point(
                    _lastMouseViewPort.X - logicalOffset.X, 
                    _lastMouseViewPort.Y - logicalOffset.Y);

                _image.ViewportOrigin = newViewport;
            }
            else
            {
                UpdateHighlighting(e);
            }
        }

        /// <summary>
        /// Stops the MSImage spring animation without animating
        /// </summary>
        void StopSpringsAnimation()
        {
            // The live viewport is read before springs are turned off, so the view freezes where
            // it is at this moment.
            double width = _image.ViewportWidth;
            Point topLeft = _image.ViewportOrigin;

            // Setting the viewport with springs off jumps to the current values at once. Turning
            // springs back on keeps later changes animated.
            _image.UseSprings = false;

            _image.ViewportOrigin = topLeft; ;
            _image.ViewportWidth = width;

            _image.UseSprings = true;

            _image.StopAnimation();
        }

        /// <summary>
        /// Handles the MouseEnter event of the Image control, remembering the mouse event.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void Image_MouseEnter(object sender, MouseEventArgs e)
        {
            _lastMouseEventArgs = e;
        }

        /// <summary>
        /// Handles the MouseLeave event of the grid control, hiding the highlight rect.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void Image_MouseLeave(object sender, MouseEventArgs e)
        {
            _lastMouseEventArgs = null;

            HighlightOff(true);
        }

        private void Image_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            ReportUserAction(UserAction.MouseWheel);

            if (e.Delta != 0)
            {
                Point curPoint = e.GetPosition(_image);

                Zoom(e.Delta > 0 ? ZoomOp.ZoomIn : ZoomOp.ZoomOut , curPoint);
                e.Handled = true;
            }
        }

		private void OnViewportChanged(object sender, RoutedEventArgs e)
		{
			// Any viewport change hides the tooltip. The highlight is then re-placed, and
			// re-chosen when the pointer is idle.
			MyToolTipService.OnOwnerMouseEnter(null, _lastMouseEventArgs);
			if (_highlightedItem != null)
            {
                HighlightItem(_highlightedItem, null);
            }
			if (!MultiScaleImageExtensions.IsAnimationInProgress && _lastMouseEventArgs != null && !_imageDragging)
				UpdateHighlighting(_lastMouseEventArgs);
        }

        private void Image_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // A tiny 1% zoom about the viewport center makes the image update its viewport after a
            // resize. The Y center uses ViewportWidth / 2 as it stands.
            _image.ZoomAboutLogicalPoint(1.01, 
                _image.ViewportOrigin.X + _image.ViewportWidth / 2, 
                _image.ViewportOrigin.Y + _image.ViewportWidth / 2);
        }
        #endregion
        #endregion

        #region Reporting User Action
        /// <summary>
        /// Fires the OnUserAction event with the given user action
        /// </summary>
        private void ReportUserAction(UserAction action)
        {
            if (OnUserAction != null)
            {
                OnUserAction(this, new UserActionEventArgs() { Action =  action });
            }
        }

        enum ClickAction { Navigate, PerformAction }

        struct ClickData
        {
            public AdItem Item;
            public ClickAction Action;
        }
        #endregion

        /// <summary>
        /// When a new template is applied, finds sub-elements and registers event handlers
        /// </summary>
        public override void OnApplyTemplate()
        {
            _highlighting = GetTemplateChild("Highlighting") as Rectangle;
            _actionCursor = GetTemplateChild("ActionCursor") as Platform.Cursor;
            if (_actionCursor != null)
                _actionCursor.Visibility = Visibility.Collapsed;

            _image = GetTemplateChild("MSI") as MultiScaleImage;
            
            // Without the MSI template part no handlers are attached, and the mouse features stay
            // inactive.
            if (_image == null)
                return;

            _image.MouseLeftButtonDown += new MouseButtonEventHandler(Image_MouseLeftButtonDown);
            _image.MouseLeftButtonUp += new MouseButtonEventHandler(Image_MouseLeftButtonUp);
            _image.MouseMove += new MouseEventHandler(Image_MouseMove);
            _image.MouseEnter += new MouseEventHandler(Image_MouseEnter);
            _image.MouseLeave += new MouseEventHandler(Image_MouseLeave);
            _image.LostMouseCapture += new MouseEventHandler(Image_LostMouseCapture);
            _image.MouseWheel += new MouseWheelEventHandler(Image_MouseWheel);
            _image.ViewportChanged += new RoutedEventHandler(OnViewportChanged);
			_image.MotionFinished += new RoutedEventHandler(OnViewportChanged);
            _image.SizeChanged += new SizeChangedEventHandler(Image_SizeChanged);
            _image.Source = DeploymentFactory.Manager.GetTileSource(_ad.MsiData);

            MyToolTipService.Initialize(this);

            #region Hide the cursor when animation begins
            // These are static events: a handler added by an earlier template application is
            // removed first, so each control is subscribed once.
            MultiScaleImageExtensions.BeforeStart -= OnAnimationBeforeStart;
            MultiScaleImageExtensions.BeforeStart += OnAnimationBeforeStart;
			#endregion

			#region Update highlight when animation ends
			MultiScaleImageExtensions.Completed -= OnViewportChanged;
			MultiScaleImageExtensions.Completed += OnViewportChanged;
			#endregion
		}

        void OnAnimationBeforeStart(object sender, RoutedEventArgs e)
        {
            HighlightOff(false);
        }

	}
}
