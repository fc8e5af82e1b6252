/*
 * A string-keyed dictionary of arbitrary values, with no members of its own.
 */
using System.Collections.Generic;

namespace IxvoLio.Abp.Message;

public class MessageData : Dictionary<string, object>
{
}
