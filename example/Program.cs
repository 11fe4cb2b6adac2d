using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using DSCoreNodesUI;
using Dynamo.Models;
using ProtoCore.AST.AssociativeAST;
using DynamoSimulation.RSA.UI;

namespace Example
{
    /// <summary>
    /// Does the host's part for one node: places it by its name, lists its items, selects one and
    /// prints the code the node builds. Usage: "&lt;node name&gt;" [&lt;item&gt;]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            try
            {
                var type = typeof(LabelDropDown).Assembly.GetTypes()
                    .Single(t => t.GetCustomAttribute<NodeNameAttribute>()?.Name == args[0]);
                var node = (DSDropDownBase)Activator.CreateInstance(type);

                foreach (var item in node.Items)
                {
                    Console.WriteLine(item.Name);
                }

                node.SelectedIndex = args.Length > 1 ? node.Items.ToList().FindIndex(x => x.Name == args[1]) : 0;

                foreach (var ast in node.BuildOutputAst(new List<AssociativeNode>()))
                {
                    Console.WriteLine(ast);
                }

                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Error: " + ((e as TargetInvocationException)?.InnerException ?? e).Message);
                return 1;
            }
        }
    }
}
