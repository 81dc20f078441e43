/*
 * Holds one public Number field and does nothing else.
 */
namespace VALMELIX.ViewModels.VectorDiagram
{
	public class VectorDefaultViewModel
	{
		public int Number;


		public VectorDefaultViewModel()
		{

		}
	}
}
