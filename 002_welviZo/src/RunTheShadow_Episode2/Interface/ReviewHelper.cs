/*
 * Decides, once per ReviewHelper instance, whether to prompt the player for a store review, a
 * Facebook or Twitter follow, or a share, and then carries out the chosen action. CanShowDialog
 * checks the settings flags in a fixed order and stores its choice in State. GetContent and
 * DoAction both switch on State, so CanShowDialog has to run first, as Check does. The static
 * helpers open external pages through Android view intents started from the current activity.
 * RateGame also marks the review as checked, which moves later CanShowDialog calls on to the
 * Facebook step.
 */
using System;
using Android.Content;
using welviZo;
using welviZo.Network;
using RunTheShadow_Episode2.Interface;
using RunTheShadow_Episode2.welvizo.Network;
using RunTheShadowAE;
using Application = Android.App.Application;
using Uri = Android.Net.Uri;
// ReSharper disable PossibleNullReferenceException

namespace RunTheShadow_Episode2.Interface
{
    public class ReviewHelper
    {
        /// <summary>
        /// Backing field for the shared instance, created on the first read of Instance.
        /// </summary>
        private static ReviewHelper instance;
        /// <summary>
        /// Choice left by CanShowDialog, later read by GetContent and DoAction; it stays at its
        /// default until a branch sets it.
        /// </summary>
        public ReviewState State;
        /// <summary>
        /// Set by the first CanShowDialog call, so any later call on the same instance returns
        /// false without checking the settings again.
        /// </summary>
        public bool AlreadyAsked;

        public static ReviewHelper Instance => instance ?? (instance = new ReviewHelper());

        public static void RateWithQuestion()
        {
            var storeEnabled = IAPHONE.Instance.StoreEnabled;
        }

        public static void RateGame()
        {
            // Recording the review before leaving for the store makes CanShowDialog go straight to
            // the Facebook step from then on.
            if (!gartaZaSettings.Instance.CheckReview)
            {
                gartaZaSettings.Instance.CheckReview = true;
            }
            // The Amazon Appstore link is built from the running app's package name.
            const string storeLinkPrefix = "amzn://apps/android?p=";
            var name = Application.Context.PackageName;
            var amazonUrl = Uri.Parse(storeLinkPrefix + name);

            var intentAmazon = new Intent(Intent.ActionView, amazonUrl);
            intentAmazon.AddFlags(ActivityFlags.NewTask);
            RunTheShadowAE.Activity1.Current.StartActivity(intentAmazon);
        }

        public static void FacebookFallow(bool showDialog = false)
        {
            const string uri = "https://www.facebook.com/ExampleStudioGames";
            RunTheShadowAE.Activity1.Current.StartActivity(
                new Intent(Intent.ActionView, Uri.Parse(uri)));
        }
        
        public static void TwitterFallow(bool showDialog = false)
        {
            var uri = "https://twitter.com/" + "ExampleStudioGames";

            RunTheShadowAE.Activity1.Current.StartActivity(
                new Intent(Intent.ActionView, Uri.Parse(uri)));
        }

        public static void FacebookFeedback()
        {
        }

        public static void ShowDeveloperPage()
        {
            const string uri = "http://studio.example/";
            RunTheShadowAE.Activity1.Current.StartActivity(new Intent(Intent.ActionView, Uri.Parse(uri)));
        }
        public bool CanShowDialog()
        {
            if (!AlreadyAsked)
            {
                AlreadyAsked = true;
                // Only the first unchecked step in the order review, Facebook, Twitter, share is
                // tested. If its launch or level condition fails, false is returned even when a
                // later step would qualify. For example, with the review unchecked, launch 9 gives
                // Review (9 % 3 == 0 and 9 > 6), while launch 6 or 10 gives false.
                if (!gartaZaSettings.Instance.CheckReview)
                {
                    if (welviZo.Settings.Instance.GameLunched%3 == 0 && welviZo.Settings.Instance.GameLunched > 6)
                    {
                        State = ReviewState.Review;
                        return true;
                    }
                }
                else if (!gartaZaSettings.Instance.CheckFacebook)
                {
                    // Example: launch 10 at level 16 passes (10 % 5 == 0, 16 > 15); launch 10 at
                    // level 15 does not.
                    if (welviZo.Settings.Instance.GameLunched % 5 == 0 && gartaZaSettings.Instance.CurrentLevel > 15)
                    {
                        State = ReviewState.Facebook;
                        return true;
                    }
                }
                else if (!gartaZaSettings.Instance.CheckTwitter)
                {
                    if (welviZo.Settings.Instance.GameLunched % 5 == 0 && gartaZaSettings.Instance.CurrentLevel > 25)
                    {
                        State = ReviewState.Twitter;
                        return true;
                    }
                }
                else
                {
                    // ShareStatus is stored but false is returned, so Check does not call DoAction
                    // for it.
                    if (gartaZaSettings.Instance.CurrentLevel > 25 && welviZo.Settings.Instance.GameLunched % 5 == 0 && gartaZaSettings.Instance.CurrentLevel > 25)
                    {
                        State = ReviewState.ShareStatus;
                        return false;
                    }
                }
            }
            return false;
        }

        public string GetContent()
        {
            // Any State value outside the listed cases falls to the default and throws.
            switch (State)
            {
                case ReviewState.None:
                    return "";
                default:
                    throw new ArgumentOutOfRangeException();
                case ReviewState.Review:
                    return "";
                case ReviewState.Facebook:
                    return "Check New Updates\r\nCheck New Levels\r\nCheck New Games";
                case ReviewState.Twitter:
                    return "Check New Updates\r\nCheck New Levels\r\nCheck New Games";
                case ReviewState.ShareStatus:
                    return "";
            }
        }

        public void DoAction()
        {
            switch (State)
            {
                case ReviewState.None:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
                case ReviewState.Review:
                    // The review dialog opens only when the current scene is the main menu; from
                    // any other scene this case does nothing.
                    var menu = Director.CurrentScene as MainMenu;
                    if (menu != null)
                    {
                        menu.ShowReviewDialog();
                    }
                    break;
                case ReviewState.Facebook:
                    FacebookFallow(true);
                    break;
                case ReviewState.Twitter:
                    TwitterFallow(true);
                    break;
                case ReviewState.ShareStatus:
                    FacebookFeedback();
                    break;
            }
        }

        /// <summary>
        /// Entry point that runs the one-time decision and, only on true, performs the chosen
        /// action.
        /// </summary>
        public void Check()
        {
            if (CanShowDialog())
                DoAction();
        }

        public static void OpenApplication(AdsApplication app)
        {
            string.Format("http://windowsphone.com/s?appid={0}", app.AppID);
        }

        public static void OpenLink(string url)
        {
        }
    }
}
