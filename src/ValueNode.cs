using System;

/// <summary>
/// Base of the value nodes: each kind reports its type code (fixed by its constructor) and the CLR
/// type it was taken from, and can copy itself or take over another node's value (Merge).
/// Kinds that hold a plain value override GetValue5/SetValue2; the others have no value of their
/// own and throw there.
/// </summary>
internal abstract class ValueNode
{
    private readonly int typeCode;
    private Type clrType;

    protected ValueNode(int typeCode)
    {
        this.typeCode = typeCode;
    }

    public int GetTypeCode()
    {
        return typeCode;
    }

    public Type GetClrType()
    {
        return clrType;
    }

    public void SetClrType(Type value)
    {
        clrType = value;
    }

    public virtual object GetValue5()
    {
        throw new NotSupportedException();
    }

    public virtual void SetValue2(object value)
    {
        throw new NotSupportedException();
    }

    public abstract ValueNode Copy();

    public abstract ValueNode Merge(ValueNode other);
}

/// <summary>
/// A node that points at a storage place (an array element, ...): its value is read and written
/// there (GetValue6/SetValue3), and it carries the type of the value it points at.
/// </summary>
internal abstract class TypedNode : ValueNode
{
    private Type valueType;

    protected TypedNode(int typeCode) : base(typeCode)
    {
    }

    public Type ValueType()
    {
        return valueType;
    }

    public void ValueType(Type value)
    {
        valueType = value;
    }

    public abstract object GetValue6();

    public abstract void SetValue3(object value);

    public override object GetValue5()
    {
        return GetValue6();
    }

    public override void SetValue2(object value)
    {
        SetValue3(value);
    }

    /// <summary>
    /// True when both nodes point at the same place.
    /// </summary>
    public abstract bool IsSameAs(TypedNode other);
}

/// <summary>
/// Base of the nodes that carry a field or a payload rather than a value of their own.
/// </summary>
internal abstract class DynamicPropertyBase : ValueNode
{
    protected DynamicPropertyBase(int typeCode) : base(typeCode)
    {
    }
}
