// Stand-in for the workbench host's codon: one item of an .addin path (here, a menu item).
using System.Collections.Generic;

namespace QuadeTra.Core
{
    public class Codon
    {
        public Codon(string pathName, string name, Dictionary<string, string> properties)
        {
            PathName = pathName;
            Name = name;
            Properties = properties;
        }

        /// <summary>The .addin path the codon stands under, e.g. /Workbench/MainMenu/EmployeeManage.</summary>
        public string PathName { get; }

        /// <summary>The element name, e.g. MenuItem.</summary>
        public string Name { get; }

        /// <summary>The element's attributes (id, label, class ...).</summary>
        public Dictionary<string, string> Properties { get; }
    }
}
