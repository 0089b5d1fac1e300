/*
 * Advert subtype that adds nothing to the inherited image, label and link.
 */
namespace Cynevio.Domains
{
	public class BannerAdvert : AdvertBase
	{
	}
}
