using System;

using Agilent.B1500.DialogboxInterface.ServiceInterface;

namespace Agilent.B1500.DialogboxInterface.Operation
{
	public class MessageIOSetupProxySuite
	{
		// Operation configuations..
		private const int MAX_RESPONSE = 4;


		// In order to initialize proxies after editing in editor...
		private DialogMessageProxySet message;
		private UserResponseProxySet[] responses;


		// Engine connection interfaces...
		public MessageIOSetupProxySuite(MessageboxInfo info, IMessageboxInterface argMessagebox)
		{
			// Both arguments are checked before info is changed, so a rejected call leaves it
			// untouched.
			if (info == null || argMessagebox == null)
			{
				throw new ArgumentNullException();
			}

			// Message...
			this.message = new DialogMessageProxySet(info);

			// Response...
			for (int i = info.Buttons.Count; i < MAX_RESPONSE; i++)
			{
				// This pads the caller's Buttons list to four entries in place. A list with more
				// than four keeps its extras, but only the first four are used.
				info.Buttons.Add(new ButtonInfo()); // Initialize omitted button to "" as String.Empty...
			}

			// Initial string of the 1st item...
			if (info.Buttons[0].Label.Length == 0)
			{
				// Padding guarantees index 0 exists, so an empty first label is replaced with
				// "OK". A non-empty label is kept.
				info.Buttons[0].Label = "OK";
			}
			// Indices 0 to 3 are written out here, so MAX_RESPONSE must stay 4 for this list to
			// compile.
			this.responses = new UserResponseProxySet[MAX_RESPONSE] {new UserResponseProxySet(info.Buttons[0], 0, argMessagebox),
															 new UserResponseProxySet(info.Buttons[1], 1, argMessagebox),
															 new UserResponseProxySet(info.Buttons[2], 2, argMessagebox),
															 new UserResponseProxySet(info.Buttons[3], 3, argMessagebox)};
		}

		internal DialogMessageProxySet Message
		{
			get
			{
				return this.message;
			}
		}

		internal UserResponseProxySet[] Responses
		{
			get
			{
				return this.responses;
			}
		}
	}
}
