using UnityEngine;

/// <summary>
/// Asks the store for a purchase, and keeps a paid one as neyetik says (2 removes the ads, 1 unlocks the levels).
/// </summary>
public class removeads : MonoBehaviour {
	public void removeAds () {
		satinal("removeads");
	}
	public void unlockLevel () {
		satinal("unlocklevel");
	}
	void satinal (string urun) {
		if(Store.Purchase(urun))
		{
			int neyetik=PreviewLabs.PlayerPrefs.GetInt("neyetik");
			if(neyetik==2)
				PreviewLabs.PlayerPrefs.SetInt("removeads",1);
			else if(neyetik==1)
				PreviewLabs.PlayerPrefs.SetInt("unlocklevel",1);
			PreviewLabs.PlayerPrefs.Flush();
		}
	}
}
