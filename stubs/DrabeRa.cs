// Stand-in for AACSharp.DrabeRa (the maker's account service): a plain sign-in that answers on the
// next frame; a guest login gets a new guest id.
using System;
using System.Collections;
using UnityEngine;

namespace AACSharp {

	public class AAResult {
		public Hashtable value = new Hashtable ();
	}

	public delegate void AACallback (AAResult result);

	public class DrabeRa {
		public const string LOGIN_TYPE_FACEBOOK = "facebook";
		public static DrabeRa Instance = new DrabeRa ();
		bool guest;

		public void loginAsGuest (string appId, AACallback callback) {
			UnityHost.Later (0, () => {
				guest = true;
				AAResult result = new AAResult ();
				result.value ["AAid"] = Guid.NewGuid ().ToString ("N");
				callback (result);
			});
		}

		public bool isGuestLogin () {
			return guest;
		}

		public void loginFromCommunity (string appId, string communityId, string loginType, AACallback callback) {
			UnityHost.Later (0, () => {
				guest = false;
				AAResult result = new AAResult ();
				result.value ["AAid"] = loginType + ":" + communityId;
				callback (result);
			});
		}
	}
}
