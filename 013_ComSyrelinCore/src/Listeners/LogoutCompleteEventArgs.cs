using System;
using Com.Syrelin.Core.Model;

namespace Com.Syrelin.Core.Listeners {

	/// <summary>
	/// Carries the logout data that OnLogoutCompleteListener.logoutComplete was given.
	/// </summary>
	public partial class LogoutCompleteEventArgs : global::System.EventArgs {

		public LogoutCompleteEventArgs (LogoutData data)
		{
			this.data = data;
		}

		LogoutData data;

		public LogoutData Data {
			get { return data; }
		}
	}
}
