// Stand-ins for the two ad banner plug-ins: ShowAddBanner logs the position asked for and shows no ad.
using UnityEngine;

public class DorbeVan
{
	public enum TeldetixAdPostion
	{
		BannerTop,
		BottomCenter,
		BOTTOM_CENTER,
		Bottom
	}

	public static void ShowAddBanner (TeldetixAdPostion position) => Debug.Log ("Banner asked for: " + position);
}

public class TeldetixAli
{
	public enum TeldetixAdPostion
	{
		side_left_down,
		Bottom
	}

	public static void ShowAddBanner (TeldetixAdPostion position) => Debug.Log ("Banner asked for: " + position);
}
