// Stand-in for the mobile ad plug-in's binding: no network, no ads. It keeps what it was told.
public static class AdBinding
{
	public static bool bannerRemoved;

	public static void destroyAdBanner()
	{
		bannerRemoved = true;
	}
}
