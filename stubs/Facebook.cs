// Stand-in for the Facebook plug-in (Facebook.Unity): a shared link is recorded, not posted.
using System;
using UnityEngine;

namespace Facebook.Unity {
	public static class FB {
		public static void ShareLink (Uri contentURL, string contentTitle, string contentDescription, Uri photoURL, Action callback) {
			Engine.Record ("shared " + contentURL + " " + contentTitle);
		}
	}
}
