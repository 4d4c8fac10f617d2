/*
 * Base chat screen that connects a message list, an input toolbar and voice recording to the
 * ChatInputViewActivity base, and leaves sending, media and popups to virtual hooks. OnCreate must
 * run first: it looks up the views, builds the ChatListAdapter over the Messages list and
 * registers this activity as key, click, text, scroll, size and recording listener. After a
 * message, finishSendingMessage and finishReceivingMessage refresh the adapter and choose between
 * scrolling down and raising the unread badge. Auto-scroll state is the visibility of the
 * scroll-to-bottom button, and the unread count is the badge label's text.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.CardView.Widget;
using AndroidX.Core.Content;
using Java.Lang;
using Java.Lang.Reflect;
using Square.Picasso;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Android.ChatInputView.Lib; 
using Xamarin.Android.ChatInputView.Lib.AudioRecordView;
using static Android.Views.View;
using static Xamarin.Android.ChatInputView.Lib.AudioRecordView.AudioRecordView;
using Exception = System.Exception;

namespace LorviRel
{
   public class ChatBaseActivity : ChatInputViewActivity, ISizeNotifierRelativeLayoutDelegate, IOnKeyListener, IOnClickListener, ITextWatcher, IOnRecordVoiceListener, IOnSendClickListener, OnItemClick, AbsListView.IOnScrollListener
    {
        /// <summary>
        /// Receives the exceptions caught in ShowTypingIndicator and OnTextViewLinkClicked; when it
        /// is null those exceptions are dropped.
        /// </summary>
        public Action<Exception> ExceptionHandlerCallback;

        protected RelativeLayout chatLayout;
        protected ListView chatListView;
        protected RelativeLayout TimerContainer;
        protected ProgressBar sessionTimer;
        protected TextView sessionTimerLabel;
        protected EditText chatEditText1;
        private LinearLayout scrollToBottomView;
        private TextView unreadMessagesLabel;
        protected ImageView enterChatView1;
        protected ImageView emojiButton;
        protected ImageView photoButton;
        protected ImageView videoButton;
        protected ImageView mRecordVoiceButton;

        
        public ChatListAdapter listAdapter;

        protected SizeNotifierRelativeLayout sizeNotifierRelativeLayout;
        /// <summary>
        /// showingEmoji, keyboardHeight and keyboardVisible are used by OnSizeChanged;
        /// keyboardHeight keeps the last height seen while the keyboard was already marked visible.
        /// </summary>
        protected bool showingEmoji;
        protected int keyboardHeight;
        protected bool keyboardVisible;
        /// <summary>
        /// Resized in OnSizeChanged while showingEmoji is true, so it has to be assigned before
        /// that flag is turned on.
        /// </summary>
        protected WindowManagerLayoutParams windowLayoutParams;
        protected Context activityContext;
        /// <summary>
        /// Records whether HideToolbar or ShowToolbar ran last; it starts true to match editing
        /// being disabled at the end of OnCreate.
        /// </summary>
        protected bool isKeyboardToolBarHidden = true;

        protected LinearLayout BottomToolbar;
        protected CardView LayoutMessage;
        protected CardView ImageViewAudio;
        protected CardView ImageViewSend;
        protected RecordVoiceView recordVoiceView;

        protected bool IsHyperLinkEnabled = false;

        protected ImageView ImageViewAttachment;
        protected ImageView ImageViewCamera;

        private bool _showTypingIndicator;

        protected View typingIndicatorFooterView;
        /// <summary>
        /// Message card Y captured in OnCreate; ShowToolbar starts the cards 50 below it and slides
        /// them back to it, and HideToolbar snaps them to it before sliding them away.
        /// </summary>
        protected float ToolbarOriginalPosition;
        public VoiceRecorderManager mVoiceRecordManager;
        /// <summary>
        /// Handed to the ChatListAdapter in OnCreate together with IsHyperLinkEnabled, so a
        /// subclass has to set both before base.OnCreate builds the adapter.
        /// </summary>
        protected string ClickHereText = "Click Here";

        /// <summary>
        /// Adds or removes the typing footer on the chat list; the equality check keeps the footer
        /// from being added twice or removed when absent, and each real change refreshes the
        /// adapter.
        /// </summary>
        public bool ShowTypingIndicator
        {
            get { return _showTypingIndicator; }
            set
            {
                try
                {
                    if (_showTypingIndicator == value) return;
                    _showTypingIndicator = value;
                    if (_showTypingIndicator)
                        chatListView.AddFooterView(typingIndicatorFooterView);
                    else
                        chatListView.RemoveFooterView(typingIndicatorFooterView);

                    ReloadDataSource(true, true);
                }

                catch (Exception ex)
                {
                    ExceptionHandlerCallback?.Invoke(ex);
                }
            }
        }


        /// <summary>
        /// Auto-scroll is on exactly when the scroll-to-bottom button is Gone. The setter is posted
        /// to the UI thread, so a read right after a set from another thread can still see the old
        /// state. Turning it on clears the badge and sets AlwaysScroll so the list follows new
        /// rows; turning it off shows the button and stops the list from jumping.
        /// </summary>
        public bool AutoScrollToBottom
        {
            get { return scrollToBottomView.Visibility == ViewStates.Gone; }
            set
            {
                RunOnUiThread(() =>
                {
                    if (value)
                    {
                        scrollToBottomView.Visibility = ViewStates.Gone;
                        UnReadMessageCount = 0;
                        chatListView.TranscriptMode = TranscriptMode.AlwaysScroll;
                    }
                    else
                    {
                        scrollToBottomView.Visibility = ViewStates.Visible;
                        chatListView.TranscriptMode = TranscriptMode.Disabled;
                    }
                });
            }
        }

        /// <summary>
        /// The count exists only as badge text: an empty or non-numeric label parses as 0. Setting
        /// 0 or less empties and hides the label, and a positive value shows it; the write is
        /// posted to the UI thread.
        /// </summary>
        public int UnReadMessageCount
        {
            get
            {
                int count = 0;
                int.TryParse(unreadMessagesLabel.Text, out count);
                return count;
            }
            set
            {
                RunOnUiThread(() =>
                {
                    unreadMessagesLabel.Text = value <= 0 ? string.Empty : value.ToString();
                    unreadMessagesLabel.Visibility = value <= 0 ? ViewStates.Gone : ViewStates.Visible;
                });
            }
        }

        #region IOnKeyListener interface methods

        /// <summary>
        /// Sends on Enter key-down when the input is not blank, then clears it. Every Enter
        /// key-down returns true, even with blank text, so the key is consumed; other keys and
        /// Enter key-up return false and reach the EditText.
        /// </summary>
        public bool OnKey(View v, Keycode keyCode, KeyEvent e)
        {
            if (e.Action == KeyEventActions.Down && keyCode == Keycode.Enter)
            {
                EditText editText = (EditText)v;
                if (v == chatEditText1 && !string.IsNullOrEmpty(editText.Text.Trim()))
                {

                    SendMessage(editText.Text.ToString(), UserType.SELF, MessageType.TEXT);
                    chatEditText1.Text = "";
                }

                return true;
            }

            return false;
        }

        #endregion

        #region IOnScrollListener interface

        /// <summary>
        /// Auto-scroll stays on only while the last row is on screen: first 10 + visible 5 against
        /// a total of 15 turns it on, and a total of 20 turns it off and shows the button. With no
        /// items it is on. Nothing changes before the list has children, and exceptions are
        /// ignored.
        /// </summary>
        public void OnScroll(AbsListView view1, int firstVisibleItem, int visibleItemCount, int totalItemCount)
        {
            try
            {
                if (chatListView.ChildCount > 0)
                {
                    if (totalItemCount > 0)
                        AutoScrollToBottom = (firstVisibleItem + visibleItemCount) == totalItemCount;
                    else AutoScrollToBottom = true;
                }       
            }
            catch (Exception) { }

        }

        #endregion

        #region Chat Bubbles Events
        public virtual void ItemLongClick(object sender, View.LongClickEventArgs e)
        {

        }

        public virtual void OnFailedMessageButtonClicked(View v, int position)
        {
            var visibility = v.Visibility;
        }

        #endregion


        #region IOnScrollListener interface method

        public void OnScrollStateChanged(AbsListView view, [GeneratedEnum] ScrollState scrollState)
        {

        }

        #endregion

        #region IOnClickListener interface methods

        /// <summary>
        /// Non-blank text from the send button goes out as the user's own TEXT message and the
        /// field is cleared; a blank send tap matches neither the photo check nor the video check,
        /// so nothing happens.
        /// </summary>
        public void OnClick(View v)
        {
            if (v == enterChatView1 && !string.IsNullOrEmpty(this.chatEditText1.Text.Trim()))
            {
                SendMessage(this.chatEditText1.Text.ToString(), UserType.SELF, MessageType.TEXT);
                chatEditText1.Text = "";
            }
            else if (v == this.photoButton)
                PhotoButtonClick();
            else if (v == this.videoButton)
                VideoButtonClick();

        }

        #region AudioRecording Methods

        /// <summary>
        /// Maps attachment ids to hooks: 101 to DocumentButtonClick, 102 to PhotoButtonClick and
        /// 103 to GalleryButtonClick; any other id is ignored.
        /// </summary>
        public override void OnAttachmentClick(AttachmentOption attachmentOption)
        {
            switch (attachmentOption.getId())
            {
                case 101:
                    DocumentButtonClick();
                    break;
                case 102:
                    PhotoButtonClick();
                    break;
                case 103:
                    GalleryButtonClick();
                    break;

            }
        }


        public virtual void GalleryButtonClick()
        {

        }

        /// <summary>
        /// The camera shortcut uses the same PhotoButtonClick hook as the photo button and
        /// attachment id 102.
        /// </summary>
        public override void OnCameraClick()
        {
            PhotoButtonClick();

        }

        #endregion


        public override void SetCustomFont(TextView sender, string tag, string asset = "")
        {

        }


        /// <summary>
        /// Empty by default; subclasses override these hooks to handle document, photo and video
        /// actions.
        /// </summary>
        public virtual void DocumentButtonClick()
        {

        }

        public virtual void PhotoButtonClick()
        {

        }

        public virtual void VideoButtonClick()
        {
        }






        #endregion

        #region ITextWatcher interface methods

        /// <summary>
        /// Chooses the send icon from the final text length: the active icon while there is text,
        /// the plain one when the field is empty.
        /// </summary>
        public void AfterTextChanged(IEditable s)
        {
            if (s.Length() == 0)
            {
                enterChatView1.SetImageResource(Resource.Drawable.ic_chat_send);
            }
            else
            {

                enterChatView1.SetImageResource(Resource.Drawable.ic_chat_send_active);
            }
        }

        public void BeforeTextChanged(ICharSequence s, int start, int count, int after)
        {

        }

        /// <summary>
        /// For non-empty text this sets the plain send icon; Android calls AfterTextChanged after
        /// this for the same edit, and the icon chosen there is the one left showing.
        /// </summary>
        public virtual void OnTextChanged(ICharSequence s, int start, int before, int count)
        {
            if (!chatEditText1.Text.ToString().Equals(""))
            {
                enterChatView1.SetImageResource(Resource.Drawable.ic_chat_send);
            }
        }

        #endregion

        #region Animations

        /// <summary>
        /// Disables editing, then snaps the message card, the audio button and, only when text is
        /// typed, the send card to the resting position at full opacity. This way the slide to a
        /// translation of 50 and the fade out always start from a known state.
        /// </summary>
        public virtual void HideToolbar(bool animated = true)
        {
            isKeyboardToolBarHidden = true;
            var animationDelay = 0L;
            var animationTime = 0L;
            var messageText = base.MessageText;

            base.EnableEdit = false;

            LayoutMessage.TranslationY = ToolbarOriginalPosition;
            ImageViewAudio.TranslationY = ToolbarOriginalPosition;

            LayoutMessage.Alpha = 1;
            ImageViewAudio.Alpha = 1;

            // The send card is only touched when text is present, so with an empty field it keeps
            // whatever state it had.
            if (!string.IsNullOrEmpty(messageText))
            {
                ImageViewSend.TranslationY = ToolbarOriginalPosition;
                ImageViewSend.Alpha = 1.0f;
            }
            // An animated hide lasts 1000 ms; otherwise the duration stays 0 and the properties
            // jump to their end values.
            if (animated)
                animationTime = 1000L;

            LayoutMessage.Animate().SetStartDelay(animationDelay).SetDuration(animationTime)
                .TranslationY(50).Alpha(0);
            ImageViewAudio.Animate().SetStartDelay(animationDelay).SetDuration(animationTime)
                .TranslationY(50).Alpha(0);

            if (!string.IsNullOrEmpty(messageText))
            {
                ImageViewSend.Animate()
                .SetStartDelay(animationDelay)
                .SetDuration(animationTime)
                .TranslationY(50).Alpha(0);
            }

            // Gone is posted after the animation length so the views disappear only once the fade
            // ends; without animation they are hidden immediately.
            if (animated)
            {
                LayoutMessage.PostDelayed(() => { LayoutMessage.Visibility = ViewStates.Gone; }, animationTime);
                ImageViewAudio.PostDelayed(() => { ImageViewAudio.Visibility = ViewStates.Gone; }, animationTime);
                if (!string.IsNullOrEmpty(messageText))
                    ImageViewSend.PostDelayed(() => { ImageViewSend.Visibility = ViewStates.Gone; }, animationTime);
            }
            else
            {
                LayoutMessage.Visibility = ViewStates.Gone;
                ImageViewAudio.Visibility = ViewStates.Gone;
                if (!string.IsNullOrEmpty(messageText))
                    ImageViewSend.Visibility = ViewStates.Gone;
            }
        }



        /// <summary>
        /// Reverse of HideToolbar: enables editing, places the cards 50 below the resting position
        /// at zero opacity, makes them visible and hides the camera icon. It then slides them up
        /// and fades them in over 1000 ms, or at once when animated is false.
        /// </summary>
        public virtual void ShowToolbar(bool animated = true)
        {
            isKeyboardToolBarHidden = false;
            var animationDelay = 0L;
            var animationTime = 0L;
            var messageText = base.MessageText;

            base.EnableEdit = true;

            LayoutMessage.TranslationY = ToolbarOriginalPosition + 50;
            ImageViewAudio.TranslationY = ToolbarOriginalPosition + 50;

            LayoutMessage.Alpha = 0f;
            ImageViewAudio.Alpha = 0f;

            if (!string.IsNullOrEmpty(messageText))
            {
                ImageViewSend.TranslationY = ToolbarOriginalPosition + 50;
                ImageViewSend.Alpha = 0f;
            }


            // Visibility is set before the animations start, because a Gone view would not be seen
            // while it animates.
            LayoutMessage.Visibility = ViewStates.Visible;
            ImageViewAudio.Visibility = ViewStates.Visible;
            ImageViewCamera.Visibility = ViewStates.Gone;
            if (!string.IsNullOrEmpty(messageText))
                ImageViewSend.Visibility = ViewStates.Visible;

            if (animated)
                animationTime = 1000L;

            LayoutMessage.Animate().SetStartDelay(animationDelay).SetDuration(animationTime)
                .TranslationY(ToolbarOriginalPosition).Alpha(1f);
            ImageViewAudio.Animate().SetStartDelay(animationDelay).SetDuration(animationTime)
                .TranslationY(ToolbarOriginalPosition).Alpha(1f);

            if (!string.IsNullOrEmpty(messageText))
                ImageViewSend.Animate().SetStartDelay(animationDelay).SetDuration(animationTime)
                    .TranslationY(ToolbarOriginalPosition)
                    .Alpha(1f);
        }

        #endregion

        /// <summary>
        /// OnCreate replaces this list before building the adapter over it; DisplayMessageWithDelay
        /// adds to it and then notifies the adapter.
        /// </summary>
        public List<ChatMessageBubbleBase> Messages = new List<ChatMessageBubbleBase>();
        /// <summary>
        /// base.OnCreate runs first because the lookups read containerView and audioView from the
        /// base class. Messages is reset before the adapter is created, so the adapter receives the
        /// new list.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate( savedInstanceState);
            activityContext = BaseContext;
            // Publishes the status bar height to the shared AndroidUtilities value.
            AndroidUtilities.statusBarHeight = StatusBarHeight;
            Messages = new List<ChatMessageBubbleBase>();
            

            chatLayout = containerView.FindViewById<RelativeLayout>(Resource.Id.chat_layout);
            chatListView = containerView.FindViewById<ListView>(Resource.Id.chat_list_view);
            TimerContainer = containerView.FindViewById<RelativeLayout>(Resource.Id.TimerContainer);
            scrollToBottomView = FindViewById<LinearLayout>(Resource.Id.scrollToBottomView);
            scrollToBottomView.Click += UnreadButton_Click;
            unreadMessagesLabel = FindViewById<TextView>(Resource.Id.unreadMessagesLabel);
            sessionTimer = FindViewById<ProgressBar>(Resource.Id.PROGRESS_BAR);
            sessionTimerLabel = FindViewById<TextView>(Resource.Id.SessionTimerLabel);
            // These containerView lookups replace the sessionTimer and sessionTimerLabel values
            // found on the two lines above.
            sessionTimer = containerView.FindViewById<ProgressBar>(Resource.Id.PROGRESS_BAR);
            sessionTimerLabel = containerView.FindViewById<TextView>(Resource.Id.SessionTimerLabel);
            chatEditText1 = containerView.FindViewById<EditText>(Resource.Id.chat_edit_text1);
            enterChatView1 = containerView.FindViewById<ImageView>(Resource.Id.enter_chat1);
            // Tints the send button's circle background by multiplying it with a fixed color.
            var d = ContextCompat.GetDrawable(this, Resource.Drawable.input_circle_normal);
            d.SetColorFilter(Color.ParseColor("#2DC1DF"), PorterDuff.Mode.Multiply);
            enterChatView1.Background = d;
            BottomToolbar = containerView.FindViewById<LinearLayout>(Resource.Id.bottom_toolbar);

            BottomToolbar.Visibility = ViewStates.Gone;
            LayoutMessage = audioView.FindViewById<CardView>(Resource.Id.layoutMessage);
            ImageViewAudio = audioView.FindViewById<CardView>(Resource.Id.imageViewAudio);
            ImageViewSend = audioView.FindViewById<CardView>(Resource.Id.imageViewSend);

            ImageViewAttachment = audioView.FindViewById<ImageView>(Resource.Id.imageViewAttachment);
            ImageViewCamera = audioView.FindViewById<ImageView>(Resource.Id.imageViewCamera);
            ImageViewCamera.Visibility = ViewStates.Gone;

            // Resting Y for HideToolbar and ShowToolbar; it is read once, here in OnCreate.
            ToolbarOriginalPosition = LayoutMessage.GetY();

            photoButton = containerView.FindViewById<ImageView>(Resource.Id.photoButton);
            videoButton = containerView.FindViewById<ImageView>(Resource.Id.videoButton);
            photoButton.SetOnClickListener(this);
            videoButton.SetOnClickListener(this);
            mRecordVoiceButton = containerView.FindViewById<ImageView>(Resource.Id.emojiButton);


            // Registers this activity as the adapter's click and long-click receiver;
            // onItemClicked and onItemLongClicked pass the events on to the virtual hooks.
            listAdapter = new ChatListAdapter(Messages, this, ClickHereText, IsHyperLinkEnabled)
            {
                ItemLongClick = this,
                ItemClick = this
            };

            chatListView.Adapter = listAdapter;
            chatEditText1.SetOnKeyListener(this);
            enterChatView1.SetOnClickListener(this);
            chatEditText1.AddTextChangedListener(this);
            chatListView.SetOnScrollListener(this);
            // The same chat_layout id is fetched again as a SizeNotifierRelativeLayout so this
            // activity can be its delegate and receive OnSizeChanged.
            sizeNotifierRelativeLayout = FindViewById<SizeNotifierRelativeLayout>(Resource.Id.chat_layout);
            sizeNotifierRelativeLayout.Delegate = this;


            recordVoiceView = containerView.FindViewById<RecordVoiceView>(Resource.Id.record_state_view);
            // The voice recorder reports sends and recording events back to this activity through
            // its two listener fields.
            mVoiceRecordManager = new VoiceRecorderManager(this);
            mVoiceRecordManager.mSendListener = this;
            mVoiceRecordManager.mRecordVoiceListener = this;
            // Inflated without a parent; ShowTypingIndicator adds it to the list as a footer and
            // removes it again.
            typingIndicatorFooterView = LayoutInflater.From(activityContext).Inflate(Resource.Layout.chat_typing_layout, null, false);
            // Input starts disabled, and ShowToolbar turns it on.
            EnableEdit = false;
        }


        public void onItemClicked(int position, View view, ChatMessageBubble message)
        {
            OnItemMediaClick(position, view, message);
        }

        public void onItemLongClicked(int position, View view, View secondView, ChatMessageBubble message)
        {
            ShowPopup(position, view, secondView, message);
        }

        public virtual void ShowPopup(int position, View view, View secondView, ChatMessageBubble message)
        {
            
        }

        public virtual void OnItemMediaClick(int position, View view, ChatMessageBubble message)
        {
            

        }



        /// <summary>
        /// Jumps to the last row; the scroll listener then sees the last row on screen and turns
        /// auto-scroll back on, which hides this button and clears the badge.
        /// </summary>
        private void UnreadButton_Click(object sender, EventArgs e)
        {
            scrollToBottomAnimated(true);
        }

        #region IOnSendClickListener
        public void OnSendClick(View v)
        {
        }

        #endregion

        #region IOnRecordVoiceListener

        /// <summary>
        /// Shows the recording overlay in its normal, not-cancelling state.
        /// </summary>
        public virtual void OnAudioRecordingStart(AppCompatActivity view)
        {
            recordVoiceView.Visibility = ViewStates.Visible;
            recordVoiceView.SetState(false);
        }

        /// <summary>
        /// Returns true by default; a subclass can override it to refuse recording.
        /// </summary>
        public virtual bool AllowRecording()
        {
            return true;
        }


        /// <summary>
        /// Hides the overlay whether the recording was kept or cancelled; subclasses override this
        /// to use the file.
        /// </summary>
        public virtual void OnAudioRecordingFinish(AppCompatActivity view, string fileName, bool cancelled)
        {
            recordVoiceView.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Passes the remaining seconds to the overlay's icon update.
        /// </summary>
        public void OnInfo(AppCompatActivity view, int remainSeconds)
        {
            recordVoiceView.SetRemainIcons(remainSeconds);
        }

        /// <summary>
        /// Switches the overlay between its normal look and its cancel-pending look.
        /// </summary>
        public void WillCancel(bool willCancel)
        {
            recordVoiceView.SetState(willCancel);
        }
        #endregion

        /// <summary>
        /// Hook for subclasses; the Enter key, the send button and the library's non-audio sends
        /// all arrive here with UserType.SELF.
        /// </summary>
        protected virtual void SendMessage(string messageText, UserType userType, MessageType MsgType = MessageType.TEXT)
        {

        }

        /// <summary>
        /// After the user's own message the list is refreshed and auto-scroll is forced on, which
        /// also clears the unread badge.
        /// </summary>
        protected virtual void finishSendingMessage()
        {
            listAdapter.NotifyDataSetChanged();
            if (!AutoScrollToBottom)
                AutoScrollToBottom = true;

        }

        /// <summary>
        /// An incoming message scrolls down only when auto-scroll is on; otherwise the badge goes
        /// up by one, for example from an empty label to 1.
        /// </summary>
        protected virtual void finishReceivingMessage()
        {
            listAdapter.NotifyDataSetChanged();
            if (AutoScrollToBottom)
                scrollToBottomAnimated(true);
            else
                UnReadMessageCount += 1;

        }

        /// <summary>
        /// Posts the refresh to the UI thread, so callers on other threads can use it.
        /// </summary>
        protected void ReloadDataSource(bool animated = true, bool scrollToBottom = true)
        {
            RunOnUiThread(() => { listAdapter.NotifyDataSetChanged(); });
        }

        /// <summary>
        /// Appends the message and refreshes the adapter on the calling thread, so the call has to
        /// come from the UI thread.
        /// </summary>
        public async Task DisplayMessageWithDelay(ChatMessageBubbleBase msg, int delay = 2500)
        {
            Messages.Add(msg);
            listAdapter.NotifyDataSetChanged();
        }

        /// <summary>
        /// Selects the last position; ListView's Count includes footer views, so while the typing
        /// indicator shows this lands on the footer.
        /// </summary>
        protected virtual void scrollToBottomAnimated(bool animated)
        {
            chatListView.SetSelection(chatListView.Count - 1);
        }

    

        private Activity Activity
        {
            get { return this; }
        }

        /// <summary>
        /// height is stored as keyboardHeight only when it exceeds Dp(50) and the previous call
        /// already marked the keyboard visible; at density 2 the threshold is 100 px. While
        /// showingEmoji is true, windowLayoutParams is set to the display width and that height
        /// when either differs. keyboardVisible is updated last, so the first non-zero height after
        /// a zero one is not stored.
        /// </summary>
        public void OnSizeChanged(int height)
        {
            var r = new Rect();
            Activity.Window.DecorView.GetWindowVisibleDisplayFrame(r);
            var localWindowManager = GetSystemService(WindowService) as IWindowManager;
            // Without a window manager or a default display the method returns before changing any
            // state.
            if (localWindowManager == null || localWindowManager.DefaultDisplay == null)
                return;

            if (height > AndroidUtilities.Dp(50) && keyboardVisible)
                keyboardHeight = height;

            if (showingEmoji)
            {
                int newHeight = 0;
                newHeight = keyboardHeight;
                if (windowLayoutParams.Width != AndroidUtilities.displaySize.X || windowLayoutParams.Height != newHeight)
                {
                    windowLayoutParams.Width = AndroidUtilities.displaySize.X;
                    windowLayoutParams.Height = newHeight;
                }
            }

            keyboardVisible = height > 0;
        }

        /// <summary>
        /// Pauses and releases the last played audio instance, then clears the reference so it
        /// cannot be released twice.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (listAdapter.AudioWifeLastPlayedInstance != null)
            {
                listAdapter.AudioWifeLastPlayedInstance.Pause();
                listAdapter.AudioWifeLastPlayedInstance.Release();
                listAdapter.AudioWifeLastPlayedInstance = null;
            }
        }

        /// <summary>
        /// Looks up the platform dimension status_bar_height; an id of 0 means it was not found,
        /// and 0 is returned.
        /// </summary>
        public virtual int StatusBarHeight
        {
            get
            {
                var result = 0;
                var resourceId = Resources.GetIdentifier("status_bar_height", "dimen", "android");
                if (resourceId > 0)
                {
                    result = Resources.GetDimensionPixelSize(resourceId);
                }

                return result;
            }
        }

        /// <summary>
        /// Only pauses the audio so the same instance can play again; release happens in OnDestroy.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            if (listAdapter.AudioWifeLastPlayedInstance != null)
            {
                listAdapter.AudioWifeLastPlayedInstance.Pause();
            }
        }

        /// <summary>
        /// Library entry point: AUDIO goes to the voice recorder manager with an empty string, and
        /// any other type goes to the virtual SendMessage as the user's TEXT message.
        /// </summary>
        protected override void SendMessage(string msg, Xamarin.Android.ChatInputView.Lib.AudioRecordView.AudioRecordView.MessageType msgType)
        {
            MessageType type = MessageType.TEXT;
            if(msgType == Xamarin.Android.ChatInputView.Lib.AudioRecordView.AudioRecordView.MessageType.AUDIO)
            {
                type = MessageType.AUDIO;
                mVoiceRecordManager.SendMessage("");
            }
            else
                SendMessage(msg, UserType.SELF, type);
        }

        /// <summary>
        /// A message with a file path is treated as a finished, kept recording, and the only effect
        /// is that the recording overlay is hidden.
        /// </summary>
        protected override void SendMessage(string msg, string filepath, Xamarin.Android.ChatInputView.Lib.AudioRecordView.AudioRecordView.MessageType msgType)
        {
            OnAudioRecordingFinish(this, filepath, false);
        }

        /// <summary>
        /// Layout the base class uses as this screen's container.
        /// </summary>
        protected override int GetContainerViewResId => Resource.Layout.chat_main_activity;

        /// <summary>
        /// Gives the base class a handler that discards the exception it receives.
        /// </summary>
        protected override Action<Exception> ActionOnException => ex => { };

        /// <summary>
        /// Opens the link with an ACTION_VIEW intent in a new task; if parsing or starting it
        /// throws, for example because no app handles the URI, the exception goes to
        /// ExceptionHandlerCallback.
        /// </summary>
        public virtual void OnTextViewLinkClicked(string linkUrl)
        {

            try
            {
                Intent intent_chrome = new Intent(Intent.ActionView, Android.Net.Uri.Parse(linkUrl));
                intent_chrome.AddFlags(ActivityFlags.NewTask);
                StartActivity(intent_chrome);
            }

            catch (Exception e)
            {
                ExceptionHandlerCallback?.Invoke(e);
            }
        }
    }
}
