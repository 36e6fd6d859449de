/*
 * Exposes element-wise floor as a host function: GetTermInfo describes it, NumericEvaluation does
 * the work on a two-dimensional double array, and symbolic evaluation is declined.
 */
using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using MathNet.Numerics.LinearAlgebra;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace MatlabCppMathLibrary
{
    public class mwfloor : IFunction, IDisposable
    {
        private Term info;

        /// <summary>
        /// Static table filled once by the static constructor with the single value 1.
        /// </summary>
        public static int[] Arguments;

        static mwfloor()
        {
            Arguments = new int[] { 1 };
        }

        public virtual Term Info => this.info;

        /// <summary>
        /// childCount goes straight into the Term, so the caller decides the term's child count.
        /// </summary>
        public mwfloor(int childCount)
        {
            info = new Term("mwfloor", TermType.Function, childCount);
        }

        public virtual TermInfo GetTermInfo(string lang)
        {
            return new TermInfo(info.Text, info.Type, "(X) rounds the elements of X to the nearest integers towards minus infinity.", FunctionSections.Regular, true, new ArgumentInfo[] { new ArgumentInfo(ArgumentSections.Optional) });
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // args[0].obj must be a double[,]; any other payload fails the cast and throws. Each
            // element is floored toward minus infinity, so -1.5 becomes -2 and 2.7 becomes 2, and
            // the same-shaped result is wrapped in a new TNumber.
            result = new TNumber(Matrix<double>.Build.DenseOfArray((double[,])args[0].obj).Map(Math.Floor).ToArray());
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result)
        {
            // Returning false reports that no symbolic result was produced.
            return false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Neither branch releases anything, since the class holds no resource.
            if (disposing)
            {
                return;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
