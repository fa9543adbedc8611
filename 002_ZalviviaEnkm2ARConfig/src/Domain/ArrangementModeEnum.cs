/*
 * Choice of arrangement mode: a tree layout or a radial layout.
 */
namespace Zalvivia.Enkm2AR.Config.Domain
{
	public enum ArrangementModeEnum
	{
		Tree,
		Radial
	}
}
