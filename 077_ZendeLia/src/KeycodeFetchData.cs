using System;

namespace ZendeLia
{
	/// <summary>
	/// The keycode record for the keycode in use, as the keycode service would deliver it: whether
	/// the account is in support for a new release, and the keycode with its owner details for
	/// KeycodeDeliveryPrompt. Nothing here makes or fetches a keycode.
	/// </summary>
	public class KeycodeFetchData
	{
		public bool IsEligible { get; set; }
		public string Keycode { get; set; }
		public int ReleaseNumber { get; set; }
		public string CompanyName { get; set; }
		public string City { get; set; }
		public string State { get; set; }
		public string KeycodeType { get; set; }
		public DateTime SupportDate { get; set; }
		public int Seats { get; set; }
		public string Interfaces { get; set; }
	}
}
