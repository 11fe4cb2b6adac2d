// Stand-in for the visual-programming node host: only the part of its API that src/ uses, so that
// the nodes build and run without the host. It is not the host.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using ProtoCore.AST.AssociativeAST;

namespace Dynamo.Models
{
    /// <summary>
    /// The name under which a user finds and places the node.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class NodeNameAttribute : Attribute
    {
        public NodeNameAttribute(string name)
        {
            this.Name = name;
        }

        public string Name { get; }
    }

    /// <summary>
    /// The library category the node is listed under.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class NodeCategoryAttribute : Attribute
    {
        public NodeCategoryAttribute(string category)
        {
        }
    }

    /// <summary>
    /// The node's tooltip text.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class NodeDescriptionAttribute : Attribute
    {
        public NodeDescriptionAttribute(string description)
        {
        }
    }

    /// <summary>
    /// Marks a node whose output can be built as code.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class IsDesignScriptCompatibleAttribute : Attribute
    {
    }

    /// <summary>
    /// A node of the graph: it builds the code that computes its outputs.
    /// </summary>
    public abstract class NodeModel
    {
        private readonly string[] outputNames;

        protected NodeModel(params string[] outputNames)
        {
            this.outputNames = outputNames;
        }

        public abstract IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes);

        public IdentifierNode GetAstIdentifierForOutputIndex(int outputIndex)
        {
            return new IdentifierNode(this.outputNames[outputIndex]);
        }
    }
}

namespace DSCoreNodesUI
{
    /// <summary>
    /// One entry of a drop-down: the name shown and the value it stands for.
    /// </summary>
    public class DynamoDropDownItem
    {
        public DynamoDropDownItem(string name, object item)
        {
            this.Name = name;
            this.Item = item;
        }

        public string Name { get; }

        public object Item { get; }
    }

    /// <summary>
    /// A node with one output that offers a list of items to choose from.
    /// </summary>
    public abstract class DSDropDownBase : Dynamo.Models.NodeModel
    {
        protected DSDropDownBase(string outputName) : base(outputName)
        {
        }

        public ObservableCollection<DynamoDropDownItem> Items { get; set; } = new ObservableCollection<DynamoDropDownItem>();

        public int SelectedIndex { get; set; }

        public abstract void PopulateItems();
    }
}

namespace Dynamo.Utilities
{
    public static class CollectionExtensions
    {
        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> items)
        {
            return new ObservableCollection<T>(items);
        }
    }
}

namespace ProtoCore.AST.AssociativeAST
{
    /// <summary>
    /// A piece of the code that the graph is compiled to; ToString prints it as code.
    /// </summary>
    public abstract class AssociativeNode
    {
    }

    public class IdentifierNode : AssociativeNode
    {
        private readonly string name;

        public IdentifierNode(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return this.name;
        }
    }

    public class StringNode : AssociativeNode
    {
        private readonly string value;

        public StringNode(string value)
        {
            this.value = value;
        }

        public override string ToString()
        {
            return "\"" + this.value + "\"";
        }
    }

    public class AssignmentNode : AssociativeNode
    {
        private readonly AssociativeNode left;
        private readonly AssociativeNode right;

        public AssignmentNode(AssociativeNode left, AssociativeNode right)
        {
            this.left = left;
            this.right = right;
        }

        public override string ToString()
        {
            return this.left + " = " + this.right + ";";
        }
    }

    public static class AstFactory
    {
        public static StringNode BuildStringNode(string value)
        {
            return new StringNode(value);
        }

        public static AssignmentNode BuildAssignment(AssociativeNode left, AssociativeNode right)
        {
            return new AssignmentNode(left, right);
        }
    }
}
