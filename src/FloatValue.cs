/*
 * A value node holding one float under type code 9. Copy builds a fresh node with the same float
 * and CLR type. Merge adopts another node's CLR type, then converts that node's value to float by
 * its type code. SetValue2 converts any object through Convert.ToSingle.
 */
using System;
using Weighing;

internal sealed class FloatValue : ValueNode
{
	private float value;
	/// <summary>
	/// Merge handles this same code in its first case, so merging two FloatValue nodes copies the
	/// float directly.
	/// </summary>
	public FloatValue() : base(9)
	{
	}
	public float GetValue2()
	{
		return this.value;
	}
	public void SetValue(float newValue)
	{
		this.value = newValue;
	}
	public override object GetValue5()
	{
		return this.GetValue2();
	}
	public override void SetValue2(object newValue)
	{
		this.SetValue(Convert.ToSingle(newValue));
	}
	public override ValueNode Copy()
	{
		FloatValue copy = new FloatValue();
		copy.SetValue(this.value);
		copy.SetClrType(this.GetClrType());
		return copy;
	}
	public override ValueNode Merge(ValueNode other)
	{
		// The CLR type is taken before the switch, so an unlisted type code throws
		// ArgumentOutOfRangeException after the CLR type has changed but while the float is
		// unchanged. On success Merge returns this node, not a copy.
		this.SetClrType(other.GetClrType());
		switch (other.GetTypeCode())
		{
		case 9:
			this.SetValue(((FloatValue)other).GetValue2());
			break;
		case 24:
			this.SetValue((float)((ByteValue)other).GetValue3());
			break;
		case 11:
			this.SetValue((float)((Int16Holder)other).ShortValue);
			break;
		case 10:
			this.SetValue((float)((IntVariant)other).Value);
			break;
		case 4:
			this.SetValue((float)((LongVariant)other).GetValue());
			break;
		case 0:
			this.SetValue((float)((BoolVariant)other).GetValue());
			break;
		case 18:
			this.SetValue((float)((DateVariant)other).GetValue());
			break;
		case 1:
			this.SetValue((float)((UIntValue)other).GetValue4());
			break;
		case 16:
			this.SetValue((float)((BinaryValueNode)other).GetValue());
			break;
		case 19:
			this.SetValue((float)((DoubleVariant)other).Amount);
			break;
		case 7:
			// This case goes through Convert.ToSingle instead of a direct cast.
			this.SetValue(Convert.ToSingle(((EnumHolder)other).GetValue()));
			break;
		case 14:
			this.SetValue((float)((CloneableValueNode)other).GetValue());
			break;
		default:
			throw new ArgumentOutOfRangeException();
		}
		return this;
	}
}
