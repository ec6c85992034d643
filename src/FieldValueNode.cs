/*
 * Pairs a reflected field with a captured value and an optional link to a next DynamicPropertyBase
 * node, so nodes can form a chain. Merge takes the field, value and CLR type from another node
 * with type code 21 but keeps this node's link, while Copy builds a new node that shares the same
 * link.
 */
using System;
using System.Reflection;

internal sealed class FieldValueNode : DynamicPropertyBase
{
    private object fieldValue;
    private FieldInfo fieldInfo;
    private DynamicPropertyBase next;

    public FieldValueNode(FieldInfo field, object value)
        : this()
    {
        SetFieldInfo(field);
        SetFieldValue(value);
    }

    public FieldValueNode(FieldInfo field, object value, DynamicPropertyBase nextNode)
        : this(field, value)
    {
        SetNext(nextNode);
    }

    private FieldValueNode() : base(21)
    {
    }

    public object GetFieldValue()
    {
        return fieldValue;
    }

    private void SetFieldValue(object value)
    {
        fieldValue = value;
    }

    public FieldInfo GetFieldInfo()
    {
        return fieldInfo;
    }

    private void SetFieldInfo(FieldInfo field)
    {
        fieldInfo = field;
    }

    public DynamicPropertyBase GetNext()
    {
        return next;
    }

    private void SetNext(DynamicPropertyBase nextNode)
    {
        next = nextNode;
    }

    public override ValueNode Merge(ValueNode other)
    {
        SetClrType(other.GetClrType());
        // Any other type code throws, but only after the CLR type above has already been taken
        // from the other node.
        if (other.GetTypeCode() == 21)
        {
            var source = (FieldValueNode) other;
            SetFieldValue(source.GetFieldValue());
            SetFieldInfo(source.GetFieldInfo());
        }
        else
        {
            throw new ArgumentOutOfRangeException();
        }

        return this;
    }

    public override ValueNode Copy()
    {
        var copy = new FieldValueNode();
        copy.SetFieldValue(GetFieldValue());
        copy.SetFieldInfo(GetFieldInfo());
        // The copy points at the same next node, so the rest of the chain is not duplicated.
        copy.SetNext(GetNext());
        copy.SetClrType(GetClrType());
        return copy;
    }
}
