/*
 * Contract each plugin function meets: a matching Term, localized help, and evaluation.
 */
using SMath.Manager;
using SMath.Math.Numeric;

namespace MatlabCppMathLibrary
{
	public interface IFunction
	{
		Term Info { get; }

		TermInfo GetTermInfo(string lang);

		bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result);
	}
}
