/*
 * Builds one function object per argument count that mwfloor and mwfunm each list, and routes host
 * calls to them. Help text comes back in registration order. Each evaluation goes to the first
 * function whose name and argument count both match the term.
 */
using System;
using System.Collections.Generic;
using SMath.Manager;
using SMath.Math.Numeric;

namespace MatlabCppMathLibrary
{
	public class Plugin: IDisposable
	{
		private List<IFunction> functions = new List<IFunction>();

		public Plugin()
		{
			foreach (int count in mwfloor.Arguments)
			{
				functions.Add(new mwfloor(count));
			}
			foreach (int count in mwfunm.Arguments)
			{
				functions.Add(new mwfunm(count));
			}
		}

		public TermInfo[] GetTermsInfo(string lang)
		{
			return functions.ConvertAll(f => f.GetTermInfo(lang)).ToArray();
		}

		public bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
		{
			IFunction function = functions.Find(f => f.Info.Text == value.Text && f.Info.ArgsCount == value.ArgsCount);
			// An unmatched term returns false and leaves result untouched.
			return function != null && function.NumericEvaluation(value, args, ref result);
		}

		public void Dispose()
		{
			// The foreach casts to IDisposable, so every IFunction held here must also implement
			// it.
			foreach (IDisposable function in functions)
			{
				function.Dispose();
			}
		}
	}
}
