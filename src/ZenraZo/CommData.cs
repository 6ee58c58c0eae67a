namespace ZenraZo
{
    /// <summary>
    /// Row labels for the communications group.
    /// </summary>
    public class CommData : DataOnExcel
    {
        public object[] commItems = {"Baud Rate", "Unit Address"};
    }
}
