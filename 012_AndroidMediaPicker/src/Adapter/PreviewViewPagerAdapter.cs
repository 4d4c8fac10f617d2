/*
 * Supplies the swipeable full-screen pages for the preview screen, one page for each item in a
 * media list that the caller owns and may replace through the public MediaList field. Each page is
 * inflated from fragment_preview. An image item shows its bitmap. A video item gets a VideoView
 * with inline handlers: it is cued at 1 ms once prepared, play and pause are toggled from the play
 * icon, any press on the page pauses it, and the clip is reloaded when it ends. The inflated page
 * is itself the key object that ViewPager tracks, so this adapter adds it to the container and
 * removes it again.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using AndroidX.ViewPager.Widget;
using Object = Java.Lang.Object;
using Android.Views;
using AndroidMediaPicker.Helpers;
using Android.Widget;

namespace AndroidMediaPicker.Adapter
{
    public class PreviewViewPagerAdapter : PagerAdapter
    {
        /// <summary>
        /// Used only to get a LayoutInflater for new pages.
        /// </summary>
        Context context;
       /// <summary>
       /// Count and InstantiateItem read this on every call, so a replaced list takes effect only
       /// when the pager queries the adapter again. MediaPreviewActivity makes that happen by
       /// detaching and reattaching the adapter.
       /// </summary>
       public  IList<MediaData> MediaList;
        public PreviewViewPagerAdapter(Context context, IList<MediaData> mediaList)
        {
            this.context = context;
            this.MediaList = mediaList;
        }

        public override int Count
        {
            get
            {
                // A null MediaList makes this throw.
                return MediaList.Count;
            }
        }

        /// <summary>
        /// InstantiateItem returns the page view itself as the key, so a page matches its key only
        /// by reference.
        /// </summary>
        public override bool IsViewFromObject(View view, Object obj)
        {
            return view == obj;
        }

        /// <summary>
        /// The base implementation reports every page as unchanged. NotifyDataSetChanged alone
        /// therefore never rebuilds pages that already exist.
        /// </summary>
        public override int GetItemPosition(Object @object)
        {
            return base.GetItemPosition(@object);
        }

        public override Object InstantiateItem(ViewGroup container, int position)
        {
            // attachToRoot is false because a PagerAdapter adds its own pages; the AddView call at
            // the end does that.
            ViewGroup viewGroup = LayoutInflater.From(context).Inflate(Resource.Layout.fragment_preview, container, false) as ViewGroup;
            VideoView videoView = null;
            ImageView PlayIcon = null;
            try
            {
                ImageView photoView = viewGroup.FindViewById<ImageView>(Resource.Id.photoView);
                PlayIcon = viewGroup.FindViewById<ImageView>(Resource.Id.playIcon);
                videoView = viewGroup.FindViewById<VideoView>(Resource.Id.videoView);
                FrameLayout rlContainer = viewGroup.FindViewById<FrameLayout>(Resource.Id.mainview);

                // All three views start hidden, so an item whose type is neither Image nor Video
                // shows a blank page.
                PlayIcon.Visibility = ViewStates.Gone;
                videoView.Visibility = ViewStates.Gone;
                photoView.Visibility = ViewStates.Gone;


                if (MediaList[position].SelectedMediaType == FetchMediaType.Image)
                {
                    photoView.SetImageBitmap(MediaList[position].ImageBitmap);

                    photoView.Visibility = ViewStates.Visible;
                    PlayIcon.Visibility = ViewStates.Gone;
                    videoView.Visibility = ViewStates.Gone;
                }
                else if (MediaList[position].SelectedMediaType == FetchMediaType.Video)
                {
                    photoView.Visibility = ViewStates.Gone;
                    videoView.Visibility = ViewStates.Visible;
                    // The clip is loaded at once, but nothing starts it until the play icon is
                    // pressed.
                    videoView.SetVideoURI(MediaList[position].MediaUri);
                    videoView.RequestFocus();
                    videoView.Prepared -= (s, e) => { };
                    // Once prepared, a clip still at 0 ms is moved to 1 ms, and playback is paused
                    // if it has already begun, so the page waits on its first frame.
                    videoView.Prepared += (s, e) =>
                    {
                        if (videoView.CurrentPosition == 0)
                        {
                            videoView.SeekTo(1);
                        }

                        if (videoView.IsPlaying)
                        {
                            videoView.Pause();
                        }
                    };

                    videoView.Completion -= (s, e) => { };
                    // When the clip ends, the player is stopped and the same URI is set again, so
                    // the next press plays from the start. The play icon is shown again for that
                    // press.
                    videoView.Completion += (s, e) =>
                    {
                        videoView.StopPlayback();
                        videoView.SetVideoURI(MediaList[position].MediaUri);
                        PlayIcon.Visibility = ViewStates.Visible;
                    };



                    // For a video, the play icon starts out visible.
                    PlayIcon.Visibility = ViewStates.Visible;

                    PlayIcon.Click -= (s, e) =>
                            {
                            };
                    // The tap toggles playback. If the clip is playing it pauses and keeps the
                    // icon. Otherwise it resumes or restarts and hides the icon.
                    PlayIcon.Click += (s, e) =>
                            {
                                try
                                {
                                    if (videoView != null && videoView.IsPlaying)
                                    {
                                        videoView.Pause();
                                        PlayIcon.Visibility = ViewStates.Visible;
                                    }
                                    else
                                    {
                                        videoView.RequestFocus();
                                        if (!videoView.IsPlaying)
                                        {
                                            // Example, with Duration 10000: a clip paused at 4200
                                            // resumes at 4200. A clip sitting at exactly 10000
                                            // restarts from 1 ms. Positions 0 or 1 fall to the
                                            // plain Start below.
                                            if (videoView.CurrentPosition > 1 && videoView.CurrentPosition < videoView.Duration)
                                            {
                                                videoView.SeekTo(videoView.CurrentPosition);
                                                videoView.Start();
                                            }
                                            else if (videoView.CurrentPosition == videoView.Duration)
                                            {
                                                videoView.SeekTo(1);
                                                videoView.Start();
                                            }
                                            else
                                            {
                                                videoView.Start();
                                            }

                                            PlayIcon.Visibility = ViewStates.Gone;
                                        }
                                    }

                                }
                                catch (Exception ex)
                                {
                                    ExceptionHandler.Invoke(ex);
                                }
                            };

                    PlayIcon.Touch -= (s, e) =>
                            {
                            };
                    // Runs the same toggle as Click, but on the touch event.
                    PlayIcon.Touch += (s, e) =>
                    {
                        try
                        {
                            // Acting only on the Down action means one press toggles once, not
                            // again on Move or Up.
                            if (e.Event.ActionMasked == MotionEventActions.Down)
                            {
                                if (videoView != null && videoView.IsPlaying)
                                {
                                    videoView.Pause();
                                    PlayIcon.Visibility = ViewStates.Visible;
                                }
                                else
                                {
                                    videoView.RequestFocus();
                                    if (!videoView.IsPlaying)
                                    {
                                        if (videoView.CurrentPosition > 1 && videoView.CurrentPosition < videoView.Duration)
                                        {
                                            videoView.SeekTo(videoView.CurrentPosition);
                                            videoView.Start();
                                        }
                                        else if (videoView.CurrentPosition == videoView.Duration)
                                        {
                                            videoView.SeekTo(1);
                                            videoView.Start();
                                        }
                                        else
                                        {
                                            videoView.Start();
                                        }

                                        PlayIcon.Visibility = ViewStates.Gone;
                                    }

                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ExceptionHandler.Invoke(ex);
                        }
                    };

                    rlContainer.Touch -= (s, e) =>
                            {
                            };
                    // A press anywhere on the page only pauses; it never starts playback. It also
                    // shows the icon so playback can be resumed.
                    rlContainer.Touch += (s, e) =>
                            {
                                try
                                {
                                    if (e.Event.ActionMasked == MotionEventActions.Down)
                                    {
                                        if (videoView != null && videoView.IsPlaying)
                                        {
                                            videoView.Pause();
                                            PlayIcon.Visibility = ViewStates.Visible;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ExceptionHandler.Invoke(ex);
                                }
                            };
                }
            }
            catch (Exception ex)
            {
                // A failure while wiring the page is reported. The page is still added and
                // returned below, so the pager has a view for this position.
                ExceptionHandler.Invoke(ex);
            }

            container.AddView(viewGroup);
            return viewGroup;
        }

        public override void DestroyItem(ViewGroup container, int position, Object @object)
        {
            // Removes the same view that InstantiateItem added and returned as the key.
            container.RemoveView((View)@object);
        }
    }


}
