// Stand-in for the billing items (not rebuilt): the item the level page buys.
public static class Item {
	public const int UNLOCKALLLEVELS = 0;
}
