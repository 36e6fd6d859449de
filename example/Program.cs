/*
 * Lists each function the plugin registers with its help text, then evaluates mwfloor and mwfunm
 * on one 2x2 matrix and prints both results as Math.NET matrices.
 */
#:project ../src/MatlabCppMathLibrary.csproj
using System.Numerics;
using MathNet.Numerics.LinearAlgebra;
using MatlabCppMathLibrary;
using SMath.Manager;
using SMath.Math.Numeric;

// The using declaration disposes the plugin, and through it every held function, when the program
// ends.
using var plugin = new Plugin();
foreach (TermInfo info in plugin.GetTermsInfo("eng"))
{
	Console.WriteLine(info.Text + info.Description);
}
var a = new TNumber(new double[,] { { 1.5, -2.5 }, { 0.5, 3.2 } });
TNumber? result = null;
plugin.NumericEvaluation(new Term("mwfloor", TermType.Function, 1), [a], ref result);
// The cast assumes the call was accepted; a declined term leaves result null.
Console.WriteLine("mwfloor(A) = " + Matrix<double>.Build.DenseOfArray((double[,])result!.obj));
// The function argument travels inside a TNumber, just like a matrix.
plugin.NumericEvaluation(new Term("mwfunm", TermType.Function, 2), [a, new TNumber((Func<Complex, Complex>)Complex.Exp)], ref result);
Console.WriteLine("mwfunm(A, exp) = " + Matrix<double>.Build.DenseOfArray((double[,])result.obj));
