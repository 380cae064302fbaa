namespace ConfigurationForm
{
    /// <summary>
    /// Column types for SpGridHelper.GenColumns, as the codes of SpGridHelper.CreateCellType:
    /// an empty combo box and a 32-bit integer.
    /// </summary>
    internal enum ColType
    {
        CT_COMBOBOX = 35,
        CT_INT = 64,
    }
}
