/// <summary>
/// Holds the values of one weighing record: weight as a double; piece count, grade, status and
/// sequence as ints; and product name, product code, batch number and remark as strings. Each field
/// has a Set and Get pair that stores and returns the value unchanged, with no validation, so
/// nulls, negatives and zero are kept exactly as given. Fields not yet set read as 0 or null.
/// </summary>
public sealed class WeighingRecord3
{
    private double weight;
    private int pieceCount;
    private string productName;
    private string productCode;
    private int grade;
    private string batchNo;
    private string remark;
    private int status;
    private int sequence;

    public void SetWeight(double value)
    {
        weight = value;
    }

    public double GetWeight()
    {
        return weight;
    }

    public void SetPieceCount(int value)
    {
        pieceCount = value;
    }

    public int GetPieceCount()
    {
        return pieceCount;
    }

    public void SetProductName(string value)
    {
        productName = value;
    }

    public string GetProductName()
    {
        return productName;
    }

    public void SetProductCode(string value)
    {
        productCode = value;
    }

    public string GetProductCode()
    {
        return productCode;
    }

    public void SetGrade(int value)
    {
        grade = value;
    }

    public int GetGrade()
    {
        return grade;
    }

    public void SetBatchNo(string value)
    {
        batchNo = value;
    }

    public string GetBatchNo()
    {
        return batchNo;
    }

    public void SetRemark(string value)
    {
        remark = value;
    }

    public string GetRemark()
    {
        return remark;
    }

    public void SetStatus(int value)
    {
        status = value;
    }

    public int GetStatus()
    {
        return status;
    }

    public void SetSequence(int value)
    {
        sequence = value;
    }

    public int GetSequence()
    {
        return sequence;
    }
}
