/*
 * Binds a list of chat message bubbles to rows of an Android list view, and inflates a new row on
 * every call instead of reusing convertView. GetView uses GetItemViewType to pick one of two
 * layouts. User messages get a bubble with text, optional photo, video, audio, PDF or file media,
 * a delivery-status icon and left or right alignment. System messages get a text row with an
 * attached media view. Both kinds run their text through CreateLinks, which wraps web URLs (and,
 * in hyperlink mode, email addresses) in LinkSpan objects that report taps to the owning
 * ChatBaseActivity. Row clicks and long clicks go to the ItemClick and ItemLongClick callbacks,
 * and audio rows share a record of the last played player, so starting one clip pauses the one
 * before.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Util;
using AndroidX.Core.Graphics.Drawable;
using AudioWife;
using Java.IO;
using Java.Util;
using Java.Util.Regex;
using Square.Picasso;
using View = Android.Views.View;

#nullable enable
namespace LorviRel
{
    /// <summary>
    /// Row count and order come straight from the chatMessages list passed in. That list is held by
    /// reference, so changes the owner makes show up only when the list view asks the adapter
    /// again.
    /// </summary>
    public class ChatListAdapter : BaseAdapter
    {
        /// <summary>
        /// Indexed directly by the positions passed to GetView, GetItem and GetItemViewType, so
        /// every position must be below Count.
        /// </summary>
        List<ChatMessageBubbleBase> chatMessages;
        public Context context;
        /// <summary>
        /// Receives link taps and failed-message button taps, and supplies the Resources used to
        /// load the status icons.
        /// </summary>
        ChatBaseActivity activity;
        /// <summary>
        /// Culture for the date headers. It comes from the device language, and plain Arabic is
        /// swapped for the Egypt-specific culture.
        /// </summary>
        private CultureInfo info;
        /// <summary>
        /// Optional. When null, taps on media items do nothing, because GetView calls it with a
        /// null-conditional.
        /// </summary>
        public OnItemClick ItemClick;
        /// <summary>
        /// Optional in the same way, and it receives the long press from every part of a message
        /// row.
        /// </summary>
        public OnItemClick ItemLongClick;
        /// <summary>
        /// Label that replaces each URL in hyperlink mode. CreateLinks turns its spaces into
        /// hyphens for a word-boundary search.
        /// </summary>
        public string ClickHereText = "Click Here";
        /// <summary>
        /// Chooses between the two CreateLinks modes. False keeps URLs visible and spans them; true
        /// swaps them for ClickHereText and also spans email addresses.
        /// </summary>
        protected bool isHyperLinkEnabled;
        /// <summary>
        /// Player whose play button was pressed most recently. It is compared by reference so that
        /// pressing play on a different player can pause it.
        /// </summary>
        public AudioWife.AudioWife AudioWifeLastPlayedInstance;
        /// <summary>
        /// Maps each audio item to the player built at its latest bind, so the next bind can
        /// release that player before making a new one. Keys are overwritten on rebind, not
        /// removed.
        /// </summary>
        readonly Dictionary<ChatAudioMediaItem, AudioWife.AudioWife> audioWifeByItem = new Dictionary<ChatAudioMediaItem, AudioWife.AudioWife>();
        protected ViewStub MediaItemStub;
        /// <summary>
        /// The inflater, link spans and media loaders get the activity's BaseContext, while the
        /// activity itself is kept for callbacks and resources.
        /// </summary>
        public ChatListAdapter(List<ChatMessageBubbleBase> chatMessages, ChatBaseActivity activity, string clickheretext = "Click Here", bool isHyperLinkEnabled = false)
        {
            this.chatMessages = chatMessages;
            this.context = activity.BaseContext;
            this.activity = activity;
            ClickHereText = clickheretext;
            this.isHyperLinkEnabled = isHyperLinkEnabled;
            info = new CultureInfo(Locale.Default.Language);
            // Only the bare name "ar" matches. For example, device language "ar" gives
            // CultureInfo("ar"), which is replaced by "ar-EG", while "en" keeps the neutral
            // English culture.
            if (info.ToString() == "ar")
            {
                info = new CultureInfo("ar-EG");
            }
        }

        /// <summary>
        /// One row per message. Date headers are drawn inside message rows, so they add no extra
        /// rows.
        /// </summary>
        public override int Count
        {
            get { return this.chatMessages.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return this.chatMessages[position];
        }

        /// <summary>
        /// The position doubles as the id, so ids shift whenever messages are inserted above a row.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Rewrites tv's text in place as a SpannableString with LinkSpans and returns the same
        /// TextView. In default mode each URL stays visible and gets a span. In hyperlink mode each
        /// URL is swapped for ClickHereText and queued in links in match order, the nth label
        /// occurrence gets the nth URL, and email addresses are spanned too. A null tv gives null
        /// text, which Regex.IsMatch rejects, so the exception is logged and null is returned.
        /// </summary>
        public TextView CreateLinks(TextView tv)
        {
            try
            {
                var links = new List<string>();

                var textString = tv?.Text;
                // slituri is a second copy of the text in which URLs become the hyphenated label,
                // so each link marker is a single word the boundary search can find.
                var slituri = textString;

                var isHyperLinkInMesssage = false;
                var isEmailAdressInMessage = false;
                // URL matches are taken once from the original text and drive both modes.
                MatchCollection mc = ChatMessageHelper.GetRexMatchCollectionForWebUrls(textString);
                bool isArabic = Regex.IsMatch(textString, @"\p{IsArabic}" );
                if (isHyperLinkEnabled)
                {
                    // For example, "Click Here" becomes "Click-Here".
                    var clickheretxt = ClickHereText.Replace(" ", "-");
                    foreach (Match matchedStr in mc)
                    {
                        var hyperlinkstr = matchedStr.Value;
                        if (!string.IsNullOrEmpty(hyperlinkstr))
                        {
                            isHyperLinkInMesssage = true;
                            if (hyperlinkstr != null){

                                links.Add(hyperlinkstr);
                                textString = textString.Replace(hyperlinkstr, ClickHereText);
                                // Swapping spaces for hyphens keeps the same length, so offsets
                                // found in slituri point at the same characters in textString and
                                // therefore in ss.
                                slituri = slituri.Replace(hyperlinkstr, clickheretxt);
                            }
                        }
                    }

                    // Built only after all URL replacements, so every span offset refers to the
                    // text as displayed, with labels in place of URLs.
                    SpannableString ss = new SpannableString(textString);
                    // Uses Android's built-in email pattern. The Java Matcher steps through the
                    // matches with Find until none remain.
                    Matcher emailmatch = Android.Util.Patterns.EmailAddress.Matcher(textString);
                    while (emailmatch.Find())
                    {
                        var emailstr = emailmatch.Group();
                        if (!string.IsNullOrEmpty(emailstr))
                        {
                            isEmailAdressInMessage = true;
                            if (emailstr != null && emailstr.Contains("@"))
                            {
                                LinkSpan clickableSpan3 = new LinkSpan(context, activity);
                                clickableSpan3.SetText(emailstr);
                                // The span start is looked up with IndexOf in textString, the same
                                // string ss was built from, so the offsets match the spannable.
                                int startPos3 = textString.IndexOf(emailstr);
                                int endPos3 = startPos3 + emailstr.Length;
                                ss.SetSpan(clickableSpan3, startPos3, endPos3, SpanTypes.ExclusiveExclusive);
                            }
                        }
                    }

                    if (isHyperLinkInMesssage)
                    {
                        // Word boundaries stop the label from matching inside a longer word, and
                        // IgnoreCase lets it match regardless of letter case.
                        Regex regex = new Regex(@"\b" + clickheretxt + @"\b", RegexOptions.IgnoreCase);
                        MatchCollection matches2 = regex.Matches(slituri);
                        // pos moves past each match so IndexOf continues after the previous label,
                        // and j walks links in replacement order. Example: in "see Click-Here and
                        // Click-Here" with links [a, b], the first label is at 4 and gets a, the
                        // second is at 19 and gets b.
                        int pos = 0;
                        int j = 0;
                        foreach (Match match2 in matches2)
                        {
                            int startPos2 = slituri.IndexOf(match2.Value, pos);
                            int length = match2.Length;
                            pos = startPos2 + length;
                            {
                                LinkSpan clickableSpan2 = new LinkSpan(context, activity);
                                clickableSpan2.SetText(links[j]);
                                var span2start = startPos2;
                                var span2end = span2start + length;
                                // Offsets come from slituri but are applied to ss; this works
                                // because the two strings have equal lengths.
                                ss.SetSpan(clickableSpan2, span2start, span2end, SpanTypes.ExclusiveExclusive);
                            }

                            j++;
                        }
                    }

                    // Non-short-circuit OR of the two flags. The TextView is changed only when
                    // something was spanned; otherwise its plain text stays.
                    if (isHyperLinkInMesssage | isEmailAdressInMessage)
                    {
                        tv.LinksClickable = true;
                        tv.TextFormatted = ss;
                        // ClickableSpan receives taps only with a link movement method set. The
                        // single shared CustomLinkMovementMethod instance is installed on every
                        // TextView handled here.
                        tv.MovementMethod = CustomLinkMovementMethod.GetInstance();
                    }
                }
                else
                {
                    // Default mode leaves URLs in the text and spans each one.
                    // isEmailAdressInMessage stays false on this path, so only URLs make the text
                    // clickable.
                    SpannableString ss = new SpannableString(textString);
                    foreach (Match matchedStr in mc)
                    {
                        var hyperlinkstr = matchedStr.Value;

                        if (!string.IsNullOrEmpty(hyperlinkstr))
                        {
                            isHyperLinkInMesssage = true;
                            if (hyperlinkstr != null)
                            {
                                LinkSpan clickableSpan1 = new LinkSpan(context, activity);
                                clickableSpan1.SetText(hyperlinkstr);
                                // Offsets come from the unchanged text, because nothing is
                                // replaced in this mode.
                                int startPos1 = textString.IndexOf(hyperlinkstr);
                                int endPos1 = startPos1 + hyperlinkstr.Length;
                                ss.SetSpan(clickableSpan1, startPos1, endPos1, SpanTypes.ExclusiveExclusive);
                            }
                        }
                    }


                    if (isHyperLinkInMesssage | isEmailAdressInMessage)
                    {
                        tv.LinksClickable = true;
                        tv.TextFormatted = ss;
                        tv.MovementMethod = CustomLinkMovementMethod.GetInstance();
                    }
                }

            }
            catch (System.Exception ex)
            {
                // Errors are only logged, and the method still returns tv, so GetView goes on
                // binding the row.
                System.Console.WriteLine(ex.ToString());
            }

            return tv;
        }

        /// <summary>
        /// Clickable span holding one target string, a URL or an email address, that it passes to
        /// ChatBaseActivity.OnTextViewLinkClicked when tapped.
        /// </summary>
        public class LinkSpan : ClickableSpan
        {
            string url;
            private readonly Context context;
            private readonly ChatBaseActivity chatBaseActivity;
            string src;
            public LinkSpan(Context context, ChatBaseActivity chatBaseActivity)
            {
                this.context = context;
                this.chatBaseActivity = chatBaseActivity;
            }
            /// <summary>
            /// Sets the string a tap will report; before this call OnClick passes null.
            /// </summary>
            public void SetText(string textString)
            {
                this.url = textString;
            }
            /// <summary>
            /// Exceptions from the activity handler are logged and swallowed, so a failing link tap
            /// does not reach the view's touch handling.
            /// </summary>
            public override void OnClick(View view)
            {
                try
                {
                    this.chatBaseActivity.OnTextViewLinkClicked(url);
                }
                catch (System.Exception ex)
                {
                    System.Console.WriteLine(ex.ToString());
                }

            }
        }

        /// <summary>
        /// LinkMovementMethod whose only change is that an exception during touch handling becomes
        /// a false result, reporting the event as not handled.
        /// </summary>
        public class CustomLinkMovementMethod : LinkMovementMethod
        {
            /// <summary>
            /// Created on the first GetInstance call and then shared by every TextView that
            /// CreateLinks makes clickable.
            /// </summary>
            public static CustomLinkMovementMethod sInstance;

            public static CustomLinkMovementMethod GetInstance()
            {
                if (sInstance == null)
                {
                    sInstance = new CustomLinkMovementMethod();
                }
                return sInstance;
            }
            public override bool OnTouchEvent(TextView widget, ISpannable buffer, MotionEvent e)

            {
                try
                {
                    return base.OnTouchEvent(widget, buffer, e);
                }
                catch (System.Exception)
                {
                }
                return false;
            }
        }

        /// <summary>
        /// Builds a fresh row on each call and ignores convertView, so every bind inflates the
        /// layout again and attaches new handlers. Returns null when the view type is neither 0 nor
        /// 1, which the shown GetItemViewType never returns.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View v = null;
            IJSQMessageData message = this.chatMessages[position];
            var viewType = GetItemViewType(position);

            //Check if it is a text message - viewType == 0 
            //otherwise it is System message
            if (viewType == 0)
            {
                // Type 0 covers every message that is not a ChatSystemMessageBubble, and this path
                // reads it as a ChatMessageBubble.
                ChatMessageBubble chatMessage = message as ChatMessageBubble;
                
                
                // Inflating with a null root means the layout_ attributes on the layout's top
                // element are not applied against the list view.
                v = LayoutInflater.From(this.context).Inflate(Resource.Layout.chat_message_layout, null, false);
                var holder = new ChatMessageViewHolder(v);
                v.Tag = holder;
                holder.MessageTextTextView.Text = chatMessage.Text;
                // Shows the time in the device's local zone using the current culture's short time
                // format.
                holder.TimeStampTextView.Text = chatMessage.Date.ToLocalTime().ToShortTimeString();
                // Links are built from the plain message text here. Media branches below may hide
                // this view or set its Text again.
                CreateLinks(holder.MessageTextTextView);
                // Loads the avatar with a placeholder and a circular crop. SetMessageAlignment
                // later hides the avatar view.
                RemoteImageHelper.Display(context, chatMessage.AvatarImageAWSKey, holder.imgViewAvatar, Resource.Drawable.profileempty, null, isCircular: true);

                //MediaItem
                if (chatMessage.isMediaMessage)
                {
                    // Media rows hide the text first. The photo and video branches show it again
                    // only when the caption is not blank.
                    holder.MessageTextTextView.Visibility = ViewStates.Gone;

                    //Sent Photos
                    if (chatMessage.Media is ChatPhotoMediaItem)
                    {
                        ChatPhotoMediaItem photoMediaItem = chatMessage.Media as ChatPhotoMediaItem;
                        holder.InflateMediaPhotoItemLayout();
                        // A null FileURL counts as still loading. Once a URL is set, the photo is
                        // decoded and shown.
                        if (photoMediaItem.FileURL == null)
                        {
                            //loading
                            holder.ShowLoadingIndicators();
                            holder.ImgViewItemMedia.Visibility = ViewStates.Invisible;
                        }
                        else if (photoMediaItem.FileURL != null)
                        {
                            holder.HideLoadingIndicators();
                            holder.ImgViewItemMedia.Visibility = ViewStates.Visible;
                            if (!string.IsNullOrWhiteSpace(chatMessage.Text))
                            {
                                holder.MessageTextTextView.Visibility = ViewStates.Visible;
                                holder.MessageTextTextView.Text = chatMessage.Text;
                            }

                            // Loads from the local path of the URI, so the photo is read from a
                            // file on the device. Picasso fits and center-crops it into the image
                            // view.
                            File imgFile = new Java.IO.File(photoMediaItem.FileURL.Path);
                            Picasso.With(context).Load(imgFile).Fit().CenterCrop().Into(holder.ImgViewItemMedia);
                            // Padding is given in dp and turned into pixels: 5 dp on three sides
                            // and 23 dp at the bottom. At density 2.0 that is 10 px and 46 px.
                            holder.msgContainerLayout.SetPadding(
                                ConertPxToDp(5, context),
                                ConertPxToDp(5, context),
                                ConertPxToDp(5, context),
                                ConertPxToDp(23, context));

                            // Removing before adding keeps a single subscription of this handler
                            // on the image view. The handler reports this row's position and
                            // message.
                            holder.ImgViewItemMedia.Click-= mediaMessageItemonClickHandler;
                            holder.ImgViewItemMedia.Click+= mediaMessageItemonClickHandler;
                            holder.ImgViewItemMedia.LongClick-= mediaMessageItemonLongClickHandler;
                            holder.ImgViewItemMedia.LongClick+= mediaMessageItemonLongClickHandler;

                        }
                    }
                    else if (chatMessage.Media is ChatVideoMediaItem)
                    {
                        ChatVideoMediaItem videoMediaItem = chatMessage.Media as ChatVideoMediaItem;
                        holder.InflateMediaVideoItemLayout();
                        // Video rows show the loading state until IsReadyToPlay is true. The
                        // thumbnail branch also needs a non-null FileURL.
                        if (!videoMediaItem.IsReadyToPlay)
                        {
                            //loading
                            holder.ShowLoadingIndicators();
                            holder.ImgViewItemMedia.Visibility = ViewStates.Invisible;
                        }
                        else if (videoMediaItem.IsReadyToPlay && videoMediaItem.FileURL != null)
                        {
                            holder.HideLoadingIndicators();
                            holder.ImgViewItemMedia.Visibility = ViewStates.Visible;
                            holder.ImgViewItemMediaOverlay.Visibility = ViewStates.Visible;
                            // The thumbnail bitmap comes from the media item, with the overlay
                            // view made visible over it.
                            holder.ImgViewItemMedia.SetImageBitmap(videoMediaItem.VideoThumbnail);
                            if (!string.IsNullOrWhiteSpace(chatMessage.Text))
                            {
                                holder.MessageTextTextView.Visibility = ViewStates.Visible;
                                holder.MessageTextTextView.Text = chatMessage.Text;
                            }

                            holder.msgContainerLayout.SetPadding(
                                ConertPxToDp(5, context),
                                ConertPxToDp(5, context),
                                ConertPxToDp(5, context),
                                ConertPxToDp(23, context));
                            holder.ImgViewItemMedia.Click-= mediaMessageItemonClickHandler;
                            holder.ImgViewItemMedia.Click+= mediaMessageItemonClickHandler;
                            holder.ImgViewItemMedia.LongClick-= mediaMessageItemonLongClickHandler;
                            holder.ImgViewItemMedia.LongClick+= mediaMessageItemonLongClickHandler;

                        }
                    }

                    else if (chatMessage.Media is ChatAudioMediaItem)
                    {
                        ChatAudioMediaItem audioItem = chatMessage.Media as ChatAudioMediaItem;
                        holder.InflateMediaAudioItemLayout();
                        // Audio rows hide the player bar while loading and need both IsReadyToPlay
                        // and a FileURL before a player is built.
                        if (!audioItem.IsReadyToPlay)
                        {
                            //loading
                            holder.mediaItemAudioBarContainer.Visibility = ViewStates.Invisible;
                            holder.ShowLoadingIndicators();
                        }
                        else if (audioItem.IsReadyToPlay && audioItem.FileURL != null)
                        {
                            holder.HideLoadingIndicators();
                            holder.mediaItemAudioBarContainer.Visibility = ViewStates.Visible;

                            // A new player is made for each bind and the one of the row's previous
                            // bind is released. Tapping play pauses whichever instance played last,
                            // so only one clip plays at a time.
                            if (audioWifeByItem.TryGetValue(audioItem, out var previousAudioWife))
                                previousAudioWife.Release();
                            var audioWife = new AudioWife.AudioWife().Init(context, audioItem.FileURL)
                               .SetPlayView(holder.mPlayMedia)
                               .SetPauseView(holder.mPauseMedia)
                               .SetSeekBar(holder.mMediaSeekBar)
                               .SetRuntimeView(holder.mRunTime)
                               .SetTotalTimeView(holder.mRunTime);
                            // Stored before the play listener is attached, so the next bind of
                            // this item finds this player and releases it.
                            audioWifeByItem[audioItem] = audioWife;
                            audioWife.AddOnPlayClickListener(new AudioPlayClickListener()
                            {
                                HandleAudioPlayClick = () =>
                                {
                                    // Example: play A and it becomes the last instance. Pressing
                                    // play on B pauses A and records B. Pressing A again pauses B.
                                    // Pressing the same player twice pauses nothing.
                                    if (this.AudioWifeLastPlayedInstance != null && audioWife != this.AudioWifeLastPlayedInstance)
                                    {
                                        this.AudioWifeLastPlayedInstance.Pause();
                                    }
                                    this.AudioWifeLastPlayedInstance = audioWife;


                                }
                            });

                            // Audio rows hide the shared bottom bar and show their own avatar and
                            // time inside the audio layout, so they use equal 5 dp padding on all
                            // sides.
                            holder.msgBottomLayout.Visibility = ViewStates.Gone;
                            holder.msgContainerLayout.SetPadding(
                                ConertPxToDp(5, context),
                                ConertPxToDp(5, context),
                                ConertPxToDp(5, context),
                                ConertPxToDp(5, context));


                            RemoteImageHelper.Display(context, chatMessage.AvatarImageAWSKey, holder.audioAvatarImage, Resource.Drawable.profileempty, null, isCircular: true);
                            holder.mDateTime.Text = chatMessage.Date.ToLocalTime().ToShortTimeString();
                            holder.mDateTime.Enabled = false;
                            holder.mRunTime.Enabled = false;
                            // Every part of the audio bar gets the same long-click handler, so a
                            // long press anywhere on it reaches ItemLongClick with this row's
                            // position.
                            holder.MediaItemContainer.LongClick -= mediaMessageItemonLongClickHandler;
                            holder.MediaItemContainer.LongClick += mediaMessageItemonLongClickHandler;
                            holder.mMediaSeekBar.LongClick -= mediaMessageItemonLongClickHandler;
                            holder.mMediaSeekBar.LongClick += mediaMessageItemonLongClickHandler;
                            holder.mPlayMedia.LongClick -= mediaMessageItemonLongClickHandler;
                            holder.mPlayMedia.LongClick += mediaMessageItemonLongClickHandler;
                            holder.mPauseMedia.LongClick -= mediaMessageItemonLongClickHandler;
                            holder.mPauseMedia.LongClick += mediaMessageItemonLongClickHandler;
                            holder.audioAvatarImage.LongClick -= mediaMessageItemonLongClickHandler;
                            holder.audioAvatarImage.LongClick += mediaMessageItemonLongClickHandler;
                            holder.mDateTime.LongClick -= mediaMessageItemonLongClickHandler;
                            holder.mDateTime.LongClick += mediaMessageItemonLongClickHandler;
                            holder.mRunTime.LongClick -= mediaMessageItemonLongClickHandler;
                            holder.mRunTime.LongClick += mediaMessageItemonLongClickHandler;
                        }
                    }

                    else if (chatMessage.Media is ChatPdfMediaItem)
                    {
                        ChatPdfMediaItem pdfMediaItem = chatMessage.Media as ChatPdfMediaItem;
                        holder.InflateMediaPdfItemLayout();
                        // PDF rows use FileURL alone as the ready signal, just like photos.
                        if (pdfMediaItem.FileURL == null)
                        {
                            //loading
                            holder.ShowLoadingIndicators();
                            holder.ImgViewItemMedia.Visibility = ViewStates.Invisible;
                        }
                        else if (pdfMediaItem.FileURL != null)
                        {
                            holder.HideLoadingIndicators();
                            holder.ImgViewItemMedia.Visibility = ViewStates.Visible;
                            holder.ImgViewItemMediaOverlay.Visibility = ViewStates.Visible;
                            holder.ImgViewItemMediaText.Visibility = ViewStates.Visible;

                            // Without a thumbnail, the image view keeps the drawable it already
                            // had.
                            if (pdfMediaItem.PdfThumbnail != null)
                            {
                                holder.ImgViewItemMedia.SetImageBitmap(pdfMediaItem.PdfThumbnail);
                            }

                            holder.msgContainerLayout.SetPadding(
                                ConertPxToDp(5, context),
                                ConertPxToDp(5, context),
                                ConertPxToDp(5, context),
                                ConertPxToDp(23, context));
                            holder.ImgViewItemMedia.Click-= mediaMessageItemonClickHandler;
                            holder.ImgViewItemMedia.Click+= mediaMessageItemonClickHandler;
                            holder.ImgViewItemMedia.LongClick-= mediaMessageItemonLongClickHandler;
                            holder.ImgViewItemMedia.LongClick+= mediaMessageItemonLongClickHandler;
                        }
                    }
                    else if (chatMessage.Media is ChatFileMediaItem)
                    {
                        ChatFileMediaItem fileMediaItem = chatMessage.Media as ChatFileMediaItem;
                        holder.InflateMediaFileItemLayout();
                        if (fileMediaItem.FileURL == null)
                        {
                            //loading
                            holder.ShowLoadingIndicators();
                            holder.ImgViewItemMedia.Visibility = ViewStates.Invisible;
                        }
                        else if (fileMediaItem.FileURL != null)
                        {
                            holder.HideLoadingIndicators();
                            holder.ImgViewItemMedia.Visibility = ViewStates.Visible;
                            // Tints the image view's current drawable dark grey and sets it back,
                            // and the file name text uses the same grey.
                            var drawable = holder.ImgViewItemMedia.Drawable;
                            DrawableCompat.SetTint(drawable, Color.ParseColor("#303030").ToArgb());
                            holder.TextViewItemText.SetTextColor(Color.ParseColor("#303030"));
                            holder.ImgViewItemMedia.SetImageDrawable(drawable);
                            // Shows the last segment of the URI, so a path ending in
                            // docs/report.txt shows report.txt.
                            holder.TextViewItemText.Text = fileMediaItem.FileURL.LastPathSegment;
                            // File rows take clicks and long clicks on the whole media container,
                            // not just the image.
                            holder.MediaItemContainer.Click-= mediaMessageItemonClickHandler;
                            holder.MediaItemContainer.Click+= mediaMessageItemonClickHandler;
                            holder.MediaItemContainer.LongClick-= mediaMessageItemonLongClickHandler;
                            holder.MediaItemContainer.LongClick+= mediaMessageItemonLongClickHandler;
                        }
                    }

                }

                // Cleared first so that only the failure branches below show the action button and
                // give it a listener.
                holder.imgViewFailedActionButton.Visibility = ViewStates.Gone;
                holder.imgViewFailedActionButton.SetOnClickListener(null);
                //Outgoing or Incoming
                if (chatMessage.Destination == DestinationType.Outgoing)
                {


                    // Outgoing rows never show a sender name.
                    holder.MsgSendeerDisplayName.Visibility = ViewStates.Gone;
                    var outgoingTextNormalColor = Color.ParseColor("#F3F3F3");
                    var outgoingTextHyperlinkColor = Color.ParseColor("#0F87FF");

                    holder.BubbleContainer.SetBackgroundResource(Resource.Drawable.bubble_background_outgoing);
                    // Status mapping: New shows a green-tinted dots icon, Sent and
                    // UploadBackgroundDone show a single tick, and UploadFailed and Failed clear
                    // the icon and show the action button. Any other status keeps the layout's
                    // default icon.
                    if (chatMessage.Status == DeliveryStatusType.New)
                    {
                        Drawable drawable = activity.Resources.GetDrawable(Resource.Drawable.ic_dots);
                        Android.Graphics.Color statusiconcolor = Color.ParseColor("#16bf1e");
                        drawable.SetColorFilter(statusiconcolor, Android.Graphics.PorterDuff.Mode.SrcAtop);

                        holder.ImgViewMessageStatus.SetImageDrawable(drawable);
                    }
                    else if (chatMessage.Status == DeliveryStatusType.Sent || chatMessage.Status == DeliveryStatusType.UploadBackgroundDone)
                    {
                        holder.ImgViewMessageStatus.SetImageResource(Resource.Drawable.ic_single_tick);
                    }

                    else if (chatMessage.Status == DeliveryStatusType.UploadFailed && holder.imgViewFailedActionButton != null)
                    {
                        // A transparent color resource blanks the status icon while the view keeps
                        // its place.
                        holder.ImgViewMessageStatus.SetImageResource(Resource.Color.transparent);
                        holder.imgViewFailedActionButton.Visibility = ViewStates.Visible;
                        // The listener captures this row's position, and the activity receives the
                        // button view together with that position.
                        holder.imgViewFailedActionButton.SetOnClickListener(new LocalOnclickListener()
                        {
                            HandleOnClick = () =>
                            {
                                activity.OnFailedMessageButtonClicked(holder.imgViewFailedActionButton, position);
                            }
                        });
                    }
                    else if (chatMessage.Status == DeliveryStatusType.Failed)
                    {
                        holder.ImgViewMessageStatus.SetImageResource(Resource.Color.transparent);
                        holder.imgViewFailedActionButton.Visibility = ViewStates.Visible;
                        holder.imgViewFailedActionButton.SetOnClickListener(new LocalOnclickListener()
                        {
                            HandleOnClick = () =>
                            {
                                activity.OnFailedMessageButtonClicked(holder.imgViewFailedActionButton, position);
                            }
                        });
                    }
                }
                else if (chatMessage.Destination == DestinationType.Incoming)
                {
                    // The sender name is filled in but stays hidden on incoming rows.
                    holder.MsgSendeerDisplayName.Visibility = ViewStates.Gone;
                    holder.MsgSendeerDisplayName.Text = chatMessage.SenderDisplayName;
                    holder.ImgViewMessageStatus.Visibility = ViewStates.Gone;
                    // For incoming messages, only DownloadFailed brings up the action button.
                    if(chatMessage.Status == DeliveryStatusType.DownloadFailed && holder.imgViewFailedActionButton != null)
                    {
                        
                        holder.ImgViewMessageStatus.SetImageResource(Resource.Color.transparent);
                        holder.imgViewFailedActionButton.Visibility = ViewStates.Visible;
                        holder.imgViewFailedActionButton.SetOnClickListener(new LocalOnclickListener()
                        {
                            HandleOnClick = () =>
                            {
                                activity.OnFailedMessageButtonClicked(holder.imgViewFailedActionButton, position);
                            }
                        });
                    }
                    else
                    {
                        
                        holder.ImgViewMessageStatus.Visibility = ViewStates.Gone;
                    }
                    holder.BubbleContainer.SetBackgroundResource(Resource.Drawable.bubble_background);
                }

                holder.RequestLayout();
                // Runs after the action button's visibility has been decided, because
                // SetMessageAlignment reads that visibility to choose whether the avatar is pinned
                // to the right edge.
                SetMessageAlignment(holder, chatMessage.Destination == DestinationType.Outgoing);

                // Positions 0, 6, 12 and so on show a date header. The format gives a two-digit
                // day, the full month name and a four-digit year in the constructor's culture.
                if (position % 6 == 0)
                {
                    holder.tvDateHeader.Text = chatMessage.Date.ToString("dd MMMMM yyyy", info);
                    holder.tvDateHeader.Visibility = ViewStates.Visible;
                }
                else
                {
                    holder.tvDateHeader.Visibility = ViewStates.Gone;
                }

                // Long-pressing the text or the whole row reaches the same handler as the media
                // parts.
                holder.MessageTextTextView.LongClick -= mediaMessageItemonLongClickHandler;
                holder.MessageTextTextView.LongClick += mediaMessageItemonLongClickHandler;

                v.LongClick -= mediaMessageItemonLongClickHandler;
                v.LongClick += mediaMessageItemonLongClickHandler;

                // Audio-type messages get a small mic icon to the left of the text, with 20 pixels
                // of padding. All others have their compound drawables cleared.
                if (chatMessage.MsgType == MessageType.AUDIO)
                {
                    holder.MessageTextTextView.CompoundDrawablePadding = 20;
                    holder.MessageTextTextView.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.mic_small, 0, 0, 0);
                }
                else
                {
                    holder.MessageTextTextView.SetCompoundDrawablesWithIntrinsicBounds(0, 0, 0, 0);
                }

                // Local functions capture this call's position, holder, v and chatMessage, so each
                // row reports its own values to the callbacks.
                void mediaMessageItemonLongClickHandler(object? sender, View.LongClickEventArgs e)
                {
                    ItemLongClick?.onItemLongClicked(position, holder.BubbleContainer, v, chatMessage);
                }

                void mediaMessageItemonClickHandler(object? sender, EventArgs e)
                {
                    ItemClick?.onItemClicked(position, v, chatMessage);
                }
            }
            else if (viewType == 1)
            {
                // Type 1 holds only ChatSystemMessageBubble instances, so this cast matches
                // GetItemViewType.
                var systemMessage = message as ChatSystemMessageBubble;

                v = LayoutInflater.From(this.context).Inflate(Resource.Layout.chat_system_msg_layout, null, false);
                var systemMsgHolder = this.CreateSystemMessageViewHolder(v);

                //The MediaItem for system message is attached once only
                if (systemMessage.Media != null && systemMsgHolder.mediaActionsContainer.ChildCount == 0)
                {
                    // A view can have only one parent, and AddView throws if the child is still
                    // attached. So the shared media view is first detached from any earlier row.
                    if (systemMessage.Media.MediaView.Parent != null)
                    {
                        ((ViewGroup)systemMessage.Media.MediaView.Parent).RemoveView(systemMessage.Media.MediaView);
                    }

                    systemMsgHolder.mediaActionsContainer.AddView(systemMessage.Media.MediaView);
                }

                systemMsgHolder.tvMsgText.Text = systemMessage.Text;
                CreateLinks(systemMsgHolder.tvMsgText);

                // System rows show their date header at positions 0, 3, 6 and so on, using the
                // same format as message rows.
                if (position % 3 == 0)
                {
                    systemMsgHolder.tvDateHeader.Text = systemMessage.Date.ToString("dd MMMMM yyyy", info);
                    systemMsgHolder.tvDateHeader.Visibility = ViewStates.Visible;
                }
                else
                {
                    systemMsgHolder.tvDateHeader.Visibility = ViewStates.Gone;
                }
            }

            return v;
        }
        /// <summary>
        /// Two layouts, matching the values 0 and 1 returned by GetItemViewType.
        /// </summary>
        public override int ViewTypeCount
        {
            get { return 2; }
        }


        private void ItemView_LongClick(object sender, View.LongClickEventArgs e)
        {
        }

        /// <summary>
        /// System bubbles are type 1 and every other message is type 0.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            IJSQMessageData message = this.chatMessages[position];

            if (message is ChatSystemMessageBubble)
                return 1;

            return 0;
        }

        /// <summary>
        /// Makes a new RelativeLayout.LayoutParams with the same size, margins, direction,
        /// animation parameters and rules. SetMessageAlignment can then add rules to the copy
        /// without changing the view's current object.
        /// </summary>
        private RelativeLayout.LayoutParams CopyRelativeLayoutParameters(RelativeLayout.LayoutParams source)
        {
            RelativeLayout.LayoutParams p = new RelativeLayout.LayoutParams(source.Width, source.Height);

            //ViewGroup.MarginLayoutParams
            p.AlignWithParent = source.AlignWithParent;
            p.BottomMargin = source.BottomMargin;
            p.LayoutDirection = source.LayoutDirection;
            p.LeftMargin = source.LeftMargin;
            p.MarginEnd = source.MarginEnd;
            p.MarginStart = source.MarginStart;
            p.RightMargin = source.RightMargin;
            p.TopMargin = source.TopMargin;

            //View.LayoutParams
            p.LayoutAnimationParameters = source.LayoutAnimationParameters;


            // GetRules holds one slot per LayoutRules value, indexed by the rule's ordinal. That
            // is why the index is cast straight back to LayoutRules. A positive slot is an anchor
            // view id, and -1 is the platform's "true" for a boolean rule. Zero means the rule is
            // unset, so only non-zero slots are copied.
            var rules = source.GetRules();
            for (var i = 0; i < rules.Length; i++)
            {
                // Both locals are assigned before the try, so they hold a value on every path.
                LayoutRules ruleType = unchecked((LayoutRules)(-1));
                var rule = 0;
                try
                {
                    ruleType = (LayoutRules)i;
                    rule = rules[i];
                    // A positive value is an anchor id and goes through AddRule with that value.
                    // A boolean rule, stored as -1, is added by the branch below.
                    if (rule > 0)
                    {
                        p.AddRule(ruleType, rule);
                    }
                    else if (rule == -1)
                    {
                        p.AddRule(ruleType);
                    }
                }
                catch (System.Exception ex)
                {
                    throw ex;
                }


            }

            return p;
        }
        /// <summary>
        /// Linear variant that copies gravity and weight along with size and margins; this type has
        /// no rules to copy.
        /// </summary>
        private LinearLayout.LayoutParams CopyLinearLayoutParameters(LinearLayout.LayoutParams source)
        {
            LinearLayout.LayoutParams p = new LinearLayout.LayoutParams(source.Width, source.Height)
            {
                Gravity = source.Gravity,
                Weight = source.Weight,

            };

            //ViewGroup.MarginLayoutParams
            p.BottomMargin = source.BottomMargin;
            p.LayoutDirection = source.LayoutDirection;
            p.LeftMargin = source.LeftMargin;
            p.MarginEnd = source.MarginEnd;
            p.MarginStart = source.MarginStart;
            p.RightMargin = source.RightMargin;
            p.TopMargin = source.TopMargin;

            //View.LayoutParams
            p.LayoutAnimationParameters = source.LayoutAnimationParameters;

            return p;
        }


        /// <summary>
        /// Frame variant that copies gravity along with size and margins; SetMessageAlignment uses
        /// it for the message container inside the bubble.
        /// </summary>
        private FrameLayout.LayoutParams CopyFrameLayoutParameters(FrameLayout.LayoutParams source)
        {
            FrameLayout.LayoutParams p = new FrameLayout.LayoutParams(source.Width, source.Height)
            {
                Gravity = source.Gravity
            };

            //ViewGroup.MarginLayoutParams
            p.BottomMargin = source.BottomMargin;
            p.LayoutDirection = source.LayoutDirection;
            p.LeftMargin = source.LeftMargin;
            p.MarginEnd = source.MarginEnd;
            p.MarginStart = source.MarginStart;
            p.RightMargin = source.RightMargin;
            p.TopMargin = source.TopMargin;

            //View.LayoutParams
            p.LayoutAnimationParameters = source.LayoutAnimationParameters;

            return p;
        }

        /// <summary>
        /// Places a row for its direction by copying each view's layout params, adding rules to the
        /// copies and assigning them back. Incoming: avatar at the left, bubble right of the
        /// avatar, action button right of the bubble. Outgoing: action button left of the bubble,
        /// bubble at the parent end, avatar left of the action button, and also at the right edge
        /// when that button is not visible.
        /// </summary>
        private void SetMessageAlignment(ChatMessageViewHolder holder, bool isOutgoing)
        {

            
            // These casts need the bubble's parent to be a RelativeLayout and the container's
            // parent to be a FrameLayout; any other params type throws InvalidCastException.
            RelativeLayout.LayoutParams mbcLP = (RelativeLayout.LayoutParams)holder.BubbleContainer.LayoutParameters;
            FrameLayout.LayoutParams mbvCLP = (FrameLayout.LayoutParams)holder.msgContainerLayout.LayoutParameters;
            


            RelativeLayout.LayoutParams mbcCopyLP = CopyRelativeLayoutParameters(mbcLP);
            FrameLayout.LayoutParams mbvCCopyLP = CopyFrameLayoutParameters(mbvCLP);

            

            RelativeLayout.LayoutParams ivaCLP = (RelativeLayout.LayoutParams)holder.imgViewAvatar.LayoutParameters;
            RelativeLayout.LayoutParams ivaCopyLP = CopyRelativeLayoutParameters(ivaCLP);

            RelativeLayout.LayoutParams ivfbaCLP = (RelativeLayout.LayoutParams)holder.imgViewFailedActionButton.LayoutParameters;
            RelativeLayout.LayoutParams ivfbaCopyLP = CopyRelativeLayoutParameters(ivfbaCLP);


            if (!isOutgoing)
            {
                ivaCopyLP.AddRule(LayoutRules.AlignParentLeft);
                mbcCopyLP.AddRule(LayoutRules.RightOf, holder.imgViewAvatar.Id);
                ivfbaCopyLP.AddRule(LayoutRules.RightOf, holder.BubbleContainer.Id);
                // Sets the left margin to zero and keeps the original top, right and bottom
                // margins. The outgoing branch does the same.
                mbvCCopyLP.SetMargins(0, mbvCLP.TopMargin, mbvCLP.RightMargin, mbvCLP.BottomMargin);
            }
            else
            {
                ivfbaCopyLP.AddRule(LayoutRules.LeftOf, holder.BubbleContainer.Id);

                if (holder.imgViewFailedActionButton.Visibility != ViewStates.Visible)
                {
                    ivaCopyLP.AddRule(LayoutRules.AlignParentRight);
                }


                ivaCopyLP.AddRule(LayoutRules.LeftOf, holder.imgViewFailedActionButton.Id);
                mbcCopyLP.AddRule(LayoutRules.AlignParentEnd);
                mbvCCopyLP.SetMargins(0, mbvCLP.TopMargin, mbvCLP.RightMargin, mbvCLP.BottomMargin);
            }

            holder.BubbleContainer.LayoutParameters = mbcCopyLP;
            
            
             holder.msgContainerLayout.LayoutParameters = mbvCCopyLP;

            holder.imgViewAvatar.LayoutParameters = ivaCopyLP;
            // The avatar ends hidden on every row, whatever the direction.
            holder.imgViewAvatar.Visibility = ViewStates.Gone;

           holder.imgViewFailedActionButton.LayoutParameters = ivfbaCopyLP;
        }

        /// <summary>
        /// Looks up the three system-row views by id. FindViewById returns null for an id the
        /// layout lacks.
        /// </summary>
        private ChatSystemMessageViewHolder CreateSystemMessageViewHolder(View v)
        {
            var vh = new ChatSystemMessageViewHolder
            {
                tvMsgText = v.FindViewById<TextView>(Resource.Id.tvSystemMsg),
                mediaActionsContainer = v.FindViewById<LinearLayout>(Resource.Id.mediaActionsContainer),
                tvDateHeader = v.FindViewById<TextView>(Resource.Id.tvDateHeader),
            };

            return vh;
        }

        /// <summary>
        /// Treats the argument as dp and returns whole pixels for the current display density,
        /// truncated by the int cast. For example, 23 dp at density 2.75 is 63.25 and comes back as
        /// 63.
        /// </summary>
        public static int ConertPxToDp(int dp, Context context)
        {
            return (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, dp, context.Resources.DisplayMetrics);
        }

    }

}
