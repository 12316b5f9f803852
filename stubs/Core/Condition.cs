// Stand-in for the workbench host's condition: a named check from the .addin guarding its codons.
using System.Collections.Generic;

namespace QuadeTra.Core
{
    public class Condition
    {
        public Condition(string name, Dictionary<string, string> properties)
        {
            Name = name;
            Properties = properties;
        }

        /// <summary>The name of the condition evaluator that decides it.</summary>
        public string Name { get; }

        public Dictionary<string, string> Properties { get; }
    }
}
