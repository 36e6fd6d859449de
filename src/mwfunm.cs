/*
 * Evaluates a scalar function on a matrix: the term declares two arguments and help text, and
 * numeric evaluation rebuilds the matrix from its eigenvectors with the function applied to each
 * eigenvalue.
 */
using System;
using SMath;
using SMath.Manager;
using SMath.Math.Symbolic;
using SMath.Math.Numeric;
using System.Numerics;
using MathNet.Numerics.LinearAlgebra;

namespace MatlabCppMathLibrary
{
	public class mwfunm: IFunction, IDisposable
	{
		private Term info;

		public virtual Term Info
		{
			get { return info; }
		}

		/// <summary>
		/// childCount is passed straight into the Term as its argument count: two, a matrix and a function.
		/// </summary>
		public mwfunm(int childCount)
		{
			info = new Term("mwfunm", TermType.Function, childCount);
		}

		public virtual TermInfo GetTermInfo(string lang)
		{
			return new TermInfo(info.Text, info.Type, "(A,FUN) for a matrix argument A, evaluates the matrix version of the function FUN.",
				FunctionSections.None,
				true,
				new ArgumentInfo(ArgumentSections.Matrix),  // A
				new ArgumentInfo(ArgumentSections.Function));  // FUN

		}

		public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
		{
			// The real input is promoted to complex so that complex eigenvalues and eigenvectors
			// can be held.
			var evd = Matrix<double>.Build.DenseOfArray((double[,])args[0].obj).ToComplex().Evd();
			var fun = (Func<Complex, Complex>)args[1].obj;
			// Computes V·diag(fun(λ))·V⁻¹, which needs an invertible eigenvector matrix; e.g.
			// diag(1,4) with square root gives diag(1,2).
			var f = evd.EigenVectors * Matrix<Complex>.Build.DiagonalOfDiagonalVector(evd.EigenValues.Map(fun)) * evd.EigenVectors.Inverse();
			// Only the real part is returned; any imaginary part is dropped.
			result = new TNumber(f.Real().ToArray());
			return true;  
		}

		public static int[] Arguments = new int[]{
			2
		};

		#region IDisposable
		protected virtual void Dispose(bool disposing)
		{
		}
		#endregion


		#region IDisposable Members

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
