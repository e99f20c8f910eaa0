// Stand-in for the host program's framework (its inter-operation models), which this project does not have.
namespace Agilent.B1500.InterOpModels
{
	/// <summary>
	/// Keeps one reference to the object that a subclass works on.
	/// </summary>
	public class SingleAutoRefHolder{
		private object reference;

		public SingleAutoRefHolder(object argReference){
			reference = argReference;
		}
	}
}
