/*
 * Choice of parity type for the serial link, either even or odd.
 */
namespace Zalvivia.Enkm2AR.Config.Domain
{
	public enum ParityTypeEnum
	{
		Even,
		Odd
	}
}
