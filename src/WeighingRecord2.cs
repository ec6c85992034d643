/*
 * Holds one record's values as settable properties: four strings, a DateTime and five decimals,
 * with no logic or validation between them.
 */
using System;

public sealed class WeighingRecord2
{
    public string Number { get; set; }

    public string Title2 { get; set; }

    public string Reference2 { get; set; }

    public string Note2 { get; set; }

    public DateTime Timestamp2 { get; set; }

    public decimal Gross2 { get; set; }

    public decimal Tare2 { get; set; }

    public decimal Net2 { get; set; }

    public decimal Deduction2 { get; set; }

    public decimal Total2 { get; set; }
}
