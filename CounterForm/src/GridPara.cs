namespace CounterForm
{
    /// <summary>Cell type codes of the first column of a head array (see SpGridHelper.CreateCellType).</summary>
    public static class GridPara
    {
        public enum InputType
        {
            InpuText = 0
        }
    }
}
