namespace PelmeRia.Mapping
{
    /// <summary>
    /// 属性名："A.B.C" 的 Parent 为 "A"，Name 为 "B.C"；没有点时 Parent 为 null
    /// </summary>
    public class ProName
    {
        public ProName(string name)
        {
            int dot = name.IndexOf('.');
            if (dot < 0)
            {
                Name = name;
            }
            else
            {
                Parent = name.Substring(0, dot);
                Name = name.Substring(dot + 1);
            }
        }

        public string Parent { get; private set; }

        public string Name { get; private set; }
    }
}
