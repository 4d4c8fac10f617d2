/*
 * Wraps the Twilio Client Android SDK to give the app one VoIP phone. Initialize starts the SDK,
 * and the SDK then calls OnInitialized on this object. That callback fetches a capability token,
 * creates the Device, registers VoiceCallActivity as the incoming-call intent and reports success
 * or failure through the stored init callback. Two shared fields hold call state: ActiveConnection
 * and PendingIncomingConnection. Outgoing and incoming paths refuse a new call while either is
 * occupied. Device and connection listener callbacks update that state, run the call-duration
 * timer, route audio, notify Delegate and clear everything again in ConnectionDisconnected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Media;
using Android.Views;
using Zaldazo.Backend.Service.ServiceModel;
using Plugin.CurrentActivity;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Google.Android.Material.FloatingActionButton;

using ServiceStack;
using ServiceStack.Text;
using TwilioClient.Android;


namespace Zaldazo.Droid.Core
{
	/// <summary>
	/// Acts as its own SDK init listener, device listener and connection listener, so every Twilio
	/// callback lands on this instance and reads or writes the fields below.
	/// </summary>
	public class TwilioPhone : Java.Lang.Object, Twilio.IInitListener, IDeviceListener, IConnectionListener, System.ComponentModel.INotifyPropertyChanged
        
    {

        #region Private Properties

        /// <summary>
        /// Backs Muted only while there is no active connection.
        /// </summary>
        private bool _muted = false;
        private bool _speakerEnabled = false;
        /// <summary>
        /// UTC instant set in OnConnected; each tick of the duration timer subtracts it from the
        /// current time to produce CallDuration.
        /// </summary>
        public DateTime CallStart;

        /// <summary>
        /// Used to start VoiceCallActivity for outgoing calls and to post disconnect UI work to the
        /// UI thread.
        /// </summary>
        private Activity OwnerActivity;
        /// <summary>
        /// Same object as OwnerActivity, typed as Context for building intents.
        /// </summary>
        private Context ActivityContext;

        /// <summary>
        /// Used for Twilio.Initialize, for the AudioManager lookup and for the alert when no device
        /// exists; it is null until Initialize runs.
        /// </summary>
        private Context ApplicationContext;

        /// <summary>
        /// Created once, on the first OnInitialized, and reused after every re-initialization.
        /// </summary>
        private Intent intent;
        /// <summary>
        /// Built with UpdateCurrent and handed to the device, so an incoming call opens
        /// VoiceCallActivity.
        /// </summary>
        private PendingIntent pendingIntent;

        private TimeSpan _callDuration = new TimeSpan();
        /// <summary>
        /// Stored by Initialize so that the later OnInitialized or OnError callback can report the
        /// outcome to whoever asked.
        /// </summary>
        private Action<bool> twilioInitCallback;
        /// <summary>
        /// Set per incoming call in InformOfPendingCall and read only for the disconnect analytics;
        /// outgoing calls leave it as it was.
        /// </summary>
        private bool isTaskRouterTask = false;
        #endregion

        #region Public Properties
        
        /// <summary>
        /// Receives CallStartedWithParams, CallConnected and CallEndedWithRecord. OnDisconnected
        /// casts it to VoiceCallActivity. It is cleared after each call ends.
        /// </summary>
        public IPhoneDelegate Delegate { get; set; }

        /// <summary>
        /// Null until OnInitialized creates it, and null again after listening stops or the phone
        /// is disposed.
        /// </summary>
        public TwilioClient.Android.Device PhoneDevice;
        /// <summary>
        /// True only between OnStartListening and OnStopListeningWithError or Dispose.
        /// </summary>
        public bool isListeningToConnections { get; set; }
        public string CapabilityToken { get; set; }
        public string CallerId { get; set; }

        /// <summary>
        /// Reads from the live connection when there is one, so the value reflects the SDK's state
        /// rather than the field.
        /// </summary>
        public bool Muted {
            get { return ActiveConnection != null ? ActiveConnection.Muted : _muted; }
            set
            {
                if (ActiveConnection != null)
                {
                    ActiveConnection.Muted = value;
                }
                else
                {
                    _muted = false;
                }
            }
        }

       /// <summary>
       /// Raises PropertyChanged only on a real change; the handler attached in Initialize turns
       /// that into an audio re-route.
       /// </summary>
       public bool SpeakerEnabled {
            get { return _speakerEnabled; }
            set
            {
                if (value != _speakerEnabled)
                {
                    _speakerEnabled = value;
                    NotifyPropertyChanged("SpeakerEnabled");
                }
            }
        }


        /// <summary>
        /// The status checks below call PhoneDevice.GetState() directly instead of reading this
        /// property.
        /// </summary>
        public Device.State State { get; set; }

        /// <summary>
        /// Either the connection returned by Connect for an outgoing call or the pending one moved
        /// here on Accept.
        /// </summary>
        public IConnection ActiveConnection;
        /// <summary>
        /// An incoming connection still waiting for the user's answer.
        /// </summary>
        public IConnection PendingIncomingConnection;

        /// <summary>
        /// Created in OnConnected and stopped by StopTimer on disconnect.
        /// </summary>
        public System.Threading.Timer CallDurationTimer { get; set; }

        /// <summary>
        /// Written from the timer's thread-pool callback, so PropertyChanged for this property is
        /// raised off the UI thread.
        /// </summary>
        public TimeSpan CallDuration
        {
            get { return _callDuration; }
            set
            {
                if (value != _callDuration)
                {
                    _callDuration = value;
                    NotifyPropertyChanged("CallDuration");
                }
            }
        }

        public string LastTaskSid { get; set; }
        public int LastRequestId { get; set; }

        public bool isCurrentUserContactCenterAgent { get; set; }

        #endregion

        #region Status

        /// <summary>
        /// Requires a device that is not Offline, is Ready, and has reported OnStartListening.
        /// </summary>
        public bool isListeningToIncomingConnections()
        {
            if (PhoneDevice != null && PhoneDevice.GetState() != Device.State.Offline)
            {
                return PhoneDevice.GetState() == Device.State.Ready && isListeningToConnections; ;
            }
            return false;

        }

        public bool CanMakeOutgoingCalls()
        {
            return PhoneDevice != null && (PhoneDevice.GetState() == Device.State.Ready);
        }

        /// <summary>
        /// A connection that is still connecting does not count as an active call here.
        /// </summary>
        public bool HasActiveCall
        {
            get
            {
                return ActiveConnection != null && ActiveConnection.State == ConnectionState.Connected;

            }
        }

        public bool HasPendingCall
        {
            get { return PendingIncomingConnection != null; }
        }

        #endregion


        #region INotifyPropertyChanged
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String info)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(info));
        }
        #endregion


        public TwilioPhone()
        {

        }
        
        /// <summary>
        /// Only SpeakerEnabled reacts; every other property change is ignored.
        /// </summary>
        private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "SpeakerEnabled":
                    ChangeRouteToSpeaker(SpeakerEnabled);
                    break;
                default:
                    break;
            }
            
        }
        


        #region Twilio SDK 3.1.1 Stuff

        /// <summary>
        /// Does nothing but report false when the SDK is already up and no re-init was asked for.
        /// In re-init mode it shuts the SDK down first. Success is not known here: it arrives later
        /// through OnInitialized or OnError.
        /// </summary>
        public async void Initialize(Activity ownerActivity, Context applicationContext, bool isInReInitMode = false, Action<bool> callback = null)
        {
            if (!Twilio.IsInitialized || isInReInitMode == true)
            {
                try
                {
                    OwnerActivity = ownerActivity;
                    ActivityContext = ownerActivity;
                    ApplicationContext = applicationContext;
                    twilioInitCallback = callback;
                    if (isInReInitMode)
                    {
                        Twilio.Shutdown();
                    }
                    
                    Twilio.Initialize (applicationContext, this);
                     
                    this.isCurrentUserContactCenterAgent = VoIPManager.isContactCenterAgent;
                    // Removing before adding keeps repeated Initialize calls from attaching the
                    // handler twice.
                    this.PropertyChanged -= OnPropertyChanged;
                    this.PropertyChanged += OnPropertyChanged;
                    this.SetupBindingsForActiveConnection();
                }
                catch (Exception ex)
                {
                    callback?.Invoke(false);
                    Logger.LogException(ex);
                }
            }
            else
            {
                callback?.Invoke(false);
            }
        }

        /// <summary>
        /// Runs after Twilio.Initialize succeeds. It creates the device from a fresh token, wires
        /// the incoming intent and the device listener, and then reports true.
        /// </summary>
        public async void  OnInitialized()
        {
            Logger.Log("OnInitialized:");
            // Clearing the flag lets MakeOutgoingVoIPCall trigger another re-initialization later.
            VoIPManager.InRetrialMode = false;
            try
            {
                var token = await GetCapabilityToken();
                // With no callback stored, an empty token does not stop device creation.
                if (twilioInitCallback != null && String.IsNullOrEmpty(token))
                {
                    twilioInitCallback.Invoke(false);
                    return;
                }
            
                
                PhoneDevice = Twilio.CreateDevice(token, null);
                if (intent == null)
                {
                    intent = new Intent(ActivityContext, typeof(VoiceCallActivity));
                }

                if (pendingIntent == null)
                {
                    pendingIntent = PendingIntent.GetActivity(ActivityContext, 0, intent, PendingIntentFlags.UpdateCurrent);
                }
                
                PhoneDevice.SetIncomingIntent(pendingIntent);
                PhoneDevice.SetDeviceListener(this);
                twilioInitCallback?.Invoke(true);
            }
            catch (Exception ex)
            {
                Logger.Log("Error: " + ex.Message);
                twilioInitCallback?.Invoke(false);
            }
        }

        /// <summary>
        /// SDK initialization failure; it clears the retrial flag and reports false in the same way
        /// as a failed OnInitialized.
        /// </summary>
        public void OnError(Java.Lang.Exception ex)
        {
            VoIPManager.InRetrialMode = false;
            twilioInitCallback?.Invoke(false);
            Logger.Log($"OnError:{ex.Message}");
        }

        public void SetupBindingsForActiveConnection()
        {
        }



        /// <summary>
        /// Never throws. It returns null when the backend response is null or the call fails.
        /// </summary>
        async Task<string> GetCapabilityToken()
        {
            string token = null;
            try
            {
                var tokenResponse = await BLL.GetTwilioCapabilityToken();
                if (tokenResponse != null)
                {
                    token = tokenResponse.Token;
                }
                return token;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return token;
            }
        }

		/// <summary>
		/// Needs an initialized device and refuses to start while any call is active or pending.
		/// VoiceCallActivity is launched before Connect, so the call screen shows while the
		/// connection is set up.
		/// </summary>
		private void HandleOutgoingCall(Peer2PeerVoIPCallDto request, Activity consultationActivity)
		{
			try
			{
				if (PhoneDevice == null)
				{
					DialogHelper.ShowAlert(ApplicationContext, "Phone Device not initialized yet");
					return;
				}

				if (HasActiveCall == false && HasPendingCall == false)
				{
					var callIntent = new Intent(ActivityContext, typeof(VoiceCallActivity));
					// The same JSON goes to the activity as an extra and to Twilio as the CallInfo
					// parameter.
					callIntent.PutExtra("CallInfoViewModel", JsonSerializer.SerializeToString(request));
					callIntent.PutExtra("isOutgoingCall", true);
					OwnerActivity.StartActivity(callIntent);

					PendingIncomingConnection = null;
					var extra = JsonSerializer.SerializeToString(request);

					var parameters = new Dictionary<string, string>
					{
						{"Source", request.CallerClientId},
						{"Target", request.CalleeClientId},
						{"Type", "Peer2Peer" },
						{"CallInfo", extra }
					};

					// Connect may return null, in which case no listener is attached and no
					// connection callbacks follow.
					ActiveConnection = PhoneDevice.Connect(parameters, null);
					if (ActiveConnection != null)
					{
						ActiveConnection.SetConnectionListener(this);
					}
				}
				else
				{
					// The alert is posted to the consultation activity's UI thread; nothing is
					// shown if that activity is null.
					consultationActivity?.RunOnUiThread(() =>
					{
						DialogHelper.ShowAlert(consultationActivity, Globalization.LocalizedString("TwoActiveCallsError"));
					});
				}
			}
			catch (System.Exception ex)
			{
				Logger.LogException(ex);
			}
		}
        
        /// <summary>
        /// Chooses between three paths. A missing or not-Ready device outside retrial mode triggers
        /// a re-initialization first. Retrial mode shows an error. Otherwise the call is placed at
        /// once.
        /// </summary>
        public void MakeOutgoingVoIPCall(Peer2PeerVoIPCallDto request, Activity consultationActivity)
        {
	        ProgressDialog dialog = null;
	        try
	        {
		        // Example: the device exists but is Offline and InRetrialMode is false, so a
		        // progress HUD shows and ReInitializeTwilioInstance runs. Its callback dismisses
		        // the HUD, then either places the call or shows "TryAgainLater".
		        if ((VoIPManager.SharedPhone == null || !Twilio.IsInitialized || PhoneDevice == null ||
		            PhoneDevice.GetState() != Device.State.Ready) && !VoIPManager.InRetrialMode)
		        {
			        dialog = ProgressHud.Show(consultationActivity,null, Globalization.LocalizedString("Connecting"), true);
			        VoIPManager.ReInitializeTwilioInstance(consultationActivity, hasInitialized =>
			        {
				        VoIPManager.InRetrialMode = false;
				        dialog?.Dismiss();
				        if (hasInitialized)
				        {
					        HandleOutgoingCall(request, consultationActivity);
				        }
				        else
				        {
					        DialogHelper.ShowErrorAlert(consultationActivity, Globalization.LocalizedString("Error"),
						        Globalization.LocalizedString("TryAgainLater"));
				        }
			        });
		        }
		        else if(VoIPManager.InRetrialMode)
		        {
			        // The dialog is still null in this branch, so this Dismiss has no effect.
			        dialog?.Dismiss();
			        DialogHelper.ShowErrorAlert(consultationActivity, Globalization.LocalizedString("Error"),
				        Globalization.LocalizedString("DeviceIsInitialized"));
		        }
		        else
		        {
			        dialog?.Dismiss();
			        HandleOutgoingCall(request, consultationActivity);
		        }
	        }
	        catch (Exception e)
	        {
		        dialog?.Dismiss();
		        DialogHelper.ShowErrorAlert(consultationActivity, Logger.HandleExceptionAndGetErrorMsg(e));
	        }
        }

        /// <summary>
        /// Accepts at most one incoming call: it becomes pending and the given activity becomes the
        /// delegate. Any call arriving while another is active or pending is rejected.
        /// </summary>
        public void ReceivedIncomingConnection(Device device, IConnection connection, VoiceCallActivity voiceCallActivity)
        {
	        try
	        {
		        if (!HasActiveCall && !HasPendingCall)
		        {
			        Delegate = voiceCallActivity;
			        connection?.SetConnectionListener(this);
			        PendingIncomingConnection = connection;
			        InformOfPendingCall();
		        }
		        else
		        {
			        // This line has no null guard; a null connection throws here and the catch
			        // below logs it.
			        connection.Reject();
		        }
	        }
	        catch (Exception e)
	        {
		        Logger.LogException(e);
	        }
        }
        
        
        //IDeviceListener
        public void OnStartListening(Device device)
        {
            // Reports the start of listening to analytics and marks the phone as listening, which
            // isListeningToIncomingConnections needs.
            Logger.Log("OnStartListening:");
            try
            {
	            Analytics.Track("VoIP Started Listening for Incoming Connection");
	            if (isCurrentUserContactCenterAgent)
	            {
		            _ = CurrentUser.isContactCenterAgentOnline;
                }

                isListeningToConnections = true;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public void OnStopListening(Device device)
        {
            Logger.Log("OnStopListening:");
            // A plain stop is treated as an error-free stop with code 0.
            OnStopListeningWithError(device, 0, null);
        }

        /// <summary>
        /// Tears the device down. A later MakeOutgoingVoIPCall then sees PhoneDevice as null and
        /// re-initializes.
        /// </summary>
        public void OnStopListeningWithError(Device device, int errorCode, string errorMessage)
        {
	        
            Logger.Log("OnStopListeningWithError:" + errorCode + errorMessage);
            isListeningToConnections = false;
            

            try
            {
                if (PhoneDevice != null)
                {
	                PhoneDevice.DisconnectAll();
	                PhoneDevice.Dispose();
	                PhoneDevice = null;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }



        }

        public bool ReceivePresenceEvents(Device device)
        {
            // Presence events are declined, so OnPresenceChanged only logs.
            return false;
        }

        public void OnPresenceChanged(Device device, PresenceEvent presenceEvent)
        {
            Logger.Log("OnPresenceChanged:");
        }
        
        //IConnectionListener
        public void OnConnecting(IConnection connection)
        {
            Logger.Log("OnConnecting:");
        }

        /// <summary>
        /// Starts a fresh one-second duration timer whose first tick is immediate. StopTimer runs
        /// first so two timers never update CallDuration at once. Example: connected at 10:00:00
        /// UTC, a tick at 10:00:05 sets CallDuration to 5 seconds.
        /// </summary>
        public void OnConnected(IConnection connection)
        {
            Logger.Log("OnConnected:");
            try
            {
                CallStart = DateTime.UtcNow;
                StopTimer();
                CallDurationTimer = new System.Threading.Timer(a =>
                {
                    TimeSpan duration = DateTime.UtcNow - CallStart;
                    CallDuration = duration;
                }, null, TimeSpan.FromSeconds(0), TimeSpan.FromSeconds(1));
                // Reapplies the current speaker choice now that audio is in call mode.
                ChangeRouteToSpeaker(SpeakerEnabled);

                Delegate?.CallConnected();
            }

            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// Hides the floating action buttons added for the call and resets the activity's
        /// CallWasAccepted flag, then runs the shared disconnect path.
        /// </summary>
        public void OnDisconnected(IConnection connection)
        {
            Logger.Log("OnDisconnected:");
	        // Takes a snapshot because the list is cleared below while the posted UI lambdas still
	        // hold their captured buttons.
	        var addedActionButtonsList = VoIPManager.addedActionButtonsList.ToList();
	        foreach (FloatingActionButton fab in addedActionButtonsList)
	        {
		        if (fab != null)
		        {
			        OwnerActivity?.RunOnUiThread(() =>
			        {
				        fab.Visibility = ViewStates.Gone;
			        });
		        }
	        }
	        
	        VoIPManager.addedActionButtonsList?.Clear();
	        
            if (VoIPManager.SharedPhone.Delegate != null 
                && ((VoiceCallActivity) VoIPManager.SharedPhone.Delegate).CallWasAccepted)
            {
                ((VoiceCallActivity) VoIPManager.SharedPhone.Delegate).CallWasAccepted = false;
            }
            // A normal disconnect passes code 0 and no message, so ConnectionDisconnected does not
            // log an error.
            ConnectionDisconnected (connection, 0, null);
        }

        public void OnDisconnectedWithError(IConnection connection, int errorCode, string errorMessage)
        {
            ConnectionDisconnected(connection, errorCode ,errorMessage);
        }

        /// <summary>
        /// Safe to call repeatedly, because the timer field is nulled after disposal.
        /// </summary>
        public void StopTimer()
        {
            if (CallDurationTimer != null)
            {
                CallDurationTimer.Change(Timeout.Infinite, Timeout.Infinite);
                CallDurationTimer.Dispose();
                CallDurationTimer = null;
            }
        }

        /// <summary>
        /// Builds the call record, clears whichever slot held this connection, tells the delegate
        /// and sends analytics. It swallows every exception, so callers never see a failure.
        /// </summary>
        public void ConnectionDisconnected(IConnection connection, int errorCode, string errorMessage)
        {
            try
            {
                // Must run before ActiveConnection is cleared, because Missed is decided by
                // comparing the connection with ActiveConnection.
                var record = CallRecordForConnection(connection);
                StopTimer();

                // Connections are matched by hash code as nullable ints, and two nulls compare
                // equal.
                if (connection?.GetHashCode() == ActiveConnection?.GetHashCode())
                {
                    ActiveConnection = null;
                    // Turning the speaker off raises PropertyChanged, which routes audio back off
                    // the speaker.
                    SpeakerEnabled = false;
                }

                if (connection?.GetHashCode() == PendingIncomingConnection?.GetHashCode())
                {
                    PendingIncomingConnection = null;
                }

                connection = null;
                Delegate?.CallEndedWithRecord(record, errorCode, errorMessage);
                // Clearing the delegate means the next call's activity must register again.
                Delegate = null;
                var eventParams = new Dictionary<string, object>
                {
                    {"CallType", isTaskRouterTask ? "Task Router" : "Peer2Peer"},
                    {"CallDurationSeconds", (int)VoIPManager.SharedPhone.CallDuration.TotalSeconds}
                };
                if (!String.IsNullOrEmpty(errorMessage))
                {
                    eventParams.Add("ErrorMsg", errorMessage);
                    eventParams.Add("ErrorCode", errorCode);
                }
                
                Analytics.Track("VoIP Call Disconnected", eventParams);
                if (errorCode != 0 || !String.IsNullOrEmpty(errorMessage))
                {
	                // Thrown only so that the catch below logs the error after analytics has been
	                // sent.
	                throw new Exception($"ConnectionDisconnected with error : '{errorMessage}' Error Code = '{errorCode}'");
                }


            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }




        /// <summary>
        /// Marks the call as a Task Router call when its parameters lack a "Peer2Peer" key. It then
        /// raises the app-level incoming-call event and informs the delegate.
        /// </summary>
        private void InformOfPendingCall()
        {
	        try
	        {
		        if (HasPendingCall && !HasActiveCall)
		        {
			        isTaskRouterTask = false;
			        if (!PendingIncomingConnection.Parameters.ContainsKey("Peer2Peer"))
			        {
				        isTaskRouterTask = true;
			        }
			        var args = new TwilioCallEventArgs()
			        {
				        Params = new Dictionary<string, object>()
				        {
					        { "isFromTaskRouter", isTaskRouterTask},
				        }
			        };

			        MainApplicationBase.App.OnIncomingVoiceCallReceived(args);
                    
                    Delegate?.CallStartedWithParams(PendingIncomingConnection.Parameters, true, isTaskRouterTask);
			        
		        }

	        }
	        catch (Exception e)
	        {
		        Logger.LogException(e);
	        }

		}


        /// <summary>
        /// The connection must not be null. Example: an incoming call rejected before answering is
        /// missed because ActiveConnection is not that connection, while an accepted one is not
        /// missed. Outgoing calls are never marked missed.
        /// </summary>
        CallRecordViewModel CallRecordForConnection(IConnection connection)
        {
            var record = new CallRecordViewModel();
            record.Incoming = connection.IsIncoming;

            if (record.Incoming)
            {
                record.Missed = connection != ActiveConnection;
            }

			return record;
        }

        /// <summary>
        /// Accept moves the pending connection into ActiveConnection. Reject and any other response
        /// end it. In every case the pending slot is emptied.
        /// </summary>
        public void RespondToIncomingCall(IncomingCallUserResponse response)
        {
            try
            {
                switch (response)
                {
	                case IncomingCallUserResponse.Accept:
		                PendingIncomingConnection?.Accept();
		                ActiveConnection = PendingIncomingConnection;
		                break;
	                case IncomingCallUserResponse.Reject:
		                PendingIncomingConnection?.Reject();
		                break;
	                default:
		                PendingIncomingConnection?.Ignore();
		                break;
                }
                PendingIncomingConnection = null;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
        
        /// <summary>
        /// Only asks the SDK to disconnect; the state is cleared later by OnDisconnected.
        /// </summary>
        public void HangUp()
        {
	        try
	        {
                ActiveConnection?.Disconnect();
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
        

        public bool ShouldRingThroughSpeaker()
        {
            try
            {
	            // The method returns true every time.
	            return true;
            }
            catch (Exception e)
            {
	            Logger.LogException(e);
	            return false;
            }
        }


        /// <summary>
        /// Sets the audio mode to InCall even when switching the speaker off. Before Initialize the
        /// context is null, and the resulting exception is logged.
        /// </summary>
        public void ChangeRouteToSpeaker(bool speaker)
        {
            try
            {
                AudioManager audioManager = (AudioManager)ApplicationContext.GetSystemService(Context.AudioService);

                audioManager.Mode = Mode.InCall;
                audioManager.SpeakerphoneOn = speaker;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }


		public void ShowMinimizedCallController()
		{
			
		}


        /// <summary>
        /// Clears ActiveConnection at once, so the later disconnect callback finds no matching
        /// active connection and leaves SpeakerEnabled as it is.
        /// </summary>
        public void TerminateActiveConnection()
        {
	        try
	        {
                if (ActiveConnection != null)
                {
	                ActiveConnection?.Disconnect();
	                ActiveConnection = null;
                }

                if (PhoneDevice != null)
                {
                    PhoneDevice?.DisconnectAll();
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }


		/// <summary>
		/// Runs the base disposal first, then stops listening. It disconnects both the active and
		/// the pending connection, not rejecting the pending one, and releases the device.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            
            isListeningToConnections = false;
            
            if (ActiveConnection != null)
            {
                ActiveConnection?.Disconnect();
                ActiveConnection = null;
            }

            if (PendingIncomingConnection != null)
            {
                PendingIncomingConnection?.Disconnect();
                PendingIncomingConnection = null;
            }

            if (PhoneDevice != null)
            {
                PhoneDevice?.DisconnectAll();
                PhoneDevice?.Dispose();
                PhoneDevice = null;
            }
        }
        #endregion


    }
}
