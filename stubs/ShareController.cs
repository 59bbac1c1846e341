// Stand-in for the phone's share sheet (SocialConnector): it logs the share instead of opening the sheet.
using UnityEngine;

namespace SocialConnector
{
	public class ShareController : MonoBehaviour
	{
		public void OnClickShare()
		{
			Debug.Log("Share: share sheet opened");
		}
	}
}
