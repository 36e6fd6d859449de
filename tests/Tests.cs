/*
 * xUnit tests drive Plugin the way a host would. Each test wraps raw arguments in TNumber and
 * evaluates a term by name and argument count. The tests check the listed help, a floor result,
 * declined terms and a matrix exponential.
 */
#:project ../src/MatlabCppMathLibrary.csproj
#:package xunit.v3@4.0.3
using System.Numerics;
using MatlabCppMathLibrary;
using SMath.Manager;
using SMath.Math.Numeric;
using Xunit;

public class PluginTests
{
	private Plugin plugin = new Plugin();

	private double[,]? Evaluate(string name, int count, params object[] args)
	{
		TNumber? result = null;
		// Returns null when the plugin declines, so tests can assert on refusal.
		return plugin.NumericEvaluation(new Term(name, TermType.Function, count), Array.ConvertAll(args, a => new TNumber(a)), ref result) ? (double[,])result!.obj : null;
	}

	[Fact]
	public void ListsBothFunctionsWithHelp()
	{
		TermInfo[] infos = plugin.GetTermsInfo("eng");
		// The order follows registration in Plugin's constructor.
		Assert.Equal(["mwfloor", "mwfunm"], infos.Select(i => i.Text));
		Assert.StartsWith("(X)", infos[0].Description);
		Assert.StartsWith("(A,FUN)", infos[1].Description);
	}

	[Fact]
	public void MwfloorRoundsTowardsMinusInfinity()
	{
		// For example, -1.5 becomes -2 and -0.2 becomes -1, where truncation would give -1 and 0.
		Assert.Equal(new double[,] { { 1, -2 }, { 3, -1 } }, Evaluate("mwfloor", 1, new double[,] { { 1.5, -1.5 }, { 3, -0.2 } }));
	}

	[Fact]
	public void DeclinesTermsItDoesNotHold()
	{
		var x = new double[,] { { 1.5 } };
		Assert.Null(Evaluate("floor", 1, x));
		// The name is right but the count is wrong, and matching needs both.
		Assert.Null(Evaluate("mwfloor", 2, x, x));
	}

	[Fact]
	public void MwfunmOfExpRotates()
	{
		Func<Complex, Complex> exp = Complex.Exp;
		double[,] f = Evaluate("mwfunm", 2, new double[,] { { 0, 1 }, { -1, 0 } }, exp)!;
		double[,] expected = { { Math.Cos(1), Math.Sin(1) }, { -Math.Sin(1), Math.Cos(1) } };
		for (int i = 0; i < 4; i++)
		{
			// The exponential of this generator is a rotation by 1 radian: cos 1 ≈ 0.5403 on the
			// diagonal and ±sin 1 ≈ 0.8415 off it, compared to 12 decimals.
			Assert.Equal(expected[i / 2, i % 2], f[i / 2, i % 2], 12);
		}
	}
}
