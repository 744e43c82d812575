using System.Collections.Generic;

namespace alvodor
{
	/// <summary>
	/// Messages starts as an empty list, so a new page never has a null list.
	/// </summary>
	internal class GraphMessagePage
	{
		private List<GraphMessage> messages;

		/// <summary>
		/// Gets list of messages contained in this page.
		/// </summary>
		public List<GraphMessage> Messages
		{
			get { return messages; }
			set { messages = value; }
		}

		/// <summary>
		/// Creates new <see cref="GraphMessagePage"/> class.
		/// </summary>
		public GraphMessagePage()
        {
			Messages = new List<GraphMessage>();
        }
	}
}
