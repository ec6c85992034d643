/// <summary>
/// Generic callback with three value arguments and one ref argument.
/// </summary>
internal delegate void ByRefCallback<T0, T1, T2, T3>(T0 p0, T1 p1, T2 p2, ref T3 p3);
