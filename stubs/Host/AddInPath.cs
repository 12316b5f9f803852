// Stand-in for the workbench host's add-in tree path: a Path element of an .addin and its codons.
using System.Collections.Generic;

namespace QuadeTra.Workbench
{
    public class AddInPath
    {
        public AddInPath(string name, string label)
        {
            Name = name;
            Label = label;
        }

        /// <summary>The path, e.g. /Workbench/MainMenu/EmployeeManage.</summary>
        public string Name { get; }

        /// <summary>The text of the path's top menu.</summary>
        public string Label { get; }

        public List<AddInItem> Items { get; } = new List<AddInItem>();
    }
}
