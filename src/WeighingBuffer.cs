/*
 * Keeps a peak reading in slot 0 of a six-slot decimal array and reports the sum of all six slots.
 * GetInstance returns one shared instance, created on its first call.
 */
using System.Linq;

public sealed class WeighingBuffer
{
    private decimal[] arr = new decimal[6];
    private static WeighingBuffer counter;
    private System.DateTime newTime;

    public WeighingBuffer()
    {
    }

    public decimal[] GetSamples()
    {
        return this.arr;
    }


    public decimal GetTotal()
    {
        return this.arr.Sum();
    }

    /// <summary>
    /// Text that fails to parse or is not positive counts as no sample. A positive value refreshes
    /// the time and replaces slot 0 only if larger, so "5" then "3" leaves 5. After 8 seconds with
    /// no positive sample, slot 0 resets to 0.
    /// </summary>
    public decimal AddSample(string val)
    {
        decimal num;

        decimal.TryParse(val, out num);
        if (num > decimal.Zero)
        {
            this.newTime = System.DateTime.Now;

            if (this.arr == null)
            {
                this.arr = new decimal[6];
            }
            if (this.arr[0] < num)
            {
                this.arr[0] = num;
            }
        }

        if (this.newTime.AddSeconds(8d) < System.DateTime.Now)
        {
            arr[0] = 0;
        }
        return this.GetTotal();
    }

    public void ClearSamples()
    {
        this.arr = new decimal[6];
    }

    public static WeighingBuffer GetInstance()
    {
        if (counter == null)
        {
            counter = new WeighingBuffer();
        }
        return counter;
    }
}
