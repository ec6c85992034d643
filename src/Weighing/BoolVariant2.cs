/*
 * Holds a single bool as a ValueNode with type code 23 and converts other value nodes into it.
 * Merge first copies the source's CLR type. It then reads the source's value through the accessor
 * that matches the source's type code and converts it with Convert.ToBoolean. Copy builds a new
 * instance with the same value and CLR type.
 */
using System;
using Weighing;

namespace Weighing
{
    internal sealed class BoolVariant2 : ValueNode
    {
        /// <summary>
        /// Passes 23 to the base, and Merge's case 23 relies on this code to recognise another
        /// BoolVariant2 and copy its bool directly.
        /// </summary>
        public BoolVariant2() : base(23) { }

        private bool _timeLmit;

        public bool GetValue()
        {
            return _timeLmit;
        }
        public void SetValue(bool value)
        {
            _timeLmit = value;
        }

        public override object GetValue5()
        {
            return GetValue();
        }
        /// <summary>
        /// Accepts anything Convert.ToBoolean accepts: the number 0 gives false, a string such as
        /// "True" gives true, and an unconvertible value throws.
        /// </summary>
        public override void SetValue2(object value)
        {
            SetValue(Convert.ToBoolean(value));
        }

        public override ValueNode Merge(ValueNode value)
        {
            // The CLR type is taken from the source before its value is read, so it stays changed
            // even when the switch below throws for an unknown code.
            this.SetClrType(value.GetClrType());

            switch (value.GetTypeCode())
            {
                case 23:
                    SetValue(((BoolVariant2)value).GetValue());
                    break;
                case 10:
                    SetValue(Convert.ToBoolean(((IntVariant)value).Value()));
                    break;
                case 4:
                    SetValue(Convert.ToBoolean(((LongVariant)value).GetValue()));
                    break;
                case 11:
                    SetValue(Convert.ToBoolean(((Int16Holder)value).ShortValue()));
                    break;
                case 1:
                    SetValue(Convert.ToBoolean(((UIntValue)value).GetValue4()));
                    break;
                case 16:
                    SetValue(Convert.ToBoolean(((BinaryValueNode)value).gfq()));
                    break;
                case 18:
                    SetValue(Convert.ToBoolean(((DateVariant)value).avi()));
                    break;
                case 5:
                    SetValue(Convert.ToBoolean(((PointerValue)value).Value()));
                    break;
                case 25:
                    SetValue(Convert.ToBoolean(((HandleValue)value).Handle()));
                    break;
                case 14:
                    SetValue(Convert.ToBoolean(((CloneableValueNode)value).GetValue()));
                    break;
                case 0:
                    SetValue(Convert.ToBoolean(((BoolVariant)value).jai()));
                    break;
                case 24:
                    SetValue(Convert.ToBoolean(((ByteValue)value).GetValue3()));
                    break;
                case 7:
                    SetValue(Convert.ToBoolean(((EnumHolder)value).GetValue()));
                    break;

                default:
                    // Any code not listed, for example 2, leaves the bool unchanged and throws.
                    throw new ArgumentOutOfRangeException();
            }

            return this;
        }

        public override ValueNode Copy()
        {
            BoolVariant2 timeLimitObj = new BoolVariant2();
            timeLimitObj.SetValue(_timeLmit);
            timeLimitObj.SetClrType(GetClrType());
            return timeLimitObj;
        }
    }
}
