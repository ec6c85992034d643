/// <summary>
/// LED screen models of the WeighingMainForm version, as Device_LedEntity.F_Model is compared with
/// them. The model texts are not in the code: each constant holds its own name, which keeps the
/// cases apart.
/// </summary>
public static class SMT
{
    public const string SADDR_LV = nameof(SADDR_LV);
    public const string GYD00_COM = nameof(GYD00_COM);
    public const string HXZX_COM = nameof(HXZX_COM);
    public const string KD8000_COM = nameof(KD8000_COM);
    public const string SSLED_COM = nameof(SSLED_COM);
}
