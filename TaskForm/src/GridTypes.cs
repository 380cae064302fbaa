namespace TaskForm
{
    /// <summary>
    /// Row types for SpGridHelper.GenRows, as the codes of SpGridHelper.CreateCellType: a general
    /// cell, a MAC address and a date, as the DHCPv4 client window uses them.
    /// </summary>
    internal enum GridDataType
    {
        String = 4,
        Label = 11,
        DateTime = 15,
    }

    /// <summary>
    /// Column types for SpGridHelper.GenColumns, as the codes of SpGridHelper.CreateCellType: a
    /// read-only cell, the packet length combo box and the line rate number.
    /// </summary>
    internal enum ColType
    {
        Label = 12,
        Combo = 41,
        Float = 66,
    }
}
