/*
 * A u subtype with code 6 that holds one char, read and written as object through the overrides.
 * The u-taking overload copies another u's idd value, then switches on its qe() code, casts to the
 * matching subtype and narrows that value to char; unknown codes throw
 * ArgumentOutOfRangeException.
 */
using System;

internal sealed class hs : u
{
    private char charValue;

    /// <summary>
    /// Code 6 passed to base matches case 6 in the switch, where another hs is copied directly.
    /// </summary>
    public hs()
        : base(6)
    {
    }

    public char bcn()
    {
        return charValue;
    }

    public void bcn(char b)
    {
        charValue = b;
    }

    public override object __ne1369ed90de6ab7bab3fe440()
    {
        return bcn();
    }

    public override void __ne1369ed90de6ab7bab3fe440(object b)
    {
        bcn(Convert.ToChar(b));
    }

    public override u __ne1369ed90de6ab7bab3fe440(u b)
    {
        qe(b.idd());
        switch (b.qe())
        {
            case 15:
                bcn(Convert.ToChar(((ar)(object)b).ss()));
                break;
            case 1:
                // Plain (char) casts keep only the low 16 bits in an unchecked context, so 65601
                // becomes 'A'; the Convert.ToChar cases may throw instead of wrapping.
                bcn((char)((gk)(object)b).ayr());
                break;
            case 13:
                bcn((char)((df)(object)b).aje());
                break;
            case 26:
                bcn((char)((ao)(object)b).se());
                break;
            case 3:
                bcn((char)((aa)(object)b).qw());
                break;
            case 14:
                bcn((char)((af)(object)b).rd());
                break;
            case 16:
                bcn((char)((cr)(object)b).ahr());
                break;
            case 0:
                bcn((char)(int)((dm)(object)b).akh());
                break;
            case 20:
                bcn((char)(uint)((am)(object)b).rv());
                break;
            case 7:
                bcn(Convert.ToChar(((gl)(object)b).ayt()));
                break;
            case 17:
                bcn((char)((dh)(object)b).aji());
                break;
            case 12:
                bcn((char)((ai)(object)b).rs());
                break;
            case 6:
                bcn(((hs)(object)b).bcn());
                break;
            case 19:
                bcn(Convert.ToChar((object)((ce)(object)b).agl()));
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }

        return this;
    }

    /// <summary>
    /// Copies both the char and the idd value into a new hs; the original is left unchanged.
    /// </summary>
    public override u __nafa900006118bed4086d021a()
    {
        hs obj = new hs();
        obj.bcn(charValue);
        obj.qe(idd());
        return obj;
    }
}
