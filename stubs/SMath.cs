// A plain stand-in for the SMath Studio host program, which can't be had here and is not rebuilt.
// A number is a real matrix held as double[,] (a scalar is 1x1).
namespace SMath.Manager
{
	public enum TermType { Function }

	public enum FunctionSections { None, Regular }

	public enum ArgumentSections { Optional, Matrix, Function }

	public class Term
	{
		public string Text;
		public TermType Type;
		public int ArgsCount;

		public Term(string text, TermType type, int argsCount)
		{
			Text = text;
			Type = type;
			ArgsCount = argsCount;
		}
	}

	public class TermInfo
	{
		public string Text;
		public string Description;

		public TermInfo(string text, TermType type, string description, FunctionSections section, bool canBeCalled, params ArgumentInfo[] args)
		{
			Text = text;
			Description = description;
		}
	}

	public class ArgumentInfo
	{
		public ArgumentInfo(ArgumentSections section)
		{
		}
	}

	public class Entry
	{
	}
}

namespace SMath.Math
{
	public class Store
	{
	}
}

namespace SMath.Math.Numeric
{
	public class TNumber
	{
		public object obj;

		public TNumber(object obj)
		{
			this.obj = obj;
		}
	}
}

namespace SMath.Math.Symbolic
{
}
