/*
 * Drop-down nodes that list label names read from a running RSA instance, with one node type per
 * kind of label. The base class keeps the label kind chosen by each subclass constructor and fills
 * its items from that kind when built. At graph compile time it emits the selected name as a
 * string constant on output 0. Subclasses differ only in the label kind and node name they pass to
 * the base constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dynamo.Models;
using Dynamo.Utilities;
using DSCoreNodesUI;

using ProtoCore.AST.AssociativeAST;
using DynamoSimulation.RSA;

namespace DynamoSimulation.RSA.UI
{
    public class LabelDropDown : DSDropDownBase
    {
        #region Properties

        private List<string> availableNames = new List<string>();
        private int labelType;
        private int numberOfAvailableNames;
        #endregion

        /// <summary>
        /// labelType must be stored before PopulateItems runs, since PostPopulateItems reads it to
        /// choose which labels to fetch.
        /// </summary>
        protected LabelDropDown(int label, string name): base(name)
        {
            labelType = label;
            PopulateItems();
        }
        

        public override void PopulateItems()
        {
            // Clearing first keeps repeated calls from appending a second copy of the names.
            Items.Clear();

            PostPopulateItems();


            // Explicitly set the index 0 item as selected before the item is 
            // overriden by serialized selection element.
            if (this.Items.Count == 0)
            {
                SelectedIndex = 0;
            }
        }


        protected void PostPopulateItems()
        {
            try
            {
                // If the RSA instance cannot be ensured, an exception is raised and this call adds
                // no items.
                if (!RSACore.RSAInstance.EnsureRSA())
                    throw new Exception("RSA");
                availableNames = RSAAttributesUtils.GetAllRSALabel(labelType);

                // Supports also offer "None" as a choice; it is sorted in with the rest, so with
                // labels Pinned and Fixed the list reads Fixed, None, Pinned.
                if (labelType == (int)Label.Support)
                    availableNames.Add("None");

                // Members drop every "Cable" entry; a list without one is left as it is.
                if (labelType == (int)Label.MemberBar)
                    availableNames.RemoveAll(r => r == "Cable");

                numberOfAvailableNames = availableNames.Count;

                // With no labels the drop-down still gets one blank item whose value is null, so
                // index 0 exists.
                if (availableNames.Count == 0)
                {
                    this.Items.Add(new DynamoDropDownItem(string.Empty, null));
                    this.SelectedIndex = 0;

                    return;
                }

                foreach (var name in availableNames)
                {
                    // Each name serves both as the shown text and as the value later written into
                    // the graph.
                    this.Items.Add(new DynamoDropDownItem(name, name));
                }

                this.Items = this.Items.OrderBy(x => x.Name).ToObservableCollection();
            }
            catch
            {
                throw;
            }
        }

        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // The selected item's value becomes a string literal assigned to the node's first
            // output, so downstream nodes receive the label name as text.
            var stringNode = AstFactory.BuildStringNode(Items[SelectedIndex].Item.ToString());
            var assign = AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), stringNode);

            return new[] { assign };
        }


    }


    #region Group Attributes
    /// <summary>
    /// Each node below only passes its Label value and a name to the base; the attributes place it
    /// in the Dynamo library.
    /// </summary>
    [NodeName("Supports")]
    [NodeCategory("Analyze.Structural Analysis.Model.Attributes.Nodes")]
    [NodeDescription("List available supports")]
    [IsDesignScriptCompatible]
    public class Support : LabelDropDown
    {
        public Support() : base((int)Label.Support, "Support") { }
    }

    [NodeName("Sections")]
    [NodeCategory("Analyze.Structural Analysis.Model.Attributes.Bars")]
    [NodeDescription("List available cross sections")]
    [IsDesignScriptCompatible]
    public class SectionBar : LabelDropDown
    {
        public SectionBar() : base((int)Label.SectionBar, "Section") { }
    }

    [NodeName("Releases")]
    [NodeCategory("Analyze.Structural Analysis.Model.Attributes.Bars")]
    [NodeDescription("List available bar releases")]
    [IsDesignScriptCompatible]
    public class ReleaseBar : LabelDropDown
    {
        public ReleaseBar() : base((int)Label.ReleaseBar, "Release") { }
    }

    [NodeName("Offsets")]
    [NodeCategory("Analyze.Structural Analysis.Model.Attributes.Bars")]
    [NodeDescription("List available bar offsets")]
    [IsDesignScriptCompatible]
    public class OffsetBar : LabelDropDown
    {
        public OffsetBar() : base((int)Label.OffsetBar, "Offset") { }
    }

    [NodeName("Cables")]
    [NodeCategory("Analyze.Structural Analysis.Model.Attributes.Bars")]
    [NodeDescription("List available bar cables")]
    [IsDesignScriptCompatible]
    public class CableBar : LabelDropDown
    {
        public CableBar() : base((int)Label.CableBar, "Cable") { }
    }
    [NodeName("Members")]
    [NodeCategory("Analyze.Structural Analysis.Model.Attributes.Bars")]
    [NodeDescription("List available bar members")]
    [IsDesignScriptCompatible]
    public class MemberBar : LabelDropDown
    {
        public MemberBar() : base((int)Label.MemberBar, "Member") { }
    }

    [NodeName("Materials")]
    [NodeCategory("Analyze.Structural Analysis.Model.Attributes.Materials")]
    [NodeDescription("List available material")]
    [IsDesignScriptCompatible]
    public class Material : LabelDropDown
    {
        public Material() : base((int)Label.Material,"Material") { }
    }
    #endregion

}
