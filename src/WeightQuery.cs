using System;

/// <summary>
/// What WeighingDataService.LoadWeightSummary looks a weighing up by: plate number or card id,
/// weighing type and the time of the query.
/// </summary>
public sealed class WeightQuery
{
    private string cardId;
    private string carNumber;
    private string weighType;
    private DateTime queryTime;

    public string GetCardId()
    {
        return cardId;
    }

    public void SetCardId(string value)
    {
        cardId = value;
    }

    public string GetCarNumber()
    {
        return carNumber;
    }

    public void SetCarNumber(string value)
    {
        carNumber = value;
    }

    public string GetWeighType()
    {
        return weighType;
    }

    public void SetWeighType(string value)
    {
        weighType = value;
    }

    public DateTime GetQueryTime()
    {
        return queryTime;
    }

    public void SetQueryTime(DateTime value)
    {
        queryTime = value;
    }
}
