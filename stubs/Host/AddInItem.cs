// Stand-in for the workbench host's add-in tree node: one codon of an .addin path with the conditions enclosing it.
using System.Collections.Generic;
using QuadeTra.Core;

namespace QuadeTra.Workbench
{
    public class AddInItem
    {
        public AddInItem(Codon codon, IList<Condition> conditions)
        {
            Codon = codon;
            Conditions = conditions;
        }

        public Codon Codon { get; }

        /// <summary>The Condition elements around the codon, outermost first.</summary>
        public IList<Condition> Conditions { get; }
    }
}
