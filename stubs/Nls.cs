// Stand-in for the host program's framework (its NLS exception base), which this project does not have.
using System;
using System.Runtime.Serialization;

namespace Agilent.B1500.Nls
{
	/// <summary>
	/// Base of the host's exceptions whose message is looked up in the user's language.
	/// </summary>
	[Serializable]
	public class NlsException : Exception
	{
		public NlsException() : base()
		{}
		protected NlsException(SerializationInfo info, StreamingContext context) : base(info, context)
		{}
	}
}
