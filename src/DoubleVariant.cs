/*
 * Holds one double value for a value-node hierarchy that identifies node kinds by integer type
 * codes, with this node reporting code 19. It reads and writes the value as an object, copies
 * itself, and merges in other numeric, boolean or date nodes by casting their values to double.
 */
using System;

internal sealed class DoubleVariant : ValueNode
{
	private double amount;

	/// <summary>
	/// Passes type code 19 to the base, which the switch in Merge also uses to recognise another
	/// node of this same kind.
	/// </summary>
	public DoubleVariant() : base(19)
	{
	}

	public double Amount
	{
		get
		{
			return this.amount;
		}
		set
		{
			this.amount = value;
		}
	}

	public override object GetValue5()
	{
		return this.Amount;
	}

	public override void SetValue2(object value)
	{
		this.Amount = Convert.ToDouble(value);
	}

	public override ValueNode Copy()
	{
		DoubleVariant copy = new DoubleVariant();
		copy.Amount = this.amount;
		// The CLR type is carried over along with the amount, so the copy reports the same type as
		// this node.
		copy.SetClrType(this.GetClrType());
		return copy;
	}

	public override ValueNode Merge(ValueNode other)
	{
		// The CLR type is taken from other before the switch, so it has already changed if an
		// unsupported code throws below.
		this.SetClrType(other.GetClrType());
		switch (other.GetTypeCode())
		{
		case 19:
			this.Amount = ((DoubleVariant)other).Amount;
			break;
		case 9:
			this.Amount = (double)((FloatValue)other).GetValue2();
			break;
		case 24:
			this.Amount = (double)((ByteValue)other).GetValue3();
			break;
		case 11:
			this.Amount = (double)((Int16Holder)other).ShortValue;
			break;
		case 10:
			this.Amount = (double)((IntVariant)other).Value;
			break;
		case 4:
			this.Amount = (double)((LongVariant)other).GetValue();
			break;
		case 0:
			this.Amount = (double)((BoolVariant)other).GetValue();
			break;
		case 18:
			this.Amount = (double)((DateVariant)other).GetValue();
			break;
		case 1:
			this.Amount = (double)((UIntValue)other).GetValue4();
			break;
		case 16:
			this.Amount = (double)((BinaryValueNode)other).GetValue();
			break;
		case 14:
			this.Amount = (double)((CloneableValueNode)other).GetValue();
			break;
		default:
			// Any type code not listed above throws and leaves the amount unchanged.
			throw new ArgumentOutOfRangeException();
		}
		// Returns this same instance, now holding the converted value, rather than a new node.
		return this;
	}
}
