/*
 * Shows RecipientConsultation contacts as rows with an id line, the name, a preview of the last
 * message, a photo, and a single-choice check mark. Taps go from the holder to OnClick. OnClick
 * clears the earlier choice, toggles the tapped contact, and raises ItemClick for each contact it
 * changes. An optional second list mirrors the selection by ContactId, and Limit caps how many
 * rows are shown. Holders keep the list reference passed in at creation. If the public list field
 * is replaced later, existing holders still look up taps in the old list.
 */
using System;
using LorviRel;
using System.Collections.Generic;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;
using Android.App;
using Android.Content;
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Droid.Core.Common
{
    public class RecipientConsultationAdapter : RecyclerView.Adapter
    {
        public event EventHandler<RecipientConsultation> ItemClick;
        public List<RecipientConsultation> recipientConsultationData;
        public List<RecipientConsultation> secondRecipientConsultationData;
        /// <summary>
        /// Zero or negative shows every item. For example, a Limit of 3 with 10 contacts shows 3
        /// rows, and with 2 contacts shows 2.
        /// </summary>
        public int Limit;


        /// <summary>
        /// A null first list becomes an empty list, so ItemCount and OnClick can rely on it. The
        /// second list may stay null.
        /// </summary>
        public RecipientConsultationAdapter(List<RecipientConsultation> recipientConsultationData, List<RecipientConsultation> secondRecipientConsultationData = null, int limit = 0)
        {
            this.recipientConsultationData = recipientConsultationData;
            if (this.recipientConsultationData == null)
            {
                this.recipientConsultationData = new List<RecipientConsultation>();
            }
            this.secondRecipientConsultationData = secondRecipientConsultationData;
            this.Limit = limit;
        }

        public override int ItemCount
        {
            get
            {
                if (Limit <= 0)
                {
                    return recipientConsultationData.Count;
                }
                else
                {
                    return recipientConsultationData?.Count > Limit ? Limit : recipientConsultationData.Count;
                }

            }
        }


        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                var recpientHolder = holder as RecipientConsultationHolder;
                // A null entry returns early, leaving the recycled row's views with whatever they
                // showed before.
                if (recipientConsultationData == null || recipientConsultationData?[position] == null)
                {
                    return;
                }
                // Builds text such as "#42 - info" from ContactId and the additional information.
                recpientHolder.ContactId.Text = "#" + recipientConsultationData[position]?
                    .ContactId.ToString() + " - " + recipientConsultationData[position]?.ContactAdditionalInfromation;
                recpientHolder.ContactTitle.Text = recipientConsultationData[position]?.ContactName;
                // The preview block is hidden by default and shown only when a last message
                // exists. Recycled rows therefore lose a stale preview.
                recpientHolder.SubtextContainerView.Visibility = ViewStates.Gone;
                if (recipientConsultationData[position]?.ContactLastText != null)
                {
                    var lastMessage = recipientConsultationData[position]?.ContactLastText;
                    recpientHolder.SubtextContainerView.Visibility = ViewStates.Visible;
                    recpientHolder.ContactSubtitle.Visibility = ViewStates.Visible;
                    recpientHolder.imgStatusIcon.Visibility = ViewStates.Gone;
                    recpientHolder.imgMediaIcon.Visibility = ViewStates.Gone;
                    // Only non-Arabic layouts replace the subtitle's layout params, with full
                    // width and zero margins. Arabic layouts keep the params from the XML.
                    if (!Globalization.isArabic)
                    {
                        LinearLayout.LayoutParams LayoutParams = new LinearLayout.LayoutParams(Android.Views.ViewGroup.LayoutParams.MatchParent, Android.Views.ViewGroup.LayoutParams.WrapContent);
                        if (!Globalization.isArabic)
                        {
                            LayoutParams.SetMargins(0, 0, 0, 0);
                        }
                        recpientHolder.ContactSubtitle.LayoutParameters = LayoutParams;
                    }
                    // The status icon is set only for outgoing messages. Sent and Read share one
                    // icon, and the failure statuses share another. Any other outgoing status
                    // keeps the previous image but still makes it visible.
                    if (lastMessage.Destination == DestinationType.Outgoing)
                    {
                        switch (lastMessage.Status)
                        {
                            case DeliveryStatusType.Sent:
                                recpientHolder.imgStatusIcon.SetImageResource(Resource.Drawable.forward_sent_icon);
                                break;

                            case DeliveryStatusType.Read:
                                recpientHolder.imgStatusIcon.SetImageResource(Resource.Drawable.forward_sent_icon);
                                break;

                            case DeliveryStatusType.Failed:
                            case DeliveryStatusType.UploadFailed:
                            case DeliveryStatusType.DownloadFailed:
                                recpientHolder.imgStatusIcon.SetImageResource(Resource.Drawable.forward_failed_icon);
                                break;
                        }

                        recpientHolder.imgStatusIcon.Visibility = ViewStates.Visible;
                    }
                    // Text messages show their own text and hide the media icon. Each media type
                    // shows an icon and a localized label. Other types leave the subtitle text
                    // unchanged.
                    switch (lastMessage.Type)
                    {
                        case MessageType.Text:
                            recpientHolder.imgMediaIcon.Visibility = ViewStates.Gone;
                            recpientHolder.ContactSubtitle.Text = lastMessage.MessageText;
                            break;

                        case MessageType.Photo:
                            recpientHolder.imgMediaIcon.Visibility = ViewStates.Visible;
                            recpientHolder.imgMediaIcon.SetImageResource(Resource.Drawable.forward_image_icon);
                            recpientHolder.ContactSubtitle.Text = Globalization.LocalizedString("ForwardPhotoMessage");
                            break;

                        case MessageType.Video:
                            recpientHolder.imgMediaIcon.Visibility = ViewStates.Visible;
                            recpientHolder.imgMediaIcon.SetImageResource(Resource.Drawable.forward_video_icon);
                            recpientHolder.ContactSubtitle.Text = Globalization.LocalizedString("ForwardVideoMessage");
                            break;

                        case MessageType.Audio:
                            recpientHolder.imgMediaIcon.Visibility = ViewStates.Visible;
                            recpientHolder.imgMediaIcon.SetImageResource(Resource.Drawable.forward_audio_icon);
                            recpientHolder.ContactSubtitle.Text = Globalization.LocalizedString("ForwardAudioMessage");
                            break;

                        case MessageType.Pdf:
                            recpientHolder.imgMediaIcon.Visibility = ViewStates.Visible;
                            recpientHolder.imgMediaIcon.SetImageResource(Resource.Drawable.forward_file_icon);
                            recpientHolder.ContactSubtitle.Text = Globalization.LocalizedString("ForwardPdfMessage");
                            break;

                        case MessageType.File:
                            recpientHolder.imgMediaIcon.Visibility = ViewStates.Visible;
                            recpientHolder.imgMediaIcon.SetImageResource(Resource.Drawable.forward_file_icon);
                            recpientHolder.ContactSubtitle.Text = Globalization.LocalizedString("ForwardFileMessage");
                            break;

                    }
                }
                // Loads the contact image into the photo view, with profileempty as the fallback
                // drawable.
                RemoteImageHelper.Display(recpientHolder.ContactPhoto.Context, recipientConsultationData[position]?.ContactImage, recpientHolder.ContactPhoto, Resource.Drawable.profileempty);

                // The separator is hidden on the last item of the full list. Invisible rather than
                // Gone keeps the row's height.
                if (position + 1 == recipientConsultationData.Count)
                {
                    recpientHolder.SeparatorView.Visibility = ViewStates.Invisible;
                }
                else
                {
                    recpientHolder.SeparatorView.Visibility = ViewStates.Visible;
                }
                // The check mark reflects IsSelected on each bind, so the list must be rebound for
                // a change of selection to show.
                if (recipientConsultationData[position].IsSelected == true)
                {
                    recpientHolder.Image.SetImageResource(Resource.Drawable.checked_img);
                }
                else
                {
                    recpientHolder.Image.SetImageResource(Resource.Drawable.unchecked_img);
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new RecipientConsultationHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.recipient_adapter_layout, parent, false), OnClick, recipientConsultationData);
        }


        /// <summary>
        /// Single-choice toggle. Suppose A is selected and B is tapped: A is cleared and ItemClick
        /// fires for A, then B becomes selected and ItemClick fires for B. If A is tapped while
        /// selected, A is cleared and reported, is not toggled back, and is reported again, so
        /// nothing stays selected.
        /// </summary>
        void OnClick(RecipientConsultation obj)
        {
            try
            {

                // Finds the first selected contact, if any.
                var previousRecipient = recipientConsultationData.Find(x => x.IsSelected);
                if (previousRecipient != null)
                {
                    previousRecipient.IsSelected = false;
                    ItemClick?.Invoke(this, previousRecipient);
                }

                // Clears any selection in the second list, then copies the tapped contact's new
                // state onto the entry with the same ContactId. The two lists then agree on at
                // most one selected contact.
                if (secondRecipientConsultationData != null && secondRecipientConsultationData.Count > 0)
                {
                    var secondPreviousRecipient = secondRecipientConsultationData.Find(x => x.IsSelected);

                    if (secondPreviousRecipient != null)
                    {
                        secondPreviousRecipient.IsSelected = false;
                    }
                    // Toggles only when the tapped contact was not the one just cleared. This
                    // prevents a deselect from turning straight back into a select.
                    if (previousRecipient == null || previousRecipient.ContactId != obj.ContactId)
                    {
                        obj.IsSelected = !obj.IsSelected;
                    }
                    var currentDietitionersRecipient = secondRecipientConsultationData.Find(x => x.ContactId == obj.ContactId);
                    if (currentDietitionersRecipient != null)
                    {
                        currentDietitionersRecipient.IsSelected = obj.IsSelected;
                    }
                }
                else
                {
                    if (previousRecipient == null || previousRecipient.ContactId != obj.ContactId)
                    {
                        obj.IsSelected = !obj.IsSelected;
                    }
                }
                // Raised for the tapped contact on every tap, whether it ended up selected or not.
                ItemClick?.Invoke(this, obj);
            }

            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

        }

    }

    /// <summary>
    /// Row view holder. It finds the row's views once, applies the regular font, and routes taps to
    /// the adapter's OnClick with the contact at its adapter position.
    /// </summary>
    public class RecipientConsultationHolder : RecyclerView.ViewHolder
    {
        Action<RecipientConsultation> Contactlistener;
        IList<RecipientConsultation> Contacts;
        public ImageView Image { get; set; }
        public TextView ContactId { get; set; }
        public TextView ContactSubtitle { get; set; }
        public TextView ContactTitle { get; set; }
        public ImageView ContactPhoto { get; set; }
        public ImageView imgStatusIcon { get; set; }
        public ImageView imgMediaIcon { get; set; }
        public LinearLayout SeparatorView { get; set; }
        public LinearLayout SubtextContainerView { get; set; }

        public RecipientConsultationHolder(View itemview, Action<RecipientConsultation> listener, IList<RecipientConsultation> contacts)
            : base(itemview)
        {
            try
            {
                Contactlistener = listener;
                this.Image = (ImageView)itemview.FindViewById(Resource.Id.selectimageView);
                this.ContactId = (TextView)itemview.FindViewById(Resource.Id.toptextView);
                this.ContactTitle = (TextView)itemview.FindViewById(Resource.Id.nametextView);
                this.ContactSubtitle = (TextView)itemview.FindViewById(Resource.Id.subtextView);
                this.ContactPhoto = (ImageView)itemview.FindViewById(Resource.Id.profileimageView);
                this.imgStatusIcon = (ImageView)itemview.FindViewById(Resource.Id.imgStatusIcon);
                this.imgMediaIcon = (ImageView)itemview.FindViewById(Resource.Id.imgMediaIcon);
                this.SeparatorView = (LinearLayout)itemview.FindViewById(Resource.Id.separatorView);
                this.SubtextContainerView = (LinearLayout)itemview.FindViewById(Resource.Id.subtextContainerView);
                this.Contacts = contacts;
                FontHelper.SetCustomFont(ContactId, "Regular");
                FontHelper.SetCustomFont(ContactTitle, "Regular");
                FontHelper.SetCustomFont(ContactSubtitle, "Regular");
                // Removing the handler before adding it keeps exactly one subscription on the row.
                itemview.Click -= Image_Click;
                itemview.Click += Image_Click;
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        void Image_Click(object sender, EventArgs e)
        {
            try
            {
                // When the row has no adapter position, AdapterPosition is -1. The list index then
                // throws, and the tap is only logged.
                Contactlistener(Contacts[this.AdapterPosition]);
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

    }
}
