using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Weighing
{
    /// <summary>
    /// Marks, bottom-up, the largest subtrees whose every node passes fnCanBeEvaluated; for
    /// PartialEvaluator these are the subtrees that do not touch the lambda parameter.
    /// </summary>
    internal class Nominator : ExpressionVisitor
    {
        private readonly Func<Expression, bool> _fnCanBeEvaluated;
        private HashSet<Expression> _candidates;
        private bool _cannotBeEvaluated;

        internal Nominator(Func<Expression, bool> fnCanBeEvaluated)
        {
            _fnCanBeEvaluated = fnCanBeEvaluated;
        }

        internal HashSet<Expression> Nominate(Expression expression)
        {
            _candidates = new HashSet<Expression>();
            Visit(expression);
            return _candidates;
        }

        protected override Expression Visit(Expression expression)
        {
            if (expression != null)
            {
                bool saveCannotBeEvaluated = _cannotBeEvaluated;
                _cannotBeEvaluated = false;
                base.Visit(expression);
                if (!_cannotBeEvaluated)
                {
                    if (_fnCanBeEvaluated(expression))
                        _candidates.Add(expression);
                    else
                        _cannotBeEvaluated = true;
                }
                _cannotBeEvaluated |= saveCannotBeEvaluated;
            }
            return expression;
        }
    }
}
