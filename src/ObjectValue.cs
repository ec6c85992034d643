/*
 * Holds a single string value under the type code 26 that it passes to its base node. Generic get
 * and set go through ReadText and WriteText. Merge takes both the text and the CLR type from a
 * node with code 14 or 26, and Copy duplicates them.
 */
using System;
using System.Runtime.CompilerServices;

internal sealed class ObjectValue : ValueNode
{
	private string GroupValue;

	public ObjectValue() : base(26)
	{
	}

	public string ReadText()
	{
		return this.GroupValue;
	}

	[SpecialName]
	public override object GetValue5()
	{
		return ReadText();
	}

	public void WriteText(string Value)
	{
		this.GroupValue = Value;
	}

	[SpecialName]
	public override void SetValue2(object value)
	{
		WriteText((string)value);
	}

	public override ValueNode Merge(ValueNode objA)
	{
		// The CLR type is taken before the switch, so it has already changed when an unsupported
		// code throws below.
		this.SetClrType(objA.GetClrType());
		switch (objA.GetTypeCode())
		{
			case 14:
			{
				// A code-14 node must be a CloneableValueNode whose value is a string, or the
				// casts throw.
				this.WriteText((string)((CloneableValueNode)objA).GetValue());
				break;
			}
			case 26:
			{
				this.WriteText(((ObjectValue)objA).ReadText());
				break;
			}
			default:
			{
				throw new ArgumentOutOfRangeException();
			}
		}
		return this;
	}

	public override ValueNode Copy()
	{
		// The new node gets the same string reference and CLR type as this one, and this node is
		// left unchanged.
		ObjectValue copy = new ObjectValue()
		{
			GroupValue = this.GroupValue
		};
		copy.SetClrType(this.GetClrType());
		return copy;
	}
}
