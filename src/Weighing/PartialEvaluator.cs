/*
 * Replaces parts of an expression tree that can be computed without the lambda's parameters by
 * constants holding their current values. Eval first asks Nominator for a set of candidate nodes,
 * then walks the tree. A node found in that set is compiled, executed once and swapped for a
 * ConstantExpression, while every other node is visited normally.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;


namespace Weighing
{
    public class PartialEvaluator : ExpressionVisitor
    {
        private Func<Expression, bool> _fnCanBeEvaluated;
        private HashSet<Expression> _candidates;

        /// <summary>
        /// The default test accepts any node that is not a ParameterExpression, so reading a
        /// captured variable passes while the lambda parameter itself fails.
        /// </summary>
        public PartialEvaluator()
            : this(new Func<Expression, bool>(CanBeEvaluatedLocally))
        {
        }
        public PartialEvaluator(Func<Expression, bool> fnCanBeEvaluated)
        {
            this._fnCanBeEvaluated = fnCanBeEvaluated;
        }
        public Expression Eval(Expression exp)
        {
            // The candidate set is rebuilt on every call and has to exist before visiting, because
            // Visit looks nodes up in it.
            this._candidates = new Nominator(this._fnCanBeEvaluated).Nominate(exp);
            return this.Visit(exp);
        }


        protected override Expression Visit(Expression exp)
        {
            if (exp == null)
            {
                return null;
            }
            // Lookup is by node instance, and a replaced node's children are not visited further.
            if (this._candidates.Contains(exp))
            {
                return this.Evaluate(exp);
            }
            return base.Visit(exp);
        }
        private Expression Evaluate(Expression e)
        {
            if (e.NodeType == ExpressionType.Constant)
            {
                return e;
            }
            // Wraps the node in a parameterless lambda, compiles and invokes it, and keeps the
            // node's static type on the constant; an exception thrown during that evaluation comes
            // out of Eval.
            return Expression.Constant(Expression.Lambda(e).Compile().DynamicInvoke(null), e.Type);
        }
        private static bool CanBeEvaluatedLocally(Expression exp)
        {
            return exp.NodeType != ExpressionType.Parameter;
        }
    }
}
