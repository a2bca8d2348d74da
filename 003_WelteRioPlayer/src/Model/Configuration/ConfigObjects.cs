/*
 * Holds the configuration objects declared in XAML. It also keeps a static list of actions waiting
 * for Init, which every action fills from its constructor. Init tries each pending action and
 * keeps only those returning false, so a later call retries just those. InitSlideshows goes
 * through the Storyboards in the collection and sets each timeline's target to the object resolved
 * from its target name. In object key-frame animations, it replaces each key frame value that
 * resolves to an AdItem with a numbered AdSlide.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Animation;
using WelteRio.Player.Platform;

namespace WelteRio.Player.Model.Configuration
{
    public sealed class ConfigObjects : XamlCollection<DependencyObject>
    {
        public static void RegisterForDeferredInit(Action action)
        {
            _deferredInitList.Add(action);
        }

        private static void ResolveTimelineTargets(Storyboard storyBoard)
        {
            foreach (Timeline timeline in storyBoard.Children)
            {
                if (!string.IsNullOrEmpty(Storyboard.GetTargetName(timeline)))
                {
                    // The target object is set directly from the name that Ref.Resolve looks up.
                    Storyboard.SetTarget(timeline, Ref.Resolve<DependencyObject>(Storyboard.GetTargetName(timeline)));
                }
                var objectAnimation = timeline as ObjectAnimationUsingKeyFrames;
                if (objectAnimation != null)
                {
                    // Only frames that resolved to an AdItem take an index. Example: with frames
                    // A, x, B where x does not resolve, A gets 0, B gets 1, and x keeps its value.
                    var slideIndex = 0;
                    foreach (var keyFrame in objectAnimation.KeyFrames)
                    {
                        var adItem = Ref.Resolve<AdItem>(keyFrame.Value);
                        if (adItem != null)
                        {
                            keyFrame.Value = new AdSlide
                            {
                                Index = slideIndex++,
                                AdItem = adItem,
                            };
                        }
                    }
                }
            }
        }

        public void Init()
        {
            // A new list is built instead of removing items during enumeration. The list is
            // static, so all ConfigObjects instances share it.
            var list = new List<Action>();
            foreach (var action in _deferredInitList)
            {
                if (!action.Init())
                    list.Add(action);
            }
            _deferredInitList = list;
        }

        public void InitSlideshows()
        {
            foreach (var co in this)
            {
                if (co is Storyboard)
                    ResolveTimelineTargets(co as Storyboard);
            }
        }

        private static List<Action> _deferredInitList = new List<Action>();
    }
}
