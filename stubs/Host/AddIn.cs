// Stand-in for the workbench host's add-in reader: loads an .addin file, its assemblies and condition evaluators.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using QuadeTra.Core;

namespace QuadeTra.Workbench
{
    public class AddIn
    {
        public string Name { get; private set; }

        /// <summary>The assemblies of the Runtime/Import elements, loaded from the .addin's folder.</summary>
        public List<Assembly> Assemblies { get; } = new List<Assembly>();

        /// <summary>The condition evaluators by the name the Condition elements use.</summary>
        public Dictionary<string, IConditionEvaluator> ConditionEvaluators { get; } = new Dictionary<string, IConditionEvaluator>();

        public List<AddInPath> Paths { get; } = new List<AddInPath>();

        public static AddIn Load(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            string folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
            AddIn addIn = new AddIn();
            addIn.Name = doc.DocumentElement.GetAttribute("name");

            foreach (XmlElement import in doc.DocumentElement.SelectNodes("Runtime/Import"))
            {
                addIn.Assemblies.Add(Assembly.LoadFrom(Path.Combine(folder, import.GetAttribute("assembly"))));
                foreach (XmlElement evaluator in import.SelectNodes("ConditionEvaluator"))
                {
                    addIn.ConditionEvaluators[evaluator.GetAttribute("name")] =
                        (IConditionEvaluator)Activator.CreateInstance(addIn.FindType(evaluator.GetAttribute("class")));
                }
            }

            foreach (XmlElement pathElement in doc.DocumentElement.SelectNodes("Path"))
            {
                AddInPath path = new AddInPath(pathElement.GetAttribute("name"), pathElement.GetAttribute("label"));
                ReadCodons(pathElement, path, new List<Condition>());
                addIn.Paths.Add(path);
            }
            return addIn;
        }

        private static void ReadCodons(XmlElement parent, AddInPath path, List<Condition> conditions)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element == null)
                    continue;
                if (element.Name == "Condition")
                {
                    List<Condition> inner = new List<Condition>(conditions);
                    inner.Add(new Condition(element.GetAttribute("name"), Attributes(element)));
                    ReadCodons(element, path, inner);
                }
                else
                {
                    path.Items.Add(new AddInItem(new Codon(path.Name, element.Name, Attributes(element)), conditions));
                }
            }
        }

        private static Dictionary<string, string> Attributes(XmlElement element)
        {
            Dictionary<string, string> properties = new Dictionary<string, string>();
            foreach (XmlAttribute attribute in element.Attributes)
                properties[attribute.Name] = attribute.Value;
            return properties;
        }

        /// <summary>The class of that full name in the add-in's assemblies.</summary>
        public Type FindType(string className)
        {
            foreach (Assembly assembly in Assemblies)
            {
                Type type = assembly.GetType(className);
                if (type != null)
                    return type;
            }
            throw new TypeLoadException("Class " + className + " is not in the assemblies of add-in " + Name + ".");
        }

        /// <summary>Whether every condition around the item holds (a missing evaluator counts as false).</summary>
        public bool IsValid(AddInItem item)
        {
            foreach (Condition condition in item.Conditions)
            {
                IConditionEvaluator evaluator;
                if (!ConditionEvaluators.TryGetValue(condition.Name, out evaluator) || !evaluator.IsValid(item.Codon, condition))
                    return false;
            }
            return true;
        }
    }
}
