/*
 * Signals that a required field was given an empty string; the serialization constructor supports
 * the Serializable attribute.
 */
using System;
using System.Runtime.Serialization;
using Agilent.B1500.Nls;

namespace Agilent.B1500.DialogboxInterface.Operation
{
	[Serializable]
	public class EmptyFieldException : NlsException
	{
		public EmptyFieldException() : base()
		{}
		public EmptyFieldException(SerializationInfo info, StreamingContext context) : base(info, context)
		{}
	}
}
