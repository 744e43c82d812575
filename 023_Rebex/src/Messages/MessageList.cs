using System;
using System.Runtime.CompilerServices;

namespace Messages
{
  /// <summary>
  /// ListWithMessage.
  /// Only for internal use.
  /// </summary>
  internal class MessageList : OwnedList<Message>
  {
    /// <summary>
    /// Created on the first GetText call and reused by every later one, which clears it instead of
    /// allocating a new builder.
    /// </summary>
    System.Text.StringBuilder _builder;

    /// <summary>
    /// Initializes a new instance of the <see cref="MessageList"/> class.
    /// </summary>
    /// <param name="owner">The owner.</param>
    internal MessageList(ListOwner owner) : base(owner)
    {
    }

    /// <summary>
    /// Adds the message to the collection.
    /// </summary>
    /// <param name="level">The level.</param>
    /// <param name="text">The text.</param>
    public void Add(MessageLevel level, string text)
    {
      this.Add(level, text, null);
    }

    /// <summary>
    /// Adds the message to the collection.
    /// </summary>
    /// <param name="level">The level.</param>
    /// <param name="text">The text.</param>
    /// <param name="messageId">The message id.</param>
    public void Add(MessageLevel level, string text, string messageId)
    {
      // The current item count is passed, so the first message gets 0 and the third gets 2.
      this.Add(new Message(this.Owner, level, text, messageId, this.Items.Count));
    }

    /// <summary>
    /// Gets the text of all messages with given level.
    /// </summary>
    /// <param name="level">The level.</param>
    /// <returns></returns>
    internal string GetText(MessageLevel level)
    {
      if (_builder == null)
      {
        _builder = new System.Text.StringBuilder();
      }
      else
      {
        _builder.Length = 0;
      }

      for (int i = 0; i < this.Items.Count; i++)
      {
        // Null or empty texts are skipped, so the separator never leads or doubles. Texts "a",
        // "b", "c" give "a; b; c"; no match gives an empty string.
        if ((this.Items[i].Level == level) && (this.Items[i].Text != null) && (this.Items[i].Text.Length != 0))
        {
          if (_builder.Length > 0) _builder.Append("; ");
          _builder.Append(this.Items[i].Text);
        }
      }

      return _builder.ToString();
    }
  }
}
