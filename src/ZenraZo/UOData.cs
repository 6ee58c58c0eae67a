namespace ZenraZo
{
    /// <summary>
    /// Three user outputs, each a heading row followed by four settings, giving 15 labels.
    /// </summary>
    public class UOData : DataOnExcel
    {
        public object[] uoDataItems = {"USER OUTPUT 1:", "Use", "Assignment", "On State", "Off State",
                                                  "USER OUTPUT 2:", "Use", "Assignment", "On State", "Off State",
                                                  "USER OUTPUT 3:", "Use", "Assignment", "On State", "Off State"};
    }
}
