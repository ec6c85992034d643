using System;

/// <summary>
/// Holds an enabled flag and two pages that are never null, since the constructor rejects null for
/// either.
/// </summary>
internal sealed class HandlerSet
{
    private readonly bool enabled;
    private readonly BlockPage primary;
    private readonly BlockPage secondary;

    public HandlerSet(bool enabled, BlockPage primary, BlockPage secondary)
    {
        if (primary == null)
        {
            throw new ArgumentNullException(StringResources.gwx(1031702179));
        }
        if (secondary == null)
        {
            throw new ArgumentNullException(StringResources.gwx(1031702161));
        }
        this.enabled = enabled;
        this.primary = primary;
        this.secondary = secondary;
    }

    public bool IsEnabled()
    {
        return enabled;
    }

    public BlockPage GetPrimary()
    {
        return primary;
    }

    public BlockPage GetSecondary()
    {
        return secondary;
    }
}
