/*
 * Declares an empty sealed attribute that carries no data or behaviour.
 */
using System;

public sealed class MarkerAttribute2 : Attribute
{
}
