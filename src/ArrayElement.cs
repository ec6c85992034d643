/*
 * Typed node for one element of a CLR array, addressed by an index vector. Reading and writing the
 * node call Array.GetValue and Array.SetValue with those indices. Copy and Merge carry the array
 * and index references over, along with the value type and CLR type.
 */
using System;

internal sealed class ArrayElement : TypedNode {
    private Array array;
    private int[] indices;

    public ArrayElement() : base(8) {
    }

    public Array GetArray() {
        return array;
    }

    public void SetArray(Array value) {
        array = value;
    }

    public int[] GetIndices() {
        return indices;
    }

    public void SetIndices(int[] value) {
        indices = value;
    }

    public override object GetValue6() {
        return GetArray().GetValue(GetIndices());
    }

    public override void SetValue3(object value) {
        GetArray().SetValue(value, GetIndices());
    }

    public override ValueNode Copy() {
        // The copy shares the same array and index-array instances; nothing is cloned.
        ArrayElement copy = new ArrayElement();
        copy.SetArray(GetArray());
        copy.SetIndices(GetIndices());
        copy.ValueType(ValueType());
        copy.SetClrType(GetClrType());
        return copy;
    }

    public override ValueNode Merge(ValueNode other) {
        SetClrType(other.GetClrType());
        // Only a node with type code 8, the code this class passes to its base constructor, can be
        // merged; any other code throws.
        if (other.GetTypeCode() == 8)
        {
            var element = (ArrayElement)other;
            SetArray(element.GetArray());
            SetIndices(element.GetIndices());
            ValueType(element.ValueType());
        }
        else
        {
            throw new ArgumentOutOfRangeException();
        }
        return this;
    }

    public override bool IsSameAs(TypedNode other) {
        // The cast throws if other is not an ArrayElement, and arrays match only by reference.
        ArrayElement element = (ArrayElement)other;
        return GetArray() == element.GetArray() && ArrayHelper2.AreIntArraysEqual(GetIndices(), element.GetIndices());
    }
}
