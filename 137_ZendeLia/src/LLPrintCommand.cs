/*
 * An immutable print command: a type plus an optional named argument. The one-argument constructor
 * leaves both the name and the argument null.
 */
using System;

namespace ZendeLia
{
	public class LLPrintCommand
	{
		public LLPrintCommandType Type { get; private set; }

		public string ArgumentName { get; private set; }

		public object Argument { get; private set; }

		public LLPrintCommand(LLPrintCommandType type) : this(type, null, null) { }

		public LLPrintCommand(LLPrintCommandType type, string argName, object argument)
		{
			this.Type = type;
			this.ArgumentName = argName;
			this.Argument = argument;
		}
	}
}
