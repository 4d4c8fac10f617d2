/*
 * Builds client ids from an optional client: prefix, the tenant name, the user name stripped to
 * letters and digits, a separator and the user id, and parses the id back out. Init must run
 * before GetWorkerSid, which builds the prefix-free id and looks it up in the stored map.
 */
using System;
using System.Collections.Generic;

namespace Zaldazo.Mobile.Foundation.Twilio
{
	public static class TwilioUtilities
	{
		public static string VoIPTenantName = "zaldazo";
		public static string IDSEPARATOR = "IDSEPARATOR";

		public static Dictionary<string,string> ClientIdToWorkerSid;
		public static Dictionary<string,string> WorkerSidToClientId;
		/// <summary>
		/// Values become keys of the reverse map, so two client ids sharing one worker sid make Add
		/// throw; a null argument leaves an empty reverse map.
		/// </summary>
		public static void Init(Dictionary<string,string> clientIdToWorkerSid)
		{
			ClientIdToWorkerSid = clientIdToWorkerSid;
			WorkerSidToClientId = new Dictionary<string, string>();
			if (ClientIdToWorkerSid != null)
			{
				foreach (var key in ClientIdToWorkerSid.Keys)
				{
					var value = ClientIdToWorkerSid[key];
					WorkerSidToClientId.Add(value, key);
				}
			}
		}



		public static string GetWorkerSid(string userName, int userId)
		{

			var nsClientId = GetTwilioClientId(userName, userId, false);
		   try
			{
				return ClientIdToWorkerSid[nsClientId];
			}
			catch (Exception e)
			{
				// Catches a missing key and, before Init, a null map, rethrowing a plain Exception
				// that names the key.
				throw new Exception(e.Message + "key=" + nsClientId);
			}
		}

		public static string GetTwilioClientId(string userName, int userId, bool includeUriPrefix)
		{
			String clientId = string.Empty;
			if (includeUriPrefix)
			{
				clientId = "client:";
			}
			clientId += VoIPTenantName;
			// Lowercases and drops non-alphanumerics, e.g. "Ann Lee", 42 gives
			// "zaldazoannleeIDSEPARATOR42". A null name throws.
			clientId += System.Text.RegularExpressions.Regex.Replace(userName.ToLower(), "[^A-Za-z0-9]+", "");
			clientId += IDSEPARATOR;
			clientId += userId;
			return clientId;
		}

		public static String GetUserIdFromTwilioClientId(String twilioClientId)
		{
			var idx = twilioClientId.IndexOf(IDSEPARATOR);
			// Needs text before the separator: "zaldazoannleeIDSEPARATOR42" gives "42", while an
			// id that starts with the separator or lacks it gives "".
			if (idx > 0)
			{
				return twilioClientId.Substring(idx + IDSEPARATOR.Length);
			}
			return "";
		}

		public static string NormalizeClientId(string clientId)
		{
			return clientId.Replace("client:","");

		}

	}
}
