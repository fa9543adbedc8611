/*
 * Holds a station id byte and its integer link cost.
 */
namespace Zalvivia.Enkm2AR.Config.Domain
{
	public class EnkmSibling
	{
		public byte Id
		{
			get;
			set;
		}

		public int LinkCost
		{
			get;
			set;
		}
	}
}
