// Stand-in for the ad SDK (not rebuilt): the banner positions the game asks for.
public class TouTiaoWF_SDK {
	public enum BannerPos { BOTTOM }
}
