/*
 * Represents a single slot of an array by holding the array reference and a long index, so reads
 * and writes go straight to that slot through Array.GetValue and Array.SetValue. The base is built
 * with type code 3, and Merge accepts only another node with that code. Merge and Copy carry over
 * the array, the index, the value type and the CLR type. IsSameAs treats two elements as equal
 * when they refer to the same array instance at the same index.
 */
using System;

/// <summary>
/// 数组元素
/// </summary>
internal sealed class ArrayElement2 : TypedNode
{
    // The arrays which hold the data
    //数据表
    private Array data;
    //数据表索引
    private long position;

    /// <summary>
    /// 无参构造函数
    /// </summary>
    public ArrayElement2()
        : base(3)
    {
    }

    /// <summary>
    /// data
    /// </summary>
    /// <returns></returns>
    public Array GetArray()
    {
        return (this.data);
    }

    /// <summary>
    /// data
    /// </summary>
    /// <param name="data"></param>
    public void SetArray(Array data)
    {
        this.data = data;
    }

    public long GetIndex()
    {
        return (this.position);
    }

    public void SetIndex(long position)
    {
        this.position = position;
    }

    public override Object GetValue6()
    {
        // Reads the live slot, so a value written through any other element that shares this array
        // and index is seen here; the array must be set first.
        return data.GetValue(position);
    }

    public override void SetValue3(Object value)
    {
        data.SetValue(value, position);
    }

    public override ValueNode Merge(ValueNode other)
    {
        // The CLR type is taken from the other node before the type-code check, so it has already
        // changed even when the check below throws.
        SetClrType(other.GetClrType());

        // Only a node with type code 3, the code this class gives its base, can be merged; any
        // other node throws ArgumentOutOfRangeException.
        if (other.GetTypeCode() == 3)
        {

            ArrayElement2 r = (ArrayElement2)other;
            SetArray(r.GetArray());
            SetIndex(r.GetIndex());
            ValueType(r.ValueType());
        }
        else
        {
            throw new ArgumentOutOfRangeException();
        }
        return this;
    }

    public override ValueNode Copy()
    {
        ArrayElement2 dbCopy = new ArrayElement2();

        // The copy shares the same array instance, so a write through the copy changes the slot
        // the original reads.
        dbCopy.SetArray(this.data);
        dbCopy.SetIndex(this.position);
        dbCopy.ValueType(this.ValueType());
        dbCopy.SetClrType(this.GetClrType());
        return dbCopy;
    }

    public override bool IsSameAs(TypedNode b)
    {
        // The cast throws InvalidCastException when b is not an ArrayElement2.
        ArrayElement2 r = (ArrayElement2)b;
        return (this.GetIndex() == r.GetIndex()) &&
            Object.ReferenceEquals(this.GetArray(), r.GetArray());
    }
}
