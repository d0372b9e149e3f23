// Stand-in for the Tapdaq ads SDK: ads are not rebuilt here, so each call only logs "ad CALL ARG".
using UnityEngine;

namespace Tapdaq
{
	public enum TDMBannerSize
	{
		Standard,
		TDMBannerSmart
	}

	public enum TDBannerPosition
	{
		Top,
		Bottom,
		TDBannerPositionTop
	}

	public static class AdManager
	{
		public static void RequestBanner(TDMBannerSize size) => Engine.Log("ad RequestBanner " + size);
		public static void ShowBanner(TDBannerPosition position) => Engine.Log("ad ShowBanner " + position);
		public static void HideBanner() => Engine.Log("ad HideBanner");
		public static void LoadInterstitial(string tag) => Engine.Log("ad LoadInterstitial " + tag);
		public static void LoadVideo(string tag) => Engine.Log("ad LoadVideo " + tag);
		public static void ShowInterstitial(string tag) => Engine.Log("ad ShowInterstitial " + tag);
		public static void ShowVideo(string tag) => Engine.Log("ad ShowVideo " + tag);
	}
}
