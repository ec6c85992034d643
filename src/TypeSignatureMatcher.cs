/*
 * Compares two types structurally and reports whether they match, along with a score. By-ref,
 * pointer and array types are unwrapped to their element types, and generic types are compared by
 * definition and then argument by argument. Identical types score 1, and each matched generic
 * level adds its matching arguments' scores plus 1.
 */
using System;
using System.Reflection;

internal static class TypeSignatureMatcher
{
    public static bool MatchTypeScore(Type source, Type target, out int score)
    {
        score = 0;
        // Reference equality, so two nulls also match with a score of 1.
        if (source == target)
        {
            score = 1;
            return true;
        }
        if ((source == null) || (target == null))
        {
            return false;
        }
        if (source.IsByRef)
        {
            if (!target.IsByRef)
            {
                return false;
            }
            // The element's score is returned as is, without the final increment.
            return MatchTypeScore(source.GetElementType(), target.GetElementType(), out score);
        }
        if (target.IsByRef)
        {
            return false;
        }
        if (source.IsPointer)
        {
            if (!target.IsPointer)
            {
                return false;
            }
            return MatchTypeScore(source.GetElementType(), target.GetElementType(), out score);
        }
        if (target.IsPointer)
        {
            return false;
        }
        if (source.IsArray)
        {
            if (!target.IsArray)
            {
                return false;
            }
            if (source.GetArrayRank() != target.GetArrayRank())
            {
                return false;
            }
            return MatchTypeScore(source.GetElementType(), target.GetElementType(), out score);
        }
        if (target.IsArray)
        {
            return false;
        }
        if (source.IsGenericType != target.IsGenericType)
        {
            return false;
        }
        if (source.IsGenericType)
        {
            // Reducing both sides to their definitions lets an open List<T> match a constructed
            // List<int>.
            Type sourceDefinition = source.IsGenericTypeDefinition ? source : source.GetGenericTypeDefinition();
            Type targetDefinition = target.IsGenericTypeDefinition ? target : target.GetGenericTypeDefinition();
            if (sourceDefinition != targetDefinition)
            {
                return false;
            }
            Type[] sourceArguments = source.GetGenericArguments();
            Type[] targetArguments = target.GetGenericArguments();
            if (sourceArguments.Length != targetArguments.Length)
            {
                return false;
            }
            for (int i = 0; i < sourceArguments.Length; i++)
            {
                // A non-matching argument neither fails the match nor adds to the score. For
                // example, Dictionary<string,T> against Dictionary<string,int> gives 1 for string,
                // 0 for T, plus the final 1, for a total of 2.
                if (MatchTypeScore(sourceArguments[i], targetArguments[i], out int argumentScore))
                {
                    score += argumentScore;
                }
            }
        }
        else if (source != target)
        {
            // Reached by every non-generic pair, since identical types already returned at the
            // top.
            return false;
        }
        score++;
        return true;
    }

}
